/*
 * Decides whether the installed MDAC version meets a minimum set in the app config by reading a
 * version value from one or two HKLM roots listed in the config. GetRegistryRootsToSearch picks
 * those roots from the OS bitness. GetMdacInformation checks them in order and skips the remaining
 * roots once one is sufficient.
 */
using System.Collections;
using IxriLin.Enumerators;
using IxriLin.OSInformation;
using IxriLin.SupportObjects;

namespace IxriLin.PreRequisites
{
    internal class MdacChecker
    {
        /// <summary>
        /// Returns a new MDACInformation. If no root meets the minimum, its versions are those read
        /// from the last root tried and MDACSufficientInstalled stays false.
        /// </summary>
        public MDACInformation GetMdacInformation()
        {
            // Required object creation
            ConfigFileSettings configfilesettings = new ConfigFileSettings();
            RegistryHelper regInfo = new RegistryHelper();

            // Required values for querying from registry and configurationfile
            string version = configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2198));
            string regKey = configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2199));
            ArrayList regRootsToSearch = GetRegistryRootsToSearch();

            // Create object for result
            MDACInformation mdacInformation = new MDACInformation();

            // Querying information
            foreach (string regRootToSearch in regRootsToSearch)
            {
                // When found break
                if (!mdacInformation.MDACSufficientInstalled)
                {
                    // Runs only while no earlier root has passed, so after a match the stored
                    // versions are the ones from the passing root.
                    mdacInformation.MDACInstalledVersion = regInfo.GetRegistryVersionValue(EnuHkeyHive.HkeyLocalMachine, regRootToSearch, version);
                    mdacInformation.MDACMinimumVersion = new System.Version(configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2199)));

                    // A null installed version compares as lower, so a missing registry value
                    // leaves the flag false.
                    if (mdacInformation.MDACInstalledVersion >= mdacInformation.MDACMinimumVersion)
                    {
                        mdacInformation.MDACSufficientInstalled = true;
                    }
                }
            }
            return mdacInformation;
        }

        /// <summary>
        /// Returns one root, from GetString(2200), when OsBit is 32. Any other OsBit value, such as
        /// 64, returns two roots, with GetString(2201) searched after the first.
        /// </summary>
        public ArrayList GetRegistryRootsToSearch()
        {
            ArrayList regRootsToSearch = new ArrayList();
            ConfigFileSettings configfilesettings = new ConfigFileSettings();

            if (InstallerBootstrapper.InstallInfo.OsBit == 32)
            {
                regRootsToSearch.Add(configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2200)));
            }
            else
            {
                regRootsToSearch.Add(configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2200)));
                regRootsToSearch.Add(configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2201)));
            }
            return regRootsToSearch;
        }
    }
}
