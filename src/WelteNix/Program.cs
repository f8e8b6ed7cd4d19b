/*
 * Starts the program in one of two modes, decided from the identity of the current user: an
 * interactive session opens the configuration wizard, while any other session runs as a Windows
 * service. Main first hooks process-wide exception and assembly-resolution events so that failures
 * during startup are logged. In service mode, Main sets process-wide COM security, then
 * DeleteAndExtractLocalFiles and MigratePreviousVersions bring the install folder and the 32-bit
 * registry view up to date, in that order. It then ends older copies of itself and any MetaServer
 * process, adds TLS protocols and hands control to the service host. Nearly every step swallows
 * its own exceptions so that startup continues.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security.Principal;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;

using SharedExtensions;

using Microsoft.CSharp;
using Microsoft.Win32;

namespace WelteNix
{
  internal static class Program
  {
    /// <summary>
    /// Callers must hold the ControlAppDomain permission, which is what the AppDomain event
    /// subscriptions at the top of Main work under.
    /// </summary>
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    static void Main()
    {

      // These handlers are attached before anything else runs, so exceptions and assembly loads
      // during the rest of startup, including the wizard and the service, already pass through
      // them.
      AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledApplicationException);
      AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(AssemblyInfo.LoadException);
      AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyInfo.ResolveException);
      AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(AssemblyInfo.ResolveException);
      AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += new ResolveEventHandler(AssemblyInfo.ResolveException);
      AppDomain.CurrentDomain.TypeResolve += new ResolveEventHandler(AssemblyInfo.ResolveException);

      // Group membership of this identity decides the mode: holding the well-known interactive
      // logon SID means a user is logged on at a desktop, so the wizard can be shown.
      WindowsIdentity WindowsIdentity = WindowsIdentity.GetCurrent();

      bool Interactive;
      // Mono has no group list; there the service host mono-service is the process's first argument.
      try { Interactive = WindowsIdentity.Groups.Any(IdentityReference => (IdentityReference.Value == "S-1-5-4")); }
      catch (NotImplementedException) { Interactive = !Path.GetFileName(Environment.GetCommandLineArgs()[0]).StartsWith("mono-service", StringComparison.OrdinalIgnoreCase); }
      if (Interactive)  // Only try to show the form in interactive mode
      {
        // A UNC start path or a mapped network drive only shows this message, and the program then
        // exits without running the wizard or the service.
        if ((new Uri(Application.StartupPath)).IsUnc || (new DriveInfo(Application.StartupPath)).DriveType == DriveType.Network)
        {
          MessageBox.Show("This programm is not intended to run from a network drive or UNC path. Please run this programm on the server the software is installed.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
          Application.EnableVisualStyles();
          Application.SetCompatibleTextRenderingDefault(false);
          // Application.Run blocks until the wizard form closes, and Main returns after that.
          Application.Run(new GUI.ConfigWizard());
        }
      }
      else
      {
        // Starts at 0 so that, if the interop call itself throws instead of returning a code, the
        // event log entry reports 0 rather than a stale value.
        int CoInitializeSecurityResult = 0;

        try
        {
          // CoInitializeSecurity sets the COM security defaults once for the whole process. It is
          // called before any other COM use in service mode, because once COM has set up security
          // the call fails. The arguments request connect-level authentication and identify-level
          // impersonation.
          CoInitializeSecurityResult = ComAPI.CoInitializeSecurity(IntPtr.Zero, -1, IntPtr.Zero, IntPtr.Zero, ComAPI.RpcAuthnLevel.Connect, ComAPI.RpcImpLevel.Identify, IntPtr.Zero, ComAPI.EoAuthnCap.NoCustomMarshal | ComAPI.EoAuthnCap.SecureRefs, IntPtr.Zero);
          // ThrowExceptionForHR throws only for failure HRESULTs, so a non-zero success code
          // passes here without an event log entry.
          if (CoInitializeSecurityResult != 0) Marshal.ThrowExceptionForHR(CoInitializeSecurityResult);
        }
        catch (Exception InteropServiceException)
        {
          EventLog.WriteEntry(Application.ProductName, InteropServiceException.RemoveExceptionPath() + Environment.NewLine + "Result:" + CoInitializeSecurityResult.ToString(), EventLogEntryType.Error);
        }

        // Runs before the migration so that a missing config file is already written from the
        // embedded copy by the time MigratePreviousVersions inspects it.
        DeleteAndExtractLocalFiles();

        MigratePreviousVersions();

        // Kill other running instances of this process
        try
        {
          // Only processes with the same name but a different Id are killed. Because the whole
          // loop shares one try, the first Kill that throws ends the loop and leaves any remaining
          // instances running.
          foreach (Process ServiceProcess in Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Where(ServiceProcess => ServiceProcess.Id != Process.GetCurrentProcess().Id))
          {
            ServiceProcess.Kill();
          }
        }
        catch (Exception ) { }

        // Kill MetaServer.exe so a new running instance can get started on the next request
        try
        {
          foreach (Process ServiceProcess in Process.GetProcessesByName("MetaServer"))
          {
            ServiceProcess.Kill();
            // Each killed process gets up to 3000 ms to exit before the loop moves on. A process
            // that is still alive after that is not checked again.
            ServiceProcess.WaitForExit(3000);
          }
        }
        catch (Exception ) { }

        // ORs in TLS 1.1 and 1.2 rather than assigning, so protocols already enabled in the
        // process stay enabled for later web requests.
        ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

        try
        {
          // ServiceBase.Run blocks for the life of the service. An exception here, for example
          // when the process was not started by the service control manager, is only written to
          // the event log.
          ServiceBase.Run(new MetaServices());
        }
        catch (Exception ServiceException)
        {
          EventLog.WriteEntry(Application.ProductName, ServiceException.RemoveExceptionPath(), EventLogEntryType.Error);
        }
      }
    }

    /// <summary>
    /// Used only as a last-chance logger: the full exception text, stack trace included, goes to
    /// the Application event log under the product name, and nothing is done to keep the process
    /// alive.
    /// </summary>
    static void UnhandledApplicationException(object Sender, UnhandledExceptionEventArgs e)
    {
      Exception ex = (Exception)e.ExceptionObject;
      EventLog.WriteEntry(Application.ProductName, "Unhandled application exception" + Environment.NewLine + ex, EventLogEntryType.Error);
    }

    /// <summary>
    /// Cleans the program folder and rewrites bundled files from embedded resources. Each delete
    /// has its own try, so a file that is missing or locked does not stop the deletes that follow
    /// it.
    /// </summary>
    static void DeleteAndExtractLocalFiles()
    {
      try
      {
        // The config file is written from the embedded copy only when it is absent; an existing
        // file is left for MigratePreviousVersions to judge.
        if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelteNix.exe.config")))
          File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelteNix.exe.config"), EmbeddedResources.ResourceFilesData.ApplicationConfigFile_config);
      }
      catch (Exception ) { }

      try
      {
        // Deletes every DLL in the base directory except those whose path contains the given
        // substring. The test is made on the full path and ignores case, so the directory name
        // also counts toward a match.
        foreach (string DllFile in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll").Where(DllFile => (!(DllFile.Contains("Estos", StringComparison.OrdinalIgnoreCase)))))
        {
          File.Delete(DllFile);
        }
      }
      catch (Exception ) { }

      try
      {
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Readme.txt"));
      }
      catch (Exception ) { }

      try
      {
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gurock.SmartInspect.dll"));
      }
      catch (Exception ) { }

      try
      {
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gurock.SmartInspect.xml"));
      }
      catch (Exception ) { }

      try
      {
        // Paths under Scripts are relative to the base directory, and a missing Scripts folder
        // just lands in the empty catch.
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Scripts\actionCheckLicense.vbs"));
      }
      catch { }

      try
      {
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Scripts\" + "rulePreProcessing.ase"));
      }
      catch { }

      try
      {
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Scripts\" + "actionAddCDRProperty.vbs"));
      }
      catch { }

      try
      {
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Scripts\" + "actionReplaceXXXwithUnknownCaller.vbs"));
      }
      catch { }

      try
      {
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Scripts\" + "actionResolveAreacodeAgainstDatabase.vbs"));
      }
      catch { }

      try
      {
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Scripts\" + "actionSetCLIMode.vbs"));
      }
      catch { }

      try
      {
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelteNixServer.dll"));
      }
      catch { }

      try
      {
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelteNixServer.tlb"));
      }
      catch { }

      try
      {
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MSCRM1Replicator.exe"));
      }
      catch { }

      try
      {
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lcppn22.dll"));
      }
      catch { }

      try
      {
        // All three extractions share one try, so a failure on the certificate skips the policy
        // cache and release notes as well.
        Globals.ExtractLocalFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IpPbx.cer"), EmbeddedResources.ResourceFilesData.IpPbx_cer, true);
        Globals.ExtractLocalFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wse3policyCache.config"), EmbeddedResources.ResourceFilesData.WSEPolicyCache_config, true);
        Globals.ExtractLocalFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Release Notes.txt"), EmbeddedResources.ResourceFilesData.Release_Notes_txt, true);
      }
      catch (Exception ) { }
    }

    /// <summary>
    /// Applies one-time upgrades to the registry and the config file. Every block swallows its
    /// errors, so a later block still runs after an earlier one fails. All registry access uses the
    /// 32-bit view.
    /// </summary>
    static void MigratePreviousVersions()
    {
      /***************************************************************************/
      /* Obsolete LDAP logging settings                                          */
      /***************************************************************************/
      try
      {
        // OpenSubKey returns null when the key is absent, and the null-conditional call then skips
        // the delete. A missing value makes DeleteValue throw, which the empty catch absorbs.
        RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\valdaNo\Metaservices for VelvodexWare", true)?.DeleteValue("EnableLDAPLogging");
      }
      catch { }

      try
      {
        RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\valdaNo\Metaservices for VelvodexWare", true)?.DeleteValue("LDAPLogPath");
      }
      catch { }

      /***************************************************************************/
      /* Remove Registry Keys that are no longer needed                          */
      /***************************************************************************/
      try
      {
        // DeleteSubKeyTree throws when the key does not exist. The empty catch turns that into a
        // no-op, so these deletions are safe to repeat on every start.
        RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32).DeleteSubKeyTree(@"CLSID\WelteNixResolver.MetaservicesResolverClass");
      }
      catch { }

      try
      {
        RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32).DeleteSubKeyTree("CLSID\\{373767E9-2953-42F9-98CA-63A232BC5B6E}");
      }
      catch { }

      try
      {
        RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).DeleteSubKeyTree(@"SOFTWARE\valdaNo\Metaservices for VelvodexWare\Config\LDAPNodes\DECT");
      }
      catch { }

      /***************************************************************************/
      /* Create Registry Keys if not exists                                      */
      /***************************************************************************/
      try
      {
        // Registry key names ignore case, so this path opens the same key that the other blocks
        // write as Metaservices. CreateSubKey opens the key if it already exists.
        RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).CreateSubKey(@"SOFTWARE\valdaNo\MetaServices for VelvodexWare");
      }
      catch { }

      try
      {
        RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).CreateSubKey(@"SOFTWARE\valdaNo\MetaServices for VelvodexWare\Tracing");
      }
      catch { }

      /***************************************************************************/
      /* Migrate from the first released version without single LDAP nodes       */
      /* to a version with support for multiple LDAP nodes                       */
      /***************************************************************************/
      try
      {
        using RegistryKey MachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
        using RegistryKey OldApplicationConfigurationRegistryKey = MachineKey.OpenSubKey(@"SOFTWARE\valdaNo\Metaservices for VelvodexWare", true);
        using RegistryKey NewApplicationConfigurationRegistryKey = MachineKey.CreateSubKey(@"SOFTWARE\valdaNo\Metaservices for VelvodexWare\Config\LDAPNodes\Global");

        // When the old key is missing, nothing is migrated and the new Global key is left as
        // CreateSubKey made it.
        if (OldApplicationConfigurationRegistryKey != null)
        {
          // These casts throw if a value exists with another registry type, and that abandons the
          // whole migration block. A missing value reads as -1 and is not copied.
          int EnableInternalCallProcessing = (int)OldApplicationConfigurationRegistryKey.GetValue("EnableInternalCallProcessing", -1);
          int EnableResolveAreaCodeAgainstDatabase = (int)OldApplicationConfigurationRegistryKey.GetValue("EnableResolveAreaCodeAgainstDatabase", -1);
          int EnableResolveNumberAgainstMetadirectory = (int)OldApplicationConfigurationRegistryKey.GetValue("EnableResolveNumberAgainstMetadirectory", -1);
          int OverwriteNonEmptyCallingPartyName = (int)OldApplicationConfigurationRegistryKey.GetValue("OverwriteNonEmptyCallingPartyName", -1);
          string LDAPDisplayString = (string)OldApplicationConfigurationRegistryKey.GetValue("LDAPDisplayString", string.Empty);
          int LDAPPort = (int)OldApplicationConfigurationRegistryKey.GetValue("LDAPPort", -1);
          string LDAPServer = (string)OldApplicationConfigurationRegistryKey.GetValue("LDAPServer", string.Empty);
          string SearchBaseStage1 = (string)OldApplicationConfigurationRegistryKey.GetValue("SearchBaseStage1", string.Empty);
          string SearchBaseStage2 = (string)OldApplicationConfigurationRegistryKey.GetValue("SearchBaseStage2", string.Empty);

          // Written back unconditionally, so a missing value is stored here as -1. It is removed
          // again below only when the new key is available.
          OldApplicationConfigurationRegistryKey.SetValue("EnableInternalCallProcessing", EnableInternalCallProcessing, RegistryValueKind.DWord);

          // Inverts the old flag into a disable flag: 1 becomes 0, and any other stored value, for
          // example 0 or 2, becomes 1.
          if (EnableResolveNumberAgainstMetadirectory != -1)
            OldApplicationConfigurationRegistryKey.SetValue("MetaServicesDisabled", (EnableResolveNumberAgainstMetadirectory == 1 ? 0 : 1), RegistryValueKind.DWord);

          if (NewApplicationConfigurationRegistryKey != null)
          {
            // A value of -1 means the old key had no such value, so nothing is copied to the new
            // key.
            if (EnableInternalCallProcessing != -1)
              NewApplicationConfigurationRegistryKey.SetValue("EnableInternalCallProcessing", EnableInternalCallProcessing, RegistryValueKind.DWord);

            if (OverwriteNonEmptyCallingPartyName != -1)
              NewApplicationConfigurationRegistryKey.SetValue("OverwriteNonEmptyCallingPartyName", OverwriteNonEmptyCallingPartyName, RegistryValueKind.DWord);

            if (LDAPPort != -1)
              NewApplicationConfigurationRegistryKey.SetValue("LDAPPort", LDAPPort, RegistryValueKind.DWord);

            if (LDAPServer != string.Empty)
              NewApplicationConfigurationRegistryKey.SetValue("LDAPServer", LDAPServer, RegistryValueKind.String);

            // The two search bases are renamed on the way: stage 1 becomes LDAPDC and stage 2
            // becomes LDAPDCPhonebook.
            if (SearchBaseStage1 != string.Empty)
              NewApplicationConfigurationRegistryKey.SetValue("LDAPDC", SearchBaseStage1, RegistryValueKind.String);

            if (SearchBaseStage2 != string.Empty)
              NewApplicationConfigurationRegistryKey.SetValue("LDAPDCPhonebook", SearchBaseStage2, RegistryValueKind.String);

            // The display string is rewritten only when area-code resolution was enabled, meaning
            // stored as exactly 1, and a display string exists.
            if ((EnableResolveAreaCodeAgainstDatabase == 1) && LDAPDisplayString != string.Empty)
            {
              string[] DisplayEntries = LDAPDisplayString.Split(';');

              for (int i = 0; i < DisplayEntries.Length; i++)
              {
                // An entry ending in a quote gets the country/city suffix inserted before that
                // quote, so A" becomes A%' 'country%%' ('city')'%". An entry without a closing
                // quote gets the suffix appended.
                if (DisplayEntries[i].EndsWith("\""))
                  DisplayEntries[i] = System.Text.RegularExpressions.Regex.Replace(DisplayEntries[i], "\"$", "%' 'country%%' ('city')'%\"", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                else
                  DisplayEntries[i] = DisplayEntries[i] + "%' 'country%%' ('city')'%";
              }

              LDAPDisplayString = string.Join(";", DisplayEntries);

              // Adds a final number entry. Worked example: %cn% becomes %cn%%' 'country%%'
              // ('city')'% after the loop. Since that does not end in a quote, the result is
              // "%cn%%' 'country%%' ('city')'%;"%number%%' 'country%%' ('city')'%" with a leading
              // quote added.
              if (LDAPDisplayString.EndsWith("\""))
                LDAPDisplayString = LDAPDisplayString + ";\"%number%%' 'country%%' ('city')'%\"";
              else
                LDAPDisplayString = "\"" + LDAPDisplayString + ";\"%number%%' 'country%%' ('city')'%\"";
            }

            if (LDAPDisplayString != string.Empty)
              NewApplicationConfigurationRegistryKey.SetValue("LDAPDisplayString", LDAPDisplayString, RegistryValueKind.String);

            // The old values are removed only after they were copied, and only inside this branch.
            // Passing false lets absent values pass without an exception.
            OldApplicationConfigurationRegistryKey.DeleteValue("CityString", false);
            OldApplicationConfigurationRegistryKey.DeleteValue("EnableInternalCallProcessing", false);
            OldApplicationConfigurationRegistryKey.DeleteValue("EnableResolveAreaCodeAgainstDatabase", false);
            OldApplicationConfigurationRegistryKey.DeleteValue("EnableResolveNumberAgainstMetadirectory", false);
            OldApplicationConfigurationRegistryKey.DeleteValue("OverwriteNonEmptyCallingPartyName", false);
            OldApplicationConfigurationRegistryKey.DeleteValue("LDAPDisplayString", false);
            OldApplicationConfigurationRegistryKey.DeleteValue("LDAPServer", false);
            OldApplicationConfigurationRegistryKey.DeleteValue("LDAPPort", false);
            OldApplicationConfigurationRegistryKey.DeleteValue("SearchBaseStage1", false);
            OldApplicationConfigurationRegistryKey.DeleteValue("SearchBaseStage2", false);
            OldApplicationConfigurationRegistryKey.DeleteValue("AuthenticationScheme", false);
          }
        }
      }
      catch (Exception ) { }

      /***************************************************************************/
      /* Transform all x86 config files to the most recent version               */
      /***************************************************************************/
      try
      {
        if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelteNix.exe.config")))
        {
          string ApplicationConfigFileContent = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelteNix.exe.config"), Encoding.Default);

          // The file is replaced when it lacks the useLegacyV2RuntimeActivationPolicy text or
          // still contains the old settings section name. Because a missing file was recreated
          // before this runs, only an existing file is judged here.
          if ((!(ApplicationConfigFileContent.Contains("useLegacyV2RuntimeActivationPolicy"))) || ApplicationConfigFileContent.Contains("SWConfigDataClientLib.Properties.Settings"))
          {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelteNix.exe.config"));
            File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelteNix.exe.config"), EmbeddedResources.ResourceFilesData.ApplicationConfigFile_config);
          }
        }
      }
      catch (Exception ) { }

      /***************************************************************************/
      /* Transform old call queue controller service password to the new setting */
      /***************************************************************************/
      try
      {
        RegistryKey ApplicationConfigurationRegistryKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\valdaNo\Metaservices for VelvodexWare", true);
        RegistryKey CallQueueControllerConfigurationRegistryKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\valdaNo\Call Queue Controller for VelvodexWare");

        if ((CallQueueControllerConfigurationRegistryKey != null) && (ApplicationConfigurationRegistryKey != null))
        {
          // ToString turns whatever type is stored into text, and a missing value reads as an
          // empty string.
          string OldServicePassword = CallQueueControllerConfigurationRegistryKey.GetValue("ServicePassword", string.Empty).ToString();
          string OldServicePasswordEncrypted = CallQueueControllerConfigurationRegistryKey.GetValue("ServicePasswordEncrypted", string.Empty).ToString();
          string CurrentServicePassword = ApplicationConfigurationRegistryKey.GetValue("ServicePassword", string.Empty).ToString();
          string CurrentServicePasswordEncrypted = ApplicationConfigurationRegistryKey.GetValue("ServicePasswordEncrypted", string.Empty).ToString();

          // The encrypted value takes precedence. When it is copied, the plain value is not copied
          // in the same run, even if the current plain value is empty. Neither value is copied
          // when the current key already has one of its own.
          if (CurrentServicePasswordEncrypted == string.Empty && OldServicePasswordEncrypted != string.Empty)
            ApplicationConfigurationRegistryKey.SetValue("ServicePasswordEncrypted", OldServicePasswordEncrypted, RegistryValueKind.String);
          else if (CurrentServicePassword == string.Empty && OldServicePassword != string.Empty)
            ApplicationConfigurationRegistryKey.SetValue("ServicePassword", OldServicePassword, RegistryValueKind.String);
        }
      }
      catch (Exception ) { }
    }
  }
}
