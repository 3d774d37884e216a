using IxriLin;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
    partial class PageSQLServerInstanceUpgrade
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

        private void InitializeComponent()
        {
            this.UpgradeTextLabel = new System.Windows.Forms.Label();
            this.UpgradeNoteLabel = new System.Windows.Forms.Label();
            this.UpgradeYesCheckBox = new System.Windows.Forms.CheckBox();
            this.BackupCheckBox = new System.Windows.Forms.CheckBox();
            this.BackupNoteLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Text = StringDecryptor.GetString(871);
            // 
            // lblHeaderDescription
            // 
            this.lblHeaderDescription.Visible = false;
            // 
            // UpgradeTextLabel
            // 
            this.UpgradeTextLabel.Location = new System.Drawing.Point(17, 64);
            this.UpgradeTextLabel.Name = StringDecryptor.GetString(872);
            this.UpgradeTextLabel.Size = new System.Drawing.Size(473, 51);
            this.UpgradeTextLabel.TabIndex = 3;
            this.UpgradeTextLabel.Text = StringDecryptor.GetString(873);
            // 
            // UpgradeNoteLabel
            // 
            this.UpgradeNoteLabel.Location = new System.Drawing.Point(17, 120);
            this.UpgradeNoteLabel.Name = StringDecryptor.GetString(874);
            this.UpgradeNoteLabel.Size = new System.Drawing.Size(473, 62);
            this.UpgradeNoteLabel.TabIndex = 4;
            this.UpgradeNoteLabel.Text = StringDecryptor.GetString(875);
            // 
            // UpgradeYesCheckBox
            // 
            this.UpgradeYesCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.UpgradeYesCheckBox.Font = new System.Drawing.Font(StringDecryptor.GetString(34), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpgradeYesCheckBox.Location = new System.Drawing.Point(20, 188);
            this.UpgradeYesCheckBox.Name = StringDecryptor.GetString(876);
            this.UpgradeYesCheckBox.Size = new System.Drawing.Size(470, 31);
            this.UpgradeYesCheckBox.TabIndex = 5;
            this.UpgradeYesCheckBox.Text = StringDecryptor.GetString(877);
            this.UpgradeYesCheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.UpgradeYesCheckBox.UseVisualStyleBackColor = true;
            this.UpgradeYesCheckBox.CheckedChanged += new System.EventHandler(this.chkSQL_Upgrade_Yes_CheckedChanged);
            // 
            // BackupCheckBox
            // 
            this.BackupCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.BackupCheckBox.Font = new System.Drawing.Font(StringDecryptor.GetString(34), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackupCheckBox.Location = new System.Drawing.Point(20, 225);
            this.BackupCheckBox.Name = StringDecryptor.GetString(878);
            this.BackupCheckBox.Size = new System.Drawing.Size(470, 31);
            this.BackupCheckBox.TabIndex = 6;
            this.BackupCheckBox.Text = StringDecryptor.GetString(879);
            this.BackupCheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.BackupCheckBox.UseVisualStyleBackColor = true;
            this.BackupCheckBox.CheckedChanged += new System.EventHandler(this.chkSQL_Upgrade_Backup_CheckedChanged);
            // 
            // BackupNoteLabel
            // 
            this.BackupNoteLabel.Location = new System.Drawing.Point(36, 254);
            this.BackupNoteLabel.Name = StringDecryptor.GetString(880);
            this.BackupNoteLabel.Size = new System.Drawing.Size(452, 57);
            this.BackupNoteLabel.TabIndex = 7;
            this.BackupNoteLabel.Text = StringDecryptor.GetString(875);
            // 
            // PageSQLServerInstanceUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.BackupNoteLabel);
            this.Controls.Add(this.BackupCheckBox);
            this.Controls.Add(this.UpgradeTextLabel);
            this.Controls.Add(this.UpgradeYesCheckBox);
            this.Controls.Add(this.UpgradeNoteLabel);
            this.InstallPageType = enuInstallPageType.Dlg_PageSQLServerInstanceUpgrade;
            this.Name = StringDecryptor.GetString(860);
            this.ButtonClickEvent += new ButtonClickDelegate(this.PageSQLServerInstanceUpgrade_ButtonClickEvent);
            this.Load += new System.EventHandler(this.PageSQLServerInstanceUpgrade_Load);
            this.Controls.SetChildIndex(this.UpgradeNoteLabel, 0);
            this.Controls.SetChildIndex(this.UpgradeYesCheckBox, 0);
            this.Controls.SetChildIndex(this.UpgradeTextLabel, 0);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            this.Controls.SetChildIndex(this.BackupCheckBox, 0);
            this.Controls.SetChildIndex(this.BackupNoteLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label UpgradeTextLabel;
        internal System.Windows.Forms.Label UpgradeNoteLabel;
        internal System.Windows.Forms.CheckBox UpgradeYesCheckBox;
        internal System.Windows.Forms.CheckBox BackupCheckBox;
        internal System.Windows.Forms.Label BackupNoteLabel;
    }
}
