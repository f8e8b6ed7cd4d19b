/*
 * Filter kinds for a query; Unknown is zero, so an unassigned value is Unknown rather than None.
 */
namespace WelteNix {
    public enum FilterType {
        Unknown = 0x0000,
        None = 0x0001,
        Group = 0x0002,
        User = 0x0003,
        NoGroup = 0x0004,
        NoUser = 0x0005,
        UsersAround = 0x0006,
        LoggedOn = 0x0007,
        Number = 0x0008,
        RemoteNumber = 0x0009,
        Name = 0x000A,
        Custom = 0x000B
    }
}
