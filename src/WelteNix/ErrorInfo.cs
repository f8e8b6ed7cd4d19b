/*
 * Keeps a process-wide table of raised errors keyed by number, and fills each entry from a fixed
 * catalogue of titles, descriptions, solutions and event categories. AddError always replaces any
 * entry of the same number, and RemoveError drops one. ErrorList and NumberOfErrors first sweep
 * out entries whose timeout has run out, then use the live table. All state is static and held in
 * a ConcurrentDictionary, so raising, removing and reading can happen from different threads
 * without extra locking.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Gurock.SmartInspect;

namespace WelteNix
{
    /// <summary>
    /// The error list of the start page. An error is raised by its number from the catalogue below
    /// and stays until it is removed or, with a timeout, until that many seconds have passed.
    /// </summary>
    public static class ErrorInfo
    {
        /// <summary>
        /// Only read after construction. A number missing here can still be raised, but it gets
        /// fallback texts in AddError.
        /// </summary>
        private static readonly Dictionary<string, ErrorInfoEntry> Catalogue = new Dictionary<string, ErrorInfoEntry>
        {
            { "ERR:00010", new ErrorInfoEntry { Title = "License does not fit this server", Description = "The information in the license file does not fit the machine information (volume id).", Solution = "Request a license file for this server's volume id from license@vendor.example or your reseller.", Category = EventLogEntryType.Error } },
            { "ERR:00011", new ErrorInfoEntry { Title = "Evaluation period expired", Description = "The evaluation period has expired and no license file was found.", Solution = "Purchase a license and copy the license file (*.dat) into the program folder.", Category = EventLogEntryType.Error } },
            { "ERR:00012", new ErrorInfoEntry { Title = "License error", Description = "No valid license was found, or the license is for another product version.", Solution = "Copy a valid license file (*.dat) into the program folder. For an update license contact license@vendor.example or your reseller.", Category = EventLogEntryType.Error } },
            { "ERR:00014", new ErrorInfoEntry { Title = "License data not reported", Description = "The license data could not be sent to the license server.", Solution = "Allow the server to reach the license server over HTTPS.", Category = EventLogEntryType.Warning } },
            { "ERR:00031", new ErrorInfoEntry { Title = "Initialization error", Description = "A part of the service could not be initialized while a web page was built.", Solution = "Restart the service and check the Exceptions trace.", Category = EventLogEntryType.Error } },
            { "ERR:00101", new ErrorInfoEntry { Title = "Web page error", Description = "An unexpected error occurred while a web page was built.", Solution = "Check the WebServer and Exceptions traces.", Category = EventLogEntryType.Warning } }
        };

        /// <summary>
        /// The live raised errors by number. ErrorList returns this same instance, so a caller
        /// holding it sees later additions and removals.
        /// </summary>
        private static readonly ConcurrentDictionary<string, ErrorInfoEntry> Errors = new ConcurrentDictionary<string, ErrorInfoEntry>();

        /// <summary>
        /// The raised errors by number; entries whose timeout has passed are dropped first.
        /// </summary>
        public static ConcurrentDictionary<string, ErrorInfoEntry> ErrorList
        {
            get
            {
                // A timeout of 0 or less keeps the error until it is removed. An error raised at
                // time T with Timeout 30 is dropped on the first read at T+30s or later. Removing
                // entries during this enumeration is allowed because ConcurrentDictionary's
                // enumerator tolerates concurrent changes.
                foreach (var Error in Errors.Where(Error => Error.Value.Timeout > 0 && Error.Value.Time.AddSeconds(Error.Value.Timeout) <= DateTime.Now))
                    Errors.TryRemove(Error.Key, out _);
                return Errors;
            }
        }

        /// <summary>
        /// No exception, no timeout and no extra text, so the error stays until RemoveError.
        /// </summary>
        public static void AddError(string Number)
        {
            AddError(Number, null, 0, null);
        }

        /// <summary>
        /// Same as the one-argument form, but keeps the exception with the entry.
        /// </summary>
        public static void AddError(string Number, Exception Exception)
        {
            AddError(Number, Exception, 0, null);
        }

        public static void AddError(string Number, Exception Exception, int Timeout, string Text)
        {
            Trace.Tracing.Default.EnterMethod(Level.Verbose, "MetaServices::ErrorInfo:AddError");
            try
            {
                // Known stays null for a number outside the catalogue. The title then falls back
                // to the number itself, the description to empty, the solution to null and the
                // category to Error. An empty Text is stored as null.
                Catalogue.TryGetValue(Number, out ErrorInfoEntry Known);
                // A raised error replaces an earlier one of the same number, so its time and timeout
                // start again.
                Errors[Number] = new ErrorInfoEntry
                {
                    Number = Number,
                    Title = Known?.Title ?? Number,
                    Description = Known?.Description ?? string.Empty,
                    AdvancedDescription = string.IsNullOrEmpty(Text) ? null : Text,
                    Solution = Known?.Solution,
                    Category = Known?.Category ?? EventLogEntryType.Error,
                    Timeout = Timeout,
                    Exception = Exception
                };
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::ErrorInfo:AddError:Error raised", Number);
            }
            catch (Exception ex)
            {
                // A failure while raising is only logged and is not passed to the caller.
                Trace.Tracing.Default.LogException("MetaServices::ErrorInfo:AddError", ex);
            }
            Trace.Tracing.Default.LeaveMethod(Level.Verbose, "MetaServices::ErrorInfo:AddError");
        }

        public static void RemoveError(string Number)
        {
            // Logs only when an entry was actually present; an unknown or already expired number
            // does nothing.
            if (Errors.TryRemove(Number, out _))
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::ErrorInfo:RemoveError:Error removed", Number);
        }

        public static int NumberOfErrors()
        {
            // Goes through ErrorList, so expired entries are swept out before counting.
            return ErrorList.Count;
        }
    }
}
