using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;

namespace SharedExtensions
{
    /// <summary>
    /// A dictionary that callers build with their own key comparer, e.g. the case-insensitive query
    /// dictionaries of the web pages and the call scripts.
    /// </summary>
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public SerializableDictionary(IEqualityComparer<TKey> Comparer) : base(Comparer) { }
    }

    /// <summary>
    /// Registry access in the 32-bit view with "HKEY_LOCAL_MACHINE\..." key names. Like
    /// Registry.GetValue, GetValue returns null when the key is missing and DefaultValue when only
    /// the value is missing.
    /// </summary>
    public static class Registry32
    {
        private static RegistryKey OpenKey(string KeyName, bool Create)
        {
            var Parts = KeyName.Split(new[] { '\\' }, 2);
            var BaseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            return Create ? BaseKey.CreateSubKey(Parts[1]) : BaseKey.OpenSubKey(Parts[1]);
        }

        // Keys are not closed: Mono shares one handle per key path, and closing it breaks the
        // other threads' open keys of that path.
        public static object GetValue(string KeyName, string ValueName, object DefaultValue)
        {
            return OpenKey(KeyName, false)?.GetValue(ValueName, DefaultValue);
        }

        public static void SetValue(string KeyName, string ValueName, object Value, RegistryValueKind Kind)
        {
            OpenKey(KeyName, true).SetValue(ValueName, Value, Kind);
        }
    }

    public enum LockType { Reader, Writer }

    /// <summary>
    /// Takes a ReaderWriterLockSlim as reader or writer for the lifetime of a using block. With
    /// Take false nothing is taken, for callers that already hold the lock.
    /// </summary>
    public sealed class Lock : IDisposable
    {
        private readonly ReaderWriterLockSlim LockObject;
        private readonly LockType Type;
        private readonly bool Taken;
        private readonly string Key;

        public Lock(ReaderWriterLockSlim LockObject, LockType Type, bool Take = true)
        {
            this.LockObject = LockObject;
            this.Type = Type;
            Taken = Take;
            if (!Taken) return;
            if (Type == LockType.Writer) LockObject.EnterWriteLock();
            else LockObject.EnterReadLock();
            if (!WaitHandlesExtensionMethods.TraceLocks) return;
            Key = string.Format("Thread {0} {1} lock {2}", Thread.CurrentThread.ManagedThreadId, Type, LockObject.GetHashCode());
            WaitHandlesExtensionMethods.LocksTable[Key] = DateTime.Now.ToString("O") + " " + new System.Diagnostics.StackTrace(1).GetFrame(0)?.GetMethod()?.Name;
        }

        public void Dispose()
        {
            if (!Taken) return;
            if (Key != null) WaitHandlesExtensionMethods.LocksTable.TryRemove(Key, out _);
            if (Type == LockType.Writer) LockObject.ExitWriteLock();
            else LockObject.ExitReadLock();
        }
    }

    /// <summary>
    /// Waits that end early when the service stops. ServiceStopping is the one stop signal; the
    /// service's stop sets it and every worker loop then leaves.
    /// </summary>
    public static class WaitHandlesExtensionMethods
    {
        public static readonly ManualResetEvent ServiceStopping = new ManualResetEvent(false);
        public static readonly ConcurrentDictionary<string, string> LocksTable = new ConcurrentDictionary<string, string>();
        public static bool TraceLocks = false;

        public static bool SleepOrExit(this Thread Thread, int Milliseconds)
        {
            return ServiceStopping.WaitOne(Milliseconds);
        }

        public static bool WaitOrExit(this AutoResetEvent Handle, int Milliseconds = -1)
        {
            return WaitHandle.WaitAny(new WaitHandle[] { Handle, ServiceStopping }, Milliseconds) == 1;
        }
    }

    public static class ExtensionMethods
    {
        public static int ToInt32(this string Value)
        {
            // Optional regex groups come in empty, and checker replies may be missing.
            return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int Result) ? Result : 0;
        }

        /// <summary>
        /// Decrypts a Base64 DES value. Key and IV are the two halves of the MD5 hash of the key
        /// material (the StrongNamePair resource). An empty value stays empty.
        /// </summary>
        public static string DecryptDES(this string Value, byte[] KeyMaterial)
        {
            if (string.IsNullOrEmpty(Value)) return string.Empty;
            byte[] Hash;
            using (var MD5 = new MD5CryptoServiceProvider()) Hash = MD5.ComputeHash(KeyMaterial);
            using (var DES = new DESCryptoServiceProvider { Key = Hash.Take(8).ToArray(), IV = Hash.Skip(8).Take(8).ToArray() })
            using (var Decryptor = DES.CreateDecryptor())
            {
                var Encrypted = Convert.FromBase64String(Value);
                return Encoding.UTF8.GetString(Decryptor.TransformFinalBlock(Encrypted, 0, Encrypted.Length));
            }
        }

        public static bool IsOneOf(this string Value, params string[] Values)
        {
            return Values.Any(Entry => string.Equals(Value, Entry, StringComparison.OrdinalIgnoreCase));
        }

        public static bool IsOneOf<T>(this T Value, params T[] Values)
        {
            return Values.Contains(Value);
        }

        public static bool ContainsOneOf(this string Value, params string[] Values)
        {
            // A missing header comes in as null and contains nothing.
            return Value != null && Values.Any(Entry => Value.Contains(Entry, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Basic authentication names arrive decoded as ISO-8859-1; browsers send UTF-8, so the
        /// bytes are read again as UTF-8 ("JÃ¼rgen" becomes "Jürgen").
        /// </summary>
        public static string DecodeISO8859(this string Value)
        {
            return Encoding.UTF8.GetString(Encoding.GetEncoding("ISO-8859-1").GetBytes(Value));
        }

        public static bool Contains(this string Value, string SubString, StringComparison Comparison)
        {
            return Value.IndexOf(SubString, Comparison) >= 0;
        }

        public static string Replace(this string Value, string OldValue, string NewValue, StringComparison Comparison)
        {
            var Result = new StringBuilder();
            int Start = 0, Index;
            while ((Index = Value.IndexOf(OldValue, Start, Comparison)) >= 0)
            {
                Result.Append(Value, Start, Index - Start).Append(NewValue);
                Start = Index + OldValue.Length;
            }
            return Result.Append(Value, Start, Value.Length - Start).ToString();
        }

        /// <summary>
        /// The exception text without the source file locations of the stack frames.
        /// </summary>
        public static string RemoveExceptionPath(this Exception Exception)
        {
            return Regex.Replace(Exception.ToString(), @" in [^\r\n]*?:line \d+", string.Empty);
        }

        /// <summary>
        /// Bytes of a resource object: byte arrays as they are, streams read to the end, strings as
        /// UTF-8. Anything else gives null, which ExtractLocalFile reports as "Resource not found".
        /// </summary>
        public static byte[] GetBytes(this object Resource)
        {
            switch (Resource)
            {
                case byte[] Bytes:
                    return Bytes;
                case Stream Stream:
                    using (var Memory = new MemoryStream())
                    {
                        Stream.CopyTo(Memory);
                        return Memory.ToArray();
                    }
                case string Text:
                    return Encoding.UTF8.GetBytes(Text);
            }
            return null;
        }

        public static byte[] GetBytes(this ZipArchiveEntry Entry)
        {
            using (var Stream = Entry.Open())
                return GetBytes(Stream);
        }

        /// <summary>
        /// The neutral top culture, e.g. "de" for "de-DE".
        /// </summary>
        public static CultureInfo ToTopCulture(this CultureInfo Culture)
        {
            while (!Culture.Parent.Equals(CultureInfo.InvariantCulture) && !Culture.Equals(CultureInfo.InvariantCulture))
                Culture = Culture.Parent;
            return Culture;
        }
    }
}
