/*
 * Keeps the program's license state in static fields and keeps it up to date. Init reads the
 * volume serial and DNS name, then runs CheckLicense once for the base product and once for the
 * SmartSearch option. It records the results and error markers, and on its first call it starts
 * two background threads. CheckLicense works through the license DLL wrapper's init, application
 * id, key-file read and registration checks, and falls back to counting an evaluation period from
 * the install date. A file watcher reruns Init whenever a .dat file in the program folder changes,
 * while the threads poll the download server for newer builds and post usage figures to the
 * license server.
 */
#region imports

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Extensions;
using Gurock.SmartInspect;
using SharedExtensions;

#endregion

namespace WelteNix
{
    /// <summary>
    /// All members are static, so every caller shares one copy of the license state. Init
    /// overwrites the public fields below on each run, and the update thread rewrites the New...
    /// fields on each pass.
    /// </summary>
    public static class LicenseInfo
    {
        #region Public

        /// <summary>
        /// Volume serial as uppercase hex with a dash after the fourth character, as built in Init;
        /// it stays empty if reading the serial fails.
        /// </summary>
        public static string     InstalledVolumeID;
        /// <summary>
        /// Host name, plus the domain when one is set; it is sent as ServerName in the reported
        /// license data.
        /// </summary>
        public static string     InstalledDNSServerName;
        /// <summary>
        /// Starts as the running product version. A registered non-cloud base license replaces it
        /// with its Version feature, and evaluation resets it to the product version.
        /// </summary>
        public static Version    BaseLicensedVersion;
        public static string     EstosLicensedKey;
        /// <summary>
        /// Version 0.0 means no licensed version for this key. Init's evaluation case sets 6.0, and
        /// a registered base license may set it from its feature list.
        /// </summary>
        public static Version    EstosLicensedVersion;
        /// <summary>
        /// Outcome of the base check. Init switches on it to choose event log text and error
        /// markers.
        /// </summary>
        public static LicenseType BaseMode;
        public static string      BaseLicensedKey;
        /// <summary>
        /// Taken from the DLL's install date, and used as the start of the evaluation count. The
        /// expiration date is install date plus the evaluation period, or DateTime.MaxValue once a
        /// registered license has been read.
        /// </summary>
        public static DateTime    BaseInstalledDate;
        public static DateTime    BaseExpirationDate;
        /// <summary>
        /// Set only when the base license lists a Cloud feature. Once true, it is never cleared
        /// here, and it makes any later evaluation-path check return Cloud.
        /// </summary>
        public static bool        BaseCloudVersion;
        /// <summary>
        /// Names of option packs accepted by CheckLicense. It is rebuilt on each Init, because Init
        /// assigns a new list before the option check.
        /// </summary>
        public static List<string> BaseLicensedOptionPacks;
        /// <summary>
        /// Same layout as the base fields, but filled by the SmartSearch option check.
        /// </summary>
        public static LicenseType  OptionSmartSearchMode;
        public static string       OptionSmartSearchLicensedKey;
        public static DateTime     OptionSmartSearchInstalledDate;
        public static DateTime     OptionSmartSearchExpirationDate;
        /// <summary>
        /// Starts true and keeps that value until the first Init recomputes it from
        /// OptionSmartSearchMode.
        /// </summary>
        public static bool         IsSmartSearchModuleLicensed;
        public static string     SerialNumber;
        /// <summary>
        /// The quickfix, minor and major groups are rewritten together on each CheckVersion pass
        /// that completes. Description and link stay meaningful only while the matching Available
        /// flag is true.
        /// </summary>
        public static bool       NewQuickfixAvailable;
        public static string     NewQuickfixDescription;
        public static string     NewQuickfixDownloadLink;
        public static bool       NewMinorVersionAvailable;
        public static string     NewMinorVersionDescription;
        public static string     NewMinorVersionDownloadLink;
        public static bool       NewMajorVersionAvailable;
        public static string     NewMajorVersionDescription;
        public static string     NewMajorVersionDownloadLink;
        #endregion

        #region Private

        /// <summary>
        /// Not readonly, because Dispose sets it to null after disposing it.
        /// </summary>
        private static FileSystemWatcher LicenseFileWatcher                                             = new FileSystemWatcher();
        /// <summary>
        /// Both threads are built here but stay unstarted until Init runs. They are background
        /// threads, so they do not keep the process alive on their own.
        /// </summary>
        private static readonly Thread CheckVersionThread    = new Thread(CheckVersion) { IsBackground = true };
        private static readonly Thread UploadReportingThread = new Thread(ReportLicenseData) { IsBackground = true };
        #endregion

        /// <summary>
        ///     Constructor
        /// </summary>
        static LicenseInfo()
        {
            // The public fields are reset here, so readers see defined values before Init has run.
            InstalledVolumeID              = string.Empty;
            InstalledDNSServerName         = string.Empty;
            // Application.ProductVersion must be a string that Version can parse, or the type
            // initializer throws.
            BaseLicensedVersion            = new Version(Application.ProductVersion);
            EstosLicensedKey                 = string.Empty;
            EstosLicensedVersion             = new Version(0, 0);
            BaseMode                         = LicenseType.Invalid;
            BaseLicensedKey                  = string.Empty;
            BaseCloudVersion                 = false;
            BaseLicensedOptionPacks          = new List<string>();
            OptionSmartSearchMode           = LicenseType.Invalid;
            OptionSmartSearchLicensedKey    = string.Empty;
            // Starts as licensed, which covers the time before the first license check.
            IsSmartSearchModuleLicensed    = true;
            NewQuickfixAvailable         = false;
            NewQuickfixDescription       = string.Empty;
            NewQuickfixDownloadLink      = string.Empty;
            NewMinorVersionAvailable     = false;
            NewMinorVersionDescription   = string.Empty;
            NewMinorVersionDownloadLink  = string.Empty;
            NewMajorVersionAvailable     = false;
            NewMajorVersionDescription   = string.Empty;
            NewMajorVersionDownloadLink  = string.Empty;

            Trace.Tracing.Default.EnterMethod(Level.Verbose, "MetaServices::License:Constructor");
            try
            {
                //Create file watcher for live deletion of license file
                LicenseFileWatcher.Path   = AppDomain.CurrentDomain.BaseDirectory;
                // FileName covers create, delete and rename, and LastWrite covers content changes;
                // all four events call the same handler.
                LicenseFileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
                LicenseFileWatcher.Filter = "*.dat";
                LicenseFileWatcher.Renamed += OnLicenseFileChanged;
                LicenseFileWatcher.Created += OnLicenseFileChanged;
                LicenseFileWatcher.Changed += OnLicenseFileChanged;
                LicenseFileWatcher.Deleted += OnLicenseFileChanged;
                // From here on, any matching change in the program folder triggers a full license
                // re-check on a watcher callback thread.
                LicenseFileWatcher.EnableRaisingEvents = true;
            }
            catch (Exception ex)
            {
                // A failure to set up the watcher is only logged, so the class still works but
                // without live reloads.
                Trace.Tracing.Default.LogException("MetaServices::License:Constructor", ex);
            }
            Trace.Tracing.Default.LeaveMethod(Level.Verbose, "MetaServices::License:Constructor");
        }

        /// <summary>
        ///     Called when license is changed on disk.
        /// </summary>
        private static void OnLicenseFileChanged(Object Source, FileSystemEventArgs e)
        {
            // One file change can raise several events, such as Created and Changed. Each event
            // runs the whole sequence below again.
            Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:OnLicenseFileChanged:License file changed", e.FullPath);

            // Waiting a second before Init gives the write that raised the event time to progress
            // before the file is read.
            Thread.Sleep(1000);
            // Init must come first, because the follow-up steps and the signalled server check use
            // the license state it has just refreshed.
            Init();

            MetaServerInfo.ExtractEstosFiles();
            MetaServerInfo.RegisterFiles();
            MetaServerInfo.CreateStartMenuLinks();
            // Wakes the thread that waits on this event, so it reacts to the new license without
            // waiting for its next timeout.
            Globals.CheckEstosServerThreadEvent.Set();
        }

        public static void Init()
        {
            Trace.Tracing.Default.EnterThread(Level.Message, "MetaServices::License:Init");

            try
            {
                // These are the three error IDs that the switch below can add, so clearing them
                // first leaves only the marker for this run's result.
                ErrorInfo.RemoveError("ERR:00010");
                ErrorInfo.RemoveError("ERR:00011");
                ErrorInfo.RemoveError("ERR:00012");
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Get volume id for drive", Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory));
                try
                {
                    // The serial is parsed as a decimal long, then written as uppercase hex with a
                    // dash. For example, 305419896 becomes 12345678 and then 1234-5678. The Insert
                    // call needs at least four hex digits.
                    InstalledVolumeID = long.Parse(LicenseInfoWrapper.VolumeSerialNumber()).ToString("x").ToUpper().Insert(4, "-");
                    Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Volume id", InstalledVolumeID);
                } catch (Exception ex1) {
                    Trace.Tracing.Default.LogException("MetaServices::License:Init:Error getting volume id", ex1);
                }
                Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Get server DNS name");
                try
                {
                    // With an empty domain this is just ".", which the next lines treat as no
                    // domain. For example, host srv01 and domain corp.local give srv01.corp.local,
                    // while an empty domain gives srv01.
                    string domainName = "." + IPGlobalProperties.GetIPGlobalProperties().DomainName;
                    string hostName   = IPGlobalProperties.GetIPGlobalProperties().HostName;
                    InstalledDNSServerName = hostName + (domainName != "." ? domainName : string.Empty);
                    Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:DNS server name", InstalledDNSServerName);
                }
                catch (Exception ex2)
                {
                    Trace.Tracing.Default.LogException("MetaServices::License:Init:Error getting server DNS name", ex2);
                }
                // Check if we have a valid license
                BaseMode = CheckLicense("valdaNo Metaservices for VelvodexWare", false, string.Empty, 30);
                
                // Only the three accepted modes write an Information entry; every other result
                // writes an Error entry and adds an error marker. WrongVersion and any unlisted
                // value share ERR:00012.
                switch (BaseMode)
               {
                   case LicenseType.Cloud:
                       Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Cloud license");
                       EventLog.WriteEntry(Application.ProductName, "Cloud license", EventLogEntryType.Information, 0);
                       break;
                   case LicenseType.Standard:
                       Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Standard license");
                       EventLog.WriteEntry(Application.ProductName, "Standard license", EventLogEntryType.Information, 0);
                       break;
                   case LicenseType.Evaluation:
                       Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Evaluation license");
                       // An evaluation base license also grants a fixed version 6.0 in this field.
                       EstosLicensedVersion = new Version(6, 0);
                       EventLog.WriteEntry(Application.ProductName, "Evaluation license", EventLogEntryType.Information, 0);
                       break;
                   case LicenseType.InvalidVolumeId:
                       Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Invalid volume id");
                       EventLog.WriteEntry(Application.ProductName, "Information in license file does not fit to machine information", EventLogEntryType.Error, 0);
                       ErrorInfo.AddError("ERR:00010");
                       break;
                   case LicenseType.Expired:
                       Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Evaluation period expired");
                       EventLog.WriteEntry(Application.ProductName, "Evaluation period has expired", EventLogEntryType.Error, 0);
                       ErrorInfo.AddError("ERR:00011");
                       break;
                   case LicenseType.WrongVersion:
                       Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Wrong product version found");
                       EventLog.WriteEntry(Application.ProductName, "Wrong product version found. Please purchase an update. Contact license@vendor.example or your reseller", EventLogEntryType.Error, 0);
                       ErrorInfo.AddError("ERR:00012");
                       break;
                   default:
                       Trace.Tracing.Default.LogMessage("MetaServices::License:Init:General license error");
                       EventLog.WriteEntry(Application.ProductName, "General license error", EventLogEntryType.Error, 0);
                       ErrorInfo.AddError("ERR:00012");
                       break;
               }
               // A new list replaces the one that the base check may have cleared, so it holds
               // only the packs accepted by the option check below.
               BaseLicensedOptionPacks = new List<string>();
               // The option check reuses the same DLL session but first rebinds it to a different
               // application name.
               OptionSmartSearchMode = CheckLicense("valdaNo Metaservices Option SmartSearch", true, "SmartSearch", 30);
               // Relies on the LicenseType enum order: any value at or above Evaluation counts as
               // licensed, including Standard and Cloud if they sort higher.
               IsSmartSearchModuleLicensed = OptionSmartSearchMode >= LicenseType.Evaluation;
            }
            catch (Exception ex)
            {
                // An exception here leaves BaseMode and the option fields at whatever they last
                // held.
                Trace.Tracing.Default.LogException("MetaServices::License:Init:Error checking license", ex);
                EventLog.WriteEntry(Application.ProductName, "Error checking license. Invalid license or evaluation period expired", EventLogEntryType.Error, 0);
            }

            try
            {
                // The Unstarted test makes repeat calls from the file watcher skip these starts. A
                // Thread can be started only once, so calling Start twice would throw.
                if (CheckVersionThread.ThreadState.HasFlag(System.Threading.ThreadState.Unstarted)) CheckVersionThread.Start();
                if (UploadReportingThread.ThreadState.HasFlag(System.Threading.ThreadState.Unstarted)) UploadReportingThread.Start();
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::License:Init", ex);
            }

            Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::License:Init");
        }

        /// <summary>
        ///     Check the license
        /// </summary>
        private static LicenseType CheckLicense(string ApplicationName, bool Option, string OptionName, int EvaluationPeriod)
        {
            // Becomes true only when the key file exists and ReadKeyFile succeeds. Otherwise the
            // code falls through to the evaluation-period branch.
            bool   LicenseFileFound = false;
            LicenseType LicenseType      = LicenseType.Invalid;

            if (!Option) Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Checking license for base license");
            else Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Checking license for option pack", OptionName);
            Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Application name", ApplicationName);
            Trace.Tracing.Default.LogInt(Level.Message, "MetaServices::License:Init:Evaluation period", EvaluationPeriod);

            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Initialize license dll");
            try
            {
                // Either a zero result from Init or an unexpected reply from VerifyDLL stops the
                // check with Invalid before any file is read.
                if (LicenseInfoWrapper.Init("valdaNo GmbH", "", "LICENSE-DLL-KEY-PLACEHOLDER") == 0 || LicenseInfoWrapper.VerifyDLL() != "DLL-VERIFY-PLACEHOLDER")
                {
                    Trace.Tracing.Default.LogMessage("MetaServices::License:Init:License dll could not be initialized");
                    LicenseType = LicenseType.Invalid;
                    Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::License:Init");
                    return LicenseType;
                }
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogMessage("MetaServices::License:Init:License dll could not be initialized");
                LicenseType = LicenseType.Invalid;
                Trace.Tracing.Default.LogException("MetaServices::License:Init", ex);
                EventLog.WriteEntry(Application.ProductName, ex.RemoveExceptionPath(), EventLogEntryType.Error, 0);
                Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::License:Init");
                return LicenseType;
            }

            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:License dll has been initialized");
            Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Setting application id", ApplicationName);
            // Binds the following wrapper calls to this application name. InstallDate and
            // ReadKeyFile then refer to that application.
            LicenseInfoWrapper.StartUp(ApplicationName);
            // Expects the German day-first format, for example 05.03.2024 14:30. If parsing fails,
            // the installed and expiration dates keep their earlier values.
            if (DateTime.TryParseExact(LicenseInfoWrapper.InstallDate(), "dd.MM.yyyy HH:mm", new CultureInfo("de-DE"), DateTimeStyles.None, out DateTime InstallDate))
            {
                // Only the SmartSearch option has its own date fields; any other option name is
                // not recorded.
                if (!Option) { BaseInstalledDate = InstallDate; BaseExpirationDate = BaseInstalledDate.AddDays(EvaluationPeriod); }
                else if (OptionName == "SmartSearch") {OptionSmartSearchInstalledDate = InstallDate; OptionSmartSearchExpirationDate = OptionSmartSearchInstalledDate.AddDays(EvaluationPeriod);}
            }

            // Get most recent licence file.
            string LicenseFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ApplicationName + ".dat");
            // Files created at or before this start value are skipped, so the first real file
            // always wins the first comparison.
            DateTime CreationDate = DateTime.MinValue;

            // Matches the plain name.dat and any suffixed copies, and picks the one with the
            // latest creation time. Ties keep the file found first. With no match, LicenseFile
            // keeps the plain name.dat path.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, ApplicationName + "*.dat", SearchOption.TopDirectoryOnly))
            {
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:License file entry", file);
                
                // Creation time, not write time, decides which file is used, so an edited older
                // file does not win over a newer copy.
                if (File.GetCreationTime(file) <= CreationDate)
                {
                    continue;
                }

                LicenseFile = file;
                CreationDate    = File.GetCreationTime(file);
            }
            Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Most recent license file", LicenseFile);

            // Check if file exists
            if (File.Exists(LicenseFile))
            {
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:License file found", LicenseFile);
                // Read license file
                if (LicenseInfoWrapper.ReadKeyFile(LicenseFile) == 0)
                {
                    Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Error reading license file");
                    // Each error code is only logged. In every case LicenseFileFound stays false,
                    // so a file that cannot be read leads to the evaluation check instead of
                    // Invalid.
                    switch (LicenseInfoWrapper.LastErrorCode())
                    {
                        case 1:
                            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Additional information: invalid data on init call");
                            break;
                        case 2:
                            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Additional information: invalid init call");
                            break;
                        case 3:
                            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Additional information: no application id set");
                            break;
                        case 4:
                            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Additional information: no or invalid user data");
                            break;
                        case 5:
                            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Additional information: invalid data on init call");
                            break;
                        case 6:
                            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Additional information: invalid data on init call");
                            break;
                        case 7:
                            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Additional information: system date has been changed");
                            break;
                        case 8:
                            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Additional information: cannot call reset because maxstart already reached");
                            break;
                        case 9:
                            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Additional information: license file not found");
                            break;
                        case 10:
                            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Additional information: license file contains invalid data");
                            break;
                        default:
                            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Additional information: unknown error");
                            break;
                    }
                }
                else
                {
                    // License file has been loaded
                    Trace.Tracing.Default.LogMessage("MetaServices::License:Init:License file has been loaded, checking license file");
                    // The key file loaded, but it counts as a license only if IsRegistered also
                    // returns 1 below.
                    LicenseFileFound = true;
                }
            }
            else
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:License file not found", LicenseFile);

            // Check license
            if (LicenseFileFound && LicenseInfoWrapper.IsRegistered() == 1)
            {
                Trace.Tracing.Default.LogMessage("MetaServices::License:Init:All information are correct, license is valid");
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Username", LicenseInfoWrapper.GetUserData(0));
                // The trace labels slot 9 as the license key, which is also stored below. Slots 4
                // and 5 are used for the feature and volume checks.
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:License key", LicenseInfoWrapper.GetUserData(9));
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Primary license information", LicenseInfoWrapper.GetUserData(4));
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Supplementary license information", LicenseInfoWrapper.GetUserData(1));
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Volume information", LicenseInfoWrapper.GetUserData(5));
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Volume id", LicenseInfoWrapper.VolumeSerialNumber());

                try
                {
                    Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Application registered, checking server hdd number");

                    // A substring test: the volume information in slot 5 must contain the serial
                    // that the wrapper reports for this machine. Otherwise the license is bound to
                    // a different volume.
                    if (!LicenseInfoWrapper.GetUserData(5).Contains(LicenseInfoWrapper.VolumeSerialNumber()))
                    {
                        Trace.Tracing.Default.LogMessage("MetaServices::License:Init:License information do not fit hardware information");
                        LicenseType = LicenseType.InvalidVolumeId;
                        Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::License:Init");
                        return LicenseType;
                    }
                }
                catch (Exception ex)
                {
                    // If the wrapper throws here, the result is Invalid rather than
                    // InvalidVolumeId.
                    LicenseType = LicenseType.Invalid;
                    Trace.Tracing.Default.LogException("MetaServices::License:Init", ex);
                    EventLog.WriteEntry(Application.ProductName, ex.RemoveExceptionPath(), EventLogEntryType.Error, 0);
                    Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::License:Init");
                    return LicenseType;
                }

                if (!Option)
                {
                    try
                    {
                        Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Application registered, checking professional versus standard version");

                        Dictionary<string, string> LicenedFeatures = new Dictionary<string, string>();

                        // Slot 4 is read as pipe-separated Key:Value pairs. For example,
                        // Cloud:1|Version:6.20 gives Cloud=1 and Version=6.20. An entry without a
                        // colon, such as Cloud, gets itself as both key and value. For a:b:c, the
                        // key is a and the value is c.
                        foreach (var KeyValuePair in LicenseInfoWrapper.GetUserData(4).Split('|'))
                        {
                            try
                            {
                                string Key = KeyValuePair.Split(':').FirstOrDefault();
                                string Value = KeyValuePair.Split(':').LastOrDefault();
                                // Empty keys are skipped, for example from a trailing pipe. A
                                // repeated key makes Add throw, and the empty catch keeps the
                                // first value.
                                if (!string.IsNullOrEmpty(Key)) LicenedFeatures.Add(Key, Value);
                            }
                            catch (Exception) { }
                        }
                        Trace.Tracing.Default.LogDictionary(Level.Message, "MetaServices::License:Init:Primary license data", LicenedFeatures);

                        // Store licensed variables
                        BaseLicensedKey = LicenseInfoWrapper.GetUserData(9);
                        // A registered license has no end date, so this replaces the
                        // install-date-based expiry.
                        BaseExpirationDate = DateTime.MaxValue;
                        BaseLicensedOptionPacks.Clear();

                        // Both branches give Standard. The only difference is that an empty
                        // feature list also resets the licensed version to the product version.
                        if (LicenedFeatures.Count == 0)
                        {
                            LicenseType = LicenseType.Standard;
                            BaseLicensedVersion = new Version(Application.ProductVersion);
                        }
                        else
                            LicenseType = LicenseType.Standard;

                        // The presence of a Cloud key decides the mode, whatever its value. It
                        // also sets BaseCloudVersion, which later option checks read.
                        if (LicenedFeatures.ContainsKey("Cloud")) LicenseType = LicenseType.Cloud;
                        if (LicenedFeatures.ContainsKey("Cloud")) BaseCloudVersion = true;

                        Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Licensed mode", LicenseType.ToString());
                        Trace.Tracing.Default.LogBool(Level.Message, "MetaServices::License:Init:Cloud edition", BaseCloudVersion);

                        // The cloud edition skips the version limit entirely.
                        if (!BaseCloudVersion)
                        {
                            Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Application registered, checking installed version");
                            // A Version entry that Version cannot parse throws, and the catch
                            // below turns the whole result into Invalid.
                            BaseLicensedVersion = new Version(LicenedFeatures.ContainsKey("Version") ? LicenedFeatures["Version"] : Application.ProductVersion);

                            Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Licensed version", BaseLicensedVersion.ToString());
                            Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Installed version", MetaServicesVersion.Version.ToString());

                            // Compares major times 10 plus minor divided by 10, using integer
                            // division, so only the tens digit of the minor counts. For example,
                            // installed 6.25 gives 62 and licensed 6.10 gives 61, so the result is
                            // WrongVersion. Installed 6.15 gives 61 and does not exceed that. A
                            // lower installed version always passes.
                            if (((MetaServicesVersion.Version.Major * 10) + (MetaServicesVersion.Version.Minor / 10)) > ((BaseLicensedVersion.Major * 10) + (BaseLicensedVersion.Minor / 10)))
                            {
                                Trace.Tracing.Default.LogMessage("MetaServices::License:Init:Installed license does not match licensed license, setting application to expired");
                                LicenseType = LicenseType.WrongVersion;
                                Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::License:Init");
                                return LicenseType;
                            }
                        }

                        // The literal Not installed maps to version 0.0, and any other value must
                        // be parseable by Version.
                        if (LicenedFeatures.ContainsKey("EstosVersion") && LicenedFeatures["EstosVersion"] == "Not installed") EstosLicensedVersion = new Version(0, 0);
                        else if (LicenedFeatures.ContainsKey("EstosVersion")) EstosLicensedVersion = new Version(LicenedFeatures["EstosVersion"]);
                        if (LicenedFeatures.ContainsKey("EstosKey")) EstosLicensedKey = LicenedFeatures["EstosKey"];
                        Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Licensed Estos key", EstosLicensedKey);
                        Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Licensed Estos version", EstosLicensedVersion.ToString());
                    }
                    catch (Exception ex)
                    {
                        // The licensed key and cleared option packs set above stay in place even
                        // though the result becomes Invalid.
                        LicenseType = LicenseType.Invalid;
                        Trace.Tracing.Default.LogException("MetaServices::License:Init", ex);
                        EventLog.WriteEntry(Application.ProductName, ex.RemoveExceptionPath(), EventLogEntryType.Error, 0);
                    }
                }
                else if (OptionName == "SmartSearch")
                {
                    try
                    {
                        Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Application registered, checking option", OptionName);

                        string LicenedOptionPack = LicenseInfoWrapper.GetUserData(4);
                        OptionSmartSearchLicensedKey  = LicenseInfoWrapper.GetUserData(9);
                        OptionSmartSearchExpirationDate = DateTime.MaxValue;
                        // The option name is added to the pack list before the check below, so it
                        // is listed even when slot 4 does not contain it.
                        BaseLicensedOptionPacks.Add(OptionName);
                        // A registered SmartSearch file counts only if slot 4 contains the option
                        // name. The success value is Evaluation, which passes Init's
                        // at-or-above-Evaluation test.
                        LicenseType = LicenedOptionPack.Contains(OptionName) ? LicenseType.Evaluation : LicenseType.Invalid;
                        Trace.Tracing.Default.LogString(Level.Message, "MetaServices::License:Init:Licensed mode", LicenseType.ToString());

                    }
                    catch (Exception ex)
                    {
                        LicenseType = LicenseType.Invalid;
                        Trace.Tracing.Default.LogException("MetaServices::License:Init", ex);
                        EventLog.WriteEntry(Application.ProductName, ex.RemoveExceptionPath(), EventLogEntryType.Error, 0);
                    }
                }

                // Every registered path clears the wrapper's expired flag before returning,
                // whatever mode was reached.
                LicenseInfoWrapper.SetExpired(0);

                Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::License:Init");
                return LicenseType;
            }

            // Check evaluation period
            else
            {
                try
                {
                    int CurrentDate = 0;
                    // Whole days since install, truncated. If no install date was ever parsed, the
                    // field is DateTime.MinValue, the count is very large, and the period counts
                    // as over. For an option other than SmartSearch the count stays 0, so it never
                    // expires here.
                    if (!Option) CurrentDate = (int)DateTime.Now.Subtract(BaseInstalledDate).TotalDays;
                    else if (OptionName == "SmartSearch") CurrentDate = (int)DateTime.Now.Subtract(OptionSmartSearchInstalledDate).TotalDays;
                    // Once the base license has marked the cloud edition, any check that gets here
                    // returns Cloud without testing the period. This is how the SmartSearch option
                    // is enabled on cloud installs.
                    if (BaseCloudVersion) { Trace.Tracing.Default.LogMessage("QueueController::License:Init:Base version has cloud features enabled. Option is implicitly enabled."); LicenseType = LicenseType.Cloud; Trace.Tracing.Default.LeaveThread(Level.Message, "QueueController::License:Init"); return LicenseType; }
                    Trace.Tracing.Default.LogDateTime(Level.Message, "MetaServices::License:Init:License evaluation period, now", DateTime.Now);
                    Trace.Tracing.Default.LogDateTime(Level.Message, "MetaServices::License:Init:License evaluation period, install date", InstallDate);
                    Trace.Tracing.Default.LogInt(Level.Message, "MetaServices::License:Init:License evaluation period, days from install", CurrentDate);
                    Trace.Tracing.Default.LogInt(Level.Message, "MetaServices::License:Init:License evaluation period, days remaining", EvaluationPeriod - CurrentDate);

                    // The check is strictly greater, so with 30 days, day 30 is still within the
                    // period and day 31 is expired.
                    if (CurrentDate > EvaluationPeriod)
                    {
                        Trace.Tracing.Default.LogMessage("MetaServices::License:Init:License evaluation period is over, setting application to expired");

                        // Expiry clears the wrapper's data slot 0 and sets its expired flag, the
                        // opposite of SetExpired(0) on the registered path.
                        LicenseInfoWrapper.RemoveData(0);
                        LicenseInfoWrapper.SetExpired(1);
                        LicenseType = LicenseType.Expired;
                        Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::License:Init");
                        return LicenseType;
                    }
                }
                catch (Exception ex)
                {
                    LicenseType = LicenseType.Invalid;
                    Trace.Tracing.Default.LogException("MetaServices::License:Init", ex);
                    EventLog.WriteEntry(Application.ProductName, ex.RemoveExceptionPath(), EventLogEntryType.Error, 0);
                    Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::License:Init");
                    return LicenseType;
                }
            }
            
            // Reached only by an unregistered check whose period has not run out.
            LicenseType = LicenseType.Evaluation;
            
            if (!Option)
            {
                // A base product running on evaluation is treated as licensed for the running
                // version, which undoes any version read from an earlier license.
                BaseLicensedVersion       = new Version(Application.ProductVersion);
            }
            
            Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::License:Init");
            return LicenseType;
        }

        /// <summary>
        ///     Query latest version
        /// </summary>
        private static void CheckVersion()
        {
            Trace.Tracing.Default.EnterThread(Level.Message, "MetaServices::License:CheckVersion");

            // Each pass rebuilds the version list from scratch. The loop repeats until WaitOrExit
            // returns true, with a one-hour timeout between passes.
            do
            {
                try
                {
                    KeyValuePair<string, Version> LatestQuickfixVersion = new KeyValuePair<string, Version>();
                    KeyValuePair<string, Version> LatestMinorVersion    = new KeyValuePair<string, Version>();
                    KeyValuePair<string, Version> LatestMajorVersion    = new KeyValuePair<string, Version>();

                    // Get HTTP file list
                    var AvailableVersions = new Dictionary<string, Version>();

                    // The query string carries the installation ID and the escaped version label.
                    // The same pair is sent with every listing request below.
                    var Update = WebRequest.Create(Globals.DownloadRoot + "?ID=" + Globals.InstallationID + "&Version=" + Uri.EscapeDataString(MetaServicesVersion.VersionLabel));
                    Update.Method  = "GET";
                    Update.Timeout = 5000; // 5 seconds
                    var Response = Update.GetResponse();
                    using (var stream = Response.GetResponseStream())
                    {
                        // A null stream ends the method, not just this pass, so update checks stop
                        // until the thread is started again.
                        if (stream == null) return;
                        var StreamReader = new StreamReader(stream);
                        var FileLists = StreamReader.ReadToEnd();

                        // Find all major version folder like "Version 2020"
                        var Major = Regex.Matches(FileLists, @"<A[\s]HREF=""(?<Url>.*?)"">(?<Text>.*?)</A>");

                        // Only entries whose text starts with Version are treated as folders, and
                        // each one is fetched as its own listing.
                        foreach (Match MajorVersion in Major.Cast<Match>().Where(Entry => Entry.Groups["Text"].Value.StartsWith("Version", StringComparison.OrdinalIgnoreCase)))
                        {
                            // Add link to updates of current major version folder such as "2020"
                            Update = WebRequest.Create($"{Globals.DownloadRoot}/{MajorVersion.Groups["Text"]}?ID={Globals.InstallationID}&Version={Uri.EscapeDataString(MetaServicesVersion.VersionLabel)}");
                            Update.Method  = "GET";
                            Update.Timeout = 5000; // 5 seconds
                            Response       = Update.GetResponse();

                            using (var FolderStream = Response.GetResponseStream())
                            {
                                if (FolderStream == null) return;
                                StreamReader = new StreamReader(FolderStream);
                                FileLists    = StreamReader.ReadToEnd();

                                // Find all sub folders containing updates such as "v2020 1.50", "v2020 1.30"
                                var Sub = Regex.Matches(FileLists, @"<A[\s]HREF=""(?<Url>.*?)"">(?<Text>.*?)</A>");

                                // Evaluate versions
                                foreach (Match UpdateFile in Sub.Cast<Match>().Where(Entry => Entry.Groups["Text"].Value.StartsWith("v", StringComparison.OrdinalIgnoreCase)))
                                {
                                    // Turns an archive name into its parts. For example, v2020
                                    // 1.50 R2 QF3.zip gives major 1, minor 50, maintenance 2 and
                                    // quickfix 3. The year is matched but not used.
                                    Match File = Regex.Match(UpdateFile.Groups["Text"].Value, @"v(?<Year>[\d]{4})[\s]??(?<MajorVersion>[\d]{1,2})\.(?<MinorVersion>[\d]{2})[\s]??(?<MaintenanceVersion>R[\d])??[\s]??(?<Quickfix>QF[\d]?)??\.zip");
                                    // The version is built as major, minor, build from the R part,
                                    // and revision from the QF part.
                                    var Version = new Version
                                    (
                                        File.Groups["MajorVersion"].Value.ToInt32(),
                                        File.Groups["MinorVersion"].Value.ToInt32(),
                                        File.Groups["MaintenanceVersion"].Value.Replace("R", string.Empty, StringComparison.OrdinalIgnoreCase).ToInt32(),
                                        File.Groups["Quickfix"].Value.Replace("QF", string.Empty, StringComparison.OrdinalIgnoreCase).ToInt32()
                                    );
                                    // Add links and version numbers to list
                                    AvailableVersions.Add(UpdateFile.Groups["Url"].Value, Version);
                                }
                            }
                        }
                    }

                    // Get installed version
                    var InstalledVersion = new Version
                    (
                        MetaServicesVersion.Version.Major,
                        MetaServicesVersion.Version.Minor,
                        MetaServicesVersion.MPVersion.ToString().Replace("R", string.Empty, StringComparison.OrdinalIgnoreCase).ToInt32(),
                        MetaServicesVersion.QFVersion.ToString().Replace("QF", string.Empty, StringComparison.OrdinalIgnoreCase).ToInt32()
                    );

                    // Each selection sorts by version and takes the highest match. For example,
                    // with installed 1.30 R1 QF2, 1.30 R1 QF5 is a quickfix, 1.30 R2 is a minor
                    // update, and 1.40 is a major update because the minor rises by 10 or more.
                    // 1.35 matches none of the three.
                    LatestQuickfixVersion = AvailableVersions.OrderBy(Entry => Entry.Value).LastOrDefault(Entry => Entry.Value.Major == InstalledVersion.Major && Entry.Value.Minor == InstalledVersion.Minor && Entry.Value.Build == InstalledVersion.Build && Entry.Value.Revision > InstalledVersion.Revision);
                    LatestMinorVersion    = AvailableVersions.OrderBy(Entry => Entry.Value).LastOrDefault(Entry => Entry.Value.Major == InstalledVersion.Major && Entry.Value.Minor == InstalledVersion.Minor && Entry.Value.Build >  InstalledVersion.Build);
                    LatestMajorVersion    = AvailableVersions.OrderBy(Entry => Entry.Value).LastOrDefault(Entry => Entry.Value.Major >  InstalledVersion.Major || Entry.Value.Major == InstalledVersion.Major && Entry.Value.Minor   - InstalledVersion.Minor >= 10);
                    // Strips the download root's path, leaving scheme and host. The links from the
                    // listing are appended to it, so they are expected to be paths from the server
                    // root.
                    var URIRoot                = Globals.DownloadRoot.Replace(new Uri(Globals.DownloadRoot).LocalPath, string.Empty);

                    // With no match, LastOrDefault returns a default pair whose Value is null.
                    // That makes the flag false and the description empty.
                    NewQuickfixAvailable         = LatestQuickfixVersion.Value   != null;
                    NewQuickfixDescription       = NewQuickfixAvailable ? $"Quickfix {LatestQuickfixVersion.Value.Revision}" : string.Empty;
                    NewQuickfixDownloadLink      = URIRoot + LatestQuickfixVersion.Key;

                    NewMinorVersionAvailable     = LatestMinorVersion.Value != null;
                    NewMinorVersionDescription   = NewMinorVersionAvailable ? $"{LatestMinorVersion.Value.Major}.{LatestMinorVersion.Value.Minor:00}{(LatestMinorVersion.Value.Build > 0 ? $" R{LatestMinorVersion.Value.Build}" : string.Empty)}{(LatestMinorVersion.Value.Revision > 0 ? $" QF{LatestMinorVersion.Value.Revision}" : string.Empty)}" : string.Empty;
                    NewMinorVersionDownloadLink  = URIRoot + LatestMinorVersion.Key;
                    
                    NewMajorVersionAvailable     = LatestMajorVersion.Value != null;
                    NewMajorVersionDescription   = NewMajorVersionAvailable ? $"{LatestMajorVersion.Value.Major}.{LatestMajorVersion.Value.Minor:00}{(LatestMajorVersion.Value.Build > 0 ? $" R{LatestMajorVersion.Value.Build}" : string.Empty)}{(LatestMajorVersion.Value.Revision > 0 ? $" QF{LatestMajorVersion.Value.Revision}" : string.Empty)}" : string.Empty;
                    NewMajorVersionDownloadLink  = URIRoot + LatestMajorVersion.Key;
                    
                }
                catch (Exception ex)
                {
                    Trace.Tracing.Default.LogException("MetaServices::License:CheckVersion", ex);
                }
            } while (!Globals.UpdateNewVersionThreadEvent.WaitOrExit(3600*1000)); // once per hour

            Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::License:CheckVersion");
        }

        /// <summary>
        ///     Report license data
        /// </summary>
        private static void ReportLicenseData()
        {
            Trace.Tracing.Default.EnterThread(Level.Message, "MetaServices::License:ReportLicenseData");

            // Counts passes down to an upload. Starting at 2, the first ready pass only logs and
            // the second one uploads. After that the counter is set to 60, so with the one-minute
            // wait, later uploads are roughly an hour apart.
            int SubCount = 2;

            // Set culture
            Thread.CurrentThread.CurrentCulture = Globals.Culture;
            Thread.CurrentThread.CurrentUICulture = Globals.Culture;

            do
            {
                // Until that library is ready, each pass only sleeps and logs. This adds one
                // second to the minute wait and does not touch the counter.
                if (!CDSInfo.IsInitialized)
                {
                    Trace.Tracing.Default.LogMessage("MetaServices::License:ReportLicenseData:Velvodex lib manager not initialized, waiting...");
                    Thread.Sleep(1000);
                }
                else
                {
                    try
                    {
                        // The figures are gathered on every ready pass, even when no upload
                        // follows, so they also appear in the trace each minute.
                        var LicenseData = new Dictionary<string, object>
                        {
                            {"Product", Application.ProductName},
                            {"InstallationID", Globals.InstallationID},
                            {"ServerName", InstalledDNSServerName},
                            {"Version", MetaServicesVersion.Version.ToString()},
                            {"VersionLabel", MetaServicesVersion.VersionLabel},
                            {"LicenseKey", BaseLicensedKey},
                            {"SerialNumber", SerialNumber},
                            {"NumberOfSmartSearchUsers", ((ListEx<string>)GroupInfo.GetGroupProperty(GroupInfo.SmartSearch.Key, "MemberIDs", new ListEx<string>(), true)).Count},
                            {"NumberOfVelvodexUsers", UserInfo.GetUsers(true).Rows.Cast<DataRow>().Count(Entry => !(bool)Entry["IsLocked"])},
                        };

                        Trace.Tracing.Default.LogDictionary(Level.Message, "MetaServices::License:ReportLicenseData:License data", LicenseData);

                        // The counter is decremented only after the dictionary has been built, so
                        // a pass that fails earlier does not count toward the next upload.
                        SubCount--;

                        if (SubCount == 0)
                        {
                            // The data is serialized to JSON through the project's extension and
                            // sent as a UTF-8 request body.
                            var Data = LicenseData.ToJSON("", false, false, false, true);
                            Trace.Tracing.Default.LogSource(Level.Message, "MetaServices::License:ReportLicenseData:Uploading license data", Data, SourceId.JavaScript);

                            try
                            {
                                var Request = WebRequest.Create(Globals.LicenseServerRoot + "/MetaServices.aspx?ID=" + Globals.InstallationID + "&Version=" + Uri.EscapeDataString(MetaServicesVersion.VersionLabel));
                                var bytes   = Encoding.UTF8.GetBytes(Data);
                                Request.Method  = "POST";
                                Request.Timeout = 5000; // 5 seconds
                                Request.ContentLength = bytes.Length;
                                Request.GetRequestStream().Write(bytes, 0, bytes.Length);
                                Trace.Tracing.Default.LogObject(Level.Verbose, "MetaServices::License:ReportLicenseData:Request", Request);

                                var Response = Request.GetResponse();
                                Trace.Tracing.Default.LogObject(Level.Verbose, "MetaServices::License:ReportLicenseData:Response", Response);
                                Response.Dispose();
                                // ERR:00014 reflects only the most recent upload attempt: success
                                // clears it and any failure sets it.
                                ErrorInfo.RemoveError("ERR:00014");
                            }
                            catch (Exception ex)
                            {
                                Trace.Tracing.Default.LogException("MetaServices::License:ReportLicenseData", ex);
                                ErrorInfo.AddError("ERR:00014");
                            }
                        }


                        // Resets the counter after an upload, whether it succeeded or not. A
                        // failed upload is not retried before the next 60 passes.
                        if (SubCount <= 0) SubCount = 60;
                    }
                    catch (Exception ex)
                    {
                        Trace.Tracing.Default.LogException("MetaServices::License:ReportLicenseData", ex);
                    }
                }
            } while (!Globals.ReportLicenseDataThreadEvent.WaitOrExit(60 * 1000)); // once per minute

            Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::License:ReportLicenseData");
        }

        /// <summary>
        ///     Disposes the watchers
        /// </summary>
        public static void Dispose()
        {
            Trace.Tracing.Default.EnterMethod(Level.Verbose, "MetaServices::License:Destructor");
            try
            {
                Trace.Tracing.Default.LogMessage("MetaServices::License:Destructor:Removing license file watchers");
                // The null check makes repeat calls harmless. Neither background thread is stopped
                // here.
                if (LicenseFileWatcher != null)
                {
                    LicenseFileWatcher.Dispose();
                    // Once the field is null, the watcher no longer raises events, so later
                    // license file changes are ignored.
                    LicenseFileWatcher = null;
                }
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::License:Destructor", ex);
            }
            Trace.Tracing.Default.LeaveMethod(Level.Verbose, "MetaServices::License:Destructor");
        }

        /// <summary>
        ///     Contacts
        /// </summary>
        public static class LicensedCustomer
        {
            /// <summary>
            /// Unlike the members below, this is a plain field rather than an auto-property.
            /// </summary>
            public static string CompanyName;

            public static string ContactName { get; set; }

            public static string ContactTitle { get; set; }

            public static string EmailAddress { get; set; }

            public static string StreetAddress { get; set; }

            public static string ZIPCode { get; set; }

            public static string City { get; set; }

            public static string State { get; set; }

            public static string CompanyPhone { get; set; }

            public static string TotalEmployees { get; set; }

            public static string DealerID { get; set; }

            public static string DealerCompanyName { get; set; }

            public static string DealerContactName { get; set; }

            public static string DealerEmailAddress { get; set; }

            public static string DealerStreetAddress { get; set; }

            public static string DealerZIPCode { get; set; }

            public static string DealerCity { get; set; }

            public static string DealerState { get; set; }

            public static string ResellerPhone { get; set; }
        }
    }
}
