/*
 * Checks the localisation keys and the form resources against the program's own source. SourceDir
 * climbs from the test's base directory to the folder that holds src/CultureAndLanguage.cs.
 * Captures scans every .cs file below src with a regular expression and yields the distinct,
 * unescaped first-group matches. The tests then look those keys and form names up in the program
 * assembly's resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using IxriLin;
using IxriLin.GUI;
using IxriLin.GUI.Dialogs;
using Xunit;

namespace Setup.Tests
{
    /// <summary>
    /// The wizard's texts and forms created by name: the parts of the GUI that run
    /// without InstallerBootstrapper.InstallInfo.
    /// </summary>
    public class GuiTests
    {
        private static string SourceDir()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Each step moves to the parent directory; outside the source tree the loop reaches
            // the root, where Parent is null, and the next check throws.
            while (!File.Exists(Path.Combine(dir.FullName, "src", "CultureAndLanguage.cs")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "src");
        }

        private static IEnumerable<string> Captures(string pattern)
        {
            // Regex.Unescape turns escape sequences such as \" in a captured literal into the real
            // characters, and Distinct drops keys that are used in several places.
            return Directory.GetFiles(SourceDir(), "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), pattern).Cast<Match>())
                .Select(m => Regex.Unescape(m.Groups[1].Value))
                .Distinct();
        }

        [Fact]
        public void L10N_EveryLiteralKeyHasAnEnglishText()
        {
            ResourceManager l10n = new ResourceManager("IxriLin.L10N.Resources", typeof(CultureAndLanguage).Assembly);
            // The group captures only a string literal passed directly to CultureAndLanguage.Get,
            // escaped characters included; a call that passes a variable or a constant is not
            // collected.
            string[] keys = Captures(@"CultureAndLanguage\.Get\(\s*""((?:[^""\\]|\\.)*)""").ToArray();

            // The lower bound makes the test fail if the pattern stops matching, rather than pass
            // on an empty key list.
            Assert.True(keys.Length > 150);
            // The invariant culture reads the neutral resources, so a key with no text there, or
            // an empty one, fails the test.
            Assert.DoesNotContain(keys, k => string.IsNullOrEmpty(l10n.GetString(k, CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void CultureAndLanguage_UnknownKeyGivesTheNoTextFoundText()
        {
            Assert.Equal("Exit setup", CultureAndLanguage.Get("strExitWarningCaption"));
            // An unknown key returns the same text as the key strNoConstValueFound, and that text
            // must not be empty.
            Assert.Equal(CultureAndLanguage.Get("strNoConstValueFound"), CultureAndLanguage.Get("NoSuchKey"));
            Assert.NotEqual("", CultureAndLanguage.Get("NoSuchKey"));
        }

        [Fact]
        public void L10N_TextsCarryTheTokensTheWizardReplaces()
        {
            // Each text must still contain its placeholder token; a resource entry edited without
            // its token fails here.
            Assert.Contains("INSTALLATION_NAME", CultureAndLanguage.Get("strExitQuestion"));
            Assert.Contains(Translation.IDS_PRODUCT, CultureAndLanguage.Get(Translation.IDS_INSTALLATIONPROGRESSBAR_FORMCAPTION1));
            Assert.Contains(StmgrConstants.ProductNameFormatString, CultureAndLanguage.Get("ProgramFilesFolderInformation"));
            Assert.Contains(CodeStrings.ReplaceString, CultureAndLanguage.Get("StandardInstallationSetupTooltip"));
            Assert.Contains("<INSTALLDIR>", CultureAndLanguage.Get("PageLocalServerClientAndPageLabelInstallDir"));
        }

        [Fact]
        public void FormResources_ExistForEveryDesignerThatReadsThem()
        {
            // Collects the form names from designer calls of the form
            // ComponentResourceManager(typeof(X)), with or without the IxriLin.GUI.Dialogs prefix.
            string[] forms = Captures(@"ComponentResourceManager\(typeof\s*\(\s*(?:IxriLin\.GUI\.Dialogs\.)?(\w+)\s*\)\)").ToArray();

            Assert.True(forms.Length >= 18);
            foreach (string form in forms)
            {
                Type type = typeof(BaseModalForm).Assembly.GetType("IxriLin.GUI.Dialogs." + form);
                // GetResourceSet is called with createIfNotExists and tryParents both true; it
                // returns null when the form has no embedded resources, which fails the assertion.
                Assert.NotNull(new ComponentResourceManager(type).GetResourceSet(CultureInfo.InvariantCulture, true, true));
            }
        }
    }
}
