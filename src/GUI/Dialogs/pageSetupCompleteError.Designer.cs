using System.Data;
using System.Windows.Forms;

namespace IxriLin.GUI.Dialogs
{
partial class pageSetupCompleteError : baseWizardPageStartEnd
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pageSetupCompleteError));
        this.ErrorBodyText = new System.Windows.Forms.RichTextBox();
        this.HeaderLabel = new System.Windows.Forms.Label();
        this.HeaderDescriptionLabel = new System.Windows.Forms.Label();
        this.ApplicationFailedLabel = new System.Windows.Forms.Label();
        this.LogFileLink = new System.Windows.Forms.LinkLabel();
        this.ClientInstallCheckBox = new System.Windows.Forms.CheckBox();
        this.SuspendLayout();
        // 
        // ErrorBodyText
        // 
        this.ErrorBodyText.BackColor = System.Drawing.SystemColors.Window;
        this.ErrorBodyText.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.ErrorBodyText.Location = new System.Drawing.Point(146, 110);
        this.ErrorBodyText.Name = "rtfpageSeupcompleteErrorBody";
        this.ErrorBodyText.ReadOnly = true;
        this.ErrorBodyText.Size = new System.Drawing.Size(330, 126);
        this.ErrorBodyText.TabIndex = 2;
        this.ErrorBodyText.TabStop = false;
        this.ErrorBodyText.Text = resources.GetString("rtfpageSeupcompleteErrorBody.Text");
        // 
        // HeaderLabel
        // 
        this.HeaderLabel.BackColor = System.Drawing.SystemColors.Window;
        this.HeaderLabel.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.HeaderLabel.Location = new System.Drawing.Point(143, 11);
        this.HeaderLabel.Name = "lblpageSeupcompleteErrorHeader";
        this.HeaderLabel.Size = new System.Drawing.Size(340, 44);
        this.HeaderLabel.TabIndex = 1;
        this.HeaderLabel.Text = "Installation Failed";
        // 
        // HeaderDescriptionLabel
        // 
        this.HeaderDescriptionLabel.BackColor = System.Drawing.SystemColors.Window;
        this.HeaderDescriptionLabel.Location = new System.Drawing.Point(143, 58);
        this.HeaderDescriptionLabel.Name = "lblSetupCompleteErrorHeaderDesc";
        this.HeaderDescriptionLabel.Size = new System.Drawing.Size(343, 49);
        this.HeaderDescriptionLabel.TabIndex = 0;
        this.HeaderDescriptionLabel.Text = "Application failed to install because of following reason";
        // 
        // ApplicationFailedLabel
        // 
        this.ApplicationFailedLabel.BackColor = System.Drawing.SystemColors.Window;
        this.ApplicationFailedLabel.Location = new System.Drawing.Point(143, 265);
        this.ApplicationFailedLabel.Name = "lblApplicationFailed";
        this.ApplicationFailedLabel.Size = new System.Drawing.Size(354, 20);
        this.ApplicationFailedLabel.TabIndex = 3;
        this.ApplicationFailedLabel.Text = "Application failed to install";
        this.ApplicationFailedLabel.Visible = false;
        // 
        // LogFileLink
        // 
        this.LogFileLink.AutoSize = true;
        this.LogFileLink.BackColor = System.Drawing.SystemColors.Window;
        this.LogFileLink.Location = new System.Drawing.Point(143, 288);
        this.LogFileLink.Name = "lnklabelLogfile";
        this.LogFileLink.Size = new System.Drawing.Size(69, 13);
        this.LogFileLink.TabIndex = 4;
        this.LogFileLink.TabStop = true;
        this.LogFileLink.Text = "... logfile ...";
        this.LogFileLink.Visible = false;
        this.LogFileLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklabelLogfile_LinkClicked);
        // 
        // ClientInstallCheckBox
        // 
        this.ClientInstallCheckBox.AutoSize = true;
        this.ClientInstallCheckBox.BackColor = System.Drawing.SystemColors.Window;
        this.ClientInstallCheckBox.Location = new System.Drawing.Point(146, 236);
        this.ClientInstallCheckBox.Name = "chkClientInstallation";
        this.ClientInstallCheckBox.Size = new System.Drawing.Size(111, 17);
        this.ClientInstallCheckBox.TabIndex = 5;
        this.ClientInstallCheckBox.Text = "Client Installation";
        this.ClientInstallCheckBox.UseVisualStyleBackColor = false;
        this.ClientInstallCheckBox.Visible = false;
        // 
        // pageSetupCompleteError
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.Controls.Add(this.ClientInstallCheckBox);
        this.Controls.Add(this.LogFileLink);
        this.Controls.Add(this.ApplicationFailedLabel);
        this.Controls.Add(this.HeaderDescriptionLabel);
        this.Controls.Add(this.ErrorBodyText);
        this.Controls.Add(this.HeaderLabel);
        this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_pageSetupCompleteError;
        this.Name = "pageSetupCompleteError";
        this.ButtonClickEvent += new ButtonClickDelegate(this.pageSetupCompleteError_ButtonClickEvent);
        this.Controls.SetChildIndex(this.HeaderLabel, 0);
        this.Controls.SetChildIndex(this.ErrorBodyText, 0);
        this.Controls.SetChildIndex(this.HeaderDescriptionLabel, 0);
        this.Controls.SetChildIndex(this.ApplicationFailedLabel, 0);
        this.Controls.SetChildIndex(this.LogFileLink, 0);
        this.Controls.SetChildIndex(this.ClientInstallCheckBox, 0);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
    [DiagnosticInfo("lblApplicationFailed")]
    internal Label ApplicationFailedLabel;
    [DiagnosticInfo("lnklabelLogfile")]
    internal LinkLabel LogFileLink;
    [DiagnosticInfo("chkClientInstallation")]
    internal CheckBox ClientInstallCheckBox;
    [DiagnosticInfo("lblSetupCompleteErrorHeaderDesc")]
    internal Label HeaderDescriptionLabel;
    [DiagnosticInfo("rtfpageSeupcompleteErrorBody")]
    internal RichTextBox ErrorBodyText;
    [DiagnosticInfo("lblpageSeupcompleteErrorHeader")]
    internal Label HeaderLabel;
    //Define bootstrapper uninstall thread
    [DiagnosticInfo("UninstallBootStapper")]
    internal System.Threading.Thread UninstallThread = new System.Threading.Thread(InstallerBootstrapper.InstallInfo.UninstallBootStrapper);
}
}
