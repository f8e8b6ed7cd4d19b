// Stand-in for the phone system's script host, written for WelteNix: does what a call script does
// with WelteNix.MetaServicesClass and no more. It loads WelteNix.exe, finds the class by its
// [ProgId] (no COM here), builds the script/call/user objects from the command line, calls one
// method and prints its return value, every ref/out value and the call's CallingPartyName.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using IpPbxSrv;

namespace ScriptHost
{
    internal static class Program
    {
        private const string Usage =
@"Usage: ScriptHost [options] METHOD [ARG...]
Creates WelteNix.MetaServicesClass from WelteNix.exe and calls METHOD with ARG... (converted to the
parameter types; PBXScript/PBXScriptCall/PBXScriptUser parameters get the objects built from the
options; missing trailing arguments are """" or 0). Prints the return value, each ref/out value and
the call's CallingPartyName.
  --exe PATH          WelteNix.exe (default: $WELTENIX_EXE, else WelteNix.exe beside ScriptHost.exe)
  --country CC        script's country code (default 49)      --area AC   area code (default 30)
  --call-id N         call id (default 1)                     --user NAME script user's name
  --calling NUM       calling party number                    --called NUM called party number
  --name NAME         calling party name                      --device-name X / --device-type X
  --post-dialing X    post-dialing digits
  --previous ""USER;ID;START;END""  a previous script (repeatable), times ISO 8601
Example: ScriptHost --calling 0301234567 --user Alice ResolveNumberEx Node1";

        private static int Main(string[] Args)
        {
            if (Args.Length == 0 || Args.Contains("--help") || Args.Contains("-h")) { Console.WriteLine(Usage); return Args.Length == 0 ? 2 : 0; }
            var Script = new PBXScript("49", "30");
            var Call = new PBXScriptCall { CallId = 1 };
            var User = new PBXScriptUser();
            var Previous = (PBXDispatchCollection)Script.PreviousScripts;
            string Exe = Environment.GetEnvironmentVariable("WELTENIX_EXE");
            if (string.IsNullOrEmpty(Exe)) Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelteNix.exe");
            var Positional = new List<string>();
            for (int I = 0; I < Args.Length; I++)
            {
                if (!Args[I].StartsWith("--")) { Positional.Add(Args[I]); continue; }
                if (I + 1 >= Args.Length) { Console.Error.WriteLine("Missing value for " + Args[I]); return 2; }
                string Value = Args[++I];
                switch (Args[I - 1])
                {
                    case "--exe": Exe = Value; break;
                    case "--country": Script.CountryCode = Value; break;
                    case "--area": Script.AreaCode = Value; break;
                    case "--call-id": Call.CallId = int.Parse(Value); break;
                    case "--calling": Call.CallingPartyNumber = Value; break;
                    case "--called": Call.CalledPartyNumber = Value; break;
                    case "--name": Call.CallingPartyName = Value; break;
                    case "--device-name": Call.CallingDeviceName = Value; break;
                    case "--device-type": Call.CallingDeviceType = Value; break;
                    case "--post-dialing": Call.PostDialingDigits = Value; break;
                    case "--user": User.Name = Value; break;
                    case "--previous":
                        var Parts = Value.Split(';');
                        Previous.Add(new PBXPreviousScript { UserName = Parts[0], UserId = int.Parse(Parts[1]), StartTime = DateTime.Parse(Parts[2], CultureInfo.InvariantCulture), EndTime = DateTime.Parse(Parts[3], CultureInfo.InvariantCulture) });
                        break;
                    default: Console.Error.WriteLine("Unknown option " + Args[I - 1]); return 2;
                }
            }
            if (Positional.Count == 0) { Console.Error.WriteLine(Usage); return 2; }

            var Assembly = System.Reflection.Assembly.LoadFrom(Path.GetFullPath(Exe));
            // WelteNix.exe carries its DLLs as "Assemblies.<name>.dll" resources, since its service
            // start deletes the copies beside it; load from there what is not found on disk.
            AppDomain.CurrentDomain.AssemblyResolve += (Sender, E) =>
            {
                using (var Stream = Assembly.GetManifestResourceStream("Assemblies." + new AssemblyName(E.Name).Name + ".dll"))
                {
                    if (Stream == null) return null;
                    var Bytes = new byte[Stream.Length];
                    Stream.Read(Bytes, 0, Bytes.Length);
                    return System.Reflection.Assembly.Load(Bytes);
                }
            };
            // The phone system starts WelteNix.exe as a COM local server, whose start sets up the
            // trace files; without COM the host does that part.
            try { Assembly.GetType("Trace.Tracing", true).GetMethod("Init").Invoke(null, null); }
            catch (Exception Ex) { Console.Error.WriteLine("Tracing.Init failed: " + (Ex.InnerException ?? Ex).Message); }

            Type[] Types;
            try { Types = Assembly.GetTypes(); } catch (ReflectionTypeLoadException Ex) { Types = Ex.Types.Where(T => T != null).ToArray(); }
            var Class = Types.First(T => T.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(A => A.Value == "WelteNix.MetaServicesClass"));
            var Instance = Activator.CreateInstance(Class);
            var Method = Class.GetMethod(Positional[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (Method == null) { Console.Error.WriteLine("No method " + Positional[0] + " on " + Class.FullName); return 2; }

            var Parameters = Method.GetParameters();
            var Values = new object[Parameters.Length];
            int Next = 1;
            for (int I = 0; I < Parameters.Length; I++)
            {
                var Type = Parameters[I].ParameterType.IsByRef ? Parameters[I].ParameterType.GetElementType() : Parameters[I].ParameterType;
                if (Type == typeof(PBXScript)) Values[I] = Script;
                else if (Type == typeof(PBXScriptCall)) Values[I] = Call;
                else if (Type == typeof(PBXScriptUser)) Values[I] = User;
                else if (Next < Positional.Count) Values[I] = Convert.ChangeType(Positional[Next++], Type, CultureInfo.InvariantCulture);
                else Values[I] = Type == typeof(string) ? "" : (Type.IsValueType ? Activator.CreateInstance(Type) : null);
            }

            var Result = Method.Invoke(Instance, Values);
            Console.WriteLine("Return: " + Result);
            for (int I = 0; I < Parameters.Length; I++)
                if (Parameters[I].ParameterType.IsByRef) Console.WriteLine(Parameters[I].Name + ": " + Values[I]);
            Console.WriteLine("CallingPartyName: " + Call.CallingPartyName);
            // The loaded program's trace threads are not background threads; end the process.
            Environment.Exit(0);
            return 0;
        }
    }
}
