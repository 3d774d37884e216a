/*
 * Runs the prerequisite and product installation page of a setup wizard as a timer-driven chain of
 * worker threads. On load it builds the list of items to install from machine and configuration
 * state, shows their texts, finds pending downloads and starts an empty starter thread. From then
 * on, each 50 ms tick of UpdateTimer checks ThreadIndex and whether the previous step's thread has
 * ended; it then updates texts, downloads files on the UI thread when needed and starts the next
 * thread. The steps run sync framework, Windows Installer, .NET 3.5, SQL native client, SQL
 * upgrade, SQL install and finally the product, with ThreadIndex 6 as an early exit. Steps share
 * state through InstallerBootstrapper.InstallInfo, whose return state and ShowFinishDialogType
 * decide whether the chain goes on and, through RunPageFinishEvent, whether the success or failed
 * page follows. Each Thread is built once in the constructor and can be started only once, so
 * every step may start its thread at most one time.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using IxriLin.Enumerators;
using IxriLin.OSInformation;
using IxriLin.PreRequisites;
using IxriLin.SupportObjects;
using static IxriLin.SupportObjects.Logging;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;

namespace IxriLin.GUI.Dialogs
{
    public partial class pagePrerequisites : BaseWizardPageData
    {
        /// <summary>
        /// Result codes for an application installation, numbered in steps of five from 1. The
        /// explicit values keep each number fixed even if members are reordered.
        /// </summary>
        public enum EnuApplicationInstallationResult
        {
            ApplicationInstallationResultNone = 1,
            ApplicationInstallationResultDownloadInstallationSuccess = 5,
            ApplicationInstallationResultDownloadInstallationFalied = 10,
            ApplicationInstallationResultFixedMediaInstallationSuccess = 15,
            ApplicationInstallationResultFixedMediaInstallationFailed = 20,
            ApplicationInstallationResultAlreadyInstalled = 25,
        }

        /// <summary>
        /// Selects the prerequisite that GetPreRequisiteState builds, numbered in steps of five.
        /// For SQLNativeClient2008 and SQLServer2008DotNet35Support that method's switch creates no
        /// item, so it returns null for them.
        /// </summary>
        public enum EnuapplicationToInstall
        {
            ApplicationToInstallNone = 1,
            ApplicationToInstallMsSynchFramework = 5,
            ApplicationToInstallSQLNativeClient2005 = 10,
            ApplicationToInstallSQLNativeClient2008 = 15,
            ApplicationToInstallSQLServer2005DotNet20Support = 20,
            ApplicationToInstallSQLServer2008DotNet4SupportInstall = 25,
            ApplicationToInstallSQLServer2008DotNet4SupportUpgrade = 30,
            ApplicationToInstallSQLServer2008DotNet35Support = 35,
            ApplicationToInstallWindowsInstaller = 40,
            ApplicationToInstallDotNet35 = 45,
            ApplicationToInstallDotNet4 = 50,
            ApplicationToInstallMbs = 55,
        }

        /// <summary>
        /// Container that owns UpdateTimer; it is created in InitializeComponent and disposed in
        /// Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The prerequisite fields below are filled by SetInitialPrerequisiteValues on load. During
        /// the chain the tick reads their UnderInstallationText and AfterInstallationTextSuccess to
        /// update the list box.
        /// </summary>
        [DiagnosticInfo("_msSynchFrameWork")] internal
            PreRequisitesGUI MsSynchFrameworkPrerequisite;

        /// <summary>
        /// Items shown in the list box: only those whose Install flag was true, in display order,
        /// with the product item last. SetLatestText finds entries here by Name.
        /// </summary>
        [DiagnosticInfo("_preRequiSitesList")] internal
            List<PreRequisitesGUI> PreRequisitesList;

        [DiagnosticInfo("_dotNetFrameWork35")] internal
            PreRequisitesGUI DotNet35Prerequisite;

        [DiagnosticInfo("_dotNetFramework40")] internal
            PreRequisitesGUI DotNet40Prerequisite;

        [DiagnosticInfo("_winodwsInstaller45")] internal
            PreRequisitesGUI WindowsInstallerPrerequisite;

        /// <summary>
        /// Product item. Its Name is empty, so SetLatestText calls that pass an empty name update
        /// this line.
        /// </summary>
        [DiagnosticInfo("_mbsInstall")] internal PreRequisitesGUI MbsPrerequisite;
        [DiagnosticInfo("lblPrerequisistesHeader")] internal Label PrerequisitesHeaderLabel;
        /// <summary>
        /// Visible only while UpdateLatestTextCdDvdOrDownload runs. Its Maximum is the number of
        /// matching downloads and its Value is the number reached so far.
        /// </summary>
        [DiagnosticInfo("progressMain")] internal ProgressBar MainProgressBar;
        /// <summary>
        /// Shows the current file's download percent, set from oItem_ProgressEvent, and is hidden
        /// outside downloads.
        /// </summary>
        [DiagnosticInfo("lblPercent")] internal Label PercentLabel;
        /// <summary>
        /// Shows the "n of m" count while a download batch runs.
        /// </summary>
        [DiagnosticInfo("lblXOfNr")] internal Label ProgressCountLabel;
        /// <summary>
        /// Drives the whole chain, since every tick runs timUpdate_Tick. Stopping it pauses the
        /// chain; stopping, disabling or disposing it at the end of a path means no further step
        /// runs.
        /// </summary>
        [DiagnosticInfo("timUpdate")] internal System.Windows.Forms.Timer UpdateTimer;
        [DiagnosticInfo("lstPrerequisites")] internal ListBox PrerequisitesListBox;

        [DiagnosticInfo("lblPrerequisitesProgress")] internal Label PrerequisitesProgressLabel;

        /// <summary>
        /// Animated by UpdateProgress on each tick, and set directly from download progress while
        /// the timer is stopped.
        /// </summary>
        [DiagnosticInfo("prbInstallationProgress")] internal ProgressBar InstallationProgressBar;
        /// <summary>
        /// Worker threads, one per step. An unstarted Thread reports IsAlive false, so when a
        /// step's install is skipped the next tick block can run at once. A Thread started a second
        /// time throws ThreadStateException.
        /// </summary>
        [DiagnosticInfo("SQLServerInstall")] internal Thread SqlServerInstallThread;
        [DiagnosticInfo("DotNet35")] internal Thread DotNet35Thread;
        [DiagnosticInfo("WinInst")] internal Thread WindowsInstallerThread;
        [DiagnosticInfo("SQLServerUpgrade")] internal Thread SqlServerUpgradeThread;
        [DiagnosticInfo("MBS")] internal Thread MbsThread;
        /// <summary>
        /// Runs the empty Threadstarter; its end is the signal that opens the chain at ThreadIndex
        /// -2.
        /// </summary>
        [DiagnosticInfo("Startthread")] internal Thread StartThread;
        [DiagnosticInfo("SQLServerNative")] internal Thread SqlServerNativeThread;
        [DiagnosticInfo("MSSynchronizationFrameWork")] internal Thread MsSynchFrameworkThread;

        [DiagnosticInfo("_sqlServer2005")] internal PreRequisitesGUI Sql2005DotNet20Prerequisite;
        [DiagnosticInfo("_sqlServer2008Install")] internal PreRequisitesGUI Sql2008InstallPrerequisite;
        [DiagnosticInfo("_sqlServer2008Upgrade")] internal PreRequisitesGUI Sql2008UpgradePrerequisite;
        [DiagnosticInfo("_sqlServer2005NativeClient")] internal PreRequisitesGUI SqlNativeClient2005Prerequisite;
        /// <summary>
        /// Current step of the tick state machine: -2 start, -1 waits for the sync framework
        /// thread, 0 for Windows Installer, 1 for .NET 3.5, 2 for the native client, 3 for the SQL
        /// upgrade, 4 for the SQL install and 5 for the product, while 6 is the early exit to Next.
        /// </summary>
        [DiagnosticInfo("threadindex")] internal int ThreadIndex;
        /// <summary>
        /// Receives the output flag each time PagePrerequisitesButtonClickEvent is called from
        /// inside the page: true by default, and false after a Next.
        /// </summary>
        [DiagnosticInfo("_output")] internal bool DialogOutput;
        /// <summary>
        /// Downloads found on load from the bootstrapper source folder. Each download call filters
        /// this list by InstallType.
        /// </summary>
        [DiagnosticInfo("_oList")] internal OnlineUpdateList PendingDownloads;

        /// <summary>
        /// All worker threads are created here, unstarted. Their bodies are static and read
        /// everything from InstallerBootstrapper.InstallInfo, while MbsThread runs
        /// InstallInformation.LaunchInstallationProcess itself.
        /// </summary>
        public pagePrerequisites()
        {
            MbsThread = new Thread(InstallInformation.LaunchInstallationProcess);
            StartThread = new Thread(Threadstarter);
            SqlServerNativeThread = new Thread(ThreadSQLNative);
            SqlServerUpgradeThread = new Thread(ThreadSQLServerUpgrade);
            SqlServerInstallThread = new Thread(ThreadSQLServerInstall);
            DotNet35Thread = new Thread(ThreaddDotNet35);
            WindowsInstallerThread = new Thread(ThreadWindowsInstaller);
            MsSynchFrameworkThread = new Thread(ThreadMsSyncFrameWork);

            // -2 is the first step: once StartThread has ended, the tick calls
            // InstallMsSyncFramework.
            ThreadIndex = -2;
            InitializeComponent();

            InstallerBootstrapper.InstallInfo.Log("Dlg_pagePrerequisites", true, 45, "Install", "Validate",
                false, true);
        }

        /// <summary>
        /// Sets the header, description and progress texts for the install type, and disables
        /// Previous, Next and Cancel. values is a one-row name/value table that
        /// FormatInstallationText uses to fill the ProductName placeholder. Repair uses the same
        /// keys as a normal install. Uninstall uses the Uninstall keys and also puts its header
        /// text in the progress label. Always returns true.
        /// </summary>
        [DiagnosticInfo("SetInitialDialogValues")]
        private bool SetInitialDialogValues()
        {
            string[,] values = new string[1, 2];
            values[0, 0] = "ProductName";
            values[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;

            switch (InstallerBootstrapper.InstallInfo.InstallType)
            {
                case EnuInstallType.InstallTypeRepair:
                    lblHeader.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(
                        CultureAndLanguage.Get("Dlg_pagePrerequisites.HeaderText"), values);
                    lblHeaderDescription.Text =
                        CultureAndLanguage.Get("Dlg_pagePrerequisites.HeaderDescriptionText");
                    PrerequisitesHeaderLabel.Text =
                        InstallerBootstrapper.InstallInfo.FormatInstallationText(
                            CultureAndLanguage.Get("Dlg_pagePrerequisites.lblPrerequisistesHeaderText"), values);
                    PrerequisitesProgressLabel.Text =
                        CultureAndLanguage.Get("Dlg_pagePrerequisites.HeaderDescriptionText");
                    break;
                case EnuInstallType.InstallTypeUninstall:
                    lblHeader.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(
                        CultureAndLanguage.Get("Dlg_pagePrerequisites.HeaderTextUninstall"), values);
                    lblHeaderDescription.Text = CultureAndLanguage.Get(
                        "Dlg_pagePrerequisites.HeaderDescriptionTextUninstall");
                    PrerequisitesHeaderLabel.Text =
                        InstallerBootstrapper.InstallInfo.FormatInstallationText(
                            CultureAndLanguage.Get(
                                "Dlg_pagePrerequisites.lblPrerequisistesHeaderTextUninstall"),
                            values);
                    PrerequisitesProgressLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(
                        CultureAndLanguage.Get("Dlg_pagePrerequisites.HeaderTextUninstall"), values);
                    break;
                default:
                    lblHeader.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(
                        CultureAndLanguage.Get("Dlg_pagePrerequisites.HeaderText"), values);
                    lblHeaderDescription.Text = CultureAndLanguage.Get(
                        "Dlg_pagePrerequisites.HeaderDescriptionText");
                    PrerequisitesHeaderLabel.Text =
                        InstallerBootstrapper.InstallInfo.FormatInstallationText(
                            CultureAndLanguage.Get("Dlg_pagePrerequisites.lblPrerequisistesHeaderText"), values);
                    PrerequisitesProgressLabel.Text =
                        CultureAndLanguage.Get("Dlg_pagePrerequisites.HeaderDescriptionText");
                    break;
            }

            // With all three buttons off the user cannot leave the page. It moves on only through
            // PagePrerequisitesButtonClickEvent with ButtonNext, together with ButtonToBeClicked.
            PreviousButton = false;
            NextButton = false;
            CancelButton = false;
            return true;
        }

        /// <summary>
        /// Builds every prerequisite through GetPreRequisiteState and stores each in its field. It
        /// then collects those with Install set, in display order, and logs the name and flag of
        /// each. The display order differs from the build order; for example, Windows Installer is
        /// shown second though built seventh. The product item always has Install set, so it is
        /// always last in the result.
        /// </summary>
        [DiagnosticInfo("SetInitialPrerequisiteValues")]
        private List<PreRequisitesGUI> SetInitialPrerequisiteValues()
        {
            InstallerBootstrapper.InstallInfo.Log("SetInitialPrerequisiteValues:");

            var localPreRequisitesList = new List<PreRequisitesGUI>();
            // GetPreRequisiteState reads InstallType on each call and, on repair or uninstall,
            // clears Install for everything but the product. That rule holds for every call below.
            SqlNativeClient2005Prerequisite =
                GetPreRequisiteState(EnuapplicationToInstall.ApplicationToInstallSQLNativeClient2005,
                    "SQLServerNative");
            Sql2005DotNet20Prerequisite = GetPreRequisiteState(
                EnuapplicationToInstall.ApplicationToInstallSQLServer2005DotNet20Support,
                "SQLServer2005");
            Sql2008InstallPrerequisite = GetPreRequisiteState(
                EnuapplicationToInstall.ApplicationToInstallSQLServer2008DotNet4SupportInstall, "SQLServer2008Install");
            Sql2008UpgradePrerequisite = GetPreRequisiteState(
                EnuapplicationToInstall.ApplicationToInstallSQLServer2008DotNet4SupportUpgrade, "SQLServer2008Upgrade");
            DotNet35Prerequisite = GetPreRequisiteState(EnuapplicationToInstall.ApplicationToInstallDotNet35,
                "DotNet2.0 / DotNet3.x");
            DotNet40Prerequisite = GetPreRequisiteState(EnuapplicationToInstall.ApplicationToInstallDotNet4,
                "DotNet4x");

            WindowsInstallerPrerequisite = GetPreRequisiteState(EnuapplicationToInstall.ApplicationToInstallWindowsInstaller,
                "Microsoft Windows Installer");
            MsSynchFrameworkPrerequisite = GetPreRequisiteState(EnuapplicationToInstall.ApplicationToInstallMsSynchFramework,
                "Microsoft Sync FreameWork");

            // The empty name is the key that later SetLatestText calls use for the product line.
            MbsPrerequisite = GetPreRequisiteState(EnuapplicationToInstall.ApplicationToInstallMbs, "");

            // The order of these calls is the order of the lines in the list box.
            localPreRequisitesList = PopulateListOfPreRequisitesToShow(localPreRequisitesList, MsSynchFrameworkPrerequisite);
            localPreRequisitesList = PopulateListOfPreRequisitesToShow(localPreRequisitesList, WindowsInstallerPrerequisite);
            localPreRequisitesList = PopulateListOfPreRequisitesToShow(localPreRequisitesList, DotNet35Prerequisite);
            localPreRequisitesList = PopulateListOfPreRequisitesToShow(localPreRequisitesList, SqlNativeClient2005Prerequisite);
            localPreRequisitesList = PopulateListOfPreRequisitesToShow(localPreRequisitesList, Sql2005DotNet20Prerequisite);
            localPreRequisitesList = PopulateListOfPreRequisitesToShow(localPreRequisitesList, Sql2008InstallPrerequisite);
            localPreRequisitesList = PopulateListOfPreRequisitesToShow(localPreRequisitesList, Sql2008UpgradePrerequisite);
            localPreRequisitesList = PopulateListOfPreRequisitesToShow(localPreRequisitesList, DotNet40Prerequisite);
            localPreRequisitesList = PopulateListOfPreRequisitesToShow(localPreRequisitesList, MbsPrerequisite);

            foreach (PreRequisitesGUI item in localPreRequisitesList)
            {
                InstallerBootstrapper.InstallInfo.Log(item.Name + "  " + item.Install);
            }

            InstallerBootstrapper.InstallInfo.Log("End SetInitialPrerequisiteValues:");
            return localPreRequisitesList;
        }

        /// <summary>
        /// Appends item when its Install flag is true and returns the same list instance, so the
        /// caller's reassignment keeps one list throughout.
        /// </summary>
        [DiagnosticInfo("PopulateListOfPreRequisitesToShow")]
        private List<PreRequisitesGUI> PopulateListOfPreRequisitesToShow(
            List<PreRequisitesGUI> localPreRequisitesList, PreRequisitesGUI item)
        {
            if (item.Install)
            {
                localPreRequisitesList.Add(item);
            }

            return localPreRequisitesList;
        }

        /// <summary>
        /// Creates the item for one application with a localized display text, prefixed by a space,
        /// and the given name as its key. It then decides Install from the machine and InstallInfo
        /// state. Some cases also write InstallInfo state that later steps read. Returns null for
        /// the two application kinds the switch leaves empty.
        /// </summary>
        public PreRequisitesGUI GetPreRequisiteState(EnuapplicationToInstall applicationToinstall, string name)
        {
            PreRequisitesGUI item = null;
            // Only the .NET 3.5 case uses this reader, to fetch the identifier it checks.
            ConfigFileSettings configFileSettings = new ConfigFileSettings();
            switch (applicationToinstall)
            {
                case EnuapplicationToInstall.ApplicationToInstallDotNet35:
                    item = new PreRequisitesGUI(" " + CultureAndLanguage.Get("Dlg_pagePrerequisites.DotNet35"),
                        name);
                    // Install is set only when at least one .NET Framework was detected and the
                    // configured 3.5 identifier is not among them. With an empty detection list,
                    // this case leaves Install as the constructor set it.
                    if (InstallerBootstrapper.InstallInfo.ListDotNetFrameWorksInstalled.Count != 0)
                    {
                        if (!InstallerBootstrapper.InstallInfo.IsDotNetFrameWork35Installed(
                            configFileSettings.GetSingleUserSettingsNodeAppConfig("DotNetFrameWork35Identifier")))
                        {
                            item.Install = true;
                        }
                    }

                    break;
                // No rule sets Install here, so the .NET 4 item keeps the constructor's value.
                case EnuapplicationToInstall.ApplicationToInstallDotNet4:
                    item = new PreRequisitesGUI(" " + CultureAndLanguage.Get("Dlg_pagePrerequisites.DotNet4"),
                        name);
                    break;
                case EnuapplicationToInstall.ApplicationToInstallMsSynchFramework:
                    item = new PreRequisitesGUI(
                        " " + CultureAndLanguage.Get("Dlg_pagePrerequisites.MicrosoftSynchronizationFrameWork"), name);
                    // The detection result is stored on InstallInfo, where InstallMsSyncFramework
                    // and ThreadMsSyncFrameWork read it to decide whether to install.
                    if (InstallerBootstrapper.InstallInfo.IsMsSynchFrWorkInstalled())
                    {
                        InstallerBootstrapper.InstallInfo.IsMsSyncFrameWorkInstalled = true;
                    }
                    else
                    {
                        InstallerBootstrapper.InstallInfo.IsMsSyncFrameWorkInstalled = false;
                        item.Install = true;
                    }

                    break;
                case EnuapplicationToInstall.ApplicationToInstallSQLNativeClient2005:
                    item = new PreRequisitesGUI(
                        " " + CultureAndLanguage.Get("Dlg_pagePrerequisites.SQLNativeClient"), name);
                    // Only client installs with SqlServerNativeClient equal to 0 list the native
                    // client item, while the tick starts that install whenever the flag is 0.
                    if (InstallerBootstrapper.InstallInfo.LocalServerClient == EnuLocalServerOrClient.InstallTypeClient &&
                        InstallerBootstrapper.InstallInfo.SqlServerNativeClient == 0)
                    {
                        item.Install = true;
                    }

                    break;
                // Label only; no rule sets Install for this item here.
                case EnuapplicationToInstall.ApplicationToInstallSQLServer2005DotNet20Support:
                    item = new PreRequisitesGUI(" " +
                                                CultureAndLanguage.Get(
                                                    "Dlg_pagePrerequisites.SQLServer2005InstanceInstall2") +
                                                " " +
                                                InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName +
                                                ".", name);
                    break;
                case EnuapplicationToInstall.ApplicationToInstallSQLServer2008DotNet4SupportInstall:
                    item = new PreRequisitesGUI(" " +
                                                CultureAndLanguage.Get(
                                                    "Dlg_pagePrerequisites.SQLServer2000InstanceInstall") +
                                                " " +
                                                InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName +
                                                ".", name);
                    // For server or local installs the instance check runs first. Install then
                    // follows SQLServerInstanceOptions as it stands afterwards, so only a
                    // new-instance choice lists this item.
                    if (InstallerBootstrapper.InstallInfo.LocalServerClient == EnuLocalServerOrClient.InstallTypeServer ||
                        InstallerBootstrapper.InstallInfo.LocalServerClient == EnuLocalServerOrClient.InstallTypeLocal)
                    {
                        InstallerBootstrapper.InstallInfo.HasSQLInstanceCorrectEditonAndType(InstallerBootstrapper.InstallInfo
                            .SQLInstanceInformationSelected);
                        if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlinstallnewinstance)
                        {
                            item.Install = true;
                        }
                    }

                    break;
                case EnuapplicationToInstall.ApplicationToInstallSQLServer2008DotNet4SupportUpgrade:
                    item = new PreRequisitesGUI(" " +
                                                CultureAndLanguage.Get(
                                                    "Dlg_pagePrerequisites.SQLServer2000InstanceUpgrade") +
                                                " " +
                                                InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName +
                                                ".", name);
                    // Any install type other than client can list the upgrade, and only when the
                    // user confirmed upgrading the instance.
                    if (InstallerBootstrapper.InstallInfo.LocalServerClient != EnuLocalServerOrClient.InstallTypeClient)
                    {
                        InstallerBootstrapper.InstallInfo.HasSQLInstanceCorrectEditonAndType(InstallerBootstrapper.InstallInfo
                            .SQLInstanceInformationSelected);
                        if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlupgradeinstanceuserconfirmed)
                        {
                            item.Install = true;
                        }
                    }

                    break;
                case EnuapplicationToInstall.ApplicationToInstallWindowsInstaller:
                    item = new PreRequisitesGUI(
                        " " + CultureAndLanguage.Get("Dlg_pagePrerequisites.MicrosoftInstaller"), name);
                    // Install is taken straight from IsWindowsInstallerExecutableName.
                    item.Install = InstallerBootstrapper.InstallInfo.IsWindowsInstallerExecutableName();
                    break;
                case EnuapplicationToInstall.ApplicationToInstallMbs:
                    item = new PreRequisitesGUI(" " + InstallerBootstrapper.InstallInfo.ProductName, name);
                    // The product is always listed.
                    item.Install = true;
                    break;
                case EnuapplicationToInstall.ApplicationToInstallSQLNativeClient2008:
                    break;
                case EnuapplicationToInstall.ApplicationToInstallSQLServer2008DotNet35Support:
                    break;
            }

            // On repair or uninstall only the product remains. The SQL option is forced to
            // Repairoruninstall, so the tick's new-instance and upgrade checks fail and neither
            // SQL thread runs. Install is also cleared on every other item.
            if ((InstallerBootstrapper.InstallInfo.InstallType == EnuInstallType.InstallTypeRepair) ||
                (InstallerBootstrapper.InstallInfo.InstallType == EnuInstallType.InstallTypeUninstall))
            {
                InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions = EnuSqlServerInstanceOptions.Repairoruninstall;
                if (applicationToinstall != EnuapplicationToInstall.ApplicationToInstallMbs)
                {
                    item.Install = false;
                }
            }

            return item;
        }

        /// <summary>
        /// This returns the number of PreRequisites enabled for install
        /// </summary>
        /// <param name="PreRequiSitesList">The list of PreRequisites</param>
        /// <returns></returns>
        public int GetNumberOfPreRequisitesToInstall(List<PreRequisitesGUI> PreRequiSitesList)
        {
            // Counts items with Install set. For a list built by SetInitialPrerequisiteValues this
            // equals its Count, since only Install items are added there.
            int intnumber = 0;
            foreach (PreRequisitesGUI item in PreRequiSitesList)
            {
                if (item.Install)
                {
                    intnumber++;
                }
            }

            return intnumber;
        }

        [DiagnosticInfo("UpdateInstallationProcessText")]
        private void UpdateInstallationProcessText(List<PreRequisitesGUI> listOfPreRequisitesGUI)
        {
            PrerequisitesListBox.Items.Clear();
            foreach (PreRequisitesGUI item in listOfPreRequisitesGUI)
            {
                PrerequisitesListBox.Items.Add(item.LatestText);
            }

            PrerequisitesListBox.Refresh();
        }

        [DiagnosticInfo("SetLatestText")]
        private List<PreRequisitesGUI> SetLatestText(List<PreRequisitesGUI> listOfPreRequisitesGUI, string name,
            string latesttext)
        {
            foreach (PreRequisitesGUI item in listOfPreRequisitesGUI)
            {
                if (item.Name == name)
                {
                    item.LatestText = latesttext;
                }
            }

            UpdateInstallationProcessText(listOfPreRequisitesGUI);
            return listOfPreRequisitesGUI;
        }

        [DiagnosticInfo("CheckForReboot")]
        private bool CheckForReboot()
        {
            bool rebootSetRunOnceInformationStartShutDownSetFlag = false;
            try
            {
                if (InstallerBootstrapper.InstallInfo.IsRebootRequiredBeforeSQLServerInstallation())
                {
                    rebootSetRunOnceInformationStartShutDownSetFlag = CheckForRebootSqlServer();
                }
            }
            catch (Exception ex)
            {
                InstallerBootstrapper.InstallInfo.Log("", ex);
            }

            InstallerBootstrapper.InstallInfo.Log("CheckForReboot: " + rebootSetRunOnceInformationStartShutDownSetFlag, false);
            return rebootSetRunOnceInformationStartShutDownSetFlag;
        }

        /// <summary>
        /// Shows the SQL Server reboot question. The result is that of CheckForRebootDirect, which
        /// is true for both answers.
        /// </summary>
        public bool CheckForRebootSqlServer()
        {
            bool rebootSetRunOnceInformationStartShutDownSetFlag =
                CheckForRebootDirect(CultureAndLanguage.Get("Dlg_pagePrerequisites.RebootMessageSqlServerInstallation1"),
                    CultureAndLanguage.Get("Dlg_pagePrerequisites.RebootCaption"), MessageBoxButtons.YesNo);
            return rebootSetRunOnceInformationStartShutDownSetFlag;
        }

        /// <summary>
        /// Two new lines separate the first part of the message from the second, and one
        /// separates the reboot part.
        /// </summary>
        public bool CheckForDotNet35RebootWindows8()
        {
            StringBuilder textToshow = new StringBuilder();
            textToshow.Append(CultureAndLanguage.Get("Dlg_pagePrerequisites.DotNet35FileWriteErrorMessage1"));
            textToshow.Append(Environment.NewLine);
            textToshow.Append(Environment.NewLine);
            textToshow.Append(CultureAndLanguage.Get("Dlg_pagePrerequisites.DotNet35FileWriteErrorMessage2"));
            textToshow.Append(Environment.NewLine);
            textToshow.Append(CultureAndLanguage.Get("Dlg_pagePrerequisites.RebootMessageDotNetInstallation1"));

            // Shown after DISM reported errors; like the SQL prompt, it ends the page whatever the
            // answer.
            bool rebootSetRunOnceInformationStartShutDownSetFlag =
                CheckForRebootDirect(textToshow.ToString(), CultureAndLanguage.Get("Dlg_pagePrerequisites.RebootCaption"),
                    MessageBoxButtons.YesNo);
            return rebootSetRunOnceInformationStartShutDownSetFlag;
        }

        /// <summary>
        /// Shows a reboot question and ends the page either way. ShowFinishDialogType -1 makes
        /// RunPageFinishEvent pick the failed page, and Next is raised. Yes also registers the
        /// run-once reboot information first. Returns true in both cases.
        /// </summary>
        public bool CheckForRebootDirect(string message, string caption, MessageBoxButtons msgbtns)
        {
            // The timer is stopped and disposed before the modal box. Otherwise the box's message
            // loop would keep dispatching ticks and rerun the current step behind it.
            UpdateTimer.Stop();
            UpdateTimer.Enabled = false;
            UpdateTimer.Dispose();
            bool check = false;
            DialogResult result = ShowMessageBox(message, caption, msgbtns);

            // On Yes the page moves on whether or not the run-once reboot entry was set, since the
            // timer is gone and nothing else would move it.
            if (result == DialogResult.Yes)
            {
                InstallerBootstrapper.InstallInfo.Log("CheckForRebootDirect:Result-YES", false);
                InstallerBootstrapper.InstallInfo.RebootSetRunOnceInformationStartShutDown();
                InstallerBootstrapper.InstallInfo.ShowFinishDialogType = -1;
                this.PagePrerequisitesButtonClickEvent(enuButtonType.ButtonNext, out DialogOutput);
                ButtonToBeClicked = enuButtonType.ButtonNext;
                check = true;
            }
            else
            {
                // On No, nothing is scheduled, but the page still leaves through Next with the
                // failed finish type.
                InstallerBootstrapper.InstallInfo.Log("CheckForRebootDirect:Result-NO", false);
                // Do not perform reboot
                InstallerBootstrapper.InstallInfo.ShowFinishDialogType = -1;
                this.PagePrerequisitesButtonClickEvent(enuButtonType.ButtonNext, out DialogOutput);
                ButtonToBeClicked = enuButtonType.ButtonNext;
                check = true;
            }

            return check;
        }

        [DiagnosticInfo("ShowMessageBox")]
        private DialogResult ShowMessageBox(string message, string caption, MessageBoxButtons msgbtns)
        {
            return MessageBox.Show(message, caption, msgbtns);
        }

        /// <summary>
        /// Makes the folder of Setup.exe and its config file the current folder before the
        /// installations start.
        /// </summary>
        [DiagnosticInfo("SetExeconfigRootPath")]
        private void SetExeconfigRootPath()
        {
            // The current directory is process-wide, so every relative path used later by this
            // process, worker threads included, resolves against the application base folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        [DiagnosticInfo("PagePrerequisitesLoad")]
        private void pagePrerequisites_Load(object sender, EventArgs e)
        {
            SetExeconfigRootPath();
            UpdateTimer.Stop();
            SetInitialDialogValues();
            InstallerBootstrapper.InstallInfo.GetSQLInstanceInformation(InstallerBootstrapper.InstallInfo.SQLInstance);
            PreRequisitesList = SetInitialPrerequisiteValues();

            UpdateInstallationProcessText(PreRequisitesList);
            PendingDownloads = InstallerBootstrapper.InstallInfo.DetermineDownload(InstallerBootstrapper.InstallInfo.BootStrapperSourceDir);

            UpdateTimer.Start();
            // ButtonDummy starts StartThread, so this must happen only once per page instance.
            PagePrerequisitesButtonClickEvent(enuButtonType.ButtonDummy, out DialogOutput);
        }

        [DiagnosticInfo("PagePrerequisitesButtonClickEvent")]
        private void PagePrerequisitesButtonClickEvent(enuButtonType clickedButton, out bool output)
        {
            output = true;
            if (clickedButton == enuButtonType.ButtonDummy)
            {
                StartThread.Start();
            }

            if (clickedButton == enuButtonType.ButtonCancel)
            {
                output = true;
            }

            if (clickedButton == enuButtonType.ButtonNext)
            {
                output = false;
            }

            InstallerBootstrapper.InstallInfo.Log("PagePreRequisitesButtonClickEvent", true);
        }

        [DiagnosticInfo("TimUpdateTick")]
        private void timUpdate_Tick(object sender, EventArgs e)
        {
            UpdateProgress();
            int runOnceKeySetFlag = 0;
            try
            {
                // -3 is turned back to -2 once StartThread has ended, so the start step runs.
                if (!StartThread.IsAlive && ThreadIndex == -3)
                {
                    ThreadIndex = -2;
                }

                // InstallMsSyncFramework starts the framework install when needed and always sets
                // ThreadIndex to -1.
                if (!StartThread.IsAlive && ThreadIndex == -2)
                {
                    InstallMsSyncFramework();
                }

                // Step -1: after the sync framework thread ends, its line shows the success text
                // whenever the framework was missing at load, without reading the return state.
                // Windows Installer is then started only when Wininstinstalledlocally is 0.
                if (!MsSynchFrameworkThread.IsAlive && ThreadIndex == -1)
                {
                    if (!InstallerBootstrapper.InstallInfo.IsMsSyncFrameWorkInstalled)
                    {
                        SetLatestText(PreRequisitesList, "Microsoft Sync FreameWork", MsSynchFrameworkPrerequisite.AfterInstallationTextSuccess);
                    }

                    if (InstallerBootstrapper.InstallInfo.Wininstinstalledlocally == 0)
                    {
                        SetLatestText(PreRequisitesList, "Microsoft Windows Installer", WindowsInstallerPrerequisite.UnderInstallationText);
                        // A download happens when the runtime file is missing or
                        // CdDvdOrDownloadInstallation is 0. For example, a media install (1) with
                        // the file present skips it. With the file missing, or in download mode
                        // (0), the download runs on the UI thread, and files whose hash already
                        // matches are skipped inside.
                        if (
                            !File.Exists(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot,
                                 InstallerBootstrapper.InstallInfo.Wininstprerequisiteid,
                                 InstallerBootstrapper.InstallInfo.Wininstruntime)) ||
                            (InstallerBootstrapper.InstallInfo.CdDvdOrDownloadInstallation == 0))
                        {
                            UpdateLatestTextCdDvdOrDownload(PendingDownloads, "WindowsInstaller", "",
                                InstallerBootstrapper.InstallInfo.Wininstprerequisiteid);
                        }

                        // ApplicationInstalling tells shared code which install is running;
                        // UpdateSQLServerInformationProperties reads it too.
                        InstallerBootstrapper.InstallInfo.ApplicationInstalling = EnuApplicationInstalling.ApplicationInstallingWininst;
                        InstallerBootstrapper.InstallInfo.Log("==============>WinInst.Start", true);
                        WindowsInstallerThread.Start();
                    }

                    // Set whether or not the installer thread started; an unstarted thread lets
                    // the next block run in this same tick.
                    ThreadIndex = 0;
                }

                // Step 0. Passing true as output makes the check log and set ShowFinishDialogType
                // to 1 whatever the code, so this step does not stop the chain on a failure code.
                if (!WindowsInstallerThread.IsAlive && ThreadIndex == 0)
                {
                    InstallerBootstrapper.InstallInfo.Log("==============>WinInst.Done", true);
                    if (!CheckPrerequisiteInstallationSuccess("WindowsInstaller", true))
                    {
                        return;
                    }

                    if (InstallerBootstrapper.InstallInfo.Wininstinstalledlocally == 0)
                    {
                        SetLatestText(PreRequisitesList, "Microsoft Windows Installer",
                            WindowsInstallerPrerequisite.AfterInstallationTextSuccess);
                    }

                    if (InstallerBootstrapper.InstallInfo.Dotnet35Installedlocally == 0)
                    {
                        InstallerBootstrapper.InstallInfo.ApplicationInstalling = EnuApplicationInstalling.ApplicationInstallingDotnet35;
                        SetLatestText(PreRequisitesList, "DotNet2.0 / DotNet3.x",
                            DotNet35Prerequisite.UnderInstallationText);
                        // For example, OS 6.2, 6.3 and 10.0 pass this test and use DISM. 6.1 takes
                        // the package path below.
                        if (new Version(InstallerBootstrapper.InstallInfo.OsMajorVersion, InstallerBootstrapper.InstallInfo.OsMinorVersion) >= new Version(6, 2))
                        {
                            InstallerBootstrapper.InstallInfo.Log("=====>Will use Dism to install DotNet3.5 on Win2012. Bootup Dism", true);
                            // The DISM path needs no download; ThreaddDotNet35 decides inside
                            // whether to run DISM at all.
                            DotNet35Thread.Start();
                        }
                        else
                        {
                            // Same download rule as the Windows Installer step, using the .NET 3.5
                            // package folder and runtime.
                            if (
                                !File.Exists(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot,
                                     InstallerBootstrapper.InstallInfo.Dotnet35PrerequisiteId,
                                     InstallerBootstrapper.InstallInfo.Dotnet35Runtime)) ||
                                (InstallerBootstrapper.InstallInfo.CdDvdOrDownloadInstallation == 0))
                            {
                                UpdateLatestTextCdDvdOrDownload(PendingDownloads, "DotNet", "",
                                    InstallerBootstrapper.InstallInfo.Dotnet35PrerequisiteId);
                            }

                            InstallerBootstrapper.InstallInfo.Log("==============>DotNet35.Start", true);
                            DotNet35Thread.Start();
                        }
                    }

                    ThreadIndex = 1;
                }

                // Step 1: after the .NET 3.5 thread, the check again only logs. On OS 6.2 or
                // later, when this page installed .NET 3.5, the DISM log decides the outcome.
                if (!DotNet35Thread.IsAlive && ThreadIndex == 1)
                {
                    InstallerBootstrapper.InstallInfo.Log("==============>DotNet35.Done", true);
                    if (!CheckPrerequisiteInstallationSuccess("DotNet35", true))
                    {
                        return;
                    }

                    if ((InstallerBootstrapper.InstallInfo.Dotnet35Installedlocally == 0) &&
                        (new Version(InstallerBootstrapper.InstallInfo.OsMajorVersion, InstallerBootstrapper.InstallInfo.OsMinorVersion) >= new Version(6, 2)) &&
                        (InstallerBootstrapper.InstallInfo.ApplicationInstalling == EnuApplicationInstalling.ApplicationInstallingDotnet35))
                    {
                        // A new Dism object is used only for its log path and log check, so the
                        // log written by the worker thread is read again here.
                        Dism dismLogCheck = new Dism();
                        if (File.Exists(dismLogCheck.DismLogFileAndPath))
                        {
                            // When CheckLogFileForErrors returns true, the reboot prompt ends the
                            // page. When it returns false, the chain jumps to ThreadIndex 6 with
                            // finish type -1; the return leaves the tick, and on the next tick the
                            // exit block raises Next, so the failed page follows. A missing log
                            // file is only logged, and the chain goes on.
                            bool result = dismLogCheck.CheckLogFileForErrors();
                            if (result)
                            {
                                // The prompt has already sent the page to Next and disposed the
                                // timer, so the chain ends here.
                                if (CheckForDotNet35RebootWindows8())
                                {
                                    return;
                                }
                            }
                            else
                            {
                                InstallerBootstrapper.InstallInfo.Log("Found previous actions done from dotNET script!!");
                                InstallerBootstrapper.InstallInfo.ShowFinishDialogType = -1;
                                ThreadIndex = 6;
                                return;
                            }
                        }
                        else
                        {
                            InstallerBootstrapper.InstallInfo.Log("Dlg_pagePrerequisites.DotNet35FileNotFoundErrorMessage1",
                                "Dlg_pagePrerequisites.DotNet35FileNotFoundErrorMessage2",
                                "Dlg_pagePrerequisites.DotNet35FileNotFoundErrorMessage3" +
                                dismLogCheck.DismLogFileAndPath + ".", "");
                        }
                    }

                    if (InstallerBootstrapper.InstallInfo.Dotnet35Installedlocally == 0)
                    {
                        SetLatestText(PreRequisitesList, "DotNet2.0 / DotNet3.x",
                            DotNet35Prerequisite.AfterInstallationTextSuccess);
                    }

                    // The native client install starts whenever SqlServerNativeClient is 0, even
                    // if the list has no native client line; SetLatestText then changes no text.
                    // The download rule is the same as in the earlier steps.
                    if (InstallerBootstrapper.InstallInfo.SqlServerNativeClient == 0)
                    {
                        SetLatestText(PreRequisitesList, "SQLServerNative", SqlNativeClient2005Prerequisite.UnderInstallationText);
                        if (!File.Exists(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot,
                                 InstallerBootstrapper.InstallInfo.SqlServerNativeClientPrerequisiteId,
                                 InstallerBootstrapper.InstallInfo.SqlServerNativeClientRuntime)) ||
                            (InstallerBootstrapper.InstallInfo.CdDvdOrDownloadInstallation == 0))
                        {
                            UpdateLatestTextCdDvdOrDownload(PendingDownloads, "SQLServerNative", "",
                                InstallerBootstrapper.InstallInfo.SqlServerNativeClientPrerequisiteId);
                        }

                        InstallerBootstrapper.InstallInfo.ApplicationInstalling = EnuApplicationInstalling.ApplicationInstallingSqlnative;
                        InstallerBootstrapper.InstallInfo.Log("==============>SQLServerNative.Start", true);
                        SqlServerNativeThread.Start();
                    }

                    ThreadIndex = 2;
                }

                // Step 2: the check still only logs. A confirmed upgrade then asks about a reboot
                // first; a shown prompt ends the page, and the return stops the tick.
                if (!SqlServerNativeThread.IsAlive && ThreadIndex == 2)
                {
                    InstallerBootstrapper.InstallInfo.Log("==============>SQLServerNative.Done", true);
                    if (!CheckPrerequisiteInstallationSuccess("SQLServerNATIVE", true))
                    {
                        return;
                    }

                    if (InstallerBootstrapper.InstallInfo.SqlServerNativeClient == 0)
                    {
                        SetLatestText(PreRequisitesList, "SQLServerNative",
                            SqlNativeClient2005Prerequisite.AfterInstallationTextSuccess);
                        PrerequisitesProgressLabel.Text = SqlNativeClient2005Prerequisite.AfterInstallationTextSuccess;
                        PrerequisitesProgressLabel.Refresh();
                    }

                    if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlupgradeinstanceuserconfirmed)
                    {
                        SetLatestText(PreRequisitesList, "SQLServer2008Upgrade",
                            Sql2008UpgradePrerequisite.UnderInstallationText);

                        if (CheckForReboot())
                        {
                            return;
                        }
                        else
                        {
                            InstallerBootstrapper.InstallInfo.Log("NO REBOOT REQUIRED", false);
                        }

                        if (
                            !File.Exists(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot,
                                 InstallerBootstrapper.InstallInfo.SqlServerPrerequisiteId,
                                 InstallerBootstrapper.InstallInfo.SQLServerRuntime)) ||
                            (InstallerBootstrapper.InstallInfo.CdDvdOrDownloadInstallation == 0))
                        {
                            UpdateLatestTextCdDvdOrDownload(PendingDownloads, "SQLServer", "",
                                InstallerBootstrapper.InstallInfo.SqlServerPrerequisiteId);
                        }

                        InstallerBootstrapper.InstallInfo.ApplicationInstalling = EnuApplicationInstalling.ApplicationInstallingSqlupgrade;
                        // If parameters cannot be set, the page ends as failed, as a failed upgrade
                        // does.
                        if (!InstallerBootstrapper.InstallInfo.SQLServerUpgradeSetParameters())
                        {
                            CheckPrerequisiteInstallationSuccessOutPut(false, false);
                            return;
                        }

                        InstallerBootstrapper.InstallInfo.Log("==============>SQLServerUpgrade.Start", true);
                        SqlServerUpgradeThread.Start();
                    }

                    // Also reached when no upgrade was confirmed. SqlServerUpgradeThread then
                    // stays unstarted, and step 3 runs in this same tick.
                    ThreadIndex = 3;
                }

                // Step 3; from here on, output is false. A NotSet or Failed code stops the timer,
                // sets finish type -1 and raises Next, and the return ends the chain. Reboot,
                // success and any other code go on. The name passed in only labels the log line.
                if (!SqlServerUpgradeThread.IsAlive && ThreadIndex == 3)
                {
                    InstallerBootstrapper.InstallInfo.Log("==============>SQLServerUpgrade.Done", true);
                    if (!CheckPrerequisiteInstallationSuccess("SQLServerInstall", false))
                    {
                        return;
                    }

                    if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions ==
                        EnuSqlServerInstanceOptions.Sqlupgradeinstanceuserconfirmed)
                    {
                        SetLatestText(PreRequisitesList, "SQLServer2008Upgrade",
                            Sql2008UpgradePrerequisite.AfterInstallationTextSuccess);
                        PrerequisitesProgressLabel.Text = Sql2008UpgradePrerequisite.AfterInstallationTextSuccess;
                        PrerequisitesProgressLabel.Refresh();
                    }

                    // A new-instance install is only for server or local installs. As for the
                    // upgrade, the reboot and download checks come first.
                    if ((InstallerBootstrapper.InstallInfo.LocalServerClient == EnuLocalServerOrClient.InstallTypeServer) ||
                        (InstallerBootstrapper.InstallInfo.LocalServerClient == EnuLocalServerOrClient.InstallTypeLocal))
                    {
                        if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlinstallnewinstance)
                        {
                            SetLatestText(PreRequisitesList, "SQLServer2008Install", Sql2008InstallPrerequisite.UnderInstallationText);

                            if (CheckForReboot())
                            {
                                return;
                            }
                            else
                            {
                                InstallerBootstrapper.InstallInfo.Log("NO REBOOT REQUIRED", false);
                            }

                            if (
                                !File.Exists(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot,
                                     InstallerBootstrapper.InstallInfo.SqlServerPrerequisiteId,
                                     InstallerBootstrapper.InstallInfo.SQLServerRuntime)) ||
                                (InstallerBootstrapper.InstallInfo.CdDvdOrDownloadInstallation == 0))
                            {
                                UpdateLatestTextCdDvdOrDownload(PendingDownloads, "SQLServer", "",
                                    InstallerBootstrapper.InstallInfo.SqlServerPrerequisiteId);
                            }

                            // When SqlServerNativeClient is 1, earlier native client state is
                            // cleared before SQL setup. Each known result code is logged with its
                            // meaning; any other code is not logged.
                            if (InstallerBootstrapper.InstallInfo.SqlServerNativeClient == 1)
                            {
                                int result = InstallerBootstrapper.InstallInfo.ClearInstallationForSQLNativeClient();
                                switch (result)
                                {
                                    case -3:
                                        InstallerBootstrapper.InstallInfo.Log("ClearInstallationForSQlNativeClient()" +
                                                                    Environment.NewLine +
                                                                    "Installation was found aborted and required a Reboot."
                                        );
                                        break;
                                    case -2:
                                        InstallerBootstrapper.InstallInfo.Log("ClearInstallationForSQlNativeClient()" +
                                                                    Environment.NewLine +
                                                                    "UserConfigurationPreferences could not be cleared and requires a Reboot."
                                        );
                                        break;
                                    case -1:
                                        InstallerBootstrapper.InstallInfo.Log("ClearInstallationForSQlNativeClient()" +
                                                                    Environment.NewLine +
                                                                    "HKCU could not be deep scan cleared."
                                        );
                                        break;
                                    case 1:
                                        InstallerBootstrapper.InstallInfo.Log("ClearInstallationForSQlNativeClient()" +
                                                                    Environment.NewLine +
                                                                    "Success."
                                        );
                                        break;
                                }
                            }

                            InstallerBootstrapper.InstallInfo.ApplicationInstalling = EnuApplicationInstalling.ApplicationInstallingSqlinstall;
                            InstallerBootstrapper.InstallInfo.Log("==============>SQLServerInstall.Start", true);
                            SqlServerInstallThread.Start();
                        }
                    }

                    // Set even when no SQL install started, so step 4 can run in this same tick.
                    ThreadIndex = 4;
                }

                // Step 4. For a non-client install where
                // RunAllPostSQLServerInstallationSystemChecks returns true, the chain exits
                // through index 6 with finish type -2, which RunPageFinishEvent treats as failed
                // because it is negative.
                if (!SqlServerInstallThread.IsAlive && ThreadIndex == 4)
                {
                    if ((InstallerBootstrapper.InstallInfo.LocalServerClient != EnuLocalServerOrClient.InstallTypeClient) &&
                        InstallerBootstrapper.InstallInfo.RunAllPostSQLServerInstallationSystemChecks())
                    {
                        InstallerBootstrapper.InstallInfo.ShowFinishDialogType = -2;
                        ThreadIndex = 6;
                        return;
                    }

                    InstallerBootstrapper.InstallInfo.Log("==============>SQLServerUpgrade.Done", true);
                    // Failure codes end the page here, as in step 3.
                    if (!CheckPrerequisiteInstallationSuccess("MBS", false))
                    {
                        return;
                    }

                    if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlinstallnewinstance)
                    {
                        SetLatestText(PreRequisitesList, "SQLServer2008Install",
                            Sql2008InstallPrerequisite.AfterInstallationTextSuccess);
                        PrerequisitesProgressLabel.Text = Sql2008InstallPrerequisite.AfterInstallationTextSuccess;
                    }

                    // Called on every pass of step 4, whether or not SQL was installed.
                    InstallerBootstrapper.InstallInfo.RestoreSqLx64BitsFolder();

                    // Needs the return state to be exactly "OK". Otherwise
                    // CheckForSQLInstallationSuccess has already raised Next with finish type -1,
                    // and the timer is disposed so nothing more runs.
                    if (!CheckForSQLInstallationSuccess())
                    {
                        InstallerBootstrapper.InstallInfo.Log("Sql Installation process return code:" + InstallerBootstrapper.InstallInfo.MsiExecReturnCode);
                        UpdateTimer.Stop();
                        UpdateTimer.Enabled = false;
                        UpdateTimer.Dispose();
                        return;
                    }

                    SetMBSInstallationText();

                    // The product starts for media (1) or download (0) installs; download mode
                    // first fetches pending Hotfix items with no subfolder. For any other value
                    // MbsThread stays unstarted, and step 5 runs in this same tick once the index
                    // is 5.
                    switch (InstallerBootstrapper.InstallInfo.CdDvdOrDownloadInstallation)
                    {
                        case 1:
                            InstallerBootstrapper.InstallInfo.ApplicationInstalling = EnuApplicationInstalling.ApplicationInstallingMbs;
                            InstallerBootstrapper.InstallInfo.Log("==============>MBS.Start", true);
                            SetMBSInstallationText();
                            MbsThread.Start();
                            break;
                        case 0:
                            UpdateLatestTextCdDvdOrDownload(PendingDownloads, "Hotfix", "", "");
                            InstallerBootstrapper.InstallInfo.Log("PackageUpdate", true);
                            InstallerBootstrapper.InstallInfo.ApplicationInstalling = EnuApplicationInstalling.ApplicationInstallingMbs;
                            SetMBSInstallationText();
                            MbsThread.Start();
                            break;
                    }

                    // Made straight after the product thread is started; failure codes end the
                    // page here.
                    if (!CheckPrerequisiteInstallationSuccess("OnlineUpdateList", false))
                    {
                        return;
                    }

                    ThreadIndex = 5;
                }

                // Step 5: after the product thread, the last line and end-state text are shown and
                // the timer is disabled, so this block runs once. A non-OK return state ends with
                // the failed page. OK sets finish type 1, which the final Next turns into the
                // success page.
                if (!MbsThread.IsAlive && ThreadIndex == 5)
                {
                    InstallerBootstrapper.InstallInfo.Log("==============>MBS.Done", true);
                    SetLatestText(PreRequisitesList, "", MbsPrerequisite.AfterInstallationTextSuccess);
                    PrerequisitesProgressLabel.Text = CultureAndLanguage.Get("Dlg_pagePrerequisites.EndStateText");
                    Refresh();
                    UpdateTimer.Enabled = false;
                    if (!CheckForSQLInstallationSuccess())
                    {
                        return;
                    }

                    if (runOnceKeySetFlag == 0)
                    {
                        // Server and local installs then apply firewall settings for the SQL
                        // instance when its information can be read.
                        if ((InstallerBootstrapper.InstallInfo.LocalServerClient == EnuLocalServerOrClient.InstallTypeServer) || (InstallerBootstrapper.InstallInfo.LocalServerClient == EnuLocalServerOrClient.InstallTypeLocal))
                        {
                            try
                            {
                                if (InstallerBootstrapper.InstallInfo.GetSQLInstanceInformation(InstallerBootstrapper.InstallInfo.SQLInstance))
                                {
                                    InstallerBootstrapper.InstallInfo.SetWallSettings();
                                }
                            }
                            catch (Exception ex)
                            {
                                // A firewall failure is logged, not shown. errorValues is a
                                // name/value table used both for the message and for a log file in
                                // the Log folder under the configured OutputDir.
                                string[,] errorValues = InstallerBootstrapper.InstallInfo.AddSQLServerToFireWallValues();
                                string workingDirExecFile = InstallerBootstrapper.InstallInfo.IniReadValue("Gui", "OutputDir", "",
                                    InstallerBootstrapper.InstallInfo.InstallDir +
                                    @"mabsmb\current\defineMabolMbs.ini");
                                // A trailing backslash is added when missing; for example, X:\Out
                                // becomes X:\Out\, which gives the log path
                                // X:\Out\Log\MBS_Macro_SQLServer_Add_Firewall_Exception.log.
                                if (!workingDirExecFile.EndsWith(@"\"))
                                {
                                    workingDirExecFile = workingDirExecFile + @"\";
                                }

                                string filePath = workingDirExecFile +
                                                  @"Log\MBS_Macro_SQLServer_Add_Firewall_Exception.log";

                                string firewallException = "";

                                // With two columns, rows 0 and 1 are joined as "name value" lines,
                                // one per row, for the Error placeholder.
                                if (errorValues.GetLength(1) == 2)
                                {
                                    firewallException = errorValues[0, 0] + " " + errorValues[0, 1];
                                    firewallException += Environment.NewLine;
                                    firewallException = firewallException + errorValues[1, 0] + " " +
                                                        errorValues[1, 1];
                                }

                                // Three placeholders for the localized firewall message: the error
                                // text, row 2 of errorValues as the exception path, and the log
                                // file path.
                                string[,] placeHolders = new string[3, 2];
                                placeHolders[0, 0] = "Error";
                                placeHolders[0, 1] = firewallException;

                                placeHolders[1, 0] = "Pathtoexception";
                                placeHolders[1, 1] = errorValues[2, 0] + " " + errorValues[2, 1];

                                placeHolders[2, 0] = "Logfilepath";
                                placeHolders[2, 1] = filePath;

                                string returnMessage =
                                    InstallerBootstrapper.InstallInfo.FormatInstallationText(
                                        CultureAndLanguage.Get("Dlg_pagePrerequisites.MssqlFirewallErrorMessage1"),
                                        placeHolders);

                                InstallerBootstrapper.InstallInfo.Log("GetLocalSQLServerFirewall Exception", ex);
                                InstallerBootstrapper.InstallInfo.Log("MssqlFirewallErrorMessage"+Environment.NewLine + returnMessage);

                                // Writes errorValues to the log file. An existing file is deleted
                                // and recreated, and if that fails it is overwritten through
                                // StreamWriter; a missing file is created. Rows with a name get a
                                // property section, and rows with an empty name get a control
                                // section. The outer catch drops any file error, so the page still
                                // moves on.
                                try
                                {
                                    if (File.Exists(filePath))
                                    {
                                        try
                                        {
                                            File.Delete(filePath);
                                            FileInfo createLogFile = new FileInfo(filePath);
                                            StreamWriter writeLogFile = createLogFile.CreateText();
                                            writeLogFile.WriteLine("LogFile created: ");
                                            writeLogFile.WriteLine("");

                                            // One section per row of errorValues, in row order.
                                            for (int k = 0; k < errorValues.GetLength(0); k++)
                                            {
                                                if (errorValues[k, 0] != "")
                                                {
                                                    writeLogFile.WriteLine("=======================");
                                                    writeLogFile.WriteLine("=======================" +
                                                                           errorValues[k, 0]);

                                                    writeLogFile.WriteLine("PropertiesValue=" + errorValues[k, 1]);
                                                }
                                                else
                                                {
                                                    writeLogFile.WriteLine();
                                                    writeLogFile.WriteLine("MBS System Control Section");
                                                    writeLogFile.WriteLine("--------------------------");
                                                    writeLogFile.WriteLine("MBSControl=" + errorValues[k, 0]);
                                                    writeLogFile.WriteLine("MBSControlValue=" + errorValues[k, 1]);
                                                    writeLogFile.WriteLine();
                                                }
                                            }

                                            writeLogFile.Close();
                                        }
                                        catch (Exception)
                                        {
                                            // A StreamWriter built from a path alone overwrites an
                                            // existing file, so this attempt also starts the log
                                            // afresh.
                                            StreamWriter writeLogFile = new StreamWriter(filePath);
                                            writeLogFile.WriteLine("LogFile created: ");
                                            writeLogFile.WriteLine("");

                                            for (int k = 0; k < errorValues.GetLength(0); k++)
                                            {
                                                if (errorValues[k, 0] != "")
                                                {
                                                    writeLogFile.WriteLine("=======================");
                                                    writeLogFile.WriteLine("=======================" +
                                                                           errorValues[k, 0]);
                                                    writeLogFile.WriteLine("PropertiesValue=" + errorValues[k, 1]);
                                                }
                                                else
                                                {
                                                    writeLogFile.WriteLine();
                                                    writeLogFile.WriteLine("MBS System Control Section");
                                                    writeLogFile.WriteLine("--------------------------");
                                                    writeLogFile.WriteLine("MBSControl=" + errorValues[k, 0]);
                                                    writeLogFile.WriteLine("MBSControlValue=" + errorValues[k, 1]);
                                                    writeLogFile.WriteLine();
                                                }
                                            }

                                            writeLogFile.Close();
                                        }
                                    }
                                    else
                                    {
                                        FileInfo createLogFile = new FileInfo(filePath);
                                        StreamWriter writeLogFile = createLogFile.CreateText();
                                        writeLogFile.WriteLine("LogFile created: ");
                                        writeLogFile.WriteLine("");

                                        for (int k = 0; k < errorValues.GetLength(0); k++)
                                        {
                                            if (errorValues[k, 0] != "")
                                            {
                                                writeLogFile.WriteLine("=======================");
                                                writeLogFile.WriteLine("=======================" +
                                                                       errorValues[k, 0]);
                                                writeLogFile.WriteLine("PropertiesValue=" + errorValues[k, 1]);
                                            }
                                            else
                                            {
                                                writeLogFile.WriteLine();
                                                writeLogFile.WriteLine("MBS System Control Section");
                                                writeLogFile.WriteLine("--------------------------");
                                                writeLogFile.WriteLine("MBSControl=" + errorValues[k, 0]);
                                                writeLogFile.WriteLine("MBSControlValue=" + errorValues[k, 1]);
                                                writeLogFile.WriteLine();
                                            }
                                        }

                                        writeLogFile.Close();
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }

                            runOnceKeySetFlag = 1;
                        }
                    }

                    // Normal end of the chain: the finish type is 1 from
                    // CheckForSQLInstallationSuccess, so Next leads to the success page.
                    InstallerBootstrapper.InstallInfo.Log("Dlg_pagePrerequisites", true, 45, "Install", "",
                        false, true);
                    PagePrerequisitesButtonClickEvent(enuButtonType.ButtonNext, out DialogOutput);
                    ButtonToBeClicked = enuButtonType.ButtonNext;
                }
            }
            catch (Exception exception1)
            {
                // Any exception in the chain is shown to the user. ThreadIndex is not changed, so
                // the same step is tried again on the next tick. The timer is held while the box
                // is open, so ticks do not stack more boxes behind it.
                bool timerWasRunning = UpdateTimer.Enabled;
                UpdateTimer.Stop();
                // The box shows the exception's Data, Message, Source and TargetSite, separated by
                // blank lines.
                MessageBox.Show(exception1.Data + @"

" + exception1.Message + @"

" + exception1.Source + @"

" + exception1.TargetSite);
                UpdateTimer.Enabled = timerWasRunning;
            }

            // Exit for index 6, checked after the try, so it runs even when the block above threw.
            // MbsThread is unstarted on the paths that set 6, so the next tick raises Next with
            // the finish type already chosen, -1 or -2, and disables the timer so this happens
            // once.
            if (!MbsThread.IsAlive && ThreadIndex == 6)
            {
                UpdateTimer.Enabled = false;
                PagePrerequisitesButtonClickEvent(enuButtonType.ButtonNext, out DialogOutput);
                ButtonToBeClicked = enuButtonType.ButtonNext;
            }
        }

        /// <summary>
        /// Empty body: StartThread ends almost at once, and its end is what the -2 step waits for.
        /// </summary>
        [DiagnosticInfo("Threadstarter")]
        private static void Threadstarter()
        {
        }

        /// <summary>
        /// Runs on SqlServerNativeThread. The flag is checked again here, so the thread does
        /// nothing if the flag changed after the tick tested it.
        /// </summary>
        [DiagnosticInfo("ThreadSQLNative")]
        private static void ThreadSQLNative()
        {
            if (InstallerBootstrapper.InstallInfo.SqlServerNativeClient == 0)
            {
                InstallerBootstrapper.InstallInfo.LaunchSQLServerNativeClientInstallation();
            }
        }

        /// <summary>
        /// Worker body for the upgrade; it launches only for a confirmed upgrade.
        /// </summary>
        [DiagnosticInfo("ThreadSQLServerUpgrade")]
        private static void ThreadSQLServerUpgrade()
        {
            if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions ==
                EnuSqlServerInstanceOptions.Sqlupgradeinstanceuserconfirmed)
            {
                InstallerBootstrapper.InstallInfo.LaunchSQLServerUpgradeInstallation();
            }
        }

        /// <summary>
        /// Worker body for a new SQL instance; it launches only when that option is still chosen.
        /// </summary>
        [DiagnosticInfo("ThreadSQLServerInstall")]
        private static void ThreadSQLServerInstall()
        {
            if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlinstallnewinstance)
            {
                InstallerBootstrapper.InstallInfo.LaunchSQLServerInstallation();
            }
        }

        /// <summary>
        /// Worker body for .NET 3.5. On OS 6.2 or later DISM is used unless the settings ini exists
        /// and its override key is true; a missing ini means DISM runs. Older systems run the
        /// package from the installation root with its parameters.
        /// </summary>
        [DiagnosticInfo("ThreaddDotNet35")]
        private static void ThreaddDotNet35()
        {
            if (InstallerBootstrapper.InstallInfo.Dotnet35Installedlocally == 0)
            {
                InstallerBootstrapper.InstallInfo.Log(
                    $"InstallInformation.main.OsMajorVersion [{InstallerBootstrapper.InstallInfo.OsMajorVersion}], InstallInformation.main.OsMinorVersion  [{InstallerBootstrapper.InstallInfo.OsMinorVersion}]");
                if (new Version(InstallerBootstrapper.InstallInfo.OsMajorVersion, InstallerBootstrapper.InstallInfo.OsMinorVersion) >= new Version(6, 2))
                {
                    InstallerBootstrapper.InstallInfo.Log("**********UseDism");
                    ConfigIniHandling configFile = new ConfigIniHandling();
                    InstallerBootstrapper.InstallInfo.Log($"Config ini file path: {configFile.ConFigIniFullPath}");

                    if (configFile.ConfigIniDoesExist)
                    {
                        InstallerBootstrapper.InstallInfo.Log($"Config ini file (settings.ini) exists: {configFile.ConFigIniFullPath}");
                        InstallerBootstrapper.InstallInfo.Log($"Override .Net 35 installation Config ini aware aware: {configFile.GetKeyOverRideOverridewindows8Net35Fxcheck}");

                        if (!configFile.GetKeyOverRideOverridewindows8Net35Fxcheck)
                        {
                            DismInstallDotNet35();
                        }
                        else
                        {
                            InstallerBootstrapper.InstallInfo.Log(
                                ".Net 35 installation override by Config ini value. Not installing .Net 35 from mambol");
                        }
                    }
                    else
                    {
                        InstallerBootstrapper.InstallInfo.Log($"Config ini file (settings.ini) exists: {configFile.ConfigIniDoesExist}");
                        DismInstallDotNet35();
                    }
                }
                else
                {
                    InstallerBootstrapper.InstallInfo.LaunchPreRequisites(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot,
                            InstallerBootstrapper.InstallInfo.Dotnet35PrerequisiteId,
                            InstallerBootstrapper.InstallInfo.Dotnet35Runtime),
                        InstallerBootstrapper.InstallInfo.Dotnet35Installationparameters, true, true);
                }
            }
        }

        /// <summary>
        /// Runs DISM with an empty source argument and logs its result. It also sets
        /// ApplicationInstalling, which step 1 tests before reading the DISM log. It checks that
        /// log here without using the outcome, and step 1 reads the log again to decide.
        /// </summary>
        [DiagnosticInfo("InstallDotNet35ThroughDism")]
        private static void DismInstallDotNet35()
        {
            InstallerBootstrapper.InstallInfo.ApplicationInstalling = EnuApplicationInstalling.ApplicationInstallingDotnet35;
            Dism installDotnet35 = new Dism();
            bool result = installDotnet35.RunDismnetFx3(string.Empty);

            if (File.Exists(installDotnet35.DismLogFileAndPath))
            {
                installDotnet35.CheckLogFileForErrors();
            }

            else
            {
                InstallerBootstrapper.InstallInfo.Log("Dlg_pagePrerequisites.DotNet35FileNotFoundErrorMessage1",
                    "Dlg_pagePrerequisites.DotNet35FileNotFoundErrorMessage2",
                    "Dlg_pagePrerequisites.DotNet35FileNotFoundErrorMessage3" +
                    installDotnet35.DismLogFileAndPath + ".", "");
            }

            InstallerBootstrapper.InstallInfo.Log($"Install of .Net 35 with DISM returned : {result}");
        }

        /// <summary>
        /// Worker body for Windows Installer: runs the runtime from the installation root with its
        /// parameters when it is not installed locally.
        /// </summary>
        [DiagnosticInfo("ThreadWindowsInstaller")]
        private static void ThreadWindowsInstaller()
        {
            if (InstallerBootstrapper.InstallInfo.Wininstinstalledlocally == 0)
            {
                InstallerBootstrapper.InstallInfo.LaunchPreRequisites(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot,
                        InstallerBootstrapper.InstallInfo.Wininstprerequisiteid, InstallerBootstrapper.InstallInfo.Wininstruntime),
                    InstallerBootstrapper.InstallInfo.Wininstinstallationparameters, true, true);
            }
        }

        /// <summary>
        /// Worker body for the sync framework: runs msiexec from the system folder with an /i
        /// argument. For example, root X:\Inst, id Sync, executable s.msi and parameters " /qn"
        /// give ` /i "X:\Inst\Sync\s.msi" /qn`, so the parameters must bring their own leading
        /// space.
        /// </summary>
        [DiagnosticInfo("ThreadMsSyncFrameWork")]
        private static void ThreadMsSyncFrameWork()
        {
            if (!InstallerBootstrapper.InstallInfo.IsMsSyncFrameWorkInstalled)
            {
                string filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "msiexec");
                StringBuilder arguments = new StringBuilder();
                arguments.Append(" /i ");
                arguments.Append('"');
                arguments.Append(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot,
                    InstallerBootstrapper.InstallInfo.MsSyncronizationFrameworkPrerequisiteId,
                    InstallerBootstrapper.InstallInfo.MsSyncronizationFrameworkExecutable));
                arguments.Append('"');
                arguments.Append(InstallerBootstrapper.InstallInfo.MsSynchFrParameters);
                string thisArguments = arguments.ToString();
                InstallerBootstrapper.InstallInfo.LaunchInstallationProcess(filename, thisArguments, false, true);
            }
        }

        /// <summary>
        /// Starts StartThread directly. Like ButtonDummy, it can succeed only once per page, since
        /// a started thread cannot be restarted.
        /// </summary>
        [DiagnosticInfo("CmddummyClick")]
        private void cmddummy_Click(object sender, EventArgs e)
        {
            StartThread.Start();
        }

        /// <summary>
        /// Start step, run on the UI thread from the tick. When the framework is missing, it
        /// updates its line, downloads under the same rule as the other steps and starts
        /// MsSynchFrameworkThread. ThreadIndex becomes -1 either way, and the return value is
        /// always false.
        /// </summary>
        [DiagnosticInfo("InstallMicroSoftSynchronizationFrameWork")]
        internal bool InstallMsSyncFramework()
        {
            if (!InstallerBootstrapper.InstallInfo.IsMsSyncFrameWorkInstalled)
            {
                SetLatestText(PreRequisitesList, "Microsoft Sync FreameWork", MsSynchFrameworkPrerequisite.UnderInstallationText);
                if (
                    !File.Exists(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot,
                         InstallerBootstrapper.InstallInfo.MsSyncronizationFrameworkPrerequisiteId,
                         InstallerBootstrapper.InstallInfo.MsSyncronizationFrameworkExecutable)) ||
                    (InstallerBootstrapper.InstallInfo.CdDvdOrDownloadInstallation == 0))
                {
                    UpdateLatestTextCdDvdOrDownload(PendingDownloads, "SyncFramework", "",
                        InstallerBootstrapper.InstallInfo.MsSyncronizationFrameworkPrerequisiteId);
                }

                InstallerBootstrapper.InstallInfo.ApplicationInstalling = EnuApplicationInstalling.ApplicationInstallingMssyfw;
                InstallerBootstrapper.InstallInfo.Log("==============>MSSynchronizationFrameWork.Start", true);
                MsSynchFrameworkThread.Start();
            }

            ThreadIndex = -1;
            return false;
        }

        /// <summary>
        /// Rebuilds the list box from a string table through the table overload of
        /// UpdateInstallationProcessText, then repaints the whole page.
        /// </summary>
        [DiagnosticInfo("RefreshGui")]
        private void UpdateListBoxText(int index, string[,] values, string[] items)
        {
            items = UpdateInstallationProcessText(index, values, items);
            PrerequisitesListBox.Items.Clear();
            PrerequisitesListBox.Items.AddRange(items);
            Refresh();
        }

        /// <summary>
        /// Table overload with columns 0 display text, 1 "false" for a shown row, 2 kind key, and 3
        /// "skipdisplaytext" to keep the text. The first shown row not marked skip gets a new text
        /// for its kind, picked by index. The method then returns at once with all shown rows
        /// copied into items. With no such row and items[0] null, row 5 gets the product text, so
        /// the table then needs at least six rows.
        /// </summary>
        [DiagnosticInfo("UpdateInstallationProcessText")]
        private string[] UpdateInstallationProcessText(int index, string[,] values, string[] items)
        {
            for (int k = 0; k < values.GetLength(0); k++)
            {
                if (values[k, 1] == "false" && values[k, 3] != "skipdisplaytext")
                {
                    switch (values[k, 2])
                    {
                        case "SQLServerNative":
                            values[k, 0] = CheckTheIndexOfTheTextToSelect(index,
                                CultureAndLanguage.Get("Dlg_pagePrerequisites.SQLNativeClient"));
                            return UpdateInstallationProcessTextConstant(values, items);
                        case "skipdisplaytext":
                            values[k, 0] = CheckTheIndexOfTheTextToSelect(index,
                                CultureAndLanguage.Get("Dlg_pagePrerequisites.skipdisplaytext"));
                            return UpdateInstallationProcessTextConstant(values, items);
                        case "SQLServerUpgrade":
                            values[k, 0] = CheckTheIndexOfTheTextToSelect(index,
                                CultureAndLanguage.Get("Dlg_pagePrerequisites.SQLServerUpgrade") +
                                " " +
                                InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName +
                                ".");
                            return UpdateInstallationProcessTextConstant(values, items);
                        case "SQLServerInstall":
                            values[k, 0] = CheckTheIndexOfTheTextToSelect(index, InstallerBootstrapper.InstallInfo.ProductName);
                            return UpdateInstallationProcessTextConstant(values, items);
                        default:
                            values[k, 0] = CheckTheIndexOfTheTextToSelect(index, InstallerBootstrapper.InstallInfo.ProductName);
                            return UpdateInstallationProcessTextConstant(values, items);
                    }
                }
            }

            if (items[0] == null)
            {
                values[5, 0] = CheckTheIndexOfTheTextToSelect(index, InstallerBootstrapper.InstallInfo.ProductName);
                return UpdateInstallationProcessTextConstant(values, items);
            }

            return items;
        }

        /// <summary>
        /// Picks a localized template by index and replaces ProductName with item: 1
        /// before-install, 2 header, 3 after-install success, 4 uninstall header, and any other
        /// value the header. For example, index 3 with the native client text yields the success
        /// template naming the native client.
        /// </summary>
        [DiagnosticInfo("UpdateInstallationProcessTextConstant")]
        private string CheckTheIndexOfTheTextToSelect(int index, string item)
        {
            switch (index)
            {
                case 1:
                    return CultureAndLanguage.Get("Dlg_pagePrerequisites.BeforeInstallationText")
                        .Replace("ProductName", item);
                case 2:
                    return CultureAndLanguage.Get("Dlg_pagePrerequisites.HeaderText")
                        .Replace("ProductName", item);
                case 3:
                    return CultureAndLanguage.Get("Dlg_pagePrerequisites.AfterInstallationTextSuccess")
                        .Replace("ProductName", item);
                case 4:
                    return CultureAndLanguage.Get("Dlg_pagePrerequisites.HeaderTextUninstall")
                        .Replace("ProductName", item);
                default:
                    return CultureAndLanguage.Get("Dlg_pagePrerequisites.HeaderText")
                        .Replace("ProductName", item);
            }
        }

        /// <summary>
        /// Copies column 0 of every row whose column 1 is "false" into items, from index 0 and in
        /// row order. For rows marked false, true, false, items[0] gets row 0 and items[1] gets row
        /// 2. Later slots keep their old values, and items must have room for every shown row.
        /// </summary>
        [DiagnosticInfo("ListBoxContect")]
        private string[] UpdateInstallationProcessTextConstant(string[,] values, string[] items)
        {
            int itemIndex = 0;
            for (int row = 0; row < values.GetLength(0); row++)
            {
                if (values[row, 1] == "false")
                {
                    items[itemIndex] = values[row, 0];
                    itemIndex += 1;
                }
            }

            return items;
        }

        /// <summary>
        /// Runs on each tick: the bar gains 1 and wraps to 0 at 100, its default Maximum. At one
        /// tick per 50 ms, that is one lap about every 5 seconds.
        /// </summary>
        [DiagnosticInfo("UpdateProgress")]
        private void UpdateProgress()
        {
            InstallationProgressBar.Increment(1);
            if (InstallationProgressBar.Value == 100)
            {
                InstallationProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Reads the shared return state, maps it to an installer error code and decides whether
        /// the chain may go on, logging the code and the step. NotSet and Failed pass only when
        /// output is true; Reboot, Success and any other code always pass. A non-numeric state
        /// makes Convert.ToInt32 throw, which is logged, and the method returns true without
        /// changing the finish type. SQL summary information is refreshed before the decision.
        /// </summary>
        [DiagnosticInfo("CheckPrerequisiteInstallationSuccess")]
        private bool CheckPrerequisiteInstallationSuccess(EnuApplicationInstalling applicationInstalling, bool output)
        {
            bool returnvaluefunction = true;

            try
            {
                WindowsInstallerHelper winInst = new WindowsInstallerHelper();
                string windowsInstallerReturnCode = InstallerBootstrapper.InstallInfo.LogReturnInstallationState();

                EnuWindowsInstallerErrorCode errorCode = winInst.MapWindowsInstallerErrorCode(Convert.ToInt32(windowsInstallerReturnCode));
                UpdateSQLServerInformationProperties();

                switch (errorCode)
                {
                    case EnuWindowsInstallerErrorCode.ErrorCodeNotSet:
                        returnvaluefunction = CheckPrerequisiteInstallationSuccessOutPut(output, false);
                        break;
                    case EnuWindowsInstallerErrorCode.ErrorCodeFailed:
                        returnvaluefunction = CheckPrerequisiteInstallationSuccessOutPut(output, false);
                        break;
                    case EnuWindowsInstallerErrorCode.ErrorCodeReboot:
                        returnvaluefunction = CheckPrerequisiteInstallationSuccessOutPut(output, true);
                        break;
                    case EnuWindowsInstallerErrorCode.ErrorCodeSuccess:
                        returnvaluefunction = CheckPrerequisiteInstallationSuccessOutPut(output, true);
                        break;
                    default:
                        returnvaluefunction = CheckPrerequisiteInstallationSuccessOutPut(output, true);
                        break;
                }

                InstallerBootstrapper.InstallInfo.Log(
                    "WindowsInstallerReturnCode "
                    + windowsInstallerReturnCode
                    + " "
                    + output
                    + " ConvertToWindowsInstallerErrorCode "
                    + errorCode.ToString()
                    + " while doing "
                    + applicationInstalling.ToString()
                );

                //-1 Will show failed dialog
                InstallerBootstrapper.InstallInfo.Log("Failed state is set to :" + InstallerBootstrapper.InstallInfo.ShowFinishDialogType);
            }
            catch (Exception exc)
            {
                InstallerBootstrapper.InstallInfo.Log("Exception:ConvertToWindowsInstallerErrorCode", exc);
            }

            return returnvaluefunction;
        }

        /// <summary>
        /// Same as the overload above, but the step is named by a string in the log.
        /// </summary>
        [DiagnosticInfo("CheckPrerequisiteInstallationSuccess")]
        private bool CheckPrerequisiteInstallationSuccess(string applicationInstalling, bool output)
        {
            bool returnvaluefunction = true;

            try
            {
                WindowsInstallerHelper winInst = new WindowsInstallerHelper();
                string windowsInstallerReturnCode = InstallerBootstrapper.InstallInfo.LogReturnInstallationState();

                EnuWindowsInstallerErrorCode errorCode = winInst.MapWindowsInstallerErrorCode(Convert.ToInt32(windowsInstallerReturnCode));
                UpdateSQLServerInformationProperties();

                switch (errorCode)
                {
                    case EnuWindowsInstallerErrorCode.ErrorCodeNotSet:
                        returnvaluefunction = CheckPrerequisiteInstallationSuccessOutPut(output, false);
                        break;
                    case EnuWindowsInstallerErrorCode.ErrorCodeFailed:
                        returnvaluefunction = CheckPrerequisiteInstallationSuccessOutPut(output, false);
                        break;
                    case EnuWindowsInstallerErrorCode.ErrorCodeReboot:
                        returnvaluefunction = CheckPrerequisiteInstallationSuccessOutPut(output, true);
                        break;
                    case EnuWindowsInstallerErrorCode.ErrorCodeSuccess:
                        returnvaluefunction = CheckPrerequisiteInstallationSuccessOutPut(output, true);
                        break;
                    default:
                        returnvaluefunction = CheckPrerequisiteInstallationSuccessOutPut(output, true);
                        break;
                }

                InstallerBootstrapper.InstallInfo.Log(
                    "WindowsInstallerReturnCode "
                    + windowsInstallerReturnCode
                    + " "
                    + output
                    + " ConvertToWindowsInstallerErrorCode "
                    + errorCode.ToString()
                    + " while doing "
                    + applicationInstalling
                );

                //-1 Will show failed dialog
                InstallerBootstrapper.InstallInfo.Log("Failed state is set to :" + InstallerBootstrapper.InstallInfo.ShowFinishDialogType);
            }
            catch (Exception exc)
            {
                InstallerBootstrapper.InstallInfo.Log("Exception:ConvertToWindowsInstallerErrorCode", exc);
            }

            return returnvaluefunction;
        }

        /// <summary>
        /// Stricter check used around the product step: success only when the return state is
        /// exactly "OK", which sets finish type 1. Anything else refreshes SQL information, sets
        /// -1, stops the timer and raises Next, so the failed page follows.
        /// </summary>
        [DiagnosticInfo("CheckPrerequisiteInstallationSuccess")]
        private bool CheckForSQLInstallationSuccess()
        {
            bool output;

            if (InstallerBootstrapper.InstallInfo.LogReturnInstallationState() != "OK")
            {
                UpdateSQLServerInformationProperties();
                InstallerBootstrapper.InstallInfo.ShowFinishDialogType = -1;
                UpdateTimer.Stop();
                PagePrerequisitesButtonClickEvent(enuButtonType.ButtonNext, out DialogOutput);
                ButtonToBeClicked = enuButtonType.ButtonNext;
                output = false;

                InstallerBootstrapper.InstallInfo.Log("WindowsInstallerReturnCode " + InstallerBootstrapper.InstallInfo.LogReturnInstallationState());
                InstallerBootstrapper.InstallInfo.Log("Failed state is set to :" + InstallerBootstrapper.InstallInfo.ShowFinishDialogType);
            }
            else
            {
                InstallerBootstrapper.InstallInfo.ShowFinishDialogType = 1;
                output = true;
            }

            return output;
        }

        /// <summary>
        /// Turns a check into an outcome. If output or setpositiveshowfinishdialogtype is true, the
        /// finish type becomes 1 and the result is true. If both are false, the finish type becomes
        /// -1, the timer stops, Next is raised and the result is false, so the caller must return.
        /// It is also called directly with false, false to fail the page without a code.
        /// </summary>
        [DiagnosticInfo("CheckPrerequisiteInstallationSuccessOutPut")]
        private bool CheckPrerequisiteInstallationSuccessOutPut(bool output, bool setpositiveshowfinishdialogtype)
        {
            bool returnvaluefunction;
            if (output)
            {
                InstallerBootstrapper.InstallInfo.ShowFinishDialogType = 1;
                returnvaluefunction = true;
            }
            else if (setpositiveshowfinishdialogtype)
            {
                InstallerBootstrapper.InstallInfo.ShowFinishDialogType = 1;
                returnvaluefunction = true;
            }
            else
            {
                InstallerBootstrapper.InstallInfo.ShowFinishDialogType = -1;
                UpdateTimer.Stop();
                PagePrerequisitesButtonClickEvent(enuButtonType.ButtonNext, out DialogOutput);
                ButtonToBeClicked = enuButtonType.ButtonNext;
                returnvaluefunction = false;
            }

            return returnvaluefunction;
        }

        /// <summary>
        /// Only during SQL install or upgrade: reads the SQL setup summary log into the selected
        /// instance information. The summary file is in the log folder under ProgramFiles on
        /// 32-bit and under ProgramFiles(x86) otherwise.
        /// </summary>
        [DiagnosticInfo("ReadSQLServerSummaryTxtUpdateSQLServerInformationProperties")]
        private bool UpdateSQLServerInformationProperties()
        {
            bool returnvaluefunction = false;
            if (
                (InstallerBootstrapper.InstallInfo.ApplicationInstalling == EnuApplicationInstalling.ApplicationInstallingSqlinstall) ||
                (InstallerBootstrapper.InstallInfo.ApplicationInstalling == EnuApplicationInstalling.ApplicationInstallingSqlupgrade))
            {
                SqlServerInstanceDetector sqlServerDetector = new SqlServerInstanceDetector();
                string SQLLogFile64Or32bit;

                // OsBit 32 reads ProgramFiles; any other value, such as 64, reads
                // ProgramFiles(x86).
                if (InstallerBootstrapper.InstallInfo.OsBit == 32)
                {
                    SQLLogFile64Or32bit = Path.Combine(Environment.GetEnvironmentVariable(@"ProgramFiles"),
                        @"Microsoft SQL Server\100\Setup Bootstrap\Log\Summary.txt");
                }
                else
                {
                    SQLLogFile64Or32bit = Path.Combine(Environment.GetEnvironmentVariable(@"ProgramFiles(x86)"),
                        @"Microsoft SQL Server\100\Setup Bootstrap\Log\Summary.txt");
                }

                // Loads the instance information first when none is selected, so the summary
                // reader receives an object to fill.
                if (InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected == null)
                {
                    InstallerBootstrapper.InstallInfo.GetSQLInstanceInformation(InstallerBootstrapper.InstallInfo.SQLInstance);
                }

                // The selected instance is replaced by the value the detector returns. Returns
                // true only when SQL install or upgrade was the current install.
                InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected =
                    sqlServerDetector.GetInstalledSqlServerSummaryInfo(InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected, SQLLogFile64Or32bit);
                returnvaluefunction = true;
            }

            return returnvaluefunction;
        }

        /// <summary>
        /// Shows the product's under-installation text on its list line, matched by empty name, and
        /// in the progress label. Uninstall uses the uninstall variant.
        /// </summary>
        [DiagnosticInfo("SetLblPrerequisitesProressText")]
        private void SetMBSInstallationText()
        {
            string underInstallationText = "";
            if (InstallerBootstrapper.InstallInfo.InstallType == EnuInstallType.InstallTypeUninstall)
            {
                SetLatestText(PreRequisitesList, "", MbsPrerequisite.UnderInstallationTextUninstall);
                underInstallationText = MbsPrerequisite.UnderInstallationTextUninstall;
            }
            else
            {
                SetLatestText(PreRequisitesList, "", MbsPrerequisite.UnderInstallationText);
                underInstallationText = PrerequisitesProgressLabel.Text = MbsPrerequisite.UnderInstallationText;
            }

            PrerequisitesProgressLabel.Text = underInstallationText;
            PrerequisitesProgressLabel.Refresh();
        }

        /// <summary>
        /// Downloads every pending item whose InstallType equals typeWantedList, skipping files
        /// whose hash already matches. Returns 1 when done and -1 on any exception. The timer is
        /// held for the whole run and restarted when it ends, after a failure too, so the install
        /// chain pauses until then.
        /// </summary>
        [DiagnosticInfo("Download")]
        private int UpdateLatestTextCdDvdOrDownload(OnlineUpdateList oOList, string typeWantedList,
            string updateTextStringName, string subFolderInBaseDir)
        {
            //Default
            int output = 0;
            //-1 download failed
            //1 was done

            StringBuilder message = new StringBuilder();

            try
            {
                // The first pass counts matching items, so MainProgressBar can show "n of m".
                int itemCount = 0;
                int completedcount = 0;
                foreach (OnlineUpdateItem item in oOList)
                {
                    if (item.InstallType == typeWantedList)
                    {
                        itemCount++;
                    }
                }

                UpdateTimer.Stop();
                MainProgressBar.Visible = true;
                MainProgressBar.Maximum = itemCount;
                ProgressCountLabel.Visible = true;
                PercentLabel.Visible = true;
                // The install bar shrinks from 452 to 427, moving its right edge from 475 to 450
                // and clearing PercentLabel at 454. Width 452 is restored at the end.
                InstallationProgressBar.Width = 427;

                foreach (OnlineUpdateItem oItem in oOList)
                {
                    if (oItem.InstallType == typeWantedList)
                    {
                        completedcount++;
                        UpdateMainProgress(completedcount, itemCount);
                        string downloadPath;
                        // With a subfolder the file goes to DownloadPath\subfolder\FileName,
                        // otherwise to DownloadPath\FileName; for example, subfolder WinInst and
                        // file a.exe give DownloadPath\WinInst\a.exe.
                        if (subFolderInBaseDir != "")
                        {
                            downloadPath = Path.Combine(Path.Combine(oItem.DownloadPath, subFolderInBaseDir),
                                oItem.FileName);
                        }
                        else
                        {
                            downloadPath = Path.Combine(oItem.DownloadPath, oItem.FileName);
                        }

                        if (!Directory.Exists(Path.GetDirectoryName(downloadPath)))
                        {
                            message.Clear();
                            message.Append("Creating path ");
                            message.Append(Path.GetDirectoryName(downloadPath));
                            InstallerBootstrapper.InstallInfo.Log(message);
                            Directory.CreateDirectory(Path.GetDirectoryName(downloadPath));
                        }

                        // The handler is added before each matching item's download, so
                        // oItem_ProgressEvent can drive the bar and the percent label.
                        oItem.ProgressEvent += oItem_ProgressEvent;
                        ProgressCountLabel.Text = completedcount + " of " + MainProgressBar.Maximum;

                        // Only files whose local copy fails the hash comparison are downloaded.
                        if (!InstallerBootstrapper.InstallInfo.DownloadCompareHashInformation(downloadPath, oItem))
                        {
                            PrerequisitesProgressLabel.Text = CultureAndLanguage.Get(updateTextStringName)
                                .Replace("ProductName", oItem.Descripton);
                            message.Clear();
                            message.Append("downladtime".PadRight(30));
                            message.Append(": ");
                            message.Append(typeWantedList);
                            message.Append(" ");
                            message.Append("into folder ");
                            message.Append(oItem.FileName);
                            message.Append(".");
                            message.Append(Environment.NewLine);
                            message.Append("Local path");
                            message.Append(": ");
                            message.Append(" ");
                            message.Append(downloadPath);
                            InstallerBootstrapper.InstallInfo.Log(message);
                            DateTime dt = DateTime.Now;
                            // The URL is BaseDownlodaPath and the item URL joined as plain
                            // strings. Path.Combine with an empty subfolder returns DownloadPath
                            // unchanged, so the target folder matches downloadPath's folder in
                            // both cases.
                            oItem.Download(oOList.BaseDownlodaPath + oItem.URL,
                                Path.Combine(oItem.DownloadPath, subFolderInBaseDir), oItem.FileName);
                            // Elapsed time in whole seconds, truncated by the cast; for example,
                            // 12.9 s is logged as 12.
                            int dlDiff = (int)(DateTime.Now - dt).TotalSeconds;

                            message.Clear();
                            message.Append("downladtime seconds".PadRight(30));
                            message.Append(": ");
                            message.Append(" ");
                            message.Append("Seconds - ");
                            message.Append(dlDiff);
                            message.Append(" while downloading file ");
                            message.Append(typeWantedList);

                            InstallerBootstrapper.InstallInfo.Log(message);
                        }
                    }
                }

                MainProgressBar.Visible = false;
                ProgressCountLabel.Visible = false;
                PercentLabel.Visible = false;
                InstallationProgressBar.Width = 452;
                InstallationProgressBar.Refresh();
                UpdateTimer.Start();

                message.Clear();

                // Logs whether the installation executable exists, followed directly by its path,
                // to the install-state logs and the main log.
                message.Append(
                    File.Exists(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot,
                        InstallerBootstrapper.InstallInfo.InstallationExecutable)).ToString());
                message.Append(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot,
                    InstallerBootstrapper.InstallInfo.InstallationExecutable));
                InstallerBootstrapper.InstallInfo.Log(EnuLogType.ReportTypeText,
                    EnuLogFile.LogFileInstallStateDevelop,
                    EnuLogFile.LogFileInstallState2, message.ToString());
                InstallerBootstrapper.InstallInfo.Log(message);

                //Done downloading successfully
                output = 1;
            }
            catch (Exception exc)
            {
                // On any exception the timer is restarted and -1 is returned. The calling step
                // still starts its thread afterwards, since callers do not read the result.
                InstallerBootstrapper.InstallInfo.Log(exc);
                UpdateTimer.Start();
                output = -1;
            }

            PercentLabel.Refresh();
            Refresh();
            return output;
        }

        /// <summary>
        /// Download progress: the bar takes the value truncated to int, so 42.7 becomes 42, while
        /// the label shows it as given, "42.7 %". The value must stay within the bar's range of 0
        /// to 100, or setting ProgressBar.Value throws.
        /// </summary>
        [DiagnosticInfo("oItem_ProgressEvent")]
        private void oItem_ProgressEvent(decimal intProgressCompleted)
        {
            InstallationProgressBar.Value = (int)intProgressCompleted;
            PercentLabel.Text = 
 $"{intProgressCompleted} %";

            if (intProgressCompleted == 100)
            {
                PercentLabel.Refresh();
            }

            InstallationProgressBar.Refresh();
        }

        /// <summary>
        /// percent is the count of items reached, not a percentage: the third of five sets Value 3
        /// against Maximum 5.
        /// </summary>
        [DiagnosticInfo("updateMainProgress")]
        private void UpdateMainProgress(int percent, int max)
        {
            MainProgressBar.Value = percent;
            MainProgressBar.Refresh();
        }

        /// <summary>
        /// Chooses the next wizard page from ShowFinishDialogType: any negative value, such as -1
        /// or -2, gives the failed page, and 0 or more gives the success page.
        /// </summary>
        [DiagnosticInfo("pagePrerequisites_RunPageFinishEvent")]
        private void pagePrerequisites_RunPageFinishEvent(out string result)
        {
            int InstallResult = InstallerBootstrapper.InstallInfo.ShowFinishDialogType;
            result = InstallResult < 0 ? "pageFinished_Failed" : "pageFinished_Success";
        }


        /// <summary>
        /// Wired to the percent label's Click; it does nothing.
        /// </summary>
        [DiagnosticInfo("lblPercent_Click")]
        private static void lblPercent_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to the install bar's Click; it does nothing.
        /// </summary>
        [DiagnosticInfo("prbInstallationProgress_Click")]
        private static void prbInstallationProgress_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the container, and with it UpdateTimer, before the base class is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The timer starts enabled at 50 ms, and Load stops it before building
        /// the list. Load, RunPageFinishEvent and ButtonClickEvent are wired to this page's
        /// handlers here.
        /// </summary>
        [DiagnosticInfo("InitializeComponent")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pagePrerequisites));
            this.PrerequisitesHeaderLabel = new System.Windows.Forms.Label();
            this.PrerequisitesListBox = new System.Windows.Forms.ListBox();
            this.PrerequisitesProgressLabel = new System.Windows.Forms.Label();
            this.InstallationProgressBar = new System.Windows.Forms.ProgressBar();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.MainProgressBar = new System.Windows.Forms.ProgressBar();
            this.PercentLabel = new System.Windows.Forms.Label();
            this.ProgressCountLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Text = "Install Plugin";
            // 
            // lblHeaderDescription
            // 
            this.lblHeaderDescription.Text = "Demonstrates installation process";
            // 
            // PrerequisitesHeaderLabel
            // 
            this.PrerequisitesHeaderLabel.Location = new System.Drawing.Point(23, 75);
            this.PrerequisitesHeaderLabel.Name = "lblPrerequisistesHeader";
            this.PrerequisitesHeaderLabel.Size = new System.Drawing.Size(452, 57);
            this.PrerequisitesHeaderLabel.TabIndex = 3;
            this.PrerequisitesHeaderLabel.Text = resources.GetString("lblPrerequisistesHeader.Text");
            // 
            // PrerequisitesListBox
            // 
            this.PrerequisitesListBox.FormattingEnabled = true;
            this.PrerequisitesListBox.Location = new System.Drawing.Point(23, 148);
            this.PrerequisitesListBox.Name = "lstPrerequisites";
            this.PrerequisitesListBox.Size = new System.Drawing.Size(452, 95);
            this.PrerequisitesListBox.TabIndex = 4;
            // 
            // PrerequisitesProgressLabel
            // 
            this.PrerequisitesProgressLabel.Location = new System.Drawing.Point(23, 250);
            this.PrerequisitesProgressLabel.Name = "lblPrerequisitesProgress";
            this.PrerequisitesProgressLabel.Size = new System.Drawing.Size(400, 15);
            this.PrerequisitesProgressLabel.TabIndex = 5;
            this.PrerequisitesProgressLabel.Text = "Beginning Preqrequisites Installation ...";
            // 
            // InstallationProgressBar
            // 
            this.InstallationProgressBar.Location = new System.Drawing.Point(23, 267);
            this.InstallationProgressBar.Name = "prbInstallationProgress";
            this.InstallationProgressBar.Size = new System.Drawing.Size(452, 19);
            this.InstallationProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.InstallationProgressBar.TabIndex = 6;
            this.InstallationProgressBar.Click += new System.EventHandler(prbInstallationProgress_Click);
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Interval = 50;
            this.UpdateTimer.Tick += new System.EventHandler(this.timUpdate_Tick);
            // 
            // MainProgressBar
            // 
            this.MainProgressBar.Location = new System.Drawing.Point(23, 290);
            this.MainProgressBar.Name = "progressMain";
            this.MainProgressBar.Size = new System.Drawing.Size(427, 19);
            this.MainProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.MainProgressBar.TabIndex = 9;
            this.MainProgressBar.Visible = false;
            // 
            // PercentLabel
            // 
            this.PercentLabel.Location = new System.Drawing.Point(454, 269);
            this.PercentLabel.Name = "lblPercent";
            this.PercentLabel.Size = new System.Drawing.Size(41, 15);
            this.PercentLabel.TabIndex = 10;
            this.PercentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PercentLabel.Visible = false;
            this.PercentLabel.Click += new System.EventHandler(lblPercent_Click);
            // 
            // ProgressCountLabel
            // 
            this.ProgressCountLabel.Location = new System.Drawing.Point(454, 290);
            this.ProgressCountLabel.Name = "lblXOfNr";
            this.ProgressCountLabel.Size = new System.Drawing.Size(41, 15);
            this.ProgressCountLabel.TabIndex = 11;
            this.ProgressCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ProgressCountLabel.Visible = false;
            // 
            // pagePrerequisites
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.ProgressCountLabel);
            this.Controls.Add(this.PercentLabel);
            this.Controls.Add(this.MainProgressBar);
            this.Controls.Add(this.PrerequisitesProgressLabel);
            this.Controls.Add(this.PrerequisitesListBox);
            this.Controls.Add(this.PrerequisitesHeaderLabel);
            this.Controls.Add(this.InstallationProgressBar);
            this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_pagePrerequisites;
            this.Name = "pagePrerequisites";
            this.Load += new System.EventHandler(this.pagePrerequisites_Load);
            this.RunPageFinishEvent += new RunPageFinishDelegate(this.pagePrerequisites_RunPageFinishEvent);
            this.ButtonClickEvent += new ButtonClickDelegate(this.PagePrerequisitesButtonClickEvent);
            this.Controls.SetChildIndex(this.InstallationProgressBar, 0);
            this.Controls.SetChildIndex(this.PrerequisitesHeaderLabel, 0);
            this.Controls.SetChildIndex(this.PrerequisitesListBox, 0);
            this.Controls.SetChildIndex(this.PrerequisitesProgressLabel, 0);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            this.Controls.SetChildIndex(this.MainProgressBar, 0);
            this.Controls.SetChildIndex(this.PercentLabel, 0);
            this.Controls.SetChildIndex(this.ProgressCountLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
