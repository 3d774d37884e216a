using System.Data;
using System.Windows.Forms;

namespace IxriLin.GUI.Dialogs
{
partial class pageSetupCompleteFinish : baseWizardPageStartEnd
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pageSetupCompleteFinish));
        this.ReadMeCheckBox = new System.Windows.Forms.CheckBox();
        this.BodyTextBox = new System.Windows.Forms.RichTextBox();
        this.HeaderLabel = new System.Windows.Forms.Label();
        this.ClientInstallCheckBox = new System.Windows.Forms.CheckBox();
        this.SuspendLayout();
        // 
        // ReadMeCheckBox
        // 
        this.ReadMeCheckBox.AutoSize = true;
        this.ReadMeCheckBox.BackColor = System.Drawing.SystemColors.Window;
        this.ReadMeCheckBox.Location = new System.Drawing.Point(182, 225);
        this.ReadMeCheckBox.Name = "chkpageSeupcompleteFinishReadMe";
        this.ReadMeCheckBox.Size = new System.Drawing.Size(127, 17);
        this.ReadMeCheckBox.TabIndex = 2;
        this.ReadMeCheckBox.Text = "View Readme File";
        this.ReadMeCheckBox.UseVisualStyleBackColor = false;
        // 
        // BodyTextBox
        // 
        this.BodyTextBox.BackColor = System.Drawing.SystemColors.Window;
        this.BodyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.BodyTextBox.Location = new System.Drawing.Point(149, 50);
        this.BodyTextBox.Name = "rtfpageSeupcompleteFinishBody";
        this.BodyTextBox.ReadOnly = true;
        this.BodyTextBox.Size = new System.Drawing.Size(330, 169);
        this.BodyTextBox.TabIndex = 0;
        this.BodyTextBox.TabStop = false;
        this.BodyTextBox.Text = resources.GetString("rtfpageSeupcompleteFinishBody.Text");
        // 
        // HeaderLabel
        // 
        this.HeaderLabel.BackColor = System.Drawing.SystemColors.Window;
        this.HeaderLabel.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.HeaderLabel.Location = new System.Drawing.Point(146, 18);
        this.HeaderLabel.Name = "lblpageSeupcompleteFinishHeader";
        this.HeaderLabel.Size = new System.Drawing.Size(340, 44);
        this.HeaderLabel.TabIndex = 1;
        this.HeaderLabel.Text = "Installation Complete";
        // 
        // ClientInstallCheckBox
        // 
        this.ClientInstallCheckBox.AutoSize = true;
        this.ClientInstallCheckBox.Location = new System.Drawing.Point(182, 254);
        this.ClientInstallCheckBox.Name = "chkClientInstallation";
        this.ClientInstallCheckBox.Size = new System.Drawing.Size(111, 17);
        this.ClientInstallCheckBox.TabIndex = 3;
        this.ClientInstallCheckBox.Text = "Client Installation";
        this.ClientInstallCheckBox.UseVisualStyleBackColor = true;
        this.ClientInstallCheckBox.Visible = false;
        // 
        // pageSetupCompleteFinish
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.BackColor = System.Drawing.SystemColors.Window;
        this.Controls.Add(this.ClientInstallCheckBox);
        this.Controls.Add(this.BodyTextBox);
        this.Controls.Add(this.HeaderLabel);
        this.Controls.Add(this.ReadMeCheckBox);
        this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_pageSetupCompleteFinish;
        this.Name = "pageSetupCompleteFinish";
        this.ButtonClickEvent += new ButtonClickDelegate(this.pageSetupCompleteFinish_ButtonClickEvent);
        this.Controls.SetChildIndex(this.ReadMeCheckBox, 0);
        this.Controls.SetChildIndex(this.HeaderLabel, 0);
        this.Controls.SetChildIndex(this.BodyTextBox, 0);
        this.Controls.SetChildIndex(this.ClientInstallCheckBox, 0);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
        
    #endregion

    [DiagnosticInfo("lblpageSeupcompleteFinishHeader")]
    internal Label HeaderLabel;
    [DiagnosticInfo("chkClientInstallation")]
    internal CheckBox ClientInstallCheckBox;
    [DiagnosticInfo("rtfpageSeupcompleteFinishBody")]
    internal RichTextBox BodyTextBox;
    [DiagnosticInfo("chkpageSeupcompleteFinishReadMe")]
    internal CheckBox ReadMeCheckBox;

    //Define bootstrapper uninstall thread
    [DiagnosticInfo("UninstallBootStapper")]
    internal System.Threading.Thread UninstallThread = new System.Threading.Thread(InstallerBootstrapper.InstallInfo.UninstallBootStrapper);

}
}
