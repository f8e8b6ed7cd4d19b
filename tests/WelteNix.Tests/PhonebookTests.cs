/*
 * Checks that the service uploads the directory as a phonebook to a DECT base station configured
 * in the registry, with an HttpListener acting as the base station.
 */
using System.IO;
using System.Net;
using Xunit;

namespace WelteNix.Tests
{
    public class PhonebookTests
    {
        [Fact]
        public void TheServicePostsTheDirectoryAsPhonebookToTheDectSystem()
        {
            var Port = Service.FreePort();
            var BaseStation = new HttpListener();
            BaseStation.Prefixes.Add($"http://127.0.0.1:{Port}/");
            BaseStation.Start();
            // base1 reads entries from the test LDAP server and takes the first and second name
            // from givenName and sn. IpAddress carries the listener's port.
            var Dect = TestRegistry.Key(TestRegistry.Product + @"\Config\DECTUpload\base1");
            Dect.SetValue("IpAddress", "127.0.0.1:" + Port);
            Dect.SetValue("Name1Field", "givenName");
            Dect.SetValue("Name2Field", "sn");
            Dect.SetValue("LDAPServer", "127.0.0.1");
            Dect.SetValue("LDAPPort", Service.LdapPort, Microsoft.Win32.RegistryValueKind.DWord);
            Dect.SetValue("LDAPDC", "dc=valdanoserver");
            try
            {
                Service.Start();
                Globals.DectSyncNowEvent.Set();
                // Waits up to 30 s for the upload triggered by DectSyncNowEvent.
                var Upload = BaseStation.BeginGetContext(null, null);
                Assert.True(Upload.AsyncWaitHandle.WaitOne(30000));
                var Context = BaseStation.EndGetContext(Upload);
                var Body = new StreamReader(Context.Request.InputStream).ReadToEnd();
                Context.Response.Close();

                Assert.StartsWith("/PHONEBOOK/post_file.xml", Context.Request.RawUrl);
                // Each entry is written as first name;last name;number;, with the number in the
                // form it is stored.
                Assert.Contains("Max;Mustermann;+49 30 1234567;", Body);
                Assert.Contains("Erika;Musterfrau;030/7654321;", Body);
            }
            finally
            {
                // Removes the whole DECTUpload key so that later service starts see no base
                // station.
                TestRegistry.Delete(TestRegistry.Product + @"\Config\DECTUpload");
                BaseStation.Close();
            }
        }
    }
}
