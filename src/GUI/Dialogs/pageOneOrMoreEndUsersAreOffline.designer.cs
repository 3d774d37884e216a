using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxriLin.GUI.Dialogs
{
    partial class PageOneOrMoreEndUsersAreOffline
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private IContainer components = null;

        [DiagnosticInfo("lblOneOrMoreEndUsersAreOfflineDesc")]
        internal Label OfflineDescriptionLabel;
        [DiagnosticInfo("lblOneOrMoreEndUsersAreOfflineNumber")]
        internal Label OfflineNumberLabel;
        [DiagnosticInfo("lblOneOrMoreEndUsersAreOfflineHeader")]
        internal Label OfflineHeaderLabel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageOneOrMoreEndUsersAreOffline));
            this.OfflineHeaderLabel = new System.Windows.Forms.Label();
            this.OfflineDescriptionLabel = new System.Windows.Forms.Label();
            this.OfflineNumberLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // OfflineHeaderLabel
            // 
            this.OfflineHeaderLabel.AutoSize = true;
            this.OfflineHeaderLabel.BackColor = System.Drawing.SystemColors.Window;
            this.OfflineHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OfflineHeaderLabel.Location = new System.Drawing.Point(150, 18);
            this.OfflineHeaderLabel.Name = "lblOneOrMoreEndUsersAreOfflineHeader";
            this.OfflineHeaderLabel.Size = new System.Drawing.Size(244, 13);
            this.OfflineHeaderLabel.TabIndex = 1;
            this.OfflineHeaderLabel.Text = "PageOneOrMoreEndUsersAreOffline_lblHeader_text";
            // 
            // OfflineDescriptionLabel
            // 
            this.OfflineDescriptionLabel.BackColor = System.Drawing.SystemColors.Window;
            this.OfflineDescriptionLabel.Location = new System.Drawing.Point(150, 49);
            this.OfflineDescriptionLabel.Name = "lblOneOrMoreEndUsersAreOfflineDesc";
            this.OfflineDescriptionLabel.Size = new System.Drawing.Size(335, 137);
            this.OfflineDescriptionLabel.TabIndex = 2;
            this.OfflineDescriptionLabel.Text = resources.GetString("lblOneOrMoreEndUsersAreOfflineDesc.Text");
            // 
            // OfflineNumberLabel
            // 
            this.OfflineNumberLabel.AutoSize = true;
            this.OfflineNumberLabel.BackColor = System.Drawing.SystemColors.Window;
            this.OfflineNumberLabel.Location = new System.Drawing.Point(150, 173);
            this.OfflineNumberLabel.Name = "lblOneOrMoreEndUsersAreOfflineNumber";
            this.OfflineNumberLabel.Size = new System.Drawing.Size(343, 13);
            this.OfflineNumberLabel.TabIndex = 3;
            this.OfflineNumberLabel.Text = "PageOneOrMoreEndUsersAreOffline_lblNumber_text";
            // 
            // PageOneOrMoreEndUsersAreOffline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.OfflineNumberLabel);
            this.Controls.Add(this.OfflineDescriptionLabel);
            this.Controls.Add(this.OfflineHeaderLabel);
            this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_pageOneOrMoreEndUsersAreOffline;
            this.Name = "PageOneOrMoreEndUsersAreOffline";
            this.Size = new System.Drawing.Size(502, 313);
            this.ButtonClickEvent += new IxriLin.GUI.Dialogs.ButtonClickDelegate(this.PageOneOrMoreEndUsersAreOffline_ButtonClickEvent);
            this.Controls.SetChildIndex(this.OfflineHeaderLabel, 0);
            this.Controls.SetChildIndex(this.OfflineDescriptionLabel, 0);
            this.Controls.SetChildIndex(this.OfflineNumberLabel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
