/*
 * Every configured interval, reads the DECT systems listed under the DECTUpload registry key,
 * fetches each system's full directory through LDAPSearcher, and uploads the numbered entries as a
 * semicolon-separated text file to that system over HTTP. Init starts a single background thread
 * that runs UploadPhonebook. That thread waits ten seconds and then makes one pass over all
 * systems. It then blocks on Globals.DectSyncNowEvent, so a signal on that event or the end of the
 * interval starts the next pass. The upload interval is read again from the registry on every pass
 * and carries over to the wait that follows.
 */
using Gurock.SmartInspect;
using Microsoft.Win32;
using SharedExtensions;
using Trace;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace WelteNix
{
    public static class PhonebookInfo
    {
        /// <summary>
        /// One thread object for the life of the process. Because it is a background thread, it
        /// does not keep the process alive on shutdown. A Thread can be started only once, so Init
        /// guards the Start call.
        /// </summary>
        public static readonly Thread UploadPhonebookThread = new Thread(UploadPhonebook)
        {
            IsBackground = true
        };
        /// <summary>
        /// Calling Start a second time on a Thread throws ThreadStateException. The Unstarted check
        /// turns repeated Init calls into no-ops, and any other start failure is only logged.
        /// </summary>
        public static void Init()
        {
            Tracing.Default.EnterThread(Level.Message, "MetaServices::PhonebookInfo:Init");
            try
            {
                if (UploadPhonebookThread.ThreadState.HasFlag(ThreadState.Unstarted))
                    UploadPhonebookThread.Start();
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::PhonebookInfo:Init:Error starting phonebook upload thread", ex);
            }
            Tracing.Default.LeaveThread(Level.Message, "MetaServices::PhonebookInfo:Init");
        }
        /// <summary>
        /// Thread body. Each pass rebuilds and uploads every phonebook from scratch; no state is
        /// kept between passes except the interval.
        /// </summary>
        private static void UploadPhonebook()
        {
            Tracing.Default.EnterThread(Level.Message, "MetaServices::PhonebookInfo:UploadPhoneBook");
            // The first pass runs ten seconds after the thread starts, not right away.
            Thread.Sleep(10000);
            // Used when the interval value or the DECTUpload key is missing. It is in seconds, so
            // 3600 means one hour between passes.
            int DectUploadIntervall = 3600;
            do
            {
                try
                {
                    using RegistryKey rk32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    // Opens the 32-bit registry view, so a 64-bit process reads the same keys a
                    // 32-bit process would. Nothing is uploaded unless both the base key and its
                    // Config\DECTUpload subkey exist.
                    RegistryKey rk = rk32.OpenSubKey(@"SOFTWARE\valdaNo\MetaServices for VelvodexWare");
                    if (rk != null)
                    {
                        using RegistryKey rkDECTSystems = rk32.OpenSubKey(@"SOFTWARE\valdaNo\MetaServices for VelvodexWare\Config\DECTUpload", true);
                        if (rkDECTSystems != null)
                        {
                            // Read on every pass, so a changed interval takes effect at the next
                            // wait without a restart. A null result falls back to 3600.
                            DectUploadIntervall = (int?)SharedExtensions.Registry32.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\valdaNo\\Metaservices for VelvodexWare", "DECTUploadInterval", 3600) ?? 3600;
                            // Each subkey name is the machine name of one DECT system. It is also
                            // used as the LDAPSearcher node and as the SearchNode value.
                            foreach (string DectSystem in rkDECTSystems.GetSubKeyNames())
                            {
                                using RegistryKey rkSingleDECTSystem = rkDECTSystems.OpenSubKey(DectSystem);
                                if (rkSingleDECTSystem != null)
                                {
                                    string MachineName = DectSystem;
                                    // A missing value gives the empty-string default. The
                                    // IpAddress value decides whether the system is used: when it
                                    // is empty, the system is only logged and skipped.
                                    string IPAddress = (string)rkSingleDECTSystem.GetValue("IpAddress", string.Empty);
                                    string Username = (string)rkSingleDECTSystem.GetValue("Username", string.Empty);
                                    // The stored password is encrypted. DecryptDES turns it back
                                    // into plain text with the embedded key pair before it is used
                                    // as the upload credential.
                                    string Password = rkSingleDECTSystem.GetValue("Password", string.Empty).ToString().DecryptDES(EmbeddedResources.ResourceFilesData.StrongNamePair);
                                    string Name1Field = (string)rkSingleDECTSystem.GetValue("Name1Field", string.Empty);
                                    string Name2Field = (string)rkSingleDECTSystem.GetValue("Name2Field", string.Empty);
                                    if (IPAddress != string.Empty)
                                    {
                                        Tracing.Default.LogString(Level.Message, "MetaServices::PhonebookInfo:UploadPhoneBook:DECT system configured", MachineName);
                                        // The search options use case-insensitive keys. SearchKey
                                        // "*ALL*" with NoCache asks for the whole directory of
                                        // this node, fresh on every pass, and the two field names
                                        // choose which columns fill Name1Field and Name2Field.
                                        SerializableDictionary<string, object> DECTSearchDictionary = new SerializableDictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                                        DECTSearchDictionary["NoCache"] = true;
                                        DECTSearchDictionary["SearchKey"] = "*ALL*";
                                        DECTSearchDictionary["SearchType"] = "DECT";
                                        DECTSearchDictionary["SearchNode"] = MachineName;
                                        DECTSearchDictionary["IsDECT"] = true;
                                        DECTSearchDictionary["Name1Field"] = Name1Field;
                                        DECTSearchDictionary["Name2Field"] = Name2Field;
                                        LDAPSearcher DectLdapSearcher = new LDAPSearcher(MachineName, DECTSearchDictionary, false);
                                        DataTable DECTSearchResults = (DataTable)DectLdapSearcher.GetSearchResultsEx(typeof(DataTable));
                                        // An empty result means no file is written and no upload
                                        // is made for this system on this pass.
                                        if (DECTSearchResults.Rows.Count != 0)
                                        {
                                            // Only rows with a non-empty Number are uploaded.
                                            DataRow[] DECTResultTable = DECTSearchResults.Select("Number <> ''");
                                            string LocalFileName = Path.GetTempFileName();
                                            // Each row becomes one line of the form
                                            // "Name1;Name2;Number;". For example, a row with
                                            // Name1Field "Ann", Name2Field "Lee" and Number "12"
                                            // gives "Ann;Lee;12;" followed by a newline.
                                            string DECTSearchResultText = DECTResultTable.Aggregate(string.Empty, (Current, DataRow) =>
                                                Current + $"{DataRow["Name1Field"]};{DataRow["Name2Field"]};{DataRow["Number"]};{Environment.NewLine}");
                                            Tracing.Default.LogText(Level.Message, "MetaServices::PhonebookInfo:UploadPhoneBook:Search result for upload", DECTSearchResultText);
                                            File.WriteAllText(LocalFileName, DECTSearchResultText);
                                            Tracing.Default.LogString(Level.Message, "MetaServices::PhonebookInfo:UploadPhoneBook:Local file name", LocalFileName);

                                            // Plain HTTP to the system's IpAddress, posting to its
                                            // phonebook import endpoint.
                                            string UploadUrl = "http://" + IPAddress + "/PHONEBOOK/post_file.xml?cmd=post-file&xsl=phbflash.xsl";
                                            Tracing.Default.LogString(Level.Message, "MetaServices::PhonebookInfo:UploadPhoneBook:Uploading search results to DECT", UploadUrl);
                                            Tracing.Default.LogString(Level.Message, "MetaServices::PhonebookInfo:UploadPhoneBook:User", Username);

                                            // Upload failures are caught here, so the temp file is
                                            // still deleted and the loop continues with the next
                                            // DECT system.
                                            try
                                            {
                                                WebClient myWebClient = new WebClient
                                                {
                                                    Credentials = new NetworkCredential(Username, Password)
                                                };
                                                Tracing.Default.LogObject(Level.Message, "MetaServices::PhonebookInfo:UploadPhoneBook:WebClient", myWebClient);
                                                // UploadFile sends the temp file as a multipart form
                                                // POST with the Basic/Digest credentials set above.
                                                myWebClient.UploadFile(UploadUrl, "POST", LocalFileName);
                                                Tracing.Default.LogMessage($"MetaServices::PhonebookInfo:UploadPhoneBook:Upload completed");
                                            }
                                            catch (Exception ex)
                                            {
                                                Tracing.Default.LogException("MetaServices::PhonebookInfo:UploadPhoneBook", ex);
                                            }
                                            // The temp name from GetTempFileName is a real file on
                                            // disk, so it is removed after every upload attempt,
                                            // whether the attempt worked or not.
                                            if (File.Exists(LocalFileName))
                                                File.Delete(LocalFileName);
                                        }
                                    }
                                    else
                                        Tracing.Default.LogMessage("MetaServices::PhonebookInfo:UploadPhoneBook:No DECT system configured");
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception, such as a registry value of an unexpected type, ends
                    // the rest of this pass. The thread still goes on to wait and retries on the
                    // next pass.
                    Tracing.Default.LogException("MetaServices::PhonebookInfo:UploadPhoneBook", ex);
                }

            } while (!Globals.DectSyncNowEvent.WaitOrExit(DectUploadIntervall * 1000));
            Tracing.Default.LeaveThread(Level.Message, "MetaServices::PhonebookInfo:UploadPhoneBook");
        }

        /// <summary>
        /// Only traces entry and exit. It does not stop the upload thread.
        /// </summary>
        public static void Dispose()
        {
            Tracing.Default.EnterMethod(Level.Verbose, "MetaServices::PhonebookInfo:Destructor");

            try
            {
            }
            catch (Exception ex)
            {
                Tracing.Default.LogException("MetaServices::PhonebookInfo:Destructor", ex);
            }

            Tracing.Default.LeaveMethod(Level.Verbose, "MetaServices::PhonebookInfo:Destructor");
        }
    }
}
