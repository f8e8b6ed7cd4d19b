/*
 * Group kinds; Special is the only member and also the default value zero.
 */
namespace WelteNix {
    public enum GroupType {
        Special = 0x0000
    }
}
