/*
 * Forwards license operations to a separate helper executable and returns its replies. Each public
 * method builds a one-line text request (command name plus '|'-separated arguments) and passes it
 * to RequestCommand, which writes it to the helper's standard input and reads one line back from
 * its standard output. Numeric replies are turned into int with ToInt32. The helper is extracted
 * and started on demand and kept in a static field shared by all calls; Quit sends a final command
 * and releases it.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.IO;
using SharedExtensions;
using Trace;
using Gurock.SmartInspect;
using static WelteNix.Globals;
using static Trace.Tracing;
using EmbeddedResources;

namespace WelteNix
{
    public static class LicenseInfoWrapper
    {
        /// <summary>
        /// Null before the first request and after Quit; a new helper is started whenever it is
        /// null or has exited.
        /// </summary>
        private static Process Process;
       
        public static string VolumeSerialNumber()
        {
            return RequestCommand("VolumeSerialNumber");
        }

        public static int Init(string UserName, string Organization, string LicenseKey)
        {
            // Arguments are joined in order, so Init("A", "B", "K") sends the line "Init|A|B|K".
            return RequestCommand("Init|" + UserName + "|" + Organization + "|" + LicenseKey).ToInt32();
        }

        public static string VerifyDLL()
        {
            return RequestCommand("VerifyDLL");
        }

        public static int StartUp(string ApplicationName)
        {
            return RequestCommand("StartUp|" + ApplicationName).ToInt32();
        }

        public static string InstallDate()
        {
            return RequestCommand("InstallDate");
        }

        public static int ResetData(int Data, int ResetCount)
        {
            // ResetData(3, 1) sends "ResetData|3|1".
            return RequestCommand(string.Format("ResetData|{0}|{1}", Data, ResetCount)).ToInt32();
        }

        public static int LastErrorCode()
        {
            return RequestCommand("LastErrorCode").ToInt32();
        }

        public static int ReadKeyFile(string LicenseFile)
        {
            return RequestCommand("ReadKeyFile|" + LicenseFile).ToInt32();
        }

        public static int IsRegistered()
        {
            return RequestCommand("IsRegistered").ToInt32();
        }

        public static string GetUserData(int Data)
        {
            return RequestCommand(string.Format("GetUserData|{0}", Data));
        }

        public static int SetExpired(int Expired)
        {
            return RequestCommand(string.Format("SetExpired|{0}", Expired)).ToInt32();
        }

        public static int RemoveData(int Option)
        {
            return RequestCommand(string.Format("RemoveData|{0}", Option)).ToInt32();
        }

        public static void Quit()
        {
            // Goes through RequestCommand, so if no helper is running one is started just to
            // receive Quit, and the call waits for its reply line.
            RequestCommand("Quit");
            // After release the field is null, so the next request starts a fresh helper.
            Process.Dispose();
            Process = null;
        }

        private static string RequestCommand(string Arguments)
        {
            if (Process == null || Process.HasExited)
            {
                try
                {
                    ExtractLocalFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenseCheck.exe"), ResourceFilesData.LicenseCheck_exe, true);
                }
                catch(Exception ex)
                {
                    // An extraction failure is only logged; the start below is still attempted
                    // with whatever file is on disk.
                    Default.LogException("QueueController::License:Init:Error extracting license checker", ex);
                }
                var StartInfo = new ProcessStartInfo()
                {
                    // Windows finds a bare name beside the exe; Mono only on the PATH.
                    FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenseCheck.exe"),
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardInput = true,
                    CreateNoWindow = true
                };
                Process = Process.Start(StartInfo);
                Default.LogObject(Level.Message, "QueueController::License:Init:Wrapper process", Process);
                // Fixed one-second wait after each start, before the first request is written.
                Thread.Sleep(1000);
            }

            // If Process is null, nothing is written and null is returned.
            Process?.StandardInput.WriteLine(Arguments);
            // Blocks until the helper writes a full line; one reply line is read per request.
            return Process?.StandardOutput.ReadLine();
        }
    }
}
