using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Management;
using IxriLin.Enumerators;
using IxriLin.OSInformation;
using IxriLin.PreRequisites;
using IxriLin.SupportObjects;
using System.DirectoryServices;
using System.Security.Principal;
using IxriLin.OSInformation.DomainController;

namespace IxriLin
{
    public partial class InstallInformation
    {
        #region Win32dlls;

        [DiagnosticInfoAttribute("WritePrivateProfileString")]
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(
            string section,
            string key,
            string val,
            string filePath
            );

        [DiagnosticInfoAttribute("GetPrivateProfileString")]
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(
            string section,
            string key,
            string def,
            StringBuilder retVal, 
            int size,
            string filePath
            );
        #endregion;

        #region gets and sets from registry and  all related functions such as firewall et al.;


        /// <summary>
        /// Get the registy value string from value
        /// </summary>
        /// <param name="registrykey"></param>
        /// <param name="registryvalue"></param>
        /// <returns></returns>
        public Version RegistryGetVersionNumberValueFromRegistryLocalMachine(string registrykey, string registryvalue)
        {
            // Null is returned when the key is missing, the value is absent or the text is not a
            // valid version string; only failures other than a null reference are logged.
            Version returnvalue = null;
            try
            {
                //open subkey as read only by default since .net 2.0
                RegistryKey key = Registry.LocalMachine.OpenSubKey(registrykey);
                if (key != null)
                {
                    // The cast throws InvalidCastException when the value is not a string, and
                    // that is logged and gives null.
                    string keyvalue = (string)key.GetValue(registryvalue);
                    returnvalue = new Version(keyvalue);
                }

            }
            catch (NullReferenceException){}
            catch (Exception ex)
            {
                this.Log(ex);
            }
            return returnvalue;
        }

        /// <summary>
        /// Get the string array value from the requested registry value
        /// </summary>
        /// <param name="registrykey"></param>
        /// <param name="registryvalue"></param>
        /// <returns></returns>
        public string[] RegistryGetArrayFromLocalMachine(string registrykey, string registryvalue)
        {
            try
            {
                // A missing key, a missing value, an empty array or a non-string-array value all
                // give a one-element array holding an empty string, so callers never receive null.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registrykey))
                {
                    if (key != null)
                    {
                        string[] returnvalue = (string[])key.GetValue(registryvalue);
                        if (returnvalue != null && returnvalue.Length > 0)
                        {
                            return returnvalue;
                        }
                    }
                }
                return new[] {""};

            }
            catch (Exception)
            {
                return new[] {""};
            }
        }

        /// <summary>
        /// Fetch registrykeys by reading the regkey registry and return array with "valuename/value" for all entries in the regkey
        /// </summary>
        /// <param name="registrykey"></param>
        /// <returns></returns>
        public string[,] RegistryGetArrayOfKeyContent(string registrykey)
        {
            const int valueNameIndex = 0;
            const int valueIndex = 1;
            int index = 0;
            // With no key or no values the result is one empty row, so loops over GetLength(0) run
            // once and match nothing.
            string[,] retval = new[,] { { "", "" } }; //set to empty, but make it contain entries

            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(registrykey);
            if (regKey != null)
            {
                string[] valuenames = regKey.GetValueNames();
                if (valuenames.Length > 0)
                {
                    int count = valuenames.Length;
                    retval = new string[count, 2];
                    foreach (string valuename in valuenames)
                    {
                        retval[index, valueNameIndex] = valuename;
                        // The cast throws for non-string values such as DWORDs, and this method
                        // has no catch, so one such value makes the call fail.
                        retval[index, valueIndex] = (string)regKey.GetValue(valuename);
                        index = index + 1;
                    }
                }
            }
            return retval;

        }

        /// <summary>
        /// Go thru values and determine if the value is a part of the registry.. returning an integer
        /// </summary>
        /// <param name="registrykey"></param>
        /// <param name="registryvalue"></param>
        /// <param name="instancename"></param>
        /// <returns></returns>
        public int RegistryCheckIfStringValueIsPresentFromLocalMachine(string registrykey, string registryvalue, string instancename)
        {
            const int returnfail = 0;
            const int returnok = 1;

            // The match is exact and case-sensitive, unlike the case-insensitive lookups elsewhere
            // in this class; 1 means found and 0 means not found or unreadable.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(registrykey);
            if (key != null)
            {
                string[] returnvalue = (string[])key.GetValue(registryvalue);
                if ((returnvalue != null) && (returnvalue.Length > 0))
                {
                    if (returnvalue.Any(x => x == instancename))
                    {
                        return returnok;
                    }
                }
            }
            return returnfail;
        }

        /// <summary>
        /// From the internal SQL Instance table.. return the value of the SQL Instance name
        /// If SQLInstanceName is Default, then fetch the information from the system administrator
        /// If SQL Instance is not == 0, fetch the SQL Instance name from the table
        /// </summary>
        /// <returns></returns>
        public string GetRealSQLInstanceName()
        {
            string realSqlInstanceName;
            // An empty instance name means the default instance, which is addressed by the local
            // server name.
            if (string.Compare(InstallerBootstrapper.InstallInfo.SQLInstance, "", StringComparison.OrdinalIgnoreCase) == 0)
            {
                realSqlInstanceName = InstallerBootstrapper.InstallInfo.LocalServerName;
                Log("Defaultinstance is used at this computer: " + realSqlInstanceName);
            }
            else
            {
                realSqlInstanceName = InstallerBootstrapper.InstallInfo.SQLInstance;
                Log("Specific instance is used: " + realSqlInstanceName);
            }
            return realSqlInstanceName;
        }

        /// <summary>
        /// Get the internal MBSinstance name
        /// </summary>
        /// <param name="instanceKey"></param>
        /// <returns></returns>
        [DiagnosticInfoAttribute("GetSQLServerInstanceInternalName")]
        string GetSQLServerInstanceInternalName(string instanceKey)
        {
            string retvalue = null;
            try
            {
                string[,] regInstanceArray = RegistryGetArrayOfKeyContent(InstallerBootstrapper.InstallInfo.SqlServerInstaceBitStateRegistry +
                                                                          @"\Instance Names\SQL");
                // The loop does not stop at a match, so the last case-insensitive match wins; null
                // is returned when no name matches.
                for (int i = 0; i < regInstanceArray.GetLength(0); i++)
                {
                    if (string.Compare(regInstanceArray[i, 0], instanceKey, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        retvalue = regInstanceArray[i, 1];
                    }
                }

            }
            catch (Exception ex)
            {
                Log(ex);
            }
            return retvalue;
        }

        /// <summary>
        /// Determine if the needed edition AND type is selceted, this also verifies the version minimum to have or fail on entry
        /// </summary>
        /// <param name="sqlInstanceInfo"></param>
        /// <returns></returns>
        public bool HasSQLInstanceCorrectEditonAndType(SQLInstanceInformation sqlInstanceInfo)
        {
            StringBuilder instanceDescription = GetSqlInstanceInformationDescription(sqlInstanceInfo);
            Log(GetType().Name, "SQLInstanceInformation", "", instanceDescription.ToString());
            bool retval = true;
            try
            {
                if (sqlInstanceInfo != null)
                {
                    // The bitness is copied even when the checks below send the setup to a new
                    // install.
                    InstallerBootstrapper.InstallInfo.SqlServerInstanceBit = sqlInstanceInfo.ServerBit;
                    //Check if there ever has been a instance installed, or if we can do anything but install..
                    if (sqlInstanceInfo.MSSQLInstanceName != "")
                    {
                        if (sqlInstanceInfo.EditionType != "")
                        {
                            InstallerBootstrapper.InstallInfo.SqlServerLocalInstalledType = sqlInstanceInfo.EditionType;
                            // A version of 0.0.0 marks an instance with no known version and leads
                            // to an upgrade.
                            if (sqlInstanceInfo.SQLServerInstanceVersion != new Version("0.0.0"))
                            {
                                InstallerBootstrapper.InstallInfo.SqlServerLocalInstalledVersion = sqlInstanceInfo.SQLServerInstanceVersion;
                                if (sqlInstanceInfo.SQLServerInstanceVersion < InstallerBootstrapper.InstallInfo.SqlMinimumVersion)
                                {
                                    // Non-Express editions below the general minimum are accepted
                                    // and only fail when they are also below the non-Express
                                    // minimum; Express editions below the minimum are set to
                                    // upgrade.
                                    if (!sqlInstanceInfo.EditionType.Contains("Express"))
                                    {
                                        //Sentinel 5 server allowes us to use non express servers.. whick is desireable in a larger context
                                        InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions = EnuSqlServerInstanceOptions.Sqlsufficientnonexpresschosenbyuser;
                                        if (sqlInstanceInfo.SQLServerInstanceVersion < InstallerBootstrapper.InstallInfo.SqlminimumVersionNonExpress)
                                        {
                                            Log("Chosen instance has a version that is to low, " + sqlInstanceInfo.SQLServerInstanceVersion + " compare to " + InstallerBootstrapper.InstallInfo.SqlMinimumVersion);
                                            retval = false;
                                        }
                                        Log("Instance is set as sufficient - NON EXPRESS!");
                                    }
                                    else
                                    {
                                        Log("Instance is set as sufficient - NON EXPRESS!");
                                        InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions = EnuSqlServerInstanceOptions.Sqlupgradeinstance;
                                    }
                                }
                                else
                                {
                                    Log("Chosen instance has a higher version or has the minumum required version "+ sqlInstanceInfo.SQLServerInstanceVersion +" compare to " + InstallerBootstrapper.InstallInfo.SqlMinimumVersion);
                                    InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions = EnuSqlServerInstanceOptions.Sqlsufficientexpresschosenbyuser;
                                }
                            }
                            else
                            {
                                Log("Instance has no assigned version: " + sqlInstanceInfo.SQLServerInstanceVersion);
                                InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions = EnuSqlServerInstanceOptions.Sqlupgradeinstance;
                            }
                        }
                        else
                        {
                            Log("No edition is set at this computer, but an instance does exist, install SQL Server");
                            InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions = EnuSqlServerInstanceOptions.Sqlinstallnewinstance;
                        }
                    }
                    else
                    {
                        Log("No instance is installed at this computer, please install one!");
                        InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions = EnuSqlServerInstanceOptions.Sqlinstallnewinstance;
                    }
                }
                else
                {
                    Log("The SQL information handle is NULL so a new instance shall be installed");
                    InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions = EnuSqlServerInstanceOptions.Sqlinstallnewinstance;
                }
                // A confirmed user choice to upgrade overrides whatever option was set above,
                // including new-install cases.
                if (InstallerBootstrapper.InstallInfo.SqlServerInstanceUpgradeUser)
                {
                    InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions = EnuSqlServerInstanceOptions.Sqlupgradeinstanceuserconfirmed;
                }
            }
            catch(Exception ex)
            {
                Log(ex);
            }
            Log("Instance option is set to be: " + InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions); 
            return retval;
        }

        /// <summary>
        /// Determine in a couple of lists BOTH Architectures, to determine if a reboot is required before next install steps.
        /// In order of the list.
        /// List is:
        /// 1.PendingFileRenameOperations
        /// 2.Computer Name new name (machine difference)
        /// Updateexequesting
        /// </summary>
        /// <returns></returns>
        public bool IsRebootRequiredBeforeSQLServerInstallation()
        {
            Log("Check if a reboot is required before install");
            ConfigFileSettings configFileSettings = new ConfigFileSettings();
            List<string> tempRegistryKeys = new List<string>
                {
                    GetBasicRegistryHive() + configFileSettings.GetSingleUserSettingsNodeAppConfig("RegistryRebootRunOnce"),
                    GetBasicRegistryHive() + configFileSettings.GetSingleUserSettingsNodeAppConfig("RegistryRebootRunServicesOnce"),
                    GetBasicRegistryHive() + configFileSettings.GetSingleUserSettingsNodeAppConfig("RegistryRebootRunOnceEx")
                };
            SqlServerInstanceDetector prereqChecker = new SqlServerInstanceDetector();
            // The machine hive is checked first, then the current user, then the generic key pair;
            // each later check runs only when the earlier ones found nothing.
            bool isThereSomethingThere = prereqChecker.NeedsRebootFromKeyListWithFlag(EnuHkeyHive.HkeyLocalMachine, tempRegistryKeys, true);
            if (!isThereSomethingThere) //Check if there is anything in the HKCU..
            {
                List<string> tempCurrentUserRegistryKeys = new List<string> { configFileSettings.GetSingleUserSettingsNodeAppConfig("RegistryRebootHKCURunOnce") };
                isThereSomethingThere = prereqChecker.NeedsRebootFromKeyListWithFlag(EnuHkeyHive.HkeyCurrentUser, tempCurrentUserRegistryKeys, true);
            }
            if (!isThereSomethingThere)//when on win7.. where above returns false due to c strings..
            {
                string[,] tempDualRegistryKeys = new[,]{
                                                    {configFileSettings.GetSingleUserSettingsNodeAppConfig("RegistryRebootSessionManager"), 
                                                    configFileSettings.GetSingleUserSettingsNodeAppConfig("RegistryRebootPendingFileRenameOperationss")}
                                                    };
                isThereSomethingThere = prereqChecker.NeedsRebootFromKeyPairs(EnuHkeyHive.HkeyLocalMachine, tempDualRegistryKeys);
                
            }

            Log("Reboot is required: " + isThereSomethingThere, false);
            return isThereSomethingThere;
        }

        /// <summary>
        /// Check if a reboot shall be initialized before the SQL installation, this function simply check the wanted state.
        /// </summary>
        /// <returns></returns>
        public bool CheckForRebootPriorSQLServerInstallation()
        {
            bool retVal = false;
            // Only new installs and upgrades can prompt for a reboot; reusing an existing instance
            // never does.
            if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlinstallnewinstance ||
                InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlupgradeinstance)
            {
                //I.E we need to install or upgrade the sql server instance, do NOT repair!!
                if (InstallerBootstrapper.InstallInfo.IsRebootRequiredBeforeSQLServerInstallation()) //Reboot is an option!!
                {
                    // True is returned even when the user cancels; cancelling only sets the finish
                    // dialog type to -1.
                    retVal = true;
                    DialogResult res = MessageBox.Show(CultureAndLanguage.Get("Rebootbeforesqlnew"), "Attention", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    if (res == DialogResult.Cancel)
                    {
                        Log("SQLServer installation was aborted due to user action", false);
                        InstallerBootstrapper.InstallInfo.ShowFinishDialogType = -1;
                    }
                    else
                    {
                        Log("SQLServer installation shall proceed with a reboot", false);
                    }
                } //end Rebootoption
            } //end right sqlinstalloption
            return retVal;
        }
        /// <summary>
        /// Set the startup information to automatically run this program in the new environment.
        /// </summary>
        /// <returns></returns>
        public bool RebootSetRunOnceInformationStartShutDown()
        {
            bool retValue = false;
            try
            {
                RegistryHelper registryHelper = new RegistryHelper();
                //Create the startup string
                StringBuilder startupexe = new StringBuilder();
                // Every argument after the executable path is wrapped in double quotes so values
                // with spaces stay single arguments after the restart; a value that itself holds a
                // quote would break this.
                startupexe.Append(Application.ExecutablePath);
                startupexe.Append(" ");
                startupexe.Append('"');
                startupexe.Append(InstallerBootstrapper.InstallInfo.MbsInstallationLanguage);
                startupexe.Append('"');
                startupexe.Append(" ");
                startupexe.Append('"');
                startupexe.Append(InstallerBootstrapper.InstallInfo.PartnerName);
                startupexe.Append('"');
                startupexe.Append(" ");
                startupexe.Append('"');
                startupexe.Append(InstallerBootstrapper.InstallInfo.StartUpParamterOverrideOs);
                startupexe.Append('"');
                startupexe.Append(" ");
                startupexe.Append('"');
                startupexe.Append(InstallerBootstrapper.InstallInfo.ShowInvisibleControls);
                startupexe.Append('"');
                startupexe.Append(" ");
                startupexe.Append('"');
                startupexe.Append(InstallerBootstrapper.InstallInfo.StartUpParamterProductVersion);
                startupexe.Append('"');
                startupexe.Append(" ");
                startupexe.Append('"');
                startupexe.Append(InstallerBootstrapper.InstallInfo.StartUpParamterMsiPath);
                startupexe.Append('"');
                startupexe.Append(" ");
                startupexe.Append('"');
                startupexe.Append(InstallerBootstrapper.InstallInfo.StartUpParamaterMmCodeShallWe);
                startupexe.Append('"');
                startupexe.Append(" ");
                startupexe.Append('"');
                startupexe.Append(InstallerBootstrapper.InstallInfo.StartUpParameterMmCodeToSet);
                startupexe.Append('"');

                //create the actual registry key
                string tempBase = InstallerBootstrapper.InstallInfo.GetBasicRegistryHive();
                ConfigFileSettings config = new ConfigFileSettings();

                // The command line is stored under the RunOnce key, the first key the reboot check
                // reads, so Windows starts the wizard again after the restart.
                registryHelper.SetRegistryStringValue(EnuHkeyHive.HkeyLocalMachine, tempBase + config.GetSingleUserSettingsNodeAppConfig("RegistryRebootRunOnce"), "UpdateExe", startupexe.ToString());

                //Shut down the computer to allow SQL Server to be installed before we can install finally.
                OperatingSystemInfo tempshutDown = new OperatingSystemInfo();
                // The restart is requested before the install state is recorded, so a failure in
                // the logging below leaves a restart issued but returns false.
                tempshutDown.ShutDown(EnuShutDownOptions.ShutdownoptionsRestart, 0, false, false, "Before SQL Install", false, true);

                Log("Started Shutdown, reboot causes the registry path: " + tempBase + config.GetSingleUserSettingsNodeAppConfig("RegistryRebootRunOnce")+ "UpdateExe is set to this startup parameters: " + startupexe, false);
                /*We want to close our current installation and show a nice dialog.. to restart again when the restart has occured.*/
                InstallerBootstrapper.InstallInfo.Log(SupportObjects.Logging.EnuLogType.ReportTypeText, SupportObjects.Logging.EnuLogFile.LogFileInstallState,
               SupportObjects.Logging.EnuLogFile.LogFileInstallState2, 3010.ToString());
                InstallerBootstrapper.InstallInfo.ShutDownOption = EnuShutDownOptions.ShutdownoptionsRestart;
                retValue = true;
            }
            catch (Exception ex)
            {
                Log("WARNING: Failed Onrestart API", ex);
            }
            Log("Return value is " + retValue);
            return retValue;
        }

        /// <summary>
        /// From the config file, determine where the current registry key shall look
        /// </summary>
        /// <returns></returns>
        public string GetBasicRegistryHive()
        {
            string currentRegistryKey;
            ConfigFileSettings configFileSettings = new ConfigFileSettings();
            currentRegistryKey = configFileSettings.GetSingleUserSettingsNodeAppConfig("RegistrySoftware");
            // Only an OS bitness of exactly 64 switches to the 64-bit base path; any other value
            // keeps the 32-bit one.
            if (InstallerBootstrapper.InstallInfo.OsBit == 64)
            {
                currentRegistryKey = configFileSettings.GetSingleUserSettingsNodeAppConfig("RegistrySoftwareWow6432Node");
            }
            return currentRegistryKey;
        }

        /// <summary>
        /// Set windows firewall settings(exceptions.. for preinstalled products.
        /// All settings regarding windows firewall are here
        /// </summary>
        /// <returns></returns>
        public bool SetWallSettings()
        {
            // On a 32-bit OS the native SQL Server key is used, otherwise its Wow6432Node copy;
            // the string is passed on as a registry key path.
            string prgFiles = new ConfigFileSettings().GetSingleUserSettingsNodeAppConfig(InstallerBootstrapper.InstallInfo.OsBit == 32 ? "SQLServerKeys_RootOnX86" : "SQLServerKeys_RootX86OnX64");
            bool returner;
            returner = InstallerBootstrapper.InstallInfo.FireWallAddApplication(InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected.SqlServr,
                                                     Path.Combine(InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected.SQLBinRoot,
                                                                  InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected.SqlServr), 1, 1);
            if (returner)
            {
                Log("SqlSever.exe was succeccfully added to Firewall");
            }
            // Each step overwrites returner, so the result only reports whether the port rule was
            // added; the two earlier outcomes are only logged.
            returner = FireWallAddSqlBrowserToFireWall(prgFiles + @"\90\Shared\");
            if (returner)
            {
                Log("sqlbrowser.exe was successfully added to the firewall");
            }

            returner = AddSQLServerPortToFireWall();
            if (returner)
            {
                Log("TCpip port was successfully added to the firewall");
            }
            return returner;
        }

        /// <summary>
        /// Fetch PRogram Files x86 folder regardless if this is running 64 or 32 bit.
        /// </summary>
        /// <returns></returns>
        public string GetProgramFilesx86()
        {
            const string programX64 = "ProgramW6432";

            // A 64-bit process, or a 32-bit process on a 64-bit OS where ProgramW6432 is set, both
            // need the x86 folder; only a plain 32-bit OS falls back to ProgramFiles.
            if (8 == IntPtr.Size || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable(programX64))))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }
            return Environment.GetEnvironmentVariable("ProgramFiles");
        }

        /// <summary>
        /// Add a trailing slash to the path
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string AddTrailingSlashToPath(string directory, string fileName)
        {
            StringBuilder dependency = new StringBuilder();
            dependency.Append(directory);
            // Throws when directory is null; for example "C:\Sql" and "sqlservr.exe" give
            // "C:\Sql\sqlservr.exe", and "C:\Sql\" gives the same result.
            if (!directory.EndsWith(@"\"))
            {
                dependency.Append(@"\");
            }
            dependency.Append(fileName);
            return dependency.ToString();
        }

        /// <summary>
        /// Determine the SQL Server executable path from the registry.
        /// </summary>
        /// <param name="regKey"></param>
        /// <returns></returns>
        public bool FireWallAddSqLserverToFireWall(string regKey)
        {
            const string sqlServerExe = "sqlservr.exe";

            bool returner = false;
            Log("Regpath: " + regKey);
            string textualInstance2 = FireWallGetSqlServerInstanceNumber(regKey, InstallerBootstrapper.InstallInfo.SQLInstance);
            Log("Blue instance is: " + textualInstance2);
            // An empty instance value means the wanted instance was not found under Instance
            // Names\SQL, and nothing is added.
            if (textualInstance2 != "")
            {
                // The instance value is appended straight onto this key path, so it must end with
                // a backslash.
                if (!regKey.EndsWith(@"\"))
                {
                    regKey += @"\";
                }
                string sqlServerExecutablePath = FirewallGetSqlServerExecutalbePath(regKey, textualInstance2);
                Log("Path to SQLServerExe: " + sqlServerExecutablePath);
                if (File.Exists(AddTrailingSlashToPath(sqlServerExecutablePath, sqlServerExe)))
                {
                    Log("File found at" + sqlServerExecutablePath + " adding to firewall");
                    returner = InstallerBootstrapper.InstallInfo.FireWallAddApplication(sqlServerExe, AddTrailingSlashToPath(sqlServerExecutablePath, sqlServerExe), 1, 1);
                }
            }
            return returner;
        }


        /// <summary>
        /// Return the MBS textual instance name
        /// </summary>
        /// <param name="regKey"></param>
        /// <param name="wantedInst"></param>
        /// <returns></returns>
        [DiagnosticInfoAttribute("FireWallGetSqlServerInstanceNumber")]
        static string FireWallGetSqlServerInstanceNumber(string regKey, string wantedInst)
        {
            // regKey must already end with a backslash because no separator is inserted; the first
            // case-insensitive name match wins, and a miss returns an empty string.
            string regkeyStr = regKey + @"Instance Names\SQL";
            string[,] regInstanceArray = InstallerBootstrapper.InstallInfo.RegistryGetArrayOfKeyContent(regkeyStr);
            for (int j = 0; j < regInstanceArray.GetLength(0); j++)
            {
                if (string.Compare(wantedInst, regInstanceArray[j, 0], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return regInstanceArray[j, 1];
                }
            }
            return "";
        }

        /// <summary>
        /// Fetch the firewall path
        /// </summary>
        /// <param name="regKey"></param>
        /// <param name="textualInstance2"></param>
        /// <returns></returns>
        [DiagnosticInfoAttribute("FirewallGetSqlServerExecutalbePath")]
        static string FirewallGetSqlServerExecutalbePath(string regKey, string textualInstance2)
        {
            StringBuilder regWhole = new StringBuilder();
            regWhole.Append(regKey);
            regWhole.Append(textualInstance2);
            regWhole.Append(@"\Setup\");

            string sqlServerExecutablePath = InstallerBootstrapper.InstallInfo.GetRegistryStringValue(regWhole.ToString(), "SQLPath");

            return sqlServerExecutablePath;
        }

        /// <summary>
        /// Set values for windows firewail
        /// </summary>
        /// <param name="executable"></param>
        /// <param name="path"></param>
        /// <param name="profile"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [DiagnosticInfoAttribute("FireWallAddApplication")]
        private bool FireWallAddApplication(string executable, string path, int profile, int state)
        {
            bool returner = false;
            try
            {
                FirewallManager sqlwin = new FirewallManager();
                // When the firewall is off nothing is authorized and false is returned; the
                // finally block logs in either case, and exceptions still propagate to the caller.
                if (sqlwin.IsFirewallEnabled())
                {
                    Log("Adding to fire wall");
                    returner = sqlwin.AuthorizeApplication(executable, path, profile, state);
                    if (!returner)
                    {
                        StringBuilder ret = new StringBuilder();
                        ret.Append("Adding");
                        ret.Append(executable);
                        ret.Append("To Firewall failed at path location");
                        ret.Append(path);
                        ret.Append("Internal PRogramming error");
                        Log(ret.ToString());
                    }
                }
                else
                {
                    Log("Firewall state is 0-FF");
                }
            }
            finally
            {
                Log("AddSQLServerToFireWall", "LANTALIX", "", "called by caller");/*Traffic.*/
            }
            return returner;
        }

        public bool FireWallAddSqlBrowserToFireWall(string regKey)
        {
            bool returner = false;
            string installFolder = InstallerBootstrapper.InstallInfo.GetRegistryStringValue(regKey, "InstallFolder");
            Log("Sqlbrowser registrypath is: " + installFolder);
            if (File.Exists(AddTrailingSlashToPath(installFolder, "sqlbrowser.exe")))
            {
                Log("File exists at" + installFolder);
                returner = InstallerBootstrapper.InstallInfo.FireWallAddApplication("sqlbrowser.exe", AddTrailingSlashToPath(installFolder, "sqlbrowser.exe"), 1, 1);

            }
            else
            {
                Log("Something is wrong regarding the path.." + installFolder);
            }
            return returner;
        }

        /// <summary>
        /// Set firewall portsettings (if port 1433 is unoccupied)
        /// </summary>
        /// <returns></returns>
        [DiagnosticInfoAttribute("AddSQLServerPortToFireWall")]
        private bool AddSQLServerPortToFireWall()
        {
            bool returner = false;
            try
            {
                FirewallManager sqlwin = new FirewallManager();
                if (sqlwin.IsFirewallEnabled())
                {
                    // A non-empty result for port 1433 means a rule already exists, so nothing is
                    // added and the method returns false even though the port is open.
                    ArrayList checker = sqlwin.GetPortInformation(1433);
                    //Only add port if the port is not already inuse..
                    if (checker.Count <= 0)
                        returner = FireWallAddPort("TCPIP Port", 1433, 1, 1, 1);
                }
                else
                {
                    Log("Firewall state is 0-FF");
                }
            }
            finally
            {
                Log("AddSQLServerPortToFireWall", "LANTALIX", "", "called by caller");/*Traffic.*/
            }
            return returner;
        }


        /// <summary>
        /// Set firewall portsettings
        /// </summary>
        /// <param name="name"></param>
        /// <param name="port"></param>
        /// <param name="protocol"></param>
        /// <param name="profile"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [DiagnosticInfoAttribute("FireWallAddPort")]
        private bool FireWallAddPort(string name, int port, int protocol, int profile, int state)
        {
            FirewallManager sqlwin = new FirewallManager();
            bool returner = sqlwin.OpenPort(name, port, protocol, profile, state);
            StringBuilder ret = new StringBuilder();
            if (!returner)
            {
                ret.Append("Adding");
                ret.Append(name);
                ret.Append("To Firewall failed at path location");
                ret.Append(port.ToString());
                ret.Append("Internal PRogramming error");
                Log(ret.ToString());
            }
            return returner;
        }

        /// <summary>
        /// Trigger settings for the firewall
        /// </summary>
        /// <returns></returns>
        [DiagnosticInfoAttribute("AddExceptionsToNativeFireWall")]
        private bool AddExceptionsToNativeFireWall()
        {
            // A failure to add the executables is only logged; the return value reflects the port
            // step alone.
            if (!AddSQLServerToFireWall()) //SQl Server executable
            {
                Log("AddSQLServerPortToFireWall", "ERROR", "Systemerror Please run install.exe manually", "Failed");
            }
            //add ports
            bool returner = AddSQLServerPortToFireWall();
            if (!returner)
            {
                Log("AddSQLServerPortToFireWall", "ERROR", "Systemerror Please run install.exe manually", "Failed!");
            }
            return returner;
        }

        #region old old stufff Adding SQL Server to windows firewall + support functions

        /// <summary>
        /// Add SQLserver to firewall
        /// </summary>
        /// <returns></returns>
        [DiagnosticInfoAttribute("AddSQLServerToFireWall")]
        private bool AddSQLServerToFireWall()
        {
            int i = 0;
            string regKeyWOW;
            bool result = false;
            // On a 32-bit OS the native SQL Server key is read, otherwise its Wow6432Node copy.
            string regkeyStr = InstallerBootstrapper.InstallInfo.OsBit == 32 ? @"Software\Microsoft\Microsoft SQL Server\" : @"SOFTWARE\Wow6432Node\Microsoft\Microsoft SQL Server\";

            string[,] regInstanceArray = InstallerBootstrapper.InstallInfo.RegistryGetArrayOfKeyContent(regkeyStr);
            for (i = 0; i < regInstanceArray.GetLength(0); i++)
            {
                //i = 1 typically.. we want the instance for SQLBrowser
                if (string.Compare(InstallerBootstrapper.InstallInfo.SQLInstance, regInstanceArray[i, 0], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The file check is made on a path built from registry names, not on a value
                    // read from the registry.
                    regKeyWOW = ApplicationGeneralPath + @"\" + regInstanceArray[i, 1] + @"\Setup\SQLPath";
                    if (File.Exists(regKeyWOW))
                        result = InstallerBootstrapper.InstallInfo.FireWallAddApplication("sqlservr.exe", regKeyWOW, 1, 1);
                }
            }
            //add sqlbrowser
            regKeyWOW = ApplicationGeneralPath + @"\Shared\InstallFolder";
            if (File.Exists(regKeyWOW))
                result = InstallerBootstrapper.InstallInfo.FireWallAddApplication("sqlbrowser.exe", regKeyWOW, 1, 1);

            return result;
        }

        public string[,] AddSQLServerToFireWallValues()
        {
            int i = 0;
            string regKeyWOW;
            // Rows hold sqlservr.exe, sqlbrowser.exe and a status row; rows whose file is not
            // found keep empty strings, and the status row is always set to "Completed".
            string[,] returner = new string[3, 2];
            returner[0, 0] = "";
            returner[0, 1] = "";
            returner[1, 0] = "";
            returner[1, 1] = "";
            returner[2, 0] = "";
            returner[2, 1] = "";
            string regkeyStr = InstallerBootstrapper.InstallInfo.OsBit == 32 ? @"Software\Microsoft\Microsoft SQL Server\" : @"SOFTWARE\Wow6432Node\Microsoft\Microsoft SQL Server\";

            string[,] regInstanceArray = InstallerBootstrapper.InstallInfo.RegistryGetArrayOfKeyContent(regkeyStr);
            for (i = 0; i < regInstanceArray.GetLength(0); i++)
            {
                //i = 1 typically.. we want the instance for SQLBrowser
                if (string.Compare(InstallerBootstrapper.InstallInfo.SQLInstance, regInstanceArray[i, 0], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    regKeyWOW = ApplicationGeneralPath + @"\" + regInstanceArray[i, 1] + @"\Setup\SQLPath";
                    if (File.Exists(regKeyWOW))
                    {
                        returner[0, 0] = "sqlservr.exe";
                        returner[0, 1] = regKeyWOW;
                    }
                }
            }
            //add sqlbrowser
            regKeyWOW = ApplicationGeneralPath + @"\Shared\InstallFolder";
            if (File.Exists(regKeyWOW))
            {
                returner[1, 0] = "sqlbrowser.exe";
                returner[1, 1] = regKeyWOW;
            }
            returner[2, 0] = "Status";
            returner[2, 1] = "Completed";
            return returner;
        }
        #endregion

        /// <summary>
        /// Adding SQLserver to firewall
        /// Depending on what type of firewall that is in use.
        /// </summary>
        /// <returns></returns>
        public void DetermineFireWallSettings()
        {
            OperatingSystemInfo oin = new OperatingSystemInfo();
            string[] osarray = oin.GetSolidOSname();
            // The major OS version is read from position 13 of the returned array; 6 and 5 select
            // the two registry fallbacks, and any other value tries both.
            int osNames = Convert.ToInt32(osarray[13]);
            switch (osNames)
            {
                case 6:
                    // The direct registry writes run only when adding the native firewall
                    // exceptions reports failure.
                    if (!AddExceptionsToNativeFireWall())
                    {
                        AddExceptionsToDomainProfileVista();
                    }
                    break;/*VISTA*/
                case 5:
                    if (!AddExceptionsToNativeFireWall())
                    {
                        AddExceptionsToDomainProfile();
                    }
                    break;/*XP*/
                default:
                    if (!AddExceptionsToNativeFireWall())
                    {
                        AddExceptionsToDomainProfileVista();
                        AddExceptionsToDomainProfile();
                    }
                    break;/*default*/
            }
        }

        /// <summary>
        /// For XP/2003 without WMI.
        /// The problem we have is where the computer already runs a firewall and its state is set to Firewallstate = 0xFF, 
        /// hence we can NOT use the exsisting native OS api because the settings are not fetchable. 
        /// As such you must revert back to writing it direct into the registry, to setup the exceptions for the firewall to
        /// allow for the installation (and use) of the SQL Server instance. Solution is to write a conditional test that
        /// checks firstly if the PortOpenning or ApplicationAuthorization registry paths exist  then based on the result of 
        /// this (if fails) revert back to this solution of direct registry path writing.
        /// This method tries to add exceptions to the Domainprofile firewall.
        /// </summary>
        public void AddExceptionsToDomainProfile()
        {
            // The key is opened writable; when missing it is created and then opened again
            // writable, because the key returned by CreateSubKey is discarded here.
            RegistryKey regfolder = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\DomainProfile\AuthorizedApplications\List", true);
            if (regfolder == null)
            {
                Registry.LocalMachine.CreateSubKey(@"System\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\DomainProfile\AuthorizedApplications\List");
                regfolder = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\DomainProfile\AuthorizedApplications\List", true);
            }
            if (regfolder != null)
            {
                ArrayList regvalues = new ArrayList(regfolder.GetValueNames());
                string programfilesx86path;
                {
                    if (InstallerBootstrapper.InstallInfo.OsBit == 32)
                    {
                        programfilesx86path = @"Software\Microsoft\Microsoft SQL Server\";
                    }
                    else
                    {
                        programfilesx86path = @"SOFTWARE\Wow6432Node\Microsoft\Microsoft SQL Server\";
                    }
                }
                string[,] regInstanceArray = InstallerBootstrapper.InstallInfo.RegistryGetArrayOfKeyContent(programfilesx86path);
                string tempkeyvalue;
                for (int i = 0; i < regInstanceArray.GetLength(0); i++)
                {
                    //i = 1 typically.. we want the instance for SQLBrowser
                    if (string.Compare(InstallerBootstrapper.InstallInfo.SQLInstance, regInstanceArray[i, 0], StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        tempkeyvalue = ApplicationGeneralPath + @"\" + regInstanceArray[i, 1] + @"\Setup\SQLPath";
                        if (File.Exists(tempkeyvalue))
                        {
                            SetExceptionToDomainProfile(regfolder, regvalues, ApplicationGeneralPath + @"\sqlservr.exe",
                                                        tempkeyvalue);
                        }
                    }

                }
                //and add sqlbrowser..
                tempkeyvalue = ApplicationGeneralPath + @"\Shared\SQLBrowser.exe";
                //really.. whats the point if one cant find the file?
                SetExceptionToDomainProfile(regfolder, regvalues, ApplicationGeneralPath + @"\Shared\InstallFolder", tempkeyvalue);
                regfolder.Close();
                //Try also add some port number settings
                regfolder =
                    Registry.LocalMachine.OpenSubKey(
                        @"System\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\DomainProfile\GloballyOpenPorts\List",
                        true);
                if (regfolder == null)
                {
                    Registry.LocalMachine.CreateSubKey(
                        @"System\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\DomainProfile\GloballyOpenPorts\List");
                    regfolder =
                        Registry.LocalMachine.OpenSubKey(
                            @"System\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\DomainProfile\GloballyOpenPorts\List",
                            true);
                }
                // The value follows the port:protocol:scope:state:name layout of the legacy
                // firewall port list.
                string tempcontentvalue = @"1433:TCP:*:Enabled:moss3.0.24.0";
                // The value names gathered from the authorized-applications list are reused for
                // the ports key, so the duplicate check compares against the wrong key's entries.
                SetExceptionToDomainProfile(regfolder, regvalues, "MBS_SQLPORT", tempcontentvalue);
            }
            // When the first open fails twice regfolder stays null and nothing is written;
            // otherwise this closes the ports key, while the first key is closed above.
            if (regfolder != null)
            {
                regfolder.Close();
            }
        }

        /// <summary>
        /// Set an exceptionvalue
        /// </summary>
        /// <param name="regfolder"></param>
        /// <param name="regvalues"></param>
        /// <param name="registryvaluename"></param>
        /// <param name="registrycontentvalue"></param>
        [DiagnosticInfoAttribute("SetExceptionToDomainProfile")]
        private static void SetExceptionToDomainProfile(RegistryKey regfolder, ArrayList regvalues,
            string registryvaluename, string registrycontentvalue)
        {
            bool valueexsist = false;
            // The loop runs over the count captured by the caller, which can differ from the key's
            // current value list; an index past the end, or any read failure, is treated as "not
            // present" instead of stopping the write.
            for (int j = 0; j < regvalues.Count; j++)
            {
                try
                {
                    // Each pass reads the value at position j by name and compares its data with
                    // the content to be written; a match counts as present only when the value
                    // name is an existing file path.
                    if (
                        registrycontentvalue.CompareTo(
                            regfolder.GetValue(regfolder.GetValueNames().GetValue(j).ToString())) == 0)
                    {
                        if (File.Exists(registryvaluename)) //yes we know that this path exists..
                            valueexsist = true;
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    //No need to do anything oout of the ordinary..
                    valueexsist = false;
                }
                catch (Exception)
                {
                    //No need to do anything oout of the ordinary.
                    valueexsist = false;
                }
            }
            // The value is written whenever no existing entry both matches the content and names
            // an existing file, so an entry for a path that does not exist on disk is overwritten.
            if (valueexsist == false)
            {
                regfolder.SetValue(registryvaluename, registrycontentvalue);
            }
        }


        public void AddExceptionsToDomainProfileVista()
        {
            //clsid for the application authorization (HEX decs)
            string regv1 = @"{" + Guid.NewGuid().ToString().ToUpper() + @"}";
            string regv2 = @"{" + Guid.NewGuid().ToString().ToUpper() + @"}";
            //clsid for the PortOpenning (HEX decs)
            string regv3 = @"{" + Guid.NewGuid().ToString().ToUpper() + @"}";
            string regv4 = @"{" + Guid.NewGuid().ToString().ToUpper() + @"}";
            string regv5 = @"{" + Guid.NewGuid().ToString().ToUpper() + @"}";
            //the paths to be set.. in english..
            string regvp1 = @"v2.31|Action=Allow|Active=TRUE|Dir=Out|App=" +
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                             @"Microsoft SQL Server\90\Shared\sqlbrowser.exe") + @"|Name=Allow Sqlbrowser.exe|";
            string regvp2 = @"v2.31|Action=Allow|Active=TRUE|Dir=In|App=" +
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                             @"Microsoft SQL Server\90\Shared\sqlbrowser.exe") + @"|Name=Allow Sqlbrowser.exe|";
            string regvp3 = @"v2.31|Action=Allow|Active=TRUE|Dir=Out|App=" +
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Zentera\Shared\MOSS\MOSSEXE\SQL\Binn\sqlservr.exe") + @"|Name=Allow SqlServr.exe|";
            string regvp4 = @"v2.31|Action=Allow|Active=TRUE|Dir=In|App=" +
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Zentera\Shared\MOSS\MOSSEXE\SQL\Binn\sqlservr.exe") + @"|Name=Allow SqlServr.exe|";
            string regvp5 = @"v2.31|Action=Allow|Active=TRUE|Dir=In|App=*|Protocol=6|LPort=1433|Name=TCPIP at 1433|";
            //Determine the path to sqlserver
            string programfilesx86path;
            {
                if (InstallerBootstrapper.InstallInfo.OsBit == 32)
                {
                    programfilesx86path = @"Software\Microsoft\Microsoft SQL Server\";
                }
                else
                {
                    programfilesx86path = @"SOFTWARE\Wow6432Node\Microsoft\Microsoft SQL Server\";
                }
            }
            string[,] regInstanceArray = InstallerBootstrapper.InstallInfo.RegistryGetArrayOfKeyContent(programfilesx86path);
            // When several names match case-insensitively, the last match decides the sqlservr.exe
            // rule paths.
            for (int i = 0; i < regInstanceArray.GetLength(0); i++)
            {
                //i = 1 typically.. we want the instance for SQLBrowser
                if (string.Compare(InstallerBootstrapper.InstallInfo.SQLInstance, regInstanceArray[i, 0], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    string regKeyWOW = ApplicationGeneralPath + @"\" + regInstanceArray[i, 1] + @"\Setup\SQLPath";
                    if (File.Exists(regKeyWOW))
                    {
                        regvp3 = @"v2.31|Action=Allow|Active=TRUE|Dir=Out|App=" + regKeyWOW +
                                 @"|Name=Allow SqlServr.exe|";
                        regvp4 = @"v2.31|Action=Allow|Active=TRUE|Dir=In|App=" + regKeyWOW +
                                 @"|Name=Allow SqlServr.exe|";
                    }
                }
            }
            //Make sure no previous exceptions are present.. if it is then just add it again.
            RegistryKey regkey;

            // OpenSubKey returns null for a missing key instead of throwing, so this catch only
            // runs when the open itself fails, for example on access denial; a missing key falls
            // through to the null branch below.
            try
            {
                regkey =
                    Registry.LocalMachine.OpenSubKey(
                        @"System\CurrentControlSet\services\SharedAccess\Parameters\FirewallPolicy\FirewallRules\",
                        true);
            }
            catch (Exception)
            {
                Registry.LocalMachine.CreateSubKey(
                    @"System\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\FirewallRules\");
                regkey =
                    Registry.LocalMachine.OpenSubKey(
                        @"System\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\FirewallRules\",
                        true);
            }
            if (regkey != null)
            {
                try
                {
                    bool regv1NotInList;
                    ArrayList regvalues = new ArrayList(regkey.GetValueNames());
                    // The key tested here is a value name created from a fresh Guid in this same
                    // call, so it is never already present and the write depends only on the file
                    // check; the same holds for the next three blocks.
                    if (!(regv1NotInList = regvalues.Contains(regv1)))
                        if (File.Exists(ApplicationGeneralPath + @"\Shared\InstallFolder"))
                            regkey.SetValue(regv1, regvp1);
                }
                catch (Exception ex)
                {
                    throw new FireWallManipulateException(ex);
                }

                try
                {
                    bool regv2NotInList;
                    ArrayList regvalues = new ArrayList(regkey.GetValueNames());
                    if (!(regv2NotInList = regvalues.Contains(regv2)))
                        if (File.Exists(ApplicationGeneralPath + @"\Shared\InstallFolder"))
                            regkey.SetValue(regv2, regvp2);
                }
                catch (Exception ex)
                {
                    throw new FireWallManipulateException(ex);
                }

                try
                {
                    bool regv3NotInList;
                    ArrayList regvalues = new ArrayList(regkey.GetValueNames());
                    if (!(regv3NotInList = regvalues.Contains(regv3)))
                        if (File.Exists(ApplicationGeneralPath + @"\sqlservr.exe"))
                            regkey.SetValue(regv3, regvp3);
                }
                catch (Exception ex)
                {
                    throw new FireWallManipulateException(ex);
                }

                try
                {
                    bool regv4NotInList;
                    ArrayList regvalues = new ArrayList(regkey.GetValueNames());
                    if (!(regv4NotInList = regvalues.Contains(regv4)))
                        if (File.Exists(ApplicationGeneralPath + @"\sqlservr.exe"))
                            regkey.SetValue(regv4, regvp4);
                }
                catch (Exception ex)
                {
                    throw new FireWallManipulateException(ex);
                }
                try
                {
                    bool regv5NotInList;
                    ArrayList regvalues = new ArrayList(regkey.GetValueNames());
                    // This test looks for the rule text among value names rather than values, so a
                    // rule written by an earlier run is not detected and another copy is added
                    // under a new Guid name.
                    if (!(regv5NotInList = regvalues.Contains(regvp5)))
                        if (File.Exists(ApplicationGeneralPath + @"\sqlservr.exe"))
                            regkey.SetValue(regv5, regvp5);
                }
                catch (Exception ex)
                {
                    throw new FireWallManipulateException(ex);
                }
                regkey.Close();
            }
            else
            {
                Log("AddSQLServerPortToFireWall", "Compleatly fucked up firewall settings! what to do?",
                    "", "Set firewall on third party software");
            }
        }
        #endregion;

        #region Domain controller and service accounts

        /// <summary>
        /// Checks user name and password against the directory of the domain this computer logs on
        /// to. Any failure, no domain included, is logged and gives false.
        /// </summary>
        public bool DomainControllerAuthenicateAdUser(string userName, string password)
        {
            bool authenticated = false;
            try
            {
                authenticated = new ActiveDirDomainController().AuthenticateUser(userName, password);
            }
            catch (Exception err)
            {
                Log("DomainControllerAuthenicateAdUser", err);
            }

            return authenticated;
        }

        /// <summary>
        /// Creates a directory user in the container of the logged on user. Any failure, no domain
        /// included, is logged and gives false.
        /// </summary>
        public bool DomainControllerCreateNewUser(string userName, string password)
        {
            bool created = false;
            try
            {
                created = new ActiveDirDomainController().CreateAdUserAccount(userName, password);
            }
            catch (Exception err)
            {
                Log("DomainControllerCreateNewUser", err);
            }

            return created;
        }

        /// <summary>
        /// The directory users of the domain, when the logged on user is one of them; an empty list
        /// when there is no domain or the search fails.
        /// </summary>
        public List<Account> DomainControllerGetListOfAdUsersInSameHiveAsCurrentUser()
        {
            ActiveDirDomainController domainController = new ActiveDirDomainController();
            return new List<Account>(domainController.GetUsers(domainController.LogOnServerOnlyServer, domainController.UserDomain, domainController.DomainExtension, domainController.UserName));
        }

        /// <summary>
        /// The domain of the logged on user, "" when there is none.
        /// </summary>
        public string DomainControllerGetUserDomain()
        {
            return new ActiveDirDomainController().UserDomain;
        }

        /// <summary>
        /// The local system account, NT AUTHORITY\SYSTEM, as name and display name.
        /// </summary>
        public Account GetNtAccoountNtAuthoritySystemAccount()
        {
            NTAccount systemAccount = new FileSecurityChecker().GetAccountForSid(WellKnownSidType.LocalSystemSid);
            return new Account { AccountName = systemAccount.Value, DisplayName = systemAccount.Value };
        }

        /// <summary>
        /// The account this setup runs under: the bare user name, as the directory's
        /// sAMAccountName holds it, and "DOMAIN\user" as display name.
        /// </summary>
        public Account GetNtAccountLoggedOnUserAccount()
        {
            string domainAndUser = new FileSecurityChecker().GetCurrentWindowsIdentity().Name;
            return new Account { AccountName = domainAndUser.Substring(domainAndUser.LastIndexOf('\\') + 1), DisplayName = domainAndUser };
        }

        #endregion Domain controller and service accounts

        #region Service checker library;

        /// <summary>
        /// Get list of all running windows services
        /// </summary>
        /// <returns></returns>
        public ServiceController[] ServicesGetListOfAllRunningServices()
        {
            ServiceController[] allOtherRunningProccesses = ServiceController.GetServices();
            return allOtherRunningProccesses;
        }

        /// <summary>
        /// Check if the servicename is in the list of the servicename.
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public bool ServiceGetRunState(string serviceName)
        {
            bool returnvalue = false;
            try
            {
                ServiceController[] allOtherRunningProccesses = ServicesGetListOfAllRunningServices();
                foreach (ServiceController t in allOtherRunningProccesses)
                {
                    // The service name match ignores case; false is returned when the service is
                    // missing, not running, or the listing throws.
                    if (string.Compare(t.ServiceName, serviceName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        if (t.Status != ServiceControllerStatus.Running)
                        {
                            break;
                        }
                        returnvalue = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log(ex);
            }
            return returnvalue;
        }
        #endregion;
    }
}
