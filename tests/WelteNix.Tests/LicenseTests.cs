/*
 * Covers the licence side of the started service. It checks the refused licence check, timed
 * entries in ErrorInfo.ErrorList, the update check against an HTML listing set through
 * Service.Listing, extraction of the licensed extra programs, and the licence report to
 * LicenseServerRoot. Background passes are signalled through their thread events inside
 * Service.Eventually, so a test need not wait out the passes' own intervals.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace WelteNix.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void TheRefusingCheckerLeavesBaseAndSmartSearchInvalidAndRaisesErr00012()
        {
            Service.Start();

            // With the check refused, both licence modes stay Invalid and ERR:00012 is listed.
            Assert.Equal(LicenseType.Invalid, LicenseInfo.BaseMode);
            Assert.Equal(LicenseType.Invalid, LicenseInfo.OptionSmartSearchMode);
            Assert.True(ErrorInfo.ErrorList.ContainsKey("ERR:00012"));
            // The checker reports this machine's volume serial, shown as hex with a dash.
            Assert.Matches("^[0-9A-F]{4}-[0-9A-F]+$", LicenseInfo.InstalledVolumeID);
        }

        [Fact]
        public void AnErrorWithATimeoutIsDroppedAfterItAndOthersUntilRemoved()
        {
            // ERR:00101 gets its Title from the code, and the last argument becomes its
            // AdvancedDescription. The third argument, 1, is a timeout.
            ErrorInfo.AddError("ERR:00101", new InvalidOperationException(), 1, "page");
            ErrorInfo.AddError("ERR:00031");
            Assert.Equal("Web page error", ErrorInfo.ErrorList["ERR:00101"].Title);
            Assert.Equal("page", ErrorInfo.ErrorList["ERR:00101"].AdvancedDescription);

            // The 1200 ms sleep outlasts the timeout, so ERR:00101 is dropped. ERR:00031 was added
            // without a timeout and stays until RemoveError.
            Thread.Sleep(1200);
            Assert.False(ErrorInfo.ErrorList.ContainsKey("ERR:00101"));
            Assert.True(ErrorInfo.ErrorList.ContainsKey("ERR:00031"));
            ErrorInfo.RemoveError("ERR:00031");
            Assert.False(ErrorInfo.ErrorList.ContainsKey("ERR:00031"));
        }

        [Fact]
        public void TheVersionCheckOffersTheNewestQuickfixMinorAndMajorUpdateOfTheListing()
        {
            Service.Start();
            // Installed is 1.40 QF2.
            // The check runs once an hour, so it is signalled on each try: each pass reads the Listing.
            Service.Listing = Links("v2025 1.40 QF1.zip", "v2025 1.40 QF3.zip", "v2025 1.40 R2.zip", "v2025 1.40 R3.zip", "v2025 1.50.zip");
            Assert.True(Service.Eventually(Globals.UpdateNewVersionThreadEvent, () => LicenseInfo.NewQuickfixAvailable && LicenseInfo.NewMinorVersionAvailable && LicenseInfo.NewMajorVersionAvailable));
            Assert.Equal("Quickfix 3", LicenseInfo.NewQuickfixDescription);
            Assert.Equal("1.40 R3", LicenseInfo.NewMinorVersionDescription);
            Assert.Equal("1.50", LicenseInfo.NewMajorVersionDescription);
            Assert.EndsWith("/updates/v2025 1.40 R3.zip", LicenseInfo.NewMinorVersionDownloadLink);

            // With only an older quickfix and 1.45 listed, all three flags must clear again. Each
            // pass therefore sets them anew rather than keeping earlier finds.
            Service.Listing = Links("v2025 1.40 QF1.zip", "v2025 1.45.zip");
            Assert.True(Service.Eventually(Globals.UpdateNewVersionThreadEvent, () => !LicenseInfo.NewQuickfixAvailable && !LicenseInfo.NewMinorVersionAvailable && !LicenseInfo.NewMajorVersionAvailable));
        }

        [Fact]
        public void TheLicensedDirectoryProductIsExtractedBesideTheExeAndRegistered()
        {
            Service.Start();
            var Folder = AppDomain.CurrentDomain.BaseDirectory;
            // Errors of every channel are copied into the Exceptions trace.
            int Errors() => Directory.GetFiles(Path.Combine(Folder, "Traces"), "VelvodexMetaExceptions-*.sil")
                .Sum(Trace => File.ReadLines(Trace).Count(Line => Line.Contains("MetaServices::MetaServerInfo:RegisterFiles")));
            // Deletes both programs first, so their presence afterwards shows that extraction
            // wrote them.
            foreach (var Name in new[] { "MetaServer.exe", "MetaAdmin.exe" })
                File.Delete(Path.Combine(Folder, Name));
            var Before = Errors();

            // Sets a licensed version for the extraction. The finally block restores 0.0 so that
            // later tests in the process run without it.
            LicenseInfo.EstosLicensedVersion = new Version(6, 0);
            try
            {
                MetaServerInfo.ExtractEstosFiles();
                MetaServerInfo.RegisterFiles();
                MetaServerInfo.CreateStartMenuLinks();
            }
            finally
            {
                LicenseInfo.EstosLicensedVersion = new Version(0, 0);
            }
            Assert.True(File.Exists(Path.Combine(Folder, "MetaServer.exe")));
            Assert.True(File.Exists(Path.Combine(Folder, "MetaAdmin.exe")));
            Assert.Equal(Before, Errors());
        }

        /// <summary>
        /// Builds a listing shaped like a web server's directory page: one anchor per file, each
        /// linking to /updates/&lt;name&gt;. That is why the minor download link ends in this path.
        /// </summary>
        private static string Links(params string[] Files) =>
            string.Concat(Array.ConvertAll(Files, File => $"<A HREF=\"/updates/{File}\">{File}</A>\n"));

        [Fact]
        public void TheLicenceReportRaisesErr00014WhileNoServerAnswersAndAnAnsweredPostClearsIt()
        {
            Service.Start();
            // Points the report at a free port where nothing listens, so every report fails.
            Globals.LicenseServerRoot = "http://127.0.0.1:" + Service.FreePort();
            // A report goes out every few passes of the report thread.
            bool Reported(bool Failed) => Service.Eventually(Globals.ReportLicenseDataThreadEvent, () => ErrorInfo.ErrorList.ContainsKey("ERR:00014") == Failed);
            Assert.True(Reported(true));

            var LicenseServer = new HttpListener();
            var Port = Service.FreePort();
            LicenseServer.Prefixes.Add($"http://127.0.0.1:{Port}/");
            LicenseServer.Start();
            // Answers exactly one request with an empty response. That single answered post must
            // be enough to clear the error.
            ThreadPool.QueueUserWorkItem(State => { var Context = LicenseServer.GetContext(); Context.Response.Close(); });
            Globals.LicenseServerRoot = "http://127.0.0.1:" + Port;
            Assert.True(Reported(false));
            LicenseServer.Close();
        }
    }
}
