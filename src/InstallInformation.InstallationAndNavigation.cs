/*
 * Decides which installers this system needs, runs them, and steps the setup wizard from page to
 * page. It starts msiexec, SQL Server and prerequisite installers, keeps their exit codes,
 * collects facts about the system at start-up, and fetches prerequisite files listed in a download
 * list. Almost every method reads or writes the shared InstallerBootstrapper.InstallInfo instance
 * rather than taking arguments. The navigation methods therefore depend on the start-up methods
 * (GetSetStartUpInfo, InitCheckIfOsIsSufficientVersion and the Init* argument readers) having
 * filled fields such as OsSufficientVersion, LocalServerClient, SQLServerInstanceOptions and
 * ShowFinishDialogType first. Every launch goes through LaunchInstallationProcess. When it waits,
 * it stores the result in MsiExecReturnCode and the install-state logs, which
 * LogReturnInstallationState reads back later.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using IxriLin.GUI;
using IxriLin.GUI.Dialogs;
using IxriLin.PreRequisites;
using IxriLin.SupportObjects;
using IxriLin.Enumerators;

namespace IxriLin
{
    public partial class InstallInformation
    {
        //generic methods
        #region generic methods

        [DiagnosticInfo("WininstExecutableName")]
        private static string GetWininstExecutableName()
        {
            // Returns the name of the configured Windows Installer package for this OS, or "" when
            // no package applies. Each case below picks a settings key, and that key is looked up
            // again in configuration to get the actual file name.
            ConfigFileSettings cf = new ConfigFileSettings();
            OperatingSystem osInfo = Environment.OSVersion;
            // Builds the lookup key from the major and minor version only, so a version of
            // 6.1.7601 gives "6.1" and the build number plays no part.
            string myVersion = osInfo.Version.Major + "." + osInfo.Version.Minor;
            string fileName = "";
            // ListWinInst is filled by WindowsInstallerListInstalledVersion during
            // GetSetStartUpInfo, so that must run first. When the installed version is sufficient,
            // no case runs and the result stays "".
            if (!InstallerBootstrapper.InstallInfo.ListWinInst.Sufficient)
            {
                switch (myVersion)
                {
                    // Leaves fileName empty, exactly like the default case, so this OS version
                    // gets no package here.
                    case "5.1":
                        //xp
                        break;
                    case "5.2":
                        //server 2003
                        fileName = cf.GetSingleUserSettingsNodeAppConfig(
                            InstallerBootstrapper.InstallInfo.OsBit == Convert.ToInt32(cf.GetSingleUserSettingsNodeAppConfig(Resources.OsCheckFoleder64Bit))
                                ? Resources.Wintinst31ExecutableDotNet4x64
                                : Resources.Wintinst31ExecutableDotNet4X86);
                        break;
                    case "6.0":
                        //vista and server 2008
                        fileName = cf.GetSingleUserSettingsNodeAppConfig(
                            InstallerBootstrapper.InstallInfo.OsBit == Convert.ToInt32(cf.GetSingleUserSettingsNodeAppConfig(Resources.OsCheckFoleder64Bit))
                                ? Resources.Wintinst31ExecutableVista64
                                : Resources.Wintinst31ExecutableVista32);
                        break;
                    case "6.1":
                        //7 and server 2008 r2
                        fileName = cf.GetSingleUserSettingsNodeAppConfig(
                            InstallerBootstrapper.InstallInfo.OsBit == Convert.ToInt32(cf.GetSingleUserSettingsNodeAppConfig(Resources.OsCheckFoleder64Bit))
                                ? Resources.Wintinst31ExecutableWin7x64
                                : Resources.Wintinst31ExecutableVista32);
                        break;
                    // Any version not listed above, including later ones, gets no package and the
                    // result stays "".
                    default:
                        break;
                }
            }
            return fileName;
        }

        /// <summary>
        /// True when this system needs the Windows Installer package GetWininstExecutableName
        /// picks. That name becomes the runtime ThreadWindowsInstaller starts, and
        /// Wininstinstalledlocally 0 marks it for installation.
        /// </summary>
        [DiagnosticInfo("IsWindowsInstallerExecutableName")]
        public bool IsWindowsInstallerExecutableName()
        {
            // Overwrites Wininstruntime on every call, even with "" when no package is needed, so
            // a value from an earlier call does not survive.
            Wininstruntime = GetWininstExecutableName();
            if (Wininstruntime != "")
            {
                // Only a non-empty package name changes Wininstinstalledlocally. When nothing is
                // needed, the field keeps whatever value it already had.
                Wininstinstalledlocally = 0;
            }
            return Wininstruntime != "";
        }

        [DiagnosticInfo("IsWindowsInstallerRequired")]
        private bool IsWindowsInstallerRequired()
        {
            // Returns true only for a server or local install that also creates a new SQL instance
            // or runs a confirmed upgrade. A client install, or any other instance option, gives
            // false. The decision and both inputs are logged whatever the outcome.
            Log(Resources.LogIsWindowsInstallerRequired1);
            bool result = false;
            var info = new StringBuilder();
            info.Append(Resources.LogIsWindowsInstallerRequired3);
            info.Append(Environment.NewLine);
            try
            {
                // The single | inside each bracketed pair evaluates both comparisons, but the
                // truth value is the same as with ||. For example, LocalServerClient =
                // InstallTypeClient makes the first group false, so the result is false for any
                // instance option.
                if ((InstallerBootstrapper.InstallInfo.LocalServerClient == EnuLocalServerOrClient.InstallTypeServer | InstallerBootstrapper.InstallInfo.LocalServerClient == EnuLocalServerOrClient.InstallTypeLocal)
                    && (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlinstallnewinstance | InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlupgradeinstanceuserconfirmed))
                {
                    result = true;
                }
            }
            catch (Exception err)
            {
                // An exception here leaves result false. The summary below is still written,
                // because it sits outside the try.
                Log(Resources.LogIsWindowsInstallerRequired3, err);
            }
            // The summary lists the two enum values that decided the result, then the result
            // itself, so the log shows why the answer came out as it did.
            info.Append(InstallerBootstrapper.InstallInfo.LocalServerClient.ToString());
            info.Append(Environment.NewLine);
            info.Append(InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions.ToString());
            info.Append(Environment.NewLine);
            info.Append(Resources.LogIsWindowsInstallerRequired2);
            info.Append(result.ToString());
            Log(info.ToString());
            Log(Resources.LogIsWindowsInstallerRequired4);
            return result;
        }


        #endregion generic methods


        //SQLInstallation
        #region SQLInstallation

        public bool SQLServerUpgradeSetParameters()
        {
            // Returns true once the upgrade command line is stored, and false when building it
            // throws.
            bool goodresult = false;
            try
            {
                // Replaces the XxxInIni1 placeholder in the upgrade parameter template with
                // InstanceNamePrefix plus the selected instance's name.
                // SQLInstanceInformationSelected must already be set, for example by
                // GetSQLInstanceInformation or SQLServerFillListSQLServersInstaled. The result is
                // the SqlServerUpgradeParameters value that LaunchSQLServerUpgradeInstallation
                // passes to setup.
                InstallerBootstrapper.InstallInfo.SqlServerUpgradeParameters = Resources.SQLServerUpgradeParameters.Replace(
                    Resources.XxxInIni1,
                    Resources.InstanceNamePrefix + InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected.InstanceName);
                goodresult = true;
            }
            catch (Exception err)
            {
                // Writes the exception's Data, inner exception, message, source and stack trace to
                // the log, each after its own label resource. The exception is not rethrown.
                Log(Resources.SQLServerUpgradeSetParameters1
                    + err.Data + Environment.NewLine + Resources.LogPageFileOrComponentIsInUse1c
                    + err.InnerException + Environment.NewLine + Resources.LogPageFileOrComponentIsInUse1d
                    + err.Message + Environment.NewLine + Resources.LogPageFileOrComponentIsInUse1e
                    + err.Source + Environment.NewLine + Resources.LogPageFileOrComponentIsInUse1f
                    + err.StackTrace);
            }
            return goodresult;
        }

        /// <summary>
        /// Reads the instance from the registry into SQLInstanceInformationSelected; false, and
        /// the selection kept, when the instance is not installed.
        /// </summary>
        public bool GetSQLInstanceInformation(string instance)
        {
            // The detector returns an information object for any name. Its Empty flag tells
            // whether the instance was actually found.
            SQLInstanceInformation info = new SqlServerInstanceDetector().GetSpecificSqlInstance(instance);
            if (!info.Empty)
            {
                SQLInstanceInformationSelected = info;
            }
            // Logs the requested name together with the found flag, so a failed lookup shows up as
            // "false" in the log.
            Log("GetSQLInstanceInformation " + instance + ": " + !info.Empty);
            return !info.Empty;
        }

        /// <summary>
        /// Whether the x64 folder of an earlier SQL Server setup bootstrap is in Program Files;
        /// its folders are kept in SqlServerIncompatibleLegacyBootstrapAppFound*.
        /// </summary>
        public bool CheckStateAlreadyInstalledSQLBootStrapApp()
        {
            // The result is kept in a field so later steps can check it without querying the
            // detector again. The root and x64 folder fields that RestoreSqLx64BitsFolder needs
            // are separate from this flag.
            SqlServerIncompatibleLegacyBootstrapAppFound = new SqlServerInstanceDetector().IsSqlBootstrapAlreadyInstalled();
            return SqlServerIncompatibleLegacyBootstrapAppFound;
        }

        /// <summary>
        /// Before SQL Server is installed over an installed native client: -3 when the system still
        /// waits for a restart (pending file rename operations), 1 when nothing is pending.
        /// </summary>
        public int ClearInstallationForSQLNativeClient()
        {
            ConfigFileSettings configFileSettings = new ConfigFileSettings();
            // Both the registry key path and the value name come from configuration settings. Only
            // whether the value exists is checked, not what it contains.
            bool restartPending = new OSInformation.RegistryHelper().ContainsValueName(EnuHkeyHive.HkeyLocalMachine,
                configFileSettings.GetSingleUserSettingsNodeAppConfig("RegistryRebootSessionManager"),
                configFileSettings.GetSingleUserSettingsNodeAppConfig("RegistryRebootPendingFileRenameOperationss"));
            // For example, a pending rename value present gives -3, and no value gives 1. No other
            // result is possible.
            return restartPending ? -3 : 1;
        }

        /// <summary>
        /// Gives the x64 bootstrap folder that PageReadyToInstall renamed before the SQL Server
        /// setup its name back. Nothing happens when it was not renamed.
        /// </summary>
        public void RestoreSqLx64BitsFolder()
        {
            // Both folder fields must be known before anything can be restored. While either is
            // null, the method returns without touching the disk.
            if (SqlServerIncompatibleLegacyBootstrapAppFoundRootFolder == null || SqlServerIncompatibleLegacyBootstrapAppFoundFolderx64 == null)
            {
                return;
            }
            // The renamed folder is looked for under the legacy bootstrap root, using the fixed
            // name that the earlier rename gave it.
            string renamedFolder = Path.Combine(SqlServerIncompatibleLegacyBootstrapAppFoundRootFolder, "CommonWizard-x64-BUK4-0-ENU.bak");
            // Moves the folder back only when the renamed copy exists and the original name is
            // free. A second call therefore finds nothing to do and does not fail.
            if (Directory.Exists(renamedFolder) && !Directory.Exists(SqlServerIncompatibleLegacyBootstrapAppFoundFolderx64))
            {
                try
                {
                    Directory.Move(renamedFolder, SqlServerIncompatibleLegacyBootstrapAppFoundFolderx64);
                    Log("Restored " + SqlServerIncompatibleLegacyBootstrapAppFoundFolderx64);
                }
                catch (Exception err)
                {
                    // A failed move is logged rather than thrown, so the wizard carries on and the
                    // folder keeps its renamed name.
                    Log("Unable to restore the name of the folder " + SqlServerIncompatibleLegacyBootstrapAppFoundFolderx64, err);
                }
            }
        }

        /// <summary>
        /// Runs the SQL Server setup with the installation parameters and waits for it.
        /// </summary>
        public void LaunchSQLServerInstallation()
        {
            // The setup path is InstallationRoot\SqlServerPrerequisiteId\SQLServerRuntime. With
            // waitForExit true, the calling thread blocks until setup ends, and its exit code
            // becomes MsiExecReturnCode.
            LaunchPreRequisites(Path.Combine(InstallationRoot, SqlServerPrerequisiteId, SQLServerRuntime),
                SqlServerInstallationParameters, false, true);
        }

        /// <summary>
        /// Runs the SQL Server setup with the upgrade parameters and waits for it.
        /// </summary>
        public void LaunchSQLServerUpgradeInstallation()
        {
            // Uses the same executable as a fresh SQL install and differs only in the parameters.
            // SqlServerUpgradeParameters must first be built by SQLServerUpgradeSetParameters.
            LaunchPreRequisites(Path.Combine(InstallationRoot, SqlServerPrerequisiteId, SQLServerRuntime),
                SqlServerUpgradeParameters, false, true);
        }

        /// <summary>
        /// Installs the native client package through msiexec and waits for it; a 64-bit OS gets
        /// the x64 package.
        /// </summary>
        public void LaunchSQLServerNativeClientInstallation()
        {
            // An OsBit of 64 selects the x64 package. Any other value, such as 32, selects the
            // default package.
            string package = Path.Combine(InstallationRoot, SqlServerNativeClientPrerequisiteId,
                OsBit == 64 ? SqlServerNativeClientX64Runtime : SqlServerNativeClientRuntime);
            // msiexec is taken from the system folder, and the package path is quoted so spaces
            // survive. For example, the arguments become /i "<root>\<id>\<package>" followed by
            // the configured parameters.
            LaunchPreRequisites(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "msiexec"),
                "/i \"" + package + "\" " + SqlServerNativeClientInstallationParameters, false, true);
        }

        #endregion SQLInstallation


        //Windows Installer installation and its result
        #region WindowsInstallerInstallation

        /// <summary>
        /// The product's thread on the prerequisites page. msiexec installs (fresh or major
        /// upgrade, into InstallDir), reinstalls (minor upgrade or repair) or removes the product
        /// as InstallType says, and the result is awaited.
        /// </summary>
        [DiagnosticInfo("LaunchMbsInstallation")]
        public static void LaunchInstallationProcess()
        {
            // Static, so it always works on the shared InstallInfo instance whichever object the
            // caller holds.
            InstallInformation info = InstallerBootstrapper.InstallInfo;
            // The package path is quoted so that an installation root containing spaces stays a
            // single msiexec argument.
            string package = "\"" + Path.Combine(info.InstallationRoot, info.InstallationExecutable) + "\"";
            string arguments;
            switch (info.InstallType)
            {
                case EnuInstallType.InstallTypeUninstall:
                    // Removal needs no package file. msiexec gets the product code in the Guid "B"
                    // format, with braces, in upper case, for example {0A1B…}, followed by the
                    // remove parameters.
                    arguments = "/x " + info.MBSToBeInstalledVersion.ProductCode.ToString("B").ToUpper() + " " + info.MbsRemoveParameters;
                    break;
                // A minor upgrade and a repair both reinstall from the same package with the same
                // minor-upgrade parameters.
                case EnuInstallType.InstallTypeInstallMinor:
                case EnuInstallType.InstallTypeRepair:
                    arguments = "/i " + package + " " + info.MbsMinorUpgradeParameters;
                    break;
                // Fresh installs and major upgrades, and any other install type, land here. The
                // ##InstallLanguage## token is replaced with MbsInstallationLanguage, and the
                // target folder is appended as a quoted INSTALLDIR property.
                default:
                    arguments = "/i " + package + " " + info.MbsInstallationParameters.Replace("##InstallLanguage##", info.MbsInstallationLanguage)
                        + " INSTALLDIR=\"" + info.InstallDir + "\"";
                    break;
            }
            // MbsLogInstallationInfo always goes last. When it holds a /L switch,
            // GetWindowsInstallerReturnCode can read the full result from that log after the run.
            info.LaunchInstallationProcess(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "msiexec"),
                arguments + " " + info.MbsLogInstallationInfo, false, true);
        }

        /// <summary>
        /// Starts a program: msiexec, a prerequisite installer or a viewer. useShellExecute lets
        /// the system open files that are not programs. With waitForExit the result is awaited,
        /// kept in MsiExecReturnCode and written to the install-state log that
        /// LogReturnInstallationState reads.
        /// </summary>
        [DiagnosticInfo("LaunchInstallationProcess")]
        public void LaunchInstallationProcess(string fileName, string arguments, bool useShellExecute, bool waitForExit)
        {
            // The full command line is logged before the start, so it is on record even if the
            // start fails.
            Log("LaunchInstallationProcess: " + fileName + " " + arguments, true);
            try
            {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(fileName, arguments);
                startInfo.UseShellExecute = useShellExecute;
                // Process.Start can return null when the shell hands the file to an already
                // running program. In that case nothing is awaited and no state is recorded.
                System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo);
                if (waitForExit && process != null)
                {
                    // Blocks the calling thread until the program exits, which is why the product
                    // install runs on its own thread.
                    process.WaitForExit();
                    // The raw exit code is first checked against the program's Windows Installer
                    // log, because some platforms keep only eight bits of it.
                    SetInstallationState(GetWindowsInstallerReturnCode(arguments, process.ExitCode));
                }
            }
            catch (System.ComponentModel.Win32Exception err)
            {
                // The program could not be started, so its Win32 error is the result. Mono gives
                // none (0) for a command line it cannot parse; the exception's error code stands in.
                Log("LaunchInstallationProcess", err);
                // Without waitForExit, a failed start is only logged, and MsiExecReturnCode and
                // the install-state logs keep their earlier values.
                if (waitForExit)
                {
                    SetInstallationState(err.NativeErrorCode != 0 ? err.NativeErrorCode : err.ErrorCode);
                }
            }
        }

        /// <summary>
        /// Starts a prerequisite installer. Its result is kept as the product's is.
        /// </summary>
        [DiagnosticInfo("LaunchPreRequisites")]
        public void LaunchPreRequisites(string fileName, string arguments, bool useShellExecute, bool waitForExit)
        {
            // Shares the whole launch path with the product install, so a prerequisite's exit code
            // overwrites MsiExecReturnCode and the state logs in the same way.
            LaunchInstallationProcess(fileName, arguments, useShellExecute, waitForExit);
        }

        /// <summary>
        /// "OK" when the last result in the install-state log is 0, or when no result is there
        /// yet; otherwise that result, for example "1603" or "3010".
        /// </summary>
        [DiagnosticInfo("LogReturnInstallationState")]
        public string LogReturnInstallationState()
        {
            // Stays "OK" when the log file does not exist or holds only blank lines.
            string result = "OK";
            if (File.Exists(LogInstallation.FilePathAndNameInstallState))
            {
                // Every non-blank line overwrites the result, so only the last one counts. For
                // example, lines "3010" then "0" give "OK", while "0" then "1603" give "1603".
                foreach (string line in File.ReadAllLines(LogInstallation.FilePathAndNameInstallState))
                {
                    if (line.Trim() != "")
                    {
                        result = (line.Trim() == "0") ? "OK" : line.Trim();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps a finished program's result and writes it to both install-state logs.
        /// </summary>
        private void SetInstallationState(int returnCode)
        {
            // Stores the code for the wizard before it is logged, so a failing log write cannot
            // lose it.
            MsiExecReturnCode = returnCode;
            // Writes the same text to both install-state log files. LogReturnInstallationState
            // reads the last line back.
            Log(Logging.EnuLogType.ReportTypeText, Logging.EnuLogFile.LogFileInstallState, Logging.EnuLogFile.LogFileInstallState2, returnCode.ToString());
        }

        /// <summary>
        /// A process exit status may keep only its low eight bits (Linux turns 3010 into 194 and
        /// 1603 into 67). When the arguments name a Windows Installer log (/L*v "file") that holds
        /// "MainEngineThread is returning 3010", that full code is the result, if its low eight bits
        /// are the exit code: a run that writes no log (an invalid command line) leaves an earlier
        /// run's log in place.
        /// </summary>
        internal static int GetWindowsInstallerReturnCode(string arguments, int exitCode)
        {
            // Starts from the exit code as given. It changes only when a logged return code is
            // found whose low eight bits match.
            int result = exitCode;
            // Finds a log switch that starts with / or -, then l or L with any modifiers such as
            // *v, then whitespace and either a quoted path or a bare word. The switch must stand
            // at the start or after whitespace. For example, /i "a.msi" /L*v "C:\t\x.log" captures
            // "C:\t\x.log" in group 2.
            System.Text.RegularExpressions.Match logSwitch = System.Text.RegularExpressions.Regex.Match(arguments,
                "(^|\\s)[/-]l\\S*\\s+(\"[^\"]*\"|\\S+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Group 2 is empty when nothing matched. Surrounding quotes are stripped so
            // File.Exists receives a plain path.
            string logFile = logSwitch.Groups[2].Value.Trim('"');
            if (logSwitch.Success && File.Exists(logFile))
            {
                // Every "MainEngineThread is returning" line in the log is checked. A later
                // matching line replaces an earlier one.
                foreach (System.Text.RegularExpressions.Match returned in System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(logFile), "MainEngineThread is returning (\\d+)"))
                {
                    int logged = Convert.ToInt32(returned.Groups[1].Value);
                    // 3010 & 0xFF is 194 and 1603 & 0xFF is 67, so exit code 194 together with a
                    // logged 3010 gives 3010. On a platform that keeps the full 3010, its low byte
                    // 194 differs from the exit code, so the exit code stays as it is.
                    if ((logged & 0xFF) == exitCode)
                    {
                        result = logged;
                    }
                }
            }
            return result;
        }

        #endregion WindowsInstallerInstallation


        //formatting installation specific directories
        #region FormatInstallationText

        public string FormatInstallationText(string textToFormat, string[,] arguments)
        {
            // A null text is treated as empty and returned as "".
            if (textToFormat == null)
                textToFormat = "";
            if (textToFormat.Length > 0)
            {
                try
                {
                    // Applies each row in order, replacing arguments[i,0] with arguments[i,1], so
                    // text inserted by one row can be matched by a later row's key. Doubled
                    // backslashes are collapsed after every row. For example, key %Dir% with value
                    // C:\Data\ turns "%Dir%\file" into "C:\Data\\file" and then into
                    // "C:\Data\file".
                    for (int i = 0; i < arguments.GetLength(0); i++)
                    {
                        textToFormat = textToFormat.Replace(arguments[i, 0], arguments[i, 1]);
                        // Replace works left to right without overlap, so four backslashes become
                        // two, not one.
                        if (textToFormat.Contains(@"\\"))
                            textToFormat = textToFormat.Replace(@"\\", @"\");
                        if (textToFormat.Contains(@"\\\"))
                            textToFormat = textToFormat.Replace(@"\\\", "");
                    }
                }
                catch
                {
                    // Any failure, such as an empty or null key in arguments, which String.Replace
                    // rejects, discards the whole text and returns "".
                    textToFormat = "";
                }
            }
            return textToFormat;
        }

        public string FormatInstallationText(string textToFormat)
        {
            // Unlike the overload above, this one does not turn null into empty, so the text must
            // not be null.
            if (textToFormat.Length > 0)
            {
                // Same collapse as in the overload: one pass turns "\\" into "\" and four
                // backslashes into two.
                if (textToFormat.Contains(@"\\"))
                    textToFormat = textToFormat.Replace(@"\\", @"\");
                if (textToFormat.Contains(@"\\\"))
                    textToFormat = textToFormat.Replace(@"\\\", "");
            }
            return textToFormat;
        }

        #endregion FormatInstallationText


        //Reflections
        #region GetObjectProperties

        public bool GetObjectPropertiesAll()
        {
            // Logs every readable property of the shared InstallInfo under the AppInformation
            // heading. Returns true unless collecting or logging throws.
            bool result;
            try
            {
                // With check set to true, a property getter that throws becomes a line showing its
                // message instead of stopping the listing.
                List<string> lines = GetObjectPropertyList<InstallInformation>(InstallerBootstrapper.InstallInfo, true);
                // When there are no lines, the heading is not logged either.
                if (lines.Count > 0)
                {
                    GetObjectPropertes(Resources.AppInformation, lines);
                }
                result = true;
            }
            catch (Exception err)
            {
                Log(Resources.GetObjectPropertiesAll3, err);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Same as above, but for any object, with the caller's prefix as the heading. A null obj
        /// makes GetType throw, which is caught, so the method returns false.
        /// </summary>
        public bool GetObjectPropertiesAll(object obj, string prefix)
        {
            bool result;
            try
            {
                List<string> lines = GetObjectProperties(obj, true);
                if (lines.Count > 0)
                {
                    GetObjectPropertes(prefix, lines);
                }
                result = true;
            }
            catch (Exception err)
            {
                Log(Resources.GetObjectPropertiesAll3, err);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Logs the heading, then every line in the list. Returns false only when logging throws.
        /// </summary>
        public bool GetObjectPropertes(string name, List<string> propList)
        {
            bool result = false;
            try
            {
                Log(Resources.GetObjectPropertes1 + name + Resources.LogSuffix01);
                foreach (string line in propList)
                {
                    Log(line);
                }
                result = true;
            }
            catch (Exception err)
            {
                Log(Resources.GetObjectPropertes3, err);
            }
            return result;
        }

        /// <summary>
        /// Calls the generic version with object as the type. The runtime type of obj still decides
        /// which properties are listed.
        /// </summary>
        public List<string> GetObjectProperties(object obj, bool check)
        {
            return GetObjectPropertyList<object>(obj, check);
        }

        /// <summary>
        /// One line per public property of obj: the name padded to 30, LogSuffix01 and the value.
        /// </summary>
        public List<string> GetObjectPropertyList<T>(T obj, bool check)
        {
            // The fixed padding of 30 lines up the values when names are at most 30 characters
            // long.
            return GetPropertyLines(obj, Resources.LogSuffix01, 30, check);
        }

        /// <summary>
        /// The public properties of obj as text, one line each: the name padded to padRight, the
        /// splitter and the value.
        /// </summary>
        public string GetObjectPropertes(object obj, string splitter, int padRight, bool check)
        {
            // Begins with a newline so the block starts on its own line when a caller appends it
            // to a caption, as the List*InstalledVersion methods do.
            return Environment.NewLine + string.Join(Environment.NewLine, GetPropertyLines(obj, splitter, padRight, check).ToArray());
        }

        /// <summary>
        /// A null value gives an empty value. With check, a getter that throws gives its error
        /// message as the value; without it the error goes to the caller.
        /// </summary>
        private static List<string> GetPropertyLines(object obj, string splitter, int padRight, bool check)
        {
            List<string> lines = new List<string>();
            // Only public instance properties are read, inherited ones included. Static properties
            // never appear.
            foreach (System.Reflection.PropertyInfo property in obj.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                // Write-only properties and indexers are skipped, because GetValue with no index
                // arguments cannot read them.
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                string value;
                try
                {
                    // Reflection wraps any exception thrown by the getter in
                    // TargetInvocationException, which is caught below.
                    object propertyValue = property.GetValue(obj, null);
                    value = propertyValue == null ? "" : propertyValue.ToString();
                }
                catch (System.Reflection.TargetInvocationException err)
                {
                    if (!check)
                    {
                        throw;
                    }
                    value = err.InnerException != null ? err.InnerException.Message : err.Message;
                }
                // PadRight only lengthens, never shortens. For example, OsBit with a pad of 30
                // becomes "OsBit" plus 25 spaces, then the splitter, then "64", while a longer
                // name pushes its value further right.
                lines.Add(property.Name.PadRight(padRight) + splitter + value);
            }
            return lines;
        }

        #endregion GetObjectProperties


        //Page navigation
        #region page navigation

        public string GetNextPage(baseWizardPage activePage)
        {
            // A ShowFinishDialogType of -1 sends every page to the finish page.
            // DotNet4LessThenRtmInstalled sets that value, for example.
            if (InstallerBootstrapper.InstallInfo.ShowFinishDialogType == -1)
            {
                return Resources.PageFinish;
            }
            // Chooses the page map by InstallType2. Fresh installs and major upgrades share one
            // map, and repair and uninstall share the maintenance map. Any other type returns an
            // empty page name.
            switch (InstallType2)
            {
                case EnuInstallType.InstallTypeInstallMajor:
                    return GetNextDialogNameFSandMajorUpgrade(activePage);
                case EnuInstallType.InstallTypeInstallMinor:
                    return GetNextDialogNameMinorUpgrade(activePage);
                case EnuInstallType.InstallTypeInstallFs:
                    return GetNextDialogNameFSandMajorUpgrade(activePage);
                case EnuInstallType.InstallTypeRepair:
                    return GetNextDialogNameMaintenanceMode(activePage);
                case EnuInstallType.InstallTypeUninstall:
                    return GetNextDialogNameMaintenanceMode(activePage);
                default:
                    return "";
            }
        }

        public string GetNextModalPage()
        {
            // 0 or any value not listed means no modal page, and the empty name is returned.
            switch (InstallerBootstrapper.InstallInfo.ModalPageToLaunch)
            {
                case -2:
                    return Resources.PageConfigurationFile;
                case -1:
                    return Resources.PageReLaunchInstallation;
                case 1:
                    return Resources.PageApplicationMustClose;
                case 2:
                    return Resources.PageSystemMustRestartAndCloseUndChanges;
                case 3:
                    return Resources.PageSystemMustRestart;
                default:
                    return "";
            }
        }

        public string GetNextDialogNameFSandMajorUpgrade(baseWizardPage page)
        {
            string result;
            // A null page means the wizard is just starting. That case is handled in the else
            // branch below.
            if (page != null)
            {
                switch (page.InstallPageType)
                {
                    case enuInstallPageType.Dlg_PagePreviousMBSVersionIsToLow:
                        result = Resources.PagePrerequisites;
                        break;
                    case enuInstallPageType.Dlg_pageInstallWelcome:
                        result = Resources.PageLicenseAgreement;
                        break;
                    case enuInstallPageType.Dlg_pageLicenseAgreement:
                        result = Resources.PageLocalServerClientAndPath;
                        break;
                    // After the setup type page, the next page depends on whether this is a local,
                    // server or client install. GetNextPageLocalClientServer decides.
                    case enuInstallPageType.Dlg_pageLocalServerClientAndPath:
                        result = GetNextPageLocalClientServer();
                        break;
                    case enuInstallPageType.Dlg_pageCustomDataLocationAndInstallDir:
                        result = GetNextPagePageCustomDataLocationAndInstallDir();
                        break;
                    case enuInstallPageType.Dlg_pageReadyToInstall:
                        result = GetNextPagePageReadyToInstall();
                        break;
                    case enuInstallPageType.Dlg_pagePrerequisites:
                        result = GetNextPagePagePrerequisites();
                        break;
                    case enuInstallPageType.Dlg_pageClientChooseNetworkSQLServer:
                        result = GetNextPagePageClientChooseNetworkSQLServer();
                        break;
                    case enuInstallPageType.Dlg_PageSQLServerInstanceUpgrade:
                        result = GetNetxtPagePageSQLServerInstanceUpgrade();
                        break;
                    case enuInstallPageType.Dlg_pageClientNetworkServerNotFound:
                        result = GetNextPagePageClientNetworkServerNotFound();
                        break;
                    case enuInstallPageType.Dlg_pageClientServerInstance:
                        result = GetNextPagePageClientServerInstance();
                        break;
                    // Both the choose-or-create page and the server-not-found page continue
                    // through the same helper, so they have the same successor.
                    case enuInstallPageType.Dlg_pageServerChooseNetworkSQLServerOrCreateNewServer:
                        result = GetNextPagePageServerNetWorkServerNotFoundInstallNewServer();
                        break;
                    case enuInstallPageType.Dlg_pageServerNetWorkServerNotFoundInstallNewServer:
                        result = GetNextPagePageServerNetWorkServerNotFoundInstallNewServer();
                        break;
                    case enuInstallPageType.Dlg_PageSQLServerUserAccoutOrDomainController:
                        result = Resources.PageSetupCompleteFinishClientSettings;
                        break;
                    case enuInstallPageType.Dlg_PageSystemChecksSQLServer:
                        result = GetNextPagePageSystemChecksSQLServer();
                        break;
                    // The resume, error and finish pages go through GetNextPageLocalClientServer,
                    // which gives the finish page whenever ShowFinishDialogType is -1.
                    case enuInstallPageType.Dlg_pageSetupResume:
                        result = GetNextPageLocalClientServer();
                        break;
                    case enuInstallPageType.Dlg_pageSetupCompleteError:
                        result = GetNextPageLocalClientServer();
                        break;
                    case enuInstallPageType.Dlg_pageSetupCompleteFinish:
                        result = GetNextPageLocalClientServer();
                        break;
                    case enuInstallPageType.Dlg_pageClientInstallationFileSettings:
                        result = GetNextPagePageClientInstallationFileSettings();
                        break;
                    case enuInstallPageType.Dlg_pageSetupCompleteFinishClientSettings:
                        result = GetNextPagePageSetupCompleteFinishClientSettings();
                        break;
                    case enuInstallPageType.Dlg_pageMaintenanceWelcome:
                        result = Resources.PageMaintenanceMode;
                        break;
                    case enuInstallPageType.Dlg_pageMaintenanceType:
                        result = Resources.PageMaintenanceRemoveRepair;
                        break;
                    // In this map, remove/repair continues through the prerequisites helper. The
                    // maintenance map instead goes straight to the progress page.
                    case enuInstallPageType.Dlg_pageMaintenanceRemoveRepair:
                        result = GetNextPagePagePrerequisites();
                        break;
                    case enuInstallPageType.Dlg_pageFileOrComponentIsInUse:
                        result = GetNextPagePageFileOrComponentIsInUse();
                        break;
                    case enuInstallPageType.Dlg_pageOneOrMoreEndUsersAreOffline:
                        result = GetNextPageLocalClientServer();
                        break;
                    case enuInstallPageType.Dlg_pageOsOrServicePackFailedToMeetRequirements:
                        result = Resources.PageFinish;
                        break;
                    case enuInstallPageType.Dlg_pageInsufficientHardware:
                        result = GetNextPageLocalClientServer();
                        break;

                    case enuInstallPageType.Dlg_pageSetupInitialization:
                        result = GetNextPageLocalClientServer();
                        break;

                    case enuInstallPageType.Dlg_pageInstallChangeFolder:
                        result = GetNextPageLocalClientServer();
                        break;

                    // A page type not listed here has no successor, and the caller receives an
                    // empty name.
                    default:
                        result = "";
                        break;
                }
            }
            else
            {
                // When starting, a pending -1 skips the whole wizard and goes to the finish page.
                if (InstallerBootstrapper.InstallInfo.ShowFinishDialogType == -1)
                {
                    result = Resources.PageFinish;
                }
                else
                {
                    // An OS with OsSufficientVersion 1 leads on to the welcome branch. Any other
                    // value shows the OS requirements page.
                    result = InstallerBootstrapper.InstallInfo.OsSufficientVersion == 1 ? Resources.PageInstallWelcome : Resources.PageOsOrServicePackFailedToMeetRequirements;
                    if (result == Resources.PageInstallWelcome)
                    {
                        // The welcome name only marks the branch. The real first page comes from
                        // GetNextPagePageSetupInitialization, which may return the version-too-low
                        // page instead.
                        result = GetNextPagePageSetupInitialization();
                    }
                }
            }
            return result;
        }

        public string GetNextDialogNameMaintenanceMode(baseWizardPage page)
        {
            string result;
            if (page != null)
            {
                switch (page.InstallPageType)
                {
                    case enuInstallPageType.Dlg_pageMaintenanceWelcome:
                        result = Resources.PageMaintenanceMode;
                        break;
                    case enuInstallPageType.Dlg_pageMaintenanceType:
                        result = Resources.PageMaintenanceRemoveRepair;
                        break;
                    case enuInstallPageType.Dlg_pageMaintenanceRemoveRepair:
                        // Repair and removal start right after the remove/repair choice. There is
                        // no separate ready page in this map.
                        result = Resources.PageInstallProgress;
                        break;
                    case enuInstallPageType.Dlg_pagePrerequisites:
                        result = GetNextPagePagePrerequisites();
                        break;
                    case enuInstallPageType.Dlg_pageOneOrMoreEndUsersAreOffline:
                        result = GetNextPageLocalClientServer();
                        break;
                    case enuInstallPageType.Dlg_pageOsOrServicePackFailedToMeetRequirements:
                        result = Resources.PageFinish;
                        break;
                    case enuInstallPageType.Dlg_pageInsufficientHardware:
                        result = GetNextPageLocalClientServer();
                        break;
                    default:
                        result = "";
                        break;
                }
            }
            else
            {
                // At start, a sufficient OS opens the maintenance welcome page. Unlike the install
                // map, a ShowFinishDialogType of -1 is not checked here, although GetNextPage
                // checks it before calling.
                result = InstallerBootstrapper.InstallInfo.OsSufficientVersion == 1 ? Resources.PageMaintenanceWelcome : Resources.PageOsOrServicePackFailedToMeetRequirements;
            }
            return result;
        }

        /// <summary>
        /// Page map for minor upgrades. A null page starts at the resume page (PageReadyToInstall)
        /// when the OS is sufficient. Maintenance and folder pages have no successor here and
        /// return an empty name.
        /// </summary>
        public string GetNextDialogNameMinorUpgrade(baseWizardPage page)
        {
            string result;
            if (page != null)
            {
                switch (page.InstallPageType)
                {
                    case enuInstallPageType.Dlg_pageReadyToInstall:
                        result = GetNextPagePageReadyToInstall();
                        break;

                    case enuInstallPageType.Dlg_pagePrerequisites:
                        // After prerequisites in a minor upgrade, the next page depends on
                        // ShowFinishDialogType. See GetNextPagePageSetupCompleteFinish.
                        result = GetNextPagePageSetupCompleteFinish();
                        break;
                    case enuInstallPageType.Dlg_pageFileOrComponentIsInUse:
                        result = GetNextPagePageFileOrComponentIsInUse();
                        break;
                    case enuInstallPageType.Dlg_pageOneOrMoreEndUsersAreOffline:
                        result = GetNextPageLocalClientServer();
                        break;
                    case enuInstallPageType.Dlg_pageOsOrServicePackFailedToMeetRequirements:
                        result = Resources.PageFinish;
                        break;
                    case enuInstallPageType.Dlg_pageInsufficientHardware:
                        result = GetNextPageLocalClientServer();
                        break;

                    case enuInstallPageType.Dlg_pageInstallChangeFolder:
                        result = "";
                        break;
                    case enuInstallPageType.Dlg_pageMaintenanceWelcome:
                        result = "";
                        break;
                    case enuInstallPageType.Dlg_pageMaintenanceRemoveRepair:
                        result = "";
                        break;
                    case enuInstallPageType.Dlg_pageMaintenanceType:
                        result = "";
                        break;
                    case enuInstallPageType.Dlg_pageSetupResume:
                        // The resume page goes straight to the client settings finish page.
                        result = Resources.PageSetupCompleteFinishClientSettings;
                        break;
                    default:
                        result = "";
                        break;
                }
            }
            else
            {
                // A minor upgrade skips welcome and licence pages and opens at the ready page when
                // the OS is sufficient.
                result = InstallerBootstrapper.InstallInfo.OsSufficientVersion == 1 ? Resources.PageReadyToInstall : Resources.PageOsOrServicePackFailedToMeetRequirements;
            }
            return result;
        }

        #region end pages

        [DiagnosticInfo("GetNextPageLocalClientServer")]
        private string GetNextPageLocalClientServer()
        {
            // Stays on the prerequisites page when ShowFinishDialogType is neither -1 nor 0, for
            // example 1.
            string result = Resources.PagePrerequisites;
            if (ShowFinishDialogType == -1)
                result = Resources.PageFinish;
            else
            {
                if (ShowFinishDialogType == 0)
                {
                    switch (InstallerBootstrapper.InstallInfo.LocalServerClient)
                    {
                        case EnuLocalServerOrClient.InstallTypeLocal:
                            // A local upgrade of an existing instance shows the SQL upgrade page
                            // only when advanced settings are on. In that case the method returns
                            // at once.
                            if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlupgradeinstance
                                && InstallerBootstrapper.InstallInfo.ShowAdvancedSettings == 1)
                            {
                                return Resources.PageSQLServerUpgrade;
                            }
                            else
                            {
                                // Advanced settings lead to the file settings page, otherwise to
                                // the client settings finish page. A new instance on a domain
                                // controller, or with NETWORK SERVICE full control of the data
                                // folder, overrides both with the custom data location page. For
                                // example, Local, new instance, advanced 0 and domain controller
                                // true give the custom data location page.
                                result = InstallerBootstrapper.InstallInfo.ShowAdvancedSettings == 1 ? Resources.PageClientInstallationFileSettings : Resources.PageSetupCompleteFinishClientSettings;
                                if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlinstallnewinstance)
                                {
                                    if (InstallerBootstrapper.InstallInfo.IsComputerDomainController || InstallerBootstrapper.InstallInfo.HasComputerNetworkServiceAccessToNetworkServiceFolder)
                                    {
                                        result = Resources.PageCustomDataLocationAndInstallDir;
                                    }
                                }
                            }
                            break;
                        case EnuLocalServerOrClient.InstallTypeServer:
                            // A server with advanced settings picks an instance from local SQL
                            // servers if any were found, or else chooses a network SQL server.
                            if (InstallerBootstrapper.InstallInfo.ShowAdvancedSettings == 1)
                            {
                                result = InstallerBootstrapper.InstallInfo.SQLServersLocalFound ? Resources.PageClientServerInstance : Resources.PageClientChooseNetworkSqlServer;
                            }
                            else
                            {
                                result = Resources.PageSetupCompleteFinishClientSettings;
                                // Without advanced settings, a server install with a new instance
                                // gets the same custom data location override as a local install.
                                if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlinstallnewinstance)
                                {
                                    if (InstallerBootstrapper.InstallInfo.IsComputerDomainController || InstallerBootstrapper.InstallInfo.HasComputerNetworkServiceAccessToNetworkServiceFolder)
                                    {
                                        result = Resources.PageCustomDataLocationAndInstallDir;
                                    }
                                }
                            }
                            break;
                        case EnuLocalServerOrClient.InstallTypeClient:
                            // A client install never creates SQL instances, so only advanced
                            // settings matter.
                            result = InstallerBootstrapper.InstallInfo.ShowAdvancedSettings == 1 ? Resources.PageClientInstallationFileSettings : Resources.PageSetupCompleteFinish;
                            break;
                        default:
                            // Any other LocalServerClient value goes to the client settings finish
                            // page.
                            result = Resources.PageSetupCompleteFinishClientSettings;
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The first page of a fresh or major install once the initialization dialog is done. A
        /// major upgrade over an installed version lower than ProductVersionCompareToMajor gets the
        /// previous-version-too-low page.
        /// </summary>
        [DiagnosticInfo("GetNextPagePageSetupInitialization")]
        private static string GetNextPagePageSetupInitialization()
        {
            // Only a major upgrade checks the installed version, so a fresh install always gets
            // the welcome page.
            if (InstallerBootstrapper.InstallInfo.InstallType == EnuInstallType.InstallTypeInstallMajor
                && InstallerBootstrapper.InstallInfo.ProductVersionInstalledMsi < InstallerBootstrapper.InstallInfo.ProductVersionCompareToMajor)
            {
                return Resources.PagePreviousMBSVersionIsToLow;
            }
            return Resources.PageInstallWelcome;
        }

        [DiagnosticInfo("GetNextPagePageCustomDataLocationAndInstallDir")]
        private static string GetNextPagePageCustomDataLocationAndInstallDir()
        {
            // Continues after the custom data location page. Only a local install with a new
            // instance on a domain controller or a permitted folder can still reach the file
            // settings page, and only with advanced settings on.
            string result;
            switch (InstallerBootstrapper.InstallInfo.LocalServerClient)
            {
                case EnuLocalServerOrClient.InstallTypeLocal:
                    result = Resources.PageSetupCompleteFinishClientSettings;
                    if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlinstallnewinstance)
                    {
                        if (InstallerBootstrapper.InstallInfo.IsComputerDomainController || InstallerBootstrapper.InstallInfo.HasComputerNetworkServiceAccessToNetworkServiceFolder)
                        {
                            result = InstallerBootstrapper.InstallInfo.ShowAdvancedSettings == 1 ? Resources.PageClientInstallationFileSettings : Resources.PageSetupCompleteFinishClientSettings;
                        }
                    }
                    break;
                case EnuLocalServerOrClient.InstallTypeServer:
                    // Server installs always end at the client settings finish page here, whatever
                    // the advanced settings.
                    result = Resources.PageSetupCompleteFinishClientSettings;
                    break;
                case EnuLocalServerOrClient.InstallTypeClient:
                    result = Resources.PageSetupCompleteFinish;
                    break;
                default:
                    result = Resources.PageSetupCompleteFinishClientSettings;
                    break;
            }
            return result;
        }

        [DiagnosticInfo("GetNextPagePageReadyToInstall")]
        private string GetNextPagePageReadyToInstall()
        {
            string result;

            // Offline users come first, files in use second, and only when neither applies does
            // the install start. For example, 2 offline users give the offline page even if files
            // are also in use.
            if (InstallerBootstrapper.InstallInfo.NumberOfOfflineUsers > 0)
                result = Resources.PageOneOrMoreUserAreOffline;
            else
            {
                if (InstallerBootstrapper.InstallInfo.ShowPageFilesOrComponentsInUse)
                {
                    result = Resources.PageFileOrComponentIsInUse;
                }
                else
                {
                    result = Resources.PageInstallProgress;
                }
            }
            // Checked after the choice above, so a ShowFinishDialogType of -1 overrides every page
            // picked there, including the offline page.
            int showFinishDialogType = ShowFinishDialogType;
            if (showFinishDialogType == -1)
            {
                result = Resources.PageFinish;
            }
            return result;
        }

        [DiagnosticInfo("GetNextPagePagePrerequisites")]
        private string GetNextPagePagePrerequisites()
        {
            string result = Resources.PagePrerequisites;
            // -2 shows the logs page, -1 the finish page, and 0 or any other value keeps the
            // prerequisites page. So the page repeats until something changes
            // ShowFinishDialogType.
            switch (ShowFinishDialogType)
            {
                case -2:
                    result = Resources.PageLogs;
                    break;
                case -1:
                    result = Resources.PageFinish;
                    break;
                case 0:
                    result = Resources.PagePrerequisites;
                    break;
            }
            return result;
        }

        [DiagnosticInfo("GetNextPagePageSystemChecksSQLServer")]
        private static string GetNextPagePageSystemChecksSQLServer()
        {
            // Always the finish page, whatever the state.
            return Resources.PageFinish;
        }

        [DiagnosticInfo("GetNextPagePageClientServerInstance")]
        private static string GetNextPagePageClientServerInstance()
        {
            string result;
            // Connecting to a server, or using a network server that was found, leads to the user
            // account or domain controller page. A network server that was not found shows the
            // not-found page, unless RunInstallationFromBatFile is 1, in which case the client
            // settings finish page is used.
            switch (InstallerBootstrapper.InstallInfo.ClientNavigation)
            {
                case EnuClientNavigation.ClientservertypeConnecttoserver:
                    result = InstallerBootstrapper.InstallInfo.SqlServersNetworkFound ? Resources.PageSQLServerUpgradeUserAccoutOrDomainController : Resources.PageSetupCompleteFinishClientSettings;
                    break;
                case EnuClientNavigation.ClientservertypeUsenetworkserver:
                    if (InstallerBootstrapper.InstallInfo.SqlServersNetworkFound)
                    {
                        result = Resources.PageSQLServerUpgradeUserAccoutOrDomainController;
                    }
                    else
                    {
                        result = InstallerBootstrapper.InstallInfo.RunInstallationFromBatFile == 1 ? Resources.PageSetupCompleteFinishClientSettings : Resources.PageClientNetworkServerNotFound;
                    }
                    break;
                default:
                    result = Resources.PageSetupCompleteFinishClientSettings;
                    break;
            }
            return result;
        }

        [DiagnosticInfo("GetNextPagePageClientChooseNetworkSQLServer")]
        private static string GetNextPagePageClientChooseNetworkSQLServer()
        {
            // Constant successor: the client settings finish page.
            return Resources.PageSetupCompleteFinishClientSettings;
        }

        [DiagnosticInfo("GetNextPagePageClientNetworkServerNotFound")]
        private static string GetNextPagePageClientNetworkServerNotFound()
        {
            // Constant successor: the client settings finish page, the same as after choosing a
            // network server.
            return Resources.PageSetupCompleteFinishClientSettings;
        }

        [DiagnosticInfo("GetNetxtPagePageSQLServerInstanceUpgrade")]
        private static string GetNetxtPagePageSQLServerInstanceUpgrade()
        {
            // Advanced settings insert the file settings page. Otherwise setup finishes with the
            // client settings page.
            string result = Resources.PageSetupCompleteFinishClientSettings;
            if (InstallerBootstrapper.InstallInfo.ShowAdvancedSettings == 1)
            {
                result = Resources.PageClientInstallationFileSettings;
            }
            return result;
        }

        [DiagnosticInfo("GetNextPagePageServerNetWorkServerNotFoundInstallNewServer")]
        private static string GetNextPagePageServerNetWorkServerNotFoundInstallNewServer()
        {
            string result = Resources.PageSetupCompleteFinishClientSettings;
            // An upgrade of an existing instance always goes to the SQL upgrade page. Otherwise
            // advanced settings decide between the file settings page and the client settings
            // finish page.
            if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlupgradeinstance)
            {
                result = Resources.PageSQLServerUpgrade;
            }
            else
            {

                if (InstallerBootstrapper.InstallInfo.ShowAdvancedSettings == 1 && InstallerBootstrapper.InstallInfo.ShowAdvancedSettings == 1)
                {
                    result = Resources.PageClientInstallationFileSettings;
                }
            }
            return result;
        }

        [DiagnosticInfo("GetNextPagePageClientInstallationFileSettings")]
        private static string GetNextPagePageClientInstallationFileSettings()
        {
            // After the file settings, the wizard always shows the restart-and-close page.
            return Resources.PageSystemMustRestartAndCloseUndChanges;
        }

        [DiagnosticInfo("GetNextPagePageSetupCompleteFinishClientSettings")]
        private static string GetNextPagePageSetupCompleteFinishClientSettings()
        {
            // Has no successor, so the caller receives an empty name.
            return "";
        }

        [DiagnosticInfo("GetNextPagePageFileOrComponentIsInUse")]
        private static string GetNextPagePageFileOrComponentIsInUse()
        {
            // Same order as for the ready page: offline users first, then files in use, then
            // progress. While ShowPageFilesOrComponentsInUse stays true, the page keeps leading
            // back to itself.
            if (InstallerBootstrapper.InstallInfo.NumberOfOfflineUsers > 0)
            {
                return Resources.PageOneOrMoreUserAreOffline;
            }
            // Unlike GetNextPagePageReadyToInstall, a ShowFinishDialogType of -1 is not checked
            // here, although GetNextPage checks it first.
            if (!InstallerBootstrapper.InstallInfo.ShowPageFilesOrComponentsInUse)
            {
                return Resources.PageInstallProgress;
            }
            return Resources.PageFileOrComponentIsInUse;
        }

        #endregion end pages

        #endregion page navigation

        //smaller supportive and monitored methods
        #region Monitored methods to support installation

        [DiagnosticInfo("GetNextPagePageSetupCompleteFinish")]
        private string GetNextPagePageSetupCompleteFinish()
        {
            // The initial value is replaced in every case. -1 gives the finish page, 1 the
            // prerequisites page, and 0 or any other value, such as -2, the finishing-package
            // page.
            string result = Resources.PageFinish;
            switch (ShowFinishDialogType)
            {
                case -1:
                    result = Resources.PageFinish;
                    break;
                case 1:
                    result = Resources.PagePrerequisites;
                    break;
                case 0:
                default:
                    result = Resources.PageFinishInstallingPackage;
                    break;
            }
            return result;
        }

        public string GetAbortPage()
        {
            // Aborting always ends on the finish page, whatever the install type or state.
            return Resources.PageFinish;
        }

        public bool SetPreviouslyInstalledSQLInstanceAsSQLInstance()
        {
            // Returns true only when the settings file's server name has an instance part.
            // SQLInstance is set even when the result is false.
            bool goodresult = false;
            string foundInstanceName = "";

            // Uses the settings file of an earlier installation in InstallDir. When that file is
            // missing, SQLInstance is left untouched and the result is false.
            string settingsFile = Path.Combine(InstallerBootstrapper.InstallInfo.InstallDir, Resources.SettingsIni);
            if (File.Exists(settingsFile))
            {
                try
                {
                    string newServerInstanceName = InstallerBootstrapper.InstallInfo.IniReadValue(Resources.SQLServerSection, Resources.ServerName, "", settingsFile);
                    // For example, "HOST\INST" splits into HOST and INST, and INST becomes the
                    // candidate. A plain "HOST" gives one element and no instance.
                    string[] serverAndInstance = InstallerBootstrapper.InstallInfo.GetServerAndInstanceNameFromString(newServerInstanceName);
                    if (serverAndInstance != null)
                    {
                        if (serverAndInstance.Length > 1)
                        {
                            foundInstanceName = serverAndInstance[1];
                            goodresult = true;
                            Log(Resources.SetPreviousSQLServerAsActiveOne1 + serverAndInstance[0] + Resources.SetPreviousSQLServerAsActiveOne2 + serverAndInstance[1]);
                        }
                        else
                        {
                            foundInstanceName = "";
                        }
                    }

                    // The entry read here is used as a file path. A folder or an empty value fails
                    // File.Exists, and the instance from the server name stays.
                    string fileOfCurrentInstallation = InstallerBootstrapper.InstallInfo.IniReadValue(Resources.SQLServerSection, Resources.SQLServerFileLocationFolder, "", settingsFile);
                    if (File.Exists(fileOfCurrentInstallation))
                    {
                        string instanceFromCurrentInstallation = InstallerBootstrapper.InstallInfo.IniReadValue(Resources.SQLServerConnectionString, Resources.InstanceName, "", fileOfCurrentInstallation);
                        // A non-empty instance name in that file overrides the one taken from the
                        // server name. An empty one keeps it.
                        if (instanceFromCurrentInstallation != "")
                        {
                            foundInstanceName = instanceFromCurrentInstallation;
                        }
                        Log(Resources.SetPreviousSQLServerAsActiveOne3 + foundInstanceName);
                    }
                    // Assigned even when empty, which clears any earlier SQLInstance. An exception
                    // above skips this assignment and leaves the old value.
                    InstallerBootstrapper.InstallInfo.SQLInstance = foundInstanceName;
                }
                catch (Exception err)
                {
                    // A failed ini read is logged and not thrown, so start-up goes on with no
                    // previous instance.
                    Log(err);
                }
            }
            return goodresult;
        }

        /// <summary>
        /// Splits "HOST\INST" into the server and the instance; a name without an instance gives
        /// the server alone. Null for an empty name.
        /// </summary>
        public string[] GetServerAndInstanceNameFromString(string serverAndInstanceName)
        {
            if (string.IsNullOrEmpty(serverAndInstanceName))
            {
                return null;
            }
            // Empty parts are dropped, so "HOST\INST" gives [HOST, INST] and "HOST\" gives [HOST].
            // Callers read index 1 as the instance.
            return serverAndInstanceName.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The properties of the instance, one line each; empty when there is no instance.
        /// </summary>
        public StringBuilder GetSqlInstanceInformationDescription(SQLInstanceInformation sqlInstanceInfo)
        {
            StringBuilder description = new StringBuilder();
            if (sqlInstanceInfo != null)
            {
                // Uses the same padding of 30 and the same splitter as the property listings in
                // the log, so a description reads like those listings.
                description.Append(GetObjectPropertes(sqlInstanceInfo, Resources.LogSuffix01, 30, true));
            }
            return description;
        }

        public bool GetSetStartUpInfo()
        {
            // Each check has its own try, so one failing probe neither stops the rest nor the
            // wizard.
            Log(Resources.LogGetSetStartUpInfo0);
            try
            {
                try
                {
                    Log(Resources.GetSetStartUpInfo1a, true, false);
                    // Runs first. It also reads the previous installation's instance, so the
                    // matching installed instance can be preselected.
                    SQLServerFillListSQLServersInstaled();
                    Log(Resources.GetSetStartUpInfo1b, false, true);
                }
                catch (Exception err)
                {
                    Log(Resources.LogGetSetStartUpInfo1abI, err);
                }

                try
                {
                    Log(Resources.GetSetStartUpInfo3a, true, false);
                    // Must run before DotNet4LessThenRtmInstalled below, because that method
                    // searches the list filled here.
                    DotNetListDotNetFrameWorksInstalled();
                    Log(Resources.GetSetStartUpInfo3d);
                    Log(Resources.GetSetStartUpInfo3b, false, true);
                }
                catch (Exception err)
                {
                    Log(Resources.GetSetStartUpInfo3c, err);
                }

                try
                {
                    // Fills ListWinInst, which GetWininstExecutableName reads later to decide
                    // whether a Windows Installer package is needed.
                    WindowsInstallerListInstalledVersion();
                    Log(Resources.GetSetStartUpInfo5b, false, true);
                }
                catch (Exception err)
                {
                    Log(Resources.GetSetStartUpInfo3cI, err);
                }

                try
                {
                    InternetExplorerListInstalledVersion();
                    Log(Resources.GetSetStartUpInfo7b, false, true);
                }
                catch (Exception err)
                {
                    Log(Resources.GetSetStartUpInfo7bI, err);
                }

                try
                {
                    MdacListInstalledVersion();
                    Log(Resources.GetSetStartUpInfo9b, false, true);
                }
                catch (Exception err)
                {
                    Log(Resources.GetSetStartUpInfo9bI, err);
                }
                try
                {
                    // May set ShowFinishDialogType to -1 and show a message, which makes the
                    // navigation jump to the finish page.
                    DotNet4LessThenRtmInstalled();
                    Log(Resources.GetSetStartUpInfo11d, false, true);
                }
                catch (Exception err)
                {
                    Log(Resources.GetSetStartUpInfo9bI, err);
                }

                // Only the domain controller flag is read at start-up. The NETWORK SERVICE folder
                // flag keeps its current value.
                IsComputerDomainControllerOrAccessRightsToNetworkServiceFolder(true, false);
            }
            catch (Exception err)
            {
                Log(Resources.LogGetSetStartUpInfo3ci, err);
            }
            // Returns false whichever checks succeeded. The results are found in the fields each
            // step sets.
            return false;
        }

        public bool SQLServerFillListSQLServersInstaled()
        {
            bool goodresult = false;
            var sqlObject = new SqlServerInstanceDetector();
            // Sets SQLInstance from an earlier installation first, because the loop below compares
            // against it.
            InstallerBootstrapper.InstallInfo.SetPreviouslyInstalledSQLInstanceAsSQLInstance();
            InstallerBootstrapper.InstallInfo.ListSQLServersInstalled = sqlObject.GetSqlInstances();
            // When no instances are installed, the selection is unchanged and the result is false.
            if (InstallerBootstrapper.InstallInfo.ListSQLServersInstalled.Count != 0)
            {
                foreach (SQLInstanceInformation info in InstallerBootstrapper.InstallInfo.ListSQLServersInstalled)
                {
                    // Every installed instance is logged with a padding of 25, whether or not it
                    // matches.
                    Log(GetObjectPropertes(info, Resources.LogSuffix01, 25, true));
                    // Compares in upper case, so "inst" matches "INST". A later match would
                    // replace an earlier one.
                    if (info.InstanceName.ToUpper() == InstallerBootstrapper.InstallInfo.SQLInstance.ToUpper())
                    {
                        InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected = info;
                        Log(Resources.SQLServerFillListSQLServersInstaled1 + info.InstanceName);
                        goodresult = true;
                    }
                }
            }
            return goodresult;
        }

        public bool DotNetListDotNetFrameWorksInstalled()
        {
            var dotNetFrameWorkObject = new DotNetFrameworkChecker();
            // Replaces the list on every call. IsDotNetVersionXInstalled searches this list.
            InstallerBootstrapper.InstallInfo.ListDotNetFrameWorksInstalled = dotNetFrameWorkObject.GetInstalledDotNetFrameworks();
            if (InstallerBootstrapper.InstallInfo.ListDotNetFrameWorksInstalled.Count != 0)
            {

                foreach (DotNetFrameWorkInformation info in InstallerBootstrapper.InstallInfo.ListDotNetFrameWorksInstalled)
                {
                    Log(GetObjectPropertes(info, Resources.LogSuffix01, 30, true));
                }

            }
            // Returns true even when the list is empty. Only an exception tells the caller that
            // the check failed.
            return true;
        }

        public bool WindowsInstallerListInstalledVersion()
        {
            var checker = new WindowsInstallerChecker();
            // Stores the checker's result. Its Sufficient flag later decides in
            // GetWininstExecutableName whether a package is needed.
            InstallerBootstrapper.InstallInfo.ListWinInst = checker.CheckWindowsInstallerVersion();
            Log(Resources.LogWindowInstaller
                + GetObjectPropertes(InstallerBootstrapper.InstallInfo.ListWinInst, Resources.LogSuffix01, 30, true), false);
            return true;
        }

        public bool InternetExplorerListInstalledVersion()
        {
            var checker = new InternetExplorerChecker();
            InstallerBootstrapper.InstallInfo.IeInformation = checker.GetInternetExplorerInformation();
            // Stores the information in every case, but logs it only when Internet Explorer is
            // reported as installed.
            if (InstallerBootstrapper.InstallInfo.IeInformation.Installed)
            {
                Log(Resources.LogIE
                    + GetObjectPropertes(InstallerBootstrapper.InstallInfo.IeInformation, Resources.LogSuffix01, 30, true), false);
            }
            return true;
        }

        public bool MdacListInstalledVersion()
        {
            var checker = new MdacChecker();
            InstallerBootstrapper.InstallInfo.Mdac = checker.GetMdacInformation();
            // Logged only when the checker returned information. The stored value may be null.
            if (InstallerBootstrapper.InstallInfo.Mdac != null)
            {
                Log(Resources.LogMdac
                    + GetObjectPropertes(InstallerBootstrapper.InstallInfo.Mdac, Resources.LogSuffix01, 30, true), false);
            }
            return true;
        }

        public bool DotNet4LessThenRtmInstalled()
        {
            // The two framework names come from configuration. Each lookup gives null when that
            // framework is not in ListDotNetFrameWorksInstalled.
            var result = false;
            var configFileSettings = new ConfigFileSettings();
            DotNetFrameWorkInformation dotNetFrameWorkInstalledx64 = IsDotNetVersionXInstalled(
                configFileSettings.GetSingleUserSettingsNodeAppConfig(Resources.Consts63DotNet45MinRc));
            DotNetFrameWorkInformation dotNetFrameWorkInstalledx32 = IsDotNetVersionXInstalled(
                configFileSettings.GetSingleUserSettingsNodeAppConfig(Resources.Consts63DotNet45MinRcX32));
            if (dotNetFrameWorkInstalledx64 != null)
            {
                // The x64 entry is checked first. The x32 entry is checked only when there is no
                // x64 entry or it is not older than the RTM version.
                if (DotNet4LessThenRtmInstalledDotNetInfoScan(dotNetFrameWorkInstalledx64))
                {
                    result = true;
                }
                else
                {
                    if (dotNetFrameWorkInstalledx32 != null)
                    {
                        result = DotNet4LessThenRtmInstalledDotNetInfoScan(dotNetFrameWorkInstalledx32);
                    }
                }
            }
            else
            {
                if (dotNetFrameWorkInstalledx32 != null)
                {
                    result = DotNet4LessThenRtmInstalledDotNetInfoScan(dotNetFrameWorkInstalledx32);
                }
            }
            // An older framework makes setup stop: a message is logged and shown, and
            // ShowFinishDialogType -1 sends the wizard to the finish page.
            if (result)
            {
                var buildErrorMess = new StringBuilder();
                buildErrorMess.Append(Resources.Consts63DotNet45MinRcNote1);
                buildErrorMess.Append(Resources.Consts63DotNet45MinRcNote1X);
                buildErrorMess.Append(InstallerBootstrapper.InstallInfo.DotNet4RtmVersion);
                buildErrorMess.Append(Resources.Consts63DotNet45MinRcNote1XX);
                buildErrorMess.Append(Environment.NewLine);
                buildErrorMess.Append(Environment.NewLine);
                buildErrorMess.Append(Resources.Consts63DotNet45MinRcNote2);
                // x64's version is used only when there is no x32 entry. One of the two is
                // non-null here, because result becomes true only after a scan.
                buildErrorMess.Append(dotNetFrameWorkInstalledx32 != null ? dotNetFrameWorkInstalledx32.Version : dotNetFrameWorkInstalledx64.Version);
                buildErrorMess.Append(Resources.Consts63DotNet45MinRcNote2x);
                buildErrorMess.Append(Environment.NewLine);
                buildErrorMess.Append(Environment.NewLine);
                buildErrorMess.Append(Resources.Consts63DotNet45MinRcNote3);
                Log(buildErrorMess);
                // A modal message box, so start-up waits until the user closes it.
                MessageBox.Show(buildErrorMess.ToString(), @"Not Ok");
                InstallerBootstrapper.InstallInfo.ShowFinishDialogType = -1;
            }
            return result;
        }

        /// <summary>
        /// The installed framework of that name (for example the DotNetFrameWork40FullIdentifier
        /// setting) from ListDotNetFrameWorksInstalled; null when it is not installed.
        /// </summary>
        public DotNetFrameWorkInformation IsDotNetVersionXInstalled(string frameworkName)
        {
            // Returns the first entry whose name matches exactly, case included, or null. The list
            // must already have been filled by DotNetListDotNetFrameWorksInstalled.
            return ListDotNetFrameWorksInstalled.Find(framework => framework.Name == frameworkName);
        }

        /// <summary>
        /// True when the installed framework is older than DotNet4RtmVersion.
        /// </summary>
        public bool DotNet4LessThenRtmInstalledDotNetInfoScan(DotNetFrameWorkInformation dotNetFrameWorkInformation)
        {
            // An entry with Installed false never counts as older, whatever version it reports.
            bool result = dotNetFrameWorkInformation.Installed && dotNetFrameWorkInformation.Version < DotNet4RtmVersion;
            Log(dotNetFrameWorkInformation.Name + " " + dotNetFrameWorkInformation.Version + " is older than " + DotNet4RtmVersion + ": " + result);
            return result;
        }

        /// <summary>
        /// Whether the framework of that name is among ListDotNetFrameWorksInstalled.
        /// </summary>
        public bool IsDotNetFrameWork35Installed(string frameworkName)
        {
            // True for any framework name found in the list, not just one version.
            return IsDotNetVersionXInstalled(frameworkName) != null;
        }

        /// <summary>
        /// Whether the product in the Sync Framework package is installed: its ProductCode has an
        /// Uninstall entry in the 64-bit or the 32-bit registry view. Without the package there is
        /// nothing to compare with, and it counts as not installed.
        /// </summary>
        public bool IsMsSynchFrWorkInstalled()
        {
            bool installed = false;
            // The package is expected at
            // InstallationRoot\MsSyncronizationFrameworkPrerequisiteId\MsSyncronizationFrameworkExecutable.
            string package = Path.Combine(InstallationRoot, MsSyncronizationFrameworkPrerequisiteId, MsSyncronizationFrameworkExecutable);
            if (File.Exists(package))
            {
                ConfigFileSettings configFileSettings = new ConfigFileSettings();
                WindowsInstallerHelper msiPackage = new WindowsInstallerHelper(package);
                // Reads the code from the package's own database, so the check follows whatever
                // version of the package is shipped.
                string uninstallKey = configFileSettings.GetSingleUserSettingsNodeAppConfig("RegistryWindowsCurrentVersionUninstall")
                    + msiPackage.GetTableFieldValue(msiPackage.MsiDatabase, configFileSettings.GetSingleUserSettingsNodeAppConfig("MSITableInfoProductCode"), 2);
                OSInformation.RegistryHelper registry = new OSInformation.RegistryHelper();
                // The same Uninstall key is looked up under the plain Software path and under the
                // Wow6432Node path. Either one counts as installed.
                installed = registry.DoesKeyExist(EnuHkeyHive.HkeyLocalMachine, configFileSettings.GetSingleUserSettingsNodeAppConfig("RegistrySoftware") + uninstallKey)
                            || registry.DoesKeyExist(EnuHkeyHive.HkeyLocalMachine, configFileSettings.GetSingleUserSettingsNodeAppConfig("RegistrySoftwareWow6432Node") + uninstallKey);
            }
            Log("IsMsSynchFrWorkInstalled " + package + ": " + installed);
            return installed;
        }

        #endregion Monitored methods to support installation

        //start-up of the wizard
        #region start-up

        /// <summary>
        /// Writes the start arguments to the log, one line each, in the layout of Program.Main.
        /// </summary>
        public void InitWriteParaMetersToLogFile(string[] args)
        {
            // Logs the count first, so a run with no arguments still leaves a line in the log.
            Log("Start parameters: " + args.Length, true);
            for (int i = 0; i < args.Length; i++)
            {
                // Each value is labelled with its index, so the log shows which position the
                // bootstrapper used.
                Log("Parameter " + i, true, 30, Resources.LogSuffix01, args[i], false);
            }
        }

        /// <summary>
        /// Shows the start arguments in a message box; used to find out what a bootstrapper passed.
        /// </summary>
        public void InitShowParametersMesageBox(string[] args)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < args.Length; i++)
            {
                // Uses the same index-plus-splitter layout as the log lines, so the box and the
                // log can be compared.
                text.Append(i);
                text.Append(Resources.LogSuffix01);
                text.Append(args[i]);
                text.Append(Environment.NewLine);
            }
            MessageBox.Show(text.ToString(), "Start parameters");
        }

        /// <summary>
        /// Sets the OS facts the wizard reads: OsBit, WindowsName, the installed and the required
        /// service pack level, OsSufficientVersion (1 = the OS can take the product) and
        /// UpdateOsWithWindowsUpdate (1 = only a service pack is missing). Windows XP needs SP3,
        /// Windows Server 2003 SP2, Vista and Server 2008 SP2, later versions none; versions before
        /// XP are not sufficient. The OS override argument "1" makes any OS sufficient.
        /// </summary>
        public void InitCheckIfOsIsSufficientVersion(string[] args)
        {
            OSInformation.OperatingSystemInfo osInfo = new OSInformation.OperatingSystemInfo();
            // OsBit takes one of two values from the settings. Later code compares it with 64, for
            // example when choosing the native client package.
            OsBit = osInfo.EnvironmentOsIs64bitsOS ? Properties.Settings.Default.OSImformationx64 : Properties.Settings.Default.OSImformationx86;
            // Takes the twelfth element of the information array as the Windows name.
            WindowsName = osInfo.GetOperatingSystemInformation()[11];
            ServicePackLevelInstalled = osInfo.ServicePackLevel;
            // For example, version 6.0 requires service pack 2, while 6.1 falls to the default and
            // requires none.
            switch (OsMajorVersion + "." + OsMinorVersion)
            {
                case "5.1":
                    //xp
                    ServicePackLevelRequired = 3;
                    break;
                case "5.2":
                    //server 2003
                    ServicePackLevelRequired = 2;
                    break;
                case "6.0":
                    //vista and server 2008
                    ServicePackLevelRequired = 2;
                    break;
                default:
                    ServicePackLevelRequired = 0;
                    break;
            }
            // Windows XP's 5.1 is the lowest accepted version, so 5.0 gives false and 6.1 gives
            // true.
            bool versionSufficient = new Version(OsMajorVersion, OsMinorVersion) >= new Version(5, 1);
            bool servicePackSufficient = ServicePackLevelInstalled >= ServicePackLevelRequired;
            // For example, XP with SP2 passes the version check but not the service pack check.
            // That gives OsSufficientVersion 0 and UpdateOsWithWindowsUpdate 1.
            OsSufficientVersion = versionSufficient && servicePackSufficient ? 1 : 0;
            UpdateOsWithWindowsUpdate = versionSufficient && !servicePackSufficient ? 1 : 0;
            // The override changes only OsSufficientVersion. UpdateOsWithWindowsUpdate keeps the
            // value computed above.
            if (args.Length > 2 && args[2] == "1")
            {
                OsSufficientVersion = 1;
            }
            Log("OS: " + WindowsName + " " + OsVersion + ", " + OsBit + " bit, service pack " + ServicePackLevelInstalled
                + " (required " + ServicePackLevelRequired + "), sufficient: " + OsSufficientVersion, true);
        }

        /// <summary>
        /// The language argument, when given, is the installation language; otherwise the default
        /// stays.
        /// </summary>
        public void InitSetInitialLanguage(string[] args)
        {
            // An empty first argument counts as not given, so the default language stays.
            if (args.Length > 0 && args[0] != "")
            {
                MbsInstallationLanguage = args[0];
            }
        }

        public void Deletelogfile(string logFilePathAndName)
        {
            // Deletes through the logging class rather than directly, so that class can handle its
            // own files.
            LogInstallation.DeleteLogFile(logFilePathAndName);
        }

        /// <summary>
        /// Looks in the package folder argument for a package with one of the legal package names,
        /// ignoring case. Returns its full path and makes it the package to install, or "" when
        /// there is none.
        /// </summary>
        public string InitDoesMsiExist(string[] args)
        {
            string foundPackage = "";
            // The package folder is the sixth argument. A missing argument or folder gives "" and
            // leaves InstallationExecutable unchanged.
            if (args.Length > 5 && Directory.Exists(args[5]))
            {
                string[] legalNames = { Properties.Settings.Default.LegalMSINames_MBS, Properties.Settings.Default.LegalMSINames_NJ };
                string[] files = Directory.GetFiles(args[5]);
                // Legal names are tried in order and the first hit is kept. When both packages are
                // in the folder, the first legal name wins.
                foreach (string legalName in legalNames)
                {
                    foreach (string file in files)
                    {
                        // Compares whole file names, ignoring case. No wildcards are used, so
                        // "mbs.MSI" matches a legal name "MBS.msi".
                        if (foundPackage == "" && string.Compare(Path.GetFileName(file), legalName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            foundPackage = file;
                        }
                    }
                }
            }
            if (foundPackage != "")
            {
                // Only the file name is stored. LaunchInstallationProcess joins it with
                // InstallationRoot, which is not changed here.
                InstallationExecutable = Path.GetFileName(foundPackage);
            }
            Log("Package found: " + foundPackage, true);
            return foundPackage;
        }

        /// <summary>
        /// The default database folder: Galralia in the documents folder all users share.
        /// </summary>
        public string GetPublicGalraliaFolder()
        {
            OSInformation.OperatingSystemInfo osInfo = new OSInformation.OperatingSystemInfo();
            // A 260-character buffer, the classic Windows MAX_PATH, receives the shared documents
            // folder.
            string publicDocuments = osInfo.GetAllUsersDocumentsFolder(new StringBuilder(260)).ToString();
            return Path.Combine(publicDocuments, "Galralia");
        }

        /// <summary>
        /// With checkDomainController, IsComputerDomainController is read from the environment; with
        /// checkNetworkServiceFolder, HasComputerNetworkServiceAccessToNetworkServiceFolder is set
        /// to whether the NETWORK SERVICE account has full control of the database folder. Returns
        /// true when either holds.
        /// </summary>
        public bool IsComputerDomainControllerOrAccessRightsToNetworkServiceFolder(bool checkDomainController, bool checkNetworkServiceFolder)
        {
            if (checkDomainController)
            {
                // Read only when asked for, so a call with false keeps the earlier value in the
                // return below.
                IsComputerDomainController = new OSInformation.ActiveDirDomainController().ComputerIsDomainControllerEnv;
            }
            if (checkNetworkServiceFolder)
            {
                // Reset first, so any failure below, such as a missing folder, leaves the flag
                // false.
                HasComputerNetworkServiceAccessToNetworkServiceFolder = false;
                try
                {
                    System.Security.Principal.SecurityIdentifier networkService = new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.NetworkServiceSid, null);
                    // GetAccessRules(true, true, ...) returns explicit and inherited rules, keyed
                    // by SID so they can be compared with the NETWORK SERVICE SID.
                    foreach (System.Security.AccessControl.FileSystemAccessRule rule in Directory.GetAccessControl(DatabaseFilesLocation).GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier)))
                    {
                        // Needs an Allow rule holding every FullControl bit. A rule with only
                        // modify rights does not count.
                        if (rule.IdentityReference == networkService
                            && rule.AccessControlType == System.Security.AccessControl.AccessControlType.Allow
                            && (rule.FileSystemRights & System.Security.AccessControl.FileSystemRights.FullControl) == System.Security.AccessControl.FileSystemRights.FullControl)
                        {
                            HasComputerNetworkServiceAccessToNetworkServiceFolder = true;
                        }
                    }
                }
                catch (Exception err)
                {
                    Log("Access rights of " + DatabaseFilesLocation, err);
                }
            }
            Log("Domain controller: " + IsComputerDomainController + ", NETWORK SERVICE has full control of the database folder: " + HasComputerNetworkServiceAccessToNetworkServiceFolder, false);
            // Either flag is enough. A flag that was not checked in this call contributes its
            // stored value.
            return IsComputerDomainController || HasComputerNetworkServiceAccessToNetworkServiceFolder;
        }

        /// <summary>
        /// Removes the files a download bootstrapper unpacked into the temp folder and started this
        /// wizard from. A wizard started from any other folder (a CD, a share) removes nothing.
        /// Files still in use are logged and left.
        /// </summary>
        public void UninstallBootStrapper()
        {
            Log("Removing the bootstrapper files in " + BootStrapperSourceDir, true);
            // Deletes only below the temp folder, comparing full paths and ignoring case. For
            // example, a source of C:\Temp\setup under the temp path C:\Temp\ is cleaned, while
            // D:\setup is left alone. An empty BootStrapperSourceDir deletes nothing.
            if (BootStrapperSourceDir != "" && Path.GetFullPath(BootStrapperSourceDir).StartsWith(Path.GetFullPath(Path.GetTempPath()), StringComparison.OrdinalIgnoreCase))
            {
                // All files in all subfolders are deleted one by one. The folders themselves stay.
                foreach (string file in Directory.GetFiles(BootStrapperSourceDir, "*", SearchOption.AllDirectories))
                {
                    try
                    {
                        // Each file has its own try, so one locked file does not stop the rest.
                        File.Delete(file);
                    }
                    catch (Exception err)
                    {
                        Log(file, err);
                    }
                }
            }
        }

        #endregion start-up

        #region Prerequisite downloads

        /// <summary>
        /// Reads the list of prerequisite files that can be downloaded from OnlineUpdateList.xml
        /// in dir, for example:
        /// &lt;OnlineUpdateList BaseDownlodaPath="https://host/path/"&gt;
        ///   &lt;OnlineUpdateItem InstallType="DotNet" FileName="dotnetfx35.exe" URL="dotnetfx35.exe"
        ///     Descripton=".NET Framework 3.5" Hash="12-0-255-…" /&gt;
        /// &lt;/OnlineUpdateList&gt;
        /// Each item's DownloadPath is dir. Without the file, or when it cannot be read, the list is
        /// empty, so nothing is downloaded.
        /// </summary>
        public OnlineUpdateList DetermineDownload(string dir)
        {
            OnlineUpdateList onlineUpdateList = new OnlineUpdateList();
            // Starts with an empty base path, so a missing or unreadable list still returns a
            // usable, empty object.
            onlineUpdateList.BaseDownlodaPath = "";
            string listFile = Path.Combine(dir, "OnlineUpdateList.xml");

            try
            {
                if (File.Exists(listFile))
                {
                    System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                    // A malformed file throws here, before any item is added, so the list stays
                    // empty.
                    document.Load(listFile);
                    onlineUpdateList.BaseDownlodaPath = document.DocumentElement.GetAttribute("BaseDownlodaPath");

                    // Finds items at any depth under the root. A missing attribute reads as "" and
                    // does not throw.
                    foreach (System.Xml.XmlElement element in document.DocumentElement.GetElementsByTagName("OnlineUpdateItem"))
                    {
                        onlineUpdateList.Add(new OnlineUpdateItem
                        {
                            InstallType = element.GetAttribute("InstallType"),
                            FileName = element.GetAttribute("FileName"),
                            URL = element.GetAttribute("URL"),
                            Descripton = element.GetAttribute("Descripton"),
                            Hash = element.GetAttribute("Hash"),
                            DownloadPath = dir
                        });
                    }
                }
            }
            catch (Exception err)
            {
                Log("DetermineDownload " + listFile, err);
            }

            Log("DetermineDownload: " + onlineUpdateList.Count + " files listed in " + listFile);
            return onlineUpdateList;
        }

        /// <summary>
        /// True when the file at path exists and its MD5 hash equals the item's Hash, so the file
        /// need not be downloaded again.
        /// </summary>
        public bool DownloadCompareHashInformation(string path, OnlineUpdateItem onlineUpdateItem)
        {
            bool hashIsEqual = false;

            // A missing file gives false, so the caller downloads it.
            if (File.Exists(path))
            {
                OSInformation.FileHashChecker hashChecker = new OSInformation.FileHashChecker();
                hashIsEqual = hashChecker.CompareHashArrays(hashChecker.ParseHashString(onlineUpdateItem.Hash, false), hashChecker.ComputeFileHash(path), onlineUpdateItem.FileName.Length);
            }

            Log("DownloadCompareHashInformation " + path + ": " + hashIsEqual);
            return hashIsEqual;
        }

        /// <summary>
        /// Downloads the listed file named runtimeFile from BaseDownloadUri into
        /// targetDir\prerequisiteId\targetFileName, the layout the prerequisites page looks for
        /// below an installation root. name only labels the log. Returns 1 when downloaded, 0 when
        /// a file with the listed hash is already there, -1 when the list has no such file and -2
        /// when the download fails.
        /// </summary>
        public int DownloadPrerequisites(OnlineUpdateList onlineUpdateList, string targetDir, string prerequisiteId, string runtimeFile, string name, string targetFileName)
        {
            // Stays -1 when no listed item has the requested file name.
            int result = -1;
            string targetFolder = Path.Combine(targetDir, prerequisiteId);

            foreach (OnlineUpdateItem onlineUpdateItem in onlineUpdateList)
            {
                // Items are matched by file name, ignoring case. The target file may still have a
                // different name, targetFileName.
                if (String.Compare(onlineUpdateItem.FileName, runtimeFile, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The hash is checked on the target file, so an earlier download that is
                    // already complete is not repeated.
                    if (DownloadCompareHashInformation(Path.Combine(targetFolder, targetFileName), onlineUpdateItem))
                    {
                        result = 0;
                    }
                    else
                    {
                        try
                        {
                            // The address is this object's BaseDownloadUri followed by the item's
                            // relative URL. The list's BaseDownlodaPath is not used here.
                            onlineUpdateItem.Download(BaseDownloadUri + onlineUpdateItem.URL, targetFolder, targetFileName);
                            result = 1;
                        }
                        catch (Exception err)
                        {
                            Log("DownloadPrerequisites " + name, err);
                            // Any download failure gives -2 and is logged. No exception reaches
                            // the caller.
                            result = -2;
                        }
                    }

                    // Only the first matching item is handled. Later items with the same file name
                    // are ignored.
                    break;
                }
            }

            Log("DownloadPrerequisites " + name + ": " + result);
            return result;
        }

        #endregion Prerequisite downloads
    }
}
