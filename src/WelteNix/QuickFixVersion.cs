/*
 * Quick-fix level whose value equals its number; None is zero.
 */
namespace WelteNix {
    public enum QuickFixVersion {
        None = 0x0000,
        QF1 = 0x0001,
        QF2 = 0x0002,
        QF3 = 0x0003,
        QF4 = 0x0004,
        QF5 = 0x0005
    }
}
