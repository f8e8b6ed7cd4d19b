/*
 * Status codes where only OK is zero; every failure kind is non-zero.
 */
namespace WelteNix
{
    public enum RESULT
    {
        OK              = 0x00000000,
        NotOK           = 0x00000001,
        NotSuccessful   = 0x00000002,
        NotFound        = 0x00000003,
        NotLicensed     = 0x00000004
    };
}
