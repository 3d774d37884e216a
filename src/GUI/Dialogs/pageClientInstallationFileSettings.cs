/*
 * Implements a wizard page that copies a client installation to a folder the user picks. On load
 * it fills the form from the shared IxriLin.InstallerBootstrapper.InstallInfo: the server and
 * instance, the install dir, a language list and a default copy location read from an ini file.
 * When Next is pressed it copies files from InstallInfo.InstallationRoot to the chosen folder,
 * downloads seven prerequisite packages into that folder, writes the folder into a settings ini
 * file and asks InstallInfo to create the client installation file. InstallInfo.ModalPageAbort
 * carries state between presses: the copy sets it to 1 so a later Next skips the work, and Cancel
 * sets it to 0. A second, asynchronous copy path uses the CopyFiles class and reports progress
 * back through the ICopyFilesDiag members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IxriLin.CopyFiles;
using IxriLin.SupportObjects;

namespace IxriLin.GUI.Dialogs
{
    public partial class pageClientInstallationFileSettings : BaseWizardPageData, ICopyFilesDiag
    {
        #region Member variables

        /// <summary>
        /// Holds the destination path of the file most recently handled by CopyFilesAndLoggItems,
        /// which writes the same text to copyFileLabel.
        /// </summary>
        private string fileNameCopied = "";
        /// <summary>
        /// Language id passed to CreateClientInstallationFile; it stays English unless a language
        /// in the Load loop matches InstallInfo.MbsInstallationLanguage.
        /// </summary>
        private string languageId = CultureAndLanguage.DialogLanguageEnglish;
        /// <summary>
        /// Instance name as loaded on open; txtInstanceName_Leave restores it when validation of an
        /// edited name fails.
        /// </summary>
        private string instanceName = "";

        #endregion

        public pageClientInstallationFileSettings()
        {
            // InitializeComponent must run first, because every label set below is created there.
            InitializeComponent();

            IxriLin.InstallerBootstrapper.InstallInfo.Log("pageClientInstallationFileSettings", true, InstallInformation.LogTextLevel);

            // The Previous button is hidden and Finish is shown, and the Next button is captioned
            // with the "FinishInstallation" text.
            PreviousButton = false;
            FinishButton = true;

            NextButtonCaption = CultureAndLanguage.Get("FinishInstallation");

            lblHeader.Text = CultureAndLanguage.Get("dlgClientInstallationFileSettingsHeader");
            lblHeaderDescription.Text = CultureAndLanguage.Get("dlgClientInstallationFileSettingsHeaderText");

            copyLocationLabel.Text = CultureAndLanguage.Get("dlgClientSelectLocationLbl");
            serverNameLabel.Text = CultureAndLanguage.Get("dlgClientSqlServerName");
            instanceNameLabel.Text = CultureAndLanguage.Get("dlgClientSQLInstanceName");
            installDirLabel.Text = CultureAndLanguage.Get("dlgClientAppInstDirLabel");
            languageLabel.Text = CultureAndLanguage.Get("dlgAppLanguageLable");
            copyStatusLabel.Text = CultureAndLanguage.Get("SetQuotesCaption");
            // Repaints at once so the localized captions appear before the page is shown.
            Refresh();
        }

        /// <summary>
        /// Set per folder by CopyInstallationFilesOldStyle: true for the top-level folder, false
        /// for subfolders. CheckIfFileIsToBeLogged reads it to choose which filter applies.
        /// </summary>
        public bool MbsInstallset
        {
            get;
            set;
        }

        /// <summary>
        /// Target folder of the copy in progress; CopyFilesAndLoggItems builds each destination
        /// path from it. It is overwritten on every recursive call.
        /// </summary>
        public DirectoryInfo Destination
        {
            get;
            set;
        }

        private void pageClientInstallationFileSettings_Load(object sender, EventArgs e)
        {
            // An empty string comes back when no default can be found, and the user must then pick
            // a folder.
            copyLocationTextBox.Text = GetDefaultInstallationLocation();

            // Element 0 is taken as the server name and element 1 as the instance name.
            string[] serverData = IxriLin.InstallerBootstrapper.InstallInfo.SplitServerInstanceString(3);
            string _serverNameNoInstance = serverData[0];
            string _instanceName = serverData[1];
            string _mangedPcName = System.Environment.MachineName;

            // "localhost" and "(local)" are replaced by the machine name, so on a machine named
            // PC01 either value is shown as PC01.
            if (_serverNameNoInstance == "localhost")
            {
                _serverNameNoInstance = _mangedPcName;

            }
            if (_serverNameNoInstance == "(local)")
            {
                _serverNameNoInstance = _mangedPcName;
            }

            serverNameTextBox.Text = _serverNameNoInstance;
            instanceNameTextBox.Text = _instanceName;

            instanceName = _instanceName;

            installDirTextBox.Text = IxriLin.InstallerBootstrapper.InstallInfo.InstallDir;

            // What languages is supported by the Galralia Interface Installation ?
            string[,] _availableLanguage = CultureAndLanguage.GetAvailalbeLanguages();

            // Length of a two-dimensional array counts every cell, so with two columns per row,
            // Length / 2 is the row count: three languages give Length 6 and i runs 0, 1, 2.
            // Column 0 is the display text and column 1 the language id.
            for (int i = 0; i < _availableLanguage.Length / 2; i++)
            {
                languageComboBox.Items.Add(_availableLanguage[i, 0]);

                // select language as per global installation setting
                if (_availableLanguage[i, 1] == IxriLin.InstallerBootstrapper.InstallInfo.MbsInstallationLanguage)
                {
                    // When several rows match, the last one wins. When none matches, nothing is
                    // selected and languageId keeps its English default.
                    languageComboBox.SelectedIndex = languageComboBox.FindString(_availableLanguage[i, 0]);
                    languageId = _availableLanguage[i, 1];
                }
            }

            // The Designer already enables this timer; each tick moves the progress bar through
            // UpgradeProgress.
            progressTimer.Enabled = true;
            progressTimer.Start();

            Refresh();
        }

        private void cmdCopyLocation_Click(object sender, EventArgs e)
        {
            // On Cancel in the folder dialog the text box keeps its current value.
            FolderBrowserDialog fbrFindFile = new FolderBrowserDialog();

            fbrFindFile.Description = CultureAndLanguage.Get("selectInstallationDirectory");
            fbrFindFile.ShowNewFolderButton = true;

            // Cancel keeps the location already given.
            if (fbrFindFile.ShowDialog() == DialogResult.OK)
            {
                copyLocationTextBox.Text = fbrFindFile.SelectedPath;
            }
        }

        /// <summary>
        /// When navigating to another page, determine what the next activity/page should be
        /// </summary>
        private void pageClientInstallationFileSettings_ButtonClickEvent(enuButtonType p_buttonType, out bool p_abortNext)
        {
            // Every path through this handler except a failed copy leaves p_abortNext false, so
            // navigation goes ahead.
            p_abortNext = false;

            // ModalPageAbort 0 also clears a finished-copy flag, so after Cancel a later Next
            // would copy again.
            if ( p_buttonType == enuButtonType.ButtonCancel )
            {
                // User has pressed Exit
                // Set the tab dialog status byte to use the cancel button values
                IxriLin.InstallerBootstrapper.InstallInfo.ModalPageAbort = 0;
            }

            if (p_buttonType == enuButtonType.ButtonFinish)
            {
                // Do not abort next action
                p_abortNext = false;
            }

            if ( p_buttonType == enuButtonType.ButtonNext )
            {
                // This must be set before CopyInstallationSet, because
                // WriteClientInstallationPathToGalraliaIni writes this value into the settings
                // file.
                IxriLin.InstallerBootstrapper.InstallInfo.ClientInstallationDir = copyLocationTextBox.Text;

                // CopyInstallationSet can set p_abortNext to true to keep the wizard on this page;
                // the log call below runs in either case.
                CopyInstallationSet(ref p_abortNext);
            }

            IxriLin.InstallerBootstrapper.InstallInfo.Log("pageClientInstallationFileSettings", true, InstallInformation.LogTextLevel);
            return;
        }

        /// <summary>
        /// Runs the synchronous copy sequence, and only while ModalPageAbort is not 1. Once the
        /// sequence has finished it sets the flag to 1, so pressing Next again skips straight
        /// through with p_abortNext false. The results of the download, ini and client-file steps
        /// are not inspected, so the flag is set even when one of those steps reports a problem.
        /// </summary>
        private void CopyInstallationSet(ref bool p_abortNext)
        {
            bool _continueToCopy = true;

            if (IxriLin.InstallerBootstrapper.InstallInfo.ModalPageAbort != 1)
            {
                // An empty location returns with p_abortNext set to true, after showing the
                // message.
                if (copyLocationTextBox.Text == "")
                {
                    MessageBox.Show(CultureAndLanguage.Get("dlgClientLocationCannotBeEmpty"));
                    p_abortNext = true;
                    return;
                }
                else
                {
                    // A missing folder is created only after the user answers Yes. Answering No
                    // leaves the page open with p_abortNext true.
                    if (!Directory.Exists(copyLocationTextBox.Text))
                    {
                        DialogResult _dialogResult;
                        _dialogResult = MessageBox.Show(CultureAndLanguage.Get("dlgClientQueryFolderNotExist"), CultureAndLanguage.Get("dlgClientNoDirectoryExist"), MessageBoxButtons.YesNo);

                        if (_dialogResult == DialogResult.Yes)
                        {
                            try
                            {
                                Directory.CreateDirectory(copyLocationTextBox.Text);
                                p_abortNext = false;
                            }
                            catch (Exception _err)
                            {
                                // If the folder cannot be created, the copy is skipped and
                                // p_abortNext is set to true.
                                MessageBox.Show(_err.Message);
                                _continueToCopy = false;
                                p_abortNext = true;
                            }
                        }
                        else
                        {
                            _continueToCopy = false;
                            p_abortNext = true;
                        }
                    }

                    // Copy all based on an equal amount of data copied
                    if (_continueToCopy)
                    {
                        // Set dialog to inactal to signal user not to press the Next button on the form
                        RaiseButtonEnableDisable(enuButtonType.ButtonNext, false);

                        // Copy Files
                        DirectoryInfo _source = new DirectoryInfo(IxriLin.InstallerBootstrapper.InstallInfo.InstallationRoot);
                        // The source is always InstallationRoot and the destination is the text
                        // box value; the copy itself catches and reports its own exceptions, so
                        // the steps after it still run.
                        DirectoryInfo _destination = new DirectoryInfo(copyLocationTextBox.Text);

                        // Passing true selects the install-set filter for the top-level files;
                        // recursion into subfolders passes false.
                        CopyInstallationFilesOldStyle(_source, _destination, true);

                        // Download newest prerequisites
                        DownLoadPrerequisites();

                        WriteClientInstallationPathToGalraliaIni();
                        
                        CreateClientInstallationFile();

                        // The Next button is disabled for the whole copy and download and enabled
                        // again only here, once every step has returned.
                        RaiseButtonEnableDisable(enuButtonType.ButtonNext, true);

                        IxriLin.InstallerBootstrapper.InstallInfo.ModalPageAbort = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Copy Installation files based on a folder size equal Copy approach
        /// </summary>
        private void CopyInstallationFilesOldStyle(DirectoryInfo source, DirectoryInfo destination, bool mbsInstallset)
        {
            // Copies one folder level and recurses into selected subfolders. Each call has its own
            // try/catch, so an error in one subfolder shows a message and the parent goes on with
            // its next subfolder. An error at the top level stops the rest of that folder.
            try
            {
                copyStatusLabel.Visible = true;
                copyFileLabel.Visible = true;
                copyProgressBar.Visible = true;

                copyProgressBar.Maximum = 100;
                // Maximum 100 and Value 1 show the bar before the file list is read; Maximum is
                // then replaced by the number of files in this folder.
                copyProgressBar.Value = 1;
                Refresh();

                // The properties are set before copying because CopyFilesAndLoggItems and
                // CheckIfFileIsToBeLogged read them. The recursion below overwrites them only
                // after this folder's files are done.
                this.Destination = destination;
                this.MbsInstallset = mbsInstallset;

                FileInfo[] _files = source.GetFiles();
                copyProgressBar.Maximum = _files.Length;

                // Sorts files by size, smallest first: sizes 5000, 1000 and 300 bytes are copied
                // in the order 300, 1000, 5000.
                Array.Sort(_files, (d, e) => d.Length.CompareTo(e.Length));

                List<String> _copiedFiles;

                // Copy actual files
                if (_files.Length > 0)
                {
                    // Log lines are gathered for the whole folder and written only after every
                    // file in it has been handled.
                    _copiedFiles = CopyFilesAndLoggItems(source.FullName, _files);

                    foreach (string _log in _copiedFiles)
                    {
                        IxriLin.InstallerBootstrapper.InstallInfo.Log(_log);
                    }
                }

                // Copy all relevant directories as well...
                foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
                {
                    // A subfolder is copied, with its destination created, only when its name
                    // matches an entry in InstallsetFoldersCopyExceptionList.
                    if (IsFolderPartOfInstallationFolders(diSourceSubDir.Name))
                    {
                        DirectoryInfo nextTargetSubDir = destination.CreateSubdirectory(diSourceSubDir.Name);
                        CopyInstallationFilesOldStyle(diSourceSubDir, nextTargetSubDir, false);
                    }
                }
            }
            catch (Exception _err)
            {
                MessageBox.Show(CultureAndLanguage.Get("dlgClientFilenotCopied") + ": " + _err.Message);
            }
        }

        /// <summary>
        /// Returns true only when it had to create the folder. An existing folder returns false,
        /// and so does a failed create, which is logged and not thrown.
        /// </summary>
        private bool CreateDestionationFolder(DirectoryInfo destination)
        {
            bool _copyFiles = false;

            try
            {
                if (!Directory.Exists(destination.FullName))
                {
                    Directory.CreateDirectory(destination.FullName);
                    _copyFiles = true;
                }
            }
            catch (Exception err)
            {
                IxriLin.InstallerBootstrapper.InstallInfo.Log("Error in SQLServerServices.cs CreateDestinationFolder", err);
            }

            return _copyFiles;
        }

        /// <summary>
        /// Walks the sorted files. For each one it shows the destination path, decides through
        /// CheckIfFileIsToBeLogged whether to copy it, copies with overwrite, and records a From
        /// line and a To line. The bar moves one step per file, copied or skipped, so it reaches
        /// the file count set as Maximum.
        /// </summary>
        private List<string> CopyFilesAndLoggItems(string sourceDir, FileInfo[] sourceFiles)
        {
            List<String> _loggItems = new List<string>();

            for (int i = 0; i < sourceFiles.Length; i++)
            {
                copyFileLabel.Text = Path.Combine(this.Destination.ToString(), sourceFiles[i].Name);
                fileNameCopied = copyFileLabel.Text;
                copyFileLabel.Refresh();
                // Refresh repaints now, because the copy runs on the UI thread and the label would
                // otherwise not update until the loop ends.
                Refresh();

                bool _copyFile = false;
                _copyFile = CheckIfFileIsToBeLogged(sourceFiles[i].Name);

                if (_copyFile)
                {
                    // The return value is not used. If the folder cannot be created, the CopyTo
                    // below throws and the caller's catch reports it.
                    CreateDestionationFolder(this.Destination);

                    sourceFiles[i].CopyTo(Path.Combine(this.Destination.ToString(), sourceFiles[i].Name), true);

                    // Add logg item fromDir
                    _loggItems.Add(CreateInstallationLogItem(Path.Combine(sourceDir, sourceFiles[i].Name), EnuFromTo.CopyFrom));

                    // Add logg item toDir
                    _loggItems.Add(CreateInstallationLogItem(Path.Combine(this.Destination.ToString(), sourceFiles[i].Name), EnuFromTo.CopyTo));
                }

                copyProgressBar.Increment(1);
                copyProgressBar.Refresh();
            }

            return _loggItems;
        }

        /// <summary>
        /// Despite its name, this decides whether a file is copied. With MbsInstallset true only
        /// files named in InstallsetFiles qualify; otherwise every file qualifies unless it is on
        /// the copy exception list.
        /// </summary>
        private bool CheckIfFileIsToBeLogged(string fileName)
        {
            bool _itemIsToBeLogged = (this.MbsInstallset == true ? IsFileFileAnInstallsetFile(fileName) : IsFilesPartOfExceptionList(fileName));
            return _itemIsToBeLogged;
        }

        private bool CheckIfFolderIsToBeLogged(string folderName)
        {
            bool _itemIsToBeLogged = IsFolderPartOfInstallationFolders(folderName);
            return _itemIsToBeLogged;
        }


        /// <summary>
        /// Case-insensitive match by lowering both names, so "Setup.EXE" matches "setup.exe". The
        /// loop does not stop early, and an empty list gives false.
        /// </summary>
        private bool IsFileFileAnInstallsetFile(string fileName)
        {
            bool _itemIsFound = false;

            foreach (string _fileName in IxriLin.InstallerBootstrapper.InstallInfo.InstallsetFiles)
            {
                if (_fileName.ToLower() == fileName.ToLower())
                {
                    _itemIsFound = true;
                }
            }

            return _itemIsFound;
        }

        /// <summary>
        /// Inverse lookup: it starts true and turns false when the name is on
        /// InstallsetFilesCopyExceptionList. An empty list therefore lets every file through.
        /// </summary>
        private bool IsFilesPartOfExceptionList(string fileName)
        {
            bool _itemIsFound = true;

            foreach (string _fileName in IxriLin.InstallerBootstrapper.InstallInfo.InstallsetFilesCopyExceptionList)
            {
                if (_fileName.ToLower() == fileName.ToLower())
                {
                    _itemIsFound = false;
                }
            }

            return _itemIsFound;
        }

        /// <summary>
        /// Case-insensitive match via ToUpper against InstallsetFoldersCopyExceptionList; it
        /// returns true on a match, and that makes the folder copied.
        /// </summary>
        private bool IsFolderPartOfInstallationFolders(string folderName)
        {
            bool _itemIsFound = false;

            foreach (string _folderName in IxriLin.InstallerBootstrapper.InstallInfo.InstallsetFoldersCopyExceptionList)
            {
                if (_folderName.ToUpper() == folderName.ToUpper())
                {
                    _itemIsFound = true;
                }
            }

            return _itemIsFound;
        }

        /// <summary>
        /// Prefixes a path so From and To lines line up. "From".PadRight(7) is "From" plus three
        /// spaces and "To".PadRight(7) is "To" plus five, so every path starts at column 8. Any
        /// other enum value gets no prefix.
        /// </summary>
        private string CreateInstallationLogItem(string item, EnuFromTo pos)
        {
            string _logItem = "";

            StringBuilder _sbLogitem = new StringBuilder();

            switch (pos)
            {
                case EnuFromTo.CopyFrom:
                    _sbLogitem.Append("From".PadRight(7));
                    break;
                case EnuFromTo.CopyTo:
                    _sbLogitem.Append("To".PadRight(7));
                    break;
            }
            _sbLogitem.Append(item);

            _logItem = _sbLogitem.ToString();

            return _logItem;
        }

        public enum EnuFromTo
        {
            CopyFrom = 1,
            CopyTo = 2
        }

        private int DownLoadPrerequisites()
        {
            int _fileStatus;

            OnlineUpdateList _onlineUpdateList = IxriLin.InstallerBootstrapper.InstallInfo.DetermineDownload(IxriLin.InstallerBootstrapper.InstallInfo.BootStrapperSourceDir);
            // Get the location path of the required files

            if (IxriLin.InstallerBootstrapper.InstallInfo.BaseDownloadUri == "")
                IxriLin.InstallerBootstrapper.InstallInfo.BaseDownloadUri = _onlineUpdateList.BaseDownlodaPath;

            copyFileLabel.Visible = true;
            copyFileLabel.Refresh();

            copyStatusLabel.Text = CultureAndLanguage.Get("dlgClientDownloadFileMsg").Replace("@Filename", IxriLin.InstallerBootstrapper.InstallInfo.SqlServerNativeClientRuntime);
            copyStatusLabel.Refresh();
            Refresh();

            IxriLin.InstallerBootstrapper.InstallInfo.Log("Downloading " + IxriLin.InstallerBootstrapper.InstallInfo.SqlServerNativeClientRuntime + " to local computer", true);
            // The arguments are the update list, the target folder, the prerequisite id, the
            // runtime file name, a fixed package name and the runtime name again. The six calls
            // that follow use the same pattern.
            _fileStatus = IxriLin.InstallerBootstrapper.InstallInfo.DownloadPrerequisites(_onlineUpdateList, copyLocationTextBox.Text, IxriLin.InstallerBootstrapper.InstallInfo.SqlServerNativeClientPrerequisiteId, IxriLin.InstallerBootstrapper.InstallInfo.SqlServerNativeClientRuntime, "SQLServerNativeClient", IxriLin.InstallerBootstrapper.InstallInfo.SqlServerNativeClientRuntime);
            IxriLin.InstallerBootstrapper.InstallInfo.Log(_fileStatus.ToString());
            IxriLin.InstallerBootstrapper.InstallInfo.Log("Finished downloading " + IxriLin.InstallerBootstrapper.InstallInfo.SqlServerNativeClientRuntime + " to local computer", true);

            copyStatusLabel.Text = CultureAndLanguage.Get("dlgClientDownloadFileMsg").Replace("@Filename", IxriLin.InstallerBootstrapper.InstallInfo.SQLServerRuntime);
            copyStatusLabel.Refresh();
            Refresh();

            IxriLin.InstallerBootstrapper.InstallInfo.Log("Downloading " + IxriLin.InstallerBootstrapper.InstallInfo.SQLServerRuntime + " to local computer", true);
            _fileStatus = IxriLin.InstallerBootstrapper.InstallInfo.DownloadPrerequisites(_onlineUpdateList, copyLocationTextBox.Text, IxriLin.InstallerBootstrapper.InstallInfo.SqlServerPrerequisiteId, IxriLin.InstallerBootstrapper.InstallInfo.SQLServerRuntime, "SQLServerRuntime", IxriLin.InstallerBootstrapper.InstallInfo.SQLServerRuntime);
            IxriLin.InstallerBootstrapper.InstallInfo.Log(_fileStatus.ToString());
            IxriLin.InstallerBootstrapper.InstallInfo.Log("Finished downloading " + IxriLin.InstallerBootstrapper.InstallInfo.SQLServerRuntime + " to local computer", true);

            copyStatusLabel.Text = CultureAndLanguage.Get("dlgClientDownloadFileMsg").Replace("@Filename", IxriLin.InstallerBootstrapper.InstallInfo.Dotnet35Runtime);
            copyStatusLabel.Refresh();
            Refresh();

            IxriLin.InstallerBootstrapper.InstallInfo.Log("Downloading " + IxriLin.InstallerBootstrapper.InstallInfo.Dotnet35Runtime + " to local computer", true);
            _fileStatus = IxriLin.InstallerBootstrapper.InstallInfo.DownloadPrerequisites(_onlineUpdateList, copyLocationTextBox.Text, IxriLin.InstallerBootstrapper.InstallInfo.Dotnet35PrerequisiteId, IxriLin.InstallerBootstrapper.InstallInfo.Dotnet35Runtime, "dotnetfx35", IxriLin.InstallerBootstrapper.InstallInfo.Dotnet35Runtime);
            IxriLin.InstallerBootstrapper.InstallInfo.Log(_fileStatus.ToString());
            IxriLin.InstallerBootstrapper.InstallInfo.Log("Finished downloading " + IxriLin.InstallerBootstrapper.InstallInfo.Dotnet35Runtime + " to local computer", true);


            copyStatusLabel.Text = CultureAndLanguage.Get("dlgClientDownloadFileMsg").Replace("@Filename", IxriLin.InstallerBootstrapper.InstallInfo.Dotnet40Runtime);
            copyStatusLabel.Refresh();
            Refresh();

            IxriLin.InstallerBootstrapper.InstallInfo.Log("Downloading " + IxriLin.InstallerBootstrapper.InstallInfo.Dotnet40Runtime + " to local computer", true);
            _fileStatus = IxriLin.InstallerBootstrapper.InstallInfo.DownloadPrerequisites(_onlineUpdateList, copyLocationTextBox.Text, IxriLin.InstallerBootstrapper.InstallInfo.Dotnet40Prerequisiteid, IxriLin.InstallerBootstrapper.InstallInfo.Dotnet40Runtime, "Netfx40client", IxriLin.InstallerBootstrapper.InstallInfo.Dotnet40Runtime);
            IxriLin.InstallerBootstrapper.InstallInfo.Log(_fileStatus.ToString());
            IxriLin.InstallerBootstrapper.InstallInfo.Log("Finished downloading " + IxriLin.InstallerBootstrapper.InstallInfo.Dotnet40Runtime + " to local computer", true);


            copyStatusLabel.Text = CultureAndLanguage.Get("dlgClientDownloadFileMsg").Replace("@Filename", IxriLin.InstallerBootstrapper.InstallInfo.Wininstruntime);
            copyStatusLabel.Refresh();
            Refresh();

            IxriLin.InstallerBootstrapper.InstallInfo.Log("Downloading " + IxriLin.InstallerBootstrapper.InstallInfo.Wininstruntime + " to local computer", true);
            _fileStatus = IxriLin.InstallerBootstrapper.InstallInfo.DownloadPrerequisites(_onlineUpdateList, copyLocationTextBox.Text, IxriLin.InstallerBootstrapper.InstallInfo.Wininstprerequisiteid, IxriLin.InstallerBootstrapper.InstallInfo.Wininstruntime, "ApplicationDeploymentSupportx86", IxriLin.InstallerBootstrapper.InstallInfo.Wininstruntime);
            IxriLin.InstallerBootstrapper.InstallInfo.Log("Finished downloading " + IxriLin.InstallerBootstrapper.InstallInfo.Wininstruntime + " to local computer", true);


            copyStatusLabel.Text = CultureAndLanguage.Get("dlgClientDownloadFileMsg").Replace("@Filename", IxriLin.InstallerBootstrapper.InstallInfo.WicExecutable);
            copyStatusLabel.Refresh();
            Refresh();

            IxriLin.InstallerBootstrapper.InstallInfo.Log("Downloading " + IxriLin.InstallerBootstrapper.InstallInfo.WicExecutable + " to local computer", true);
            _fileStatus = IxriLin.InstallerBootstrapper.InstallInfo.DownloadPrerequisites(_onlineUpdateList, copyLocationTextBox.Text, IxriLin.InstallerBootstrapper.InstallInfo.Wicprerequisiteid, IxriLin.InstallerBootstrapper.InstallInfo.WicExecutable, "WInstaller3.1", IxriLin.InstallerBootstrapper.InstallInfo.WicExecutable);
            IxriLin.InstallerBootstrapper.InstallInfo.Log(_fileStatus.ToString());
            IxriLin.InstallerBootstrapper.InstallInfo.Log("Finished downloading " + IxriLin.InstallerBootstrapper.InstallInfo.WicExecutable + " to local computer", true);


            copyStatusLabel.Text = CultureAndLanguage.Get("dlgClientDownloadFileMsg").Replace("@Filename", IxriLin.InstallerBootstrapper.InstallInfo.MsSyncronizationFrameworkExecutable);
            copyStatusLabel.Refresh();
            Refresh();

            IxriLin.InstallerBootstrapper.InstallInfo.Log("Downloading " + IxriLin.InstallerBootstrapper.InstallInfo.MsSyncronizationFrameworkExecutable + " to local computer", true);
            _fileStatus = IxriLin.InstallerBootstrapper.InstallInfo.DownloadPrerequisites(_onlineUpdateList, copyLocationTextBox.Text, IxriLin.InstallerBootstrapper.InstallInfo.MsSyncronizationFrameworkPrerequisiteId, IxriLin.InstallerBootstrapper.InstallInfo.MsSyncronizationFrameworkExecutable, "SynchronizationServicesRuntime", IxriLin.InstallerBootstrapper.InstallInfo.MsSyncronizationFrameworkExecutable);
            IxriLin.InstallerBootstrapper.InstallInfo.Log(_fileStatus.ToString());
            IxriLin.InstallerBootstrapper.InstallInfo.Log("Finished downloading " + IxriLin.InstallerBootstrapper.InstallInfo.MsSyncronizationFrameworkExecutable + " to local computer", true);

            return 1;
        }

        /// <summary>
        /// Joins the server and instance with a backslash: "PC01" and "SQLEXPRESS" give
        /// "PC01\SQLEXPRESS"; an empty instance gives "PC01\".
        /// </summary>
        private void txtInstanceName_Leave(object sender, EventArgs e)
        {
            int validConnection;

            string _src = serverNameTextBox.Text + @"\" + instanceNameTextBox.Text;

            validConnection = IxriLin.InstallerBootstrapper.InstallInfo.ValidateSQLServerAndInstanceName(2, _src);

            // Any nonzero result counts as a failure. ValidateSqlServerAndInstanceFeedback shows
            // the warning and the instance name is restored to the value loaded on open.
            if (validConnection != 0)
            {
                IxriLin.InstallerBootstrapper.InstallInfo.ValidateSqlServerAndInstanceFeedback(validConnection);

                instanceNameTextBox.Text = instanceName;
            }
        }

        /// <summary>
        /// Finds the settings ini in InstallDir, reads from it the path of a second settings file,
        /// creates that file with a comment header if it is missing, and writes
        /// ClientInstallationDir into it. Every exception is logged with its details and gives
        /// false. An empty path read from the ini also ends there, because FileStream rejects an
        /// empty path.
        /// </summary>
        private bool WriteClientInstallationPathToGalraliaIni()
        {
            bool _result = false;

            try
            {
                string iniFileName = Path.Combine(IxriLin.InstallerBootstrapper.InstallInfo.InstallDir, InstallInformation.IxriLinSettingsFileName);

                if (iniFileName != "")
                {
                    string _settingFile = IxriLin.InstallerBootstrapper.InstallInfo.IniReadValue(InstallInformation.GalraliaAppInformationActualAppDir,
                        InstallInformation.GalraliaAppInformationActualPath,
                        "",
                        iniFileName);

                    if (!(File.Exists(_settingFile)))
                    {
                        // Create new file since not existing
                        FileStream _iniFileLogStream = new FileStream(_settingFile, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                        using (StreamWriter _iniFileStreamWriter = new StreamWriter(_iniFileLogStream))
                            _iniFileStreamWriter.WriteLine("; Galralia installation file");
                    }

                    IxriLin.InstallerBootstrapper.InstallInfo.IniWriteValue(InstallInformation.GalraliaAppInformationActualAppDir,
                        InstallInformation.GalraliaAppInformationWhereToLookForAppData, 
                        IxriLin.InstallerBootstrapper.InstallInfo.ClientInstallationDir, 
                        _settingFile);

                    IxriLin.InstallerBootstrapper.InstallInfo.Log("Galralia client application path are located in: " + 
                        IxriLin.InstallerBootstrapper.InstallInfo.ClientInstallationDir + _settingFile);

                    _result = true;
                }
                else
                {
                    IxriLin.InstallerBootstrapper.InstallInfo.Log("Cannot find the ini file: " + iniFileName);
                }

            }
            catch (Exception err)
            {
                IxriLin.InstallerBootstrapper.InstallInfo.Log("Updating ini file with new data path failed: " + err.Data + Environment.NewLine + 
                    "Inner exeption: " + err.InnerException + Environment.NewLine + 
                    "Error message: " + err.Message + Environment.NewLine + 
                    "Source: " + err.Source + Environment.NewLine + "Stack trace: " + err.StackTrace);
            }

            return _result;
        }

        /// <summary>
        /// Builds the default copy location: the directory named in the settings ini, followed by
        /// the relative AppFilesToBeCopied value from the application config. It returns "" when
        /// the ini or that directory is missing; an exception shows a message box and also gives
        /// "".
        /// </summary>
        private string GetDefaultInstallationLocation()
        {
            string _installationRootPath = "";

            try
            {
                string iniFileName = Path.Combine(IxriLin.InstallerBootstrapper.InstallInfo.InstallDir, InstallInformation.IxriLinSettingsFileName);

                if (File.Exists(iniFileName))
                {
                    string _settingFile = IxriLin.InstallerBootstrapper.InstallInfo.IniReadValue(InstallInformation.GalraliaAppInformationActualAppDir,
                        InstallInformation.GalraliaAppInformationLocationsAppDir,
                        "",
                        iniFileName);

                    if (Directory.Exists(_settingFile))
                    {
                        ConfigFileSettings _configSetting = new ConfigFileSettings();

                        string _relativeInstallationRoot = _configSetting.GetSingleUserSettingsNodeAppConfig("AppFilesToBeCopied");

                        // Plain string concatenation, with no separator added: "C:\Apps" and
                        // "\Client" give "C:\Apps\Client", so the relative value must start with a
                        // separator.
                        string _installationRootFullPath = _settingFile + _relativeInstallationRoot;

                        // Return the folder retrieved from app.config
                        _installationRootPath = _installationRootFullPath;
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }


            return _installationRootPath;
        }

        /// <summary>
        /// Passes the five form values to InstallInfo.CreateClientInstallationFile, where 0 means
        /// success. Codes -1, -2 and -3 are logged with a text from CultureAndLanguage; any other
        /// nonzero code logs an empty line. A nonzero code returns false.
        /// </summary>
        private bool CreateClientInstallationFile()
        {
            bool _result = true;

            int _responseCode = IxriLin.InstallerBootstrapper.InstallInfo.CreateClientInstallationFile(
                copyLocationTextBox.Text,
                serverNameTextBox.Text,                
                instanceNameTextBox.Text,                
                installDirTextBox.Text,
                languageId);

            if (_responseCode != 0)
            {
                _result = false;

                string _aMessage = "";
                switch (_responseCode)
                {
                    case -1:
                        _aMessage = CultureAndLanguage.Get("dlgClientAppIniExist") + Path.Combine(IxriLin.InstallerBootstrapper.InstallInfo.InstallationRoot, InstallInformation.GalraliaAppInformationFilename);
                        break;
                    case -2:
                        _aMessage = CultureAndLanguage.Get("dlgClientAppIniCreated") + Path.Combine(IxriLin.InstallerBootstrapper.InstallInfo.InstallationRoot, InstallInformation.GalraliaAppInformationFilename);
                        break;
                    case -3:
                        _aMessage = CultureAndLanguage.Get("dlgClientAppIniCreateFailed");
                        break;
                }
                IxriLin.InstallerBootstrapper.InstallInfo.Log(_aMessage);
            }
            return _result;
        }
        

        /// <summary>
        /// Asynchronous copy path. It hands the same source and destination to a CopyFiles
        /// instance, with a DIA_CopyFiles dialog and this page as the synchronization object.
        /// Completion then leads to AfterCopyInstallFiles through OnCopyComplete.
        /// </summary>
        private void CopyInstallationFiles()
        {
            copyStatusLabel.Visible = true;
            copyFileLabel.Visible = true;
            copyProgressBar.Visible = true;

            string _source = IxriLin.InstallerBootstrapper.InstallInfo.InstallationRoot;
            string _destination = copyLocationTextBox.Text;

            IxriLin.CopyFiles.CopyFiles _copy = new IxriLin.CopyFiles.CopyFiles(_source, _destination);

            DIA_CopyFiles _dialog = new DIA_CopyFiles();
            _dialog.SynchronizationObject = this;

            _copy.EV_copyComplete += new IxriLin.CopyFiles.CopyFiles.DEL_copyComplete(OnCopyComplete);
            _copy.EV_copyCanceled += new IxriLin.CopyFiles.CopyFiles.DEL_copyCanceled(OnCopyCanceled);

            _copy.CopyAsync(_dialog);
        }

        #region ICopyFilesDiag Members

        /// <summary>
        /// Given to DIA_CopyFiles so that callbacks from the copy can be marshalled onto this
        /// page's thread.
        /// </summary>
        public ISynchronizeInvoke SynchronizationObject
        {
            get;
            set;
        }

        public event IxriLin.CopyFiles.CopyFiles.DEL_cancelCopy EN_cancelCopy;

        /// <summary>
        /// Turns byte counts into a percentage: 250 of 1000 bytes gives 25. When totalBytes is 0
        /// the bar value is left as it is. The label reads like "3 / 10 files (name)".
        /// </summary>
        public void UpdateProgress(
            int totalFiles,
            int copiedFiles,
            long totalBytes,
            long copiedBytes,
            string currentFilename)
        {
            copyProgressBar.Maximum = 100;
            if (totalBytes > 0)
                copyProgressBar.Value = Convert.ToInt32(100.0f * copiedBytes / totalBytes);
            copyFileLabel.Text = String.Format(
                "{0} / {1} files ({2})",
                copiedFiles,
                totalFiles,
                currentFilename);
        }


        #endregion

        private void OnCopyComplete()
        {
            AfterCopyInstallFiles();
        }

        private void OnCopyCanceled(List<IxriLin.CopyFiles.CopyFiles.ST_CopyFileDetails> copyDetails)
        {
        }

        /// <summary>
        /// Follow-up to the asynchronous copy, repeating the steps of CopyInstallationSet after its
        /// file copy. Here the client-file result is shown in a message box instead of being
        /// logged, and ClientInstallationDir is set just before the ini write that reads it.
        /// </summary>
        private void AfterCopyInstallFiles()
        {
            DownLoadPrerequisites();

            int _responseCode = IxriLin.InstallerBootstrapper.InstallInfo.CreateClientInstallationFile(
                                                            copyLocationTextBox.Text,     // Client Location
                                                            serverNameTextBox.Text,       // Server name
                                                            instanceNameTextBox.Text,    // Instance name
                                                            installDirTextBox.Text,         // Installation dir
                                                            languageId);

            if (_responseCode != 0)
            {
                string _aMessage = "";
                switch (_responseCode)
                {
                    case -1:
                        _aMessage = CultureAndLanguage.Get("dlgClientAppIniExist") + Path.Combine(IxriLin.InstallerBootstrapper.InstallInfo.InstallationRoot, InstallInformation.GalraliaAppInformationFilename);
                        break;
                    case -2:
                        _aMessage = CultureAndLanguage.Get("dlgClientAppIniCreated") + Path.Combine(IxriLin.InstallerBootstrapper.InstallInfo.InstallationRoot, InstallInformation.GalraliaAppInformationFilename);
                        break;
                    case -3:
                        _aMessage = CultureAndLanguage.Get("dlgClientAppIniCreateFailed");
                        break;
                }

                // A nonzero code that is not -1, -2 or -3 shows an empty message box.
                MessageBox.Show(_aMessage);
            }

            IxriLin.InstallerBootstrapper.InstallInfo.ClientInstallationDir = copyLocationTextBox.Text;

            WriteClientInstallationPathToGalraliaIni();

            // Marks the copy as done, so a later Next press in the page handler skips the copy.
            IxriLin.InstallerBootstrapper.InstallInfo.ModalPageAbort = 1;
        }

        private void pageClientInstallationFileSettings_Closed(object sender, EventArgs e)
        {
            RaiseCancel();
        }

        /// <summary>
        /// Does nothing when no handler is attached to EN_cancelCopy.
        /// </summary>
        private void RaiseCancel()
        {
            if (EN_cancelCopy != null)
                EN_cancelCopy();
        }

        /// <summary>
        /// Exceptions from the progress animation are logged and swallowed, so the timer keeps
        /// ticking.
        /// </summary>
        private void tmrProgress_Tick(object sender, EventArgs e)
        {
            try
            {
                UpgradeProgress();
            }
            catch (Exception _err)
            {
                IxriLin.InstallerBootstrapper.InstallInfo.Log(_err);
            }
        }

        #region Other code for old wizard type

        /// <summary>
        /// Steps the bar once per tick and sets it back to 0 when it reaches 100, so it cycles 98,
        /// 99, 100, then 0.
        /// </summary>
        private void UpgradeProgress()
        {
            copyProgressBar.Increment(1);

            if (copyProgressBar.Value == 100)
                copyProgressBar.Value = 0;
            
            copyProgressBar.Refresh();
        }


        /// <summary>
        /// Repaints the page whenever a control is added to it.
        /// </summary>
        private void pageClientInstallationFileSettings_ControlAdded(object sender, ControlEventArgs e)
        {
            this.Refresh();
        }

        #endregion
    }
}
