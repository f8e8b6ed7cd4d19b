using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Gurock.SmartInspect;
using SharedExtensions;
using SWConfigDataClientLib.Proxies.Users;
using Trace;

namespace WelteNix
{
    /// <summary>
    /// Static holder of the phone system's users. A background thread re-reads them from the
    /// configuration server on every users change event and at least once a minute.
    /// </summary>
    public static class UserInfo
    {
        private static readonly DataTable UsersTable = new DataTable("Users");
        /// <summary>
        /// Guards UsersTable, like GroupInfo.LockGroups: with NoRecursion a thread holding it passes
        /// Lock=false to GetUserProperty.
        /// </summary>
        public static readonly ReaderWriterLockSlim LockUsers = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
        /// <summary>
        /// Replaced as a whole by each read, so readers see either the old set or the new one.
        /// </summary>
        private static ConcurrentDictionary<string, string> UserIDToUserName = new ConcurrentDictionary<string, string>();
        private static UserEnum Users;
        private static List<object> UsersChangeInterest;
        private static readonly Thread UpdateUsersThread = new Thread(UpdateUsers) { IsBackground = true };

        static UserInfo()
        {
            Tracing.Default.EnterMethod(Level.Verbose, "MetaServices::UserInfo:Constructor");

            // Case-insensitive like GroupsTable, so a lookup by name ignores case.
            UsersTable.CaseSensitive = false;
            UsersTable.Columns.Add(UserInfoFields.Name, typeof(string)).DefaultValue = string.Empty;
            UsersTable.Columns.Add(UserInfoFields.ID, typeof(int)).DefaultValue = -1;
            UsersTable.Columns.Add(UserInfoFields.Location, typeof(string)).DefaultValue = string.Empty;
            UsersTable.Columns.Add(UserInfoFields.IsIpPbxLoginAllowed, typeof(bool)).DefaultValue = false;
            UsersTable.Columns.Add(UserInfoFields.IpPbxAccessToken, typeof(string)).DefaultValue = string.Empty;
            UsersTable.Columns.Add(UserInfoFields.IsWindowsLoginAllowed, typeof(bool)).DefaultValue = false;
            UsersTable.Columns.Add(UserInfoFields.IsLocked, typeof(bool)).DefaultValue = false;
            UsersTable.Columns.Add(UserInfoFields.IsDeleted, typeof(bool)).DefaultValue = false;
            UsersTable.Columns.Add(UserInfoFields.Object, typeof(object));
            UsersTable.PrimaryKey = new DataColumn[] { UsersTable.Columns[UserInfoFields.Name] };

            Tracing.Default.LeaveMethod(Level.Verbose, "MetaServices::UserInfo:Constructor");
        }

        /// <summary>
        /// Only the first call starts the thread; later calls signal another read. Both wait up to
        /// 10 seconds for the read, because GroupInfo.Init resolves member IDs through this class.
        /// </summary>
        public static void Init(bool Initial = false)
        {
            Tracing.Default.EnterThread(Level.Message, "MetaServices::UserInfo:Init");

            try
            {
                Users = CDSInfo.LibManager.GetUserEnum();
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::UserInfo:Init", ex);
            }

            try
            {
                // A finished signal left from an earlier pass must not end the wait below.
                Globals.UpdateUsersThreadFinishedEvent.Reset();

                if (UpdateUsersThread.ThreadState.HasFlag(ThreadState.Unstarted))
                    UpdateUsersThread.Start();
                else
                    Globals.UpdateUsersThreadEvent.Set();

                Globals.UpdateUsersThreadFinishedEvent.WaitOrExit(10000);
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::UserInfo:Init", ex);
            }
            finally
            {
                Tracing.Default.LeaveThread(Level.Message, "MetaServices::UserInfo:Init");
            }
        }

        /// <summary>
        /// A copy of the users. With RemoveObject the Object column (the server's UserEntry) is
        /// left out, as the web pages and the licence report need it.
        /// </summary>
        public static DataTable GetUsers(bool RemoveObject = false)
        {
            Tracing.Default.EnterMethod(Level.Debug, "MetaServices::UserInfo:GetUsers");

            DataTable Result = new DataTable("Users");

            try
            {
                using (new Lock(LockUsers, LockType.Reader))
                    Result = UsersTable.Copy();

                if (RemoveObject)
                    Result.Columns.Remove(UserInfoFields.Object);
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::UserInfo:GetUsers", ex);
            }

            Tracing.Default.LeaveMethod(Level.Debug, "MetaServices::UserInfo:GetUsers");
            return Result;
        }

        /// <summary>
        /// The column names of GetUsers(true), for the members list.
        /// </summary>
        public static List<string> GetHeaders()
        {
            Tracing.Default.EnterMethod(Level.Debug, "MetaServices::UserInfo:GetHeaders");

            List<string> Result = new List<string>();

            try
            {
                Result = UsersTable.Columns.Cast<DataColumn>().Select(Column => Column.ColumnName).Where(Name => Name != UserInfoFields.Object).ToList();
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::UserInfo:GetHeaders", ex);
            }

            Tracing.Default.LeaveMethod(Level.Debug, "MetaServices::UserInfo:GetHeaders");
            return Result;
        }

        /// <summary>
        /// The value of a property (a column) of a user, or DefaultValue when the user or the
        /// property is not found.
        /// </summary>
        public static object GetUserProperty(string UserName, string PropertyName, object DefaultValue, bool Lock = true)
        {
            Tracing.Default.EnterThread(Level.Debug, "MetaServices::UserInfo:GetUserProperty");
            Tracing.Default.LogDebug("MetaServices::UserInfo:GetUserProperty:UserName:{0} PropertyName:{1} DefaultValue:{2}", UserName, PropertyName, DefaultValue);

            object Result = DefaultValue;

            try
            {
                using (new Lock(LockUsers, LockType.Reader, Lock))
                {
                    DataRow User = UsersTable.Rows.Find(UserName);
                    if (User != null && UsersTable.Columns.Contains(PropertyName) && User[PropertyName] != DBNull.Value)
                        Result = User[PropertyName];
                    else
                        Tracing.Default.LogDebug("MetaServices::UserInfo:GetUserProperty:User or property not found");
                }
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::UserInfo:GetUserProperty", ex);
            }
            finally
            {
                Tracing.Default.LogDebug("MetaServices::UserInfo:GetUserProperty:Result:{0}", Result);
                Tracing.Default.LeaveThread(Level.Debug, "MetaServices::UserInfo:GetUserProperty");
            }

            return Result;
        }

        /// <summary>
        /// UserID is the invariant-culture decimal string of the numeric ID, as GroupInfo passes it.
        /// </summary>
        public static bool TryGetUserNameFromUserID(string UserID, out string UserName)
        {
            return UserIDToUserName.TryGetValue(UserID, out UserName);
        }

        /// <summary>
        /// Re-reads the users' phone-system passwords, so a changed password replaces the user's
        /// access token and server object, and the next profile update uses it.
        /// </summary>
        public static void CheckUserPasswords()
        {
            Tracing.Default.EnterMethod(Level.Verbose, "MetaServices::UserInfo:CheckUserPasswords");

            try
            {
                // Its own enumeration, so this does not share the refresh thread's.
                UserEnum Current = CDSInfo.LibManager.GetUserEnum();
                Current.ExecuteNameFilter("%", new SWConfigDataClientLib.Data.OrderByList());

                using (new Lock(LockUsers, LockType.Writer))
                    foreach (UserEntry User in Current.PrimaryCollection)
                    {
                        DataRow Row = UsersTable.Rows.Find(User.Name);
                        string Token = GetAccessToken(User);
                        if (Row == null || (string)Row[UserInfoFields.IpPbxAccessToken] == Token)
                            continue;

                        Tracing.Default.LogString(Level.Message, "MetaServices::UserInfo:CheckUserPasswords:Password changed", User.Name);
                        Row[UserInfoFields.IpPbxAccessToken] = Token;
                        Row[UserInfoFields.Object] = User;
                    }
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::UserInfo:CheckUserPasswords", ex);
            }

            Tracing.Default.LeaveMethod(Level.Verbose, "MetaServices::UserInfo:CheckUserPasswords");
        }

        /// <summary>
        /// The members list shows this token instead of the password: "MD5:" and the hyphenated hex
        /// of the MD5 of the password, the form CDSInfo uses for files.
        /// </summary>
        private static string GetAccessToken(UserEntry User)
        {
            using (MD5 Hash = new MD5CryptoServiceProvider())
                return "MD5:" + BitConverter.ToString(Hash.ComputeHash(Encoding.UTF8.GetBytes(VersionWrapper.GetDecryptedUserPassword(User))));
        }

        private static void Users_TableChangedHandler(object Sender, ChangeEventArgs e)
        {
            Tracing.Default.EnterMethod(Level.Verbose, "MetaServices::UserInfo:UsersChanged");
            Tracing.Default.LogObject(Level.Message, "MetaServices::UserInfo:UsersChanged:Change event received, signalling users update", e);

            // The event is only a trigger; the thread re-reads all users.
            Globals.UpdateUsersThreadEvent.Set();

            Tracing.Default.LeaveMethod(Level.Verbose, "MetaServices::UserInfo:UsersChanged");
        }

        private static void UpdateUsers()
        {
            Tracing.Default.EnterThread(Level.Message, "MetaServices::UserInfo:UpdateUsers");

            do
            {
                Dictionary<int, string> LocationNames = new Dictionary<int, string>();

                try
                {
                    CDSInfo.Locations.ExecuteNameFilter("%", new SWConfigDataClientLib.Data.OrderByList());
                    LocationNames = CDSInfo.Locations.PrimaryCollection.ToDictionary(Location => Location.LocationID, Location => Location.Name);
                }
                catch (Exception ex)
                {
                    Tracing.Default.LogException("MetaServices::UserInfo:UpdateUsers", ex);
                }

                try
                {
                    Users.ExecuteNameFilter("%", new SWConfigDataClientLib.Data.OrderByList());
                    ConcurrentDictionary<string, string> UserIDToUserName = new ConcurrentDictionary<string, string>();

                    using (new Lock(LockUsers, LockType.Writer))
                    {
                        // Mark and sweep, as in GroupInfo: users still on the server clear the mark,
                        // the rows still marked are removed.
                        foreach (DataRow Row in UsersTable.Rows)
                            Row[UserInfoFields.IsDeleted] = true;

                        foreach (UserEntry User in Users.PrimaryCollection)
                        {
                            DataRow Row = UsersTable.Rows.Find(User.Name) ?? UsersTable.Rows.Add(User.Name);
                            Row[UserInfoFields.ID] = User.UserID;
                            Row[UserInfoFields.Location] = LocationNames.TryGetValue(User.LocationID, out string Location) ? Location : string.Empty;
                            Row[UserInfoFields.IsIpPbxLoginAllowed] = User.IpPbxLoginAllowed;
                            Row[UserInfoFields.IpPbxAccessToken] = GetAccessToken(User);
                            Row[UserInfoFields.IsWindowsLoginAllowed] = User.WindowsLoginAllowed;
                            Row[UserInfoFields.IsLocked] = User.Locked;
                            Row[UserInfoFields.IsDeleted] = false;
                            Row[UserInfoFields.Object] = User;
                            UserIDToUserName[User.UserID.ToString(CultureInfo.InvariantCulture)] = User.Name;
                        }

                        foreach (DataRow Row in UsersTable.Select(UserInfoFields.IsDeleted + " = true"))
                            Row.Delete();
                        UsersTable.AcceptChanges();
                        UserInfo.UserIDToUserName = UserIDToUserName;
                    }

                    Tracing.Default.LogDataTable(Level.Message, "MetaServices::UserInfo:UpdateUsers:Users", GetUsers(true));

                    // Subscribed once, after the first successful read.
                    if (UsersChangeInterest == null)
                        UsersChangeInterest = VersionWrapper.CreateChangeInterest(CDSInfo.LibManager, "Users", Users_TableChangedHandler);
                }
                catch (Exception ex)
                {
                    Tracing.Default.LogException("MetaServices::UserInfo:UpdateUsers", ex);
                }

                Globals.UpdateUsersThreadFinishedEvent.Set();
                // A changed password or login flag reaches the access profiles without waiting for
                // the next groups pass.
                Globals.UpdateProfilesThreadEvent.Set();
            }
            while (!Globals.UpdateUsersThreadEvent.WaitOrExit(60000));

            Tracing.Default.LeaveThread(Level.Message, "MetaServices::UserInfo:UpdateUsers");
        }

        /// <summary>
        /// Removes the users change interest and releases the user enumeration.
        /// </summary>
        public static void Dispose()
        {
            Tracing.Default.EnterMethod(Level.Verbose, "MetaServices::UserInfo:Destructor");

            try
            {
                if (UsersChangeInterest != null && UsersChangeInterest.Count > 0)
                    VersionWrapper.RemoveChangeInterest(CDSInfo.LibManager, UsersChangeInterest);

                // Cleared, so a later Init subscribes again.
                UsersChangeInterest = null;
                Users = null;
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::UserInfo:Destructor", ex);
            }

            Tracing.Default.LeaveMethod(Level.Verbose, "MetaServices::UserInfo:Destructor");
        }
    }
}
