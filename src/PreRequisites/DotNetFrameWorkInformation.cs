/*
 * Holds what is known about one .NET Framework entry: its name, version, install path, whether it
 * is installed, and a RegHive string. It performs no lookup itself; callers fill it through the
 * properties or the two-argument constructor.
 */
using System;


namespace IxriLin.PreRequisites
{
    public class DotNetFrameWorkInformation
    {
        #region Declarations
        [DiagnosticInfo("_name")]
    internal string NameValue = "";
        /// <summary>
        /// Parsed from a resource string on every construction; if that string isn't a valid
        /// version such as "0.0", each constructor throws.
        /// </summary>
        [DiagnosticInfo("_version")]
    internal Version VersionValue = new Version(Resources.NotAvailable.ToString());
        [DiagnosticInfo("_installpath")]
    internal string InstallPathValue = "";
        [DiagnosticInfo("_installed")]
    internal bool InstalledValue = false;
        [DiagnosticInfo("_reghive")]
    internal string RegHiveValue = "";
        #endregion Declarations

        #region Construcors
        public DotNetFrameWorkInformation() { }

        /// <summary>
        /// Sets only Name and RegHive; the other properties keep their defaults: empty install
        /// path, Installed false and the resource version.
        /// </summary>
        public DotNetFrameWorkInformation(string name, string reghive) { Name = name; RegHive = reghive; }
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
    public string RegHive
        {
            set { RegHiveValue = value; }
            get { return RegHiveValue; }
        }
        #endregion Public Properties

    }//public class DotNetFrameWorkInformation
}//namespace IxriLin.PreRequisites
