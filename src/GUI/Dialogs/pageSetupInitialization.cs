/*
 * Start page that shows a header built from the product name and a body taken from
 * PageSetupInitializationText. Previous and Next are turned off and only Cancel is offered. On
 * Load the page runs its own button handler as if Next had been pressed and keeps the result in
 * NextAccepted.
 */
using System;
using System.Windows.Forms;
using IxriLin.Enumerators;
using System.Text;
using System.Data.SqlClient;
using IxriLin;
using IxriLin.Properties;
using System.Data;

namespace IxriLin.GUI.Dialogs
{
    public partial class pageSetupInitialization : baseWizardPageStartEnd
    {
        /// <summary>
        /// Receives the Cancel value that the Load handler gets back from the button handler; after
        /// Load it is true.
        /// </summary>
        internal bool NextAccepted;

        public pageSetupInitialization()
        {
            InitializeComponent();

            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(829), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(43), false, true);
            this.PreviousButton = false;
            this.NextButton = false;
            this.CancelButton = true;

            this.NextButtonCaption = CultureAndLanguage.Get(StringDecryptor.GetString(638));
            this.BackButtonCaption = CultureAndLanguage.Get(StringDecryptor.GetString(19));
            this.CancelButtonCaption = CultureAndLanguage.Get(StringDecryptor.GetString(21));

            // The header label is hidden when no initialization text is configured, although its
            // text is still assigned below.
            if (InstallerBootstrapper.InstallInfo.PageSetupInitializationText == "")
            {
                PageHeaderLabel.Visible = false;
            }
            string[,] FormsMask = new string[1, 2];
            FormsMask[0, 0] = StringDecryptor.GetString(4);
            FormsMask[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;

            PageHeaderLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get(StringDecryptor.GetString(830)), FormsMask);
            BodyHeaderLabel.Text = CultureAndLanguage.Get(StringDecryptor.GetString(831));
            BodyLabel.Text = InstallerBootstrapper.InstallInfo.PageSetupInitializationText;

            this.Refresh();
        }

        /// <summary>
        /// Next is the only button for which Cancel comes back true, and every call writes a log
        /// entry.
        /// </summary>
        void pageSetupInitialization_ButtonClickEvent(enuButtonType enuButtonType, out bool Cancel)
        {
            Cancel = false;
            if (enuButtonType == enuButtonType.ButtonNext)
            {
                Cancel = true;
            }
            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(829), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(55), false, true);
        }

        void pageSetupInitialization_Load(object sender, EventArgs e)
        {
            // Calling the handler here, instead of waiting for a click, means its log entry is
            // written as soon as the page loads.
            pageSetupInitialization_ButtonClickEvent(enuButtonType.ButtonNext, out NextAccepted);
        }
    }
}
