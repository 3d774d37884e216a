using System;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;
using IxriLin;
using IxriLin.Enumerators;
using System.ComponentModel;

namespace IxriLin.GUI.Dialogs
{
    partial class pageOsOrServicePackFailedToMeetRequirements
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private IContainer components = null;


        [DiagnosticInfo("rtfpageOsOrServicaPackFailedToMeetRequirementsHeader")]
        internal Label RequirementsHeaderLabel;
        [DiagnosticInfo("cmdoInstallationNERDInformation")]
        internal Button NerdInformationButton;
        [DiagnosticInfo("rtfpageOsOrServicaPackFailedToMeetRequirementsBody")]
        internal RichTextBox RequirementsBodyTextBox;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pageOsOrServicePackFailedToMeetRequirements));
            this.RequirementsBodyTextBox = new System.Windows.Forms.RichTextBox();
            this.RequirementsHeaderLabel = new System.Windows.Forms.Label();
            this.NerdInformationButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // RequirementsBodyTextBox
            // 
            this.RequirementsBodyTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.RequirementsBodyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RequirementsBodyTextBox.Location = new System.Drawing.Point(146, 109);
            this.RequirementsBodyTextBox.Name = "rtfpageOsOrServicaPackFailedToMeetRequirementsBody";
            this.RequirementsBodyTextBox.ReadOnly = true;
            this.RequirementsBodyTextBox.Size = new System.Drawing.Size(330, 169);
            this.RequirementsBodyTextBox.TabIndex = 0;
            this.RequirementsBodyTextBox.TabStop = false;
            this.RequirementsBodyTextBox.Text = resources.GetString("pageOsOrServicePackFailedToMeetRequirements_rtfBody_text");
            // 
            // RequirementsHeaderLabel
            // 
            this.RequirementsHeaderLabel.BackColor = System.Drawing.SystemColors.Window;
            this.RequirementsHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RequirementsHeaderLabel.Location = new System.Drawing.Point(146, 18);
            this.RequirementsHeaderLabel.Name = "rtfpageOsOrServicaPackFailedToMeetRequirementsHeader";
            this.RequirementsHeaderLabel.Size = new System.Drawing.Size(340, 74);
            this.RequirementsHeaderLabel.TabIndex = 1;
            this.RequirementsHeaderLabel.Text = "rtfpageOsOrServicaPackFailedToMeetRequirementsHeader.Text";
            // 
            // NerdInformationButton
            // 
            this.NerdInformationButton.Location = new System.Drawing.Point(146, 284);
            this.NerdInformationButton.Name = "cmdoInstallationNERDInformation";
            this.NerdInformationButton.Size = new System.Drawing.Size(25, 19);
            this.NerdInformationButton.TabIndex = 6;
            this.NerdInformationButton.Text = "NERD";
            this.NerdInformationButton.UseVisualStyleBackColor = true;
            this.NerdInformationButton.Visible = false;
            this.NerdInformationButton.Click += new System.EventHandler(this.cmdoInstallationNERDInformation_Click);
            // 
            // pageOsOrServicePackFailedToMeetRequirements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.NerdInformationButton);
            this.Controls.Add(this.RequirementsBodyTextBox);
            this.Controls.Add(this.RequirementsHeaderLabel);
            this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_pageOsOrServicePackFailedToMeetRequirements;
            this.Name = "pageOsOrServicePackFailedToMeetRequirements";
            this.Load += new System.EventHandler(this.pageOsOrServicePackFailedToMeetRequirements_Load);
            this.ButtonClickEvent += new IxriLin.GUI.Dialogs.ButtonClickDelegate(this.pageOsOrServicePackFailedToMeetRequirements_ButtonClickEvent);
            this.Controls.SetChildIndex(this.RequirementsHeaderLabel, 0);
            this.Controls.SetChildIndex(this.RequirementsBodyTextBox, 0);
            this.Controls.SetChildIndex(this.NerdInformationButton, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
