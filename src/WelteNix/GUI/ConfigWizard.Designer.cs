namespace WelteNix.GUI
{
    partial class ConfigWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigWizard));
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelHeader = new System.Windows.Forms.Label();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonFinish = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonPrevious = new System.Windows.Forms.Button();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.linkLabelProgress5 = new System.Windows.Forms.LinkLabel();
            this.linkLabelSelected = new System.Windows.Forms.LinkLabel();
            this.linkLabelUnselected = new System.Windows.Forms.LinkLabel();
            this.linkLabelProgress4 = new System.Windows.Forms.LinkLabel();
            this.linkLabelProgress3 = new System.Windows.Forms.LinkLabel();
            this.linkLabelProgress2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelProgress1 = new System.Windows.Forms.LinkLabel();
            this.panelProgressContainer = new System.Windows.Forms.Panel();
            this.panelWizardContainer = new System.Windows.Forms.Panel();
            this.panelWizard5 = new System.Windows.Forms.Panel();
            this.panelWizard4 = new System.Windows.Forms.Panel();
            this.panelWizard3 = new System.Windows.Forms.Panel();
            this.buttonLDAPNodeEdit = new System.Windows.Forms.Button();
            this.buttonLDAPNodeAdd = new System.Windows.Forms.Button();
            this.buttonStartEstosAdministration = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.panelWizard2 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxServicePassword = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelWizard1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxCulture = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownServerPort = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.listViewLDAPSearchNodes = new System.Windows.Forms.ListView();
            this.columnHeaderLDAPServer = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLDAPDC = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSearchNode = new System.Windows.Forms.ColumnHeader();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxServiceUsername = new System.Windows.Forms.TextBox();
            this.columnHeaderSizeLimit = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTimeLimit = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAuthenticationType = new System.Windows.Forms.ColumnHeader();
            this.buttonLDAPNodeRemove = new System.Windows.Forms.Button();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.panelProgress.SuspendLayout();
            this.panelProgressContainer.SuspendLayout();
            this.panelWizardContainer.SuspendLayout();
            this.panelWizard3.SuspendLayout();
            this.panelWizard2.SuspendLayout();
            this.panelWizard1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServerPort)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeader.AutoSize = true;
            this.panelHeader.BackColor = System.Drawing.Color.White;
            this.panelHeader.Controls.Add(this.labelDescription);
            this.panelHeader.Controls.Add(this.labelHeader);
            this.panelHeader.Controls.Add(this.pictureBoxIcon);
            this.panelHeader.ForeColor = System.Drawing.Color.White;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1300, 66);
            this.panelHeader.TabIndex = 0;
            // 
            // labelDescription
            // 
            this.labelDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescription.ForeColor = System.Drawing.Color.Black;
            this.labelDescription.Location = new System.Drawing.Point(70, 31);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(702, 27);
            this.labelDescription.TabIndex = 3;
            this.labelDescription.Text = "Description";
            this.labelDescription.UseMnemonic = false;
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeader.ForeColor = System.Drawing.Color.Black;
            this.labelHeader.Location = new System.Drawing.Point(70, 8);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(48, 13);
            this.labelHeader.TabIndex = 2;
            this.labelHeader.Text = "Header";
            this.labelHeader.UseMnemonic = false;
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon.Image")));
            this.pictureBoxIcon.Location = new System.Drawing.Point(10, 6);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(54, 52);
            this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxIcon.TabIndex = 1;
            this.pictureBoxIcon.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(243, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonFinish
            // 
            this.buttonFinish.Location = new System.Drawing.Point(162, 0);
            this.buttonFinish.Name = "buttonFinish";
            this.buttonFinish.Size = new System.Drawing.Size(75, 23);
            this.buttonFinish.TabIndex = 3;
            this.buttonFinish.Text = "Finish";
            this.buttonFinish.UseVisualStyleBackColor = true;
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(81, 0);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(75, 23);
            this.buttonNext.TabIndex = 4;
            this.buttonNext.Text = "Next >";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.Enabled = false;
            this.buttonPrevious.Location = new System.Drawing.Point(0, 0);
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new System.Drawing.Size(75, 23);
            this.buttonPrevious.TabIndex = 5;
            this.buttonPrevious.Text = "< Previous";
            this.buttonPrevious.UseVisualStyleBackColor = true;
            this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
            // 
            // panelProgress
            // 
            this.panelProgress.BackColor = System.Drawing.Color.Gainsboro;
            this.panelProgress.Controls.Add(this.linkLabelProgress5);
            this.panelProgress.Controls.Add(this.linkLabelSelected);
            this.panelProgress.Controls.Add(this.linkLabelUnselected);
            this.panelProgress.Controls.Add(this.linkLabelProgress4);
            this.panelProgress.Controls.Add(this.linkLabelProgress3);
            this.panelProgress.Controls.Add(this.linkLabelProgress2);
            this.panelProgress.Controls.Add(this.linkLabelProgress1);
            this.panelProgress.Location = new System.Drawing.Point(0, 0);
            this.panelProgress.Margin = new System.Windows.Forms.Padding(0);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(161, 337);
            this.panelProgress.TabIndex = 7;
            // 
            // linkLabelProgress5
            // 
            this.linkLabelProgress5.ActiveLinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress5.AutoEllipsis = true;
            this.linkLabelProgress5.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelProgress5.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelProgress5.LinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress5.Location = new System.Drawing.Point(0, 128);
            this.linkLabelProgress5.Name = "linkLabelProgress5";
            this.linkLabelProgress5.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.linkLabelProgress5.Size = new System.Drawing.Size(161, 20);
            this.linkLabelProgress5.TabIndex = 10;
            this.linkLabelProgress5.TabStop = true;
            this.linkLabelProgress5.Text = "Version information";
            this.linkLabelProgress5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelProgress5.UseMnemonic = false;
            this.linkLabelProgress5.VisitedLinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelProgress5_LinkClicked);
            // 
            // linkLabelSelected
            // 
            this.linkLabelSelected.ActiveLinkColor = System.Drawing.Color.Black;
            this.linkLabelSelected.AutoEllipsis = true;
            this.linkLabelSelected.BackColor = System.Drawing.Color.Gray;
            this.linkLabelSelected.Enabled = false;
            this.linkLabelSelected.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelSelected.LinkColor = System.Drawing.Color.Black;
            this.linkLabelSelected.Location = new System.Drawing.Point(0, 282);
            this.linkLabelSelected.Name = "linkLabelSelected";
            this.linkLabelSelected.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.linkLabelSelected.Size = new System.Drawing.Size(161, 20);
            this.linkLabelSelected.TabIndex = 9;
            this.linkLabelSelected.TabStop = true;
            this.linkLabelSelected.Text = "linkLabelSelected";
            this.linkLabelSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelSelected.UseMnemonic = false;
            this.linkLabelSelected.Visible = false;
            this.linkLabelSelected.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // linkLabelUnselected
            // 
            this.linkLabelUnselected.ActiveLinkColor = System.Drawing.Color.Black;
            this.linkLabelUnselected.AutoEllipsis = true;
            this.linkLabelUnselected.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelUnselected.Enabled = false;
            this.linkLabelUnselected.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelUnselected.LinkColor = System.Drawing.Color.Black;
            this.linkLabelUnselected.Location = new System.Drawing.Point(0, 258);
            this.linkLabelUnselected.Name = "linkLabelUnselected";
            this.linkLabelUnselected.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.linkLabelUnselected.Size = new System.Drawing.Size(161, 20);
            this.linkLabelUnselected.TabIndex = 8;
            this.linkLabelUnselected.TabStop = true;
            this.linkLabelUnselected.Text = "linkLabelUnselected";
            this.linkLabelUnselected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelUnselected.UseMnemonic = false;
            this.linkLabelUnselected.Visible = false;
            this.linkLabelUnselected.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // linkLabelProgress4
            // 
            this.linkLabelProgress4.ActiveLinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress4.AutoEllipsis = true;
            this.linkLabelProgress4.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelProgress4.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelProgress4.LinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress4.Location = new System.Drawing.Point(0, 98);
            this.linkLabelProgress4.Name = "linkLabelProgress4";
            this.linkLabelProgress4.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.linkLabelProgress4.Size = new System.Drawing.Size(161, 20);
            this.linkLabelProgress4.TabIndex = 7;
            this.linkLabelProgress4.TabStop = true;
            this.linkLabelProgress4.Text = "DECT upload settings";
            this.linkLabelProgress4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelProgress4.UseMnemonic = false;
            this.linkLabelProgress4.VisitedLinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelProgress4_LinkClicked);
            // 
            // linkLabelProgress3
            // 
            this.linkLabelProgress3.ActiveLinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress3.AutoEllipsis = true;
            this.linkLabelProgress3.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelProgress3.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelProgress3.LinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress3.Location = new System.Drawing.Point(0, 68);
            this.linkLabelProgress3.Name = "linkLabelProgress3";
            this.linkLabelProgress3.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.linkLabelProgress3.Size = new System.Drawing.Size(161, 20);
            this.linkLabelProgress3.TabIndex = 6;
            this.linkLabelProgress3.TabStop = true;
            this.linkLabelProgress3.Text = "LDAP nodes configuration";
            this.linkLabelProgress3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelProgress3.UseMnemonic = false;
            this.linkLabelProgress3.VisitedLinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelProgress3_LinkClicked);
            // 
            // linkLabelProgress2
            // 
            this.linkLabelProgress2.ActiveLinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress2.AutoEllipsis = true;
            this.linkLabelProgress2.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelProgress2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelProgress2.LinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress2.Location = new System.Drawing.Point(0, 38);
            this.linkLabelProgress2.Name = "linkLabelProgress2";
            this.linkLabelProgress2.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.linkLabelProgress2.Size = new System.Drawing.Size(161, 20);
            this.linkLabelProgress2.TabIndex = 5;
            this.linkLabelProgress2.TabStop = true;
            this.linkLabelProgress2.Text = "Windows service settings";
            this.linkLabelProgress2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelProgress2.UseMnemonic = false;
            this.linkLabelProgress2.VisitedLinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelProgress2_LinkClicked);
            // 
            // linkLabelProgress1
            // 
            this.linkLabelProgress1.ActiveLinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress1.AutoEllipsis = true;
            this.linkLabelProgress1.BackColor = System.Drawing.Color.Gray;
            this.linkLabelProgress1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelProgress1.LinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress1.Location = new System.Drawing.Point(0, 8);
            this.linkLabelProgress1.Name = "linkLabelProgress1";
            this.linkLabelProgress1.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.linkLabelProgress1.Size = new System.Drawing.Size(161, 20);
            this.linkLabelProgress1.TabIndex = 4;
            this.linkLabelProgress1.TabStop = true;
            this.linkLabelProgress1.Text = "Web server settings";
            this.linkLabelProgress1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelProgress1.UseMnemonic = false;
            this.linkLabelProgress1.VisitedLinkColor = System.Drawing.Color.Black;
            this.linkLabelProgress1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelProgress1_LinkClicked);
            // 
            // panelProgressContainer
            // 
            this.panelProgressContainer.BackColor = System.Drawing.Color.White;
            this.panelProgressContainer.Controls.Add(this.panelProgress);
            this.panelProgressContainer.Location = new System.Drawing.Point(0, 66);
            this.panelProgressContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelProgressContainer.Name = "panelProgressContainer";
            this.panelProgressContainer.Size = new System.Drawing.Size(162, 338);
            this.panelProgressContainer.TabIndex = 8;
            // 
            // panelWizardContainer
            // 
            this.panelWizardContainer.BackColor = System.Drawing.Color.White;
            this.panelWizardContainer.Controls.Add(this.panelWizard5);
            this.panelWizardContainer.Controls.Add(this.panelWizard4);
            this.panelWizardContainer.Controls.Add(this.panelWizard3);
            this.panelWizardContainer.Controls.Add(this.panelWizard2);
            this.panelWizardContainer.Controls.Add(this.panelWizard1);
            this.panelWizardContainer.Location = new System.Drawing.Point(164, 66);
            this.panelWizardContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelWizardContainer.Name = "panelWizardContainer";
            this.panelWizardContainer.Size = new System.Drawing.Size(1125, 705);
            this.panelWizardContainer.TabIndex = 9;
            // 
            // panelWizard5
            // 
            this.panelWizard5.BackColor = System.Drawing.Color.Gainsboro;
            this.panelWizard5.Location = new System.Drawing.Point(1060, 0);
            this.panelWizard5.Margin = new System.Windows.Forms.Padding(0);
            this.panelWizard5.Name = "panelWizard5";
            this.panelWizard5.Padding = new System.Windows.Forms.Padding(10);
            this.panelWizard5.Size = new System.Drawing.Size(512, 337);
            this.panelWizard5.TabIndex = 2;
            // 
            // panelWizard4
            // 
            this.panelWizard4.BackColor = System.Drawing.Color.Gainsboro;
            this.panelWizard4.Location = new System.Drawing.Point(530, 350);
            this.panelWizard4.Margin = new System.Windows.Forms.Padding(0);
            this.panelWizard4.Name = "panelWizard4";
            this.panelWizard4.Padding = new System.Windows.Forms.Padding(10);
            this.panelWizard4.Size = new System.Drawing.Size(512, 337);
            this.panelWizard4.TabIndex = 1;
            // 
            // panelWizard3
            // 
            this.panelWizard3.BackColor = System.Drawing.Color.Gainsboro;
            this.panelWizard3.Controls.Add(this.buttonLDAPNodeRemove);
            this.panelWizard3.Controls.Add(this.listViewLDAPSearchNodes);
            this.panelWizard3.Controls.Add(this.buttonLDAPNodeEdit);
            this.panelWizard3.Controls.Add(this.buttonLDAPNodeAdd);
            this.panelWizard3.Controls.Add(this.buttonStartEstosAdministration);
            this.panelWizard3.Controls.Add(this.label10);
            this.panelWizard3.Location = new System.Drawing.Point(0, 350);
            this.panelWizard3.Margin = new System.Windows.Forms.Padding(0);
            this.panelWizard3.Name = "panelWizard3";
            this.panelWizard3.Padding = new System.Windows.Forms.Padding(10);
            this.panelWizard3.Size = new System.Drawing.Size(512, 337);
            this.panelWizard3.TabIndex = 1;
            this.panelWizard3.Tag = "LDAP nodes are used for assigning search requests to Estos databases.";
            // 
            // buttonLDAPNodeEdit
            // 
            this.buttonLDAPNodeEdit.Enabled = false;
            this.buttonLDAPNodeEdit.Location = new System.Drawing.Point(424, 56);
            this.buttonLDAPNodeEdit.Name = "buttonLDAPNodeEdit";
            this.buttonLDAPNodeEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonLDAPNodeEdit.TabIndex = 4;
            this.buttonLDAPNodeEdit.Text = "Edit...";
            this.buttonLDAPNodeEdit.UseVisualStyleBackColor = true;
            this.buttonLDAPNodeEdit.Click += new System.EventHandler(this.buttonLDAPNodeEdit_Click);
            // 
            // buttonLDAPNodeAdd
            // 
            this.buttonLDAPNodeAdd.Location = new System.Drawing.Point(424, 27);
            this.buttonLDAPNodeAdd.Name = "buttonLDAPNodeAdd";
            this.buttonLDAPNodeAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonLDAPNodeAdd.TabIndex = 3;
            this.buttonLDAPNodeAdd.Text = "Add...";
            this.buttonLDAPNodeAdd.UseVisualStyleBackColor = true;
            this.buttonLDAPNodeAdd.Click += new System.EventHandler(this.buttonLDAPNodeAdd_Click);
            // 
            // buttonStartEstosAdministration
            // 
            this.buttonStartEstosAdministration.Location = new System.Drawing.Point(387, 301);
            this.buttonStartEstosAdministration.Name = "buttonStartEstosAdministration";
            this.buttonStartEstosAdministration.Size = new System.Drawing.Size(112, 23);
            this.buttonStartEstosAdministration.TabIndex = 2;
            this.buttonStartEstosAdministration.Text = "Estos administration";
            this.buttonStartEstosAdministration.UseVisualStyleBackColor = true;
            this.buttonStartEstosAdministration.Click += new System.EventHandler(this.buttonStartEstosAdministration_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(105, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "LDAP search nodes:";
            // 
            // panelWizard2
            // 
            this.panelWizard2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelWizard2.BackColor = System.Drawing.Color.Gainsboro;
            this.panelWizard2.Controls.Add(this.textBoxServiceUsername);
            this.panelWizard2.Controls.Add(this.label11);
            this.panelWizard2.Controls.Add(this.label9);
            this.panelWizard2.Controls.Add(this.label8);
            this.panelWizard2.Controls.Add(this.textBoxServicePassword);
            this.panelWizard2.Controls.Add(this.label7);
            this.panelWizard2.Location = new System.Drawing.Point(530, 0);
            this.panelWizard2.Margin = new System.Windows.Forms.Padding(0);
            this.panelWizard2.Name = "panelWizard2";
            this.panelWizard2.Padding = new System.Windows.Forms.Padding(10);
            this.panelWizard2.Size = new System.Drawing.Size(512, 337);
            this.panelWizard2.TabIndex = 1;
            this.panelWizard2.Tag = "Set MetaServices service credentials";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(10, 235);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(486, 36);
            this.label9.TabIndex = 7;
            this.label9.Text = "After changing the logon credentials a service restart is required. Check event log messages for logon messages.\r\n";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(483, 134);
            this.label8.TabIndex = 3;
            this.label8.Text = resources.GetString("label8.Text");
            // 
            // textBoxServicePassword
            // 
            this.textBoxServicePassword.Location = new System.Drawing.Point(13, 67);
            this.textBoxServicePassword.Name = "textBoxServicePassword";
            this.textBoxServicePassword.Size = new System.Drawing.Size(218, 20);
            this.textBoxServicePassword.TabIndex = 2;
            this.textBoxServicePassword.UseSystemPasswordChar = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Password:";
            // 
            // panelWizard1
            // 
            this.panelWizard1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelWizard1.BackColor = System.Drawing.Color.Gainsboro;
            this.panelWizard1.Controls.Add(this.label6);
            this.panelWizard1.Controls.Add(this.label5);
            this.panelWizard1.Controls.Add(this.label4);
            this.panelWizard1.Controls.Add(this.comboBoxCulture);
            this.panelWizard1.Controls.Add(this.label3);
            this.panelWizard1.Controls.Add(this.label2);
            this.panelWizard1.Controls.Add(this.numericUpDownServerPort);
            this.panelWizard1.Controls.Add(this.label1);
            this.panelWizard1.Location = new System.Drawing.Point(0, 0);
            this.panelWizard1.Name = "panelWizard1";
            this.panelWizard1.Padding = new System.Windows.Forms.Padding(10);
            this.panelWizard1.Size = new System.Drawing.Size(512, 337);
            this.panelWizard1.TabIndex = 0;
            this.panelWizard1.Tag = "Set web server http port and language for web interface.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(13, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(427, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "After changing the integrated http server port a service restart is required.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(13, 235);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(495, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "After changing the language of the integrated web server a service restart is required.";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(13, 199);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(483, 36);
            this.label4.TabIndex = 5;
            this.label4.Text = "The language is the default language used for every LDAP node as default. This language can be changed on each LDAP node individually.";
            // 
            // comboBoxCulture
            // 
            this.comboBoxCulture.FormattingEnabled = true;
            this.comboBoxCulture.Items.AddRange(new object[] {
            "de-DE",
            "en-GB"});
            this.comboBoxCulture.Location = new System.Drawing.Point(16, 175);
            this.comboBoxCulture.Name = "comboBoxCulture";
            this.comboBoxCulture.Size = new System.Drawing.Size(121, 21);
            this.comboBoxCulture.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 159);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(175, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Language of integrated web server:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(13, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(483, 39);
            this.label2.TabIndex = 2;
            this.label2.Text = "Default port is 3082 and should not be changed if not neccessary. Changing the port needs to change the port on every client application as well.\r\nThe new port must not be used by another application.";
            // 
            // numericUpDownServerPort
            // 
            this.numericUpDownServerPort.Location = new System.Drawing.Point(16, 26);
            this.numericUpDownServerPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownServerPort.Name = "numericUpDownServerPort";
            this.numericUpDownServerPort.Size = new System.Drawing.Size(65, 20);
            this.numericUpDownServerPort.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port of integrated http server:";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonFinish);
            this.panelButtons.Controls.Add(this.buttonPrevious);
            this.panelButtons.Controls.Add(this.buttonNext);
            this.panelButtons.Location = new System.Drawing.Point(9, 420);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(328, 29);
            this.panelButtons.TabIndex = 10;
            // 
            // listViewLDAPSearchNodes
            // 
            this.listViewLDAPSearchNodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewLDAPSearchNodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSearchNode,
            this.columnHeaderLDAPServer,
            this.columnHeaderLDAPDC,
            this.columnHeaderSizeLimit,
            this.columnHeaderTimeLimit,
            this.columnHeaderAuthenticationType});
            this.listViewLDAPSearchNodes.FullRowSelect = true;
            this.listViewLDAPSearchNodes.GridLines = true;
            this.listViewLDAPSearchNodes.HideSelection = false;
            this.listViewLDAPSearchNodes.Location = new System.Drawing.Point(16, 27);
            this.listViewLDAPSearchNodes.MultiSelect = false;
            this.listViewLDAPSearchNodes.Name = "listViewLDAPSearchNodes";
            this.listViewLDAPSearchNodes.ShowGroups = false;
            this.listViewLDAPSearchNodes.Size = new System.Drawing.Size(402, 268);
            this.listViewLDAPSearchNodes.TabIndex = 5;
            this.listViewLDAPSearchNodes.UseCompatibleStateImageBehavior = false;
            this.listViewLDAPSearchNodes.View = System.Windows.Forms.View.Details;
            this.listViewLDAPSearchNodes.SelectedIndexChanged += new System.EventHandler(this.listViewLDAPSearchNodes_SelectedIndexChanged);
            // 
            // columnHeaderLDAPServer
            // 
            this.columnHeaderLDAPServer.Text = "Server";
            this.columnHeaderLDAPServer.Width = 124;
            // 
            // columnHeaderLDAPDC
            // 
            this.columnHeaderLDAPDC.Text = "DC";
            this.columnHeaderLDAPDC.Width = 122;
            // 
            // columnHeaderSearchNode
            // 
            this.columnHeaderSearchNode.Text = "Search node";
            this.columnHeaderSearchNode.Width = 133;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(95, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Service username:";
            // 
            // textBoxServiceUsername
            // 
            this.textBoxServiceUsername.Enabled = false;
            this.textBoxServiceUsername.Location = new System.Drawing.Point(13, 28);
            this.textBoxServiceUsername.Name = "textBoxServiceUsername";
            this.textBoxServiceUsername.Size = new System.Drawing.Size(218, 20);
            this.textBoxServiceUsername.TabIndex = 9;
            // 
            // columnHeaderSizeLimit
            // 
            this.columnHeaderSizeLimit.Text = "Size limit";
            // 
            // columnHeaderTimeLimit
            // 
            this.columnHeaderTimeLimit.Text = "Time limit";
            // 
            // columnHeaderAuthenticationType
            // 
            this.columnHeaderAuthenticationType.Text = "Authentication";
            // 
            // buttonLDAPNodeRemove
            // 
            this.buttonLDAPNodeRemove.Location = new System.Drawing.Point(424, 85);
            this.buttonLDAPNodeRemove.Name = "buttonLDAPNodeRemove";
            this.buttonLDAPNodeRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonLDAPNodeRemove.TabIndex = 6;
            this.buttonLDAPNodeRemove.Text = "Remove";
            this.buttonLDAPNodeRemove.UseVisualStyleBackColor = true;
            this.buttonLDAPNodeRemove.Click += new System.EventHandler(this.buttonLDAPNodeRemove_Click);
            // 
            // ConfigWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1299, 804);
            this.Controls.Add(this.panelWizardContainer);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelProgressContainer);
            this.Controls.Add(this.panelHeader);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigWizard";
            this.Text = "ConfigWizard";
            this.Load += new System.EventHandler(this.ConfigWizard_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.panelProgress.ResumeLayout(false);
            this.panelProgressContainer.ResumeLayout(false);
            this.panelWizardContainer.ResumeLayout(false);
            this.panelWizard3.ResumeLayout(false);
            this.panelWizard3.PerformLayout();
            this.panelWizard2.ResumeLayout(false);
            this.panelWizard2.PerformLayout();
            this.panelWizard1.ResumeLayout(false);
            this.panelWizard1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServerPort)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonFinish;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonPrevious;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.LinkLabel linkLabelProgress4;
        private System.Windows.Forms.LinkLabel linkLabelProgress3;
        private System.Windows.Forms.LinkLabel linkLabelProgress2;
        private System.Windows.Forms.LinkLabel linkLabelProgress1;
        private System.Windows.Forms.LinkLabel linkLabelSelected;
        private System.Windows.Forms.LinkLabel linkLabelUnselected;
        private System.Windows.Forms.Panel panelProgressContainer;
        private System.Windows.Forms.Panel panelWizardContainer;
        private System.Windows.Forms.Panel panelWizard4;
        private System.Windows.Forms.Panel panelWizard3;
        private System.Windows.Forms.Panel panelWizard2;
        private System.Windows.Forms.Panel panelWizard1;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.LinkLabel linkLabelProgress5;
        private System.Windows.Forms.Panel panelWizard5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownServerPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxCulture;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxServicePassword;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonLDAPNodeEdit;
        private System.Windows.Forms.Button buttonLDAPNodeAdd;
        private System.Windows.Forms.Button buttonStartEstosAdministration;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ListView listViewLDAPSearchNodes;
        private System.Windows.Forms.ColumnHeader columnHeaderSearchNode;
        private System.Windows.Forms.ColumnHeader columnHeaderLDAPServer;
        private System.Windows.Forms.ColumnHeader columnHeaderLDAPDC;
        private System.Windows.Forms.TextBox textBoxServiceUsername;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ColumnHeader columnHeaderSizeLimit;
        private System.Windows.Forms.ColumnHeader columnHeaderTimeLimit;
        private System.Windows.Forms.ColumnHeader columnHeaderAuthenticationType;
        private System.Windows.Forms.Button buttonLDAPNodeRemove;
    }
}
