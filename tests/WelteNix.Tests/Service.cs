using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;

namespace WelteNix.Tests
{
    /// <summary>
    /// Starts what the service needs once per test run: the stand-in LDAP directory (slapd on a
    /// loopback port), the registry settings, a download server answering with Listing, and then
    /// the service itself through MetaServices.OnStart, as the service host does.
    /// </summary>
    internal static class Service
    {
        public const int LdapPort = 3891;
        public static readonly string Root = FindRoot();
        public static int WebPort;
        public static string Listing = string.Empty;
        private static readonly Lazy<bool> Ldap = new Lazy<bool>(StartLdap);
        private static readonly Lazy<bool> Started = new Lazy<bool>(StartService);

        private static string FindRoot()
        {
            var Folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Folder, "WelteNix.sln")))
                Folder = Path.GetDirectoryName(Folder.TrimEnd(Path.DirectorySeparatorChar));
            return Folder;
        }

        private static bool StartLdap()
        {
            string Run(string Script) => $"\"{Root}/stubs/ldap/{Script}\" {LdapPort} \"{Path.GetTempPath()}weltenix-tests-ldap\"";
            Process.Start(new ProcessStartInfo("sh", Run("start.sh")) { UseShellExecute = false }).WaitForExit();
            AppDomain.CurrentDomain.ProcessExit += (Sender, e) => Process.Start(new ProcessStartInfo("sh", Run("stop.sh")) { UseShellExecute = false }).WaitForExit();
            return true;
        }

        /// <summary>
        /// Points an LDAP node at the test directory, with the given values on top.
        /// </summary>
        public static RegistryKey Node(string Name, params (string Name, object Value)[] Values)
        {
            _ = Ldap.Value;
            TestRegistry.Delete(TestRegistry.Product + @"\Config\LDAPNodes\" + Name);
            var Key = TestRegistry.Key(TestRegistry.Product + @"\Config\LDAPNodes\" + Name);
            Key.SetValue("LDAPServer", "127.0.0.1");
            Key.SetValue("LDAPPort", LdapPort, RegistryValueKind.DWord);
            Key.SetValue("LDAPDC", "dc=valdanoserver");
            Key.SetValue("LDAPDCPhonebook", "dc=valdanophonebook");
            foreach (var Value in Values)
                Key.SetValue(Value.Name, Value.Value, Value.Value is int ? RegistryValueKind.DWord : RegistryValueKind.String);
            return Key;
        }

        public static int FreePort()
        {
            var Listener = new TcpListener(IPAddress.Loopback, 0);
            Listener.Start();
            var Port = ((IPEndPoint)Listener.LocalEndpoint).Port;
            Listener.Stop();
            return Port;
        }

        public static void Start() => _ = Started.Value;

        private static bool StartService()
        {
            Node("Global");
            var DownloadServer = new HttpListener();
            var DownloadPort = FreePort();
            DownloadServer.Prefixes.Add($"http://127.0.0.1:{DownloadPort}/");
            DownloadServer.Start();
            // Taken while the download server holds its port, so the web server gets another one.
            WebPort = FreePort();
            // The product folder lists the major version, the major version's folder the updates.
            new Thread(() =>
            {
                while (true)
                {
                    var Context = DownloadServer.GetContext();
                    var Page = Context.Request.Url.AbsolutePath.EndsWith("/products") ? "<A HREF=\"/products/Version 2025\">Version 2025</A>" : Listing;
                    var Bytes = System.Text.Encoding.UTF8.GetBytes(Page);
                    Context.Response.OutputStream.Write(Bytes, 0, Bytes.Length);
                    Context.Response.Close();
                }
            }) { IsBackground = true }.Start();

            var Product = TestRegistry.Key(TestRegistry.Product);
            Product.SetValue("Port", WebPort, RegistryValueKind.DWord);
            Product.SetValue("ConfigDataServer", Path.Combine(Root, "stubs", "SWConfigData", "ConfigData.xml"));
            // The settings thread reads the registry only every 5 s, and other tests delete the
            // product key, so the service gets the value now as well; it keeps it while the key is gone.
            Globals.DownloadRoot = $"http://127.0.0.1:{DownloadPort}/products";
            Product.SetValue("DownloadRoot", Globals.DownloadRoot);
            typeof(MetaServices).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new MetaServices(), new object[] { new string[0] });
            return true;
        }

        /// <summary>
        /// Waits up to 20 seconds for a condition that the service's threads bring about.
        /// </summary>
        public static bool Eventually(Func<bool> Condition)
        {
            for (var Until = DateTime.Now.AddSeconds(20); DateTime.Now < Until; Thread.Sleep(100))
                if (Condition()) return true;
            return Condition();
        }

        /// <summary>
        /// Eventually, signalling a worker thread's event before each try: each signal runs one pass.
        /// </summary>
        public static bool Eventually(EventWaitHandle Signal, Func<bool> Condition) =>
            Eventually(() => { Signal.Set(); Thread.Sleep(50); return Condition(); });
    }
}
