using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.CompilerServices;
using Gurock.SmartInspect;
using SharedExtensions;

namespace WelteNix
{
    /// <summary>
    /// Handlers Program registers first: every loaded assembly is traced, and the DLLs the service
    /// start deletes beside the exe are loaded from the copies embedded as "Assemblies.Name.dll".
    /// </summary>
    internal static class AssemblyInfo
    {
        private static readonly ConcurrentDictionary<string, Assembly> EmbeddedAssemblies = new ConcurrentDictionary<string, Assembly>(StringComparer.OrdinalIgnoreCase);

        // Loading the tracing library raises the load event again on the same thread, and a
        // missing manifest resource raises the resource event again; the flags stop those passes.
        [ThreadStatic]
        private static bool Tracing;
        [ThreadStatic]
        private static bool Resolving;

        public static void LoadException(object Sender, AssemblyLoadEventArgs e)
        {
            if (Tracing) return;
            Tracing = true;
            try
            {
                TraceLoadedAssembly(e.LoadedAssembly);
            }
            catch (Exception) { }
            finally
            {
                Tracing = false;
            }
        }

        // Kept apart so that LoadException itself needs no type of the tracing library.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void TraceLoadedAssembly(Assembly LoadedAssembly)
        {
            Trace.Tracing.Default?.LogString(Level.Verbose, "MetaServices::AssemblyInfo:LoadException:Assembly loaded", LoadedAssembly.FullName);
        }

        /// <summary>
        /// Returns the embedded copy of the requested assembly, or null when the exe holds none
        /// (resource and type requests end there too). Each copy is loaded once, so its types keep
        /// one identity.
        /// </summary>
        public static Assembly ResolveException(object Sender, ResolveEventArgs e)
        {
            if (Resolving) return null;
            Resolving = true;
            try
            {
                string Name = new AssemblyName(e.Name).Name;
                if (EmbeddedAssemblies.TryGetValue(Name, out Assembly Loaded)) return Loaded;
                using (var Stream = typeof(AssemblyInfo).Assembly.GetManifestResourceStream("Assemblies." + Name + ".dll"))
                {
                    if (Stream == null) return null;
                    return EmbeddedAssemblies.GetOrAdd(Name, Assembly.Load(Stream.GetBytes()));
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                Resolving = false;
            }
        }
    }
}
