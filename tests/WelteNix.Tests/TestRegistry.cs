using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace WelteNix.Tests
{
    /// <summary>
    /// The tests run on a registry of their own (Mono keeps it in files), so they never touch the
    /// machine's settings.
    /// </summary>
    internal static class TestRegistry
    {
        public const string Product = @"SOFTWARE\valdaNo\MetaServices for VelvodexWare";

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void UseOwnRegistry()
        {
            var RegistryPath = Path.Combine(Path.GetTempPath(), "WelteNix.Tests.Registry." + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", RegistryPath);
            AppDomain.CurrentDomain.ProcessExit += (Sender, e) => { try { Directory.Delete(RegistryPath, true); } catch (Exception) { } };
        }

        public static RegistryKey Key(string Path) =>
            RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).CreateSubKey(Path);

        public static void Delete(string Path) =>
            RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).DeleteSubKeyTree(Path, false);
    }
}
