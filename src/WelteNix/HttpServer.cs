using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Caching;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Gurock.SmartInspect;
using SharedExtensions;
using Trace;

namespace WelteNix
{
	/// <summary>
	/// The service's web server: an HttpListener under /MetaServices/ that serves the embedded
	/// Html\ files. Html, JSON and JavaScript files are templates filled by HtmlParser.GetPage.
	/// </summary>
	public static class HttpServer
	{
		private static HttpListener Listener;
		private static Thread ListenerThread;

		public static void Init()
		{
			Tracing.WebServer.EnterThread(Level.Message, "MetaServices::HttpServer:Init");
			try
			{
				// Resource names are matched like Windows paths, regardless of case.
				EmbeddedResources.ResourceFilesData.ResourceManager.IgnoreCase = true;
				EmbeddedResources.ResourceSmartSearch.ResourceManager.IgnoreCase = true;
				// The port is page 1 of the settings window; a missing key or value gives the default.
				var Port = (int?)Registry32.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\MetaServices for VelvodexWare", "Port", 3082) ?? 3082;
				Listener = new HttpListener { Realm = "MetaServices", AuthenticationSchemeSelectorDelegate = SelectAuthentication };
				Listener.Prefixes.Add(string.Format("http://+:{0}/MetaServices/", Port));
				Listener.Start();
				Tracing.WebServer.LogInt(Level.Message, "MetaServices::HttpServer:Init:Listening on port", Port);
				ListenerThread = new Thread(Listen) { IsBackground = true };
				ListenerThread.Start();
			}
			catch (Exception ex)
			{
				Tracing.WebServer.LogException("MetaServices::HttpServer:Init", ex);
			}
			finally
			{
				Tracing.WebServer.LeaveThread(Level.Message, "MetaServices::HttpServer:Init");
			}
		}

		public static void Dispose()
		{
			Tracing.WebServer.EnterThread(Level.Message, "MetaServices::HttpServer:Dispose");
			try
			{
				// Closing the listener makes the waiting GetContext throw, which ends the loop.
				Listener?.Close();
			}
			catch (Exception ex)
			{
				Tracing.WebServer.LogException("MetaServices::HttpServer:Dispose", ex);
			}
			finally
			{
				Tracing.WebServer.LeaveThread(Level.Message, "MetaServices::HttpServer:Dispose");
			}
		}

		private static void Listen()
		{
			Tracing.WebServer.EnterThread(Level.Message, "MetaServices::HttpServer:Listen");
			while (Listener.IsListening)
			{
				try
				{
					ThreadPool.QueueUserWorkItem(HandleRequest, Listener.GetContext());
				}
				catch (Exception ex)
				{
					Tracing.WebServer.LogException("MetaServices::HttpServer:Listen", ex);
				}
			}
			Tracing.WebServer.LeaveThread(Level.Message, "MetaServices::HttpServer:Listen");
		}

		/// <summary>
		/// Maps a request path to its embedded file name: "/MetaServices/Options/SmartSearch/" gives
		/// "Html\Options\SmartSearch\Index.html".
		/// </summary>
		internal static string ResourceName(Uri Url)
		{
			// The listener's prefix makes every path start with "/MetaServices/".
			var UrlPath = Uri.UnescapeDataString(Url.AbsolutePath);
			var Relative = UrlPath.Length > "/MetaServices/".Length ? UrlPath.Substring("/MetaServices/".Length).Replace('/', '\\') : string.Empty;
			if (Relative == string.Empty || Relative.EndsWith(@"\"))
				Relative += "Index.html";
			return @"Html\" + Relative;
		}

		/// <summary>
		/// The web access profiles one of which a request needs; none when its authentication is off.
		/// The SmartSearch files behind the mobile page also admit the mobile profile.
		/// </summary>
		internal static string[] RequiredProfiles(string Name)
		{
			if (Name.Equals(@"Html\Options\SmartSearch\Mobile.html", StringComparison.OrdinalIgnoreCase))
				return SecurityInfo.SmartSearchMobileAuthenticationEnabled ? new[] { GroupInfo.SmartSearchMobile.Key } : new string[0];
			// The vCard download link of the search results points at the root.
			if (Name.StartsWith(@"Html\Options\SmartSearch\", StringComparison.OrdinalIgnoreCase) || Name.Equals(@"Html\ContactCard.vcf", StringComparison.OrdinalIgnoreCase))
				return SecurityInfo.SmartSearchAuthenticationEnabled ? new[] { GroupInfo.SmartSearch.Key, GroupInfo.SmartSearchMobile.Key } : new string[0];
			return SecurityInfo.GlobalAuthenticationEnabled ? new[] { GroupInfo.SystemAdministrator.Key } : new string[0];
		}

		private static AuthenticationSchemes SelectAuthentication(HttpListenerRequest Request)
		{
			try
			{
				// The listener itself answers a protected request without credentials with 401, an
				// app's too: it sends the password of the user it names.
				return RequiredProfiles(ResourceName(Request.Url)).Length > 0 ? AuthenticationSchemes.Basic : AuthenticationSchemes.Anonymous;
			}
			catch (Exception ex)
			{
				Tracing.WebServer.LogException("MetaServices::HttpServer:SelectAuthentication", ex);
				return AuthenticationSchemes.Basic;
			}
		}

		/// <summary>
		/// The bytes of an embedded file, or null when neither resource file holds it.
		/// </summary>
		internal static byte[] ReadResource(string Name)
		{
			try
			{
				return (EmbeddedResources.ResourceFilesData.ResourceManager.GetObject(Name) ?? EmbeddedResources.ResourceSmartSearch.ResourceManager.GetObject(Name)).GetBytes();
			}
			catch (Exception ex)
			{
				Tracing.WebServer.LogException("MetaServices::HttpServer:ReadResource", ex);
				return null;
			}
		}

		private static void HandleRequest(object State)
		{
			var Context = (HttpListenerContext)State;
			Tracing.WebServer.EnterThread(Level.Message, "MetaServices::HttpServer:HandleRequest");
			try
			{
				Interlocked.Increment(ref PerformanceInfo.PerfCounterAllWebRequestsPerSecondCount);
				Tracing.WebServer.LogString(Level.Message, "MetaServices::HttpServer:HandleRequest:Url", Context.Request.RawUrl);
				var Name = ResourceName(Context.Request.Url);
				var Extension = Path.GetExtension(Name).ToLowerInvariant();
				var Query = new SerializableDictionary<string, object>(StringComparer.OrdinalIgnoreCase);
				var ParametersQuery = new SerializableDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				var Parameters = HttpUtility.ParseQueryString(Context.Request.Url.Query);
				// A parameter without "=" has no key and is left out.
				foreach (var Key in Parameters.AllKeys.Where(Key => Key != null))
				{
					Query[Key] = Parameters[Key];
					ParametersQuery[Key] = Parameters[Key];
				}
				Query["IsJSON"] = Extension == ".json" ? "1" : "0";

				var Profiles = RequiredProfiles(Name);
				var Granted = Profiles.Length == 0;
				try
				{
					if (!Granted)
						Granted = SecurityInfo.CheckAccess(Context, Query, ParametersQuery, Profiles);
				}
				catch (Exception ex)
				{
					// A wrong password comes as UnauthorizedAccessException and is denied like any failure.
					Tracing.WebServer.LogException("MetaServices::HttpServer:HandleRequest", ex);
				}
				if (!Granted)
				{
					Context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"MetaServices\"");
					Respond(Context, 401, "text/plain", Encoding.UTF8.GetBytes("Unauthorized"));
					return;
				}

				if (Extension == ".html" || Extension == ".json" || Extension == ".js")
				{
					var Template = ReadResource(Name);
					if (Template == null)
						Respond(Context, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
					else
						ServeTemplate(Context, Encoding.UTF8.GetString(Template), Extension, Query, ParametersQuery);
					return;
				}

				var Bytes = Globals.HttpServerCache.Get(Name) as byte[];
				if (Bytes != null)
					Interlocked.Increment(ref PerformanceInfo.PerfCounterAllCachedWebRequestsPerSecondCount);
				else if ((Bytes = ReadResource(Name)) != null)
					Globals.HttpServerCache.Set(Name, Bytes, ObjectCache.InfiniteAbsoluteExpiration);
				// An action needs no file (the vCard link is /MetaServices/ContactCard.vcf): it runs as an empty page.
				else if (ParametersQuery.ContainsKey("Action"))
				{
					ServeTemplate(Context, string.Empty, Extension, Query, ParametersQuery);
					return;
				}
				if (Bytes == null)
					Respond(Context, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
				else
					Respond(Context, 200, MimeMapping.GetMimeMapping(Name), Bytes);
			}
			catch (Exception ex)
			{
				Tracing.WebServer.LogException("MetaServices::HttpServer:HandleRequest", ex);
				try
				{
					Respond(Context, 500, "text/plain", Encoding.UTF8.GetBytes("Internal server error"));
				}
				catch (Exception ex2)
				{
					Tracing.WebServer.LogException("MetaServices::HttpServer:HandleRequest", ex2);
				}
			}
			finally
			{
				try
				{
					Context.Response.Close();
				}
				catch (Exception ex)
				{
					Tracing.WebServer.LogException("MetaServices::HttpServer:HandleRequest", ex);
				}
				Tracing.WebServer.LeaveThread(Level.Message, "MetaServices::HttpServer:HandleRequest");
			}
		}

		/// <summary>
		/// Fills a template: includes first, then Set tags into Query (they win over a URL parameter
		/// of the same name; an empty one only gives the key its default), then HtmlParser.GetPage.
		/// A result from GetPage is the whole body; otherwise every other tag is replaced by its
		/// Query value and Set tags vanish.
		/// </summary>
		internal static string ParseTemplate(string Text, SerializableDictionary<string, object> Query, SerializableDictionary<string, string> ParametersQuery, out bool WholeBody)
		{
			Tracing.WebServer.EnterMethod(Level.Message, "MetaServices::HttpServer:ParseTemplate");
			WholeBody = false;
			try
			{
				// The named file is looked up like a request path below Html\.
				Text = Regex.Replace(Text, Constants.Pattern_Include, Include => Encoding.UTF8.GetString(ReadResource(@"Html\" + Include.Groups["File"].Value.Trim().Replace('/', '\\')) ?? new byte[0]));
				var Matches = Regex.Matches(Text, Constants.Pattern_General);
				foreach (Match Match in Matches)
					if (!string.IsNullOrEmpty(Match.Groups["Set"].Value) && (Match.Groups["Value"].Value != string.Empty || !Query.ContainsKey(Match.Groups["Key"].Value)))
						Query[Match.Groups["Key"].Value] = Match.Groups["Value"].Value;
				var Body = HtmlParser.GetPage(Matches, Query, ParametersQuery);
				WholeBody = Body != null;
				// The key is the tag text between "<%" and "%>", as GetPage stores it.
				return Body ?? Regex.Replace(Text, Constants.Pattern_General, Match => !string.IsNullOrEmpty(Match.Groups["Set"].Value) ? string.Empty
					: Query.TryGetValue(Match.Value.Substring(2, Match.Value.Length - 4), out var Value) ? Value?.ToString() ?? string.Empty : string.Empty);
			}
			catch (Exception ex)
			{
				Tracing.WebServer.LogException("MetaServices::HttpServer:ParseTemplate", ex);
				return string.Empty;
			}
			finally
			{
				Tracing.WebServer.LeaveMethod(Level.Message, "MetaServices::HttpServer:ParseTemplate");
			}
		}

		private static void ServeTemplate(HttpListenerContext Context, string Text, string Extension, SerializableDictionary<string, object> Query, SerializableDictionary<string, string> ParametersQuery)
		{
			var Body = ParseTemplate(Text, Query, ParametersQuery, out var WholeBody);
			var ContentType = MimeMapping.GetMimeMapping("Page" + Extension);
			// An action's answer is the vCard or the QR code's Base64 PNG; "NotLicensed" keeps the page's type.
			if (WholeBody && Body != RESULT.NotLicensed.ToString())
				ContentType = string.Equals(Query["Action"]?.ToString(), "DownloadContactvCard", StringComparison.OrdinalIgnoreCase) ? "text/vcard" : "text/plain";
			Respond(Context, 200, ContentType + "; charset=utf-8", Encoding.UTF8.GetBytes(Body));
		}

		private static void Respond(HttpListenerContext Context, int StatusCode, string ContentType, byte[] Body)
		{
			Context.Response.StatusCode = StatusCode;
			Context.Response.ContentType = ContentType;
			Context.Response.ContentLength64 = Body.Length;
			Context.Response.OutputStream.Write(Body, 0, Body.Length);
		}
	}
}
