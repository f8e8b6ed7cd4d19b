// Stand-in for the phone system's configuration-server client library, written for WelteNix: the
// facades and entries (admin, files, groups, users, locations, global configuration) the service
// uses, working on the LibManager's in-memory store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SWConfigDataClientLib.Proxies.Admin
{
    public class ProductInfo
    {
        public string m_sProdName;
        public string m_sProdVersion;
    }

    public class SCl6LicenseCustomer
    {
        public string CompanyName { get; set; }
        public string ContactName { get; set; }
        public string ContactTitle { get; set; }
        public string EmailAddress { get; set; }
        public string StreetAddress { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string CompanyPhone { get; set; }
        public string TotalEmployees { get; set; }
        public string DealerID { get; set; }
        public string DealerCompanyName { get; set; }
        public string DealerContactName { get; set; }
        public string DealerEmailAddress { get; set; }
        public string DealerStreetAddress { get; set; }
        public string DealerZIPCode { get; set; }
        public string DealerCity { get; set; }
        public string DealerState { get; set; }
        public string ResellerPhone { get; set; }
    }

    public class SCl4LicenseInfo
    {
        public string FriendlyName { get; set; }
        public int LicenseCount { get; set; }
        public string SerialNumber { get; set; }
    }

    public class SCl4LicenseInfoList : List<SCl4LicenseInfo> { }

    public class SCl9TotalLicenseSummary
    {
        public int TotalLicenseCount { get; set; }
        public int ActiveUsers { get; set; }
    }

    /// <summary>
    /// Product, serial number, customer and licences from the data file. Error is always 0.
    /// </summary>
    public class AdminFacade : IDisposable
    {
        private readonly Store Store;
        internal AdminFacade(Store Store) { this.Store = Store; }

        private string Product(string Attribute) => (string)Store.Admin.Element("Product")?.Attribute(Attribute) ?? string.Empty;

        public ProductInfo GetProductInfo(out int Error)
        {
            Error = 0;
            return new ProductInfo { m_sProdName = Product("Name"), m_sProdVersion = Product("Version") };
        }

        // ActiveUsers counts the users that are not locked.
        public string GetServerSerialNumber(out uint ActiveUsers, out int Error)
        {
            Error = 0;
            lock (Store) ActiveUsers = (uint)Store.Tables["Users"].Values.Cast<Users.UserEntry>().Count(User => !User.Locked);
            return Product("SerialNumber");
        }

        public SCl6LicenseCustomer GetCustomerInformation(out int Error)
        {
            Error = 0;
            var Customer = new SCl6LicenseCustomer();
            foreach (var Property in typeof(SCl6LicenseCustomer).GetProperties())
                Property.SetValue(Customer, (string)Store.Admin.Element("Customer")?.Attribute(Property.Name) ?? string.Empty);
            return Customer;
        }

        public SCl4LicenseInfoList GetLicenseInfoList(out int Error)
        {
            Error = 0;
            var List = new SCl4LicenseInfoList();
            List.AddRange(Store.Admin.Elements("License").Select(License => new SCl4LicenseInfo
            {
                FriendlyName = (string)License.Attribute("FriendlyName") ?? string.Empty,
                LicenseCount = (int?)License.Attribute("LicenseCount") ?? 0,
                SerialNumber = (string)License.Attribute("SerialNumber") ?? string.Empty
            }));
            return List;
        }

        public SCl9TotalLicenseSummary GetTotalLicenseSummary(out int Error)
        {
            uint ActiveUsers;
            GetServerSerialNumber(out ActiveUsers, out Error);
            return new SCl9TotalLicenseSummary { TotalLicenseCount = GetLicenseInfoList(out Error).Sum(License => License.LicenseCount), ActiveUsers = (int)ActiveUsers };
        }

        public void Dispose() { }
    }
}

namespace SWConfigDataClientLib.Proxies.Files
{
    /// <summary>A Global lookup lists the files of every scope.</summary>
    public enum FileScope
    {
        Global = 0x0001,
        Server = 0x0040
    }

    public class FileListEntry
    {
        public int FileID { get; internal set; }
        public string Name { get; internal set; }
        public FileScope Scope { get; internal set; }
        public string FlowType { get; internal set; }
        public string Description { get; internal set; }
        public DateTimeOffset LastModificationUTC { get; internal set; }
        public byte[] Content { get; internal set; }

        internal FileListEntry Copy() => (FileListEntry)MemberwiseClone();
    }

    public class FileListPrimaryCollection : List<FileListEntry>
    {
        public FileListPrimaryCollection(IEnumerable<FileListEntry> Items) : base(Items) { }
    }

    public class FilesFacade : IDisposable
    {
        private readonly Store Store;
        // File lists already fetched, by query, kept until ClearLocalFileCache or a change made
        // through this facade.
        private readonly Dictionary<string, FileListPrimaryCollection> Cache = new Dictionary<string, FileListPrimaryCollection>();

        internal FilesFacade(Store Store) { this.Store = Store; }

        /// <summary>
        /// The files whose name matches Name (% for any characters, case ignored) and whose flow
        /// type is one of FlowTypes (all when empty). Reserved and Option are not read.
        /// </summary>
        public FileListPrimaryCollection GetFileList(string Name, FileScope Scope, string[] FlowTypes, int Reserved, bool Option)
        {
            string Query = Name + "|" + Scope + "|" + string.Join("|", FlowTypes ?? new string[0]);
            lock (Cache)
            {
                if (!Cache.TryGetValue(Query, out FileListPrimaryCollection List))
                {
                    var Filter = Store.Like(Name);
                    lock (Store)
                        List = new FileListPrimaryCollection(Store.Files
                            .Where(File => Filter.IsMatch(File.Name) && (Scope == FileScope.Global || File.Scope == Scope) && (FlowTypes == null || FlowTypes.Length == 0 || FlowTypes.Contains(File.FlowType)))
                            .Select(File => File.Copy()));
                    Cache[Query] = List;
                }
                return new FileListPrimaryCollection(List);
            }
        }

        /// <summary>
        /// Stores the content of LocalFile as Name with the flow type and description; a file of
        /// the same name (case ignored) and flow type is replaced and keeps its ID. The stand-in
        /// reads no other option.
        /// </summary>
        public FileListEntry AddIpPbxFile(string Name, FileScope Scope, string FlowType, int OwnerID, bool Option1, bool Option2, string Description,
            bool Option3, bool Option4, string Language, string LocalFile, bool Option5, bool Option6)
        {
            byte[] Content = File.ReadAllBytes(LocalFile);
            FileListEntry Entry;
            lock (Store)
            {
                Entry = Store.Files.FirstOrDefault(Stored => string.Equals(Stored.Name, Name, StringComparison.OrdinalIgnoreCase) && Stored.FlowType == FlowType);
                if (Entry == null)
                    Store.Files.Add(Entry = new FileListEntry { FileID = Store.NextID++, FlowType = FlowType });
                Entry.Name = Name;
                Entry.Scope = Scope;
                Entry.Description = Description;
                Entry.Content = Content;
                Entry.LastModificationUTC = DateTimeOffset.UtcNow;
                Entry = Entry.Copy();
            }
            ClearLocalFileCache();
            return Entry;
        }

        public void DeleteIpPbxFile(int FileID)
        {
            lock (Store) Store.Files.RemoveAll(Stored => Stored.FileID == FileID);
            ClearLocalFileCache();
        }

        public void ClearLocalFileCache()
        {
            lock (Cache) Cache.Clear();
        }

        public void Dispose() { }
    }
}

namespace SWConfigDataClientLib.Proxies.Groups
{
    public enum GroupCallingType
    {
        DeliveryType_Parallel = 0
    }

    public class MembershipEntry
    {
        public int GroupID { get; set; }
        public int UserID { get; set; }
    }

    public class GroupEntry : Entry
    {
        public int GroupID { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Comment { get; set; } = string.Empty;
        public bool IsEveryoneGroup { get; set; }
        public GroupCallingType CallingType { get; set; }
        public int CallingTimeout { get; set; }
        public int LastCalledPosition { get; set; }
        public List<MembershipEntry> MembershipEntryCollection { get; private set; } = new List<MembershipEntry>();

        internal override int Key { get => GroupID; set => GroupID = value; }
        internal override string KeyName => Name;
        internal override string State() =>
            string.Join("\n", Name, Comment, IsEveryoneGroup, CallingType, CallingTimeout, LastCalledPosition, string.Join(",", MembershipEntryCollection.Select(Member => Member.UserID)));

        internal override Entry Copy()
        {
            var Group = (GroupEntry)MemberwiseClone();
            Group.MembershipEntryCollection = MembershipEntryCollection.Select(Member => new MembershipEntry { GroupID = GroupID, UserID = Member.UserID }).ToList();
            return Group;
        }

        // One Membership change per user ID added to or removed from the group.
        internal override IEnumerable<TableChangedEventArgs> SubChanges(Entry Old)
        {
            var Before = ((GroupEntry)Old)?.MembershipEntryCollection.Select(Member => Member.UserID).ToList() ?? new List<int>();
            var After = MembershipEntryCollection.Select(Member => Member.UserID).ToList();
            return After.Except(Before).Select(UserID => Membership(UserID, true))
                .Concat(Before.Except(After).Select(UserID => Membership(UserID, false))).ToList();
        }

        private TableChangedEventArgs Membership(int UserID, bool Created) =>
            new TableChangedEventArgs { TableName = "Membership", Created = Created, Deleted = !Created, EntryID = UserID, ChangedEntry = new MembershipEntry { GroupID = GroupID, UserID = UserID } };
    }

    public class GroupEnum : EntryEnum<GroupEntry>
    {
        internal GroupEnum(Store Store) : base(Store, "Groups") { }

        // Looks in the entries the last name filter loaded (and those added since), case ignored.
        public bool containsGroupByName(string Name) =>
            PrimaryCollection.Any(Group => string.Equals(Group.Name, Name, StringComparison.OrdinalIgnoreCase));
    }
}

namespace SWConfigDataClientLib.Proxies.Users
{
    public class UserNTAccountEntry
    {
        // The Windows account's SID.
        public string NTAccount { get; set; }
        public bool IsNTAccountNull => NTAccount == null;
    }

    public class UserEntry : Entry
    {
        public int UserID { get; set; }
        public string Name { get; set; } = string.Empty;
        public int LocationID { get; set; }
        public string Password { get; set; } = string.Empty;
        public bool IpPbxLoginAllowed { get; set; }
        public bool WindowsLoginAllowed { get; set; }
        public bool Locked { get; set; }
        public List<UserNTAccountEntry> UserNTAccountEntryCollection { get; private set; } = new List<UserNTAccountEntry>();

        internal override int Key { get => UserID; set => UserID = value; }
        internal override string KeyName => Name;
        internal override string State() =>
            string.Join("\n", Name, LocationID, Password, IpPbxLoginAllowed, WindowsLoginAllowed, Locked, string.Join(",", UserNTAccountEntryCollection.Select(Account => Account.NTAccount ?? "null")));

        internal override Entry Copy()
        {
            var User = (UserEntry)MemberwiseClone();
            User.UserNTAccountEntryCollection = UserNTAccountEntryCollection.Select(Account => new UserNTAccountEntry { NTAccount = Account.NTAccount }).ToList();
            return User;
        }
    }

    public class UserEnum : EntryEnum<UserEntry>
    {
        internal UserEnum(Store Store) : base(Store, "Users") { }
    }
}

namespace SWConfigDataClientLib.Proxies.Locations
{
    public class LocationEntry : Entry
    {
        public int LocationID { get; set; }
        public string Name { get; set; } = string.Empty;

        internal override int Key { get => LocationID; set => LocationID = value; }
        internal override string KeyName => Name;
        internal override string State() => Name;
    }

    public class LocationEnum : EntryEnum<LocationEntry>
    {
        internal LocationEnum(Store Store) : base(Store, "Locations") { }
    }
}

namespace SWConfigDataClientLib.Proxies.GlobalConfig
{
    /// <summary>The service only disposes it; the stand-in holds no global settings.</summary>
    public class GlobalConfigItems : IDisposable
    {
        public void Dispose() { }
    }
}
