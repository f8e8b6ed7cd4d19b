/*
 * Fills a request's Query dictionary with the values of the page template's tags, or answers a
 * download action directly. GetPage is the entry point: it first checks the Action value, where
 * the two smart-search download actions return a finished string (vCard text or a base64 PNG QR
 * code). Otherwise it walks the tag matches, cuts each tag name out of its match and dispatches by
 * prefix or exact name. The dispatched helpers write HTML, JSON or plain text into Query under
 * that name. Query is the shared state: helpers read request settings from it and store their
 * results in it. BuildParameters then adds escaped query-string variants.
 */
using System;
using System.Web;
using System.IO;
using System.Text;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Text.RegularExpressions;
using System.Management;
using System.Drawing;
using System.ServiceProcess;
using System.DirectoryServices;
using System.DirectoryServices.Protocols;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Zip;
using fastJSON;
using Gurock.SmartInspect;
using Trace;
using SharedExtensions;
using Extensions;

namespace WelteNix
{
	/// <summary>
	/// Holds no per-request state: every helper reads from and writes to the Query dictionary it is
	/// given, and the only static field is the compiled callback-name pattern used by CallbackName.
	/// </summary>
	internal static class HtmlParser
	{
		#region ActionDownloadContactvCard
		// ****************************************************************************
		//
		// ActionDownloadContactvCard
		//
		private static string ActionDownloadContactvCard(SerializableDictionary<string,object> Query)
		{
			object ObjectResult;
			// Returns the ContactCard value unchanged as text, and GetPage sends it back as the
			// whole response; a request without that key gets an empty string.
			if(!Query.TryGetValue("ContactCard",out ObjectResult))
				return string.Empty;
			return ObjectResult.ToString();
		}
		#endregion 
		#region DownloadQRCode
		// ****************************************************************************
		//
		// DownloadQRCode
		//
		private static string ActionDownloadQRCode(SerializableDictionary<string,object> Query)
		{
			object ObjectResult;
			// Uses the same ContactCard value as the vCard download, so a QR code carries the full
			// filled vCard text that SearchResultTable put into its links; a missing key gives an
			// empty string.
			if(!Query.TryGetValue("ContactCard",out ObjectResult))
				return string.Empty;
			Tracing.WebServer.LogText(Level.Message, "MetaServices::WebServer:ActionDownloadQRCode:Contact card", ObjectResult.ToString());
			// Error correction level L is the lowest QR recovery level, which leaves the most room
			// for data in a symbol of a given size.
			var QREncoder = new global::Gma.QrCodeNet.Encoding.QrEncoder(global::Gma.QrCodeNet.Encoding.ErrorCorrectionLevel.L);
			global::Gma.QrCodeNet.Encoding.QrCode QRCodeObject;
			// When encoding fails the method returns an empty string instead of throwing, so the
			// caller receives no image data.
			if(!QREncoder.TryEncode(ObjectResult.ToString(), out QRCodeObject))
				return string.Empty;
			//Renderer erzeugen
			var QRCodeSize = new global::Gma.QrCodeNet.Encoding.Windows.Render.FixedCodeSize(230,global::Gma.QrCodeNet.Encoding.Windows.Render.QuietZoneModules.Two);
			// The image is drawn at a fixed size of 230 pixels with a quiet zone of two modules,
			// black modules on a white background.
			var QRCodeRenderer = new global::Gma.QrCodeNet.Encoding.Windows.Render.GraphicsRenderer(QRCodeSize, Brushes.Black, Brushes.White);
			var QRCodeRenderMemoryStream = new MemoryStream();
			// Writes the module matrix as PNG bytes into the memory stream, which the trace call
			// below and the return value both read.
			QRCodeRenderer.WriteToStream(QRCodeObject.Matrix, System.Drawing.Imaging.ImageFormat.Png, QRCodeRenderMemoryStream);
			//Image anzeigen
			Tracing.WebServer.LogJpegStream(Level.Message, "MetaServices::WebServer:ActionDownloadQRCode:QR code", QRCodeRenderMemoryStream);
			// ToArray copies the whole buffer whatever the stream position, so no rewind is needed
			// after writing; the caller gets the PNG as base64 text.
			return Convert.ToBase64String(QRCodeRenderMemoryStream.ToArray());
		}
		#endregion 

		#region SearchResultTable
		// ****************************************************************************
		//
		// SearchResultTable
		//
		private static void SearchResultTable(string Tagging, SerializableDictionary<string,object> Query)
		{
			// Runs an LDAP search and turns its result into a table whose first three rows
			// describe the columns and whose later rows are the contacts. Contact rows are
			// enriched with vCard, QR, social search and mail links. The table is written as JSON
			// into Query[Tagging] only when IsJSON is "1".
			Tracing.WebServer.EnterThread(Level.Message, "MetaServices::WebServer:SearchResultTable");

			try
			{
				
				//Meldung anlegen
				Tracing.WebServer.LogDictionary(Level.Verbose, "MetaServices::WebServer:SearchResultTable:Query", Query);

				//Such Objekt erzeugen
				var SuchDienst = new LDAPSearcher((string)Query["SearchNode"], Query);
				// A query that names no search type is treated as a custom search.
				if(!Query.ContainsKey("SearchType"))
					Query["SearchType"] = SearchType.SearchCustom.ToString();
				// GetSearchResultsEx is asked for a DataTable, and its result is cast to one.
				var SearchResult = (DataTable)SuchDienst.GetSearchResultsEx(typeof(DataTable));

				//Resultate und Tagging und LicenseInfo
				if(SearchResult.Rows.Count != 0 && !SearchResult.Columns.Contains("BusinessFacebook"))
				{
					// The 21 link columns (vCard, QR, Facebook, Twitter, Xing, GoogleSearch and
					// Mail for each of Business, Private and Other) are added only when rows exist
					// and BusinessFacebook is absent, so a searcher that already supplies them is
					// left alone. Each carries Name, Address and Fax flags plus Business, Private
					// or both. With no rows they are not added and the description rows list only
					// the searcher's columns.
					SearchResult.Columns.Add("BusinessvCard")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business);
					SearchResult.Columns.Add("BusinessQR")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business);
					SearchResult.Columns.Add("BusinessFacebook")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business);
					SearchResult.Columns.Add("BusinessTwitter")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business);
					SearchResult.Columns.Add("BusinessXing")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business);
					SearchResult.Columns.Add("BusinessGoogleSearch")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business);
					SearchResult.Columns.Add("BusinessMail")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business);
					SearchResult.Columns.Add("PrivatevCard")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Private);
					SearchResult.Columns.Add("PrivateQR")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Private);
					SearchResult.Columns.Add("PrivateFacebook")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Private);
					SearchResult.Columns.Add("PrivateTwitter")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Private);
					SearchResult.Columns.Add("PrivateXing")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Private);
					SearchResult.Columns.Add("PrivateGoogleSearch")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Private);
					SearchResult.Columns.Add("PrivateMail")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Private);
					SearchResult.Columns.Add("OthervCard")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business | FieldType.Private);
					SearchResult.Columns.Add("OtherQR")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business | FieldType.Private);
					SearchResult.Columns.Add("OtherFacebook")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business | FieldType.Private);
					SearchResult.Columns.Add("OtherTwitter")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business | FieldType.Private);
					SearchResult.Columns.Add("OtherXing")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business | FieldType.Private);
					SearchResult.Columns.Add("OtherGoogleSearch")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business | FieldType.Private);
					SearchResult.Columns.Add("OtherMail")
						.ExtendedProperties.Add("Type", FieldType.Name | FieldType.Address | FieldType.Fax | FieldType.Business | FieldType.Private);
				}
				// Clone copies the column schema but no rows, so ResultTable starts empty and
				// receives the description rows before any contact.
				var ResultTable = SearchResult.Clone();
				// Three description rows come first, so contact rows start at index 3: row 0 holds
				// each column name, row 1 its caption and row 2 its FieldType flags.
				var HeaderRow = ResultTable.NewRow();
				ResultTable.Rows.Add(HeaderRow);
				var DisplayRow = ResultTable.NewRow();
				ResultTable.Rows.Add(DisplayRow);
				var TypeRow = ResultTable.NewRow();
				ResultTable.Rows.Add(TypeRow);
				foreach(DataColumn Column in SearchResult.Columns)
				{
					HeaderRow[Column.ColumnName] = Column.ColumnName;
					DisplayRow[Column.ColumnName] = Column.Caption;
					// Every column of SearchResult, the searcher's own and the ones added above,
					// must carry a Type extended property; a missing one makes this unboxing throw
					// and the whole call fails.
					TypeRow[Column.ColumnName] = (int)Column.ExtendedProperties["Type"];
				}
				// Captures the tag name between "<%" and "%>"; a tag "Type:Value" also gives the
				// type before its first colon and the value after it. The same pattern is used
				// both on the custom fields and on the vCard templates.
				var TagPattern = new Regex( @"(?:<%){1}(?<Tagging>[^:=%>\n\r]+|(?<SocialFieldType>[^:=%>\n\r]*):(?<SocialFieldValue>[^=%>\n\r]*))(?:%>){1}", RegexOptions.IgnoreCase);
				// These two columns are added to the source table after the Clone above, and
				// contactURL, which may receive the direct web link, to the result table too.
				if(!SearchResult.Columns.Contains("contactURL"))
					SearchResult.Columns.Add("contactURL");
				// contactURLDescription exists only in SearchResult, so it can be tested below,
				// but ImportRow, which copies values by column name, leaves it out of the result.
				if(!SearchResult.Columns.Contains("contactURLDescription"))
					SearchResult.Columns.Add("contactURLDescription");
				if(!ResultTable.Columns.Contains("contactURL"))
					ResultTable.Columns.Add("contactURL");
				// Each source row is imported into ResultTable once, either untouched or after its
				// link columns have been filled in.
				foreach(DataRow Row in SearchResult.Rows)
				{
					//Füge die Zeile ohne Änderungen ein
					if((bool)Query["NoResult"])
					{
						// NoResult must be a bool in Query; when it is true every row is copied
						// without any enrichment.
						ResultTable.ImportRow(Row);
						continue;
					}
					//Prüfe ob SocialMedia
					if(!(bool)Row["SocialMedia"])
					{
						// SocialMedia must be a non-null bool column; rows where it is false are
						// copied with empty link columns.
						ResultTable.ImportRow(Row);
						continue;
					}
					var Found = false;
					// Custom7, Custom8 and Custom9 each describe one contact category. The switch
					// maps them to the column prefix Business, Private or Other, and prefix plus a
					// suffix such as Facebook names the target column.
					for(int CustomField = 7; CustomField < 10; CustomField++)
					{
						var vCardString = Row["Custom" + CustomField.ToString()].ToString();
						var ItemType = string.Empty;
						//ItemType zuweisen
						switch(CustomField)
						{
							case 7:
								ItemType = "Business";
								break;
							case 8:
								ItemType = "Private";
								break;
							case 9:
								ItemType = "Other";
								break;
						}
						//FieldType untersuchen
						var Fields = vCardString.Split(new char[] { '|' });
						// Each custom field is a list of tags split on '|'. Example:
						// "<%facebook:abc%>|<%xing:abc%>" in Custom7 gives type facebook and value
						// abc for the first part, so BusinessFacebook gets the Facebook search URL
						// ending in q=abc, and BusinessXing gets the Xing URL. A part without a
						// Type:Value tag yields an empty type and sets nothing.
						foreach(var Field in Fields)
						{
							var FieldMatch = TagPattern.Match(Field);
							var FieldType = FieldMatch.Groups["SocialFieldType"].Value;
							var FieldValue = FieldMatch.Groups["SocialFieldValue"].Value;
							// Types are compared in lower case, so "Facebook" and "FACEBOOK" both
							// match; any other type is ignored.
							switch(FieldType.ToLower())
							{
								case "facebook":
									Row[ItemType + "Facebook"] = "https://www.facebook.com/search/results/?init=quick&q=" + FieldValue;
									break;
								case "xing":
									Row[ItemType + "Xing"] = "https://www.xing.com/publicsearch/query?search[q]=" + FieldValue;
									break;
								case "twitter":
									Row[ItemType + "Twitter"] = "https://www.twitter.com/search?q=" + FieldValue;
									break;
								case "qr":
									// A QR anchor set from a qr tag is overwritten further down
									// whenever the vCard template yields information for this
									// category.
									Row[ItemType + "QR"] = "<a class=\"QR\" href=\"#\" onclick=\"CreateQRCode('" + HttpUtility.UrlEncode(FieldValue) + "', event)\"></a>";
									break;
							}
						}
						//is Found true ?
						var DisplayName = string.Empty;
						// Once a name has been found, Found stays true. For the later custom fields
						// DisplayName then stays empty, so the name-based links are filled only
						// for the first custom field that produced a name.
						if(!Found)
						{
							// The name comes from displayName, else from givenName and sn joined
							// by a space (both must be filled; "G" and "S" give "G S"), else from
							// company. When none is filled, no name-based links are written for
							// this row.
							if(!string.IsNullOrEmpty(Row["displayname"].ToString()))
								DisplayName = Row["displayName"].ToString();
							else if(!string.IsNullOrEmpty(Row["givenName"].ToString()) && !string.IsNullOrEmpty(Row["sn"].ToString()))
								DisplayName = string.Format("{0} {1}", Row["givenName"], Row["sn"]);
							else if(!string.IsNullOrEmpty(Row["company"].ToString()))
								DisplayName = Row["company"].ToString();
						}
						if(!string.IsNullOrEmpty(DisplayName))
							Found=true;
						//V-Card aktualisieren
						var vCard=string.Empty;
						var vCardInformation = false;
						// Picks the embedded vCard template for the category. Its tags are filled
						// from this row below.
						if(CustomField==7)
							vCard = EmbeddedResources.ResourceFilesData.vCardBusiness;
						else if(CustomField==8)
							vCard = EmbeddedResources.ResourceFilesData.vCardPrivate;
						else if(CustomField==9)
							vCard = EmbeddedResources.ResourceFilesData.vCardOther;
						// Each template tag that names a column of SearchResult is replaced by the
						// row's value, every occurrence at once; tags naming no column stay in the
						// text as they are.
						foreach(Match vCardMatch in TagPattern.Matches(vCard))
						{
							var vCardTag = vCardMatch.Groups["Tagging"].Value;
							if(!SearchResult.Columns.Contains(vCardTag))
								continue;
							vCard = vCard.Replace(vCardMatch.Value,(Row[vCardTag]??string.Empty).ToString());
							// Filled title, sn, givenName, company or url values do not count as
							// vCard information; only another filled column named in the template
							// sets vCardInformation. A row with only givenName and sn filled
							// therefore gets no vCard or QR link.
							if(vCardTag.IsOneOf(new string[]{"title","sn","givenName","company","url"}))
								continue;
							if(!string.IsNullOrEmpty((Row[vCardTag]??string.Empty).ToString()))
								vCardInformation = true;
						}
						// The vCard anchor puts the whole filled template, URL-encoded, into the
						// query string of the DownloadContactvCard action, which GetPage routes to
						// ActionDownloadContactvCard; the QR anchor passes the same text to
						// CreateQRCode.
						if(vCardInformation)
							Row[ItemType + "vCard"] = "<a class=\"vCard\" href=\"/MetaServices/ContactCard.vcf?Action=DownloadContactvCard&ContactCard=" + HttpUtility.UrlEncode(vCard) +"\" target=\"_blank\"></a>";
						if(vCardInformation)
							Row[ItemType + "QR"] = "<a class=\"QR\" href=\"#\" onclick=\"CreateQRCode('" + HttpUtility.UrlEncode(vCard) + "', event)\"></a>";
						// Name-based social searches fill only columns that are still empty, so
						// links built from explicit Type:Value tags take precedence; the Google
						// search link is set whenever a name exists.
						if(!string.IsNullOrEmpty(DisplayName) && string.IsNullOrEmpty(Row[ItemType + "Facebook"].ToString()))
							Row[ItemType + "Facebook"] = "https://www.facebook.com/search.php?q=" + DisplayName;
						if(!string.IsNullOrEmpty(DisplayName) && string.IsNullOrEmpty(Row[ItemType + "Xing"].ToString()))
							Row[ItemType + "Xing"] = "https://www.xing.com/publicsearch/query?search[q]=" + DisplayName;
						if(!string.IsNullOrEmpty(DisplayName) && string.IsNullOrEmpty(Row[ItemType + "Twitter"].ToString()))
							Row[ItemType + "Twitter"] = "https://www.twitter.com/search?q=" + DisplayName;
						if(!string.IsNullOrEmpty(DisplayName))
							Row[ItemType + "GoogleSearch"] = "https://www.google.de/search?q=" + DisplayName;
						// Each custom field takes its own mail column: Business uses mail, Private uses
						// mail2 and Other uses mail3.
						if(CustomField==7 && !string.IsNullOrEmpty(Row["mail"].ToString()))
							Row[ItemType + "Mail"] = Row["mail"];
						if(CustomField==8 && !string.IsNullOrEmpty(Row["mail2"].ToString()))
							Row[ItemType + "Mail"] = Row["mail2"];
						if(CustomField==9 && !string.IsNullOrEmpty(Row["mail3"].ToString()))
							Row[ItemType + "Mail"] = Row["mail3"];
					}
					// When contactURL is empty, a description exists and directWebLink is set, the
					// link moves into contactURL and directWebLink is cleared, so the link appears
					// in one column only.
					if(string.IsNullOrEmpty(Row["contactURL"].ToString()) && !string.IsNullOrEmpty(Row["contactURLDescription"].ToString()) && !string.IsNullOrEmpty(Row["directWebLink"].ToString()))
					{
						Row["contactURL"] = Row["directWebLink"];
						Row["directWebLink"] = string.Empty;
					}
					//Jpeg-Stream aus [jpegPhoto] ermitteln
					MemoryStream PhotoStream=null;
					try
					{
						// Only a byte array counts as photo data; null, DBNull or text gives null
						// here and leaves the column as it is.
						var PhotoData = Row["jpegPhoto"] as byte[];
						if(PhotoData!=null)
						{
							// The stream keeps the original bytes for the verbose image dump
							// below, because the column itself is replaced by an img tag whose
							// source is a base64 data URI.
							PhotoStream = new MemoryStream(PhotoData);
							//Bild eintragen
							Row["jpegPhoto"]=@"<img class=""ContactImage"" src=""data:image/jpeg;base64," + Convert.ToBase64String(PhotoData) + @""">";
						}
					}
					catch(Exception E)
					{
						// A failure while reading or replacing the photo is logged, and the row is
						// still imported.
						Tracing.WebServer.LogException("MetaServices::WebServer:SearchResultTable:Error reading jpeg stream from field jpegPhoto", E);
					}
					
					// Images are dumped only at verbose trace level, and only for rows that had
					// photo bytes.
					if(Tracing.WebServer.Level == Level.Verbose)
					{
						Tracing.WebServer.LogVerbose("MetaServices::WebServer:SearchResultTable:Dumping jpeg images");
						//Image anzeigen
						if(PhotoStream != null)
							Tracing.WebServer.LogJpegStream(Level.Verbose, "MetaServices::WebServer:SearchResultTable:Jpeg stream", PhotoStream);
					}
					//Kontaktzeile importieren
					ResultTable.ImportRow(Row);
				}
				// When IsJSON is not "1", Query[Tagging] keeps its earlier value, which GetPage
				// sets to an empty string for tags it sees for the first time.
				Tracing.WebServer.LogDataTable(Level.Verbose, "MetaServices::WebServer:SearchResultTable:Resulting data table", ResultTable);
				//In Query speichern
				if(Query["IsJSON"].ToString()=="1")
					Query[Tagging] = ResultTable.ToJSON("", false, false, false, true);
			}
			catch(Exception E)
			{
				// Errors are logged and rethrown, so GetPage's handlers decide what the request
				// returns.
				Tracing.WebServer.LogException("MetaServices::WebServer:SearchResultTable", E);
				throw;
			}
			finally
			{
				Tracing.WebServer.LeaveThread(Level.Message, "MetaServices::WebServer:SearchResultTable");
			}
		}
		#endregion 

		#region ErrorList
		// ****************************************************************************
		//
		// ErrorList
		//
		private static void ErrorList(string Tagging, SerializableDictionary<string,object> Query)
		{
			// Renders every entry of ErrorInfo.ErrorList as a two-column HTML table. Each error
			// gives a heading row (number and title), a Description row, optional rows for
			// advanced description, solution and exception, and a Generated row with its time.
			Tracing.WebServer.EnterThread(Level.Message, "MetaServices::WebServer:ErrorList");

			//HTML-Builder erzeugen
			var Builder = new HtmlBuilder();
			try
			{
				//TableName setzen
				Builder.SetTableName("QueueErrors");

				//Table-Header
				Builder.AddTableHeader("Error");
				Builder.AddTableHeader("Description");
	
				//TableHeader ausgeben
				Builder.RenderTableHeader(Query, Tagging, true);

				//Zeilen ausgeben
				foreach(var Error in ErrorInfo.ErrorList)
				{
					// Only the Error and Warning categories get a CSS class; other categories
					// render with an empty class.
					var ErrorClass = string.Empty;
					switch(Error.Value.Category)
					{
						case EventLogEntryType.Error:
							ErrorClass = "Error";
							break;
						case EventLogEntryType.Warning:
							ErrorClass = "Warning";
							break;
					}
					Builder.AddTableText("Error", ErrorClass, string.Empty, string.Empty, Error.Value.Number, "", "", "", 0);
					Builder.AddTableText("Description", ErrorClass, string.Empty, string.Empty, Error.Value.Title, "", "", "", 0);
					Builder.RenderTableBodyLine();
					Builder.AddTableText("Error", ErrorClass, string.Empty, string.Empty, "Description", "", "", "", 0);
					Builder.AddTableText("Description", ErrorClass, string.Empty, string.Empty, Error.Value.Description, "", "", "", 0);
					Builder.RenderTableBodyLine();
					if(Error.Value.AdvancedDescription != null)
					{
						Builder.AddTableText("Error", ErrorClass, string.Empty, string.Empty, string.Empty, "", "", "", 0);
						// Line breaks become br tags so multi-line text keeps its breaks inside
						// the HTML cell.
						Builder.AddTableText("Description", ErrorClass, string.Empty, string.Empty, Error.Value.AdvancedDescription.Replace(Environment.NewLine, "<br>"), "", "", "", 0);
						Builder.RenderTableBodyLine();
					}
					if(Error.Value.Solution != null)
					{
						Builder.AddTableText("Error", ErrorClass, string.Empty, string.Empty, "Solution", "", "", "", 0);
						Builder.AddTableText("Description", ErrorClass, string.Empty, string.Empty, Error.Value.Solution.Replace(Environment.NewLine, "<br>"), "", "", "", 0);
						Builder.RenderTableBodyLine();
					}
					if(Error.Value.Exception != null)
					{
						Builder.AddTableText("Error", ErrorClass, string.Empty, string.Empty, "Exception", "", "", "", 0);
						Builder.AddTableText("Description", ErrorClass, string.Empty, string.Empty, Error.Value.Exception.ToString().Replace(Environment.NewLine, "<br>"), "", "", "", 0);
						Builder.RenderTableBodyLine();
					}
					Builder.AddTableText("Error", ErrorClass, string.Empty, string.Empty, "Generated", "", "", "", 0);
					// The time is written in invariant culture, so it looks the same whatever the
					// server's culture.
					Builder.AddTableText("Description", ErrorClass, string.Empty, string.Empty, Error.Value.Time.ToString(CultureInfo.InvariantCulture), "", "", "", 0);
					Builder.RenderTableBodyLine();
				}

				//TableFooter und Footer ausgeben
				Builder.Render();
				// Query[Tagging] is replaced only when rendering succeeds. Exceptions are logged
				// and not rethrown, so the tag keeps its earlier value and GetPage carries on with
				// the next tag.
				Query[Tagging] = Builder.Html;
				Builder.Dispose();
			}
			catch(Exception E)
			{
				Tracing.WebServer.LogException("MetaServices::WebServer:QueueList", E);
			}
			finally
			{
				Tracing.WebServer.LeaveThread(Level.Message, "MetaServices::WebServer:QueueList");
			}
		}
		#endregion

		#region ErrorListCount
		// ****************************************************************************
		//
		// ErrorListCount
		//
		private static void ErrorListCount(string Tagging, SerializableDictionary<string,object> Query)
		{
			Tracing.WebServer.EnterThread(Level.Message, "QueueController::WebServer:ErrorListCount");
			try
			{
				//Meldung anlegen
				Tracing.WebServer.LogDictionary(Level.Verbose, "QueueController::WebServer:ErrorListCount:Query", Query);
				// The error count is written as invariant-culture digits; any failure is logged
				// and rethrown to GetPage.
				Query[Tagging] = ErrorInfo.NumberOfErrors().ToString(CultureInfo.InvariantCulture);
			}
			catch(Exception E)
			{
				Tracing.WebServer.LogException("QueueController::WebServer:ErrorListCount", E);
				throw;
			}
			finally
			{
				Tracing.WebServer.LeaveThread(Level.Message, "QueueController::WebServer:ErrorListCount");
			}
		}
		#endregion

		#region MembersList
		// ****************************************************************************
		//
		// MembersList
		//
		private static void MembersList(string Tagging, SerializableDictionary<string,object> Query)
		{
			Tracing.WebServer.EnterThread(Level.Message, "MetaServices::WebServer:MembersList");
			// IsJSON and Callback must be strings in Query. ReturnHeaders set to "1" returns the
			// column headers, and no ReturnHeaders key returns the user list. A ReturnHeaders key
			// with another value, or a request that is not JSON, writes nothing. The callback name
			// is checked by CallbackName before it wraps the JSON.
			try
			{
				//Meldung anlegen
				Tracing.WebServer.LogDictionary(Level.Verbose, "MetaServices::WebServer:MembersList:Query", Query);

				//Header erzeugen
				if((string)Query["IsJSON"] == "1" && Query.ContainsKey("ReturnHeaders") && (string)Query["ReturnHeaders"] == "1")
					Query[Tagging] = UserInfo.GetHeaders().ToJSON(CallbackName((string)Query["Callback"]), false, false, false, true);

				//Mitglieder erzeugen
				if((string)Query["IsJSON"] == "1" && !Query.ContainsKey("ReturnHeaders"))
					Query[Tagging] = UserInfo.GetUsers(true).ToJSON(CallbackName((string)Query["Callback"]), false, false, false, true);
			}
			catch(Exception E)
			{
				// Errors are logged and rethrown to GetPage.
				Tracing.WebServer.LogException("MetaServices::WebServer:MembersList", E);
				throw;
			}
			finally
			{
				Tracing.WebServer.LeaveThread(Level.Message, "MetaServices::WebServer:MembersList");
			}
		}

		// Callback-Namen auf JavaScript-Bezeichner beschränken
		private static readonly Regex CallbackNamePattern = new Regex(@"^[A-Za-z_$][A-Za-z0-9_$]*(?:\.[A-Za-z_$][A-Za-z0-9_$]*)*$");

		/// <summary>
		/// Null or empty input is returned unchanged. A dotted chain of JavaScript identifiers is
		/// kept, and any other text becomes empty, so the JSON is then written with an empty
		/// callback name. Example: "app.onData" and "$cb" pass, while "cb(1)" or "a..b" become
		/// empty.
		/// </summary>
		private static string CallbackName(string Callback)
		{
			if(string.IsNullOrEmpty(Callback))
				return Callback;
			return CallbackNamePattern.IsMatch(Callback) ? Callback : string.Empty;
		}
		#endregion

		#region LicenseParametersList
		// ****************************************************************************
		//
		// LicenseParametersList
		//
		private static void LicenseParametersList(string Tagging, SerializableDictionary<string, object> Query)
		{
			Tracing.WebServer.EnterThread(Level.Message, "MetaServices::WebServer:LicenseParametersList");

			try
			{
				//Meldung anlegen
				Tracing.WebServer.LogDictionary(Level.Verbose, "MetaServices::WebServer:LicenseParametersList:Query", Query);

				//Alle Einstellungen ablegen
				var Output = new Dictionary<string, string>();
				// Dictionary.Add throws on a duplicate key, so each key in this list must stay
				// unique or the whole call fails.
				Output.Add("BaseLicensedKey", LicenseInfo.BaseLicensedKey);
				Output.Add("BaseLicensedVersion", LicenseInfo.BaseLicensedVersion.ToString());
				Output.Add("BaseMode", LicenseInfo.BaseMode.ToString());
				// The "s" format gives the sortable pattern yyyy-MM-ddTHH:mm:ss, independent of
				// culture.
				Output.Add("BaseExpirationDate", LicenseInfo.BaseExpirationDate.ToString("s"));
				Output.Add("BaseInstalledDate", LicenseInfo.BaseInstalledDate.ToString("s"));

				Output.Add("OptionSmartSearchLicensedKey", LicenseInfo.OptionSmartSearchLicensedKey);
				Output.Add("OptionSmartSearchMode", LicenseInfo.OptionSmartSearchMode.ToString());
				Output.Add("OptionSmartSearchExpirationDate", LicenseInfo.OptionSmartSearchExpirationDate.ToString("s"));
				Output.Add("OptionSmartSearchInstalledDate", LicenseInfo.OptionSmartSearchInstalledDate.ToString("s"));

				// LicensedCustomer must be set; a null customer makes this line throw, and the
				// exception goes up to GetPage.
				Output.Add("LicensedCustomer", LicenseInfo.LicensedCustomer.CompanyName);
				Output.Add("SerialNumber", LicenseInfo.SerialNumber);
				Output.Add("InstalledDNSServerName", LicenseInfo.InstalledDNSServerName);
				Output.Add("InstalledVolumeID", LicenseInfo.InstalledVolumeID);

				Output.Add("InstalledVersionLabel", MetaServicesVersion.VersionLabel);
				Output.Add("InstalledVersion", MetaServicesVersion.Version.ToString());
				Output.Add("InstalledMPVersion", MetaServicesVersion.MPVersion.ToString());
				Output.Add("InstalledQFVersion", MetaServicesVersion.QFVersion.ToString());
				Output.Add("FileVersion", MetaServicesVersion.FileVersion);

				// An empty string is passed where MembersList passes the callback name, so this
				// output is written without a callback name.
				Query[Tagging] = Output.ToJSON("", false, false, false, true);
			}
			catch(Exception E)
			{
				Tracing.WebServer.LogException("MetaServices::WebServer:LicenseParametersList", E);
				throw;
			}
			finally
			{
				Tracing.WebServer.LeaveThread(Level.Message, "MetaServices::WebServer:LicenseParametersList");
			}
		}
		#endregion 

		#region GlobalParametersList
		// ****************************************************************************
		//
		// GlobalParametersList
		//
		private static void GlobalParametersList(string Tagging, SerializableDictionary<string,object> Query)
		{
			Tracing.WebServer.EnterThread(Level.Message, "MetaServices::WebServer:GlobalParametersList");

			try
			{
				//Meldung anlegen
				Tracing.WebServer.LogDictionary(Level.Verbose, "MetaServices::WebServer:GlobalParametersList:Query", Query);

				//Alle Einstellungen ablegen
				var Output = new Dictionary<string, string>();
				// Collects the culture, service account and product settings as text into one JSON
				// object under the tag's name.
				Output.Add("Language", Globals.Culture.Name);
				Output.Add("ServiceAccount", Account.ServiceAccount);
				Output.Add("ServiceAccountDomain", Account.ServiceDomain);
				Output.Add("ServiceAccountUserName", Account.ServiceUsername);
				// The refresh timeout is formatted in invariant culture so clients can parse it as
				// a plain number.
				Output.Add("RefreshTimeout", Globals.RefreshPageTimeout.ToString(CultureInfo.InvariantCulture));
				Output.Add("VelvodexProductVersion", VelvodexWareVersion.VelvodexProductVersion.ToString());
				Output.Add("VelvodexProductName", VelvodexWareVersion.VelvodexProductName);
				Output.Add("IpPbxServerVersion", VelvodexWareVersion.IpPbxServerVersion.ToString());
				Output.Add("DialHandler", VelvodexWareVersion.DialHandler);

				Query[Tagging] = Output.ToJSON("", false, false, false, true);
			}
			catch(Exception E)
			{
				Tracing.WebServer.LogException("MetaServices::WebServer:GlobalParametersList", E);
				throw;
			}
			finally
			{
				Tracing.WebServer.LeaveThread(Level.Message, "MetaServices::WebServer:GlobalParametersList");
			}
		}
		#endregion 

		#region LicensePage
		// ****************************************************************************
		//
		// LicensePage
		//
		private static void LicensePage(string Tagging, SerializableDictionary<string,object> Query)
		{
			// Builds one of four two-column HTML tables chosen by the exact tag name. Each table's
			// rows sit in a try whose catch is empty. A failing value therefore stops the rows
			// that follow but keeps those already rendered, and Render still runs.
			Tracing.WebServer.EnterThread(Level.Message, "MetaServices::WebServer:LicensePage");

			//HTML-Builder erzeugen
			var Builder = new HtmlBuilder();
			
			try
			{
				switch (Tagging)
				{
					case "LicenseCustomerInformation":
						//TableName setzen
						Builder.SetTableName("LicenseCustomerInformation");
						//Table-Header
						Builder.AddTableHeader("1", string.Empty, 0);
						Builder.AddTableHeader("2", string.Empty, 0);
						//TableHeader ausgeben
						Builder.RenderTableHeader(Query, Tagging, true);
						//Zeilen ausgeben
						try
						{
							//Customer
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Company name:", "", "", "", 0);
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, LicenseInfo.LicensedCustomer.CompanyName, "", "", "", 0);
							Builder.RenderTableBodyLine();
							//Serialnumber
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Serial number:", "", "", "", 0);
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, LicenseInfo.SerialNumber, "", "", "", 0);
							Builder.RenderTableBodyLine();
						}
						catch (Exception)
						{
						}
						break;
					case "LicenseSystemInformation":
						//TableName setzen
						Builder.SetTableName("LicenseSystemInformation");
						//Table-Header
						Builder.AddTableHeader("1", string.Empty, 0);
						Builder.AddTableHeader("2", string.Empty, 0);
						//TableHeader ausgeben
						Builder.RenderTableHeader(Query, Tagging, true);
						//Zeilen ausgeben
						try
						{
							//Version
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Version number:", "", "", "", 0);
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, MetaServicesVersion.VersionLabel, "", "", "", 0);
							Builder.RenderTableBodyLine();
							//File version
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "File version number:", "", "", "", 0);
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, MetaServicesVersion.FileVersion, "", "", "", 0);
							Builder.RenderTableBodyLine();
							//Servername
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Server name:", "", "", "", 0);
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, LicenseInfo.InstalledDNSServerName, "", "", "", 0);
							Builder.RenderTableBodyLine();
							//Partition
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Volume ID:", "", "", "", 0);
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, LicenseInfo.InstalledVolumeID, "", "", "", 0);
							Builder.RenderTableBodyLine();
							//InstallationID
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Installation ID:", "", "", "", 0);
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, Globals.InstallationID, "", "", "", 0);
							Builder.RenderTableBodyLine();
						}
						catch (Exception)
						{
						}
						break;
					case "LicenseInformation":
						//TableName setzen
						Builder.SetTableName("LicenseInformation");
						//Table-Header
						Builder.AddTableHeader("1", string.Empty, 0);
						Builder.AddTableHeader("2", string.Empty, 0);
						//TableHeader ausgeben
						Builder.RenderTableHeader(Query, Tagging, true);
						//Zeilen ausgeben
						try
						{
							//License state
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Base license version:", "", "", "", 0);
							// The CSS class is LicenseGreen when the mode is Activated or above in
							// LicenseType order, otherwise LicenseRed.
							Builder.AddTableText("2", string.Empty, (LicenseInfo.BaseMode >= LicenseType.Activated) ? "LicenseGreen" : "LicenseRed", string.Empty, LicenseInfo.BaseMode.ToString(), "", "", "", 0);
							Builder.RenderTableBodyLine();
							//Version
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Version number:", "", "", "", 0);
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, LicenseInfo.BaseLicensedVersion.ToString(), "", "", "", 0);
							Builder.RenderTableBodyLine();
							//Install Date
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Install date:", "", "", "", 0);
							// Dates use the short date pattern of the current thread's culture,
							// unlike the invariant formats used for JSON.
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, LicenseInfo.BaseInstalledDate.ToString("d", Thread.CurrentThread.CurrentCulture), "", "", "", 0);
							Builder.RenderTableBodyLine();
							//Expiration Date
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Expiration date:", "", "", "", 0);
							// DateTime.MaxValue marks a licence that does not expire and is shown
							// as "never".
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, (LicenseInfo.BaseExpirationDate == DateTime.MaxValue ? "never" : LicenseInfo.BaseExpirationDate.ToString("d", Thread.CurrentThread.CurrentCulture)), "", "", "", 0);
							Builder.RenderTableBodyLine();
							//License key
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "License key:", "", "", "", 0);
							// In evaluation mode the key is replaced by the word Evaluation.
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, (LicenseInfo.BaseMode == LicenseType.Evaluation) ? "Evaluation" : LicenseInfo.BaseLicensedKey, "", "", "", 0);
							Builder.RenderTableBodyLine();
							//Estos-Version
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Estos licensed version:", "", "", "", 0);
							// A version of 0.0 or an empty key is shown as "No license".
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, (LicenseInfo.EstosLicensedVersion == new Version(0, 0)) ? "No license" : LicenseInfo.EstosLicensedVersion.ToString(), "", "", "", 0);
							Builder.RenderTableBodyLine();
							//Estos-Schlüssel
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Estos key:", "", "", "", 0);
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, (LicenseInfo.EstosLicensedKey == string.Empty) ? "No license" : LicenseInfo.EstosLicensedKey, "", "", "", 0);
							Builder.RenderTableBodyLine();
						}
						catch (Exception)
						{
						}
						break;
					case "LicenseOptionSmartSearchInformation":
						//TableName setzen
						Builder.SetTableName("LicenseOptionSmartSearchInformation");
						//Table-Header
						Builder.AddTableHeader("1", string.Empty, 0);
						Builder.AddTableHeader("2", string.Empty, 0);
						//TableHeader ausgeben
						Builder.RenderTableHeader(Query, Tagging, true);
						//Zeilen ausgeben
						try
						{
							//License State
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "License state:", "", "", "", 0);
							Builder.AddTableText("2", string.Empty, (LicenseInfo.OptionSmartSearchMode >= LicenseType.Activated) ? "LicenseGreen" : "LicenseRed", string.Empty, LicenseInfo.OptionSmartSearchMode.ToString(), "", "", "", 0);
							Builder.RenderTableBodyLine();
							//Install Date
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Install date:", "", "", "", 0);
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, LicenseInfo.OptionSmartSearchInstalledDate.ToString("d", Thread.CurrentThread.CurrentCulture), "", "", "", 0);
							Builder.RenderTableBodyLine();
							//Expiration Date
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "Expiration date:", "", "", "", 0);
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, (LicenseInfo.OptionSmartSearchExpirationDate == DateTime.MaxValue ? "never" : LicenseInfo.OptionSmartSearchExpirationDate.ToString("d", Thread.CurrentThread.CurrentCulture)), "", "", "", 0);
							Builder.RenderTableBodyLine();
							//License key
							Builder.AddTableText("1", string.Empty, string.Empty, string.Empty, "License key:", "", "", "", 0);
							Builder.AddTableText("2", string.Empty, string.Empty, string.Empty, LicenseInfo.OptionSmartSearchLicensedKey, "", "", "", 0);
							Builder.RenderTableBodyLine();
						}
						catch (Exception)
						{
						}
						break;
				}

				//TableFooter und Footer ausgeben
				Builder.Render();
				// The HTML is stored only after Render has produced it.
				Query[Tagging] = Builder.Html;
				Builder.Dispose();
			}
			catch(TypeInitializationException TIE)
			{
				// A TypeInitializationException is logged, recorded as ERR:00031 and not rethrown,
				// so the page continues with this tag's earlier value; any other exception goes up
				// to GetPage.
				Tracing.WebServer.LogMessage("MetaServices::WebServer:LicensePage", TIE);
				ErrorInfo.AddError("ERR:00031", TIE);	
			}
			catch(Exception E)
			{
				Tracing.WebServer.LogException("MetaServices::WebServer:LicensePage", E);
				throw;
			}
			finally
			{
				Tracing.WebServer.LeaveThread(Level.Message, "MetaServices::WebServer:LicensePage");
			}
		}
		#endregion

		#region VersionAndUpdates
		// ****************************************************************************
		//
		// VersionAndUpdates
		//
		private static void VersionAndUpdates(string Tagging, SerializableDictionary<string, object> Query)
		{
			Tracing.WebServer.EnterThread(Level.Message, "MetaServices::WebServer:VersionAndUpdates");

			try
			{
				//Meldung anlegen
				Tracing.WebServer.LogDictionary(Level.Verbose, "MetaServices::WebServer:VersionAndUpdates:Query", Query);

				//Ausgabe erzeugen
				var Output = string.Empty;
				// The checks run in priority order: an available quickfix wins over a new major
				// version, which wins over a new minor version. Only when none is flagged is the
				// plain version label shown with the no-update text. The quickfix and minor
				// branches link to their download links. The major branch opens a mail request
				// whose subject carries server name, volume ID and installed version.
				if (LicenseInfo.NewQuickfixAvailable)
					Output = "<a id=\"VersionAndUpdates\" href=\"" + LicenseInfo.NewQuickfixDownloadLink + "\" target=\"_blank\" class=\"mdl-navigation__link\">Version: " + MetaServicesVersion.VersionLabel + "<br><span>" + EmbeddedResources.Language.VersionNewQuickfix + ": " + LicenseInfo.NewQuickfixDescription + "</span></a>";
				else if (LicenseInfo.NewMajorVersionAvailable)
					Output = "<a id=\"VersionAndUpdates\" href=\"mailto:license@vendor.example?Subject=Update license request[Server name:" + LicenseInfo.InstalledDNSServerName + " | Volume ID:" + LicenseInfo.InstalledVolumeID + " | Product:MetaServices " + MetaServicesVersion.VersionLabel + "]\" target=\"_blank\" class=\"mdl-navigation__link\">Version: " + MetaServicesVersion.VersionLabel + "<br><span>" + EmbeddedResources.Language.VersionNewVersion + ": " + LicenseInfo.NewMajorVersionDescription + "<br>" + EmbeddedResources.Language.VersionNotFree + "</span></a>";
				else if (LicenseInfo.NewMinorVersionAvailable)
					Output = "<a id=\"VersionAndUpdates\" href=\"" + LicenseInfo.NewMinorVersionDownloadLink + "\" target=\"_blank\" class=\"mdl-navigation__link\">Version: " + MetaServicesVersion.VersionLabel + "<br><span>" + EmbeddedResources.Language.VersionNewVersion + ": " + LicenseInfo.NewMinorVersionDescription + "<br>" + EmbeddedResources.Language.VersionFree + "</span></a>";
				else
					Output = "<a id=\"VersionAndUpdates\" class=\"mdl-navigation__link\">Version: " + MetaServicesVersion.VersionLabel + "<br><span>" + EmbeddedResources.Language.VersionNoUpdate + "</span></a>";
				// The anchor markup is stored as the tag's value for direct insertion into the
				// page.
				Query[Tagging] = Output;
			}
			catch(Exception E)
			{
				Tracing.WebServer.LogException("MetaServices::WebServer:VersionAndUpdates", E);
				throw;
			}
			finally
			{
				Tracing.WebServer.LeaveThread(Level.Message, "MetaServices::WebServer:VersionAndUpdates");
			}
		}
		#endregion 

		#region GetPage
		// ****************************************************************************
		//
		// GetPage
		//
		public static string GetPage(MatchCollection Matches, SerializableDictionary<string, object> Query, SerializableDictionary<string, string> ParametersQuery)
		{
			// Returns a string only for a handled download action or for RESULT.NotLicensed. null
			// means Query has been filled and the caller renders the page from it. Every handled
			// exception also ends in null.
			Tracing.WebServer.EnterThread(Level.Message, "MetaServices::WebServer:GetPage");
			
			try
			{
				//Action auslesen
				Query.TryGetValue("Action",out var ActionData);
				//Einstellungen ausgeben
				Tracing.WebServer.LogDictionary(Level.Message, "MetaServices::WebServer:GetPage:Settings", Query);
				Tracing.WebServer.LogDictionary(Level.Message, "MetaServices::WebServer:GetPage:Parameters", ParametersQuery);
				//Actions bearbeiten
				Tracing.WebServer.LogVerbose("MetaServices::WebServer:GetPage:Checking for actions");
				// Both download actions need the smart search module. Without it the switch breaks
				// and the request falls through to normal tag processing instead of returning the
				// download. Action names are compared in lower case.
				if(ActionData!=null)
				{
					switch(ActionData.ToString().ToLower())
					{
						case "downloadcontactvcard":
							if(!LicenseInfo.IsSmartSearchModuleLicensed)
								break;
							Tracing.WebServer.LogMessage("MetaServices::WebServer:GetPage:DownloadContactvCard action found");
							return ActionDownloadContactvCard(Query);
						case "downloadqrcode":
							if(!LicenseInfo.IsSmartSearchModuleLicensed)
								break;
							Tracing.WebServer.LogMessage("MetaServices::WebServer:GetPage:DownloadQRCode action found");
							return ActionDownloadQRCode(Query);
						default:
							Tracing.WebServer.LogMessage("MetaServices::WebServer:GetPage:No action found");
							break;
					}
				}
				//Tagging durchfragen
				foreach(Match Match in Matches.Cast<Match>().Where(Match => string.IsNullOrEmpty(Match.Groups["Set"].Value)))
				{
					// Only matches whose Set group is empty are processed as tags.
					Tracing.WebServer.LogObject(Level.Verbose, "MetaServices::WebServer:GetPage:Parsing tag", Match);
					// A match of four characters or fewer leaves no name and is skipped. Otherwise
					// Substring(2, length-4) drops two characters at each end, so a 10-character
					// match yields its middle 6.
					if(Match.Value.Length <= 4)
						continue;
					var Tagging = Match.Value.Substring(2,Match.Value.Length-4);
					// Every parsed tag gets at least an empty value, so tags no branch handles
					// still resolve to empty text. The first matching branch below wins, which is
					// why ErrorListCount is tested before ErrorList: StartsWith("ErrorList") also
					// matches ErrorListCount.
					if(!Query.ContainsKey(Tagging))
						Query[Tagging] = string.Empty;
					//Such-Parameter
					if(Tagging.StartsWith("SearchResultTable",StringComparison.OrdinalIgnoreCase) || Tagging.StartsWith("SearchResultList",StringComparison.OrdinalIgnoreCase) || Tagging.StartsWith("SearchResult",StringComparison.OrdinalIgnoreCase))
					{
						// A SmartSearch request needs OptionSmartSearchMode above Activated. Other
						// searches need BaseMode Activated or above. A failed check returns
						// NotLicensed at once, skipping all later tags and BuildParameters.
						if(Query.ContainsKey("SmartSearch") && (string)Query["SmartSearch"] == "1")
						{
							if(LicenseInfo.OptionSmartSearchMode <= LicenseType.Activated)
							{
								return RESULT.NotLicensed.ToString();
							}
							SearchResultTable(Tagging,Query);
						}
						else if(LicenseInfo.BaseMode < LicenseType.Activated)
							return RESULT.NotLicensed.ToString();
						else
							SearchResultTable(Tagging,Query);
					}
					//Memberlist
					else if(Tagging.StartsWith("MembersList",StringComparison.OrdinalIgnoreCase))
						MembersList(Tagging,Query);
					//Queues and Errors
					else if(Tagging.StartsWith("ErrorListCount",StringComparison.OrdinalIgnoreCase))
						ErrorListCount(Tagging,Query);
					else if(Tagging.StartsWith("ErrorList",StringComparison.OrdinalIgnoreCase))
						ErrorList(Tagging,Query);
					//License Page
					else if(Tagging.Equals("LicenseCustomerInformation",StringComparison.OrdinalIgnoreCase))
						LicensePage(Tagging,Query);
					else if(Tagging.Equals("LicenseSystemInformation",StringComparison.OrdinalIgnoreCase))
						LicensePage(Tagging,Query);
					else if(Tagging.Equals("LicenseInformation",StringComparison.OrdinalIgnoreCase))
						LicensePage(Tagging,Query);
					else if(Tagging.Equals("LicenseOptionSmartSearchInformation",StringComparison.OrdinalIgnoreCase))
						LicensePage(Tagging,Query);
					//Testseite
					else if(Tagging.Equals("ReloadValue",StringComparison.OrdinalIgnoreCase))
						Query["ReloadValue"] = Globals.RefreshPageTimeout.ToString(CultureInfo.InvariantCulture);
					else if(Tagging.Equals("Date",StringComparison.OrdinalIgnoreCase))
						Query["Date"] = DateTime.Now.ToLongDateString();
					else if(Tagging.Equals("Time",StringComparison.OrdinalIgnoreCase))
						Query["Time"] = DateTime.Now.ToShortTimeString();
					else if(Tagging.Equals("Year",StringComparison.OrdinalIgnoreCase))
						Query["Year"] = DateTime.Now.Year.ToString(CultureInfo.InvariantCulture);
					else if(Tagging.Equals("DialHandler",StringComparison.OrdinalIgnoreCase))
						Query["DialHandler"] = VelvodexWareVersion.DialHandler;
					//Parameters
					else if(Tagging.StartsWith("GlobalParameters",StringComparison.OrdinalIgnoreCase))
						GlobalParametersList(Tagging,Query);
					//License and Update
					else if(Tagging.StartsWith("LicenseParameters",StringComparison.OrdinalIgnoreCase))
						LicenseParametersList(Tagging,Query);
					else if(Tagging.Equals("License",StringComparison.OrdinalIgnoreCase))
						Query["License"] = LicenseInfo.BaseMode.ToString();
					else if(Tagging.Equals("LicensedVersion",StringComparison.OrdinalIgnoreCase))
						Query["LicensedVersion"] = LicenseInfo.BaseLicensedVersion.ToString();
					else if(Tagging.Equals("InstalledVersion",StringComparison.OrdinalIgnoreCase))
						Query["InstalledVersion"] = MetaServicesVersion.Version.ToString();
					else if(Tagging.Equals("LicensedOptionPacks",StringComparison.OrdinalIgnoreCase))
						Query["LicensedOptionPacks"] = string.Join(";", LicenseInfo.BaseLicensedOptionPacks);
					else if(Tagging.Equals("LicensedKey",StringComparison.OrdinalIgnoreCase))
						Query["LicensedKey"] = (LicenseInfo.BaseMode == LicenseType.Evaluation) ? "Evaluation" : LicenseInfo.BaseLicensedKey;
					else if(Tagging.Equals("InstalledDate",StringComparison.OrdinalIgnoreCase))
						Query["InstalledDate"] = LicenseInfo.BaseInstalledDate.ToString(CultureInfo.InvariantCulture);
					else if(Tagging.Equals("ExpirationDate",StringComparison.OrdinalIgnoreCase))
						Query["ExpirationDate"] = (LicenseInfo.BaseMode == LicenseType.Evaluation) ? LicenseInfo.BaseExpirationDate.ToString(CultureInfo.InvariantCulture) : "never";
					else if(Tagging.Equals("Version",StringComparison.OrdinalIgnoreCase))
						Query["Version"] = MetaServicesVersion.VersionLabel;
					else if(Tagging.Equals("FileVersion",StringComparison.OrdinalIgnoreCase))
						Query["FileVersion"] = MetaServicesVersion.FileVersion;
					else if(Tagging.Equals("VolumeID",StringComparison.OrdinalIgnoreCase))
						Query["VolumeID"] = LicenseInfo.InstalledVolumeID;
					else if(Tagging.Equals("DNSServerName",StringComparison.OrdinalIgnoreCase))
						Query["DNSServerName"] = LicenseInfo.InstalledDNSServerName;
					else if(Tagging.Equals("Language",StringComparison.OrdinalIgnoreCase))
						Query["Language"] = Globals.Culture.Name;
					else if(Tagging.Equals("VersionAndUpdates", StringComparison.OrdinalIgnoreCase))
						VersionAndUpdates(Tagging, Query);
					//String File
					else if(Tagging.StartsWith("StringHtml", StringComparison.OrdinalIgnoreCase))
						Query[Tagging] = EmbeddedResources.Language.ResourceManager.GetString("StringHtml" + Match.Groups["Filter"].Value);
					else if(Tagging.StartsWith("StringJavaScript", StringComparison.OrdinalIgnoreCase))
						Query[Tagging] = EmbeddedResources.Language.ResourceManager.GetString("StringJavaScript" + Match.Groups["Filter"].Value);
				}
				//Parameters
				BuildParameters(ref Query, ref ParametersQuery);
				// BuildParameters has already run by here; an early NotLicensed or download return
				// skips it.
				Tracing.WebServer.LogDictionary(Level.Message, "MetaServices::WebServer:GetPage:Query", Query);
				return null;
			}
			catch(ApplicationException AE)
			{
				// These specific exception types are only logged; the method then falls through to
				// return null with Query possibly filled only in part.
				Tracing.WebServer.LogException("MetaServices::WebServer:GetPage", AE);
			}
			catch(NullReferenceException NRE)
			{
				Tracing.WebServer.LogException("MetaServices::WebServer:GetPage", NRE);
			}
			catch(InvalidOperationException IOE)
			{
				Tracing.WebServer.LogException("MetaServices::WebServer:GetPage", IOE);
			}
			catch(ArgumentNullException ANE)
			{
				Tracing.WebServer.LogException("MetaServices::WebServer:GetPage", ANE);
			}
			catch(TypeInitializationException TIE)
			{
				Tracing.WebServer.LogException("MetaServices::WebServer:GetPage", TIE);
				// A static type that failed to initialise is also recorded as ERR:00031, as in
				// LicensePage.
				ErrorInfo.AddError("ERR:00031", TIE);	
			}
			catch(Exception E)
			{
				Tracing.WebServer.LogException("MetaServices::WebServer:GetPage", E);
				// Any other exception is logged and recorded as ERR:00101, passing 60 and an empty
				// string as further arguments to AddError.
				ErrorInfo.AddError("ERR:00101", E, 60, "");
			}
			finally
			{
				Tracing.WebServer.LeaveThread(Level.Message, "MetaServices::WebServer:GetPage");
			}
			// Reached after any handled exception, with Query holding whatever the tags processed
			// so far had written.
			return null;
		}
		#endregion
		
		#region BuildParameters
		// ****************************************************************************
		//
		// BuildParameters
		//
		private static void BuildParameters(ref SerializableDictionary<string, object> Query, ref SerializableDictionary<string, string> ParametersQuery)
		{
			// Joins the non-blank parameter pairs with escaped keys and values. Example: {"a": "1
			// 2", " ": "x"} gives "a=1%202", since the blank key is dropped. A null value makes
			// EscapeDataString throw ArgumentNullException, which GetPage logs before returning
			// null.
			Query["Parameters"] = string.Join("&", ParametersQuery.Where(Pair => Pair.Key.Trim() != string.Empty).Select(Pair => Uri.EscapeDataString(Pair.Key) + "=" + Uri.EscapeDataString(Pair.Value)));
			// The "&" variant suits appending to a URL that already has a query string; an empty
			// parameter list gives an empty string rather than a lone "&".
			Query["Parameters&"] = ((string)Query["Parameters"] != string.Empty ? "&" + (string)Query["Parameters"] : string.Empty);
			// The "?" variant starts a new query string, e.g. "?a=1%202", and is empty when there
			// are no parameters.
			Query["Parameters?"] = ((string)Query["Parameters"] != string.Empty ? "?" + (string)Query["Parameters"] : string.Empty);
		}
		#endregion
	}
}
