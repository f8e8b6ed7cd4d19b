namespace WelteNix.GUI
{
    partial class LDAPNodeEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxLDAPSearchNode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxLDAPServer = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownLDAPPort = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxLDAPDC = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxAuthentication = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxUserPassword = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxUserDomain = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLDAPPort)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Search node:";
            // 
            // comboBoxLDAPSearchNode
            // 
            this.comboBoxLDAPSearchNode.Location = new System.Drawing.Point(110, 12);
            this.comboBoxLDAPSearchNode.Name = "comboBoxLDAPSearchNode";
            this.comboBoxLDAPSearchNode.Size = new System.Drawing.Size(230, 20);
            this.comboBoxLDAPSearchNode.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Server:";
            // 
            // textBoxLDAPServer
            // 
            this.textBoxLDAPServer.Location = new System.Drawing.Point(110, 40);
            this.textBoxLDAPServer.Name = "textBoxLDAPServer";
            this.textBoxLDAPServer.Size = new System.Drawing.Size(230, 20);
            this.textBoxLDAPServer.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Text = "Port:";
            // 
            // numericUpDownLDAPPort
            // 
            this.numericUpDownLDAPPort.Location = new System.Drawing.Point(110, 68);
            this.numericUpDownLDAPPort.Name = "numericUpDownLDAPPort";
            this.numericUpDownLDAPPort.Size = new System.Drawing.Size(230, 20);
            this.numericUpDownLDAPPort.TabIndex = 2;
            this.numericUpDownLDAPPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Text = "DC:";
            // 
            // comboBoxLDAPDC
            // 
            this.comboBoxLDAPDC.Location = new System.Drawing.Point(110, 96);
            this.comboBoxLDAPDC.Name = "comboBoxLDAPDC";
            this.comboBoxLDAPDC.Size = new System.Drawing.Size(230, 20);
            this.comboBoxLDAPDC.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Name = "label5";
            this.label5.Text = "Authentication:";
            // 
            // comboBoxAuthentication
            // 
            this.comboBoxAuthentication.Location = new System.Drawing.Point(110, 124);
            this.comboBoxAuthentication.Name = "comboBoxAuthentication";
            this.comboBoxAuthentication.Size = new System.Drawing.Size(230, 20);
            this.comboBoxAuthentication.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 155);
            this.label6.Name = "label6";
            this.label6.Text = "User name:";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(110, 152);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(230, 20);
            this.textBoxUserName.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 183);
            this.label7.Name = "label7";
            this.label7.Text = "Password:";
            // 
            // textBoxUserPassword
            // 
            this.textBoxUserPassword.Location = new System.Drawing.Point(110, 180);
            this.textBoxUserPassword.Name = "textBoxUserPassword";
            this.textBoxUserPassword.Size = new System.Drawing.Size(230, 20);
            this.textBoxUserPassword.TabIndex = 6;
            this.textBoxUserPassword.UseSystemPasswordChar = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 211);
            this.label8.Name = "label8";
            this.label8.Text = "Domain:";
            // 
            // textBoxUserDomain
            // 
            this.textBoxUserDomain.Location = new System.Drawing.Point(110, 208);
            this.textBoxUserDomain.Name = "textBoxUserDomain";
            this.textBoxUserDomain.Size = new System.Drawing.Size(230, 20);
            this.textBoxUserDomain.TabIndex = 7;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(184, 244);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(265, 244);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            // 
            // LDAPNodeEditor
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(352, 279);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxLDAPSearchNode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxLDAPServer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownLDAPPort);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxLDAPDC);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxAuthentication);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxUserPassword);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxUserDomain);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LDAPNodeEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LDAP search node";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLDAPPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox comboBoxLDAPSearchNode;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox textBoxLDAPServer;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.NumericUpDown numericUpDownLDAPPort;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.ComboBox comboBoxLDAPDC;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.ComboBox comboBoxAuthentication;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox textBoxUserPassword;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.TextBox textBoxUserDomain;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
