/*
 * Reads and updates the running program's .NET configuration: appSettings values, user-settings
 * defaults and named sections, with log calls forwarded to InstallerBootstrapper.InstallInfo.Log.
 * GetAppConfigConfiguration is the shared entry point for the appSettings reader and writer. Both
 * of them pass an empty path, so they always work on the executable's own config file. The
 * appSettings and user-settings methods catch exceptions and return an empty string, null or false
 * instead, so to a caller a missing key looks the same as a broken file. The writer saves through
 * Configuration.Save and then refreshes the cached appSettings section, so later reads through
 * ConfigurationManager.AppSettings see the new value.
 */
using System;
using System.Configuration;
using System.IO;

namespace IxriLin.SupportObjects
{
    public class ConfigFileSettings
    {
        public ConfigFileSettings()
        {
        }

        /// <summary>
        /// Opens the file at ConfigfilePath as an exe configuration when that file exists, and
        /// otherwise opens the current executable's config. An empty path fails File.Exists and so
        /// takes the second branch. Returns null when opening throws; callers only notice this as a
        /// later NullReferenceException inside their own try blocks.
        /// </summary>
        public Configuration GetAppConfigConfiguration(string ConfigfilePath)
        {
            Configuration config = null;      
            try
            {
                if (File.Exists(ConfigfilePath))
                {
                    ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap { ExeConfigFilename = ConfigfilePath };
                    config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                }
                else
                {
                    config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                }
            }
            catch 
            {
                
            }
            return config;
        }

        public string GetSingleUserSettingsNodeAppConfig(string AppConfigNode)
        {
            string userSettingsValue = "";
            try
            {
                // Indexing the settings collection by an unknown name yields null, so the
                // DefaultValue access throws and control drops to the fallback scan below. The
                // value returned is the property's DefaultValue, not a value saved for the user.
                userSettingsValue = Properties.Settings.Default.Properties[AppConfigNode].DefaultValue.ToString();
            }
            catch (Exception e)
            {
                LogException(e, "GetSingleUserSettingsNodeAppConfig" + AppConfigNode);
                try
                {
                    // Fallback: walks every property, logging each name and default, and keeps the
                    // last one whose name matches exactly. A property with a null DefaultValue
                    // throws here and ends the scan, leaving the result as found up to that point.
                    foreach (SettingsProperty setting in IxriLin.Properties.Settings.Default.Properties)
                    {
                        LogException("Requested Name: " + AppConfigNode + " found propertyname: " + setting.Name + " DefaultValue= " +  setting.DefaultValue.ToString());
                        if (setting.Name == AppConfigNode)
                        {
                            userSettingsValue = setting.DefaultValue.ToString();
                            LogException("     Returned value: " + userSettingsValue );
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogException(ex, "Error Requested value: "  + AppConfigNode);
                }
            }
            return userSettingsValue;
        }

        public string GetSingleAppSettingsNodeAppConfig(string AppConfigNode)
        {
            string appSettingValue = "";
            try
            {
                Configuration config = GetAppConfigConfiguration("");
                // A missing key makes the indexer return null and the Value access throw, so the
                // method returns an empty string.
                appSettingValue = config.AppSettings.Settings[AppConfigNode].Value;
            }
            catch
            {
            }
            return appSettingValue;
        }

        public bool UpdateAppSettingsAppConfig(string AppConfigNode, string AppConfigValue)
        {
            bool savestatus = false;
            try
            {
                Configuration config = GetAppConfigConfiguration("");
              
                // Only existing keys can be changed. A missing key throws here, and nothing is
                // saved.
                config.AppSettings.Settings[AppConfigNode].Value = AppConfigValue;
                // Modified mode writes only changed entries. RefreshSection then drops the cached
                // appSettings, so ConfigurationManager.AppSettings (used by
                // GetAllNodesAppSettings) rereads the file.
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch
            {
            }
            return savestatus;
        }
        
        public string[] GetAllNodesAppSettings()
        {
            string[] SettingsArry=null;
            try
            {
               System.Collections.Specialized.NameValueCollection NameValueColl = ConfigurationManager.AppSettings;
               SettingsArry = NameValueColl.AllKeys;
            }
            catch
            {
            }
            return SettingsArry;
        }

        /// <summary>
        /// Has no exception handling, so a config file that fails to load throws to the caller. An
        /// undeclared section name gives null.
        /// </summary>
        public ConfigurationSection GetAppConfigSection(string sectionName)
        {
            Configuration configuration =
            ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ConfigurationSection sectionVal = configuration.GetSection(sectionName);
            return sectionVal;
        }
        
        /// <summary>
        /// Each LogException overload passes its arguments straight to the installer's shared log;
        /// for exceptions the method name goes first.
        /// </summary>
        public void LogException(Exception oEx, string methodname)
        {
            InstallerBootstrapper.InstallInfo.Log(methodname, oEx);
        }

        public void LogException(string logText, bool skiplines)
        {
            InstallerBootstrapper.InstallInfo.Log(logText, skiplines);
        }
        public void LogException(string logText)
        {
            InstallerBootstrapper.InstallInfo.Log(logText);
        }

        public void LogException(Exception oEx)
        {
            InstallerBootstrapper.InstallInfo.Log(oEx);
        }
  }
}
