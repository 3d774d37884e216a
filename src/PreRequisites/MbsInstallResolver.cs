/*
 * Works out how an MSI package relates to products already installed on the machine.
 * FillMbsInformation runs fixed steps in order: related products from the upgrade code, install
 * type, previously installed package, install directory, installed data, then logging. Each step
 * reads what the earlier steps stored on the MBSInformation. The msiPackage field, set by a
 * constructor, is the package every step consults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IxriLin.Enumerators;
using IxriLin.SupportObjects;

namespace IxriLin.PreRequisites
{
    internal partial class MbsInstallResolver
    {
        /// <summary>
        /// Left null by the path constructor when the file does not exist; the methods here that
        /// use it dereference it.
        /// </summary>
        internal WindowsInstallerHelper msiPackage;
        internal ConfigFileSettings configSettings=new ConfigFileSettings();

        public MbsInstallResolver()
        {
            msiPackage = new WindowsInstallerHelper();
        }

        public MbsInstallResolver(string msiFilePath)
        {
            if (File.Exists(msiFilePath))
            {
                msiPackage = new WindowsInstallerHelper(msiFilePath);
            }
        }

        public MBSInformation FillMbsInformation(MBSInformation mbs)
        {
            // Must run first, because InstallType, PreviouslyInstalledMsi and InstallDir all read
            // this list or values derived from it.
            mbs.ListRelatedInstalledProducts = GetRelatedProducts(mbs.UpgradeCode);
            mbs.InstallType =
                GetInstallationType(msiPackage, mbs.ListRelatedInstalledProducts);
            mbs.PreviouslyInstalledMsi = msiPackage.GetPreviouslyInstalledPackage(msiPackage, mbs.ListRelatedInstalledProducts);
            mbs.InstallDir = GetInstallDir(mbs.InstallType, mbs.PreviouslyInstalledMsi,
                               msiPackage);
            // The returned instance replaces mbs, so logging and the caller see that object.
            mbs = FillMbsInformationWithInstalledData(mbs, msiPackage, mbs.ListRelatedInstalledProducts);
            LogMbsInformation(mbs);
            return mbs;
        }

        /// <summary>
        /// An upgrade code equal to the configured internal-build GUID yields an empty list without
        /// querying the package. If that setting can't be parsed, the comparison is made against
        /// Guid.Empty instead.
        /// </summary>
        public List<Guid> GetRelatedProducts(Guid upgradeCode)
        {
            List<Guid> relatedProducts = new List<Guid>();
            if (upgradeCode != GetInternBuildGuid())
            {
                relatedProducts = msiPackage.GetRelatedProducts(upgradeCode);
            }
            return relatedProducts;
        }

        private Guid GetInternBuildGuid()
        {
            try
            {
                // Any exception while reading or parsing the setting is logged with the exception
                // and turned into Guid.Empty.
                return new Guid(configSettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2190)));
            }
            catch (Exception e)
            {
                InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(2191), e);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// The initial InstallTypeInstallFs is always overwritten. With no related products, the
        /// overload taking a WindowsInstallerHelper is called with an explicit null.
        /// </summary>
        public EnuInstallType GetInstallationType(WindowsInstallerHelper msipackage, List<Guid> relatedproducts)
        {
            var result = EnuInstallType.InstallTypeInstallFs;
            if (relatedproducts.Count > 0)
            {
                result = msipackage.GetInstallType(msipackage, relatedproducts);
            }
            else
            {
                result = msipackage.GetInstallType(msipackage, (WindowsInstallerHelper)null);
            }
            return result;
        }

        /// <summary>
        /// Catches only ArgumentNullException: a null string is logged and replaced by the GUID
        /// from GetString(2196), while malformed text still throws FormatException.
        /// </summary>
        private Guid NewGuid(string guidString)
        {
            try
            {
                return new Guid(guidString);
            }
            catch (ArgumentNullException e)
            {
                InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(2195) + guidString + StringDecryptor.GetString(506), e);
                return new Guid(StringDecryptor.GetString(2196));
            }
        }
    }
}
