/*
 * Shared state and helpers for a service. It holds event-argument and record types, static
 * settings, caches, thread-control events and culture lookup tables in `Globals`. Touching
 * `Globals` for the first time starts a background thread that reloads the settings from the
 * registry every five seconds. The `ExtractLocalFile` overloads write resource or zip-entry bytes
 * to disk only when the file is missing or its MD5 differs. Two collection subclasses add
 * duplicate-skipping for file events, membership-result signalling, and a comma-joined `ToString`.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Resources;
using System.Runtime.Caching;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using Gurock.SmartInspect;
using Microsoft.Win32;
using SharedExtensions;
using Extensions;
using Trace;

namespace WelteNix
{
	/// <summary>
	/// Describes one group-membership change. Whoever processes it writes `Result`, and may signal
	/// `Notifier` to wake a waiting caller. Disposing releases only the `Notifier` event.
	/// </summary>
	public class MembershipEventArgs : IDisposable
	{
		public int MinMembers = 0;
		public int MaxMembers = 0;
		/// <summary>
		/// Lists the identifying fields and flags for logging. `Description`, `PreviousGroupName`,
		/// `Result` and `Notifier` are left out.
		/// </summary>
		public override string ToString()
		{
			return string.Format("GroupName: {0}, Action: {1}, Type: {2}, UserName: {3}, MinMembers: {4}, MaxMembers: {5}, Logging: {6}, Administrative: {7}, ChangedBy: {8}, ChangedFrom: {9}", this.GroupName, this.Action, this.Type, this.UserName, this.MinMembers, this.MaxMembers, this.Logging, this.Administrative, this.ChangedBy, this.ChangedFrom);
		}
		public GroupAction Action;
		public bool Logging;
		public bool Administrative;
		public string UserName = string.Empty;
		public string GroupName = string.Empty;
		public string Description = string.Empty;
		public string PreviousGroupName = string.Empty;
		public string ChangedBy = string.Empty;
		public string ChangedFrom = string.Empty;
		public GroupType Type = GroupType.Special;
		public RESULT Result = RESULT.NotOK;
		public AutoResetEvent Notifier = null;
		public void Dispose()
		{
			// Copies the field to a local first, so the null check and the `Dispose` call see the
			// same reference even if the field is reassigned in between.
			var Notifier = this.Notifier;
			if (Notifier != null) Notifier.Dispose();
		}
	}
	/// <summary>
	/// Plain data record for a change to a table entry. Handlers read the flags and names they
	/// need.
	/// </summary>
	public class ChangeEventArgs : EventArgs
	{
		public bool Created = false;
		public DateTime ChangedAt;
		public bool Deleted = false;
		public int EntryID = 0;
		public Guid SubscriberId;
		public int SubscriberNum;
		public string SubscriberText;
		public bool SubTableChanged = false;
		public string SubTableNameChanged;
		public string SubscriptionTypeName;
		public string TableName;
		public object ChangedEntry;
	}
	/// <summary>
	/// Version information holders. Only `QFVersion`, `MPVersion` and `VersionFriendly` have values
	/// until something assigns the rest.
	/// </summary>
	public static class MetaServicesVersion
	{
		public static QuickFixVersion QFVersion = QuickFixVersion.QF2;
		public static MaintenanceVersion MPVersion = MaintenanceVersion.None;
		public static Version AssemblyVersion;
		public static string FileVersion;
		public static Version Version;
		public static string VersionLabel;
		public static string VersionFriendly = "2025";
	}
	/// <summary>
	/// Process-wide service account settings, all empty strings until assigned. `Impersonate`
	/// defaults to true.
	/// </summary>
	public static class Account
	{
		public static string ServiceAccount = string.Empty;
		public static System.DirectoryServices.AccountManagement.UserPrincipal ServiceAccountPrincipal;
		public static string ServiceUsername = string.Empty;
		public static string ServiceDomain = string.Empty;
		public static string ServicePassword = string.Empty;
		public static string ServicePasswordEncrypted = string.Empty;
		public static string VelvodexWareServicesGroupSID = string.Empty;
		public static bool Impersonate = true;
	}
	/// <summary>
	/// A user entry with a time window. Both times default to the local time when the instance is
	/// created.
	/// </summary>
	public class RedirectionInfo
	{
		public override string ToString()
		{
			// Produces pairs such as "UserName: x, UserID: y, StartTime: …, EndTime: …". The dates
			// are formatted with the current thread culture.
			return string.Format("{0}: {1}, {2}: {3}, {4}: {5}, {6}: {7}", new object[]
			{
				"UserName",
				this.UserName,
				"UserID",
				this.UserID,
				"StartTime",
				this.StartTime,
				"EndTime",
				this.EndTime
			});
		}
		public string UserName = string.Empty;
		public string UserID = string.Empty;
		public DateTime StartTime = System.DateTime.Now;
		public DateTime EndTime = System.DateTime.Now;
	}
	public class CallInfo
	{
		public override string ToString()
		{
			return "Info: " + Info + ", Details: " + Details;
		}
		public string Info = string.Empty;
		public string Details = string.Empty;
	}
	/// <summary>
	/// Call details as plain strings. `ToString` omits `CallingPartyNumberCanonical`.
	/// </summary>
	public class ScriptCall
	{
		public override string ToString()
		{
			return "CallingDeviceName: " + CallingDeviceName + ", CallingDeviceType: " + CallingDeviceType + ", PostDialingDigits: " + PostDialingDigits + ", CalledPartyNumber: " + CalledPartyNumber + ", CallingPartyName: " + CallingPartyName + ", CallingPartyNumber: " + CallingPartyNumber + ", Location: " + Location;
		}
		public string CallingDeviceName = string.Empty;
		public string CallingDeviceType = string.Empty;
		public string PostDialingDigits = string.Empty;
		public string CalledPartyNumber = string.Empty;
		public string CallingPartyName = string.Empty;
		public string CallingPartyNumber = string.Empty;
		public string CallingPartyNumberCanonical = string.Empty;
		public string Location = string.Empty;
	}
	/// <summary>
	/// Process-wide static state. C# runs the field initializers below, in order, before the static
	/// constructor body, so the thread object and dictionaries already exist when the constructor
	/// uses them.
	/// </summary>
	public static class Globals
	{
		/// <summary>
		/// Runs once, on first access to `Globals`. It fills the culture-to-code table, then starts
		/// the registry polling thread. Both steps share one try, so if any `Add` throws, the
		/// thread is not started and the exception is only logged.
		/// </summary>
		static Globals()
		{
			Trace.Tracing.Default.EnterMethod(Level.Verbose, "MetaServices::Globals:Constructor");
			try
			{
				try
				{
					MetaCultureRelations.Add(new CultureInfo("de"), "7");
					MetaCultureRelations.Add(new CultureInfo("en"), "9");
					MetaCultureRelations.Add(new CultureInfo("fr"), "12");
					MetaCultureRelations.Add(new CultureInfo("nl"), "19");
					MetaCultureRelations.Add(new CultureInfo("it"), "16");
					MetaCultureRelations.Add(new CultureInfo("es"), "10");

					UpdateRegistryKeysThread.Start();
				}
				catch (Exception ex)
				{
					Trace.Tracing.Default.LogException("MetaServices::Globals:Constructor", ex);
				}
			}
			finally
			{
				Trace.Tracing.Default.LeaveMethod(Level.Verbose, "MetaServices::Globals:Constructor");
			}
		}
		public static readonly Dictionary<CultureInfo, Dictionary<string, string>> LDAPFields = new Dictionary<CultureInfo, Dictionary<string, string>>();
		public static readonly Dictionary<CultureInfo, Dictionary<string, string>> LDAPFieldsSearch = new Dictionary<CultureInfo, Dictionary<string, string>>();
		public static readonly Dictionary<CultureInfo, Dictionary<string, string>> LDAPFieldsContact = new Dictionary<CultureInfo, Dictionary<string, string>>();
		public static readonly Dictionary<CultureInfo, Dictionary<string, string>> LDAPFieldsNumber = new Dictionary<CultureInfo, Dictionary<string, string>>();
		public static readonly Dictionary<CultureInfo, Dictionary<string, string>> LDAPFieldsMail = new Dictionary<CultureInfo, Dictionary<string, string>>();
		public static readonly Dictionary<CultureInfo, Dictionary<string, string>> LDAPFieldsIndividual = new Dictionary<CultureInfo, Dictionary<string, string>>();
		public static readonly Dictionary<CultureInfo, Dictionary<string, FieldType>> LDAPFieldsType = new Dictionary<CultureInfo, Dictionary<string, FieldType>>();
		public static readonly Dictionary<string, KeyValuePair<string, string>> Cities = new Dictionary<string, KeyValuePair<string, string>>();
		public static readonly Dictionary<CultureInfo, Dictionary<string, string>> Countries = new Dictionary<CultureInfo, Dictionary<string, string>>();
		/// <summary>
		/// Maps a neutral culture to a string code. The six entries are added in the static
		/// constructor.
		/// </summary>
		public static readonly Dictionary<CultureInfo, string> MetaCultureRelations = new Dictionary<CultureInfo, string>();
		// Thread control
		public static readonly AutoResetEvent CheckEstosServerThreadEvent = new AutoResetEvent(false);
		/// <summary>
		/// `AutoResetEvent`s start unsignaled, and each `Set` releases a single waiter before the
		/// event resets itself.
		/// </summary>
		public static readonly AutoResetEvent UpdateUsersThreadEvent = new AutoResetEvent(false);
		public static readonly AutoResetEvent UpdateUsersThreadFinishedEvent = new AutoResetEvent(false);
		public static readonly AutoResetEvent UpdateGroupsAndMemberShipsThreadEvent = new AutoResetEvent(false);
		public static readonly AutoResetEvent UpdateGroupsAndMemberShipsThreadFinishedEvent = new AutoResetEvent(false);
		public static readonly AutoResetEvent UpdateProfilesThreadEvent = new AutoResetEvent(false);
		public static readonly AutoResetEvent UpdateGroupsThreadEvent = new AutoResetEvent(false);
		public static readonly AutoResetEvent UploadFilesThreadEvent = new AutoResetEvent(false);
		public static readonly AutoResetEvent UpdateNewVersionThreadEvent = new AutoResetEvent(false);
		public static readonly AutoResetEvent ReportLicenseDataThreadEvent = new AutoResetEvent(false);
		public static readonly AutoResetEvent DectSyncNowEvent = new AutoResetEvent(false);
		// Static settings
		public static int RefreshPageTimeout = 2;
		/// <summary>
		/// Defaults used until the polling thread overwrites them with registry values, which it
		/// does every five seconds.
		/// </summary>
		public static int ResultCacheTimeout = 60;
		public static int MaxMemoryBeforeTerminationThreshold = 850;
		public static int UserAgentCheckDisabled = 0;
		public static int EnableMultiStepResolution = 0;
		public static int HandleLocalRequestsAsRemote = 0;
		/// <summary>
		/// The last entry is a regular expression. All entries are later joined with "|" into
		/// `WebExtensionReplaceExpression`.
		/// </summary>
		public static string[] WebExtensionReplaceStrings = { "mdl-data-table__cell--non-numeric", "mdl-data-table mdl-js-data-table", @"mdl-shadow--4dp", @"<i class=.*</i>" };
		public static string WebExtensionReplaceExpression = string.Empty;
		/// <summary>
		/// Starts as a fresh hyphenated GUID each process start. The first registry pass replaces
		/// it with the stored value, or writes this one back if none is stored, so it stays stable
		/// across restarts.
		/// </summary>
		public static string InstallationID = Guid.NewGuid().ToString("D");
		public static string DownloadRoot = "https://download.example/products/valdaNoMetaServicesforVelvodexWare";
		public static string LicenseServerRoot = "https://license.example";
		/// <summary>
		/// Background thread, so it does not keep the process alive on shutdown.
		/// </summary>
		readonly static Thread UpdateRegistryKeysThread = new Thread(UpdateRegistryKeys) { IsBackground = true };
		/// <summary>
		/// Evaluated once, at type initialization, from the local host name. The prefix compare
		/// ignores case.
		/// </summary>
		public static bool Development = IPGlobalProperties.GetIPGlobalProperties().HostName.StartsWith("3i", StringComparison.OrdinalIgnoreCase);
		// Cache control
		public static readonly MemoryCache LDAPSearchResultsCache = new MemoryCache("LDAPSearchResults");
		public static readonly MemoryCache HttpServerCache = new MemoryCache("HttpServerCache");
		public static readonly MemoryCache RedirectionEntriesCache = new MemoryCache("RedirectionEntriesCache");
		public static readonly MemoryCache CallInfoEntriesCache = new MemoryCache("CallInfoEntriesCache");
		public static readonly MemoryCache ScriptingCallEntriesCache = new MemoryCache("ScriptingCallEntriesCache");
		/// <summary>
		/// `NoRecursion` means a thread that already holds this lock and tries to take it again
		/// gets a `LockRecursionException` instead of re-entering.
		/// </summary>
		public static readonly ReaderWriterLockSlim LockLDAPSearchResultsCache = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
		public static CultureInfo Culture = new CultureInfo("en-GB");
		/// <summary>
		/// Sets `IgnoreCase` on the caller's `ResourceManager`, and the setting stays set
		/// afterwards. Like the other overloads, errors are logged, not thrown, so callers cannot
		/// tell whether the file was written.
		/// </summary>
		public static void ExtractLocalFile(ResourceManager ResourceManager, string LocalFile, string ResourceFileName, bool Overwrite = true)
		{
			try
			{
				ResourceManager.IgnoreCase = true;
				var bytes = ResourceManager.GetObject(ResourceFileName).GetBytes();
				ExtractLocalFile(LocalFile, bytes, Overwrite);
			}
			catch (Exception ex)
			{
				Tracing.Default.LogException("MetaServices::Globals:ExtractLocalFile:Error extracting file", ex);
			}
		}
		public static void ExtractLocalFile(string LocalFile, ZipArchiveEntry ResourceFile, bool Overwrite = true)
		{
			try
			{
				// Zip directory entries have an empty Name and a FullName that ends in a
				// separator. Those entries only create the folder at LocalFile, and they never
				// reach the byte overload.
				if (string.IsNullOrEmpty(ResourceFile.Name)) Directory.CreateDirectory(LocalFile);
				else ExtractLocalFile(LocalFile, ResourceFile.GetBytes(), Overwrite);
			}
			catch (Exception ex)
			{
				Tracing.Default.LogException("MetaServices::Globals:ExtractLocalFile:Error extracting file", ex);
			}

		}
		public static void ExtractLocalFile(string LocalFile, byte[] ResourceFile, bool Overwrite = true)
		{
			try
			{
				string localHash = string.Empty;
				string resHash = string.Empty;
				bool localExists = false;
				bool resExists = false;
				Tracing.Default.LogString(Level.Verbose, "MetaServices::Globals:ExtractLocalFile:File", LocalFile);
				// The local hash and the resource hash are both built as "MD5:" plus
				// `BitConverter`'s dash-separated uppercase hex. Equal content therefore gives
				// equal strings, which the decision below compares.
				if (File.Exists(LocalFile))
				{
					var file = File.OpenRead(LocalFile);
					var md5 = new MD5CryptoServiceProvider();
					var localFileHash = md5.ComputeHash(file);
					localHash = "MD5:" + BitConverter.ToString(localFileHash);
					// Closes the read handle before any later `WriteAllBytes` to the same path.
					file.Close();
					Tracing.Default.LogString(Level.Verbose, "MetaServices::Globals:ExtractLocalFile:File hash", localHash);
					localExists = true;
				}
				if (ResourceFile != null)
				{
					var md5 = new MD5CryptoServiceProvider();
					var resFileHash = md5.ComputeHash(ResourceFile);
					resHash = "MD5:" + BitConverter.ToString(resFileHash);
					Tracing.Default.LogString(Level.Verbose, "MetaServices::Globals:ExtractLocalFile:Resource hash", resHash);
					resExists = true;
				}
				// Decision order. A missing local file with a resource present is written. An
				// existing file with `Overwrite` false is kept. Existing files with a different
				// hash are rewritten. A null resource is only logged, whether or not the file
				// exists. Equal hashes leave the file alone. For example, with both present,
				// `Overwrite` true and equal hashes, the code falls through to "already recent".
				if (!localExists & resExists)
				{
					Tracing.Default.LogString(Level.Message, "MetaServices::Globals:ExtractLocalFile:Local file missing, extracting file", LocalFile);
					// Creates any missing parent folders, since `WriteAllBytes` does not.
					Directory.CreateDirectory(Path.GetDirectoryName(LocalFile));
					File.WriteAllBytes(LocalFile, ResourceFile);
				}
				else if (localExists && !Overwrite)
					Tracing.Default.LogString(Level.Message, "MetaServices::Globals:ExtractLocalFile:Local file found but overwrite flag set to false, skipping file", LocalFile);
				else if (localExists & resExists && localHash != resHash)
				{
					Tracing.Default.LogString(Level.Message, "MetaServices::Globals:ExtractLocalFile:Local file differs from resource file, extracting file", LocalFile);
					Directory.CreateDirectory(Path.GetDirectoryName(LocalFile));
					File.WriteAllBytes(LocalFile, ResourceFile);
				}
				else if (!resExists)
					Tracing.Default.LogString(Level.Message, "MetaServices::Globals:ExtractLocalFile:Resource not found", LocalFile);
				else
					Tracing.Default.LogString(Level.Message, "MetaServices::Globals:ExtractLocalFile:File is already recent", LocalFile);
			}
			catch (Exception ex)
			{
				Tracing.Default.LogException("MetaServices::Globals:ExtractLocalFile:Error extracting file", ex);
			}
		}
		public static void UpdateRegistryKeys()
		{
			// Entry point of the polling thread started by the static constructor.
			Tracing.Default.EnterThread(Level.Message, "QueueController::Globals:UpdateRegistryKeys");

			// Each pass reads every setting, then writes three of them back. It then waits 5000 ms
			// via `SleepOrExit` and stops once that call returns true.
			do
			{
				try
				{
					// `GetValue` returns the supplied default when the value is absent, and `??`
					// covers a null from a missing key. A value stored with another type makes the
					// cast throw. The catch then logs it, and the settings after it keep their old
					// values for that pass.
					InstallationID = (string)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare", "InstallationID", InstallationID) ?? InstallationID;
					RefreshPageTimeout = (int?)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare", "MetaServicesReloadTimeout", 2) ?? 2;
					ResultCacheTimeout = (int?)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare", "ResultCacheTimeout", 60) ?? 60;
					MaxMemoryBeforeTerminationThreshold = (int?)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare", "MaxMemoryBeforeTerminationThreshold", 850) ?? 850;
					UserAgentCheckDisabled = (int?)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare", "UserAgentCheckDisabled", 0) ?? 0;
					HandleLocalRequestsAsRemote = (int?)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare", "HandleLocalRequestsAsRemote", 0) ?? 0;
					WebExtensionReplaceStrings = (string[])Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare", "WebExtensionReplaceStrings", WebExtensionReplaceStrings) ?? WebExtensionReplaceStrings;
					// Forms a regex alternation, for example strings "a" and "b" give "a|b". It is
					// rebuilt every pass, even if the strings did not change.
					WebExtensionReplaceExpression = string.Join("|", WebExtensionReplaceStrings);
					DownloadRoot = (string)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare", "DownloadRoot", DownloadRoot) ?? DownloadRoot;
					EnableMultiStepResolution = (int?)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare", "EnableMultiStepResolution", 0) ?? 0;

					// Persists the effective values. This is how a newly generated
					// `InstallationID` and the default thresholds end up stored in the registry.
					Registry32.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare", "InstallationID", InstallationID, RegistryValueKind.String);
					Registry32.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare", "MaxMemoryBeforeTerminationThreshold", MaxMemoryBeforeTerminationThreshold, RegistryValueKind.DWord);
					Registry32.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Metaservices for VelvodexWare", "ResultCacheTimeout", ResultCacheTimeout, RegistryValueKind.DWord);
				}
				catch (Exception ex)
				{
					Tracing.Default.LogException("QueueController::Globals:UpdateRegistryKeys", ex);
				}
			}
			while (!Thread.CurrentThread.SleepOrExit(5000));

			Tracing.Default.LeaveThread(Level.Message, "QueueController::Globals:UpdateRegistryKeys");
		}
	}
	/// <summary>
	/// `ConcurrentQueue` extended with optional duplicate skipping for file-system events,
	/// membership-result completion and convenience wrappers.
	/// </summary>
	public class ConcurrentQueueEx<T> : System.Collections.Concurrent.ConcurrentQueue<T>
	{
		public ConcurrentQueueEx() : base() { }
		public ConcurrentQueueEx(IEnumerable<T> collection) : base(collection) { }
		/// <summary>
		/// With a `ConcurrentQueueEx` variable, one-argument calls bind here and not to the base
		/// `Enqueue`. C# prefers an applicable method from the derived class, so skipping is on by
		/// default.
		/// </summary>
		public void Enqueue(T item, bool skipDuplicates = true)
		{
			// The check matches only when `T` is exactly `FileSystemEventArgs`. Other element
			// types are enqueued directly.
			if (skipDuplicates && typeof(T) == typeof(FileSystemEventArgs))
			{
				if (item.Equals(null))
					return;

				FileSystemEventArgs compItem = (item as FileSystemEventArgs);
				// Scans a snapshot of the queue, which costs time proportional to its length. An
				// item counts as a duplicate when `ChangeType`, `FullPath` and `Name` all match
				// one already queued.
				if (this.Cast<FileSystemEventArgs>().Any(compArgs => compArgs.ChangeType == compItem.ChangeType && compArgs.FullPath == compItem.FullPath && compArgs.Name == compItem.Name))
					return;
			}
			base.Enqueue(item);
		}
		/// <summary>
		/// Stores the result and notifies before removing. The head is removed whatever `item` is
		/// passed, so `item` should be the one `Peek` returned. Nothing is removed from an empty
		/// queue.
		/// </summary>
		public void Dequeue(MembershipEventArgs item, RESULT result, bool setNotifier = true)
		{
			item.Result = result;
			if (setNotifier) item.Notifier?.TrySet(string.Empty);
			base.TryDequeue(out _);
		}
		public void Dequeue()
		{
			base.TryDequeue(out _);
		}
		/// <summary>
		/// Returns `default(T)` when the queue is empty, for example null for reference types.
		/// </summary>
		public T Peek()
		{
			base.TryPeek(out T temp);
			return temp;
		}
		/// <summary>
		/// Drains until `TryDequeue` fails, so items added by other threads during the loop are
		/// removed too.
		/// </summary>
		public void Clear()
		{
			while (base.TryDequeue(out _)) { }
		}
	}
	/// <summary>
	/// `List` whose `ToString` shows its elements.
	/// </summary>
	public class ListEx<T> : List<T>
	{
		public ListEx() { }
		public ListEx(int capacity) : base(capacity) { }
		public ListEx(IEnumerable<T> collection) : base(collection) { }
		/// <summary>
		/// Joins each element's `ToString` with ", ", for example [1, 2] gives "1, 2". An empty
		/// list gives "", and null elements appear as empty text.
		/// </summary>
		public override string ToString()
		{
			return string.Join(", ", this);
		}
	}
}
