using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxriLin.GUI.Dialogs
{
    partial class pageMaintenanceWelcome
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private IContainer components = null;

        [DiagnosticInfo("rtfMaintenanceWelcomeBody")]
        internal RichTextBox WelcomeBodyTextBox;
        [DiagnosticInfo("lblMaintenanceWelcomeHeader")]
        internal Label WelcomeHeaderLabel;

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
            this.WelcomeBodyTextBox = new System.Windows.Forms.RichTextBox();
            this.WelcomeHeaderLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // WelcomeBodyTextBox
            // 
            this.WelcomeBodyTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.WelcomeBodyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WelcomeBodyTextBox.Location = new System.Drawing.Point(140, 60);
            this.WelcomeBodyTextBox.Name = "rtfMaintenanceWelcomeBody";
            this.WelcomeBodyTextBox.ReadOnly = true;
            this.WelcomeBodyTextBox.Size = new System.Drawing.Size(330, 233);
            this.WelcomeBodyTextBox.TabIndex = 5;
            this.WelcomeBodyTextBox.TabStop = false;
            this.WelcomeBodyTextBox.Text = "pageMaintenanceWelcome_verticalProgressBar_text";
            // 
            // WelcomeHeaderLabel
            // 
            this.WelcomeHeaderLabel.BackColor = System.Drawing.SystemColors.Window;
            this.WelcomeHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WelcomeHeaderLabel.Location = new System.Drawing.Point(140, 15);
            this.WelcomeHeaderLabel.Name = "lblMaintenanceWelcomeHeader";
            this.WelcomeHeaderLabel.Size = new System.Drawing.Size(340, 44);
            this.WelcomeHeaderLabel.TabIndex = 4;
            this.WelcomeHeaderLabel.Text = "pageMaintenanceWelcome_lblHeader_text";
            // 
            // pageMaintenanceWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.WelcomeBodyTextBox);
            this.Controls.Add(this.WelcomeHeaderLabel);
            this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_pageMaintenanceWelcome;
            this.Name = "pageMaintenanceWelcome";
            this.ButtonClickEvent += new IxriLin.GUI.Dialogs.ButtonClickDelegate(this.pageMaintenanceWelcome_ButtonClickEvent);
            this.Controls.SetChildIndex(this.WelcomeHeaderLabel, 0);
            this.Controls.SetChildIndex(this.WelcomeBodyTextBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
