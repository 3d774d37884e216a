/*
 * Writes log text and exception details either to the console or to a text file in the user's temp
 * directory, chosen by LogType; LogFile decides which file name is used. Each public OutPut
 * overload switches on LogType and hands off to ConsoleOutputWrite or a FileOutPut variant; the
 * file variants end in CreateFileLogProgress, which opens the file anew for each entry, appends,
 * flushes and closes it. Blank lines and a timestamp prefix are controlled by the NewLinePrior,
 * NewLineAfter and LogFileDate flags, which some overloads set for one call and reset in finally
 * blocks; concurrent calls on one instance would therefore disturb each other's flags. Failures
 * are caught along the way and reported as false.
 */
using System;
using System.Text;
using System.IO;
using IxriLin.Enumerators;


namespace IxriLin.SupportObjects
{
    public class Logging
    {
        /// <summary>
        /// InitLogging picks the file. The two blank-line flags start false, so the first entry is
        /// written without padding lines.
        /// </summary>
        public Logging(EnuLogType logtype, EnuLogFile logfile)
        {
            InitLogging(logtype, logfile);
            NewLineAfter = false;
            NewLinePrior = false;
        }

        #region Enums
        /// <summary>
        /// Only Console and Text produce output; Xml is accepted everywhere but writes nothing.
        /// </summary>
        public enum EnuLogType
        {
            ReportTypeXml = 1,
            ReportTypeConsole = 2,
            ReportTypeText = 3
        }

        /// <summary>
        /// Selects which temp-directory file CurrentLogFile points to; LogFileNone leaves it empty.
        /// </summary>
        public enum EnuLogFile
        {
            LogFileNone = 0,
            LogFileInstallState = 1,
            LogFileInstallationWizardProgress = 2,
            LogFileInstallStateDevelop = 3,
            LogFileInstallState2 = 4
        }
        #endregion

        // Progress log file
        internal static string WizardProgressFileName = Constants.ProcessTrackingFileName;
        // Installation file
        internal static string InstallStateFileName = Constants.InstallationStateFileName;
        // Develop setup file
        internal static string InstallStateDevelopFileName = Constants.LogFileISDevelop;
        internal static string InstallState2FileName = Constants.InstallationStateFile2;
        // Path
        internal static string LogTempDirectory = Path.GetTempPath();
        internal string ProgressLogPathValue;
        internal string InstallWizardProgressValue;
        public string FileInstallationWizardProgress
        {
            get { return InstallWizardProgressValue; }
            set { InstallWizardProgressValue = value; }
        }
        internal string InstallResultValue;
        public string FileInstallationResult
        {
            get { return InstallResultValue; }
            set { InstallResultValue = value; }
        }
        internal string DefaultLogDirectory;
        public string LogFileDefaultPath 
        {
            get { return DefaultLogDirectory; }
            set { DefaultLogDirectory = value; }
        }
        public string FilePathAndNameProgressLog
        {
            get { return ProgressLogPathValue; }
            set { ProgressLogPathValue = value; }
        }
        internal string InstallStatePathValue; 
        public string FilePathAndNameInstallState
        {
            get { return InstallStatePathValue; }
            set { InstallStatePathValue = value; }
        }
        internal string CurrentLogPathValue;
        public string CurrentLogFile
        {
            get { return CurrentLogPathValue; }
            set { CurrentLogPathValue = value; }
        }
        internal string ProductVersionValue; 
        public string ProductVersion
        {
            get { return ProductVersionValue; }
            set { ProductVersionValue = value; }
        }

        internal EnuLogType LogTypeValue;
        public EnuLogType LogType
        {
            get { return LogTypeValue; }
            set { LogTypeValue = value; }
        }

        internal EnuLogFile LogFileValue;
        public EnuLogFile LogFile
        {
            get
            { return LogFileValue; }
            set { LogFileValue = value; }
        }
        
        /// <summary>
        /// When true, CreateFileLogProgress prefixes the entry with the current time.
        /// </summary>
        internal bool LogFileDateValue;
        public bool LogFileDate
        {
            get { return LogFileDateValue; }
            set { LogFileDateValue = value; }
        }

        internal int IndentLevel;
        public int Indent
        {
            get { return IndentLevel; }
            set { IndentLevel = value; }
        }
        
        /// <summary>
        /// When true, a blank line is written before the entry; NewLineAfter does the same after
        /// it. Both are read by CreateFileLogProgress and cleared by the overloads that set them.
        /// </summary>
        internal bool NewLinePriorValue; 
        public bool NewLinePrior
        {
            get 
            { return NewLinePriorValue; }
            set { NewLinePriorValue = value; }
        }

        internal bool NewLineAfterValue; 
        public bool NewLineAfter
        {
            get { return NewLineAfterValue; }
            set { NewLineAfterValue = value; }
        }

        /// <summary>
        /// FileInstallationWizardProgress is first set to the bare file name and then overwritten
        /// with the full temp path, while FileInstallationResult keeps only the bare name.
        /// CurrentLogFile is the only path the writers use.
        /// </summary>
        public void InitLogging(EnuLogType logtype, EnuLogFile logfile)
        {
            FileInstallationWizardProgress = Constants.ProcessTrackingFileName;
            FileInstallationResult = Constants.InstallationStateFileName;
            LogFileDefaultPath = Path.GetTempPath();
            FileInstallationWizardProgress = Path.Combine(LogTempDirectory, WizardProgressFileName);
            FilePathAndNameInstallState = Path.Combine(LogTempDirectory, InstallStateFileName);
            this.LogType = logtype;
            this.LogFile = logfile;
            string tempFileName="";
            // For example, LogFileInstallState gives the temp directory combined with
            // InstallationStateFileName. LogFileNone, or any value not listed, leaves
            // CurrentLogFile as an empty string; every later file write then fails to open and
            // reports false.
            switch (this.LogFile )
            {
                case EnuLogFile.LogFileInstallState: //standard
                   tempFileName = Path.Combine(LogTempDirectory, InstallStateFileName);
                   break;
                case EnuLogFile.LogFileInstallationWizardProgress:
                    tempFileName = Path.Combine(LogTempDirectory, WizardProgressFileName);
                    break;
                case EnuLogFile.LogFileInstallStateDevelop:
                    tempFileName = Path.Combine(LogTempDirectory, InstallStateDevelopFileName);
                    break;
                case EnuLogFile.LogFileInstallState2:
                    tempFileName = Path.Combine(LogTempDirectory, InstallState2FileName);
                    break;
                case EnuLogFile.LogFileNone: //For running without a logfile
                    break;
            }
            this.CurrentLogFile = tempFileName;
        }
        /// <summary>
        /// Deletes the file only if it exists. A failed delete is logged through OutPut rather than
        /// thrown.
        /// </summary>
        public bool DeleteLogFile(string logFilePathAndName)
        {
            try
            {
                if (File.Exists(logFilePathAndName))
                {
                    File.Delete(logFilePathAndName);
                }
            }
            catch (Exception ex)
            {
                OutPut(ex);
            }
            return false;
        }

        /// <summary>
        /// Routes one line by LogType; for Xml nothing is written and true is still returned. The
        /// value reflects only exceptions caught here, not whether FileOutPut managed to write.
        /// </summary>
        public bool OutPut(string logText)
        {
            bool outPut = true;
            try
            {
                switch (this.LogType)
                {
                    case EnuLogType.ReportTypeConsole:
                        ConsoleOutputWrite(logText);
                        break;
                    case EnuLogType.ReportTypeText:
                        FileOutPut(logText);
                        break;
                    case EnuLogType.ReportTypeXml:
                         //Not implemented
                         break;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                outPut = false;
            }
            //returning true when no error has occurred
            return outPut;
        }

        // Method Overloads

        public bool OutPut(string logText, bool emptyLineBefore, bool emptyLineAfter)
        {
            // These flags are instance state read by CreateFileLogProgress, and the finally block
            // clears them so later entries are not padded. The console branch ignores them.
            NewLinePrior = emptyLineBefore;
            NewLineAfter = emptyLineAfter;
            bool outPut = true;
            try
            {
                switch (this.LogType)
                {
                    case EnuLogType.ReportTypeConsole:
                        ConsoleOutputWrite(logText);
                        break;
                    case EnuLogType.ReportTypeText:
                        FileOutPut(logText);
                        break;
                    case EnuLogType.ReportTypeXml:
                        //Not implemented
                        break;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                outPut = false;
            }
            finally
            {
                // default again
                NewLineAfter = false;
                NewLinePrior = false;
            }
            //returning true when no error has occurred
            return outPut;
        }

        public bool OutPut(StringBuilder logText)
        {
            bool outPut = true;
            try
            {
                // A null builder writes nothing and still returns true.
                if (logText != null)
                {
                    switch (this.LogType)
                    {
                        case EnuLogType.ReportTypeConsole:
                            ConsoleOutputWrite(logText.ToString());
                            break;
                        case EnuLogType.ReportTypeText:
                            FileOutPut(logText.ToString());
                            break;
                        case EnuLogType.ReportTypeXml:
                            //Not implemented
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                outPut = false;
            }
            //returning true when no error has occurred
            return outPut;
        }

        public bool OutPut(Exception ex)
        {
            bool outPut = true;

            try
            {
                // Console output lists the exception fields directly. Text output goes through
                // CreateLoggingExceptionObject and adds blank lines around the block.
                switch (this.LogType)
                {
                    case EnuLogType.ReportTypeConsole:
                        ConsoleOutputWrite(ex);
                        break;
                    case EnuLogType.ReportTypeText:
                        FileOutPut(ex);
                        break;
                    case EnuLogType.ReportTypeXml:
                        //Not implemented
                        break;
                }
            }
            catch (Exception ex2)
            {
                LogException(ex2);
                outPut = false;
            }
            //returning true when no error has occurred
            return outPut;
        }

        public bool OutPut(string logText, bool logTime)
        {
            bool outPut = true;
            try
            {
                // Applies the timestamp only to this entry. The finally block sets LogFileDate to
                // false, not back to its earlier value.
                LogFileDate = logTime;
                switch (this.LogType)
                {
                    case EnuLogType.ReportTypeConsole:
                        ConsoleOutputWrite(logText);
                        break;
                    case EnuLogType.ReportTypeText:
                        FileOutPut(logText);
                        break;
                    case EnuLogType.ReportTypeXml:
                        //Not implemented
                        break;
                }
             }
            catch (Exception ex)
            {
                LogException(ex);
                outPut = false;
            }
            finally
            {
                // default again
                LogFileDate = false;
            }
            //returning true when no error has occurred
            return outPut;
        }

        // MethodName and the actual error (exception)
        public bool OutPut(string methodName, Exception ex)
        {
            bool outPut = true;
            try
            {
                // Only the text log records this pair; console and Xml write nothing.
                switch (this.LogType)
                {
                    case EnuLogType.ReportTypeText:
                        FileOutPut(methodName, ex);
                        break;
                    case EnuLogType.ReportTypeXml:
                        //Not implemented
                        break;
                    case EnuLogType.ReportTypeConsole:
                        break;
                }
            }
            catch (Exception ex2)
            {
                LogException(ex2);
                outPut = false;
            }
            //returning true when no error has occurred
            return outPut;
        }

        public bool OutPut(string prefix, bool overRidePadRight, int padRight, string splitter, string value, bool newLine)
        {
            bool outPut = true;
            try
            {
                // Only text logs write the formatted segment. This overload passes the file result
                // back, unlike the simpler overloads.
                switch (this.LogType)
                {
                    case EnuLogType.ReportTypeText:
                        outPut = FileOutPut(prefix, overRidePadRight, padRight, splitter, value, newLine);
                        break;
                    case EnuLogType.ReportTypeXml:
                        //Not implemented
                        break;
                    case EnuLogType.ReportTypeConsole:
                        break;
                }
            }
            catch (Exception ex2)
            {
                LogException(ex2);
                outPut = false;
            }
            //returning true when no error has occurred
            return outPut;
        }
        #region Main Calls
        private bool ConsoleOutputWrite(string logText)
        {
            Console.WriteLine(logText);
            return true;
        }
        private bool ConsoleOutputWrite(Exception ex)
        {
            // The fields are joined by string concatenation, so each is converted with ToString,
            // and a null InnerException or Source adds nothing after its label.
            string exceptionDetails = "Data: " + ex.Data + Environment.NewLine +
                                        "InnerException: " + ex.InnerException + Environment.NewLine +
                                        "Message: " + ex.Message + Environment.NewLine +
                                        "Source: " + ex.Source + Environment.NewLine +
                                        "StackTrace: " + ex.StackTrace;
            Console.WriteLine(exceptionDetails);
            return true;
        }

        private bool FileOutPut(string logText)
        {
            bool outPut = false;
            try
            {
                outPut = CreateFileLogProgress(logText);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            //returning true when no error has occurred
            return outPut;
        }

        private bool FileOutPut(Exception ex)
        {
            bool outPut = false;
            // The current LogFileDate is saved and restored in finally. Both blank-line flags are
            // forced on for the block and cleared afterwards.
            bool defaultDateValue = LogFileDate;
            try
            {
                NewLinePrior = true;
                NewLineAfter = true;
                string bufferTekst = CreateLoggingExceptionObject(ex).ToString();
                string textTooutPut = "";
                if (LogFileDate)
                {
                    textTooutPut = System.DateTime.Now.ToString().PadRight(System.DateTime.Now.ToString().Length + 5) + bufferTekst;
                }
                else
                {
                    textTooutPut = bufferTekst;
                }
                outPut = CreateFileLogProgress(textTooutPut);
            }
            catch (Exception ex2)
            {
                LogException(ex2);
            }
            finally
            {
                LogFileDate = defaultDateValue;
                NewLineAfter = false;
                NewLinePrior = false;
            }
            //returning true when no error has occurred
            return outPut;
        }

        /// <summary>
        /// Writes two entries, and each one opens the file separately: first the method name after
        /// a blank line, then the exception block followed by a blank line. The result reflects
        /// only the second write.
        /// </summary>
        private bool FileOutPut(string methodName, Exception ex)
        {
            bool outPut = false;
            bool defaultDateValue = LogFileDate;
            try
            {
                NewLinePrior = true;
                outPut = CreateFileLogProgress(methodName);
                NewLinePrior = false;
                NewLineAfter = true;
                outPut = CreateFileLogProgress(CreateLoggingExceptionObject(ex).ToString());
                NewLineAfter = false;
            }
            catch (Exception ex2)
            {
                LogException(ex2);
            }
            finally
            {
                LogFileDate = defaultDateValue;
                NewLinePrior = false;
                NewLineAfter = false;
            }
            //returning true when no error has occurred
            return outPut;
        }

        private bool FileOutPut(string prefix, bool overRidePadRight, int padRight, string splitter, string value, bool newLine)
        {
            // Column width defaults to 30. For example, prefix "Version", splitter ": " and value
            // "2.1" give "Version" padded to 30 characters, then ": 2.1". With newLine set, the
            // extra Environment.NewLine plus WriteLine's own line break leaves a blank line after
            // it.
            int overRide = 30;
            if (overRidePadRight)
            {
                overRide = padRight;
            }
            StringBuilder text = new StringBuilder();
            text = AppendLogSegment(text, prefix, overRide, splitter, value, newLine);
            bool outPut = CreateFileLogProgress(text.ToString());
            return outPut;
        }
        #endregion
        #region sub
        /// <summary>
        /// Null text returns false without opening the file. Each call opens, writes and closes the
        /// file, so other handles can open it between entries but not during one.
        /// </summary>
        private bool CreateFileLogProgress(string text)
        {
            bool outPut = false;
            if (text != null)
            {
                string output = text;
                // A null stream means the open failed; the entry is dropped and false is returned.
                FileStream fs = GetFileStream();
                if (fs != null)
                {
                    // Disposing the writer also closes fs, which releases the exclusive
                    // FileShare.None lock for the next call.
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        if (NewLinePrior)
                        {
                            WriteText(sw, "");
                        }
                        if (LogFileDate)
                        {
                            DateTime date = System.DateTime.Now;
                            // The timestamp text is padded with five trailing spaces before the
                            // entry text.
                            output = date.ToString().PadRight(System.DateTime.Now.ToString().Length + 5) + text;
                        }
                        outPut = WriteText(sw, output);
                        if (NewLineAfter)
                        {
                            WriteText(sw, "");
                        }
                    }
                }
            }
            return outPut;
        }

        /// <summary>
        /// Creates the file when it is missing and appends otherwise, always with exclusive access.
        /// Any failure, such as an empty path, a missing directory or the file being open
        /// elsewhere, returns null instead of throwing.
        /// </summary>
        private FileStream GetFileStream()
        {
            try
            {
                FileStream fs;
                if (!File.Exists(CurrentLogFile))
                {
                    fs = new FileStream(CurrentLogFile, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                }
                else
                {
                    fs = new FileStream(CurrentLogFile, FileMode.Append, FileAccess.Write, FileShare.None);
                }
                return fs;
            }
            catch (System.Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// Flushes after every line, so text reaches the file even if a later write in the same
        /// entry fails.
        /// </summary>
        private bool WriteText(StreamWriter sw, string bufferLogText)
        {
            sw.WriteLine(bufferLogText);

            sw.Flush();
            return true;
        }

        /// <summary>
        /// The labels are padded so the values line up, and StringBuilder.Append writes nothing for
        /// a null InnerException or Source. There is no trailing line break after StackTrace. A
        /// null ex throws on Data; that exception is caught, its message is written straight to the
        /// file, and the partial builder is still returned.
        /// </summary>
        private StringBuilder CreateLoggingExceptionObject(Exception ex)
        {
            StringBuilder sbEx = new StringBuilder();
            try
            {
                sbEx.Append("");
                sbEx.Append("Data               : ");
                sbEx.Append(ex.Data);
                sbEx.Append(System.Environment.NewLine);
                sbEx.Append("InnerExceptiom     : ");
                sbEx.Append(ex.InnerException);
                sbEx.Append(System.Environment.NewLine);
                sbEx.Append("Message            : ");
                sbEx.Append(ex.Message);
                sbEx.Append(System.Environment.NewLine);
                sbEx.Append("Source             : ");
                sbEx.Append(ex.Source);
                sbEx.Append(System.Environment.NewLine);
                sbEx.Append("StackTrace         : ");
                sbEx.Append(ex.StackTrace);
            }
            catch (Exception ex2)
            {
                CreateFileLogProgress(ex2.Message);
            }
            return sbEx;
        }

        private bool LogException(Exception ex)
        {
            string details = ex.Message;
            return true;
        }

        // Own methods
        public bool LogPropertyGetSet(string className, EnumPropertyChange propertyGetSet, string propertyName, string freeText, string propertyValue)
        {
            // Builds text such as "Method Get/Set: Set Class:Installer.Mode (user), Value =2" and
            // sends it through OutPut, so it goes to the console or the file according to LogType.
            // The bracketed part is left out when freeText is null or empty. The method returns
            // true whatever OutPut reports.
            StringBuilder logText = new StringBuilder();
            logText.Append("Method Get/Set: ");
            logText.Append(GetStringFromenumPropertChange(propertyGetSet)); 
            logText.Append(" Class:");
            logText.Append(className);
            logText.Append(".");
            logText.Append(propertyName);
            if ((freeText != "") && (!string.IsNullOrEmpty(freeText)))
            {
                logText.Append(" (");
                logText.Append(freeText);
                logText.Append(")");
            }
            logText.Append(", Value =");
            logText.Append(propertyValue);
            // write to file
            OutPut(logText);
            return true;
        }

        public bool LogMethodEvent(string className, string methodName, string freeText, string methodValue)
        {
            // For example, className Setup, methodName Run, freeText x and methodValue ok give
            // "Class Event: method Setup.Run freeText=x) , Value =ok". Without freeText the middle
            // part is dropped.
            StringBuilder logText = new StringBuilder();
            logText.Append("Class Event:");
            logText.Append(" ");
            logText.Append("method");
            logText.Append(" ");
            logText.Append(className);
            logText.Append(".");
            logText.Append(methodName);
            if ((freeText != "") && (!string.IsNullOrEmpty(freeText)))
            {
                logText.Append(" ");
                logText.Append("freeText=");
                logText.Append(freeText);
                logText.Append(")");
            }
            logText.Append(" ");
            logText.Append(", Value =");
            logText.Append(methodValue);
            // write to file
            OutPut(logText);
            return true;
        }

        internal StringBuilder AppendLogSegment(StringBuilder text, string prefix, int padRight, string splitter, string value, bool newLine)
        {
            // Appends to the same builder and returns it. PadRight only widens, so a prefix longer
            // than padRight is kept whole and the splitter follows it directly. A null prefix
            // throws, and the public OutPut overload catches it.
            text.Append(prefix.PadRight(padRight));
            text.Append(splitter);
            text.Append(value);
            if (newLine)
            {
                text.Append(System.Environment.NewLine);
            }
            return text;
        }

        private string GetStringFromenumPropertChange(EnumPropertyChange enumvalue)
        {
            // used for logging

            string tempValue = "";
            // Returns "Get" or "Set"; any other value gives an empty string, which leaves a gap
            // after the label.
            if (enumvalue == EnumPropertyChange.Get)
            {
                tempValue = EnumPropertyChange.Get.ToString();
            }
            if (enumvalue ==  EnumPropertyChange.Set)
            {
                tempValue = EnumPropertyChange.Set.ToString();
            }
            return tempValue;
        }

        #endregion
    }
}
