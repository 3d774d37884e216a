/*
 * Reads Internet Explorer's version and install folder from HKLM registry values named in the app
 * config. It marks Internet Explorer as installed only when its executable file exists in that
 * folder.
 */
using System.IO;
using IxriLin.Enumerators;
using IxriLin.OSInformation;
using IxriLin.SupportObjects;

namespace IxriLin.PreRequisites
{
    internal class InternetExplorerChecker
    {
        public InternetExplorerInformation GetInternetExplorerInformation()
        {
            RegistryHelper regInfo = new RegistryHelper();
            InternetExplorerInformation ieInformation =new InternetExplorerInformation() ;
            ConfigFileSettings configfilesettings=new ConfigFileSettings();


            // Version and InstallPath come from two separate key/value setting pairs, 2157/2158
            // and 2159/2160, so the two can point at different registry keys.
            ieInformation.Version = regInfo.GetRegistryVersionValue(EnuHkeyHive .HkeyLocalMachine,
                                             configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2157)),
                                             configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2158)));
            ieInformation.InstallPath = regInfo.GetRegistryStringValueAt(EnuHkeyHive .HkeyLocalMachine,
                                                 configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2159)),
                                                 configfilesettings.GetSingleUserSettingsNodeAppConfig(StringDecryptor.GetString(2160)));


            // Every occurrence of GetString(24) is removed from the registry path before it is
            // joined with Executable. Installed depends only on that file test, not on whether a
            // version was read.
            ieInformation.Installed = CheckIfIeExecutableIsPresent(ieInformation.InstallPath.Replace(StringDecryptor.GetString(24), ""),
                                        ieInformation.Executable);
            return ieInformation;
        }

        /// <summary>
        /// Returns File.Exists on Path.Combine(fileLocation, fileName); if fileName is a rooted
        /// path, Path.Combine drops fileLocation.
        /// </summary>
        private bool CheckIfIeExecutableIsPresent(string fileLocation, string fileName)
        {
            var result = false;
            if (File.Exists(Path.Combine(fileLocation, fileName)))
            {
                result = true;
            }
            return result;
        }
    }
}
