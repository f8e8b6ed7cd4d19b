/*
 * P/Invoke declarations for the Windows HTTP Server API with structures for URL reservations (URL
 * ACLs). Configuration calls made between HttpInitialize and HttpTerminate take a pointer to a
 * marshaled HTTP_SERVICE_CONFIG_URLACL_QUERY or HTTP_SERVICE_CONFIG_URLACL_SET plus its byte size.
 * Each function returns a Win32 error code, which ErrorCodes names.
 */
using System;
using System.Runtime.InteropServices;

namespace WelteNix
{
    internal static class ErrorCodes
    {
        public const int NOERROR = 0;
        /// <summary>
        /// Returned by a query whose output buffer is too small; pReturnLength then gives the size
        /// to allocate before calling again.
        /// </summary>
        public const int ERROR_INSUFFICIENT_BUFFER = 122;
        public const int ERROR_ALREADY_EXISTS = 183;
        /// <summary>
        /// Ends an enumeration with HttpServiceConfigQueryNext once dwToken passes the last entry.
        /// </summary>
        public const int ERROR_NO_MORE_ITEMS = 259;
    }

    internal enum HTTP_SERVICE_CONFIG_QUERY_TYPE
    {
        HttpServiceConfigQueryExact = 0,
        HttpServiceConfigQueryNext = 1,
        HttpServiceConfigQueryMax = 2,
    };

    internal enum HTTP_SERVICE_CONFIG_ID
    {
        HttpServiceConfigIPListenList = 0,
        HttpServiceConfigSSLCertInfo = 1,
        HttpServiceConfigUrlAclInfo = 2,
        HttpServiceConfigMax = 3
    }

    internal struct HTTP_SERVICE_CONFIG_URLACL_QUERY
    {
        public HTTP_SERVICE_CONFIG_QUERY_TYPE QueryDesc;
        public HTTP_SERVICE_CONFIG_URLACL_KEY KeyDesc;
        /// <summary>
        /// Zero-based index of the entry to return when QueryDesc is HttpServiceConfigQueryNext;
        /// with the Exact query the entry is chosen by KeyDesc instead.
        /// </summary>
        public UInt32 dwToken;
    } ;

    internal struct HTTP_SERVICE_CONFIG_URLACL_SET
    {
        public HTTP_SERVICE_CONFIG_URLACL_KEY KeyDesc;
        public HTTP_SERVICE_CONFIG_URLACL_PARAM ParamDesc;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct HTTPAPI_VERSION
    {
        public ushort HttpApiMajorVersion;
        public ushort HttpApiMinorVersion;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct HTTP_SERVICE_CONFIG_URLACL_KEY
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pUrlPrefix;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct HTTP_SERVICE_CONFIG_URLACL_PARAM
    {
        /// <summary>
        /// SDDL string stating who may register the URL prefix.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pStringSecurityDescriptor;
    }

    internal static class NativeMethods
    {

        [DllImport("httpapi.dll", PreserveSig = true, SetLastError = true)]
        public static extern UInt32 HttpQueryServiceConfiguration(
            IntPtr ServiceIntPtr,
            HTTP_SERVICE_CONFIG_ID ConfigId,
            IntPtr pInputConfigInfo,
            Int32 InputConfigInfoLength,
            IntPtr pOutputConfigInfo,
            Int32 OutputConfigInfoLength,
            [Optional] out Int32 pReturnLength,
            IntPtr pOverlapped);

        [DllImport("httpapi.dll", PreserveSig = true, SetLastError = true)]
        public static extern UInt32 HttpSetServiceConfiguration(
            IntPtr ServiceIntPtr,
            HTTP_SERVICE_CONFIG_ID ConfigId,
            IntPtr pConfigInformation,
            Int32 ConfigInformationLength,
            IntPtr pOverlapped);

        [DllImport("httpapi.dll", PreserveSig = true, SetLastError = true)]
        public static extern UInt32 HttpDeleteServiceConfiguration(
            IntPtr ServiceIntPtr,
            HTTP_SERVICE_CONFIG_ID ConfigId,
            IntPtr pConfigInformation,
            Int32 ConfigInformationLength,
            IntPtr pOverlapped);

        /// <summary>
        /// Must succeed before the configuration calls; HttpTerminate with the same flags ends that
        /// session.
        /// </summary>
        [DllImport("httpapi.dll", PreserveSig = true, SetLastError = true)]
        public static extern UInt32 HttpInitialize(
            HTTPAPI_VERSION Version,
            UInt32 Flags,
            IntPtr pReserved);

        [DllImport("httpapi.dll", PreserveSig = true, SetLastError = true)]
        public static extern UInt32 HttpTerminate(
            UInt32 Flags,
            IntPtr pReserved);
    }
}
