using System.Windows.Forms;
namespace IxriLin.GUI.Dialogs
{
    partial class PageCustomDataLocationAndInstallDir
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

        #region InitializeComponent helper
        [DiagnosticInfo("InitializeComponent")]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageCustomDataLocationAndInstallDir));
            this.ProgramFilesLabel = new System.Windows.Forms.Label();
            this.DatabaseFilesLabel = new System.Windows.Forms.Label();
            this.ProgramFilesDescriptionLabel = new System.Windows.Forms.Label();
            this.DatabaseFilesDescriptionLabel = new System.Windows.Forms.Label();
            this.DatabaseFilesTextBox = new System.Windows.Forms.TextBox();
            this.ProgramFilesTextBox = new System.Windows.Forms.TextBox();
            this.BrowseProgramFilesButton = new System.Windows.Forms.Button();
            this.BrowseDatabaseButton = new System.Windows.Forms.Button();
            this.ProgramFilesDefaultPathButton = new System.Windows.Forms.Button();
            this.DatabaseFilesDefaultPathButton = new System.Windows.Forms.Button();
            this.DefaultInstallDirLabel = new System.Windows.Forms.Label();
            this.DefaultDatabaseLocationLabel = new System.Windows.Forms.Label();
            this.DatabaseDirQuestionButton = new System.Windows.Forms.Button();
            this.InstallDirQuestionButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureHeader
            // 
            this.pictureHeader.Location = new System.Drawing.Point(-3, 0);
            // 
            // lblHeader
            // 
            this.lblHeader.TabIndex = 8;
            // 
            // lblHeaderDescription
            // 
            this.lblHeaderDescription.TabIndex = 9;
            // 
            // ProgramFilesLabel
            // 
            this.ProgramFilesLabel.AutoSize = true;
            this.ProgramFilesLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProgramFilesLabel.Location = new System.Drawing.Point(7, 75);
            this.ProgramFilesLabel.Name = "lblProgramFiles";
            this.ProgramFilesLabel.Size = new System.Drawing.Size(91, 13);
            this.ProgramFilesLabel.TabIndex = 10;
            this.ProgramFilesLabel.Text = "Default Installfolder";
            // 
            // DatabaseFilesLabel
            // 
            this.DatabaseFilesLabel.AutoSize = true;
            this.DatabaseFilesLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DatabaseFilesLabel.Location = new System.Drawing.Point(7, 194);
            this.DatabaseFilesLabel.Name = "lblDatabaseFiles";
            this.DatabaseFilesLabel.Size = new System.Drawing.Size(96, 13);
            this.DatabaseFilesLabel.TabIndex = 12;
            this.DatabaseFilesLabel.Text = "Database location";
            // 
            // ProgramFilesDescriptionLabel
            // 
            this.ProgramFilesDescriptionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProgramFilesDescriptionLabel.Location = new System.Drawing.Point(7, 94);
            this.ProgramFilesDescriptionLabel.Name = "lblProgramFilesDesc";
            this.ProgramFilesDescriptionLabel.Size = new System.Drawing.Size(454, 36);
            this.ProgramFilesDescriptionLabel.TabIndex = 11;
            this.ProgramFilesDescriptionLabel.Text = "Select the folder where you want Galralia to be installed(otherwise the default fold" +
    "er will be used)";
            // 
            // DatabaseFilesDescriptionLabel
            // 
            this.DatabaseFilesDescriptionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DatabaseFilesDescriptionLabel.Location = new System.Drawing.Point(7, 212);
            this.DatabaseFilesDescriptionLabel.Name = "lblDatabaseFilesDesc";
            this.DatabaseFilesDescriptionLabel.Size = new System.Drawing.Size(454, 44);
            this.DatabaseFilesDescriptionLabel.TabIndex = 13;
            this.DatabaseFilesDescriptionLabel.Text = resources.GetString("lblDatabaseFilesDesc.Text");
            // 
            // DatabaseFilesTextBox
            // 
            this.DatabaseFilesTextBox.Location = new System.Drawing.Point(7, 259);
            this.DatabaseFilesTextBox.Name = "txtDataBaseFiles";
            this.DatabaseFilesTextBox.Size = new System.Drawing.Size(440, 20);
            this.DatabaseFilesTextBox.TabIndex = 4;
            this.DatabaseFilesTextBox.Leave += new System.EventHandler(this.txtDataBaseFiles_Leave);
            // 
            // ProgramFilesTextBox
            // 
            this.ProgramFilesTextBox.Location = new System.Drawing.Point(7, 132);
            this.ProgramFilesTextBox.Name = "txtProgramFiles";
            this.ProgramFilesTextBox.Size = new System.Drawing.Size(440, 20);
            this.ProgramFilesTextBox.TabIndex = 0;
            this.ProgramFilesTextBox.Leave += new System.EventHandler(this.txtProgramFiles_Leave);
            // 
            // BrowseProgramFilesButton
            // 
            this.BrowseProgramFilesButton.Location = new System.Drawing.Point(447, 130);
            this.BrowseProgramFilesButton.Name = "btnBrowseProgramFiles";
            this.BrowseProgramFilesButton.Size = new System.Drawing.Size(24, 24);
            this.BrowseProgramFilesButton.TabIndex = 1;
            this.BrowseProgramFilesButton.Text = "...";
            this.BrowseProgramFilesButton.UseVisualStyleBackColor = true;
            this.BrowseProgramFilesButton.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // BrowseDatabaseButton
            // 
            this.BrowseDatabaseButton.Location = new System.Drawing.Point(447, 256);
            this.BrowseDatabaseButton.Name = "btn_BrowseDatabase";
            this.BrowseDatabaseButton.Size = new System.Drawing.Size(24, 24);
            this.BrowseDatabaseButton.TabIndex = 5;
            this.BrowseDatabaseButton.Text = "...";
            this.BrowseDatabaseButton.UseVisualStyleBackColor = true;
            this.BrowseDatabaseButton.Click += new System.EventHandler(this.btn_BrowseDatabase_Click);
            // 
            // ProgramFilesDefaultPathButton
            // 
            this.ProgramFilesDefaultPathButton.Location = new System.Drawing.Point(7, 158);
            this.ProgramFilesDefaultPathButton.Name = "btnProgramFilesDefaultPath";
            this.ProgramFilesDefaultPathButton.Size = new System.Drawing.Size(102, 20);
            this.ProgramFilesDefaultPathButton.TabIndex = 3;
            this.ProgramFilesDefaultPathButton.Text = "Standard";
            this.ProgramFilesDefaultPathButton.UseVisualStyleBackColor = true;
            this.ProgramFilesDefaultPathButton.Click += new System.EventHandler(this.btnProgramFilesDefaultPath_Click);
            // 
            // DatabaseFilesDefaultPathButton
            // 
            this.DatabaseFilesDefaultPathButton.Location = new System.Drawing.Point(7, 285);
            this.DatabaseFilesDefaultPathButton.Name = "btnDatabaseFilesDefaultPath";
            this.DatabaseFilesDefaultPathButton.Size = new System.Drawing.Size(102, 20);
            this.DatabaseFilesDefaultPathButton.TabIndex = 7;
            this.DatabaseFilesDefaultPathButton.Text = "Standard";
            this.DatabaseFilesDefaultPathButton.UseVisualStyleBackColor = true;
            this.DatabaseFilesDefaultPathButton.Click += new System.EventHandler(this.btnDatabaseFilesDefaultPath_Click);
            // 
            // DefaultInstallDirLabel
            // 
            this.DefaultInstallDirLabel.AutoSize = true;
            this.DefaultInstallDirLabel.Enabled = false;
            this.DefaultInstallDirLabel.Location = new System.Drawing.Point(115, 162);
            this.DefaultInstallDirLabel.Name = "lblDeafultInstalldir";
            this.DefaultInstallDirLabel.Size = new System.Drawing.Size(35, 13);
            this.DefaultInstallDirLabel.TabIndex = 23;
            this.DefaultInstallDirLabel.Text = "default";
            // 
            // DefaultDatabaseLocationLabel
            // 
            this.DefaultDatabaseLocationLabel.AutoSize = true;
            this.DefaultDatabaseLocationLabel.Enabled = false;
            this.DefaultDatabaseLocationLabel.Location = new System.Drawing.Point(115, 289);
            this.DefaultDatabaseLocationLabel.Name = "lblDefaultDatabaseLocation";
            this.DefaultDatabaseLocationLabel.Size = new System.Drawing.Size(35, 13);
            this.DefaultDatabaseLocationLabel.TabIndex = 24;
            this.DefaultDatabaseLocationLabel.Text = "default";
            // 
            // DatabaseDirQuestionButton
            // 
            this.DatabaseDirQuestionButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDataBaseDirQuestion.BackgroundImage")));
            this.DatabaseDirQuestionButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DatabaseDirQuestionButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DatabaseDirQuestionButton.FlatAppearance.BorderSize = 0;
            this.DatabaseDirQuestionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DatabaseDirQuestionButton.Location = new System.Drawing.Point(472, 256);
            this.DatabaseDirQuestionButton.Name = "btnDataBaseDirQuestion";
            this.DatabaseDirQuestionButton.Size = new System.Drawing.Size(24, 24);
            this.DatabaseDirQuestionButton.TabIndex = 6;
            this.DatabaseDirQuestionButton.Text = "...";
            this.DatabaseDirQuestionButton.UseVisualStyleBackColor = true;
            this.DatabaseDirQuestionButton.Click += new System.EventHandler(this.btnDataBaseDirQuestion_Click);
            this.DatabaseDirQuestionButton.Leave += new System.EventHandler(this.btnDataBaseDirQuestion_Leave);
            this.DatabaseDirQuestionButton.Enter += new System.EventHandler(this.btnDataBaseDirQuestion_Enter);
            // 
            // InstallDirQuestionButton
            // 
            this.InstallDirQuestionButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInstallDirQuestion.BackgroundImage")));
            this.InstallDirQuestionButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.InstallDirQuestionButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.InstallDirQuestionButton.FlatAppearance.BorderSize = 0;
            this.InstallDirQuestionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InstallDirQuestionButton.Location = new System.Drawing.Point(472, 131);
            this.InstallDirQuestionButton.Margin = new System.Windows.Forms.Padding(0);
            this.InstallDirQuestionButton.Name = "btnInstallDirQuestion";
            this.InstallDirQuestionButton.Size = new System.Drawing.Size(22, 22);
            this.InstallDirQuestionButton.TabIndex = 2;
            this.InstallDirQuestionButton.Text = "...";
            this.InstallDirQuestionButton.UseVisualStyleBackColor = true;
            this.InstallDirQuestionButton.Click += new System.EventHandler(this.btnInstallDirQuestion_Click);
            this.InstallDirQuestionButton.Leave += new System.EventHandler(this.btnInstallDirQuestion_Leave);
            this.InstallDirQuestionButton.Enter += new System.EventHandler(this.btnInstallDirQuestion_Enter);
            // 
            // PageCustomDataLocationAndInstallDir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.InstallDirQuestionButton);
            this.Controls.Add(this.DatabaseDirQuestionButton);
            this.Controls.Add(this.DefaultDatabaseLocationLabel);
            this.Controls.Add(this.DefaultInstallDirLabel);
            this.Controls.Add(this.DatabaseFilesDefaultPathButton);
            this.Controls.Add(this.ProgramFilesDefaultPathButton);
            this.Controls.Add(this.BrowseDatabaseButton);
            this.Controls.Add(this.BrowseProgramFilesButton);
            this.Controls.Add(this.ProgramFilesTextBox);
            this.Controls.Add(this.DatabaseFilesTextBox);
            this.Controls.Add(this.DatabaseFilesDescriptionLabel);
            this.Controls.Add(this.ProgramFilesDescriptionLabel);
            this.Controls.Add(this.DatabaseFilesLabel);
            this.Controls.Add(this.ProgramFilesLabel);
            this.InstallPageType = enuInstallPageType.Dlg_pageCustomDataLocationAndInstallDir;
            this.Name = "PageCustomDataLocationAndInstallDir";
            this.ButtonClickEvent += new ButtonClickDelegate(this.PageCustomDataLocationAndInstallDir_ButtonClickEvent);
            this.Controls.SetChildIndex(this.ProgramFilesLabel, 0);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            this.Controls.SetChildIndex(this.DatabaseFilesLabel, 0);
            this.Controls.SetChildIndex(this.ProgramFilesDescriptionLabel, 0);
            this.Controls.SetChildIndex(this.DatabaseFilesDescriptionLabel, 0);
            this.Controls.SetChildIndex(this.DatabaseFilesTextBox, 0);
            this.Controls.SetChildIndex(this.ProgramFilesTextBox, 0);
            this.Controls.SetChildIndex(this.BrowseProgramFilesButton, 0);
            this.Controls.SetChildIndex(this.BrowseDatabaseButton, 0);
            this.Controls.SetChildIndex(this.ProgramFilesDefaultPathButton, 0);
            this.Controls.SetChildIndex(this.DatabaseFilesDefaultPathButton, 0);
            this.Controls.SetChildIndex(this.DefaultInstallDirLabel, 0);
            this.Controls.SetChildIndex(this.DefaultDatabaseLocationLabel, 0);
            this.Controls.SetChildIndex(this.DatabaseDirQuestionButton, 0);
            this.Controls.SetChildIndex(this.InstallDirQuestionButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion       

        [DiagnosticInfo("lblProgramFiles")]
        internal System.Windows.Forms.Label ProgramFilesLabel;
        [DiagnosticInfo("lblDatabaseFiles")]
        internal System.Windows.Forms.Label DatabaseFilesLabel;
        [DiagnosticInfo("lblProgramFilesDesc")]
        internal System.Windows.Forms.Label ProgramFilesDescriptionLabel;
        [DiagnosticInfo("lblDatabaseFilesDesc")]
        internal System.Windows.Forms.Label DatabaseFilesDescriptionLabel;
        [DiagnosticInfo("txtDataBaseFiles")]
        internal System.Windows.Forms.TextBox DatabaseFilesTextBox;
        [DiagnosticInfo("txtProgramFiles")]
        internal System.Windows.Forms.TextBox ProgramFilesTextBox;
        [DiagnosticInfo("btnBrowseProgramFiles")]
        internal System.Windows.Forms.Button BrowseProgramFilesButton;
        [DiagnosticInfo("btnBrowseDatabase")]
        internal System.Windows.Forms.Button BrowseDatabaseButton;
        [DiagnosticInfo("btnProgramFilesDefaultPath")]
        internal System.Windows.Forms.Button ProgramFilesDefaultPathButton;
        [DiagnosticInfo("btnDatabaseFilesDefaultPath")]
        internal System.Windows.Forms.Button DatabaseFilesDefaultPathButton;
        [DiagnosticInfo("lblDeafultInstalldir")]
        internal System.Windows.Forms.Label DefaultInstallDirLabel;
        [DiagnosticInfo("lblDefaultDatabaseLocation")]
        internal System.Windows.Forms.Label DefaultDatabaseLocationLabel;
        [DiagnosticInfo("btnDataBaseDirQuestion")]
        internal System.Windows.Forms.Button DatabaseDirQuestionButton;
        [DiagnosticInfo("btnInstallDirQuestion")]
        internal System.Windows.Forms.Button InstallDirQuestionButton;
    }
}
