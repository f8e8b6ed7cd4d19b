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

        /// <summary>
        /// Mono deletes the children first, then the key, and throws when a child has come back in
        /// between: the tracing thread creates the product's Tracing key on each pass. It throws too
        /// when a service thread closes its own key of a path the delete has open: Mono keeps one
        /// handle per path. Then it deletes again.
        /// </summary>
        public static void Delete(string Path)
        {
            for (var Try = 1; ; Try++)
                try
                {
                    RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).DeleteSubKeyTree(Path, false);
                    return;
                }
                catch (Exception ex) when ((ex is InvalidOperationException || ex is IOException || ex is NullReferenceException) && Try < 10) { }
        }
    }
}
