/*
 * Runs the wizard page where the user picks a local, client or server installation and the install
 * folder, keeping the choice in the shared InstallerBootstrapper.InstallInfo object. The
 * constructor localizes the texts and preselects a type from a settings ini file in the install
 * folder. It disables every control when RunInstallationFromBatFile is 1, and LoadEvent then
 * reapplies any type already recorded in InstallInfo. The radio handlers, the picture boxes and
 * LaunchRadioButtonSelection write LocalServerClient and set LocalServerClientSet to 1. The
 * wizard's button event checks the drive, disk space and SQL Server compatibility, and sets cancel
 * to keep the page open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using IxriLin.Properties;
using IxriLin;
using System.Diagnostics;

namespace IxriLin.GUI.Dialogs
{
    public partial class PageLocalServerClientAndPath : BaseWizardPageData
    {
        #region Constructor
        public PageLocalServerClientAndPath()
        {
            // InitializeComponent must run first, because every label and button used below is
            // created there.
            this.InitializeComponent();
            InstallerBootstrapper.InstallInfo.Log("PageLocalServerClientAndPath", true, 45, "NA", "Construtor", false, true);

            // This only ever sets the flag to true; an empty list leaves whatever value
            // InstallInfo already holds.
            if (InstallerBootstrapper.InstallInfo.ListSQLServersInstalled.Count != 0)
            {
                InstallerBootstrapper.InstallInfo.SQLServersLocalFound = true;
            }

            // Holds one row pairing a placeholder token with its value, the shape
            // FormatInstallationText takes. The same shape is built again for the browse dialog
            // and for the folder label.
            string[,] strArguments = new string[1, 2];
            strArguments[0, 0] = "<INSTALLDIR>";
            strArguments[0, 1] = InstallerBootstrapper.InstallInfo.InstallDir;

            this.lblHeader.Text = CultureAndLanguage.Get("PageLocalServerClientAndPageLabelHeader");
            this.lblHeaderDescription.Text = CultureAndLanguage.Get("PageLocalServerClientAndPageLabelHeaderDescription");
            this.LocalRadioButton.Text = CultureAndLanguage.Get("PageLocalServerLocalInstallationLabel");
            this.LocalDescriptionLabel.Text = CultureAndLanguage.Get("PageLocaServerClientLocalDescriptionLabel");
            this.ServerRadioButton.Text = CultureAndLanguage.Get("PageLocalServerServerInstallationLabel");
            this.ServerDescriptionLabel.Text = CultureAndLanguage.Get("PageLocaServerClientServerDescriptionLabel");
            this.MultiUserHeaderLabel.Text = CultureAndLanguage.Get("PageLocalServerMultiUserInstallationLabel");
            this.ClientRadioButton.Text = CultureAndLanguage.Get("PageLocalServerClientInstallationLabel");
            this.ClientDescriptionLabel.Text = CultureAndLanguage.Get("PageLocaServerClientClientDescriptionLabel");
            this.NavigationLabel.Text = CultureAndLanguage.Get("PageWizardNavigationLocalClientServer");
            this.InstallDirLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("PageLocalServerClientAndPageLabelInstallDir"), strArguments);
            // The checkbox caption is two localized strings on separate lines: the title, then its
            // description.
            this.AdvancedSettingsCheckBox.Text = CultureAndLanguage.Get("PageLocaServerClientAdvancedSettings") + Environment.NewLine + CultureAndLanguage.Get("PageLocaServerClientAdvancedSettingsDescription");

            // This runs after the texts are set. Checking a radio button here fires its
            // CheckedChanged handler, which sets LocalServerClientSet to 1, so LoadEvent later
            // reapplies the same choice.
            this.DetermineInstallationType();

            // The loop covers every child control, including the inherited header ones. The button
            // handler enables only the folder label and the Browse button again, and only when the
            // drive check fails.
            if (InstallerBootstrapper.InstallInfo.RunInstallationFromBatFile == 1)
            {
                foreach (Control ctrl in this.Controls)
                {
                    ctrl.Enabled = false;
                }
            }

            // Restores the checkbox from InstallInfo. The Next branch writes it back as 1 or 0, so
            // its state carries over when the user leaves the page and comes back.
            this.AdvancedSettingsCheckBox.Checked = InstallerBootstrapper.InstallInfo.ShowAdvancedSettings == 1;

            this.Refresh();
        }
        #endregion

        #region Methods

        [DiagnosticInfo("PageLocalServerClientAndPath_Load")]
        private void LoadEvent(object sender, System.EventArgs ev)
        {
            // If LocalServer client is already set 
            if (InstallerBootstrapper.InstallInfo.RunInstallationFromBatFile == 1 || InstallerBootstrapper.InstallInfo.LocalServerClientSet == 1)
            {
                // This reapplies the recorded type when the page loads. Each case sets Checked and
                // then calls LaunchRadioButtonSelection with the matching number (1 local, 3
                // server, 2 client), so the buttons and InstallInfo agree. Any other
                // LocalServerClient value selects nothing.
                switch (InstallerBootstrapper.InstallInfo.LocalServerClient)
                {
                    case Enumerators.EnuLocalServerOrClient.InstallTypeLocal:
                        this.LocalRadioButton.Checked = true;
                        LaunchRadioButtonSelection(1);
                        break;
                    case Enumerators.EnuLocalServerOrClient.InstallTypeServer:
                        this.ServerRadioButton.Checked = true;
                        LaunchRadioButtonSelection(3);
                        break;
                    case Enumerators.EnuLocalServerOrClient.InstallTypeClient:
                        this.ClientRadioButton.Checked = true;
                        LaunchRadioButtonSelection(2);
                        break;
                }
            }
        }

        #region Buttons  

        [DiagnosticInfo("radioButtonLocalInstallaion_CheckedChanged")]
        private void baseicInstallationRadioButton_CheckedChanged(object sender, System.EventArgs ev)
        {
            // The three CheckedChanged handlers do not read Checked, so each one also runs when
            // its button is being cleared. Code that selects a type writes LocalServerClient again
            // after setting Checked, which makes its choice the last write.
            InstallerBootstrapper.InstallInfo.LocalServerClient = Enumerators.EnuLocalServerOrClient.InstallTypeLocal;
            InstallerBootstrapper.InstallInfo.LocalServerClientSet = 1; // Local client is set
        }

        [DiagnosticInfo("radioButtonServerInstallation_CheckedChanged")]
        private void customInstallationRadioButton_CheckedChanged(object sender, System.EventArgs ev)
        {
            InstallerBootstrapper.InstallInfo.LocalServerClient = Enumerators.EnuLocalServerOrClient.InstallTypeServer;
            InstallerBootstrapper.InstallInfo.LocalServerClientSet = 1; // Local client is set
        }

        [DiagnosticInfo("radioButtonClientInstallation_CheckedChanged")]
        private void radioButtonClientInstallation_CheckedChanged(object sender, System.EventArgs ev)
        {
            InstallerBootstrapper.InstallInfo.LocalServerClient = Enumerators.EnuLocalServerOrClient.InstallTypeClient;
            InstallerBootstrapper.InstallInfo.LocalServerClientSet = 1; // Local client is set
        }
        #endregion

        [DiagnosticInfo("cmdBrowse_Click")]
        private void cmdBrowse_Click(object sender, EventArgs ev)
        {
            // The current folder is kept both to seed the dialog and to tidy up after a different
            // folder is chosen.
            string strTmpInstallDir = InstallerBootstrapper.InstallInfo.InstallDir;

            FolderBrowserDialog dlgFolderBrowser = new FolderBrowserDialog();

            // The dialog opens on the current folder. If that folder does not exist, it is created
            // first so the dialog can show it. If creating it throws, for example on an invalid
            // path or missing rights, the dialog opens on Program Files instead.
            if (Directory.Exists(strTmpInstallDir))
            {
                dlgFolderBrowser.SelectedPath = strTmpInstallDir;
            }
            else
            {
                try
                {
                    Directory.CreateDirectory(strTmpInstallDir);
                    dlgFolderBrowser.SelectedPath = strTmpInstallDir;
                }
                catch (Exception)
                {
                    dlgFolderBrowser.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                }
            }

            // The dialog's description fills the <PRODUCTNAME> placeholder with
            // InstallInfo.ProductName.
            string[,] strArguments = new string[1, 2];
            strArguments[0, 0] = "<PRODUCTNAME>";
            strArguments[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
            dlgFolderBrowser.Description = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("PageLocalServerClientAndPathBrowserFormLabelDescription"), strArguments);
            dlgFolderBrowser.ShowNewFolderButton = true;
            // Cancel keeps the prior install folder.
            if (dlgFolderBrowser.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The new folder is stored only after OK; Cancel has already returned above.
            InstallerBootstrapper.InstallInfo.InstallDir = dlgFolderBrowser.SelectedPath;
            // Check to see if user had an existing folder created by this parameter
            if (strTmpInstallDir != dlgFolderBrowser.SelectedPath)
            {
                // When another folder was picked, the previous one is deleted only if it has no
                // files and no subfolders, which removes a folder this method may have just
                // created. A failed delete is ignored and the new choice stands. The != test is
                // ordinal and case-sensitive, so "C:\App" and "c:\app" count as different, but the
                // emptiness test still guards the delete.
                if (Directory.Exists(strTmpInstallDir))
                {
                    string[] files = Directory.GetFiles(strTmpInstallDir);
                    string[] dirs = Directory.GetDirectories(strTmpInstallDir);
                    if (files.Length == 0 && dirs.Length == 0)
                    {
                        // delete empty folders
                        try
                        {
                            Directory.Delete(strTmpInstallDir);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            // The same array is reused, now for the <INSTALLDIR> placeholder of the folder label.
            strArguments[0, 0] = "<INSTALLDIR>";
            strArguments[0, 1] = InstallerBootstrapper.InstallInfo.InstallDir;

            // AutoSize is turned back on so the label grows to fit the new text before
            // Repositioncontrols measures it. Repositioncontrols may turn it off again to wrap the
            // text.
            this.InstallDirLabel.AutoSize = true;
            this.InstallDirLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("PageLocalServerClientAndPageLabelInstallDir"), strArguments);

            this.Repositioncontrols();
            this.Refresh();
        }
 
        [DiagnosticInfo("MajorUpgradeDetermineInstallType")]
        private bool DetermineInstallationType()
        {
            // The type is read from the settings ini in the install folder. The method returns
            // true only when the value matches one of the three cases. If the file is missing,
            // nothing changes and it returns false.
            string strMajorUpgradeValue = "";
            bool boolCalledMethod = false;
            try
            {
                string strIniFile = Path.Combine(InstallerBootstrapper.InstallInfo.InstallDir, InstallInformation.SETTINGSINI);
             
                if (File.Exists(strIniFile))
                {
                    // Backward compabilty, read install type from ini-file instead
                    strMajorUpgradeValue = InstallerBootstrapper.InstallInfo.IniReadValue(InstallInformation.APPLICATION, InstallInformation.INSTALLTYPE, "", strIniFile);

                    // For InstallFs installs with the batch flag set, the INSTALLTYPE value just
                    // read is replaced. It becomes CLIENT, unless TSENABLED equals TRUE, in which
                    // case the TSROLE value is used. A TSROLE value that matches no case leaves no
                    // type selected.
                    if (InstallerBootstrapper.InstallInfo.InstallType == Enumerators.EnuInstallType.InstallTypeInstallFs)
                    {
                        if (InstallerBootstrapper.InstallInfo.RunInstallationFromBatFile == 1)
                        {
                            strMajorUpgradeValue = InstallInformation.CLIENT;
                            string strTsEnabled = InstallerBootstrapper.InstallInfo.IniReadValue(InstallInformation.TERMINALSERVER,
                                InstallInformation.TSENABLED, "", strIniFile);
                            if (strTsEnabled == InstallInformation.TRUE)
                            {
                                strMajorUpgradeValue = InstallerBootstrapper.InstallInfo.IniReadValue(InstallInformation.TERMINALSERVER,
                                    InstallInformation.TSROLE, "", strIniFile);
                            }
                        }
                    }

                    // The read value is upper-cased before matching. BSERVER maps to Local (1),
                    // CLIENT to Client (2) and MSERVER to Server (3). LaunchRadioButtonSelection
                    // already sets Checked and LocalServerClient, so the next two lines in each
                    // case write the same values again.
                    switch (strMajorUpgradeValue.ToUpper())
                    {
                        case (InstallInformation.BSERVER):
                            this.LaunchRadioButtonSelection(1);
                            InstallerBootstrapper.InstallInfo.LocalServerClient = Enumerators.EnuLocalServerOrClient.InstallTypeLocal;
                            this.LocalRadioButton.Checked = true;
                            boolCalledMethod = true;
                            break;
                        case (InstallInformation.CLIENT):
                            this.LaunchRadioButtonSelection(2);
                            InstallerBootstrapper.InstallInfo.LocalServerClient = Enumerators.EnuLocalServerOrClient.InstallTypeClient;
                            this.ClientRadioButton.Checked = true;
                            boolCalledMethod = true;
                            break;
                        case (InstallInformation.MSERVER):
                            this.LaunchRadioButtonSelection(3);
                            InstallerBootstrapper.InstallInfo.LocalServerClient = Enumerators.EnuLocalServerOrClient.InstallTypeServer;
                            this.ServerRadioButton.Checked = true;
                            boolCalledMethod = true;
                            break;
                    }

                }

            }
            catch (Exception ex)
            {
                // Any exception, such as an unreadable file or a bad path, is logged with its
                // details. The method then returns whatever boolCalledMethod held, so the page
                // still opens.
                InstallerBootstrapper.InstallInfo.Log("Error reading CompareIntstanceInformationInstallToInstalled " + Environment.NewLine +
                                            "Data: " + ex.Data + Environment.NewLine +
                                            "InnerException: " + ex.InnerException + Environment.NewLine +
                                            "Message: " + ex.Message + Environment.NewLine +
                                            "Source: " + ex.Source + Environment.NewLine +
                                            "StackTrace: " + ex.StackTrace);
            }
            return boolCalledMethod;
        }

        [DiagnosticInfo("PageLocalServerClientAndPath_ButtonClickEvent")]
        private void PageLocalServerClientAndPath_ButtonClickEvent(enuButtonType pButtonType, out bool cancel)
        {
            // The handler runs for every wizard button. cancel starts false, and any check below
            // may set it to keep the page open.
            cancel = false;
            // The drive check runs whichever button was pressed, not only Next. It applies only to
            // batch-flag runs whose install folder does not exist yet.
            if (InstallerBootstrapper.InstallInfo.RunInstallationFromBatFile == 1 && !Directory.Exists(InstallerBootstrapper.InstallInfo.InstallDir))
            {
                bool boolDriveLetterFound = false;

                // Both values are drive roots as returned by GetDirectoryRoot, for example "C:\"
                // for "C:\Program Files".
                string strSystemRoot = Directory.GetDirectoryRoot(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
                string strDriveLetter = Directory.GetDirectoryRoot(InstallerBootstrapper.InstallInfo.InstallDir);
                string[] arrDrives = Environment.GetLogicalDrives();
                foreach (string strDrive in arrDrives)
                {
                    // Comparison ignores letter case between GetDirectoryRoot and
                    // GetLogicalDrives entries, e.g. "d:\" matches "D:\".
                    if (string.Equals(strDrive, strDriveLetter, StringComparison.OrdinalIgnoreCase))
                    {
                        boolDriveLetterFound = true;
                    }
                }

                // Example: InstallDir "Q:\Product" on a machine with only C: and D: gives the root
                // "Q:\". That root is neither the system root nor in the drive list, so the folder
                // is reset to Program Files plus INSTALLSUBFOLDER and the page stays open. In any
                // other case the folder is created now, so the later disk checks find it.
                if (strDriveLetter != strSystemRoot && !boolDriveLetterFound)
                {
                    MessageBox.Show(CultureAndLanguage.Get("PageLocalServerClientAndPageInvalidDrive"));
                    InstallerBootstrapper.InstallInfo.InstallDir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + InstallInformation.INSTALLSUBFOLDER;

                    string[,] strArguments = new string[1, 2];
                    strArguments[0, 0] = "<INSTALLDIR>";
                    strArguments[0, 1] = InstallerBootstrapper.InstallInfo.InstallDir;
                    this.InstallDirLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("PageLocalServerClientAndPageLabelInstallDir"), strArguments);
                    // These two controls start disabled in the designer and are also disabled by
                    // the constructor loop for batch-flag runs. They are enabled again here.
                    this.InstallDirLabel.Enabled = true;
                    this.BrowseButton.Enabled = true;
                    cancel = true;
                }
                else
                {
                    Directory.CreateDirectory(InstallerBootstrapper.InstallInfo.InstallDir);
                }
            }

            // The remaining checks run only for Next.
            if (pButtonType == enuButtonType.ButtonNext)
            {
                string strCompareInstanceExist;
                if (LocalRadioButton.Checked)
                {
                    InstallerBootstrapper.InstallInfo.CompareInstalledInstanceWithChosenInstance(out strCompareInstanceExist);
                }
                // ShowAdvancedSettings is written before the checks below read it, so the disk and
                // server branches follow the checkbox as it is now.
                if (AdvancedSettingsCheckBox.Checked)
                {
                    InstallerBootstrapper.InstallInfo.ShowAdvancedSettings = 1;
                }
                else
                {
                    InstallerBootstrapper.InstallInfo.ShowAdvancedSettings = 0;
                    InstallerBootstrapper.InstallInfo.IsComputerDomainControllerOrAccessRightsToNetworkServiceFolder(false, true);
                }

                // Is it possible to continue from page : Local Server or Client
                if (!this.ClientRadioButton.Checked && !this.LocalRadioButton.Checked && !this.ServerRadioButton.Checked)
                {
                    // When no type is chosen, a message titled with the page header is shown and
                    // the page stays open.
                    MessageBox.Show(CultureAndLanguage.Get("MessageNoInstallationTypeChosen"), CultureAndLanguage.Get("PageLocalServerClientAndPageLabelHeader"));
                    cancel = true;
                }
                // Basic user will try and check Disk
                else if (InstallerBootstrapper.InstallInfo.ShowAdvancedSettings == 0)
                {
                    // In basic mode, the disk space and compression check also covers the database
                    // folder when that folder exists. If anything in the try throws, the check is
                    // repeated with the install folder alone. The |= keeps any cancel set earlier.
                    try
                    {
                        if (Directory.Exists(InstallerBootstrapper.InstallInfo.DatabaseFilesLocation))
                        {
                            // A true result from the check means the page must not move on; it is
                            // combined with cancel, so any cancel set by the drive check above
                            // is kept.
                            cancel |= InstallerBootstrapper.InstallInfo.CheckForValidDirectoryDiskSpaceAndCompressedState(InstallerBootstrapper.InstallInfo.InstallDir, InstallerBootstrapper.InstallInfo.DatabaseFilesLocation);
                        }
                        else
                        {
                            cancel |= InstallerBootstrapper.InstallInfo.CheckForValidDirectoryDiskSpaceAndCompressedState(InstallerBootstrapper.InstallInfo.InstallDir);
                        }
                    }
                    catch (Exception)
                    {
                        cancel |= InstallerBootstrapper.InstallInfo.CheckForValidDirectoryDiskSpaceAndCompressedState(InstallerBootstrapper.InstallInfo.InstallDir);
                    }
                }

                // Client installs skip the compatibility check. Local installs always run it, and
                // server installs run it only in basic mode. It can only set cancel to true, never
                // clear it.
                if (InstallerBootstrapper.InstallInfo.LocalServerClient != Enumerators.EnuLocalServerOrClient.InstallTypeClient)
                {
                    if (InstallerBootstrapper.InstallInfo.LocalServerClient == Enumerators.EnuLocalServerOrClient.InstallTypeLocal)
                    {
                        bool boolIncompatible = this.CheckCompatibilityBetweenSQLServerAndGalraliaUnifiedFinnStatistical();
                        if (boolIncompatible)
                        {
                            cancel = true;
                        }
                    }

                    if (InstallerBootstrapper.InstallInfo.ShowAdvancedSettings == 0 && InstallerBootstrapper.InstallInfo.LocalServerClient == Enumerators.EnuLocalServerOrClient.InstallTypeServer)
                    {
                        bool boolIncompatible = this.CheckCompatibilityBetweenSQLServerAndGalraliaUnifiedFinnStatistical();
                        if (boolIncompatible) cancel = true;
                    }
                }
            }
            // This is logged for every button, including when cancel is true.
            InstallerBootstrapper.InstallInfo.Log("PageLocalServerClientAndPath", true, 45, "NA", "End", false, true);
        }

        [DiagnosticInfo("InstallationType")]
        private void LaunchRadioButtonSelection(int intSelection)
        {
            // The numbers match those used by LoadEvent, DetermineInstallationType and the
            // picture-box handlers: 1 local, 2 client, 3 server. Any other number changes nothing
            // but the cursor.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
            switch (intSelection)
            {
                case 1:
                    this.LocalRadioButton.Checked = true;
                    InstallerBootstrapper.InstallInfo.LocalServerClient = Enumerators.EnuLocalServerOrClient.InstallTypeLocal;
                    InstallerBootstrapper.InstallInfo.LocalServerClientSet = 1; // Local client is set
                    break;
                case 2:
                    this.ClientRadioButton.Checked = true;
                    InstallerBootstrapper.InstallInfo.LocalServerClient = Enumerators.EnuLocalServerOrClient.InstallTypeClient;
                    InstallerBootstrapper.InstallInfo.LocalServerClientSet = 1; // Local client is set
                    break;
                case 3:
                    this.ServerRadioButton.Checked = true;
                    InstallerBootstrapper.InstallInfo.LocalServerClient = Enumerators.EnuLocalServerOrClient.InstallTypeServer;
                    InstallerBootstrapper.InstallInfo.LocalServerClientSet = 1; // Local client is set
                    break;
            }
        }

        [DiagnosticInfo("picStandard_Click")]
        private void imgBaseicInstallation_Click(object sender, EventArgs e)
        {
            // Clicking a picture selects the same type as clicking its radio button; the other two
            // pictures pass 2 and 3.
            this.LaunchRadioButtonSelection(1);
        }

        [DiagnosticInfo("picClinet_Click")]
        private void imgClientInstallation_Click(object sender, EventArgs e)
        {
            this.LaunchRadioButtonSelection(2);
        }

        [DiagnosticInfo("picServer_Click")]
        private void imgCustomInstallation_Click(object sender, EventArgs e)
        {
            this.LaunchRadioButtonSelection(3);
        }

        [DiagnosticInfo("HasSQLInstanceCorrectEditionAndType")]
        private bool CheckCompatibilityBetweenSQLServerAndGalraliaUnifiedFinnStatistical()
        {
            // The return value is true when the selected SQL instance is incompatible, the
            // opposite of HasSQLInstanceCorrectEditonAndType's result.
            bool returnValue = false;

            // Check to see if version selected and installed is !incompatible
            bool boolSuccess = InstallerBootstrapper.InstallInfo.HasSQLInstanceCorrectEditonAndType(InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected);
            if (!boolSuccess)
            {
                string strLocal = CultureAndLanguage.Get("LocalSQLServerError");

                // The localized message has its <EDITION>, <VERSION> and <PRODUCT_NAME>
                // placeholders replaced from InstallInfo before it is shown.
                strLocal = strLocal.Replace("<EDITION>", InstallerBootstrapper.InstallInfo.SqlServerLocalInstalledType);
                strLocal = strLocal.Replace("<VERSION>", InstallerBootstrapper.InstallInfo.SqlServerLocalInstalledVersion.ToString());
                strLocal = strLocal.Replace("<PRODUCT_NAME>", InstallerBootstrapper.InstallInfo.ProductName);

                MessageBox.Show(strLocal);
                returnValue = true;
            }

            // The reboot check runs for the new-instance option whether or not the instance was
            // found incompatible, and it does not change the returned value.
            if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == Enumerators.EnuSqlServerInstanceOptions.Sqlinstallnewinstance)
            {
                InstallerBootstrapper.InstallInfo.CheckForRebootPriorSQLServerInstallation();
            }

            return returnValue;
        }

        [DiagnosticInfo("Repositioncontrols")]
        private void Repositioncontrols()
        {
            // Wraps the folder label when its right edge reaches the Browse button's width plus 5
            // pixels from this.Right. Example: with this.Right 500, label Left 15 and Width 600,
            // and Browse Width 24 and Height 20, 615 >= 471, so the wrap branch runs.
            if (this.InstallDirLabel.Right >= this.Right - (this.BrowseButton.Width + 5))
            {
                // Integer division: 600 / (500 - 15) gives 1, so in the example the label becomes
                // 500 - (24 + 15) = 461 wide and 13 * (1 + 2) = 39 high.
                int lngSum = this.InstallDirLabel.Width / (this.Width - this.InstallDirLabel.Left);

                this.InstallDirLabel.AutoSize = false;
                this.InstallDirLabel.Width = this.Width - (this.BrowseButton.Width + this.InstallDirLabel.Left);
                this.InstallDirLabel.Height = 13 * (lngSum + 2);

                // In the example, Browse moves to Left 476 - 15 + 5 = 466 and drops by 39 - (20 +
                // 5) = 14 pixels from its current Top.
                this.BrowseButton.Left = this.InstallDirLabel.Right - this.InstallDirLabel.Left + 5;
                this.BrowseButton.Top = this.BrowseButton.Top + (this.InstallDirLabel.Height - (this.BrowseButton.Height + 5));
            }
            else
            {
                // With no wrap, Browse sits 10 pixels right of the label and 5 pixels above its
                // top. For the designer label (Left 15, Width 142, Top 284), that puts it at Left
                // 167 and Top 279.
                this.BrowseButton.Left = this.InstallDirLabel.Left + this.InstallDirLabel.Width + 10;
                this.BrowseButton.Top = this.InstallDirLabel.Top - 5;
            }
        }

        [DiagnosticInfo("btnInstallDirQuestion_Click")]
        private void btnInstallDirQuestion_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
