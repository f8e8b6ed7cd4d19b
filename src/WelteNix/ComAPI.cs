/*
 * Declarations for serving a COM class from a local server process. CoInitializeSecurity sets
 * process-wide call security from the three enums. CoRegisterClassObject publishes an
 * IClassFactory for a class id and returns a cookie, which CoRevokeClassObject takes to withdraw
 * the registration. The imports return raw status codes and do not throw on failure.
 */
using System;
using System.Runtime.InteropServices;

namespace WelteNix {
    internal static class ComAPI {
        /// <summary>
        /// Bits are ORed into one capabilities word, e.g. StaticCloaking | AnyAuthority gives 0xA0;
        /// Default is the single bit 0x800, not zero.
        /// </summary>
        [Flags]
        public enum EoAuthnCap {
            None = 0x00000000,
            MutualAuth = 0x00000001,
            StaticCloaking = 0x00000020,
            DynamicCloaking = 0x00000040,
            AnyAuthority = 0x00000080,
            MakeFullSIC = 0x00000100,
            Default = 0x00000800,
            SecureRefs = 0x00000002,
            AccessControl = 0x00000004,
            AppID = 0x00000008,
            Dynamic = 0x00000010,
            RequireFullSIC = 0x00000200,
            AutoImpersonate = 0x00000400,
            NoCustomMarshal = 0x00002000,
            DisableAAA = 0x00001000
        }

        public enum RpcAuthnLevel {
            Default = 0x00000000,
            None = 0x00000001,
            Connect = 0x00000002,
            Call = 0x00000003,
            Pkt = 0x00000004,
            PktIntegrity = 0x00000005,
            PktPrivacy = 0x00000006
        }

        public enum RpcImpLevel {
            Default = 0x00000000,
            Anonymous = 0x00000001,
            Identify = 0x00000002,
            Impersonate = 0x00000003,
            Delegate = 0x00000004
        }

        /// <summary>
        /// Used as dwClsContext so the registered object serves out-of-process clients; with
        /// REGCLS_MULTIPLEUSE one registration serves many clients.
        /// </summary>
        public const int CLSCTX_LOCAL_SERVER = 0x00000004;
        public const string guidIUnknown = "00000000-0000-0000-C000-000000000046";
        /// <summary>
        /// HRESULT failure codes have the top bit set, so held as a signed int they are negative.
        /// </summary>
        public const int E_NOINTERFACE = -2147467262;
        public const int CLASS_E_NOAGGREGATION = -2147221232;
        public const string guidIClassFactory = "00000001-0000-0000-C000-000000000046";
        public const int REGCLS_MULTIPLEUSE = 0x00000001;

        [DllImport("ole32.DLL", CharSet = CharSet.None, ExactSpelling = false, SetLastError = true, EntryPoint = "CoInitializeSecurity")]
        public static extern int CoInitializeSecurity(IntPtr pSecDesc, int cAuthSvc, IntPtr asAuthSvc, IntPtr pReserved1, RpcAuthnLevel level, RpcImpLevel impers, IntPtr pAuthList, EoAuthnCap dwCapabilities, IntPtr pReserved3);

        [DllImport("ole32.dll", CharSet = CharSet.None, ExactSpelling = false, SetLastError = true, EntryPoint = "CoRegisterClassObject")]
        public static extern uint CoRegisterClassObject(ref Guid rclsid, [MarshalAs(UnmanagedType.Interface)] IClassFactory pUnkn, int dwClsContext, int flags, out int lpdwRegister);

        [DllImport("ole32.dll", CharSet = CharSet.None, ExactSpelling = false, SetLastError = true, EntryPoint = "CoRevokeClassObject")]
        public static extern uint CoRevokeClassObject(int dwRegister);
    }

    [ComImport]
    [Guid(ComAPI.guidIClassFactory)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IClassFactory {
        /// <summary>
        /// PreserveSig keeps the returned int as the HRESULT instead of turning failures into
        /// exceptions; a non-zero pUnkOuter asks for aggregation, which CLASS_E_NOAGGREGATION
        /// refuses.
        /// </summary>
        [PreserveSig()]
        int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject);
        [PreserveSig()]
        int LockServer(bool fLock);
    }
}
