// Stand-in for the Gurock.SmartInspect logging library, written for WelteNix from the calls in src/:
// sessions with levels, Filter/LogEntry events, and a file(...) connection that writes every packet as
// one text line to "<base>-<yyyy-MM-dd-HH-mm-ss>.sil" parts; other connections (pipe, ...) write nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Gurock.SmartInspect
{
    public enum Level { Debug, Verbose, Message, Warning, Error, Fatal, Control }
    public enum ClockResolution { Standard, High }
    public enum LogEntryType { Separator, EnterMethod, LeaveMethod, Message, Warning, Error, Fatal, Debug, Verbose, Text, Object, Source, Graphic, VariableValue, DatabaseResult }
    public enum ViewerId { None, Title, Data, List, ValueList, Inspector, Table, Source, Jpeg }
    public enum SourceId { Html, JavaScript, Sql, Xml }
    public enum ProcessFlowType { EnterMethod, LeaveMethod, EnterThread, LeaveThread, EnterProcess, LeaveProcess }
    public enum ControlCommandType { ClearAll, ClearLog, ClearProcessFlow }

    /// <summary>What a session sends: a log entry, a process flow step, a watch value or a control command.</summary>
    public abstract class Packet
    {
        public Level Level { get; set; }
        public DateTime Timestamp { get; set; }
        public string SessionName { get; set; }
        // Entry type, title and data as written to a file line.
        internal abstract string[] Fields();
    }

    public class LogEntry : Packet
    {
        public string Title { get; set; }
        public byte[] Data { get; set; }
        public LogEntryType LogEntryType { get; set; }
        public ViewerId ViewerId { get; set; }
        // Binary (image) data stays out of text files: only its length is written.
        internal override string[] Fields() => new[] { LogEntryType.ToString(), Title,
            Data == null ? "" : LogEntryType == LogEntryType.Graphic || ViewerId == ViewerId.Jpeg ? Data.Length + " bytes" : Encoding.UTF8.GetString(Data) };
    }

    public class ProcessFlow : Packet
    {
        public ProcessFlowType ProcessFlowType { get; set; }
        public string Title { get; set; }
        internal override string[] Fields() => new[] { ProcessFlowType.ToString(), Title, "" };
    }

    public class Watch : Packet
    {
        public string Name { get; set; }
        public string Value { get; set; }
        internal override string[] Fields() => new[] { "Watch", Name, Value };
    }

    public class ControlCommand : Packet
    {
        public ControlCommandType ControlCommandType { get; set; }
        internal override string[] Fields() => new[] { "Control", ControlCommandType.ToString(), "" };
    }

    public class FilterEventArgs : CancelEventArgs
    {
        public FilterEventArgs(Packet Packet) { this.Packet = Packet; }
        public Packet Packet { get; }
    }

    public class LogEntryEventArgs : EventArgs
    {
        public LogEntryEventArgs(LogEntry LogEntry) { this.LogEntry = LogEntry; }
        public LogEntry LogEntry { get; }
    }

    public class SmartInspect : IDisposable
    {
        private static readonly DateTime StartUtc = DateTime.UtcNow;
        private static readonly Stopwatch Clock = Stopwatch.StartNew();
        private readonly object Sync = new object();
        private string ConnectionsText = "";
        private FileConnection[] Files = new FileConnection[0];

        /// <summary>
        /// The application name is ignored in this stub, unlike SmartInspect, which keeps it as
        /// AppName and sends it with every packet.
        /// </summary>
        public SmartInspect(string AppName) { }

        /// <summary>False (the default) drops every packet.</summary>
        public bool Enabled { get; set; }
        /// <summary>Kept for callers; every method used here names its own level.</summary>
        public Level DefaultLevel { get; set; } = Level.Message;
        public ClockResolution Resolution { get; set; }
        public event EventHandler<LogEntryEventArgs> LogEntry;
        public event EventHandler<FilterEventArgs> Filter;

        public Session AddSession(string Name) => new Session(this, Name);

        /// <summary>Comma-separated "name(option=value, ...)" list; each assignment closes the old files and opens new parts.</summary>
        public string Connections
        {
            get => ConnectionsText;
            set
            {
                lock (Sync)
                {
                    Close();
                    ConnectionsText = value ?? "";
                    // Only file(...) entries become connections here, and pipe, tcp and other
                    // protocols are dropped. Unknown options and malformed text are also ignored.
                    // SmartInspect connects those protocols and throws InvalidConnectionsException
                    // for syntax it cannot parse.
                    Files = Regex.Matches(ConnectionsText, @"(\w+)\s*\(((?:[^()""]|""[^""]*"")*)\)").Cast<Match>()
                        .Where(M => M.Groups[1].Value.Equals("file", StringComparison.OrdinalIgnoreCase))
                        .Select(M => new FileConnection(Regex.Matches(M.Groups[2].Value, @"([\w.]+)\s*=\s*(?:""([^""]*)""|([^,]*))").Cast<Match>()
                            .GroupBy(O => O.Groups[1].Value.ToLowerInvariant())
                            .ToDictionary(G => G.Key, G => G.Last().Groups[2].Success ? G.Last().Groups[2].Value : G.Last().Groups[3].Value.Trim())))
                        .ToArray();
                }
            }
        }

        internal DateTime Now => Resolution == ClockResolution.High ? (StartUtc + Clock.Elapsed).ToLocalTime() : DateTime.Now;

        internal void Send(Packet Packet)
        {
            var Args = new FilterEventArgs(Packet);
            Filter?.Invoke(this, Args);
            if (Args.Cancel) return;
            if (Packet is LogEntry E) LogEntry?.Invoke(this, new LogEntryEventArgs(E));
            var Targets = Files;
            if (Targets.Length == 0) return;
            var F = Packet.Fields();
            // Each packet is written as one tab-separated text line, whereas SmartInspect's file
            // protocol writes the binary log format read by its Console.
            var Line = Packet.Timestamp.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "\t" + Packet.Level + "\t" +
                       Escape(Packet.SessionName) + "\t" + F[0] + "\t" + Escape(F[1]) + "\t" + Escape(F[2]) + Environment.NewLine;
            foreach (var Target in Targets) Target.Write(Line);
        }

        // Keeps one packet on one line.
        private static string Escape(string S) => S == null ? "" : S.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");

        private void Close() { foreach (var F in Files) F.Close(); Files = new FileConnection[0]; }

        public void Dispose() { lock (Sync) Close(); }
    }

    internal sealed class FileConnection
    {
        private readonly string Dir, Base;
        private readonly long MaxSize;
        private readonly int MaxParts;
        private readonly bool Append;
        private FileStream Stream;
        private bool Closed;

        public FileConnection(Dictionary<string, string> Options)
        {
            var Name = Path.GetFullPath(Options.TryGetValue("filename", out var F) && F != "" ? F : "log.sil");
            Dir = Path.GetDirectoryName(Name);
            Base = Path.GetFileNameWithoutExtension(Name);
            // maxsize: a number with an optional KB, MB or GB unit; a bare number counts as KB; 0 = no limit.
            var Size = Regex.Match(Options.TryGetValue("maxsize", out var S) ? S : "", @"^\s*(\d+)\s*([KMG]B)?\s*$", RegexOptions.IgnoreCase);
            if (Size.Success) MaxSize = long.Parse(Size.Groups[1].Value) << ("KMG".IndexOf(char.ToUpperInvariant((Size.Groups[2].Value + "K")[0])) * 10 + 10);
            int.TryParse(Options.TryGetValue("maxparts", out var P) ? P : "0", out MaxParts);
            Append = Options.TryGetValue("append", out var A) && A.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
            lock (this) Open(Append);
        }

        // Parts, oldest (by last write) first.
        private string[] Parts() => Directory.GetFiles(Dir, Base + "-*.sil").OrderBy(File.GetLastWriteTimeUtc).ThenBy(X => X, StringComparer.Ordinal).ToArray();

        private void Open(bool ToLast)
        {
            try
            {
                Directory.CreateDirectory(Dir);
                var Existing = Parts();
                string PartPath;
                if (ToLast && Existing.Length > 0) PartPath = Existing.Last();
                else
                {
                    var Stamp = Path.Combine(Dir, Base + "-" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss", CultureInfo.InvariantCulture));
                    // A name already taken in the same second gets "-1", "-2", ..., so every part is new.
                    for (var N = 0; File.Exists(PartPath = Stamp + (N > 0 ? "-" + N : "") + ".sil"); N++) { }
                }
                Stream = new FileStream(PartPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
                if (MaxParts > 0)
                    foreach (var Old in Parts().Reverse().Skip(MaxParts)) try { File.Delete(Old); } catch { }
            }
            catch { Stream = null; }
        }

        public void Write(string Line)
        {
            var Bytes = Encoding.UTF8.GetBytes(Line);
            lock (this)
            {
                if (Closed) return;
                // A part that could not be opened is tried again with the next line.
                if (Stream == null) Open(Append);
                if (Stream != null && MaxSize > 0 && Stream.Length > 0 && Stream.Length + Bytes.Length > MaxSize) { Stream.Dispose(); Open(false); }
                if (Stream == null) return;
                try { Stream.Write(Bytes, 0, Bytes.Length); Stream.Flush(); } catch { }
            }
        }

        public void Close() { lock (this) { Closed = true; Stream?.Dispose(); Stream = null; } }
    }

    public class Session
    {
        private readonly SmartInspect Parent;

        internal Session(SmartInspect Parent, string Name) { this.Parent = Parent; this.Name = Name; }

        public string Name { get; }
        /// <summary>Packets below this level are dropped.</summary>
        public Level Level { get; set; } = Level.Debug;

        private bool On(Level L) => Parent.Enabled && L >= Level;

        private void Send(Level L, Packet P) { P.Level = L; P.SessionName = Name; P.Timestamp = Parent.Now; Parent.Send(P); }

        private void Post(Level L, LogEntryType T, ViewerId V, string Title, byte[] Data) =>
            Send(L, new LogEntry { Title = Title, LogEntryType = T, ViewerId = V, Data = Data });

        // The data is rendered only for packets that pass the level check; a failing render is logged as its error.
        private void Entry(Level L, LogEntryType T, ViewerId V, string Title, Func<string> Data)
        {
            if (!On(L)) return;
            string D;
            try { D = Data?.Invoke(); } catch (Exception ex) { D = Error(ex); }
            Post(L, T, V, Title, D == null ? null : Encoding.UTF8.GetBytes(D));
        }

        private void Text(Level L, LogEntryType T, string Format, object[] Args)
        {
            if (On(L)) Entry(L, T, ViewerId.Title, Formatted(Format, Args), null);
        }

        private static string Formatted(string Format, object[] Args)
        {
            if (Args == null || Args.Length == 0) return Format;
            try { return string.Format(Format, Args); } catch (FormatException) { return Format + " " + string.Join(", ", Args); }
        }

        private static string Error(Exception ex)
        {
            if (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
            return "<" + ex.GetType().Name + ": " + ex.Message + ">";
        }

        // One level deep: collections show their first 100 items by ToString, never recursing.
        private static string Value(Func<object> Get)
        {
            try
            {
                var V = Get();
                if (V == null) return "null";
                if (V is string S) return S;
                if (V is byte[] B) return B.Length + " bytes";
                if (V is ICollection C) return "[" + string.Join(", ", C.Cast<object>().Take(100)) + (C.Count > 100 ? ", ..." : "") + "]";
                return Convert.ToString(V, CultureInfo.InvariantCulture);
            }
            catch (Exception ex) { return Error(ex); }
        }

        private static string Describe(object O)
        {
            if (O == null) return "null";
            var T = O.GetType();
            var Lines = T.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(P => P.GetGetMethod() != null && P.GetIndexParameters().Length == 0)
                .Select(P => P.Name + "=" + Value(() => P.GetValue(O, null)))
                .Concat(T.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(F => F.Name + "=" + Value(() => F.GetValue(O))));
            return T.FullName + "\n" + string.Join("\n", Lines.OrderBy(X => X, StringComparer.Ordinal));
        }

        private static string Pairs(IDictionary D)
        {
            var Builder = new StringBuilder();
            var E = D.GetEnumerator();
            while (E.MoveNext()) Builder.Append(Value(() => E.Key)).Append('=').Append(Value(() => E.Value)).Append('\n');
            return Builder.ToString().TrimEnd('\n');
        }

        private static string Rows(DataTable T) =>
            string.Join(" | ", T.Columns.Cast<DataColumn>().Select(C => C.ColumnName)) +
            string.Concat(T.Rows.Cast<DataRow>().Select(R => "\n" + string.Join(" | ", R.ItemArray.Select(V => V is DBNull ? "" : Value(() => V)))));

        private static byte[] Bytes(Stream S)
        {
            if (S == null) return null;
            if (S is MemoryStream M) return M.ToArray();
            var Copy = new MemoryStream();
            var Position = S.CanSeek ? S.Position : 0;
            if (S.CanSeek) S.Position = 0;
            S.CopyTo(Copy);
            if (S.CanSeek) S.Position = Position;
            return Copy.ToArray();
        }

        public void LogMessage(string Format, params object[] Args) => Text(Level.Message, LogEntryType.Message, Format, Args);
        public void LogDebug(string Format, params object[] Args) => Text(Level.Debug, LogEntryType.Debug, Format, Args);
        public void LogVerbose(string Format, params object[] Args) => Text(Level.Verbose, LogEntryType.Verbose, Format, Args);
        /// <summary>
        /// The Color argument is ignored, so the entry is written like a plain message, unlike
        /// SmartInspect, which stores it as the entry's background color.
        /// </summary>
        public void LogColored(Level Level, Color Color, string Format, params object[] Args) => Text(Level, LogEntryType.Message, Format, Args);

        public void LogString(Level Level, string Title, string Value) => Entry(Level, LogEntryType.VariableValue, ViewerId.Title, Title, () => Value);
        public void LogBool(Level Level, string Title, bool Value) => Entry(Level, LogEntryType.VariableValue, ViewerId.Title, Title, () => Value ? "True" : "False");
        public void LogInt(Level Level, string Title, int Value) => Entry(Level, LogEntryType.VariableValue, ViewerId.Title, Title, () => Value.ToString(CultureInfo.InvariantCulture));
        public void LogLong(Level Level, string Title, long Value) => Entry(Level, LogEntryType.VariableValue, ViewerId.Title, Title, () => Value.ToString(CultureInfo.InvariantCulture));
        public void LogDateTime(Level Level, string Title, DateTime Value) => Entry(Level, LogEntryType.VariableValue, ViewerId.Title, Title, () => Value.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
        public void LogText(Level Level, string Title, string Text) => Entry(Level, LogEntryType.Text, ViewerId.Data, Title, () => Text);
        /// <summary>
        /// The SourceId is ignored here, unlike SmartInspect, which uses it to choose the source
        /// viewer's highlighting for HTML, JavaScript, SQL or XML.
        /// </summary>
        public void LogSource(Level Level, string Title, string Source, SourceId Id) => Entry(Level, LogEntryType.Source, ViewerId.Source, Title, () => Source);
        public void LogObject(Level Level, string Title, object Instance) => Entry(Level, LogEntryType.Object, ViewerId.Inspector, Title, () => Describe(Instance));
        public void LogDictionary(Level Level, string Title, IDictionary Dictionary) => Entry(Level, LogEntryType.Text, ViewerId.ValueList, Title, () => Pairs(Dictionary));
        public void LogCollection(Level Level, string Title, IEnumerable Collection) => Entry(Level, LogEntryType.Text, ViewerId.List, Title, () => string.Join("\n", Collection.Cast<object>().Select(X => Value(() => X))));
        public void LogDataTable(Level Level, string Title, DataTable Table) => Entry(Level, LogEntryType.DatabaseResult, ViewerId.Table, Title, () => Rows(Table));
        public void LogException(string Title, Exception Exception) => Entry(Level.Error, LogEntryType.Error, ViewerId.Data, Title, () => Exception?.ToString() ?? "null");

        public void LogJpegStream(Level Level, string Title, Stream Stream)
        {
            if (On(Level)) Post(Level, LogEntryType.Graphic, ViewerId.Jpeg, Title, Bytes(Stream));
        }

        public void SendCustomLogEntry(Level Level, string Title, LogEntryType LogEntryType, ViewerId ViewerId, byte[] Data)
        {
            if (On(Level)) Post(Level, LogEntryType, ViewerId, Title, Data);
        }

        /// <summary>For AppDomain.UnhandledException: logs the exception at Error level.</summary>
        public void UnhandledExceptionHandler(object Sender, UnhandledExceptionEventArgs Args) =>
            Entry(Level.Error, LogEntryType.Error, ViewerId.Data, "Unhandled exception", () => Args.ExceptionObject?.ToString() ?? "null");

        private void Flow(Level L, ProcessFlowType T, string Title) { if (On(L)) Send(L, new ProcessFlow { ProcessFlowType = T, Title = Title }); }
        public void EnterMethod(Level Level, string Name) => Flow(Level, ProcessFlowType.EnterMethod, Name);
        public void LeaveMethod(Level Level, string Name) => Flow(Level, ProcessFlowType.LeaveMethod, Name);
        public void EnterThread(Level Level, string Name) => Flow(Level, ProcessFlowType.EnterThread, Name);
        public void LeaveThread(Level Level, string Name) => Flow(Level, ProcessFlowType.LeaveThread, Name);
        public void EnterProcess(Level Level, string Name) => Flow(Level, ProcessFlowType.EnterProcess, Name);
        public void LeaveProcess(Level Level, string Name) => Flow(Level, ProcessFlowType.LeaveProcess, Name);

        private void WatchValue(Level L, string Name, string Value) { if (On(L)) Send(L, new Watch { Name = Name, Value = Value }); }
        public void WatchInt(Level Level, string Name, int Value) => WatchValue(Level, Name, Value.ToString(CultureInfo.InvariantCulture));
        public void WatchLong(Level Level, string Name, long Value) => WatchValue(Level, Name, Value.ToString(CultureInfo.InvariantCulture));
        public void WatchFloat(Level Level, string Name, float Value) => WatchValue(Level, Name, Value.ToString(CultureInfo.InvariantCulture));

        private void Control(ControlCommandType T) { if (On(Level.Control)) Send(Level.Control, new ControlCommand { ControlCommandType = T }); }
        public void ClearAll() => Control(ControlCommandType.ClearAll);
        public void ClearLog() => Control(ControlCommandType.ClearLog);
        public void ClearProcessFlow() => Control(ControlCommandType.ClearProcessFlow);
    }

    public static class SiAuto
    {
        public static readonly SmartInspect Si = new SmartInspect(AppDomain.CurrentDomain.FriendlyName);
        public static readonly Session Main = Si.AddSession("Main");
    }
}
