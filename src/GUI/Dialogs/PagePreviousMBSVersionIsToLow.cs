/*
 * Shows a closing wizard page with a bold header and a description loaded from resources, telling
 * the user that the previously installed version is too low to upgrade from. The designer code
 * wires the base page's ButtonClickEvent to the button handler. On Next, that handler logs, starts
 * a thread that runs InstallInfo.UninstallBootStrapper, and asks the application to exit. Every
 * other button leaves result false.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
    /// <summary>
    /// PagePreviousMBSVersionIsToLow
    /// </summary>
    public partial class PagePreviousMBSVersionIsToLow : baseWizardPageStartEnd
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;


        
        /// <summary>
        /// Creator of the Wizard
        /// </summary>
        public PagePreviousMBSVersionIsToLow()
        {
            InitializeComponent();
            InstallerBootstrapper.InstallInfo.Log("Creator in PagePreviousMBSVersionIsToLow class",true);
        }

        /// <summary>
        /// Thread to Uninstall Installbootstrapper
        /// </summary>
        [DiagnosticInfo("UninstallBootStapper")]
        internal Thread UninstallBootStrapperThread = new Thread(InstallerBootstrapper.InstallInfo.UninstallBootStrapper);




        #region Events

        [DiagnosticInfo("pictureBox1_Click")]
        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        [DiagnosticInfo("lblDesc_Click")]
        private void lblDesc_Click(object sender, EventArgs e)
        {

        }

        [DiagnosticInfo("PagePreviousMBSVersionIsToLow_Load")]
        private void PagePreviousMBSVersionIsToLow_Load(object sender, EventArgs e)
        {

        }
        #endregion



        #region  Pagecontrol methods

        /// <summary>
        /// PagePreviousMBSVersionIsToLow_ButtonClickEvent
        /// </summary>
        [DiagnosticInfo("PagePreviousMBSVersionIsToLow_ButtonClickEvent")]
        private void PagePreviousMBSVersionIsToLow_ButtonClickEvent(enuButtonType buttonType, out bool result)
        {
            // Defaults to false, so only the Next button reports true to whoever raised
            // ButtonClickEvent.
            result = false;

            if (buttonType == enuButtonType.ButtonNext)
            {
                result = true;

                InstallerBootstrapper.InstallInfo.Log("PagePreviousMBSVersionIsToLow_ButtonClickEvent ButtonNext",true);

                // The Thread object is created once with the page, not once per click. A Thread
                // can be started only once, so reaching this line a second time on the same page
                // instance throws ThreadStateException.
                UninstallBootStrapperThread.Start();

                // Application.Exit asks the message loops to close and then returns. Unless the
                // uninstall thread is a background thread, it keeps the process running until it
                // finishes.
                Application.Exit();

            }

        }


        /// <summary>
        /// Dispose method  
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal also disposes the child labels that InitializeComponent added to
            // Controls.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [DiagnosticInfo("InitializeComponent")]

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IxriLin.GUI.Dialogs.PagePreviousMBSVersionIsToLow));

            this.LblHeader = new System.Windows.Forms.Label();
            this.LblDesc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.LblHeader.BackColor = System.Drawing.SystemColors.Window;
            this.LblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblHeader.Location = new System.Drawing.Point(162, 30);
            this.LblHeader.Name = "lblHeader";
            this.LblHeader.Size = new System.Drawing.Size(324, 51);
            this.LblHeader.TabIndex = 1;
            this.LblHeader.Text = "Previous version of Galralia Business software is to low to upgrade from.\r\n";
            // 
            // lblDesc
            // 
            this.LblDesc.BackColor = System.Drawing.SystemColors.Window;
            this.LblDesc.Location = new System.Drawing.Point(159, 84);
            this.LblDesc.Name = "lblDesc";
            this.LblDesc.Size = new System.Drawing.Size(315, 213);
            this.LblDesc.TabIndex = 2;
            this.LblDesc.Text = resources.GetString("lblDesc.Text");
            this.LblDesc.Click += new System.EventHandler(this.lblDesc_Click);
            // 
            // PagePreviousMBSVersionIsToLow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.LblDesc);
            this.Controls.Add(this.LblHeader);
            this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_PagePreviousMBSVersionIsToLow;
            this.Name = "PagePreviousMBSVersionIsToLow";
            this.ButtonClickEvent += new ButtonClickDelegate(this.PagePreviousMBSVersionIsToLow_ButtonClickEvent);
            this.Load += new System.EventHandler(this.PagePreviousMBSVersionIsToLow_Load);
            this.Controls.SetChildIndex(this.LblHeader, 0);
            this.Controls.SetChildIndex(this.LblDesc, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// These label fields are assigned in InitializeComponent, so they are null until the
        /// constructor has called it.
        /// </summary>
        [DiagnosticInfo("lblDesc")]
        internal System.Windows.Forms.Label LblDesc;
        [DiagnosticInfo("lblHeader")]
        internal System.Windows.Forms.Label LblHeader;
    }
}
