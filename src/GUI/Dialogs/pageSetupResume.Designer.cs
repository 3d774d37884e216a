using IxriLin;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
    partial class pageSetupResume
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
            this.WelcomeBodyText = new System.Windows.Forms.RichTextBox();
            this.WelcomeHeaderLabel = new System.Windows.Forms.Label();
            this.FooterText = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // WelcomeBodyText
            // 
            this.WelcomeBodyText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WelcomeBodyText.Location = new System.Drawing.Point(150, 53);
            this.WelcomeBodyText.Name = StringDecryptor.GetString(979);
            this.WelcomeBodyText.Size = new System.Drawing.Size(337, 92);
            this.WelcomeBodyText.TabIndex = 5;
            this.WelcomeBodyText.Text = StringDecryptor.GetString(980);
            // 
            // WelcomeHeaderLabel
            // 
            this.WelcomeHeaderLabel.BackColor = System.Drawing.SystemColors.Window;
            this.WelcomeHeaderLabel.Font = new System.Drawing.Font(StringDecryptor.GetString(34), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WelcomeHeaderLabel.Location = new System.Drawing.Point(147, 15);
            this.WelcomeHeaderLabel.Name = StringDecryptor.GetString(201);
            this.WelcomeHeaderLabel.Size = new System.Drawing.Size(340, 44);
            this.WelcomeHeaderLabel.TabIndex = 4;
            this.WelcomeHeaderLabel.Text = StringDecryptor.GetString(344);
            // 
            // FooterText
            // 
            this.FooterText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FooterText.Font = new System.Drawing.Font(StringDecryptor.GetString(34), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FooterText.Location = new System.Drawing.Point(150, 174);
            this.FooterText.Name = StringDecryptor.GetString(981);
            this.FooterText.Size = new System.Drawing.Size(337, 96);
            this.FooterText.TabIndex = 6;
            this.FooterText.Text = StringDecryptor.GetString(982);
            // 
            // pageSetupResume
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.FooterText);
            this.Controls.Add(this.WelcomeBodyText);
            this.Controls.Add(this.WelcomeHeaderLabel);
            this.InstallPageType = enuInstallPageType.Dlg_pageSetupResume;
            this.Name = StringDecryptor.GetString(975);
            this.ButtonClickEvent += new ButtonClickDelegate(this.pageSetupResume_ButtonClickEvent);
            this.Controls.SetChildIndex(this.WelcomeHeaderLabel, 0);
            this.Controls.SetChildIndex(this.WelcomeBodyText, 0);
            this.Controls.SetChildIndex(this.FooterText, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.RichTextBox WelcomeBodyText;
        internal System.Windows.Forms.Label WelcomeHeaderLabel;
        internal System.Windows.Forms.RichTextBox FooterText;
    }
}
