namespace IxriLin.GUI.Dialogs
{
    partial class pageClientInstallationFileSettings
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.ProgressBar copyProgressBar;
        private System.Windows.Forms.Label languageLabel;
        private System.Windows.Forms.Label installDirLabel;
        private System.Windows.Forms.TextBox installDirTextBox;
        private System.Windows.Forms.Label copyStatusLabel;
        private System.Windows.Forms.Timer progressTimer;
        private System.Windows.Forms.Label copyFileLabel;
        private System.Windows.Forms.TextBox instanceNameTextBox;
        private System.Windows.Forms.Button copyLocationButton;
        private System.Windows.Forms.TextBox serverNameTextBox;
        private System.Windows.Forms.Label instanceNameLabel;
        private System.Windows.Forms.Label serverNameLabel;
        private System.Windows.Forms.Label copyLocationLabel;
        private System.Windows.Forms.TextBox copyLocationTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.copyLocationButton = new System.Windows.Forms.Button();
            this.copyLocationLabel = new System.Windows.Forms.Label();
            this.copyLocationTextBox = new System.Windows.Forms.TextBox();
            this.serverNameLabel = new System.Windows.Forms.Label();
            this.serverNameTextBox = new System.Windows.Forms.TextBox();
            this.instanceNameLabel = new System.Windows.Forms.Label();
            this.instanceNameTextBox = new System.Windows.Forms.TextBox();
            this.installDirLabel = new System.Windows.Forms.Label();
            this.installDirTextBox = new System.Windows.Forms.TextBox();
            this.languageLabel = new System.Windows.Forms.Label();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.copyProgressBar = new System.Windows.Forms.ProgressBar();
            this.copyStatusLabel = new System.Windows.Forms.Label();
            this.copyFileLabel = new System.Windows.Forms.Label();
            this.progressTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // copyLocationButton
            // 
            this.copyLocationButton.Location = new System.Drawing.Point(452, 79);
            this.copyLocationButton.Name = "copyLocationButton";
            this.copyLocationButton.Size = new System.Drawing.Size(24, 24);
            this.copyLocationButton.TabIndex = 3;
            this.copyLocationButton.Text = "...";
            this.copyLocationButton.UseVisualStyleBackColor = true;
            this.copyLocationButton.Click += new System.EventHandler(this.cmdCopyLocation_Click);
            // 
            // copyLocationLabel
            // 
            this.copyLocationLabel.AutoSize = true;
            this.copyLocationLabel.Location = new System.Drawing.Point(12, 65);
            this.copyLocationLabel.Name = "copyLocationLabel";
            this.copyLocationLabel.Size = new System.Drawing.Size(81, 13);
            this.copyLocationLabel.TabIndex = 4;
            this.copyLocationLabel.Text = "Copy location";
            // 
            // copyLocationTextBox
            // 
            this.copyLocationTextBox.Location = new System.Drawing.Point(15, 81);
            this.copyLocationTextBox.Name = "copyLocationTextBox";
            this.copyLocationTextBox.Size = new System.Drawing.Size(434, 20);
            this.copyLocationTextBox.TabIndex = 5;
            // 
            // serverNameLabel
            // 
            this.serverNameLabel.AutoSize = true;
            this.serverNameLabel.Location = new System.Drawing.Point(12, 109);
            this.serverNameLabel.Name = "serverNameLabel";
            this.serverNameLabel.Size = new System.Drawing.Size(72, 13);
            this.serverNameLabel.TabIndex = 6;
            this.serverNameLabel.Text = "Server name";
            // 
            // serverNameTextBox
            // 
            this.serverNameTextBox.Enabled = false;
            this.serverNameTextBox.Location = new System.Drawing.Point(15, 125);
            this.serverNameTextBox.Name = "serverNameTextBox";
            this.serverNameTextBox.Size = new System.Drawing.Size(227, 20);
            this.serverNameTextBox.TabIndex = 7;
            // 
            // instanceNameLabel
            // 
            this.instanceNameLabel.AutoSize = true;
            this.instanceNameLabel.Location = new System.Drawing.Point(249, 109);
            this.instanceNameLabel.Name = "instanceNameLabel";
            this.instanceNameLabel.Size = new System.Drawing.Size(82, 13);
            this.instanceNameLabel.TabIndex = 8;
            this.instanceNameLabel.Text = "Instance name";
            // 
            // instanceNameTextBox
            // 
            this.instanceNameTextBox.Enabled = false;
            this.instanceNameTextBox.Location = new System.Drawing.Point(252, 125);
            this.instanceNameTextBox.MaxLength = 16;
            this.instanceNameTextBox.Name = "instanceNameTextBox";
            this.instanceNameTextBox.Size = new System.Drawing.Size(227, 20);
            this.instanceNameTextBox.TabIndex = 9;
            this.instanceNameTextBox.Leave += new System.EventHandler(this.txtInstanceName_Leave);
            // 
            // installDirLabel
            // 
            this.installDirLabel.AutoSize = true;
            this.installDirLabel.Location = new System.Drawing.Point(12, 150);
            this.installDirLabel.Name = "installDirLabel";
            this.installDirLabel.Size = new System.Drawing.Size(53, 13);
            this.installDirLabel.TabIndex = 10;
            this.installDirLabel.Text = "Install dir";
            // 
            // installDirTextBox
            // 
            this.installDirTextBox.Location = new System.Drawing.Point(15, 166);
            this.installDirTextBox.Name = "installDirTextBox";
            this.installDirTextBox.Size = new System.Drawing.Size(464, 20);
            this.installDirTextBox.TabIndex = 11;
            // 
            // languageLabel
            // 
            this.languageLabel.AutoSize = true;
            this.languageLabel.Location = new System.Drawing.Point(12, 190);
            this.languageLabel.Name = "languageLabel";
            this.languageLabel.Size = new System.Drawing.Size(88, 13);
            this.languageLabel.TabIndex = 12;
            this.languageLabel.Text = "Language";
            // 
            // languageComboBox
            // 
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.FormattingEnabled = true;
            this.languageComboBox.Location = new System.Drawing.Point(15, 206);
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.Size = new System.Drawing.Size(227, 21);
            this.languageComboBox.TabIndex = 13;
            // 
            // copyProgressBar
            // 
            this.copyProgressBar.Location = new System.Drawing.Point(15, 239);
            this.copyProgressBar.Name = "copyProgressBar";
            this.copyProgressBar.Size = new System.Drawing.Size(464, 23);
            this.copyProgressBar.TabIndex = 14;
            this.copyProgressBar.Visible = false;
            // 
            // copyStatusLabel
            // 
            this.copyStatusLabel.AutoSize = true;
            this.copyStatusLabel.Location = new System.Drawing.Point(12, 266);
            this.copyStatusLabel.Name = "copyStatusLabel";
            this.copyStatusLabel.Size = new System.Drawing.Size(51, 13);
            this.copyStatusLabel.TabIndex = 15;
            this.copyStatusLabel.Text = "Copying";
            this.copyStatusLabel.Visible = false;
            // 
            // copyFileLabel
            // 
            this.copyFileLabel.Location = new System.Drawing.Point(12, 280);
            this.copyFileLabel.Name = "copyFileLabel";
            this.copyFileLabel.Size = new System.Drawing.Size(467, 34);
            this.copyFileLabel.TabIndex = 16;
            this.copyFileLabel.Text = "File";
            this.copyFileLabel.Visible = false;
            // 
            // progressTimer
            // 
            this.progressTimer.Enabled = true;
            this.progressTimer.Tick += new System.EventHandler(this.tmrProgress_Tick);
            // 
            // pageClientInstallationFileSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.copyFileLabel);
            this.Controls.Add(this.copyStatusLabel);
            this.Controls.Add(this.copyProgressBar);
            this.Controls.Add(this.languageComboBox);
            this.Controls.Add(this.languageLabel);
            this.Controls.Add(this.installDirLabel);
            this.Controls.Add(this.installDirTextBox);
            this.Controls.Add(this.instanceNameLabel);
            this.Controls.Add(this.instanceNameTextBox);
            this.Controls.Add(this.serverNameLabel);
            this.Controls.Add(this.serverNameTextBox);
            this.Controls.Add(this.copyLocationLabel);
            this.Controls.Add(this.copyLocationTextBox);
            this.Controls.Add(this.copyLocationButton);
            this.InstallPageType = enuInstallPageType.Dlg_pageClientInstallationFileSettings;
            this.Name = "pageClientInstallationFileSettings";
            this.Load += new System.EventHandler(this.pageClientInstallationFileSettings_Load);
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.pageClientInstallationFileSettings_ControlAdded);
            this.ButtonClickEvent += new ButtonClickDelegate(this.pageClientInstallationFileSettings_ButtonClickEvent);
            this.Controls.SetChildIndex(this.copyLocationButton, 0);
            this.Controls.SetChildIndex(this.copyLocationTextBox, 0);
            this.Controls.SetChildIndex(this.copyLocationLabel, 0);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            this.Controls.SetChildIndex(this.serverNameTextBox, 0);
            this.Controls.SetChildIndex(this.serverNameLabel, 0);
            this.Controls.SetChildIndex(this.instanceNameTextBox, 0);
            this.Controls.SetChildIndex(this.instanceNameLabel, 0);
            this.Controls.SetChildIndex(this.installDirTextBox, 0);
            this.Controls.SetChildIndex(this.installDirLabel, 0);
            this.Controls.SetChildIndex(this.languageLabel, 0);
            this.Controls.SetChildIndex(this.languageComboBox, 0);
            this.Controls.SetChildIndex(this.copyProgressBar, 0);
            this.Controls.SetChildIndex(this.copyStatusLabel, 0);
            this.Controls.SetChildIndex(this.copyFileLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
