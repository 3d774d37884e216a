using System;
using System.Windows.Forms;

namespace IxriLin.GUI.Dialogs
{
partial class pageSetupCompleteFinishClientSettings : BaseWizardPageData
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    [DiagnosticInfo("InitializeComponent")]
    private void InitializeComponent()
    {
        this.SettingsTextBox = new System.Windows.Forms.RichTextBox();
        this.WrapUpLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
        this.SuspendLayout();
        // 
        // lblHeader
        // 
        this.lblHeader.Location = new System.Drawing.Point(15, 5);
        // 
        // lblHeaderDescription
        // 
        this.lblHeaderDescription.Location = new System.Drawing.Point(20, 23);
        // 
        // SettingsTextBox
        // 
        this.SettingsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.SettingsTextBox.Location = new System.Drawing.Point(23, 79);
        this.SettingsTextBox.Name = "rtfWrapupInfo";
        this.SettingsTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
        this.SettingsTextBox.Size = new System.Drawing.Size(467, 199);
        this.SettingsTextBox.TabIndex = 5;
        this.SettingsTextBox.TabStop = false;
        this.SettingsTextBox.Text = "";
        // 
        // WrapUpLabel
        // 
        this.WrapUpLabel.AutoSize = true;
        this.WrapUpLabel.Location = new System.Drawing.Point(20, 63);
        this.WrapUpLabel.Name = "lblWrapUp";
        this.WrapUpLabel.Size = new System.Drawing.Size(35, 13);
        this.WrapUpLabel.TabIndex = 6;
        this.WrapUpLabel.Text = "label4";
        // 
        // pageSetupCompleteFinishClientSettings
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.Controls.Add(this.WrapUpLabel);
        this.Controls.Add(this.SettingsTextBox);
        this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_pageSetupCompleteFinishClientSettings;
        this.Name = "pageSetupCompleteFinishClientSettings";
        this.Size = new System.Drawing.Size(503, 281);
        this.Load += new System.EventHandler(this.pageSetupCompleteFinishClientSettings_Load);
        this.ButtonClickEvent += new ButtonClickDelegate(this.pageSetupCompleteFinishClientSettings_ButtonClickEvent);
        this.Controls.SetChildIndex(this.SettingsTextBox, 0);
        this.Controls.SetChildIndex(this.WrapUpLabel, 0);
        this.Controls.SetChildIndex(this.pictureHeader, 0);
        this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
        this.Controls.SetChildIndex(this.lblHeader, 0);
        ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
        
    #endregion
    [DiagnosticInfo("rtfWrapupInfo")]
internal RichTextBox SettingsTextBox;
    [DiagnosticInfo("lblWrapUp")]
internal Label WrapUpLabel;
}
}
