/*
 * Severity with two levels; Warning is zero, so an unset value reads as Warning.
 */
namespace WelteNix
{
    public enum ErrorCategory
    {
        Warning = 0x00000000,
        Error = 0x00000001
    }
}
