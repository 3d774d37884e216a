using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using IxriLin;

namespace IxriLin.GUI.Dialogs
{
    /// <summary>
    /// Summary description for baseWizardForm.
    /// </summary>
    public class BaseModalForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The page currently hosted in the dialog; it is null until ActivateModalPage has run.
        /// </summary>
        internal baseWizardPage ActivePage;
        #region Windows Form Designer generated code
        internal System.ComponentModel.IContainer Components;
        internal System.Windows.Forms.Label Line;
        internal System.Windows.Forms.Button CancelCommand;
        internal System.Windows.Forms.Button NextCommand;
        internal System.Windows.Forms.Button BackCommand;
        internal System.Windows.Forms.Button CloseCommand;

        #endregion

        #region Event Handlers
        // Call this function to go the next New Form
		
        private void cmdNext_Click(object sender, System.EventArgs e)
        {
            bool cancelaction = false;

            // is there an active control, there always should be one but well anyway... Try it!
            if (ActivePage != null)
            {
                //Call the PressButton Function on the UserControl and watch out for cancel action
                ActivePage.RaiseButtonClick(enuButtonType.ButtonNext, out cancelaction);
            }

            // The dialog closes only when the page is the finish page and the modal abort flag
            // equals 1; the cancel flag from the page is not checked here.
            if (ActivePage != null)
                if (ActivePage.FinishButton && InstallerBootstrapper.InstallInfo.ModalPageAbort == 1)
                    this.Close();
        }

        /// <summary>
        /// The exit question is built before the page is asked, so the product name is read even
        /// when the page cancels the exit.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            string Question;
                // Creating Parameter field for ATBFormatInstallationText
                string[,] arrpara = new string[1, 2];
                arrpara[0, 0] = "INSTALLATION_NAME";
                arrpara[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
                // replacing the Formatted text
                Question = InstallerBootstrapper.InstallInfo.FormatInstallationText(IxriLin.CultureAndLanguage.Get("strExitQuestion"), arrpara);

            bool cancelaction = false;
            // is there an active control, there always should be one but well anyway... Try it!
            if (ActivePage != null)
            {
                ActivePage.RaiseButtonClick(enuButtonType.ButtonCancel, out cancelaction);
            }


            // The page can veto the exit by setting cancelaction; otherwise the user must confirm
            // with Yes.
            if (!cancelaction)
            {
                DialogResult decission = MessageBox.Show(Question, IxriLin.CultureAndLanguage.Get("strExitWarningCaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (decission == DialogResult.Yes)
                    this.Close();
            }
        }

        /// <summary>
        /// Only closes the form; no page is told about it.
        /// </summary>
        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region private subs and functions
        // Here are some private subs and functions you might need for your application
        private void ActivateModalPage(string PageToDisplay)
        {
            // if an Invalid sting is given don't do anything
            if (PageToDisplay.Trim().Length > 0)
            {
                // "final;" with its trailing semicolon is the marker that ends the setup rather
                // than the name of a page class.
                if (PageToDisplay != "final;")
                {
                    // create Namesspace attribute
                    PageToDisplay = "IxriLin.GUI.Dialogs." + PageToDisplay;
                    // this command gets the sent PageName as a Userform
                    // make a new UserControll as a baseWizardPage (Because all UserInstallationPages
                    // are Inheriting from baseWizardPage)
                    baseWizardPage newPage = (baseWizardPage)System.Activator.CreateInstance(System.Type.GetType(PageToDisplay));

                    // check if a new UserNotion was made
                    if (newPage != null)
                    {
                        // Layout is suspended while the old page is swapped out and the new one
                        // docked, to avoid drawing in between.
                        this.SuspendLayout();

                        // dispose the old one from the Form
                        if (ActivePage != null)
                        {
                            // The old page is only removed from Controls, not disposed, and its
                            // event handlers stay attached.
                            this.Controls.Remove(ActivePage);
                        }

                        this.Controls.Add(newPage);
                        newPage.Location = new Point(0, 0);
                        // make it visble to the INstaller
                        newPage.Visible = true;

                        // sets the correct information from the new UC
                        this.Text = newPage.FormCaption;

                        this.NextCommand.Enabled = newPage.NextButton;
                        this.BackCommand.Enabled = newPage.PreviousButton;
                        this.CancelCommand.Enabled = newPage.CancelButton;
                        this.NextCommand.Text = newPage.NextButtonCaption;
                        this.BackCommand.Text = newPage.BackButtonCaption;
                        this.CancelCommand.Text = newPage.CancelButtonCaption;

                        // add an EventHandle for the Disable and Enabling of the Buttons
                        newPage.ButtonEnableDisbleEvent += new ButtonEnableDisbleDelegate(this.NextPage_EnableDisableButtonRunTime);

                        // Set Active Control to new one
                        ActivePage = newPage;

                        // The page is fully set up and made active before RaiseRunPage, so a page
                        // that asks for a redirect sees a consistent form.
                        this.ResumeLayout();

                        // write logentries beside the prepare event 
                        ActivePage.RaiseRunPage(out PageToDisplay);

                        // A non-empty name returned from RaiseRunPage chains straight to another
                        // page; such a chain repeats with no depth limit.
                        if (PageToDisplay.Length > 0)
                        {
                            // Tell the ActivationProcess to activate a specific page - normally when an error occures
                            ActivateModalPage(PageToDisplay);
                        }
                    }

                }
                else
                {
                    // if the last page is displayed close the Setup Completely
                    this.Close();
                }
            }
        }
        #endregion

        #region event handling from the user controls

        // Neue Page enabke und disablen!
        private void NextPage_EnableDisableButtonRunTime(enuButtonType buttontype, bool setstate)
        {
            // Next, Back and Cancel are set by their own cases; any other button type sets Next.
            switch (buttontype)
            {
                case enuButtonType.ButtonNext:
                    // sets the state for the specified control
                    this.NextCommand.Enabled = setstate;
                    // Repaints at once so the state change is visible even during a long run on
                    // the UI thread.
                    this.Refresh();
                    
                    break;

                case enuButtonType.ButtonPrevious:
                    this.BackCommand.Enabled = setstate;
                    break;

                case enuButtonType.ButtonCancel:
                    this.CancelCommand.Enabled = setstate;
                    break;

                default:
                    this.NextCommand.Enabled = setstate;
                    break;
            }
        }
        #endregion

        #region Code that Works with the dynamic GUI
        #endregion

        #region clean Up
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components is only disposed on an explicit Dispose, not from the finalizer.
            if (disposing)
            {
                if (Components != null)
                {
                    Components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Shows the page GetNextModalPage names for ModalPageToLaunch. The initialization dialog
        /// (-1) is shown at once and modeless: Program works on while it is up and then disposes
        /// it; every other caller calls ShowDialog itself.
        /// </summary>
        public BaseModalForm()
        {
            InitializeComponent();

            ActivateModalPage(InstallerBootstrapper.InstallInfo.GetNextModalPage());

            if (InstallerBootstrapper.InstallInfo.ModalPageToLaunch == -1)
            {
                this.Show();
                this.Refresh();
            }
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Designer code; CloseCommand has no Click handler here and starts hidden, and BackCommand
        /// has none either.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseModalForm));
            this.Line = new System.Windows.Forms.Label();
            this.CancelCommand = new System.Windows.Forms.Button();
            this.NextCommand = new System.Windows.Forms.Button();
            this.BackCommand = new System.Windows.Forms.Button();
            this.CloseCommand = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Line
            // 
            this.Line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Line.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Line.Location = new System.Drawing.Point(0, 313);
            this.Line.Name = "Line";
            this.Line.Size = new System.Drawing.Size(502, 1);
            this.Line.TabIndex = 7;
            // 
            // CancelCommand
            // 
            this.CancelCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelCommand.Location = new System.Drawing.Point(412, 319);
            this.CancelCommand.Name = "cmdCancel";
            this.CancelCommand.Size = new System.Drawing.Size(75, 23);
            this.CancelCommand.TabIndex = 6;
            this.CancelCommand.Text = "&Cancel";
            this.CancelCommand.UseVisualStyleBackColor = true;
            this.CancelCommand.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // NextCommand
            // 
            this.NextCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NextCommand.Location = new System.Drawing.Point(331, 319);
            this.NextCommand.Name = "cmdNext";
            this.NextCommand.Size = new System.Drawing.Size(75, 23);
            this.NextCommand.TabIndex = 5;
            this.NextCommand.Text = ">>";
            this.NextCommand.UseVisualStyleBackColor = true;
            this.NextCommand.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // BackCommand
            // 
            this.BackCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BackCommand.Location = new System.Drawing.Point(250, 319);
            this.BackCommand.Name = "cmdBack";
            this.BackCommand.Size = new System.Drawing.Size(75, 23);
            this.BackCommand.TabIndex = 4;
            this.BackCommand.Text = "<<";
            this.BackCommand.UseVisualStyleBackColor = true;
            // 
            // CloseCommand
            // 
            this.CloseCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseCommand.Location = new System.Drawing.Point(12, 317);
            this.CloseCommand.Name = "cmdClose";
            this.CloseCommand.Size = new System.Drawing.Size(75, 23);
            this.CloseCommand.TabIndex = 8;
            this.CloseCommand.Text = "&Cancel";
            this.CloseCommand.UseVisualStyleBackColor = true;
            this.CloseCommand.Visible = false;
            // 
            // BaseModalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 345);
            this.Controls.Add(this.CloseCommand);
            this.Controls.Add(this.Line);
            this.Controls.Add(this.CancelCommand);
            this.Controls.Add(this.NextCommand);
            this.Controls.Add(this.BackCommand);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BaseModalForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BaseModalForm";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
