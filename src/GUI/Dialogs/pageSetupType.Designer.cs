using IxriLin;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
    partial class pageSetupType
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
            this.StandardRadioButton = new System.Windows.Forms.RadioButton();
            this.CustomRadioButton = new System.Windows.Forms.RadioButton();
            this.ChooseSetupTypeLabel = new System.Windows.Forms.Label();
            this.StandardDescriptionLabel = new System.Windows.Forms.Label();
            this.CustomDescriptionLabel = new System.Windows.Forms.Label();
            this.ClickNextLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Text = StringDecryptor.GetString(846);
            // 
            // lblHeaderDescription
            // 
            this.lblHeaderDescription.Text = StringDecryptor.GetString(847);
            // 
            // StandardRadioButton
            // 
            this.StandardRadioButton.AutoSize = true;
            this.StandardRadioButton.Font = new System.Drawing.Font(StringDecryptor.GetString(34), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardRadioButton.Location = new System.Drawing.Point(23, 108);
            this.StandardRadioButton.Name = StringDecryptor.GetString(848);
            this.StandardRadioButton.Size = new System.Drawing.Size(203, 17);
            this.StandardRadioButton.TabIndex = 5;
            this.StandardRadioButton.TabStop = true;
            this.StandardRadioButton.Text = StringDecryptor.GetString(849);
            this.StandardRadioButton.UseVisualStyleBackColor = true;
            this.StandardRadioButton.CheckedChanged += new System.EventHandler(this.radioButtonStandard_CheckedChanged);
            // 
            // CustomRadioButton
            // 
            this.CustomRadioButton.AutoSize = true;
            this.CustomRadioButton.Font = new System.Drawing.Font(StringDecryptor.GetString(34), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomRadioButton.Location = new System.Drawing.Point(23, 168);
            this.CustomRadioButton.Name = StringDecryptor.GetString(850);
            this.CustomRadioButton.Size = new System.Drawing.Size(85, 17);
            this.CustomRadioButton.TabIndex = 6;
            this.CustomRadioButton.TabStop = true;
            this.CustomRadioButton.Text = StringDecryptor.GetString(851);
            this.CustomRadioButton.UseVisualStyleBackColor = true;
            this.CustomRadioButton.CheckedChanged += new System.EventHandler(this.radioButtonCustom_CheckedChanged);
            // 
            // ChooseSetupTypeLabel
            // 
            this.ChooseSetupTypeLabel.AutoSize = true;
            this.ChooseSetupTypeLabel.Location = new System.Drawing.Point(23, 73);
            this.ChooseSetupTypeLabel.Name = StringDecryptor.GetString(852);
            this.ChooseSetupTypeLabel.Size = new System.Drawing.Size(98, 13);
            this.ChooseSetupTypeLabel.TabIndex = 7;
            this.ChooseSetupTypeLabel.Text = StringDecryptor.GetString(853);
            // 
            // StandardDescriptionLabel
            // 
            this.StandardDescriptionLabel.Location = new System.Drawing.Point(40, 131);
            this.StandardDescriptionLabel.Name = StringDecryptor.GetString(854);
            this.StandardDescriptionLabel.Size = new System.Drawing.Size(446, 41);
            this.StandardDescriptionLabel.TabIndex = 8;
            this.StandardDescriptionLabel.Text = StringDecryptor.GetString(855);
            // 
            // CustomDescriptionLabel
            // 
            this.CustomDescriptionLabel.AutoSize = true;
            this.CustomDescriptionLabel.Location = new System.Drawing.Point(40, 188);
            this.CustomDescriptionLabel.Name = StringDecryptor.GetString(856);
            this.CustomDescriptionLabel.Size = new System.Drawing.Size(309, 13);
            this.CustomDescriptionLabel.TabIndex = 9;
            this.CustomDescriptionLabel.Text = StringDecryptor.GetString(857);
            // 
            // ClickNextLabel
            // 
            this.ClickNextLabel.AutoSize = true;
            this.ClickNextLabel.Location = new System.Drawing.Point(23, 277);
            this.ClickNextLabel.Name = StringDecryptor.GetString(858);
            this.ClickNextLabel.Size = new System.Drawing.Size(143, 13);
            this.ClickNextLabel.TabIndex = 10;
            this.ClickNextLabel.Text = StringDecryptor.GetString(859);
            // 
            // pageSetupType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.ClickNextLabel);
            this.Controls.Add(this.CustomDescriptionLabel);
            this.Controls.Add(this.StandardDescriptionLabel);
            this.Controls.Add(this.ChooseSetupTypeLabel);
            this.Controls.Add(this.StandardRadioButton);
            this.Controls.Add(this.CustomRadioButton);
            this.Name = StringDecryptor.GetString(836);
            this.ButtonClickEvent += new ButtonClickDelegate(this.pageSetupType_ButtonClickEvent);
            this.Load += new System.EventHandler(this.pageSetupType_Load);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            this.Controls.SetChildIndex(this.CustomRadioButton, 0);
            this.Controls.SetChildIndex(this.StandardRadioButton, 0);
            this.Controls.SetChildIndex(this.ChooseSetupTypeLabel, 0);
            this.Controls.SetChildIndex(this.StandardDescriptionLabel, 0);
            this.Controls.SetChildIndex(this.CustomDescriptionLabel, 0);
            this.Controls.SetChildIndex(this.ClickNextLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.RadioButton StandardRadioButton;
        internal System.Windows.Forms.RadioButton CustomRadioButton;
        internal System.Windows.Forms.Label ChooseSetupTypeLabel;
        internal System.Windows.Forms.Label StandardDescriptionLabel;
        internal System.Windows.Forms.Label CustomDescriptionLabel;
        internal System.Windows.Forms.Label ClickNextLabel;
    }
}
