using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxriLin.GUI.Dialogs
{
    partial class pageMaintenanceType
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private IContainer components = null;

        [DiagnosticInfo("rdbRepair")]
        internal RadioButton RepairRadioButton;
        [DiagnosticInfo("rdbUninstall")]
        internal RadioButton UninstallRadioButton;
        [DiagnosticInfo("picRepair")]
        internal PictureBox RepairPictureBox;
        [DiagnosticInfo("picRemove")]
        internal PictureBox RemovePictureBox;
        [DiagnosticInfo("lblRepairText")]
        internal Label RepairTextLabel;
        [DiagnosticInfo("lblRemoveText")]
        internal Label RemoveTextLabel;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [DiagnosticInfo("InitializeComponent")]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pageMaintenanceType));
            this.RepairRadioButton = new System.Windows.Forms.RadioButton();
            this.UninstallRadioButton = new System.Windows.Forms.RadioButton();
            this.RepairPictureBox = new System.Windows.Forms.PictureBox();
            this.RemovePictureBox = new System.Windows.Forms.PictureBox();
            this.RepairTextLabel = new System.Windows.Forms.Label();
            this.RemoveTextLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepairPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemovePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Text = "pageMaintenanceType_lblHeader_text";
            // 
            // lblHeaderDescription
            // 
            this.lblHeaderDescription.Text = "pageMaintenanceType_lblHeaderDescription_text";
            // 
            // RepairRadioButton
            // 
            this.RepairRadioButton.AutoSize = true;
            this.RepairRadioButton.Location = new System.Drawing.Point(15, 71);
            this.RepairRadioButton.Name = "rdbRepair";
            this.RepairRadioButton.Size = new System.Drawing.Size(86, 17);
            this.RepairRadioButton.TabIndex = 3;
            this.RepairRadioButton.TabStop = true;
            this.RepairRadioButton.Text = "Repair text  ";
            this.RepairRadioButton.UseVisualStyleBackColor = true;
            // 
            // UninstallRadioButton
            // 
            this.UninstallRadioButton.AutoSize = true;
            this.UninstallRadioButton.Location = new System.Drawing.Point(15, 155);
            this.UninstallRadioButton.Name = "rdbUninstall";
            this.UninstallRadioButton.Size = new System.Drawing.Size(84, 17);
            this.UninstallRadioButton.TabIndex = 4;
            this.UninstallRadioButton.TabStop = true;
            this.UninstallRadioButton.Text = "Uninstall text";
            this.UninstallRadioButton.UseVisualStyleBackColor = true;
            // 
            // RepairPictureBox
            // 
            this.RepairPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("picRepair.Image")));
            this.RepairPictureBox.Location = new System.Drawing.Point(32, 95);
            this.RepairPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.RepairPictureBox.Name = "picRepair";
            this.RepairPictureBox.Size = new System.Drawing.Size(36, 33);
            this.RepairPictureBox.TabIndex = 5;
            this.RepairPictureBox.TabStop = false;
            // 
            // RemovePictureBox
            // 
            this.RemovePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("picRemove.Image")));
            this.RemovePictureBox.Location = new System.Drawing.Point(32, 176);
            this.RemovePictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.RemovePictureBox.Name = "picRemove";
            this.RemovePictureBox.Size = new System.Drawing.Size(36, 33);
            this.RemovePictureBox.TabIndex = 6;
            this.RemovePictureBox.TabStop = false;
            // 
            // RepairTextLabel
            // 
            this.RepairTextLabel.Location = new System.Drawing.Point(85, 96);
            this.RepairTextLabel.Name = "lblRepairText";
            this.RepairTextLabel.Size = new System.Drawing.Size(400, 48);
            this.RepairTextLabel.TabIndex = 7;
            this.RepairTextLabel.Text = "pageMaintenanceType_lblRepairText_text";
            // 
            // RemoveTextLabel
            // 
            this.RemoveTextLabel.Location = new System.Drawing.Point(87, 179);
            this.RemoveTextLabel.Name = "lblRemoveText";
            this.RemoveTextLabel.Size = new System.Drawing.Size(398, 68);
            this.RemoveTextLabel.TabIndex = 8;
            this.RemoveTextLabel.Text = "pageMaintenanceType_lblRemoveText_text";
            // 
            // pageMaintenanceType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.RemoveTextLabel);
            this.Controls.Add(this.RepairTextLabel);
            this.Controls.Add(this.RemovePictureBox);
            this.Controls.Add(this.RepairPictureBox);
            this.Controls.Add(this.UninstallRadioButton);
            this.Controls.Add(this.RepairRadioButton);
            this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_pageMaintenanceType;
            this.Name = "pageMaintenanceType";
            this.Load += new System.EventHandler(this.pageMaintenanceType_Load);
            this.ButtonClickEvent += new IxriLin.GUI.Dialogs.ButtonClickDelegate(this.pageMaintenanceType_ButtonClickEvent);
            this.Controls.SetChildIndex(this.RepairRadioButton, 0);
            this.Controls.SetChildIndex(this.UninstallRadioButton, 0);
            this.Controls.SetChildIndex(this.RepairPictureBox, 0);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            this.Controls.SetChildIndex(this.RemovePictureBox, 0);
            this.Controls.SetChildIndex(this.RepairTextLabel, 0);
            this.Controls.SetChildIndex(this.RemoveTextLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepairPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemovePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
