using System;
using System.Collections.Generic;
using Gurock.SmartInspect;
using SWConfigDataClientLib;
using SWConfigDataClientLib.Proxies.Files;
using SWConfigDataClientLib.Proxies.Users;
using Trace;

namespace WelteNix
{
    /// <summary>
    /// The calls into the configuration-server client that depend on its version, kept in one
    /// place. The rest of the program sees only its own ChangeEventArgs.
    /// </summary>
    public static class VersionWrapper
    {
        /// <summary>
        /// True when the profile holds the user with exactly this password. An empty password never
        /// matches.
        /// </summary>
        public static bool CheckAccess(Profile Profile, string UserName, string Password)
        {
            Tracing.WebServer.EnterMethod(Level.Debug, "MetaServices::VersionWrapper:CheckAccess");

            bool Result = false;

            try
            {
                Result = !string.IsNullOrEmpty(Password) && Profile.IpPbxUserNameToPassword.TryGetValue(UserName, out string StoredPassword) && StoredPassword == Password;
            }
            catch (Exception ex)
            {
                Tracing.WebServer.LogException("MetaServices::VersionWrapper:CheckAccess", ex);
            }

            Tracing.WebServer.LeaveMethod(Level.Debug, "MetaServices::VersionWrapper:CheckAccess");
            return Result;
        }

        public static void ClearLocalFileCache(FilesFacade FilesFacade)
        {
            Tracing.Default.EnterMethod(Level.Verbose, "MetaServices::VersionWrapper:ClearLocalFileCache");

            try
            {
                FilesFacade.ClearLocalFileCache();
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::VersionWrapper:ClearLocalFileCache", ex);
            }

            Tracing.Default.LeaveMethod(Level.Verbose, "MetaServices::VersionWrapper:ClearLocalFileCache");
        }

        /// <summary>
        /// Subscribes Handler to the changes of the table ("Users", "Groups", "Membership"). The
        /// returned list is empty when the subscription failed.
        /// </summary>
        public static List<object> CreateChangeInterest(LibManager LibManager, string TableName, EventHandler<ChangeEventArgs> Handler)
        {
            Tracing.Default.EnterMethod(Level.Verbose, "MetaServices::VersionWrapper:CreateChangeInterest");

            List<object> Interests = new List<object>();

            try
            {
                // The client's event is copied into the program's own ChangeEventArgs.
                Interests.Add(LibManager.AddChangeInterest(TableName, (Sender, e) => Handler(Sender, new ChangeEventArgs
                {
                    TableName = e.TableName,
                    Created = e.Created,
                    Deleted = e.Deleted,
                    EntryID = e.EntryID,
                    ChangedAt = e.ChangedAt,
                    ChangedEntry = e.ChangedEntry
                })));
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::VersionWrapper:CreateChangeInterest", ex);
            }

            Tracing.Default.LeaveMethod(Level.Verbose, "MetaServices::VersionWrapper:CreateChangeInterest");
            return Interests;
        }

        public static void RemoveChangeInterest(LibManager LibManager, List<object> Interests)
        {
            Tracing.Default.EnterMethod(Level.Verbose, "MetaServices::VersionWrapper:RemoveChangeInterest");

            try
            {
                foreach (object Interest in Interests)
                    LibManager.RemoveChangeInterest(Interest);
                Interests.Clear();
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::VersionWrapper:RemoveChangeInterest", ex);
            }

            Tracing.Default.LeaveMethod(Level.Verbose, "MetaServices::VersionWrapper:RemoveChangeInterest");
        }

        /// <summary>
        /// The user's phone-system password in clear text, empty when none is set.
        /// </summary>
        public static string GetDecryptedUserPassword(UserEntry User)
        {
            return User.Password ?? string.Empty;
        }
    }
}
