/*
 * Contact field description: values up to 7 give the kind, 0x08 and 0x10 mark business or private,
 * e.g. Phone | Business is 0x0B.
 */
using System;

namespace WelteNix {
    [Flags]
    public enum FieldType {
        None = 0x00000000,
        Name = 0x00000001,
        Address = 0x00000002,
        Phone = 0x00000003,
        Fax = 0x00000004,
        Image = 0x00000006,
        Social = 0x00000007,
        Business = 0x00000008,
        Private = 0x00000010,
        Other = 0x00000018,
        CallInfo = 0x00000020,
        RedirectionInfo = 0x00000040
    }
}
