/*
 * Exercises the service's built-in web server over HTTP on loopback: start page, licensed search
 * results, contact card and QR downloads, template parsing, JSON callbacks and group-driven
 * authentication. All requests go through one helper that starts the service, adds an optional
 * Basic header and returns status, body and content type even for error responses. Licence state
 * is static, so a test that raises it resets it in finally; the start-page test expects an invalid
 * licence. Group membership is changed through the configuration data library, and each step waits
 * for the service to notice.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Extensions;
using Newtonsoft.Json.Linq;
using SharedExtensions;
using SWConfigDataClientLib.Proxies.Groups;
using Xunit;

namespace WelteNix.Tests
{
    /// <summary>
    /// The service's pages over HTTP on loopback.
    /// </summary>
    public class WebServerTests
    {
        /// <summary>
        /// Service.Start is called before every request. The URL is built from Service.WebPort
        /// under the MetaServices path.
        /// </summary>
        private static (HttpStatusCode Status, string Body, string Type) Get(string Path, string User = null, string Password = null, string UserAgent = null)
        {
            Service.Start();
            var Request = (HttpWebRequest)WebRequest.Create($"http://127.0.0.1:{Service.WebPort}/MetaServices/{Path}");
            Request.UserAgent = UserAgent;
            // The header is sent only when a user is given. A null password joins as an empty
            // string, so "user:" is what gets encoded.
            if (User != null)
                Request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(User + ":" + Password));
            try
            {
                using (var Response = (HttpWebResponse)Request.GetResponse())
                    return (Response.StatusCode, new StreamReader(Response.GetResponseStream()).ReadToEnd(), Response.ContentType);
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse Response)
            {
                // Error statuses such as 401 arrive as a WebException that carries the response.
                // Their status and content type are returned with an empty body, while failures
                // with no response still throw.
                return (Response.StatusCode, string.Empty, Response.ContentType);
            }
        }

        [Fact]
        public void TheStartPageShowsVersionLicenceStateAndTheErrorList()
        {
            var Requests = PerformanceInfo.PerfCounterAllWebRequestsPerSecondCount;
            var Page = Get("");
            Assert.Equal(HttpStatusCode.OK, Page.Status);
            // The all-requests counter must rise by exactly one for this single request.
            Assert.Equal(Requests + 1, PerformanceInfo.PerfCounterAllWebRequestsPerSecondCount);
            Assert.Contains("2025 1.40 QF2", Page.Body);
            Assert.Contains("<span class=\"LicenseRed\">Invalid</span>", Page.Body);
            Assert.Contains("ERR:00012", Page.Body);
            Assert.DoesNotContain("<%", Page.Body);
        }

        [Fact]
        public void SearchResultsBehindTheLicenceCheckCarryCardLinksAndKeepTheNoMatchRow()
        {
            // Custom7 holds the business entries, here a Facebook one.
            Service.Node("Global", ("Custom7", "%'<%Facebook:'mail2'%>'%"));
            // Without a licence, both the search and the QR download answer with the plain text
            // NotLicensed.
            Assert.Equal("NotLicensed", Get("Options/SmartSearch/Javascripts/JSON/SmartSearch_SearchResults.json?SearchKey=Mustermann").Body);
            Assert.Equal("NotLicensed", Get("Options/SmartSearch/Javascripts/JSON/SmartSearch_SearchResults.json?Action=DownloadQRCode&ContactCard=x").Body);

            LicenseInfo.BaseMode = LicenseType.Standard;
            try
            {
                // The page's own Set SmartSearch=1 wins over the URL, so the option check stays.
                Assert.Equal("NotLicensed", Get("Options/SmartSearch/Javascripts/JSON/SmartSearch_SearchResults.json?SearchKey=Muster&SmartSearch=0").Body);

                LicenseInfo.OptionSmartSearchMode = LicenseType.Evaluation;
                LicenseInfo.IsSmartSearchModuleLicensed = true;
                var Rows = JArray.Parse(Get("Options/SmartSearch/Javascripts/JSON/SmartSearch_SearchResults.json?SearchKey=Mustermann&SearchType=WebSearchContact&NoCache=1").Body);
                // Three rows of column names, captions and field types come first.
                Assert.Equal("displayName", (string)Rows[0]["displayName"]);
                // The matching row carries a vCard download link, a QR link, web-search links and
                // the mail address. The Facebook search uses the address from the field named in
                // Custom7, not the business mail.
                var Max = Rows.Skip(3).Single(Row => (string)Row["displayName"] == "Max Mustermann");
                Assert.Contains("ContactCard.vcf?Action=DownloadContactvCard", (string)Max["BusinessvCard"]);
                Assert.Contains("CreateQRCode", (string)Max["BusinessQR"]);
                Assert.Equal("https://www.google.de/search?q=Max Mustermann", (string)Max["BusinessGoogleSearch"]);
                Assert.Equal("https://www.facebook.com/search/results/?init=quick&q=max@example.org", (string)Max["BusinessFacebook"]);
                Assert.Equal("max.mustermann@example.com", (string)Max["BusinessMail"]);

                var NoMatch = JArray.Parse(Get("Options/SmartSearch/Javascripts/JSON/SmartSearch_SearchResults.json?SearchKey=Zzyzx&SearchType=WebSearchContact&NoCache=1").Body);
                // A search with no match still yields one row after the three header rows, with
                // social media off and no vCard link.
                Assert.False((bool)NoMatch.Skip(3).Single()["SocialMedia"]);
                Assert.True(string.IsNullOrEmpty((string)NoMatch.Skip(3).Single()["BusinessvCard"]));

                var Card = "BEGIN:VCARD\r\nFN:Max Mustermann\r\nEND:VCARD";
                var Download = Get("ContactCard.vcf?Action=DownloadContactvCard&ContactCard=" + Uri.EscapeDataString(Card));
                // The vCard download returns the unescaped ContactCard parameter as its body, with
                // a text/vcard content type.
                Assert.Equal(Card, Download.Body);
                Assert.StartsWith("text/vcard", Download.Type);
                var Png = Convert.FromBase64String(Get("Options/SmartSearch/Javascripts/JSON/SmartSearch_SearchResults.json?Action=DownloadQRCode&ContactCard=" + Uri.EscapeDataString(Card)).Body);
                // The QR download returns Base64 text whose decoded bytes start with the PNG
                // signature.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, Png.Take(4));
            }
            finally
            {
                // Resets the static licence fields so later tests, such as the start-page one, see
                // the invalid licence again.
                LicenseInfo.BaseMode = LicenseType.Invalid;
                LicenseInfo.OptionSmartSearchMode = LicenseType.Invalid;
                LicenseInfo.IsSmartSearchModuleLicensed = false;
            }
        }

        [Fact]
        public void TemplatesSetValuesOverTheUrlAndIncludeNamedFiles()
        {
            Service.Start();
            var Query = new SerializableDictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "IsJSON", "0" } };
            var Parameters = new SerializableDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Set assigns A, a name reference prints its value, and an unknown name prints
            // nothing, which gives [x][].
            Assert.Equal("[x][]", HttpServer.ParseTemplate("<%Set A=x%>[<%A%>][<%Unknown%>]", Query, Parameters, out _));

            Query = new SerializableDictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "IsJSON", "0" }, { "A", "url" } };
            // Set overrides the A=url query value, so the result is [x] rather than [url].
            Assert.Equal("[x]", HttpServer.ParseTemplate("<%Set A=x%>[<%A%>]", Query, Parameters, out _));
            // An empty Set only gives the key its default.
            Query["A"] = "url";
            Assert.Equal("[url]", HttpServer.ParseTemplate("<%Set A=%>[<%A%>]", Query, Parameters, out _));

            Query = new SerializableDictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "IsJSON", "0" } };
            // An included file renders the current error count; Trim removes the whitespace around
            // it.
            Assert.Equal(ErrorInfo.NumberOfErrors().ToString(), HttpServer.ParseTemplate("<%Include:Material_ErrorListCounter.html%>", Query, Parameters, out _).Trim());
        }

        [Fact]
        public void TheMembersListKeepsOnlyJavaScriptNamesAsCallback()
        {
            Assert.StartsWith("[{\"Name\":", Get("Javascripts/JSON/QueueMembers.json").Body);
            // A dotted callback name wraps the JSON in a call whose argument is a single-quoted
            // string.
            Assert.StartsWith("app.members('[{", Get("Javascripts/JSON/QueueMembers.json?Callback=app.members").Body);
            // A callback that is not a plain name is dropped, and the bare JSON is returned.
            Assert.StartsWith("[{\"Name\":", Get("Javascripts/JSON/QueueMembers.json?Callback=alert(1)").Body);
            Assert.StartsWith("[\"Name\",\"ID\"", Get("Javascripts/JSON/QueueMembers.json?ReturnHeaders=1").Body);
        }

        [Fact]
        public void JsonKeepsEachCallsSettingsAndEscapesTheCallbackString()
        {
            // The callback takes the JSON as a single-quoted JavaScript string.
            Assert.Equal(@"cb('[""O\'Neil \\\\""]')", new[] { @"O'Neil \" }.ToJSON("cb"));
            // 2000 parallel calls alternate the last argument: even indexes must keep the null
            // property and odd ones must drop it. One call's setting must never leak into another
            // call running at the same time.
            Parallel.For(0, 2000, Index =>
                Assert.Equal(Index % 2 == 0 ? "{\"A\":null}" : "{}", new { A = (string)null }.ToJSON("", false, false, false, Index % 2 == 0)));
        }

        /// <summary>
        /// Runs Checks while Anna Berger (user 11) is the one member of the product's group, which
        /// turns its authentication on.
        /// </summary>
        private static void WithAnnaIn(string GroupName, Func<bool> Enabled, Action Checks)
        {
            Service.Start();
            // Waits until the service knows the group, then loads it by name; Single requires
            // exactly one match.
            Assert.True(Service.Eventually(() => GroupInfo.ContainsGroupName(GroupName)));
            var Groups = CDSInfo.LibManager.GetGroupEnum();
            Groups.ExecuteNameFilter(GroupName, new SWConfigDataClientLib.Data.OrderByList());
            var Group = Groups.PrimaryCollection.Single();
            // Adding user 11 and saving is what turns the group's authentication on, and the flag
            // is awaited before Checks runs.
            Group.MembershipEntryCollection.Add(new MembershipEntry { GroupID = Group.GroupID, UserID = 11 });
            Groups.Update();
            try
            {
                Assert.True(Service.Eventually(Enabled));
                Checks();
            }
            finally
            {
                // Clear removes every member, not only the one added. The wait that follows lets
                // later tests run with authentication off again.
                Group.MembershipEntryCollection.Clear();
                Groups.Update();
                Assert.True(Service.Eventually(() => !Enabled()));
            }
        }

        [Fact]
        public void WithMembersInTheAdministratorsGroupOnlyTheyGetTheStartPage()
        {
            WithAnnaIn(GroupInfo.SystemAdministrator.Key, () => SecurityInfo.GlobalAuthenticationEnabled, () =>
            {
                // No credentials, a wrong password and a valid user outside the group are all
                // refused; only the member's own password opens the page.
                Assert.Equal(HttpStatusCode.Unauthorized, Get("").Status);
                Assert.Equal(HttpStatusCode.Unauthorized, Get("", "Anna Berger", "wrong").Status);
                Assert.Equal(HttpStatusCode.Unauthorized, Get("", "Bernd Kraus", "bernd-5678").Status);
                Assert.Equal(HttpStatusCode.OK, Get("", "Anna Berger", "anna-1234").Status);
            });
        }

        [Fact]
        public void AnAppThatNamesItsUserNeedsThatUsersPassword()
        {
            WithAnnaIn(GroupInfo.SmartSearch.Key, () => SecurityInfo.SmartSearchAuthenticationEnabled, () =>
            {
                // With the app's user agent, the credentials of the user named in OwnName succeed.
                // No credentials, another user's credentials, or a request with neither OwnName
                // nor credentials are refused.
                Assert.Equal(HttpStatusCode.OK, Get("Options/SmartSearch/?OwnName=Anna%20Berger", "Anna Berger", "anna-1234", "VelvodexIt/13.10").Status);
                Assert.Equal(HttpStatusCode.Unauthorized, Get("Options/SmartSearch/?OwnName=Anna%20Berger", UserAgent: "VelvodexIt/13.10").Status);
                Assert.Equal(HttpStatusCode.Unauthorized, Get("Options/SmartSearch/?OwnName=Anna%20Berger", "Bernd Kraus", "bernd-5678", "VelvodexIt/13.10").Status);
                Assert.Equal(HttpStatusCode.Unauthorized, Get("Options/SmartSearch/", UserAgent: "VelvodexIt/13.10").Status);
            });
        }
    }
}
