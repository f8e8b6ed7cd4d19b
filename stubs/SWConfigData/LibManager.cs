// Stand-in for the phone system's configuration-server client library, written for WelteNix: the
// connection (LibManager), the in-memory store it works on, the enumerations with their Update,
// and the change events. The store is seeded from an XML data file (see ConfigData.xml) and is
// never written back. Every entry handed out is a copy, so a change counts only after Update.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using SWConfigDataClientLib.Proxies.Admin;
using SWConfigDataClientLib.Proxies.Files;
using SWConfigDataClientLib.Proxies.GlobalConfig;
using SWConfigDataClientLib.Proxies.Groups;
using SWConfigDataClientLib.Proxies.Locations;
using SWConfigDataClientLib.Proxies.Users;
using SWConfigDataSharedLib.Exceptions;

namespace SWConfigDataClientLib
{
    /// <summary>
    /// Connection to the configuration server. Server is the path of the data file; an empty path
    /// or a missing file gives an empty store.
    /// </summary>
    public class LibManager : IDisposable
    {
        private readonly Store Store;

        public LibManager(string Server) { Store = new Store(Server); }

        public AdminFacade GetAdminFacade() => new AdminFacade(Store);
        public LocationEnum GetLocationEnum() => new LocationEnum(Store);
        public FilesFacade GetFilesFacade() => new FilesFacade(Store);
        public GlobalConfigItems GetGlobalConfigItems() => new GlobalConfigItems();
        public GroupEnum GetGroupEnum() => new GroupEnum(Store);
        public UserEnum GetUserEnum() => new UserEnum(Store);

        /// <summary>
        /// Handler is called for every stored change of the table ("Users", "Groups" or
        /// "Membership"), on the thread that stored it, after the store is unlocked.
        /// </summary>
        public ChangeInterest AddChangeInterest(string TableName, TableChangedEventHandler Handler)
        {
            var Interest = new ChangeInterest(TableName, Handler);
            lock (Store) Store.Interests.Add(Interest);
            return Interest;
        }

        public void RemoveChangeInterest(object Interest)
        {
            lock (Store) Store.Interests.Remove(Interest as ChangeInterest);
        }

        public void Dispose()
        {
            lock (Store) Store.Interests.Clear();
        }
    }

    public delegate void TableChangedEventHandler(object Sender, TableChangedEventArgs e);

    /// <summary>
    /// One stored change. Neither Created nor Deleted means the entry was changed. For
    /// "Membership" EntryID is the user's ID and ChangedEntry the MembershipEntry.
    /// </summary>
    public class TableChangedEventArgs : EventArgs
    {
        public string TableName;
        public bool Created;
        public bool Deleted;
        public int EntryID;
        public DateTime ChangedAt = DateTime.UtcNow;
        public object ChangedEntry;
    }

    public class ChangeInterest
    {
        public string TableName { get; }
        internal readonly TableChangedEventHandler Handler;
        internal ChangeInterest(string TableName, TableChangedEventHandler Handler) { this.TableName = TableName; this.Handler = Handler; }
    }

    /// <summary>
    /// A row of a store table, identified by Key; KeyName is the name the filter matches and that
    /// must be unique (case ignored) in its table.
    /// </summary>
    public abstract class Entry
    {
        internal abstract int Key { get; set; }
        internal abstract string KeyName { get; }
        // All stored values as one string, to find changed entries.
        internal abstract string State();
        internal virtual Entry Copy() => (Entry)MemberwiseClone();
        // Changes of other tables that storing this entry over Old (null when added) makes.
        internal virtual IEnumerable<TableChangedEventArgs> SubChanges(Entry Old) => Enumerable.Empty<TableChangedEventArgs>();
    }

    public class PrimaryCollection<T> : List<T> where T : Entry
    {
        public PrimaryCollection() { }
        public PrimaryCollection(IEnumerable<T> Items) : base(Items) { }
        public T GetObjectByPrimaryKey(int Key) => this.FirstOrDefault(Item => Item.Key == Key);
    }

    /// <summary>
    /// The entries of one table that the last name filter loaded. Entries added to, removed from or
    /// changed in PrimaryCollection are stored by Update.
    /// </summary>
    public class EntryEnum<T> where T : Entry
    {
        private readonly Store Store;
        private readonly string Table;
        // Key -> State of the entries as loaded or last stored.
        private Dictionary<int, string> Loaded = new Dictionary<int, string>();

        public PrimaryCollection<T> PrimaryCollection { get; private set; } = new PrimaryCollection<T>();

        internal EntryEnum(Store Store, string Table) { this.Store = Store; this.Table = Table; }

        /// <summary>
        /// Loads the entries whose name matches Pattern (% for any characters, case ignored), in
        /// key order; OrderBy is not read.
        /// </summary>
        public void ExecuteNameFilter(string Pattern, Data.OrderByList OrderBy)
        {
            var Entries = new PrimaryCollection<T>(Store.Select(Table, Pattern).Cast<T>());
            Loaded = Entries.ToDictionary(Item => Item.Key, Item => Item.State());
            PrimaryCollection = Entries;
        }

        public void Update()
        {
            Loaded = Store.Update(Table, Loaded, PrimaryCollection.Cast<Entry>().ToList());
        }
    }

    internal class Store
    {
        internal readonly Dictionary<string, SortedDictionary<int, Entry>> Tables = new Dictionary<string, SortedDictionary<int, Entry>>
        {
            { "Users", new SortedDictionary<int, Entry>() }, { "Groups", new SortedDictionary<int, Entry>() }, { "Locations", new SortedDictionary<int, Entry>() }
        };
        internal readonly List<FileListEntry> Files = new List<FileListEntry>();
        internal readonly List<ChangeInterest> Interests = new List<ChangeInterest>();
        // Product, Customer and License elements of the data file; AdminFacade reads them.
        internal readonly XElement Admin = new XElement("ConfigData");
        internal int NextID = 1;

        internal Store(string Path)
        {
            if (string.IsNullOrEmpty(Path) || !File.Exists(Path)) return;
            Admin = XDocument.Load(Path).Root;
            foreach (XElement Item in Admin.Elements("Location"))
                Add("Locations", new LocationEntry { LocationID = (int)Item.Attribute("ID"), Name = (string)Item.Attribute("Name") ?? "" });
            foreach (XElement Item in Admin.Elements("User"))
            {
                var User = new UserEntry
                {
                    UserID = (int)Item.Attribute("ID"),
                    Name = (string)Item.Attribute("Name") ?? "",
                    LocationID = (int?)Item.Attribute("LocationID") ?? 0,
                    Password = (string)Item.Attribute("Password") ?? "",
                    IpPbxLoginAllowed = (bool?)Item.Attribute("IpPbxLoginAllowed") ?? false,
                    WindowsLoginAllowed = (bool?)Item.Attribute("WindowsLoginAllowed") ?? false,
                    Locked = (bool?)Item.Attribute("Locked") ?? false
                };
                // An NTAccount element without SID is an account entry whose NTAccount is null.
                User.UserNTAccountEntryCollection.AddRange(Item.Elements("NTAccount").Select(Account => new UserNTAccountEntry { NTAccount = (string)Account.Attribute("SID") }));
                Add("Users", User);
            }
            foreach (XElement Item in Admin.Elements("Group"))
            {
                var Group = new GroupEntry
                {
                    GroupID = (int)Item.Attribute("ID"),
                    Name = (string)Item.Attribute("Name") ?? "",
                    Comment = (string)Item.Attribute("Comment") ?? "",
                    IsEveryoneGroup = (bool?)Item.Attribute("IsEveryoneGroup") ?? false
                };
                Group.MembershipEntryCollection.AddRange(Item.Elements("Member").Select(Member => new MembershipEntry { GroupID = Group.GroupID, UserID = (int)Member.Attribute("UserID") }));
                Add("Groups", Group);
            }
        }

        private void Add(string Table, Entry Item)
        {
            Tables[Table][Item.Key] = Item;
            NextID = Math.Max(NextID, Item.Key + 1);
        }

        internal static Regex Like(string Pattern) =>
            new Regex("^" + Regex.Escape(Pattern ?? "%").Replace("%", ".*") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        internal List<Entry> Select(string Table, string Pattern)
        {
            Regex Filter = Like(Pattern);
            lock (this) return Tables[Table].Values.Where(Item => Filter.IsMatch(Item.KeyName)).Select(Item => Item.Copy()).ToList();
        }

        /// <summary>
        /// Stores Current against what was Loaded and returns the new loaded states. Throws
        /// SDBConcurrencyException, storing nothing, when a removed or changed entry is no longer
        /// stored as it was loaded, or an added name exists already.
        /// </summary>
        internal Dictionary<int, string> Update(string Table, Dictionary<int, string> Loaded, List<Entry> Current)
        {
            var Changes = new List<TableChangedEventArgs>();
            List<ChangeInterest> Handlers;
            SortedDictionary<int, Entry> Rows = Tables[Table];
            lock (this)
            {
                var Added = Current.Where(Item => !Loaded.ContainsKey(Item.Key)).ToList();
                var Changed = Current.Where(Item => Loaded.ContainsKey(Item.Key) && Loaded[Item.Key] != Item.State()).ToList();
                var Removed = Loaded.Keys.Except(Current.Select(Item => Item.Key)).ToList();

                foreach (int ID in Removed.Concat(Changed.Select(Item => Item.Key)))
                    if (!Rows.TryGetValue(ID, out Entry Stored) || Stored.State() != Loaded[ID])
                        throw new SDBConcurrencyException(Table + " entry " + ID + " was changed or deleted by someone else");
                foreach (Entry Item in Added)
                    if (Rows.Values.Any(Stored => !Removed.Contains(Stored.Key) && string.Equals(Stored.KeyName, Item.KeyName, StringComparison.OrdinalIgnoreCase)))
                        throw new SDBConcurrencyException(Table + " entry '" + Item.KeyName + "' exists already");

                foreach (int ID in Removed)
                {
                    Changes.Add(new TableChangedEventArgs { TableName = Table, Deleted = true, EntryID = ID, ChangedEntry = Rows[ID] });
                    Rows.Remove(ID);
                }
                foreach (Entry Item in Changed)
                {
                    Changes.Add(new TableChangedEventArgs { TableName = Table, EntryID = Item.Key, ChangedEntry = Item.Copy() });
                    Changes.AddRange(Item.SubChanges(Rows[Item.Key]));
                    Rows[Item.Key] = Item.Copy();
                }
                foreach (Entry Item in Added)
                {
                    // The entry in the caller's collection gets its new key too.
                    Item.Key = NextID++;
                    Changes.Add(new TableChangedEventArgs { TableName = Table, Created = true, EntryID = Item.Key, ChangedEntry = Item.Copy() });
                    Changes.AddRange(Item.SubChanges(null));
                    Rows[Item.Key] = Item.Copy();
                }
                Handlers = Interests.ToList();
                Loaded = Current.ToDictionary(Item => Item.Key, Item => Item.State());
            }

            foreach (TableChangedEventArgs Change in Changes)
                foreach (ChangeInterest Interest in Handlers.Where(Interest => string.Equals(Interest.TableName, Change.TableName, StringComparison.OrdinalIgnoreCase)))
                    Interest.Handler(this, Change);
            return Loaded;
        }
    }
}

namespace SWConfigDataClientLib.Data
{
    /// <summary>Sort order of a name filter; the stand-in always returns key order.</summary>
    public class OrderByList { }
}

namespace SWConfigDataSharedLib.Exceptions
{
    public class SBaseException : Exception
    {
        public SBaseException(string Message) : base(Message) { }
    }

    /// <summary>Thrown by Update when the store changed since the entries were loaded.</summary>
    public class SDBConcurrencyException : SBaseException
    {
        public SDBConcurrencyException(string Message) : base(Message) { }
    }
}
