/*
 * Drives the configuration wizard and its node editor as real Windows Forms windows against
 * registry values the tests write. Each test writes settings, shows the wizard and pumps messages
 * so its load code runs, then looks up controls by name and checks their text and state.
 * Node-editor dialogs are modal, so they are read and closed from a UI timer. Other cases cover a
 * missing product key and the fallback to the encrypted service password.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using WelteNix.GUI;
using Xunit;

namespace WelteNix.Tests
{
    public class SettingsWindowTests
    {
        /// <summary>
        /// Searches the whole control tree by name. Single throws when the name is missing or found
        /// twice, so a renamed control fails the test at once.
        /// </summary>
        private static T Find<T>(Form Form, string Name) where T : Control => (T)Form.Controls.Find(Name, true).Single();

        private static ConfigWizard OpenWizard()
        {
            var Wizard = new ConfigWizard();
            Wizard.Show();
            // Processes pending window messages so the load handlers have filled the controls
            // before the caller reads them.
            Application.DoEvents();
            return Wizard;
        }

        /// <summary>
        /// Runs Open, which shows the node editor as a dialog, and returns what the editor showed.
        /// </summary>
        private static string[] NodeEditorShown(Action Open)
        {
            // Stays null if Open returns without the editor ever appearing.
            string[] Shown = null;
            using (var Timer = new Timer { Interval = 100 })
            {
                // A Windows Forms timer ticks on the UI thread, so it still fires inside the modal
                // loop of the dialog that Open shows and can read that dialog's controls directly.
                Timer.Tick += (Sender, e) =>
                {
                    var Editor = Application.OpenForms.OfType<LDAPNodeEditor>().FirstOrDefault();
                    if (Editor == null) return;
                    Timer.Stop();
                    Shown = new[] { Editor.comboBoxLDAPSearchNode.Text, Editor.textBoxLDAPServer.Text, Editor.comboBoxLDAPDC.Text, Editor.numericUpDownLDAPPort.Value.ToString(), Editor.comboBoxAuthentication.Text };
                    // Setting DialogResult closes the modal dialog. That lets Open return, and the
                    // using block then disposes the timer.
                    Editor.DialogResult = DialogResult.Cancel;
                };
                Timer.Start();
                Open();
            }
            return Shown;
        }

        [Fact]
        public void ShowsServiceSettingsAndNodesFromTheRegistryAndSwitchesPages()
        {
            TestRegistry.Delete(TestRegistry.Product);
            var Product = TestRegistry.Key(TestRegistry.Product);
            Product.SetValue("Culture", "fr-FR");
            Product.SetValue("Port", 3100, RegistryValueKind.DWord);
            Product.SetValue("ServicePassword", "Secret1");
            // The username the wizard shows is expected to come from this service key's ObjectName
            // value.
            TestRegistry.Key(@"SYSTEM\CurrentControlSet\Services\IpPbxSrv").SetValue("ObjectName", @"CORP\pbxservice");
            var Node = TestRegistry.Key(TestRegistry.Product + @"\Config\LDAPNodes\sales");
            Node.SetValue("LDAPServer", "ldap.example");
            Node.SetValue("LDAPPort", 636, RegistryValueKind.DWord);
            Node.SetValue("LDAPDC", "dc=sales");
            Node.SetValue("LDAPSearchSizeLimit", 25, RegistryValueKind.DWord);
            Node.SetValue("LDAPSearchTimeLimit", 7, RegistryValueKind.DWord);
            Node.SetValue("LDAPAuthenticationType", "Basic");

            using (var Wizard = OpenWizard())
            {
                Assert.Equal("fr-FR", Find<ComboBox>(Wizard, "comboBoxCulture").Text);
                Assert.Equal(3100, Find<NumericUpDown>(Wizard, "numericUpDownServerPort").Value);
                Assert.Equal(@"CORP\pbxservice", Find<TextBox>(Wizard, "textBoxServiceUsername").Text);
                Assert.Equal("Secret1", Find<TextBox>(Wizard, "textBoxServicePassword").Text);
                var Row = Find<ListView>(Wizard, "listViewLDAPSearchNodes").Items.Cast<ListViewItem>().Single();
                // The columns are node name, server and port joined by a colon, base DN, size
                // limit, time limit and authentication type.
                Assert.Equal(new[] { "sales", "ldap.example:636", "dc=sales", "25", "7", "Basic" }, Row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(Item => Item.Text));

                // Two Next clicks move from the first page to the third, which holds the node
                // list.
                Find<Button>(Wizard, "buttonNext").PerformClick();
                Find<Button>(Wizard, "buttonNext").PerformClick();
                Assert.True(Find<Panel>(Wizard, "panelWizard3").Visible);
                Assert.False(Find<Panel>(Wizard, "panelWizard1").Visible);
                Assert.Equal(new[] { "sales", "ldap.example", "dc=sales", "636", "Basic" }, NodeEditorShown(Find<Button>(Wizard, "buttonLDAPNodeEdit").PerformClick));
                // Add opens the editor with default values, not with the listed node's values.
                Assert.Equal(new[] { "Node", "localhost", "valdanoserver", "390", "Anonymous" }, NodeEditorShown(Find<Button>(Wizard, "buttonLDAPNodeAdd").PerformClick));
                Find<Button>(Wizard, "buttonLDAPNodeRemove").PerformClick();
                Assert.Empty(Find<ListView>(Wizard, "listViewLDAPSearchNodes").Items);

                Find<Button>(Wizard, "buttonNext").PerformClick();
                Find<Button>(Wizard, "buttonNext").PerformClick();
                Assert.True(Find<Panel>(Wizard, "panelWizard5").Visible);
                Assert.Equal(System.Drawing.Point.Empty, Find<Panel>(Wizard, "panelWizard5").Location);
            }
        }

        [Fact]
        public void WithoutTheConfigurationKeyTheFieldsAreDisabled()
        {
            // The tracing thread creates the product's Tracing key every 2 s. When the key is back after
            // the window has loaded, the window may have read it, so it is opened once more.
            ConfigWizard Opened;
            for (var Try = 1; ; Try++)
            {
                TestRegistry.Delete(TestRegistry.Product);
                Opened = OpenWizard();
                // Opens the 32-bit view of HKLM. OpenSubKey returns null when the key is absent,
                // and using accepts null. The loop also ends on the third try, keeping the last
                // wizard that was opened.
                using (var Product = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(TestRegistry.Product))
                    if (Try == 3 || Product == null) break;
                Opened.Dispose();
            }

            using (var Wizard = Opened)
            {
                Assert.False(Find<ComboBox>(Wizard, "comboBoxCulture").Enabled);
                Assert.False(Find<TextBox>(Wizard, "textBoxServiceUsername").Enabled);
                Assert.False(Find<NumericUpDown>(Wizard, "numericUpDownServerPort").Enabled);
            }
        }

        [Fact]
        public void TheEncryptedPasswordIsUsedWhenThePlainOneIsEmpty()
        {
            TestRegistry.Delete(TestRegistry.Product);
            // Encrypted the way the settings are stored: DES, key and IV from the MD5 of the key pair.
            var Hash = MD5.Create().ComputeHash(EmbeddedResources.ResourceFilesData.StrongNamePair);
            // MD5 gives 16 bytes, which split exactly into an 8-byte DES key and an 8-byte IV.
            var DES = new DESCryptoServiceProvider { Key = Hash.Take(8).ToArray(), IV = Hash.Skip(8).Take(8).ToArray() };
            var Plain = Encoding.UTF8.GetBytes("Encrypted2");
            // Only the Base64 ciphertext is written, with no ServicePassword value, so the wizard
            // has to decrypt it to fill the field.
            TestRegistry.Key(TestRegistry.Product).SetValue("ServicePasswordEncrypted", Convert.ToBase64String(DES.CreateEncryptor().TransformFinalBlock(Plain, 0, Plain.Length)));

            using (var Wizard = OpenWizard())
                Assert.Equal("Encrypted2", Find<TextBox>(Wizard, "textBoxServicePassword").Text);
        }
    }
}
