/*
 * Exercises the call-script methods of MetaservicesClass and the LDAPSearcher beneath them against
 * the test directory. Nodes are set up with Service.Node, whose LDAPDisplayString lists
 * double-quoted alternatives separated by ;. Inside an alternative, %...% groups hold attributes
 * and single-quoted literals, and an attribute marked ! is required. As the expected names show,
 * an alternative whose required attribute is empty is skipped, and a group whose attribute is
 * empty drops its literals. Script() uses country 49 and area 30, so a local number such as 030
 * 7654321 becomes +49307654321.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using IpPbxSrv;
using SharedExtensions;
using Xunit;

namespace WelteNix.Tests
{
    /// <summary>
    /// The call scripts' class against the test directory, and the searcher rules it rests on.
    /// </summary>
    public class ScriptClassTests
    {
        private static PBXScript Script() => new PBXScript("49", "30");

        /// <summary>
        /// Name serves both as the call's starting CallingPartyName and as the ref argument. The
        /// result is read back from the call, which ResolveNumberEx updates.
        /// </summary>
        private static string Resolve(string Node, string Number, string Name = "")
        {
            var Call = new PBXScriptCall { CallId = 4711, CallingPartyNumber = Number, CallingPartyName = Name };
            new MetaservicesClass().ResolveNumberEx(Script(), Call, new PBXScriptUser { Name = "Anna Berger" }, Node, ref Name);
            return Call.CallingPartyName;
        }

        /// <summary>
        /// Extra Values are set after the defaults and so override them. NoCache true makes each
        /// search bypass cached results, which the cache test relies on. Strings go through the ref
        /// overload; other result types go through the plain one.
        /// </summary>
        private static object Search(string Node, string Key, Type Result, params (string Key, object Value)[] Values)
        {
            var Query = new SerializableDictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "SearchKey", Key }, { "SearchNode", Node }, { "NoCache", true } };
            foreach (var Value in Values) Query[Value.Key] = Value.Value;
            var Searcher = new LDAPSearcher(Node, Query, true);
            string Name = string.Empty;
            return Result == typeof(string) ? Searcher.GetSearchResultsEx(ref Name, Result) : Searcher.GetSearchResultsEx(Result);
        }

        [Fact]
        public void ResolveNumberExNamesAKnownCallerStoredInAnotherFormatAndCachesTheCall()
        {
            // Traces to "Musterfrau, Erika (Muster AG)": sn, then the literal ", ", then
            // givenname, then " (" + company + ")". The number alternative is used only if the
            // first alternative fails.
            Service.Node("script", ("LDAPDisplayString", "\"%sn!', '%%givenname!%%' ('company')'%\";\"%number%\""));
            var Call = new PBXScriptCall { CallId = 4711, CallingPartyNumber = "030 7654321", CalledPartyNumber = "200" };
            string Name = string.Empty;

            Assert.Equal(0, new MetaservicesClass().ResolveNumberEx(Script(), Call, new PBXScriptUser { Name = "Anna Berger" }, "script", ref Name));

            Assert.Equal("Musterfrau, Erika (Muster AG)", Call.CallingPartyName);
            // The call is cached under its id as a string, with the calling number in canonical
            // form and the called number as given.
            var Cached = (ScriptCall)Globals.ScriptingCallEntriesCache.Get("4711");
            Assert.Equal("+49307654321", Cached.CallingPartyNumberCanonical);
            Assert.Equal("200", Cached.CalledPartyNumber);
        }

        [Fact]
        public void ResolvingKeepsANameWhenTheNodeForbidsOverwritingAndRendersTheNumberWhenNothingMatches()
        {
            // With OverwriteNonEmptyCallingPartyName set to 0, a name already on the call is kept,
            // while an empty one is filled from sn.
            Service.Node("keep", ("LDAPDisplayString", "\"%sn!%\";\"%'Unknown 'number%\""), ("OverwriteNonEmptyCallingPartyName", 0));
            Assert.Equal("Reception", Resolve("keep", "+49 30 1234567", "Reception"));
            Assert.Equal("Mustermann", Resolve("keep", "+49 30 1234567"));

            Service.Node("unknown", ("LDAPDisplayString", "\"%sn!%\";\"%'Unknown 'number%\""));
            // No entry has this number, so the second alternative renders the literal followed by
            // the canonical number.
            Assert.Equal("Unknown +49309999999", Resolve("unknown", "030 9999999"));
        }

        [Fact]
        public void ResolveNumberAndResolveByQueryReturnTheRenderedName()
        {
            Service.Node("query", ("LDAPDisplayString", "\"%givenname!%%' 'sn!%\""));
            string Name = string.Empty;
            new MetaservicesClass().ResolveNumber("+49 89 555 0100", "query", ref Name);
            Assert.Equal("Hans Huber", Name);

            var Call = new PBXScriptCall { CallId = 4712, CallingPartyNumber = "0301234567" };
            Name = string.Empty;
            // The calling number belongs to Max Mustermann, but ResolveByQuery finds the entry by
            // the LDAP filter, so the name is Erika's.
            Assert.Equal(0, new MetaservicesClass().ResolveByQuery(Script(), Call, new PBXScriptUser { Name = "Anna Berger" }, "query", "(mail=erika@muster.example)", ref Name));
            Assert.Equal("Erika Musterfrau", Call.CallingPartyName);
        }

        [Fact]
        public void GetLDAPAttributesReadsAnAttributeAndLeavesTheOutputsAloneOnABadPort()
        {
            string Result = "in", Found = "in", C0 = "c0", C1 = "", C2 = "", C3 = "", C4 = "", C5 = "", C6 = "", C7 = "", C8 = "", C9 = "";
            var Class = new MetaservicesClass();

            // "port" is not a number, and the call leaves every output as it was passed in.
            Class.GetLDAPAttributes("127.0.0.1", "port", "dc=valdanoserver", "(sn=Huber)", "mail", ref Result, ref Found, ref C0, ref C1, ref C2, ref C3, ref C4, ref C5, ref C6, ref C7, ref C8, ref C9);
            Assert.Equal(new[] { "in", "in", "c0" }, new[] { Result, Found, C0 });

            // On success Found becomes "1" and Result the mail value. The custom outputs are set
            // too, which clears C0's "c0" to an empty string.
            Class.GetLDAPAttributes("127.0.0.1", Service.LdapPort.ToString(), "dc=valdanoserver", "(sn=Huber)", "mail", ref Result, ref Found, ref C0, ref C1, ref C2, ref C3, ref C4, ref C5, ref C6, ref C7, ref C8, ref C9);
            Assert.Equal(new[] { "hans.huber@bavaria.example", "1", "" }, new[] { Result, Found, C0 });

            Service.Node("attributes", ("Custom0", "%'Dept: 'department%"));
            // The Ex form takes a node instead of server arguments and fills C0 from that node's
            // Custom0 template.
            Class.GetLDAPAttributesEx("attributes", "(sn=Mustermann)", "mobile", ref Result, ref Found, ref C0, ref C1, ref C2, ref C3, ref C4, ref C5, ref C6, ref C7, ref C8, ref C9);
            Assert.Equal(new[] { "+49 170 5550101", "1", "Dept: Sales" }, new[] { Result, Found, C0 });
        }

        [Fact]
        public void CallBookkeepingIsStoredUnderTheCallId()
        {
            var Class = new MetaservicesClass();
            // The "(call routing) " prefix is dropped from the stored user name. Both entries
            // collect, in order, in one list under call id 900.
            Class.AddRedirectionEntry("900", "(call routing) Sales", "22", "2026-01-01 10:00", "2026-01-01 10:01");
            Class.AddRedirectionEntry("900", "Bernd Kraus", "12", "2026-01-01 10:01", "2026-01-01 10:02");
            Assert.Equal(new[] { "Sales", "Bernd Kraus" }, ((List<RedirectionInfo>)Globals.RedirectionEntriesCache.Get("900")).Select(Entry => Entry.UserName));

            var Routed = Script();
            ((PBXDispatchCollection)Routed.PreviousScripts).Add(new PBXPreviousScript { UserName = "Anna Berger", UserId = 11, StartTime = DateTime.Today, EndTime = DateTime.Today });
            // Without a user argument, the user id comes from the script's previous script, 11.
            Class.AddRedirectionEntryEx(Routed, new PBXScriptCall { CallId = 901 });
            Assert.Equal("11", ((List<RedirectionInfo>)Globals.RedirectionEntriesCache.Get("901")).Single().UserID);

            Class.AddCallInfoEntry("902", "Ticket", "4711");
            Assert.Equal("4711", ((List<CallInfo>)Globals.CallInfoEntriesCache.Get("902")).Single().Details);
        }

        [Fact]
        public void AnAlternativeWithAnEmptyRequiredAttributeIsSkippedAndEmptyGroupsDropTheirLiterals()
        {
            // +49307654321 has no title, so the first alternative is skipped. The second gives
            // "Firma: Muster AG" and, with department empty, drops " / " too. The other number has
            // a title and stops at the first alternative.
            Service.Node("display", ("LDAPDisplayString", "\"%title!%\"; \"%'Firma: 'company!%%' / 'department%\""));
            Assert.Equal("Firma: Muster AG", Search("display", "+49307654321", typeof(string), ("SearchTypes", new[] { SearchType.ServerNumberResolution })));
            Assert.Equal("Sales Manager", Search("display", "+49301234567", typeof(string), ("SearchTypes", new[] { SearchType.ServerNumberResolution })));
        }

        [Fact]
        public void SearchTypesAreTriedInTheirOrder()
        {
            Service.Node("order", ("LDAPDisplayString", "\"%displayname!%\""));
            // Max is in both sources, and the phonebook entry renders as "Max Mustermann
            // (phonebook)", so the first search type that finds him wins. Pizzeria Roma is only in
            // the phonebook and is found once the first type finds nothing.
            Assert.Equal("Max Mustermann", Search("order", "+49301234567", typeof(string), ("SearchTypes", new[] { SearchType.ServerNumberResolution, SearchType.ServerPublicPhonebookResolution })));
            Assert.Equal("Max Mustermann (phonebook)", Search("order", "+49301234567", typeof(string), ("SearchTypes", new[] { SearchType.ServerPublicPhonebookResolution, SearchType.ServerNumberResolution })));
            Assert.Equal("Pizzeria Roma", Search("order", "+49405550123", typeof(string), ("SearchTypes", new[] { SearchType.ServerNumberResolution, SearchType.ServerPublicPhonebookResolution })));
        }

        [Fact]
        public void NothingFoundGivesOneNoMatchRowAndNoResult()
        {
            Service.Node("nomatch", ("LDAPDisplayString", "\"%sn!%\";\"%number%\""));
            // ServerNoMatchResolution, tried after the failed lookup, yields the single no-match
            // row.
            var Query = new SerializableDictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "SearchKey", "+49309999999" }, { "SearchTypes", new[] { SearchType.ServerNumberResolution, SearchType.ServerNoMatchResolution } } };
            var Table = (DataTable)new LDAPSearcher("nomatch", Query, true).GetSearchResultsEx(typeof(DataTable));

            // The searcher writes NoResult back into the query it was given.
            Assert.True((bool)Query["NoResult"]);
            var Row = Table.Rows.Cast<DataRow>().Single();
            Assert.False((bool)Row["SocialMedia"]);
            // Even the no-match row has the full column set: Custom0 to Custom9, and an int Type
            // on every column.
            Assert.All(Enumerable.Range(0, 10), Index => Assert.True(Table.Columns.Contains("Custom" + Index)));
            Assert.All(Table.Columns.Cast<DataColumn>(), Column => Assert.IsType<int>(Column.ExtendedProperties["Type"]));
        }

        [Fact]
        public void NoRegistryTakesTheConnectionFromTheQuery()
        {
            // With NoRegistry, the server, port and base DNs come from these entries rather than
            // from the node "none". The filter finds an entry under the phonebook base.
            var Query = new SerializableDictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "NoRegistry", true }, { "LDAPServer", "127.0.0.1" }, { "LDAPPort", Service.LdapPort }, { "LDAPDC", "dc=valdanophonebook" }, { "LDAPDCPhonebook", "" },
                { "SearchKey", "(l=Hamburg)" }, { "SearchTypes", new[] { SearchType.SearchAttributes } }
            };
            var Table = (DataTable)new LDAPSearcher("none", Query, true).GetSearchResultsEx(typeof(DataTable));
            Assert.Equal("Pizzeria Roma", Table.Rows[0]["displayName"]);
            Assert.False((bool)Query["NoResult"]);
        }

        [Fact]
        public void ResultsComeFromTheCacheUntilNoCacheIsAsked()
        {
            var Node = Service.Node("cache", ("LDAPDisplayString", "\"%sn!%\""));
            var Types = ("SearchTypes", (object)new[] { SearchType.ServerNumberResolution });
            var Query = new SerializableDictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "SearchKey", "+49895550100" }, { "SearchTypes", Types.Item2 } };
            string Name = string.Empty;
            // No NoCache is set here, so this result is cached.
            Assert.Equal("Huber", new LDAPSearcher("cache", Query, true).GetSearchResultsEx(ref Name, typeof(string)));

            Node.SetValue("LDAPDisplayString", "\"%givenname!%\"");
            // The first search wrote NoResult into Query; removing it lets the second search send
            // the same query as the first.
            Query.Remove("NoResult");
            // The changed display string would give "Hans", yet "Huber" comes back from the cache.
            // Only the NoCache search in Search sees the new string.
            Assert.Equal("Huber", new LDAPSearcher("cache", Query, true).GetSearchResultsEx(ref Name, typeof(string)));
            Assert.Equal("Hans", Search("cache", "+49895550100", typeof(string), Types));
        }

        [Fact]
        public void InternalNumbersStayUnresolvedUnlessTheNodeProcessesThem()
        {
            Service.Node("internal", ("LDAPDisplayString", "\"%displayname!%\""), ("EnableInternalCallProcessing", 0));
            // 231 is treated as an internal number. With processing off, it is not resolved and
            // the result is empty.
            Assert.Equal(string.Empty, Search("internal", "231", typeof(string), ("SearchTypes", new[] { SearchType.ServerNumberResolution })));
            Service.Node("internal", ("LDAPDisplayString", "\"%displayname!%\""), ("EnableInternalCallProcessing", 1));
            Assert.Equal("Anna Intern", Search("internal", "231", typeof(string), ("SearchTypes", new[] { SearchType.ServerNumberResolution })));
        }
    }
}
