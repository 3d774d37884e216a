/*
 * Carries one MSI product's install data: package, product and upgrade codes, version, related
 * installed products, target folder, install media and install type, plus a set of string fields.
 * MbsInstallResolver.FillMbsInformation expects UpgradeCode to be set already. It then fills in
 * ListRelatedInstalledProducts, InstallType, PreviouslyInstalledMsi and InstallDir from it.
 */
using System;
using System.Collections.Generic;

namespace IxriLin.PreRequisites
{
    public class MBSInformation
    {
        private Guid defaultPackageCode = new Guid(defaultGuidText);
        /// <summary>
        /// Parsed with the Version constructor when the object is built, so text it can't parse
        /// makes construction throw.
        /// </summary>
        private Version defaultProductVersion = new Version(StringDecryptor.GetString(2197));
        private Guid defaultProductCode = new Guid(defaultGuidText);
        private Guid defaultUpgradeCode = new Guid(defaultGuidText);
        private string defaultProductName = "";

        private List<Guid> defaultRelatedProducts = new List<Guid>();
        private string defaultInstallDir = "";

        /// <summary>
        /// Static, so it is assigned before any instance is created and the instance initializers
        /// above can parse it. Text that is not a valid GUID makes each of those Guid constructors
        /// throw.
        /// </summary>
        private static string defaultGuidText = StringDecryptor.GetString(2196);

        public Guid PackageCode { get; set; }

        public Version ProductVersion { get; set; }

        public Guid ProductCode { get; set; }

        public Guid UpgradeCode { get; set; }

        public string ProductName { get; set; }

        /// <summary>
        /// Set by FillMbsInformation from UpgradeCode, and empty when UpgradeCode matches the
        /// configured internal-build GUID.
        /// </summary>
        public List<Guid> ListRelatedInstalledProducts { get; set; }

        public string InstallDir { get; set; }

        public enuInstallMedia InstallMedia { get; set; }

        public IxriLin.Enumerators.EnuInstallType InstallType { get; set; }

        /// <summary>
        /// The package chosen from ListRelatedInstalledProducts by FillMbsInformation; InstallDir
        /// is computed from it.
        /// </summary>
        internal WindowsInstallerHelper PreviouslyInstalledMsi { get; set; }

        #region Additional fields

        public string UninstallString { get; set; }

        public string OrigianlPackageLocation { get; set; }

        public string InstallDate { get; set; }

        public string InstallLocation { get; set; }

        public string DisplayName { get; set; }

        public string DisplayVersion { get; set; }

        public string Transformlanguage { get; set; }

        public string ProductCodeReversed { get; set; }

        public string PackageCodeReversed { get; set; }

        public string PackageName { get; set; }

        public string LocalPackage { get; set; }

        public string publisher { get; set; }

        #endregion
    }
}
