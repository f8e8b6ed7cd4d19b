/*
 * Keeps a process-wide static cache of configuration-server connections and license details, and
 * mirrors local script and skin files to that server. Init takes the admin, location, files and
 * global-config proxies from LibManager, logs product and license data, initializes the user,
 * group, phonebook and security caches, then starts and wakes a background upload thread. On its
 * first pass that thread uploads the existing Scripts and Skins files and creates
 * FileSystemWatchers. From then on, watcher callbacks on other threads push events into two queues
 * and signal a shared event, and the thread drains the queues on each signal. Dispose removes the
 * watchers, then the caches, then the proxies, then LibManager.
 */
using Gurock.SmartInspect;
using ICSharpCode.SharpZipLib.Zip;
using SharedExtensions;
using SWConfigDataClientLib;
using SWConfigDataClientLib.Proxies.Admin;
using SWConfigDataClientLib.Proxies.Files;
using SWConfigDataClientLib.Proxies.GlobalConfig;
using SWConfigDataClientLib.Proxies.Locations;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

namespace WelteNix
{
    public static class CDSInfo
    {
        /// <summary>
        /// The caller must assign this before Init, because Init gets every proxy from it. If it is
        /// null, each step of Init throws, and the exception is only logged. Dispose releases it
        /// last.
        /// </summary>
        public static LibManager LibManager;

        public static AdminFacade AdminFacade;
        public static LocationEnum Locations;
        public static FilesFacade FilesFacade;
        public static GlobalConfigItems GlobalConfigItems;

        /// <summary>
        /// Init sets this to true even when some of its steps failed and were only logged. Dispose
        /// sets it back to false first.
        /// </summary>
        public static bool IsInitialized = false;

        /// <summary>
        /// Dispose passes this to RemoveChangeInterest only when it is not null.
        /// </summary>
        static List<object> GlobalConfigEntryChangeInterest = null;

        /// <summary>
        /// This is a background thread, so it does not keep the process alive at shutdown. Init
        /// starts it at most once and wakes it through Globals.UploadFilesThreadEvent.
        /// </summary>
        static readonly Thread UploadFilesThread = new Thread(UploadFiles) { IsBackground = true };
        /// <summary>
        /// The watcher callbacks enqueue here under a lock, and the upload thread peeks and
        /// dequeues. Changed, created and deleted events share this queue. Each pass drains it
        /// before the rename queue.
        /// </summary>
        static readonly ConcurrentQueueEx<FileSystemEventArgs> UploadChangedFilesQueue = new ConcurrentQueueEx<FileSystemEventArgs>();
        static readonly ConcurrentQueueEx<RenamedEventArgs> UploadRenamedFilesQueue = new ConcurrentQueueEx<RenamedEventArgs>();

        /// <summary>
        /// A null watcher tells the upload thread it is on its first pass for that folder: it
        /// uploads the files already there, then creates the watcher. Dispose sets both back to
        /// null.
        /// </summary>
        static FileSystemWatcher UploadScriptsFileWatcher = null;
        static FileSystemWatcher UploadSkinsFileWatcher = null;

        /// <summary>
        /// Each proxy is fetched in its own try block, so one failed proxy does not stop the others
        /// from being fetched. Any later step that uses a missing proxy throws, and that exception
        /// is logged inside the step's own try block.
        /// </summary>
        public static void Init()
        {
            Trace.Tracing.Default.EnterThread(Level.Message, "MetaServices::CDSInfo:Init");
            Trace.Tracing.Default.LogMessage("MetaServices::CDSInfo:Init:Initializing CDS cache");

            // Get Velvodex product name, version and serial number from VelvodexServer
            try
            {
                AdminFacade = LibManager.GetAdminFacade();
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::CDSInfo:Init", ex);
            }

            try
            {
                Locations = LibManager.GetLocationEnum();
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::CDSInfo:Init", ex);
            }

            try
            {
                FilesFacade = LibManager.GetFilesFacade();
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::CDSInfo:Init", ex);
            }

            try
            {
                GlobalConfigItems = LibManager.GetGlobalConfigItems();
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::CDSInfo:Init", ex);
            }

            try
            {
                int fooError;

                // The product info is requested a second time for the version. If Version.TryParse
                // fails, it sets the version to null, and the ToString call on the next line then
                // throws. That exception skips the rest of this block: the serial number, the
                // customer copy and the license logging.
                VelvodexWareVersion.VelvodexProductName = AdminFacade.GetProductInfo(out fooError).m_sProdName;
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::CDSInfo:Init:Product name", VelvodexWareVersion.VelvodexProductName);
                Version.TryParse(AdminFacade.GetProductInfo(out fooError).m_sProdVersion, out VelvodexWareVersion.VelvodexProductVersion);
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::CDSInfo:Init:Product version", VelvodexWareVersion.VelvodexProductVersion.ToString());
                uint fooActiveUsers;
                // The active-user count and the error codes returned through the out parameters
                // are not checked. Only the returned values are used.
                LicenseInfo.SerialNumber = AdminFacade.GetServerSerialNumber(out fooActiveUsers, out fooError);
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::CDSInfo:Init:Serial number", LicenseInfo.SerialNumber);
                SCl6LicenseCustomer fooLicenseCustomer = AdminFacade.GetCustomerInformation(out fooError);
                Trace.Tracing.Default.LogObject(Level.Message, "MetaServices::CDSInfo:Init:Customer information", fooLicenseCustomer);
                LicenseInfo.LicensedCustomer.City = fooLicenseCustomer.City;
                LicenseInfo.LicensedCustomer.CompanyName = fooLicenseCustomer.CompanyName;
                LicenseInfo.LicensedCustomer.CompanyPhone = fooLicenseCustomer.CompanyPhone;
                LicenseInfo.LicensedCustomer.ContactName = fooLicenseCustomer.ContactName;
                LicenseInfo.LicensedCustomer.ContactTitle = fooLicenseCustomer.ContactTitle;
                LicenseInfo.LicensedCustomer.DealerCity = fooLicenseCustomer.DealerCity;
                LicenseInfo.LicensedCustomer.DealerCompanyName = fooLicenseCustomer.DealerCompanyName;
                LicenseInfo.LicensedCustomer.DealerContactName = fooLicenseCustomer.DealerContactName;
                LicenseInfo.LicensedCustomer.DealerEmailAddress = fooLicenseCustomer.DealerEmailAddress;
                LicenseInfo.LicensedCustomer.DealerID = fooLicenseCustomer.DealerID;
                LicenseInfo.LicensedCustomer.DealerState = fooLicenseCustomer.DealerState;
                LicenseInfo.LicensedCustomer.DealerStreetAddress = fooLicenseCustomer.DealerStreetAddress;
                LicenseInfo.LicensedCustomer.DealerZIPCode = fooLicenseCustomer.DealerZIPCode;
                LicenseInfo.LicensedCustomer.EmailAddress = fooLicenseCustomer.EmailAddress;
                LicenseInfo.LicensedCustomer.ResellerPhone = fooLicenseCustomer.ResellerPhone;
                LicenseInfo.LicensedCustomer.State = fooLicenseCustomer.State;
                LicenseInfo.LicensedCustomer.DealerStreetAddress = fooLicenseCustomer.StreetAddress;
                LicenseInfo.LicensedCustomer.TotalEmployees = fooLicenseCustomer.TotalEmployees;
                SCl4LicenseInfoList fooLicenseInfoList = AdminFacade.GetLicenseInfoList(out fooError);
                // Each license entry is only logged. Nothing from the list or from the summary
                // below is stored.
                foreach (SCl4LicenseInfo fooLicenseInfo in fooLicenseInfoList)
                    Trace.Tracing.Default.LogObject(Level.Message, "MetaServices::CDSInfo:Init:License:" + fooLicenseInfo.FriendlyName + " Count:" + fooLicenseInfo.LicenseCount.ToString() + " Serialnumber:" + fooLicenseInfo.SerialNumber.ToString(), fooLicenseInfo);
                SCl9TotalLicenseSummary fooTotalLicenseSummary = AdminFacade.GetTotalLicenseSummary(out fooError);
                Trace.Tracing.Default.LogObject(Level.Message, "MetaServices::CDSInfo:Init:License summary", fooTotalLicenseSummary);
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::CDSInfo:Init", ex);
            }

            try
            {
                // This runs after the product and license block. If any of these Init calls
                // throws, the thread is not started or signalled, and IsInitialized is still set
                // to true.
                UserInfo.Init(true);
                GroupInfo.Init(true);
                PhonebookInfo.Init();
                SecurityInfo.Init();

                // Calling Start on a thread that is already started throws, so this check lets
                // Init run again without trouble. The event is still set every time, which makes
                // the running thread do another full pass.
                if (UploadFilesThread.ThreadState.HasFlag(ThreadState.Unstarted))
                    UploadFilesThread.Start();
                Globals.UploadFilesThreadEvent.Set();

                Globals.ReportLicenseDataThreadEvent.Set();
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::CDSInfo:Init", ex);
            }

            IsInitialized = true;
            Trace.Tracing.Default.LogMessage("MetaServices::CDSInfo:Init:CDS cache initialized");
            Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::CDSInfo:Init");
        }

        /// <summary>
        /// Refreshes the user cache and then the group cache, one after the other, on their own
        /// worker threads.
        /// </summary>
        public static void ReloadConfiguration()
        {
            Trace.Tracing.Default.LogMessage("QueueController::CDSInfo:ReloadConfiguration:Reloading configuration");

            try
            {
                // The finished events are reset before signalling. Otherwise a signal left over
                // from an earlier run would let SignalAndWait return at once.
                Globals.UpdateUsersThreadFinishedEvent.Reset();
                Globals.UpdateGroupsAndMemberShipsThreadFinishedEvent.Reset();
                // SignalAndWait sets the request event and then waits up to 10000 ms for the
                // worker's finished event. The returned bool is ignored, so a timeout simply moves
                // on to the groups step.
                WaitHandle.SignalAndWait(Globals.UpdateUsersThreadEvent, Globals.UpdateUsersThreadFinishedEvent, 10000, false);
                WaitHandle.SignalAndWait(Globals.UpdateGroupsAndMemberShipsThreadEvent, Globals.UpdateGroupsAndMemberShipsThreadFinishedEvent, 10000, false);
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("QueueController::CDSInfo:ReloadConfiguration", ex);
            }
            finally
            {
                Trace.Tracing.Default.LogMessage("QueueController::CDSInfo:ReloadConfiguration:Configuration reloaded");
            }
        }

        /// <summary>
        /// This is the body of the upload thread. Before its first pass it blocks until Init
        /// signals. After each pass it blocks again until a watcher callback or Init signals. A
        /// true result from WaitOrExit, whether from one of these waits or from a retry delay, ends
        /// the thread.
        /// </summary>
        static void UploadFiles()
        {
            try
            {
                Trace.Tracing.Default.EnterThread(Level.Message, "MetaServices::CDSInfo:UploadFiles");

                if (Globals.UploadFilesThreadEvent.WaitOrExit(-1))
                    return;

                // Each pass has its own try block. An exception ends only the current pass; the
                // item at the head of the queue stays there and is tried again on the next signal.
                do
                    try
                    {
                        Trace.Tracing.Default.LogCollection(Level.Message, "MetaServices::CDSInfo:UploadFiles:Uploading files to VelvodexWare", UploadChangedFilesQueue);

                        // Process queued changed and deleted events
                        while (UploadChangedFilesQueue.Count != 0)
                        {
                            // Peek, not Dequeue, keeps the event at the head until it has been
                            // handled. A file that is locked (NotSuccessful) therefore holds back
                            // later events and is retried after a 1000 ms wait. NotFound and OK
                            // both remove the event.
                            FileSystemEventArgs ChangeEvent = UploadChangedFilesQueue.Peek();
                            Trace.Tracing.Default.LogObject(Level.Verbose, "MetaServices::CDSInfo:UploadFiles:File changed event arguments", ChangeEvent);
                            if (ChangeEvent.ChangeType == WatcherChangeTypes.Changed || ChangeEvent.ChangeType == WatcherChangeTypes.Created)
                            {
                                if (UploadLocalFile(ChangeEvent.FullPath) != RESULT.NotSuccessful)
                                    UploadChangedFilesQueue.Dequeue();
                                else
                                    if (Globals.UploadFilesThreadEvent.WaitOrExit(1000))
                                    return;                             // File is being used... wait and try again
                            }
                            else if (ChangeEvent.ChangeType == WatcherChangeTypes.Deleted)
                            {
                                // A deleted event is removed whatever DeleteLocalFile returns, so
                                // a failed server delete is not retried.
                                DeleteLocalFile(ChangeEvent.FullPath);
                                UploadChangedFilesQueue.Dequeue();
                            }
                            // If the parent folder no longer exists, GetFiles throws here, and the
                            // pass ends in the catch below with this event already dequeued.
                            Trace.Tracing.Default.LogCollection(Level.Verbose, "MetaServices::CDSInfo:UploadFiles:Files in folder", Directory.GetFiles(Directory.GetParent(ChangeEvent.FullPath).FullName));
                        }

                        // Process queued renamed events
                        while (UploadRenamedFilesQueue.Count != 0)
                        {
                            RenamedEventArgs RenameEvent = UploadRenamedFilesQueue.Peek();
                            Trace.Tracing.Default.LogObject(Level.Verbose, "MetaServices::CDSInfo:UploadFiles:File renamed event arguments", RenameEvent);
                            // A rename is handled as a server delete of the old name followed by
                            // an upload of the new name. When a locked file makes the upload fail,
                            // the event stays queued, so on retry the delete of the old name is
                            // sent again before the next upload attempt.
                            if (RenameEvent.ChangeType == WatcherChangeTypes.Renamed)
                            {
                                DeleteLocalFile(RenameEvent.OldFullPath);
                                if (UploadLocalFile(RenameEvent.FullPath) != RESULT.NotSuccessful)
                                    UploadRenamedFilesQueue.Dequeue();
                                else
                                    if (Globals.UploadFilesThreadEvent.WaitOrExit(1000))
                                    return;                             // File is being used... wait and try again
                            }
                            Trace.Tracing.Default.LogCollection(Level.Verbose, "MetaServices::CDSInfo:UploadFiles:Files in folder", Directory.GetFiles(Directory.GetParent(RenameEvent.FullPath).FullName));
                        }

                        // Upload all script scripts found in local script directory
                        if (UploadScriptsFileWatcher == null)
                        {
                            // This first-pass scan covers only the .rse, .ase and .vbs files, but
                            // the watcher created below uses "*.*". Later changes to files with
                            // any extension are queued; paths without one are dropped by the
                            // handlers. If the Scripts folder is missing, GetFiles throws, and the
                            // watcher stays null, so the next pass tries again.
                            foreach (string LocalFile in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts"), "*.rse"))
                                UploadLocalFile(LocalFile);
                            foreach (string LocalFile in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts"), "*.ase"))
                                UploadLocalFile(LocalFile);
                            foreach (string LocalFile in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts"), "*.vbs"))
                                UploadLocalFile(LocalFile);

                            // Create local script file watcher
                            UploadScriptsFileWatcher = new FileSystemWatcher();
                            UploadScriptsFileWatcher.Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts");
                            // FileName reports creates, deletes and renames, and LastWrite reports
                            // edits. One save can raise more than one Changed event. Each of those
                            // events is queued, and once the upload succeeds the hash and time
                            // check in UploadLocalFile decides again whether to send the file.
                            UploadScriptsFileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
                            UploadScriptsFileWatcher.Filter = "*.*";

                            // Add event handler for newly created and updated files
                            UploadScriptsFileWatcher.Changed += new FileSystemEventHandler(HandleChangedFiles);
                            UploadScriptsFileWatcher.Created += new FileSystemEventHandler(HandleChangedFiles);
                            UploadScriptsFileWatcher.Deleted += new FileSystemEventHandler(HandleChangedFiles);
                            UploadScriptsFileWatcher.Renamed += new RenamedEventHandler(HandleRenamedFiles);

                            // Begin watching...
                            UploadScriptsFileWatcher.EnableRaisingEvents = true;
                            Trace.Tracing.Default.LogObject(Level.Message, "MetaServices::CDSInfo:UploadFiles:Scripts file watcher created", UploadScriptsFileWatcher);
                        }

                        // Upload all skin files found in local skin directory
                        if (UploadSkinsFileWatcher == null)
                        {
                            // A non-zero SkinUploadDisabled value skips only this first-pass scan
                            // of existing .cab files. The skins watcher is still created, so skins
                            // changed later are still uploaded. A missing value counts as 0.
                            if ((int)(Registry32.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\valdaNo\\Metaservices for VelvodexWare", "SkinUploadDisabled", 0) ?? 0) == 0)
                            {
                                foreach (string LocalFile in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skins"), "*.cab"))
                                    UploadLocalFile(LocalFile);
                            }

                            // Create local skin file watcher
                            UploadSkinsFileWatcher = new FileSystemWatcher();
                            UploadSkinsFileWatcher.Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skins");
                            UploadSkinsFileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
                            UploadSkinsFileWatcher.Filter = "*.cab";

                            // Add event handler for newly created and updated files
                            UploadSkinsFileWatcher.Changed += new FileSystemEventHandler(HandleChangedFiles);
                            UploadSkinsFileWatcher.Created += new FileSystemEventHandler(HandleChangedFiles);
                            UploadSkinsFileWatcher.Deleted += new FileSystemEventHandler(HandleChangedFiles);
                            UploadSkinsFileWatcher.Renamed += new RenamedEventHandler(HandleRenamedFiles);

                            // Begin watching...
                            UploadSkinsFileWatcher.EnableRaisingEvents = true;
                            Trace.Tracing.Default.LogObject(Level.Message, "MetaServices::CDSInfo:UploadFiles:Skins file watcher created", UploadSkinsFileWatcher);
                        }

                        Trace.Tracing.Default.LogVerbose("MetaServices::CDSInfo:UploadFiles:Clearing local files cache");
                        // Runs at the end of every pass that reaches this point, after both queues
                        // have been drained and the watchers are in place.
                        VersionWrapper.ClearLocalFileCache(FilesFacade);
                    }
                    catch (Exception ex)
                    {
                        Trace.Tracing.Default.LogException("MetaServices::CDSInfo:UploadFiles", ex);
                    }
                while (!Globals.UploadFilesThreadEvent.WaitOrExit(-1));
            }
            finally
            {
                Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::CDSInfo:UploadFiles");
            }
        }

        /// <summary>
        /// Returns NotSuccessful only for an IOException, which the caller takes as "file in use,
        /// retry". Every other outcome returns OK or NotFound, including a missing file, an empty
        /// file, a file skipped by a registry flag, and any other exception, so the queue drops the
        /// event.
        /// </summary>
        private static RESULT UploadLocalFile(string LocalFile)
        {
            try
            {
                if (!File.Exists(LocalFile))
                    return RESULT.NotFound;

                string FileName = Path.GetFileName(LocalFile);
                string FileHash = string.Empty;
                string FileType = string.Empty;
                string VelvodexWareFlowType = string.Empty;
                bool ServerScope = true;
                bool Upload = false;
                bool Exists = false;

                // An empty file is never uploaded, because it may still be being written. The
                // write that fills it raises its own Changed event.
                if (new FileInfo(LocalFile).Length == 0)
                {
                    Trace.Tracing.Default.LogString(Level.Message, "QueueController::CDSInfo:UploadLocalFile:No upload needed. File is empty", LocalFile);
                    return RESULT.OK;
                }

                // The key is opened writable in the 32-bit view. If it is missing, both
                // pre-processing checks are skipped.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32).OpenSubKey("SOFTWARE\\valdaNo\\Metaservices for VelvodexWare", true);
                if (key != null)
                {
                    int PreProcessingUploadDisabled = int.Parse(key.GetValue("PreProcessingUploadDisabled", 0).ToString());
                    // The current value, or the default 0, is written back as a DWORD, so after
                    // the first call the setting is present in the registry for an administrator
                    // to edit. Only the value 1 disables the upload.
                    key.SetValue("PreProcessingUploadDisabled", PreProcessingUploadDisabled, Microsoft.Win32.RegistryValueKind.DWord);
                    if (PreProcessingUploadDisabled == 1 && FileName.StartsWith("rulePreProcessing.", StringComparison.OrdinalIgnoreCase))
                        return RESULT.OK;

                    int PreProcessingCustomUploadDisabled = int.Parse(key.GetValue("PreProcessingCustomUploadDisabled", 0).ToString());
                    key.SetValue("PreProcessingCustomUploadDisabled", PreProcessingCustomUploadDisabled, Microsoft.Win32.RegistryValueKind.DWord);
                    if (PreProcessingCustomUploadDisabled == 1 && FileName.StartsWith("actionPreProcessingCustom.", StringComparison.OrdinalIgnoreCase))
                        return RESULT.OK;
                }

                // The name of the immediate parent folder selects the server flow type, for
                // example C:\App\Skins\blue.cab gives "Skins". The comparison is case-sensitive.
                switch (Directory.GetParent(LocalFile).Name)
                {
                    case "Scripts":
                        FileType = "call routing";
                        VelvodexWareFlowType = "CallRoutingScripts";
                        break;
                    case "Soundfiles":
                        FileType = "announcement";
                        VelvodexWareFlowType = "Announcements";
                        break;
                    case "Skins":
                        FileType = "skin";
                        VelvodexWareFlowType = "Skins";
                        break;
                }

                if (FileType != string.Empty && VelvodexWareFlowType != string.Empty)
                {
                    // Generate MD5 hash from file for later comparison
                    try
                    {
                        using FileStream FileContent = File.OpenRead(LocalFile);
                        MD5 Hash = new MD5CryptoServiceProvider();
                        byte[] HashBytes = Hash.ComputeHash(FileContent);
                        // BitConverter.ToString gives upper-case hex pairs joined by hyphens, such
                        // as "MD5:0F-A3-...". The server keeps this string as the file's
                        // description, and it is compared with that description below.
                        FileHash = "MD5:" + BitConverter.ToString(HashBytes);
                        FileContent.Close();
                    }
                    catch (IOException)     // The process can not access the file - it is being used...
                    {
                        Trace.Tracing.Default.LogMessage("MetaServices::CDSInfo:UploadLocalFile:File in use, retrying...");
                        return RESULT.NotSuccessful;
                    }
                    catch (Exception ex)
                    {
                        // Any other hash failure leaves FileHash empty. An existing server file is
                        // then never replaced, but a file the server does not have is still
                        // uploaded, with an empty description.
                        Trace.Tracing.Default.LogException("MetaServices::CDSInfo:UploadLocalFile:Error computing hash value", ex);
                    }

                    // Get the server files of that name and flow type
                    foreach (FileListEntry ServerFile in FilesFacade.GetFileList(FileName, (FileScope)(ServerScope ? 0x0040 : 0x0001), new string[] { VelvodexWareFlowType }, 0, false))
                    {
                        if (ServerFile.Name != FileName)
                            continue;

                        Exists = true;
                        DateTime LastWriteTimeUtc = File.GetLastWriteTimeUtc(LocalFile);
                        DateTime CreationTimeUtc = File.GetCreationTimeUtc(LocalFile);
                        // A match is replaced only when the hash differs and the server copy is
                        // older than the local write or creation time. For example, with a
                        // different hash, a server time of 10:00 UTC and a local write at 10:05,
                        // the file is uploaded; with a local write at 09:55 and a creation at
                        // 09:50, it is not.
                        if ((FileHash != string.Empty) && (ServerFile.Description != FileHash) && ((ServerFile.LastModificationUTC.DateTime < LastWriteTimeUtc) || (ServerFile.LastModificationUTC.DateTime < CreationTimeUtc)))
                            Upload = true;

                        break;
                    }
                }

                if (!Exists)
                    Upload = true;

                if (Upload)
                {
                    Trace.Tracing.Default.LogString(Level.Message, "MetaServices::CDSInfo:UploadLocalFile:Uploading " + FileType + " file", LocalFile);
                    // The local path is passed along with the hash, which is sent as the
                    // description, so the next comparison can match it.
                    FilesFacade.AddIpPbxFile(FileName, (FileScope)(ServerScope ? 0x0040 : 0x0001), VelvodexWareFlowType, 0, false, false, FileHash, false, false, string.Empty, LocalFile, true, true);
                }
                else
                    Trace.Tracing.Default.LogString(Level.Message, "MetaServices::CDSInfo:UploadLocalFile:No upload needed for " + FileType + " file", LocalFile);

                return RESULT.OK;
            }
            catch (IOException)     // The process can not access the file - it is being used...
            {
                Trace.Tracing.Default.LogMessage("MetaServices::CDSInfo:UploadLocalFile:File in use, retrying...");
                return RESULT.NotSuccessful;
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::CDSInfo:UploadLocalFile", ex);
            }

            return RESULT.OK;
        }

        /// <summary>
        /// Looks up server files by name and flow type in the global scope and deletes each entry
        /// whose name is exactly equal. Returns OK if the lookup found any entries at all, even
        /// when none of them had the exact name, and NotFound if it found none.
        /// </summary>
        private static RESULT DeleteLocalFile(string LocalFile)
        {
            try
            {
                string FileName = Path.GetFileName(LocalFile);

                string FileType = string.Empty;
                string VelvodexWareFlowType = string.Empty;

                // This uses the same case-sensitive mapping from folder to flow type as
                // UploadLocalFile. For any other folder name nothing is looked up, and the method
                // falls through to NotOK.
                switch (Directory.GetParent(LocalFile).Name)
                {
                    case "Scripts":
                        FileType = "call routing";
                        VelvodexWareFlowType = "CallRoutingScripts";
                        break;
                    case "Soundfiles":
                        FileType = "announcement";
                        VelvodexWareFlowType = "Announcements";
                        break;
                    case "Skins":
                        FileType = "skin";
                        VelvodexWareFlowType = "Skins";
                        break;
                }

                if (FileType != string.Empty && VelvodexWareFlowType != string.Empty)
                {
                    // The delete lookup uses the Global scope, not the scope used for uploads.
                    // The lookup is by name but can return other entries, so only entries of this
                    // flow type with the exact, case-sensitive name are deleted.
                    FileListPrimaryCollection ServerFiles = FilesFacade.GetFileList(FileName, SWConfigDataClientLib.Proxies.Files.FileScope.Global, new string[] { VelvodexWareFlowType }, 0, false);
                    if (ServerFiles.Count != 0)
                    {
                        foreach (FileListEntry fileListEntry in ServerFiles)
                            if (fileListEntry.Name == FileName)
                                FilesFacade.DeleteIpPbxFile(fileListEntry.FileID);

                        Trace.Tracing.Default.LogString(Level.Message, "MetaServices::CDSInfo:DeleteLocalFile:Deleting " + FileType + " file", LocalFile);
                        return RESULT.OK;
                    }

                    Trace.Tracing.Default.LogString(Level.Message, "MetaServices::CDSInfo:DeleteLocalFile:" + FileType + " file not found", LocalFile);
                    return RESULT.NotFound;
                }

            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::CDSInfo:DeleteLocalFile", ex);
            }

            // All exceptions end up here, logged, and return NotOK. The queue loop dequeues the
            // delete anyway.
            return RESULT.NotOK;
        }

        /// <summary>
        /// Runs on a watcher callback thread, not on the upload thread. It only queues the event
        /// and signals; all the server work happens on the upload thread.
        /// </summary>
        private static void HandleChangedFiles(object Sender, FileSystemEventArgs e)
        {
            Trace.Tracing.Default.EnterThread(Level.Verbose, "MetaServices::CDSInfo:FileChanged");

            Trace.Tracing.Default.LogObject(Level.Message, "MetaServices::CDSInfo:FileChanged:Changed file event received, enqueing change event", e);
            // A path with no extension, such as a folder or an extensionless file, is ignored.
            // This is what narrows the "*.*" scripts watcher down to files with an extension.
            if (Path.GetExtension(e.FullPath) != string.Empty)
            {
                lock (UploadChangedFilesQueue)
                    UploadChangedFilesQueue.Enqueue(e, true);
                Trace.Tracing.Default.LogCollection(Level.Verbose, "MetaServices::CDSInfo:FileChanged:Execution queue", UploadChangedFilesQueue);
                // Setting the event wakes the upload thread. Several events that arrive before it
                // wakes are all handled in one pass.
                Globals.UploadFilesThreadEvent.Set();
            }
            else
                Trace.Tracing.Default.LogMessage("MetaServices::CDSInfo:FileChanged:Event source is not a file, ignore event");

            Trace.Tracing.Default.LeaveThread(Level.Verbose, "MetaServices::CDSInfo:FileChanged");
        }

        /// <summary>
        /// Works like HandleChangedFiles, but queues rename events on the separate rename queue.
        /// The check looks only at the new name's extension.
        /// </summary>
        private static void HandleRenamedFiles(object Sender, RenamedEventArgs e)
        {
            Trace.Tracing.Default.EnterThread(Level.Verbose, "MetaServices::CDSInfo:FileRenamed");

            Trace.Tracing.Default.LogObject(Level.Message, "MetaServices::CDSInfo:FileRenamed:Changed file event received, enqueing rename event", e);
            if (Path.GetExtension(e.FullPath) != string.Empty)
            {
                lock (UploadRenamedFilesQueue)
                    UploadRenamedFilesQueue.Enqueue(e, true);
                Trace.Tracing.Default.LogCollection(Level.Verbose, "MetaServices::CDSInfo:FileRenamed:Execution queue", UploadRenamedFilesQueue);
                Globals.UploadFilesThreadEvent.Set();
            }
            else
                Trace.Tracing.Default.LogMessage("MetaServices::CDSInfo:FileRenamed:Event source is not a file, ignore event");

            Trace.Tracing.Default.LeaveThread(Level.Verbose, "MetaServices::CDSInfo:FileRenamed");
        }

        /// <summary>
        /// Stops the server-side work in a fixed order: change interests first, then the watchers,
        /// then the caches, then the proxies, and LibManager last.
        /// </summary>
        public static void Dispose()
        {
            Trace.Tracing.Default.EnterThread(Level.Verbose, "MetaServices::CDSInfo:Destructor");

            try
            {
                // Cleared first, so any code that checks this flag stops treating the cache as
                // ready while the teardown runs.
                IsInitialized = false;

                // Remove config interests
                Trace.Tracing.Default.LogMessage("QueueController::CDSInfo:Destructor:Removing config change interests");
                if (GlobalConfigEntryChangeInterest != null)
                {
                    try { VersionWrapper.RemoveChangeInterest(LibManager, GlobalConfigEntryChangeInterest); }
                    catch (Exception) { }
                }

                // Remove the file watchers for CallRoutingScripts and Skins
                Trace.Tracing.Default.LogMessage("MetaServices::CDSInfo:Destructor:Removing scripts file watchers");
                // The watchers are disposed before the proxies so that no new events are queued
                // while the server connections are being closed.
                if (UploadScriptsFileWatcher != null)
                {
                    UploadScriptsFileWatcher.Dispose();
                    UploadScriptsFileWatcher = null;
                }
                if (UploadSkinsFileWatcher != null)
                {
                    UploadSkinsFileWatcher.Dispose();
                    UploadSkinsFileWatcher = null;
                }

                Trace.Tracing.Default.LogMessage("QueueController::CDSInfo:Destructor:Clearing UserInfo object");
                UserInfo.Dispose();
                Trace.Tracing.Default.LogMessage("QueueController::CDSInfo:Destructor:Clearing GroupInfo object");
                GroupInfo.Dispose();
                Trace.Tracing.Default.LogMessage("QueueController::CDSInfo:Destructor:Clearing PhonebookInfo object");
                PhonebookInfo.Dispose();

                if (FilesFacade != null)
                {
                    // Each proxy has its own try block, so one failing Dispose does not stop the
                    // rest. A field is set to null only when its Dispose succeeded.
                    try { FilesFacade.Dispose(); FilesFacade = null; }
                    catch (Exception) { }
                }
                if (GlobalConfigItems != null)
                {
                    try { GlobalConfigItems.Dispose(); GlobalConfigItems = null; }
                    catch (Exception) { }
                }
                if (AdminFacade != null)
                {
                    try { AdminFacade.Dispose(); AdminFacade = null; }
                    catch (Exception) { }
                }

                // LibManager goes last because every proxy above was obtained from it. After this,
                // Init cannot be run again until LibManager is assigned again.
                if (LibManager != null)
                {
                    try { LibManager.Dispose(); LibManager = null; }
                    catch (Exception) { }
                }
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::CDSInfo:Destructor", ex);
            }

            Trace.Tracing.Default.LeaveThread(Level.Verbose, "MetaServices::CDSInfo:Destructor");
        }
    }
}
