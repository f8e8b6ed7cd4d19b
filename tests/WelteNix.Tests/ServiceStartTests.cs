/*
 * Checks the start-up migration of older registry settings by calling the program's non-public
 * static migration method directly against a test registry. Old single-node values are written
 * first. The migration then runs, and the new global LDAP node and the product key are inspected.
 * A second run must leave later changes alone, and a separate case checks how an enabled area-code
 * lookup rewrites the display string.
 */
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace WelteNix.Tests
{
    public class ServiceStartTests
    {
        /// <summary>
        /// Reaches the non-public static method by reflection on the assembly that holds
        /// MetaServices. Invoke takes null for both the target and the arguments because the method
        /// is static and has no parameters.
        /// </summary>
        private static void Migrate() =>
            typeof(MetaServices).Assembly.GetType("WelteNix.Program").GetMethod("MigratePreviousVersions", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

        [Fact]
        public void MigrationMovesTheOldSingleNodeSettingsIntoTheGlobalNode()
        {
            // Each test deletes the product key first, so values left by earlier runs cannot
            // satisfy the assertions.
            TestRegistry.Delete(TestRegistry.Product);
            var Old = TestRegistry.Key(@"SOFTWARE\valdaNo\Metaservices for VelvodexWare");
            Old.SetValue("LDAPServer", "ldap.old.example");
            Old.SetValue("LDAPPort", 389, RegistryValueKind.DWord);
            Old.SetValue("SearchBaseStage1", "dc=old");
            Old.SetValue("SearchBaseStage2", "dc=oldphonebook");
            Old.SetValue("EnableResolveNumberAgainstMetadirectory", 1, RegistryValueKind.DWord);
            Old.SetValue("OverwriteNonEmptyCallingPartyName", 0, RegistryValueKind.DWord);

            Migrate();

            var Global = TestRegistry.Key(TestRegistry.Product + @"\Config\LDAPNodes\Global");
            Assert.Equal("ldap.old.example", Global.GetValue("LDAPServer"));
            Assert.Equal(389, Global.GetValue("LDAPPort"));
            // The two old search bases must reappear under the new names LDAPDC and
            // LDAPDCPhonebook.
            Assert.Equal("dc=old", Global.GetValue("LDAPDC"));
            Assert.Equal("dc=oldphonebook", Global.GetValue("LDAPDCPhonebook"));
            Assert.Equal(0, Global.GetValue("OverwriteNonEmptyCallingPartyName"));
            var Product = TestRegistry.Key(TestRegistry.Product);
            // An enabled old number lookup must turn into MetaServicesDisabled 0, and the old flat
            // values must be gone from the product key.
            Assert.Equal(0, Product.GetValue("MetaServicesDisabled"));
            Assert.Null(Product.GetValue("LDAPServer"));
            Assert.Null(Product.GetValue("SearchBaseStage1"));
            Assert.NotNull(TestRegistry.Key(TestRegistry.Product + @"\Tracing"));

            // A later start finds nothing to migrate and keeps what was set since.
            Global.SetValue("EnableInternalCallProcessing", 1, RegistryValueKind.DWord);
            Migrate();
            // The key is opened again rather than reusing Global, so the value is read back after
            // the second run.
            Assert.Equal(1, TestRegistry.Key(TestRegistry.Product + @"\Config\LDAPNodes\Global").GetValue("EnableInternalCallProcessing"));
        }

        [Fact]
        public void MigrationAddsTheAreaCodeGroupsAndTheNumberAlternativeWhenAreaCodeResolutionWasOn()
        {
            TestRegistry.Delete(TestRegistry.Product);
            var Old = TestRegistry.Key(TestRegistry.Product);
            Old.SetValue("EnableResolveAreaCodeAgainstDatabase", 1, RegistryValueKind.DWord);
            Old.SetValue("LDAPDisplayString", "\"%sn%\";\"%company%\"");

            Migrate();

            // Each display-string field, plus an added %number% field, must gain the country and
            // city suffix.
            Assert.Equal("\"%sn%%' 'country%%' ('city')'%\";\"%company%%' 'country%%' ('city')'%\";\"%number%%' 'country%%' ('city')'%\"",
                TestRegistry.Key(TestRegistry.Product + @"\Config\LDAPNodes\Global").GetValue("LDAPDisplayString"));
        }
    }
}
