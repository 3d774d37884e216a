/*
 * Holds the state of an installer wizard in one object: install folders, MSI command arguments,
 * prerequisite ids, runtimes and parameters (Windows Installer, .NET 3.5 and 4.0, SQL Native
 * Client, SQL Server, Sync Framework), detected versions and the navigation choices made on the
 * pages. Both constructors fill every field with a default, mostly strings from
 * StringDecryptor.GetString with fixed indexes, empty strings, -1 for undetermined integer states,
 * or empty lists. Most property setters store the value and then write a property-set entry
 * through LogInstallation, so a set changes both the state and the progress log. The Log overloads
 * forward to a SupportObjects.Logging instance and return its success flag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ServiceProcess;
using System.Collections;
using System.IO;
using System.DirectoryServices;
using System.Management;
using System.Data;
using System.Data.Sql;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace IxriLin
{
    public partial class InstallInformation
    {
        public string IniFilePath;
        /// <summary>
        /// Starts at -1 in both constructors; no other value is assigned in this class.
        /// </summary>
        internal int WindowsInstallerOsSufficientVersion;
        internal string WindowsInstallerFileCheckMdacPresence;
        internal string WindowsInstallerExecutable;
        internal PreRequisites.WindowsInstallerInformation WindowsInstallerDetails;
        internal string WindowsInstallerRuntime;
        internal string WindowsInstallerPrerequisiteId;
        internal Version WindowsInstallerFileVersion;
        internal string WindowsInstallerParameters;
        internal string WicPrerequisiteId;
        internal string MsSyncFrameworkParameters;
        internal string MsSyncFrameworkPrerequisiteId;
        /// <summary>
        /// Readonly, so it is fixed once a constructor has combined the Program Files folder with
        /// StringDecryptor.GetString(513).
        /// </summary>
        internal readonly string ApplicationGeneralPath;
        internal bool IsMsSyncFrameworkInstalled;
        internal PreRequisites.InternetExplorerInformation InternetExplorerDetails;
        internal PreRequisites.SQLInstanceInformation SelectedSqlInstance;
        internal string MsSyncFrameworkExecutable;
        internal PreRequisites.MDACInformation MdacDetails;
        /// <summary>
        /// Both constructors start it at -1, an integer state rather than a bool, so code reading
        /// it must handle a value other than 0 or 1.
        /// </summary>
        internal int WindowsInstallerInstalledLocally;
        internal string SqlNativeClientRuntime;
        internal string SqlNativeClientParameters;
        internal string DotNet35PrerequisiteId;
        internal int DotNet35InstalledLocally;
        internal string SqlServerUpgradeParameters2;
        internal bool SqlServerInstanceUpgradeUser2;
        internal string SqlNativeClientPrerequisiteId;
        /// <summary>
        /// Starts at -1 in both constructors and is not changed here.
        /// </summary>
        internal int SqlNativeClientStatus;
        internal string DotNet35Runtime;
        internal string DotNet40PrerequisiteId;
        /// <summary>
        /// Starts as an empty list in both constructors, so callers can add to it without a null
        /// check.
        /// </summary>
        internal List<PreRequisites.DotNetFrameWorkInformation> InstalledDotNetFrameworks;
        internal Version DotNet4RtmVersion2;
        internal string DotNet40Runtime;
        internal Version DotNet35FileVersion;
        internal string DotNet35Parameters;
        /// <summary>
        /// Starts at -1 in both constructors, like the other integer state fields of the
        /// prerequisite checks.
        /// </summary>
        internal int DotNet35OsSufficientVersion;
        internal string DotNet35FileCheckPresence;
        internal bool LicenseAccepted;
        internal string SqlServerLocalInstalledType2;
        internal Version SqlServerLocalInstalledVersion2;
        internal Enumerators.EnuHkeyHive RegistryHive;
        internal Enumerators.EnuShowProgramAndDatabaseInformation ProgramAndDatabaseInfoDisplay;
        internal int UpdateOsWithWindowsUpdate2;
        internal int FinishDialogType;
        internal Enumerators.EnuInstallType InstallType2;
        internal int OsSufficientVersion2;
        internal bool ShowPrerequisitesDialog;
        internal bool StandardOrCustomLocation;
        internal bool InstallCustomProcess2;
        internal bool ExistingNetworkSqlServerFound;
        internal bool UseNetworkServerOrInstallNew2;
        internal int LocalServerClientSet2;
        internal string PartnerName2;
        internal int ShowAdvancedSettings2;
        internal string PageSetupInitializationText2;
        internal bool ShowPageFilesOrComponentsInUse2;
        internal Enumerators.EnuClientNavigation ClientNavigation2;
        internal Enumerators.EnuLocalServerOrClient LocalServerOrClient;
        internal Enumerators.EnuApplicationInstalling ApplicationInstalling2;
        internal Enumerators.EnuServerNavigation ServerNavigation2;
        /// <summary>
        /// An empty list after construction; entries are PreRequisites.SQLInstanceInformation, the
        /// same type as SelectedSqlInstance.
        /// </summary>
        internal List<PreRequisites.SQLInstanceInformation> InstalledSqlServers;
        internal int ServicePackLevel;
        internal string WindowsName2;
        internal string MbsLanguageCode;
        internal int ServicePackLevelRequired2;
        /// <summary>
        /// Readonly and exposed only through the get-only ProductVersionCompareToMajor, so it keeps
        /// the version parsed in the constructor for the life of the object.
        /// </summary>
        internal readonly Version ProductVersionMajorComparand;
        internal string MsiPackageCode;
        internal string MbsLogInstallationData;
        internal Version InstalledMsiVersion;
        internal string ProductVersionText;
        internal bool SqlServersLocalFound;
        /// <summary>
        /// A non-generic ArrayList, so its items come back as object and must be cast by the
        /// reader.
        /// </summary>
        internal ArrayList AvailableSqlServers;
        internal int OsBitness;
        internal bool SqlServersNetworkFound2;
        /// <summary>
        /// Starts at -1 in both constructors.
        /// </summary>
        internal int CdDvdOrDownloadInstallation2;
        internal string InstallationRootPath;
        internal string MbsLanguageTextValue;
        internal string BootstrapperSourceDir;
        internal int ShowInvisibleControls2;
        /// <summary>
        /// Registry path of the globally open ports list under the domain profile of the firewall
        /// policy; it holds no hive, which is chosen separately (see RegistryHive).
        /// </summary>
        internal const string FirewallGloballyOpenPortsKey = "SYSTEM\\CurrentControlSet\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\DomainProfile\\GloballyOpenPorts\\List";
        /// <summary>
        /// Registry path of the authorized applications list under the same domain firewall profile
        /// as the open ports key.
        /// </summary>
        internal const string FirewallDomainAuthorizedAppsKey = "SYSTEM\\CurrentControlSet\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\DomainProfile\\AuthorizedApplications\\List";
        /// <summary>
        /// Starts with a backslash, so it is appended to a base folder rather than passed to
        /// Path.Combine.
        /// </summary>
        internal const string SqlServerExecutablePath = "\\MSSQL.1\\MSSQL\\Binn\\sqlservr.exe";
        /// <summary>
        /// Also starts with a backslash and is appended to a base folder.
        /// </summary>
        internal const string SqlBrowserExecutablePath = "\\90\\Shared\\sqlbrowser.exe";
        internal const string SqlNativeClientX64MsiName = "sqlncli_x64.msi";
        internal const string SqlServerProductName = "SQL Server 2008 R2";
        internal const string WizardExecutableName = "Setup.exe";
        /// <summary>
        /// SQL Server setup switches for a quiet upgrade of the instance named GALRALIA with the
        /// license terms accepted and the console hidden.
        /// </summary>
        internal const string SqlServerUpgradeBaseParameters = "/Q /ACTION=Upgrade /IACCEPTSQLSERVERLICENSETERMS=True /INSTANCENAME=GALRALIA /HIDECONSOLE";
        internal const string InstallationResultLogFileName = "installstate.log";
        /// <summary>
        /// The settings ini of an installed product in its install folder: the section and key of
        /// the install type and the install type values, compared upper-case. The terminal server
        /// section says whether a terminal server role replaces the install type.
        /// </summary>
        public const string SETTINGSINI = "MBS.ini";
        public const string APPLICATION = "Application";
        public const string INSTALLTYPE = "InstallType";
        public const string CLIENT = "CLIENT";
        public const string BSERVER = "BSERVER";
        public const string MSERVER = "MSERVER";
        public const string TERMINALSERVER = "TerminalServer";
        public const string TSENABLED = "Enabled";
        public const string TSROLE = "Role";
        public const string TRUE = "True";
        /// <summary>
        /// Appended to the Program Files folder as it is, so it starts with a backslash.
        /// </summary>
        public const string INSTALLSUBFOLDER = "\\Galralia";
        /// <summary>
        /// The ini in the install folder that names the file where the client application looks
        /// for its data folder, and the client installation file the wizard writes.
        /// </summary>
        public const string IxriLinSettingsFileName = "IxriLinSettings.ini";
        public const string GalraliaAppInformationActualAppDir = "AppInformation";
        public const string GalraliaAppInformationActualPath = "ActualPath";
        public const string GalraliaAppInformationWhereToLookForAppData = "WhereToLookForAppData";
        public const string GalraliaAppInformationLocationsAppDir = "LocationsAppDir";
        /// <summary>
        /// Because this is a const, Strings.MiniInstallInstallconfigIni must itself be a
        /// compile-time constant.
        /// </summary>
        public const string GalraliaAppInformationFilename = Strings.MiniInstallInstallconfigIni;
        internal string MbsRemoveArguments;
        internal string MbsInstallArguments;
        internal string MbsMinorUpgradeAddLocalArguments;
        internal string MbsMinorUpgradeArguments;
        internal string InstallationExecutablePath;
        internal string ClientInstallDirectory;
        internal string InstallDirectory;
        internal string ProductDisplayName;
        internal string BaseInstallDirectory;
        internal int OfflineUserCount;
        internal string SqlInstanceName;
        internal string SqlServerHostName;
        internal string SqlServerAndInstanceName2;
        internal string StandardSqlInstanceName;
        internal PreRequisites.MBSInformation MbsToBeInstalledVersion;
        internal string StartUpMmCodeShallWe;
        internal string StartUpMsiPath;
        internal PreRequisites.MBSInformation MbsPreviouslyInstalledVersion;
        internal string StartUpMmCodeToSet;
        internal string SqlServerRuntime;
        internal string SqlSvcPasswordDomainUser;
        internal Enumerators.EnuSqlServerInstanceOptions SqlServerInstanceOptions;
        internal string LocalServerName2;
        internal string SqlSvcAccountDomainUser;
        internal Version SqlMinimumVersionNonExpress;
        internal Version SqlMinimumVersion2;
        internal string SqlServerInstallParameters;
        internal string SqlServerPrerequisiteId2;
        internal string PrerequisiteThreadId;
        internal int MsiExecReturnCode2;
        internal string DownloadVersion2;
        internal string PrerequisiteLogFile;
        internal string ClientInstallationDirectory;
        internal int RunInstallationFromBatFile2;
        internal string IllegalServerInstanceNames2;
        internal int ModalPageAbort2;
        internal int ModalPageToLaunch2;
        internal string StartUpOverrideOs;
        internal string StartUpPartner;
        internal string StartUpProductVersion;
        internal string StartUpShowInvisibleControls;
        internal string StartUpLanguage;
        internal string DatabaseFilesLocation2;
        internal string BaseDownloadUri2;
        internal int SqlServerInstanceBitness;
        internal string ServiceName2;

        /// <summary>
        /// Fills every field with its default and creates the logger; setters that log rely on
        /// LogInstallation, which this constructor assigns.
        /// </summary>
        public InstallInformation()
        {
            // On 64-bit Windows a 32-bit process gets the x86 Program Files folder from
            // GetFolderPath, so these three directory fields follow the process bitness.
            InstallDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            ClientInstallDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            BaseInstallDirectory = StringDecryptor.GetString(81);
            ProductDisplayName = StringDecryptor.GetString(484);
            InstallationExecutablePath = StringDecryptor.GetString(1116);
            MbsInstallArguments = StringDecryptor.GetString(1117);
            MbsRemoveArguments = StringDecryptor.GetString(1118);
            MbsMinorUpgradeArguments = StringDecryptor.GetString(1119);
            MbsMinorUpgradeAddLocalArguments = StringDecryptor.GetString(1120);
            // Builds the log argument from StringDecryptor.GetString(1121), the temp folder, the
            // year, month and day of today joined by GetString(52), then GetString(1122); month
            // and day are integers, so month 3 appears as 3, not 03.
            MbsLogInstallationData = string.Concat(StringDecryptor.GetString(1121), Path.GetTempPath(), DateTime.Today.Date.Year, StringDecryptor.GetString(52), DateTime.Today.Date.Month, StringDecryptor.GetString(52), DateTime.Today.Date.Day, StringDecryptor.GetString(1122));
            MsiPackageCode = string.Empty;
            ProductVersionText = string.Empty;
            // Both this field and the readonly comparand parse the same string, giving two
            // separate Version objects of equal value; a malformed string would make new Version
            // throw here.
            InstalledMsiVersion = new Version(StringDecryptor.GetString(1123));
            ProductVersionMajorComparand = new Version(StringDecryptor.GetString(1123));
            WindowsName2 = string.Empty;
            MbsLanguageCode = StringDecryptor.GetString(40);
            MbsLanguageTextValue = StringDecryptor.GetString(1052);
            InstallationRootPath = string.Empty;
            BootstrapperSourceDir = string.Empty;
            CdDvdOrDownloadInstallation2 = -1;
            AvailableSqlServers = new ArrayList();
            ClientInstallationDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            PrerequisiteThreadId = string.Empty;
            PrerequisiteLogFile = string.Empty;
            DownloadVersion2 = StringDecryptor.GetString(586);
            BaseDownloadUri2 = string.Empty;
            DatabaseFilesLocation2 = string.Empty;
            ServiceName2 = string.Empty;
            StartUpPartner = string.Empty;
            StartUpOverrideOs = string.Empty;
            StartUpProductVersion = string.Empty;
            StartUpShowInvisibleControls = string.Empty;
            StartUpLanguage = string.Empty;
            StartUpMsiPath = string.Empty;
            StartUpMmCodeShallWe = StringDecryptor.GetString(586);
            StartUpMmCodeToSet = StringDecryptor.GetString(586);
            // The machine name followed by StringDecryptor.GetString(79).
            SqlServerHostName = string.Concat(Environment.MachineName, StringDecryptor.GetString(79));
            SqlInstanceName = StringDecryptor.GetString(669);
            StandardSqlInstanceName = StringDecryptor.GetString(669);
            // The machine name followed by StringDecryptor.GetString(274), a different suffix than
            // the host name above.
            SqlServerAndInstanceName2 = string.Concat(Environment.MachineName, StringDecryptor.GetString(274));
            // Two statements share this line: the general SQL minimum version and the minimum for
            // non-Express editions, each parsed from its own string.
            SqlMinimumVersion2 = new Version(StringDecryptor.GetString(1124));            SqlMinimumVersionNonExpress = new Version(StringDecryptor.GetString(1125));
            SqlServerPrerequisiteId2 = StringDecryptor.GetString(1126);
            // The middle part is wrapped in double quotes, so a value with spaces stays one
            // argument when the whole string is passed on a command line.
            SqlServerInstallParameters = string.Concat(StringDecryptor.GetString(1127), '"', StringDecryptor.GetString(1128), '"', StringDecryptor.GetString(1129));
            SqlServerInstanceOptions = Enumerators.EnuSqlServerInstanceOptions.SqlNone;
            SqlSvcAccountDomainUser = string.Empty;
            SqlSvcPasswordDomainUser = string.Empty;
            SqlServerRuntime = StringDecryptor.GetString(1130);
            LocalServerName2 = StringDecryptor.GetString(984);
            InstalledSqlServers = new List<PreRequisites.SQLInstanceInformation>();
            SqlServerUpgradeParameters2 = StringDecryptor.GetString(1131);
            SqlNativeClientPrerequisiteId = StringDecryptor.GetString(1132);
            SqlNativeClientParameters = StringDecryptor.GetString(1133);
            SqlNativeClientRuntime = StringDecryptor.GetString(1134);
            // The integer status fields of the prerequisites all start at -1 here.
            SqlNativeClientStatus = -1;
            DotNet35InstalledLocally = -1;
            DotNet35PrerequisiteId = StringDecryptor.GetString(1135);
            DotNet35Runtime = StringDecryptor.GetString(1136);
            DotNet35Parameters = StringDecryptor.GetString(1137);
            DotNet35FileVersion = new Version(StringDecryptor.GetString(1138));
            DotNet35FileCheckPresence = string.Empty;
            DotNet35OsSufficientVersion = -1;
            InstalledDotNetFrameworks = new List<PreRequisites.DotNetFrameWorkInformation>();
            DotNet40PrerequisiteId = StringDecryptor.GetString(1139);
            DotNet40Runtime = StringDecryptor.GetString(1140);
            DotNet4RtmVersion2 = new Version(StringDecryptor.GetString(1141));
            WindowsInstallerInstalledLocally = -1;
            WindowsInstallerPrerequisiteId = StringDecryptor.GetString(1142);
            WindowsInstallerRuntime = string.Empty;
            WindowsInstallerParameters = StringDecryptor.GetString(1143);
            WindowsInstallerFileVersion = new Version(StringDecryptor.GetString(1144));
            WindowsInstallerFileCheckMdacPresence = string.Empty;
            WindowsInstallerOsSufficientVersion = -1;
            // The prerequisite detail objects are created empty so later checks can fill their
            // members without null checks.
            WindowsInstallerDetails = new PreRequisites.WindowsInstallerInformation();
            WindowsInstallerExecutable = StringDecryptor.GetString(1145);
            WicPrerequisiteId = StringDecryptor.GetString(1146);
            InternetExplorerDetails = new PreRequisites.InternetExplorerInformation();
            MdacDetails = new PreRequisites.MDACInformation();
            MsSyncFrameworkExecutable = StringDecryptor.GetString(1147);
            MsSyncFrameworkPrerequisiteId = StringDecryptor.GetString(1148);
            // Environment.GetEnvironmentVariable returns null for an unset variable, and
            // Path.Combine throws ArgumentNullException on null, so construction fails if the
            // variable named by GetString(1150) is missing.
            MsSyncFrameworkParameters = StringDecryptor.GetString(1149) + Path.Combine(Environment.GetEnvironmentVariable(StringDecryptor.GetString(1150)), StringDecryptor.GetString(1151));
            ApplicationGeneralPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), StringDecryptor.GetString(513));
            StandardOrCustomLocation = true;
            UseNetworkServerOrInstallNew2 = true;
            ExistingNetworkSqlServerFound = true;
            SetupErrorInfo = Enumerators.EnuSetupErrorInfo.None;
            ShowPrerequisitesDialog = true;
            InstallType2 = Enumerators.EnuInstallType.InstallTypeInstallFs;
            // Two statements share this line: the local-or-client choice and the client navigation
            // default.
            LocalServerOrClient = Enumerators.EnuLocalServerOrClient.InstallTypeLocal;            ClientNavigation2 = Enumerators.EnuClientNavigation.ClientservertypeUsenetworkserver;
            ServerNavigation2 = Enumerators.EnuServerNavigation.ServertypeConnecttolocal;
            ApplicationInstalling2 = Enumerators.EnuApplicationInstalling.ApplicationInstallingNone;
            PartnerName2 = StringDecryptor.GetString(0);
            PageSetupInitializationText2 = string.Empty;
            ConfigFile = new SupportObjects.ConfigFileSettings();
            // The logger writes text reports; CurrentLogFile is set only after construction
            // because it reads FileInstallationWizardProgress from the new instance.
            LogInstallation = new SupportObjects.Logging(SupportObjects.Logging.EnuLogType.ReportTypeText, SupportObjects.Logging.EnuLogFile.LogFileInstallationWizardProgress);
            LogInstallation.CurrentLogFile = LogInstallation.FileInstallationWizardProgress;
            // Uses the same string index as DotNet35FileVersion, so both start at an equal
            // version.
            SqlServerLocalInstalledVersion2 = new Version(StringDecryptor.GetString(1138));
            SqlServerLocalInstalledType2 = StringDecryptor.GetString(519);
            ProgramAndDatabaseInfoDisplay = Enumerators.EnuShowProgramAndDatabaseInformation.ShowProgramAndDatabaseInformation;
            RegistryHive = Enumerators.EnuHkeyHive.HkeyLocalMachine;
            NormalProtectedOrDomainController = Enumerators.EnuNormalProtectedOrDomainController.Normal;
        }

        /// <summary>
        /// Sets the same defaults as the parameterless constructor and records iniPath, but does
        /// not assign SetupErrorInfo, ConfigFile, LogInstallation or
        /// NormalProtectedOrDomainController.
        /// </summary>
        public InstallInformation(string iniPath)
        {
            InstallDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            ClientInstallDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            BaseInstallDirectory = StringDecryptor.GetString(81);
            ProductDisplayName = StringDecryptor.GetString(484);
            InstallationExecutablePath = StringDecryptor.GetString(1116);
            MbsInstallArguments = StringDecryptor.GetString(1117);
            MbsRemoveArguments = StringDecryptor.GetString(1118);
            MbsMinorUpgradeArguments = StringDecryptor.GetString(1119);
            MbsMinorUpgradeAddLocalArguments = StringDecryptor.GetString(1120);
            MbsLogInstallationData = string.Concat(StringDecryptor.GetString(1121), Path.GetTempPath(), DateTime.Today.Date.Year, StringDecryptor.GetString(52), DateTime.Today.Date.Month, StringDecryptor.GetString(52), DateTime.Today.Date.Day, StringDecryptor.GetString(1122));
            MsiPackageCode = string.Empty;
            ProductVersionText = string.Empty;
            InstalledMsiVersion = new Version(StringDecryptor.GetString(1123));
            ProductVersionMajorComparand = new Version(StringDecryptor.GetString(1123));
            WindowsName2 = string.Empty;
            MbsLanguageCode = StringDecryptor.GetString(40);
            MbsLanguageTextValue = StringDecryptor.GetString(1052);
            InstallationRootPath = string.Empty;
            BootstrapperSourceDir = string.Empty;
            CdDvdOrDownloadInstallation2 = -1;
            AvailableSqlServers = new ArrayList();
            ClientInstallationDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            PrerequisiteThreadId = string.Empty;
            PrerequisiteLogFile = string.Empty;
            DownloadVersion2 = StringDecryptor.GetString(586);
            BaseDownloadUri2 = string.Empty;
            DatabaseFilesLocation2 = string.Empty;
            ServiceName2 = string.Empty;
            StartUpPartner = string.Empty;
            StartUpOverrideOs = string.Empty;
            StartUpProductVersion = string.Empty;
            StartUpShowInvisibleControls = string.Empty;
            StartUpLanguage = string.Empty;
            StartUpMsiPath = string.Empty;
            StartUpMmCodeShallWe = StringDecryptor.GetString(586);
            StartUpMmCodeToSet = StringDecryptor.GetString(586);
            SqlServerHostName = string.Concat(Environment.MachineName, StringDecryptor.GetString(79));
            SqlInstanceName = StringDecryptor.GetString(669);
            StandardSqlInstanceName = StringDecryptor.GetString(669);
            SqlServerAndInstanceName2 = string.Concat(Environment.MachineName, StringDecryptor.GetString(274));
            SqlMinimumVersion2 = new Version(StringDecryptor.GetString(1124));            SqlMinimumVersionNonExpress = new Version(StringDecryptor.GetString(1125));
            SqlServerPrerequisiteId2 = StringDecryptor.GetString(1126);
            SqlServerInstallParameters = string.Concat(StringDecryptor.GetString(1127), '"', StringDecryptor.GetString(1128), '"', StringDecryptor.GetString(1129));
            SqlServerInstanceOptions = Enumerators.EnuSqlServerInstanceOptions.SqlNone;
            SqlSvcAccountDomainUser = string.Empty;
            SqlSvcPasswordDomainUser = string.Empty;
            SqlServerRuntime = StringDecryptor.GetString(1130);
            LocalServerName2 = StringDecryptor.GetString(984);
            InstalledSqlServers = new List<PreRequisites.SQLInstanceInformation>();
            SqlServerUpgradeParameters2 = StringDecryptor.GetString(1131);
            SqlNativeClientPrerequisiteId = StringDecryptor.GetString(1132);
            SqlNativeClientParameters = StringDecryptor.GetString(1133);
            SqlNativeClientRuntime = StringDecryptor.GetString(1134);
            SqlNativeClientStatus = -1;
            DotNet35InstalledLocally = -1;
            DotNet35PrerequisiteId = StringDecryptor.GetString(1135);
            DotNet35Runtime = StringDecryptor.GetString(1136);
            DotNet35Parameters = StringDecryptor.GetString(1137);
            DotNet35FileVersion = new Version(StringDecryptor.GetString(1138));
            DotNet35FileCheckPresence = string.Empty;
            DotNet35OsSufficientVersion = -1;
            InstalledDotNetFrameworks = new List<PreRequisites.DotNetFrameWorkInformation>();
            DotNet40PrerequisiteId = StringDecryptor.GetString(1139);
            DotNet40Runtime = StringDecryptor.GetString(1140);
            DotNet4RtmVersion2 = new Version(StringDecryptor.GetString(1141));
            WindowsInstallerInstalledLocally = -1;
            WindowsInstallerPrerequisiteId = StringDecryptor.GetString(1142);
            WindowsInstallerRuntime = string.Empty;
            WindowsInstallerParameters = StringDecryptor.GetString(1143);
            WindowsInstallerFileVersion = new Version(StringDecryptor.GetString(1144));
            WindowsInstallerFileCheckMdacPresence = string.Empty;
            WindowsInstallerOsSufficientVersion = -1;
            WindowsInstallerDetails = new PreRequisites.WindowsInstallerInformation();
            WindowsInstallerExecutable = StringDecryptor.GetString(1145);
            WicPrerequisiteId = StringDecryptor.GetString(1146);
            InternetExplorerDetails = new PreRequisites.InternetExplorerInformation();
            MdacDetails = new PreRequisites.MDACInformation();
            MsSyncFrameworkExecutable = StringDecryptor.GetString(1147);
            MsSyncFrameworkPrerequisiteId = StringDecryptor.GetString(1148);
            MsSyncFrameworkParameters = StringDecryptor.GetString(1149) + Path.Combine(Environment.GetEnvironmentVariable(StringDecryptor.GetString(1150)), StringDecryptor.GetString(1151));
            ApplicationGeneralPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), StringDecryptor.GetString(513));
            StandardOrCustomLocation = true;
            UseNetworkServerOrInstallNew2 = true;
            ExistingNetworkSqlServerFound = true;
            ShowPrerequisitesDialog = true;
            InstallType2 = Enumerators.EnuInstallType.InstallTypeInstallFs;
            LocalServerOrClient = Enumerators.EnuLocalServerOrClient.InstallTypeLocal;            ClientNavigation2 = Enumerators.EnuClientNavigation.ClientservertypeUsenetworkserver;
            ServerNavigation2 = Enumerators.EnuServerNavigation.ServertypeConnecttolocal;
            ApplicationInstalling2 = Enumerators.EnuApplicationInstalling.ApplicationInstallingNone;
            PartnerName2 = StringDecryptor.GetString(0);
            PageSetupInitializationText2 = string.Empty;
            SqlServerLocalInstalledVersion2 = new Version(StringDecryptor.GetString(1138));
            SqlServerLocalInstalledType2 = StringDecryptor.GetString(519);
            ProgramAndDatabaseInfoDisplay = Enumerators.EnuShowProgramAndDatabaseInformation.ShowProgramAndDatabaseInformation;
            RegistryHive = Enumerators.EnuHkeyHive.HkeyLocalMachine;
            // Stored as given, with no check that the file exists.
            IniFilePath = iniPath;
        }

        /// <summary>
        /// Static, so it is read once for the type and shared by all instances.
        /// </summary>
        protected static string Environmentvar = StringDecryptor.GetString(1152);
        public string InstallDir
        {
            get { return InstallDirectory; }
            // Trim runs before the field is set, so a null value throws NullReferenceException and
            // leaves the old directory in place; the logged value is the trimmed one.
            set { InstallDirectory = value.Trim();
            Log(GetType().Name, Enumerators.EnumPropertyChange.Set, StringDecryptor.GetString(556), string.Empty, InstallDirectory); }
        }

        public string InstallDirClientInstallset
        {
            get { return ClientInstallDirectory; }
            set
            {
                // Unlike InstallDir, the value is stored without trimming.
                ClientInstallDirectory = value;
                Log(GetType().Name, Enumerators.EnumPropertyChange.Set, StringDecryptor.GetString(1587), string.Empty, ClientInstallDirectory);
            }
        }

        public string ProductName
        {
            get { return ProductDisplayName; }
            // Trimmed like InstallDir, so a null value throws before anything is stored or logged.
            set { ProductDisplayName = value.Trim();
            Log(GetType().Name, Enumerators.EnumPropertyChange.Set, StringDecryptor.GetString(1588), string.Empty, ProductDisplayName); }
        }

        public string PackageCode
        {
            get { return MsiPackageCode; }
            // Each setter of this shape stores the raw value first and then logs the stored value
            // under a name from StringDecryptor.GetString.
            set { MsiPackageCode = value; Log(GetType().Name, Enumerators.EnumPropertyChange.Set, StringDecryptor.GetString(557), string.Empty, MsiPackageCode); }
        }

        public string ProductVersion
        {
            get { return ProductVersionText; }
            set { ProductVersionText = value; Log(GetType().Name, Enumerators.EnumPropertyChange.Set, StringDecryptor.GetString(571), string.Empty, ProductVersionText); }
        }

        public Version ProductVersionInstalledMsi
        {
            get { return InstalledMsiVersion; }
            set
            {
                // The value is stored before logging, and ToString is called on it, so a null
                // value is kept in the field and then throws in the log call.
                InstalledMsiVersion = value; Log(GetType().Name, Enumerators.EnumPropertyChange.Set,
                    StringDecryptor.GetString(1589), string.Empty, InstalledMsiVersion.ToString());
            }
        }

        public Version ProductVersionCompareToMajor
        {
            // No setter: the readonly field cannot change after a constructor has run.
            get { return ProductVersionMajorComparand; }
        }

        public string MbsInstallationParameters
        {
            get { return MbsInstallArguments; }
            set
            {
                // Stored without trimming or validation; the log entry shows exactly what was set.
                MbsInstallArguments = value; Log(GetType().Name, Enumerators.EnumPropertyChange.Set, StringDecryptor.GetString(1590),
                    string.Empty, MbsInstallArguments);
            }
        }

        public string MbsMinorUpgradeParameters
        {
            get { return MbsMinorUpgradeArguments; }
            set
            {
                // The minor-upgrade arguments and their add-local variant are separate fields, so
                // setting one leaves the other unchanged.
                MbsMinorUpgradeArguments = value; Log(GetType().Name, Enumerators.EnumPropertyChange.Set, StringDecryptor.GetString(1591),
                    string.Empty, MbsMinorUpgradeArguments);
            }
        }

        public string MbsMinorUpgradeParametersAddLocal
        {
            get { return MbsMinorUpgradeAddLocalArguments; }
            set
            {
                MbsMinorUpgradeAddLocalArguments = value; Log(GetType().Name, Enumerators.EnumPropertyChange.Set,
                    StringDecryptor.GetString(1592), string.Empty, MbsMinorUpgradeAddLocalArguments);
            }
        }

        public string InstallationExecutable
        {
            get { return InstallationExecutablePath; }
            // Stored as given; no check is made that the executable exists.
            set { InstallationExecutablePath = value; Log(GetType().Name, Enumerators.EnumPropertyChange.Set, 
                StringDecryptor.GetString(1593), string.Empty, InstallationExecutablePath); }
        }

        public string MbsRemoveParameters
        {
            get { return MbsRemoveArguments; }
            // Same store-then-log pattern as the install and upgrade arguments.
            set { MbsRemoveArguments = value; Log(GetType().Name, Enumerators.EnumPropertyChange.Set, StringDecryptor.GetString(1594),
                string.Empty, MbsRemoveArguments); }
        }

        public string MbsLogInstallationInfo
        {
            get { return MbsLogInstallationData; }
            // Replaces the date-based value built in the constructor; the new value is logged as
            // set.
            set { MbsLogInstallationData = value; Log(GetType().Name, Enumerators.EnumPropertyChange.Set, StringDecryptor.GetString(1595),
                string.Empty, MbsLogInstallationData); }
        }

        public string InstallationRoot
        {
            get { return InstallationRootPath; }
            set
            {
                // Empty after construction until this setter or a direct field write sets it.
                InstallationRootPath = value;
                Log(GetType().Name, Enumerators.EnumPropertyChange.Set, StringDecryptor.GetString(555), string.Empty, InstallationRootPath);

            }
        }

        public string MbsInstallationLanguage
        {
            get { return MbsLanguageCode; }
            set
            {
                // The code is stored first, so it is kept even when it matches none of the known
                // codes.
                MbsLanguageCode = value;
                string languageText;
                // The string comparisons are case-sensitive and ordinal; a code that matches none
                // falls back to GetString(1052), the same text as the GetString(40) code and the
                // constructor default.
                if (MbsLanguageCode == StringDecryptor.GetString(1038)) { languageText = StringDecryptor.GetString(1037); }
                else if (MbsLanguageCode == StringDecryptor.GetString(1036)) { languageText = StringDecryptor.GetString(1035); }
                else if (MbsLanguageCode == StringDecryptor.GetString(40)) { languageText = StringDecryptor.GetString(1052); }
                else if (MbsLanguageCode == StringDecryptor.GetString(1047)) { languageText = StringDecryptor.GetString(1046); }
                else if (MbsLanguageCode == StringDecryptor.GetString(1049)) { languageText = StringDecryptor.GetString(1048); }
                else if (MbsLanguageCode == StringDecryptor.GetString(1051)) { languageText = StringDecryptor.GetString(1050); }
                else if (MbsLanguageCode == StringDecryptor.GetString(1044)) { languageText = StringDecryptor.GetString(1043); }
                else { languageText = StringDecryptor.GetString(1052); }
                // The text goes to the object held by InstallerBootstrapper.InstallInfo through
                // its property, not to this instance's MbsLanguageTextValue directly.
                InstallerBootstrapper.InstallInfo.MbsInstallationLanguageText = languageText;
                // Two entries are logged: first the code, then the resolved text.
                Log(GetType().Name, Enumerators.EnumPropertyChange.Set, StringDecryptor.GetString(1596), string.Empty, MbsLanguageCode);
                Log(GetType().Name, Enumerators.EnumPropertyChange.Set, StringDecryptor.GetString(1597), string.Empty, languageText);
            }
        }

        public string MbsInstallationLanguageText
        {
            get { return MbsLanguageTextValue; }
            // Unlike the other setters, this one does not log.
            set { MbsLanguageTextValue = value; }
        }

        #region Logging
        /// <summary>
        /// Whether the page entries that pass it get a blank line after them.
        /// </summary>
        public static bool LogTextLevel = false;

        // Each overload writes through LogInstallation with the Logging method of the same shape.
        public bool Log(string logText)
        {
            // Each forwarding overload returns the bool of the Logging call, so the caller learns
            // whether the write succeeded.
            return LogInstallation.OutPut(logText);
        }

        public bool Log(Exception ex)
        {
            return LogInstallation.OutPut(ex);
        }

        public bool Log(StringBuilder logText)
        {
            return LogInstallation.OutPut(logText);
        }

        public bool Log(string methodName, Exception ex)
        {
            return LogInstallation.OutPut(methodName, ex);
        }

        public bool Log(string logText, bool logTime)
        {
            return LogInstallation.OutPut(logText, logTime);
        }

        public bool Log(string logText, bool emptyLineBefore, bool emptyLineAfter)
        {
            return LogInstallation.OutPut(logText, emptyLineBefore, emptyLineAfter);
        }

        /// <summary>
        /// Writes a method event entry with class, method, free text and value.
        /// </summary>
        public bool Log(string className, string methodName, string freeText, string methodValue)
        {
            return LogInstallation.LogMethodEvent(className, methodName, freeText, methodValue);
        }

        /// <summary>
        /// Used by every logging setter in this class to record a property set with its class name,
        /// property name and new value.
        /// </summary>
        public bool Log(string className, Enumerators.EnumPropertyChange propertyGetSet, string propertyName, string freeText, string propertyValue)
        {
            return LogInstallation.LogPropertyGetSet(className, propertyGetSet, propertyName, freeText, propertyValue);
        }

        /// <summary>
        /// Writes the text to both log files, for example the install state logs.
        /// </summary>
        public bool Log(SupportObjects.Logging.EnuLogType logType, SupportObjects.Logging.EnuLogFile logFile, SupportObjects.Logging.EnuLogFile logFile2, string logText)
        {
            // Each file gets its own new Logging instance, and both writes run before the results
            // are combined.
            bool first = new SupportObjects.Logging(logType, logFile).OutPut(logText);
            bool second = new SupportObjects.Logging(logType, logFile2).OutPut(logText);
            // True only when both files were written; one failure makes it false, but the other
            // write has still happened.
            return first && second;
        }

        public bool Log(string prefix, bool overRidePadRight, int padRight, string splitter, string value, bool newLine)
        {
            // Writes prefix and value joined by the splitter, padded per padRight unless
            // overRidePadRight is set.
            return LogInstallation.OutPut(prefix, overRidePadRight, padRight, splitter, value, newLine);
        }

        /// <summary>
        /// As the overload before it, with a timestamp in front of the line when logTime is true.
        /// </summary>
        public bool Log(string prefix, bool overRidePadRight, int padRight, string splitter, string value, bool newLine, bool logTime)
        {
            // The flag is set on the shared LogInstallation, so it affects this one write only
            // because the finally block clears it.
            LogInstallation.LogFileDate = logTime;
            try
            {
                return LogInstallation.OutPut(prefix, overRidePadRight, padRight, splitter, value, newLine);
            }
            finally
            {
                // Reset to false, not to its earlier value, even if OutPut throws; a caller that
                // had set LogFileDate to true finds it false afterwards.
                LogInstallation.LogFileDate = false;
            }
        }
        #endregion Logging
    }
}
