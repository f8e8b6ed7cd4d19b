using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;

namespace IWshRuntimeLibrary {
    /// <summary>
    /// COM import of the Windows Script Host shortcut interface. The GUID, the DispIds and the
    /// member order have to match the registered type library, so leave them exactly as they are.
    /// The _VtblGap methods keep the vtable slots of the members not imported here.
    /// </summary>
    [ComImport]
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [DefaultMember("FullName")]
    [TypeIdentifier]
    [SuppressMessage("Style", "IDE1006:Namensstile", Justification = "Muss zu unmanagedem COM passen.")]
    public interface IWshShortcut {
        /// <summary>
        /// DispId 0 makes FullName the default member, which matches the DefaultMember attribute
        /// above.
        /// </summary>
        [DispId(0)]
        string FullName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        void _VtblGap1_2();

        /// <summary>
        /// Description is the shortcut's tooltip text. Strings cross the COM boundary as BSTRs.
        /// </summary>
        [DispId(1001)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1001)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1001)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        void _VtblGap2_5();

        /// <summary>
        /// TargetPath is the file or program the shortcut opens.
        /// </summary>
        [DispId(1005)]
        string TargetPath {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1005)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1005)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        void _VtblGap3_2();

        [DispId(1007)]
        string WorkingDirectory {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1007)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1007)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        void _VtblGap4_1();

        /// <summary>
        /// Save writes the .lnk file to FullName. Property changes are not persisted until Save is
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2001)]
        void Save();
    }
}
