/*
 * Looks once, at construction, for an INI file in the installer's install directory, and reads
 * override switches and values from it through the Win32 private-profile API. Each read names an
 * INI section after an MSIEnum.EnuTags member and a key inside that section, and logs what it
 * found. OverRide turns an entry into a flag that is true only for the exact text "1";
 * ReturnConfigValue hands back the raw text.
 */
using System.Text;
using System.Runtime.InteropServices;
using IxriLin.Enumerators;
using System.IO;

namespace IxriLin.SupportObjects
{
    public class ConfigIniHandling
    {
        public ConfigIniHandling()
        {
            Init();
        }

        #region BooleanProperties
        internal bool ConfigIniFound;
        public bool ConfigIniDoesExist
        {
            get { return ConfigIniFound; }
            set { ConfigIniFound = value; }
        }

        public bool GetKeyOverRideInstallTypeValueOverRide
        {
            // Reads key Override in the section named OverRideInstallType, the enum member's name.
            get { return OverRide(MSIEnum.EnuTags.OverRideInstallType.ToString(), "Override", ""); }
        }

        public bool GetKeyOverRideOverridewindows8Net35Fxcheck
        {
            get { return OverRide(MSIEnum.EnuTags.OverRide35FxCheck.ToString(), "Override", ""); }
        }
        #endregion

        #region StringProperties
        internal string ConfigIniPath;
        public string ConFigIniFullPath
        {
            get { return ConfigIniPath; }
            set { ConfigIniPath = value; }
        }

        public string GetKeyOverRideInstallTypeValueOverRideInstallType
        {
            // Reads key InstallType in section OverRideInstallType and returns its text, or an
            // empty string when it is absent.
            get { return ReturnConfigValue(MSIEnum.EnuTags.OverRideInstallType.ToString(), "InstallType", ""); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// When the file is missing, ConFigIniFullPath stays null and ConfigIniDoesExist stays
        /// false. The read methods do not check ConfigIniDoesExist themselves.
        /// </summary>
        private void Init()
        {
            ConfigIniDoesExist = false;
            string iniFilePathAndName = Path.Combine(InstallerBootstrapper.InstallInfo.InstallDir, IxriLin.SupportObjects.Constants.INIFile);
            if (File.Exists(iniFilePathAndName))
            {
                ConfigIniDoesExist = true;
                ConFigIniFullPath = iniFilePathAndName;
            }
        }

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string p0, string p1, string p2, string p3);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string p0, string p1, string p2, StringBuilder p3, int p4, string p5);

        public string IniReadValue(string section, string key, string @default, string path)
        {
            // The API copies no more than the buffer's Capacity, so longer values come back cut
            // short.
            StringBuilder retVal = new StringBuilder(255);
            // The API is given an empty default, so an absent key, section or file leaves the
            // buffer empty and the caller's @default is used instead. A key that is present with
            // an empty value is treated the same way.
            GetPrivateProfileString(section, key, "", retVal, retVal.Capacity, path);
            if (retVal.Length <= 0)
                return @default;
            else
                return retVal.ToString();
        }

        public bool OverRide(string key, string value, string defaultvalue)
        {
            bool overRideValue = false;
            // The key argument is used as the INI section and value as the key name. For example,
            // section OverRideInstallType with Override=1 gives true, while 0, yes or a missing
            // entry gives false.
            string returnValue = IniReadValue(key, value, defaultvalue, ConFigIniFullPath);
            if (returnValue == "1")
            {
                overRideValue = true;
            }
            InstallerBootstrapper.InstallInfo.Log(string.Format("Overriding Steps: {0}", overRideValue));
            return overRideValue;
        }

        public string ReturnConfigValue(string key, string value, string defaultValue)
        {
            string returnValue = IniReadValue(key, value, defaultValue, ConFigIniFullPath);
            InstallerBootstrapper.InstallInfo.Log(string.Format("Overriding Key: {0} Value:{1} Key return Value: {2}", key, value, returnValue));
            return returnValue;
        }
        #endregion
    }
}
