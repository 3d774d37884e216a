using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IxriLin.OSInformation
{
    /// <summary>
    /// Finds running processes named in the configuration that were started from a drive the
    /// operating system check rejects.
    /// </summary>
    [DiagnosticInfo("ProcessInformation")]
    internal class ProcessInspector
    {
        #region Public methodes

        /// <summary>
        /// returns all running Procesess for the current user. 
        /// </summary>
        /// <returns></returns>
        [DiagnosticInfo("GetListOfRunningProcesses")]
    public Process[] GetRunningProcesses()
        {
            //see https://technet.microsoft.com/en-us/library/ee617202.aspx
            Process[] OutputProcesses = null;
            try
            {
                // Process.GetProcesses returns every process on the local machine, not only those
                // of the current user. On failure, null is returned and logged.
                OutputProcesses = Process.GetProcesses();
            }
            catch (Exception ex)
            {
                LogExceptionWithContext(ex, "ProcessInformation.GetListOfRunningProcesses");
               
            }
            return OutputProcesses;
        }//public Process[] GetRunningProcesses()

        /// <summary>
        /// checks if running process will interfear with installation by comparing to a known list
        /// of processes to check.
        /// </summary>
        /// <param name="runningProcess"></param>
        /// <returns>Type Process</returns>
        [DiagnosticInfo("GetListOfRunningProcessesBlockingInstallation")]
    public List<Process> GetBlockingProcesses(Process[] runningProcess)
        {
            List<Process> NonNativeProcesses = new List<Process>();
            try
            {

                // Both configured names are added even when a setting comes back empty or null, so
                // the Count check below passes whenever reading succeeded.
                List<string> ProcessesToCheckFromConfigFile = GetListofProcessesToCheck();
                //proceed if the process list contains items
                if (ProcessesToCheckFromConfigFile.Count != 0)
                {
                    DirectoryInfo driveIdentifier;
                    //itterate thru each running process, to se if it matches a known process  
                    foreach (Process runningProc in runningProcess)
                    {
                        //if a process is detected, check the drive it is designated to run under
                        if (CompareProcessToBlockList(runningProc, ProcessesToCheckFromConfigFile))
                        {
                            //gets the drive on which the process is configured to run
                            driveIdentifier = GetDirectoryInfoFromProcess(runningProc);
                            //check the drive the process runs from, if the check fails, add the process to a list
                            if (driveIdentifier != null && !CheckForIllegalExecutablesOnLegalDrives(driveIdentifier))
                            {
                                // A process is reported only when its name matches and the drive
                                // check returns false.
                                NonNativeProcesses.Add(runningProc);
                            }
                        }
                    }
                }
                else
                {
                    // An empty list occurs only when reading the configuration threw before the
                    // first name was added.
                    LogMessage("ProcessInformation.GetListOfRunningProcessesBlockingInstallation");
                }



            }
            catch (Exception ex)
            {

                // A null runningProcess array throws at the foreach and ends here, returning
                // whatever was collected, which is an empty list.
                InstallerBootstrapper.InstallInfo.Log("ProcessInformation.GetListOfRunningProcessesBlockingInstallation", ex);
            }

            return NonNativeProcesses;
        }//public List<Process> GetBlockingProcesses(Process[] runningProcess)
        #endregion Public methodes

        #region Private Methodes
        /// <summary>
        /// private method reading the application configuration to obtain the list of processes
        /// we want to check for running
        /// </summary>
        /// <returns>list containing a string list of knunn blocking processes</returns>
        [DiagnosticInfo("GetListofProcessesToCheck")]
    private List<string> GetListofProcessesToCheck()
        {
            // The order of the settings does not matter, because every entry is only tested for a
            // name match.
            List<string> dynamicListOfProcessesToCheck = new List<string>();
            string readProcessNamesFromConfigFile;

            try
            {
                //get the application's process name
                IxriLin.SupportObjects.ConfigFileSettings appConfigSettings = new IxriLin.SupportObjects.ConfigFileSettings();
                readProcessNamesFromConfigFile = appConfigSettings.GetSingleUserSettingsNodeAppConfig("ProcessListGalralia");
                dynamicListOfProcessesToCheck.Add(readProcessNamesFromConfigFile);

                //get the mail client's process name
                readProcessNamesFromConfigFile = appConfigSettings.GetSingleUserSettingsNodeAppConfig("ProcessListOutlook");
                dynamicListOfProcessesToCheck.Add(readProcessNamesFromConfigFile);

                //logging the dynamically obtained list, for debugging.
                foreach (string str in dynamicListOfProcessesToCheck)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("List of dynamically obtained values of processes to check is:  ");
                    sb.Append(str);
                    InstallerBootstrapper.InstallInfo.Log(sb.ToString());
                }
            }
            catch (Exception ex)
            {
                
                InstallerBootstrapper.InstallInfo.Log("Forsøgte at læse fra C:\\SampleUpdateDeployConfig\\OrdreSystem.SampleUpdate.DeployConfig.xml",ex);
            }

            return dynamicListOfProcessesToCheck;
        }//private List<string> GetListofProcessesToCheck()

        /// <summary>
        /// compares the Process currently running on the system with our currently known black listed processes
        /// </summary>
        /// <param name="Process"></param>
        /// <param name="ProcessListToCheck"></param>
        /// <returns></returns>
        [DiagnosticInfo("CompareProcessToBlockList")]
    private bool CompareProcessToBlockList(Process Process, List<string> ProcessListToCheck)
        {
            bool ProcessIsPresent = false;
            try
            {
                for (int i = 0; i < ProcessListToCheck.Count; i++)
                {
                    // The comparison ignores case through ToUpper. ProcessName has no ".exe", so
                    // the configured values must be given without it. A null entry is skipped.
                    if (ProcessListToCheck[i] != null && (ProcessListToCheck[i].ToUpper() == Process.ProcessName.ToUpper()))
                    {
                        ProcessIsPresent = true;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {

                InstallerBootstrapper.InstallInfo.Log("Fejl i ProcessInformation.CompareProcessToBlockList", ex);
            }
            return ProcessIsPresent;
        }//private bool CompareProcessToBlockList(Process Process, List<string> ProcessListToCheck)

        /// <summary>
        /// method checks, through the operating system information, the drive from which the process runs
        /// </summary>
        /// <param name="DirectoryToCheck"></param>
        /// <returns></returns>
        [DiagnosticInfo("CheckForIllegalExecutablesOnLegalDrives")]
    private bool CheckForIllegalExecutablesOnLegalDrives(DirectoryInfo DirectoryToCheck)
        {
            bool DesignatedRunDirectoryCorrect = false;
            try
            {
                OperatingSystemInfo DirectoryUtil = new OperatingSystemInfo();
                // The result of IsRunningOnCdRom is used as the pass value. Any failure leaves it
                // false, which makes the process count as blocking.
                DesignatedRunDirectoryCorrect = DirectoryUtil.IsRunningOnCdRom(DirectoryToCheck);
            }
            catch (Exception ex)
            {

                LogExceptionWithContext(ex, "ProcessInformation.CheckForIllegalExecutablesOnLegalDrives");
                
            }
            return DesignatedRunDirectoryCorrect;
        }//private bool CheckForIllegalExecutablesOnLegalDrives(DirectoryInfo DirectoryToCheck)

        /// <summary>
        /// gets the run directory for a state proces and returns it in the form of a directoryinfo.
        /// </summary>
        /// <param name="Process"></param>
        /// <returns></returns>
        [DiagnosticInfo("GetDirectoryInfoFromProcess")]
    private DirectoryInfo GetDirectoryInfoFromProcess(Process Process)
        {
            //https://msdn.microsoft.com/en-us/library/system.diagnostics.processmodule_properties%28v=vs.110%29.aspx
            DirectoryInfo DirectoryInfo = null;
            string singleProcess = "";
            try
            {
                singleProcess = Process.ProcessName;
                // MainModule throws for processes this one may not inspect. GetPathRoot of a path
                // such as "C:\\Prog\\a.exe" gives "C:\\", so only the drive is kept.
                string driveDesignation = Path.GetPathRoot(Process.MainModule.FileName);
                DirectoryInfo = new DirectoryInfo(driveDesignation);


            }
            catch (Exception ex)
            {
                LogExceptionWithContext(ex,"ProcessInformation.GetDirectoryInfoFromProcess for the process: " + singleProcess);
                // All properties of the process are logged to show why the module could not be
                // read. The method then returns null.
                List<string> prepFormatting = InstallerBootstrapper.InstallInfo.GetObjectProperties(Process, true);
                foreach (string str in prepFormatting)
                {
                    LogMessage("All properties found on process reflecting the error: " + str);
                }
                
            }

            return DirectoryInfo;
        }//private DirectoryInfo GetDirectoryInfoFromProcess(Process Process)
        #endregion Private Methodes


        [DiagnosticInfo("LogException")]
    public void LogExceptionWithContext(Exception myException, string specialMessage)
        {
            InstallerBootstrapper.InstallInfo.Log(specialMessage, myException);
        }//public void LogExceptionWithContext(Exception myException, string specialMessage)

        [DiagnosticInfo("LogException")]
    public void LogMessageFlagged(string SpecialMessage, bool LogIt)
        {
            InstallerBootstrapper.InstallInfo.Log(SpecialMessage, LogIt);
        }//public void LogMessageFlagged(string SpecialMessage, bool LogIt)

        [DiagnosticInfo("LogException")]
    public void LogMessage(string SpecialMessage)
        {
            InstallerBootstrapper.InstallInfo.Log(SpecialMessage);
        }//public void LogMessage(string SpecialMessage)

        [DiagnosticInfo("LogException")]
    public void LogExceptionOnly(Exception myException)
        {
            InstallerBootstrapper.InstallInfo.Log(myException);
        }//public void LogExceptionOnly(Exception myException)


    }//internal class ProcessInspector
}//namespace IxriLin.OSInformation
