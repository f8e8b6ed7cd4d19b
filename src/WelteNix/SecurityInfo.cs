/*
 * Keeps the access profiles used to authorise web requests, and checks incoming HttpListener
 * requests against them. A low-priority background thread waits until CDSInfo.IsInitialized is
 * set. It then rebuilds the SystemAdministrator, SmartSearch and SmartSearchMobile profiles from
 * group members and user entries, and derives maps from IpPbx user names and Windows SIDs to
 * profile names. It also sets one authentication flag per area. The rebuild repeats each time
 * Globals.UpdateProfilesThreadEvent wakes it. Each profile has its own ReaderWriterLockSlim:
 * UpdateProfile rewrites a profile under the writer side, while CheckAccessInternal reads it under
 * the reader side. The derived maps are replaced by swapping whole references.
 */
using Gurock.SmartInspect;
using SharedExtensions;
using Trace;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Security.Permissions;
using System.Security.Principal;
using System.Threading;
using System.Web;

namespace WelteNix
{
    /// <summary>
    /// A snapshot of one profile's users and credentials. It is refilled in place by UpdateProfile,
    /// so it must only be read under that profile's reader lock.
    /// </summary>
    public class Profile
    {
        /// <summary>
        /// Holds only users whose IpPbx login is allowed. Keys compare case-insensitively, and the
        /// first password added for a name is kept.
        /// </summary>
        public ConcurrentDictionary<string, string> IpPbxUserNameToPassword = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<string> Users = new List<string>();
        public List<string> AllowedWindowsNTSIDs = new List<string>();
    }

    /// <summary>
    /// Static state shared by the web request threads and the profile update thread. Authorisation
    /// depends on UpdateProfiles having run at least once after Init.
    /// </summary>
    [SecurityPermission(SecurityAction.Demand, ControlPrincipal = true)]
    public static class SecurityInfo
    {
        /// <summary>
        /// Set by UpdateProfiles. Each flag is true when the matching group has at least one
        /// member.
        /// </summary>
        public static bool GlobalAuthenticationEnabled;
        public static bool SmartSearchAuthenticationEnabled;
        public static bool SmartSearchMobileAuthenticationEnabled;

        /// <summary>
        /// Started once by Init. Lowest priority and background, so it neither delays request
        /// handling nor keeps the process alive.
        /// </summary>
        private static readonly Thread UpdateProfilesThread = new Thread(UpdateProfiles)
        {
            IsBackground = true,
            Priority = ThreadPriority.Lowest
        };


        /// <summary>
        /// One lock per profile name, created on first use by either UpdateProfile or
        /// CheckAccessInternal. Keys are case-insensitive, while Profiles uses the default
        /// case-sensitive comparer, so profile names must be passed with matching case.
        /// </summary>
        private static readonly ConcurrentDictionary<string, ReaderWriterLockSlim> LockProfiles = new ConcurrentDictionary<string, ReaderWriterLockSlim>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Profile name to profile. An entry is added only when UpdateProfile finds the group, and
        /// it is never removed.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Profile> Profiles = new ConcurrentDictionary<string, Profile>();
        /// <summary>
        /// Every profile's user list joined together. A user in two profiles appears twice. It is
        /// replaced whole on each rebuild, never changed in place.
        /// </summary>
        private static List<string> Users = new List<string>();
        //link username (swyxitid) -> group of users (profiles)
        private static ConcurrentDictionary<string, List<string>> IpPbxUserNameToGroupOfUsers = new ConcurrentDictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        //link windows sid -> group of users (profiles)
        private static ConcurrentDictionary<string, List<string>> WindowsNTSIDToGroupOfUsers = new ConcurrentDictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Only traces; all static fields are set by their initialisers.
        /// </summary>
        static SecurityInfo()
        {
            Tracing.WebServer.EnterMethod(Level.Verbose, "MetaServices::SecurityInfo:Constructor");

            Tracing.WebServer.LeaveMethod(Level.Verbose, "MetaServices::SecurityInfo:Constructor");
        }

        /// <summary>
        /// The Unstarted check makes repeated calls harmless, since a Thread can only be started
        /// once.
        /// </summary>
        public static void Init()
        {
            Tracing.Default.EnterThread(Level.Message, "MetaServices::SecurityInfo:Init");
            try
            {
                if (UpdateProfilesThread.ThreadState.HasFlag(ThreadState.Unstarted))
                    UpdateProfilesThread.Start();

            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::SecurityInfo:Init", ex);
            }
            finally { Tracing.Default.LeaveThread(Level.Message, "MetaServices::SecurityInfo:Init"); }
        }

        /// <summary>
        /// Thread body. Each cycle fills the profiles first, because the reverse maps and flags are
        /// built from them.
        /// </summary>
        private static void UpdateProfiles()
        {
            Tracing.Default.EnterThread(Level.Message, "MetaServices::SecurityInfo:UpdateProfiles");
            do
            {
                Tracing.Default.EnterThread(Level.Message, "MetaServices::SecurityInfo:UpdateProfiles");
                // Polls once a second until the data source is ready. Each such poll runs the loop
                // condition, so a pending update event can be used up during this wait.
                if (!CDSInfo.IsInitialized)
                {
                    Tracing.Default.LogMessage("MetaServices::SecurityInfo:UpdateProfiles:Velvodex lib manager not initialized, waiting...");
                    Thread.Sleep(1000);
                }
                else
                {
                    try
                    {
                        Tracing.Default.LogMessage("MetaServices::SecurityInfo:UpdateProfiles:Updating profiles from VelvodexWare");
                        // Only these three profiles are ever built.
                        UpdateProfile(GroupInfo.SystemAdministrator.Key);
                        UpdateProfile(GroupInfo.SmartSearch.Key);
                        UpdateProfile(GroupInfo.SmartSearchMobile.Key);
                        // These locals shadow the static fields so that new maps are filled
                        // without touching the ones request threads read.
                        List<string> Users = new List<string>();
                        ConcurrentDictionary<string, List<string>> IpPbxUserNameToGroupOfUsers = new ConcurrentDictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
                        ConcurrentDictionary<string, List<string>> WindowsNTSIDToGroupOfUsers = new ConcurrentDictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
                        foreach (KeyValuePair<string, Profile> Profile in Profiles)
                        {
                            Users.AddRange(Profile.Value.Users);
                            foreach (KeyValuePair<string, string> Pair in Profile.Value.IpPbxUserNameToPassword)
                                IpPbxUserNameToGroupOfUsers.GetOrAdd(Pair.Key, new List<string>()).Add(Profile.Key);
                            foreach (string SID in Profile.Value.AllowedWindowsNTSIDs)
                                WindowsNTSIDToGroupOfUsers.GetOrAdd(SID, new List<string>()).Add(Profile.Key);
                        }
                        // Swapping the references means readers see either the old maps or the
                        // complete new ones, never a half-filled map.
                        SecurityInfo.Users = Users;
                        SecurityInfo.IpPbxUserNameToGroupOfUsers = IpPbxUserNameToGroupOfUsers;
                        SecurityInfo.WindowsNTSIDToGroupOfUsers = WindowsNTSIDToGroupOfUsers;
                        Tracing.Default.LogDictionary(Level.Message, "MetaServices::SecurityInfo:UpdateProfiles:IpPbx users in groups", IpPbxUserNameToGroupOfUsers);
                        Tracing.Default.LogDictionary(Level.Message, "MetaServices::SecurityInfo:UpdateProfiles:WindowsNT SIDs in groups", WindowsNTSIDToGroupOfUsers);
                    }
                    catch (Exception ex)
                    {
                        Tracing.WebServer.LogException("MetaServices::SecurityInfo:UpdateProfiles", ex);
                    }

                    try
                    {
                        // A group without the Members property is read through the empty ListEx
                        // default, so that area's flag becomes false.
                        GlobalAuthenticationEnabled     = ((ListEx<string>)GroupInfo.GetGroupProperty(GroupInfo.SystemAdministrator.Key, "Members", new ListEx<string>())).Count > 0;
                        SmartSearchAuthenticationEnabled = ((ListEx<string>)GroupInfo.GetGroupProperty(GroupInfo.SmartSearch.Key, "Members", new ListEx<string>())).Count > 0;
                        SmartSearchMobileAuthenticationEnabled = ((ListEx<string>)GroupInfo.GetGroupProperty(GroupInfo.SmartSearchMobile.Key, "Members", new ListEx<string>())).Count > 0;

                        Tracing.Default.LogMessage("MetaServices::SecurityInfo:UpdateProfiles:Authentication changed, updating IpPbx user passwords");
                        // Runs on every cycle, not only when a flag has changed. Its failure is
                        // caught below, with the flags already set.
                        UserInfo.CheckUserPasswords();
                        Tracing.Default.LogBool(Level.Message, "MetaServices::SecurityInfo:UpdateProfiles:Main page authentication", GlobalAuthenticationEnabled);
                        Tracing.Default.LogBool(Level.Message, "MetaServices::SecurityInfo:UpdateProfiles:SmartSearch authentication", SmartSearchAuthenticationEnabled);
                        Tracing.Default.LogBool(Level.Message, "MetaServices::SecurityInfo:UpdateProfiles:SmartSearch mobile authentication", SmartSearchMobileAuthenticationEnabled);
                    }
                    catch (Exception ex)
                    {
                        Tracing.Default.LogException("MetaServices::SecurityInfo:UpdateProfiles", ex);
                    }
                    Tracing.Default.LeaveThread(Level.Message, "MetaServices::SecurityInfo:UpdateProfiles");
                }
            }
            while (!Globals.UpdateProfilesThreadEvent.WaitOrExit());
            Tracing.Default.LeaveThread(Level.Message, "MetaServices::SecurityInfo:UpdateProfiles");
        }

        /// <summary>
        /// Refills one profile from the group's Members list and the user table. Users whose row
        /// has no entry object, or who are not members, are left out.
        /// </summary>
        private static void UpdateProfile(string Name)
        {
            Tracing.Default.LogString(Level.Message, "MetaServices::SecurityInfo:UpdateProfiles:Updating profile", Name);
            Profile Profile;
            // Writer side of this profile's lock. It keeps CheckAccessInternal from reading the
            // profile while the lists are cleared and refilled.
            using (new Lock(LockProfiles.GetOrAdd(Name, new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion)), LockType.Writer))
            {
                //create/get existing refs in hash tables
                if (!Profiles.TryGetValue(Name, out Profile))
                    Profile = new Profile();
                // An existing Profile is emptied in place. If the group no longer exists, the
                // early return keeps that emptied profile in Profiles, so nobody passes a check
                // against it. A profile that was never stored stays unstored.
                Profile.Users.Clear();
                // reset values

                Profile.IpPbxUserNameToPassword.Clear();
                Profile.AllowedWindowsNTSIDs.Clear();

                //skip unexisting groups
                if (!GroupInfo.ContainsGroupName(Name)) return;

                ListEx<string> Members = (ListEx<string>)GroupInfo.GetGroupProperty(Name, "Members", new ListEx<string>());
                foreach (DataRow Row in UserInfo.GetUsers(false).Rows)
                {
                    // Rows without an entry object are skipped before any cast, because DBNull
                    // cannot be cast to UserEntry.
                    if (Row["Object"] == DBNull.Value || !Members.Contains((string)Row["Name"])) continue;
                    Profile.Users.Add((string)Row["Name"]);
                    // Only users allowed to log in to IpPbx get a password entry. Without one,
                    // that user's basic authentication cannot match in this profile.
                    if (((SWConfigDataClientLib.Proxies.Users.UserEntry)Row["Object"]).IpPbxLoginAllowed)
                        Profile.IpPbxUserNameToPassword.TryAdd((string)Row["Name"], VersionWrapper.GetDecryptedUserPassword(((SWConfigDataClientLib.Proxies.Users.UserEntry)Row["Object"])));
                    // Users not allowed Windows login add no SIDs. Accounts whose NTAccount is
                    // null are filtered out, and the value stored is compared against the caller's
                    // SID string in CheckAccessInternal.
                    if (!((SWConfigDataClientLib.Proxies.Users.UserEntry)Row["Object"]).WindowsLoginAllowed) continue;
                    foreach (SWConfigDataClientLib.Proxies.Users.UserNTAccountEntry NTAccount in ((SWConfigDataClientLib.Proxies.Users.UserEntry)Row["Object"]).UserNTAccountEntryCollection.Cast<SWConfigDataClientLib.Proxies.Users.UserNTAccountEntry>().Where(AccountEntry => !AccountEntry.IsNTAccountNull))
                        Profile.AllowedWindowsNTSIDs.Add(NTAccount.NTAccount);
                }

                // Removes duplicates from rows that repeat a user or account. The lists are new
                // instances, swapped while the writer lock is still held.
                Profile.Users = Profile.Users.Distinct().ToList();
                Profile.AllowedWindowsNTSIDs = Profile.AllowedWindowsNTSIDs.Distinct().ToList();
            }

            Tracing.Default.LogCollection(Level.Verbose, "QueueController::SecurityInfo:UpdateProfiles:Users", Profile.Users);
            Tracing.Default.LogCollection(Level.Verbose, "MetaServices::SecurityInfo:UpdateProfiles:IpPbx users", Profile.IpPbxUserNameToPassword.Keys.ToList());
            Tracing.Default.LogCollection(Level.Verbose, "MetaServices::SecurityInfo:UpdateProfiles:Windows user SIDs", Profile.AllowedWindowsNTSIDs);
            // Stored after the lock is released. For an existing profile this writes back the same
            // instance, so readers already held the new contents.
            Profiles[Name] = Profile;
        }


        /// <summary>
        /// True if any listed profile grants access. Any exception, including a denial, gives
        /// false. A denial thrown for one profile also stops the later profiles from being tried.
        /// With no Context, only requests recognised by IsAppRequest can pass.
        /// </summary>
        public static bool CheckAccess(HttpListenerRequest Request, params object[] Profiles)
        {
            bool IO;
            try
            {
                IO = Profiles.Any(Profile => CheckAccessInternal(null, Request, Profile.ToString()));
            }
            catch (Exception)
            {
                IO = false;
            }
            return IO;
        }
        /// <summary>
        /// Unlike the request-only overload, exceptions propagate, so callers receive
        /// UnauthorizedAccessException on an explicit denial and false when the request was not
        /// authenticated at all. On success, Query receives AuthenticatedUser and
        /// AuthenticatedGroups.
        /// </summary>
        public static bool CheckAccess( HttpListenerContext Context, SerializableDictionary<string, object> Query, SerializableDictionary<string, string> ParametersQuery, params object[] Profiles)
        {
            return Profiles.Any(Profile => CheckAccessInternal(Context, null, Profile.ToString(),Query,ParametersQuery));
        }

        /// <summary>
        /// An app (its User-Agent holds ".NET", "Teams" or "VelvodexIt", or any with the check
        /// disabled) that names its user with OwnName and sends that user's password.
        /// </summary>
        internal static bool IsAppRequest(HttpListenerRequest Request, string OwnName)
        {
            return (Request.Headers["User-Agent"].ContainsOneOf(".NET", "Teams", "VelvodexIt") || Globals.UserAgentCheckDisabled == 1) && !(string.IsNullOrEmpty(OwnName));
        }

        /// <summary>
        /// Checks in this order: app requests named by OwnName, then basic identity, then Windows
        /// identity by SID, then denial. Exactly one of Context or Request is expected to be
        /// non-null.
        /// </summary>
        private static bool CheckAccessInternal(HttpListenerContext Context, HttpListenerRequest Request, string ProfileName,SerializableDictionary<string, object> Query=null,SerializableDictionary<string, string> ParametersQuery=null)
        {
            Tracing.WebServer.EnterThread(Level.Debug, "MetaServices::SecurityInfo:CheckAccess");
            var RealRequest = Request ?? Context.Request;

            // A missing OwnName becomes empty, and an empty OwnName is never treated as an app
            // request.
            string OwnName = HttpUtility.ParseQueryString(RealRequest.Url.Query).Get("OwnName") ?? string.Empty;
            // App requests skip the IsAuthenticated requirement and take the user name from the
            // query string instead of the credentials.
            bool PlatformDetected = IsAppRequest(RealRequest, OwnName);

            // Mono's listener never reports IsAuthenticated; there the identity it attached tells.
            if (RealRequest.IsAuthenticated || (Context?.User?.Identity?.IsAuthenticated ?? false) || PlatformDetected)
            {
                try
                {
                    // A non-app request with no attached user is always denied. This always
                    // happens through the request-only overload, since Context is null there.
                    if (!PlatformDetected)
                    {
                        if (Context?.User == null)
                        {
                            Tracing.WebServer.LogColored(Level.Message, System.Drawing.Color.DarkRed, "MetaServices::SecurityInfo:CheckAccess:Access denied for unknown user in profile:{0} from IP:{1}:{2}", ProfileName, RealRequest.RemoteEndPoint.Address, RealRequest.RemoteEndPoint.Port);
                            throw new UnauthorizedAccessException();
                        }else { Tracing.WebServer.LogObject(Level.Verbose, "MetaServices::SecurityInfo:CheckAccess:Checking user access for profile:" + ProfileName, Context.User.Identity); }
                    }
                    else
                    {
                        Tracing.WebServer.LogObject(Level.Verbose, "MetaServices::SecurityInfo:CheckAccess:Checking user access for profile by using own name:" + ProfileName, OwnName);
                    }
                    // Open a reader lock
                    using (new Lock(LockProfiles.GetOrAdd(ProfileName, new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion)), LockType.Reader))
                    {
                        HttpListenerBasicIdentity Credentials = Context?.User?.Identity as HttpListenerBasicIdentity;
                        // For app requests the name comes from OwnName, while the password comes
                        // from any basic credentials on the context, else empty. Through the
                        // request-only overload it is therefore always empty.
                        HttpListenerBasicIdentity BasicIdentity = PlatformDetected ? new HttpListenerBasicIdentity(OwnName, Credentials?.Password ?? string.Empty) : Credentials;
                        if (BasicIdentity != null) Tracing.WebServer.LogObject(Level.Verbose, "MetaServices::SecurityInfo:CheckAccess:Basic identity:" + BasicIdentity.Name, BasicIdentity);
                        Profile Profile;
                        if (BasicIdentity != null && Profiles.TryGetValue(ProfileName, out Profile))
                        {
                            // Only names from the Authorization header are decoded with
                            // DecodeISO8859; an OwnName from the URL is used as given.
                            var UserName = PlatformDetected ? BasicIdentity.Name : BasicIdentity.Name.DecodeISO8859();
                            // With basic credentials present and the profile known, the outcome is
                            // final: a mismatch throws instead of falling through to the Windows
                            // check.
                            if (VersionWrapper.CheckAccess(Profile, UserName, BasicIdentity.Password))
                            {
                                Tracing.WebServer.LogColored(Level.Message, System.Drawing.Color.DarkGreen, "MetaServices::SecurityInfo:CheckAccess:Access granted for user:{0} in profile:{1} from IP:{2}:{3} for {4} seconds using basic authentication", BasicIdentity.Name, ProfileName, RealRequest.RemoteEndPoint.Address, RealRequest.RemoteEndPoint.Port);
                                if (Query != null)
                                {
                                    List<string> Groups;
                                    // Groups come from the last rebuild's reverse map, joined with
                                    // "|". A user found in no map gets an empty string.
                                    Query["AuthenticatedGroups"] = TryGetGroupsOfUsersFromIpPbxUserName(UserName, out Groups)
                                        ? string.Join("|", Groups)
                                        : string.Empty;
                                }
                                if (Query != null) Query["AuthenticatedUser"] = UserName;
                                return true;
                            }

                            Tracing.WebServer.LogColored(Level.Message, System.Drawing.Color.DarkRed, "MetaServices::SecurityInfo:CheckAccess:Access denied for user:{0} in profile:{1} from IP:{2}:{3} using basic authentication (wrong password)", BasicIdentity.Name, ProfileName, RealRequest.RemoteEndPoint.Address, RealRequest.RemoteEndPoint.Port);
                            throw new UnauthorizedAccessException();
                        }

                        var WindowsIdentity = Context?.User?.Identity as WindowsIdentity;
                        if (WindowsIdentity != null)
                        {
                            Tracing.WebServer.LogObject(Level.Verbose, "MetaServices::SecurityInfo:CheckAccess:Windows identity:" + WindowsIdentity.Name, WindowsIdentity);
                        }
                        // Windows authentication passes only when the caller's SID string is in
                        // the profile's AllowedWindowsNTSIDs.
                        if (WindowsIdentity != null && Profiles.TryGetValue(ProfileName, out Profile) && WindowsIdentity.User != null)
                        {
                            if (Profile.AllowedWindowsNTSIDs.Contains(WindowsIdentity.User.Value))
                            {
                                Tracing.WebServer.LogColored(Level.Message, System.Drawing.Color.DarkGreen, "MetaServices::SecurityInfo:CheckAccess:Access granted for user:{0} in profile:{1} from IP:{2}:{3} for {4} seconds using windows authentication", WindowsIdentity.Name, ProfileName, RealRequest.RemoteEndPoint.Address, RealRequest.RemoteEndPoint.Port);
                                if (Query != null)
                                {
                                    List<string> Groups;
                                    Query["AuthenticatedGroups"] = TryGetGroupsOfUsersFromWindowsNTSID(WindowsIdentity.User.Value, out Groups)
                                        ? string.Join("|", Groups)
                                        : string.Empty;
                                }
                                if (Query != null) Query["AuthenticatedUser"] = WindowsIdentity.Name;

                                return true;
                            }

                            Tracing.WebServer.LogColored(Level.Message, System.Drawing.Color.DarkRed, "MetaServices::SecurityInfo:CheckAccess:Access denied for user:{0} in profile:{1} from IP:{2}:{3} using windows authentication (not allowed)", WindowsIdentity.Name, ProfileName, RealRequest.RemoteEndPoint.Address, RealRequest.RemoteEndPoint.Port);
                            throw new UnauthorizedAccessException();
                        }

                        // Reached when neither identity could be checked, for example when the
                        // profile has not been built yet. With a null RemoteEndPoint, this returns
                        // false without throwing.
                        if (RealRequest.RemoteEndPoint != null)
                        {
                            Tracing.WebServer.LogColored(Level.Message, System.Drawing.Color.DarkRed, "MetaServices::SecurityInfo:CheckAccess:Access denied for unidentified user in profile:{0} from IP:{1}:{2}", ProfileName, RealRequest.RemoteEndPoint.Address, RealRequest.RemoteEndPoint.Port);
                            throw new UnauthorizedAccessException();
                        }
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // Rethrown so that the general catch below does not turn a denial into a plain
                    // false.
                    throw;
                }
                catch (Exception ex)
                {
                    Tracing.WebServer.LogException("MetaServices::SecurityInfo:CheckAccess", ex);
                }
                finally { Tracing.WebServer.LeaveThread(Level.Debug, "MetaServices::SecurityInfo:CheckAccess"); }
            }
            // Also the result when the request is neither authenticated nor an app request, and
            // when an unexpected exception was logged.
            return false;
        }
        public static List<string> GetIpPbxUsers()
        {
            // Returns a copy so callers cannot change the shared list the next rebuild replaces.
            return new List<string>(Users);
        }
        public static bool TryGetGroupsOfUsersFromIpPbxUserName(string IpPbxUserName, out List<string> GroupsOfUser)
        {
            // Returns a copy of the stored list, or an empty list with false when the name is
            // unknown. The lookup ignores case.
            bool IO = IpPbxUserNameToGroupOfUsers.TryGetValue(IpPbxUserName, out List<string> Groups);
            GroupsOfUser = IO ? new List<string>(Groups) : new List<string>();
            return IO;
        }
        public static bool TryGetGroupsOfUsersFromWindowsNTSID(string WindowsNTSID, out List<string> GroupsOfUser)
        {
            // Same contract as the IpPbx lookup, keyed by the SID string and ignoring case.
            bool IO = WindowsNTSIDToGroupOfUsers.TryGetValue(WindowsNTSID, out List<string> Groups);
            GroupsOfUser = IO ? new List<string>(Groups) : new List<string>();
            return IO;
        }
    }
}
