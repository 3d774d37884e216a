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
    public class baseWizardForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The page currently hosted; null until the constructor's first ActivatePage.
        /// </summary>
        internal baseWizardPage ActivePage;
        /// <summary>
        /// Back history as page names joined by ';', oldest first; for example "Welcome;License"
        /// means Back shows License and keeps "Welcome".
        /// </summary>
        internal string PreviousControlName = "";

        // this new thread uninstalls the BootStrapper and kills it afterwards
        internal System.Threading.Thread UninstallThread = new System.Threading.Thread(new System.Threading.ThreadStart(IxriLin.InstallerBootstrapper.InstallInfo.UninstallBootStrapper));

        #region Windows Form Designer generated code
        internal System.ComponentModel.IContainer Components;
        internal System.Windows.Forms.Button BackCommand;
        internal System.Windows.Forms.Button NextCommand;
        internal System.Windows.Forms.Button CancelCommand;
        internal System.Windows.Forms.Label Line;
        internal System.Windows.Forms.Button DummyCommand;
        internal System.Windows.Forms.Button LaunchButton;

        #endregion

        #region Event Handlers

        /// <summary>
        /// Intentionally empty; referenced by the designer Load hookup.
        /// </summary>
        private void baseWizardForm_Load(object sender, System.EventArgs e)
        {
        }
		
        // Call this function to go the next New Form
        private void cmddummy_Click(object sender, System.EventArgs e)
        {
            // Same flow as cmdNext_Click without the finish-page close; it is triggered via the
            // hidden DummyCommand button.
            bool cancelaction = false;

            // is there an active control, there always should be one but well anyway... Try it!
            if (ActivePage != null)
            {
                //Call the PressButton Function on the UserControl and watch out for cancel action
                ActivePage.RaiseButtonClick(enuButtonType.ButtonNext, out cancelaction);
            }

            // only perfrom action if this action should not be canceled
            if (!cancelaction)
            {
                // GetNextPage decides the follow-up page from the current one.
                ActivatePage(InstallerBootstrapper.InstallInfo.GetNextPage(ActivePage));
           
            }
        }
		
        /// <summary>
        /// On the finish page Close is requested but the method still goes on, so the page's Next
        /// handler and GetNextPage still run.
        /// </summary>
        private void cmdNext_Click(object sender, System.EventArgs e)
        {
            bool cancelaction = false;
            if (ActivePage != null && ActivePage.FinishButton)
            {
                this.Close();
            }

            // is there an active control, there always should be one but well anyway... Try it!
            if (ActivePage != null)
            {
                //Call the PressButton Function on the UserControl and watch out for cancel action
                ActivePage.RaiseButtonClick(enuButtonType.ButtonNext, out cancelaction);
            }

            // only perfrom action if this action should not be canceled
            if (!cancelaction)
            {
                ActivatePage(InstallerBootstrapper.InstallInfo.GetNextPage(ActivePage));
            }
        }

        /// <summary>
        /// Back needs a non-empty history; the page may still veto it through cancelaction.
        /// </summary>
        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            bool cancelaction = false;
            // is there an active control, there always should be one but well anyway... Try it!
            if (ActivePage != null)
            {   
                //Call the PressButton Function on the UserControl and watch out for cancel action
                ActivePage.RaiseButtonClick(enuButtonType.ButtonPrevious, out cancelaction);
            }

            // only perfrom action if this action should not be canceled
            if (!cancelaction && PreviousControlName.Length > 0)
            {
                // The whole history string is passed, and ActivatePage takes the last entry off
                // it.
                ActivatePage(PreviousControlName,true);
            }
        }

        /// <summary>
        /// Confirmed exit does not close directly but shows the abort page from GetAbortPage, which
        /// can then lead to "final;".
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


            if (!cancelaction)
            {
                DialogResult decission = MessageBox.Show(Question, IxriLin.CultureAndLanguage.Get("strExitWarningCaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (decission == DialogResult.Yes)
                    ActivatePage(InstallerBootstrapper.InstallInfo.GetAbortPage());
            }
        }

        #endregion

        #region private subs and functions
        // Here are some private subs and functions you might need for your application

        // normal Page actiavte
        private void ActivatePage(string PageToDisplay)
        {
            // Normal forward navigation appends the current page to the history.
            ActivatePage(PageToDisplay, false);
        }

        // Page activate with parameter if a page is passed over
        private void ActivatePage(string PageToDisplay, bool oldPage)
        {
            // if an Invalid sting is given don't do anything
            if (PageToDisplay.Trim().Length > 0)
            {
                // make a page history to support the back-Key
                if (oldPage)
                {
                    // For "A;B;C" the page shown is "C" and the history becomes "A;B"; with one
                    // entry "A" the history becomes empty.
                    string[] oHistoryParts = PageToDisplay.Split(';');
                    int i;
                    // if these are more then on parts this is the part						
                    System.Text.StringBuilder strHistoryBuilder = new System.Text.StringBuilder();
                    for (i = 0; i < oHistoryParts.Length - 1; i++)
                    {
                        strHistoryBuilder.Append(oHistoryParts[i]);
                        // Skips the separator after the last kept entry; i >= 0 is always true
                        // here.
                        if (i >= 0 && i != (oHistoryParts.Length - 2))
                            strHistoryBuilder.Append(";");
                    }
                    // assign the new "history" to the history-parameter
                    PreviousControlName = strHistoryBuilder.ToString();
                    // assign the actual wizard page
                    PageToDisplay = oHistoryParts[oHistoryParts.Length - 1];
                }

                // "final;" closes the form; when it arrives via history the last part is "", so
                // that case cannot match here.
                if (PageToDisplay != "final;")
                {
                    // create Namespace attribute
                    PageToDisplay = "IxriLin.GUI.Dialogs." + PageToDisplay ;
                    // this command gets the sent PageName as a Userform
                    // make a new UserControll as a baseWizardPage (Because all UserInstallationPages
                    // are Inheriting from baseWizardPage)
                    baseWizardPage newPage = (baseWizardPage)System.Activator.CreateInstance(System.Type.GetType(PageToDisplay));

                    // check if a new UserNotion was made
                    if (newPage != null)
                    {
                        // Layout is suspended while pages are swapped to avoid drawing partial
                        // states.
                        this.SuspendLayout();

                        // dispose the old one from the Form
                        if (ActivePage != null)
                        {
                            // Going back must not push the current page again, or the history
                            // would grow on every Back.
                            if (!oldPage)// use this routine it has to be added to the page-Routines when the page is newer
                            {
                                // check if the string for moving backwards is epmty -> first control
                                if (PreviousControlName.Length == 0)
                                {
                                    // The control Name is stored, so it has to match the page
                                    // class name for Back to find the type again.
                                    PreviousControlName = ActivePage.Name;
                                }
                                else
                                {
                                    PreviousControlName = PreviousControlName + ";" + ActivePage.Name;
                                }
                            }
                          
                            // The old page is removed but not disposed; its handlers stay
                            // attached.
                            this.Controls.Remove(ActivePage);
                        }
                        else
                            PreviousControlName = "";

                        // The first page ever shown starts with an empty history.
                        this.Controls.Add(newPage);
                        newPage.Location = new Point(0, 0);
                        // make it visble to the INstaller
                        newPage.Visible = true;
                        // sets the correct information from the new UC
                        this.Text = newPage.FormCaption;

                        // Button states and captions come fully from the new page and override
                        // what the old page had set.
                        this.NextCommand.Enabled = newPage.NextButton;

                        this.BackCommand.Enabled = newPage.PreviousButton;
                        this.CancelCommand.Enabled = newPage.CancelButton;
                        this.NextCommand.Text = newPage.NextButtonCaption;
                        this.BackCommand.Text = newPage.BackButtonCaption;
                        this.CancelCommand.Text = newPage.CancelButtonCaption;

                        // add an EventHandle for the Disable and Enabling of the Buttons
                        newPage.EnableDisableButtonEvent += new EnableDisableButtonDelegate(this.NextPage_EnableDisableButtonEvent);
                        // Lets the page press Next or Back on the form by code; any type other
                        // than Next acts as Back.
                        newPage.ClickButtonOnBaseFormEvent += new ClickButtonOnBaseFormDelegate(this.NextPage_ClickEvent);

                        // Set Active Control to new one
                        ActivePage = newPage;	

                        // The page becomes active before RaiseRunPage so that a redirect from it
                        // sees a consistent form.
                        this.ResumeLayout();

                        // write logentries beside the prepare event 
                        
                        ActivePage.RaiseRunPage(out PageToDisplay);
                        
                        
                        // A redirect goes through normal activation and so pushes the page that
                        // just ran onto the history.
                        if (PageToDisplay.Length > 0)
                        {
                            // Tell the ActivationProcess to activate a specific page - normally when an error occures
                            ActivatePage(PageToDisplay);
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


        // When a page enables or disables a button
        private void NextPage_EnableDisableButtonEvent(enuButtonType buttontype, bool setstate)
        {
            // ButtonFinish is ignored; there is no separate Finish button on this form.
            switch (buttontype)
            {
                case enuButtonType.ButtonCancel:
                    CancelCommand.Enabled = setstate;
                    break;
                case enuButtonType.ButtonNext:
                    NextCommand.Enabled= setstate;
                    break;

                case enuButtonType.ButtonPrevious:
                    BackCommand.Enabled =  setstate;
                    break;
                case enuButtonType.ButtonFinish:
                    break;
            }
        }

        // When the NExt key is pressed
        private void NextPage_ClickEvent(enuButtonType buttontype)
        {
            // Cancel and Finish are handled as Back by the default branch.
            EventArgs g = new EventArgs();
            switch (buttontype)
            {
                case enuButtonType.ButtonNext:
                    cmdNext_Click(this, g);
                    break;
                default:
                    cmdBack_Click(this, g);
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
            // Components is only disposed on an explicit Dispose.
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
        /// The wizard Program creates by name: its first page is the start branch of the page map.
        /// </summary>
        public baseWizardForm() : this(InstallerBootstrapper.InstallInfo.GetNextPage(null))
        {
        }

        /// <summary>
        /// dialogtodisplay is the bare class name of the first page in the IxriLin.GUI.Dialogs
        /// namespace.
        /// </summary>
        public baseWizardForm(string dialogtodisplay)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs before the form is shown, so the first page's RaiseRunPage runs during
            // construction.
            ActivatePage(dialogtodisplay);

            //
            // Add any constructor code after InitializeComponent call
            //
        }  
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Designer code; LaunchButton and DummyCommand are hidden and only reached by code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(baseWizardForm));
            this.BackCommand = new System.Windows.Forms.Button();
            this.NextCommand = new System.Windows.Forms.Button();
            this.CancelCommand = new System.Windows.Forms.Button();
            this.Line = new System.Windows.Forms.Label();
            this.DummyCommand = new System.Windows.Forms.Button();
            this.LaunchButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BackCommand
            // 
            this.BackCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BackCommand.Location = new System.Drawing.Point(250, 319);
            this.BackCommand.Name = "cmdBack";
            this.BackCommand.Size = new System.Drawing.Size(75, 23);
            this.BackCommand.TabIndex = 0;
            this.BackCommand.Text = "<<";
            this.BackCommand.UseVisualStyleBackColor = true;
            this.BackCommand.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // NextCommand
            // 
            this.NextCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NextCommand.Location = new System.Drawing.Point(331, 319);
            this.NextCommand.Name = "cmdNext";
            this.NextCommand.Size = new System.Drawing.Size(75, 23);
            this.NextCommand.TabIndex = 1;
            this.NextCommand.Text = ">>";
            this.NextCommand.UseVisualStyleBackColor = true;
            this.NextCommand.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // CancelCommand
            // 
            this.CancelCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelCommand.Location = new System.Drawing.Point(412, 319);
            this.CancelCommand.Name = "cmdCancel";
            this.CancelCommand.Size = new System.Drawing.Size(75, 23);
            this.CancelCommand.TabIndex = 2;
            this.CancelCommand.Text = "&Cancel";
            this.CancelCommand.UseVisualStyleBackColor = true;
            this.CancelCommand.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // Line
            // 
            this.Line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Line.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Line.Location = new System.Drawing.Point(0, 313);
            this.Line.Name = "Line";
            this.Line.Size = new System.Drawing.Size(512, 1);
            this.Line.TabIndex = 3;
            // 
            // DummyCommand
            // 
            this.DummyCommand.Location = new System.Drawing.Point(12, 280);
            this.DummyCommand.Name = "cmddummy";
            this.DummyCommand.Size = new System.Drawing.Size(34, 18);
            this.DummyCommand.TabIndex = 8;
            this.DummyCommand.TabStop = false;
            this.DummyCommand.Text = "duum";
            this.DummyCommand.UseVisualStyleBackColor = true;
            this.DummyCommand.Visible = false;
            this.DummyCommand.Click += new System.EventHandler(this.cmddummy_Click);
            // 
            // LaunchButton
            // 
            this.LaunchButton.Location = new System.Drawing.Point(6, 321);
            this.LaunchButton.Name = "button1";
            this.LaunchButton.Size = new System.Drawing.Size(102, 20);
            this.LaunchButton.TabIndex = 9;
            this.LaunchButton.Text = "button1";
            this.LaunchButton.UseVisualStyleBackColor = true;
            this.LaunchButton.Visible = false;
            this.LaunchButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // baseWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 345);
            this.Controls.Add(this.LaunchButton);
            this.Controls.Add(this.DummyCommand);
            this.Controls.Add(this.Line);
            this.Controls.Add(this.CancelCommand);
            this.Controls.Add(this.NextCommand);
            this.Controls.Add(this.BackCommand);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "baseWizardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NPAgent Installation";
            this.Load += new System.EventHandler(this.baseWizardForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Blocks the UI thread until msiexec exits; the exit code is read and then dropped.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process externalProcess = new System.Diagnostics.Process();
            string processName = @"msiexec.exe";
            string arguments = "/q /i";
            MessageBox.Show(processName);
            externalProcess.StartInfo.FileName = processName;
            externalProcess.StartInfo.Arguments = arguments;
            externalProcess.StartInfo.UseShellExecute = true;
            externalProcess.Start();
            externalProcess.WaitForExit();

            int returnValue = externalProcess.ExitCode;
            externalProcess.Close();


        }
    }
}
