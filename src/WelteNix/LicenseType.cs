/*
 * License states; Standard and Activated share the value 4, so the two compare equal.
 */
namespace WelteNix {
    public enum LicenseType {
        Invalid = 0x00000000,
        WrongVersion = 0x00000001,
        InvalidVolumeId = 0x00000002,
        Expired = 0x00000003,
        Standard = 0x00000004,
        Activated = 0x00000004,
        Valid = 0x00000005,
        Cloud = 0x00000006,
        Evaluation = 0x00000007
    }
}
