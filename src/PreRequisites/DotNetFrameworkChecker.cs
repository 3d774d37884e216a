/*
 * Reports which .NET Framework versions are present by reading subkeys under HKEY_LOCAL_MACHINE
 * whose paths come from user settings in the app config. GetInstalledDotNetFrameworks builds six
 * DotNetFrameWorkInformation records from pairs of config settings. It probes each record's
 * RegHive for a value and returns only the records where that value is present, filled in with
 * version and install path. Each IsDotNet… method answers for one framework by reading one
 * config-supplied key path and testing the same value name for a non-null string. Every method
 * creates its own ConfigFileSettings and RegistryHelper, so calls share no state.
 */
using System;
using System.Collections.Generic;
using IxriLin.OSInformation;
using IxriLin.SupportObjects;
using IxriLin.Enumerators;

namespace IxriLin.PreRequisites
{
    internal class DotNetFrameworkChecker
    {
        /// <summary>
        /// Returns a new list holding only the records whose RegHive yields a non-null string for
        /// the value named by GetString(1347). Records without that value are dropped, so the list
        /// can be empty but is not null. A registry exception for one record is logged and the loop
        /// moves on to the next record. A record that throws after Installed was set is left out of
        /// the result.
        /// </summary>
        public List<DotNetFrameWorkInformation> GetInstalledDotNetFrameworks()
        {
            // Framework and regkey object creation
            List<DotNetFrameWorkInformation> dotnetframeworks = CreateDotNetFrameworkInformationObjects();
            List<DotNetFrameWorkInformation> resultdotnetframeworks = new List<DotNetFrameWorkInformation>();
            RegistryHelper regkey = new RegistryHelper();


            // Querying registry for framework installtion information
            // If installed retrieve information necessary
            foreach (DotNetFrameWorkInformation frameWorkInformation in dotnetframeworks)
            {
                try
                {
                    // The strict lookup serves as the presence test; the version and install-path
                    // reads below run only when it returns non-null.
                    if (regkey.GetStringValueStrict(EnuHkeyHive.HkeyLocalMachine, frameWorkInformation.RegHive, StringDecryptor.GetString(1347)) != null)
                    {
                        frameWorkInformation.Installed = true;
                        // Version is read from the same value that passed the presence test;
                        // InstallPath comes from a different value, GetString(2146), in the same
                        // key.
                        frameWorkInformation.Version = regkey.GetRegistryVersionValue(EnuHkeyHive.HkeyLocalMachine, frameWorkInformation.RegHive, StringDecryptor.GetString(1347));
                        frameWorkInformation.InstallPath = regkey.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, frameWorkInformation.RegHive, StringDecryptor.GetString(2146));
                        // Added only after all three reads succeed, so a record that is only
                        // partly filled never reaches the result.
                        resultdotnetframeworks.Add(frameWorkInformation);
                    }
                }
                catch (Exception e)
                {
                    // Only e.Message is appended to the log text, not the exception object, so the
                    // stack trace is not logged.
                    InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(2147) + e.Message);
                }
            }

            return resultdotnetframeworks;
        }

        /// <summary>
        /// Builds the six candidate records in a fixed order, one per pair of settings. The second
        /// setting of each pair is the same key path that the matching IsDotNet… method reads: 2149
        /// for 1.1, 2151 for 2.0, 2153 for 3.0, 2154 for 3.5, 2155 for 4.0 full and 2156 for 4.0
        /// client.
        /// </summary>
        private List<DotNetFrameWorkInformation> CreateDotNetFrameworkInformationObjects()
        {
            List<DotNetFrameWorkInformation> frameWorkInformation = new List<DotNetFrameWorkInformation>();
            ConfigFileSettings configfilesettings= new ConfigFileSettings();


            frameWorkInformation.Add(new DotNetFrameWorkInformation(
                                         configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2148)),
                                         configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2149))));
            frameWorkInformation.Add(new DotNetFrameWorkInformation(
                                         configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2150)),
                                         configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2151))));
            frameWorkInformation.Add(new DotNetFrameWorkInformation(
                                         configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2152)),
                                         configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2153))));
            frameWorkInformation.Add(new DotNetFrameWorkInformation(
                                         configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(434)),
                                         configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2154))));
            frameWorkInformation.Add(new DotNetFrameWorkInformation(
                                         configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(1530)),
                                         configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2155))));
            frameWorkInformation.Add(new DotNetFrameWorkInformation(
                                         configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(1529)),
                                         configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2156))));

            return frameWorkInformation;
        }

        /// <summary>
        /// True when the HKLM key path from setting GetString(2149) holds a non-null string for
        /// value GetString(1347). It uses the non-strict GetRegistryStringValueAt, and unlike
        /// GetInstalledDotNetFrameworks it catches nothing, so any exception from the config or
        /// registry read reaches the caller.
        /// </summary>
        public bool IsDotNet11Installed()
        {
            // Configuration object creation
            var result = false;
            var configfilesettings = new ConfigFileSettings();

            // Registry object creation (OS)
            var configkey = configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2149));
            RegistryHelper osInformation = new RegistryHelper();

            if (osInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2149)), StringDecryptor.GetString(1347)) !=null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Same test as IsDotNet11Installed, but the key path comes from setting GetString(2151).
        /// </summary>
        public bool IsDotNet20Installed()
        {
            // Configuration object creation
            var result =false;
            var configfilesettings = new ConfigFileSettings();

            // Registry object creation (OS)
            configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2151));
            RegistryHelper osInformation = new RegistryHelper();

            if (osInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2151)), StringDecryptor.GetString(1347)) != null)
            {
                result = true;
            }
          
            return result;
        }

        /// <summary>
        /// Same test as IsDotNet11Installed, but the key path comes from setting GetString(2153).
        /// </summary>
        public bool IsDotNet30Installed()
        {
            // Configuration object creation
            var result = false;
            var configfilesettings = new ConfigFileSettings();
            configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2153));

            RegistryHelper osInformation = new RegistryHelper();

            if (osInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2153)), StringDecryptor.GetString(1347)) != null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Same test as IsDotNet11Installed, but the key path comes from setting GetString(2154).
        /// </summary>
        public bool IsDotNet35Installed()
        {
            // Configuration object creation
            var result = false;
            var configfilesettings = new ConfigFileSettings();
            configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2154));

            RegistryHelper osInformation = new RegistryHelper();

            if (osInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2154)), StringDecryptor.GetString(1347)) != null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Same test as IsDotNet11Installed, but the key path comes from setting GetString(2155).
        /// </summary>
        public bool IsDotNet40FullInstalled()
        {
            // Configuration object creation
            var result = false;
            var configfilesettings = new ConfigFileSettings();
            configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2155));

            RegistryHelper osInformation = new RegistryHelper();

            if (osInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2155)), StringDecryptor.GetString(1347)) != null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Same test as IsDotNet11Installed, but the key path comes from setting GetString(2156).
        /// </summary>
        public bool IsDotNet40ClientInstalled()
        {
            // Configuration object creation
            var result = false;
            var configfilesettings = new ConfigFileSettings();
            configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2156));

            RegistryHelper osInformation = new RegistryHelper();

            if (osInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2156)), StringDecryptor.GetString(1347)) != null)
            {
                result = true;
            }
            return result;
        }
    }
}
