/*
 * Holds per-user text values, plus two integers, each stored in the ApplicationSettingsBase
 * indexer under a key equal to its own property name. A value comes from its DefaultSettingValue
 * attribute until a saved user value is loaded or a setter replaces it. A setter changes only
 * memory until Save is called on the same instance. Most values are fragments that callers join or
 * compare: registry paths and value names, installer and log file names, Windows Installer SQL
 * queries, process names and the labels of a summary log's lines. Callers normally share the
 * single Default instance.
 */
namespace IxriLin.Properties {
    /// <summary>
    /// Both attributes mark this class as produced by the Visual Studio settings designer. That
    /// tool rewrites the whole class when it regenerates it, so hand edits to members here do not
    /// survive.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Each instance built with this constructor reads the same stored values. It keeps its own
        /// in-memory changes, apart from Default, and is not wrapped by Synchronized.
        /// </summary>
        public Settings() {
        }
        
        /// <summary>
        /// Created once, when the type first initializes. Synchronized makes property reads and
        /// writes on this instance thread safe. The cast back to Settings works because the call
        /// returns a Settings object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings()));
        
        /// <summary>
        /// Every caller going through Default touches this one object, so each sees the others'
        /// unsaved setter changes at once.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The default is one package file name containing spaces and a non-ASCII letter, ending in
        /// a lowercase .msi extension. The setting name is plural, but the default holds a single
        /// name with no separator.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("renbenor redovisningaffärssystem.msi")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string LegalMSINames_NJ {
            get {
                // The base indexer finds the setting by this exact key and throws
                // SettingsPropertyNotFoundException if no property matches. Renaming the property
                // therefore means renaming the key string too, and values already saved under the
                // old name are no longer read. A null stored value casts to a null string without
                // error.
                return ((string)(this["LegalMSINames_NJ"]));
            }
            set {
                // The base setter first raises SettingChanging, which a handler can cancel,
                // leaving the old value. It then stores the new value and raises PropertyChanged.
                // The value reaches the user's settings store only when Save runs.
                this["LegalMSINames_NJ"] = value;
            }
        }
        
        /// <summary>
        /// A second package file name with spaces in it and a lowercase extension. It is a separate
        /// setting from the one above and is changed independently.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Galralia Business Software.msi")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string LegalMSINames_MBS {
            get {
                return ((string)(this["LegalMSINames_MBS"]));
            }
            set {
                this["LegalMSINames_MBS"] = value;
            }
        }
        
        /// <summary>
        /// This default is upper case throughout, extension included, unlike the two package names
        /// above. An ordinal, case-sensitive comparison against "isscript1050.msi" would not match
        /// it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ISSCRIPT1050.MSI")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string LegalMSINames_Script {
            get {
                return ((string)(this["LegalMSINames_Script"]));
            }
            set {
                this["LegalMSINames_Script"] = value;
            }
        }
        
        /// <summary>
        /// A relative registry fragment that begins with a backslash and has no trailing one. It
        /// forms a path when appended directly to a root that ends without a backslash. For
        /// example, SQLServerKeys_RootOnX86 + this gives SOFTWARE\Microsoft\Microsoft SQL
        /// Server\Instance Names\SQL. Appending it to a root that ends in a backslash would double
        /// the separator.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\Instance Names\\SQL")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerKeys_InstanceNamesSQL {
            get {
                return ((string)(this["SQLServerKeys_InstanceNamesSQL"]));
            }
            set {
                this["SQLServerKeys_InstanceNamesSQL"] = value;
            }
        }
        
        /// <summary>
        /// A registry value name, not a key path, so it carries no backslash. Under the SQL Server
        /// root key, the value with this name is a multi-string list of installed instance names.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InstalledInstances")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerValues_InstalledInstances {
            get {
                return ((string)(this["SQLServerValues_InstalledInstances"]));
            }
            set {
                this["SQLServerValues_InstalledInstances"] = value;
            }
        }
        
        /// <summary>
        /// Another fragment with a leading backslash and no trailing one. Appended directly to a
        /// key path, it names that key's Setup subkey.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\Setup")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerKeys_InstanceSetup {
            get {
                return ((string)(this["SQLServerKeys_InstanceSetup"]));
            }
            set {
                this["SQLServerKeys_InstanceSetup"] = value;
            }
        }
        
        /// <summary>
        /// A bare value name. Its default is the same text as the setting name's suffix, so the
        /// setting exists only to let the name be changed without touching callers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Edition")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerValues_Edition {
            get {
                return ((string)(this["SQLServerValues_Edition"]));
            }
            set {
                this["SQLServerValues_Edition"] = value;
            }
        }
        
        /// <summary>
        /// A value name distinct from the Edition setting above. Each can be overridden separately,
        /// and changing one leaves the other's text unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("EditionType")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerValues_EditionType {
            get {
                return ((string)(this["SQLServerValues_EditionType"]));
            }
            set {
                this["SQLServerValues_EditionType"] = value;
            }
        }
        
        /// <summary>
        /// A bare value name with no path separator. Like the other SQLServerValues entries, it is
        /// looked up relative to whatever key the caller has opened.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FeatureList")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerValues_FeatureList {
            get {
                return ((string)(this["SQLServerValues_FeatureList"]));
            }
            set {
                this["SQLServerValues_FeatureList"] = value;
            }
        }
        
        /// <summary>
        /// This default matches the SQLServerValues_ProductCode key name word for word. It is still
        /// an ordinary string setting, so a user-scoped override changes only this value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ProductCode")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerValues_ProductCode {
            get {
                return ((string)(this["SQLServerValues_ProductCode"]));
            }
            set {
                this["SQLServerValues_ProductCode"] = value;
            }
        }
        
        /// <summary>
        /// A value name. Its default matches the second half of the setting name, and it holds no
        /// folder text itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SQLBinRoot")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerValues_SQLBinRoot {
            get {
                return ((string)(this["SQLServerValues_SQLBinRoot"]));
            }
            set {
                this["SQLServerValues_SQLBinRoot"] = value;
            }
        }
        
        /// <summary>
        /// A value name paired with SQLBinRoot above. The two are independent settings even though
        /// their defaults differ only in the middle word.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SQLDataRoot")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerValues_SQLDataRoot {
            get {
                return ((string)(this["SQLServerValues_SQLDataRoot"]));
            }
            set {
                this["SQLServerValues_SQLDataRoot"] = value;
            }
        }
        
        /// <summary>
        /// The default is the word Version. InternetExplorerKey_version and MDACStringVersion have
        /// the same default, but each is its own stored setting, so overriding one does not change
        /// the others.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Version")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerValues_Version {
            get {
                return ((string)(this["SQLServerValues_Version"]));
            }
            set {
                this["SQLServerValues_Version"] = value;
            }
        }
        
        /// <summary>
        /// A single word with no backslash on either side. Unlike the leading-backslash registry
        /// fragments, joining it to another path needs a separator added between the parts.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Install")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerDefaultServerInstallSetPath {
            get {
                return ((string)(this["SQLServerDefaultServerInstallSetPath"]));
            }
            set {
                this["SQLServerDefaultServerInstallSetPath"] = value;
            }
        }
        
        /// <summary>
        /// A full path below the registry's SOFTWARE key, with neither a leading nor a trailing
        /// backslash. Fragments such as SQLServerKeys_InstanceNamesSQL, which start with a
        /// backslash, attach to it directly.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Microsoft\\Microsoft SQL Server")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerKeys_RootX64OnX64 {
            get {
                return ((string)(this["SQLServerKeys_RootX64OnX64"]));
            }
            set {
                this["SQLServerKeys_RootX64OnX64"] = value;
            }
        }
        
        /// <summary>
        /// The same path routed through Wow6432Node. On 64-bit Windows, that node holds the
        /// registry view seen by 32-bit programs, so naming it explicitly reaches that view from a
        /// 64-bit process.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Wow6432Node\\Microsoft\\Microsoft SQL Server")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerKeys_RootX86OnX64 {
            get {
                return ((string)(this["SQLServerKeys_RootX86OnX64"]));
            }
            set {
                this["SQLServerKeys_RootX86OnX64"] = value;
            }
        }
        
        /// <summary>
        /// Its default text is identical to SQLServerKeys_RootX64OnX64. The two are stored
        /// separately, so an override of one leaves the other at its own value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Microsoft\\Microsoft SQL Server")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerKeys_RootOnX86 {
            get {
                return ((string)(this["SQLServerKeys_RootOnX86"]));
            }
            set {
                this["SQLServerKeys_RootOnX86"] = value;
            }
        }
        
        /// <summary>
        /// A relative folder path with neither a leading nor a trailing backslash. Joining it to a
        /// base folder, or to the subfolder names below, needs a separator between each part.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft SQL Server\\100\\Setup Bootstrap\\SQLServer2008R2")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerDefaultBootstrapInstallationPath {
            get {
                return ((string)(this["SQLServerDefaultBootstrapInstallationPath"]));
            }
            set {
                this["SQLServerDefaultBootstrapInstallationPath"] = value;
            }
        }
        
        /// <summary>
        /// A bare folder name. Its default matches
        /// SQLServerDefaultBootstrapInstallationPathSubFolder3, but the two are separate settings
        /// that can drift apart once either is changed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("x64")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerDefaultBootstrapInstallationPathSubFolderCheckFolder {
            get {
                return ((string)(this["SQLServerDefaultBootstrapInstallationPathSubFolderCheckFolder"]));
            }
            set {
                this["SQLServerDefaultBootstrapInstallationPathSubFolderCheckFolder"] = value;
            }
        }
        
        /// <summary>
        /// A folder name kept as one opaque string, underscores included. It is not split or parsed
        /// here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1033_ENU_LP")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerDefaultBootstrapInstallationPathSubFolder1 {
            get {
                return ((string)(this["SQLServerDefaultBootstrapInstallationPathSubFolder1"]));
            }
            set {
                this["SQLServerDefaultBootstrapInstallationPathSubFolder1"] = value;
            }
        }
        
        /// <summary>
        /// A single folder name with no separators. It is one of four numbered subfolder settings
        /// that each hold one path segment.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Resources")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerDefaultBootstrapInstallationPathSubFolder2 {
            get {
                return ((string)(this["SQLServerDefaultBootstrapInstallationPathSubFolder2"]));
            }
            set {
                this["SQLServerDefaultBootstrapInstallationPathSubFolder2"] = value;
            }
        }
        
        /// <summary>
        /// A one-segment folder name. Its default matches the CheckFolder setting above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("x64")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerDefaultBootstrapInstallationPathSubFolder3 {
            get {
                return ((string)(this["SQLServerDefaultBootstrapInstallationPathSubFolder3"]));
            }
            set {
                this["SQLServerDefaultBootstrapInstallationPathSubFolder3"] = value;
            }
        }
        
        /// <summary>
        /// The last numbered subfolder segment. Like the others, it holds a bare name and no
        /// backslash.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("x86")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerDefaultBootstrapInstallationPathSubFolder4 {
            get {
                return ((string)(this["SQLServerDefaultBootstrapInstallationPathSubFolder4"]));
            }
            set {
                this["SQLServerDefaultBootstrapInstallationPathSubFolder4"] = value;
            }
        }
        
        /// <summary>
        /// A log file name with its extension and no folder. A full path needs a folder and a
        /// separator put in front of it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Detail.txt")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerLogFiles_DetailTxt {
            get {
                return ((string)(this["SQLServerLogFiles_DetailTxt"]));
            }
            set {
                this["SQLServerLogFiles_DetailTxt"] = value;
            }
        }
        
        /// <summary>
        /// A log file name with an underscore and a .txt extension. It differs from
        /// SQLServerLogFiles_DetailTxt only in its middle part, so a prefix match on "Detail" would
        /// find both.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Detail_GlobalRules.txt")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerLogFiles_Detail_GlobalRulesTxt {
            get {
                return ((string)(this["SQLServerLogFiles_Detail_GlobalRulesTxt"]));
            }
            set {
                this["SQLServerLogFiles_Detail_GlobalRulesTxt"] = value;
            }
        }
        
        /// <summary>
        /// A log file name. The SummaryTxt label settings further down hold the text of the lines
        /// expected in this file.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Summary.txt")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerLogFiles_SummaryTxt {
            get {
                return ((string)(this["SQLServerLogFiles_SummaryTxt"]));
            }
            set {
                this["SQLServerLogFiles_SummaryTxt"] = value;
            }
        }
        
        /// <summary>
        /// An executable file name that includes the .exe extension. It suits comparisons against
        /// file names on disk, rather than against System.Diagnostics.Process.ProcessName, which
        /// has no extension.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("sqlservr.exe")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerKeys_SQLRunTimeName_sqlservr {
            get {
                return ((string)(this["SQLServerKeys_SQLRunTimeName_sqlservr"]));
            }
            set {
                this["SQLServerKeys_SQLRunTimeName_sqlservr"] = value;
            }
        }
        
        /// <summary>
        /// A second executable file name with its .exe extension. It is held separately from
        /// SQLServerKeys_SQLRunTimeName_sqlservr.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("sqlbrowser.exe")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLServerKeys_SQLRunTimeName_sqlbrowser {
            get {
                return ((string)(this["SQLServerKeys_SQLRunTimeName_sqlbrowser"]));
            }
            set {
                this["SQLServerKeys_SQLRunTimeName_sqlbrowser"] = value;
            }
        }
        
        /// <summary>
        /// A path below HKLM's SOFTWARE key for the .NET Framework setup branch, written without a
        /// leading SOFTWARE\ fragment to prepend. It stands alone as a complete subkey path.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v1.1.4322")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DotNetFrameWork11 {
            get {
                return ((string)(this["DotNetFrameWork11"]));
            }
            set {
                this["DotNetFrameWork11"] = value;
            }
        }
        
        /// <summary>
        /// A complete registry subkey path in the same NDP branch as DotNetFrameWork11. Only the
        /// final version segment differs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v2.0.50727")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DotNetFrameWork20 {
            get {
                return ((string)(this["DotNetFrameWork20"]));
            }
            set {
                this["DotNetFrameWork20"] = value;
            }
        }
        
        /// <summary>
        /// A complete NDP subkey path. Its final segment has two version parts, unlike the three-
        /// and four-part segments used by the earlier entries.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.5")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DotNetFrameWork35 {
            get {
                return ((string)(this["DotNetFrameWork35"]));
            }
            set {
                this["DotNetFrameWork35"] = value;
            }
        }
        
        /// <summary>
        /// Declared after DotNetFrameWork35, but it stands on its own. The order of declarations
        /// has no effect on lookups, which go by name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DotNetFrameWork30 {
            get {
                return ((string)(this["DotNetFrameWork30"]));
            }
            set {
                this["DotNetFrameWork30"] = value;
            }
        }
        
        /// <summary>
        /// The version-4 branch has one more segment than the others, splitting Full and Client
        /// into separate subkeys. Unlike the SQL Server roots, it has no Wow6432Node variant.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DotNetFrameWork40Full {
            get {
                return ((string)(this["DotNetFrameWork40Full"]));
            }
            set {
                this["DotNetFrameWork40Full"] = value;
            }
        }
        
        /// <summary>
        /// The Client sibling of DotNetFrameWork40Full. It shares every segment except the last.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Client")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DotNetFrameWork40Client {
            get {
                return ((string)(this["DotNetFrameWork40Client"]));
            }
            set {
                this["DotNetFrameWork40Client"] = value;
            }
        }
        
        /// <summary>
        /// A bare library file name with no folder. WindowsInstallerRoot and
        /// WindowsInstallerSubFolder hold the folder parts that can precede it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("msi.dll")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WindowsInstallerFileMsiDll {
            get {
                return ((string)(this["WindowsInstallerFileMsiDll"]));
            }
            set {
                this["WindowsInstallerFileMsiDll"] = value;
            }
        }
        
        /// <summary>
        /// A bare executable file name, extension included, with no folder.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("msiexec.exe")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WindowsInstallerFileMsiExecExe {
            get {
                return ((string)(this["WindowsInstallerFileMsiExecExe"]));
            }
            set {
                this["WindowsInstallerFileMsiExecExe"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4.5.0000.0000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WindowsInstalerMinimumVersion {
            get {
                return ((string)(this["WindowsInstalerMinimumVersion"]));
            }
            set {
                this["WindowsInstalerMinimumVersion"] = value;
            }
        }
        
        /// <summary>
        /// The label as it appears at the start of a summary log line, before SummaryTxtDelimeter.
        /// A match needs the exact spelling and spacing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ProductName")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SummaryTxtProductName {
            get {
                return ((string)(this["SummaryTxtProductName"]));
            }
            set {
                this["SummaryTxtProductName"] = value;
            }
        }
        
        /// <summary>
        /// A two-word label with an internal space and a lowercase second word. Trimming a line's
        /// label before comparing it against this text keeps surrounding spaces from causing a
        /// mismatch.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Final result")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SummaryTxtFinalResult {
            get {
                return ((string)(this["SummaryTxtFinalResult"]));
            }
            set {
                this["SummaryTxtFinalResult"] = value;
            }
        }
        
        /// <summary>
        /// This label contains a space and parentheses, so it must match literally; it is not a
        /// pattern. The value that follows it is text and needs parsing to become a number.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Exit code (Decimal)")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SummaryTxtExitCode {
            get {
                return ((string)(this["SummaryTxtExitCode"]));
            }
            set {
                this["SummaryTxtExitCode"] = value;
            }
        }
        
        /// <summary>
        /// A summary line label that differs from SummaryTxtExitCode only in its last word. A
        /// prefix check on "Exit" alone would match both.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Exit message")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SummaryTxtExitMessage {
            get {
                return ((string)(this["SummaryTxtExitMessage"]));
            }
            set {
                this["SummaryTxtExitMessage"] = value;
            }
        }
        
        /// <summary>
        /// A label whose value on its log line is a time of day. That value holds colons itself,
        /// which matters when the line is split at SummaryTxtDelimeter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Start time")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SummaryTxtStartTime {
            get {
                return ((string)(this["SummaryTxtStartTime"]));
            }
            set {
                this["SummaryTxtStartTime"] = value;
            }
        }
        
        /// <summary>
        /// Paired with SummaryTxtStartTime. Its value has the same colon-bearing form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("End time")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SummaryTxtEndTime {
            get {
                return ((string)(this["SummaryTxtEndTime"]));
            }
            set {
                this["SummaryTxtEndTime"] = value;
            }
        }
        
        /// <summary>
        /// A two-word summary line label. It is stored as its own setting, like the other labels.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Requested action")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SummaryTxtRequestedAction {
            get {
                return ((string)(this["SummaryTxtRequestedAction"]));
            }
            set {
                this["SummaryTxtRequestedAction"] = value;
            }
        }
        
        /// <summary>
        /// A summary line label whose value is a file path. A path with a drive letter contains a
        /// colon, the same character as the default delimiter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Configuration file")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SummaryTxtConfigurationFile {
            get {
                return ((string)(this["SummaryTxtConfigurationFile"]));
            }
            set {
                this["SummaryTxtConfigurationFile"] = value;
            }
        }
        
        /// <summary>
        /// A single colon. Splitting a line at every colon breaks values that hold colons: "Start
        /// time: 12:30:05" yields four pieces. Splitting only at the first colon gives "Start time"
        /// and " 12:30:05", with a leading space to trim.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(":")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SummaryTxtDelimeter {
            get {
                return ((string)(this["SummaryTxtDelimeter"]));
            }
            set {
                this["SummaryTxtDelimeter"] = value;
            }
        }
        
        /// <summary>
        /// A full subkey path under the registry's SYSTEM key rather than SOFTWARE, written with no
        /// leading or trailing backslash.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SYSTEM\\CurrentControlSet\\Control\\Session Manager")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string RegistryRebootSessionManager {
            get {
                return ((string)(this["RegistryRebootSessionManager"]));
            }
            set {
                this["RegistryRebootSessionManager"] = value;
            }
        }
        
        /// <summary>
        /// A value name under the Session Manager key. Windows keeps file moves and deletions
        /// deferred until the next restart in that value. The doubled final letter is part of both
        /// the property name and its key string, and the two must stay identical.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PendingFileRenameOperations")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string RegistryRebootPendingFileRenameOperationss {
            get {
                return ((string)(this["RegistryRebootPendingFileRenameOperationss"]));
            }
            set {
                this["RegistryRebootPendingFileRenameOperationss"] = value;
            }
        }
        
        /// <summary>
        /// One of two int-typed settings. Its default text is converted to int when first read, and
        /// the number itself is not interpreted in this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int OSImformationx86 {
            get {
                // This unboxing cast throws NullReferenceException if the stored value is null,
                // unlike the string casts elsewhere, which just yield null.
                return ((int)(this["OSImformationx86"]));
            }
            set {
                this["OSImformationx86"] = value;
            }
        }
        
        /// <summary>
        /// The second int setting. It is converted from its default text on first read, the same
        /// way as OSImformationx86.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("64")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int OSImformationx64 {
            get {
                return ((int)(this["OSImformationx64"]));
            }
            set {
                this["OSImformationx64"] = value;
            }
        }
        
        /// <summary>
        /// An identifier string that begins with a dot. The version-4 identifiers below have no
        /// leading dot, so text comparisons must use each value exactly as stored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".NET35")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DotNetFrameWork35Identifier {
            get {
                return ((string)(this["DotNetFrameWork35Identifier"]));
            }
            set {
                this["DotNetFrameWork35Identifier"] = value;
            }
        }
        
        /// <summary>
        /// This identifier has no leading dot, unlike DotNetFrameWork35Identifier. Code that
        /// prefixes or strips a dot across all identifiers would treat the two kinds differently.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NET40Full")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DotNetFrameWork40FullIdentifier {
            get {
                return ((string)(this["DotNetFrameWork40FullIdentifier"]));
            }
            set {
                this["DotNetFrameWork40FullIdentifier"] = value;
            }
        }
        
        /// <summary>
        /// Starts with a dot, like the other identifiers below version 4.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".NET20")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DotNetFrameWork20Identifier {
            get {
                return ((string)(this["DotNetFrameWork20Identifier"]));
            }
            set {
                this["DotNetFrameWork20Identifier"] = value;
            }
        }
        
        /// <summary>
        /// An identifier with a leading dot, paired by name with the DotNetFrameWork11 registry
        /// path.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".NET11")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DotNetFrameWork11Identifier {
            get {
                return ((string)(this["DotNetFrameWork11Identifier"]));
            }
            set {
                this["DotNetFrameWork11Identifier"] = value;
            }
        }
        
        /// <summary>
        /// No leading dot, matching DotNetFrameWork40FullIdentifier and differing from the older
        /// ones.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NET40Client")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DotNetFrameWork40ClientIdentifier {
            get {
                return ((string)(this["DotNetFrameWork40ClientIdentifier"]));
            }
            set {
                this["DotNetFrameWork40ClientIdentifier"] = value;
            }
        }
        
        /// <summary>
        /// The last identifier declared. It has a leading dot, and its number matches the final
        /// segment of DotNetFrameWork30.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".NET30")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DotNetFrameWork30Identifier {
            get {
                return ((string)(this["DotNetFrameWork30Identifier"]));
            }
            set {
                this["DotNetFrameWork30Identifier"] = value;
            }
        }
        
        /// <summary>
        /// An update package file name ending in .msu. The names of this group differ by operating
        /// system family and processor architecture, as their setting names say.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Windows6.0-KB942288-v2-x86.msu")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WindowsInstallerVista2008x86 {
            get {
                return ((string)(this["WindowsInstallerVista2008x86"]));
            }
            set {
                this["WindowsInstallerVista2008x86"] = value;
            }
        }
        
        /// <summary>
        /// The x64 counterpart of WindowsInstallerVista2008x86. Only the architecture part of the
        /// file name differs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Windows6.0-KB942288-v2-x64.msu")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WindowsInstallerVista2008x64 {
            get {
                return ((string)(this["WindowsInstallerVista2008x64"]));
            }
            set {
                this["WindowsInstallerVista2008x64"] = value;
            }
        }
        
        /// <summary>
        /// This one ends in .exe, not .msu, so it is a different kind of package from the two
        /// above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WindowsXP-KB942288-v3-x86.exe")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WindowsInstallerXPx86 {
            get {
                return ((string)(this["WindowsInstallerXPx86"]));
            }
            set {
                this["WindowsInstallerXPx86"] = value;
            }
        }
        
        /// <summary>
        /// An .exe package name. Its x64 sibling below carries a setting name that covers two
        /// operating system families.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WindowsServer2003-KB942288-v4-x86.exe")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WindowsInstaller2003x86 {
            get {
                return ((string)(this["WindowsInstaller2003x86"]));
            }
            set {
                this["WindowsInstaller2003x86"] = value;
            }
        }
        
        /// <summary>
        /// The setting name lists two operating system families, while the default file name names
        /// only one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WindowsServer2003-KB942288-v4-x64.exe")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WindowsInstaller2003andXPx64 {
            get {
                return ((string)(this["WindowsInstaller2003andXPx64"]));
            }
            set {
                this["WindowsInstaller2003andXPx64"] = value;
            }
        }
        
        /// <summary>
        /// A bare environment variable name without percent signs.
        /// Environment.GetEnvironmentVariable takes this form, while
        /// Environment.ExpandEnvironmentVariables would only expand it if written with percent
        /// signs around it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SystemRoot")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WindowsInstallerRoot {
            get {
                return ((string)(this["WindowsInstallerRoot"]));
            }
            set {
                this["WindowsInstallerRoot"] = value;
            }
        }
        
        /// <summary>
        /// A single folder name. It comes between the folder found through WindowsInstallerRoot and
        /// a file name such as WindowsInstallerFileMsiDll.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("System32")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WindowsInstallerSubFolder {
            get {
                return ((string)(this["WindowsInstallerSubFolder"]));
            }
            set {
                this["WindowsInstallerSubFolder"] = value;
            }
        }
        
        /// <summary>
        /// A full path below SOFTWARE that ends with a backslash. A product key name can be
        /// appended directly: "SOFTWARE\Classes\Installer\Products\" + "ABC" gives
        /// SOFTWARE\Classes\Installer\Products\ABC.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Classes\\Installer\\Products\\")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string RegistryHKLMClassesInstallerProdutcs {
            get {
                return ((string)(this["RegistryHKLMClassesInstallerProdutcs"]));
            }
            set {
                this["RegistryHKLMClassesInstallerProdutcs"] = value;
            }
        }
        
        /// <summary>
        /// Starts at Microsoft, with no SOFTWARE prefix, and ends with a backslash.
        /// RegistrySoftware + this gives SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\, and
        /// RegistrySoftwareWow6432Node + this gives the Wow6432Node form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft\\Windows\\CurrentVersion\\Uninstall\\")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string RegistryWindowsCurrentVersionUninstall {
            get {
                return ((string)(this["RegistryWindowsCurrentVersionUninstall"]));
            }
            set {
                this["RegistryWindowsCurrentVersionUninstall"] = value;
            }
        }
        
        /// <summary>
        /// GUID text in upper case without braces. Guid.Parse accepts this form, but an ordinal
        /// string comparison against a braced or lowercase form of the same GUID would not match.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("D891A0DB-0D2A-441B-900E-8C51BD27AF88")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string UpgradeInternBuildUpgradeCodeException {
            get {
                return ((string)(this["UpgradeInternBuildUpgradeCodeException"]));
            }
            set {
                this["UpgradeInternBuildUpgradeCodeException"] = value;
            }
        }
        
        /// <summary>
        /// A process file name with its .exe extension and a capital first letter.
        /// ProcessListOutlook below holds the same name without the extension.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Outlook.exe")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ProcessListOutlook_exe {
            get {
                return ((string)(this["ProcessListOutlook_exe"]));
            }
            set {
                this["ProcessListOutlook_exe"] = value;
            }
        }
        
        /// <summary>
        /// An executable file name with the extension. It is paired with ProcessListGalralia, which
        /// omits it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Galralia.exe")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ProcessListGalralia_exe {
            get {
                return ((string)(this["ProcessListGalralia_exe"]));
            }
            set {
                this["ProcessListGalralia_exe"] = value;
            }
        }
        
        /// <summary>
        /// The extension-less form of ProcessListOutlook_exe.
        /// System.Diagnostics.Process.GetProcessesByName expects names in this form, without
        /// ".exe".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Outlook")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ProcessListOutlook {
            get {
                return ((string)(this["ProcessListOutlook"]));
            }
            set {
                this["ProcessListOutlook"] = value;
            }
        }
        
        /// <summary>
        /// The extension-less counterpart of ProcessListGalralia_exe. Only this form can equal
        /// Process.ProcessName.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Galralia")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ProcessListGalralia {
            get {
                return ((string)(this["ProcessListGalralia"]));
            }
            set {
                this["ProcessListGalralia"] = value;
            }
        }
        
        /// <summary>
        /// A relative path starting at Microsoft, with no trailing backslash. RegistrySoftware +
        /// this gives SOFTWARE\Microsoft\Windows\CurrentVersion\RunOnceEx.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft\\Windows\\CurrentVersion\\RunOnceEx")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string RegistryRebootRunOnceEx {
            get {
                return ((string)(this["RegistryRebootRunOnceEx"]));
            }
            set {
                this["RegistryRebootRunOnceEx"] = value;
            }
        }
        
        /// <summary>
        /// The same shape as RegistryRebootRunOnceEx. It needs the SOFTWARE prefix put in front to
        /// form a full subkey path.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft\\Windows\\CurrentVersion\\RunServicesOnce")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string RegistryRebootRunServicesOnce {
            get {
                return ((string)(this["RegistryRebootRunServicesOnce"]));
            }
            set {
                this["RegistryRebootRunServicesOnce"] = value;
            }
        }
        
        /// <summary>
        /// Unlike the other RunOnce settings, this one already starts with Software. Registry key
        /// names are matched without regard to case, so that prefix reads the same as SOFTWARE.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string RegistryRebootHKCURunOnce {
            get {
                return ((string)(this["RegistryRebootHKCURunOnce"]));
            }
            set {
                this["RegistryRebootHKCURunOnce"] = value;
            }
        }
        
        /// <summary>
        /// Shares its tail with RegistryRebootHKCURunOnce but lacks the Software prefix, so it is
        /// joined after RegistrySoftware rather than used as is.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft\\Windows\\CurrentVersion\\RunOnce")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string RegistryRebootRunOnce {
            get {
                return ((string)(this["RegistryRebootRunOnce"]));
            }
            set {
                this["RegistryRebootRunOnce"] = value;
            }
        }
        
        /// <summary>
        /// A string, not a bool. A string equality test is case-sensitive and would fail against
        /// "False", while bool.Parse accepts "FALSE" and returns false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FALSE")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SQLInstallation_PCIsDomainController {
            get {
                return ((string)(this["SQLInstallation_PCIsDomainController"]));
            }
            set {
                this["SQLInstallation_PCIsDomainController"] = value;
            }
        }
        
        /// <summary>
        /// A Windows Installer SQL query. Backticks quote the table and column names, and single
        /// quotes quote the literal. The \' escapes are ordinary single quotes in C#. The query
        /// returns one record with two fields when the property exists, and none otherwise.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SELECT `Property`,`Value` FROM `Property` WHERE `Property`=\'ProductVersion\'")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string MSITableInfoProductVersion {
            get {
                return ((string)(this["MSITableInfoProductVersion"]));
            }
            set {
                this["MSITableInfoProductVersion"] = value;
            }
        }
        
        /// <summary>
        /// The same query shape as MSITableInfoProductVersion, differing only in the property name
        /// inside the quotes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SELECT `Property`,`Value` FROM `Property` WHERE `Property`=\'ProductCode\'")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string MSITableInfoProductCode {
            get {
                return ((string)(this["MSITableInfoProductCode"]));
            }
            set {
                this["MSITableInfoProductCode"] = value;
            }
        }
        
        /// <summary>
        /// A query for a single Property row. The Value field of the returned record holds the text
        /// sought.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SELECT `Property`,`Value` FROM `Property` WHERE `Property`=\'ProductName\'")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string MSITableInfoProductName {
            get {
                return ((string)(this["MSITableInfoProductName"]));
            }
            set {
                this["MSITableInfoProductName"] = value;
            }
        }
        
        /// <summary>
        /// The last of four queries. They differ only in the quoted property name, so the same
        /// fetch logic suits each.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SELECT `Property`,`Value` FROM `Property` WHERE `Property`=\'UpgradeCode\'")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string MSITableInfoUpgradeCode {
            get {
                return ((string)(this["MSITableInfoUpgradeCode"]));
            }
            set {
                this["MSITableInfoUpgradeCode"] = value;
            }
        }
        
        /// <summary>
        /// Host text with no scheme. Anything that opens it as a URI must add one first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("www.Galralia.com")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Error_WWW {
            get {
                return ((string)(this["Error_WWW"]));
            }
            set {
                this["Error_WWW"] = value;
            }
        }
        
        /// <summary>
        /// A Windows Installer identifier. Such identifiers are case-sensitive, so this must match
        /// the package's Directory table entry exactly.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("INSTALLDIR")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string MSITableInfoDirectoryDirectoryParent {
            get {
                return ((string)(this["MSITableInfoDirectoryDirectoryParent"]));
            }
            set {
                this["MSITableInfoDirectoryDirectoryParent"] = value;
            }
        }
        
        /// <summary>
        /// A standard Windows Installer folder property name. Like the value above, it is
        /// case-sensitive and compared as written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ProgramFilesFolder")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string MSITableInfoDirectorySearchTo {
            get {
                return ((string)(this["MSITableInfoDirectorySearchTo"]));
            }
            set {
                this["MSITableInfoDirectorySearchTo"] = value;
            }
        }
        
        /// <summary>
        /// Ends with a backslash so that relative paths starting at Microsoft, such as
        /// RegistryWindowsCurrentVersionUninstall, can be appended directly.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string RegistrySoftware {
            get {
                return ((string)(this["RegistrySoftware"]));
            }
            set {
                this["RegistrySoftware"] = value;
            }
        }
        
        /// <summary>
        /// The 32-bit-view counterpart of RegistrySoftware, also ending with a backslash, so the
        /// same relative paths append directly.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Wow6432Node\\")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string RegistrySoftwareWow6432Node {
            get {
                return ((string)(this["RegistrySoftwareWow6432Node"]));
            }
            set {
                this["RegistrySoftwareWow6432Node"] = value;
            }
        }
        
        /// <summary>
        /// A full subkey path with no trailing backslash. InternetExplorerKey_version names a value
        /// read under it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Microsoft\\Internet Explorer")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string InternetExplorerKey {
            get {
                return ((string)(this["InternetExplorerKey"]));
            }
            set {
                this["InternetExplorerKey"] = value;
            }
        }
        
        /// <summary>
        /// A value name whose default matches SQLServerValues_Version and MDACStringVersion. Each
        /// is stored and overridden separately.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Version")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string InternetExplorerKey_version {
            get {
                return ((string)(this["InternetExplorerKey_version"]));
            }
            set {
                this["InternetExplorerKey_version"] = value;
            }
        }
        
        /// <summary>
        /// A full App Paths subkey path whose last segment is an executable name in upper case.
        /// Registry key lookups ignore case, so this reads the same as a lowercase form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\IEXPLORE.EXE")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string InternetExplorerAppPath {
            get {
                return ((string)(this["InternetExplorerAppPath"]));
            }
            set {
                this["InternetExplorerAppPath"] = value;
            }
        }
        
        /// <summary>
        /// A value name under the App Paths key above. It is distinct from that key's unnamed
        /// default value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Path")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string InternetExplorerAppPath_path {
            get {
                return ((string)(this["InternetExplorerAppPath_path"]));
            }
            set {
                this["InternetExplorerAppPath_path"] = value;
            }
        }
        
        /// <summary>
        /// A full subkey path with no trailing backslash. Its counterpart MDACRegPathx86 goes
        /// through Wow6432Node.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Microsoft\\DataAccess")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string MDACRegPath {
            get {
                return ((string)(this["MDACRegPath"]));
            }
            set {
                this["MDACRegPath"] = value;
            }
        }
        
        /// <summary>
        /// The setting name says x86, while its default is the Wow6432Node form of MDACRegPath.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Wow6432Node\\Microsoft\\DataAccess")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string MDACRegPathx86 {
            get {
                return ((string)(this["MDACRegPathx86"]));
            }
            set {
                this["MDACRegPathx86"] = value;
            }
        }
        
        /// <summary>
        /// A value name. Its default is shared with two other Version settings, but it is stored on
        /// its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Version")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string MDACStringVersion {
            get {
                return ((string)(this["MDACStringVersion"]));
            }
            set {
                this["MDACStringVersion"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.81.1117.6")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string MDACStringVersionMinimum {
            get {
                return ((string)(this["MDACStringVersionMinimum"]));
            }
            set {
                this["MDACStringVersionMinimum"] = value;
            }
        }
        
        /// <summary>
        /// The client installation folder below the application's locations folder. It is joined
        /// to that folder by plain concatenation, so it starts with a backslash.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\ClientInstallation")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string AppFilesToBeCopied {
            get {
                // Example: a folder of C:\Data joined by concatenation gives
                // C:\Data\ClientInstallation. A folder that already ends in a backslash would give
                // a doubled separator.
                return ((string)(this["AppFilesToBeCopied"]));
            }
            set {
                this["AppFilesToBeCopied"] = value;
            }
        }
    }
}
