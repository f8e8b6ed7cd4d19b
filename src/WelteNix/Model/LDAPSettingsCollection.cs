/*
 * Keeps LDAPSettings items in a BindingList, which raises ListChanged when items are added or
 * removed.
 */
using System.ComponentModel;

namespace WelteNix.Model
{
    public class LDAPSettingsCollection : BindingList<LDAPSettings>
    {
    }
}
