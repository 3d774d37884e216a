using IxriLin.Enumerators;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace IxriLin.GUI.Dialogs
{
    /// <summary>
    /// The baseWizardPage inherit from System.Windows.Forms.UserControl.
    /// It is base for all pages that shows on the dialogs
    /// By inheriting baseWizardPage, all pages will take a standard look
    /// </summary>
    public class baseWizardPage : System.Windows.Forms.UserControl
    {
        #region ****** member vars
        // buttons in the lower corner
        internal bool FinishButtonEnabled = false;
        /// <summary>
        /// Next, Previous and Cancel start enabled and Finish starts disabled. The setters below
        /// raise an event only when the value changes, so the hosting dialog has to start from
        /// these same states.
        /// </summary>
        internal bool NextButtonEnabled = true;
        internal bool PreviousButtonEnabled = true;
        internal bool CancelButtonEnabled = true;
        internal enuInstallPageType CurrentPageType;

        /// <summary>
        /// One placeholder row: [0,0] is the key to replace and [0,1] is its replacement text, as
        /// FormatInstallationText expects.
        /// </summary>
        internal string[,] TextParameters = new string[1, 2]; // place holder for formatted inner textes

		internal string FormCaptionText = "";

        #region 
        // Text is replaced on the 3 buttons each time a new page is loaded in the 
        // current Dialog if needed (since the 3 buttons are being changed a little
        // bit when moving around in the dialog)
        internal string NextButtonCaptionText = CultureAndLanguage.Get(Translation.IDS_NEXT);
        /// <summary>
        /// These captions are looked up when the field is initialised, so the language must already
        /// be chosen before any page is constructed.
        /// </summary>
        internal string BackButtonCaptionText = CultureAndLanguage.Get(Translation.IDS_BACK);
        internal string CancelButtonCaptionText = CultureAndLanguage.Get(Translation.IDS_CANCEL);
        #endregion

        /// <summary>
        /// ButtonDummy means no programmatic click has been requested yet.
        /// </summary>
        internal enuButtonType ClickedButton = enuButtonType.ButtonDummy;

        internal System.ComponentModel.IContainer ComponentContainer;
        #endregion

        #region ***** constructor
        /// <summary>
        /// Constructor for all pages, we set up som basic standard formatteting
        /// </summary>
        public baseWizardPage()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();

			// Both install types build the caption from the same text, with the product name
			// filled in for the IDS_PRODUCT key.
			if (InstallerBootstrapper.InstallInfo.InstallType != EnuInstallType.InstallTypeUninstall)
			{
				this.TextParameters[0, 0] = Translation.IDS_PRODUCT;
				this.TextParameters[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
				this.FormCaptionText = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get(Translation.IDS_INSTALLATIONPROGRESSBAR_FORMCAPTION1), TextParameters);
			}
			else
			{
				this.TextParameters[0, 0] = Translation.IDS_PRODUCT;
				this.TextParameters[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
				this.FormCaptionText = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get(Translation.IDS_INSTALLATIONPROGRESSBAR_FORMCAPTION1), TextParameters);
			}
        }
        #endregion

        #region ***** Properties
        /// <summary>
        /// Set by each page's designer code so the dialog can tell which page it is hosting.
        /// </summary>
        public enuInstallPageType InstallPageType
        {
            get { return CurrentPageType; }
            set { CurrentPageType = value; }
        }
        #endregion


        #region ***** Events

        /// <summary>
        /// EnableDisableButtonEvent is raised by the button properties below. A ButtonClickEvent
        /// handler can set cancelstep to keep the wizard on the current page.
        /// </summary>
        public event EnableDisableButtonDelegate EnableDisableButtonEvent;
        public event ButtonClickDelegate ButtonClickEvent;

        // used to start running installationsaction  on the local computer thred
        public event RunPageDelegate RunPageEvent;

        // used to set text on the buttons when they are shown and to set the form caption
        public event SetTextOnWizardButtonsDelegate SetTextOnWizardButtons; 

        // used to start running finalizationaction  on the local computer thred
        public event RunPageFinishDelegate RunPageFinishEvent;

        // This event is used when a button is to be clicked on the base dialogform,
        // the event propagates back to the base dialogform and gives it
        // the info what button is being clicked
        public event ClickButtonOnBaseFormDelegate ClickButtonOnBaseFormEvent;

        /// <summary>
        /// Raised only through RaiseButtonEnableDisable. Unlike the button properties, it neither
        /// reads nor updates the stored enabled flags.
        /// </summary>
        public event ButtonEnableDisbleDelegate ButtonEnableDisbleEvent;

        #endregion

        #region ***** Button Properties region
        /// <summary>
        /// When a button is enabled/disabled, we raise an event so the
        /// that the parent dialogbaseform can pick it up and set the buttons accoringly
        /// This way, we can homogenously set the buttons enabled/disabled according to what
        /// page is shown on the dialogs.
        /// </summary>
        public bool NextButton
        {
            get { return NextButtonEnabled; }
            set
            {
                // The event is raised only on a real change, so setting the same value twice sends
                // a single notification.
                if (NextButtonEnabled != value)
                {
                    NextButtonEnabled = value;

                    RaiseEventEnableDisableButton(enuButtonType.ButtonNext, value);
                }
            }
        }

        /// <summary>
        /// When a button is enabled/disabled, we raise an event so the
        /// that the parent dialogbaseform can pick it up and set the buttons accoringly
        /// This way, we can homogenously set the buttons enabled/disabled according to what
        /// page is shown on the dialogs.
        /// </summary>
        public bool PreviousButton
        {
            get { return PreviousButtonEnabled; }
            set
            {
                if (PreviousButtonEnabled != value)
                {
                    PreviousButtonEnabled = value;

                    RaiseEventEnableDisableButton(enuButtonType.ButtonPrevious, value);
                }
            }
        }

        /// <summary>
        /// When a button is enabled/disabled, we raise an event so the
        /// that the parent dialogbaseform can pick it up and set the buttons accoringly
        /// This way, we can homogenously set the buttons enabled/disabled according to what
        /// page is shown on the dialogs.
        /// </summary>
        public bool CancelButton
        {
            get { return CancelButtonEnabled; }
            set
            {
                if (CancelButtonEnabled != value)
                {
                    CancelButtonEnabled = value;

                    RaiseEventEnableDisableButton(enuButtonType.ButtonCancel, value);
                }
            }
        }

        /// <summary>
        /// When a button is enabled/disabled, we raise an event so the
        /// that the parent dialogbaseform can pick it up and set the buttons accroingly
        /// This way, we can homogenously set the buttons enabled/disabled according to what
        /// page is shown on the dialogs.
        /// </summary>
        public bool FinishButton
        {
            get{return FinishButtonEnabled;}
            set
            {
                if (FinishButtonEnabled != value)
                {
                    FinishButtonEnabled = value;
                    RaiseEventEnableDisableButton(enuButtonType.ButtonFinish, value);  
                }
            }
        }

		/// <summary>
		/// The caption of the installation dialog
		/// </summary>
		public string FormCaption
		{
			get { return FormCaptionText; }
			// The value is trimmed before it is stored. A null value throws NullReferenceException
			// here.
			set { FormCaptionText = value.Trim(); }
		}

        /// <summary>
        /// When a button is changed set a new label, we
        /// raise an event so the
        /// that the parent dialogbaseform can pick it up and set the button captions accroingly
        /// This way, we can homogenously set the buttons captions according to what
        /// page is shown on the dialogs.
        /// </summary>
        public string NextButtonCaption
        {
            get { return NextButtonCaptionText; }
            set {
                // Caption setters raise the event on every assignment, even when the text is
                // unchanged.
                NextButtonCaptionText = value;
                RaiseSetTextOnButtons(enuButtonType.ButtonNext, value); 
            }
        }
        /// <summary>
        /// When a button is changed set a new label, we
        /// raise an event so the
        /// that the parent dialogbaseform can pick it up and set the button captions accroingly
        /// This way, we can homogenously set the buttons captions according to what
        /// page is shown on the dialogs.
        /// </summary>
        public string BackButtonCaption
        {
            get { return BackButtonCaptionText; }
            set
            {
                BackButtonCaptionText = value;
                RaiseSetTextOnButtons(enuButtonType.ButtonPrevious, value);
            }
        }
        /// <summary>
        /// When a button is changed set a new label, we
        /// raise an event so the
        /// that the parent dialogbaseform can pick it up and set the button captions accroingly
        /// This way, we can homogenously set the buttons captions according to what
        /// page is shown on the dialogs.
        /// </summary>
        public string CancelButtonCaption
        {
            get { return CancelButtonCaptionText; }
            set
            {
                CancelButtonCaptionText = value;
                RaiseSetTextOnButtons(enuButtonType.ButtonCancel, value);
            }
        }
        #endregion

        #region ***** ButtonClick properties
        public enuButtonType ButtonToBeClicked
        {
            get { return ClickedButton; }
            set
            {
                // Each assignment asks the base dialog to act as if this button were clicked, even
                // when the same button is set again.
                ClickedButton = value;
                RaiseEventClickButton(value);
            }
        }
        #endregion


        #region ***** Event Raising methods

        /// <summary>
        /// Raises a evnet on the current pages so the dialog can pick it up to handle the button clicked
        /// </summary>
        /// <param name="buttonclikcked"></param>
        private void RaiseEventClickButton(enuButtonType buttonclikcked)
        {
            if(ClickButtonOnBaseFormEvent != null)
            {
                ClickButtonOnBaseFormEvent(buttonclikcked);;
            }
        }
        /// <summary>
        /// Raised when a button is enabled/disabled on the page
        /// The dialogform can set the button buttonEnabled/buttonDisabled on the form
        /// accordingly
        /// </summary>
        private void RaiseEventEnableDisableButton(enuButtonType buttontype, bool value)
        {
            if(EnableDisableButtonEvent != null)
            {
                EnableDisableButtonEvent(buttontype, value);
            }
        }
        /// <summary>
        /// Raises the ButtonClickEvent so the page can handle the clicked button
        /// and cancel the step if needed
        /// </summary>
        internal void RaiseButtonClick(enuButtonType button, out bool cancelstep)
        {
            // Defaults to false, so the step goes ahead when no handler is attached. With several
            // handlers, the out value of the last one invoked is used.
            cancelstep = false;
            if (ButtonClickEvent != null)
            {
                ButtonClickEvent(button, out cancelstep);
            }
        }

        /// <summary>
        /// Raise an event so the install can be done in the background
        /// for the local requests in the background
        /// </summary>
        internal void RaiseRunPage(out string returnvalue)
        {
			// Returns an empty string when nobody handles the event.
			returnvalue = "";
			if (RunPageEvent != null)
            {
				RunPageEvent(out returnvalue);
            }
        }

        /// <summary>
        /// RaiseSetTextOnButtons
        /// </summary>
        internal void RaiseSetTextOnButtons(enuButtonType buttontype, string text)
        {
            if (SetTextOnWizardButtons != null)
            {
                SetTextOnWizardButtons(buttontype, text);
            }
        }

        /// <summary>
        /// Raise an event so the install can be done in the background
        /// for, for the local requests in the background
        /// </summary>
        internal void RaiseRunPageFinish(out string returnvalue)
        {
			// Returns an empty string when nobody handles the event.
			returnvalue = "";
			if (RunPageFinishEvent != null)
            {
				RunPageFinishEvent(out returnvalue);
            }
        }

        /// <summary>
        /// RaiseButtonEnableDisable
        /// </summary>
        internal void RaiseButtonEnableDisable(enuButtonType buttontype, bool enabled)
        {
            if (ButtonEnableDisbleEvent != null)
            {
                ButtonEnableDisbleEvent(buttontype, enabled);
            }
        }



        #endregion

        #region ***** Form Events
        
        private void baseWizarPage_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container. The base UserControl disposes the child
            // controls.
            if (disposing && ComponentContainer != null)
            {
                ComponentContainer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // baseWizardPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "baseWizardPage";
            this.Size = new System.Drawing.Size(440, 343);
            this.Load += new System.EventHandler(this.baseWizarPage_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
