/*
 * Gathers installer helpers on the InstallInformation class: starting and stopping Windows
 * services, installation system checks, INI file access, writing the client installation file,
 * rewriting paths through environment variables, checks on SQL Server instance names and
 * connections, and drive, screen and byte-size utilities. System check results come from
 * InstallationSystemChecks and pass into the validate methods. These resolve localized messages
 * for failed required checks and store every check, keyed by SystemCheckID, in the Mbs or SQL
 * logging list, which the two Write...ToLogFile methods later replay. Many methods read and write
 * the shared InstallerBootstrapper.InstallInfo object rather than this, so their effects land in
 * that object's state. DoesConfigIniExist sets ConfigIniFilePath, which
 * ConfigIniGetLocalServerClient and ConfigIniWriteAllInformationToLogfile read, so it has to run
 * before them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using IxriLin.Enumerators;
using IxriLin.OSInformation;

namespace IxriLin
{
    public partial class InstallInformation
    {

        #region Service (windows) stuff
        /// <summary>
        /// Starts the service only when its status is Stopped and returns a string outcome: the
        /// Completed constant after Start was issued, the Empty constant when the service was in
        /// any other state (running, paused, pending), or the exception details on failure. Start
        /// returns without waiting for the service to reach Running.
        /// </summary>
        public String ServicesStart(ServiceController scService)
        {
            // The Empty constant is what callers get for every status other than Stopped, so
            // "nothing to do" and "started" can be told apart.
            string result = Common.Code.ConstantValues.Empty;

            try
            {
                if (scService.Status == ServiceControllerStatus.Stopped)
                {
                    scService.Start();
                    result = Common.Code.ConstantValues.Completed;
                }
            }
            catch (Exception ex)
            {
                // On failure the message, source, stack trace, target site and inner exception are
                // joined with ";" into one string, so the caller can only tell this case from the
                // two constants by its content.
                result = ex.Message + ";" + ex.Source + ";" + ex.StackTrace + ";" + ex.TargetSite + ";" + ex.InnerException;
            }

            return result;
        }

        /// <summary>
        /// Boolean variant of ServicesStart: true only when the service was Stopped and Start did
        /// not throw. An already running service and any exception both give false, and the
        /// exception is swallowed without being logged.
        /// </summary>
        public bool ServicesStart2(ServiceController scService)
        {
            bool result = false;

            try
            {
                if (scService.Status == ServiceControllerStatus.Stopped)
                {
                    scService.Start();
                    result = true;
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Stops the service only when its status is Running; a paused or pending service is left
        /// alone and gives false. An exception from Stop is logged and also gives false, so false
        /// does not tell "not running" apart from "failed".
        /// </summary>
        public bool ServicesStop(ServiceController scService)
        {
            bool result = false;

            try
            {
                if (scService.Status == ServiceControllerStatus.Running)
                {
                    scService.Stop();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Log(ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Get a list of all the services on the server into an array
        /// </summary>
        /// <returns>Array of services</returns>
        public Array ServicesGetListOfAllRunningServicesAsArray()
        {
            // GetServices returns the services on the local computer, whatever their current
            // status.
            ServiceController[] services = ServiceController.GetServices();

            // One row per service with four columns. Column 0 is never written and stays null;
            // columns 1 to 3 get the display name, machine name and service name.
            string[,] serviceStatusArray = new string[services.Length, 4];

            ServiceController tempServiceController;

            for (int i = 0; i < services.GetLength(0); i++)
            {
                // GetValue(i) with the cast reads the same element as services[i].
                tempServiceController = (ServiceController)services.GetValue(i);
                serviceStatusArray[i, 1] = tempServiceController.DisplayName;
                serviceStatusArray[i, 2] = tempServiceController.MachineName;
                serviceStatusArray[i, 3] = tempServiceController.ServiceName;
            }

            return serviceStatusArray;
        }
        #endregion

        #region INSTALLATION SYSTEM CHECKS - main checks

        /// <summary>
        /// Perform system checks
        /// </summary>
        /// <param name="directoyPathToCheck"></param>
        /// <returns>True if there is something wrong</returns>
        public bool CheckForValidDirectoryDiskSpaceAndCompressedState(string directoyPathToCheck)
        {
            // The single path is given both to the constructor and to RunAllChecks. The results
            // are validated as an Mbs list, so each failed required check also pops up a message
            // box. Returns true when at least one required check failed.
            InstallationSystemChecks installationSystemChecks = new InstallationSystemChecks(directoyPathToCheck);
            return ValidateSystemChecksList(installationSystemChecks.RunAllChecks(directoyPathToCheck), EnuSystemChecksListType.SystemChecksListTypeMbs);
        }

        /// <summary>
        /// Performs install / database directory system checks
        /// </summary>
        /// <param name="installDir"></param>
        /// <param name="databaseDir"></param>
        /// <returns>True if there is something wrong</returns>
        public bool CheckForValidDirectoryDiskSpaceAndCompressedState(string installDir ,string databaseDir)
        {
            // Same flow for separate install and database directories; RunAllChecks takes no
            // argument here because both paths went to the constructor.
            InstallationSystemChecks installationSystemChecks = new InstallationSystemChecks(installDir, databaseDir);
            return ValidateSystemChecksList(installationSystemChecks.RunAllChecks(), EnuSystemChecksListType.SystemChecksListTypeMbs);
        }

        /// <summary>
        /// Performs SQL Instance checks
        /// </summary>
        /// <param name="installDir"></param>
        /// <param name="databaseDir"></param>
        /// <param name="instanceName"></param>
        /// <returns>True if there is something wrong</returns>
        public bool CheckForValidSQLServerInformation(string installDir, string databaseDir, string instanceName)
        {
            // The SQL list type stores the results in the SQL logging list and shows no message
            // boxes, leaving the caller to present failures from each check's Message.
            InstallationSystemChecks installationSystemChecks = new InstallationSystemChecks(installDir, databaseDir, instanceName);
            return ValidateSystemChecksList(installationSystemChecks.RunAllChecksSQL(), EnuSystemChecksListType.SystemChecksListTypeSQL);
        }

        /// <summary>
        /// Re-runs the SQL instance checks against the shared InstallInfo's install directory, with
        /// an empty database directory. Returns true when a required check failed. An exception is
        /// logged and returns false, which is the same value as "all checks passed".
        /// </summary>
        public bool RunAllPostSQLServerInstallationSystemChecks()
        {
            bool result = false;

            try
            {
                string sqlInstancename = InstallerBootstrapper.InstallInfo.SQLInstance;

                // Only an exact empty string switches to the local server name; a null SQLInstance
                // is not equal to "" and is passed on unchanged.
                if (string.Equals(InstallerBootstrapper.InstallInfo.SQLInstance, "", StringComparison.OrdinalIgnoreCase))
                {
                    sqlInstancename = InstallerBootstrapper.InstallInfo.LocalServerName;
                }

                InstallationSystemChecks installationSystemChecks = new InstallationSystemChecks(InstallerBootstrapper.InstallInfo.InstallDir, "", sqlInstancename);
                List<SystemChecksInformation> systemChecksInformationList = installationSystemChecks.RunAllChecksSQL();

                // Called on the shared InstallInfo instead of this, so the results go into that
                // object's SQL logging list, which
                // WriteSQLServerInfoSystemChecksInformationListToLogFile reads.
                result = InstallerBootstrapper.InstallInfo.ValidateSystemChecksList(systemChecksInformationList, EnuSystemChecksListType.SystemChecksListTypeSQL);
            }
            catch (Exception ex)
            {
                Log("Error at run all post sql server installation checks."
                    , ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Validate System Checks Information
        /// Resolves the message of every failed required check and keeps the checks in the logging list.
        /// </summary>
        /// <param name="sysInfoList"></param>
        /// <param name="enuListType"></param>
        /// <returns>True if a required check failed</returns>
        internal bool ValidateSystemChecksList(List<SystemChecksInformation> sysInfoList, EnuSystemChecksListType enuListType)
        {
            // Becomes true on the first failed required check and stays true. Passed checks and
            // failed optional checks never change it.
            bool results = false;
            string message, constVarValMessage;

            // The blank entries before and after the loop frame this validation block in the log.
            Log(Common.Code.ConstantValues.Space);
            Log("Validate System Check Information in List");

            foreach (SystemChecksInformation sysChkInfo in sysInfoList)
            {
                // Only a check that failed and is marked RequirePass gets a resolved Message. A
                // failed optional check keeps whatever Message it already had, but it is still
                // stored and logged below.
                if (!sysChkInfo.Status)
                {
                    if (sysChkInfo.RequirePass)
                    {
                        results = true;
                        // The localized text is looked up by ConstantName first. When
                        // MessageResolve is false, the raw ConstantName replaces it and is used as
                        // the message text itself.
                        message = CultureAndLanguage.Get(sysChkInfo.DescriptionMessage.ConstantName);

                        if (!sysChkInfo.MessageResolve)
                        {
                            message = sysChkInfo.DescriptionMessage.ConstantName;
                        }

                        // Each placeholder ConstantVariable is replaced by the localized
                        // ConstantValue, or by the value as given when no translation exists.
                        // Example: message "Need *SIZE* free", variable "*SIZE*", value "2 GB"
                        // with no translation gives "Need 2 GB free". Replace changes every
                        // occurrence of the placeholder.
                        foreach (ConstanstVariableValues constVarVals in sysChkInfo.DescriptionMessage.ConstantVarVal)
                        {
                            constVarValMessage = CultureAndLanguage.Get(constVarVals.ConstantValue) ?? constVarVals.ConstantValue;
                            message = message.Replace(constVarVals.ConstantVariable, constVarValMessage);
                        }

                        sysChkInfo.Message = message;

                        // Only the Mbs list type shows a modal message box, one per failed
                        // required check, and validation waits until each is dismissed.
                        if (enuListType == EnuSystemChecksListType.SystemChecksListTypeMbs)
                        {
                            MessageBox.Show(sysChkInfo.Message);
                        }
                    }
                }

                // Every check, passed or failed, is stored in a logging list keyed by
                // SystemCheckID. Any list type other than SQL falls back to the Mbs list.
                switch (enuListType)
                {
                    case EnuSystemChecksListType.SystemChecksListTypeMbs:
                        AddOrReplaceMbsCheck(sysChkInfo);
                        break;
                    case EnuSystemChecksListType.SystemChecksListTypeSQL:
                        AddOrReplaceSqlCheck(sysChkInfo);
                        break;
                    default:
                        AddOrReplaceMbsCheck(sysChkInfo);
                        break;
                }

                // Each check's LogFileDescription is written whether it passed or not.
                Log(sysChkInfo.LogFileDescription);
            }

            Log(Common.Code.ConstantValues.Space);

            return results;
        }

        /// <summary>
        /// Validate System Checks Information
        /// Resolves the message of every failed required check and keeps the checks in the logging list.
        /// </summary>
        /// <param name="sysInfoList"></param>
        /// <returns>True if a required check failed</returns>
        public bool ValidateSystemChecksInformationObjectSQL(List<SystemChecksInformation> sysInfoList)
        {
            // Same message resolution as ValidateSystemChecksList, but it never shows a message
            // box, writes no framing blank entries, and stores every check in the Mbs logging
            // list.
            bool results = false;
            string message, constVarValMessage;

            Log("Validate System Check Information in List");

            foreach (SystemChecksInformation sysChkInfo in sysInfoList)
            {
                if (!sysChkInfo.Status)
                {
                    if (sysChkInfo.RequirePass)
                    {
                        results = true;
                        message = CultureAndLanguage.Get(sysChkInfo.DescriptionMessage.ConstantName);

                        if (!sysChkInfo.MessageResolve)
                        {
                            message = sysChkInfo.DescriptionMessage.ConstantName;
                        }

                        foreach (ConstanstVariableValues constVarVals in sysChkInfo.DescriptionMessage.ConstantVarVal)
                        {
                            constVarValMessage = CultureAndLanguage.Get(constVarVals.ConstantValue) ?? constVarVals.ConstantValue;
                            message = message.Replace(constVarVals.ConstantVariable, constVarValMessage);
                        }

                        sysChkInfo.Message = message;
                    }
                }

                // The Mbs list is used here regardless of the kind of checks passed in, so
                // WriteInstallationInfoSystemChecksInformationListToLogFile is the method that
                // will replay them.
                AddOrReplaceMbsCheck(sysChkInfo);
                Log(sysChkInfo.LogFileDescription);
            }

            return results;
        }

        /// <summary>
        /// Validate a single System Checks Information object
        /// Resolves its message if it is a failed required check.
        /// </summary>
        /// <param name="sysChkInfo"></param>
        /// <param name="sysCheckListType"></param>
        /// <returns>True if the required check failed</returns>
        public bool ValidateSystemChecksInfromationObject(SystemChecksInformation sysChkInfo, EnuSystemChecksListType sysCheckListType)
        {
            // Resolves one check exactly as the list methods do, but does not store it in any
            // logging list and does not log it. Returns true only for a failed required check.
            bool results = false;
            string message;
            string constVarValMessage;

            if (!sysChkInfo.Status)
            {
                if (sysChkInfo.RequirePass)
                {
                    results = true;
                    message = CultureAndLanguage.Get(sysChkInfo.DescriptionMessage.ConstantName);

                    if (!sysChkInfo.MessageResolve)
                    {
                        message = sysChkInfo.DescriptionMessage.ConstantName;
                    }

                    foreach (ConstanstVariableValues constVarVals in sysChkInfo.DescriptionMessage.ConstantVarVal)
                    {
                        constVarValMessage = CultureAndLanguage.Get(constVarVals.ConstantValue) ?? constVarVals.ConstantValue;
                        message = message.Replace(constVarVals.ConstantVariable, constVarValMessage);
                    }

                    sysChkInfo.Message = message;
                    
                    // As in the list method, a message box appears only for the Mbs list type and
                    // only for a failed required check.
                    if (sysCheckListType == EnuSystemChecksListType.SystemChecksListTypeMbs)
                    {
                        MessageBox.Show(sysChkInfo.Message);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Check to see if the system checks information is in the install list last added to be available to write in the log file after 
        /// </summary>
        /// <param name="sysChkInfo"></param>
        /// <returns></returns>
        internal bool AddOrReplaceMbsCheck(SystemChecksInformation sysChkInfo)
        {
            // Keeps one entry per SystemCheckID in the Mbs logging list. A check whose ID is
            // already present replaces the old entry at the same position; a new ID is appended; a
            // null list is created holding just this check. Returns true in each of these cases.
            bool checkInfoExists = false;

            if (SystemChecksInformastionMbsListLogging != null)
            {
                if (SystemChecksInformastionMbsListLogging.Count > 0)
                {                    
                    foreach (SystemChecksInformation sysChkInfoOld in SystemChecksInformastionMbsListLogging)
                    {
                        if (sysChkInfoOld.SystemCheckID == sysChkInfo.SystemCheckID)
                        {
                            // The position is taken before removal so the new object can be
                            // inserted at the same index, which keeps the order in which checks
                            // were first logged.
                            int index = SystemChecksInformastionMbsListLogging.LastIndexOf(sysChkInfoOld);

                            SystemChecksInformastionMbsListLogging.Remove(sysChkInfoOld);
                            SystemChecksInformastionMbsListLogging.Insert(index, sysChkInfo);
                            // Returning right after Remove and Insert is needed: the list is being
                            // enumerated by the foreach, and moving the enumerator on after a
                            // change would throw InvalidOperationException.
                            return true;
                        }
                    }

                    SystemChecksInformastionMbsListLogging.Add(sysChkInfo);
                    checkInfoExists = true;
                }
            }
            else
            {
                List<SystemChecksInformation> sysChkInfoList = new List<SystemChecksInformation>();
                sysChkInfoList.Add(sysChkInfo);
                SystemChecksInformastionMbsListLogging = sysChkInfoList;
                checkInfoExists = true;
            }

            return checkInfoExists;
        }

        /// <summary>
        /// Check to see if the system checks information is in the install list last added to be available to write in the log file after 
        /// </summary>
        /// <param name="sysChkInfo"></param>
        /// <returns></returns>
        internal bool AddOrReplaceSqlCheck(SystemChecksInformation sysChkInfo)
        {
            // Same add-or-replace rule as AddOrReplaceMbsCheck, applied to the SQL logging list.
            bool checkInfoExists = false;

            if (SystemChecksInformastionSQLListLogging != null)
            {
                if (SystemChecksInformastionSQLListLogging.Count > 0)
                {
                    foreach (SystemChecksInformation sysChkInfoOld in SystemChecksInformastionSQLListLogging)
                    {
                        if (sysChkInfoOld.SystemCheckID == sysChkInfo.SystemCheckID)
                        {
                            // The index is read before Remove so the replacement keeps the old
                            // entry's position in the SQL list.
                            int index = SystemChecksInformastionSQLListLogging.LastIndexOf(sysChkInfoOld);

                            SystemChecksInformastionSQLListLogging.Remove(sysChkInfoOld);
                            SystemChecksInformastionSQLListLogging.Insert(index, sysChkInfo);
                            // Leaving the loop at once after changing the list keeps the foreach
                            // from advancing over a modified collection, which would throw.
                            return true;
                        }
                    }

                    SystemChecksInformastionSQLListLogging.Add(sysChkInfo);
                    checkInfoExists = true;
                }
            }
            else
            {
                List<SystemChecksInformation> sysChkInfoList = new List<SystemChecksInformation>();
                sysChkInfoList.Add(sysChkInfo);
                SystemChecksInformastionSQLListLogging = sysChkInfoList;
                checkInfoExists = true;
            }

            return checkInfoExists;
        }

        /// <summary>
        /// Writes the installation information's system checks information list to log file.
        /// </summary>
        /// <returns>bool - returns true of false</returns>
        public bool WriteInstallationInfoSystemChecksInformationListToLogFile()
        {
            // Replays the LogFileDescription of every check stored in the shared Mbs logging list.
            // Returns true once all are written; a null list or any other exception is logged and
            // returns false.
            bool results = false;

            try
            {
                // Reads the list from the shared InstallInfo, not from this, so it sees whatever
                // the validate methods stored there.
                foreach (SystemChecksInformation systemChecksInfo in InstallerBootstrapper.InstallInfo.SystemChecksInformastionMbsListLogging)
                {
                    Log(systemChecksInfo.LogFileDescription);
                }

                results = true;
            }
            catch (Exception ex)
            {
                Log(ex);
            }

            return results;
        }

        /// <summary>
        /// Writes the installation information sql server system checks information list to log file.
        /// </summary>
        /// <returns>bool - returns true of false</returns>
        public bool WriteSQLServerInfoSystemChecksInformationListToLogFile()
        {
            // Same replay for the shared SQL logging list, filled by ValidateSystemChecksList with
            // the SQL list type or by AddOrReplaceSqlCheck.
            bool results = false;

            try
            {
                foreach (SystemChecksInformation systemChecksInfo in InstallerBootstrapper.InstallInfo.SystemChecksInformastionSQLListLogging)
                {
                    Log(systemChecksInfo.LogFileDescription);
                }

                results = true;
            }
            catch (Exception ex)
            {
                Log(ex);
            }

            return results;
        }

        /// <summary>
        /// Gets a list of running process at the moment based on the classes
        /// </summary>
        /// <returns>List of Processes</returns>
        public List<Process> GetListofRunningprocesses()
        {
            // Asks ProcessInspector for the running processes and then for the blocking ones among
            // them. Returns null when no process is running or when either call throws (the
            // exception is logged); otherwise it returns the inspector's list and logs each entry.
            Log("called");
            ProcessInspector processInspector = new ProcessInspector();
            List<Process> listProcesses = null;
            try
            {
                Process[] processes = processInspector.GetRunningProcesses();

                // GetBlockingProcesses is called only for a non-empty array, so listProcesses
                // stays null when there is nothing to inspect.
                if (processes.Length > 0)
                {
                    listProcesses = processInspector.GetBlockingProcesses(processes);
                }
            }
            catch (Exception ex)
            {
                Log("Exception error casued.", ex);
            }

            if (listProcesses != null)
            {
                StringBuilder sb;
                foreach (Process proccess in listProcesses)
                {
                    sb = new StringBuilder();
                    sb.Append("\"");
                    // Appending a Process uses its ToString, which gives the type name followed by
                    // the process name in parentheses.
                    sb.Append(proccess);
                    Log(sb.ToString());
                }
            }
            Log("completed");
            return listProcesses;
        }
        #endregion

        #region GET and SET INI file entries

        /// <summary>
        /// Writes value under key in section of the INI file at path through the Windows
        /// private-profile API, which creates the section and key when they do not exist.
        /// </summary>
        public void IniWriteValue(string section, string key, string value, string path)
        {
            WritePrivateProfileString(section, key, value, path);
        }

        public string IniReadValue(string section, string key, string @default, string path)
        {
            // The buffer holds 1024 characters, and the API truncates a longer value to fit it.
            var result = new StringBuilder(1024);
            // An empty default is passed to the API, so a missing key and a key with an empty
            // value both leave the buffer empty and fall through to @default. Example: a missing
            // key with @default "x" returns "x".
            GetPrivateProfileString(section, key, "", result, 1024, path);

            if (result.Length > 0)
            {
                return result.ToString();
            }

            return @default;
        }

        /// <summary>
        /// True when the override ini is in the folder; its path is then kept in ConfigIniFilePath.
        /// </summary>
        public bool DoesConfigIniExist(string installDir)
        {
            // Looks for the INI file named by SupportObjects.Constants.INIFile directly inside
            // installDir.
            string configIni = Path.Combine(installDir, SupportObjects.Constants.INIFile);
            bool exists = File.Exists(configIni);
            if (exists)
            {
                // ConfigIniFilePath is set only when the file exists. It keeps its earlier value
                // otherwise, and the other ConfigIni methods that read it depend on this call
                // having found the file.
                ConfigIniFilePath = configIni;
            }
            return exists;
        }

        /// <summary>
        /// The install type in the override ini, as in the settings ini of an installed product,
        /// sets LocalServerClient; any other value leaves it.
        /// </summary>
        public void ConfigIniGetLocalServerClient()
        {
            // Reads from ConfigIniFilePath, so DoesConfigIniExist has to have succeeded first. A
            // missing key gives "", which matches no case, and the upper-casing makes the
            // comparison against BSERVER, CLIENT and MSERVER case-insensitive.
            string installType = IniReadValue(APPLICATION, INSTALLTYPE, "", ConfigIniFilePath);
            switch (installType.ToUpper())
            {
                case BSERVER:
                    LocalServerClient = EnuLocalServerOrClient.InstallTypeLocal;
                    break;
                case CLIENT:
                    LocalServerClient = EnuLocalServerOrClient.InstallTypeClient;
                    break;
                case MSERVER:
                    LocalServerClient = EnuLocalServerOrClient.InstallTypeServer;
                    break;
            }
        }

        public void ConfigIniWriteAllInformationToLogfile()
        {
            // Logs the path, then copies every line of the config INI into the log.
            // File.ReadAllLines is not guarded here, so a missing file or unset path throws to the
            // caller.
            Log("Config ini: " + ConfigIniFilePath, true, false);
            foreach (string line in File.ReadAllLines(ConfigIniFilePath))
            {
                Log(line);
            }
        }

        /// <summary>
        /// The server and instance ("HOST\INST") the override ini in InstallDir records; both ""
        /// when there is none.
        /// </summary>
        public void ConfigIniGetInstanceNameInUse(out string instanceName, out string serverName)
        {
            // Both outputs start as "" so every path out of the method leaves them assigned,
            // including a missing INI or an unparsed value.
            instanceName = "";
            serverName = "";
            // Uses InstallDir directly instead of ConfigIniFilePath, so it works without
            // DoesConfigIniExist having run.
            string configIni = Path.Combine(InstallDir, SupportObjects.Constants.INIFile);
            if (File.Exists(configIni))
            {
                // The server name value from the SQL server section is split by
                // GetServerAndInstanceNameFromString. Its first element is the server; a second
                // element, when present, is the instance.
                string[] serverAndInstance = GetServerAndInstanceNameFromString(IniReadValue(Resources.SQLServerSection, Resources.ServerName, "", configIni));
                if (serverAndInstance != null)
                {
                    serverName = serverAndInstance[0];
                    if (serverAndInstance.Length > 1)
                    {
                        instanceName = serverAndInstance[1];
                    }
                }
            }
        }

        /// <summary>
        /// Sets the shared NumberOfOfflineUsers from the MaxUsers value of the clients INI. That
        /// file's location is found through the installation information file in InstallDir and the
        /// product config file it points to. Any missing file or empty MaxUsers leaves
        /// NumberOfOfflineUsers unchanged. A non-numeric MaxUsers makes Convert.ToInt32 throw, and
        /// the exception is not caught here.
        /// </summary>
        public void NumberOfEndUsersOffline()
        {
            //Figure out the number of number of users for Client Offline (Remote SQL Server instance) installations.
            string installationInformationFile = Path.Combine(InstallerBootstrapper.InstallInfo.InstallDir, Strings.IxriLinationInfoFilename);

            if (File.Exists(installationInformationFile))
            {
                string configFilePath;
                string configFileDir;

                // The Paths section of the installation information file gives both the product
                // config file path and the data directory used by the non-SQL branch.
                string galraliaConfigFilePath = InstallerBootstrapper.InstallInfo.IniReadValue(Strings.Paths, Strings.ConfigFilePath, "", installationInformationFile);
                string clientPath = InstallerBootstrapper.InstallInfo.IniReadValue(Strings.Paths, Strings.DataDirectory, "", installationInformationFile);

                if (File.Exists(galraliaConfigFilePath))
                {
                    string db_type = InstallerBootstrapper.InstallInfo.IniReadValue(Strings.Database, Strings.DBMS, "", galraliaConfigFilePath);

                    // The DBMS value is compared with Strings.SQLServer ignoring case; it decides
                    // whether the clients INI sits in the database directory or under the data
                    // directory.
                    if (String.Compare(db_type, Strings.SQLServer, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        configFilePath = InstallerBootstrapper.InstallInfo.IniReadValue(Strings.Database, Strings.DBDir, "", galraliaConfigFilePath);
                        // For SQL Server installs the clients INI is looked up inside the DBDir
                        // folder named in the product config file.
                        configFilePath = Path.Combine(configFilePath, Strings.GalraliaClientsIni);

                        if (File.Exists(configFilePath))
                        {
                            string value = InstallerBootstrapper.InstallInfo.IniReadValue(Strings.Database, Strings.MaxUsers, "", configFilePath);

                            if (value != "")
                            {
                                InstallerBootstrapper.InstallInfo.NumberOfOfflineUsers = Convert.ToInt32(value);
                                // Returning here stops the SQL branch once the value is set; the
                                // other branch ends the method on its own.
                                return;
                            }
                        }
                    }
                    else
                    {
                        configFileDir = InstallerBootstrapper.InstallInfo.IniReadValue(Strings.Paths, Strings.ConfigDirectory, "", galraliaConfigFilePath);

                        // A trailing backslash is added so the file name can be appended. Example:
                        // data directory "D:\Data\" and config directory "Conf" give
                        // "D:\Data\Conf\" followed by the clients INI name.
                        if (!configFileDir.EndsWith(Strings.BackwardSlash))
                        {
                            configFileDir = configFileDir + Strings.BackwardSlash;
                        }

                        configFilePath = clientPath + configFileDir + Strings.GalraliaClientsIni;

                        if (File.Exists(configFilePath))
                        {
                            string value = InstallerBootstrapper.InstallInfo.IniReadValue(Strings.Database, Strings.MaxUsers, "", configFilePath);

                            if (value != "")
                            {
                                InstallerBootstrapper.InstallInfo.NumberOfOfflineUsers = Convert.ToInt32(value);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Client Installation Scenarios Code

        /// <summary>
        /// Create Client Installation File
        /// </summary>
        /// <returns>0 on success, a negative value on error</returns>
        public int CreateClientInstallationFile()
        {
            // Writes the client installation file into InstallationRoot only when the host part of
            // the shared SqlServerAndInstanceName is this machine. For any other host it writes
            // nothing and returns 0. Returns -1 when the old file cannot be deleted, -2 when
            // writing fails, and -3 for any other exception.
            try
            {
                char[] charArray = @"\".ToCharArray();
                string installDir, serverAndInstanceName, installParams, wizardExePath;
                //strings[0] = hostserver name
                string installServerName = "";
                //strings[1] = instance name
                string installSQLInstanceName = "";
                string localMachineName = Environment.MachineName;
                // Splits on the backslash. Exactly two parts give server and instance, for example
                // "PC01\SQLEXPRESS" gives "PC01" and "SQLEXPRESS". Any other count, such as "PC01"
                // with no backslash, keeps the whole string as the server and an empty instance.
                string[] strings = InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName.Split(charArray);

                if (strings.Length == 2)
                {
                    installServerName = strings[0];
                    installSQLInstanceName = strings[1];
                }
                else
                {
                    installServerName = InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName;
                }

                // Both "[LocalHost]" and "localhost", in any case, are mapped to the real machine
                // name so the comparison below can match.
                if (String.Compare(installServerName, "[LocalHost]", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    installServerName = localMachineName;
                }

                if (String.Compare(installServerName, "localhost", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    installServerName = localMachineName;
                }

                //If hostserver name = localmachine name then continue
                if (String.Compare(localMachineName.ToUpper(), installServerName.ToUpper(), StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The comparison ignores case, so "pc01" and "PC01" count as the same machine.
                    installDir = InstallerBootstrapper.InstallInfo.InstallDir;
                    // Without an instance the server name is used alone, which addresses the
                    // default instance on that host.
                    if (installSQLInstanceName != "")
                    {
                        serverAndInstanceName = installServerName + Strings.BackwardSlash + installSQLInstanceName;
                    }
                    else
                    {
                        serverAndInstanceName = installServerName;
                    }

                    installParams = InstallerBootstrapper.InstallInfo.MbsInstallationParameters;
                    // The ##InstallLanguage## token in the configured parameters is replaced with
                    // the chosen language before the client switches are appended.
                    installParams = installParams.Replace("##InstallLanguage##", InstallerBootstrapper.InstallInfo.MbsInstallationLanguage);
                    // Inserting at Length appends, so the switches follow the configured
                    // parameters in this order: /type, /Server, /installDir, /wait.
                    installParams = installParams.Insert(installParams.Length, " /type=\"CLIENT\"");
                    installParams = installParams.Insert(installParams.Length, " /Server=\"" + serverAndInstanceName + "\"");

                    // Ensures a trailing backslash, so "C:\App" becomes "C:\App\" both in the
                    // /installDir switch and in the INI value written below.
                    if (!installDir.EndsWith(Strings.BackwardSlash))
                    {
                        installDir = installDir + Strings.BackwardSlash;
                    }

                    installParams = installParams.Insert(installParams.Length, " /installDir=\"" + installDir + "\"");
                    installParams = installParams + " /wait";
                    wizardExePath = Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot, InstallerBootstrapper.InstallInfo.WizardExecutable);

                    #region InstallConfig.ini

                    // First remove the file if it's there
                    if (File.Exists(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot, Strings.MiniInstallInstallconfigIni)))
                    {
                        // An existing file is deleted first, so the file opened below starts
                        // empty; if the delete fails the method returns -1 without writing
                        // anything.
                        try
                        {
                            File.Delete(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot, Strings.MiniInstallInstallconfigIni));
                        }
                        catch (Exception ex)
                        {
                            Log("Error when saving client installation file", ex);
                            return -1;
                        }
                    }

                    try
                    {
                        // The quoted wizard path, a space and the parameter string are written as
                        // the file's text. Closing the writer also closes fileStream, which has to
                        // happen before the profile API writes to the same file.
                        FileStream fileStream = new FileStream(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot, Strings.MiniInstallInstallconfigIni), FileMode.OpenOrCreate);
                        StreamWriter streamWriter = new StreamWriter(fileStream);
                        streamWriter.Write('\"' + wizardExePath + '\"' + Common.Code.ConstantValues.Space + installParams);
                        streamWriter.Close();
                        string instconfPath = Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot, Strings.MiniInstallInstallconfigIni);
                        // Opening and closing the path again only makes sure the file exists
                        // before the INI values are added to it.
                        FileStream FileStream2 = new FileStream(instconfPath, FileMode.OpenOrCreate);
                        FileStream2.Close();
                        // The connection section records the local machine name as the SQL server,
                        // the full server or server\instance name, the install directory with its
                        // trailing backslash, and the installation language.
                        IniWriteValue(Strings.ConnectionInformation, Strings.SQLServerName, localMachineName, instconfPath);
                        IniWriteValue(Strings.ConnectionInformation, Strings.SQLInstanceName, serverAndInstanceName, instconfPath);
                        IniWriteValue(Strings.ConnectionInformation, Strings.InstallDirName, installDir, instconfPath);
                        IniWriteValue(Strings.ConnectionInformation, Strings.InstallLanguageName, InstallerBootstrapper.InstallInfo.MbsInstallationLanguage, instconfPath);
                        return 0;//success
                    }
                    catch (Exception ex)
                    {
                        Log("Error when saving client installation file", ex);
                        return -2;
                    }

                    #endregion

                }
            }
            catch (Exception ex)
            {
                Log("Error when saving client installation file", ex);
                return -3;
            }

            // Reached when the host is not this machine: nothing is written and 0 is still
            // returned.
            return 0;//success
        }

        /// <summary>
        /// Create Client Installation File
        /// </summary>
        /// <param name="copyLocation"></param>
        /// <returns>0 on success, a negative value on error</returns>
        public int CreateClientInstallationFile(string copyLocation
                                                , string srvName
                                                , string instName
                                                , string installDir
                                                , string installLanguage)
        {
            try
            {
                // Overload that writes the client installation INI into copyLocation from explicit
                // server, instance, directory and language values. It adds upgrade information and
                // stores the directory in environment variable form instead of writing a command
                // line. Same return codes as the first overload, and 0 with nothing written when
                // srvName is not this machine.
                string localMachineName = Environment.MachineName;

                // "[LocalHost]" and "localhost", compared ignoring case, become the machine name
                // before the host test.
                if (String.Compare(srvName, "[LocalHost]", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    srvName = localMachineName;
                }

                if (String.Compare(srvName, "localhost", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    srvName = localMachineName;
                }

                //If hostserver name = localmachine name then continue
                if (String.Compare(localMachineName, srvName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    string installSQLInstanceName = "";
                    
                    // The instance value written is "server\instance", or the server alone when
                    // instName is empty.
                    if (instName != "")
                    {
                        installSQLInstanceName = srvName + Strings.BackwardSlash + instName;
                    }
                    else
                    {
                        installSQLInstanceName = srvName;
                    }

                    // A trailing backslash is added before the directory is stored and converted,
                    // so the prefix matching in ClientInstallationFilePathToEnviormentVariable
                    // also sees the ending separator.
                    if (!installDir.EndsWith(Strings.BackwardSlash))
                    {
                        installDir = installDir + Strings.BackwardSlash;
                    }

                    // The real path is kept on the shared InstallInfo before installDir is
                    // rewritten. Example: "C:\Program Files\App\" may be written to the file as
                    // "%ProgramFiles%\App\".
                    InstallerBootstrapper.InstallInfo.InstallDirClientInstallset = installDir;
                    installDir = ClientInstallationFilePathToEnviormentVariable(installDir);                                        

                    #region InstallConfig.ini

                    // First remove the file if it's there
                    if (File.Exists(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot, Strings.MiniInstallInstallconfigIni)))
                    {
                        // An existing file of this name in InstallationRoot is removed first; a
                        // failed delete returns -1.
                        try
                        {
                            File.Delete(Path.Combine(InstallerBootstrapper.InstallInfo.InstallationRoot, Strings.MiniInstallInstallconfigIni));
                        }
                        catch (Exception ex)
                        {
                            Log("Error when saving client installation file", ex);
                            return -1;
                        }
                    }

                    try
                    {
                        // The file is created in copyLocation. Its keys are then written one by
                        // one through the profile API.
                        string instconfPath = Path.Combine(copyLocation, Strings.MiniInstallInstallconfigIni);

                        FileStream fs = new FileStream(instconfPath, FileMode.OpenOrCreate);
                        fs.Close();

                        //write instconf.ini
                        IniWriteValue(Strings.ConnectionInformation, Strings.SQLServerName, localMachineName, instconfPath);
                        IniWriteValue(Strings.ConnectionInformation, Strings.SQLInstanceName, installSQLInstanceName, instconfPath);
                        IniWriteValue(Strings.ConnectionInformation, Strings.InstallDirName, installDir, instconfPath);
                        IniWriteValue(Strings.ConnectionInformation, Strings.InstallLanguageName, installLanguage, instconfPath);

                        // The upgrade section carries the product version, package code, CD/DVD or
                        // download kind (as its enum name) and product name from the shared
                        // InstallInfo.
                        IniWriteValue(Strings.UpgradeInformation, Strings.UpgradeVersionName, InstallerBootstrapper.InstallInfo.ProductVersion, instconfPath);
                        IniWriteValue(Strings.UpgradeInformation, Strings.UpgradePackageCodeName, InstallerBootstrapper.InstallInfo.PackageCode, instconfPath);
                        IniWriteValue(Strings.UpgradeInformation, Strings.UpgradeDvdCdDownloadName, InstallerBootstrapper.InstallInfo.CdDvdOrDownloadInstallation.ToString(), instconfPath);
                        IniWriteValue(Strings.UpgradeInformation, Strings.UpgradeProductNameName, InstallerBootstrapper.InstallInfo.ProductName, instconfPath);
                        return 0;//success
                    }
                    catch (Exception ex)
                    {
                        Log("Error when saving client installation file", ex);
                        return -2;
                    }
                    #endregion

                }
            }
            catch (Exception ex)
            {
                Log("Error when saving client installation file", ex);
                return -3;
            }

            return 0;//success
        }

        /// <summary>
        /// Rewrites installDir so that its longest prefix equal to an environment variable's value
        /// is replaced by %NAME%. Example: "C:\Program Files\App\" with ProgramFiles set to
        /// "C:\Program Files" becomes "%ProgramFiles%\App\". A path without a backslash, or with no
        /// matching variable, comes back unchanged, and so does the input after an exception, which
        /// is logged.
        /// </summary>
        public string ClientInstallationFilePathToEnviormentVariable(string installDir)
        {
            string returnInstallDir = installDir;
            
            try
            {
                string enviormentVariableTest = "";
                char[] charArray = @"\".ToCharArray();
                // Splitting "C:\Program Files\App\" gives "C:", "Program Files", "App" and a final
                // "" from the trailing backslash.
                string[] installDirSplitted = installDir.Split(charArray);
                DictionaryEntry tempDictionaryEntry = new DictionaryEntry();
                bool currentDrivePresentsInPath = false;
                
                if (installDirSplitted.Length > 1)
                {
                    foreach (string installDirSplit in installDirSplitted)
                    {                        
                        // Prefixes are rebuilt one segment at a time: "C:", "C:\Program Files",
                        // "C:\Program Files\App", "C:\Program Files\App\". Each is compared
                        // exactly, case included, with every variable's value.
                        if (enviormentVariableTest != "")
                        {
                            enviormentVariableTest = enviormentVariableTest + Strings.BackwardSlash + installDirSplit;
                        }
                        else
                        {
                            enviormentVariableTest = installDirSplit;
                        }
                        
                        foreach (DictionaryEntry item in Environment.GetEnvironmentVariables())
                        {
                            // Within one prefix the first matching variable in enumeration order
                            // wins. A later, longer prefix that matches overwrites
                            // tempDictionaryEntry, so the last matching prefix decides the
                            // variable used.
                            if (enviormentVariableTest == item.Value.ToString())
                            {
                                // A match on NLS_LANG is remembered as the entry but does not by
                                // itself enable the rewrite.
                                if (item.Key.ToString() != "NLS_LANG")
                                {
                                    currentDrivePresentsInPath = true;
                                }

                                tempDictionaryEntry = item;
                                break;
                            }                            
                        }                        
                    }
                }
                                                       
                if (currentDrivePresentsInPath)
                {
                    // Replace removes every occurrence of the matched value, then the %NAME% token
                    // is put in front. Example: "%ProgramFiles%" + "\App\".
                    returnInstallDir = "%" + tempDictionaryEntry.Key + "%" + installDir.Replace(tempDictionaryEntry.Value.ToString(), "");
                }
            }
            catch (Exception ex)
            {
                Log(ex);
            }

            return returnInstallDir;
        }

        public string ClientInstallationFileReturnFilePathFromEnviormentVariable(string installDir)
        {
            // Turns a "%NAME%rest" path back into a real path. A known variable gives its value
            // followed by rest. On a 64-bit OS any variable whose name contains ProgramFiles is
            // redirected to ProgramFiles(x86). When no variable matches, the ProgramFiles folder
            // for the OS bitness is used. A path without "%" comes back unchanged; an empty result
            // falls back to the shared InstallDir.
            string returnInstallDir = installDir;
            
            try
            {
                Log("Installdir from setup.ini: " + installDir);
                if (installDir.Contains("%"))
                {
                    string installDirFromClientEnviorment;

                    // Everything after the last "%" is the relative part. Example:
                    // "%ProgramFiles%\App\" gives "\App\".
                    string dir = installDir.Substring(installDir.LastIndexOf("%") + 1);
                    // Substring(1, LastIndexOf("%")) drops the leading "%" but keeps the closing
                    // one, which the next line removes. Example: the last "%" is at index 13, so
                    // this gives "ProgramFiles%", and then "ProgramFiles".
                    installDirFromClientEnviorment = installDir.Substring(1, installDir.LastIndexOf("%"));
                    installDirFromClientEnviorment = installDirFromClientEnviorment.Replace("%", "");

                    foreach(DictionaryEntry item in Environment.GetEnvironmentVariables())
                    {
                        // The variable name is matched with ordinary, case-sensitive string
                        // equality against each environment variable's key.
                        if (installDirFromClientEnviorment == item.Key.ToString())
                        {
                            returnInstallDir = item.Value + dir;

                            // On a 64-bit OS a name containing ProgramFiles is redirected to the
                            // ProgramFiles(x86) value, so for example "%ProgramFiles%\App\"
                            // becomes that folder followed by "\App\".
                            if (InstallerBootstrapper.InstallInfo.OsBit == 64 && item.Key.ToString().Contains("ProgramFiles"))
                            {
                                returnInstallDir = Environment.GetEnvironmentVariable("ProgramFiles(x86)") + dir;
                            }

                            break;
                        }
                    }

                    // Still containing "%" means no variable matched. The relative part is then
                    // placed under ProgramFiles(x86) on a 64-bit OS or under ProgramFiles on a
                    // 32-bit OS; any other OsBit value leaves the "%" path as it is.
                    if (returnInstallDir.Contains("%"))
                    {
                        if (InstallerBootstrapper.InstallInfo.OsBit == 64)
                        {
                            returnInstallDir = Environment.GetEnvironmentVariable("ProgramFiles(x86)") + dir;
                        }

                        if (InstallerBootstrapper.InstallInfo.OsBit == 32)
                        {
                            returnInstallDir = Environment.GetEnvironmentVariable("ProgramFiles") + dir;
                        }

                    }
                    else
                    {
                        Log("Did not find the correct folder and will use this: " + returnInstallDir);
                    }
                }
            }
            catch (Exception ex)
            {
                Log(ex);
            }

            // Only an empty result, which comes from an empty input, switches to the shared
            // InstallDir; the fallback is logged with the input path.
            if (String.Compare(returnInstallDir, "", StringComparison.OrdinalIgnoreCase) == 0)
            {
                returnInstallDir = InstallerBootstrapper.InstallInfo.InstallDir;
                Log("Install Path Enviorment Variables Check:"
                    + "Enviorment Variable Path: " + installDir + Environment.NewLine
                    + "Full Path to Access: " + Environment.NewLine
                    + "Install directory: "
                    + InstallerBootstrapper.InstallInfo.InstallDir);
            }

            return returnInstallDir;
        }

        /// <summary>
        /// Check if installDir contains the programfiles and compare with the windows enviorment variable programfiles
        /// </summary>
        /// <param name="installDir">full path to installation</param>
        /// <returns></returns>
        public string CheckInstallDirPath(string installDir)
        {
            // Returns installDir unchanged except in two cases. An empty string becomes the shared
            // InstallDir. On a 64-bit OS, a path under ProgramFiles but not under
            // ProgramFiles(x86) gets the ProgramFiles part replaced with the ProgramFiles(x86)
            // value. An exception is logged and the value computed so far is returned.
            string returnInstallDir = installDir;

            if (String.Compare(installDir, "", StringComparison.OrdinalIgnoreCase) == 0)
            {
                returnInstallDir = InstallerBootstrapper.InstallInfo.InstallDir;
            }

            try
            {
                // The rewrite runs on the original installDir, so an empty input keeps the
                // InstallDir fallback, because it contains neither folder.
                if (InstallerBootstrapper.InstallInfo.OsBit == 64)
                {
                    string programFiles = Environment.GetEnvironmentVariable("ProgramFiles");
                    string programFilesx86 = Environment.GetEnvironmentVariable("ProgramFiles(x86)");

                    // The second test is needed because a ProgramFiles(x86) path such as
                    // "C:\Program Files (x86)\App" also contains "C:\Program Files" and would
                    // otherwise be rewritten a second time.
                    if (programFiles != null
                        && installDir.Contains(programFiles)
                            && programFilesx86 != null && !installDir.Contains(programFilesx86))
                    {
                        // Example: with the usual folder values, "C:\Program Files\App" becomes
                        // "C:\Program Files (x86)\App".
                        returnInstallDir = installDir.Replace(programFiles, programFilesx86);
                    }
                }
            }
            catch (Exception ex)
            {
                Log("Error check install dir path"
                    + ex.Data + Environment.NewLine
                    + "InnerException: " + ex.InnerException + Environment.NewLine
                    + "Message: " + ex.Message + Environment.NewLine
                    + "Source: " + ex.Source + Environment.NewLine
                    + "StackTrace: " + ex.StackTrace);
            }

            return returnInstallDir;
        }
        #endregion

        #region CheckWizard, use other SQL instanse, return string and enum

        public int CompareInstalledInstanceWithChosenInstance(out string feedbacktext)
        {
            // Returns -1 with localized feedback when the override INI in InstallDir records a
            // server and an instance that differ from the chosen SqlServerAndInstanceName;
            // otherwise 0 and "". As a side effect, for most install types it first resets the
            // shared SQLInstance and SqlServerAndInstanceName to the standard instance.
            int result = 0;
            feedbacktext = "";
            string configInstanceName, configServerName;
            InstallerBootstrapper.InstallInfo.ConfigIniGetInstanceNameInUse(out configInstanceName, out configServerName);

            // A backslash is added so that server and instance concatenate to "HOST\INST".
            // Example: "PC01" and "SQLEXPRESS" give "PC01\SQLEXPRESS".
            if (configServerName != "" && !configServerName.EndsWith(Strings.BackwardSlash))
            {
                configServerName = configServerName + Strings.BackwardSlash;
            }

            // The FS install type resets the instance only for local installs, the major install
            // type keeps the user's choice, and every other type always resets it to
            // SqlInstanceStandard.
            switch (InstallerBootstrapper.InstallInfo.InstallType)
            {
                case EnuInstallType.InstallTypeInstallFs:

                    if (InstallerBootstrapper.InstallInfo.LocalServerClient == EnuLocalServerOrClient.InstallTypeLocal)
                    {
                        InstallerBootstrapper.InstallInfo.SQLInstance = InstallerBootstrapper.InstallInfo.SqlInstanceStandard;
                        InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName = InstallerBootstrapper.InstallInfo.SQLServer + InstallerBootstrapper.InstallInfo.SQLInstance;
                    }

                    break;
                case EnuInstallType.InstallTypeInstallMajor:
                    break;
                default:
                    InstallerBootstrapper.InstallInfo.SQLInstance = InstallerBootstrapper.InstallInfo.SqlInstanceStandard;
                    InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName = InstallerBootstrapper.InstallInfo.SQLServer + InstallerBootstrapper.InstallInfo.SQLInstance;
                    break;
            }

            //Check if installed named instance is the same as the chose instance
            string installedSqlServerAndInstanceName = configServerName + configInstanceName;

            // SplitServerInstanceString pads its result to at least two elements, so index 1 of
            // the chosen name is always present, even for a name without an instance.
            string[] installedSqlServerName = InstallerBootstrapper.InstallInfo.SplitServerInstanceString(2);
            string[] chosenSqlServerInstance = InstallerBootstrapper.InstallInfo.SplitServerInstanceString(3);

            // The check applies only when both the recorded server and the recorded instance are
            // known and the recorded "HOST\INST" differs from the chosen name, ignoring case.
            if (installedSqlServerName.Length > 0
                && configServerName != ""
                    && configInstanceName != ""
                        && String.Compare(installedSqlServerAndInstanceName.ToUpper(), InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName.ToUpper(), StringComparison.OrdinalIgnoreCase) != 0)
            {
                //If INSTANCE name != dash and chosen instance name != dash and the installed instance do not match the chosen instance
                if (String.Compare(configServerName.ToUpper(), Strings.Dash, StringComparison.OrdinalIgnoreCase) != 0
                    || String.Compare(chosenSqlServerInstance[1].ToUpper(), configInstanceName.ToUpper(), StringComparison.OrdinalIgnoreCase) != 0)
                {
                    // The inner test passes when the recorded server is not Strings.Dash or the
                    // chosen instance differs from the recorded one. The localized template then
                    // has both node placeholders filled with the recorded and the chosen names.
                    string[,] formatentries = new string[2, 2] { { Strings.CurentlyInstalledInstanceNameNode, installedSqlServerAndInstanceName }, { Strings.ChosenNameInstanceNameNode, InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName } };
                    feedbacktext = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("Installation_SQL_Server_wrong_Instancename_now_on_FS_old_new"), formatentries);

                    result = -1;
                    // The log entry holds the recorded and chosen instance names in upper case for
                    // comparison.
                    StringBuilder sb = new StringBuilder();
                    sb.Append("Instancename installed =\"");
                    sb.Append(Environment.NewLine);
                    sb.Append("Instancename installed logged =\"");
                    sb.Append(configInstanceName.ToUpper());
                    sb.Append(Environment.NewLine);
                    sb.Append("Instancename chosen logged =\"");
                    sb.Append(chosenSqlServerInstance[1].ToUpper());
                    sb.Append("\" <> \"");
                    sb.Append(configInstanceName.ToUpper());
                    Log(sb);
                }
            }

            return result;
        }

        /// <summary>
        /// Splits SqlServerAndInstanceName at the backslash into at most maxParts parts, for
        /// example "PC01\SQLEXPRESS" into "PC01" and "SQLEXPRESS". A name without an instance gives
        /// "" as the instance, so the result always has at least two elements.
        /// </summary>
        public string[] SplitServerInstanceString(int maxParts)
        {
            // Split with a count puts any remainder in the last part. Example: "A\B\C" with
            // maxParts 2 gives "A" and "B\C", and with maxParts 3 gives "A", "B" and "C".
            List<string> parts = new List<string>(SqlServerAndInstanceName.Split(Strings.BackwardSlash.ToCharArray(), maxParts));
            // Padding with "" guarantees that callers can read index 1 without a length check.
            // Example: "PC01" gives "PC01" and "".
            while (parts.Count < 2)
            {
                parts.Add("");
            }

            return parts.ToArray();
        }

        /// <summary>
        /// Checks a "server\instance" name before any connection is tried. Returns 0 when valid,
        /// -1 when it starts with "-", "_" or "\", -2 when the server part holds other characters
        /// than letters, digits, ".", "-" and "_" (and is not "(local)"), -3 when it is empty or has
        /// more than maxParts parts, and -4 when the instance is one of IllegalServerInstanceNames.
        /// A trailing backslash ("PC01\") is valid; the page drops it.
        /// </summary>
        public int ValidateSQLServerAndInstanceName(int maxParts, string serverAndInstance)
        {
            int result = 0;
            // The name is trimmed, so surrounding spaces neither count as characters nor make a
            // blank entry look non-empty.
            string name = serverAndInstance.Trim();
            string[] parts = name.Split(Strings.BackwardSlash.ToCharArray());

            // The list of reserved instance names gets its default only when none was set; a value
            // set earlier is kept and used both here and in the -4 feedback text.
            if (IllegalServerInstanceNames == null)
            {
                IllegalServerInstanceNames = "DEFAULT, MSSQLSERVER";
            }

            if (name == "" || parts.Length > maxParts)
            {
                // The empty test comes first because the next test reads name[0], which would
                // throw on "". Example: "PC01\A\B" has three parts, so with maxParts 2 it gives
                // -3.
                result = -3;
            }
            else if ("-_\\".IndexOf(name[0]) >= 0)
            {
                // The first character alone is tested, so "PC-01" passes this test while "-PC01"
                // or "\PC01" gives -1.
                result = -1;
            }
            else if (parts[0] != "(local)" && !parts[0].All(c => Char.IsLetterOrDigit(c) || c == '.' || c == '-' || c == '_'))
            {
                // Every character of the server part must be a letter, digit, ".", "-" or "_".
                // "(local)" is exempt because its parentheses would fail that test.
                result = -2;
            }
            else if (parts.Length > 1 && IllegalServerInstanceNames.Split(',').Any(illegal => String.Compare(illegal.Trim(), parts[1], StringComparison.OrdinalIgnoreCase) == 0))
            {
                // Only the second part is compared, ignoring case, against each comma-separated
                // entry with spaces trimmed. Example: "pc01\default" gives -4, while "PC01\" has
                // an empty second part and stays valid.
                result = -4;
            }

            return result;
        }

        /// <summary>
        /// The localized text for a result of ValidateSQLServerAndInstanceName, shown to the user as
        /// a warning; "" for 0.
        /// </summary>
        public string ValidateSqlServerAndInstanceFeedback(int validationResult)
        {
            // Maps -1, -2 and -3 to fixed localized texts and -4 to a text that lists the reserved
            // names; any other value keeps the empty text.
            string feedback = "";
            switch (validationResult)
            {
                case -1:
                    feedback = CultureAndLanguage.Get("members5332");
                    break;
                case -2:
                    feedback = CultureAndLanguage.Get("members5334");
                    break;
                case -3:
                    feedback = CultureAndLanguage.Get("members5335");
                    break;
                case -4:
                    // The *ILLEGALINSTANCENAME* placeholder is filled with the current list, so
                    // the message always matches what ValidateSQLServerAndInstanceName rejected.
                    string[,] formatentries = new string[1, 2] { { "*ILLEGALINSTANCENAME*", IllegalServerInstanceNames } };
                    feedback = FormatInstallationText(CultureAndLanguage.Get("members5336"), formatentries);
                    break;
            }

            MessageBox.Show(feedback);

            return feedback;
        }

        /// <summary>
        /// Connects to serverAndInstance with Windows authentication and runs query. Returns
        /// {message, status}: status "1" when the query returns a row, "2" when the server answers
        /// but the query finds nothing or fails (no installation there), and "notconnected" when no
        /// connection can be made. The keyword "LocalMachine" instead of a query only tests the
        /// connection ("1" when it opens).
        /// </summary>
        public string[] CheckSQLServerConnection(string query, string serverAndInstance)
        {
            string[] result = new string[2];
            // The *SQLSERVERINSTANCE* placeholder lets each localized status text name the server
            // being tested.
            string[,] server = new string[1, 2] { { "*SQLSERVERINSTANCE*", serverAndInstance } };
            SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder();
            connectionString.DataSource = serverAndInstance;
            // Integrated security connects as the current Windows account, so the result depends
            // on that account's rights on the server.
            connectionString.IntegratedSecurity = true;

            // The using block closes and disposes the connection after both the open attempt and
            // the query.
            using (SqlConnection connection = new SqlConnection(connectionString.ConnectionString))
            {
                try
                {
                    connection.Open();
                    result[0] = FormatInstallationText(CultureAndLanguage.Get("IDS_SQLSERVER_CONNECTED"), server);
                    result[1] = "1";
                }
                catch (Exception err)
                {
                    Log("CheckSQLServerConnection: no connection to " + serverAndInstance, err);
                    result[0] = FormatInstallationText(CultureAndLanguage.Get("IDS_SQLSERVER_NOTCONNECTED"), server) + Environment.NewLine + err.Message;
                    result[1] = "notconnected";
                }

                // The query runs only when the connection opened, and never for the "LocalMachine"
                // keyword, so "notconnected" is final.
                if (result[1] == "1" && query != "LocalMachine")
                {
                    try
                    {
                        using (SqlCommand command = new SqlCommand(query, connection))
                        {
                            // ExecuteScalar returns null only when the query yields no row. A row
                            // whose first column is NULL returns DBNull.Value instead, which still
                            // counts as found and keeps status "1".
                            if (command.ExecuteScalar() == null)
                            {
                                result[1] = "2";
                            }
                        }
                    }
                    catch (SqlException err)
                    {
                        Log("CheckSQLServerConnection: " + query, err);
                        result[1] = "2";
                    }

                    if (result[1] == "2")
                    {
                        // For status "2" the connected message is replaced by the no-installation
                        // message.
                        result[0] = FormatInstallationText(CultureAndLanguage.Get("IDS_SQLSERVER_NOINSTALLATION"), server);
                    }
                }
            }

            Log("CheckSQLServerConnection " + serverAndInstance + " status: " + result[1]);
            return result;
        }

        /// <summary>
        /// Fills AvailableSQLServers with the SQL Server instances that answer on the network, as
        /// "server" or "server\instance". A failed search is logged and leaves the list empty.
        /// </summary>
        public void SetSQLServerInstancesFromTheNetWorkToArrayList()
        {
            // Clearing first means repeated calls replace the list instead of appending
            // duplicates.
            AvailableSQLServers.Clear();
            try
            {
                // GetDataSources blocks until the network search finishes and returns one row per
                // instance that answered.
                DataTable servers = SqlDataSourceEnumerator.Instance.GetDataSources();
                foreach (DataRow server in servers.Rows)
                {
                    string instance = server["InstanceName"].ToString();
                    // An empty InstanceName (a DBNull also turns into "") marks a default
                    // instance, listed by server name alone. Example: "PC01" and
                    // "PC01\SQLEXPRESS".
                    AvailableSQLServers.Add(instance == "" ? server["ServerName"].ToString() : server["ServerName"] + Strings.BackwardSlash + instance);
                }
            }
            catch (Exception err)
            {
                Log("SetSQLServerInstancesFromTheNetWorkToArrayList", err);
            }

            Log("SQL Servers found on the network: " + AvailableSQLServers.Count);
        }
        #endregion GetSQLCEDrive
        /// <summary>
        /// Returns the DriveInfo whose root directory equals the root of path, or null when none
        /// matches or an error occurs. Example: "D:\Data\Db" has root "D:\" and returns drive D.
        /// The path does not have to exist; a UNC path matches no drive letter and gives null.
        /// </summary>
        public DriveInfo GetCurrentDriveInfo(string path)
        {
            try
            {
                var directoryInfo = new DirectoryInfo(path);
                var drives = DriveInfo.GetDrives();

                if (drives.Length > 0)
                {
                    foreach (var drive in drives)
                    {
                        try
                        {
                            // Roots are compared as exact strings, case included. An IOException
                            // from one drive is logged and the search continues with the next one.
                            if (drive.RootDirectory.ToString() == directoryInfo.Root.ToString())
                            {
                                return drive;
                            }
                        }
                        catch (IOException ex)
                        {
                            Log(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log(ex);
            }

            return null;
        }

        /// <summary>
        /// Returns true when the drive's TotalFreeSpace is strictly greater than the shared
        /// DiskSpaceRequired. TotalFreeSpace is in bytes and ignores per-user quotas. Equal amounts
        /// give false. Any exception is logged and leaves the result true.
        /// </summary>
        public bool GetAvailableDiskSpace(DriveInfo drive)
        {
            bool hasFreeDiskSpace = true;

            try
            {
                long freedrive1 = drive.TotalFreeSpace;
                
                // The comparison is strict: free space exactly equal to the requirement counts as
                // not enough.
                if (freedrive1 > InstallerBootstrapper.InstallInfo.DiskSpaceRequired)
                {
                    Log("Enough free disk space: " + drive.TotalFreeSpace
                                + " / required: "
                                    + InstallerBootstrapper.InstallInfo.DiskSpaceRequired);
                }
                else
                {
                    Log("Not enough free disk space: " + drive.TotalFreeSpace
                                + " / required: "
                                    + InstallerBootstrapper.InstallInfo.DiskSpaceRequired);
                    hasFreeDiskSpace = false;
                }
            }
            catch (Exception ex)
            {
                Log(ex);
            }

            return hasFreeDiskSpace;
        }

        /// <summary>
        /// Get installation screen resolution
        /// </summary>
        /// <returns>Width and height of the primary monitor</returns>
        public int[] GetScreenResolution()
        {
            // Returns width and height of the primary monitor in pixels; after an exception, which
            // is logged, the array keeps its default zeros.
            int[] returnArray = new int[2];

            try
            {
                returnArray[0] = SystemInformation.PrimaryMonitorSize.Width;
                returnArray[1] = SystemInformation.PrimaryMonitorSize.Height;
            }
            catch (Exception ex)
            {
                Log("Screen resolution", ex);
            }

            return returnArray;
        }

        /// <summary>
        /// Converts bytes to kb, mb or gb
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public double ConvertBytes(double bytes, string type)
        {
            // Unit codes are case-sensitive: "B", "K", "M" and "G" divide by 1, 1024, 1024² and
            // 1024³. Any other code returns bytes unchanged. Example: 3221225472 with "G" gives 3,
            // and 1048576 with "M" gives 1.
            double returnType= bytes;

            try
            {
                const int Base = 1024;

                switch (type)
                {
                    case "B":
                        returnType = bytes;
                        break;
                    case "K":
                        returnType = (double)bytes / (double)Base;
                        break;
                    case "M":
                        returnType = (double)bytes / Square(Base);
                        break;
                    case "G":
                        returnType = bytes / Cube(Base);
                        break;
                }
            }
            catch (Exception ex)
            {
                Log("Bytes to GB Converion Error", ex);
            }

            return returnType;
        }

        /// <summary>
        /// Returns number squared as a double, for example 1024 gives 1048576.
        /// </summary>
        private static double Square(int number)
        {
            return Math.Pow(number, 2);
        }

        /// <summary>
        /// Returns number cubed as a double, for example 1024 gives 1073741824, so the result does
        /// not overflow an int.
        /// </summary>
        private static double Cube(int number)
        {
            return Math.Pow(number, 3);
        }
    }
}
