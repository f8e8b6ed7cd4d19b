using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Gurock.SmartInspect;
using Microsoft.Win32;
using SharedExtensions;
using Extensions;
using Trace;

namespace WelteNix
{
    /// <summary>
    /// Searches the LDAP directory of a search node for the call scripts, the web pages and the DECT
    /// upload. The query dictionary carries the request in (SearchKey, SearchTypes or SearchType,
    /// NoRegistry, NoCache, IsDECT …) and takes NoResult and OverwriteNonEmptyCallingPartyName back.
    /// </summary>
    public class LDAPSearcher
    {
        private const string RegistryPath = @"SOFTWARE\valdaNo\MetaServices for VelvodexWare\Config\";

        private static readonly object CatalogueLock = new object();
        private static bool CatalogueLoaded;
        // Names a server returns instead of a catalogue field, e.g. OpenLDAP's street for streetAddress.
        private static readonly Dictionary<string, string> FieldAliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        // One %…% group: optional quoted text before, the attribute, an optional ! (required) and
        // optional quoted text after, e.g. %' ('company!')'%.
        private static readonly Regex GroupExpression = new Regex(@"%(?:'(?<Before>[^']*)')?(?<Field>[^'%!]*)(?<Required>!)?(?:'(?<After>[^']*)')?%");

        private readonly string SearchNode;
        private readonly SerializableDictionary<string, object> Query;
        private readonly Session Tracer;

        private Model.LDAPSettings Settings;
        private readonly Model.LDAPSettingsEx Node = new Model.LDAPSettingsEx();
        private readonly Model.LDAPSettingsDECT Dect = new Model.LDAPSettingsDECT();
        private readonly string[] Custom = Enumerable.Repeat(string.Empty, 10).ToArray();
        private int EnableInternalCallProcessing = 0;
        private int OverwriteNonEmptyCallingPartyName = 1;
        private CultureInfo Culture = new CultureInfo("en");

        // web pages
        public LDAPSearcher(string SearchNode, SerializableDictionary<string, object> Query) : this(SearchNode, Query, Tracing.WebServer) { }

        // CalledFromScript: true for the call scripts (Scripting trace), false for the service's own work
        public LDAPSearcher(string SearchNode, SerializableDictionary<string, object> Query, bool CalledFromScript) : this(SearchNode, Query, CalledFromScript ? Tracing.Scripting : Tracing.Default) { }

        private LDAPSearcher(string SearchNode, SerializableDictionary<string, object> Query, Session Tracer)
        {
            this.Tracer = Tracer;
            Tracer.EnterMethod(Level.Verbose, "MetaServices::LDAPSearcher:Constructor");
            this.SearchNode = SearchNode ?? string.Empty;
            this.Query = Query;
            Settings = Node;
            Tracer.LeaveMethod(Level.Verbose, "MetaServices::LDAPSearcher:Constructor");
        }

        public object GetSearchResultsEx(Type ResultType)
        {
            var Result = string.Empty;
            return GetSearchResultsEx(ref Result, ResultType);
        }

        /// <summary>
        /// Returns the name (string) or the entries (DataTable) and puts the name into Result as well.
        /// </summary>
        public object GetSearchResultsEx(ref string Result, Type ResultType)
        {
            Tracer.EnterMethod(Level.Message, "MetaServices::LDAPSearcher:GetSearchResultsEx");

            var Name = string.Empty;
            DataTable Table = null;
            var NoResult = true;
            object[] Cached = null;
            var Key = string.Empty;
            var Types = new List<string>();
            var CacheKey = string.Empty;

            try
            {
                LoadFieldCatalogue();
                ReadSettings();
                Query["OverwriteNonEmptyCallingPartyName"] = OverwriteNonEmptyCallingPartyName;

                Key = Query.TryGetValue("SearchKey", out var SearchKey) ? SearchKey?.ToString() ?? string.Empty : string.Empty;
                // A list of types comes from the scripts, one type as text from a web request.
                if (Query.TryGetValue("SearchTypes", out var SearchTypes) && SearchTypes is SearchType[] TypeList)
                    Types = TypeList.Select(Type => Type.ToString()).ToList();
                else
                    Types.Add(Query.TryGetValue("SearchType", out var Type) && !string.IsNullOrEmpty(Type?.ToString()) ? Type.ToString() : SearchType.SearchCustom.ToString());
                CacheKey = string.Join("|", SearchNode, Settings.LDAPServer + ":" + Settings.LDAPPort, string.Join(",", Types), Key);
                Tracer.LogString(Level.Message, "MetaServices::LDAPSearcher:GetSearchResultsEx:Cache key", CacheKey);
            }
            catch (Exception ex)
            {
                Tracer.LogException("MetaServices::LDAPSearcher:GetSearchResultsEx", ex);
            }

            try
            {
                if (!Flag("NoCache"))
                    using (new Lock(Globals.LockLDAPSearchResultsCache, LockType.Reader))
                        Cached = Globals.LDAPSearchResultsCache.Get(CacheKey) as object[];
            }
            catch (Exception ex)
            {
                Tracer.LogException("MetaServices::LDAPSearcher:GetSearchResultsEx", ex);
            }

            if (Cached != null)
            {
                Tracer.LogMessage("MetaServices::LDAPSearcher:GetSearchResultsEx:Result from cache");
                Name = (string)Cached[0];
                Table = (DataTable)Cached[1];
                NoResult = (bool)Cached[2];
            }
            else
            {
                try
                {
                    Table = NewTable(Types.Contains("DECT"));
                    Search(Types, Key, ref Name, Table, ref NoResult);
                }
                catch (Exception ex)
                {
                    Tracer.LogException("MetaServices::LDAPSearcher:GetSearchResultsEx", ex);
                }

                try
                {
                    if (!Flag("NoCache") && Table != null)
                        using (new Lock(Globals.LockLDAPSearchResultsCache, LockType.Writer))
                            Globals.LDAPSearchResultsCache.Set(CacheKey, new object[] { Name, Table, NoResult }, DateTimeOffset.Now.AddSeconds(Globals.ResultCacheTimeout));
                }
                catch (Exception ex)
                {
                    Tracer.LogException("MetaServices::LDAPSearcher:GetSearchResultsEx", ex);
                }
            }

            Query["NoResult"] = NoResult;
            Result = Name;
            Tracer.LogString(Level.Message, "MetaServices::LDAPSearcher:GetSearchResultsEx:Name", Name);
            Tracer.LogBool(Level.Message, "MetaServices::LDAPSearcher:GetSearchResultsEx:No result", NoResult);
            Tracer.LeaveMethod(Level.Message, "MetaServices::LDAPSearcher:GetSearchResultsEx");

            // The cached table is shared, and callers add columns to theirs.
            if (ResultType == typeof(DataTable))
                return (Table ?? new DataTable()).Copy();
            return Name;
        }

        /// <summary>
        /// Fills the Globals field catalogue, area codes and countries from the LDAPFields.xml resource,
        /// once per process, for every culture of MetaCultureRelations (captions fall back to en).
        /// </summary>
        private void LoadFieldCatalogue()
        {
            Tracer.EnterMethod(Level.Verbose, "MetaServices::LDAPSearcher:LoadFieldCatalogue");

            try
            {
                lock (CatalogueLock)
                {
                    if (!CatalogueLoaded)
                    {
                        var Catalogue = XDocument.Load(new MemoryStream(EmbeddedResources.ResourceFilesData.LDAPFields_xml)).Root;
                        var Fields = Catalogue.Elements("Field").ToList();
                        foreach (var Culture in Globals.MetaCultureRelations.Keys)
                        {
                            string Caption(XElement Element) => (string)Element.Attribute(Culture.Name) ?? (string)Element.Attribute("en");
                            Dictionary<string, string> Group(string GroupName) => Fields.Where(Field => ((string)Field.Attribute("Groups")).Split(' ').Contains(GroupName))
                                                                                        .ToDictionary(Field => (string)Field.Attribute("Name"), Caption, StringComparer.OrdinalIgnoreCase);
                            Globals.LDAPFields[Culture] = Fields.ToDictionary(Field => (string)Field.Attribute("Name"), Caption, StringComparer.OrdinalIgnoreCase);
                            Globals.LDAPFieldsSearch[Culture] = Group("Search");
                            Globals.LDAPFieldsContact[Culture] = Group("Contact");
                            Globals.LDAPFieldsNumber[Culture] = Group("Number");
                            Globals.LDAPFieldsMail[Culture] = Group("Mail");
                            Globals.LDAPFieldsIndividual[Culture] = Group("Individual");
                            Globals.LDAPFieldsType[Culture] = Fields.ToDictionary(Field => (string)Field.Attribute("Name"), Field => (FieldType)Enum.Parse(typeof(FieldType), (string)Field.Attribute("Type")), StringComparer.OrdinalIgnoreCase);
                            Globals.Countries[Culture] = Catalogue.Elements("Country").ToDictionary(Country => (string)Country.Attribute("Code"), Caption);
                        }
                        foreach (var City in Catalogue.Elements("City"))
                            Globals.Cities[(string)City.Attribute("Prefix")] = new KeyValuePair<string, string>((string)City.Attribute("Name"), (string)City.Attribute("Country"));
                        foreach (var Field in Fields.Where(Field => Field.Attribute("Alias") != null))
                            FieldAliases[(string)Field.Attribute("Alias")] = (string)Field.Attribute("Name");
                        CatalogueLoaded = true;
                        Tracer.LogInt(Level.Message, "MetaServices::LDAPSearcher:LoadFieldCatalogue:Fields", Fields.Count);
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.LogException("MetaServices::LDAPSearcher:LoadFieldCatalogue", ex);
            }

            Tracer.LeaveMethod(Level.Verbose, "MetaServices::LDAPSearcher:LoadFieldCatalogue");
        }

        /// <summary>
        /// Node settings from HKLM\...\Config\LDAPNodes\SearchNode (the DECT upload: Config\DECTUpload\system),
        /// or the connection from the query with NoRegistry; whatever is not set keeps the Model defaults.
        /// </summary>
        private void ReadSettings()
        {
            Tracer.EnterMethod(Level.Verbose, "MetaServices::LDAPSearcher:ReadSettings");

            try
            {
                if (Flag("IsDECT"))
                    Settings = Dect;
                else
                    Settings = Node;

                if (Flag("NoRegistry"))
                {
                    Settings.LDAPServer = Query["LDAPServer"].ToString();
                    Settings.LDAPPort = Convert.ToInt32(Query["LDAPPort"], CultureInfo.InvariantCulture);
                    Settings.LDAPDC = Query["LDAPDC"].ToString();
                    Node.LDAPDCPhonebook = Query.TryGetValue("LDAPDCPhonebook", out var Phonebook) ? Phonebook?.ToString() ?? string.Empty : string.Empty;
                }
                else
                {
                    using (var Key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(RegistryPath + (Flag("IsDECT") ? "DECTUpload\\" : "LDAPNodes\\") + SearchNode))
                    {
                        if (Key == null)
                            Tracer.LogString(Level.Warning, "MetaServices::LDAPSearcher:ReadSettings:Search node not found, using defaults", SearchNode);
                        else
                        {
                            string Text(string Name, string Default) => Key.GetValue(Name, Default)?.ToString() ?? Default;
                            int Number(string Name, int Default) => Convert.ToInt32(Key.GetValue(Name, Default), CultureInfo.InvariantCulture);

                            Settings.LDAPServer = Text("LDAPServer", Settings.LDAPServer);
                            Settings.LDAPPort = Number("LDAPPort", Settings.LDAPPort);
                            Settings.LDAPUserName = Text("LDAPUserName", Settings.LDAPUserName);
                            Settings.LDAPUserPassword = Text("LDAPUserPassword", Settings.LDAPUserPassword);
                            Settings.LDAPUserDomain = Text("LDAPUserDomain", Settings.LDAPUserDomain);
                            Settings.LDAPAuthenticationType = (System.DirectoryServices.Protocols.AuthType)Enum.Parse(typeof(System.DirectoryServices.Protocols.AuthType), Text("LDAPAuthenticationType", Settings.LDAPAuthenticationType.ToString()), true);
                            Settings.LDAPDC = Text("LDAPDC", Settings.LDAPDC);
                            Settings.SearchSizeLimit = Number("LDAPSearchSizeLimit", Settings.SearchSizeLimit);
                            Settings.SearchTimeLimit = Number("LDAPSearchTimeLimit", Settings.SearchTimeLimit);
                            Node.LDAPDCPhonebook = Text("LDAPDCPhonebook", Node.LDAPDCPhonebook);
                            Node.LDAPDisplayString = Text("LDAPDisplayString", Node.LDAPDisplayString);
                            Node.Culture = Text("Culture", Node.Culture);
                            EnableInternalCallProcessing = Number("EnableInternalCallProcessing", EnableInternalCallProcessing);
                            OverwriteNonEmptyCallingPartyName = Number("OverwriteNonEmptyCallingPartyName", OverwriteNonEmptyCallingPartyName);
                            for (int Index = 0; Index < 10; Index++)
                                Custom[Index] = Text("Custom" + Index, string.Empty);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.LogException("MetaServices::LDAPSearcher:ReadSettings", ex);
            }

            try
            {
                // The top culture that has captions, e.g. "de" for "de-AT"; en when there is none.
                Culture = Node.Culture.ToTopCulture();
                if (!Globals.LDAPFields.ContainsKey(Culture))
                    Culture = new CultureInfo("en");
            }
            catch (Exception ex)
            {
                Tracer.LogException("MetaServices::LDAPSearcher:ReadSettings", ex);
            }

            Tracer.LogString(Level.Message, "MetaServices::LDAPSearcher:ReadSettings:Node", SearchNode + " " + Settings.LDAPServer + ":" + Settings.LDAPPort + " " + Settings.LDAPDC + " " + Culture.Name);
            Tracer.LeaveMethod(Level.Verbose, "MetaServices::LDAPSearcher:ReadSettings");
        }

        /// <summary>
        /// Tries the search types in order until one gives a name (or, for the table searches, entries).
        /// Nothing found leaves one no-match row, the %number% rendering, and NoResult true.
        /// </summary>
        private void Search(List<string> Types, string Key, ref string Name, DataTable Table, ref bool NoResult)
        {
            Tracer.EnterMethod(Level.Verbose, "MetaServices::LDAPSearcher:Search");

            // %number% renders the caller's number where the script gave one, else a searched number (not a filter or name).
            var Number = Query.TryGetValue("CallingPartyNumberCanonical", out var Canonical) && !string.IsNullOrEmpty(Canonical as string) ? (string)Canonical
                       : Regex.IsMatch(Key, @"^[\d\s+/()-]+$") ? Key : string.Empty;
            var Phonebook = Node.LDAPDCPhonebook;
            var Fields = Globals.LDAPFieldsNumber[Culture].Keys;
            // Internal numbers (neither + nor 0 in front) are left alone when the node says so.
            var SkipNumber = EnableInternalCallProcessing == 0 && Regex.IsMatch(Key, @"^\s*[1-9]") && Types.Any(Type => Type.StartsWith("Server"));

            foreach (var Type in Types)
            {
                try
                {
                    Tracer.LogString(Level.Message, "MetaServices::LDAPSearcher:Search:Search type", Type);
                    var Resolution = Type == nameof(SearchType.ServerNumberResolution) || Type == nameof(SearchType.ServerPublicPhonebookResolution);
                    if (SkipNumber && (Resolution || Type == nameof(SearchType.ServerNoMatchResolution)))
                    {
                        Tracer.LogString(Level.Message, "MetaServices::LDAPSearcher:Search:Internal call processing disabled", Key);
                        continue;
                    }
                    if (Type == nameof(SearchType.ServerNoMatchResolution))
                    {
                        Name = RenderNoMatch(Number);
                        break;
                    }

                    List<Dictionary<string, object>> Entries;
                    if (Resolution)
                        Entries = NumberEntries(Type == nameof(SearchType.ServerNumberResolution) ? Settings.LDAPDC : Phonebook, Key, Fields);
                    else if (Type == nameof(SearchType.SearchAttributes) || Type == nameof(SearchType.SearchAttributesAdvanced))
                        Entries = Find(Settings.LDAPDC, Key.StartsWith("(") ? Key : "(" + Key + ")");
                    else if (Type == "DECT" && Key == "*ALL*")
                        Entries = Find(Settings.LDAPDC, "(|" + string.Concat(Fields.Select(Field => "(" + Field + "=*)")) + ")");
                    else
                        Entries = Find(Type.Contains("Phonebook") ? Phonebook : Settings.LDAPDC, TextFilter(Key, Type));

                    if (Entries.Count == 0)
                        continue;
                    var EntryName = Render(Node.LDAPDisplayString, Entries[0], Number);
                    // A resolution whose entry renders no name goes on to the next type.
                    if (Resolution && EntryName == string.Empty)
                        continue;

                    Name = EntryName;
                    NoResult = false;
                    foreach (var Entry in Entries)
                        AddRow(Table, Entry, Number, true, Type == nameof(SearchType.SearchAttributes));
                    break;
                }
                catch (Exception ex)
                {
                    Tracer.LogException("MetaServices::LDAPSearcher:Search", ex);
                }
            }

            try
            {
                if (NoResult)
                    AddRow(Table, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "displayName", SkipNumber ? string.Empty : RenderNoMatch(Number) } }, Number, false, false);
            }
            catch (Exception ex)
            {
                Tracer.LogException("MetaServices::LDAPSearcher:Search", ex);
            }

            Tracer.LeaveMethod(Level.Verbose, "MetaServices::LDAPSearcher:Search");
        }

        /// <summary>
        /// Entries whose number attributes hold the number in any format: the server is asked for the
        /// number as given, canonical or ending in its last six digits, and the answers are compared canonically.
        /// </summary>
        private List<Dictionary<string, object>> NumberEntries(string SearchBase, string Key, IEnumerable<string> Fields)
        {
            Tracer.EnterMethod(Level.Verbose, "MetaServices::LDAPSearcher:NumberEntries");

            var Entries = new List<Dictionary<string, object>>();
            try
            {
                var KeyCanonical = ToCanonical(Key, string.Empty);
                var Digits = KeyCanonical.TrimStart('+');
                if (!string.IsNullOrEmpty(SearchBase) && Digits != string.Empty)
                {
                    AreaCode(KeyCanonical, out _, out var CountryCode);
                    var Values = new[] { Escape(Key.Trim()), KeyCanonical, "*" + Digits.Substring(Math.Max(0, Digits.Length - 6)) }.Distinct().ToList();
                    var Filter = "(|" + string.Concat(Fields.SelectMany(Field => Values.Select(Value => "(" + Field + "=" + Value + ")"))) + ")";
                    // A national key (0…) also matches an international value with the same digits after its country code.
                    bool Matches(string Value) => (Value = ToCanonical(Value, CountryCode)) == KeyCanonical
                                                  || (Regex.IsMatch(KeyCanonical, "^0[1-9]") && Value.StartsWith("+") && Value.EndsWith(KeyCanonical.Substring(1)));
                    Entries = Find(SearchBase, Filter).Where(Entry => Fields.Any(Field => Entry.TryGetValue(Field, out var Value) && (Value as string ?? string.Empty).Split(',').Any(Matches))).ToList();
                }
            }
            catch (Exception ex)
            {
                Tracer.LogException("MetaServices::LDAPSearcher:NumberEntries", ex);
            }

            Tracer.LogInt(Level.Message, "MetaServices::LDAPSearcher:NumberEntries:Matching entries", Entries.Count);
            Tracer.LeaveMethod(Level.Verbose, "MetaServices::LDAPSearcher:NumberEntries");
            return Entries;
        }

        /// <summary>
        /// Runs one LDAP search below SearchBase; each entry maps attribute names (case-insensitive,
        /// aliases renamed) to their values, several joined with ", ", binary ones as bytes.
        /// </summary>
        private List<Dictionary<string, object>> Find(string SearchBase, string Filter)
        {
            Tracer.EnterMethod(Level.Verbose, "MetaServices::LDAPSearcher:Find");

            var Entries = new List<Dictionary<string, object>>();
            try
            {
                var Path = "LDAP://" + Settings.LDAPServer + ":" + Settings.LDAPPort + "/" + SearchBase;
                Tracer.LogString(Level.Message, "MetaServices::LDAPSearcher:Find:Path", Path);
                Tracer.LogString(Level.Message, "MetaServices::LDAPSearcher:Find:Filter", Filter);

                var User = string.IsNullOrEmpty(Settings.LDAPUserDomain) ? Settings.LDAPUserName : Settings.LDAPUserDomain + "\\" + Settings.LDAPUserName;
                var Anonymous = string.IsNullOrEmpty(Settings.LDAPUserName) || Settings.LDAPAuthenticationType == System.DirectoryServices.Protocols.AuthType.Anonymous;
                // Basic is a simple bind (None); the Windows kinds go as Secure.
                var Authentication = Anonymous ? AuthenticationTypes.Anonymous : Settings.LDAPAuthenticationType == System.DirectoryServices.Protocols.AuthType.Basic ? AuthenticationTypes.None : AuthenticationTypes.Secure;

                using (var Root = new DirectoryEntry(Path, Anonymous ? null : User, Anonymous ? null : Settings.LDAPUserPassword, Authentication))
                using (var Searcher = new DirectorySearcher(Root, Filter) { SizeLimit = Settings.SearchSizeLimit, SearchScope = SearchScope.Subtree })
                {
                    if (Settings.SearchTimeLimit > 0)
                        Searcher.ServerTimeLimit = Searcher.ClientTimeout = TimeSpan.FromSeconds(Settings.SearchTimeLimit);
                    using (var Results = Searcher.FindAll())
                        foreach (SearchResult Result in Results)
                        {
                            var Entry = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                            foreach (string Name in Result.Properties.PropertyNames)
                            {
                                var Values = Result.Properties[Name].Cast<object>().ToList();
                                if (Values.Count != 0)
                                    Entry[FieldAliases.TryGetValue(Name, out var Field) ? Field : Name] = Values[0] is byte[] ? Values[0] : string.Join(", ", Values);
                            }
                            Entries.Add(Entry);
                        }
                }
            }
            catch (Exception ex)
            {
                Tracer.LogException("MetaServices::LDAPSearcher:Find", ex);
            }

            Tracer.LogInt(Level.Message, "MetaServices::LDAPSearcher:Find:Entries", Entries.Count);
            Tracer.LeaveMethod(Level.Verbose, "MetaServices::LDAPSearcher:Find");
            return Entries;
        }

        /// <summary>
        /// Filter for a user's text: every word must be in one of the fields of the group the search
        /// type names (Contact, Number, Individual; else the Search group).
        /// </summary>
        private string TextFilter(string Key, string Type)
        {
            var Fields = (Type.Contains("Contact") ? Globals.LDAPFieldsContact : Type.Contains("Number") ? Globals.LDAPFieldsNumber : Type.Contains("Individual") ? Globals.LDAPFieldsIndividual : Globals.LDAPFieldsSearch)[Culture].Keys;
            var Words = Key.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Empty text finds nothing: the filter asks for an attribute no entry has.
            if (Words.Length == 0)
                return "(objectClass=0)";
            return "(&" + string.Concat(Words.Select(Word => "(|" + string.Concat(Fields.Select(Field => "(" + Field + "=*" + Escape(Word) + "*)")) + ")")) + ")";
        }

        /// <summary>
        /// Adds one entry as a row: the catalogue fields, Custom0…Custom9 rendered for it, SocialMedia,
        /// and for DECT the two name attributes and the first number.
        /// </summary>
        private void AddRow(DataTable Table, Dictionary<string, object> Entry, string Number, bool SocialMedia, bool AllAttributes)
        {
            var Row = Table.NewRow();
            foreach (var Value in Entry)
            {
                // SearchAttributes hands scripts every attribute, also those outside the catalogue.
                if (AllAttributes && !Table.Columns.Contains(Value.Key))
                    Table.Columns.Add(Value.Key, typeof(object)).ExtendedProperties["Type"] = (int)FieldType.None;
                if (Table.Columns.Contains(Value.Key))
                    Row[Value.Key] = Value.Value;
            }
            for (int Index = 0; Index < 10; Index++)
                Row["Custom" + Index] = SocialMedia ? Render(Custom[Index], Entry, Number) : string.Empty;
            Row["SocialMedia"] = SocialMedia;
            if (Table.Columns.Contains("Number"))
            {
                Row["Name1Field"] = Entry.TryGetValue(Query.TryGetValue("Name1Field", out var Name1) && !string.IsNullOrEmpty(Name1 as string) ? (string)Name1 : Dect.Name1Field, out var Value1) ? Value1 : string.Empty;
                Row["Name2Field"] = Entry.TryGetValue(Query.TryGetValue("Name2Field", out var Name2) && !string.IsNullOrEmpty(Name2 as string) ? (string)Name2 : Dect.Name2Field, out var Value2) ? Value2 : string.Empty;
                Row["Number"] = Globals.LDAPFieldsNumber[Culture].Keys.Select(Field => Entry.TryGetValue(Field, out var Value) ? (Value as string ?? string.Empty).Split(',')[0].Trim() : string.Empty).FirstOrDefault(Value => Value != string.Empty) ?? string.Empty;
            }
            Table.Rows.Add(Row);
        }

        /// <summary>
        /// An empty table with a column per catalogue field (caption of the node's culture, Type = the
        /// field's FieldType as int), Custom0…Custom9, SocialMedia and, for DECT, Name1Field, Name2Field, Number.
        /// </summary>
        private DataTable NewTable(bool IsDECT)
        {
            var Table = new DataTable("SearchResult");
            foreach (var Field in Globals.LDAPFields[Culture])
            {
                var Type = Globals.LDAPFieldsType[Culture][Field.Key];
                // A photo holds bytes, and the web page replaces them by an image tag.
                var Column = Table.Columns.Add(Field.Key, Type == FieldType.Image ? typeof(object) : typeof(string));
                Column.Caption = Field.Value;
                Column.ExtendedProperties["Type"] = (int)Type;
            }
            foreach (var Name in Enumerable.Range(0, 10).Select(Index => "Custom" + Index).Concat(IsDECT ? new[] { "Name1Field", "Name2Field", "Number" } : new string[0]))
                Table.Columns.Add(Name, typeof(string)).ExtendedProperties["Type"] = (int)FieldType.None;
            Table.Columns.Add("SocialMedia", typeof(object)).ExtendedProperties["Type"] = (int)FieldType.None;
            return Table;
        }

        /// <summary>
        /// The first alternative of the display string that renders: "alt"; "alt"; … Each %…% group renders
        /// its texts and value when the value is set; an alternative with an empty required (!) value is skipped.
        /// number, country and city come from the number and its area code.
        /// </summary>
        private string Render(string DisplayString, Dictionary<string, object> Entry, string Number, bool NumberOnly = false)
        {
            var Values = Entry.Where(Value => Value.Value is string).ToDictionary(Value => Value.Key, Value => (string)Value.Value, StringComparer.OrdinalIgnoreCase);
            AreaCode(ToCanonical(Number, string.Empty), out var City, out var CountryCode);
            Values["number"] = Number;
            Values["city"] = City;
            Values["country"] = Globals.Countries.TryGetValue(Culture, out var Countries) && Countries.TryGetValue(CountryCode, out var Country) ? Country : string.Empty;

            // Alternatives are split at ; outside quoted text, then lose their blanks and double quotes.
            foreach (var Alternative in Regex.Split(DisplayString ?? string.Empty, ";(?=(?:[^']*'[^']*')*[^']*$)").Select(Alternative => Alternative.Trim().Trim('"')))
            {
                var Groups = GroupExpression.Matches(Alternative).Cast<Match>().ToList();
                if (NumberOnly && !Groups.Any(Group => Group.Groups["Field"].Value.Trim().Equals("number", StringComparison.OrdinalIgnoreCase)))
                    continue;
                var Text = new StringBuilder();
                foreach (var Group in Groups)
                {
                    Values.TryGetValue(Group.Groups["Field"].Value.Trim(), out var Value);
                    if (!string.IsNullOrEmpty(Value))
                        Text.Append(Group.Groups["Before"].Value).Append(Value).Append(Group.Groups["After"].Value);
                    else if (Group.Groups["Required"].Success)
                    {
                        Text = null;
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(Text?.ToString()))
                    return Text.ToString();
            }
            return string.Empty;
        }

        // The %number% alternative, rendered without an entry.
        private string RenderNoMatch(string Number)
        {
            return Render(Node.LDAPDisplayString, new Dictionary<string, object>(), Number, true);
        }

        /// <summary>
        /// City and country code of a canonical number from the longest matching area code, else the
        /// country code alone.
        /// </summary>
        private static void AreaCode(string Canonical, out string City, out string CountryCode)
        {
            var Prefix = Globals.Cities.Keys.Where(Key => Canonical.StartsWith(Key)).OrderByDescending(Key => Key.Length).FirstOrDefault();
            City = Prefix != null ? Globals.Cities[Prefix].Key : string.Empty;
            CountryCode = Prefix != null ? Globals.Cities[Prefix].Value
                        : Globals.Countries.Values.SelectMany(Countries => Countries.Keys).Where(Code => Canonical.StartsWith("+" + Code)).OrderByDescending(Code => Code.Length).FirstOrDefault() ?? string.Empty;
        }

        // Digits with a leading +: "0049 89 555-0100" gives +49895550100, and "030/7654321" with country code 49 gives +49307654321.
        private static string ToCanonical(string Number, string CountryCode)
        {
            var Digits = Regex.Replace(Number ?? string.Empty, @"[^\d+]", string.Empty);
            if (Digits.StartsWith("00"))
                return "+" + Digits.Substring(2);
            if (Digits.StartsWith("0") && CountryCode != string.Empty)
                return "+" + CountryCode + Digits.Substring(1);
            return Digits;
        }

        // LDAP filter escaping (RFC 4515) of a value from outside.
        private static string Escape(string Value)
        {
            return Value.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }

        // A query flag: true, "True" or "1".
        private bool Flag(string Name)
        {
            return Query.TryGetValue(Name, out var Value) && (string.Equals(Value?.ToString(), "True", StringComparison.OrdinalIgnoreCase) || Value?.ToString() == "1");
        }
    }
}
