/*
 * Sets up six SmartInspect logging channels (services, web server, scripting, GUI, exceptions,
 * watchdog), each with its own inspector and session, and keeps them in step with a registry key
 * under HKLM. The static constructor builds the inspectors and wires the timestamp filter and
 * log-entry forwarding. Init then starts a background thread that rereads the registry every two
 * seconds and reapplies levels and pipe and file connections. Once that thread's first pass has
 * finished, Init starts a second thread that about every 45 seconds deletes old trace files and
 * zips rotated .sil files into per-channel subfolders. TracingPath and the level and flag fields
 * are written by the configuration thread and read by the cleanup thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using Gurock.SmartInspect;

using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

using Microsoft.Win32;

using SharedExtensions;

namespace Trace
{
    public static class Tracing
    {
        #region Variables

        #region Public
        public static Session Services;
        public static Session WebServer;
        public static Session Scripting;
        public static Session GUI;
        private static Session Exceptions;
        public static Session WatchDog;
        /// <summary>
        /// Alias for this class's own messages; the static constructor points it at the Services
        /// session, and Dispose does not clear it.
        /// </summary>
        public static Session Default;
        /// <summary>
        /// Prepended to every title this class logs. Inspector_LogEntry also matches titles against
        /// this prefix plus "WatchDog", so changing it changes which entries are copied to the
        /// WatchDog session.
        /// </summary>
        public static string DefaultPrefix    = "MetaServices::";
        #endregion

        #region Private
        private static readonly Thread CheckTracingThread;
        private static readonly Thread FileCleanupThread;

        /// <summary>
        /// Manual-reset event that is set at the end of every configuration pass. Init waits on it
        /// so the cleanup thread starts only after TracingPath and TracingHistory have had one
        /// chance to be read.
        /// </summary>
        private static readonly ManualResetEvent CheckTracingFinishedThreadEvent;

        private static readonly SmartInspect InspectorServices;
        private static readonly SmartInspect InspectorWebServer;
        private static readonly SmartInspect InspectorScripting;
        private static readonly SmartInspect InspectorGUI;
        private static readonly SmartInspect InspectorExceptions;
        private static readonly SmartInspect InspectorWatchDog;

        /// <summary>
        /// Registry levels, mapped to SmartInspect levels by ConfigureInspector; they stay 0, which
        /// disables an inspector, until the registry has been read successfully.
        /// </summary>
        private static int TracingServices;
        private static int TracingWebServer;
        private static int TracingScripting;
        private static int TracingWatchDog;
        /// <summary>
        /// Age in hours after which FileCleanup deletes a trace file; the registry default is 48.
        /// </summary>
        private static int TracingHistory;
        private static bool TracingPipe;
        private static bool TracingFile;

        public static bool Locks                   = false;
        public static bool TracingClearConsole     = false;

        /// <summary>
        /// May be replaced from the LogPath value by the configuration thread and is scanned by the
        /// cleanup thread.
        /// </summary>
        private static string TracingPath          = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Traces");
        /// <summary>
        /// Cleared lets the full ClearAll run only on the first pass; TracingLastLogClearing times
        /// the partial clears every 300 seconds after that.
        /// </summary>
        private static DateTime TracingLastLogClearing;
        private static bool Cleared;
        #endregion

        #endregion

        /// <summary>
        /// Each channel gets its own SmartInspect instance, so connections, level and enabling can
        /// differ per channel. All start at the Control default level with high clock resolution
        /// and are configured later by ConfigureInspector.
        /// </summary>
        static Tracing()
        {
            CheckTracingThread              = new Thread(CheckTracing) { IsBackground = true, Priority = ThreadPriority.Lowest };
            FileCleanupThread               = new Thread(FileCleanup) { IsBackground = true, Priority = ThreadPriority.Lowest };
            CheckTracingFinishedThreadEvent = new ManualResetEvent(false);

            InspectorServices               = new SmartInspect(Application.ProductName) { DefaultLevel = Level.Control, Resolution = ClockResolution.High };
            InspectorWebServer              = new SmartInspect(Application.ProductName) { DefaultLevel = Level.Control, Resolution = ClockResolution.High };
            InspectorScripting              = new SmartInspect(Application.ProductName) { DefaultLevel = Level.Control, Resolution = ClockResolution.High };
            InspectorGUI                    = new SmartInspect(Application.ProductName) { DefaultLevel = Level.Control, Resolution = ClockResolution.High };
            InspectorExceptions             = new SmartInspect(Application.ProductName) { DefaultLevel = Level.Control, Resolution = ClockResolution.High };
            InspectorWatchDog               = new SmartInspect(Application.ProductName) { DefaultLevel = Level.Control, Resolution = ClockResolution.High };

            Services                        = InspectorServices.AddSession("Services");
            WebServer                       = InspectorWebServer.AddSession("WebServer");
            Scripting                       = InspectorScripting.AddSession("Scripting");
            Exceptions                      = InspectorExceptions.AddSession("Exceptions");
            WatchDog                        = InspectorWatchDog.AddSession("WatchDog");
            GUI                             = InspectorGUI.AddSession("GUI");
            Default                         = Services;

            // Only the Services and Scripting inspectors forward entries to Exceptions and
            // WatchDog. The timestamp filter is attached to four inspectors; GUI and Exceptions
            // keep their own timestamps.
            InspectorServices.LogEntry  += Inspector_LogEntry;
            InspectorServices.Filter    += Inspector_Filter;

            InspectorScripting.LogEntry += Inspector_LogEntry;
            InspectorScripting.Filter   += Inspector_Filter;

            InspectorWebServer.Filter   += Inspector_Filter;

            InspectorWatchDog.Filter    += Inspector_Filter;

            AppDomain.CurrentDomain.UnhandledException += Services.UnhandledExceptionHandler;
        }

        /// <summary>
        /// Call once only: a second call throws, because Thread.Start cannot restart a thread.
        /// WaitOne returns after the first configuration pass whether that pass succeeded or ended
        /// in a catch block, since the event is set unconditionally.
        /// </summary>
        public static void Init()
        {
            CheckTracingThread.Start();
            CheckTracingFinishedThreadEvent.WaitOne();
            FileCleanupThread.Start();
        }

        /// <summary>
        /// Repeats a pass while SleepOrExit(2000) returns false. Each pass first reloads the
        /// settings and then applies them, in two separately guarded steps, so a registry failure
        /// still leads to the inspectors being configured from the last read values, or from zeros.
        /// </summary>
        private static void CheckTracing()
        {
            do
            {
                try
                {
                    // Tries a writable key first, then falls back; without write access the writable
                    // opens throw. The SetValue calls below need write access, so a key that opens
                    // read-only ends in the catch block. Both keys are closed after each pass.
                    using RegistryKey MachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    RegistryKey WritableKey = null;
                    try
                    {
                        WritableKey = MachineKey.CreateSubKey(@"SOFTWARE\valdaNo\MetaServices for VelvodexWare\Tracing") ??
                                      MachineKey.OpenSubKey(@"SOFTWARE\valdaNo\MetaServices for VelvodexWare\Tracing", true);
                    }
                    catch (Exception ex) when (ex is UnauthorizedAccessException || ex is System.Security.SecurityException) { }
                    using RegistryKey TracingKey = WritableKey ?? MachineKey.OpenSubKey(@"SOFTWARE\valdaNo\MetaServices for VelvodexWare\Tracing");

                    // A null key (missing and not creatable) leaves every field unchanged for this
                    // pass.
                    if (TracingKey != null)
                    {
                        TracingPath = TracingKey.GetValue("LogPath", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Traces")).ToString();
                        Directory.CreateDirectory(TracingPath);
                        Directory.CreateDirectory(System.IO.Path.Combine(TracingPath, "Services"));
                        Directory.CreateDirectory(System.IO.Path.Combine(TracingPath, "WebServer"));
                        Directory.CreateDirectory(System.IO.Path.Combine(TracingPath, "Scripting"));
                        Directory.CreateDirectory(System.IO.Path.Combine(TracingPath, "Exceptions"));
                        Directory.CreateDirectory(System.IO.Path.Combine(TracingPath, "Watchdog"));
                        Directory.CreateDirectory(System.IO.Path.Combine(TracingPath, "GUI"));

                        // Falls back to the Traces folder beside the executable if the configured
                        // path still does not exist.
                        if (!Directory.Exists(TracingPath))
                        {
                            TracingPath     = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Traces");
                        }

                        // TryParse stores 0 when a value is not numeric. For example, a Services
                        // value of "abc" yields 0, which is written back below and disables the
                        // Services inspector.
                        int.TryParse(TracingKey.GetValue("Services",     "4").ToString(),   out TracingServices);
                        int.TryParse(TracingKey.GetValue("WebServer",    "2").ToString(),   out TracingWebServer);
                        int.TryParse(TracingKey.GetValue("Scripting",    "4").ToString(),   out TracingScripting);
                        int.TryParse(TracingKey.GetValue("WatchDog",     "4").ToString(),   out TracingWatchDog);
                        int.TryParse(TracingKey.GetValue("LogHistory",  "48").ToString(),   out TracingHistory);

                        // Flags compare the value's string form with "1"; a DWord of 1 converts to
                        // "1".
                        TracingFile             = TracingKey.GetValue("LogFile",  "1").ToString()     == "1";
                        TracingPipe             = TracingKey.GetValue("LogPipe",  "0").ToString()     == "1";
                        TracingClearConsole     = TracingKey.GetValue("ClearConsole", "1").ToString() == "1";

                        Locks = TracingKey.GetValue("Locks", "0").ToString() == "1";

                        // Writing every value back creates missing entries with their defaults.
                        // Bools stored as DWord become 1 or 0, which matches the "1" checks above
                        // on the next pass.
                        TracingKey.SetValue("Services",     TracingServices,    RegistryValueKind.DWord);
                        TracingKey.SetValue("WebServer",    TracingWebServer,   RegistryValueKind.DWord);
                        TracingKey.SetValue("Scripting",    TracingScripting,   RegistryValueKind.DWord);
                        TracingKey.SetValue("WatchDog",     TracingWatchDog,    RegistryValueKind.DWord);
                        TracingKey.SetValue("LogHistory",   TracingHistory,     RegistryValueKind.DWord);
                        TracingKey.SetValue("LogPipe",      TracingPipe,        RegistryValueKind.DWord);
                        TracingKey.SetValue("LogFile",      TracingFile,        RegistryValueKind.DWord);
                        TracingKey.SetValue("LogPath",      TracingPath,        RegistryValueKind.String);
                        TracingKey.SetValue("Locks",        Locks,              RegistryValueKind.DWord);
                    }
                }
                catch (Exception ex)
                {
                    // Reports through the global SiAuto instance over a reconnecting pipe, not
                    // through this class's sessions, and also writes a warning to the Windows
                    // event log under the product name.
                    SiAuto.Si.Connections = "pipe(reconnect=true, reconnect.interval=10)";
                    SiAuto.Main.LogException(DefaultPrefix + "Tracing:CheckTracing", ex);
                    EventLog.WriteEntry(Application.ProductName, ex.RemoveExceptionPath(), EventLogEntryType.Warning);
                }

                try
                {
                    // Services, WebServer and Scripting use their registry levels, while WatchDog,
                    // Exceptions and GUI always run at level 6 (Debug). GUI always gets a pipe. If
                    // the registry could not be read on the first pass, the int fields are 0 and
                    // the first three inspectors are disabled.
                    ConfigureInspector(InspectorServices,    Services,    TracingServices,    "WelteNix.sil",  TracingPipe, TracingFile);
                    ConfigureInspector(InspectorWebServer,   WebServer,   TracingWebServer,   "VelvodexMetaWebServer.sil", TracingPipe, TracingFile);
                    ConfigureInspector(InspectorScripting,   Scripting,   TracingScripting,   "VelvodexMetaScripting.sil", TracingPipe, TracingFile);
                    ConfigureInspector(InspectorWatchDog,    WatchDog,    6,                    "VelvodexMetaWatchdog.sil",  TracingPipe, TracingFile);
                    ConfigureInspector(InspectorExceptions,  Exceptions,  6, "VelvodexMetaExceptions.sil", false,     TracingFile);
                    ConfigureInspector(InspectorGUI,         GUI,         6,              "VelvodexMetaGUI.sil", true, TracingFile);

                    // Only on the first pass with clearing on: clears the whole console for three
                    // sessions and opens the process flow.
                    if (TracingClearConsole && !Cleared)
                    {
                        Default.ClearAll();
                        WebServer.ClearAll();
                        Scripting.ClearAll();

                        Default.EnterProcess(Level.Message, Application.ProductName);
                        TracingLastLogClearing = DateTime.Now;

                        Cleared = true;
                    }
                    else if (TracingClearConsole && DateTime.Now.Subtract(TracingLastLogClearing).TotalSeconds > 300)
                    {
                        Default.ClearLog();
                        Default.ClearProcessFlow();

                        WebServer.ClearLog();
                        WebServer.ClearProcessFlow(); 

                        Default.EnterProcess(Level.Message, Application.ProductName);

                        TracingLastLogClearing = DateTime.Now;
                    }
                }
                catch (Exception ex)
                {
                    SiAuto.Si.Connections = "pipe(reconnect=true, reconnect.interval=10)";
                    SiAuto.Main.LogException(DefaultPrefix + "Tracing:CheckTracing", ex);
                    EventLog.WriteEntry(Application.ProductName, ex.RemoveExceptionPath(), EventLogEntryType.Warning);
                }

                // Set on every pass, but only the first Set matters: it releases Init.
                CheckTracingFinishedThreadEvent.Set();
            } while (!Thread.CurrentThread.SleepOrExit(2000));
        }

        /// <summary>
        /// Maps the registry level to a SmartInspect level, builds the connections string, and
        /// applies the level and enabled state; called for all six inspectors on every pass.
        /// </summary>
        private static void ConfigureInspector(SmartInspect Inspector, Session Session, int LogLevel, string LogFile, bool PipeLogging, bool FileLogging)
        {
            Level SiLogLevel;

            // Levels 0, 1 and 2 map to Error, 3 to Warning, 4 to Message, 5 to Verbose and 6 to
            // Debug, and any other value to Message. For example, the WebServer default of 2 gives
            // Error and the Services default of 4 gives Message.
            switch (LogLevel)
            {
                case 0:
                {
                    SiLogLevel = Level.Error;
                }
                break;

                case 1:
                {
                    SiLogLevel = Level.Error;
                }
                break;

                case 2:
                {
                    SiLogLevel = Level.Error;
                }
                break;

                case 3:
                {
                    SiLogLevel = Level.Warning;
                }
                break;

                case 4:
                {
                    SiLogLevel = Level.Message;
                }
                break;

                case 5:
                {
                    SiLogLevel = Level.Verbose;
                }
                break;

                case 6:
                {
                    SiLogLevel = Level.Debug;
                }
                break;

                default:
                {
                    SiLogLevel = Level.Message;
                }
                break;
            }

            var ConnectionsFragments = new List<string>();
            // The Exceptions inspector gets both a pipe and a file connection regardless of the
            // flags passed in.
            if (PipeLogging || Inspector == InspectorExceptions)
            {
                ConnectionsFragments.Add("pipe(reconnect=true, reconnect.interval=10)");
            }
            if (FileLogging || Inspector == InspectorExceptions)
            {
                // The file sink writes into the root of TracingPath with a 50 MB maxsize.
                // FileCleanup later looks there for files named with this base name followed by a
                // hyphen and ending in .sil.
                ConnectionsFragments.Add("file(filename=\"" + Path.Combine(TracingPath, LogFile) + "\", maxsize=50MB, maxparts=0, append=false)");
            }

            // With neither pipe nor file the string is empty, leaving the inspector without a
            // connection.
            var ConnectionsString = string.Join(",", ConnectionsFragments.ToArray());
            // Compared first so that an unchanged configuration is not reassigned on every
            // two-second pass.
            if (Inspector.Connections != ConnectionsString)
            {
                Inspector.Connections = ConnectionsString;
            }

            if (Session.Level != SiLogLevel)
            {
                Session.Level   = SiLogLevel;
            }

            // Level 0 is the only value that disables the inspector; 1 and 2 still log at Error.
            Inspector.Enabled   = (LogLevel == 0) ? false : true;
        }

        /// <summary>
        /// Restamps log entries and process-flow packets with HiResDateTime.Now; other packet types
        /// keep their timestamps.
        /// </summary>
        private static void Inspector_Filter(object Sender, FilterEventArgs e)
        {
            if (e.Packet is LogEntry E)
            {
                E.Timestamp = HiResDateTime.Now;
            }
            else if (e.Packet is ProcessFlow PF)
            {
                PF.Timestamp = HiResDateTime.Now;
            }
        }

        /// <summary>
        /// Copies entries from the Services and Scripting inspectors. Errors go to the Exceptions
        /// session at Message level, and entries whose title starts with the prefix plus "WatchDog"
        /// go to WatchDog at their own level; one entry can take both paths.
        /// </summary>
        private static void Inspector_LogEntry(object sender, LogEntryEventArgs e)
        {
            // Any failure, such as a null title or a session already nulled by Dispose, is
            // swallowed, so nothing is thrown back into the logging call.
            try
            {
                if (e.LogEntry.LogEntryType == LogEntryType.Error)
                {
                    Exceptions.SendCustomLogEntry(Level.Message, e.LogEntry.Title, e.LogEntry.LogEntryType, e.LogEntry.ViewerId, e.LogEntry.Data);
                }

                if (e.LogEntry.Title.StartsWith(DefaultPrefix + "WatchDog"))
                {
                    WatchDog.SendCustomLogEntry(e.LogEntry.Level, e.LogEntry.Title, e.LogEntry.LogEntryType, e.LogEntry.ViewerId, e.LogEntry.Data);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs on the background thread: each round deletes expired files, then zips all but the
        /// newest .sil file of each channel and deletes the zipped originals.
        /// </summary>
        private static void FileCleanup()
        {
            Default.EnterThread(Level.Message, DefaultPrefix + "Tracing:FileCleanup");

            do
            {
                try
                {
                    // Waits 45 seconds before each round and returns if SleepOrExit reports true,
                    // so the first cleanup comes 45 seconds after start.
                    if (Thread.CurrentThread.SleepOrExit(45000))
                    {
                        return;
                    }

                    // Searches all subfolders, so archives and live logs alike fall under the age
                    // limit. With LogHistory 48, a file created 49 hours ago is deleted and one
                    // created 47 hours ago is kept. A failure on one file is logged and the scan
                    // continues.
                    foreach (var Entry in new DirectoryInfo(TracingPath).GetFiles("*.*", SearchOption.AllDirectories))
                    {
                        try
                        {
                            if (Entry.CreationTimeUtc.AddHours(TracingHistory) > DateTime.UtcNow)
                            {
                                continue;
                            }

                            Default.LogString(Level.Message, DefaultPrefix + "Tracing:FileCleanup:Deleting compressed file", Entry.Name);
                            Entry.Delete();
                        }
                        catch (Exception ex)
                        {
                            Default.LogException(DefaultPrefix + "Tracing:FileCleanup", ex);
                        }
                    }

                    // A CompressionDisabled value of 1 skips compression this round; continue goes
                    // to the loop condition and then back to the 45-second wait.
                    if ((int)(Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare\Tracing", "CompressionDisabled", 0) ?? 0) == 1)
                    {
                        continue;
                    }

                    Default.LogMessage(DefaultPrefix + "Tracing:FileCleanup:Compressing log files");

                    // Maps each .sil base name to the subfolder its archives go into; keys match
                    // case-insensitively.
                    var LogFileSeeds = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                    {
                        { "WelteNix",  "Services" },
                        { "VelvodexMetaWebServer", "WebServer" },
                        { "VelvodexMetaScripting", "Scripting" },
                        { "VelvodexMetaExceptions","Exceptions" },
                        { "VelvodexMetaWatchdog",  "Watchdog" },
                        { "VelvodexMetaGUI",  "GUI" }
                    };

                    foreach (var LogFileSeed in LogFileSeeds)
                    {
                        try
                        {
                            // Only the top level of TracingPath is searched, oldest first. The
                            // newest file is never zipped, so at least two files are needed.
                            var Files = new DirectoryInfo(TracingPath).GetFiles(LogFileSeed.Key + "-*.sil").OrderBy(Entry => Entry.CreationTime).ToList();
                            if (Files.Count <= 1)
                            {
                                continue;
                            }

                            // The archive is named after the base name and the oldest file's local
                            // creation time, for example WelteNix-yyyyMMdd-HHmmss.zip in the
                            // Services subfolder.
                            var ArchiveFile = Path.Combine(TracingPath, LogFileSeed.Value, string.Format("{0}-{1:yyyyMMdd-HHmmss}.zip", LogFileSeed.Key, Files.First().CreationTime));

                            Default.LogCollection(Level.Message, DefaultPrefix + "Tracing:FileCleanup:Log files (" + LogFileSeed.Key + ")", Files);
                            Default.LogString(Level.Verbose, DefaultPrefix + "Tracing:FileCleanup:Destination file", ArchiveFile);

                            // FastZip filter: the + part includes files matching the base-name
                            // pattern, and the - part excludes the newest file by its escaped
                            // name.
                            var RegularExpressionFilter = @"+" + LogFileSeed.Key + @"-.*\.sil$;-" + Regex.Escape(Files.Last().Name);
                            Default.LogString(Level.Verbose, DefaultPrefix + "Tracing:FileCleanup:Regular expression filter", RegularExpressionFilter);

                            FastZipEvents          Eventos       = new FastZipEvents();
                            Eventos.ProcessFile   += ProcessFile;
                            Eventos.FileFailure   += FileFailure;
                            FastZip                Compression   = new FastZip(Eventos) { UseZip64 = UseZip64.Off };
                            // Non-recursive, so the subfolders and the archives in them are not
                            // zipped again.
                            Compression.CreateZip(ArchiveFile, TracingPath, false, RegularExpressionFilter);

                            // After the newest entry is dropped, the rest are deleted. A file that
                            // cannot be deleted is silently kept. With three matching files, two
                            // are zipped and deleted and the newest stays.
                            Files.Remove(Files.Last());

                            foreach (var File in Files)
                            {
                                try
                                {
                                    File.Delete();
                                }
                                catch
                                {

                                }
                            }

                            // An archive of 1024 bytes or less is removed, since it holds little
                            // or no data.
                            if (System.IO.File.Exists(ArchiveFile) && (new FileInfo(ArchiveFile).Length <= 1024))
                            {
                                try
                                {
                                    System.IO.File.Delete(ArchiveFile);
                                }
                                catch
                                {

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Default.LogException(DefaultPrefix + "Tracing:FileCleanup", ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Default.LogException(DefaultPrefix + "Tracing:FileCleanup", ex);
                }
            }
            while (!Thread.CurrentThread.SleepOrExit(0));

            Default.LeaveThread(Level.Message, DefaultPrefix + "Tracing:FileCleanup");
        }

        /// <summary>
        /// Logs each file failure that FastZip reports, through Default.
        /// </summary>
        private static void FileFailure(object Sender, ScanFailureEventArgs FailureEventArgs)
        {
            Default.LogException(DefaultPrefix + "Tracing:FileCleanup", FailureEventArgs.Exception);
        }

        /// <summary>
        /// Logs at Verbose level each file name FastZip processes.
        /// </summary>
        private static void ProcessFile(object Sender, ScanEventArgs Args)
        {
            Default.LogString(Level.Verbose, DefaultPrefix + "Tracing:FileCleanup:Zipping file", Args.Name);
        }

        /// <summary>
        /// Leaves the process flow entered by CheckTracing, then nulls the public sessions and
        /// disposes each inspector, swallowing any errors. Default still refers to the Services
        /// session afterwards, and calls on the nulled fields throw NullReferenceException.
        /// </summary>
        public static void Dispose()
        {
            Default.LeaveProcess(Level.Message, Application.ProductName);
            try
            {
                Services        = null;
                WebServer       = null;
                Scripting       = null;
                GUI             = null;
                Exceptions      = null;
                WatchDog        = null;

                InspectorServices?.Dispose();
                InspectorWebServer?.Dispose();
                InspectorScripting?.Dispose();
                InspectorGUI?.Dispose();
                InspectorExceptions?.Dispose();
                InspectorWatchDog?.Dispose();
            }
            catch
            {

            }
        }
    }
}
