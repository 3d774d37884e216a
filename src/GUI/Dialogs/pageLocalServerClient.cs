/*
 * Wizard page where the user picks a local, server or client installation, stored in the shared
 * InstallInfo.LocalServerClient value. On load the page checks the radio button matching the
 * stored value, and each radio button's CheckedChanged handler writes its own type back. The
 * constructor builds the controls through InitializeComponent, writes a log entry and sets the
 * navigation hint from localized text. A button click on the page logs again and lets the click go
 * ahead.
 */
using System;
using System.Windows.Forms;
using IxriLin;
using IxriLin.Common_Classes;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
    /// <summary>
    /// This class represents the "Server or Client" page, in which the user choose the type of installation he desires.
    /// </summary>
    public class pageLocalServerClient : BaseWizardPageData
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.RadioButton RadioLocalInstallation;
        internal System.Windows.Forms.RadioButton RadioServerInstallation;
        internal System.Windows.Forms.RadioButton RadioClientInstallation;
        internal System.Windows.Forms.Label LabelLocalDescription;
        internal System.Windows.Forms.Label LabelServerDescription;
        internal System.Windows.Forms.Label LabelClientDescription;
        internal System.Windows.Forms.Label LabelNavigation;

        /// <summary>
        /// InitializeComponent must run first, because the lines below read and write controls it
        /// creates.
        /// </summary>
        public pageLocalServerClient()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(229), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(43), false, true);
            this.lblHeader.Text = this.lblHeader.Text;
            this.lblHeaderDescription.Text = this.lblHeaderDescription.Text;
            this.RadioClientInstallation.Text = this.RadioClientInstallation.Text;
            this.LabelLocalDescription.Text = this.LabelLocalDescription.Text;
            this.RadioServerInstallation.Text = this.RadioServerInstallation.Text;
            this.LabelServerDescription.Text = this.LabelServerDescription.Text;
            this.RadioClientInstallation.Text = this.RadioClientInstallation.Text;
            this.LabelLocalDescription.Text = this.LabelLocalDescription.Text;
            // The navigation hint comes from the localized string table, replacing the text set in
            // InitializeComponent.
            this.LabelNavigation.Text = CultureAndLanguage.Get(MyStrings.msgNext);
        }

        /// <summary>
        /// Executes when the "Server or client page" is loaded, and use to initialize the entire page.
        /// </summary>
        /// <param name="sender">The form object that trigerred the event.</param>
        /// <param name="e">The parameters that were sent through with the event.</param>
        private void pageLocalServerClient_Load(object sender, EventArgs e)
        {
            // Restores an earlier choice, so going back to this page shows the type already
            // picked. The switch has no default, so any other value leaves all three buttons
            // unchecked.
            switch (InstallerBootstrapper.InstallInfo.LocalServerClient)
            {
                case IxriLin.Enumerators.EnuLocalServerOrClient.InstallTypeLocal:
                    {
                        this.RadioLocalInstallation.Checked = true;
                        break;
                    }
                case IxriLin.Enumerators.EnuLocalServerOrClient.InstallTypeServer:
                    {
                        this.RadioServerInstallation.Checked = true;
                        break;
                    }
                case IxriLin.Enumerators.EnuLocalServerOrClient.InstallTypeClient:
                    {
                        this.RadioClientInstallation.Checked = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Occures whenever the radio button "RadioLocalInstallation" is checked or unchecked.
        /// </summary>
        /// <param name="sender">The form object that trigerred the event.</param>
        /// <param name="e">The parameters that were sent through with the event.</param>
        private void radioButtonLocalInstallaion_CheckedChanged(object sender, EventArgs e)
        {
            // Each handler stores its fixed type without reading Checked, so the stored value is
            // whichever of the three handlers ran last.
            InstallerBootstrapper.InstallInfo.LocalServerClient = IxriLin.Enumerators.EnuLocalServerOrClient.InstallTypeLocal;
        }

        /// <summary>
        /// Occures whenever the radio button "RadioServerInstallation" is checked or unchecked.
        /// </summary>
        /// <param name="sender">The form object that trigerred the event.</param>
        /// <param name="e">The parameters that were sent through with the event.</param>
        private void radioButtonServerInstallation_CheckedChanged(object sender, EventArgs e)
        {
            InstallerBootstrapper.InstallInfo.LocalServerClient = IxriLin.Enumerators.EnuLocalServerOrClient.InstallTypeServer;
        }

        /// <summary>
        /// Occures whenever the radio button "RadioClientInstallation" is checked or unchecked.
        /// </summary>
        /// <param name="sender">The form object that trigerred the event.</param>
        /// <param name="e">The parameters that were sent through with the event.</param>
        private void radioButtonClientInstallation_CheckedChanged(object sender, EventArgs e)
        {
            InstallerBootstrapper.InstallInfo.LocalServerClient = IxriLin.Enumerators.EnuLocalServerOrClient.InstallTypeClient;
        }

        private void pageLocalServerClient_ButtonClickEvent(enuButtonType Type, out bool CancelEvent)
        {
            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(229), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(55), false, true);
            // Set to false for every button type, so this page never blocks navigation.
            CancelEvent = false;
        }

        /// <summary>
        /// Frees the designer container when there is one, then lets the base page dispose its own
        /// header controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components may be null, and on the finalizer path (disposing false) managed objects
            // are left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header label, description and picture come from the base page; this method only sets
        /// their text and adds the page's own controls. Each SetChildIndex call to index 0 moves
        /// that control to the front, so LabelNavigation, placed last, ends up on top. The Load and
        /// ButtonClickEvent hookups at the end tie this page's handlers into the wizard.
        /// </summary>
        private void InitializeComponent()
        {
            this.RadioLocalInstallation = new System.Windows.Forms.RadioButton();
            this.RadioServerInstallation = new System.Windows.Forms.RadioButton();
            this.RadioClientInstallation = new System.Windows.Forms.RadioButton();
            this.LabelLocalDescription = new System.Windows.Forms.Label();
            this.LabelServerDescription = new System.Windows.Forms.Label();
            this.LabelClientDescription = new System.Windows.Forms.Label();
            this.LabelNavigation = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Text = StringDecryptor.GetString(231);
            // 
            // lblHeaderDescription
            // 
            this.lblHeaderDescription.Text = StringDecryptor.GetString(232);
            // 
            // RadioLocalInstallation
            // 
            this.RadioLocalInstallation.AutoSize = true;
            this.RadioLocalInstallation.Font = new System.Drawing.Font(StringDecryptor.GetString(34), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.RadioLocalInstallation.Location = new System.Drawing.Point(23, 85);
            this.RadioLocalInstallation.Name = StringDecryptor.GetString(233);
            this.RadioLocalInstallation.Size = new System.Drawing.Size(219, 17);
            this.RadioLocalInstallation.TabIndex = 3;
            this.RadioLocalInstallation.TabStop = true;
            this.RadioLocalInstallation.Text = StringDecryptor.GetString(234);
            this.RadioLocalInstallation.UseVisualStyleBackColor = true;
            this.RadioLocalInstallation.CheckedChanged += new System.EventHandler(this.radioButtonLocalInstallaion_CheckedChanged);
            // 
            // RadioServerInstallation
            // 
            this.RadioServerInstallation.AutoSize = true;
            this.RadioServerInstallation.Font = new System.Drawing.Font(StringDecryptor.GetString(34), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.RadioServerInstallation.Location = new System.Drawing.Point(23, 149);
            this.RadioServerInstallation.Name = StringDecryptor.GetString(235);
            this.RadioServerInstallation.Size = new System.Drawing.Size(131, 17);
            this.RadioServerInstallation.TabIndex = 4;
            this.RadioServerInstallation.TabStop = true;
            this.RadioServerInstallation.Text = StringDecryptor.GetString(236);
            this.RadioServerInstallation.UseVisualStyleBackColor = true;
            this.RadioServerInstallation.CheckedChanged += new System.EventHandler(this.radioButtonServerInstallation_CheckedChanged);
            // 
            // RadioClientInstallation
            // 
            this.RadioClientInstallation.AutoSize = true;
            this.RadioClientInstallation.Font = new System.Drawing.Font(StringDecryptor.GetString(34), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.RadioClientInstallation.Location = new System.Drawing.Point(23, 221);
            this.RadioClientInstallation.Name = StringDecryptor.GetString(237);
            this.RadioClientInstallation.Size = new System.Drawing.Size(127, 17);
            this.RadioClientInstallation.TabIndex = 5;
            this.RadioClientInstallation.TabStop = true;
            this.RadioClientInstallation.Text = StringDecryptor.GetString(238);
            this.RadioClientInstallation.UseVisualStyleBackColor = true;
            this.RadioClientInstallation.CheckedChanged += new System.EventHandler(this.radioButtonClientInstallation_CheckedChanged);
            // 
            // LabelLocalDescription
            // 
            this.LabelLocalDescription.Location = new System.Drawing.Point(39, 105);
            this.LabelLocalDescription.Name = StringDecryptor.GetString(239);
            this.LabelLocalDescription.Size = new System.Drawing.Size(417, 34);
            this.LabelLocalDescription.TabIndex = 6;
            this.LabelLocalDescription.Text = StringDecryptor.GetString(240);
            // 
            // LabelServerDescription
            // 
            this.LabelServerDescription.Location = new System.Drawing.Point(39, 173);
            this.LabelServerDescription.Name = StringDecryptor.GetString(241);
            this.LabelServerDescription.Size = new System.Drawing.Size(417, 45);
            this.LabelServerDescription.TabIndex = 7;
            this.LabelServerDescription.Text = StringDecryptor.GetString(242);
            // 
            // LabelClientDescription
            // 
            this.LabelClientDescription.Location = new System.Drawing.Point(39, 245);
            this.LabelClientDescription.Name = StringDecryptor.GetString(243);
            this.LabelClientDescription.Size = new System.Drawing.Size(417, 36);
            this.LabelClientDescription.TabIndex = 8;
            this.LabelClientDescription.Text = StringDecryptor.GetString(244);
            // 
            // LabelNavigation
            // 
            this.LabelNavigation.Location = new System.Drawing.Point(23, 292);
            this.LabelNavigation.Name = StringDecryptor.GetString(245);
            this.LabelNavigation.Size = new System.Drawing.Size(372, 22);
            this.LabelNavigation.TabIndex = 9;
            this.LabelNavigation.Text = StringDecryptor.GetString(246);
            // 
            // pageLocalServerClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.LabelNavigation);
            this.Controls.Add(this.LabelClientDescription);
            this.Controls.Add(this.LabelServerDescription);
            this.Controls.Add(this.LabelLocalDescription);
            this.Controls.Add(this.RadioClientInstallation);
            this.Controls.Add(this.RadioServerInstallation);
            this.Controls.Add(this.RadioLocalInstallation);
            this.Name = StringDecryptor.GetString(229);
            this.ButtonClickEvent += new ButtonClickDelegate(this.pageLocalServerClient_ButtonClickEvent);
            this.Load += new System.EventHandler(this.pageLocalServerClient_Load);
            this.Controls.SetChildIndex(this.RadioLocalInstallation, 0);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            this.Controls.SetChildIndex(this.RadioServerInstallation, 0);
            this.Controls.SetChildIndex(this.RadioClientInstallation, 0);
            this.Controls.SetChildIndex(this.LabelLocalDescription, 0);
            this.Controls.SetChildIndex(this.LabelServerDescription, 0);
            this.Controls.SetChildIndex(this.LabelClientDescription, 0);
            this.Controls.SetChildIndex(this.LabelNavigation, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
