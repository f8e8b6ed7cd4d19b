/*
 * Mobile extension state; NotInitialized is zero, the value before any assignment.
 */
namespace WelteNix
{
    public enum MobileExtensionState
    {
        NotInitialized = 0x0000,
        Disabled = 0x0001,
        Enabled = 0x0002
    }
}
