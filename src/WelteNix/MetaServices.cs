using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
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
        public MetaServices()
        {
            ServiceName = "WelteNix";
            CanStop = true;
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Trace.Tracing.Init();
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(Application.ProductName, ex.RemoveExceptionPath(), EventLogEntryType.Error);
            }

            Trace.Tracing.Default.EnterThread(Level.Message, "MetaServices::MetaServices:OnStart");

            try
            {
                Globals.Culture = new CultureInfo((string)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\MetaServices for VelvodexWare", "Culture", Globals.Culture.Name) ?? Globals.Culture.Name);
                Trace.Tracing.Default.LogString(Level.Message, "MetaServices::MetaServices:OnStart:Culture", Globals.Culture.Name);
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServices:OnStart", ex);
            }

            try
            {
                // The service account is the one of the phone system's service; the password comes
                // from this product's settings, the plain value before the encrypted one.
                Account.ServiceAccount = (string)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\IpPbxSrv", "ObjectName", string.Empty) ?? string.Empty;
                Account.ServiceDomain = Account.ServiceAccount.Contains("\\") ? Account.ServiceAccount.Split('\\')[0] : string.Empty;
                Account.ServiceUsername = Account.ServiceAccount.Split('\\')[Account.ServiceAccount.Contains("\\") ? 1 : 0];
                Account.ServicePasswordEncrypted = (string)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\MetaServices for VelvodexWare", "ServicePasswordEncrypted", string.Empty) ?? string.Empty;
                Account.ServicePassword = (string)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\MetaServices for VelvodexWare", "ServicePassword", string.Empty) ?? string.Empty;
                if (Account.ServicePassword == string.Empty)
                    Account.ServicePassword = Account.ServicePasswordEncrypted.DecryptDES(EmbeddedResources.ResourceFilesData.StrongNamePair);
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

            Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::MetaServices:OnStart");
        }

        protected override void OnStop()
        {
            Trace.Tracing.Default.EnterThread(Level.Message, "MetaServices::MetaServices:OnStop");

            // Every worker loop waits on this signal and leaves.
            WaitHandlesExtensionMethods.ServiceStopping.Set();

            try
            {
                PerformanceInfo.Dispose();
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServices:OnStop", ex);
            }

            Trace.Tracing.Default.LeaveThread(Level.Message, "MetaServices::MetaServices:OnStop");
            Trace.Tracing.Dispose();
        }
    }
}
