using System;
using System.DirectoryServices.Protocols;
using System.Windows.Forms;

namespace WelteNix.GUI
{
    /// <summary>
    /// Dialog for one LDAP search node. ConfigWizard fills the controls before ShowDialog and reads
    /// the DialogResult that OK and Cancel set.
    /// </summary>
    public partial class LDAPNodeEditor : Form
    {
        public LDAPNodeEditor()
        {
            InitializeComponent();
            // The authentication list offers every AuthType name, so the node's stored name can be
            // shown and chosen.
            comboBoxAuthentication.Items.AddRange(Enum.GetNames(typeof(AuthType)));
        }
    }
}
