/*
 * Provides a COM server that call-handling scripts use to look up caller names and directory
 * attributes, and to record per-call data in shared caches. Each MetaservicesClass lookup fills a
 * case-insensitive parameter dictionary and hands it to an LDAPSearcher. It then reads back the
 * result and any keys the search wrote into that same dictionary. The resolve methods store a
 * ScriptCall entry, and the Add methods store lists of redirection or call-info records, in
 * Globals caches keyed by call ID with a one-day expiry. COMClassFactory builds a new
 * MetaservicesClass for each activation request, and the methods with a try block log exceptions
 * from it instead of throwing them.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.DirectoryServices.AccountManagement;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using Gurock.SmartInspect;

using SharedExtensions;


using ICSharpCode.SharpZipLib.Zip;

using Microsoft.CSharp.RuntimeBinder;

namespace WelteNix
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach this
    /// object only through the members of IMetaServicesResolver; the Guid and ProgId attributes
    /// give it a fixed class ID and a name to be created by.
    /// </summary>
    [Guid("5C933E66-AE19-4ff6-A43A-8ED506697825")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("WelteNix.MetaServicesClass")]
    public class MetaservicesClass : IMetaServicesResolver
    {
        // default constructor
        public MetaservicesClass()
        {
            // The class holds no fields, so construction only traces; all data shared between
            // calls lives in the Globals caches, and separate instances see the same entries.
            Trace.Tracing.Scripting.EnterThread(Level.Verbose, "MetaServices::Constructor");

            Trace.Tracing.Scripting.LeaveThread(Level.Verbose, "MetaServices::Constructor");
        }

        // Resolve a Number to Name
        public Int32 ResolveNumber(String Number, String SearchNode, ref String Name)
        {
            // Resolves a bare number without call context: the number and search node go into the
            // parameters, and the searcher's result replaces Name. The method returns 0 whether a
            // name was found, none was found or an exception was caught, so callers must test Name
            // itself. Nothing is written to the call cache here.
            Trace.Tracing.Scripting.EnterThread(Level.Verbose, "MetaServices::ResolveNumber");

            try
            {
                // Keys are compared with OrdinalIgnoreCase, so a later lookup such as "searchkey"
                // finds the "SearchKey" entry set here.
                SerializableDictionary<String, Object> QueryParameters = new SerializableDictionary<String, Object>(StringComparer.OrdinalIgnoreCase)
                {
                    { "SearchKey", Number },
                    { "SearchTypes", new[] { SearchType.ServerNumberResolution, SearchType.ServerPublicPhonebookResolution, SearchType.ServerNoMatchResolution } },
                    { "SearchNode", SearchNode }
                };

                // search for a match
                LDAPSearcher LDAPSearch = new LDAPSearcher(SearchNode, QueryParameters, true);
                // Name is passed by reference and also assigned from the return value; the return
                // value, requested as typeof(string), is what Name holds afterwards.
                Name = (String)LDAPSearch.GetSearchResultsEx(ref Name, typeof(string));

                return 0;
            }
            catch (Exception e)
            {
                Trace.Tracing.Scripting.LogException("Metaservices::ResolveNumber", e);
            }
            finally
            {
                Trace.Tracing.Scripting.LeaveThread(Level.Verbose, "MetaServices::ResolveNumber");
            }

            return 0;
        }

        // resolve the calling number of a call to a name
        public Int32 ResolveNumberEx([MarshalAs(UnmanagedType.IDispatch)]IpPbxSrv.PBXScript Script,
                                     [MarshalAs(UnmanagedType.IDispatch)]IpPbxSrv.PBXScriptCall Call,
                                     [MarshalAs(UnmanagedType.IDispatch)]IpPbxSrv.PBXScriptUser User,
                                     String SearchNode,
                                     ref String Name)
        {
            // Resolves the calling number of a live call and can rename the caller. It returns 0
            // when an earlier script already handled the call or a name was found, and 1 when no
            // name was found or an exception was caught.
            Trace.Tracing.Scripting.EnterThread(Level.Verbose, "MetaServices::ResolveNumberEx");

            try
            {
                // Any entry in PreviousScripts ends the method here with 0, before any search,
                // cache write or change to Name; the finally block still traces the exit.
                if (((IpPbxSrv.PBXDispatchCollection)Script.PreviousScripts).Count > 0)
                {
                    Script.OutputTrace("Previous scripts collection is not empty => call has been already resolved");
                    return 0;
                }

                // The canonical form, not the raw calling number, is the search key; both forms
                // are kept in the parameters and copied into the cache entry.
                String numberCanonical = Script.ConvertToCanonical(Call.CallingPartyNumber);

                Script.OutputTrace("Searching number: " + numberCanonical);

                // Besides the search keys, the dictionary carries the call's details and the
                // user's Location property, with String.Empty passed as the default when it is
                // unset; these values are copied into the cache entry after the search.
                SerializableDictionary<String, Object> QueryParameters = new SerializableDictionary<String, Object>(StringComparer.OrdinalIgnoreCase)
                {
                    { "SearchKey", numberCanonical },
                    { "SearchTypes", new[] { SearchType.ServerNumberResolution, SearchType.ServerPublicPhonebookResolution, SearchType.ServerNoMatchResolution } },
                    { "SearchNode", SearchNode },

                    { "CallingDeviceName", Call.CallingDeviceName },
                    { "CallingDeviceType", Call.CallingDeviceType},
                    { "CallId", Call.CallId.ToString() },

                    { "PostDialingDigits", Call.PostDialingDigits },
                    { "CalledPartyNumber", Call.CalledPartyNumber },
                    { "CallingPartyName", Call.CallingPartyName },
                    { "CallingPartyNumber", Call.CallingPartyNumber },
                    { "CallingPartyNumberCanonical", numberCanonical },

                    { "Location", (string)UserInfo.GetUserProperty(User.Name, "Location", String.Empty, true) }
                };

                // search for a match
                LDAPSearcher LDAPSearch = new LDAPSearcher(SearchNode, QueryParameters, true);
                Name = (String)LDAPSearch.GetSearchResultsEx(ref Name, typeof(string));

                // write call entry in global cache
                ScriptCall ScriptingCallEntry = new ScriptCall();
                // The cache entry is filled from QueryParameters as they stand after the search,
                // not read again from Call, and it is stored whether or not a name was found.
                ScriptingCallEntry.CallingDeviceName = (string)QueryParameters["CallingDeviceName"];
                ScriptingCallEntry.CallingDeviceType = (string)QueryParameters["CallingDeviceType"];
                ScriptingCallEntry.PostDialingDigits = (string)QueryParameters["PostDialingDigits"];
                ScriptingCallEntry.CalledPartyNumber = (string)QueryParameters["CalledPartyNumber"];
                ScriptingCallEntry.CallingPartyName = (string)QueryParameters["CallingPartyName"];
                ScriptingCallEntry.CallingPartyNumber = (string)QueryParameters["CallingPartyNumber"];
                ScriptingCallEntry.CallingPartyNumberCanonical = (string)QueryParameters["CallingPartyNumberCanonical"];
                ScriptingCallEntry.Location = (string)QueryParameters["Location"];
                // The key is the call ID as a string, e.g. CallId 42 gives "42", and the entry's
                // expiry is set 86400 seconds (one day) after this moment.
                Globals.ScriptingCallEntriesCache.Add((string)QueryParameters["CallId"], ScriptingCallEntry, DateTime.Now.AddSeconds(86400));
                // end write call entry in global cache

                if (Name == null || Name == String.Empty)
                {
                    // Null and empty both count as not found; CallingPartyName is left unchanged
                    // and Name returns to the caller as the search left it.
                    return 1;
                }
                else
                {
                    Script.OutputTrace("Resolved name: " + Name);

                    // The overwrite flag exists only if the searcher put it into the dictionary.
                    // When it is present and set to 0 and the call already has a name, the
                    // resolved name is logged and not applied. Any other value, or no flag at
                    // all, replaces the call's name.
                    if ((QueryParameters.ContainsKey("OverwriteNonEmptyCallingPartyName"))
                        && ((int)QueryParameters["OverwriteNonEmptyCallingPartyName"] == 0)
                        && !String.IsNullOrEmpty(Call.CallingPartyName))
                    {
                        // Example: with the flag at 0 and an existing name "Reception",
                        // "Reception" stays; with the flag at 1, or with an empty existing name,
                        // Name replaces it.
                        Trace.Tracing.Scripting.LogMessage("MetaServices::ResolveByQuery:Name is already set and cannot be overwritten");
                    }
                    else
                    {
                        Call.CallingPartyName = Name;
                    }

                    return 0;
                }
            }
            catch (Exception e)
            {
                Trace.Tracing.Scripting.LogException("MetaServices::ResolveNumberEx", e);
            }
            finally
            {
                Trace.Tracing.Scripting.LeaveThread(Level.Verbose, "MetaServices::ResolveNumberEx");
            }

            // A failed resolution reports no name, as a search without a match does.
            return 1;
        }

        // search in AD with LDAP query
        public Int32 ResolveByQuery([MarshalAs(UnmanagedType.IDispatch)]IpPbxSrv.PBXScript Script,
                                    [MarshalAs(UnmanagedType.IDispatch)]IpPbxSrv.PBXScriptCall Call,
                                    [MarshalAs(UnmanagedType.IDispatch)]IpPbxSrv.PBXScriptUser User,
                                    String SearchNode, String LDAPQuery,
                                    ref String Name)
        {
            // Like ResolveNumberEx, but the caller supplies the LDAP query itself. The query
            // becomes SearchKey with the single SearchAttributesAdvanced type. PreviousScripts is
            // not checked, and on a hit CallingPartyName is replaced with no overwrite-flag test.
            // It returns 0 for a found name and 1 otherwise.
            Trace.Tracing.Scripting.EnterThread(Level.Verbose, "MetaServices::ResolveByQuery");

            try
            {
                Trace.Tracing.Scripting.LogString(Level.Message, "MetaServices::ResolveByQuery:Search node", SearchNode);
                Trace.Tracing.Scripting.LogString(Level.Message, "MetaServices::ResolveByQuery:Search query", LDAPQuery);

                // ConvertToCanonical runs inside the initializer, so an exception there skips the
                // search and the cache write and ends in the trailing return 1.
                SerializableDictionary<String, Object> QueryParameters = new SerializableDictionary<String, Object>(StringComparer.OrdinalIgnoreCase)
                {
                    { "SearchKey", LDAPQuery },
                    { "SearchTypes", new[] { SearchType.SearchAttributesAdvanced } },
                    { "SearchNode", SearchNode },

                    { "CallingDeviceName", Call.CallingDeviceName },
                    { "CallingDeviceType", Call.CallingDeviceType},
                    { "CallId", Call.CallId.ToString() },

                    { "PostDialingDigits", Call.PostDialingDigits },
                    { "CalledPartyNumber", Call.CalledPartyNumber },
                    { "CallingPartyName", Call.CallingPartyName },
                    { "CallingPartyNumber", Call.CallingPartyNumber },
                    { "CallingPartyNumberCanonical", Script.ConvertToCanonical(Call.CallingPartyNumber) },

                    { "Location", (string)UserInfo.GetUserProperty(User.Name, "Location", String.Empty, true) }
                };

                // search for a match
                LDAPSearcher LDAPSearch = new LDAPSearcher(SearchNode, QueryParameters, true);
                Name = (String)LDAPSearch.GetSearchResultsEx(ref Name, typeof(string));

                // write call entry in global cache
                ScriptCall ScriptingCallEntry = new ScriptCall();
                ScriptingCallEntry.CallingDeviceName = (string)QueryParameters["CallingDeviceName"];
                ScriptingCallEntry.CallingDeviceType = (string)QueryParameters["CallingDeviceType"];
                ScriptingCallEntry.PostDialingDigits = (string)QueryParameters["PostDialingDigits"];
                ScriptingCallEntry.CalledPartyNumber = (string)QueryParameters["CalledPartyNumber"];
                ScriptingCallEntry.CallingPartyName = (string)QueryParameters["CallingPartyName"];
                ScriptingCallEntry.CallingPartyNumber = (string)QueryParameters["CallingPartyNumber"];
                ScriptingCallEntry.CallingPartyNumberCanonical = (string)QueryParameters["CallingPartyNumberCanonical"];
                ScriptingCallEntry.Location = (string)QueryParameters["Location"];
                Globals.ScriptingCallEntriesCache.Add((string)QueryParameters["CallId"], ScriptingCallEntry, DateTime.Now.AddSeconds(86400));
                // end write call entry in global cache

                if (Name == null || Name == String.Empty)
                {
                    return 1;
                }
                else
                {
                    Trace.Tracing.Scripting.LogString(Level.Message, "MetaServices::ResolveByQuery:Resolved name", Name);
                    Script.OutputTrace("Resolved name: " + Name);
                    Call.CallingPartyName = Name;

                    return 0;
                }
            }
            catch (Exception e)
            {
                Trace.Tracing.Scripting.LogException("MetaServices::ResolveByQuery", e);
            }
            finally
            {
                Trace.Tracing.Scripting.LeaveThread(Level.Verbose, "MetaServices::ResolveByQuery");
            }

            // A failed resolution reports no name, as a search without a match does.
            return 1;
        }

        /// <summary>
        /// Runs an attribute search with the server, port and search base given explicitly. It then
        /// copies the requested attribute and the Custom0 to Custom9 columns of the first result
        /// row into the ref parameters. LDAPResultFound becomes "1" only when a row came back and
        /// the search did not flag NoResult. The return value is 0 on every path, so callers test
        /// LDAPResultFound instead.
        /// </summary>
        public Int32 GetLDAPAttributes(String LDAPServer, String LDAPPort, String LDAPSearchBase, String LDAPSearch, String LDAPAttribute, ref String LDAPResult, ref String LDAPResultFound, ref String Custom0, ref String Custom1, ref String Custom2, ref String Custom3, ref String Custom4, ref String Custom5, ref String Custom6, ref String Custom7, ref String Custom8, ref String Custom9)
        {
            Trace.Tracing.Scripting.EnterThread(Level.Verbose, "Metaservices::GetLDAPAttributes");

            try
            {
                string Name = string.Empty;

                // int.Parse runs while the dictionary is built. A port that is not a plain integer
                // throws here, before LDAPResultFound is reset, so the caller's ref values stay as
                // passed, the catch logs the exception and 0 is returned.
                SerializableDictionary<String, Object> QueryParameters = new SerializableDictionary<String, Object>(StringComparer.OrdinalIgnoreCase)
                {
                    { "NoRegistry", true },
                    { "LDAPServer", LDAPServer },
                    { "LDAPPort", int.Parse(LDAPPort) },
                    { "LDAPDC", LDAPSearchBase },
                    { "LDAPDCPhonebook", string.Empty },
                    { "SearchKey", LDAPSearch },
                    { "SearchNode", LDAPSearchBase },
                    { "SearchTypes", new[] { SearchType.SearchAttributes } }
                };

                // Reset before the search, so an exception thrown by the search or by reading the
                // table leaves the "not found" answer.
                LDAPResultFound = "0";

                // search for a match
                LDAPSearcher Searcher = new LDAPSearcher(LDAPSearchBase, QueryParameters, true);
                // Name receives the found name and is not used afterwards. The query travels in
                // QueryParameters under the SearchKey key.
                DataTable returnTable = (DataTable)Searcher.GetSearchResultsEx(ref Name, typeof(DataTable));

                // Logging happens before the row check, so an empty result is still traced with
                // its zero row count.
                Trace.Tracing.Scripting.LogDataTable(Level.Message, "Metaservices::GetLDAPAttributes:Search result", returnTable);
                Trace.Tracing.Scripting.LogInt(Level.Message, "Metaservices::GetLDAPAttributes:Rows", returnTable.Rows.Count);
                Trace.Tracing.Scripting.LogBool(Level.Message, "Metaservices::GetLDAPAttributes:Contains column", returnTable.Columns.Contains(LDAPAttribute));

                // Rows.Count is tested first and && short-circuits, so NoResult is read only once
                // a row exists; it is not set here and comes from what the search left in
                // QueryParameters.
                if ((returnTable.Rows.Count != 0) && (!(bool)QueryParameters["NoResult"]))
                {
                    LDAPResultFound = "1";

                    if (returnTable.Columns.Contains(LDAPAttribute))
                    {
                        // Only row 0 is used even when several entries match; without the
                        // requested column, LDAPResult keeps the caller's value while
                        // LDAPResultFound still reports "1".
                        LDAPResult = returnTable.Rows[0][LDAPAttribute].ToString();
                    }

                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributes:LDAP result", LDAPResult);

                    // Custom0 to Custom9 are read by fixed column name from row 0; ToString turns
                    // a DBNull cell into an empty string.
                    Custom0 = returnTable.Rows[0]["Custom0"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributes:Custom0", Custom0);

                    Custom1 = returnTable.Rows[0]["Custom1"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributes:Custom1", Custom1);

                    Custom2 = returnTable.Rows[0]["Custom2"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributes:Custom2", Custom2);

                    Custom3 = returnTable.Rows[0]["Custom3"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributes:Custom3", Custom3);

                    Custom4 = returnTable.Rows[0]["Custom4"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributes:Custom4", Custom4);

                    Custom5 = returnTable.Rows[0]["Custom5"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributes:Custom5", Custom5);

                    Custom6 = returnTable.Rows[0]["Custom6"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributes:Custom6", Custom6);

                    Custom7 = returnTable.Rows[0]["Custom7"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributes:Custom7", Custom7);

                    Custom8 = returnTable.Rows[0]["Custom8"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributes:Custom8", Custom8);

                    Custom9 = returnTable.Rows[0]["Custom9"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributes:Custom9", Custom9);
                }
            }
            catch (Exception e)
            {
                Trace.Tracing.Scripting.LogException("Metaservices::GetLDAPAttributes", e);
            }
            finally
            {
                Trace.Tracing.Scripting.LeaveThread(Level.Verbose, "Metaservices::GetLDAPAttributes");
            }

            return 0;
        }

        /// <summary>
        /// Same flow as GetLDAPAttributes, but only SearchNode, the query and the search type go
        /// into the dictionary, with no server, port or NoRegistry entries; with no parse step, the
        /// dictionary is built before LDAPResultFound is reset.
        /// </summary>
        public Int32 GetLDAPAttributesEx(String SearchNode, String LDAPSearch, String LDAPAttribute, ref String LDAPResult, ref String LDAPResultFound, ref String Custom0, ref String Custom1, ref String Custom2, ref String Custom3, ref String Custom4, ref String Custom5, ref String Custom6, ref String Custom7, ref String Custom8, ref String Custom9)
        {
            Trace.Tracing.Scripting.EnterThread(Level.Verbose, "Metaservices::GetLDAPAttributesEx");

            try
            {
                string Name = string.Empty;

                SerializableDictionary<String, Object> QueryParameters = new SerializableDictionary<String, Object>(StringComparer.OrdinalIgnoreCase)
                {
                    { "SearchNode", SearchNode },
                    { "SearchKey", LDAPSearch },
                    { "SearchTypes", new[] { SearchType.SearchAttributes } }
                };

                LDAPResultFound = "0";

                // search for a match
                LDAPSearcher Searcher = new LDAPSearcher(SearchNode, QueryParameters, true);
                DataTable returnTable = (DataTable)Searcher.GetSearchResultsEx(ref Name, typeof(DataTable));

                Trace.Tracing.Scripting.LogDataTable(Level.Message, "Metaservices::GetLDAPAttributesEx:Search result", returnTable);
                Trace.Tracing.Scripting.LogInt(Level.Message, "Metaservices::GetLDAPAttributesEx:Rows", returnTable.Rows.Count);
                Trace.Tracing.Scripting.LogBool(Level.Message, "Metaservices::GetLDAPAttributesEx:Contains column", returnTable.Columns.Contains(LDAPAttribute));

                if ((returnTable.Rows.Count != 0) && (!(bool)QueryParameters["NoResult"]))
                {
                    LDAPResultFound = "1";

                    if (returnTable.Columns.Contains(LDAPAttribute))
                    {
                        LDAPResult = returnTable.Rows[0][LDAPAttribute].ToString();
                    }

                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributesEx:LDAP result", LDAPResult);

                    // The ten Custom columns are copied in order, and each is logged right after
                    // it is read, so the trace shows how far the copy got if a column lookup
                    // fails.
                    Custom0 = returnTable.Rows[0]["Custom0"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributesEx:Custom0", Custom0);

                    Custom1 = returnTable.Rows[0]["Custom1"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributesEx:Custom1", Custom1);

                    Custom2 = returnTable.Rows[0]["Custom2"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributesEx:Custom2", Custom2);

                    Custom3 = returnTable.Rows[0]["Custom3"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributesEx:Custom3", Custom3);

                    Custom4 = returnTable.Rows[0]["Custom4"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributesEx:Custom4", Custom4);

                    Custom5 = returnTable.Rows[0]["Custom5"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributesEx:Custom5", Custom5);

                    Custom6 = returnTable.Rows[0]["Custom6"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributesEx:Custom6", Custom6);

                    Custom7 = returnTable.Rows[0]["Custom7"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributesEx:Custom7", Custom7);

                    Custom8 = returnTable.Rows[0]["Custom8"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributesEx:Custom8", Custom8);

                    Custom9 = returnTable.Rows[0]["Custom9"].ToString();
                    Trace.Tracing.Scripting.LogString(Level.Message, "Metaservices::GetLDAPAttributesEx:Custom9", Custom9);
                }
            }
            catch (Exception e)
            {
                Trace.Tracing.Scripting.LogException("Metaservices::GetLDAPAttributesEx", e);
            }
            finally
            {
                Trace.Tracing.Scripting.LeaveThread(Level.Verbose, "Metaservices::GetLDAPAttributesEx");
            }

            return 0;
        }

        /// <summary>
        /// Appends one redirection record to the list kept for CallID. The prefix "(call routing) "
        /// is stripped from UserName for both the log and the record, e.g. "(call routing) Sales"
        /// becomes "Sales". StartTime and EndTime go through DateTime.Parse under the current
        /// culture; an unparsable time is caught and logged before anything is added to the list.
        /// The return value is always 0.
        /// </summary>
        public Int32 AddRedirectionEntry(String CallID, String UserName, String UserID, String StartTime, String EndTime)
        {
            Trace.Tracing.Scripting.EnterThread(Level.Verbose, "MetaServices::AddRedirectionEntry");

            Trace.Tracing.Scripting.LogMessage("MetaServices::AddRedirectionEntry:CallID:{0} UserName:{1} UserID:{2} StartTime:{3} EndTime:{4}", CallID, UserName.Replace("(call routing) ", ""), UserID, StartTime, EndTime);

            try
            {
                List<RedirectionInfo> RedirectionEntries = new List<RedirectionInfo>();

                // extend the redirection entries of this call, if they exist already
                object Cached = Globals.RedirectionEntriesCache.Get(CallID);
                // The cached value is cast back to List<RedirectionInfo>, so this cache key must
                // hold only that type; AddRedirectionEntryEx stores the same type under the same
                // kind of key.
                if (Cached != null) RedirectionEntries = (List<RedirectionInfo>)Cached;

                RedirectionEntries.Add(new RedirectionInfo()
                {
                    UserName = UserName.Replace("(call routing) ", ""),
                    UserID = UserID,
                    StartTime = DateTime.Parse(StartTime),
                    EndTime = DateTime.Parse(EndTime)
                });
                // The extended list is handed back to the cache under the same call ID with an
                // expiry computed afresh from now.
                Globals.RedirectionEntriesCache.Add(CallID, RedirectionEntries, DateTime.Now.AddSeconds(86400));

                return 0;
            }
            catch (Exception e)
            {
                Trace.Tracing.Scripting.LogException("Metaservices::AddRedirectionEntry", e);
            }
            finally
            {
                Trace.Tracing.Scripting.LeaveThread(Level.Verbose, "MetaServices::AddRedirectionEntry");
            }

            return 0;
        }

        // redirection with PBXScript instead of strings
        public Int32 AddRedirectionEntryEx([MarshalAs(UnmanagedType.IDispatch)]IpPbxSrv.PBXScript Script,
                                           [MarshalAs(UnmanagedType.IDispatch)]IpPbxSrv.PBXScriptCall Call)
        {
            // Builds the call's redirection list from Script.PreviousScripts instead of appending.
            // The cache is never read, so the list handed to it holds only one record per previous
            // script, in collection order. An empty collection stores an empty list. The return
            // value is always 0.
            Trace.Tracing.Scripting.EnterThread(Level.Verbose, "MetaServices::AddRedirectionEntryEx");

            Trace.Tracing.Scripting.LogObject(Level.Verbose, "MetaServices::AddRedirectionEntryEx:Call", Call);

            try
            {
                List<RedirectionInfo> RedirectionEntries = new List<RedirectionInfo>();

                foreach (IpPbxSrv.PBXPreviousScript PreviousScript in (IpPbxSrv.PBXDispatchCollection)Script.PreviousScripts)
                {
                    Script.OutputTrace(string.Format("Previous script found User: {0} UserId: {1} StartTime: {2} EndTime: {3}",
                                                     PreviousScript.UserName,
                                                     PreviousScript.UserId,
                                                     PreviousScript.StartTime,
                                                     PreviousScript.EndTime));

                    RedirectionEntries.Add(new RedirectionInfo()
                    {
                        UserName = PreviousScript.UserName,
                        UserID = PreviousScript.UserId.ToString(),
                        StartTime = PreviousScript.StartTime,
                        EndTime = PreviousScript.EndTime
                    });
                }

                // The key uses Call.CallId.ToString(), the same form the resolve methods use for
                // the call cache, so entries in both caches can be matched by call ID.
                Globals.RedirectionEntriesCache.Add(Call.CallId.ToString(), RedirectionEntries, DateTime.Now.AddSeconds(86400));

                return 0;
            }
            catch (Exception e)
            {
                Trace.Tracing.Scripting.LogException("Metaservices::AddRedirectionEntryEx", e);
            }
            finally
            {
                Trace.Tracing.Scripting.LeaveThread(Level.Verbose, "MetaServices::AddRedirectionEntryEx");
            }

            return 0;
        }

        /// <summary>
        /// Appends an info and details pair to the list kept for CallID, using the same read,
        /// append and store pattern as AddRedirectionEntry. No input is parsed, so the try block
        /// guards only the cache access and the cast. The return value is always 0.
        /// </summary>
        public Int32 AddCallInfoEntry(String CallID, String callInfo, String CallInfoDetails)
        {
            Trace.Tracing.Scripting.EnterThread(Level.Verbose, "MetaServices::AddCallInfoEntry");

            Trace.Tracing.Scripting.LogMessage("MetaServices::AddCallInfoEntry:CallID:{0} CallInfo:{1} CallInfoDetails:{2}", CallID, callInfo, CallInfoDetails);

            try
            {
                List<CallInfo> CallInfoEntries = new List<CallInfo>();

                // append to the CallInfo entries of this call, if they exist already
                object Cached = Globals.CallInfoEntriesCache.Get(CallID);
                if (Cached != null) CallInfoEntries = (List<CallInfo>)Cached;

                CallInfoEntries.Add(new CallInfo()
                {
                    Info = callInfo,
                    Details = CallInfoDetails
                });
                Globals.CallInfoEntriesCache.Add(CallID, CallInfoEntries, DateTime.Now.AddSeconds(86400));

                return 0;
            }
            catch (Exception e)
            {
                Trace.Tracing.Scripting.LogException("Metaservices::AddCallInfoEntry", e);
            }
            finally
            {
                Trace.Tracing.Scripting.LeaveThread(Level.Verbose, "MetaServices::AddCallInfoEntry");
            }

            return 0;
        }

        /// <summary>
        /// Writes one colored trace line prefixed with the call ID: CallID "17" with entry "
        /// matched" gives "17    matched" in light sky blue, while entries without three leading
        /// spaces use dark blue. It has no try block and returns 0.
        /// </summary>
        public Int32 LogString(String CallID, String LogEntry)
        {
            // The color goes with the line itself, so concurrent calls cannot swap colors.
            Trace.Tracing.Scripting.LogColored(Level.Message, (LogEntry.StartsWith("   ")) ? Color.LightSkyBlue : Color.DarkBlue, CallID + " " + LogEntry);

            return 0;
        }
    }

    /// <summary>
    /// Each CreateInstance call that passes its checks builds a new MetaservicesClass, so no object
    /// is shared between activations; LockServer acknowledges every request and keeps no count.
    /// </summary>
    internal class COMClassFactory : IClassFactory
    {
        public int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
        {
            Trace.Tracing.Scripting.EnterThread(Level.Verbose, "MetaServices:CreateInstance");

            // ppvObject is an out parameter and the catch path returns normally, so it must be
            // assigned before anything can throw.
            ppvObject = IntPtr.Zero;
            int Result = 0;

            try
            {
                Trace.Tracing.Scripting.LogString(Level.Verbose, "MetaServices:CreateInstance called", riid.ToString());

                // Aggregation is refused, so any outer object causes the HRESULT below to be
                // thrown, and it is then caught, logged and returned.
                if (pUnkOuter != IntPtr.Zero)
                {
                    Trace.Tracing.Scripting.LogVerbose("MetaServices:No aggregation");
                    Marshal.ThrowExceptionForHR(ComAPI.CLASS_E_NOAGGREGATION);
                }

                // Both accepted IDs, the fixed interface ID and IUnknown, receive the pointer for
                // IMetaServicesResolver; any other riid fails with E_NOINTERFACE.
                if (riid == new Guid("D3BDEFDF-7518-4512-8845-F41E8D122D95") ||
                    riid == new Guid(ComAPI.guidIUnknown))
                {
                    Trace.Tracing.Scripting.LogVerbose("MetaServices:Calling GetComInterfaceForObject");
                    ppvObject = Marshal.GetComInterfaceForObject(new MetaservicesClass(), typeof(IMetaServicesResolver));
                    Trace.Tracing.Scripting.LogVerbose("MetaServices:GetComInterfaceForObject called");
                }
                else
                {
                    Trace.Tracing.Scripting.LogVerbose("MetaServices:No Interface");
                    Marshal.ThrowExceptionForHR(ComAPI.E_NOINTERFACE);
                }
            }
            catch (Exception e)
            {
                Trace.Tracing.Scripting.LogException("MetaServices:CreateInstance", e);
                // Marshal.ThrowExceptionForHR raises an exception whose HResult is the code passed
                // in, so the two refusals return CLASS_E_NOAGGREGATION and E_NOINTERFACE, and any
                // other failure returns its own exception's HResult.
                Result = e.HResult;
            }

            Trace.Tracing.Scripting.LeaveThread(Level.Verbose, "MetaServices:CreateInstance");

            // A refused request returns its error HRESULT with ppvObject left zero.
            return Result;
        }

        public int LockServer(bool lockIt)
        {
            // Returning 0 (S_OK) without counting means lock and unlock requests are acknowledged
            // and otherwise ignored.
            return 0;
        }
    }

    /// <summary>
    /// Plain data holder for an error report: Time is set to the local time when the object is
    /// created, and the other fields keep their defaults until assigned.
    /// </summary>
    public class ErrorInfoEntry
    {
        public DateTime Time = DateTime.Now;
        public string Number, Title, Description, AdvancedDescription, Solution;
        public EventLogEntryType Category;
        public int Timeout;
        public Exception Exception;
    }
}
