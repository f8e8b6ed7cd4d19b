/*
 * Runs a five-page settings wizard whose pages are panels stacked in one container, with one shown
 * at a time. On load the form is shrunk and every page panel is moved onto the same spot,
 * LoadSettings fills the controls from the 32-bit view of the local machine registry, and
 * SetWizardPage(1) shows the first page. The Page field holds the current page. Next and Previous
 * step it, and every navigation handler goes through SetWizardPage. The LDAP page has one list row
 * per node subkey, and each row carries its settings object in Tag so the edit dialog can read it
 * back.
 */
using Microsoft.Win32;

using SharedExtensions;

using System;
using System.IO;
using System.Windows.Forms;

namespace WelteNix.GUI
{
    /// <summary>
    /// Contains logic to show server settings from registry.
    /// </summary>
    public partial class ConfigWizard : Form
    {
        /// <summary>
        /// Upper bound for SetWizardPage and for enabling Next; it matches the five progress links
        /// and five page panels.
        /// </summary>
        private const int MaxPages = 5;
        /// <summary>
        /// Current page, 1-based. SetWizardPage writes it only after it has accepted a page.
        /// </summary>
        private int Page = 1;
        public ConfigWizard()
        {
            InitializeComponent();
        }
        #region Wizard controls
        /// <summary>
        /// Hide all wizard pages on load and show the first page initially
        /// </summary>
        private void ConfigWizard_Load(object sender, EventArgs e)
        {
            // The caption comes from the assembly's product name, not from the designer text.
            Text = Application.ProductName;

            // The designer places the page panels side by side in a much larger form. The sizes
            // below shrink the form and the container to the size of one page.
            Size = new System.Drawing.Size(692, 487);

            panelWizardContainer.Location = new System.Drawing.Point(163, 66);
            panelWizardContainer.Size = new System.Drawing.Size(513, 338);

            // All five panels share the origin (0,0) and the same size, so which page is seen
            // depends only on the Visible flags that SetWizardPage sets.
            panelWizard1.Location = new System.Drawing.Point(0, 0);
            panelWizard1.Size = new System.Drawing.Size(513, 337);

            panelWizard2.Location = new System.Drawing.Point(0, 0);
            panelWizard2.Size = new System.Drawing.Size(513, 337);

            panelWizard3.Location = new System.Drawing.Point(0, 0);
            panelWizard3.Size = new System.Drawing.Size(513, 337);

            panelWizard4.Location = new System.Drawing.Point(0, 0);
            panelWizard4.Size = new System.Drawing.Size(513, 337);

            panelWizard5.Location = new System.Drawing.Point(0, 0);
            panelWizard5.Size = new System.Drawing.Size(513, 337);

            // Moves the button strip under the shrunken container. Its designer location fits the
            // larger layout.
            panelButtons.Location = new System.Drawing.Point(344, 414);
            // Controls are filled before the first page is shown. If loading throws, the wizard
            // still opens with whatever was filled.
            LoadSettings();
            // Besides showing panel 1, this sets the header texts and disables Previous.
            SetWizardPage(1);
        }

        /// <summary>
        /// Sets the next wizard page
        /// </summary>
        private void SetWizardPage(int page)
        {
            // A page outside 1..MaxPages returns without changing any control or Page. For
            // example, 0 or 6 leaves the wizard as it was.
            if (page < 1 || page > MaxPages)
                return;
            // Determine which step needs to be displayed
            // Make the appropriate adjustments to the wizard based on the step
            switch (page)
            {
                // Every case sets all five link colours and all five panel Visible flags. Any new
                // page must be added to every case, or a stale page stays visible.
                case 1:
                    // Web server settings
                    linkLabelProgress1.BackColor = linkLabelSelected.BackColor;
                    linkLabelProgress2.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress3.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress4.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress5.BackColor = linkLabelUnselected.BackColor;
                    panelWizard1.Visible = true;
                    panelWizard2.Visible = false;
                    panelWizard3.Visible = false;
                    panelWizard4.Visible = false;
                    panelWizard5.Visible = false;

                    // The header repeats the progress link text. The description comes from the
                    // panel's Tag, and pages without a Tag (4 and 5 here) get an empty
                    // description.
                    labelHeader.Text = linkLabelProgress1.Text;
                    labelDescription.Text = panelWizard1.Tag != null ? panelWizard1.Tag.ToString() : String.Empty;
                    break;
                case 2:
                    // Windows service settings
                    linkLabelProgress1.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress2.BackColor = linkLabelSelected.BackColor;
                    linkLabelProgress3.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress4.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress5.BackColor = linkLabelUnselected.BackColor;
                    panelWizard1.Visible = false;
                    panelWizard2.Visible = true;
                    panelWizard3.Visible = false;
                    panelWizard4.Visible = false;
                    panelWizard5.Visible = false;

                    labelHeader.Text = linkLabelProgress2.Text;
                    labelDescription.Text = panelWizard2.Tag != null ? panelWizard2.Tag.ToString() : String.Empty;
                    break;
                case 3:
                    // LDAP settings
                    linkLabelProgress1.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress2.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress3.BackColor = linkLabelSelected.BackColor;
                    linkLabelProgress4.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress5.BackColor = linkLabelUnselected.BackColor;
                    panelWizard1.Visible = false;
                    panelWizard2.Visible = false;
                    panelWizard3.Visible = true;
                    panelWizard4.Visible = false;
                    panelWizard5.Visible = false;

                    labelHeader.Text = linkLabelProgress3.Text;
                    labelDescription.Text = panelWizard3.Tag != null ? panelWizard3.Tag.ToString() : String.Empty;
                    break;
                case 4:
                    // DECT upload settings
                    linkLabelProgress1.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress2.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress3.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress4.BackColor = linkLabelSelected.BackColor;
                    linkLabelProgress5.BackColor = linkLabelUnselected.BackColor;
                    panelWizard1.Visible = false;
                    panelWizard2.Visible = false;
                    panelWizard3.Visible = false;
                    panelWizard4.Visible = true;
                    panelWizard5.Visible = false;

                    labelHeader.Text = linkLabelProgress4.Text;
                    labelDescription.Text = panelWizard4.Tag != null ? panelWizard4.Tag.ToString() : String.Empty;
                    break;
                case 5:
                    // Version information
                    linkLabelProgress1.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress2.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress3.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress4.BackColor = linkLabelUnselected.BackColor;
                    linkLabelProgress5.BackColor = linkLabelSelected.BackColor;
                    panelWizard1.Visible = false;
                    panelWizard2.Visible = false;
                    panelWizard3.Visible = false;
                    panelWizard4.Visible = false;
                    panelWizard5.Visible = true;

                    labelHeader.Text = linkLabelProgress5.Text;
                    labelDescription.Text = panelWizard5.Tag != null ? panelWizard5.Tag.ToString() : String.Empty;
                    break;
            }
            // For example, page 1 disables Previous, page 5 disables Next, and pages 2 to 4 enable
            // both.
            buttonPrevious.Enabled = (page > 1);
            buttonNext.Enabled = (page < MaxPages);
            Page = page;
        }

        /// <summary>
        /// Reads current configuration from registry and applies to form
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                // Every read is inside one try, so the first failing read skips all later ones,
                // including the remaining LDAP nodes.
                Trace.Tracing.GUI.LogMessage("MetaServices::ConfigWizard:LoadSettings:Reading information from registry");
                // now get values from registry
                using RegistryKey regBaseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                // The key is opened writable, as is the LDAPNodes key below. Missing access rights
                // throw and end up in the catch.
                string configRegPath = @"SOFTWARE\valdaNo\MetaServices for VelvodexWare";
                using RegistryKey MetaServicesRegKey = regBaseKey.OpenSubKey(configRegPath, true);
                using RegistryKey ServiceRegKey = regBaseKey.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\IpPbxSrv");
                // Without this key, the else branch disables the main inputs rather than showing
                // defaults that were never stored.
                if (MetaServicesRegKey != null)
                {
                    Trace.Tracing.GUI.LogMessage("MetaServices::ConfigWizard:LoadSettings:Reading basic information from registry");
                    // When no Culture value is stored, the current UI culture name is used, such
                    // as "en-GB". The combo box is editable, so a name outside its two items is
                    // still shown.
                    comboBoxCulture.Text = (String)MetaServicesRegKey.GetValue("Culture", System.Globalization.CultureInfo.CurrentUICulture.Name);
                    // The username is the logon account of a separate Windows service key. An
                    // empty name leaves the password box disabled.
                    if (ServiceRegKey != null)
                        textBoxServiceUsername.Text = (String)ServiceRegKey.GetValue("ObjectName", String.Empty);
                    if (textBoxServiceUsername.Text == String.Empty)
                        textBoxServicePassword.Enabled = false;
                    // A plain ServicePassword value wins. Only when it is empty is
                    // ServicePasswordEncrypted read and decrypted with a key from the embedded
                    // resources.
                    textBoxServicePassword.Text = (String)MetaServicesRegKey.GetValue("ServicePassword", String.Empty);
                    if (textBoxServicePassword.Text == String.Empty)
                        textBoxServicePassword.Text = MetaServicesRegKey.GetValue("ServicePasswordEncrypted", string.Empty).ToString().DecryptDES(EmbeddedResources.ResourceFilesData.StrongNamePair);
                    // A missing Port gives 3082. The value must be a DWORD for the int cast to
                    // work, and it must fit the control's range of 0 to 65535, or setting Value
                    // throws.
                    numericUpDownServerPort.Value = (int)MetaServicesRegKey.GetValue("Port", 3082);
                    // now load LDAPNodes from registry
                    Trace.Tracing.GUI.LogMessage("MetaServices::ConfigWizard:LoadSettings:Reading LDAP nodes from registry");
                    using RegistryKey regKeyLDAPNodes = regBaseKey.OpenSubKey(@"SOFTWARE\valdaNo\MetaServices for VelvodexWare\Config\LDAPNodes", true);
                    // When the LDAPNodes key is missing, the list stays empty and Edit and Remove
                    // keep their designer state.
                    if (regKeyLDAPNodes != null)
                    {
                        // get subkeys
                        String[] ldapNodes = regKeyLDAPNodes.GetSubKeyNames();
                        // Each subkey name is a node name and becomes the first column of its row.
                        foreach (String ldapNode in ldapNodes)
                        {
                            Trace.Tracing.GUI.LogString(Gurock.SmartInspect.Level.Message, "MetaServices::ConfigWizard:LoadSettings:LDAP node", ldapNode);
                            using RegistryKey subKey = regKeyLDAPNodes.OpenSubKey(ldapNode);
                            // Each missing value falls back to a literal, such as server
                            // "localhost", port 390, size limit 100 and time limit 3. Non-string
                            // or non-DWORD values fail the casts, and an authentication name that
                            // is not a member of AuthType makes Enum.Parse throw.
                            if (subKey != null)
                            {
                                Model.LDAPSettingsEx ldapSettings = new Model.LDAPSettingsEx
                                {
                                    LDAPNode = ldapNode,
                                    LDAPServer = (String)subKey.GetValue("LDAPServer", "localhost"),
                                    LDAPPort = (int)subKey.GetValue("LDAPPort", 390),
                                    LDAPUserName = (String)subKey.GetValue("LDAPUserName", ""),
                                    LDAPUserPassword = (String)subKey.GetValue("LDAPUserPassword", ""),
                                    LDAPUserDomain = (String)subKey.GetValue("LDAPUserDomain", ""),
                                    LDAPAuthenticationType = (System.DirectoryServices.Protocols.AuthType)Enum.Parse(typeof(System.DirectoryServices.Protocols.AuthType), (String)subKey.GetValue("LDAPAuthenticationType", "Anonymous")),
                                    LDAPDC = (String)subKey.GetValue("LDAPDC", "valdanoserver"),
                                    LDAPDisplayString = (String)subKey.GetValue("LDAPDisplayString", @"""%sn!', '%%givenname!%%' ('company')'%%' 'streetaddress%%' 'postalcode' -'%%' 'l%%' 'country%%' ('city')'%""; ""%displayname!%%' ('company!')'%%' 'streetaddress%%' 'postalcode' -'%%' 'l%%' 'country%%' ('city')'%""; ""%company!%%' ('department')'%%' 'streetaddress%%' 'postalcode' -'%%' 'l%%' 'country%%' ('city')'%""; ""%displayname!%%' 'streetaddress%%' 'postalcode' -'%%' 'l%%' 'country%%' ('city')'%"";""%number%%' 'country%%' ('city')'%"""),
                                    SearchSizeLimit = (int)subKey.GetValue("LDAPSearchSizeLimit", 100),
                                    SearchTimeLimit = (int)subKey.GetValue("LDAPSearchTimeLimit", 3),
                                    Culture = (String)subKey.GetValue("Culture", "en-GB")
                                };

                                Trace.Tracing.GUI.LogObject(Gurock.SmartInspect.Level.Message, "MetaServices::ConfigWizard:LoadSettings:LDAP node object", ldapSettings);

                                // Sub-items follow the column order: node, "server:port" (for
                                // example "localhost:390"), DC, size limit, time limit and
                                // authentication.
                                ListViewItem item = new ListViewItem(ldapNode);
                                item.SubItems.Add(String.Format("{0}:{1}", ldapSettings.LDAPServer, ldapSettings.LDAPPort));
                                item.SubItems.Add(ldapSettings.LDAPDC);
                                item.SubItems.Add(ldapSettings.SearchSizeLimit.ToString());
                                item.SubItems.Add(ldapSettings.SearchTimeLimit.ToString());
                                item.SubItems.Add(ldapSettings.LDAPAuthenticationType.ToString());
                                listViewLDAPSearchNodes.Items.Add(item);
                                // The Tag is what the Edit handler casts back to the settings
                                // type.
                                item.Tag = ldapSettings;
                                // This runs once per node, so the first row ends up selected,
                                // which raises SelectedIndexChanged and enables Edit and Remove.
                                listViewLDAPSearchNodes.Items[0].Selected = true;
                                buttonLDAPNodeEdit.Enabled = true;
                                buttonLDAPNodeRemove.Enabled = true;
                            }
                        }
                    }
                }
                else
                {
                    // The username box was already disabled in the designer. This also locks
                    // culture and port.
                    comboBoxCulture.Enabled = false;
                    textBoxServiceUsername.Enabled = false;
                    numericUpDownServerPort.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                // Failures are only logged, and the wizard stays open with partly filled controls.
                Trace.Tracing.Default.LogException("MetaServices::ConfigWizard:LoadSettings:Error reading values from registry", exception);
            }
        }

        /// <summary>
        /// Proccess Next button clicks
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // The increment comes before SetWizardPage's range check, which returns without
            // resetting Page. Staying in range relies on Next being disabled on the last page.
            Page++;
            SetWizardPage(Page);
        }

        /// <summary>
        /// Process Previous button clicks
        /// </summary>
        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            // Previous is disabled on page 1, so Page cannot drop below 1 by this path.
            Page--;
            SetWizardPage(Page);
        }

        /// <summary>
        /// Process Page 1 links
        /// </summary>
        private void linkLabelProgress1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A progress link can jump to any page directly, and the button states follow the
            // target page.
            SetWizardPage(1);
        }

        /// <summary>
        /// Process Page 2 links
        /// </summary>
        private void linkLabelProgress2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetWizardPage(2);
        }

        /// <summary>
        /// Proccess Page 3 links
        /// </summary>
        private void linkLabelProgress3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetWizardPage(3);
        }

        /// <summary>
        /// Proccess Page 4 links
        /// </summary>
        private void linkLabelProgress4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetWizardPage(4);
        }

        /// <summary>
        /// Proccess Page 5 links
        /// </summary>
        private void linkLabelProgress5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetWizardPage(5);
        }

        /// <summary>
        /// Close application
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving. No shown code writes the registry.
            Close();
        }
        #endregion

        /// <summary>
        /// Starts Estos Administration
        /// </summary>
        private void buttonStartEstosAdministration_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts MetaAdmin.exe from the application's startup folder. Any failure to start
                // it is shown as an error box instead of being thrown.
                System.Diagnostics.Process metaAdmin = new System.Diagnostics.Process();
                metaAdmin.StartInfo.FileName = Path.Combine(Application.StartupPath, "MetaAdmin.exe");
                metaAdmin.Start();
            }
            catch (Exception)
            {
                MessageBox.Show("Could not start Estos Administration", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// MultiSelect is off, so the count is 0 or 1. Edit and Remove are enabled only while one
        /// row is selected, which is what their handlers index into.
        /// </summary>
        private void listViewLDAPSearchNodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonLDAPNodeEdit.Enabled = listViewLDAPSearchNodes.SelectedItems.Count == 1;
            buttonLDAPNodeRemove.Enabled = listViewLDAPSearchNodes.SelectedItems.Count == 1;
        }

        private void buttonLDAPNodeEdit_Click(object sender, EventArgs e)
        {
            // This needs a selected row whose Tag holds a settings object. Rows are created only
            // in LoadSettings, and each gets a Tag there.
            Model.LDAPSettingsEx ldapSettings = ((Model.LDAPSettingsEx)listViewLDAPSearchNodes.SelectedItems[0].Tag);
            using LDAPNodeEditor nodeEditor = new LDAPNodeEditor();
            // The node's current values are copied into the editor's controls before it is shown
            // modally. The using declaration disposes the editor when the handler returns.
            nodeEditor.comboBoxLDAPSearchNode.Text = ldapSettings.LDAPNode;
            nodeEditor.textBoxLDAPServer.Text = ldapSettings.LDAPServer;
            nodeEditor.comboBoxLDAPDC.Text = ldapSettings.LDAPDC;
            // Setting Value throws if the stored port lies outside the editor control's range.
            nodeEditor.numericUpDownLDAPPort.Value = ldapSettings.LDAPPort;
            nodeEditor.comboBoxAuthentication.Text = ldapSettings.LDAPAuthenticationType.ToString();
            nodeEditor.textBoxUserName.Text = ldapSettings.LDAPUserName;
            nodeEditor.textBoxUserPassword.Text = ldapSettings.LDAPUserPassword;
            nodeEditor.textBoxUserDomain.Text = ldapSettings.LDAPUserDomain;
            if (nodeEditor.ShowDialog(this) == DialogResult.OK)
            {

            }
        }

        private void buttonLDAPNodeRemove_Click(object sender, EventArgs e)
        {
            // This removes only the list row and its Tag, and nothing here touches the node's
            // registry subkey. Afterwards no row is selected, so Edit and Remove are disabled
            // again.
            listViewLDAPSearchNodes.SelectedItems[0].Remove();
        }

        private void buttonLDAPNodeAdd_Click(object sender, EventArgs e)
        {
            // The editor is filled from a new settings object, so its fields show that type's own
            // defaults, not the fallback literals used in LoadSettings.
            Model.LDAPSettingsEx ldapSettings = new Model.LDAPSettingsEx();
            using LDAPNodeEditor nodeEditor = new LDAPNodeEditor();
            nodeEditor.comboBoxLDAPSearchNode.Text = ldapSettings.LDAPNode;
            nodeEditor.textBoxLDAPServer.Text = ldapSettings.LDAPServer;
            nodeEditor.comboBoxLDAPDC.Text = ldapSettings.LDAPDC;
            nodeEditor.numericUpDownLDAPPort.Value = ldapSettings.LDAPPort;
            nodeEditor.comboBoxAuthentication.Text = ldapSettings.LDAPAuthenticationType.ToString();
            nodeEditor.textBoxUserName.Text = ldapSettings.LDAPUserName;
            nodeEditor.textBoxUserPassword.Text = ldapSettings.LDAPUserPassword;
            nodeEditor.textBoxUserDomain.Text = ldapSettings.LDAPUserDomain;
            if (nodeEditor.ShowDialog(this) == DialogResult.OK)
            {

            }
        }
    }
}
