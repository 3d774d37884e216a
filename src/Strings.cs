namespace IxriLin
{
    /// <summary>
    /// File, section and key names of the ini files the client installation writes and reads, and
    /// the tokens of the instance-name message.
    /// </summary>
    internal static class Strings
    {
        internal const string BackwardSlash = "\\";
        internal const string Dash = "-";

        // Client installation file in the installation root
        internal const string MiniInstallInstallconfigIni = "InstallConfig.ini";
        internal const string ConnectionInformation = "ConnectionInformation";
        internal const string SQLServerName = "SQLServerName";
        internal const string SQLInstanceName = "SQLInstanceName";
        internal const string InstallDirName = "InstallDir";
        internal const string InstallLanguageName = "InstallLanguage";
        internal const string UpgradeInformation = "UpgradeInformation";
        internal const string UpgradeVersionName = "Version";
        internal const string UpgradePackageCodeName = "PackageCode";
        internal const string UpgradeDvdCdDownloadName = "DvdCdDownload";
        internal const string UpgradeProductNameName = "ProductName";

        // Installation information file in the install folder and the files it points at
        internal const string IxriLinationInfoFilename = "InstallationInfo.ini";
        internal const string Paths = "Paths";
        internal const string ConfigFilePath = "ConfigFilePath";
        internal const string DataDirectory = "DataDirectory";
        internal const string ConfigDirectory = "ConfigDirectory";
        internal const string Database = "Database";
        internal const string DBMS = "DBMS";
        internal const string SQLServer = "SQLServer";
        internal const string DBDir = "DBDir";
        internal const string GalraliaClientsIni = "Clients.ini";
        internal const string MaxUsers = "MaxUsers";

        // Tokens in the L10N text Installation_SQL_Server_wrong_Instancename_now_on_FS_old_new
        internal const string CurentlyInstalledInstanceNameNode = "<INSTALLEDINSTANCE>";
        internal const string ChosenNameInstanceNameNode = "<CHOSENINSTANCE>";
    }
}
