using System;
using System.Collections.Generic;
using System.IO;
using WindowsInstaller;
using IxriLin.Enumerators;
using IxriLin.SupportObjects;

namespace IxriLin
{
    internal partial class WindowsInstallerHelper
    {
        /// <summary>
        /// Metoden benyttes til at hente en oplysning om et installeret produkt fra Windows Installer
        /// </summary>
        /// <param name="attribute">Angiver den oplysning (attribut) der efterspørges</param>
        /// <param name="productCode">Angiver produktkoden på det installerede produkt</param>
        /// <returns>Returnerer oplysningens værdi, en tom streng hvis produktet ikke har den. Et ukendt produkt giver en fejl</returns>
        [DiagnosticInfo(@"GetInstalledProductInfo")]
        public string GetProductInfo(string attribute, string productCode)
        {
            return InstallerValue.get_ProductInfo(productCode, attribute);
        }

        /// <summary>
        /// Metoden benyttes til at finde de installerede produkter der har den angivne upgradekode
        /// </summary>
        /// <param name="upgradeCode">Angiver upgradekoden</param>
        /// <returns>Returnerer produktkoderne, en tom liste hvis intet er installeret</returns>
        [DiagnosticInfo(@"GetRelatedInstalledProducts")]
        public List<Guid> GetRelatedProducts(Guid upgradeCode)
        {
            List<Guid> productCodes = new List<Guid>();
            foreach (string productCode in InstallerValue.get_RelatedProducts(this.FormatGuidString(upgradeCode))) { productCodes.Add(new Guid(productCode)); }
            return productCodes;
        }

        /// <summary>
        /// Metoden benyttes til at hente navne og værdier fra programnøglen for et installeret produkt
        /// </summary>
        /// <param name="productCode">Angiver produktkoden i krøllede parenteser</param>
        /// <returns>Returnerer navne og værdier, et tomt array hvis produktet ikke findes</returns>
        [DiagnosticInfo(@"GetInstalledProductDetails")]
        public string[,] GetProductDetails(string productCode)
        {
            return this.GetInstalledApplications(InstallerValue.Products, productCode);
        }

        /// <summary>
        /// Metoden benyttes til at åbne den cachede pakke for det først fundne relaterede produkt og læse dens oplysninger
        /// </summary>
        /// <param name="packageToInstall">Angiver den pakke der skal installeres</param>
        /// <param name="relatedProducts">Angiver de installerede relaterede produkter</param>
        /// <returns>Returnerer den installerede pakke, null hvis intet er installeret eller pakken ikke findes i cachen</returns>
        [DiagnosticInfo(@"GetPreviouslyInstalledMsi")]
        public WindowsInstallerHelper GetPreviouslyInstalledPackage(WindowsInstallerHelper packageToInstall, List<Guid> relatedProducts)
        {
            WindowsInstallerHelper installedPackage = null;
            if (relatedProducts.Count > 0)
            {
                string productCode = this.FormatGuidString(relatedProducts[0]);
                // GetCachedMsiPath gives null for a missing cached file and another value on an
                // error, so only an existing file is opened.
                string cachedMsiPath = this.GetCachedMsiPath(productCode);
                if (File.Exists(cachedMsiPath))
                {
                    installedPackage = new WindowsInstallerHelper(cachedMsiPath);
                    installedPackage.ReadPackageInformation();
                    installedPackage.InstallState = InstallerValue.get_ProductState(productCode);
                }
            }
            return installedPackage;
        }

        /// <summary>
        /// Metoden benyttes til at afgøre installationstypen ud fra de relaterede produkter. Den installerede pakke findes først; en installationstype i konfigurationsfilens OverRideInstallType går forud
        /// </summary>
        /// <param name="packageToInstall">Angiver den pakke der skal installeres</param>
        /// <param name="relatedProducts">Angiver de installerede relaterede produkter</param>
        /// <returns>Returnerer installationstypen</returns>
        [DiagnosticInfo(@"GetInstallationType")]
        public EnuInstallType GetInstallType(WindowsInstallerHelper packageToInstall, List<Guid> relatedProducts)
        {
            WindowsInstallerHelper installedPackage = this.GetPreviouslyInstalledPackage(packageToInstall, relatedProducts);
            ConfigIniHandling configIni = new ConfigIniHandling();
            if (configIni.GetKeyOverRideInstallTypeValueOverRide)
            {
                return this.MapInstallType(Convert.ToInt32(configIni.GetKeyOverRideInstallTypeValueOverRideInstallType));
            }
            return this.GetInstallType(packageToInstall, installedPackage);
        }

        /// <summary>
        /// Metoden benyttes til at afgøre installationstypen ud fra pakken og den installerede pakke. Hver overensstemmelse giver en bit, når de foregående også stemmer: 1 et relateret produkt er installeret, 2 samme upgradekode, 4 samme produktkode, 8 samme produktversion, 16 samme pakkekode. MapInstallType omsætter summen (0 og 1 ny installation, 3 major, 7 og 15 minor, 31 reparation)
        /// </summary>
        /// <param name="packageToInstall">Angiver den pakke der skal installeres</param>
        /// <param name="installedPackage">Angiver den installerede pakke, null hvis intet er installeret</param>
        /// <returns>Returnerer installationstypen</returns>
        [DiagnosticInfo(@"GetInstallationType")]
        public EnuInstallType GetInstallType(WindowsInstallerHelper packageToInstall, WindowsInstallerHelper installedPackage)
        {
            int installTypeCode = 0;
            // Each bit counts only when the ones before it are set, so the sum is 0, 1, 3, 7, 15
            // or 31.
            if (installedPackage != null)
            {
                installTypeCode = 1;
                if (installedPackage.UpgradeCode == packageToInstall.UpgradeCode)
                {
                    installTypeCode += 2;
                    if (installedPackage.ProductCode == packageToInstall.ProductCode)
                    {
                        installTypeCode += 4;
                        if (installedPackage.ProductVersion == packageToInstall.ProductVersion)
                        {
                            installTypeCode += 8;
                            if (installedPackage.PackageCode == packageToInstall.PackageCode) { installTypeCode += 16; }
                        }
                    }
                }
            }
            return this.MapInstallType(installTypeCode);
        }

        /// <summary>
        /// Metoden benyttes til at læse pakkens produktkode, produktversion, produktnavn og upgradekode (Property tabellen) samt pakkekoden (summary information) ind i klassens egenskaber
        /// </summary>
        [DiagnosticInfo(@"ReadMsiPackageInformation")]
        internal void ReadPackageInformation()
        {
            ConfigFileSettings settings = new ConfigFileSettings();
            ProductCode = new Guid(this.GetTableFieldValue(DatabaseValue, settings.GetSingleUserSettingsNodeAppConfig("MSITableInfoProductCode"), 2));
            ProductVersion = new Version(this.GetTableFieldValue(DatabaseValue, settings.GetSingleUserSettingsNodeAppConfig("MSITableInfoProductVersion"), 2));
            ProductName = this.GetTableFieldValue(DatabaseValue, settings.GetSingleUserSettingsNodeAppConfig("MSITableInfoProductName"), 2);
            UpgradeCode = new Guid(this.GetTableFieldValue(DatabaseValue, settings.GetSingleUserSettingsNodeAppConfig("MSITableInfoUpgradeCode"), 2));
            // Summary information property 9 (revision number) holds the package code.
            PackageCode = new Guid((string)DatabaseValue.get_SummaryInformation(0).get_Property(9));
        }
    }
}
