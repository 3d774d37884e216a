/*
 * Starts the installer. Main writes a log header and the startup arguments, runs the OS and
 * language checks, then copies the positional arguments into the shared static InstallInfo. It
 * then finds an MSI to install, which picks the installation root, and calls
 * _CreateInstallerClass. That method shows an initialization form, fills the package defaults,
 * reads the ini files that can override them, sets the UI language, and turns known installer
 * exceptions into message boxes. The wizard form opens only when _CreateInstallerClass reports
 * that a package version to install was resolved.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO;
using IxriLin.PreRequisites;
using IxriLin.OSInformation;

namespace IxriLin
{
    static partial class InstallerBootstrapper
    {
        /// <summary>
        /// The single shared object that every step here reads and writes; the order of the calls
        /// decides which assignment to a property wins.
        /// </summary>
        internal static InstallInformation InstallInfo = new InstallInformation();
        /// <summary>
        /// Det hele starter her
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Visual styles and text rendering are set before any form or message box is created,
            // as WinForms requires.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Write the log header.
            StringBuilder strB = new StringBuilder();
            strB.Append(StringDecryptor.GetString(2251));
            strB.Append(DateTime.Now.ToString());
            InstallInfo.Log(strB.ToString(), true, true);

            // Every argument is logged before any of them is checked or changed, including the
            // possible rewrite of args[5] below.
            InstallInfo.InitWriteParaMetersToLogFile(args);

            // The parameter message box appears only when there are at least five arguments and
            // args[3] equals the given string.
            if (args.Length >= 5 && args[3] == StringDecryptor.GetString(588))
            {
                InstallInfo.InitShowParametersMesageBox(args);
            }

            InstallInfo.InitCheckIfOsIsSufficientVersion(args);

            InstallInfo.InitSetInitialLanguage(args);

            // args[3] is converted to an integer only after it matched the given string, so the
            // conversion succeeds only if that string is numeric.
            if (args.Length >= 4 && args[3] == StringDecryptor.GetString(588))
            {
                InstallInfo.ShowInvisibleControls = Convert.ToInt32(args[3]);
            }

            // With fewer than five arguments the partner name falls back to a fixed string instead
            // of args[1].
            InstallInfo.PartnerName = (args.Length >= 5) ? args[1] : StringDecryptor.GetString(0);
            if (args.Length >= 5)
            {
                InstallInfo.DownloadVersion = args[4];
            }

            DirectoryInfo thedirInfo;
            // Any exception from reading args[5], including an index out of range when there are
            // fewer than six arguments, is caught here.
            try
            {
                thedirInfo = new DirectoryInfo(args[5]);
                bool TheExist = thedirInfo.Exists;
            }
            // Any kind we convert to Normal dir
            catch
            {
                // Only a three-character args[5] in which the given string is last found at index
                // 1 is rewritten, by replacing one fixed string with another.
                if (args.Length >= 6 && args[5].Length == 3 && args[5].LastIndexOf(StringDecryptor.GetString(604)) == 1)
                {
                    args[5] = args[5].Replace(StringDecryptor.GetString(1292), StringDecryptor.GetString(79));
                }
            }

            // The named startup parameters are copied only when at least five arguments exist;
            // args[5] to args[7] are optional beyond that.
            if (args.Length >= 5)
            {
                InstallInfo.StartUpParamterLangauge = args[0];
                InstallInfo.StartUpParamterPartner = args[1];
                InstallInfo.StartUpParamterOverrideOs = args[2];
                InstallInfo.StartUpParamterShowInvisibleControls = args[3];
                InstallInfo.StartUpParamterProductVersion = args[4];
                if (args.Length >= 6) InstallInfo.StartUpParamterMsiPath = args[5];
                if (args.Length >= 7) InstallInfo.StartUpParamaterMmCodeShallWe = args[6];
                if (args.Length >= 8) InstallInfo.StartUpParameterMmCodeToSet = args[7];
            }

            // No shutdown, restart or log-off is set up front.
            InstallInfo.ShutDownOption = Enumerators.EnuShutDownOptions.ShutdownptionsNone;

            // Delete the logfile. should bee there token fresh.
            InstallInfo.Deletelogfile(System.IO.Path.Combine(System.IO.Path.GetTempPath(), StringDecryptor.GetString(1446)));

            // Find any existing install MSI file. If there are not there we have a real fr_sh install.
            String TheFoundMsiFile = InstallInfo.InitDoesMsiExist(args);
            // An empty result means no MSI was found: the installation root becomes the startup
            // folder. Otherwise it becomes the folder that holds the MSI.
            if (TheFoundMsiFile == "")
            {
                InstallInfo.Log(StringDecryptor.GetString(2252), StringDecryptor.GetString(2253), "", StringDecryptor.GetString(2254));
                InstallInfo.InstallationRoot = Application.StartupPath;
                InstallInfo.BootStrapperSourceDir = Application.StartupPath;
            }
            else
            {
                InstallInfo.Log(StringDecryptor.GetString(2252), StringDecryptor.GetString(2253), "", StringDecryptor.GetString(2255) + TheFoundMsiFile + StringDecryptor.GetString(440));
                InstallInfo.InstallationRoot = Path.GetDirectoryName(TheFoundMsiFile);
                InstallInfo.BootStrapperSourceDir = Application.StartupPath;
            }
            // This default holds unless _CreateInstallerClass replaces it with the install type
            // read from the package.
            InstallInfo.InstallType = Enumerators.EnuInstallType.InstallTypeInstallFs;
            InstallInfo.DatabaseFilesLocation = InstallInfo.GetPublicGalraliaFolder();

            // Create the installer class.
            WindowsInstallerHelper theBaseInstaller;
            // The wizard runs only on success, which _CreateInstallerClass defines as a resolved
            // MBSToBeInstalledVersion.
            bool retValSuccesful = _CreateInstallerClass(TheFoundMsiFile, out theBaseInstaller);

            // No error at this point
            if (retValSuccesful == true)
            {
                _ShowInitialDialog();
            }
        }

        /// <summary>
        /// Prepares InstallInfo for the wizard: it shows the initialization form, loads the
        /// defaults for the CD/UNC case or for the found MSI, reads config.ini, works out the
        /// previous and the client installation types, and sets the UI language. The known
        /// installer exceptions are shown as message boxes and not rethrown. The return value
        /// depends only on whether MBSToBeInstalledVersion is non-null, so it is false whenever the
        /// package could not be resolved, with or without an exception.
        /// </summary>
        private static Boolean _CreateInstallerClass(String pMsiInstallFile, out WindowsInstallerHelper pTheBaseInstaller)
        {
            // The out parameter is set to null here and is not assigned anywhere else in this
            // method.
            pTheBaseInstaller = null;
                  
            try
            {
                GUI.Dialogs.BaseModalForm theModalForm = new GUI.Dialogs.BaseModalForm();

                // A failure to create the initialization form is only logged, and the instance
                // created above is kept for the Dispose call further down.
                try
                {
                    theModalForm = _ShowInitializationDialog(CultureAndLanguage.Get(StringDecryptor.GetString(2256)));
                }
                catch (Exception exp)
                {
                    InstallInfo.Log(exp);
                }

                Cursor saveCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Same test as in Main: an empty path means no MSI was found, so the CD/UNC
                // defaults are used instead of the package's own values.
                if (pMsiInstallFile == "")
                {
                    _InitSetCdUncDriveDefaultValues();
                }
                else
                {
                    _InitSetDownLoadDefaultValues(pMsiInstallFile);
                }

                // Read all other info from config.ini file. It should bee there.
                if (InstallInfo.DoesConfigIniExist(InstallInfo.InstallDir))
                {
                    InstallInfo.ConfigIniGetLocalServerClient();
                    InstallInfo.ConfigIniWriteAllInformationToLogfile();
                }

                InstallInfo.GetSetStartUpInfo();

                // Set again after startup information was read, since GetSetStartUpInfo runs
                // between this and the value set in Main.
                InstallInfo.DatabaseFilesLocation = InstallInfo.GetPublicGalraliaFolder();

                _GetPreviousInstallationType();

                // Runs after _GetPreviousInstallationType, so for first-time and major installs
                // its client setting wins over the one read from the old ini file.
                _RunInstallationWithClientInstallationIniSettings();

                // The language is applied only here, after the client ini may have replaced
                // MbsInstallationLanguage.
                CultureAndLanguage.SetApplicationLanguage(InstallInfo.MbsInstallationLanguage);

                try
                {
                    theModalForm.Dispose();
                }
                catch (Exception exp)
                {
                    InstallInfo.Log(exp);
                }
                // The saved cursor is restored only on this normal path; the catch blocks below do
                // not restore it.
                Cursor.Current = saveCursor;
            }
            catch (FireWallManipulateException)
            {
                // Element 11 of the OS information array is placed into the firewall error text.
                OperatingSystemInfo theOsInfo = new OperatingSystemInfo();
                string[] theOsInformation = theOsInfo.GetOperatingSystemInformation();
                MessageBox.Show(InstallInfo.FormatInstallationText(
                    CultureAndLanguage.Get(StringDecryptor.GetString(2258)), new string[,] {{StringDecryptor.GetString(2257), theOsInformation[11]}}));
            }
            catch (InstallerCantCreateWindowsInstallerException)
            {
                MessageBox.Show(CultureAndLanguage.Get(StringDecryptor.GetString(2259)));
            }
            catch (InstallerFileNotFoundException)
            {
                // The missing-file, open-database and update-database messages all insert the MSI
                // path into their text in the same way.
                MessageBox.Show(InstallInfo.FormatInstallationText(
                    CultureAndLanguage.Get(StringDecryptor.GetString(2261)), new string[,] { { StringDecryptor.GetString(2260), pMsiInstallFile } }));
            }
            catch (InstallerOpenDataBaseException)
            {
                MessageBox.Show(InstallInfo.FormatInstallationText(
                    CultureAndLanguage.Get(StringDecryptor.GetString(2262)), new string[,] { { StringDecryptor.GetString(2260), pMsiInstallFile } }));
            }
            catch (InstallerUpdateDatabaseException)
            {
                MessageBox.Show(InstallInfo.FormatInstallationText(
                    CultureAndLanguage.Get(StringDecryptor.GetString(2263)), new string[,] { { StringDecryptor.GetString(2260), pMsiInstallFile } }));
            }

            return ((InstallInfo.MBSToBeInstalledVersion != null) ? true : false);
        }

        /// <summary>
        /// Creates the wizard form by type name through ReflectionHelper and shows it modally, so
        /// Main returns only after the wizard closes.
        /// </summary>
        private static void _ShowInitialDialog()
        {
            GUI.Dialogs.baseWizardForm theWizarForm = (GUI.Dialogs.baseWizardForm)ReflectionHelper.CreateInstance(StringDecryptor.GetString(2264));

            theWizarForm.ShowDialog();
        }

        /// <summary>
        /// Creates the modal initialization form by type name and returns it without showing it.
        /// </summary>
        private static IxriLin.GUI.Dialogs.BaseModalForm _ShowInitializationDialog(string initializeText)
        {
            // Both values are assigned before CreateInstance, so they are already set while the
            // form's constructor runs.
            InstallInfo.ModalPageToLaunch = -1;

            InstallInfo.PageSetupInitializationText = initializeText;
            GUI.Dialogs.BaseModalForm theInitialWizardForm = (GUI.Dialogs.BaseModalForm)ReflectionHelper.CreateInstance(StringDecryptor.GetString(781));

            return theInitialWizardForm;
        }

        /// <summary>
        /// Check if it was a block Install if i can be a minor upgrade.
        /// If so the LocalserverClient flag is read from an MBS.ini file
        /// if it exists.
        /// </summary>
        private static void _GetPreviousInstallationType()
        {
            // Minor update
            if (InstallInfo.InstallType == IxriLin.Enumerators.EnuInstallType.InstallTypeInstallMinor)
            {
                // is there an old MBS.ini file
                if (File.Exists(InstallInfo.InstallDir + StringDecryptor.GetString(80)))
                {
                    // Any error while reading the ini file is logged and leaves LocalServerClient
                    // unchanged.
                    try
                    {
						// Does The MBS.ini file contains the CLIENT line, while minor update we need to keep the LocalServerClient flag intakt.
                        string theCientType = InstallInfo.IniReadValue(StringDecryptor.GetString(81), StringDecryptor.GetString(263), "", InstallInfo.InstallDir + StringDecryptor.GetString(80));
                        // The value is upper-cased before the comparison, so the match ignores
                        // case.
                        if (theCientType.ToUpper() == StringDecryptor.GetString(264))
                        {
                            InstallInfo.LocalServerClient = Enumerators.EnuLocalServerOrClient.InstallTypeClient;
                        }
                    }
                    catch (Exception exp)
                    {
                        InstallInfo.Log(exp);
                    }
                }
            }
        }

        /// <summary>
        /// //CD/UNC/Download Init
        /// </summary>
        private static void _InitSetDownLoadDefaultValues(String packageToInstall)
        { 
            // Copies the resolved package's install directory, type, package code, version and
            // name into InstallInfo and marks the run as a CD/DVD or download installation.
            MbsInstallResolver packageInformationToInstall = new MbsInstallResolver(packageToInstall);
            
            // All values below are read from this result; a null here leaves them unset, and the
            // caller treats it as failure.
            InstallInfo.MBSToBeInstalledVersion = packageInformationToInstall.InitGetMBSDotMSI();
            if (InstallInfo.MBSToBeInstalledVersion == null) return;

            string installDir = InstallInfo.MBSToBeInstalledVersion.InstallDir;
            // InstallDirBase is the package's install directory with one fixed string removed.
            InstallInfo.InstallDirBase = installDir.Replace(StringDecryptor.GetString(2265), "");

            InstallInfo.InstallType = InstallInfo.MBSToBeInstalledVersion.InstallType;
            InstallInfo.PackageCode = InstallInfo.MBSToBeInstalledVersion.PackageCode.ToString();
            InstallInfo.ProductVersion = InstallInfo.MBSToBeInstalledVersion.ProductVersion.ToString();
            InstallInfo.ProductName = InstallInfo.MBSToBeInstalledVersion.ProductName;

            // When run from the client ini (flag 1), InstallDir keeps its value; otherwise a
            // placeholder in the package directory is replaced with the current InstallDir.
            if (InstallInfo.RunInstallationFromBatFile == 0)
            {
                InstallInfo.InstallDir = installDir.Replace(StringDecryptor.GetString(2266), InstallInfo.InstallDir);
            }

            InstallInfo.CdDvdOrDownloadInstallation = 1;
        }

        /// <summary>
        /// Overrides the settings with the ones from the client installation ini file, if it exists.
        /// </summary>
        private static void _RunInstallationWithClientInstallationIniSettings()
        {
            // Nothing changes unless the client installation ini exists in InstallationRoot.
            if (File.Exists(Path.Combine(InstallInfo.InstallationRoot, StringDecryptor.GetString(1297))))
            {
                // Flags a run driven by the client ini; _InitSetDownLoadDefaultValues checks this
                // flag before it overwrites InstallDir.
                InstallInfo.RunInstallationFromBatFile = 1;
                String theClientInistallationFile;
                // Only first-time and major installs are forced to client mode and take the
                // install directory and language from the ini; other install types keep their
                // values.
                if (InstallInfo.InstallType == Enumerators.EnuInstallType.InstallTypeInstallFs ||
                    InstallInfo.InstallType == Enumerators.EnuInstallType.InstallTypeInstallMajor)
                {
                    InstallInfo.LocalServerClient = Enumerators.EnuLocalServerOrClient.InstallTypeClient;
                    theClientInistallationFile = Path.Combine(InstallInfo.InstallationRoot, StringDecryptor.GetString(1297));

                    InstallInfo.SqlServerAndInstanceName = InstallInfo.IniReadValue(StringDecryptor.GetString(1298), StringDecryptor.GetString(1300), StringDecryptor.GetString(2275), theClientInistallationFile);

                    // The ini's install directory passes through
                    // ClientInstallationFileReturnFilePathFromEnviormentVariable before it is
                    // stored.
                    InstallInfo.InstallDir = InstallInfo.ClientInstallationFileReturnFilePathFromEnviormentVariable(InstallInfo.IniReadValue(StringDecryptor.GetString(1298), StringDecryptor.GetString(556), "", theClientInistallationFile));
                    InstallInfo.MbsInstallationLanguage = InstallInfo.IniReadValue(StringDecryptor.GetString(1298), StringDecryptor.GetString(1301), StringDecryptor.GetString(40), theClientInistallationFile);
                }

                theClientInistallationFile = Path.Combine(InstallInfo.InstallationRoot, StringDecryptor.GetString(1297));

                // The server and instance name is read for every install type; for first-time and
                // major installs this repeats the read made above.
                InstallInfo.SqlServerAndInstanceName = InstallInfo.IniReadValue(StringDecryptor.GetString(1298), StringDecryptor.GetString(1300), StringDecryptor.GetString(2275), theClientInistallationFile);
            }
        }
    }
}
