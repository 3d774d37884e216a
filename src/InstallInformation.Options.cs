/*
 * Holds the installer's settings as properties of InstallInformation: install criteria, download
 * locations, startup parameters, SQL Server choices, prerequisite data, user selections and
 * operating system facts. Most properties wrap a backing field, and many setters also write a Set
 * entry through Log, so those changes appear in the installation log. Several members read and
 * write InstallerBootstrapper.InstallInfo instead of this. Through that object the SQL Server
 * host, the instance and the combined name stay in step, and SetSQLServerInstallationParameters
 * reads it to build the SQL Server installation parameter string. Helper methods at the end
 * rearrange GUID text, pick language ids from strings or installer folders, and read or write
 * values under HKEY_LOCAL_MACHINE.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using Microsoft.Win32;
using IxriLin.Enumerators;
using IxriLin.OSInformation;
using IxriLin.PreRequisites;
using IxriLin.SupportObjects;

namespace IxriLin
{
    public partial class InstallInformation
    {
        #region Install Criterias
        /// <summary>
        /// The setter stores the value first and then logs it; the getter is a plain read. The same
        /// store-then-Log pattern repeats through this file, with each entry's label fetched from
        /// StringDecryptor by a fixed index that is different for each property.
        /// </summary>
        public string BootStrapperSourceDir
        {
            get
            {
                return this.BootstrapperSourceDir;
            }
            set
            {
                this.BootstrapperSourceDir = value;
                // Log receives the class name, the Set change kind, the label, an empty string and
                // the new value; string values are logged exactly as assigned, including null or
                // untrimmed text.
                this.Log(this.GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1598), string.Empty, this.BootstrapperSourceDir);
            }
        }

        /// <summary>
        /// Int setters like this one log value.ToString(), so the log shows the plain decimal
        /// number; no range is checked, and any int is stored.
        /// </summary>
        public int CdDvdOrDownloadInstallation
        {
            get
            {
                return this.CdDvdOrDownloadInstallation2;
            }
            set
            {
                this.CdDvdOrDownloadInstallation2 = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1599), string.Empty, this.CdDvdOrDownloadInstallation2.ToString());
            }
        }

        /// <summary>
        /// Bitness as an integer. GetBitwiseRegistryPathSQLServer and
        /// SqlServerInstaceBitStateRegistry compare it only with 64 and 32, so any other value,
        /// including the unset default 0, falls into their non-64 or non-32 branches.
        /// </summary>
        public int OsBit
        {
            get
            {
                return this.OsBitness;
            }
            set
            {
                this.OsBitness = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1600), string.Empty, this.OsBitness.ToString());
            }
        }

        public int RunInstallationFromBatFile
        {
            get
            {
                return this.RunInstallationFromBatFile2;
            }
            set
            {
                this.RunInstallationFromBatFile2 = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1601), string.Empty, this.RunInstallationFromBatFile2.ToString());
            }
        }

        /// <summary>
        /// Always returns the same fixed executable file name; there is no setter and nothing is
        /// logged.
        /// </summary>
        public string WizardExecutable
        {
            get { return "MamutfSetup.EXE"; }
        }

        /// <summary>
        /// Holds an exit code as an int; the setter logs it as decimal text, so a negative code is
        /// logged with its minus sign.
        /// </summary>
        public int MsiExecReturnCode
        {
            get
            {
                return this.MsiExecReturnCode2;
            }
            set
            {
                this.MsiExecReturnCode2 = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1603), string.Empty, this.MsiExecReturnCode2.ToString());
            }
        }
        /// <summary>
        /// Unlike most of its neighbours, this setter only stores the value and writes no log
        /// entry.
        /// </summary>
        public string PrerequisteThreadId
        {
            get
            {
                return this.PrerequisiteThreadId;
            }
            set
            {
                this.PrerequisiteThreadId = value;
            }
        }

        /// <summary>
        /// Stores a log file path as given, with no check that the file or its folder exists, and
        /// logs the new path.
        /// </summary>
        public string PrerequisteLogFile
        {
            get
            {
                return this.PrerequisiteLogFile;
            }
            set
            {
                this.PrerequisiteLogFile = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1604), string.Empty, this.PrerequisiteLogFile);
            }
        }

        #endregion Install Criterias
        #region Download Informations
        /// <summary>
        /// The download settings below store each string unchanged, with no trimming, URI parsing
        /// or path validation, and then log it.
        /// </summary>
        public string DownloadVersion
        {
            get
            {
                return this.DownloadVersion2;
            }
            set
            {
                this.DownloadVersion2 = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1605), string.Empty, this.DownloadVersion2);
            }
        }

        public string BaseDownloadUri
        {
            get
            {
                return this.BaseDownloadUri2;
            }
            set
            {
                this.BaseDownloadUri2 = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1606), string.Empty, this.BaseDownloadUri2);
            }
        }
        
        public string DatabaseFilesLocation
        {
            get
            {
                return this.DatabaseFilesLocation2;
            }
            set
            {
                this.DatabaseFilesLocation2 = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1607), string.Empty, this.DatabaseFilesLocation2);
            }
        }

        /// <summary>
        /// Base install directory, stored as given; nothing here adds or removes a trailing
        /// separator.
        /// </summary>
        public string InstallDirBase
        {
            get
            {
                return this.BaseInstallDirectory;
            }
            set
            {
                this.BaseInstallDirectory = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1608), string.Empty, this.BaseInstallDirectory);
            }
        }
        #endregion Download Informations
        #region Update Informations
        /// <summary>
        /// Stored as given and logged; no check is made here that a service of that name exists.
        /// </summary>
        public string ServiceName
        {
            get
            {
                return this.ServiceName2;
            }
            set
            {
                this.ServiceName2 = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1609), string.Empty, this.ServiceName2);
            }
        }
        #endregion
        #region StartupParameters
        /// <summary>
        /// Bitness of the SQL Server instance. SqlServerInstaceBitStateRegistry reads it through
        /// InstallInfo, and only when OsBit is not 32.
        /// </summary>
        public int SqlServerInstanceBit
        {
            get
            {
                return this.SqlServerInstanceBitness;
            }
            set
            {
                this.SqlServerInstanceBitness = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1610), string.Empty, this.SqlServerInstanceBitness.ToString());
            }
        }
        /// <summary>
        /// Plain auto-property: it stays null until some code assigns a list, and assignments are
        /// not logged.
        /// </summary>
        public List<Process> ProcessesRunningBlockingInstallation { get; set; }
        /// <summary>
        /// The startup-parameter properties that follow are pass-through wrappers over string
        /// fields, with no logging, trimming or validation.
        /// </summary>
        public string StartUpParamterLangauge
        {
            get
            {
                return this.StartUpLanguage;
            }
            set
            {
                this.StartUpLanguage = value;
            }
        }
        public string StartUpParamterPartner
        {
            get
            {
                return this.StartUpPartner;
            }
            set
            {
                this.StartUpPartner = value;
            }
        }
        public string StartUpParamterOverrideOs
        {
            get
            {
                return this.StartUpOverrideOs;
            }
            set
            {
                this.StartUpOverrideOs = value;
            }
        }
        public string StartUpParamterShowInvisibleControls
        {
            get
            {
                return this.StartUpShowInvisibleControls;
            }
            set
            {
                this.StartUpShowInvisibleControls = value;
            }
        }
        public string StartUpParamterProductVersion
        {
            get
            {
                return this.StartUpProductVersion;
            }
            set
            {
                this.StartUpProductVersion = value;
            }
        }
        public string StartUpParamterMsiPath
        {
            get
            {
                return this.StartUpMsiPath;
            }
            set
            {
                this.StartUpMsiPath = value;
            }
        }
        public string StartUpParamaterMmCodeShallWe
        {
            get
            {
                return this.StartUpMmCodeShallWe;
            }
            set
            {
                this.StartUpMmCodeShallWe = value;
            }
        }
        public string StartUpParameterMmCodeToSet
        {
            get
            {
                return this.StartUpMmCodeToSet;
            }
            set
            {
                this.StartUpMmCodeToSet = value;
            }
        }
        /// <summary>
        /// Builds a new list of 11 entries on every read, each fetched from StringDecryptor by
        /// index, so changes a caller makes to the returned list are lost on the next read.
        /// </summary>
        public List<string> InstallsetFiles
        {
            get
            {
                List<string> lv = new List<string>
                                      {
                                          StringDecryptor.GetString(1611),
                                          StringDecryptor.GetString(1612),
                                          StringDecryptor.GetString(1613),
                                          StringDecryptor.GetString(1614),
                                          StringDecryptor.GetString(1615),
                                          StringDecryptor.GetString(1616),
                                          StringDecryptor.GetString(1617),
                                          StringDecryptor.GetString(1116),
                                          StringDecryptor.GetString(1618),
                                          StringDecryptor.GetString(1619),
                                          StringDecryptor.GetString(1620)
                                      };
                return lv;
            }
        }
        /// <summary>
        /// Also rebuilt on every read; it holds one fixed configuration file name.
        /// </summary>
        public List<string> InstallsetFilesCopyExceptionList
        {
            get
            {
                List<string> lv = new List<string>
                                      {
                                          "Mamutf.exe.config"
                                      };
                return lv;
            }
        }
        /// <summary>
        /// Rebuilt on every read with ten names. Some entries carry file extensions such as .txt
        /// and .dll, so the list holds file names as well as folder names.
        /// </summary>
        public List<string> InstallsetFoldersCopyExceptionList
        {
            get
            {
                List<string> lv = new List<string>
                                      {
                                          "Prerequisites",
                                          "Trusted",
                                          "SQLIncompatible.txt",
                                          "INIAPI",
                                          "Xml",
                                          "Certificate",
                                          "SQLCompact",
                                          "INIAPI32bit.dll",
                                          "INIAPI64bit.dll",
                                          "Log"
                                      };
                return lv;
            }
        }
        /// <summary>
        /// Plain auto-properties: they keep default values until assigned elsewhere, and
        /// assignments are not logged.
        /// </summary>
        public EnuShutDownOptions ShutDownOption { get; set; }
        public EnuSetupErrorInfo SetupErrorInfo { get; set; }
        public ConfigFileSettings ConfigFile { get; set; }
        public Logging LogInstallation { get; set; }
        public EnuNormalProtectedOrDomainController NormalProtectedOrDomainController { get; set; }
        public string ConfigIniFilePath { get; set; }
        public List<SystemChecksInformation> SystemChecksInformastionMbsListLogging { get; set; }
        public List<SystemChecksInformation> SystemChecksInformastionSQLListLogging { get; set; }
        /// <summary>
        /// The setter keeps the MBSInformation reference it is given, so later changes made through
        /// that object are visible here.
        /// </summary>
        public MBSInformation MBSPreviouslyInstalledVersion
        {
            get
            {
                return this.MbsPreviouslyInstalledVersion;
            }
            set
            {
                this.MbsPreviouslyInstalledVersion = value;
            }
        }
        public MBSInformation MBSToBeInstalledVersion
        {
            get
            {
                return this.MbsToBeInstalledVersion;
            }
            set
            {
                this.MbsToBeInstalledVersion = value;
            }
        }

        /// <summary>
        /// Trims the host and adds a trailing backslash when one is missing, then rebuilds the
        /// combined name. Example: " SRV01 " is trimmed to "SRV01" and stored as "SRV01\"; with
        /// SQLInstance "INST" the combined name becomes "SRV01\INST". A value that already ends in
        /// a backslash is kept as it is.
        /// </summary>
        public string SQLServer
        {
            get
            {
                return this.SqlServerHostName;
            }
            set
            {
                // A null value throws from Trim before anything is stored or logged.
                this.SqlServerHostName = value.Trim();
                if (!this.SqlServerHostName.EndsWith("\\"))
                {
                    this.SqlServerHostName = this.SqlServerHostName + "\\";
                }
                // Writes through InstallerBootstrapper.InstallInfo, whose SqlServerAndInstanceName
                // setter trims and logs again. The instance part is whatever SQLInstance holds at
                // this moment, so setting the host after the instance still puts both into the
                // combined name.
                InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName = this.SqlServerHostName + InstallerBootstrapper.InstallInfo.SQLInstance;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, "SqlServer", string.Empty, this.SqlServerHostName);
            }
        }

        public string SQLInstance
        {
            get
            {
                return this.SqlInstanceName;
            }
            set
            {
                // The combined name is built before the field is updated, from
                // InstallInfo.SQLServer plus the trimmed value; because SQLServer already ends in
                // a backslash, the result reads host\instance. If the host is still null, C#
                // concatenation treats it as empty and the combined name is just the instance.
                InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName = InstallerBootstrapper.InstallInfo.SQLServer + value.Trim();
                this.SqlInstanceName = value.Trim();
                this.Log(this.GetType().Name, EnumPropertyChange.Set, "SqlInstance", string.Empty, this.SqlInstanceName);
            }
        }

        /// <summary>
        /// Combined host and instance name, normally written by the SQLServer and SQLInstance
        /// setters; it is trimmed and logged on every assignment, and a null value throws from
        /// Trim.
        /// </summary>
        public string SqlServerAndInstanceName
        {
            get
            {
                return this.SqlServerAndInstanceName2;
            }
            set
            {
                this.SqlServerAndInstanceName2 = value.Trim();
                this.Log(this.GetType().Name, EnumPropertyChange.Set, "SqlServerAndInstanceName", string.Empty, this.SqlServerAndInstanceName2);
            }
        }

        /// <summary>
        /// A null Version is stored first, and then ToString throws while the log entry is built,
        /// so the exception reaches the caller after the field has already changed.
        /// </summary>
        public Version SqlMinimumVersion
        {
            get
            {
                return this.SqlMinimumVersion2;
            }
            set
            {
                this.SqlMinimumVersion2 = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, "SQLServerMinimumVersion", string.Empty, this.SqlMinimumVersion2.ToString());
            }
        }

        /// <summary>
        /// Same store-then-log order as SqlMinimumVersion, so a null value behaves the same way.
        /// </summary>
        public Version SqlminimumVersionNonExpress
        {
            get
            {
                return this.SqlMinimumVersionNonExpress;
            }
            set
            {
                this.SqlMinimumVersionNonExpress = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, "SQLServerMinimumVersionNonEdition", string.Empty, this.SqlMinimumVersionNonExpress.ToString());
            }
        }

        public string SqlServerPrerequisiteId
        {
            get
            {
                return this.SqlServerPrerequisiteId2;
            }
            set
            {
                this.SqlServerPrerequisiteId2 = value;
            }
        }

        public string SqlServerInstallationParameters
        {
            get
            {
                return this.SqlServerInstallParameters;
            }
            set
            {
                this.SqlServerInstallParameters = value;
            }
        }

        /// <summary>
        /// The getter overwrites the backing field with the string at index 1130 on every read, so
        /// a value given to the setter is replaced the next time the property is read.
        /// </summary>
        public string SQLServerRuntime
        {
            get
            {
                this.SqlServerRuntime = StringDecryptor.GetString(1130);
                return this.SqlServerRuntime;
            }

            set
            {
                this.SqlServerRuntime = value;
            }
        }

        /// <summary>
        /// Untyped ArrayList: the element type is set only by the code that fills it, and readers
        /// must cast the elements.
        /// </summary>
        public ArrayList AvailableSQLServers
        {
            get
            {
                return this.AvailableSqlServers;
            }
            set
            {
                this.AvailableSqlServers = value;
            }
        }
        /// <summary>
        /// Both found-flags log their new value as the text "True" or "False".
        /// </summary>
        public bool SQLServersLocalFound
        {
            get
            {
                return this.SqlServersLocalFound;
            }
            set
            {
                this.SqlServersLocalFound = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, "SQLServersLocalFound", "", this.SqlServersLocalFound.ToString());
            }
        }
        public bool SqlServersNetworkFound
        {
            get
            {
                return this.SqlServersNetworkFound2;
            }
            set
            {
                this.SqlServersNetworkFound2 = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, "SqlServersNetworkFound", "", this.SqlServersNetworkFound2.ToString());
            }
        }

        public string LocalServerName
        {
            get
            {
                return this.LocalServerName2;
            }
            set
            {
                this.LocalServerName2 = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, "LocalServerName", string.Empty, this.LocalServerName2);
            }
        }
        public string SqlInstanceStandard
        {
            get
            {
                return this.StandardSqlInstanceName;
            }
            set
            {
                this.StandardSqlInstanceName = value;
            }
        }
        /// <summary>
        /// Chooses the registry root from OS bitness alone, read through InstallInfo rather than
        /// this. OsBit 64 gives SOFTWARE\Wow6432Node; any other value, including 32 or an unset 0,
        /// gives SOFTWARE.
        /// </summary>
        public string GetBitwiseRegistryPathSQLServer
        {
            get
            {
                if (InstallerBootstrapper.InstallInfo.OsBit != 64)
                    return "SOFTWARE";
                return @"SOFTWARE\Wow6432Node";
            }
        }

        /// <summary>
        /// Picks the registry root from both bitness values. OsBit 32 gives SOFTWARE whatever the
        /// instance bitness; otherwise an instance bitness of 32 gives SOFTWARE\Wow6432Node and any
        /// other value gives SOFTWARE. Examples: OS 64 with instance 32 gives Wow6432Node, OS 64
        /// with instance 64 gives SOFTWARE, and OS 0 with instance 32 gives Wow6432Node.
        /// </summary>
        public string SqlServerInstaceBitStateRegistry
        {
            get
            {
                if (InstallerBootstrapper.InstallInfo.OsBit == 32)
                    return @"SOFTWARE";
                if (InstallerBootstrapper.InstallInfo.SqlServerInstanceBit != 32)
                    return "SOFTWARE";
                return @"SOFTWARE\Wow6432Node";
            }
        }

        /// <summary>
        /// Installed version and type of the local SQL Server are plain stored values; nothing here
        /// reads them from the machine.
        /// </summary>
        public Version SqlServerLocalInstalledVersion
        {
            get
            {
                return this.SqlServerLocalInstalledVersion2;
            }
            set
            {
                this.SqlServerLocalInstalledVersion2 = value;
            }
        }

        public string SqlServerLocalInstalledType
        {
            get
            {
                return this.SqlServerLocalInstalledType2;
            }
            set
            {
                this.SqlServerLocalInstalledType2 = value;
            }
        }

        public EnuHkeyHive RegHive
        {
            get
            {
                return this.RegistryHive;
            }
            set
            {
                this.RegistryHive = value;
            }
        }
        /// <summary>
        /// The list reference is stored as given, so callers that add to the returned list change
        /// what this property returns.
        /// </summary>
        public List<SQLInstanceInformation> ListSQLServersInstalled
        {
            get
            {
                return this.InstalledSqlServers;
            }
            set
            {
                this.InstalledSqlServers = value;
            }
        }
        public SQLInstanceInformation SQLInstanceInformationSelected
        {
            get
            {
                return this.SelectedSqlInstance;
            }
            set
            {
                this.SelectedSqlInstance = value;
            }
        }
        public List<DotNetFrameWorkInformation> ListDotNetFrameWorksInstalled
        {
            get
            {
                return this.InstalledDotNetFrameworks;
            }
            set
            {
                this.InstalledDotNetFrameworks = value;
            }
        }
        public EnuSqlServerInstanceOptions SQLServerInstanceOptions 
        {
            get
            {
                return this.SqlServerInstanceOptions;
            }
            set
            {
                this.SqlServerInstanceOptions = value;
            }
        }
        /// <summary>
        /// Assembles the SQL Server installation parameter string from 19 fragments joined by a
        /// separator fragment. It substitutes the instance and service-account placeholders
        /// according to NormalProtectedOrDomainController, stores the result on
        /// InstallInfo.SqlServerInstallationParameters and returns it. All reads and writes go
        /// through InstallerBootstrapper.InstallInfo, so calling it on another instance still
        /// changes the object InstallInfo returns.
        /// </summary>
        public string SetSQLServerInstallationParameters()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // The separator goes before every fragment except the first, so 19 fragments are
                // joined by 18 separators.
                string separator = StringDecryptor.GetString(260);
                sb.Append(StringDecryptor.GetString(1153));
                sb.Append(separator).Append(StringDecryptor.GetString(1154));
                sb.Append(separator).Append(StringDecryptor.GetString(1155));
                sb.Append(separator).Append(StringDecryptor.GetString(1156));
                sb.Append(separator).Append(StringDecryptor.GetString(1157));
                sb.Append(separator).Append(StringDecryptor.GetString(1158));
                sb.Append(separator).Append(StringDecryptor.GetString(1159));
                sb.Append(separator).Append(StringDecryptor.GetString(1160));
                sb.Append(separator).Append(StringDecryptor.GetString(1161));
                sb.Append(separator).Append(StringDecryptor.GetString(1162));
                sb.Append(separator).Append(StringDecryptor.GetString(1163));
                sb.Append(separator).Append(StringDecryptor.GetString(1164));
                sb.Append(separator).Append(StringDecryptor.GetString(1165));
                sb.Append(separator).Append(StringDecryptor.GetString(1166));
                sb.Append(separator).Append(StringDecryptor.GetString(1167));
                sb.Append(separator).Append(StringDecryptor.GetString(1168));
                sb.Append(separator).Append(StringDecryptor.GetString(1169));
                sb.Append(separator).Append(StringDecryptor.GetString(1170));
                sb.Append(separator).Append(StringDecryptor.GetString(1171));

                // StringBuilder.Replace edits the builder in place and returns it, so sb and
                // swReplaceStuff are the same object throughout. A null SQLInstance makes Trim
                // throw here, and that exception goes to the catch below.
                StringBuilder swReplaceStuff = sb.Replace("{INSTANCEID}", InstallerBootstrapper.InstallInfo.SQLInstance.Trim());
                // Each branch fills {SQLSVCACCOUNT}. The Protected and Domaincontroller branches
                // also fill {SQLSVCPASSWORD}; the other branches instead delete every occurrence
                // of fragment 1162 from the text, including its own slot, which leaves the
                // separator that came before it.
                switch (InstallerBootstrapper.InstallInfo.NormalProtectedOrDomainController)
                {
                    case EnuNormalProtectedOrDomainController.Normal:
                        // The fixed account name, which contains spaces, is wrapped in double
                        // quotes; in the Protected and Domaincontroller branches the account from
                        // SqlSvcAccountDcUser is inserted without quotes.
                        swReplaceStuff = swReplaceStuff.Replace("{SQLSVCACCOUNT}", @""""+ "NT AUTHORITY\\NETWORK SERVICE"+@"""");
                        swReplaceStuff = swReplaceStuff.Replace(StringDecryptor.GetString(1162), "");
                        break;
                    case EnuNormalProtectedOrDomainController.Protected:
                        // Account and password are inserted exactly as stored, without quoting or
                        // escaping; a null account or password makes StringBuilder.Replace remove
                        // the placeholder.
                        swReplaceStuff = swReplaceStuff.Replace("{SQLSVCACCOUNT}", InstallerBootstrapper.InstallInfo.SqlSvcAccountDcUser);
                        swReplaceStuff = swReplaceStuff.Replace("{SQLSVCPASSWORD}", InstallerBootstrapper.InstallInfo.SqlSqlSvcPasswordDcUser);
                        break;
                    case EnuNormalProtectedOrDomainController.Domaincontroller:
                        swReplaceStuff = swReplaceStuff.Replace("{SQLSVCACCOUNT}", InstallerBootstrapper.InstallInfo.SqlSvcAccountDcUser);
                        swReplaceStuff = swReplaceStuff.Replace("{SQLSVCPASSWORD}", InstallerBootstrapper.InstallInfo.SqlSqlSvcPasswordDcUser);
                        break;
                    case EnuNormalProtectedOrDomainController.Protectedlocalsystem:
                        swReplaceStuff = swReplaceStuff.Replace("{SQLSVCACCOUNT}", @""""+InstallerBootstrapper.InstallInfo.SqlSvcAccountDcUser+@"""");
                        // Passing null as the new value makes StringBuilder.Replace remove the
                        // fragment, the same effect as the empty string used in the Normal branch.
                        swReplaceStuff = swReplaceStuff.Replace(StringDecryptor.GetString(1162), null);
                        break;
                    case EnuNormalProtectedOrDomainController.Domaincontrollerlocalsystem:
                        swReplaceStuff = swReplaceStuff.Replace("{SQLSVCACCOUNT}", @""""+ InstallerBootstrapper.InstallInfo.SqlSvcAccountDcUser+@"""");
                        swReplaceStuff = swReplaceStuff.Replace(StringDecryptor.GetString(1162), null);
                        break;
                    // Any value outside the five named cases, such as a number cast to the enum,
                    // is treated the same as Normal.
                    default:
                        swReplaceStuff = swReplaceStuff.Replace("{SQLSVCACCOUNT}", "" + '"' + "NT AUTHORITY\\NETWORK SERVICE" + '"');
                        swReplaceStuff = swReplaceStuff.Replace(StringDecryptor.GetString(1162), "");
                        break;
                }

                InstallerBootstrapper.InstallInfo.SqlServerInstallationParameters = swReplaceStuff.ToString();
            }
            catch (Exception)
            {
                // On any failure, InstallInfo's parameters are set to this object's own
                // SqlServerInstallParameters field, and then the original exception is rethrown
                // unchanged.
                InstallerBootstrapper.InstallInfo.SqlServerInstallationParameters = this.SqlServerInstallParameters;
                throw;
            }
            return InstallerBootstrapper.InstallInfo.SqlServerInstallationParameters;
        }
        /// <summary>
        /// Upgrade flag and upgrade parameters are stored as given;
        /// SetSQLServerInstallationParameters does not read them.
        /// </summary>
        public bool SqlServerInstanceUpgradeUser
        {
            get
            {
                return this.SqlServerInstanceUpgradeUser2;
            }
            set
            {
                this.SqlServerInstanceUpgradeUser2 = value;
            }
        }
        public string SqlServerUpgradeParameters
        {
            get
            {
                return this.SqlServerUpgradeParameters2;
            }
            set
            {
                this.SqlServerUpgradeParameters2 = value;
            }
        }
        /// <summary>
        /// Auto-properties recording a conflicting application and its folders; they default to
        /// false and null until assigned.
        /// </summary>
        public bool SqlServerIncompatibleLegacyBootstrapAppFound { get; set; }

        public string SqlServerIncompatibleLegacyBootstrapAppFoundRootFolder { get; set; }

        public string SqlServerIncompatibleLegacyBootstrapAppFoundFolderx64 { get; set; }
        public int SqlServerNativeClient
        {
            get
            {
                return this.SqlNativeClientStatus;
            }
            set
            {
                this.SqlNativeClientStatus = value;
            }
        }
        public string SqlServerNativeClientPrerequisiteId
        {
            get
            {
                return this.SqlNativeClientPrerequisiteId;
            }
            set
            {
                this.SqlNativeClientPrerequisiteId = value;
            }
        }
        public string SqlServerNativeClientInstallationParameters
        {
            get
            {
                return this.SqlNativeClientParameters;
            }
            set
            {
                this.SqlNativeClientParameters = value;
            }
        }
        public string SqlServerNativeClientRuntime
        {
            get
            {
                return this.SqlNativeClientRuntime;
            }
            set
            {
                this.SqlNativeClientRuntime = value;
            }
        }
        /// <summary>
        /// Fixed installer file name with no setter; unlike SqlServerNativeClientRuntime, it cannot
        /// be changed at run time.
        /// </summary>
        public string SqlServerNativeClientX64Runtime
        {
            get
            {
                return "sqlncli_x64.msi";
            }
        }
        /// <summary>
        /// Account and password are held as plain strings; SetSQLServerInstallationParameters reads
        /// both for the Protected and Domaincontroller modes and only the account for the
        /// local-system modes.
        /// </summary>
        public string SqlSvcAccountDcUser
        {
            get
            {
                return this.SqlSvcAccountDomainUser;
            }
            set
            {
                this.SqlSvcAccountDomainUser = value;
            }
        }

        public string SqlSqlSvcPasswordDcUser
        {
            get
            {
                return this.SqlSvcPasswordDomainUser;
            }
            set
            {
                this.SqlSvcPasswordDomainUser = value;
            }
        }
        #endregion StartupParameters

        #region PreRequisiteInstallation
        /// <summary>
        /// The prerequisite properties below are pass-through wrappers with no logging; their int
        /// status fields start at 0 until assigned.
        /// </summary>
        public int Dotnet35Installedlocally
        {
            get
            {
                return this.DotNet35InstalledLocally;
            }
            set
            {
                this.DotNet35InstalledLocally = value;
            }
        }
        public string Dotnet35PrerequisiteId
        {
            get
            {
                return this.DotNet35PrerequisiteId;
            }
            set
            {
                this.DotNet35PrerequisiteId = value;
            }
        }
        public string Dotnet35Runtime
        {
            get
            {
                return this.DotNet35Runtime;
            }
            set
            {
                this.DotNet35Runtime = value;
            }
        }
        public string Dotnet35Installationparameters
        {
            get
            {
                return this.DotNet35Parameters;
            }
            set
            {
                this.DotNet35Parameters = value;
            }
        }

        /// <summary>
        /// Version values are stored by reference and may be null; nothing here compares them with
        /// the installed files.
        /// </summary>
        public Version Dotnet35Fileversion
        {
            get
            {
                return this.DotNet35FileVersion;
            }
            set
            {
                this.DotNet35FileVersion = value;
            }
        }
        public string Dotnet35FileCheckDotNetPresence
        {
            get
            {
                return this.DotNet35FileCheckPresence;
            }
            set
            {
                this.DotNet35FileCheckPresence = value;
            }
        }
        public int Dotnet35OsIsOfSufficientVersion
        {
            get
            {
                return this.DotNet35OsSufficientVersion;
            }
            set
            {
                this.DotNet35OsSufficientVersion = value;
            }
        }
        public Version DotNet4RtmVersion
        {
            get
            {
                return this.DotNet4RtmVersion2;
            }
            set
            {
                this.DotNet4RtmVersion2 = value;
            }
        }
        public string Dotnet40Runtime
        {
            get
            {
                return this.DotNet40Runtime;
            }
            set
            {
                this.DotNet40Runtime = value;
            }
        }
        public string Dotnet40Prerequisiteid
        {
            get
            {
                return this.DotNet40PrerequisiteId;
            }
            set
            {
                this.DotNet40PrerequisiteId = value;
            }
        }
        public int Wininstinstalledlocally
        {
            get
            {
                return this.WindowsInstallerInstalledLocally;
            }
            set
            {
                this.WindowsInstallerInstalledLocally = value;
            }
        }
        public string Wininstprerequisiteid
        {
            get
            {
                return this.WindowsInstallerPrerequisiteId;
            }
            set
            {
                this.WindowsInstallerPrerequisiteId = value;
            }
        }
        public string Wininstruntime
        {
            get
            {
                return this.WindowsInstallerRuntime;
            }
            set
            {
                this.WindowsInstallerRuntime = value;
            }
        }
        public string Wininstinstallationparameters
        {
            get
            {
                return this.WindowsInstallerParameters;
            }
            set
            {
                this.WindowsInstallerParameters = value;
            }
        }
        public Version Wininstfileversion
        {
            get
            {
                return this.WindowsInstallerFileVersion;
            }
            set
            {
                this.WindowsInstallerFileVersion = value;
            }
        }
        public string Wininstfilecheckmdacpresence
        {
            get
            {
                return this.WindowsInstallerFileCheckMdacPresence;
            }
            set
            {
                this.WindowsInstallerFileCheckMdacPresence = value;
            }
        }
        public int Wininstosisofsufficientversion
        {
            get
            {
                return this.WindowsInstallerOsSufficientVersion;
            }
            set
            {
                this.WindowsInstallerOsSufficientVersion = value;
            }
        }
        /// <summary>
        /// The Windows Installer, Internet Explorer and MDAC detail objects are stored as given,
        /// and the getters return the same instances.
        /// </summary>
        public WindowsInstallerInformation ListWinInst
        {
            get
            {
                return this.WindowsInstallerDetails;
            }
            set
            {
                this.WindowsInstallerDetails = value;
            }
        }

        public InternetExplorerInformation IeInformation
        {
            get
            {
                return this.InternetExplorerDetails;
            }
            set
            {
                this.InternetExplorerDetails = value;
            }
        }

        public MDACInformation Mdac
        {
            get
            {
                return this.MdacDetails;
            }
            set
            {
                this.MdacDetails = value;
            }
        }

        public string WicExecutable
        {
            get
            {
                return this.WindowsInstallerExecutable;
            }
            set
            {
                this.WindowsInstallerExecutable = value;
            }
        }

        public string Wicprerequisiteid
        {
            get
            {
                return this.WicPrerequisiteId;
            }
            set
            {
                this.WicPrerequisiteId = value;
            }
        }

        public string MsSyncronizationFrameworkExecutable
        {
            get
            {
                return this.MsSyncFrameworkExecutable;
            }
            set
            {
                this.MsSyncFrameworkExecutable = value;
            }
        }

        public string MsSyncronizationFrameworkPrerequisiteId
        {
            get
            {
                return this.MsSyncFrameworkPrerequisiteId;
            }
            set
            {
                this.MsSyncFrameworkPrerequisiteId = value;
            }
        }
        /// <summary>
        /// One of the few prerequisite flags that is logged; the entry shows "True" or "False".
        /// </summary>
        public bool IsMsSyncFrameWorkInstalled
        {
            get
            {
                return this.IsMsSyncFrameworkInstalled;
            }
            set
            {
                this.IsMsSyncFrameworkInstalled = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, "IsMsSyncFrameWorkInstalled", string.Empty, this.IsMsSyncFrameworkInstalled.ToString());
            }
        }

        public string MsSynchFrParameters
        {
            get
            {
                return this.MsSyncFrameworkParameters;
            }
            set
            {
                this.MsSyncFrameworkParameters = value;
            }
        }
        #endregion
        #region user Selections
        /// <summary>
        /// The user-selection properties below are plain stores unless they call Log; the setters
        /// do not check the wizard's state.
        /// </summary>
        public bool LicenseAccept
        {
            get
            {
                return this.LicenseAccepted;
            }
            set
            {
                this.LicenseAccepted = value;
            }
        }
        /// <summary>
        /// Logged with the enum member's name from ToString, or its number if the value matches no
        /// member.
        /// </summary>
        public EnuInstallType InstallType
        {
            get
            {
                return this.InstallType2;
            }
            set
            {
                this.InstallType2 = value;
                this.Log(this.GetType().Name, EnumPropertyChange.Set, "installType", string.Empty, this.InstallType2.ToString());
            }
        }
        public bool StandardOrCustomlocation
        {
            get
            {
                return this.StandardOrCustomLocation;
            }
            set
            {
                this.StandardOrCustomLocation = value;
            }
        }
        public bool InstallCustomProcess
        {
            get
            {
                return this.InstallCustomProcess2;
            }
            set
            {
                this.InstallCustomProcess2 = value;
            }
        }
        /// <summary>
        /// Enum selections for server or client and for the navigation paths; unset fields hold the
        /// enum's zero value.
        /// </summary>
        public EnuLocalServerOrClient LocalServerClient
        {
            get
            {
                return this.LocalServerOrClient;
            }
            set
            {
                this.LocalServerOrClient = value;
            }
        }
        public EnuClientNavigation ClientNavigation
        {
            get
            {
                return this.ClientNavigation2;
            }
            set
            {
                this.ClientNavigation2 = value;
            }
        }
        public EnuServerNavigation ServerNavigation
        {
            get
            {
                return this.ServerNavigation2;
            }
            set
            {
                this.ServerNavigation2 = value;
            }
        }
        public bool UseNetworkServerOrInstallNew
        {
            get
            {
                return this.UseNetworkServerOrInstallNew2;
            }
            set
            {
                this.UseNetworkServerOrInstallNew2 = value;
            }
        }
        public bool ExistingNetworkSQLServerFoundOrNot
        {
            get
            {
                return this.ExistingNetworkSqlServerFound;
            }
            set
            {
                this.ExistingNetworkSqlServerFound = value;
            }
        }
        public bool ShowPrerequisistesDialog
        {
            get
            {
                return this.ShowPrerequisitesDialog;
            }
            set
            {
                this.ShowPrerequisitesDialog = value;
            }
        }
        /// <summary>
        /// Int codes for dialog and page choices; any int is accepted and stored without range
        /// checks.
        /// </summary>
        public int ShowFinishDialogType
        {
            get
            {
                return this.FinishDialogType;
            }
            set
            {
                this.FinishDialogType = value;
            }
        }
        public bool ShowPageFilesOrComponentsInUse
        {
            get
            {
                return this.ShowPageFilesOrComponentsInUse2;
            }
            set
            {
                this.ShowPageFilesOrComponentsInUse2 = value;
            }
        }
        public int ShowInvisibleControls
        {
            get
            {
                return this.ShowInvisibleControls2;
            }
            set
            {
                this.ShowInvisibleControls2 = value;
            }
        }
        public int NumberOfOfflineUsers
        {
            get
            {
                return this.OfflineUserCount;
            }
            set
            {
                this.OfflineUserCount = value;
            }
        }
        /// <summary>
        /// Stored as one string; any splitting into separate names is left to the code that reads
        /// it.
        /// </summary>
        public string IllegalServerInstanceNames
        {
            get
            {
                return this.IllegalServerInstanceNames2;
            }
            set
            {
                this.IllegalServerInstanceNames2 = value;
            }
        }
        public int ModalPageToLaunch
        {
            get
            {
                return this.ModalPageToLaunch2;
            }
            set
            {
                this.ModalPageToLaunch2 = value;
            }
        }
        public int ModalPageAbort
        {
            get
            {
                return this.ModalPageAbort2;
            }
            set
            {
                this.ModalPageAbort2 = value;
            }
        }
        /// <summary>
        /// Directory and partner name are stored unchanged, with no trimming and no check that the
        /// path exists.
        /// </summary>
        public string ClientInstallationDir
        {
            get
            {
                return this.ClientInstallationDirectory;
            }
            set
            {
                this.ClientInstallationDirectory = value;
            }
        }
        public string PartnerName
        {
            get
            {
                return this.PartnerName2;
            }
            set
            {
                this.PartnerName2 = value;
            }
        }
        public int LocalServerClientSet
        {
            get
            {
                return this.LocalServerClientSet2;
            }
            set
            {
                this.LocalServerClientSet2 = value;
            }
        }
        public string PageSetupInitializationText
        {
            get
            {
                return this.PageSetupInitializationText2;
            }
            set
            {
                this.PageSetupInitializationText2 = value;
            }
        }
        public EnuApplicationInstalling ApplicationInstalling
        {
            get
            {
                return this.ApplicationInstalling2;
            }
            set
            {
                this.ApplicationInstalling2 = value;
            }
        }

        /// <summary>
        /// A fixed requirement of 1500 MiB given in bytes: 1500 × 1024 × 1024 = 1,572,864,000. The
        /// 1500.0 literal makes the whole product a double.
        /// </summary>
        public double DiskSpaceRequired
        {
            get { return 1500.0 * 1024 * 1024; }
        }

        public int ShowAdvancedSettings
        {
            get
            {
                return this.ShowAdvancedSettings2;
            }
            set
            {
                this.ShowAdvancedSettings2 = value;
            }
        }
        public EnuShowProgramAndDatabaseInformation ShowProgramOrDatabaseInformation
        {
            get
            {
                return this.ProgramAndDatabaseInfoDisplay;
            }
            set
            {
                this.ProgramAndDatabaseInfoDisplay = value;
            }
        }
        #endregion
        #region OS Information
        /// <summary>
        /// Read live from Environment.OSVersion on every access, so these values are never cached
        /// and have no setters.
        /// </summary>
        public int OsMinorVersion { get { return Environment.OSVersion.Version.Minor; } }

        public int OsBuildVersion { get { return Environment.OSVersion.Version.Build; } }

        public int OsRevisionVersion { get { return Environment.OSVersion.Version.Revision; } }

        public string OsVersion { get { return Environment.OSVersion.Version.ToString(); } }

        public int OsMajorVersion { get { return Environment.OSVersion.Version.Major; } }

        /// <summary>
        /// Stored OS checks and service pack levels are plain ints with default 0; nothing here
        /// compares installed and required levels.
        /// </summary>
        public int OsSufficientVersion
        {
            get
            {
                return this.OsSufficientVersion2;
            }
            set
            {
                this.OsSufficientVersion2 = value;
            }
        }
        public int UpdateOsWithWindowsUpdate
        {
            get
            {
                return this.UpdateOsWithWindowsUpdate2;
            }
            set
            {
                this.UpdateOsWithWindowsUpdate2 = value;
            }
        }
        public int ServicePackLevelInstalled
        {
            get
            {
                return this.ServicePackLevel;
            }
            set
            {
                this.ServicePackLevel = value;
            }
        }

        public int ServicePackLevelRequired
        {
            get
            {
                return this.ServicePackLevelRequired2;
            }
            set
            {
                this.ServicePackLevelRequired2 = value;
            }
        }

        /// <summary>
        /// Windows name is stored as assigned; it is not derived from Environment.OSVersion.
        /// </summary>
        public string WindowsName
        {
            get
            {
                return this.WindowsName2;
            }
            set
            {
                this.WindowsName2 = value;
            }
        }

        /// <summary>
        /// Auto-properties defaulting to false; nothing here sets them from the machine.
        /// </summary>
        public bool IsComputerDomainController { get; set; }
        public bool HasComputerNetworkServiceAccessToNetworkServiceFolder { get; set; }

        public int ScreenMinimumSupportedHeight { get { return 1024; } }
        public int ScreenMinimumSupportedWidth { get { return 768; } }
        #endregion
        /// <summary>
        /// Rewrites a GUID string as 32 hex characters in a new order: dashes and braces are
        /// stripped, the first three groups are reversed character by character, and the last 16
        /// characters are swapped in pairs. Example: {12345678-ABCD-EF01-2345-6789ABCDEF01} gives
        /// 87654321 + DCBA + 10FE + 3254 + 7698BADCFE10 = 87654321DCBA10FE32547698BADCFE10.
        /// </summary>
        public string ReverseGuid(string guid)
        {
            // Braces and dashes are removed everywhere, so input with or without them gives the
            // same result. Fewer than 32 characters after stripping makes Substring throw
            // ArgumentOutOfRangeException, which is not caught, and characters after the 32nd are
            // ignored.
            string guidNoItems = guid.Replace("-", "");
            string guidStringNoBrackets = guidNoItems.Replace("{", "");
            string guidStringNoBrackets2 = guidStringNoBrackets.Replace("}", "");

            string guidReversed = "";

            string[] guidArr = new string[5];
            guidArr[0] = guidStringNoBrackets2.Substring(0, 8);
            guidArr[1] = guidStringNoBrackets2.Substring(8, 4);
            guidArr[2] = guidStringNoBrackets2.Substring(12, 4);
            guidArr[3] = guidStringNoBrackets2.Substring(16, 4);
            guidArr[4] = guidStringNoBrackets2.Substring(20, 12);

            // Groups 0 to 2 use method 0, full reversal; groups 3 and 4 use method 1, pair
            // swapping.
            for (int i = 0; i < guidArr.Length; i++)
            {
                if (i <= 2)
                {
                    guidReversed += ReverseString(guidArr[i], 0);
                }
                else
                {
                    guidReversed += ReverseString(guidArr[i], 1);
                }
            }
            return guidReversed;
        }

        /// <summary>
        /// Method 0 reverses the whole section; method 1 swaps each adjacent pair, so "2345"
        /// becomes "3254". Method 1 needs an even length, because an odd length makes section[i +
        /// 1] run past the end. Any other method value returns a string of NUL characters of the
        /// same length.
        /// </summary>
        protected string ReverseString(string section, int method)
        {
            char[] newreversedstring = new char[section.Length];
            int length = section.Length - 1;
            switch (method)
            {
                case 0:
                    for (int i = 0; i <= length; i++)
                    {
                        newreversedstring[i] = section[length - i];
                    }
                    break;
                case 1:
                    for (int i = 0; i <= length; i = i + 2)
                    {
                        newreversedstring[i] = section[i + 1];
                        newreversedstring[i + 1] = section[i];
                    }
                    break;
            }

            return new string(newreversedstring);
        }

        /// <summary>
        /// Takes Substring(length - 8, 4), the four characters just before the last four, and maps
        /// them through CultureAndLanguage.AvailableLanguages. Example: for "ABCDEFGHIJKL" (length
        /// 12) the slice starts at 4 and is "EFGH". A null string, a string shorter than 8
        /// characters, or any exception from the lookup returns "1033".
        /// </summary>
        public string GetLanguageIDfromString(string searchstring)
        {
            try
            {
                int lenghtOfstring = searchstring.Length;
                string lanId = searchstring.Substring(lenghtOfstring - 8, 4);
                return CultureAndLanguage.AvailableLanguages(lanId, 1);
            }
            catch (Exception)
            {
                return "1033";
            }
        }

        /// <summary>
        /// Looks for InstallShield_*.mst files in the Windows Installer folder under Program Files
        /// for the given product code. If that folder has none, it looks in the InstallShield
        /// folder under the user's application data, but only when the first folder exists. "1033"
        /// is returned when no folder or no suitable file is found.
        /// </summary>
        public string GetLanguageIdFromWindowsInstallerFolder(string productcode)
        {
            string language = "1033";
            // ProgramFiles comes from the environment, with a fixed path when the variable is
            // unset; in a 32-bit process on 64-bit Windows this variable points at the 32-bit
            // Program Files folder.
            string winInstFolder = Environment.GetEnvironmentVariable("ProgramFiles") ?? "C:\\Program Files";
            if (Directory.Exists(Path.Combine(Path.Combine(winInstFolder, "Windows Installer"), productcode)))
            {
                DirectoryInfo di = new DirectoryInfo(Path.Combine(Path.Combine(winInstFolder, "Windows Installer"), productcode));
                FileInfo[] fil = di.GetFiles("InstallShield_*.mst");
                if (fil.Length == 0)
                {
                    di =
                        new DirectoryInfo(
                            Path.Combine(
                                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                             "InstallShield"), productcode));
                    // DirectoryInfo.ToString returns the path it was built from, so this tests the
                    // fallback folder; if that folder is missing, fil keeps the empty array from
                    // the first search and the loop does nothing.
                    if (Directory.Exists(di.ToString()))
                    {
                        fil = di.GetFiles("InstallShield_*.mst");
                    }
                }
                foreach (FileInfo file in fil)
                {
                    // Only the part of the name between the prefix and the extension is used; when
                    // it is at least four characters long, its first four characters are taken as
                    // the language id. The first such file wins.
                    string languagePart = Path.GetFileNameWithoutExtension(file.Name).Substring("InstallShield_".Length);
                    // Example: InstallShield_2057.mst gives the part "2057", which has four
                    // characters and is passed on; InstallShield_ab.mst gives "ab" and is skipped.
                    if (languagePart.Length >= 4)
                    {
                        language = CultureAndLanguage.AvailableLanguages(languagePart.Substring(0, 4), 1);
                        break;
                    }
                }
            }
            return language;
        }

        /// <summary>
        /// Creates a fresh ConfigFileSettings on each call rather than using the ConfigFile
        /// property. Any exception is logged and "" is returned, so a failure and an empty setting
        /// look the same to the caller.
        /// </summary>
        public string GetValueFromSettingsSingleUserSettingsNodeAppConfig(string svConfigName)
        {
            string lv = "";
            try
            {
                ConfigFileSettings ini = new ConfigFileSettings();
                lv = ini.GetSingleUserSettingsNodeAppConfig(svConfigName);
            }
            catch (Exception ex)
            {
                this.Log("Reading ini-param-file in Bootstrapper", ex);
            }
            return lv;
        }
       
        /// <summary>
        /// Reads a value under HKEY_LOCAL_MACHINE. A missing key leaves the result "". A missing
        /// value makes GetValue return null, which the string cast passes through, so the caller
        /// gets null rather than "". A value that is not a string throws InvalidCastException,
        /// which is not caught.
        /// </summary>
        public string GetRegistryStringValue(string registryKeyPath, string registryStringValue)
        {
            string lv = "";
            try
            {
                RegistryKey lrk = Registry.LocalMachine;
                string hkeypath = registryKeyPath;
                lrk = lrk.OpenSubKey(hkeypath);
                if (lrk != null)
                {
                    lv = (string)lrk.GetValue(registryStringValue);
                }
                return lv;
            }
            catch (NullReferenceException)
            {
                return "";
            }
        }
        
        /// <summary>
        /// Same lookup for integer values. A missing key returns 0. A missing value makes GetValue
        /// return null, and unboxing null to int throws NullReferenceException, which the catch
        /// turns into -1. A value of another type, such as a string or QWORD, throws
        /// InvalidCastException, which is not caught.
        /// </summary>
        public int RegistryGetDWordValue(string registryKeyPath, string registryStringValue)
        {
            int lv = 0;
            try
            {
                RegistryKey lrk = Registry.LocalMachine;
                string hkeypath = registryKeyPath;
                lrk = lrk.OpenSubKey(hkeypath);
                if (lrk != null)
                {
                    lv = (int)lrk.GetValue(registryStringValue);
                }
                return lv;
            }
            catch (NullReferenceException)
            {
                return -1;
            }
        }

        /// <summary>
        /// Opens the key for writing and stores the int, which RegistryKey.SetValue writes as a
        /// DWORD. It returns 1 whether or not the key was found, since a missing key only skips the
        /// write; -1 comes back only from a NullReferenceException. Other exceptions, such as those
        /// from opening a protected key for writing, reach the caller.
        /// </summary>
        public int RegistrySetDWordValue(string registryKeyPath, string registryString, int registryInt32Value)
        {
            try
            {
                RegistryKey lrk = Registry.LocalMachine;
                string hkeypath = registryKeyPath;
                lrk = lrk.OpenSubKey(hkeypath, true);
                if (lrk != null)
                {
                    lrk.SetValue(registryString, registryInt32Value);
                }
                return 1;
            }
            catch (NullReferenceException)
            {
                return -1;
            }
        }
    }
}
