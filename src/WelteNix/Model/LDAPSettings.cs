/*
 * Holds LDAP connection and search defaults as mutable property objects: the base class sets
 * server, port, base DC, search limits and anonymous binding, and two derived classes add fields
 * or override those defaults. Because the base constructor runs before a derived constructor body,
 * any value a derived class assigns replaces the base default.
 */
using System.DirectoryServices.Protocols;

namespace WelteNix.Model
{
    public class LDAPSettingsDECT : LDAPSettings
    {
        public LDAPSettingsDECT()
        {
            Name1Field = "givenname";
            Name2Field = "sn";

            // These replace the base defaults already set by LDAPSettings(), so the DC changes and
            // the limits become 1000 entries and 10 instead of 100 and 3.
            LDAPDC = "valdanoDECT";
            SearchSizeLimit = 1000;
            SearchTimeLimit = 10;
        }

        public string Name1Field { get; set; }

        public string Name2Field { get; set; }
    }

    public class LDAPSettingsEx : LDAPSettings
    {
        public LDAPSettingsEx()
        {
            LDAPNode = "Node";
            LDAPDisplayString = "\"%sn!', '%%givenname!%%' ('company')'%%' 'streetaddress%%' 'postalcode' -'%%' 'l%%' 'country%%' ('city')'%\"; \"%displayname!%%' ('company!')'%%' 'streetaddress%%' 'postalcode' -'%%' 'l%%' 'country%%' ('city')'%\"; \"%company!%%' ('department')'%%' 'streetaddress%%' 'postalcode' -'%%' 'l%%' 'country%%' ('city')'%\"; \"%displayname!%%' 'streetaddress%%' 'postalcode' -'%%' 'l%%' 'country%%' ('city')'%\";\"%number%%' 'country%%' ('city')'%\"";

            LDAPDCPhonebook = "valdanophonebook";
            // The culture name is copied once at construction, so later changes to Globals.Culture
            // do not reach an existing instance.
            Culture = Globals.Culture.Name;
        }

        public string LDAPNode { get; set; }

        public string LDAPDisplayString { get; set; }

        public string LDAPDCPhonebook { get; set; }

        public string Culture { get; set; }
    }

    public class LDAPSettings
    {
        public LDAPSettings()
        {
            LDAPServer = "localhost";
            LDAPPort = 390;

            LDAPDC = "valdanoserver";
            SearchSizeLimit = 100;
            SearchTimeLimit = 3;

            // Binding is anonymous by default, so the user name, password and domain stay null
            // unless a caller sets them.
            LDAPAuthenticationType = AuthType.Anonymous;
        }

        public string LDAPServer { get; set; }

        public int LDAPPort { get; set; }

        public AuthType LDAPAuthenticationType { get; set; }

        public string LDAPUserName { get; set; }

        public string LDAPUserPassword { get; set; }

        public string LDAPUserDomain { get; set; }

        public string LDAPDC { get; set; }

        public int SearchSizeLimit { get; set; }

        public int SearchTimeLimit { get; set; }
    }
}
