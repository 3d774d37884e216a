/*
 * Tests registry reads, the firewall manager, the service lookup, INI reading and the
 * hardware-profile list against a temporary Mono registry for each run. ModuleInitializerAttribute
 * is declared here so that the compiler accepts [ModuleInitializer] on UseTemporaryRegistry, which
 * then runs once when the test assembly loads, before any test. Each test seeds its own keys under
 * HKEY_LOCAL_MACHINE. Objects under test are made with GetUninitializedObject, so their
 * constructors never run.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IxriLin.OSInformation;
using IxriLin.Enumerators;
using IxriLin.SupportObjects;
using Microsoft.Win32;
using Xunit;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Setup.Tests
{
    /// <summary>
    /// Mono reads MONO_REGISTRY_PATH at the first registry use and keeps that folder for the
    /// process, so it is set before any test runs: no test reaches the machine's own registry. The
    /// folder is removed when the run ends.
    /// </summary>
    internal static class TestRegistry
    {
        [ModuleInitializer]
        internal static void UseTemporaryRegistry()
        {
            // An existing MONO_REGISTRY_PATH is kept, and in that case no cleanup handler is
            // registered.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                string registry = Path.Combine(Path.GetTempPath(), "SetupTests-registry-" + Guid.NewGuid().ToString("N"));
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
                // The folder is deleted when the test application domain unloads.
                AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
                {
                    if (Directory.Exists(registry))
                        Directory.Delete(registry, true);
                };
            }
        }
    }

    /// <summary>
    /// The OS area: registry reads over the seeded Mono registry, the firewall manager over the
    /// NetFwTypeLib stand-in, services over the ServiceController stand-in and INI reads through
    /// the native stand-in library.
    /// None of them touches InstallerBootstrapper.InstallInfo.
    /// </summary>
    public class OsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "OsTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A unique key for each test instance; Dispose removes it, and the false argument there
        /// keeps DeleteSubKeyTree from throwing when a test never created the key.
        /// </summary>
        private readonly string testKey = @"SOFTWARE\OsTests-" + Guid.NewGuid().ToString("N");

        public OsTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
            Registry.LocalMachine.DeleteSubKeyTree(testKey, false);
        }

        /// <summary>
        /// The constructors of these classes reach InstallInfo (logging, settings from the install
        /// folder); the methods tested do not.
        /// </summary>
        private static T Uninitialized<T>()
        {
            return (T)FormatterServices.GetUninitializedObject(typeof(T));
        }

        [Fact]
        public void StrictReadGivesTheNamedEntry()
        {
            // CreateSubKey opens the key or creates it, and the handle is disposed before the
            // value is read back.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(testKey + @"\v3.5"))
            {
                key.SetValue("Version", "3.5.30729.01");
            }

            Assert.Equal("3.5.30729.01", new RegistryHelper().GetStringValueStrict(EnuHkeyHive.HkeyLocalMachine, testKey + @"\v3.5", "Version"));
        }

        [Fact]
        public void OnlyAnEnabledExceptionAuthorizesAndOpenedPortIsSeenInTheCurrentProfile()
        {
            // Both profiles get EnableFirewall set to 1, so IsFirewallEnabled is true whichever
            // profile is current.
            foreach (string profile in new[] { "DomainProfile", "StandardProfile" })
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(
                    @"SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\" + profile))
                {
                    key.SetValue("EnableFirewall", 1, RegistryValueKind.DWord);
                }
            }
            FirewallManager firewall = new FirewallManager();
            string server = Path.Combine(folder, "sqlservr.exe");
            string browser = Path.Combine(folder, "sqlbrowser.exe");

            Assert.True(firewall.IsFirewallEnabled());
            // Only the last argument differs between the two calls: sqlservr.exe, given 1, is
            // later reported as authorized, while sqlbrowser.exe, given 0, is not.
            Assert.True(firewall.AuthorizeApplication("sqlservr.exe", server, 2, 1));
            Assert.True(firewall.AuthorizeApplication("sqlbrowser.exe", browser, 2, 0));
            Assert.True(firewall.OpenPort("TCPIP Port", 14330, 1, 2, 1));

            // The lookup with the path upper-cased still matches, so the comparison ignores case;
            // a null path gives false.
            Assert.True(firewall.IsApplicationAuthorized(server.ToUpperInvariant()));
            Assert.False(firewall.IsApplicationAuthorized(browser));
            Assert.False(firewall.IsApplicationAuthorized(null));
            // The opened port gives five values, the fifth of them true; a port that was never
            // opened gives an empty list.
            Assert.Equal(5, firewall.GetPortInformation(14330).Count);
            Assert.Equal(true, firewall.GetPortInformation(14330)[4]);
            Assert.Empty(firewall.GetPortInformation(14331));
        }

        [Fact]
        public void RunningInstanceServiceIsFoundUnderTheNameItWasGiven()
        {
            // Eight random hex characters keep the service key apart from keys that other runs
            // leave in the same registry.
            string instance = "Os" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            string service = @"SYSTEM\CurrentControlSet\Services\MSSQL$" + instance;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(service))
            {
                key.SetValue("Type", 16, RegistryValueKind.DWord);
                key.SetValue("ServiceName", "MSSQL$" + instance);
                key.SetValue("ServiceStatus", 4, RegistryValueKind.DWord);
            }
            InstallationSystemChecks checks = Uninitialized<InstallationSystemChecks>();
            // SQLServerInstanceName is the only field set, and IsSqlInstanceRunning finds the
            // seeded service from it.
            checks.SQLServerInstanceName = instance;

            Assert.True(checks.IsSqlInstanceRunning());
            Assert.Equal("MSSQL$" + instance, checks.ServicesGetSpesificService("MSSQL$" + instance).ServiceName);
            Registry.LocalMachine.DeleteSubKeyTree(service);
        }

        [Fact]
        public void IniValueIsReadOrTheDefaultGiven()
        {
            string ini = Path.Combine(folder, "settings.ini");
            // The lookup "overrideinstalltype" still finds the value 1 despite the different case
            // and the spaces around '='. InstallType exists only in the [Other] section, so
            // looking it up in OverRideInstallType returns the default "0".
            File.WriteAllText(ini, "[OverRideInstallType]\nOverride = 1\n[Other]\nInstallType=Client\n");
            ConfigIniHandling handling = Uninitialized<ConfigIniHandling>();

            Assert.Equal("1", handling.IniReadValue("overrideinstalltype", "Override", "0", ini));
            Assert.Equal("0", handling.IniReadValue("OverRideInstallType", "InstallType", "0", ini));
        }

        [Fact]
        public void HardwareProfilesAreListedWithTheirNames()
        {
            string profiles = @"SYSTEM\CurrentControlSet\Control\IDConfigDB\Hardware Profiles";
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(profiles + @"\0001"))
                key.SetValue("FriendlyName", "Docked");

            // Each row of the result pairs a subkey name with its FriendlyName; the seeded key is
            // removed at the end of the test.
            string[,] all = Uninitialized<OperatingSystemInfo>().GetHardwareProfiles("");

            Assert.Equal(new[,] { { "0001", "Docked" } }, all);
            Registry.LocalMachine.DeleteSubKeyTree(profiles);
        }
    }
}
