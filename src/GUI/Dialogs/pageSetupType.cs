/*
 * Wizard page where the user picks a standard or a custom install location, kept in
 * InstallInfo.StandardOrCustomlocation and InstallInfo.InstallDir. Load fills the texts,
 * formatting the header description with the product name and the standard description with the
 * current install directory, then sets the radio buttons from the stored flag. Choosing custom
 * opens a folder browser, and a confirmed path replaces InstallDir. The button handler only logs
 * and never cancels.
 */
using System;
using System.Windows.Forms;
using IxriLin.Enumerators;
using System.Text;
using System.Data.SqlClient;
using IxriLin;
using System.IO;

namespace IxriLin.GUI.Dialogs
{
    public partial class pageSetupType : BaseWizardPageData
    {
        public pageSetupType()
        {
            InitializeComponent();
        }

        void pageSetupType_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(836), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(43), false, true);
            this.FormCaption = StringDecryptor.GetString(837);

            string[,] FormsMask = new string[1, 2];

            FormsMask[0, 0] = StringDecryptor.GetString(4);
            FormsMask[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
            lblHeader.Text = CultureAndLanguage.Get(StringDecryptor.GetString(838));
            lblHeaderDescription.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get(StringDecryptor.GetString(839)), FormsMask);  

            ChooseSetupTypeLabel.Text = CultureAndLanguage.Get(StringDecryptor.GetString(840));
            // The same one-row table is reused: its row is overwritten so that the standard
            // description is formatted with InstallDir instead of the product name.
            FormsMask[0, 0] = StringDecryptor.GetString(248);
            FormsMask[0, 1] = InstallerBootstrapper.InstallInfo.InstallDir;

            StandardDescriptionLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get(StringDecryptor.GetString(841)), FormsMask);

            StandardRadioButton.Text = CultureAndLanguage.Get(StringDecryptor.GetString(842));
            CustomRadioButton.Text = CultureAndLanguage.Get(StringDecryptor.GetString(843));
            CustomDescriptionLabel.Text = CultureAndLanguage.Get(StringDecryptor.GetString(844));
            ClickNextLabel.Text = CultureAndLanguage.Get(StringDecryptor.GetString(230));
            // Setting Checked here raises the CheckedChanged handlers just as a click would. When
            // the stored flag is false, ticking Custom runs radioButtonCustom_CheckedChanged and
            // opens the folder browser during Load. When the flag is true, only Standard changes
            // state. Either way the handlers write the same flag value back.
            CustomRadioButton.Checked = !InstallerBootstrapper.InstallInfo.StandardOrCustomlocation;
            StandardRadioButton.Checked = InstallerBootstrapper.InstallInfo.StandardOrCustomlocation;
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Both handlers write the flag, so whichever button changes state, the flag ends up true
        /// exactly when Standard is checked.
        /// </summary>
        private void radioButtonStandard_CheckedChanged(object sender, EventArgs e)
        {
            InstallerBootstrapper.InstallInfo.StandardOrCustomlocation = StandardRadioButton.Checked;
        }

        private void radioButtonCustom_CheckedChanged(object sender, EventArgs e)
        {
            InstallerBootstrapper.InstallInfo.StandardOrCustomlocation = !CustomRadioButton.Checked;
            if (!CustomRadioButton.Checked)
            {
                return;
            }
            // The browser starts at the current InstallDir if that folder exists, and otherwise at
            // the Program Files folder.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (Directory.Exists(InstallerBootstrapper.InstallInfo.InstallDir))
            {
                fbd.SelectedPath = InstallerBootstrapper.InstallInfo.InstallDir;
            }
            else
            {
                fbd.SelectedPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            }
            fbd.Description = StringDecryptor.GetString(845);
            fbd.ShowNewFolderButton = true;
            // The chosen folder is stored only when the dialog is confirmed; Cancel keeps the
            // prior value.
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                InstallerBootstrapper.InstallInfo.InstallDir = fbd.SelectedPath;
            }

        }

        private void pageSetupType_ButtonClickEvent(enuButtonType enuButtonType, out bool Cancel)
        {
            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(836), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(55), false, true);
            Cancel = false;
        }
    }
}
