/*
 * Tests for the log line formats, the page-name resource strings, the language-code mapping and
 * four InstallInformation checks: server and instance names, an unreachable SQL Server, and the
 * install type read from settings.ini. xUnit creates a new CoreTests instance for each test, so
 * each test gets its own GUID-named temporary log file, and Dispose deletes it afterwards.
 * InstallInformation objects are allocated without running their constructor, and only
 * LogInstallation is set on them, so the tested methods have a log to write to. NetTests uses the
 * same InstallInformationWithLog helper.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using IxriLin;
using IxriLin.Enumerators;
using IxriLin.GUI.Dialogs;
using IxriLin.SupportObjects;
using Xunit;

namespace Setup.Tests
{
    /// <summary>
    /// Logging, the Resources strings and CultureAndLanguage: the parts of the start that run
    /// without InstallerBootstrapper.InstallInfo; and the InstallInformation rules of the server
    /// and client installs that need nothing but its log.
    /// </summary>
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// The GUID in the name keeps the log files of separate test instances apart, so one test
        /// never reads lines another test wrote.
        /// </summary>
        private readonly string logFile = Path.Combine(Path.GetTempPath(), "CoreTests-" + Guid.NewGuid().ToString("N") + ".log");

        public void Dispose()
        {
            // A test that never writes to the log leaves no file behind, so the delete is guarded.
            if (File.Exists(logFile))
                File.Delete(logFile);
        }

        private static Logging NewLog(string logFile)
        {
            // The log is pointed at the given path through CurrentLogFile, and the tests read the
            // written lines back from that file with File.ReadAllLines.
            Logging log = new Logging(Logging.EnuLogType.ReportTypeText, Logging.EnuLogFile.LogFileNone);
            log.CurrentLogFile = logFile;
            return log;
        }

        /// <summary>
        /// InstallInformation's constructor stops on a hidden string; the methods tested need only
        /// its log.
        /// </summary>
        internal static InstallInformation InstallInformationWithLog(string logFile)
        {
            // GetUninitializedObject allocates the object without calling any constructor, so
            // every field keeps its default (null, zero or false) apart from the log set next; a
            // tested method that read another field would see those defaults.
            InstallInformation info = (InstallInformation)FormatterServices.GetUninitializedObject(typeof(InstallInformation));
            info.LogInstallation = NewLog(logFile);
            return info;
        }

        [Fact]
        public void Logging_WritesPropertyAndMethodEntries()
        {
            Logging log = NewLog(logFile);

            // The old value "" leaves no trace in the expected line; only the new value follows
            // "Value =".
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
            Logging log = NewLog(logFile);

            // With the second argument false, the width 5 is ignored and the key is padded to 30
            // characters; with true, the given width 15 is used, as the two assertions show.
            log.OutPut("Parameter 0", false, 5, ": ", "en", false);
            log.OutPut("Parameter 1", true, 15, ": ", "partner", false);

            string[] lines = File.ReadAllLines(logFile);
            Assert.Equal("Parameter 0".PadRight(30) + ": en", lines[0]);
            Assert.Equal("Parameter 1".PadRight(15) + ": partner", lines[1]);
        }

        [Fact]
        public void Logging_TimestampAppliesToOneLineOnly()
        {
            Logging log = NewLog(logFile);

            log.OutPut("first", true);
            log.OutPut("second");

            string[] lines = File.ReadAllLines(logFile);
            // The timestamp makes the first line longer than its text while it still ends with
            // "first"; the next call without the flag writes the bare "second".
            Assert.EndsWith("first", lines[0]);
            Assert.NotEqual("first", lines[0]);
            Assert.Equal("second", lines[1]);
        }

        [Fact]
        public void Resources_PageNamesAreWizardPages()
        {
            // The page names are static non-public string properties whose names start with
            // "Page". Each value must name a type in IxriLin.GUI.Dialogs that derives from
            // baseWizardPage. The fixed count of 30 fails the test when a page entry is added or
            // removed.
            PropertyInfo[] pageNames = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string) && p.Name.StartsWith("Page")).ToArray();

            Assert.Equal(30, pageNames.Length);
            foreach (PropertyInfo pageName in pageNames)
            {
                Type page = typeof(baseWizardPage).Assembly.GetType("IxriLin.GUI.Dialogs." + (string)pageName.GetValue(null));
                Assert.True(page != null && page.IsSubclassOf(typeof(baseWizardPage)), pageName.Name);
            }
            // Guards against two different page keys resolving to the same string.
            Assert.NotEqual(Resources.PageInstallWelcome, Resources.PageOsOrServicePackFailedToMeetRequirements);
        }

        [Fact]
        public void CultureAndLanguage_MapsShortCodesToLanguageIds()
        {
            // With a second argument of 1, a short code made of letters ("deAT") or digits
            // ("1033") becomes an underscore-separated identifier ending in "_1252"; with 0,
            // "en-GB" comes back unchanged.
            Assert.Equal("de_AT_1252", CultureAndLanguage.AvailableLanguages("deAT", 1));
            Assert.Equal("en_GB_1252", CultureAndLanguage.AvailableLanguages("1033", 1));
            Assert.Equal("en-GB", CultureAndLanguage.AvailableLanguages("en-GB", 0));
        }

        [Fact]
        public void ServerAndInstanceName_IsCheckedBeforeAnyConnection()
        {
            InstallInformation info = InstallInformationWithLog(logFile);

            // The return codes, case by case: 0 for a valid name, including one with "(local)" as
            // the server part; -1 for a leading underscore; -2 for a '#' in the server part; -3
            // for a blank name or a second backslash; -4 for the instance part "mssqlserver". None
            // of these cases needs a server.
            Assert.Equal(0, info.ValidateSQLServerAndInstanceName(2, @"PC01\SQLEXPRESS"));
            Assert.Equal(0, info.ValidateSQLServerAndInstanceName(2, @"(local)\SQLEXPRESS"));
            Assert.Equal(-1, info.ValidateSQLServerAndInstanceName(2, @"_PC01\SQLEXPRESS"));
            Assert.Equal(-2, info.ValidateSQLServerAndInstanceName(2, @"PC#01\SQLEXPRESS"));
            Assert.Equal(-3, info.ValidateSQLServerAndInstanceName(2, " "));
            Assert.Equal(-3, info.ValidateSQLServerAndInstanceName(2, @"PC01\SQL\EXPRESS"));
            Assert.Equal(-4, info.ValidateSQLServerAndInstanceName(2, @"PC01\mssqlserver"));
        }

        [Fact]
        public void SqlServerConnection_WhereNoServerListensIsNotConnected()
        {
            string[] result = InstallInformationWithLog(logFile).CheckSQLServerConnection("LocalMachine", "127.0.0.1,1");

            Assert.Equal("notconnected", result[1]);
            Assert.Contains("127.0.0.1", result[0]);
        }

        [Fact]
        public void ClientIni_SetsTheInstallTypeItNames()
        {
            // The ini file gets its own folder, which the finally block removes even when an
            // assertion fails.
            string folder = Path.Combine(Path.GetTempPath(), "CoreTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            InstallInformation info = InstallInformationWithLog(logFile);
            try
            {
                foreach (var entry in new[] { Tuple.Create("client", EnuLocalServerOrClient.InstallTypeClient),
                    Tuple.Create("BSERVER", EnuLocalServerOrClient.InstallTypeLocal), Tuple.Create("MSERVER", EnuLocalServerOrClient.InstallTypeServer) })
                {
                    // The same settings.ini is overwritten in each round and the same info object
                    // is reused, so each round also checks that ConfigIniGetLocalServerClient
                    // replaces the value set in the round before. For example, "BSERVER" gives
                    // InstallTypeLocal and "MSERVER" gives InstallTypeServer.
                    File.WriteAllText(Path.Combine(folder, "settings.ini"), "[Application]\r\nInstallType=" + entry.Item1 + "\r\n");

                    // The test calls DoesConfigIniExist on the folder before
                    // ConfigIniGetLocalServerClient and keeps that order in each round.
                    Assert.True(info.DoesConfigIniExist(folder));
                    info.ConfigIniGetLocalServerClient();

                    Assert.Equal(entry.Item2, info.LocalServerClient);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
