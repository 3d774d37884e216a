namespace IxriLin.GUI.Dialogs
{
    partial class PageLocalServerClientAndPath
    {
        private System.ComponentModel.IContainer components;

        [DiagnosticInfo("lblPageLocalServerClientNavigation")]
        internal System.Windows.Forms.Label NavigationLabel;
        [DiagnosticInfo("lblPageLocaServerClientClientDesc")]
        internal System.Windows.Forms.Label ClientDescriptionLabel;
        [DiagnosticInfo("lblPageLocaServerClientServerDesc")]
        internal System.Windows.Forms.Label ServerDescriptionLabel;
        [DiagnosticInfo("lblPageLocaServerClientLocalDesc")]
        internal System.Windows.Forms.Label LocalDescriptionLabel;
        [DiagnosticInfo("radioButtonClientInstallation")]
        internal System.Windows.Forms.RadioButton ClientRadioButton;
        [DiagnosticInfo("radioButtonServerInstallation")]
        internal System.Windows.Forms.RadioButton ServerRadioButton;
        [DiagnosticInfo("radioButtonLocalInstallaion")]
        internal System.Windows.Forms.RadioButton LocalRadioButton;
        [DiagnosticInfo("lblInstallDir")]
        internal System.Windows.Forms.Label InstallDirLabel;
        [DiagnosticInfo("cmdBrowse")]
        internal System.Windows.Forms.Button BrowseButton;
        [DiagnosticInfo("lblMultiUserheader")]
        internal System.Windows.Forms.Label MultiUserHeaderLabel;
        [DiagnosticInfo("picStandard")]
        internal System.Windows.Forms.PictureBox StandardPictureBox;
        [DiagnosticInfo("picClinet")]
        internal System.Windows.Forms.PictureBox ClientPictureBox;
        [DiagnosticInfo("picServer")]
        internal System.Windows.Forms.PictureBox ServerPictureBox;
        [DiagnosticInfo("chkAdvancedSettings")]
        internal System.Windows.Forms.CheckBox AdvancedSettingsCheckBox;
        [DiagnosticInfo("btnInstallDirQuestion")]
        internal System.Windows.Forms.Button InstallDirHelpButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [DiagnosticInfo("InitializeComponent")]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageLocalServerClientAndPath));
            this.NavigationLabel = new System.Windows.Forms.Label();
            this.ClientDescriptionLabel = new System.Windows.Forms.Label();
            this.ServerDescriptionLabel = new System.Windows.Forms.Label();
            this.LocalDescriptionLabel = new System.Windows.Forms.Label();
            this.ClientRadioButton = new System.Windows.Forms.RadioButton();
            this.ServerRadioButton = new System.Windows.Forms.RadioButton();
            this.LocalRadioButton = new System.Windows.Forms.RadioButton();
            this.InstallDirLabel = new System.Windows.Forms.Label();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.MultiUserHeaderLabel = new System.Windows.Forms.Label();
            this.StandardPictureBox = new System.Windows.Forms.PictureBox();
            this.ClientPictureBox = new System.Windows.Forms.PictureBox();
            this.ServerPictureBox = new System.Windows.Forms.PictureBox();
            this.AdvancedSettingsCheckBox = new System.Windows.Forms.CheckBox();
            this.InstallDirHelpButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StandardPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Text = "Header";
            // 
            // lblHeaderDescription
            // 
            this.lblHeaderDescription.Text = "Header description";
            // 
            // NavigationLabel
            // 
            this.NavigationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationLabel.Location = new System.Drawing.Point(15, 285);
            this.NavigationLabel.Name = "lblPageLocalServerClientNavigation";
            this.NavigationLabel.Size = new System.Drawing.Size(372, 14);
            this.NavigationLabel.TabIndex = 16;
            this.NavigationLabel.Text = "Navigation";
            this.NavigationLabel.Visible = false;
            // 
            // ClientDescriptionLabel
            // 
            this.ClientDescriptionLabel.Location = new System.Drawing.Point(70, 165);
            this.ClientDescriptionLabel.Name = "lblPageLocaServerClientClientDesc";
            this.ClientDescriptionLabel.Size = new System.Drawing.Size(417, 41);
            this.ClientDescriptionLabel.TabIndex = 15;
            this.ClientDescriptionLabel.Text = "Client description";
            // 
            // ServerDescriptionLabel
            // 
            this.ServerDescriptionLabel.Location = new System.Drawing.Point(70, 225);
            this.ServerDescriptionLabel.Name = "lblPageLocaServerClientServerDesc";
            this.ServerDescriptionLabel.Size = new System.Drawing.Size(414, 36);
            this.ServerDescriptionLabel.TabIndex = 14;
            this.ServerDescriptionLabel.Text = "Server description";
            // 
            // LocalDescriptionLabel
            // 
            this.LocalDescriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LocalDescriptionLabel.Location = new System.Drawing.Point(69, 83);
            this.LocalDescriptionLabel.Name = "lblPageLocaServerClientLocalDesc";
            this.LocalDescriptionLabel.Size = new System.Drawing.Size(409, 36);
            this.LocalDescriptionLabel.TabIndex = 13;
            this.LocalDescriptionLabel.Text = "Local description";
            // 
            // ClientRadioButton
            // 
            this.ClientRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.ClientRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientRadioButton.Location = new System.Drawing.Point(15, 146);
            this.ClientRadioButton.Name = "radioButtonClientInstallation";
            this.ClientRadioButton.Size = new System.Drawing.Size(434, 17);
            this.ClientRadioButton.TabIndex = 12;
            this.ClientRadioButton.TabStop = true;
            this.ClientRadioButton.Text = "Client installation";
            this.ClientRadioButton.UseVisualStyleBackColor = false;
            this.ClientRadioButton.CheckedChanged += new System.EventHandler(this.radioButtonClientInstallation_CheckedChanged);
            // 
            // ServerRadioButton
            // 
            this.ServerRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServerRadioButton.Location = new System.Drawing.Point(16, 208);
            this.ServerRadioButton.Name = "radioButtonServerInstallation";
            this.ServerRadioButton.Size = new System.Drawing.Size(465, 15);
            this.ServerRadioButton.TabIndex = 11;
            this.ServerRadioButton.TabStop = true;
            this.ServerRadioButton.Text = "Server installation";
            this.ServerRadioButton.UseVisualStyleBackColor = true;
            this.ServerRadioButton.CheckedChanged += new System.EventHandler(this.customInstallationRadioButton_CheckedChanged);
            // 
            // LocalRadioButton
            // 
            this.LocalRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.LocalRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LocalRadioButton.Location = new System.Drawing.Point(17, 64);
            this.LocalRadioButton.Name = "radioButtonLocalInstallaion";
            this.LocalRadioButton.Size = new System.Drawing.Size(432, 17);
            this.LocalRadioButton.TabIndex = 10;
            this.LocalRadioButton.TabStop = true;
            this.LocalRadioButton.Text = "Local installation";
            this.LocalRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.LocalRadioButton.UseVisualStyleBackColor = true;
            this.LocalRadioButton.CheckedChanged += new System.EventHandler(this.baseicInstallationRadioButton_CheckedChanged);
            // 
            // InstallDirLabel
            // 
            this.InstallDirLabel.AutoSize = true;
            this.InstallDirLabel.Enabled = false;
            this.InstallDirLabel.Location = new System.Drawing.Point(15, 284);
            this.InstallDirLabel.Name = "lblInstallDir";
            this.InstallDirLabel.Size = new System.Drawing.Size(142, 13);
            this.InstallDirLabel.TabIndex = 17;
            this.InstallDirLabel.Text = "Installation folder";
            this.InstallDirLabel.Visible = false;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Enabled = false;
            this.BrowseButton.Location = new System.Drawing.Point(178, 280);
            this.BrowseButton.Name = "cmdBrowse";
            this.BrowseButton.Size = new System.Drawing.Size(24, 20);
            this.BrowseButton.TabIndex = 18;
            this.BrowseButton.Text = "...";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Visible = false;
            this.BrowseButton.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // MultiUserHeaderLabel
            // 
            this.MultiUserHeaderLabel.AutoSize = true;
            this.MultiUserHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MultiUserHeaderLabel.Location = new System.Drawing.Point(12, 132);
            this.MultiUserHeaderLabel.Name = "lblMultiUserheader";
            this.MultiUserHeaderLabel.Size = new System.Drawing.Size(111, 13);
            this.MultiUserHeaderLabel.TabIndex = 19;
            this.MultiUserHeaderLabel.Text = "Multi-user installation";
            // 
            // StandardPictureBox
            // 
            this.StandardPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.StandardPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StandardPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("picStandard.Image")));
            this.StandardPictureBox.Location = new System.Drawing.Point(33, 83);
            this.StandardPictureBox.Name = "picStandard";
            this.StandardPictureBox.Size = new System.Drawing.Size(33, 34);
            this.StandardPictureBox.TabIndex = 20;
            this.StandardPictureBox.TabStop = false;
            this.StandardPictureBox.Click += new System.EventHandler(this.imgBaseicInstallation_Click);
            // 
            // ClientPictureBox
            // 
            this.ClientPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ClientPictureBox.Image = global::IxriLin.Properties.Resources._32_install_klient;
            this.ClientPictureBox.Location = new System.Drawing.Point(34, 164);
            this.ClientPictureBox.Name = "picClinet";
            this.ClientPictureBox.Size = new System.Drawing.Size(32, 32);
            this.ClientPictureBox.TabIndex = 21;
            this.ClientPictureBox.TabStop = false;
            this.ClientPictureBox.Click += new System.EventHandler(this.imgClientInstallation_Click);
            // 
            // ServerPictureBox
            // 
            this.ServerPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ServerPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ServerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("picServer.Image")));
            this.ServerPictureBox.Location = new System.Drawing.Point(33, 225);
            this.ServerPictureBox.Name = "picServer";
            this.ServerPictureBox.Size = new System.Drawing.Size(33, 36);
            this.ServerPictureBox.TabIndex = 22;
            this.ServerPictureBox.TabStop = false;
            this.ServerPictureBox.Click += new System.EventHandler(this.imgCustomInstallation_Click);
            // 
            // AdvancedSettingsCheckBox
            // 
            this.AdvancedSettingsCheckBox.AutoSize = true;
            this.AdvancedSettingsCheckBox.Location = new System.Drawing.Point(18, 280);
            this.AdvancedSettingsCheckBox.Name = "chkAdvancedSettings";
            this.AdvancedSettingsCheckBox.Size = new System.Drawing.Size(122, 17);
            this.AdvancedSettingsCheckBox.TabIndex = 27;
            this.AdvancedSettingsCheckBox.Text = "Advanced settings";
            this.AdvancedSettingsCheckBox.UseVisualStyleBackColor = true;
            // 
            // InstallDirHelpButton
            // 
            this.InstallDirHelpButton.Image = ((System.Drawing.Image)(resources.GetObject("btnInstallDirQuestion.Image")));
            this.InstallDirHelpButton.Location = new System.Drawing.Point(463, 277);
            this.InstallDirHelpButton.Name = "btnInstallDirQuestion";
            this.InstallDirHelpButton.Size = new System.Drawing.Size(24, 24);
            this.InstallDirHelpButton.TabIndex = 28;
            this.InstallDirHelpButton.Text = "...";
            this.InstallDirHelpButton.UseVisualStyleBackColor = true;
            this.InstallDirHelpButton.Visible = false;
            this.InstallDirHelpButton.Click += new System.EventHandler(this.btnInstallDirQuestion_Click);
            // 
            // PageLocalServerClientAndPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.InstallDirHelpButton);
            this.Controls.Add(this.ClientPictureBox);
            this.Controls.Add(this.AdvancedSettingsCheckBox);
            this.Controls.Add(this.MultiUserHeaderLabel);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.InstallDirLabel);
            this.Controls.Add(this.NavigationLabel);
            this.Controls.Add(this.ClientDescriptionLabel);
            this.Controls.Add(this.ServerDescriptionLabel);
            this.Controls.Add(this.LocalDescriptionLabel);
            this.Controls.Add(this.StandardPictureBox);
            this.Controls.Add(this.ServerPictureBox);
            this.Controls.Add(this.LocalRadioButton);
            this.Controls.Add(this.ClientRadioButton);
            this.Controls.Add(this.ServerRadioButton);
            this.InstallPageType = enuInstallPageType.Dlg_pageLocalServerClientAndPath;
            this.Name = "PageLocalServerClientAndPath";
            this.Size = new System.Drawing.Size(500, 300);
            this.ButtonClickEvent += new ButtonClickDelegate(this.PageLocalServerClientAndPath_ButtonClickEvent);
            this.Load += new System.EventHandler(this.LoadEvent);
            this.Controls.SetChildIndex(this.ServerRadioButton, 0);
            this.Controls.SetChildIndex(this.ClientRadioButton, 0);
            this.Controls.SetChildIndex(this.LocalRadioButton, 0);
            this.Controls.SetChildIndex(this.ServerPictureBox, 0);
            this.Controls.SetChildIndex(this.StandardPictureBox, 0);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            this.Controls.SetChildIndex(this.LocalDescriptionLabel, 0);
            this.Controls.SetChildIndex(this.ServerDescriptionLabel, 0);
            this.Controls.SetChildIndex(this.ClientDescriptionLabel, 0);
            this.Controls.SetChildIndex(this.NavigationLabel, 0);
            this.Controls.SetChildIndex(this.InstallDirLabel, 0);
            this.Controls.SetChildIndex(this.BrowseButton, 0);
            this.Controls.SetChildIndex(this.MultiUserHeaderLabel, 0);
            this.Controls.SetChildIndex(this.AdvancedSettingsCheckBox, 0);
            this.Controls.SetChildIndex(this.ClientPictureBox, 0);
            this.Controls.SetChildIndex(this.InstallDirHelpButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StandardPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
