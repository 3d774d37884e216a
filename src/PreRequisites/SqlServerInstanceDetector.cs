/*
 * Reads SQL Server installation details from the registry, parses setup summary logs, and checks
 * registry keys and folders that signal a pending reboot or an earlier bootstrap install.
 * GetSqlInstances and GetSpecificSqlInstance walk the roots from GetRegistryRootsToSearch: they
 * read the instance list, map each instance to its folder key, and read the details from below
 * that key. GetInstanceBit tags each instance by the root it came from.
 * GetInstalledSqlServerSummaryInfo feeds each line of a summary file through
 * CheckSingleStringFromSummaryTxt to SetLoggingInfo, which fills fields on the caller's object; if
 * the file is missing, ReadSummaryDetailsFromDirectory only locates a log folder. Key paths and
 * value names come from fresh ConfigFileSettings lookups, and the shared state read or written
 * here is InstallerBootstrapper.InstallInfo (OsBit, logging and the bootstrap folder properties).
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Security.Principal;
using System.Linq;

using IxriLin;
using IxriLin.Enumerators;
using IxriLin.SupportObjects;

using IxriLin.OSInformation;

using System.DirectoryServices.ActiveDirectory;

namespace IxriLin.PreRequisites
{
    /// <summary>
    /// The class keeps no fields. Each method builds its own ConfigFileSettings and RegistryHelper,
    /// so calls do not depend on each other's order.
    /// </summary>
    [DiagnosticInfo("SQLServer")]
    internal class SqlServerInstanceDetector
    {
        /// <summary>
        /// Nothing to set up, because every method gets its helpers and settings itself.
        /// </summary>
        public SqlServerInstanceDetector()
        {

        }

        #region [b] SQL Server Version Details 

        #region SQLServer

        /// <summary>
        /// GetInstalledSQLServerInstancesInformation (Build up List of SQLInstanceInformation)
        /// </summary>
        [DiagnosticInfo("GetSQLInformationFromAllInstances")]
        public List<SQLInstanceInformation> GetSqlInstances()
        {
            ConfigFileSettings cfgSettings = new ConfigFileSettings();
            RegistryHelper oSInformation = new RegistryHelper();

            List<SQLInstanceInformation> colSQLInstanceInformation = new List<SQLInstanceInformation>();

            // Configuration value names: SQLServerValues_InstalledInstances names the multi-string
            // value that lists the instances, SQLServerKeys_InstanceNamesSQL the key that maps each
            // instance to its folder, and SQLServerKeys_InstanceSetup the folder's key that holds
            // the details.
            string SQLINSTANCE = cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_InstalledInstances");
            string cRegInstRootNameSpace = cfgSettings.GetSingleUserSettingsNodeAppConfig("cRegInstRootNameSpace");

            string rInstName = cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerKeys_InstanceNamesSQL");

            string MSSQLROOT = cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerKeys_InstanceSetup");

            // On a 32-bit OS this yields one root; on any other OsBit it yields two, the 64-bit
            // root first and the 32-bit root second.
            ArrayList colRegistryTreesToBeSearched = GetRegistryRootsToSearch();
            foreach (string regtree in colRegistryTreesToBeSearched)
            {
                // First list the SQL Instances
                string[] instancenames = null;
                // A root with no instance list gives null and is skipped without logging.
                instancenames = oSInformation.GetRegistryMultiStringValue(EnuHkeyHive.HkeyLocalMachine, regtree, SQLINSTANCE);

                if (instancenames != null)
                {
                    foreach (string instancename in instancenames)
                    {
                        // A new object is built for every listed name, but it reaches the result
                        // only once its folder mapping is found.
                        SQLInstanceInformation abc = new SQLInstanceInformation();
                        abc.InstanceName = instancename;

                        // An empty entry in the multi-string list is logged and skipped rather
                        // than added.
                        if (abc.InstanceName != "")
                        {
                            // regtree and rInstName are joined with no separator, so the
                            // configured rInstName has to carry its own leading backslash: root R
                            // plus "\K" reads value instancename from "R\K".
                            string MSSQLInstanceName = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + rInstName, instancename);
                            // A listed instance with no folder mapping is dropped without a log
                            // entry.
                            if (MSSQLInstanceName != null)
                            {
                                abc.MSSQLInstanceName = MSSQLInstanceName;

                                // The detail path is the root, a backslash, the mapped folder
                                // name, then MSSQLROOT. With root R, folder F and MSSQLROOT "\S",
                                // the key is "R\F\S". Each field is a separate registry read from
                                // that same key.
                                abc.Edition = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_Edition"));
                                
                                abc.EditionType = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_EditionType"));
                                abc.FeatureList = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_FeatureList"));
                                abc.ProductCode = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_ProductCode"));
                                // The bitness comes from the root being searched, not from
                                // anything stored for the instance.
                                abc.ServerBit = GetInstanceBit(regtree);

                                abc.SQLBinRoot = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_SQLBinRoot"));
                                abc.SQLDataRoot = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_SQLDataRoot"));
                                // The version is read through GetRegistryVersionValue rather than
                                // as a plain string.
                                abc.SQLServerInstanceVersion = oSInformation.GetRegistryVersionValue(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_Version"));

                                // Nothing removes duplicates. A name listed under both roots on a
                                // 64-bit OS is added twice, once with ServerBit 64 and once with
                                // ServerBit 32.
                                colSQLInstanceInformation.Add(abc);
                            }
                        }
                        else
                        {
                            InstallerBootstrapper.InstallInfo.Log("GetSQLInformationFromAllInstances : Unable to enumerate and get the SQL Server Instance data....");
                        }
                    }
                }
            }
            // Returns an empty list when no root lists an instance or none of them has a folder
            // mapping.
            return colSQLInstanceInformation;
        }


        /// <summary>
        /// Gets the SQL Server information of one named instance
        /// </summary>
        [DiagnosticInfo("GetSQLInformationFromSpesificInstance")]
        public SQLInstanceInformation GetSpecificSqlInstance(string InstanceName)
        {
            ConfigFileSettings cfgSettings = new ConfigFileSettings();
            RegistryHelper oSInformation = new RegistryHelper();

            List<SQLInstanceInformation> colSQLInstanceInformation = new List<SQLInstanceInformation>();
            // A single object is reused across all roots. If no name matches, it comes back as
            // constructed, with Empty not set by this method.
            SQLInstanceInformation abc = new SQLInstanceInformation();

            string SQLINSTANCE = cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_InstalledInstances");
            string cRegInstRootNameSpace = cfgSettings.GetSingleUserSettingsNodeAppConfig("cRegInstRootNameSpace");
            string rInstName = cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerKeys_InstanceNamesSQL");
            string MSSQLROOT = cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerKeys_InstanceSetup");

            string cRegValueServr = cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerKeys_SQLRunTimeName_sqlservr");
            string cRegValueSqlBrow = cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerKeys_SQLRunTimeName_sqlbrowser");

            // The order of roots matters here, since a later match overwrites an earlier one.
            ArrayList colRegistryTreesToBeSearched = GetRegistryRootsToSearch();
            foreach (string regtree in colRegistryTreesToBeSearched)
            {
                // First list the SQL Instances
                string[] instancenames = null;
                instancenames = oSInformation.GetRegistryMultiStringValue(EnuHkeyHive.HkeyLocalMachine, regtree, SQLINSTANCE);
                if (instancenames != null)
                {
                    foreach (string instancename in instancenames)
                    {
                        // The comparison is exact and case-sensitive. When the name appears under
                        // both roots, the 32-bit root is searched second, so its values are the
                        // ones returned.
                        if (instancename == InstanceName)
                        {
                            abc.Empty = false;
                            abc.InstanceName = instancename;

                            // Unlike GetSqlInstances, there is no null check. A missing mapping
                            // leaves MSSQLInstanceName null, which concatenates as empty, so the
                            // detail reads go to "R\" followed by MSSQLROOT.
                            abc.MSSQLInstanceName = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + rInstName, instancename);
                            abc.Edition = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_Edition"));

                            abc.EditionType = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_EditionType"));
                            abc.FeatureList = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_FeatureList"));
                            abc.ProductCode = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_ProductCode"));
                            // ServerBit follows the root that matched last, for the same reason
                            // the other fields do.
                            abc.ServerBit = GetInstanceBit(regtree);

                            abc.SQLBinRoot = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_SQLBinRoot"));
                            abc.SQLDataRoot = oSInformation.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_SQLDataRoot"));
                            abc.SQLServerInstanceVersion = oSInformation.GetRegistryVersionValue(EnuHkeyHive.HkeyLocalMachine, regtree + @"\" + abc.MSSQLInstanceName + MSSQLROOT, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerValues_Version"));

                            // These two fields hold configured names, not values read from the
                            // registry.
                            abc.Sqlbrowser = cRegValueSqlBrow;
                            abc.SqlServr = cRegValueServr;
                        }
                    }
                }
            }
            // The same object is returned whether or not a match was found; callers can tell the
            // cases apart by Empty only if its initial value says "empty".
            return abc;
        }

        /// <summary>
        /// GetInstanceBit 
        /// </summary>
        [DiagnosticInfo("GetInstanceBit")]
        public int GetInstanceBit(string treepath)
        {
            // 32 is the default, kept for every tree on a 32-bit OS.
            int iRetval = 32;

            // Only an OsBit of exactly 64 enables the path test. Contains is ordinal and
            // case-sensitive, so the configured 32-bit root must spell Wow6432Node exactly for its
            // instances to be tagged 32.
            if (InstallerBootstrapper.InstallInfo.OsBit == 64)
            {
                // On a 64-bit OS, a registry tree below Wow6432Node is counted as 32-bit and any
                // other tree as 64-bit. On a 32-bit OS the result is always 32.
                if (treepath.Contains("Wow6432Node"))
                {
                    iRetval = 32;
                }
                else
                {
                    iRetval = 64;
                }
            }

            // For example, on a 64-bit OS, a root containing "\Wow6432Node\" gives 32 and any
            // other root gives 64.
            return iRetval;
        }

        /// <summary>
        /// GetRegRootsToSearch
        /// </summary>
        [DiagnosticInfo("GetRegRootsToSearch")]
        public ArrayList GetRegistryRootsToSearch()
        {
            // The returned list holds strings and is consumed by foreach loops that cast each
            // entry to string.
            ArrayList colRetVal = new ArrayList();
            ConfigFileSettings cfgSettings = new ConfigFileSettings();

            // Only an OsBit of exactly 32 selects the single x86 root. Any other value, not just
            // 64, selects both roots.
            if (InstallerBootstrapper.InstallInfo.OsBit == 32)
            {
                colRetVal.Add(cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerKeys_RootOnX86"));
            }
            else
            {
                // The 64-bit root is added before the 32-bit root, which makes
                // GetSpecificSqlInstance prefer the 32-bit data when a name is in both.
                colRetVal.Add(cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerKeys_RootX64OnX64"));
                colRetVal.Add(cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerKeys_RootX86OnX64"));
            }
            return colRetVal;
        }

        /// <summary>
        /// Gets information about existing SQL Server Instances [Summary.txt] :: by call on [ReadSummaryDetailsFromDirectory] if [Summary.txt] not there !!!
        /// </summary>
        [DiagnosticInfo("GetInstalledSQLServerSummaryInfo")]
        public SQLInstanceInformation GetInstalledSqlServerSummaryInfo(SQLInstanceInformation SQLInstanceInformationInClass, string fname)
        {
            // A null object is returned unchanged, and no file is touched.
            if (SQLInstanceInformationInClass != null)
            {
                if (File.Exists(fname))
                {
                    // SummaryFile is set before reading, so it keeps the path even if reading
                    // fails partway.
                    SQLInstanceInformationInClass.SummaryFile = fname;
                    StreamReader sr = null;
                    try
                    {
                        // Any exception while reading, including a bad exit code thrown from
                        // SetLoggingInfo, is logged and stops the loop. Fields set by earlier
                        // lines stay set.
                        sr = new StreamReader(fname);
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Each line is handled on its own. A later line with the same key
                            // overwrites the value from an earlier one.
                            CheckSingleStringFromSummaryTxt(line, SQLInstanceInformationInClass);
                        }
                    }
                    catch (Exception ex)
                    {
                        InstallerBootstrapper.InstallInfo.Log(ex);
                    }
                    finally
                    {
                        if (sr != null)
                        {
                            // The reader is closed in finally so the file handle is released even
                            // after an exception.
                            sr.Close();
                        }
                    }
                }
                else 
                {
                    // The fallback does not parse anything. It only fills LogFolder and
                    // SummaryFile, using fname's directory as the parent of the log folders.
                    SQLInstanceInformationInClass = ReadSummaryDetailsFromDirectory(SQLInstanceInformationInClass, fname);
                }
            }
            return SQLInstanceInformationInClass; // Return SQLInstanceInformationInClass updated with new summary informatioon !!!!!!
        }


        /// <summary>
        /// CheckSingleStringFrom summaryTxt File
        /// </summary>
        [DiagnosticInfo("CheckSingleStringFromSummaryTxt")]
        private bool CheckSingleStringFromSummaryTxt(string linePassed, SQLInstanceInformation SQLInstanceInformationInClass)
        {
            bool retval = false;
            // The search items are read from configuration again for every line of the file.
            ArrayList colSearchItemsInSummaryTxt = GetSummaryTxtSearchItems();
            foreach (string SearchItem in colSearchItemsInSummaryTxt)
            {
                // The first configured item found anywhere in the line wins, and the loop stops
                // even if that line has no colon. The order from GetSummaryTxtSearchItems
                // therefore decides which item a line belongs to.
                if (linePassed.Contains(SearchItem))
                {
                    // A line with no colon matches but sets nothing, and the method returns false.
                    int numberofcolons = CountCharactersInstring(linePassed, ':');

                    if (numberofcolons > 0)
                    {
                        // Splitting into at most two parts keeps colons inside the value. For
                        // example, "Key: a:b" gives key "Key" and value "a:b" after trimming.
                        string[] keyvalpair = linePassed.Split(":".ToCharArray(), 2);

                        // The key is the whole text before the first colon. A line where the
                        // search item is only part of a longer key still reaches SetLoggingInfo,
                        // but it sets nothing there, because that method compares the key exactly.
                        SetLoggingInfo(SQLInstanceInformationInClass, keyvalpair[0].Trim(), keyvalpair[1].Trim());
                        // True means a key/value pair was passed on, not that any field was set.
                        retval = true;
                    }
                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// GetSummaryTxtSearchItems
        /// </summary>
        [DiagnosticInfo("GetSummaryTxtSearchItems")]
        private ArrayList GetSummaryTxtSearchItems()
        {
            // Eight items are returned, in the order that CheckSingleStringFromSummaryTxt tries
            // them.
            ConfigFileSettings cfgSettings = new ConfigFileSettings();
            ArrayList result = new ArrayList();

            result.Add(cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtFinalResult"));
            result.Add(cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtExitCode"));
            result.Add(cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtExitMessage"));
            result.Add(cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtStartTime"));
            result.Add(cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtEndTime"));
            result.Add(cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtRequestedAction"));
            result.Add(cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtProductName"));
            result.Add(cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtConfigurationFile"));

            return result;
        }

        /// <summary>
        /// Counts the occurrences of a character in a string
        /// </summary>
        [DiagnosticInfo("CountCharactersInstring")]
        private int CountCharactersInstring(string fnameInPut, char fchar)
        {
            // Whitespace characters are skipped before the comparison, so a whitespace fchar
            // always counts 0. For ':' this is a plain count of colons.
            int retval = 0;
            foreach (char c in fnameInPut)
            {
                if (!Char.IsWhiteSpace(c))
                {
                    if (c == fchar)
                    {
                        retval++;
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// SetLoggingInfo
        /// </summary>
        [DiagnosticInfo("SetLoggingInfo")]
        private bool SetLoggingInfo(SQLInstanceInformation SQLInstanceInformationInClass, string PassedKey, string PassedValue)
        {
            // Every branch reads its setting again from configuration, so the keys must match what
            // GetSummaryTxtSearchItems returns.
            ConfigFileSettings cfgSettings = new ConfigFileSettings();

            // The key is compared exactly with the configured search items. A key that matches
            // none of them is ignored and sets nothing.
            if (PassedKey == cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtFinalResult"))
            {
                SQLInstanceInformationInClass.FinalResult = PassedValue;
            }
            else if (PassedKey == cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtExitCode"))
            {
                // Convert.ToInt32 throws on text that is not a valid Int32, such as "0x1" or a
                // value that is too large. The exception reaches the catch in
                // GetInstalledSqlServerSummaryInfo, and the remaining lines are not read.
                SQLInstanceInformationInClass.ExitCode = Convert.ToInt32(PassedValue);
            }
            else if (PassedKey == cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtExitMessage"))
            {
                SQLInstanceInformationInClass.ExitMessage = PassedValue;
            }
            else if (PassedKey == cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtStartTime"))
            {
                SQLInstanceInformationInClass.StartTime = PassedValue;
            }
            else if (PassedKey == cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtEndTime"))
            {
                SQLInstanceInformationInClass.EndTime = PassedValue;
            }
            else if (PassedKey == cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtRequestedAction"))
            {
                SQLInstanceInformationInClass.RequestedCAction = PassedValue;
            }
            else if (PassedKey == cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtProductName"))
            {
                SQLInstanceInformationInClass.ProductName = PassedValue;
            }
            else if (PassedKey == cfgSettings.GetSingleUserSettingsNodeAppConfig("SummaryTxtConfigurationFile"))
            {
                // The log folder is taken as the configuration file's directory. For example,
                // "C:\a\b\c.ini" gives LogFolder "C:\a\b".
                SQLInstanceInformationInClass.LogFolder = Path.GetDirectoryName(PassedValue);
                SQLInstanceInformationInClass.ConfigFile = PassedValue;
            }
            // The result is false whether or not a field was set.
            return false;
        }


        /// <summary>
        /// GetInstalledSQLServerSummaryInfoDetailsTxt
        /// </summary>
        [DiagnosticInfo("GetInstalledSQLServerSummaryInfoDetailsTxt")]
        public SQLInstanceInformation ReadSummaryDetailsFromDirectory(SQLInstanceInformation SQLInstanceInformationInClass, string fname)
        {
            ConfigFileSettings cfgSettings = new ConfigFileSettings();

            try
            {
                // fname's directory is treated as the folder that holds one subfolder per setup
                // run.
                DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(fname));
                // GetDirectories does not promise any sort order, so Last() picks whichever folder
                // the file system listed last. With no subfolders, Last() throws, the catch logs
                // it, and the object comes back unchanged.
                DirectoryInfo[] dLogFolders = di.GetDirectories();
                // Path.Combine returns its second argument when that argument is rooted. Since
                // FullName is absolute, LogFolder is just that subfolder's full path.
                string LogFolder = Path.Combine(Path.GetDirectoryName(fname), dLogFolders.Last().FullName);

                // The configured summary file name is looked for directly inside the chosen log
                // folder.
                string SummaryFileName = Path.Combine(LogFolder, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerLogFiles_SummaryTxt"));

                if (!File.Exists(SummaryFileName))
                {
                    // The detail file name is used as the fallback without checking whether that
                    // file exists.
                    SummaryFileName = Path.Combine(LogFolder, cfgSettings.GetSingleUserSettingsNodeAppConfig("SQLServerLogFiles_DetailTxt"));
                }
                // Both fields are set only when every step above succeeded. An exception leaves
                // the object as it was passed in.
                SQLInstanceInformationInClass.LogFolder = LogFolder;
                SQLInstanceInformationInClass.SummaryFile = SummaryFileName;
            }
            catch (Exception ex)
            {
                InstallerBootstrapper.InstallInfo.Log(@"Unable to get details from LogFiles: Return as we found No LoG folders", ex);
            }
            return SQLInstanceInformationInClass; // Return SQLInstanceInformationInClass updated with new summary informatioon !!!!!!
        }

        /// <summary>
        /// Do we need to reboot prior SQL Server Installation Source: http://technet.microsoft.com/en-us/library/ms143506.aspx
        /// </summary>
        [DiagnosticInfo("DoWeNeedToRebootPriorSQLServerInstallation")]
        public bool NeedsRebootFromKeyList(EnuHkeyHive anEnu, List<String> ColData)
        {
            // retval is false before every overwrite, since the loop breaks as soon as it turns
            // true. An empty list returns false.
            bool retval = false;

            RegistryHelper oSInformation = new RegistryHelper();

            foreach (string dataItemToCheck in ColData)
            {
                // A key that does not exist leaves retval false and is still logged.
                if (oSInformation.DoesKeyExist(anEnu, dataItemToCheck))
                {
                    // The first existing key that has values ends the search. The keys after it
                    // are neither checked nor logged.
                    retval = oSInformation.DoesKeyHaveValues(anEnu, dataItemToCheck);
                    if (retval == true)
                    {
                        // Breaking here skips the per-key log line, so the key that decided the
                        // result appears only in the final log entry.
                        break;
                    }
                }
                // The second argument passed to Log is false for every entry written by the reboot
                // checks.
                InstallerBootstrapper.InstallInfo.Log("CheckForPossibleRegistryLocksPriorToBootStrapSQL :  " + dataItemToCheck + " : " + retval, false);
            }
            InstallerBootstrapper.InstallInfo.Log("CheckForPossibleRegistryLocksPriorToBootStrapSQL SQL : Final :" + retval, false);

            return retval;
        }


        /// <summary>
        /// Do we need to reboot prior SQL Server Installation Source: http://technet.microsoft.com/en-us/library/ms143506.aspx
        /// </summary>
        [DiagnosticInfo("DoWeNeedToRebootPriorSQLServerInstallation")]
        public bool NeedsRebootFromKeyPairs(EnuHkeyHive anEnu, string[,] ColData)
        {
            bool retval = false;

            RegistryHelper oSInformation = new RegistryHelper();

            // Each row of ColData is a key path in column 0 and a value name in column 1.
            // GetLength(0) is the number of rows.
            for (int i = 0; i < ColData.GetLength(0); i++)
            {
                if (oSInformation.DoesKeyExist(anEnu, ColData[i, 0]))
                {
                    // The check looks for the named value under the key. As in
                    // NeedsRebootFromKeyList, the first hit ends the loop before that row is
                    // logged.
                    retval = oSInformation.ContainsValueName(anEnu, ColData[i, 0],ColData[i, 1]);
                    if (retval == true)
                    {
                        break;
                    }
                }
                // Rows whose key is missing are logged with retval false.
                InstallerBootstrapper.InstallInfo.Log("CheckForPossibleRegistryLocksPriorToBootStrapSQL :  " + ColData[i, 0] + " : " + retval, false);
            }
            InstallerBootstrapper.InstallInfo.Log("CheckForPossibleRegistryLocksPriorToBootStrapSQL SQL : Final :" + retval, false);

            return retval;
        }


        /// <summary>
        /// Do we need to reboot prior SQL Server Installation Source: http://technet.microsoft.com/en-us/library/ms143506.aspx
        /// </summary>
        [DiagnosticInfo("DoWeNeedToRebootPriorSQLServerInstallation")]
        public bool NeedsRebootFromKeyListWithFlag(EnuHkeyHive anEnu, List<String> ColData, bool createValue)
        {
            // createValue is passed through to DoesKeyHaveValuesLogged for each existing key.
            bool retval = false;

            RegistryHelper oSInformation = new RegistryHelper();

            foreach (string dataItemToCheck in ColData)
            {
                if (oSInformation.DoesKeyExist(anEnu, dataItemToCheck))
                {
                    // Every existing key is checked and logged, with no early exit. retval is
                    // true once any of them has values.
                    retval = oSInformation.DoesKeyHaveValuesLogged(anEnu, dataItemToCheck, createValue) || retval;
                }
                // The logged value is the running result, so once one key has values, every later
                // line logs true, even for keys that have none.
                InstallerBootstrapper.InstallInfo.Log("CheckForPossibleRegistryLocksPriorToBootStrapSQL :  " + dataItemToCheck + " : " + retval, false);
            }
            // The final entry repeats the running result, which is true if any existing key had
            // values.
            InstallerBootstrapper.InstallInfo.Log("CheckForPossibleRegistryLocksPriorToBootStrapSQL SQL : Final :" + retval, false);

            return retval;
        }

        /// <summary>
        /// CheckStateAlreadyInstalledSQLBootStrap
        /// </summary>
        /// <returns>true = incompatible legacy bootstrap found | false = not found</returns>
        [DiagnosticInfo("CheckStateAlreadyInstalledSQLBootStrap")]
        public bool IsSqlBootstrapAlreadyInstalled()
        {
            // Any exception below is logged and leaves the result false.
            bool retval = false;
            try
            {
                OperatingSystemInfo operatingSystemInfo = new OperatingSystemInfo();
                ConfigFileSettings settings = new ConfigFileSettings();

                // GetProgramFiles
                string p_FilesRoot = operatingSystemInfo.GetProgramFiles();

                // Sql Server BootStrap path
                string rootfolderName = settings.GetSingleUserSettingsNodeAppConfig("SQLServerDefaultBootstrapInstallationPath");

                // Sql Server path to bootstrap application 'setup.exe'
                string innerfolderName = settings.GetSingleUserSettingsNodeAppConfig("SQLServerDefaultBootstrapInstallationPathSubFolderCheckFolder");

                ArrayList checkthesePaths = new ArrayList();
                checkthesePaths.Add(settings.GetSingleUserSettingsNodeAppConfig("ProgramFilesX86"));
                checkthesePaths.Add(settings.GetSingleUserSettingsNodeAppConfig("ProgramFiles64"));
                checkthesePaths.Add(settings.GetSingleUserSettingsNodeAppConfig("ProgramFilesStdPath"));
                checkthesePaths.Add(settings.GetSingleUserSettingsNodeAppConfig("ProgramFilesStdSetupLocation"));

                // Sql Server path to bootstrap application 'setup.exe'
                string searchForPreviousLegacyBootstrapDir = Path.Combine(p_FilesRoot, rootfolderName);

                // Finding the root folder is recorded on InstallInfo even when the inner folder is
                // not found and the method returns false.
                if (Directory.Exists(searchForPreviousLegacyBootstrapDir))
                {
                    // we have at least a program file directory
                    InstallerBootstrapper.InstallInfo.SqlServerIncompatibleLegacyBootstrapAppFoundRootFolder = searchForPreviousLegacyBootstrapDir;

                    // Full subfolder paths are compared as strings with ==, so a difference in
                    // case or a trailing separator means no match.
                    foreach (string folderName in Directory.GetDirectories(Path.Combine(p_FilesRoot, rootfolderName)))
                    {
                        if (folderName == Path.Combine(searchForPreviousLegacyBootstrapDir, innerfolderName))
                        {
                            // The matched folder is stored under the x64 property whatever the
                            // bitness of the OS.
                            InstallerBootstrapper.InstallInfo.SqlServerIncompatibleLegacyBootstrapAppFoundFolderx64 = Path.Combine(searchForPreviousLegacyBootstrapDir, innerfolderName);
                            retval = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InstallerBootstrapper.InstallInfo.Log("Check for incompatible Legacy Bootstrap --> Error when trying to test for incompatible Legacy Bootstrap!", ex);
            }
            return retval;
        }

        /// <summary>
        /// VerifyRegistryString
        /// </summary>
        [DiagnosticInfo("VerifyRegistryString")]
        private string VerifyRegistryString(string strRegistryString)
        {
            // Adds exactly one trailing backslash when one is missing. For example, "Software\X"
            // becomes "Software\X\", and "Software\X\" is left as it is. A null argument throws.
            if (!strRegistryString.EndsWith(@"\"))
            {
                strRegistryString += @"\";
            }
            return strRegistryString;
        }

        /// <summary>
        /// GetSQLServerInstancesx64
        /// </summary>
        [DiagnosticInfo("GetSQLServerInstancesx64")]
        public List<String> GetSqlServerInstancesX64()
        {
            List<String> retval = new List<String>();

            RegistryHelper oSInformation = new RegistryHelper();
            oSInformation.GetRegistryMultiStringValue(EnuHkeyHive.HkeyLocalMachine, @"Software\Microsoft\Microsoft SQL Server", @"InstalledInstances");

            return retval;
        }
        #endregion

        #endregion
    }
}
