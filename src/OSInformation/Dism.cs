using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace IxriLin.OSInformation
{
    /// <summary>
    /// Wraps the system image servicing tool: Init resolves its path and log location,
    /// RunDismProcess starts it, and the log readers decide whether a restart is needed.
    /// </summary>
    public class Dism
    {

        /// <summary>
        /// Enables NetFx3 with all parent features, sends the log to the temp folder and passes
        /// /NoRestart, so any restart is left to the caller after the log has been read.
        /// </summary>
        [DiagnosticInfo("DotNet35Parameters")]
        internal const string DotNet35Arguments = @"/online /Enable-Feature /FeatureName:NetFx3 /ALL /logpath:%TEMP%\DismLogFile.log /NoRestart";
        [DiagnosticInfo("DismLogFile")]
        internal const string DismLogFileName = @"DismLogFile.log";
        [DiagnosticInfo("Imagesession")]
        internal const string ImageSessionClosedMessage = @"DISM.EXE: Image session has been closed. ";
        [DiagnosticInfo("Failed")]
        internal const string RebootNotRequiredMessage = @"Reboot required=no.";
        [DiagnosticInfo("Success")]
        internal const string RebootRequiredMessage = @"Reboot required=yes.";
        #region Object Properties
        /// <summary>
        /// Gets or sets an indication whether the 
        /// path to the Dism program is verified.
        /// </summary>
        /// <value>
        /// <c>true</c> if [Dism directory exists]; otherwise, <c>false</c>.
        /// </value>
        [DiagnosticInfo("<DismDirectoryExists>k__BackingField")]
        internal bool dismDirectoryExists;
        /// <summary>
        /// Gets or sets an indication whether the 
        /// Dism program is verified.
        /// </summary>
        /// <value>
        /// <c>true</c> if [Dism application exists]; otherwise, <c>false</c>.
        /// </value>
        [DiagnosticInfo("<DismApplicationExists>k__BackingField")]
        internal bool dismApplicationExists;
        /// <summary>
        /// Gets or sets the Dism directory.
        /// </summary>
        /// <value>
        /// The dism directory.
        /// </value>
        [DiagnosticInfo("<DismDirectory>k__BackingField")]
        internal string dismDirectory;
        /// <summary>
        /// Gets or sets the dism process ountput.
        /// </summary>
        /// <value>
        /// The dism process ountput.
        /// </value>
        [DiagnosticInfo("<DismProcessOuntput>k__BackingField")]
        internal StringBuilder dismProcessOutput;
        /// <summary>
        /// Gets or sets the parameters 
        /// used to specify what 
        /// function the Dism program
        /// should execute.
        /// </summary>
        /// <value>
        /// The dism parameters.
        /// </value>
        [DiagnosticInfo("<DismParameters>k__BackingField")]
        internal string dismParameters;
        /// <summary>
        /// Gets or sets the name of the dism executable.
        /// </summary>
        /// <value>
        /// The name of the dism executable.
        /// </value>
        [DiagnosticInfo("<DismExecutable>k__BackingField")]
        internal string dismExecutable;
        /// <summary>
        /// Gets or sets the Dism file path and name.
        /// </summary>
        /// <value>
        /// The dism path and file.
        /// </value>
        [DiagnosticInfo("<DismPathAndFile>k__BackingField")]
        internal string dismPathAndFile;
        /// <summary>
        /// Gets or sets the dism executable and path.
        /// </summary>
        /// <value>
        /// The dism executable and path.
        /// </value>
        [DiagnosticInfo("<DismExecutableAndPath>k__BackingField")]
        internal string dismExecutableAndPath;
        /// <summary>
        /// Gets or sets the dism log file and path.
        /// </summary>
        /// <value>
        /// The dism log file and path.
        /// </value>
        [DiagnosticInfo("<DismLogFileAndPath>k__BackingField")]
        internal string dismLogFileAndPath;
        #endregion

        #region native methods
        [DllImport("shell32.dll", SetLastError = false)]
        public static extern bool SHGetSpecialFolderPath(
            IntPtr hwndOwner,
            [Out()] StringBuilder lpszPath,
            int nFolder,
            bool fCreate);
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the Dism class.
        /// </summary>
        /// <param name="dismDirectroy">The dism directroy.</param>
        /// <param name="dismparameters">The dism parameters.</param>
        public Dism(string dismDirectroy, string dismparameters)
        {
            this.Init(dismDirectroy, dismparameters);
        }
        /// <summary>
        /// Initializes a new instance of the Dism class.
        /// </summary>
        /// <param name="dismparameters">The dism parameters.</param>
        public Dism(string dismparameters)
        {
            this.Init(string.Empty, dismparameters);
        }
        /// <summary>
        /// Initializes a new instance of the Dism class.
        /// </summary>
        public Dism()
        {
            this.Init(string.Empty, string.Empty);
        }
        #endregion
        #region Object Properties
        /// <summary>
        /// Gets or sets an indication whether the 
        /// path to the Dism program is verified.
        /// </summary>
        /// <value>
        /// <c>true</c> if [Dism directory exists]; otherwise, <c>false</c>.
        /// </value>
        public bool DismDirectoryExists
        {
            get
            {
                return dismDirectoryExists;
            }
            set
            {
                dismDirectoryExists = value;
            }
        }
        /// <summary>
        /// Gets or sets an indication whether the 
        /// Dism program is verified.
        /// </summary>
        /// <value>
        /// <c>true</c> if [Dism application exists]; otherwise, <c>false</c>.
        /// </value>
        public bool DismApplicationExists
        {
            get
            {
                return dismApplicationExists;
            }
            set
            {
                dismApplicationExists = value;
            }
        }
        /// <summary>
        /// Gets or sets the Dism directory.
        /// </summary>
        /// <value>
        /// The dism directory.
        /// </value>
        public string DismDirectory
        {
            get
            {
                return dismDirectory;
            }
            set
            {
                dismDirectory = value;
            }
        }
        /// <summary>
        /// Gets or sets the dism process ountput.
        /// </summary>
        /// <value>
        /// The dism process ountput.
        /// </value>
        public StringBuilder DismProcessOuntput
        {
            get
            {
                return dismProcessOutput;
            }
            set
            {
                dismProcessOutput = value;
            }
        }
        /// <summary>
        /// Gets or sets the parameters 
        /// used to specify what 
        /// function the Dism program
        /// should execute.
        /// </summary>
        /// <value>
        /// The dism parameters.
        /// </value>
        public string DismParameters
        {
            get
            {
                return dismParameters;
            }
            set
            {
                dismParameters = value;
            }
        }
        /// <summary>
        /// Gets or sets the name of the dism executable.
        /// </summary>
        /// <value>
        /// The name of the dism executable.
        /// </value>
        public string DismExecutable
        {
            get
            {
                return dismExecutable;
            }
            set
            {
                dismExecutable = value;
            }
        }
        /// <summary>
        /// Gets or sets the Dism file path and name.
        /// </summary>
        /// <value>
        /// The dism path and file.
        /// </value>
        public string DismPathAndFile
        {
            get
            {
                return dismPathAndFile;
            }
            set
            {
                dismPathAndFile = value;
            }
        }
        /// <summary>
        /// Gets or sets the dism executable and path.
        /// </summary>
        /// <value>
        /// The dism executable and path.
        /// </value>
        public string DismExecutableAndPath
        {
            get
            {
                return dismExecutableAndPath;
            }
            set
            {
                dismExecutableAndPath = value;
            }
        }
        /// <summary>
        /// Gets or sets the dism log file and path.
        /// </summary>
        /// <value>
        /// The dism log file and path.
        /// </value>
        public string DismLogFileAndPath
        {
            get
            {
                return dismLogFileAndPath;
            }
            set
            {
                dismLogFileAndPath = value;
            }
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Prepares the Dism object for use.
        /// Initialize the Dism object using the specified dism folder path.
        /// </summary>
        /// <param name="dismDirectoryPath">The Dism directroy.</param>
        /// <param name="dismArguments">The Dism parameters.</param>
        [DiagnosticInfo("Init")]
        private void Init(string dismDirectoryPath, string dismArguments)
        {
            // An empty argument string falls back to the stored default; null is not empty and is
            // kept as it is.
            DismParameters = dismArguments == string.Empty ? StringDecryptor.GetString(1811) : dismArguments;
            DismExecutable = StringDecryptor.GetString(1812);
            // On a 64-bit system any directory passed in is ignored and the system folder is used
            // instead.
            var dismPath = GetCorrectSystem32Folder(dismDirectoryPath);
            DismPathAndFile = Path.Combine(dismPath, StringDecryptor.GetString(1812));
            DismDirectoryExists = Directory.Exists(dismPath);
            DismApplicationExists = File.Exists(DismPathAndFile);
            // DismExecutableAndPath is set only when the file exists, so it stays null otherwise
            // and RunDismProcess then fails to start and returns false.
            if(DismApplicationExists)
            {
                DismExecutableAndPath = DismPathAndFile;
            }
            // The log path must match the /logpath given in the arguments, or
            // CheckLogFileForErrors reads a different file from the one the tool wrote.
            DismLogFileAndPath = Path.Combine(Path.GetTempPath(), StringDecryptor.GetString(1813));
            InstallerBootstrapper.InstallInfo.Log(string.Format(StringDecryptor.GetString(1814), DismParameters));
            InstallerBootstrapper.InstallInfo.Log(string.Format(StringDecryptor.GetString(1815), DismExecutable));
            InstallerBootstrapper.InstallInfo.Log(string.Format(StringDecryptor.GetString(1816), DismPathAndFile));
            InstallerBootstrapper.InstallInfo.Log(string.Format(StringDecryptor.GetString(1817), DismDirectoryExists));
            InstallerBootstrapper.InstallInfo.Log(string.Format(StringDecryptor.GetString(1818), DismApplicationExists));
            InstallerBootstrapper.InstallInfo.Log(string.Format(StringDecryptor.GetString(1819), DismExecutableAndPath));
            InstallerBootstrapper.InstallInfo.Log(string.Format(StringDecryptor.GetString(1820), DismLogFileAndPath));
        }
        /// <summary>
        /// Ensures that the correct system32 folder location is used.
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        /// <returns></returns>
        [DiagnosticInfo("GetCorrectSystem32Folder")]
        private string GetCorrectSystem32Folder(string folderPath)
        {
            // Empty means the default system folder; any other value is used as given unless the
            // check below overrides it.
            var folder = folderPath == string.Empty ? Environment.GetFolderPath(Environment.SpecialFolder.System) : folderPath;
            // On 64-bit Windows this overrides the caller's folder so every such call resolves to
            // the same system directory.
            if(Environment.Is64BitOperatingSystem)
            {
                folder = Environment.GetFolderPath(Environment.SpecialFolder.System);
            }
            return folder;
        }
        /// <summary>
        /// Launch the Dism.
        /// </summary>
        [DiagnosticInfo("RunDism")]
        internal bool RunDismProcess()
        {
            // Returns true once the process has been started and its output read, whatever exit
            // code the tool gives; only a failure to start or read returns false.
            try
            {
                Process startDismProcess;
                startDismProcess = new Process
                {
                    StartInfo =
                    {
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        RedirectStandardInput = true,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        WindowStyle = ProcessWindowStyle.Minimized,
                        FileName = DismExecutableAndPath,
                        Arguments = DismParameters
                    }
                };
                InstallerBootstrapper.InstallInfo.Log(string.Format(StringDecryptor.GetString(1821), startDismProcess.StartInfo.FileName));
                InstallerBootstrapper.InstallInfo.Log(string.Format(StringDecryptor.GetString(1822), startDismProcess.StartInfo.Arguments));
                // UseShellExecute must stay false because the standard streams are redirected.
                startDismProcess.Start();
                startDismProcess.BeginErrorReadLine();
                StringBuilder stdoutx = new StringBuilder();
                // ReadToEnd blocks until the tool closes its output, so the loop normally runs
                // once. Standard error is drained asynchronously and discarded, so a large error
                // stream cannot stall the tool.
                while (!startDismProcess.HasExited)
                {
                    stdoutx.Append(startDismProcess.StandardOutput.ReadToEnd());
                }
                InstallerBootstrapper.InstallInfo.Log(stdoutx);
                return true;
            }
            catch (Exception ex)
            {
                InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(1823), ex);
                return false;
            }
        }
        /// <summary>
        /// Reads the log file from bottom up to see if reboot is required
        /// and to deal with errors.
        /// </summary>
        /// <param name="logFileAndPath">The log file and path.</param>
        /// <param name="logDetailString">The log detail string.</param>
        [DiagnosticInfo("ReadLogFileBottomUp")]
        internal bool ReadLogFileBottomUp(string logFileAndPath, out List<string> logDetailString)
        {
            bool rebootRequired = false;
            logDetailString = new List<string>();
            // ReadLines streams the file, but Reverse buffers every line before the first one is
            // handled. A missing log throws, and the exception is not caught here.
            foreach (string line in File.ReadLines(logFileAndPath).Reverse())
            {
                var rebootIndex = line.IndexOf(StringDecryptor.GetString(1824));
                // The check is greater than zero, not -1, so a marker at the very start of a line
                // is not counted as a match.
                if(rebootIndex > 0)
                {
                    var featureIndex = line.IndexOf(StringDecryptor.GetString(1825));
                    if (featureIndex > 0)
                    {
                        // This replaces the out list; if no matching line is found the list stays
                        // empty and the method returns false.
                        logDetailString = GetDismLogErrorMessages(logFileAndPath);
                        if(logDetailString.Count > 0)
                        {
                            foreach(var message in logDetailString)
                            {
                                InstallerBootstrapper.InstallInfo.Log(message);
                            }
                        }
                        if(logDetailString.Count == 0)
                        {
                            rebootRequired = true;
                        }
                        break;
                    }
                    var errorIndex = line.IndexOf(StringDecryptor.GetString(1826));
                    if (errorIndex > 0)
                    {
                        rebootRequired = true;
                        break;
                    }
                }
            }
            return rebootRequired;
        }
        /// <summary>
        /// Collects the text after the error marker on each matching line, newest line first. For
        /// example, with a 7-character marker found at index 20, the message starts at index 27.
        /// </summary>
        [DiagnosticInfo("GetDismLogErrorMessages")]
        internal List<string> GetDismLogErrorMessages(string logFileAndPath)
        {
            int errorTextSrt = StringDecryptor.GetString(1827).Length;
            List<string> errorMessages = new List<string>();
            // The file is read and filtered once here, and each line is searched again below to
            // find the offset.
            List<string> pendingMessages = File.ReadLines(logFileAndPath).Reverse().Where(line => line.IndexOf(StringDecryptor.GetString(1827)) > 0).ToList();
            foreach (string s in pendingMessages)
            {
                var index = s.IndexOf(StringDecryptor.GetString(1827));
                if (index > 0)
                {
                    var start = index + errorTextSrt;
                    errorMessages.Add(s.Substring(start));
                }
            }
            return errorMessages;
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// Runs the dismnet fx3.
        /// </summary>
        /// <param name="dismparameters">The dismparameters.</param>
        /// <returns>
        /// True or False
        /// </returns>
        public bool RunDismnetFx3(string dismparameters)
        {
            // Same empty-string fallback as Init; DismParameters is overwritten before the run, so
            // later calls reuse this value.
            DismParameters = dismparameters == string.Empty ? StringDecryptor.GetString(1811) : dismparameters;
            return RunDismProcess();
        }

        /// <summary>
        /// Returns true when a restart is needed. Error messages are logged only when no restart is
        /// reported; the out list is empty in the other case.
        /// </summary>
        public bool CheckLogFileForErrors()
        {
            List<string> messages;
            bool restart = ReadLogFileBottomUp(DismLogFileAndPath, out messages);
            if (!restart)
            {
                foreach (string message in messages)
                {
                    InstallerBootstrapper.InstallInfo.Log(message);
                }
            }
            else
            {
                InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(1828), StringDecryptor.GetString(1829), StringDecryptor.GetString(1830), restart.ToString());
            }
            return restart;
        }
        #endregion Public Methods
    }
}
