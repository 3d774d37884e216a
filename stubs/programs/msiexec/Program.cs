// Stand-in for msiexec.exe, Windows Installer's command-line program. As its command line asks it
// installs a package (recording the product under the registry's Uninstall key, with a copy of the
// package as its cached package), upgrades (a major upgrade removes the products that share the
// UpgradeCode; REINSTALL=... updates the installed product) and removes (/x) products;
// REBOOT=Force ends a successful install with 3010 (restart required), since the stand-in never
// restarts the machine. It writes the log /L names and returns Windows Installer's
// exit code, which it also writes in that log ("MainEngineThread is returning <code>"), since a
// POSIX exit status keeps only the low eight bits of it. Packages are read through the
// WindowsInstaller stand-in (stubs/interop/WindowsInstaller, libmsi).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using WindowsInstaller;

namespace MsiExec
{
    static class Program
    {
        const int Success = 0;
        const int UnknownProduct = 1605;
        const int PackageOpenFailed = 1619;
        const int PackageInvalid = 1620;
        const int AnotherVersionInstalled = 1638;
        const int InvalidCommandLine = 1639;
        const int RebootRequired = 3010;

        const string Wow6432UninstallKey = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";

        static readonly List<string> LogLines = new List<string>();
        static readonly Installer ProductInstaller = new Installer();

        static int Main(string[] args)
        {
            string action = null, target = null, logFile = null;
            Dictionary<string, string> properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int result = Success;
            LogLines.Add("=== Verbose logging started: " + DateTime.Now + "  Build type: SHIP UNICODE 5.00.7601.00  Calling process: msiexec ===");
            LogLines.Add("MSI (c): Command line: " + string.Join(" ", args));

            for (int i = 0; i < args.Length && result == Success; i++)
            {
                string option = args[i].ToLowerInvariant();
                if (option.StartsWith("/") || option.StartsWith("-"))
                {
                    option = option.Substring(1);
                    if ((option == "i" || option == "x") && i + 1 < args.Length)
                    {
                        action = option;
                        target = args[++i];
                    }
                    else if (option.StartsWith("l") && i + 1 < args.Length)
                    {
                        // Any /l modifier is accepted, but the log holds the same fixed kind of
                        // lines whatever the modifier. msiexec.exe chooses what to log by those
                        // flags.
                        logFile = args[++i];
                    }
                    else if (!(option.StartsWith("q") || option == "passive" || option == "norestart" || option == "promptrestart" || option == "forcerestart"))
                    {
                        // Options such as /f, /a or /p end with 1639 here, although msiexec.exe
                        // supports them.
                        result = InvalidCommandLine;
                    }
                }
                else if (args[i].Contains("="))
                {
                    properties[args[i].Substring(0, args[i].IndexOf('='))] = args[i].Substring(args[i].IndexOf('=') + 1);
                }
                else
                {
                    result = InvalidCommandLine;
                }
            }

            if (result == Success)
            {
                switch (action)
                {
                    case "i":
                        result = Install(target, properties);
                        break;
                    // /x takes only a product code here. msiexec.exe also accepts a package path.
                    case "x":
                        result = Remove(target);
                        break;
                    default:
                        result = InvalidCommandLine;
                        break;
                }
            }

            LogLines.Add("MSI (s): Installation success or error status: " + result + ".");
            LogLines.Add("MSI (c): MainEngineThread is returning " + result);
            LogLines.Add("=== Verbose logging stopped: " + DateTime.Now + " ===");
            if (logFile != null)
            {
                File.WriteAllLines(logFile, LogLines);
            }
            return result;
        }

        /// <summary>
        /// /i: a fresh install, a major upgrade (the products with the same UpgradeCode are removed
        /// first) or, for the installed product, a reinstall when REINSTALL is given. The same
        /// package again changes nothing; another package of the installed product needs REINSTALL.
        /// </summary>
        static int Install(string packagePath, Dictionary<string, string> properties)
        {
            Dictionary<string, string> package;
            int result = ReadPackage(packagePath, out package);
            if (result != Success)
            {
                return result;
            }
            string productCode = package["ProductCode"];
            RegistryKey installed = Installer.OpenProduct(productCode);
            if (installed != null)
            {
                if (properties.ContainsKey("REINSTALL"))
                {
                    Register(package, packagePath, properties, (string)installed.GetValue("InstallLocation", ""));
                    LogLines.Add("MSI (s): Product: " + GetValue(package, "ProductName") + " -- Configuration completed successfully.");
                }
                else if ((string)installed.GetValue("PackageCode", "") != package["PackageCode"])
                {
                    LogLines.Add("MSI (s): Another version of this product is already installed.");
                    return AnotherVersionInstalled;
                }
                else
                {
                    LogLines.Add("MSI (s): Product: " + GetValue(package, "ProductName") + " is already installed.");
                }
            }
            else
            {
                if (GetValue(package, "UpgradeCode") != "")
                {
                    foreach (string related in ProductInstaller.get_RelatedProducts(package["UpgradeCode"]))
                    {
                        Unregister(related);
                        LogLines.Add("MSI (s): Removed related product " + related + " (major upgrade).");
                    }
                }
                string installDir;
                properties.TryGetValue("INSTALLDIR", out installDir);
                Register(package, packagePath, properties, installDir ?? "");
                LogLines.Add("MSI (s): Product: " + GetValue(package, "ProductName") + " -- Installation completed successfully.");
            }
            return string.Equals(GetValue(properties, "REBOOT"), "Force", StringComparison.OrdinalIgnoreCase) ? RebootRequired : Success;
        }

        /// <summary>
        /// /x: the product named by its code is removed.
        /// </summary>
        static int Remove(string productCode)
        {
            if (Installer.OpenProduct(productCode) == null)
            {
                LogLines.Add("MSI (s): This action is only valid for products that are currently installed.");
                return UnknownProduct;
            }
            Unregister(productCode);
            LogLines.Add("MSI (s): Product: " + productCode + " -- Removal completed successfully.");
            return Success;
        }

        /// <summary>
        /// The Property table and the package code (summary information property 9).
        /// </summary>
        static int ReadPackage(string packagePath, out Dictionary<string, string> package)
        {
            package = new Dictionary<string, string>();
            if (!File.Exists(packagePath))
            {
                LogLines.Add("MSI (c): Cannot open package " + packagePath + ".");
                return PackageOpenFailed;
            }
            try
            {
                Database database = ProductInstaller.OpenDatabase(packagePath, MsiOpenDatabaseMode.msiOpenDatabaseModeReadOnly);
                View view = database.OpenView("SELECT `Property`, `Value` FROM `Property`");
                view.Execute(null);
                for (Record record = view.Fetch(); record != null; record = view.Fetch())
                {
                    package[record.get_StringData(1)] = record.get_StringData(2);
                }
                package["PackageCode"] = (string)database.get_SummaryInformation(0).get_Property(9);
                package["ProductCode"] = new Guid(package["ProductCode"]).ToString("B").ToUpper();
            }
            catch (Exception error) when (error is COMException || error is KeyNotFoundException || error is FormatException)
            {
                LogLines.Add("MSI (c): " + packagePath + " is not a valid installation package: " + error.Message);
                return PackageInvalid;
            }
            return Success;
        }

        /// <summary>
        /// Records the product in both Uninstall keys (Mono has no registry redirection), with a
        /// copy of the package in the Installer folder under %SystemRoot% (or the local application
        /// data folder) as its cached package. Transforms given before are kept unless TRANSFORMS
        /// names others. Directory properties end with a separator.
        /// </summary>
        static void Register(Dictionary<string, string> package, string packagePath, Dictionary<string, string> properties, string installLocation)
        {
            // No file is written to INSTALLDIR. Only the directory is created and recorded as
            // InstallLocation.
            string productCode = package["ProductCode"];
            string cache = Path.Combine(Environment.GetEnvironmentVariable("SystemRoot") ?? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Installer");
            Directory.CreateDirectory(cache);
            string localPackage = Path.Combine(cache, Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + ".msi");
            File.Copy(packagePath, localPackage);
            string transforms = GetValue(properties, "TRANSFORMS");
            RegistryKey installed = Installer.OpenProduct(productCode);
            if (installed != null)
            {
                File.Delete((string)installed.GetValue("LocalPackage", ""));
                transforms = properties.ContainsKey("TRANSFORMS") ? transforms : (string)installed.GetValue("Transforms", "");
            }
            if (installLocation != "")
            {
                if (!installLocation.EndsWith(Path.DirectorySeparatorChar.ToString()) && !installLocation.EndsWith("\\"))
                {
                    installLocation += Path.DirectorySeparatorChar;
                }
                Directory.CreateDirectory(installLocation);
            }
            foreach (string uninstallKey in new string[] { Installer.UninstallKey, Wow6432UninstallKey })
            {
                RegistryKey product = Registry.LocalMachine.CreateSubKey(uninstallKey + @"\" + productCode);
                product.SetValue("DisplayName", GetValue(package, "ProductName"));
                product.SetValue("DisplayVersion", GetValue(package, "ProductVersion"));
                product.SetValue("Publisher", GetValue(package, "Manufacturer"));
                product.SetValue("Language", GetValue(package, "ProductLanguage"));
                product.SetValue("InstallDate", DateTime.Now.ToString("yyyyMMdd"));
                product.SetValue("InstallLocation", installLocation);
                product.SetValue("InstallSource", Path.GetDirectoryName(Path.GetFullPath(packagePath)) + Path.DirectorySeparatorChar);
                product.SetValue("PackageName", Path.GetFileName(packagePath));
                product.SetValue("LocalPackage", localPackage);
                product.SetValue("PackageCode", package["PackageCode"]);
                product.SetValue("UpgradeCode", GetValue(package, "UpgradeCode"));
                product.SetValue("Transforms", transforms);
                product.SetValue("UninstallString", "MsiExec.exe /X" + productCode);
                product.SetValue("WindowsInstaller", 1, RegistryValueKind.DWord);
                product.Close();
            }
        }

        static void Unregister(string productCode)
        {
            productCode = new Guid(productCode).ToString("B").ToUpper();
            string localPackage = (string)Installer.OpenProduct(productCode).GetValue("LocalPackage", "");
            if (File.Exists(localPackage))
            {
                File.Delete(localPackage);
            }
            foreach (string uninstallKey in new string[] { Installer.UninstallKey, Wow6432UninstallKey })
            {
                Registry.LocalMachine.DeleteSubKeyTree(uninstallKey + @"\" + productCode, false);
            }
        }

        static string GetValue(Dictionary<string, string> values, string name)
        {
            string value;
            return values.TryGetValue(name, out value) ? value : "";
        }
    }
}
