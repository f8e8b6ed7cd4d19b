/*
 * Requested group change; None is zero, so a default value requests neither Create nor Delete.
 */
namespace WelteNix
{
    public enum GroupAction
    {
        None = 0x0000,
        Create = 0x0001,
        Delete = 0x0002
    };
}
