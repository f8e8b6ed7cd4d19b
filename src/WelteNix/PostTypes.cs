/*
 * Forms a posted payload can take; Plain is zero and so the default.
 */
using System;

namespace WelteNix {
    public enum PostTypes {
        Plain = 0x0000,
        String = 0x0001,
        Dictionary = 0x0002,
        DataTable = 0x0003,
        KeyValue = 0x0004
    }
}
