/*
 * Keeps an in-memory table of groups and their members in step with the configuration store's
 * group list, and creates or deletes groups in that store on request. Init starts three background
 * threads. One refreshes the group list and rebuilds GroupsTable and the ID/name lookups. One
 * applies queued create and delete requests to the store. One requests the special groups every 20
 * seconds. Store change events and public requests reach the threads only through two queues and
 * their Globals events. LockGroups guards GroupsTable, and LockGroupEnum guards the shared Groups
 * enumeration.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using SharedExtensions;
using Trace;

namespace WelteNix
{
    public static class GroupInfo
    {
        /// <summary>
        /// Rows are keyed by group name. Readers and writers outside this class are expected to
        /// hold LockGroups, as the methods here do.
        /// </summary>
        public static readonly DataTable GroupsTable = new DataTable("Groups");
        private static readonly Thread CheckGroupsThread = new Thread(CheckGroups) { IsBackground = true };
        /// <summary>
        /// Guards GroupsTable. Because recursion is not allowed, code that already holds it must
        /// call SetGroupProperty and GetGroupProperty with Lock set to false.
        /// </summary>
        public static readonly ReaderWriterLockSlim LockGroups = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
        /// <summary>
        /// Replaced wholesale at the end of each rebuild rather than edited in place, so lookups
        /// always see one complete snapshot.
        /// </summary>
        private static ConcurrentDictionary<string, string> GroupIDToGroupName = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Name lookups ignore case, so "Sales" and "SALES" resolve to the same ID.
        /// </summary>
        private static ConcurrentDictionary<string, string> GroupNameToGroupID = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Shared handle on the store's group list: the refresh thread fetches into it, and the
        /// update thread adds to or removes from it under LockGroupEnum.
        /// </summary>
        private static SWConfigDataClientLib.Proxies.Groups.GroupEnum Groups;
        private static List<object> GroupsChangeInterest;
        private static List<object> MembersChangeInterest;
        private static readonly Thread UpdateGroupsAndMemberShipThread = new Thread(UpdateGroupsAndMemberships) { IsBackground = true };
        private static readonly Thread UpdateGroupsThread = new Thread(UpdateGroups) { IsBackground = true };
        /// <summary>
        /// Store change events land here. The refresh thread uses only the queue's count to decide
        /// whether to fetch again, and clears it at the start of each fetch.
        /// </summary>
        private static readonly ConcurrentQueueEx<object> UpdateGroupsAndMembershipExecutionQueue = new ConcurrentQueueEx<object>();
        /// <summary>
        /// Create and delete requests, handled head first by UpdateGroups and removed only once
        /// handled or rejected.
        /// </summary>
        private static readonly ConcurrentQueueEx<MembershipEventArgs> UpdateGroupsExecutionQueue = new ConcurrentQueueEx<MembershipEventArgs>();
        private static readonly ReaderWriterLockSlim LockGroupEnum = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
        /// <summary>
        /// Replaced at each fetch; a fetch thread that finds a different value when it returns
        /// reports failure.
        /// </summary>
        private static Guid UpdateGroupsTransactionID;
        /// <summary>
        /// Written by the fetch thread and read by the refresh thread only after the fetch thread
        /// signals its wait handle.
        /// </summary>
        private static bool UpdateSuccessful = false;
        /// <summary>
        /// Placeholder name, overwritten during a rebuild with the name of the store group flagged
        /// as the everyone group.
        /// </summary>
        public static string EveryOneGroup = "EveryOne";

        /// <summary>
        /// Key is the group name and Value its description; CheckGroups turns each of these pairs
        /// into a create request for a special group.
        /// </summary>
        public static KeyValuePair<string, string> SystemAdministrator = new KeyValuePair<string, string>(
            "valdaNo MetaServices (administrators)",
            "Users in this group are allowed to view MetaServices start page"
        );

        public static KeyValuePair<string, string> SmartSearch = new KeyValuePair<string, string>(
            "valdaNo MetaServices (SmartSearch users)",
            "Users in this group are allowed to use SmartSearch"
        );

        public static KeyValuePair<string, string> SmartSearchMobile = new KeyValuePair<string, string>(
            "valdaNo MetaServices (SmartSearch mobile users)",
            "Users in this group are allowed to use SmartSearch mobile"
        );

        #region Instance Constructor(s)
        /// <summary>
        /// Constructor. Initializes GroupsTable
        /// </summary>
        static GroupInfo()
        {
            Tracing.Default.EnterMethod(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:Constructor");

            //GroupsTable

            //Maybe CaseSensitive=false turns on case sensitivity for Table-Operations, therefore we don't set it to true explicitly.
            //It causes problems with command line tools that create users/devices with different cases like UserName=User and User=UsEr
            GroupsTable.CaseSensitive = false;
            // Name defaults to empty, ID to -1 and IsDeleted to false, so a freshly added row
            // reads as an unsynced live group.
            GroupsTable.Columns.Clear();
            GroupsTable.Columns.Add("Name", typeof(string)).DefaultValue = string.Empty;
            GroupsTable.Columns.Add("ID", typeof(int)).DefaultValue = -1;
            GroupsTable.Columns.Add("Members", typeof(ListEx<string>));
            GroupsTable.Columns.Add("MemberIDs", typeof(ListEx<string>));
            GroupsTable.Columns.Add("IsDeleted", typeof(bool)).DefaultValue = false;

            // Making Name the primary key is what lets TryGetGroup use Rows.Find, and it rejects a
            // second row with the same name.
            GroupsTable.PrimaryKey = new DataColumn[] { GroupsTable.Columns["Name"] };

            Tracing.Default.LeaveMethod(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:Constructor");
        }
        #endregion //Instance Constructor(s)

        #region Public auxiliary Methods
        /// <summary>
        /// Set the value of a specific property of a group. The group is created if it does not exist.
        /// </summary>
        /// <param name="GroupName">The group to target</param>
        /// <param name="PropertyName">The name of the property to set</param>
        /// <param name="PropertyValue">The value to set the an object, may be null</param>
        /// <param name="Lock">If TRUE a lock is acquired, if FALSE no lock is acquired.</param>
        /// <returns>The result of setting the property</returns>
        public static RESULT SetGroupProperty(
            string GroupName,
            string PropertyName,
            object PropertyValue,
            bool Lock = true
            )
        {
            Tracing.Default.EnterThread(Gurock.SmartInspect.Level.Debug, "MetaServices::GroupInfo:SetGroupProperty");
            Tracing.Default.LogDebug("MetaServices::GroupInfo:SetGroupProperty:Name:{0} PropertyName:{1} PropertyValue:{2}", GroupName, PropertyName, PropertyValue);

            RESULT Result = RESULT.NotOK;

            try
            {
                // Mapped before locking, so a caller's "EveryOne..." name reaches the row stored
                // under the localized name.
                GroupName = GetEveryOneGroup(GroupName);

                // Pass Lock = false only when the caller already holds the writer lock, as the
                // rebuild loop does; otherwise the non-recursive lock would throw.
                using (new Lock(LockGroups, LockType.Writer, Lock))
                {
                    DataRow Group;

                    if (!TryGetGroup(GroupName, out Group))
                    {
                        // Missing groups are created on demand, so setting any property also
                        // registers the group name.
                        Group = GroupsTable.NewRow();
                        Group["Name"] = GroupName;
                        GroupsTable.Rows.Add(Group);
                    }

                    // Any exception, including a null GroupName in GetEveryOneGroup or a value of
                    // the wrong type for an existing column, is caught below and leaves Result as
                    // NotOK.
                    Result = SetGroupPropertyInternal(Group, PropertyName, PropertyValue);
                }
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::GroupInfo:SetGroupProperty", ex);
            }
            finally
            {

                Tracing.Default.LeaveThread(Gurock.SmartInspect.Level.Debug, "MetaServices::GroupInfo:SetGroupProperty");
            }

            return Result;
        }


        private static RESULT SetGroupPropertyInternal(
            DataRow Group,
            string PropertyName,
            object PropertyValue
            )
        {
            // Unknown properties become new columns typed from the first value seen. A null value
            // gives an object column, so SetGroupProperty("A", "Color", null) adds "Color" as
            // object and stores an empty string.
            if (!GroupsTable.Columns.Contains(PropertyName))
                GroupsTable.Columns.Add(PropertyName, PropertyValue != null ? PropertyValue.GetType() : typeof(object));

            // Null is stored as an empty string, so a later GetGroupProperty returns "" rather
            // than the caller's default.
            Group[PropertyName] = PropertyValue ?? string.Empty;

            return RESULT.OK;
        }
        /// <summary>
        /// Get the value of a specific property of a group.
        /// </summary>
        /// <param name="GroupName">The name of the group</param>
        /// <param name="PropertyName">The name of the property to get</param>
        /// <param name="DefaultValue">The default value of the queried property</param>
        ///<param name="Lock">If TRUE a lock is acquired, if FALSE no lock is acquired. If a lock must be acquired outside of this method, this parameter can be set to FALSE.</param>
        /// <returns>The value of the queried property. If the property for the given group was not found, the given default value is returned.</returns>
        public static object GetGroupProperty(string GroupName, string PropertyName, object DefaultValue, bool Lock = true)
        {
            Tracing.Default.EnterThread(Gurock.SmartInspect.Level.Debug, "MetaServices::GroupInfo:GetGroupProperty");
            Tracing.Default.LogDebug("MetaServices::GroupInfo:GetGroupProperty:GroupName:{0} PropertyName:{1} DefaultValue:{2}", GroupName, PropertyName, DefaultValue);

            object Result = DefaultValue;

            try
            {
                GroupName = GetEveryOneGroup(GroupName);

                DataRow Group;

                // A reader lock is enough because nothing is added to or changed in the table on
                // this path.
                using (new Lock(LockGroups, LockType.Reader, Lock))
                {
                    if (TryGetGroup(GroupName, out Group))
                        Result = GetGroupPropertyInternal(Group, PropertyName, DefaultValue);
                    else
                        Tracing.Default.LogDebug("MetaServices::GroupInfo:GetGroupProperty:Group not found");
                }
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::GroupInfo:GetGroupProperty", ex);
            }
            finally
            {
                Tracing.Default.LogDebug("MetaServices::GroupInfo:GetGroupProperty:Result:{0}", Result);
                Tracing.Default.LeaveThread(Gurock.SmartInspect.Level.Debug, "MetaServices::GroupInfo:GetGroupProperty");
            }

            return Result;
        }

        private static object GetGroupPropertyInternal(DataRow Group, string PropertyName, object DefaultValue)
        {
            object Result = null;

            Result =
                GroupsTable.Columns.Contains(PropertyName) ?
                    Group[PropertyName] :
                    DefaultValue;

            // Rows that existed before a column was added hold DBNull in it. For example, reading
            // "Color" from such a row returns DefaultValue, the same as when the column does not
            // exist.
            return Result == DBNull.Value ? DefaultValue : Result;
        }
        #endregion

        #region Group management methods
        /// <summary>
        /// Periodically requests the creation of the special groups
        /// </summary>
        public static void CheckGroups()
        {
            Tracing.Default.EnterThread(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:CheckGroups");

            // Sets the thread's culture to the configured culture before any work runs.
            Thread.CurrentThread.CurrentCulture = Globals.Culture;
            Thread.CurrentThread.CurrentUICulture = Globals.Culture;

            do
            {
                try
                {
                    var Check = new List<MembershipEventArgs>();
                    // These requests are repeated every pass; UpdateGroups skips a group once the
                    // store already contains one by that name, so repeats cost only a lookup.
                    Check.Add(new MembershipEventArgs() { GroupName = SystemAdministrator.Key, Description = SystemAdministrator.Value, Action = GroupAction.Create, Type = GroupType.Special });
                    Check.Add(new MembershipEventArgs() { GroupName = SmartSearch.Key, Description = SmartSearch.Value, Action = GroupAction.Create, Type = GroupType.Special });
                    Check.Add(new MembershipEventArgs() { GroupName = SmartSearchMobile.Key, Description = SmartSearchMobile.Value, Action = GroupAction.Create, Type = GroupType.Special });

                    Groups_Changed(Check);
                }
                catch (Exception ex)
                {
                    Tracing.Default.LogException("MetaServices::GroupInfo:CheckGroups", ex);
                }
            }
            while (!Thread.CurrentThread.SleepOrExit(20000));
            Tracing.Default.LeaveThread(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:CheckGroups");
        }

        private static bool TryGetGroup(string Name, out DataRow Group)
        {
            // Find uses the Name primary key and compares according to the table's CaseSensitive
            // setting.
            Group = GroupsTable.Rows.Find(Name);
            return Group != null;
        }

        /// <summary>
        /// Replace "EveryOne" with the correctly localized group name for EveryOne
        /// </summary>
        public static string GetEveryOneGroup(string GroupName)
        {
            // Only names that start with "EveryOne", in any case, are rewritten. For example,
            // "everyone" becomes the current EveryOneGroup value, while "Staff EveryOne" is
            // returned unchanged. A null name throws.
            if (GroupName.StartsWith("EveryOne", StringComparison.OrdinalIgnoreCase))
                return GroupName.Replace("EveryOne", EveryOneGroup, StringComparison.OrdinalIgnoreCase);
            else
                return GroupName;
        }

        public static bool ContainsGroupID(string GroupID)
        {
            // Both lookups are empty until the first rebuild completes, so these methods return
            // false until then.
            return GroupIDToGroupName.ContainsKey(GroupID);
        }

        public static bool ContainsGroupName(string GroupName)
        {
            return GroupNameToGroupID.ContainsKey(GetEveryOneGroup(GroupName));
        }

        public static bool TryGetGroupIDFromGroupName(string GroupName, out string GroupID)
        {
            return GroupNameToGroupID.TryGetValue(GetEveryOneGroup(GroupName), out GroupID);
        }
        #endregion

        #region Public methods
        public static void Init(bool Initial = false)
        {
            Tracing.Default.EnterThread(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:Init");

            try
            {
                // A failure here is only logged, and the threads are still started.
                Groups = CDSInfo.LibManager.GetGroupEnum();
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("QueueController::GroupInfo:Init", ex);
            }

            try
            {
                // A second Init does not start the thread again; it only signals it to refresh.
                if (UpdateGroupsAndMemberShipThread.ThreadState.HasFlag(ThreadState.Unstarted))
                    UpdateGroupsAndMemberShipThread.Start();
                else
                    Globals.UpdateGroupsAndMemberShipsThreadEvent.Set();

                // Waits up to 10 seconds for the refresh thread to report a finished rebuild; when
                // WaitOrExit returns true, Init returns without starting the other two threads.
                if (Globals.UpdateGroupsAndMemberShipsThreadFinishedEvent.WaitOrExit(10000))
                    return;

                if (UpdateGroupsThread.ThreadState.HasFlag(ThreadState.Unstarted))
                    UpdateGroupsThread.Start();

                if (CheckGroupsThread.ThreadState.HasFlag(ThreadState.Unstarted))
                    CheckGroupsThread.Start();
            }
            catch (Exception e)
            {
                Tracing.Default.LogException("MetaServices::GroupInfo:Init", e);
            }
            finally
            {
                Tracing.Default.LeaveThread(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:Init");
            }
        }

        /// <summary>
        /// Store change handler registered in the rebuild loop. The event is only logged and
        /// counted, because each pass reloads the whole group list instead of applying single
        /// changes.
        /// </summary>
        private static void Groups_TableChangedHandler(object Sender, ChangeEventArgs e)
        {
            Tracing.Default.EnterMethod(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:GroupsChanged");
            Tracing.Default.LogObject(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:GroupsChanged:Change event received, enqueing change event", e);
            // The changed entry is logged only when the server version is SC2011 or later.
            if (VelvodexWareVersion.IpPbxServerVersion >= IpPbxServerVersion.SC2011) Tracing.Default.LogObject(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:GroupsChanged:Changed object", e.ChangedEntry);

            UpdateGroupsAndMembershipExecutionQueue.Enqueue(e);
            Globals.UpdateGroupsAndMemberShipsThreadEvent.Set();

            Tracing.Default.LeaveMethod(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:GroupsChanged");
        }

        /// <summary>
        /// Feeds the same queue and event as group changes, since one refresh covers both groups
        /// and memberships.
        /// </summary>
        private static void Members_TableChangedHandler(object Sender, ChangeEventArgs e)
        {
            Tracing.Default.EnterMethod(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:MembersChanged");
            Tracing.Default.LogObject(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:MembersChanged:Change event received, enqueing change event", e);
            if (VelvodexWareVersion.IpPbxServerVersion >= IpPbxServerVersion.SC2011) Tracing.Default.LogObject(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:MembersChanged:Changed object", e.ChangedEntry);
            
            UpdateGroupsAndMembershipExecutionQueue.Enqueue(e);
            Globals.UpdateGroupsAndMemberShipsThreadEvent.Set();

            Tracing.Default.LeaveMethod(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:MembersChanged");
        }

        /// <summary>
        /// Queues a create or delete request for UpdateGroups and wakes that thread; the store work
        /// happens there, not on the caller's thread.
        /// </summary>
        public static void Groups_Changed(MembershipEventArgs e)
        {
            Tracing.Default.EnterMethod(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:GroupsChanged");
            Tracing.Default.LogObject(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:GroupsChanged:Change event received, enqueing change event", e);

            UpdateGroupsExecutionQueue.Enqueue(e);
            Globals.UpdateGroupsThreadEvent.Set();

            Tracing.Default.LeaveMethod(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:GroupsChanged");
        }

        public static void Groups_Changed(IEnumerable<MembershipEventArgs> e)
        {
            Tracing.Default.EnterMethod(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:GroupsChanged");
            Tracing.Default.LogMessage("MetaServices::GroupInfo:GroupsChanged:Multiple change events received, enqueing change events");

            foreach (MembershipEventArgs Event in e)
            {
                Tracing.Default.LogObject(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:GroupsChanged:Change event", Event);
                UpdateGroupsExecutionQueue.Enqueue(Event);
            }

            // Signals once after all events are queued, so the update thread handles the whole
            // batch in one wake-up.
            Globals.UpdateGroupsThreadEvent.Set();

            Tracing.Default.LeaveMethod(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:GroupsChanged");
        }
        #endregion //Public methods

        #region Private methods
        /// <summary>
        /// Refresh loop. Each pass fetches the store's group list and, once no further change
        /// events are pending, rebuilds GroupsTable and the lookups from it. A continue statement
        /// jumps to the loop condition, so any failure waits for the next signal or 60 seconds
        /// before retrying.
        /// </summary>
        private static void UpdateGroupsAndMemberships()
        {
            Tracing.Default.EnterThread(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroupsAndMemberships");

            do
            {
                try
                {
                    Tracing.Default.LogCollection(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroupsAndMemberships:Updating groups from VelvodexWare", UpdateGroupsAndMembershipExecutionQueue);

                    using (new Lock(LockGroupEnum, LockType.Writer, true))
                    {
                        Tracing.Default.LogMessage("MetaServices::GroupInfo:UpdateGroupsAndMemberships:Executing name filter");
                        // Events queued during the fetch that starts here stay in the queue, and
                        // the count check after the fetch uses them to decide whether this result
                        // is already stale.
                        UpdateGroupsAndMembershipExecutionQueue.Clear();
                        UpdateGroupsTransactionID = Guid.NewGuid();

                        AutoResetEvent WaitHandle = new AutoResetEvent(false);
                        // The fetch runs on its own thread so that this loop can stop waiting
                        // after 20 seconds even if the store call never returns.
                        Thread ExecuteNameFilterThread = new Thread(ExecuteGroupNameFilter) {IsBackground = true};
                        ExecuteNameFilterThread.Start(WaitHandle);

                        // On a timeout the enumeration is replaced with a fresh one. The throw is
                        // then caught below, logged, and retried on the next pass.
                        if (!WaitHandle.WaitOne(20000))
                        {
                            Tracing.Default.LogMessage("MetaServices::GroupInfo:UpdateGroupsAndMemberships:Function did not return in time, resetting enums...");
                            Groups = null;
                            Groups = CDSInfo.LibManager.GetGroupEnum();

                            throw new System.ServiceProcess.TimeoutException("Timeout on getting groups");
                        }
                        // The name filter has set the handle and is done with it; after a timeout
                        // above it is left to the abandoned thread.
                        WaitHandle.Dispose();

                        // Set by the fetch thread, either after an exception or when a newer pass
                        // replaced the transaction ID.
                        if (!UpdateSuccessful)
                        {
                            Tracing.Default.LogMessage("MetaServices::GroupInfo:UpdateGroupsAndMemberships:Update not successful, skipping loop");
                            continue;
                        }

                        Tracing.Default.LogCollection(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroupsAndMemberships:Name filter executed", Groups.PrimaryCollection);
                    }

                    Tracing.Default.LogCollection(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroupsAndMemberships:Completed", UpdateGroupsAndMembershipExecutionQueue);
                    // Clears signals raised during the fetch; the count check below sets the event
                    // again when such events are actually waiting.
                    Globals.UpdateGroupsAndMemberShipsThreadEvent.Reset();
                }
                catch (Exception e)
                {
                    Tracing.Default.LogException("MetaServices::GroupInfo:UpdateGroupsAndMemberships", e);
                    continue;
                }

                // With more than three events waiting, the loop pauses up to 3 seconds so that a
                // burst can settle before fetching again, and it leaves the thread when WaitOrExit
                // returns true. For example, five queued events give a 3-second pause and then a
                // new fetch; two give an immediate new fetch; none lead to the rebuild.
                if (UpdateGroupsAndMembershipExecutionQueue.Count > 3 && Globals.UpdateGroupsAndMemberShipsThreadEvent.WaitOrExit(3000))
                {
                    break;
                }
                else if (UpdateGroupsAndMembershipExecutionQueue.Count > 0)
                {
                    // Setting the event lets the wait in the loop condition end early rather than
                    // run its full 60 seconds, so the stale result is fetched again soon.
                    Globals.UpdateGroupsAndMemberShipsThreadEvent.Set();
                }
                else
                {
                    try
                    {
                        using (new Lock(LockGroups, LockType.Writer, true))
                        {
                            //Rebuild Lookup tables
                            var GroupIDToGroupName = new ConcurrentDictionary<string, string>();
                            // Built as locals that shadow the static fields, then swapped in after
                            // the loop, so readers never see a half-filled lookup.
                            var GroupNameToGroupID = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

                            foreach (DataRow Group in GroupsTable.Rows)
                            {
                                // Every row is first marked deleted, and each group found in the
                                // store clears the mark again. For example, with rows A and B and
                                // store groups A and C, B is removed and C is added.
                                Group["ID"] = -1;
                                Group["IsDeleted"] = true;
                            }

                            // LockGroupEnum is taken inside LockGroups. The update thread takes
                            // only LockGroupEnum, so the two threads never take the two locks in
                            // opposite order.
                            using (new Lock(LockGroupEnum, LockType.Reader, true))
                            {
                                foreach (SWConfigDataClientLib.Proxies.Groups.GroupEntry Group in Groups.PrimaryCollection)
                                {
                                    if (Group.IsEveryoneGroup)
                                        EveryOneGroup = Group.Name;

                                    ListEx<string> Members = new ListEx<string>();
                                    ListEx<string> MemberIDs = new ListEx<string>();
                                    // Lock is false because this thread already holds the writer
                                    // lock on LockGroups, which does not allow recursion.
                                    SetGroupProperty(Group.Name, "ID", Group.GroupID, false);
                                    GroupIDToGroupName[Group.GroupID.ToString(CultureInfo.InvariantCulture)] = Group.Name;
                                    GroupNameToGroupID[Group.Name] = Group.GroupID.ToString(CultureInfo.InvariantCulture);
                                    
                                    // IDs are formatted with the invariant culture, so map keys
                                    // match whatever culture the thread runs under.
                                    MemberIDs.AddRange(Group.MembershipEntryCollection.Cast<SWConfigDataClientLib.Proxies.Groups.MembershipEntry>().Select(Member => Member.UserID.ToString(CultureInfo.InvariantCulture)));

                                    foreach (string UserID in MemberIDs)
                                    {
                                        string Name;

                                        // Users whose ID cannot be resolved are skipped, so
                                        // Members can be shorter than MemberIDs, and positions in
                                        // the two lists do not line up.
                                        if (!UserInfo.TryGetUserNameFromUserID(UserID, out Name))
                                            continue;

                                        Members.Add(Name);
                                    }

                                    SetGroupProperty(Group.Name, "Members", Members, false);
                                    SetGroupProperty(Group.Name, "MemberIDs", MemberIDs, false);
                                    SetGroupProperty(Group.Name, "IsDeleted", false, false);
                                }
                            }

                            GroupInfo.GroupIDToGroupName = GroupIDToGroupName;
                            GroupInfo.GroupNameToGroupID = GroupNameToGroupID;

                            // Rows still marked at this point were not in the store's list. Delete
                            // only marks them, and AcceptChanges then removes them from the table.
                            foreach (DataRow Group in GroupsTable.Select("IsDeleted = true"))
                                Group.Delete();

                            GroupsTable.AcceptChanges();

                            Tracing.Default.LogString(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroupsAndMemberships:EveryOne group", EveryOneGroup);
                            Tracing.Default.LogDictionary(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroupsAndMemberships:Groups ids", GroupIDToGroupName);
                            Tracing.Default.LogDictionary(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroupsAndMemberships:Groups names", GroupNameToGroupID);
                            Tracing.Default.LogDataTable(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroupsAndMemberships:Groups", GroupsTable);
                        }

                        // Change subscriptions are created once, after the first successful
                        // rebuild; later passes keep the same ones.
                        if (GroupsChangeInterest == null)
                        {
                            GroupsChangeInterest = VersionWrapper.CreateChangeInterest(CDSInfo.LibManager, "Groups", Groups_TableChangedHandler);

                            foreach (object interest in GroupsChangeInterest)
                                Tracing.Default.LogObject(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroupsAndMemberships:Groups change interest added", interest);
                        }

                        if (MembersChangeInterest == null)
                        {
                            MembersChangeInterest = VersionWrapper.CreateChangeInterest(CDSInfo.LibManager, "Membership", Members_TableChangedHandler);

                            foreach (object interest in MembersChangeInterest)
                                Tracing.Default.LogObject(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroupsAndMemberships:Membership change interest added", interest);
                        }
                    }
                    catch (Exception e)
                    {
                        Tracing.Default.LogException("MetaServices::GroupInfo:UpdateGroupsAndMemberships", e);
                        continue;
                    }

                    // Wakes Init, which waits on this event, and then triggers the profile update
                    // that depends on the rebuilt groups.
                    Globals.UpdateGroupsAndMemberShipsThreadFinishedEvent.Set();
                    Globals.UpdateProfilesThreadEvent.Set();
                }
            }
            while (!Globals.UpdateGroupsAndMemberShipsThreadEvent.WaitOrExit(60000));

            Tracing.Default.LeaveThread(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroupsAndMemberships");
        }

        /// <summary>
        /// Runs on a throwaway thread started by the refresh loop, and reports back only through
        /// UpdateSuccessful and the passed AutoResetEvent.
        /// </summary>
        private static void ExecuteGroupNameFilter(object WaitHandle)
        {
            AutoResetEvent Handle = (AutoResetEvent)WaitHandle;

            try
            {
                // Captured before the store call; if the refresh loop timed out and began another
                // pass meanwhile, the IDs differ afterwards and this result is discarded.
                Guid TransactionID = UpdateGroupsTransactionID;
                Tracing.Default.LogString(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:UpdateGroupsAndMemberships:Starting transaction", TransactionID.ToString());
                // Fills the shared enumeration using the pattern "%" and a new, unfilled order
                // list. If Groups is null nothing is fetched, yet the pass still counts as
                // successful.
                Groups?.ExecuteNameFilter("%", new SWConfigDataClientLib.Data.OrderByList());
                Tracing.Default.LogString(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:UpdateGroupsAndMemberships:Transaction finished", TransactionID.ToString());

                if (UpdateGroupsTransactionID != TransactionID)
                {
                    Tracing.Default.LogString(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:UpdateGroupsAndMemberships:Transaction invalid", TransactionID.ToString());
                    UpdateSuccessful = false;
                    return;
                }

                UpdateSuccessful = true;
            }
            catch (Exception e)
            {
                Tracing.Default.LogException("MetaServices::GroupInfo:UpdateGroupsAndMemberships", e);
                UpdateSuccessful = false;
            }
            finally
            {
                // Set in every case so the waiting loop wakes promptly rather than hitting its
                // 20-second timeout.
                Handle.Set();
            }
        }

        /// <summary>
        /// Request loop. It takes each queued create or delete from the head of the queue, applies
        /// it to the store under LockGroupEnum, and removes it only afterwards, so a request that
        /// hits a store conflict is retried.
        /// </summary>
        private static void UpdateGroups()
        {
            Tracing.Default.EnterThread(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroups");

            do
            {
                // A continue statement jumps to the loop condition, so after this 1-second sleep
                // the thread waits for the next signal before checking again.
                if (!CDSInfo.IsInitialized)
                {
                    Tracing.Default.LogMessage("MetaServices::GroupInfo:UpdateGroups:Velvodex lib manager not initialized, waiting...");
                    Thread.Sleep(1000);
                    continue;
                }

                try
                {
                    Tracing.Default.LogCollection(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroups:Updating groups", UpdateGroupsExecutionQueue);

                    while (UpdateGroupsExecutionQueue.Count != 0)
                    {
                        // Peek rather than dequeue: the request stays at the head until it is
                        // finished, which is what lets the catches below retry it.
                        MembershipEventArgs e = UpdateGroupsExecutionQueue.Peek();

                        try
                        {
                            // A create or delete without a name is rejected with NotOK and
                            // removed, so it cannot block the queue.
                            if (e.Action.IsOneOf(GroupAction.Create, GroupAction.Delete) && e.GroupName == string.Empty)
                            {
                                Tracing.Default.LogMessage("MetaServices::GroupInfo:UpdateGroups:No group name found, removing from queue...");
                                UpdateGroupsExecutionQueue.Dequeue(e, RESULT.NotOK);
                                continue;
                            }

                            e.GroupName = GetEveryOneGroup(e.GroupName);

                            if (e.Action == GroupAction.Create)
                            {
                                Tracing.Default.LogString(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroups:Creating new group", e.GroupName);

                                using (new Lock(LockGroupEnum, LockType.Writer, true))
                                {
                                    SWConfigDataClientLib.Proxies.Groups.GroupEntry Entry = new SWConfigDataClientLib.Proxies.Groups.GroupEntry();

                                    // Only special groups get a name, comment and parallel
                                    // delivery; every new entry gets a timeout of 60 and a
                                    // last-called position of 0.
                                    if (e.Type == GroupType.Special)
                                    {
                                        Entry.Name = e.GroupName;
                                        Entry.Comment = e.Description;

                                        Entry.CallingType = SWConfigDataClientLib.Proxies.Groups.GroupCallingType.DeliveryType_Parallel;
                                    }

                                    Entry.CallingTimeout = 60;
                                    Entry.LastCalledPosition = 0;

                                    // Makes the repeated requests from CheckGroups harmless: once
                                    // a group with that name exists, nothing is sent to the store.
                                    if (!Groups.containsGroupByName(Entry.Name))
                                    {
                                        Groups.PrimaryCollection.Add(Entry);

                                        Tracing.Default.LogMessage("MetaServices::GroupInfo:UpdateGroups:Updating groups");
                                        Groups.Update();
                                        Tracing.Default.LogMessage("MetaServices::GroupInfo:UpdateGroups:Update completed");
                                    }
                                    else
                                        Tracing.Default.LogMessage("MetaServices::GroupInfo:UpdateGroups:Group already exist, cancel update");
                                }
                            }
                            else if (e.Action == GroupAction.Delete)
                            {
                                Tracing.Default.LogString(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroups:Deleting group", e.GroupName);
                                using (new Lock(LockGroupEnum, LockType.Writer, true))
                                {
                                    // The ID comes from the lookup built by the last rebuild and
                                    // is turned into an int for the primary-key lookup. If either
                                    // check fails, nothing is removed, but Update still runs.
                                    if (TryGetGroupIDFromGroupName(e.GroupName, out string GroupID) && Groups.containsGroupByName(e.GroupName))
                                        Groups.PrimaryCollection.Remove(Groups.PrimaryCollection.GetObjectByPrimaryKey(GroupID.ToInt32()));

                                    Tracing.Default.LogMessage("MetaServices::GroupInfo:UpdateGroups:Updating groups");
                                    Groups.Update();
                                    Tracing.Default.LogMessage("MetaServices::GroupInfo:UpdateGroups:Update completed");
                                }
                            }
                        }
                        catch (SWConfigDataSharedLib.Exceptions.SDBConcurrencyException ex)
                        {
                            Tracing.Default.LogException("MetaServices::GroupInfo:UpdateGroups", ex);
                            // After a store conflict the configuration is reloaded and the same
                            // request, still at the head of the queue, is tried again.
                            CDSInfo.ReloadConfiguration();
                            continue;
                        }
                        catch (SWConfigDataSharedLib.Exceptions.SBaseException ex)
                        {
                            Tracing.Default.LogException("MetaServices::GroupInfo:UpdateGroups", ex);
                            CDSInfo.ReloadConfiguration();
                            continue;
                        }
                        catch (Exception ex)
                        {
                            // Catches these two store exception types by the full type name at the
                            // start of the text, for cases the typed catches above did not take.
                            // Any other error is logged, and the request is then removed as OK.
                            if (ex.ToString().StartsWith("SWConfigDataSharedLib.Exceptions.SDBConcurrencyException"))
                            {
                                CDSInfo.ReloadConfiguration();
                                continue;
                            }
                            else if (ex.ToString().StartsWith("SWConfigDataSharedLib.Exceptions.SBaseException"))
                            {
                                CDSInfo.ReloadConfiguration();
                                continue;
                            }
                            else
                                Tracing.Default.LogException("MetaServices::GroupInfo:UpdateGroups", ex);
                        }

                        UpdateGroupsExecutionQueue.Dequeue(e, RESULT.OK);
                    }

                    Tracing.Default.LogCollection(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroups:Completed", UpdateGroupsExecutionQueue);
                }
                catch (Exception ex)
                {
                    Tracing.Default.LogException("MetaServices::GroupInfo:UpdateGroups", ex);
                }
            }
            while (!Globals.UpdateGroupsThreadEvent.WaitOrExit(-1));


            Tracing.Default.LeaveThread(Gurock.SmartInspect.Level.Message, "MetaServices::GroupInfo:UpdateGroups");
        }
        #endregion

        #region Destructor
        /// <summary>
        /// Removes the change interests and releases the group enumeration
        /// </summary>
        public static void Dispose()
        {
            Tracing.Default.EnterMethod(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:Destructor");

            try
            {
                //First, remove the interests
                Tracing.Default.LogMessage("MetaServices::GroupInfo:Destructor:Removing groups change interests");

                // Only lists that were created and are not empty are handed to the remover.
                if (GroupsChangeInterest != null && GroupsChangeInterest.Count > 0)
                    VersionWrapper.RemoveChangeInterest(CDSInfo.LibManager, GroupsChangeInterest);

                Tracing.Default.LogMessage("MetaServices::GroupInfo:Destructor:Removing members change interests");

                if (MembersChangeInterest != null && MembersChangeInterest.Count > 0)
                    VersionWrapper.RemoveChangeInterest(CDSInfo.LibManager, MembersChangeInterest);

                // The threads are not stopped here, and later passes that touch Groups will find
                // it null.
                Groups = null;
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::GroupInfo:Destructor", ex);
            }

            Tracing.Default.LeaveMethod(Gurock.SmartInspect.Level.Verbose, "MetaServices::GroupInfo:Destructor");
        }
        #endregion

    }
}
