/*
 * Checks what the started service takes from the configuration server: users, groups and their
 * members, the groups it creates for itself, and call-routing scripts copied from its Scripts
 * folder. The helpers read in two ways. Groups queries the server's group list by a name pattern.
 * Group reads the service's own GroupsTable under its reader lock. Uploaded lists the script files
 * stored on the server. Each test calls Service.Start first. Where the service works in the
 * background, a test asserts only once Service.Eventually returns true for the condition.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using SharedExtensions;
using SWConfigDataClientLib.Proxies.Files;
using SWConfigDataClientLib.Proxies.Groups;
using Xunit;

namespace WelteNix.Tests
{
    /// <summary>
    /// Users, groups and files against the configuration-server stand-in, as the started service
    /// syncs them.
    /// </summary>
    public class ConfigSyncTests
    {
        /// <summary>
        /// Pattern may end in %, as the product-group check below does to match three groups. The
        /// returned enum is also what a test edits and then saves with Update.
        /// </summary>
        private static GroupEnum Groups(string Pattern)
        {
            var Groups = CDSInfo.LibManager.GetGroupEnum();
            Groups.ExecuteNameFilter(Pattern, new SWConfigDataClientLib.Data.OrderByList());
            return Groups;
        }

        /// <summary>
        /// Rows.Find looks the name up by the table's primary key. It gives null when no such group
        /// is in the table, which is the state the deletion test waits for.
        /// </summary>
        private static DataRow Group(string Name)
        {
            using (new Lock(GroupInfo.LockGroups, LockType.Reader))
                return GroupInfo.GroupsTable.Rows.Find(Name);
        }

        /// <summary>
        /// The facade's local file cache is cleared before each listing, because every poll below
        /// needs the current server entry. SingleOrDefault gives null when the name is not stored.
        /// </summary>
        private static FileListEntry Uploaded(string Name)
        {
            var Files = CDSInfo.LibManager.GetFilesFacade();
            Files.ClearLocalFileCache();
            return Files.GetFileList(Name, FileScope.Global, new[] { "CallRoutingScripts" }, 0, false).Cast<FileListEntry>().SingleOrDefault();
        }

        [Fact]
        public void UsersGroupsAndMembershipsAreReadAndTheProductGroupsAreCreatedOnce()
        {
            Service.Start();

            Assert.Equal(new[] { "Anna Berger", "Bernd Kraus", "Clara Diehl", "Dieter Ernst" }, UserInfo.GetUsers(true).Rows.Cast<DataRow>().Select(Row => (string)Row["Name"]).OrderBy(Name => Name));
            Assert.Equal("Hamburg", UserInfo.GetUserProperty("Anna Berger", "Location", string.Empty, true));
            // Members holds names as a ListEx. Sorting them descending makes the expected string
            // independent of the order in which the service stored them.
            Assert.Equal("Bernd Kraus, Anna Berger", string.Join(", ", ((ListEx<string>)Group("Sales")["Members"]).OrderByDescending(Name => Name)));
            // Member 99 has no user: it stays among the ids but has no name.
            Assert.Equal("Clara Diehl", Group("Support")["Members"].ToString());
            Assert.Equal("13, 99", Group("Support")["MemberIDs"].ToString());

            // The service creates three groups matching this pattern, plus the SmartSearchMobile
            // group, on its own; the poll waits for both.
            Assert.True(Service.Eventually(() => Groups("valdaNo MetaServices%").PrimaryCollection.Count == 3 && Group(GroupInfo.SmartSearchMobile.Key) != null));
            // Replays a create event for a group that already exists. The test waits up to 10 s
            // for Notifier to be set, and the count staying at 3 shows that no duplicate was made.
            var Again = new MembershipEventArgs { GroupName = GroupInfo.SystemAdministrator.Key, Action = GroupAction.Create, Notifier = new AutoResetEvent(false) };
            GroupInfo.Groups_Changed(Again);
            Assert.True(Again.Notifier.WaitOne(10000));
            Assert.Equal(3, Groups("valdaNo MetaServices%").PrimaryCollection.Count);
        }

        [Fact]
        public void AGroupDeletedInThePhoneSystemIsSweptFromTheGroupsTable()
        {
            Service.Start();
            // Adds a group directly on the server, then waits until the service has copied it into
            // its table.
            var Temporary = Groups("Temporary");
            Temporary.PrimaryCollection.Add(new GroupEntry { Name = "Temporary" });
            Temporary.Update();
            Assert.True(Service.Eventually(() => Group("Temporary") != null));

            // The enum is fetched again so the removal acts on the stored entry. Single also
            // asserts that exactly one group matched.
            Temporary = Groups("Temporary");
            Temporary.PrimaryCollection.Remove(Temporary.PrimaryCollection.Single());
            Temporary.Update();
            Assert.True(Service.Eventually(() => Group("Temporary") == null));
            // Only the deleted group is swept; the other groups stay.
            Assert.NotNull(Group("Support"));
        }

        [Fact]
        public void ScriptsDroppedIntoTheFolderAreUploadedReplacedMovedAndDeleted()
        {
            Service.Start();
            var Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts");
            var Script = Path.Combine(Folder, "actionTest.vbs");
            File.WriteAllText(Script, "' first");
            // The expected Description is "MD5:" followed by BitConverter's dashed uppercase hex
            // of the file's current bytes, so each poll compares against the latest content.
            string Hash() => "MD5:" + BitConverter.ToString(MD5.Create().ComputeHash(File.ReadAllBytes(Script)));

            Assert.True(Service.Eventually(() => Uploaded("actionTest.vbs")?.Description == Hash()));
            var First = Uploaded("actionTest.vbs");

            // The same content again is not uploaded: the stored entry keeps its time.
            File.WriteAllText(Script, "' first");
            // Waits two seconds so that an upload, had one happened, would show up as a changed
            // modification time.
            Thread.Sleep(2000);
            Assert.Equal(First.LastModificationUTC, Uploaded("actionTest.vbs").LastModificationUTC);

            File.WriteAllText(Script, "' second");
            Assert.True(Service.Eventually(() => Uploaded("actionTest.vbs")?.Description == Hash()));
            // Changed content replaces the stored file under the same FileID rather than adding a
            // second entry.
            Assert.Equal(First.FileID, Uploaded("actionTest.vbs").FileID);

            File.Move(Script, Path.Combine(Folder, "actionMoved.vbs"));
            // A rename shows on the server as the old name gone and the new one present.
            Assert.True(Service.Eventually(() => Uploaded("actionTest.vbs") == null && Uploaded("actionMoved.vbs") != null));

            File.Delete(Path.Combine(Folder, "actionMoved.vbs"));
            Assert.True(Service.Eventually(() => Uploaded("actionMoved.vbs") == null));
        }
    }
}
