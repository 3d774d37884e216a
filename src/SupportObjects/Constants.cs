using System.Collections.Generic;
using IxriLin.OSInformation;

namespace IxriLin.SupportObjects
{
    /// <summary>
    /// The static members name the log files in the temp folder and the override ini in the
    /// install folder. An instance is the message constant of a system check: the L10N key of its
    /// text and the placeholder values that are put into that text.
    /// </summary>
    public class Constants
    {
        // Log files, combined with the temp folder by Logging
        internal const string ProcessTrackingFileName = "InstallationWizardProgress.log";
        internal const string InstallationStateFileName = InstallInformation.InstallationResultLogFileName;
        internal const string LogFileISDevelop = "installstatedevelop.log";
        internal const string InstallationStateFile2 = "installstate2.log";
        // Override ini in the install folder
        internal const string INIFile = "settings.ini";

        private readonly List<ConstanstVariableValues> constantVariableValues = new List<ConstanstVariableValues>();

        /// <summary>
        /// L10N key of the message.
        /// </summary>
        public string ConstantName { get; set; }

        /// <summary>
        /// The placeholders in the order they were added.
        /// </summary>
        public IEnumerable<ConstanstVariableValues> ConstantVarVal
        {
            get { return constantVariableValues; }
        }

        public void AddConstantVariableValues(string constantVariable, string constantValue)
        {
            constantVariableValues.Add(new ConstanstVariableValues(constantVariable, constantValue));
        }
    }
}
