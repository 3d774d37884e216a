// Stand-in for the Installer object of the Windows Installer automation interface (msi.dll,
// ProgID WindowsInstaller.Installer) and its StringList. Packages are opened through libmsi
// (Database.cs). Installed products are the Windows Installer products recorded under the
// registry's Uninstall key (HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{ProductCode}),
// where the msiexec stand-in (stubs/programs/msiexec) records what it installs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace WindowsInstaller
{
    [ProgId("WindowsInstaller.Installer")]
    public class Installer
    {
        internal const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        public Database OpenDatabase(string DatabasePath, object OpenMode)
        {
            // The code only opens packages read-only.
            IntPtr error;
            IntPtr database = LibMsi.libmsi_database_new(DatabasePath, LibMsi.FlagsReadOnly, null, out error);
            LibMsi.ThrowOnError(database != IntPtr.Zero, error, "OpenDatabase,DatabasePath,OpenMode");
            return new Database(database);
        }

        /// <summary>
        /// The product codes of every installed Windows Installer product.
        /// </summary>
        public StringList Products
        {
            get
            {
                StringList products = new StringList();
                RegistryKey uninstall = Registry.LocalMachine.OpenSubKey(UninstallKey);
                if (uninstall != null)
                {
                    foreach (string name in uninstall.GetSubKeyNames())
                    {
                        if (Convert.ToInt32(uninstall.OpenSubKey(name).GetValue("WindowsInstaller", 0)) == 1)
                        {
                            products.Items.Add(name.ToUpper());
                        }
                    }
                }
                return products;
            }
        }

        /// <summary>
        /// The installed products that carry the given UpgradeCode.
        /// </summary>
        public StringList get_RelatedProducts(string UpgradeCode)
        {
            StringList related = new StringList();
            foreach (string product in Products)
            {
                string upgradeCode = (string)OpenProduct(product).GetValue("UpgradeCode", "");
                if (upgradeCode != "" && new Guid(upgradeCode) == new Guid(UpgradeCode))
                {
                    related.Items.Add(product);
                }
            }
            return related;
        }

        /// <summary>
        /// An attribute the product does not have gives "". An unknown product fails.
        /// </summary>
        public string get_ProductInfo(string Product, string Attribute)
        {
            RegistryKey product = OpenProduct(Product);
            if (product == null)
            {
                throw new COMException("ProductInfo,Product,Attribute", unchecked((int)0x80004005));
            }
            string name;
            switch (Attribute)
            {
                case "VersionString":
                    name = "DisplayVersion";
                    break;
                default:
                    name = Attribute;
                    break;
            }
            return Convert.ToString(product.GetValue(name, ""));
        }

        public MsiInstallState get_ProductState(string Product)
        {
            return OpenProduct(Product) == null ? MsiInstallState.msiInstallStateUnknown : MsiInstallState.msiInstallStateDefault;
        }

        internal static RegistryKey OpenProduct(string product)
        {
            return Registry.LocalMachine.OpenSubKey(UninstallKey + @"\" + new Guid(product).ToString("B").ToUpper());
        }
    }

    public class StringList : IEnumerable
    {
        internal List<string> Items = new List<string>();

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }
}
