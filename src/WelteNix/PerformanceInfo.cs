/*
 * Publishes two custom request-count counters and samples CPU, memory, handle and thread counters
 * for a fixed set of processes, writing the results to trace logs, watch values and static
 * snapshot fields. Init optionally recreates the counter category, opens writable handles to the
 * two custom counters and starts one background thread. That thread runs UpdatePerformanceCounters
 * every five seconds: it copies the two shared long totals into the custom counters, then builds
 * one table row per watched process from cached counter lists. The row for the "WelteNix" process
 * also fills the public snapshot fields and can end the current process. Dispose closes the custom
 * counters and removes their category, but leaves the thread running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using Gurock.SmartInspect;
using SharedExtensions;

namespace WelteNix
{
    public static class PerformanceInfo
    {
        #region Fields

        /// <summary>
        /// Writable handle to the "_Total" instance of the request counter; stays null when
        /// counters are disabled or opening fails, and the update loop then skips it.
        /// </summary>
        public static PerformanceCounter PerfCounterWebRequestsPerSecondCount;
        public static PerformanceCounter PerfCounterCachedWebRequestsPerSecondCount;
        /// <summary>
        /// Running total read with Interlocked.Read before it is copied into the matching counter,
        /// so the 64-bit read cannot be torn in a 32-bit process.
        /// </summary>
        public static long PerfCounterAllWebRequestsPerSecondCount;
        public static long PerfCounterAllCachedWebRequestsPerSecondCount;
        /// <summary>
        /// Snapshot fields below hold the formatted values of the "WelteNix" row from the latest
        /// pass; they keep their default values until that process has been sampled at least once.
        /// </summary>
        public static string CPU;
        public static string MemoryWorkingSet;
        public static string MemoryPrivate;
        public static string MemoryVirtual;
        public static float Handles;
        public static float Threads;
        public static string MemoryNet;
        public static string MemoryGen0;
        public static string MemoryGen1;
        public static string MemoryGen2;
        public static float ThreadsNet;

        /// <summary>
        /// A single static thread can only be started once, which is why Init checks its state
        /// before starting it; IsBackground keeps it from holding the process open at exit.
        /// </summary>
        private static readonly Thread UpdatePerformanceCountersThread =
            new Thread(UpdatePerformanceCounters) { IsBackground = true };

        #endregion

        #region Public methods

        /// <summary>
        /// Must run before the update loop can publish request counts, because it creates the
        /// counter handles that loop writes to.
        /// </summary>
        public static void Init()
        {
            Trace.Tracing.Default.EnterThread(Level.Message, "MetaServices::PerformanceInfo:Init");
            try
            {
                // A null result from the lookup becomes 0 (counters enabled); a stored value that
                // is not an int makes the cast throw, and the outer catch then skips starting the
                // thread.
                int performanceCountersDisabled =
                    (int)(Registry32.GetValue(
                        @"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare",
                        "PerformanceCountersDisabled", 0) ?? 0);

                // When disabled, the counter handles stay null but the sampling thread is still
                // started below.
                if (performanceCountersDisabled == 0)
                {
                    Trace.Tracing.Default.LogMessage(
                        "MetaServices::PerformanceInfo:Init:Create performance counters");
                    try
                    {
                        // Deleting and recreating the category each start makes its counter set
                        // match exactly the two definitions built here.
                        if (PerformanceCounterCategory.Exists("valdaNo MetaServices"))
                            PerformanceCounterCategory.Delete("valdaNo MetaServices");
                        CounterCreationDataCollection counters = new CounterCreationDataCollection();
                        // NumberOfItems32 shows the raw value as it is, so the displayed number is
                        // exactly what the update loop copies from the shared long totals.
                        CounterCreationData numberOfWebRequestsPerSecondCounter = new CounterCreationData(
                            "Number of web requests per second", "",
                            PerformanceCounterType.NumberOfItems32);
                        CounterCreationData numberOfCachedWebRequestsPerSecondCounter = new CounterCreationData(
                            "Number of cached web requests per second", "",
                            PerformanceCounterType.NumberOfItems32);
                        counters.Add(numberOfWebRequestsPerSecondCounter);
                        counters.Add(numberOfCachedWebRequestsPerSecondCounter);
                        // MultiInstance lets the handles below use the "_Total" instance name.
                        PerformanceCounterCategory.Create("valdaNo MetaServices", "",
                            PerformanceCounterCategoryType.MultiInstance,
                            counters);
                    }
                    catch (Exception e)
                    {
                        // A failure here is only logged; opening the counters is still tried, so
                        // it works if the category was left over from an earlier run.
                        Trace.Tracing.Default.LogException(
                            "MetaServices::PerformanceInfo:Init:Error creating performance counters", e);
                    }

                    // Get adress of those counters
                    try
                    {
                        // readOnly is false so that RawValue can be assigned in the update loop.
                        PerfCounterWebRequestsPerSecondCount = new PerformanceCounter("valdaNo MetaServices",
                            "Number of web requests per second", "_Total", false);
                        Trace.Tracing.Default.LogObject(Level.Message,
                            "MetaServices::PerformanceInfo:Init:Number of web requests per second",
                            PerfCounterWebRequestsPerSecondCount);
                        PerfCounterCachedWebRequestsPerSecondCount = new PerformanceCounter("valdaNo MetaServices",
                            "Number of cached web requests per second", "_Total", false);
                        Trace.Tracing.Default.LogObject(Level.Message,
                            "MetaServices::PerformanceInfo:Init:Number of cached web requests per second",
                            PerfCounterCachedWebRequestsPerSecondCount);
                    }
                    catch (Exception e)
                    {
                        Trace.Tracing.Default.LogException(
                            "MetaServices::PerformanceInfo:Init:Error creating reference to performance counters", e);
                    }
                }

                try
                {
                    // A second call to Init finds the thread already started; starting it again
                    // would throw ThreadStateException.
                    if (UpdatePerformanceCountersThread.ThreadState.HasFlag(System.Threading.ThreadState.Unstarted))
                        UpdatePerformanceCountersThread.Start();
                }
                catch (Exception e)
                {
                    Trace.Tracing.Default.LogException("MetaServices::MetaServices::PerformanceInfo:Init",
                        e);
                }
            }
            catch (Exception e)
            {
                Trace.Tracing.Default.LogException(
                    "MetaServices::PerformanceInfo:Init:Error creating reference to performance counters", e);
            }

            Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::PerformanceInfo:Init");
        }

        /// <summary>
        /// Runs as the thread body: each pass publishes the request totals, samples the process
        /// counters, logs a table, then waits 5000 ms and stops once SleepOrExit returns true. Each
        /// stage has its own try block, so a failure in one stage still lets the later stages and
        /// later passes run.
        /// </summary>
        public static void UpdatePerformanceCounters()
        {
            Trace.Tracing.WatchDog.EnterThread(Level.Message, "MetaServices::PerformanceInfo:UpdatePerformanceCounters");
            Dictionary<string, bool> watchMap = null;
            // Cache of counter lists per process name, kept across passes so rate counters keep
            // their previous sample; lookups ignore case.
            Dictionary<string, List<PerformanceCounter>> performanceCounter =
                new Dictionary<string, List<PerformanceCounter>>(StringComparer.OrdinalIgnoreCase);
            do
            {
                try
                {
                    Trace.Tracing.WatchDog.LogMessage(
                        "MetaServices::PerformanceInfo:UpdatePerformanceCounters:Updating metaservices performance counters");
                    if (PerfCounterWebRequestsPerSecondCount != null)
                    {
                        // The instance name is set again on every pass before writing.
                        PerfCounterWebRequestsPerSecondCount.InstanceName = "_Total";
                        PerfCounterWebRequestsPerSecondCount.RawValue =
                            Interlocked.Read(ref PerfCounterAllWebRequestsPerSecondCount);
                    }

                    if (PerfCounterCachedWebRequestsPerSecondCount != null)
                    {
                        PerfCounterCachedWebRequestsPerSecondCount.InstanceName = "_Total";
                        PerfCounterCachedWebRequestsPerSecondCount.RawValue =
                            Interlocked.Read(ref PerfCounterAllCachedWebRequestsPerSecondCount);
                    }

                    // Reads back the value just written, so the log shows what the counter now
                    // reports.
                    if (PerfCounterWebRequestsPerSecondCount != null)
                        Trace.Tracing.WatchDog.LogLong(Level.Verbose,
                            "MetaServices::PerformanceInfo:UpdatePerformanceCounters:Number of web requests per second",
                            PerfCounterWebRequestsPerSecondCount.RawValue);
                    if (PerfCounterCachedWebRequestsPerSecondCount != null)
                        Trace.Tracing.WatchDog.LogLong(Level.Verbose,
                            "MetaServices::PerformanceInfo:UpdatePerformanceCounters:Number of cached web requests per second",
                            PerfCounterCachedWebRequestsPerSecondCount.RawValue);
                    Trace.Tracing.WatchDog.WatchLong(Level.Message, "Web requests per second",
                        PerfCounterAllWebRequestsPerSecondCount);
                    Trace.Tracing.WatchDog.WatchLong(Level.Message, "Cached web requests per second",
                        PerfCounterAllCachedWebRequestsPerSecondCount);
                }
                catch (Exception e)
                {
                    Trace.Tracing.WatchDog.LogException("MetaServices::PerformanceInfo:UpdatePerformanceCounters", e);
                }

                try
                {
                    Trace.Tracing.WatchDog.LogMessage(
                        "MetaServices::PerformanceInfo:UpdatePerformanceCounters:Updating system performance counters");
                    // The process list is built once on the first pass and reused. A true value
                    // means the .NET memory and managed-thread counters are also collected for
                    // that process.
                    if (watchMap == null)
                    {
                        watchMap = new Dictionary<string, bool>();
                        watchMap["Total"] = false;
                        watchMap["WelteNix"] = true;
                        watchMap["IpPbxCDSService"] = true;
                        watchMap["MetaServer"] = false;
                        watchMap["IpPbxGate"] = true;
                        watchMap["IpPbxSrv"] = true;
                        watchMap["IpPbxMEM"] = true;
                        watchMap["SQLServr"] = false;
                        watchMap["ClMgr"] = true;
                    }

                    // Entries already cached are skipped, so each pass only builds counters for
                    // processes dropped earlier or never built. A process that was not running can
                    // therefore be picked up on a later pass.
                    foreach (KeyValuePair<string, bool> pair in watchMap)
                    {
                        try
                        {
                            if (performanceCounter.ContainsKey(pair.Key)) continue;
                            List<PerformanceCounter> processPerformanceCounter = new List<PerformanceCounter>();
                            // "Total" gets just one machine-wide processor counter at index 0.
                            // Every other entry gets six process counters at indexes 0 to 5, and
                            // five more at indexes 6 to 10 when its flag is true. The sampling
                            // code below depends on this layout.
                            if (pair.Key == "Total")
                                processPerformanceCounter.Add(new PerformanceCounter("Processor",
                                    "% Processor Time", "_Total"));
                            else
                            {
                                processPerformanceCounter.Add(new PerformanceCounter("Process",
                                    "% Processor Time", pair.Key));
                                processPerformanceCounter.Add(new PerformanceCounter("Process",
                                    "Working Set", pair.Key));
                                processPerformanceCounter.Add(new PerformanceCounter("Process",
                                    "Private Bytes", pair.Key));
                                processPerformanceCounter.Add(new PerformanceCounter("Process",
                                    "Virtual Bytes", pair.Key));
                                processPerformanceCounter.Add(new PerformanceCounter("Process",
                                    "Handle Count", pair.Key));
                                processPerformanceCounter.Add(new PerformanceCounter("Process",
                                    "Thread Count", pair.Key));
                                if (pair.Value) processPerformanceCounter.Add(new PerformanceCounter(".NET CLR Memory",
                                    "# Bytes in All Heaps", pair.Key));
                                if (pair.Value) processPerformanceCounter.Add(new PerformanceCounter(".NET CLR Memory",
                                    "Gen 0 Heap Size", pair.Key));
                                if (pair.Value) processPerformanceCounter.Add(new PerformanceCounter(".NET CLR Memory",
                                    "Gen 1 Heap Size", pair.Key));
                                if (pair.Value) processPerformanceCounter.Add(new PerformanceCounter(".NET CLR Memory",
                                    "Gen 2 Heap Size", pair.Key));
                                if (pair.Value) processPerformanceCounter.Add(new PerformanceCounter(".NET CLR LocksAndThreads",
                                    "# of current logical Threads", pair.Key));
                            }

                            // Stored only after every constructor in the list succeeded; if one
                            // throws, nothing is cached for that key and the next pass tries
                            // again.
                            performanceCounter[pair.Key] = processPerformanceCounter;
                        }
                        catch (Exception e)
                        {
                            Trace.Tracing.WatchDog.LogException("MetaServices::PerformanceInfo:UpdatePerformanceCounters",
                                e);
                        }
                    }

                    // A new table is built on every pass only for the log output below and is
                    // disposed after logging.
                    DataTable systemPerformance = new DataTable();
                    systemPerformance.Columns.Add("Process", typeof(string));
                    systemPerformance.Columns.Add("CPU", typeof(string));
                    systemPerformance.Columns.Add("Memory (working set)", typeof(string));
                    systemPerformance.Columns.Add("Memory (private)", typeof(string));
                    systemPerformance.Columns.Add("Memory (virtual)", typeof(string));
                    systemPerformance.Columns.Add("Handles", typeof(float));
                    systemPerformance.Columns.Add("Threads", typeof(float));
                    systemPerformance.Columns.Add("Memory (.Net heap)", typeof(string));
                    systemPerformance.Columns.Add("Memory (Gen0 heap)", typeof(string));
                    systemPerformance.Columns.Add("Memory (Gen1 heap)", typeof(string));
                    systemPerformance.Columns.Add("Memory (Gen2 heap)", typeof(string));
                    systemPerformance.Columns.Add("Threads (managed)", typeof(float));
                    List<string> notAvailable = new List<string>();
                    // ReSharper disable PossibleNullReferenceException
                    foreach (KeyValuePair<string, List<PerformanceCounter>> pair in performanceCounter)
                    {
                        try
                        {
                            DataRow row = systemPerformance.NewRow();
                            // For "% Processor Time" the first NextValue on a new counter returns
                            // 0, so a freshly cached process shows 0 % CPU on its first pass.
                            float nextCpu = pair.Value[0].NextValue();
                            // Bytes are divided by 1024 twice to give MB; for example, 268435456
                            // bytes become 256. "Total" has no counter at index 1, so it gets 0.
                            float nextMemoryWorkingSet = pair.Key != "Total"
                                ? pair.Value[1].NextValue() / 1024 / 1024
                                : 0;
                            float nextMemoryPrivate = pair.Key != "Total"
                                ? pair.Value[2].NextValue() / 1024 / 1024
                                : 0;
                            float nextMemoryVirtual = pair.Key != "Total"
                                ? pair.Value[3].NextValue() / 1024 / 1024
                                : 0;
                            float nextHandles = pair.Key != "Total"
                                ? pair.Value[4].NextValue()
                                : 0;
                            float nextThread = pair.Key != "Total"
                                ? pair.Value[5].NextValue()
                                : 0;
                            // Indexes 6 to 10 are read only when the flag is true, matching the
                            // condition under which they were added; with the flag false the list
                            // has only six entries.
                            float nextMemoryNetHeap = pair.Key != "Total" && watchMap[pair.Key]
                                ? pair.Value[6].NextValue() / 1024 / 1024
                                : 0;
                            float nextMemoryGen0Heap = pair.Key != "Total" && watchMap[pair.Key]
                                ? pair.Value[7].NextValue() / 1024 / 1024
                                : 0;
                            float nextMemoryGen1Heap = pair.Key != "Total" && watchMap[pair.Key]
                                ? pair.Value[8].NextValue() / 1024 / 1024
                                : 0;
                            float nextMemoryGen2Heap = pair.Key != "Total" && watchMap[pair.Key]
                                ? pair.Value[9].NextValue() / 1024 / 1024
                                : 0;
                            float nextThreadNet = pair.Key != "Total" && watchMap[pair.Key]
                                ? pair.Value[10].NextValue()
                                : 0;
                            row["Process"] = pair.Key;
                            // Math.Truncate drops the fraction, so 37.9 becomes "37 %" and 511.6
                            // MB becomes "511 MB".
                            row["CPU"] = $"{Math.Truncate(nextCpu)} %";
                            row["Memory (working set)"] =
                                $"{Math.Truncate(nextMemoryWorkingSet)} MB";
                            row["Memory (private)"] =
                                $"{Math.Truncate(nextMemoryPrivate)} MB";
                            row["Memory (virtual)"] =
                                $"{Math.Truncate(nextMemoryVirtual)} MB";
                            row["Handles"] = Math.Truncate(nextHandles);
                            row["Threads"] = Math.Truncate(nextThread);
                            // Rows with a false flag, including "Total", get empty strings instead
                            // of "0 MB" in the .NET heap columns.
                            row["Memory (.Net heap)"] = watchMap[pair.Key]
                                ? $"{Math.Truncate(nextMemoryNetHeap)} MB"
                                : string.Empty;
                            row["Memory (Gen0 heap)"] = watchMap[pair.Key]
                                ? $"{Math.Truncate(nextMemoryGen0Heap)} MB"
                                : string.Empty;
                            row["Memory (Gen1 heap)"] = watchMap[pair.Key]
                                ? $"{Math.Truncate(nextMemoryGen1Heap)} MB"
                                : string.Empty;
                            row["Memory (Gen2 heap)"] = watchMap[pair.Key]
                                ? $"{Math.Truncate(nextMemoryGen2Heap)} MB"
                                : string.Empty;
                            // Unlike the other numeric columns, this value is stored without
                            // truncation.
                            row["Threads (managed)"] = nextThreadNet;
                            systemPerformance.Rows.Add(row);
                            // Only the "WelteNix" row feeds the watch values, snapshot fields and
                            // the termination check.
                            if (pair.Key == "WelteNix")
                            {
                                Trace.Tracing.WatchDog.WatchFloat(Level.Message,
                                    "CPU", nextCpu);
                                Trace.Tracing.WatchDog.WatchFloat(Level.Message,
                                    "Memory (working set)", nextMemoryWorkingSet);
                                Trace.Tracing.WatchDog.WatchFloat(Level.Message,
                                    "Memory (private)", nextMemoryPrivate);
                                Trace.Tracing.WatchDog.WatchFloat(Level.Message,
                                    "Memory (virtual)", nextMemoryVirtual);
                                Trace.Tracing.WatchDog.WatchFloat(Level.Message,
                                    "Handles", nextHandles);
                                Trace.Tracing.WatchDog.WatchFloat(Level.Message,
                                    "Threads", nextThread);
                                Trace.Tracing.WatchDog.WatchFloat(Level.Message,
                                    "Memory (.Net heap)", nextMemoryNetHeap);
                                Trace.Tracing.WatchDog.WatchFloat(Level.Message,
                                    "Memory (Gen0 heap)", nextMemoryGen0Heap);
                                Trace.Tracing.WatchDog.WatchFloat(Level.Message,
                                    "Memory (Gen1 heap)", nextMemoryGen1Heap);
                                Trace.Tracing.WatchDog.WatchFloat(Level.Message,
                                    "Memory (Gen2 heap)", nextMemoryGen2Heap);
                                Trace.Tracing.WatchDog.WatchFloat(Level.Message,
                                    "Threads (managed)", nextThreadNet);
                                
                                // The public snapshot fields are taken only from the "WelteNix" row
                                // and are overwritten every pass. They are written without
                                // locking, so readers may see values from different passes.
                                CPU = (string)row["CPU"];
                                MemoryWorkingSet = (string)row["Memory (working set)"];
                                MemoryPrivate = (string)row["Memory (private)"];
                                MemoryVirtual = (string)row["Memory (virtual)"];
                                Handles = (float)row["Handles"];
                                Threads = (float)row["Threads"];
                                MemoryNet = (string)row["Memory (.Net heap)"];
                                MemoryGen0 = (string)row["Memory (Gen0 heap)"];
                                MemoryGen1 = (string)row["Memory (Gen1 heap)"];
                                MemoryGen2 = (string)row["Memory (Gen2 heap)"];
                                ThreadsNet = (float)row["Threads (managed)"];

                                // Kills the current process only when the working set in MB
                                // exceeds the configured threshold and the local time of day is
                                // within its first 60 seconds, so a high value at any other time
                                // only shows up in the logs. For example, 2100 MB against a
                                // threshold of 2000 at 00:00:30 ends the process.
                                if (nextMemoryWorkingSet > Globals.MaxMemoryBeforeTerminationThreshold &&
                                    System.DateTime.Now.TimeOfDay.TotalSeconds < 60)
                                    Process.GetCurrentProcess().Kill();
                            }
                        }
                        catch (InvalidOperationException)
                        {
                            // Missing instances, such as a process that is not running, raise
                            // InvalidOperationException. Their names are collected here and their
                            // counters dropped after the loop, because removing entries while
                            // enumerating the dictionary would throw.
                            notAvailable.Add(pair.Key);
                        }
                        catch (Exception e)
                        {
                            Trace.Tracing.WatchDog.LogException(
                                "MetaServices::PerformanceInfo:UpdatePerformanceCounters", e);
                        }
                    }
                    // ReSharper restore PossibleNullReferenceException

                    foreach (string process in notAvailable)
                    {
                        // Counters are disposed before the entry is removed; the entry is rebuilt
                        // on a later pass by the caching loop above.
                        performanceCounter[process].ForEach(Counter => Counter.Dispose());
                        performanceCounter.Remove(process);
                    }

                    Trace.Tracing.WatchDog.LogDataTable(Level.Message,
                        "MetaServices::PerformanceInfo:UpdatePerformanceCounters:Performance counters overview",
                        systemPerformance);
                    systemPerformance.Dispose();

                    // The lock table is logged only when verbose or debug tracing or lock tracing
                    // is on; otherwise it is emptied on each pass.
                    if (Trace.Tracing.WatchDog.Level.IsOneOf(Level.Verbose, Level.Debug) || Trace.Tracing.Locks)
                    {
                        Trace.Tracing.WatchDog.LogDictionary(Level.Message,
                            $"MetaServices::PerformanceInfo:UpdatePerformanceCounters:Acquired locks {WaitHandlesExtensionMethods.LocksTable.Count}",
                            WaitHandlesExtensionMethods.LocksTable);
                        Trace.Tracing.WatchDog.WatchInt(Level.Verbose,
                            "Acquired locks", WaitHandlesExtensionMethods.LocksTable.Count);
                    }
                    else
                    {
                        WaitHandlesExtensionMethods.LocksTable.Clear();
                    }

                    // Copied on every pass, so a change to the lock-tracing setting takes effect
                    // within about five seconds.
                    WaitHandlesExtensionMethods.TraceLocks = Trace.Tracing.Locks;
                }
                catch (Exception e)
                {
                    Trace.Tracing.WatchDog.LogException("MetaServices::PerformanceInfo:UpdatePerformanceCounters",
                        e);
                }
            } while (!Thread.CurrentThread.SleepOrExit(5000));
            // Reached only after SleepOrExit returns true and ends the loop.
            Trace.Tracing.WatchDog.LeaveThread(Level.Message, "MetaServices::PerformanceInfo:UpdatePerformanceCounters");
        }

        /// <summary>
        /// Closes the two custom counter handles and removes their category from the system; the
        /// fields keep referencing the disposed handles, and the sampling thread is not stopped
        /// here.
        /// </summary>
        public static void Dispose()
        {
            Trace.Tracing.Default.EnterMethod(Level.Verbose,
                "MetaServices::PerformanceInfo:Destructor");
            try
            {
                // Each handle is null when counters were disabled or could not be opened, so each
                // is checked on its own.
                if (PerfCounterWebRequestsPerSecondCount != null)
                    PerfCounterWebRequestsPerSecondCount
                        .Dispose();
                if (PerfCounterCachedWebRequestsPerSecondCount != null)
                    PerfCounterCachedWebRequestsPerSecondCount
                        .Dispose();

                Trace.Tracing.Default.LogMessage(
                    "MetaServices::PerformanceInfo:Destructor:Removing performance counters from system");
                // Deleting the category removes the counters from the system, so a later Init
                // starts from a clean category.
                if (PerformanceCounterCategory.Exists("valdaNo MetaServices"))
                    PerformanceCounterCategory.Delete("valdaNo MetaServices");
            }
            catch (Exception e)
            {
                // Any failure in disposing or deleting is only logged, so shutdown goes on.
                Trace.Tracing.Default.LogException(
                    "MetaServices::PerformanceInfo:Destructor",
                    e);
            }

            Trace.Tracing.Default.LeaveMethod(Level.Verbose,
                "MetaServices::PerformanceInfo:Destructor");
        }
        #endregion
    }
}
