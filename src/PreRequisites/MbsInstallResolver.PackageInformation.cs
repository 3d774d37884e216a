using System;
using System.Collections.Generic;
using IxriLin.Enumerators;

namespace IxriLin.PreRequisites
{
    internal partial class MbsInstallResolver
    {
        /// <summary>
        /// Reads the package's identity, then fills the install type, the previous package, the
        /// install folder and the installed product's data. Null when the package file was not
        /// found by the constructor.
        /// </summary>
        public MBSInformation InitGetMBSDotMSI()
        {
            MBSInformation mbs = null;
            if (msiPackage != null)
            {
                msiPackage.ReadPackageInformation();
                mbs = new MBSInformation();
                mbs.ProductCode = msiPackage.ProductCode;
                mbs.ProductVersion = msiPackage.ProductVersion;
                mbs.ProductName = msiPackage.ProductName;
                mbs.UpgradeCode = msiPackage.UpgradeCode;
                mbs.PackageCode = msiPackage.PackageCode;
                mbs = FillMbsInformation(mbs);
            }
            return mbs;
        }

        /// <summary>
        /// A fresh install (or one with no previous package) takes the package's own folder, from
        /// the Program Files folder down to INSTALLDIR, for example
        /// "ProgramFilesFolder\Galralia\MBS". Every other type keeps the folder the installed
        /// product was installed to.
        /// </summary>
        internal string GetInstallDir(EnuInstallType installType, WindowsInstallerHelper previouslyInstalled, WindowsInstallerHelper packageToInstall)
        {
            if (installType == EnuInstallType.InstallTypeInstallFs || previouslyInstalled == null)
            {
                return packageToInstall.GetInstallationPath(packageToInstall.MsiDatabase,
                    configSettings.GetSingleUserSettingsNodeAppConfig("MSITableInfoDirectoryDirectoryParent"),
                    configSettings.GetSingleUserSettingsNodeAppConfig("MSITableInfoDirectorySearchTo"));
            }
            return previouslyInstalled.GetProductInfo("InstallLocation", previouslyInstalled.FormatGuidString(previouslyInstalled.ProductCode));
        }

        /// <summary>
        /// Copies what the installed release recorded (its uninstall key and its cached package)
        /// into the additional fields, and its version into ProductVersionInstalledMsi. Nothing
        /// changes when no related product is installed.
        /// </summary>
        internal MBSInformation FillMbsInformationWithInstalledData(MBSInformation mbs, WindowsInstallerHelper package, List<Guid> relatedProducts)
        {
            if (relatedProducts.Count == 0)
            {
                return mbs;
            }
            InstallerBootstrapper.InstallInfo.ProductVersionInstalledMsi = new Version(package.GetProductInfo("VersionString", package.FormatGuidString(relatedProducts[0])));
            string[,] details = package.GetProductInformation(package, relatedProducts);
            for (int i = 0; details != null && i < details.GetLength(0); i++)
            {
                switch (details[i, 0])
                {
                    case "UninstallString": mbs.UninstallString = details[i, 1]; break;
                    case "InstallDate": mbs.InstallDate = details[i, 1]; break;
                    case "InstallLocation": mbs.InstallLocation = details[i, 1]; break;
                    case "InstallSource": mbs.OrigianlPackageLocation = details[i, 1]; break;
                    case "DisplayName": mbs.DisplayName = details[i, 1]; break;
                    case "DisplayVersion": mbs.DisplayVersion = details[i, 1]; break;
                    case "Publisher": mbs.publisher = details[i, 1]; break;
                    case "PackageName": mbs.PackageName = details[i, 1]; break;
                }
            }
            mbs.LocalPackage = package.GetCachedMsiPath(package.FormatGuidString(relatedProducts[0]));
            mbs.ProductCodeReversed = package.GetReversedGuid(relatedProducts[0]);
            if (mbs.PreviouslyInstalledMsi != null)
            {
                mbs.PackageCodeReversed = package.GetReversedGuid(mbs.PreviouslyInstalledMsi.PackageCode);
            }
            return mbs;
        }

        internal void LogMbsInformation(MBSInformation mbs)
        {
            InstallerBootstrapper.InstallInfo.GetObjectPropertiesAll(mbs, "MBSInformation");
        }
    }
}
