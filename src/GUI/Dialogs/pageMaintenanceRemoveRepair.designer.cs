using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxriLin.GUI.Dialogs
{
    partial class pageMaintenanceRemoveRepair
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private IContainer components = null;

        [DiagnosticInfo("lblMaintenanceRemoveReapirRepairToPath")]
        internal Label RepairToPathLabel;
        [DiagnosticInfo("lblMaintenanceRemoveReapirBody")]
        internal Label BodyLabel;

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
            this.RepairToPathLabel = new System.Windows.Forms.Label();
            this.BodyLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Text = "pageMaintenanceRemoveRepair_lblHeader_text";
            // 
            // lblHeaderDescription
            // 
            this.lblHeaderDescription.Text = "pageMaintenanceRemoveRepair_lblHeaderDescription_text";
            // 
            // RepairToPathLabel
            // 
            this.RepairToPathLabel.AutoSize = true;
            this.RepairToPathLabel.Location = new System.Drawing.Point(13, 71);
            this.RepairToPathLabel.Name = "lblMaintenanceRemoveReapirRepairToPath";
            this.RepairToPathLabel.Size = new System.Drawing.Size(261, 13);
            this.RepairToPathLabel.TabIndex = 3;
            this.RepairToPathLabel.Text = "pageMaintenanceRemoveRepair_lblReapirToPath_text";
            // 
            // BodyLabel
            // 
            this.BodyLabel.Location = new System.Drawing.Point(13, 97);
            this.BodyLabel.Name = "lblMaintenanceRemoveReapirBody";
            this.BodyLabel.Size = new System.Drawing.Size(460, 145);
            this.BodyLabel.TabIndex = 4;
            this.BodyLabel.Text = "pageMaintenanceRemoveRepair_lblBody_text";
            // 
            // pageMaintenanceRemoveRepair
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.RepairToPathLabel);
            this.Controls.Add(this.BodyLabel);
            this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_pageMaintenanceRemoveRepair;
            this.Name = "pageMaintenanceRemoveRepair";
            this.ButtonClickEvent += new IxriLin.GUI.Dialogs.ButtonClickDelegate(this.pageMaintenanceRemoveRepair_ButtonClickEvent);
            this.Load += new System.EventHandler(this.pageMaintenanceRemoveRepair_Load);
            this.Controls.SetChildIndex(this.BodyLabel, 0);
            this.Controls.SetChildIndex(this.RepairToPathLabel, 0);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
