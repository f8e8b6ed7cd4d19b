/*
 * COM-visible dual interface, reachable through IDispatch or the vtable under its fixed GUID.
 * Every method returns an int status and hands its text results back through ref string
 * parameters. The Ex and query variants take the calling script, call and user objects as
 * IDispatch instead of plain strings.
 */
using System;
using System.Runtime.InteropServices;
using IpPbxSrv;

namespace WelteNix {
    [ComVisible(true)]
    [Guid("D3BDEFDF-7518-4512-8845-F41E8D122D95")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMetaServicesResolver {
        int ResolveNumber(string Number, string LDAPDC, ref string Name);
        int ResolveNumberEx([MarshalAs(UnmanagedType.IDispatch)] PBXScript Script, [MarshalAs(UnmanagedType.IDispatch)] PBXScriptCall Call, [MarshalAs(UnmanagedType.IDispatch)] PBXScriptUser User, string LDAPDC, ref string Name);
        int ResolveByQuery([MarshalAs(UnmanagedType.IDispatch)] PBXScript Script, [MarshalAs(UnmanagedType.IDispatch)] PBXScriptCall Call, [MarshalAs(UnmanagedType.IDispatch)] PBXScriptUser User, string SearchNode, string LDAPQuery, ref string Name);
        /// <summary>
        /// Custom0 to Custom9 are ten further ref outputs beside LDAPResult and LDAPResultFound,
        /// filled by the implementation.
        /// </summary>
        int GetLDAPAttributes(string LDAPServer, string LDAPPort, string LDAPSearchBase, string LDAPSearch, string LDAPAttribute, ref string LDAPResult, ref string LDAPResultFound, ref string Custom0, ref string Custom1, ref string Custom2, ref string Custom3, ref string Custom4, ref string Custom5, ref string Custom6, ref string Custom7, ref string Custom8, ref string Custom9);
        int GetLDAPAttributesEx(string SearchNode, string LDAPSearch, string LDAPAttribute, ref string LDAPResult, ref string LDAPResultFound, ref string Custom0, ref string Custom1, ref string Custom2, ref string Custom3, ref string Custom4, ref string Custom5, ref string Custom6, ref string Custom7, ref string Custom8, ref string Custom9);

        int AddRedirectionEntry(string CallID, string UserName, string UserID, string StartTime, string EndTime);
        int AddRedirectionEntryEx([MarshalAs(UnmanagedType.IDispatch)] PBXScript Script, [MarshalAs(UnmanagedType.IDispatch)] PBXScriptCall Call);

        int AddCallInfoEntry(string CallID, string CallInfo, string CallInfoDetails);

        int LogString(string CallId, string LogEntry);
    }
}
