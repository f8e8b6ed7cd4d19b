/*
 * Runs the program as a Windows service. OnStart brings up tracing, culture, service account,
 * version data, performance info, licensing, script and skin files, the configuration data client,
 * a COM class factory and the HTTP server, in that order. OnStop winds them down in roughly
 * reverse order. The only instance state is the class factory cookie, which OnStart fills and
 * OnStop revokes. Tracing comes first and is disposed last because every other step logs through
 * it.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Windows.Forms;
using Gurock.SmartInspect;
using Microsoft.Win32;
using SharedExtensions;

namespace WelteNix
{
    /// <summary>
    /// The Windows service Program runs. OnStart brings the modules up, each step in its own try so
    /// that one failure only gets logged; OnStop raises the stop signal and disposes them again,
    /// tracing last.
    /// </summary>
    public class MetaServices : ServiceBase
    {
        // Cookie of the class factory registration; 0 while none is registered.
        private int ClassFactoryCookie;

        public MetaServices()
        {
            // The service control manager addresses the service by this name, so it has to match
            // the name the service is installed under.
            ServiceName = "WelteNix";
            // Without this the service does not accept a stop request and OnStop is not called.
            CanStop = true;
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                // Tracing is set up before anything else. If it fails, the error is written to the
                // Windows event log instead, because the trace cannot be used yet.
                Trace.Tracing.Init();
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(Application.ProductName, ex.RemoveExceptionPath(), EventLogEntryType.Error);
            }

            Trace.Tracing.Default.EnterThread(Level.Message, "MetaServices::MetaServices:OnStart");

            try
            {
                // The registry value Culture overrides the default culture. The default name is
                // passed both as the fallback and after ??, so a missing value keeps the default.
                // An unknown culture name throws, and that is only logged.
                Globals.Culture = new CultureInfo((string)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\MetaServices for VelvodexWare", "Culture", Globals.Culture.Name) ?? Globals.Culture.Name);
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::MetaServices:OnStart:Culture", Globals.Culture.Name);
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServices:OnStart", ex);
            }

            try
            {
                // The service account is the one of the phone system's service.
                Account.ServiceAccount = (string)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\IpPbxSrv", "ObjectName", string.Empty) ?? string.Empty;
                // Splits at the backslash: "DOM\svc" gives domain "DOM" and user name "svc". An
                // account without a backslash, such as "LocalSystem", gives an empty domain and
                // the whole string as user name. With more backslashes, only the first two parts
                // are used.
                Account.ServiceDomain = Account.ServiceAccount.Contains("\\") ? Account.ServiceAccount.Split('\\')[0] : string.Empty;
                Account.ServiceUsername = Account.ServiceAccount.Split('\\')[Account.ServiceAccount.Contains("\\") ? 1 : 0];
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::MetaServices:OnStart:Service account", Account.ServiceAccount);
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServices:OnStart", ex);
            }

            try
            {
                Assembly Assembly = typeof(MetaServices).Assembly;
                MetaServicesVersion.AssemblyVersion = Assembly.GetName().Version;
                MetaServicesVersion.Version = MetaServicesVersion.AssemblyVersion;
                // FileVersion is read from the file's version resource and can differ from the
                // assembly version. In the label built next, the minor version is padded to two
                // digits, so 5 shows as .05. The maintenance and quickfix parts are each added
                // after a space, and only when they are not None.
                MetaServicesVersion.FileVersion = FileVersionInfo.GetVersionInfo(Assembly.Location).FileVersion;
                // e.g. "2025 1.40 QF2": the year, major.minor and the maintenance and quickfix levels
                // that are set.
                MetaServicesVersion.VersionLabel = string.Format("{0} {1}.{2:00}{3}{4}", MetaServicesVersion.VersionFriendly, MetaServicesVersion.Version.Major, MetaServicesVersion.Version.Minor,
                    MetaServicesVersion.MPVersion != MaintenanceVersion.None ? " " + MetaServicesVersion.MPVersion : string.Empty,
                    MetaServicesVersion.QFVersion != QuickFixVersion.None ? " " + MetaServicesVersion.QFVersion : string.Empty);
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::MetaServices:OnStart:Version", MetaServicesVersion.VersionLabel);
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServices:OnStart", ex);
            }

            try
            {
                PerformanceInfo.Init();
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServices:OnStart", ex);
            }

            try
            {
                // This also starts the licence checker and the version check and licence report
                // threads.
                LicenseInfo.Init();
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServices:OnStart", ex);
            }

            try
            {
                // The upload thread reads and watches these folders; embedded files of the same
                // names are written into them.
                foreach (string Folder in new[] { "Scripts", "Skins" })
                    Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Folder));
                // Only resources whose key starts with Scripts\ or Skins\ are extracted.
                // Backslashes in the key become the platform separator, so the key Scripts\a.js
                // targets the Scripts folder under the base directory, which was created just
                // above.
                foreach (DictionaryEntry Resource in EmbeddedResources.ResourceFilesData.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true))
                    if (((string)Resource.Key).StartsWith(@"Scripts\") || ((string)Resource.Key).StartsWith(@"Skins\"))
                        Globals.ExtractLocalFile(EmbeddedResources.ResourceFilesData.ResourceManager, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ((string)Resource.Key).Replace('\\', Path.DirectorySeparatorChar)), (string)Resource.Key);
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServices:OnStart", ex);
            }

            try
            {
                // The registry value ConfigDataServer names the phone system's configuration server.
                CDSInfo.LibManager = new SWConfigDataClientLib.LibManager((string)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\MetaServices for VelvodexWare", "ConfigDataServer", string.Empty) ?? string.Empty);
                // Init runs only after LibManager is set. If the constructor throws, Init is
                // skipped and the failure is logged.
                CDSInfo.Init();
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServices:OnStart", ex);
            }

            try
            {
                // The call scripts create MetaservicesClass through this class factory.
                Guid ClassId = typeof(MetaservicesClass).GUID;
                // Registers the factory with the COM runtime for out-of-process clients. With
                // REGCLS_MULTIPLEUSE, one registration serves any number of creation requests. The
                // cookie is kept so OnStop can revoke the registration.
                int Result = (int)ComAPI.CoRegisterClassObject(ref ClassId, new COMClassFactory(), ComAPI.CLSCTX_LOCAL_SERVER, ComAPI.REGCLS_MULTIPLEUSE, out ClassFactoryCookie);
                // Any non-zero HRESULT is turned into the matching exception so it reaches the
                // catch below, which logs to the scripting trace rather than the default one.
                if (Result != 0) Marshal.ThrowExceptionForHR(Result);
            }
            catch (Exception ex)
            {
                Trace.Tracing.Scripting.LogException("MetaServices::MetaServices:OnStart:Error registering the class factory", ex);
            }

            try
            {
                HttpServer.Init();
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServices:OnStart", ex);
            }

            Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::MetaServices:OnStart");
        }

        protected override void OnStop()
        {
            Trace.Tracing.Default.EnterThread(Level.Message, "MetaServices::MetaServices:OnStop");

            // Every worker loop waits on this signal and leaves.
            WaitHandlesExtensionMethods.ServiceStopping.Set();

            try
            {
                // The HTTP server is disposed before the class factory is revoked. A cookie of 0
                // means no registration was made, so there is nothing to revoke. If Dispose
                // throws, the revoke in this same try is skipped.
                HttpServer.Dispose();
                if (ClassFactoryCookie != 0) ComAPI.CoRevokeClassObject(ClassFactoryCookie);
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServices:OnStop", ex);
            }

            try
            {
                // These three share one try, so a throw in one skips the rest, including
                // LicenseInfoWrapper.Quit.
                CDSInfo.Dispose();
                LicenseInfo.Dispose();
                LicenseInfoWrapper.Quit();
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServices:OnStop", ex);
            }

            try
            {
                PerformanceInfo.Dispose();
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServices:OnStop", ex);
            }

            Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::MetaServices:OnStop");
            // Tracing is disposed last so that every step above can still log; nothing should
            // trace after this line.
            Trace.Tracing.Dispose();
        }
    }
}
