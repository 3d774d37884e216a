using System;
using System.IO;
using System.Linq;
using System.Reflection;
using IxriLin;
using IxriLin.GUI.Dialogs;
using IxriLin.SupportObjects;
using Xunit;

namespace Setup.Tests
{
    /// <summary>
    /// Logging, the Resources strings, ReflectionHelper and CultureAndLanguage: the parts of the
    /// start that run without InstallerBootstrapper.InstallInfo.
    /// </summary>
    public class CoreTests : IDisposable
    {
        private readonly string logFile = Path.Combine(Path.GetTempPath(), "CoreTests-" + Guid.NewGuid().ToString("N") + ".log");

        public void Dispose()
        {
            if (File.Exists(logFile))
                File.Delete(logFile);
        }

        private Logging NewLog()
        {
            Logging log = new Logging(Logging.EnuLogType.ReportTypeText, Logging.EnuLogFile.LogFileNone);
            log.CurrentLogFile = logFile;
            return log;
        }

        [Fact]
        public void Logging_WritesPropertyAndMethodEntries()
        {
            Logging log = NewLog();

            log.LogPropertyGetSet("InstallInformation", IxriLin.Enumerators.EnumPropertyChange.Set, "InstallDir", "", @"C:\App");
            log.LogMethodEvent("InstallerBootstrapper", "Main", "start", "ok");

            string[] lines = File.ReadAllLines(logFile);
            Assert.Equal(new[]
            {
                @"Method Get/Set: Set Class:InstallInformation.InstallDir, Value =C:\App",
                "Class Event: method InstallerBootstrapper.Main freeText=start) , Value =ok"
            }, lines);
        }

        [Fact]
        public void Logging_PadsToThirtyUnlessOverridden()
        {
            Logging log = NewLog();

            log.OutPut("Parameter 0", false, 5, ": ", "en", false);
            log.OutPut("Parameter 1", true, 15, ": ", "partner", false);

            string[] lines = File.ReadAllLines(logFile);
            Assert.Equal("Parameter 0".PadRight(30) + ": en", lines[0]);
            Assert.Equal("Parameter 1".PadRight(15) + ": partner", lines[1]);
        }

        [Fact]
        public void Logging_TimestampAppliesToOneLineOnly()
        {
            Logging log = NewLog();

            log.OutPut("first", true);
            log.OutPut("second");

            string[] lines = File.ReadAllLines(logFile);
            Assert.EndsWith("first", lines[0]);
            Assert.NotEqual("first", lines[0]);
            Assert.Equal("second", lines[1]);
        }

        [Fact]
        public void Logging_EachLogFileKindHasItsOwnFileInTheTempFolder()
        {
            Logging.EnuLogFile[] kinds =
            {
                Logging.EnuLogFile.LogFileInstallState, Logging.EnuLogFile.LogFileInstallationWizardProgress,
                Logging.EnuLogFile.LogFileInstallStateDevelop, Logging.EnuLogFile.LogFileInstallState2
            };

            string[] files = kinds.Select(k => new Logging(Logging.EnuLogType.ReportTypeText, k).CurrentLogFile).ToArray();

            Assert.Equal(files.Length, files.Distinct().Count());
            Assert.All(files, f => Assert.Equal(Path.GetTempPath(), Path.GetDirectoryName(f) + Path.DirectorySeparatorChar));
        }

        [Fact]
        public void ReflectionHelper_CreatesByFullOrShortNameAndRejectsUnknown()
        {
            Assert.IsType<ConfigFileSettings>(ReflectionHelper.CreateInstance("IxriLin.SupportObjects.ConfigFileSettings"));
            Assert.IsType<ConfigFileSettings>(ReflectionHelper.CreateInstance("ConfigFileSettings"));
            Assert.Throws<TypeLoadException>(() => ReflectionHelper.CreateInstance("NoSuchForm"));
        }

        [Fact]
        public void Resources_SettingNamesResolveToTheirValues()
        {
            ConfigFileSettings settings = new ConfigFileSettings();

            Assert.Equal(64, Convert.ToInt32(settings.GetSingleUserSettingsNodeAppConfig(Resources.OsCheckFoleder64Bit)));
            foreach (string name in new[] { Resources.Wintinst31ExecutableDotNet4x64, Resources.Wintinst31ExecutableDotNet4X86,
                Resources.Wintinst31ExecutableVista64, Resources.Wintinst31ExecutableVista32, Resources.Wintinst31ExecutableWin7x64 })
            {
                Assert.Matches(@"KB942288.*\.(msu|exe)$", settings.GetSingleUserSettingsNodeAppConfig(name));
            }
            Assert.NotEqual("", settings.GetSingleUserSettingsNodeAppConfig(Resources.Consts63DotNet45MinRc));
            Assert.NotEqual("", settings.GetSingleUserSettingsNodeAppConfig(Resources.Consts63DotNet45MinRcX32));
        }

        [Fact]
        public void Resources_PageNamesAreWizardPages()
        {
            PropertyInfo[] pageNames = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string) && p.Name.StartsWith("Page")).ToArray();

            Assert.Equal(30, pageNames.Length);
            foreach (PropertyInfo pageName in pageNames)
            {
                Type page = typeof(baseWizardPage).Assembly.GetType("IxriLin.GUI.Dialogs." + (string)pageName.GetValue(null));
                Assert.True(page != null && page.IsSubclassOf(typeof(baseWizardPage)), pageName.Name);
            }
            Assert.NotEqual(Resources.PageInstallWelcome, Resources.PageOsOrServicePackFailedToMeetRequirements);
        }

        [Fact]
        public void CultureAndLanguage_MapsShortCodesToLanguageIds()
        {
            Assert.Equal("de_AT_1252", CultureAndLanguage.AvailableLanguages("deAT", 1));
            Assert.Equal("en_GB_1252", CultureAndLanguage.AvailableLanguages("1033", 1));
            Assert.Equal("en-GB", CultureAndLanguage.AvailableLanguages("en-GB", 0));
        }
    }
}
