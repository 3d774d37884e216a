/*
 * A wizard page where the user picks the program install folder and, except on client installs,
 * the database folder, both kept in the shared InstallerBootstrapper.InstallInfo object. The
 * constructor fills the controls from InstallInfo. The browse and default buttons and the leave
 * handlers change only the text boxes. The values are written back to InstallInfo only when Next
 * passes validation in the ButtonClickEvent handler. Which path controls are visible and enabled
 * depends on the install type, an environment variable, a registry value and a startup parameter.
 * The two question buttons open a modal information form that is created by reflection.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ServiceProcess;
using System.Resources;
using IxriLin.OSInformation;

namespace IxriLin.GUI.Dialogs
{
    public partial class PageCustomDataLocationAndInstallDir : BaseWizardPageData
    {
        public PageCustomDataLocationAndInstallDir()
        {
            // InitializeComponent must run before SetDialogInitialValues, because that method sets
            // text, visibility and enabled state on the controls created here.
            InitializeComponent();
            InstallerBootstrapper.InstallInfo.Log("PageCustomDataLocationAndInstallDir", true, 45, "PageCustomDataLocationAndInstallDir", ".01: Constructor", false, true);
            SetDialogInitialValues();
        }       

        #region cmdBrowse_Click helper
        [DiagnosticInfo("cmdBrowse_Click")]
        private void cmdBrowse_Click(object sender, EventArgs e)
        {            
            // The dialog starts from the committed InstallInfo.InstallDir, not from the text box,
            // so a path typed but not yet committed by Next is not the starting point.
            string currentDirToBrowse = InstallerBootstrapper.InstallInfo.InstallDir;
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (Directory.Exists(currentDirToBrowse))
            {
                folderBrowserDialog.SelectedPath = currentDirToBrowse;
            }
            else
            {
                // A missing folder is created so the dialog can open on it; if creation throws
                // (bad path, no rights), the dialog opens on the Program Files special folder
                // instead.
                try
                {
                    Directory.CreateDirectory(currentDirToBrowse);
                    folderBrowserDialog.SelectedPath = currentDirToBrowse;
                }
                catch
                {
                    folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                }
            }               
            // A one-row placeholder table: column 0 holds the token to find and column 1 its
            // replacement, so FormatInstallationText puts the product name into the localized
            // description.
            string[,] formatStrings = new string[1, 2];
            formatStrings[0, 0] = StmgrConstants.ProductNameFormatString;
            formatStrings[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
            folderBrowserDialog.Description = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("ProgramFilesFolderInformation"), formatStrings);
            folderBrowserDialog.ShowNewFolderButton = true;
            // Cancel keeps the prior folder.
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // This branch runs when the user picks another folder.
            if (currentDirToBrowse != folderBrowserDialog.SelectedPath)
            {
                //Delete old target directory if it exists and its empty.
                if (Directory.Exists(currentDirToBrowse))
                {
                    // The old folder is removed only when it has no files and no subfolders, so a
                    // folder created a moment ago for browsing is cleaned up, but one with content
                    // is kept.
                    string[] existingFilesInFolder = Directory.GetFiles(currentDirToBrowse);
                    string[] existingDirectoriesInFolder = Directory.GetDirectories(currentDirToBrowse);
                    if (existingFilesInFolder.Length == 0 && existingDirectoriesInFolder.Length == 0)
                    {
                        try
                        {
                            Directory.Delete(currentDirToBrowse);
                        }
                        catch (Exception ex)
                        {
                            // A failed delete is ignored and the new path is still used.
                            string s = ex.Message;
                        }
                    }
                }
                //Set new target directory.
                ProgramFilesTextBox.Text = folderBrowserDialog.SelectedPath;       
                //Check the selected target dir - May be add the Galralia subfolder.
                ProgramFilesTextBox.Text =InstallerBootstrapper.InstallInfo.CheckInstallDirPath(ProgramFilesTextBox.Text);
                ProgramFilesTextBox.Refresh();
            }
        }
        #endregion

        #region btn_BrowseDatabase_Click helper
        [DiagnosticInfo("btn_BrowseDatabase_Click")]
        private void btn_BrowseDatabase_Click(object sender, EventArgs e)
        {
            // This mirrors cmdBrowse_Click for the database folder, but the fallback is
            // GetPublicGalraliaFolder and the chosen path is not passed through
            // CheckInstallDirPath.
            string currentDBDirToBrowse = InstallerBootstrapper.InstallInfo.DatabaseFilesLocation;
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
           
            if (Directory.Exists(currentDBDirToBrowse))
            {
                folderBrowserDialog.SelectedPath = currentDBDirToBrowse;
            }
            else
            {
                try
                {
                    Directory.CreateDirectory(currentDBDirToBrowse);
                    folderBrowserDialog.SelectedPath = currentDBDirToBrowse;
                }
                catch
                {
                    folderBrowserDialog.SelectedPath = InstallerBootstrapper.InstallInfo.GetPublicGalraliaFolder();
                }
            }               
            string[,] formatStrings = new string[1, 2];
            formatStrings[0, 0] = StmgrConstants.ProductNameFormatString;
            formatStrings[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
            folderBrowserDialog.Description = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("ProgramFilesFolderInformation"), formatStrings);
            folderBrowserDialog.ShowNewFolderButton = true;
            // Cancel keeps the prior folder.
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // As in cmdBrowse_Click, an old database folder is deleted only when it exists and is
            // empty, and only after the user has confirmed a different folder.
            if (currentDBDirToBrowse != folderBrowserDialog.SelectedPath)
            {
                //Delete old target directory if it exists and its empty.
                if (Directory.Exists(currentDBDirToBrowse))
                {
                    string[] existingFilesInFolder = Directory.GetFiles(currentDBDirToBrowse);
                    string[] existingDirectoriesInFolder = Directory.GetDirectories(currentDBDirToBrowse);
                    if (existingFilesInFolder.Length == 0 && existingDirectoriesInFolder.Length == 0)
                    {
                        try
                        {
                            Directory.Delete(currentDBDirToBrowse);
                        }
                        catch (Exception ex)
                        {
                            string s = ex.Message;
                        }
                    }
                }
                //Set new target directory.
                DatabaseFilesTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }
        #endregion

        #region btnDatabaseFilesDefaultPath_Click helper
        [DiagnosticInfo("btnDatabaseFilesDefaultPath_Click")]
        private void btnDatabaseFilesDefaultPath_Click(object sender, EventArgs e)
        {
            // This restores the same default that SetDialogInitialValues writes into InstallInfo
            // and shows in DefaultDatabaseLocationLabel.
            DatabaseFilesTextBox.Text = InstallerBootstrapper.InstallInfo.GetPublicGalraliaFolder();
        }
        #endregion

        #region btnProgramFilesDefaultPath_Click helper
        [DiagnosticInfo("btnProgramFilesDefaultPath_Click")]
        private void btnProgramFilesDefaultPath_Click(object sender, EventArgs e)
        {
            // GetBaseInstallDir gives the default that is also shown in DefaultInstallDirLabel;
            // its form depends on the install type.
            ProgramFilesTextBox.Text = GetBaseInstallDir();
        }
        #endregion

        #region PageCustomDataLocationAndInstallDir_ButtonClickEvent helper
        [DiagnosticInfo("PageCustomDataLocationAndInstallDir_ButtonClickEvent")]
        private void PageCustomDataLocationAndInstallDir_ButtonClickEvent(enuButtonType buttonType, out bool isButtonClickEventHandled)
        {
            // Any button other than Next leaves the flag false and commits nothing. The call at
            // the end still runs for every button.
            isButtonClickEventHandled = false;
       
            if (buttonType == enuButtonType.ButtonNext)
            {
                // The values are committed only when this check returns false. A true result marks
                // the click as handled by the page, and the text boxes are then not copied into
                // InstallInfo.
                isButtonClickEventHandled = InstallerBootstrapper.InstallInfo.CheckForValidDirectoryDiskSpaceAndCompressedState(ProgramFilesTextBox.Text, DatabaseFilesTextBox.Text);
                if (!isButtonClickEventHandled)
                {
                    if (InstallerBootstrapper.InstallInfo.LocalServerClient == IxriLin.Enumerators.EnuLocalServerOrClient.InstallTypeServer)
                    {
                        // The service search runs only for a server install that connects to a
                        // local server with a database folder other than the public default.
                        if (InstallerBootstrapper.InstallInfo.ServerNavigation == IxriLin.Enumerators.EnuServerNavigation.ServertypeConnecttolocal && DatabaseFilesTextBox.Text != InstallerBootstrapper.InstallInfo.GetPublicGalraliaFolder())
                        {                                                   
                            ServiceController[] services = ServiceController.GetServices();
                            // The fixed instance name is used unless InstallInfo.SQLInstance is
                            // non-empty, in which case that name replaces it.
                            string serverInstance = @"MG11";                            
                            if (InstallerBootstrapper.InstallInfo.SQLInstance != string.Empty)
                            {
                                serverInstance = InstallerBootstrapper.InstallInfo.SQLInstance;                                
                            }

                            foreach (ServiceController svc in services)
                            {
                                // This is a case-sensitive substring match. The first service in
                                // GetServices order whose name contains the instance text is
                                // stored and named in the message, and the loop stops there. The
                                // message does not stop the values being committed below.
                                if (svc.ServiceName.Contains(serverInstance))
                                {
                                    InstallerBootstrapper.InstallInfo.ServiceName = svc.ServiceName;                                    
                                    MessageBox.Show(CultureAndLanguage.Get("RunSQLScriptError").Replace(CodeStrings.ReplaceString, InstallerBootstrapper.InstallInfo.ServiceName));
                                    break;
                                }
                            }                            
                        }
                    }
                    // The install path is normalized again before it is committed, since a typed
                    // path may not have left the text box through txtProgramFiles_Leave. Both
                    // paths are then copied into InstallInfo.
                    ProgramFilesTextBox.Text = InstallerBootstrapper.InstallInfo.CheckInstallDirPath(ProgramFilesTextBox.Text);
                    InstallerBootstrapper.InstallInfo.InstallDir = ProgramFilesTextBox.Text;
                    InstallerBootstrapper.InstallInfo.DatabaseFilesLocation = DatabaseFilesTextBox.Text;                 
                }
            }
            // The arguments false and true are passed on every button click, not only on Next.
            InstallerBootstrapper.InstallInfo.IsComputerDomainControllerOrAccessRightsToNetworkServiceFolder(false, true); //To initialize right information next time when scroll back current page.
            InstallerBootstrapper.InstallInfo.Log("PageCustomDataLocationAndInstallDir", true, 45, "PageCustomDataLocationAndInstallDir", "ButtonClickEvent", false, true);
        }
        #endregion

        #region ToolTip helper
        [DiagnosticInfo("ToolTip")]
        private void setTootip()
        {
            // A new ToolTip is created on each call. ShowAlways lets the tips show even when the
            // form is not active.
            ToolTip tt = new ToolTip();
            tt.ShowAlways = true;
            // The program files tip is built from the Program Files special folder, a backslash
            // and InstallDirBase; the database tip uses the public folder.
            tt.SetToolTip(ProgramFilesDefaultPathButton, CultureAndLanguage.Get("StandardInstallationSetupTooltip").Replace(CodeStrings.ReplaceString, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + StmgrConstants.Backslash + InstallerBootstrapper.InstallInfo.InstallDirBase));
            tt.SetToolTip(DatabaseFilesDefaultPathButton, CultureAndLanguage.Get("StandardInstallationSetupTooltip").Replace(CodeStrings.ReplaceString, InstallerBootstrapper.InstallInfo.GetPublicGalraliaFolder()));
        }
        #endregion

        #region btnInstallDirQuestion_Click helper
        [DiagnosticInfo("btnInstallDirQuestion_Click")]
        private void btnInstallDirQuestion_Click(object sender, EventArgs e)
        {
            // Index 1 selects the program information view; see ShowProgramAndDatabaseInformation.
            ShowProgramAndDatabaseInformation(1);
        }
        #endregion

        #region btnDataBaseDirQuestion_Click helper
        [DiagnosticInfo("btnDataBaseDirQuestion_Click")]
        private void btnDataBaseDirQuestion_Click(object sender, EventArgs e)
        {
            // Index 2 selects the database information view.
            ShowProgramAndDatabaseInformation(2);            
        }
        #endregion

        #region ShowProgramAndDatabaseInformation helper
        [DiagnosticInfo("ShowProgramAndDatabaseInformation")]
        private void ShowProgramAndDatabaseInformation(int installIndex)
        {
            // The modal page number and the view selection are stored in InstallInfo, where the
            // modal form created below can read them.
            InstallerBootstrapper.InstallInfo.ModalPageToLaunch = 3;
            if (InstallerBootstrapper.InstallInfo.LocalServerClient == IxriLin.Enumerators.EnuLocalServerOrClient.InstallTypeClient)
            {
                InstallerBootstrapper.InstallInfo.ShowProgramOrDatabaseInformation = IxriLin.Enumerators.EnuShowProgramAndDatabaseInformation.ShowProgramInformation;
            }

            // The switch sets ShowProgramOrDatabaseInformation on every path: 1 gives program
            // information, 2 gives database information, and any other value, for example 0, gives
            // both.
            switch (installIndex)
            {
                case 1:
                    InstallerBootstrapper.InstallInfo.ShowProgramOrDatabaseInformation = IxriLin.Enumerators.EnuShowProgramAndDatabaseInformation.ShowProgramInformation;
                    break;
                case 2:
                    InstallerBootstrapper.InstallInfo.ShowProgramOrDatabaseInformation = IxriLin.Enumerators.EnuShowProgramAndDatabaseInformation.ShowDataBaseInformation;
                    break;
                default:
                    InstallerBootstrapper.InstallInfo.ShowProgramOrDatabaseInformation = IxriLin.Enumerators.EnuShowProgramAndDatabaseInformation.ShowProgramAndDatabaseInformation;
                    break;
            }

           // The form type name is built from the assembly description string followed by the type
           // description string. The result is cast to BaseModalForm, and ShowDialog blocks until
           // the form closes.
           BaseModalForm openFrmPageInstallFinalReviewModal = (BaseModalForm)ReflectionHelper.CreateInstance(enuUIAssembly.AsIxriLin.ToDescriptionString()+enuUIType.frmPageInstallFinalReviewModal.ToDescriptionString());
           openFrmPageInstallFinalReviewModal.ShowDialog(); 
        }
        #endregion

        #region SetDialogInitialValues helper
        [DiagnosticInfo("SetDialogInitialValues")]
        private bool SetDialogInitialValues()
        {
            // Each time the page is built, the database location in InstallInfo is reset to the
            // public default, so a location chosen earlier is lost when this page is constructed
            // again.
            InstallerBootstrapper.InstallInfo.DatabaseFilesLocation = InstallerBootstrapper.InstallInfo.GetPublicGalraliaFolder();
            bool retVal = true;
            lblHeader.Text = CultureAndLanguage.Get("Location");
            lblHeaderDescription.Text = CultureAndLanguage.Get("ChooseLocation");
            ProgramFilesLabel.Text = CultureAndLanguage.Get("ProgramFiles");
            ProgramFilesDefaultPathButton.Text = CultureAndLanguage.Get("StandardInstallation");
            ProgramFilesDescriptionLabel.Text = CultureAndLanguage.Get("SelectFolderForGalralia");
            DatabaseFilesLabel.Text = CultureAndLanguage.Get("DatabaseFiles");
            DatabaseFilesDefaultPathButton.Text = CultureAndLanguage.Get("StandardInstallation");
            DatabaseFilesDescriptionLabel.Text = CultureAndLanguage.Get("SelectFolderForDatabase");
            // The program path comes from InstallInfo as it stands and is not normalized until
            // focus leaves the box or Next is pressed.
            ProgramFilesTextBox.Text = InstallerBootstrapper.InstallInfo.InstallDir;

            DatabaseFilesTextBox.Text = InstallerBootstrapper.InstallInfo.DatabaseFilesLocation;
            // All seven database controls are shown for every install type except client, and all
            // seven are hidden for client installs.
            if (InstallerBootstrapper.InstallInfo.LocalServerClient != IxriLin.Enumerators.EnuLocalServerOrClient.InstallTypeClient)
            {
                DatabaseFilesDescriptionLabel.Visible = true;
                DatabaseFilesLabel.Visible = true;
                DatabaseFilesTextBox.Visible = true;
                DatabaseFilesDefaultPathButton.Visible = true;
                BrowseDatabaseButton.Visible = true;
                DatabaseDirQuestionButton.Visible = true;
                DefaultDatabaseLocationLabel.Visible = true;                
            }
            else
            {
                DatabaseFilesDescriptionLabel.Visible = false;
                DatabaseFilesLabel.Visible = false;
                DatabaseFilesTextBox.Visible = false;
                DatabaseFilesDefaultPathButton.Visible = false;
                BrowseDatabaseButton.Visible = false;
                DatabaseDirQuestionButton.Visible = false;
                DefaultDatabaseLocationLabel.Visible = false;
            }
            setTootip();
            DefaultInstallDirLabel.Text = GetBaseInstallDir();
            DefaultDatabaseLocationLabel.Text = InstallerBootstrapper.InstallInfo.GetPublicGalraliaFolder();
            //Enable And Disable database file controls based on MachineKey TbMachineKey
            DatabaseFilesTextBox.Enabled = true;
            BrowseDatabaseButton.Enabled = true;
            DatabaseFilesDefaultPathButton.Enabled = true;
            if (System.Environment.GetEnvironmentVariable(StmgrConstants.GalraliaSiteField) != null)
            {
                DatabaseFilesTextBox.Enabled = false;
                BrowseDatabaseButton.Enabled = false;
                DatabaseFilesDefaultPathButton.Enabled = false;
            }
            else if (!string.IsNullOrEmpty(InstallerBootstrapper.InstallInfo.GetRegistryStringValue(StmgrConstants.ModifyMachineKeyPath, StmgrConstants.GalraliaSiteField)))
            {
                DatabaseFilesTextBox.Enabled = false;
                BrowseDatabaseButton.Enabled = false;
                DatabaseFilesDefaultPathButton.Enabled = false;
            }
            // This call must come last, because for major installs it overrides the enabled state
            // set above for both path groups. The return value is not used.
            EnableDisableControls(); 
            // retVal is never changed, so this always returns true.
            return retVal;          
        }        
        #endregion

        #region btnDataBaseDirQuestion_Enter helper
        [DiagnosticInfo("btnDataBaseDirQuestion_Enter")]
        private void btnDataBaseDirQuestion_Enter(object sender, EventArgs e)
        {
            // Switching to Standard style while the button has focus gives the flat icon button a
            // visible frame; Leave switches it back to Flat.
            DatabaseDirQuestionButton.FlatStyle = FlatStyle.Standard;
            InstallDirQuestionButton.Refresh();
        }
        #endregion

        #region btnInstallDirQuestion_Enter helper
        [DiagnosticInfo("btnInstallDirQuestion_Enter")]
        private void btnInstallDirQuestion_Enter(object sender, EventArgs e)
        {
            // This is the focus-frame toggle for the install folder question button;
            // btnInstallDirQuestion_Leave undoes it.
            InstallDirQuestionButton.FlatStyle = FlatStyle.Standard;
            InstallDirQuestionButton.Refresh();
        }
        #endregion

        #region btnInstallDirQuestion_Leave helper
        [DiagnosticInfo("btnInstallDirQuestion_Leave")]
        private void btnInstallDirQuestion_Leave(object sender, EventArgs e)
        {
            // Returns the install folder question button to its borderless style when it loses
            // focus.
            InstallDirQuestionButton.FlatStyle = FlatStyle.Flat;
            InstallDirQuestionButton.Refresh();
        }
        #endregion

        #region btnDataBaseDirQuestion_Leave helper
        [DiagnosticInfo("btnDataBaseDirQuestion_Leave")]
        private void btnDataBaseDirQuestion_Leave(object sender, EventArgs e)
        {
            // Returns the database question button to Flat style when it loses focus.
            DatabaseDirQuestionButton.FlatStyle = FlatStyle.Flat;
            InstallDirQuestionButton.Refresh();
        }
        #endregion

        #region txtProgramFiles_Leave helper
        [DiagnosticInfo("txtProgramFiles_Leave")]
        private void txtProgramFiles_Leave(object sender, EventArgs e)
        {
            //Check the selected target dir - May be add the Galralia subfolder.
            ProgramFilesTextBox.Text = InstallerBootstrapper.InstallInfo.CheckInstallDirPath(ProgramFilesTextBox.Text);
            // The path is normalized first and then trimmed, so a trailing separator added by
            // CheckInstallDirPath is removed as well.
            ProgramFilesTextBox.Refresh();

            char[] charsToTrim = { '\\' };

            if (ProgramFilesTextBox.Text.EndsWith(StmgrConstants.Backslash))
            {
                // TrimEnd removes all trailing backslashes, not just one. For example,
                // "D:\Apps\Galralia\\" becomes "D:\Apps\Galralia".
                ProgramFilesTextBox.Text = ProgramFilesTextBox.Text.TrimEnd(charsToTrim);
            }
        }
        #endregion

        #region txtDataBaseFiles_Leave helper
        [DiagnosticInfo("txtDataBaseFiles_Leave")]
        private void txtDataBaseFiles_Leave(object sender, EventArgs e)
        {            
            char[] charsToTrim = { '\\' };

            if (DatabaseFilesTextBox.Text.EndsWith(StmgrConstants.Backslash))
            {
                // The database path is only trimmed, with no CheckInstallDirPath step. For
                // example, "E:\Data\" becomes "E:\Data".
                DatabaseFilesTextBox.Text = DatabaseFilesTextBox.Text.TrimEnd(charsToTrim);
            }
        }
        #endregion

        #region EnableDisableControls helper
        [DiagnosticInfo("EnableDisableControls")]
        private bool EnableDisableControls()
        {
            bool retVal = false;
            try
            {
                // Only major installs are affected; for other install types the enabled state set
                // earlier is kept and false is returned.
                if (InstallerBootstrapper.InstallInfo.InstallType == IxriLin.Enumerators.EnuInstallType.InstallTypeInstallMajor)
                {
                    bool enableDisableHiddenControls = false;

                    // The six path controls stay enabled only when the startup parameter equals
                    // ProgramFeatures.EnableDisableHiddenControls; otherwise all of them are
                    // disabled.
                    if (InstallerBootstrapper.InstallInfo.StartUpParamterShowInvisibleControls == ProgramFeatures.EnableDisableHiddenControls)
                    {
                        enableDisableHiddenControls = true;
                    }

                    // Both path groups are included, so this can re-disable database controls that
                    // the environment or registry check left enabled.
                    Control[] controlsToEnableAndDisable = { ProgramFilesTextBox, ProgramFilesDefaultPathButton, BrowseProgramFilesButton, DatabaseFilesTextBox, DatabaseFilesDefaultPathButton, BrowseDatabaseButton };
                    foreach (Control ctrl in controlsToEnableAndDisable)
                    {
                        ctrl.Enabled = enableDisableHiddenControls;
                    }
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the page still loads and the method
                // returns false.
                InstallerBootstrapper.InstallInfo.Log("Unhandled Exception occured ", ex);
            }
            return retVal;
        }
        #endregion

        #region GetBaseInstallDir helper
        [DiagnosticInfo("GetBaseInstallDir")]
        private string GetBaseInstallDir()
        {
            string retVal = ""; 
           
            OperatingSystemInfo osInfo = new OperatingSystemInfo();

            // For the Fs install type the default is the full path under the OS program files
            // folder, joined with a backslash and InstallDirBase; for every other type it is
            // InstallDirBase as stored.
            if (InstallerBootstrapper.InstallInfo.InstallType == IxriLin.Enumerators.EnuInstallType.InstallTypeInstallFs)
            {
                retVal = osInfo.GetProgramFilesFolder() + StmgrConstants.Backslash + InstallerBootstrapper.InstallInfo.InstallDirBase;
            }
            else
            {
                retVal = InstallerBootstrapper.InstallInfo.InstallDirBase;
            }
            return retVal;
        }
        #endregion
    }
}
