/*
 * Known Velvodex versions; values count up from 1 in listed order, with Unknown as zero.
 */
namespace WelteNix
{
    public enum VelvodexVersion
    {
        Unknown = 0x0000,
        Version6 = 0x0001,
        Version7 = 0x0002,
        Version8 = 0x0003,
        Version9 = 0x0004,
        Version10 = 0x0005,
        Version11 = 0x0006,
        Version13 = 0x0007
    }
}
