using IxriLin;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
    partial class pageSetupInitialization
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
            this.PageHeaderLabel = new System.Windows.Forms.Label();
            this.BodyHeaderLabel = new System.Windows.Forms.Label();
            this.BodyLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // PageHeaderLabel
            // 
            this.PageHeaderLabel.BackColor = System.Drawing.SystemColors.Window;
            this.PageHeaderLabel.Font = new System.Drawing.Font(StringDecryptor.GetString(34), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PageHeaderLabel.Location = new System.Drawing.Point(148, 13);
            this.PageHeaderLabel.Name = StringDecryptor.GetString(209);
            this.PageHeaderLabel.Size = new System.Drawing.Size(340, 44);
            this.PageHeaderLabel.TabIndex = 2;
            this.PageHeaderLabel.Text = StringDecryptor.GetString(202);
            // 
            // BodyHeaderLabel
            // 
            this.BodyHeaderLabel.BackColor = System.Drawing.SystemColors.Window;
            this.BodyHeaderLabel.Font = new System.Drawing.Font(StringDecryptor.GetString(34), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BodyHeaderLabel.Location = new System.Drawing.Point(148, 69);
            this.BodyHeaderLabel.Name = StringDecryptor.GetString(832);
            this.BodyHeaderLabel.Size = new System.Drawing.Size(340, 105);
            this.BodyHeaderLabel.TabIndex = 3;
            this.BodyHeaderLabel.Text = StringDecryptor.GetString(833);
            // 
            // BodyLabel
            // 
            this.BodyLabel.BackColor = System.Drawing.SystemColors.Window;
            this.BodyLabel.Font = new System.Drawing.Font(StringDecryptor.GetString(34), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BodyLabel.Location = new System.Drawing.Point(148, 174);
            this.BodyLabel.Name = StringDecryptor.GetString(834);
            this.BodyLabel.Size = new System.Drawing.Size(340, 44);
            this.BodyLabel.TabIndex = 4;
            this.BodyLabel.Text = StringDecryptor.GetString(835);
            // 
            // pageSetupInitialization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.BodyLabel);
            this.Controls.Add(this.BodyHeaderLabel);
            this.Controls.Add(this.PageHeaderLabel);
            this.InstallPageType = enuInstallPageType.Dlg_pageSetupInitialization;
            this.Name = StringDecryptor.GetString(829);
            this.Load += new System.EventHandler(this.pageSetupInitialization_Load);
            this.ButtonClickEvent += new ButtonClickDelegate(this.pageSetupInitialization_ButtonClickEvent);
            this.Controls.SetChildIndex(this.PageHeaderLabel, 0);
            this.Controls.SetChildIndex(this.BodyHeaderLabel, 0);
            this.Controls.SetChildIndex(this.BodyLabel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label BodyHeaderLabel;
        internal System.Windows.Forms.Label BodyLabel;
        internal System.Windows.Forms.Label PageHeaderLabel;
    }
}
