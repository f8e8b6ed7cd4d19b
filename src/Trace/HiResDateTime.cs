/*
 * Timestamps are the process-start wall time plus Stopwatch elapsed ticks, giving fine resolution
 * that ignores later system clock changes.
 */
using System;
using System.Diagnostics;

namespace Trace
{
    public static class HiResDateTime
    {
        private static readonly Stopwatch Stopwatch = Stopwatch.StartNew();

        private static readonly DateTime StartTime = DateTime.Now;

        public static DateTime Now
        {
            get
            {
                return StartTime.AddTicks(Stopwatch.Elapsed.Ticks);
            }
        }
    }
}
