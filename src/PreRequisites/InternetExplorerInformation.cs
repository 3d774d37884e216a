/*
 * Holds what is known about the Internet Explorer installation: name, version, install path,
 * executable file name and whether it is installed. Nothing is detected here; callers fill the
 * properties, and until then each value keeps the default given in its declaration.
 */
using System;

namespace IxriLin.PreRequisites
{
    /// <summary>
    /// represents internet explorer in the application. 
    /// </summary>
    public class InternetExplorerInformation
    {
        #region Declarations
        [DiagnosticInfo("_name")]
    internal string NameValue = "";
        /// <summary>
        /// Parsed from a resource string at each construction, so that string must be a valid
        /// version or the constructor throws.
        /// </summary>
        [DiagnosticInfo("_version")]
    internal Version VersionValue = new Version(Resources.NotAvailable.ToString());
        [DiagnosticInfo("_installpath")]
    internal string InstallPathValue = "";
        /// <summary>
        /// Defaults to the file name held in Resources.IexploreFile, so Executable is set before
        /// any lookup.
        /// </summary>
        [DiagnosticInfo("_executable")]
    internal string ExecutableValue = Resources.IexploreFile.ToString();
        [DiagnosticInfo("_installed")]
    internal bool InstalledValue = false;
        #endregion Declarations

        #region Construcors
        public InternetExplorerInformation() { }
        #endregion Constructors

        #region Public Properties

        public string InstallPath
        {
            set { InstallPathValue = value; }
            get { return InstallPathValue; }
        }
    public Version Version
        {
            set { VersionValue = value; }
            get { return VersionValue; }
        }
    public string Name
        {
            set { NameValue = value; }
            get { return NameValue; }
        }

    public bool Installed
        {
            set { InstalledValue = value; }
            get { return InstalledValue; }
        }

    public string Executable
        {
            set { ExecutableValue = value; }
            get { return ExecutableValue; }
        }

        #endregion Public Properties
    }//public class InternetExplorerInformation
}//namespace IxriLin.PreRequisites
