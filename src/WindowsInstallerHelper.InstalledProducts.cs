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
        /// <param name="j">Angiver den oplysning (attribut) der efterspørges</param>
        /// <param name="k">Angiver produktkoden på det installerede produkt</param>
        /// <returns>Returnerer oplysningens værdi, en tom streng hvis produktet ikke har den. Et ukendt produkt giver en fejl</returns>
        [DiagnosticInfo(@"GetInstalledProductInfo")]
        public string GetProductInfo(string j, string k)
        {
            return InstallerValue.get_ProductInfo(k, j);
        }

        /// <summary>
        /// Metoden benyttes til at finde de installerede produkter der har den angivne upgradekode
        /// </summary>
        /// <param name="j">Angiver upgradekoden</param>
        /// <returns>Returnerer produktkoderne, en tom liste hvis intet er installeret</returns>
        [DiagnosticInfo(@"GetRelatedInstalledProducts")]
        public List<Guid> GetRelatedProducts(Guid j)
        {
            List<Guid> k = new List<Guid>();
            foreach (string l in InstallerValue.get_RelatedProducts(this.FormatGuidString(j))) { k.Add(new Guid(l)); }
            return k;
        }

        /// <summary>
        /// Metoden benyttes til at hente navne og værdier fra programnøglen for et installeret produkt
        /// </summary>
        /// <param name="j">Angiver produktkoden i krøllede parenteser</param>
        /// <returns>Returnerer navne og værdier, et tomt array hvis produktet ikke findes</returns>
        [DiagnosticInfo(@"GetInstalledProductDetails")]
        public string[,] GetProductDetails(string j)
        {
            return this.GetInstalledApplications(InstallerValue.Products, j);
        }

        /// <summary>
        /// Metoden benyttes til at åbne den cachede pakke for det først fundne relaterede produkt og læse dens oplysninger
        /// </summary>
        /// <param name="j">Angiver den pakke der skal installeres</param>
        /// <param name="k">Angiver de installerede relaterede produkter</param>
        /// <returns>Returnerer den installerede pakke, null hvis intet er installeret eller pakken ikke findes i cachen</returns>
        [DiagnosticInfo(@"GetPreviouslyInstalledMsi")]
        public WindowsInstallerHelper GetPreviouslyInstalledPackage(WindowsInstallerHelper j, List<Guid> k)
        {
            WindowsInstallerHelper l = null;
            if (k.Count > 0)
            {
                string m = this.FormatGuidString(k[0]);
                // GetCachedMsiPath gives null for a missing cached file and another value on an
                // error, so only an existing file is opened.
                string n = this.GetCachedMsiPath(m);
                if (File.Exists(n))
                {
                    l = new WindowsInstallerHelper(n);
                    l.ReadPackageInformation();
                    l.InstallState = InstallerValue.get_ProductState(m);
                }
            }
            return l;
        }

        /// <summary>
        /// Metoden benyttes til at afgøre installationstypen ud fra de relaterede produkter. Den installerede pakke findes først; en installationstype i konfigurationsfilens OverRideInstallType går forud
        /// </summary>
        /// <param name="j">Angiver den pakke der skal installeres</param>
        /// <param name="k">Angiver de installerede relaterede produkter</param>
        /// <returns>Returnerer installationstypen</returns>
        [DiagnosticInfo(@"GetInstallationType")]
        public EnuInstallType GetInstallType(WindowsInstallerHelper j, List<Guid> k)
        {
            WindowsInstallerHelper l = this.GetPreviouslyInstalledPackage(j, k);
            ConfigIniHandling m = new ConfigIniHandling();
            if (m.GetKeyOverRideInstallTypeValueOverRide)
            {
                return this.MapInstallType(Convert.ToInt32(m.GetKeyOverRideInstallTypeValueOverRideInstallType));
            }
            return this.GetInstallType(j, l);
        }

        /// <summary>
        /// Metoden benyttes til at afgøre installationstypen ud fra pakken og den installerede pakke. Hver overensstemmelse giver en bit, når de foregående også stemmer: 1 et relateret produkt er installeret, 2 samme upgradekode, 4 samme produktkode, 8 samme produktversion, 16 samme pakkekode. MapInstallType omsætter summen (0 og 1 ny installation, 3 major, 7 og 15 minor, 31 reparation)
        /// </summary>
        /// <param name="j">Angiver den pakke der skal installeres</param>
        /// <param name="k">Angiver den installerede pakke, null hvis intet er installeret</param>
        /// <returns>Returnerer installationstypen</returns>
        [DiagnosticInfo(@"GetInstallationType")]
        public EnuInstallType GetInstallType(WindowsInstallerHelper j, WindowsInstallerHelper k)
        {
            int l = 0;
            // Each bit counts only when the ones before it are set, so the sum is 0, 1, 3, 7, 15
            // or 31.
            if (k != null)
            {
                l = 1;
                if (k.UpgradeCode == j.UpgradeCode)
                {
                    l += 2;
                    if (k.ProductCode == j.ProductCode)
                    {
                        l += 4;
                        if (k.ProductVersion == j.ProductVersion)
                        {
                            l += 8;
                            if (k.PackageCode == j.PackageCode) { l += 16; }
                        }
                    }
                }
            }
            return this.MapInstallType(l);
        }

        /// <summary>
        /// Metoden benyttes til at læse pakkens produktkode, produktversion, produktnavn og upgradekode (Property tabellen) samt pakkekoden (summary information) ind i klassens egenskaber
        /// </summary>
        [DiagnosticInfo(@"ReadMsiPackageInformation")]
        internal void ReadPackageInformation()
        {
            ConfigFileSettings j = new ConfigFileSettings();
            ProductCode = new Guid(this.GetTableFieldValue(DatabaseValue, j.GetSingleUserSettingsNodeAppConfig("MSITableInfoProductCode"), 2));
            ProductVersion = new Version(this.GetTableFieldValue(DatabaseValue, j.GetSingleUserSettingsNodeAppConfig("MSITableInfoProductVersion"), 2));
            ProductName = this.GetTableFieldValue(DatabaseValue, j.GetSingleUserSettingsNodeAppConfig("MSITableInfoProductName"), 2);
            UpgradeCode = new Guid(this.GetTableFieldValue(DatabaseValue, j.GetSingleUserSettingsNodeAppConfig("MSITableInfoUpgradeCode"), 2));
            // Summary information property 9 (revision number) holds the package code.
            PackageCode = new Guid((string)DatabaseValue.get_SummaryInformation(0).get_Property(9));
        }
    }
}
