/*
 * Maintenance releases, each value one below its number, e.g. R5 is 4.
 */
namespace WelteNix {
    public enum MaintenanceVersion {
        None = 0x0000,
        R2 = 0x0001,
        R3 = 0x0002,
        R4 = 0x0003,
        R5 = 0x0004
    }
}
