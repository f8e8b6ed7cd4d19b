using System;
using System.Diagnostics;
using System.IO;
using Gurock.SmartInspect;

namespace WelteNix
{
    /// <summary>
    /// The directory product's files beside the exe: its server MetaServer.exe and its
    /// administration MetaAdmin.exe. Each step runs only when the licence grants that product
    /// (LicenseInfo.EstosLicensedVersion above 0.0).
    /// </summary>
    public static class MetaServerInfo
    {
        private static readonly string[] Files = { "MetaServer.exe", "MetaAdmin.exe" };

        private static bool IsLicensed(string Step)
        {
            if (LicenseInfo.EstosLicensedVersion > new Version(0, 0)) return true;
            Trace.Tracing.Default.LogMessage("MetaServices::MetaServerInfo:" + Step + ":Directory product not licensed, skipping");
            return false;
        }

        /// <summary>
        /// Writes the product's files from the embedded resources of the same names.
        /// </summary>
        public static void ExtractEstosFiles()
        {
            Trace.Tracing.Default.EnterMethod(Level.Message, "MetaServices::MetaServerInfo:ExtractEstosFiles");
            if (IsLicensed("ExtractEstosFiles"))
                foreach (string File in Files)
                    Globals.ExtractLocalFile(EmbeddedResources.ResourceFilesData.ResourceManager, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, File), File);
            Trace.Tracing.Default.LeaveMethod(Level.Message, "MetaServices::MetaServerInfo:ExtractEstosFiles");
        }

        /// <summary>
        /// Registers the directory server as COM local server (/regserver).
        /// </summary>
        public static void RegisterFiles()
        {
            Trace.Tracing.Default.EnterMethod(Level.Message, "MetaServices::MetaServerInfo:RegisterFiles");
            try
            {
                if (IsLicensed("RegisterFiles"))
                    using (var Registration = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MetaServer.exe"), "/regserver") { UseShellExecute = false }))
                        Registration.WaitForExit(30000);
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServerInfo:RegisterFiles", ex);
            }
            Trace.Tracing.Default.LeaveMethod(Level.Message, "MetaServices::MetaServerInfo:RegisterFiles");
        }

        /// <summary>
        /// Puts a shortcut to the administration into the common Start menu, through the Windows
        /// Script Host shell.
        /// </summary>
        public static void CreateStartMenuLinks()
        {
            Trace.Tracing.Default.EnterMethod(Level.Message, "MetaServices::MetaServerInfo:CreateStartMenuLinks");
            try
            {
                if (IsLicensed("CreateStartMenuLinks"))
                {
                    string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms), "valdaNo");
                    Directory.CreateDirectory(Folder);
                    dynamic Shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell", true));
                    var Shortcut = (IWshRuntimeLibrary.IWshShortcut)Shell.CreateShortcut(Path.Combine(Folder, "Estos Administration.lnk"));
                    Shortcut.TargetPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MetaAdmin.exe");
                    Shortcut.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    Shortcut.Description = "Estos Administration";
                    Shortcut.Save();
                }
            }
            catch (Exception ex)
            {
                Trace.Tracing.Default.LogException("MetaServices::MetaServerInfo:CreateStartMenuLinks", ex);
            }
            Trace.Tracing.Default.LeaveMethod(Level.Message, "MetaServices::MetaServerInfo:CreateStartMenuLinks");
        }
    }
}
