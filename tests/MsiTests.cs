/*
 * Tests WindowsInstallerHelper's choice of install type, InstallInformation's reading of msiexec's
 * result code, and reads from a real package database. Each test gets a fresh temporary folder,
 * created in the constructor and removed in Dispose. Package builds an in-memory helper from codes
 * and a version alone, with no installer or database. MakePackage runs msibuild twice to write a
 * real .msi, which the last test opens through CreateInstaller and then OpenDatabase.
 */
using System;
using System.Diagnostics;
using System.IO;
using IxriLin;
using IxriLin.Enumerators;
using IxriLin.SupportObjects;
using WindowsInstaller;
using Xunit;

namespace Setup.Tests
{
    /// <summary>
    /// Windows Installer: the install-type decision, the result code taken from msiexec's log,
    /// and reading a package made with msitools' msibuild. None of them
    /// touches InstallerBootstrapper.InstallInfo.
    /// </summary>
    public class MsiTests : IDisposable
    {
        /// <summary>
        /// The fixed codes are shared by the built package and the theory cases, so each case can
        /// match or differ from them.
        /// </summary>
        private const string UpgradeCode = "{0F0F0F0F-1111-2222-3333-444444444444}";
        private const string ProductCode = "{11111111-2222-3333-4444-555555555555}";
        private const string PackageCode = "{AAAAAAAA-0000-0000-0000-000000000001}";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "MsiTests-" + Guid.NewGuid().ToString("N"));

        public MsiTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A package with a Property table (imported from an IDT file) and a package code, made by
        /// msibuild.
        /// </summary>
        private string MakePackage(string name, string productVersion)
        {
            string idt = Path.Combine(folder, "Property.idt");
            // The IDT text holds the column names, then the column types, then the table name with
            // its key column, followed by five property rows.
            File.WriteAllText(idt, "Property\tValue\ns72\tl0\nProperty\tProperty\n"
                + "ProductCode\t" + ProductCode + "\nProductVersion\t" + productVersion + "\nProductName\tTest Product\n"
                + "UpgradeCode\t" + UpgradeCode + "\nManufacturer\tTester\n");
            string package = Path.Combine(folder, name);
            // The first call imports the Property table with -i; the second writes the summary
            // information with -s, ending with PackageCode. Run waits for each process to exit but
            // does not check its exit code.
            Run("msibuild", "\"" + package + "\" -i \"" + idt + "\"");
            Run("msibuild", "\"" + package + "\" -s \"Test Product\" Tester ;1033 " + PackageCode);
            return package;
        }

        private static void Run(string fileName, string arguments)
        {
            // With UseShellExecute false, the program is looked up on PATH and started directly.
            using (Process process = Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }

        private static WindowsInstallerHelper Package(string productCode, string productVersion, string packageCode)
        {
            // The casts select the constructor overload that takes an Installer and a Database;
            // GetInstallType needs neither in these cases.
            WindowsInstallerHelper package = new WindowsInstallerHelper((Installer)null, (Database)null);
            package.UpgradeCodeValue = new Guid(UpgradeCode);
            package.ProductCodeValue = new Guid(productCode);
            package.ProductVersionValue = new Version(productVersion);
            package.PackageCodeValue = new Guid(packageCode);
            return package;
        }

        /// <summary>
        /// Nothing installed gives InstallFs. A different product code gives Major. The same
        /// product code with a different package code gives Minor, whether the installed version is
        /// lower (0.9) or equal (1.0). The same product code, version and package code gives
        /// Repair.
        /// </summary>
        [Theory]
        [InlineData(null, EnuInstallType.InstallTypeInstallFs)]
        [InlineData("{22222222-2222-3333-4444-555555555555};1.0;" + PackageCode, EnuInstallType.InstallTypeInstallMajor)]
        [InlineData(ProductCode + ";0.9;{AAAAAAAA-0000-0000-0000-000000000000}", EnuInstallType.InstallTypeInstallMinor)]
        [InlineData(ProductCode + ";1.0;{AAAAAAAA-0000-0000-0000-000000000000}", EnuInstallType.InstallTypeInstallMinor)]
        [InlineData(ProductCode + ";1.0;" + PackageCode, EnuInstallType.InstallTypeRepair)]
        public void InstallType_FollowsWhatIsInstalled(string installed, EnuInstallType expected)
        {
            WindowsInstallerHelper package = Package(ProductCode, "1.0", PackageCode);
            // The installed string has the form "productCode;version;packageCode" and is split
            // into those three parts.
            WindowsInstallerHelper previous = installed == null ? null : Package(installed.Split(';')[0], installed.Split(';')[1], installed.Split(';')[2]);

            Assert.Equal(expected, package.GetInstallType(package, previous));
        }

        [Fact]
        public void ReturnCode_IsTakenFromTheWindowsInstallerLog()
        {
            string log = Path.Combine(folder, "setup log.txt");
            // The log path contains a space, so the quoted /L*v argument must be read as one path.
            File.WriteAllText(log, "MSI (c) (A0:B4) [10:00:00:000]: MainEngineThread is returning 3010\n");

            // 194 is 3010 cut to eight bits, as a POSIX exit status gives it.
            Assert.Equal(3010, InstallInformation.GetWindowsInstallerReturnCode("/i \"a.msi\" /qn /L*v \"" + log + "\"", 194));
            // Without an /L*v log in the arguments, the passed exit code 194 is returned as it is.
            Assert.Equal(194, InstallInformation.GetWindowsInstallerReturnCode("/i \"a.msi\" /qn", 194));
            // A run that writes no log (1639, cut to 103) is not read from an earlier run's log.
            Assert.Equal(103, InstallInformation.GetWindowsInstallerReturnCode("/i \"a.msi\" /qn /L*v \"" + log + "\"", 103));
        }

        [Fact]
        public void Package_IsReadThroughTheCreatedInstaller()
        {
            string package = MakePackage("test.msi", "1.2.3");
            WindowsInstallerHelper helper = new WindowsInstallerHelper((Installer)null, (Database)null);
            Installer installer = helper.CreateInstaller();
            Database database = helper.OpenDatabase(installer, package, MsiOpenDatabaseMode.msiOpenDatabaseModeReadOnly);

            // The query text comes from the app setting MSITableInfoProductVersion. Field 2 is the
            // Value column, because Windows Installer record fields are numbered from 1, as the
            // ARPHELPLINK query that selects Property and Value shows.
            string version = helper.GetTableFieldValue(database, new ConfigFileSettings().GetSingleUserSettingsNodeAppConfig("MSITableInfoProductVersion"), 2);

            Assert.Equal("1.2.3", version);
            // A property the package does not hold reads as empty.
            Assert.Equal("", helper.GetTableFieldValue(database, "SELECT `Property`,`Value` FROM `Property` WHERE `Property`='ARPHELPLINK'", 2));
            // The five rows are the ones imported from the IDT file, so the -s step added no
            // Property rows.
            Assert.Equal(5, helper.GetTableRecords(database, "SELECT * FROM `Property`").Count);
        }
    }
}
