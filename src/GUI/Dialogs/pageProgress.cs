/*
 * Shows a progress page with fixed designer texts for the header, a description, a status label
 * and a progress bar. Its only behavior is a log entry when the page loads. The bar, status and
 * description controls are internal fields, so other code in the assembly can update them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
    /// <summary>
    /// pageProgress
    /// </summary>
    public class pageProgress : BaseWizardPageData
    {
        /// <summary>
        /// Never assigned by InitializeComponent, so Dispose finds it null.
        /// </summary>
        private IContainer components;
        #region  Pagecontrol methods
      
        /// <summary>
        /// Creator of the Wizard
        /// </summary>
        public pageProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// pageProgress_Load
        /// </summary>
        [DiagnosticInfo("pageProgress_Load")]
        private void pageProgress_Load(object sender, EventArgs e)
        {
            // Runs on the Load event, which occurs the first time the page is shown, not when it
            // is constructed.
            InstallerBootstrapper.InstallInfo.Log("pageProgress_Load", true, 45, "*", "-", false, true);
        }


        #endregion

        /// <summary>
        /// Dispose method  
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [DiagnosticInfo("InitializeComponent")]

        private void InitializeComponent()
        {
            this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.LblProgressDescription = new System.Windows.Forms.Label();
            this.LblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Text = "Installing...";
            // 
            // lblHeaderDescription
            // 
            this.lblHeaderDescription.Text = "Please wait...";
            // 
            // progressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(23, 178);
            this.ProgressBar1.Name = "progressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(413, 27);
            this.ProgressBar1.TabIndex = 3;
            // 
            // lblProgressDescription
            // 
            this.LblProgressDescription.Location = new System.Drawing.Point(23, 84);
            this.LblProgressDescription.Name = "lblProgressDescription";
            this.LblProgressDescription.Size = new System.Drawing.Size(413, 48);
            this.LblProgressDescription.TabIndex = 4;
            this.LblProgressDescription.Text = "Galralia Business Software is now being installed";
            // 
            // lblStatus
            // 
            this.LblStatus.AutoSize = true;
            this.LblStatus.Location = new System.Drawing.Point(23, 153);
            this.LblStatus.Name = "lblStatus";
            this.LblStatus.Size = new System.Drawing.Size(40, 13);
            this.LblStatus.TabIndex = 5;
            this.LblStatus.Text = "Status";
            // 
            // pageProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.LblStatus);
            this.Controls.Add(this.ProgressBar1);
            this.Controls.Add(this.LblProgressDescription);
            this.Name = "pageProgress";
            this.Load += new System.EventHandler(this.pageProgress_Load);
            this.Controls.SetChildIndex(this.LblProgressDescription, 0);
            this.Controls.SetChildIndex(this.ProgressBar1, 0);
            this.Controls.SetChildIndex(this.LblStatus, 0);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Internal so that code outside this page in the same assembly can move the bar and change
        /// the status text.
        /// </summary>
        [DiagnosticInfo("progressBar1")]
        internal System.Windows.Forms.ProgressBar ProgressBar1;
        [DiagnosticInfo("lblProgressDescription")]
        internal System.Windows.Forms.Label LblProgressDescription;
        [DiagnosticInfo("lblStatus")]
        internal System.Windows.Forms.Label LblStatus;
    }
}
