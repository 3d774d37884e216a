/*
 * Checks whether a directory suits an install: it must be on a fixed drive, sit on a volume with
 * enough free bytes, not start with two backslashes and have no compressed folder between it and
 * its root. It also checks that the primary screen meets a minimum size and probes a named SQL
 * Server instance through the registry, the Windows service list and the firewall. Each
 * Build…Check method runs one probe and wraps the outcome in a SystemChecksInformation with a
 * message constant and a log line padded to a fixed column. The directory and screen probes also
 * store their raw outcome in public properties. The RunAllChecks overloads and RunAllChecksSQL
 * collect these results into lists in a fixed order. The SQL probes share three values that must
 * be set in order: DetectSqlBitsInstance picks SQLBitsInstance, ResolveSqlRegistryDefaultPath maps
 * it to a registry root, and ResolveSqlInstanceInternalName reads the instance's internal key name
 * under that root.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Management;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using Microsoft.Win32;
using IxriLin;
using IxriLin.SupportObjects;
using IxriLin.Enumerators;

namespace IxriLin.OSInformation
{
    public class InstallationSystemChecks
    {
            #region "Enums"
                /// <summary>
                /// Kind of SQL Server install found for the instance, chosen by
                /// DetectSqlBitsInstance and turned into a registry root by
                /// ResolveSqlRegistryDefaultPath. SQLBitsInstance0 is what stays on a 64-bit OS
                /// when neither the native nor the Wow6432Node instance list names the instance,
                /// and it maps to no registry path at all; it is also the value of a new object
                /// before any detection has run.
                /// </summary>
                public enum EnuSQLBitsInstance
                {
                    SQLBitsInstance0 = 0,
                    SQLBitsInstance32On32BitsOS = 0x40,
                    SQLBitsInstance32On64BitsOS = 0x60,
                    SQLBitsInstance64on64BitsOS = 0x80
                }
            #endregion

            #region "Registry Constants"
                [DiagnosticInfo(@"_registrySQLRegPath")]
                internal const string SqlRegistryPath = @"Microsoft\Microsoft SQL Server";
                /// <summary>
                /// Wow6432Node is the registry view where 32-bit programs on 64-bit Windows record
                /// their keys; DetectSqlBitsInstance looks for the instance in both this view and
                /// the native one.
                /// </summary>
                [DiagnosticInfo(@"_regHKLMWow6432MicrosoftSQLServer")]
                internal const string RegistryWow6432SqlServerPath = @"SOFTWARE\Wow6432Node\Microsoft\Microsoft SQL Server";
                [DiagnosticInfo(@"_regHKLMMicrosoftSQLServer")]
                internal const string RegistryMicrosoftSqlServerPath = @"SOFTWARE\Microsoft\Microsoft SQL Server";
                [DiagnosticInfo(@"_regInstanceNameSQL")]
                internal const string RegistryInstanceNamesSqlPath = @"\Instance Names\SQL";
        
                [DiagnosticInfo(@"_regMSSQLServerSuperSocketNetLib")]
                internal const string RegistrySuperSocketNetLibPath = @"MSSQLServer\SuperSocketNetLib";
                [DiagnosticInfo(@"_regMSSQLServer")]
                internal const string SqlServerServiceName = @"MSSQLServer";
                [DiagnosticInfo(@"_regMSSQLServerInstanceNameSetup")]
                internal const string SetupKeyName = @"Setup";

                /// <summary>
                /// Subkey names under SuperSocketNetLib, one per protocol; each subkey holds an
                /// Enabled DWORD that IsSuperSocketProtocolEnabled reads, with 1 meaning on.
                /// </summary>
                [DiagnosticInfo(@"_regNP")]
                internal const string NamedPipesKeyName = @"Np";
                [DiagnosticInfo(@"_regSM")]
                internal const string SharedMemoryKeyName = @"Sm";
                [DiagnosticInfo(@"_regTCPIP")]
                internal const string TcpIpKeyName = @"tcp";
                [DiagnosticInfo(@"_regVIA")]
                internal const string ViaKeyName = @"Via";
                
                [DiagnosticInfo(@"_regEnabledStringValueName")]
                internal const string EnabledValueName = @"Enabled";
                [DiagnosticInfo(@"_regLoginModeStringValueName")]
                internal const string LoginModeValueName = @"LoginMode";
                [DiagnosticInfo(@"_regDisplayNameStringValueName")]
                internal const string DisplayNameValueName = @"DisplayName";
                [DiagnosticInfo(@"_SQLBinRoot")]
                internal const string SqlBinRootValueName = @"SQLBinRoot";

                [DiagnosticInfo(@"_SqlServerExeName")]
                internal const string SqlServerExeName = "sqlservr.exe";
                [DiagnosticInfo(@"_sqlbrowserExeName")]
                internal const string SqlBrowserExeName = "sqlbrowser.exe";
                /// <summary>
                /// Named instances run as a service called MSSQL$ followed by the instance name,
                /// while the default instance MSSQLSERVER runs under its own name; BuildServiceName
                /// applies this rule when looking up the service.
                /// </summary>
                [DiagnosticInfo(@"_sqlServerServicePrefix")]
                internal const string SqlServerServicePrefix = "MSSQL$";
                [DiagnosticInfo(@"_sqlBrowserServiceName")]
                internal const string SqlBrowserServiceName = "SQLBrowser";
                [DiagnosticInfo(@"_sqlServerDefaultInstanceName")]
                internal const string SqlServerDefaultInstanceName = "MSSQLSERVER";
            #endregion

            #region "Fields & Props"
                /// <summary>
                /// Storage behind the public properties below. The check methods overwrite these on
                /// every call, so each value reflects only the most recent probe on this object,
                /// not the worst or first result.
                /// </summary>
                [DiagnosticInfo("<IsInstallDirFixedDrive>k__BackingField")]
                internal Boolean InstallDirFixedDriveValue;
                [DiagnosticInfo("<IsInstallDirRootAvailableDiskSpaceSufficient>k__BackingField")]
                internal Boolean InstallDirSpaceSufficientValue;
                [DiagnosticInfo("<IsInstallDirUNCPath>k__BackingField")]
                internal Boolean InstallDirUncPathValue;
                [DiagnosticInfo("<IsInstallDirCompressed>k__BackingField")]
                internal Boolean InstallDirCompressedValue;
                /// <summary>
                /// Starts as an empty list in Init and only grows: CheckIfDirectoryIsNotCompressed
                /// with two arguments appends each compressed folder it finds, and no method in
                /// this class removes entries from it.
                /// </summary>
                [DiagnosticInfo("<InstallDirCompressedAt>k__BackingField")]
                internal List<String> InstallDirCompressedPathsValue;
                [DiagnosticInfo("<IsInstallDirType>k__BackingField")]
                internal DriveType InstallDirDriveTypeValue;
                [DiagnosticInfo("<IsScreenResolutionSufficient>k__BackingField")]
                internal Boolean ScreenResolutionSufficientValue;
                /// <summary>
                /// Holds {width, height} of the primary monitor as written by GetScreenResolution;
                /// it stays null until that method has run once on this object.
                /// </summary>
                [DiagnosticInfo("<ScreenResolution>k__BackingField")]
                internal Int32[] ScreenResolutionValue;
                /// <summary>
                /// Minimum screen size as {width, height}; Init sets {800, 600}, and both entries
                /// must be present because the comparison reads indexes 0 and 1.
                /// </summary>
                [DiagnosticInfo("<ScreenResolutionMinimumRequiement>k__BackingField")]
                internal Int32[] ScreenResolutionMinimumValue;
                [DiagnosticInfo("<AvailableDiskSpaceInMB>k__BackingField")]
                internal Double AvailableDiskSpaceMbValue;
                [DiagnosticInfo("<IsSQLServerInstanceRunning>k__BackingField")]
                internal Boolean SqlServerInstanceRunningValue;
                [DiagnosticInfo("<IsSQLServerInstanceRunningLog>k__BackingField")]
                internal Boolean SqlServerInstanceRunningLogValue;
                [DiagnosticInfo("<IsSQLBrowserRunning>k__BackingField")]
                internal Boolean SqlBrowserRunningValue;
                [DiagnosticInfo("<IsSQLServerPortSet>k__BackingField")]
                internal Boolean SqlServerPortSetValue;
                [DiagnosticInfo("<ApplicationInstallDir>k__BackingField")]
                internal String ApplicationInstallDirValue;
                [DiagnosticInfo("<ApplicationDatabaseFilesDir>k__BackingField")]
                internal String ApplicationDatabaseFilesDirValue;
                [DiagnosticInfo("<DiskSpaceRequired>k__BackingField")]
                internal Double DiskSpaceRequiredValue;
                /// <summary>
                /// Column width that FormatLogLine pads each log label to before the separator and
                /// status; Init sets 80, and detail lines are indented with PadLeft of this width
                /// plus 20.
                /// </summary>
                [DiagnosticInfo("<LogFileSeparator>k__BackingField")]
                internal int LogFileSeparatorWidthValue;
                [DiagnosticInfo("<SQLServerInstanceName>k__BackingField")]
                internal String SqlServerInstanceNameValue;
                [DiagnosticInfo("<SQLBitsInstance>k__BackingField")]
                internal EnuSQLBitsInstance SqlBitsInstanceValue;
                [DiagnosticInfo("<SQLServerRegistryDefaultPath>k__BackingField")]
                internal String SqlServerRegistryDefaultPathValue;
                [DiagnosticInfo("<SQLInstanceInternalName>k__BackingField")]
                internal String SqlInstanceInternalNameValue;
            #endregion
        
            #region "Constructors"
                /// <summary>
                /// Every constructor funnels into Init, passing an empty string for any directory
                /// or instance name not supplied; the SQL checks later use the instance name as a
                /// registry value name and to build service names, and the directory checks use the
                /// two paths as given.
                /// </summary>
                public InstallationSystemChecks()
                {
                    Init("", "", "");
                }
                public InstallationSystemChecks(String InstallDir)
                {
                    Init(InstallDir, "", "");
                }
                public InstallationSystemChecks(String InstallDir, String DataBaseDirectory)
                {
                    Init(InstallDir, DataBaseDirectory, "");
                }
                public InstallationSystemChecks(String InstallDir, String DatabaseDirectory, String InstanceName)
                {
                    Init(InstallDir, DatabaseDirectory, InstanceName);
                }
                /// <summary>
                /// Sets the inputs and defaults every check relies on, replaces the
                /// compressed-folder list with a new empty one, and writes an empty entry and a
                /// section header to the install log. Calling it again resets these fields but
                /// leaves SQLBitsInstance, SQLServerRegistryDefaultPath and SQLInstanceInternalName
                /// from earlier SQL runs untouched.
                /// </summary>
                public void Init(String InstallDir, String DataBaseDirectory, String InstanceName)
                {
                    ApplicationInstallDir = InstallDir;
                    ApplicationDatabaseFilesDir = DataBaseDirectory;
                    ScreenResolutionMinimumRequiement = new Int32[] { 800, 600 };
                    // Value is in bytes: 1.572864e9 / 1024 is 1,536,000 KB, and 1.572864e9 /
                    // 1,048,576 is exactly 1500, which is what GetDiskSpaceConstant prints as the
                    // requirement in messages and logs.
                    DiskSpaceRequired = 1.572864e+9;// 1,536Mb
                    LogFileSeparator = 80;
                    SQLServerInstanceName = InstanceName;
                    InstallDirCompressedAt = new List<string>();
                    LogException("");
                    LogException("---------InstallationSystemChecks---------" + '\n');
                }
            #endregion

            #region "Install directory checks"
                /// <summary>
                ///     Check if the install directory is a fixed drive.
                /// </summary>
                /// <returns>Result of thest type. True - Installation drive is fixed. False - Installation drive is NOT fixed.</returns>
                public Boolean IsInstallDirFixedDrive
                {
                    get { return InstallDirFixedDriveValue; }
                    set { InstallDirFixedDriveValue = value; }
                }
                /// <summary>
                ///     Check if the installation directory is on the windows root drive (i.e. C:\) has more then the required 
                ///     ammount of MB of free space
                /// </summary>
                /// <returns>Result of the spesified directory check test.</returns>
                public Boolean IsInstallDirRootAvailableDiskSpaceSufficient
                {
                    get { return InstallDirSpaceSufficientValue; }
                    set { InstallDirSpaceSufficientValue = value; }
                }
                /// <summary>
                ///     Check if the installation directory is a valid UNC network drive.
                /// </summary>
                /// <returns>Result of the spesified directory check test. -In TRUE, instalation directory is a valid UNC network drive.</returns>
                public Boolean IsInstallDirUNCPath
                {
                    get { return InstallDirUncPathValue; }
                    set { InstallDirUncPathValue = value; }
                }
                /// <summary>
                ///     Check if the installation directory is compressed.
                /// </summary>
                /// <returns> Result of the spesified directory check test.</returns>
                public Boolean IsInstallDirCompressed
                {
                    get { return InstallDirCompressedValue; }
                    set { InstallDirCompressedValue = value; }
                }
                /// <summary>
                ///     Check to see if the checked directory is compressed if so this property will save the directory.
                /// </summary>
                /// <returns> List of directories which are compressed.</returns>
                public List<String> InstallDirCompressedAt
                {
                    get { return InstallDirCompressedPathsValue; }
                    set { InstallDirCompressedPathsValue = value; }
                }
                /// <summary>
                ///     Check if the installation directory is on a spesified drive type. I.E. FixedDrive / Networkdrive etc.
                /// </summary>
                public DriveType IsInstallDirType
                {
                    // Written by IsDriveOfType with the drive's real type, so it reflects the last
                    // drive tested even when the fixed-drive test failed; when no drive matched
                    // the path it keeps its previous value.
                    get { return InstallDirDriveTypeValue; }
                    set { InstallDirDriveTypeValue = value; }
                }
                /// <summary>
                /// Set by CheckIfScreenResolutionIsAboveMinimumRequirement to the outcome of its
                /// last run.
                /// </summary>
                public Boolean IsScreenResolutionSufficient
                {
                    get { return ScreenResolutionSufficientValue; }
                    set { ScreenResolutionSufficientValue = value; }
                }
                public Int32[] ScreenResolution
                {
                    get { return ScreenResolutionValue; }
                    set { ScreenResolutionValue = value; }
                }
                public Int32[] ScreenResolutionMinimumRequiement
                {
                    get { return ScreenResolutionMinimumValue; }
                    set { ScreenResolutionMinimumValue = value; }
                }
                /// <summary>
                /// Holds the byte count last read by GetAvailableDiskSpace, not a megabyte figure;
                /// GetDiskSpaceConstant divides by 1,048,576 when that value has to be shown in MB.
                /// </summary>
                public Double AvailableDiskSpaceInMB
                {
                    get { return AvailableDiskSpaceMbValue; }
                    set { AvailableDiskSpaceMbValue = value; }
                }
                public Boolean IsSQLServerInstanceRunning
                {
                    get { return SqlServerInstanceRunningValue; }
                    set { SqlServerInstanceRunningValue = value; }
                }
                public Boolean IsSQLServerInstanceRunningLog
                {
                    get { return SqlServerInstanceRunningLogValue; }
                    set { SqlServerInstanceRunningLogValue = value; }
                }
                public Boolean IsSQLBrowserRunning
                {
                    get { return SqlBrowserRunningValue; }
                    set { SqlBrowserRunningValue = value; }
                }
                public Boolean IsSQLServerPortSet
                {
                    get { return SqlServerPortSetValue; }
                    set { SqlServerPortSetValue = value; }
                }
                public String ApplicationInstallDir
                {
                    get { return ApplicationInstallDirValue; }
                    set { ApplicationInstallDirValue = value; }
                }
                public String ApplicationDatabaseFilesDir
                {
                    get { return ApplicationDatabaseFilesDirValue; }
                    set { ApplicationDatabaseFilesDirValue = value; }
                }
                /// <summary>
                /// Compared with strict greater-than against the volume's free bytes in
                /// CheckDirectoryRootAvailableDiskSpace, so any new value must also be given in
                /// bytes.
                /// </summary>
                public Double DiskSpaceRequired
                {
                    get { return DiskSpaceRequiredValue; }
                    set { DiskSpaceRequiredValue = value; }
                }
                /// <summary>
                /// Private, so only this class uses it, as the padding width in FormatLogLine and
                /// as the base of the PadLeft(LogFileSeparator + 20) indent for detail lines under
                /// a check's status line.
                /// </summary>
                [DiagnosticInfo("LogFileSeparator")]
                private int LogFileSeparator
                {
                    get { return LogFileSeparatorWidthValue; }
                    set { LogFileSeparatorWidthValue = value; }
                }
                /// <summary>
                /// Instance name as listed under Instance Names\SQL. IsServiceRunning returns false
                /// without looking up any service when this is null or empty, which also affects
                /// the browser service check.
                /// </summary>
                public String SQLServerInstanceName
                {
                    get { return SqlServerInstanceNameValue; }
                    set { SqlServerInstanceNameValue = value; }
                }
                /// <summary>
                /// Set only by DetectSqlBitsInstance; ResolveSqlRegistryDefaultPath reads it, so
                /// detection must run before the registry root is resolved.
                /// </summary>
                public EnuSQLBitsInstance SQLBitsInstance
                {
                    get { return SqlBitsInstanceValue; }
                    set { SqlBitsInstanceValue = value; }
                }
                /// <summary>
                /// Registry root chosen for the instance's bitness, or null when SQLBitsInstance is
                /// SQLBitsInstance0; every SQL registry path in this class is built on top of it.
                /// </summary>
                public String SQLServerRegistryDefaultPath
                {
                    get { return SqlServerRegistryDefaultPathValue; }
                    set { SqlServerRegistryDefaultPathValue = value; }
                }
                /// <summary>
                /// Internal key name read from Instance Names\SQL, for example MSSQL10.SQLEXPRESS.
                /// When the lookup finds nothing it is null, which makes the registry path builders
                /// return empty lists and FindSqlServerExecutablePath return null.
                /// </summary>
                public String SQLInstanceInternalName
                {
                    get { return SqlInstanceInternalNameValue; }
                    set { SqlInstanceInternalNameValue = value; }
                }


                /// <summary>
                ///     Check if the installation directory is contained on fixed disk.
                /// </summary>
                /// <returns>Result of thest type. True - Installation drive is fixed. False - Installation drive is NOT fixed.</returns>
                public Boolean CheckIfDirectoryIsFixedDrive(String Path)
                {
                    Boolean Result = false;
                    DriveInfo Drive = null;

                    // DirectoryInfo throws for an empty or malformed path and DriveInfo.GetDrives
                    // can throw on I/O or access errors; all of these are logged and the result
                    // stays false, so callers of this check never see an exception.
                    try
                    {
                        //2 Check if the installation directoy is on a FixedDrive
                        Drive = GetDriveInfoObjectFromPath(Path);
                        // A path whose root matches no mounted drive, such as \\server\share\dir
                        // whose root is the share, yields a null drive; the check then fails
                        // without updating IsInstallDirType.
                        if (Drive != null) { Result = IsDriveOfType(Drive, DriveType.Fixed); }
                    }
                    catch (Exception oEx) { LogException(oEx); }

                    // The outcome is also stored in IsInstallDirFixedDrive, including the false
                    // left behind when an exception was caught and logged.
                    IsInstallDirFixedDrive = Result;
                    return Result;
                }
                /// <summary>
                ///     Check if the installation directory is contained on fixed disk.
                /// </summary>
                /// <param name="DirectoryToCheck">Directory from which to obtain the DriveInfo Object.</param>
                /// <returns>Drive object of drive which is type.</returns>
                public DriveInfo GetDriveInfoObjectFromPath(String DirectoryToCheck)
                {
                    // Matches by root instead of querying the path itself, so a directory that
                    // does not exist yet still resolves to its drive: D:\NewApp\Data gives the D:\
                    // drive. Returns null when no drive has that root or the drive list is empty;
                    // an invalid path throws from FindDriveForPath.
                    DriveInfo DrivePathType = null;
                    DriveInfo[] allDrives = DriveInfo.GetDrives();
                    if (DriveListHasEntries(allDrives)) { DrivePathType = FindDriveForPath(allDrives, DirectoryToCheck); }

                    return DrivePathType;
                }
                [DiagnosticInfo("MoreThenOneDriveFound")]
                internal Boolean DriveListHasEntries(DriveInfo[] allDrives)
                {
                    // An empty drive array logs and returns false; a null array raises
                    // NullReferenceException on Length, which is caught and logged in the same
                    // way, so the caller skips the root match in both cases.
                    Boolean Result = false;
                    try
                    {
                            if (allDrives.Length > 0) { Result = true; }
                            else { LogException("MoreThenOneDriveFound()", "There are no drives found to at this directory.", "InstallationSystemChecks;"); }
                    }
                    catch (NullReferenceException) { LogException("MoreThenOneDriveFound()", "Are you sure you used correct path.", "InstallationSystemChecks;"); }

                    return Result;
                }
                [DiagnosticInfo("CheckIfRootDriveMatches")]
                internal DriveInfo FindDriveForPath(DriveInfo[] Drives, String DirectoryToCheck)
                {
                    DriveInfo ReturnDrive = null;

                    // DirectoryInfo accepts paths that do not exist and only its Root is used
                    // here; an empty string throws ArgumentException from this constructor, which
                    // callers have to handle.
                    DirectoryInfo DirToCheck = new DirectoryInfo(DirectoryToCheck);

                    foreach (DriveInfo drive in Drives)
                    {
                        // Roots are compared ignoring case, so c:\apps\tool with root c:\ matches
                        // the drive C:\. The first matching drive wins, and null is returned when
                        // none matches.
                        if (String.Compare(drive.RootDirectory.ToString(),
                                           DirToCheck.Root.ToString(),
                                           StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            ReturnDrive = drive;
                            break;
                        }
                    }
                    return ReturnDrive;
                }
                [DiagnosticInfo("isInstallationDriveOfSpedifiedType")]
                internal Boolean IsDriveOfType(DriveInfo Drive, DriveType DriveTypeToCheckAgainst)
                {
                    Boolean Result = false;
                    // Records the drive's real type before comparing, so when a fixed-drive check
                    // fails IsInstallDirType shows what was found instead, for example Network or
                    // Removable.
                    IsInstallDirType = Drive.DriveType;
                    if (Drive.DriveType == DriveTypeToCheckAgainst ) { Result = true; }
                    return Result;
                }

                /// <summary>
                ///     Check if the installation directory is on the windows root drive (i.e. C:\) has more then the required 
                ///     ammount of MB of free space
                /// </summary>
                /// <returns>Result of the spesified directory check test.</returns>
                public Boolean CheckDirectoryRootAvailableDiskSpace(String DirectoryPath, Double MinimumDiskSpaceRequired)
                {
                    // Uses the free space of the whole volume the path lives on, not of the
                    // folder, and the path need not exist. When no drive matches the path the
                    // result stays false and GetAvailableDiskSpace is not called.
                    Boolean Result = false;

                    DriveInfo Drive = GetDriveInfoObjectFromPath(DirectoryPath);
                    // The comparison is strict: with DiskSpaceRequired at 1,572,864,000 bytes, a
                    // volume with exactly that many free bytes fails and one with a single byte
                    // more passes.
                    if (Drive != null) if (GetAvailableDiskSpace(Drive) > MinimumDiskSpaceRequired) { Result = true; }

                    IsInstallDirRootAvailableDiskSpaceSufficient = Result;
                    return Result;
                }

                /// <summary>
                ///     Retrieves information about the amount of space available on a drive.
                /// </summary>
                /// <returns>The amount of free space in bytes</returns>
                public Double GetAvailableDiskSpace(DriveInfo Drive)
                {
                    Double MBytes = 0;
                    try 
                    {
                        // TotalFreeSpace counts all free bytes on the volume without regard to
                        // per-user disk quotas, so it can be larger than what the current user may
                        // actually write.
                        MBytes = Drive.TotalFreeSpace;
                    }
                    catch (NullReferenceException ex) 
                    {
                        // A null drive is logged and then thrown on to the caller;
                        // CheckDirectoryRootAvailableDiskSpace never passes null, and the
                        // disk-space log lines test for null before calling.
                        LogException("GetAvailableDiskSpace",ex.Message,"NullReferenceException"); 
                        throw ex;
                    }
                    catch (IOException ex) 
                    {
                        // A drive that is not ready raises IOException when its free space is
                        // read; it is logged and the method reports 0 bytes, so the space check
                        // fails instead of aborting the whole run.
                        LogException("GetAvailableDiskSpace",ex.Message,"java.io.IOException");
                    }
                    AvailableDiskSpaceInMB = MBytes;
                    return MBytes;
                }

                /// <summary>
                    /// Check to see if the spesified directory i.e. \\localhost\C$\Users is valid path..
                    /// </summary>
                    /// <param name="ApplicationInstallDirecotry">
                    ///     <para>Both forward and backslashes are acceptable, but the path must otherwise be valid for the </para>
                    ///     local machine, mapped drives are not valid Universal Naming Convention path.
                    /// </param>
                    /// <returns>Result of the spesified directory check test. -In TRUE, instalation directory is a valid UNC network drive.</returns>
                public Boolean CheckIfDirectoryIsNonUNCPath(String ApplicationInstallDirecotry)
                {
                    // Only a leading pair of backslashes marks a UNC path here: \\server\share\app
                    // gives false and C:\app gives true. A path written with forward slashes, or a
                    // drive letter mapped to a share, passes as non-UNC. A null path throws from
                    // StartsWith. IsInstallDirUNCPath receives the same value, so it is true for a
                    // local path.
                    Boolean Result = true;
                    //Check if this is a valid UNC Path
                    //*http://msdn.microsoft.com/en-us/library/system.io.directory_methods.aspx
                    if (ApplicationInstallDirecotry.StartsWith(@"\\")) { Result = false; }

                    IsInstallDirUNCPath = Result;
                    return Result;
                }

                /// <summary>
                ///     Check to see if the spesified directory isnt a compressed drive (i.e. D:\  can be C:\NTFSdrive\Directory\)
                /// </summary>
                /// <param name="Path">
                ///         Installation directory.
                /// </param>
                /// <returns>Result of the spesified directory check test.</returns>
                public Boolean CheckIfDirectoryIsNotCompressed(String Path)
                {
                    // Walks up from a path that does not exist yet to its nearest existing
                    // ancestor and tests only that one folder: for C:\Apps\New where only C:\Apps
                    // exists, C:\Apps decides. True means not compressed. When even the root does
                    // not exist, HasDirectoryAttributes returns true. Unlike the two-argument
                    // overload it adds nothing to InstallDirCompressedAt.
                    bool IsDirectoryCompressed = true;
                    DirectoryInfo DirInf = new DirectoryInfo(Path);
                    if (!DirInf.Exists)
                    {
                        if (DirInf.Parent != null) { IsDirectoryCompressed = CheckIfDirectoryIsNotCompressed(DirInf.Parent.FullName); }
                        else { IsDirectoryCompressed = HasDirectoryAttributes(DirInf, FileAttributes.Compressed, FileAttributes.Compressed); }
                    }
                    else { IsDirectoryCompressed = HasDirectoryAttributes(DirInf, FileAttributes.Compressed, FileAttributes.Compressed); }

                    IsInstallDirCompressed = IsDirectoryCompressed;
                    return IsDirectoryCompressed;
                }
                /// <summary>
                ///     Check to see if the spesified directory and all its preceding directories are not comrpessed (i.e. C:\ can be C:\ )
                /// </summary>
                /// <param name="Path">
                ///         Installation directory.
                /// </param>
                /// <param name="AllDirectoriesUpToRoot">
                ///         Set to true to check all the preceding directories up to and including tyhe rute directory
                /// </param>
                /// <returns>
                ///         Result of the spesified directory check test.
                /// </returns>
                public Boolean CheckIfDirectoryIsNotCompressed(String Path, Boolean AllDirectoriesUpToRoot)
                {
                    // Tests the path and every ancestor up to the root. Each one that exists and
                    // carries the Compressed attribute is appended to InstallDirCompressedAt and
                    // makes the result false, while missing folders count as not compressed. For
                    // C:\Data\App with only C:\Data compressed, the list gains C:\Data and the
                    // result is false.
                    bool IsDirectoryCompressed = true;
                    List<DirectoryInfo> ListOfDirs = new List<DirectoryInfo>();

                    ListOfDirs = GetParentDirectories(Path);
                    foreach (DirectoryInfo DirInf in ListOfDirs)
                    {
                        if (!HasDirectoryAttributes(DirInf, FileAttributes.Compressed, FileAttributes.Compressed))
                        {
                            // Entries from earlier calls are kept: when RunAllChecks() tests the
                            // install directory and then the database directory, the second
                            // failure message also lists folders found for the first, and a folder
                            // shared by both paths, such as a compressed C:\, appears twice.
                            InstallDirCompressedAt.Add(DirInf.FullName);
                            IsDirectoryCompressed = false;
                        }
                    }
                    IsInstallDirCompressed = IsDirectoryCompressed;
                    return IsDirectoryCompressed;
                }
                [DiagnosticInfo("GetDirecoryInfoParent")]
                internal DirectoryInfo GetParentDirectory(DirectoryInfo DirInf)
                {
                    // Returns null once the root is reached, which is what ends the walk in
                    // GetParentDirectories.
                    DirectoryInfo DirInfParent = null;
                    if (DirInf.Parent != null) { DirInfParent = DirInf.Parent; }
                    return DirInfParent;
                }
                [DiagnosticInfo("CheckIfDirectroryInfoObjectIsNull")]
                internal Boolean IsDirectoryInfoNotNull(DirectoryInfo DirInf)
                {
                    Boolean Result = false;
                    if (DirInf != null) { Result = true; }
                    return Result;
                }
                [DiagnosticInfo("GetParentDirectories")]
                internal List<DirectoryInfo> GetParentDirectories(String Path)
                {
                    // Builds the chain from the given path up to its root, nearest first: C:\A\B
                    // yields C:\A\B, C:\A and C:\. The path need not exist, since DirectoryInfo
                    // does not touch the disk to compute parents; an empty path throws
                    // ArgumentException from the constructor and is not caught here.
                    List<DirectoryInfo> Result = new List<DirectoryInfo>();

                    DirectoryInfo curDirInf = new DirectoryInfo(Path);
                    if (IsDirectoryInfoNotNull(curDirInf)) 
                    {
                        Result.Add(curDirInf);
                        // The loop stops once GetParentDirectory returns null, that is after the
                        // root has been added; the check inside the loop keeps that final null out
                        // of the list.
                        while (curDirInf != null)
                        {
                            curDirInf = GetParentDirectory(curDirInf);
                            if (IsDirectoryInfoNotNull(curDirInf)) 
                            {
                                curDirInf = new DirectoryInfo(curDirInf.FullName);
                                Result.Add(curDirInf);
                            }
                        }//while
                    }
                    return Result;
                }//GetParentDirecotires

                [DiagnosticInfo("CheckIfDirectoryAttributesMatch")]
                internal Boolean HasDirectoryAttributes(DirectoryInfo DirInf, FileAttributes AttributeToMatch, FileAttributes AttributeToNOTMatch)
                {
                    // Returns false only when the directory exists and its attributes masked with
                    // AttributeToMatch equal AttributeToNOTMatch. Every caller passes
                    // FileAttributes.Compressed for both, which means false for an existing
                    // compressed folder; a missing folder or an uncompressed one returns true, so
                    // callers read true as not compressed.
                    bool IsDirectoryCompressed = true;
                    if (Directory.Exists(DirInf.FullName) && ((DirInf.Attributes & AttributeToMatch) == AttributeToNOTMatch))
                    { IsDirectoryCompressed = false; }
                    return IsDirectoryCompressed;
                }
            #endregion
        
            #region "Screen resolution checks"
                /// <summary>
                ///     Checks if screen resolution match the inspecified minimum and returns false if they dont.
                /// </summary>
                /// <param name="MinimumScrenResHeightWidth">
                ///     [In] MinimumScreenResolutionHeight.
                ///     [Out] Result of the spesified screen resolution test.
                /// </param>
                public Boolean CheckIfScreenResolutionIsAboveMinimumRequirement(Int32[] MinimumScrenResHeightWidth)
                {
                    // Index 0 is compared as width and index 1 as height, the order
                    // GetScreenResolution fills, and both must meet the minimum. With the {800,
                    // 600} default, 1024x768 passes and 1280x560 fails on height. A minimum array
                    // with fewer than two elements throws IndexOutOfRangeException.
                    Boolean Result = false;
                    Int32[] CurrentOSScreenResolution = new Int32[2];
                    CurrentOSScreenResolution = GetScreenResolution();
                    if (CurrentOSScreenResolution[0] >= MinimumScrenResHeightWidth[0] && 
                        CurrentOSScreenResolution[1] >= MinimumScrenResHeightWidth[1] ) { Result = true; }

                    IsScreenResolutionSufficient = Result;
                    return Result;
                }

                /// <summary>
                ///     Get Current Screen resolution
                /// </summary>
                /// <returns>
                ///     Resolution settings
                /// </returns>
                [DiagnosticInfo("GetScreenResolution")]
                internal Int32[] GetScreenResolution()
                {
                    // Reads only the primary monitor, so a larger secondary screen does not count.
                    // The same array is stored in ScreenResolution, which
                    // BuildScreenResolutionCheck reads right after the comparison.
                    Int32[] PrimaryMonitorHeightWidth = new Int32[2];
                    PrimaryMonitorHeightWidth[0] = SystemInformation.PrimaryMonitorSize.Width;
                    PrimaryMonitorHeightWidth[1] = SystemInformation.PrimaryMonitorSize.Height;
                    ScreenResolution = PrimaryMonitorHeightWidth;
                    return PrimaryMonitorHeightWidth;
                }
            #endregion

            #region "Run All Checks"

                #region "DevEnvironment Checks"
                /// <summary>
                ///     Run all dev environment checks
                /// </summary>
                public List<SystemChecksInformation> RunAllChecks(String InstallDirDirectoryPath)
                {
                    // Tests only the given directory, followed by the screen check, and returns
                    // five results in the order they are added. Because the compressed-folder list
                    // is shared, folders found by earlier calls on the same object are reported
                    // again in this run's failure message.
                    List<SystemChecksInformation> Result = new List<SystemChecksInformation>();

                    //Install Directory Checks
                    Result.Add( BuildFixedDriveCheck       (InstallDirDirectoryPath, SystemChecksInformation.enuSystemChecks.SystemChecks_InstallDirLocalDisk) );
                    // The disk-space check here and in the other RunAllChecks overload creates a
                    // DriveInfo directly from the path. An empty or UNC path makes that check fail.
                    Result.Add( BuildDiskSpaceCheck(InstallDirDirectoryPath, SystemChecksInformation.enuSystemChecks.SystemChecks_InstallDirEnougDiskSpace) );
                    Result.Add( BuildNonUncPathCheck      (InstallDirDirectoryPath, SystemChecksInformation.enuSystemChecks.SystemChecks_InstallDirNonUNCPath) );
                    Result.Add( BuildNotCompressedCheck   (InstallDirDirectoryPath, SystemChecksInformation.enuSystemChecks.SystemChecks_InstallDirDirectoryNotCompressed) );
                    
                    //PC Checks
                    Result.Add( BuildScreenResolutionCheck(SystemChecksInformation.enuSystemChecks.SystemChecks_ScreenResolution));

                    return Result;
                }
                /// <summary>
                ///     Run all dev environment checks
                /// </summary>
                public List<SystemChecksInformation> RunAllChecks()
                {
                    // Uses ApplicationInstallDir and ApplicationDatabaseFilesDir from the
                    // constructor and returns nine results: four install-directory checks, four
                    // database-directory checks, then the screen check. With the one- or
                    // zero-argument constructors a directory is an empty string; the
                    // not-compressed check then lets the ArgumentException from DirectoryInfo
                    // escape, so this overload throws.
                    List<SystemChecksInformation> Result = new List<SystemChecksInformation>();

                    //Install Directory Checks
                    Result.Add(BuildFixedDriveCheck(ApplicationInstallDir, SystemChecksInformation.enuSystemChecks.SystemChecks_InstallDirLocalDisk));
                    Result.Add(BuildDiskSpaceCheck(ApplicationInstallDir, SystemChecksInformation.enuSystemChecks.SystemChecks_InstallDirEnougDiskSpace));
                    Result.Add(BuildNonUncPathCheck(ApplicationInstallDir, SystemChecksInformation.enuSystemChecks.SystemChecks_InstallDirNonUNCPath));
                    Result.Add(BuildNotCompressedCheck(ApplicationInstallDir, SystemChecksInformation.enuSystemChecks.SystemChecks_InstallDirDirectoryNotCompressed));
                    //DataBase Directory Checks
                    Result.Add(BuildFixedDriveCheck(ApplicationDatabaseFilesDir, SystemChecksInformation.enuSystemChecks.SystemChecks_DataBaseDirLocalDisk));
                    Result.Add(BuildDiskSpaceCheck(ApplicationDatabaseFilesDir, SystemChecksInformation.enuSystemChecks.SystemChecks_DataBaseDirEnougDiskSpace));
                    Result.Add(BuildNonUncPathCheck(ApplicationDatabaseFilesDir, SystemChecksInformation.enuSystemChecks.SystemChecks_DataBaseDirNonUNCPath));
                    Result.Add(BuildNotCompressedCheck(ApplicationDatabaseFilesDir, SystemChecksInformation.enuSystemChecks.SystemChecks_DataBaseDirDirectoryNotCompressed));

                    //PC Checks
                    Result.Add(BuildScreenResolutionCheck(SystemChecksInformation.enuSystemChecks.SystemChecks_ScreenResolution));

                    return Result;
                }
                #endregion

                #region "SQL Checks"
                /// <summary>
                /// The three resolve calls must run first and in this order: the registry root
                /// depends on SQLBitsInstance, and the internal name is read under that root; every
                /// Build…Check below reads the state they leave behind. Eight results come back in
                /// the order added, and exceptions from the registry helpers reach the caller.
                /// </summary>
                public List<SystemChecksInformation> RunAllChecksSQL()
                {
                    List<SystemChecksInformation> Result = new List<SystemChecksInformation>();

                    try
                    {
                            DetectSqlBitsInstance(SQLServerInstanceName);
                            ResolveSqlRegistryDefaultPath(SQLServerInstanceName);
                            ResolveSqlInstanceInternalName(SQLServerInstanceName);

                            Result.Add(BuildSqlExecutableCheck(SQLServerInstanceName, SystemChecksInformation.enuSystemChecks.SystemChecks_SQL_SqlServrExe));
                            Result.Add(BuildNamedPipesCheck(SystemChecksInformation.enuSystemChecks.SystemChecks_SQL_NamedPipesEnabled));
                            Result.Add(BuildSharedMemoryCheck(SystemChecksInformation.enuSystemChecks.SystemChecks_SQL_SharedMemoryEnabled));
                            Result.Add(BuildTcpIpCheck(SystemChecksInformation.enuSystemChecks.SystemChecks_SQL_TCPIPEnabled));
                            Result.Add(BuildMixedModeCheck(SystemChecksInformation.enuSystemChecks.SystemChecks_SQL_SqlServerAuthenticationMixedMode));
                            Result.Add(BuildSqlServiceRunningCheck(SystemChecksInformation.enuSystemChecks.SystemChecks_SQL_SqlServerExeServiceRunning));
                            Result.Add(BuildSqlBrowserRunningCheck(SystemChecksInformation.enuSystemChecks.SystemChecks_SQL_SqlBrowserServiceExeRunning));
                            Result.Add(BuildBrowserFirewallCheck(SystemChecksInformation.enuSystemChecks.SystemChecks_SQLServerInstanceSQLBrowserSQLPortSetInFireWall));
                    }
                    catch (Exception ex) { throw ex; }

                    return Result;
                }
                #endregion

                /// <summary>
                ///     Run the directory compression check
                /// </summary>
                public SystemChecksInformation RunIsDirectoryNotCompressed(String directoryPath)
                {
                    // Runs the full walk-to-root compression check on any directory, but labels
                    // the result with the install-directory check ID whatever directory is passed,
                    // and adds any compressed folders it finds to the shared list.
                    return BuildNotCompressedCheck(directoryPath, SystemChecksInformation.enuSystemChecks.SystemChecks_InstallDirDirectoryNotCompressed);
                } 
            #endregion
        
            #region "Run checks specified"
            /// <summary>
            /// Every Build…Check follows the same shape: a new SystemChecksInformation tagged with
            /// CheckType, one probe that sets Status, a message constant and a log line padded to
            /// LogFileSeparator. RequirePass is true here, so a failing directory is logged as No
            /// rather than Failed.
            /// </summary>
            [DiagnosticInfo("IsDirectoryLocalDisk")]
            internal SystemChecksInformation BuildFixedDriveCheck(String DirectoryPath, SystemChecksInformation.enuSystemChecks CheckType)
                {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = "IsDirectoryLocalDisk";
                Result.Description = "Check If Directory Is Local Disk.";
                Result.RequirePass = true;
                #endregion

                #region "Set Check Status"
                Result.Status = CheckIfDirectoryIsFixedDrive(DirectoryPath);
                if (Result.Status) 
                {
                    Result.DescriptionMessage = CreateNamedConstant("Pass");
                    Result.Message = "Pass";
                }
                else
                {
                    // Attached as the Usercorrection value of the Failed constant;
                    // BuildNonUncPathCheck uses the same wording, so edits to the guidance belong
                    // in both places.
                    String Usercorrection = "Specify a local directory which is not part of a network and is not compressed. Drive types of the file system may be: "+'\n'+'\n'+
                                            @"Fixed Drive - Driver installed on this computer such as a solid-state drive on the local system starting with (i.e. C:\MyPath )"+'\n'+
                                            @"Unknown Drive - There is a problem with the file system such as (i.e. \\127.0.0.1\...) File system is a network drive."
                                            ;
                    Result.DescriptionMessage = CreateSingleValueConstant("Failed" ,"Usercorrection" ,Usercorrection);
                    Result.Message = "Failed";
                }
                #endregion

                // The label comes from StringDecryptor and the path is shown in brackets, padded
                // to 80 columns, followed by " :  " and Yes or No from StatusText.
                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1900), DirectoryPath, LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));
            
                return Result;
            }
            /// <summary>
            /// RequirePass is true. On failure the message constant carries three keyed values
            /// instead of a single correction text, so the user sees the drive, the requirement and
            /// what is free.
            /// </summary>
            [DiagnosticInfo("IsDirectoryRootAvailableDiskspaceSufficient")]
            internal SystemChecksInformation BuildDiskSpaceCheck(String DirectoryPath, SystemChecksInformation.enuSystemChecks CheckType)
            {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = "IsDirectoryRootAvailableDiskspaceSufficient";
                Result.Description = "Check If Directory Root Available Disk space is Sufficient.";
                Result.RequirePass = true;
                #endregion

                #region "Set Check Status"
                    DriveInfo Drive = null;
                    try
                    {
                        // The status is computed before the DriveInfo is made, so a path that then
                        // fails in the DriveInfo constructor keeps the status already set. An
                        // ArgumentException from CheckDirectoryRootAvailableDiskSpace itself, as
                        // for an empty path, skips both steps and only logs.
                        Result.Status = CheckDirectoryRootAvailableDiskSpace(DirectoryPath, DiskSpaceRequired);
                        // A drive created from a full path keeps only its root. The constructor throws
                        // for a UNC or empty path, and the check then reports failed.
                        Drive = new DriveInfo(DirectoryPath);
                    }
                    catch (ArgumentException oEx) { LogException(oEx); }
                    if(Result.Status) 
                    {
                        Result.DescriptionMessage = CreateNamedConstant("Pass");
                        Result.Message = "Pass";
                    }
                    else
                    {
                        // Keys and KeyValues are parallel lists and must stay in the same order:
                        // for a volume with 900 MB free the pairs are DirectoryPath C:\,
                        // RequiredMemory 1500 MB and Available 900 MB.
                        List<string> Keys = new List<string>();
                        List<string> KeyValues = new List<string>();
                        Keys.Add("DirectoryPath");
                        Keys.Add("RequiredMemory");
                        Keys.Add("Available");

                        // Falls back to the raw path and to 0 free bytes when no DriveInfo could
                        // be made, so the failure message still carries all three values.
                        KeyValues.Add(Drive != null ? Drive.RootDirectory.ToString() : DirectoryPath);
                        KeyValues.Add(GetDiskSpaceConstant(DiskSpaceRequired, "MB"));
                        KeyValues.Add(GetDiskSpaceConstant(Drive != null ? GetAvailableDiskSpace(Drive) : 0, "MB"));

                        Result.DescriptionMessage = CreateConstantWithValues("Failed", Keys, KeyValues);
                        Result.Message = "Failed";
                    }
                #endregion

                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1907), DirectoryPath, LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));
                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1907), DirectoryPath, LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));
                // Detail lines: "Required Memory: [1500 MB]" is 26 characters, FormatLogLine pads
                // it to 80 and adds a trailing space for 81, and PadLeft(100) then puts 19 spaces
                // in front so the detail sits indented under the status line.
                Result.LogFileDescription = Result.LogFileDescription + Environment.NewLine + (FormatLogLine("Required Memory:", GetDiskSpaceConstant(DiskSpaceRequired, "MB"), LogFileSeparator, null, null)).PadLeft((LogFileSeparator + 20));
                // Free space is read from the drive again here, so the logged figure can differ
                // slightly from the one the status was based on, and AvailableDiskSpaceInMB is
                // overwritten with this newer reading.
                Result.LogFileDescription = Result.LogFileDescription + Environment.NewLine + (FormatLogLine("Free Space Available: ", GetDiskSpaceConstant(Drive != null ? GetAvailableDiskSpace(Drive) : 0, "MB"), LogFileSeparator, null, null)).PadLeft((LogFileSeparator + 20));
                return Result;
            }
            /// <summary>
            /// Pass means the path does not start with two backslashes; RequirePass is true, so a
            /// UNC path logs No and carries the same correction text as the fixed-drive check.
            /// </summary>
            [DiagnosticInfo("IsDirectoryNonUNCPath")]
            internal SystemChecksInformation BuildNonUncPathCheck(String DirectoryPath, SystemChecksInformation.enuSystemChecks CheckType)
            {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = "IsDirectoryNonUNCPath";
                Result.Description = "Check If Directory Is Not a Compressed: UNC Path.";
                Result.RequirePass = true;
                #endregion

                #region "Set Check Status"
                Result.Status = CheckIfDirectoryIsNonUNCPath(DirectoryPath);
                if (Result.Status)
                {
                    Result.DescriptionMessage = CreateNamedConstant("Pass");
                    Result.Message = "Pass";
                }
                else
                {
                    String Usercorrection = "Specify a local directory which is not part of a network and is not compressed. Drive types of the file system may be: " + '\n' + '\n' +
                                            @"Fixed Drive - Driver installed on this computer such as a solid-state drive on the local system starting with (i.e. C:\MyPath )" + '\n' +
                                            @"Unknown Drive - There is a problem with the file system such as (i.e. \\127.0.0.1\...) File system is a network drive."
                                            ;
                    Result.DescriptionMessage = CreateSingleValueConstant("Failed", "Usercorrection", Usercorrection);
                    Result.Message = "Failed";
                }
                #endregion

                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1912), DirectoryPath, LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));

                return Result;
            }
            [DiagnosticInfo("IsDirectoryNotCompressed")]
            internal SystemChecksInformation BuildNotCompressedCheck(String DirectoryPath, SystemChecksInformation.enuSystemChecks CheckType)
            {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = "IsDirectoryNotCompressed";
                Result.Description = "Check If Directory Is Not a Compressed Directory.";
                Result.RequirePass = true;
                #endregion

                #region "Set Check Status"
                    // Uses the walk-to-root overload, so any compressed ancestor, such as a
                    // compressed C:\, fails the check even when the target folder itself is not
                    // compressed.
                    Result.Status = CheckIfDirectoryIsNotCompressed(DirectoryPath, true);
                    if (Result.Status) 
                    {
                        Result.DescriptionMessage = CreateNamedConstant("Pass");
                        Result.Message = "Pass";
                    }
                    else 
                    {
                        // On failure the constant's name is the explanatory sentence itself, and
                        // its Usercorrection value lists every folder in InstallDirCompressedAt,
                        // one per line, including folders left from earlier calls on this object.
                        StringBuilder StrBuild = new StringBuilder();
                        StrBuild.Append("The following Directories of the Application Directory Are Compressed: ");

                        String DescriptionMessage = StrBuild.ToString();

                        String IDName = "";
                        foreach (String FolderName in InstallDirCompressedAt) 
                        {
                            IDName = IDName + FolderName + Environment.NewLine;
                        }

                        Result.DescriptionMessage = CreateSingleValueConstant(DescriptionMessage, "Usercorrection", IDName);
                        Result.Message = DescriptionMessage;
                    }
                #endregion

                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1917), DirectoryPath, LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));

                #region "Detailed log section"
                    // Each compressed folder also gets its own log line; because the value passed
                    // is an empty string rather than null, each line starts with " []", is padded
                    // to 80 columns, then " :  " and the folder path follow.
                    if (InstallDirCompressedAt != null && InstallDirCompressedAt.Count > 0)
                    {
                        foreach (String FolderName in InstallDirCompressedAt) 
                        {
                            Result.LogFileDescription = Result.LogFileDescription + Environment.NewLine + FormatLogLine(""   , "" , LogFileSeparator, " : ", FolderName);
                        }
                    }
                #endregion

                return Result;
            }

            /// <summary>
            /// RequirePass is false, so a screen below the minimum logs Failed rather than No and
            /// sets MessageResolve to false. The probe must run before ScreenResolution is read,
            /// because GetScreenResolution fills it; swapping the two steps reads a null or stale
            /// array.
            /// </summary>
            [DiagnosticInfo("IsScreenResolutionAboveMinmun")]
            internal SystemChecksInformation BuildScreenResolutionCheck(SystemChecksInformation.enuSystemChecks CheckType)
            {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = "IsScreenResolutionAboveMinmun";
                Result.Description = "Check If Screen Resolution Is Above Minimun.";
                Result.RequirePass = false;
                #endregion

                #region "Set Check Status"
                Result.Status = CheckIfScreenResolutionIsAboveMinimumRequirement(ScreenResolutionMinimumRequiement);
                // Both sizes are formatted as width, " X ", height, for example "800 X 600" for
                // the default minimum.
                Result.MinimumRequirement      = ScreenResolutionMinimumRequiement[0].ToString() + " X " + ScreenResolutionMinimumRequiement[1].ToString();
                Result.RequirementActualValue =  ScreenResolution[0].ToString() + " X " + ScreenResolution[1].ToString();
                if (Result.Status)
                {
                    Result.DescriptionMessage = CreateNamedConstant("Pass");
                    Result.Message = "Pass";
                }
                else
                {
                    StringBuilder StrBuild = new StringBuilder();
                    StrBuild.Append("Current Screen Resolution: ");
                    StrBuild.Append(Result.RequirementActualValue);
                    StrBuild.Append(" ");
                    StrBuild.Append("Minimum Screen Resolution: ");
                    StrBuild.Append(Result.MinimumRequirement);
                    String DescriptionMessage = StrBuild.ToString();

                    // The whole sentence, for example "Current Screen Resolution: 1280 X 560
                    // Minimum Screen Resolution: 800 X 600", becomes the constant's name and the
                    // message.
                    Result.DescriptionMessage = CreateNamedConstant(DescriptionMessage);
                    Result.Message = DescriptionMessage;
                    Result.MessageResolve = false;
                }
                #endregion

                // Passing null as the value drops the bracketed part, so the status line is only
                // the label padded to 80 columns and the status; the two indented lines below add
                // the required and actual sizes.
                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1923), null, LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));
                Result.LogFileDescription = Result.LogFileDescription + Environment.NewLine + (FormatLogLine("Required Resolution:", Result.MinimumRequirement, LogFileSeparator, null, null)).PadLeft((LogFileSeparator + 20));
                Result.LogFileDescription = Result.LogFileDescription + Environment.NewLine + (FormatLogLine("Current Screen Resolution: ", Result.RequirementActualValue, LogFileSeparator, null, null)).PadLeft((LogFileSeparator + 20));
                return Result;
            }
            
            /// <summary>
            /// Re-resolves the registry state for InstanceName, then fills an
            /// InstallationSystemChecksState with which executables exist, whether the services
            /// run, firewall authorizations and whether the setup summary log reports no warnings.
            /// Service names here are built from InstallerBootstrapper.InstallInfo.SQLInstance with
            /// the MSSQL$ prefix, not from InstanceName. The call can block on a message box.
            /// </summary>
            public InstallationSystemChecksState CheckSQLServerStateAfterInstallation(String InstanceName)
            {
                DetectSqlBitsInstance(InstanceName);
                ResolveSqlRegistryDefaultPath(InstanceName);
                ResolveSqlInstanceInternalName(InstanceName);
                String SQLsererExecutabelPath = "";
                ServiceController Process;
                Boolean IsSQLServerInstanceRunning = false;
                Boolean IsSQLBrowserRunning = false;
                Boolean IsSQLServerFireWallPortSet = false;
                Boolean IsSQLBrowserFireWallPortSet = false;
                InstallationSystemChecksState Result = new InstallationSystemChecksState(false);

                // SQLInstanceInternalName is resolved above. If it cannot be resolved, the path
                // is null and File.Exists returns false.
                String SQLserverExecutablePath = FindSqlServerExecutablePath(InstanceName);
                if (File.Exists(SQLserverExecutablePath))
                { 
                    SQLsererExecutabelPath = SQLserverExecutablePath;
                    FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(SQLsererExecutabelPath);
                    Result.SQLServerExeFound = true;
                }
                // Returns null when sqlbrowser.exe is absent from the Program Files location;
                // File.Exists returns false for null, so SQLBrowserExeFounds is then not set here.
                String SQLBrowserExecutablePath = SQLServerStateFileLocationOfSQLServerBrowser();
                if (File.Exists(SQLBrowserExecutablePath))
                {
                    FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(SQLBrowserExecutablePath);
                    Result.SQLBrowserExeFounds = true;
                }
                // Each service is first looked up by name and only then queried for its run state;
                // both calls enumerate the full service list again.
                Process = SQLServerStateInstalledServiceIsRunning("MSSQL$" + InstallerBootstrapper.InstallInfo.SQLInstance);
                if (Process != null)
                {
                    IsSQLServerInstanceRunning = ServiceGetRunState("MSSQL$" + InstallerBootstrapper.InstallInfo.SQLInstance);
                    Result.SQLBrowserExeServiceRunning = IsSQLServerInstanceRunning;
                }
                Process = SQLServerStateInstalledServiceIsRunning("SQLBrowser");
                if (Process != null)
                {
                    IsSQLBrowserRunning = ServiceGetRunState("SQLBrowser");
                    Result.SQLServerInstanceServiceRunning = IsSQLBrowserRunning;
                }
                FirewallManager oWindowsFireWall = new FirewallManager();
                if (oWindowsFireWall.IsFirewallEnabled())
                {
                    IsSQLServerFireWallPortSet = oWindowsFireWall.IsApplicationAuthorized(SQLserverExecutablePath);
                    Result.FireWallServerSet = IsSQLServerFireWallPortSet;
                    IsSQLBrowserFireWallPortSet = oWindowsFireWall.IsApplicationAuthorized(SQLBrowserExecutablePath);
                    Result.FireWallBrowserSet = IsSQLBrowserFireWallPortSet;
                    oWindowsFireWall.GetPortInformation(1433);
                    Result.FireWallSpesificPortSet = true;
                }

                // The path is fixed to the 100 setup folder under Program Files. A summary file
                // that exists sets SummaryTxtWithoutErrors from the result of reading its content.
                String SummaryLogPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Microsoft SQL Server\100\Setup Bootstrap\Log\Summary.txt";
                if (File.Exists(SummaryLogPath))
                {
                    SqlServerSummaryReader NativeObj = new SqlServerSummaryReader();
                    // A true return from ReadSummaries for the given markers means the summary has
                    // problems, so the flag stores its negation.
                    Result.SummaryTxtWithoutErrors = !NativeObj.ReadSummaries("Warning", SummaryLogPath, "MSSQLSERVER");
                    if (!Result.SummaryTxtWithoutErrors)
                    {
                        // Shows the reader's report in a modal message box, which blocks this
                        // method until the user closes it.
                        MessageBox.Show(NativeObj.BuildReport().ToString());
                    }
                }
                return Result;
            }

            /// <summary>
            /// Reads the SQLBinRoot value from the instance's Setup key and appends sqlservr.exe: a
            /// SQLBinRoot of D:\SQL\Binn yields D:\SQL\Binn\sqlservr.exe. Returns null when the
            /// internal name was not resolved or the value is missing. It does not check that the
            /// file exists, which callers do with File.Exists, and registry errors propagate.
            /// </summary>
            [DiagnosticInfo("CheckIfSQLServerExecutablePathExist")]
            internal String FindSqlServerExecutablePath(String InstanceName)
            {
                String ExeFileLocation = null;
                try
                {
                        RegistryHelper RegOpInstance = new RegistryHelper();
                        List<String> RegKeyToQuery = new List<String>();

                        if (SQLInstanceInternalName != null)
                        {
                            RegKeyToQuery.Clear();
                            RegKeyToQuery.Add(SQLServerRegistryDefaultPath);
                            RegKeyToQuery.Add(SQLInstanceInternalName);
                            String RegKeyValue = RegOpInstance.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, BuildRegistryQueryPath(RegKeyToQuery, @"\Setup"), @"SQLBinRoot");
                            if (RegKeyValue != null) { ExeFileLocation = Path.Combine(RegKeyValue, @"sqlservr.exe"); }
                        }
                }
                catch { throw; }
                return ExeFileLocation;
            }
            /// <summary>
            /// Each protocol check reads the Enabled DWORD under SuperSocketNetLib for the protocol
            /// subkey of the resolved instance; all four share IsSuperSocketProtocolEnabled and
            /// differ only in the subkey name.
            /// </summary>
            [DiagnosticInfo("CheckIfTCPIPISEnabled")]
            internal Boolean IsTcpIpEnabled()
            {
                return IsSuperSocketProtocolEnabled(@"tcp");
            }
            [DiagnosticInfo("CheckIfNpISEnabled")]
            internal Boolean IsNamedPipesEnabled()
            {
                return IsSuperSocketProtocolEnabled(@"Np");
            }
            [DiagnosticInfo("CheckIfViaISEnabled")]
            internal Boolean IsViaEnabled()
            {
                return IsSuperSocketProtocolEnabled(@"Via");
            }
            [DiagnosticInfo("CheckIfSmISEnabled")]
            internal Boolean IsSharedMemoryEnabled()
            {
                return IsSuperSocketProtocolEnabled(@"Sm");
            }
            /// <summary>
            /// Reads LoginMode from the MSSQLServer key under the instance, for example
            /// SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL10.SQLEXPRESS\MSSQLServer on a native
            /// install. Only the value 2 counts as enabled. Any other value gives false, and so
            /// does an unresolved instance, which skips the registry read.
            /// </summary>
            [DiagnosticInfo("CheckIfSQLInstanceMixedModeIsEnabled")]
            internal Boolean IsMixedModeEnabled()
            {
                Boolean Result = false;
                List<String> RegKeyToQuery = BuildSqlRegistryPath();

                if (RegKeyToQuery != null && RegKeyToQuery.Count > 0)
                {
                    int QueryResult = ReadRegistryDword(RegKeyToQuery, @"MSSQLServer", "LoginMode");
                    if (QueryResult == 2){Result = true;}
                }
                return Result;
            }
            /// <summary>
            /// Uses SQLServerInstanceName, the name shown to users, not the internal registry key
            /// name.
            /// </summary>
            [DiagnosticInfo("CheckIfSQLServerInstanceIsRunning")]
            internal Boolean IsSqlInstanceRunning()
            {
                return IsServiceRunning(BuildServiceName(SQLServerInstanceName));
            }
            /// <summary>
            /// MSSQLSERVER in any letter case is used as given; any other name gets the MSSQL$
            /// prefix, so SQLEXPRESS becomes MSSQL$SQLEXPRESS and a null name becomes just MSSQL$.
            /// </summary>
            [DiagnosticInfo("ServiceNameStringBuilder")]
            internal String BuildServiceName(String InstanceName)
            {
                StringBuilder serviceName = new StringBuilder();
                if (String.Equals(InstanceName, "MSSQLSERVER", StringComparison.OrdinalIgnoreCase)){serviceName.Append(@InstanceName);}
                else{serviceName.Append("MSSQL$");serviceName.Append(@InstanceName);}
                return serviceName.ToString();
            }
            /// <summary>
            /// Because IsServiceRunning first tests SQLServerInstanceName, this browser check
            /// returns false whenever no instance name was set, even if the browser service runs.
            /// </summary>
            [DiagnosticInfo("CheckIfSQLServerBrowserIsRunning")]
            internal Boolean IsSqlBrowserRunning()
            {
                return IsServiceRunning("SQLBrowser");
            }

            /// <summary>
            /// True only when the firewall is on, the instance's sqlservr.exe is authorized, the
            /// sqlbrowser.exe under Microsoft SQL Server\90\Shared is authorized and
            /// GetPortInformation(1433) returns a non-empty list. A disabled firewall therefore
            /// yields false.
            /// </summary>
            [DiagnosticInfo("CheckIfSQLServerInstanceBrowserAndPortIsSettCorrectInFireWall")]
            internal Boolean IsBrowserPortFirewallOpen(Boolean SqlIs64BitOs)
            {
                Boolean Result = false;
                Boolean IsSQLServerInstanceMapped = false;
                Boolean IsSQLBrowserMapped = false;
                ArrayList IsPortInTCPAcceptRange = null;
                StringBuilder strBuilder = new StringBuilder();
                FirewallManager oWindowsFireWall = new FirewallManager();
                if (oWindowsFireWall.IsFirewallEnabled())
                {
                    strBuilder.Append("WindowsFireWall is ON");
                    strBuilder.Append(Environment.NewLine);
                    IsSQLServerInstanceMapped = oWindowsFireWall.IsApplicationAuthorized(FindSqlServerExecutablePath(SQLServerInstanceName));
                    strBuilder.Append("Is ");
                    strBuilder.Append(SQLServerInstanceName);
                    strBuilder.Append(IsSQLServerInstanceMapped.ToString());
                    strBuilder.Append(Environment.NewLine);
                    String WhichDirirectoryToCheck = "";
                    // The caller passes Environment.Is64BitOperatingSystem: on a 64-bit OS the
                    // browser path comes from the ProgramFiles(x86) environment variable,
                    // otherwise from ProgramFiles.
                    if (SqlIs64BitOs)
                    {
                        WhichDirirectoryToCheck = Path.Combine(System.Environment.GetEnvironmentVariable("ProgramFiles(x86)"), @"Microsoft SQL Server\90\Shared\sqlbrowser.exe");
                    }
                    else
                    {
                        WhichDirirectoryToCheck = Path.Combine(System.Environment.GetEnvironmentVariable("ProgramFiles"), @"Microsoft SQL Server\90\Shared\sqlbrowser.exe");
                    }
                    IsSQLBrowserMapped = oWindowsFireWall.IsApplicationAuthorized(WhichDirirectoryToCheck);
                    strBuilder.Append("Is ");
                    strBuilder.Append(WhichDirirectoryToCheck);
                    strBuilder.Append(IsSQLBrowserMapped.ToString());
                    strBuilder.Append(Environment.NewLine);
                    IsPortInTCPAcceptRange = oWindowsFireWall.GetPortInformation(1433);
                    if(IsPortInTCPAcceptRange.Count > 0 )
                    {
                        strBuilder.Append("IsPortOpenedForInboundFireWallRequest: ");
                        // Writes the element at index 4 of the port list as the inbound status; a
                        // list with at least one but fewer than five entries throws
                        // ArgumentOutOfRangeException here.
                        strBuilder.Append(IsPortInTCPAcceptRange[4]);
                        strBuilder.Append("  TCP accepts Inbound requests to Port 1433.");
                        strBuilder.Append(Environment.NewLine);
                    }
                }
                // IsPortInTCPAcceptRange is only assigned inside the firewall branch, but
                // IsSQLServerInstanceMapped can only become true there as well, so the Count read
                // below never meets the initial null.
                if (IsSQLServerInstanceMapped)
                {
                    if (IsSQLBrowserMapped && IsPortInTCPAcceptRange.Count > 0){Result = true;}
                }
                return Result;
            }//MethodEnd

            /// <summary>
            /// Stores the computed sqlservr.exe path in Tag and passes only if that file exists;
            /// File.Exists returns false for null, so an unresolved instance fails instead of
            /// throwing. RequirePass is true, and the texts, log label and help link come from
            /// StringDecryptor entries.
            /// </summary>
            [DiagnosticInfo("IsSQLServerExecutablePathExist")]
            internal SystemChecksInformation BuildSqlExecutableCheck(String InstanceName, SystemChecksInformation.enuSystemChecks CheckType)
            {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = StringDecryptor.GetString(1937);
                Result.Description = StringDecryptor.GetString(1938);
                Result.RequirePass = true;
                Result.MessageResolve = true;
                #endregion

                #region "Set Check Status"
                Result.Tag = FindSqlServerExecutablePath(InstanceName);
                Result.Status = File.Exists(Result.Tag);
                Result.DescriptionMessage = CreateNamedConstant(Result.Description);
                Result.Message = Result.Description;
                #endregion

                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1939), InstanceName, LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));
                Result.HelpLink = StringDecryptor.GetString(1940);
                return Result;
            }
            /// <summary>
            /// Status is also kept in Tag as the text True or False; RequirePass is false, so a
            /// disabled protocol logs Failed instead of No.
            /// </summary>
            [DiagnosticInfo("IsTCPIPISEnabled")]
            internal SystemChecksInformation BuildTcpIpCheck(SystemChecksInformation.enuSystemChecks CheckType)
            {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = StringDecryptor.GetString(1941);
                Result.Description = StringDecryptor.GetString(1942);
                Result.RequirePass = false;
                #endregion

                #region "Set Check Status"
                Result.Status = IsTcpIpEnabled();
                Result.MessageResolve = true;
                Result.Tag = Result.Status.ToString();
                Result.DescriptionMessage = CreateNamedConstant(Result.Description);
                Result.Message = Result.Description;
                #endregion

                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1943), StringDecryptor.GetString(1944), LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));
                Result.HelpLink = StringDecryptor.GetString(1945);
                return Result;
            }
            /// <summary>
            /// Same pattern as the TCP/IP check, reading the Np subkey.
            /// </summary>
            [DiagnosticInfo("IsNpISEnabled")]
            internal SystemChecksInformation BuildNamedPipesCheck(SystemChecksInformation.enuSystemChecks CheckType)
            {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = StringDecryptor.GetString(1946);
                Result.Description = StringDecryptor.GetString(1947);
                Result.RequirePass = false;
                #endregion

                #region "Set Check Status"
                Result.Status = IsNamedPipesEnabled();
                Result.MessageResolve = true;
                Result.Tag = Result.Status.ToString();
                Result.DescriptionMessage = CreateNamedConstant(Result.Description);
                Result.Message = Result.Description;
                #endregion

                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1948), StringDecryptor.GetString(1949), LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));
                Result.HelpLink = StringDecryptor.GetString(1950);
                return Result;
            }
            /// <summary>
            /// Same pattern, reading the Via subkey; its log value is the literal Via rather than a
            /// StringDecryptor entry.
            /// </summary>
            [DiagnosticInfo("IsViaISEnabled")]
            internal SystemChecksInformation BuildViaCheck(SystemChecksInformation.enuSystemChecks CheckType)
            {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = StringDecryptor.GetString(1951);
                Result.Description = StringDecryptor.GetString(1952);
                Result.RequirePass = false;
                #endregion

                #region "Set Check Status"
                Result.Status = IsViaEnabled();
                Result.MessageResolve = true;
                Result.Tag = Result.Status.ToString();
                Result.DescriptionMessage = CreateNamedConstant(Result.Description);
                Result.Message = Result.Description;
                #endregion

                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1953), @"Via", LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));
                Result.HelpLink = StringDecryptor.GetString(1954);
                return Result;
            }
            /// <summary>
            /// Same pattern, reading the Sm subkey.
            /// </summary>
            [DiagnosticInfo("IsSmISEnabled")]
            internal SystemChecksInformation BuildSharedMemoryCheck(SystemChecksInformation.enuSystemChecks CheckType)
            {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = StringDecryptor.GetString(1951);
                Result.Description = StringDecryptor.GetString(1955);
                Result.RequirePass = false;
                #endregion

                #region "Set Check Status"
                Result.Status = IsSharedMemoryEnabled();
                Result.MessageResolve = true;
                Result.Tag = Result.Status.ToString();
                Result.DescriptionMessage = CreateNamedConstant(Result.Description);
                Result.Message = Result.Description;
                #endregion

                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1956), StringDecryptor.GetString(1957), LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));
                Result.HelpLink = StringDecryptor.GetString(1954);
                return Result;
            }
            /// <summary>
            /// Passes only when LoginMode is 2, as read by IsMixedModeEnabled; RequirePass is
            /// false.
            /// </summary>
            [DiagnosticInfo("IsSQLInstanceMixedModeIsEnabled")]
            internal SystemChecksInformation BuildMixedModeCheck(SystemChecksInformation.enuSystemChecks CheckType)
            {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = StringDecryptor.GetString(1958);
                Result.Description = StringDecryptor.GetString(1959);
                Result.RequirePass = false;
                #endregion

                #region "Set Check Status"
                Result.Status = IsMixedModeEnabled();
                Result.MessageResolve = true;
                Result.Tag = Result.Status.ToString();
                Result.DescriptionMessage = CreateNamedConstant(Result.Description);
                Result.Message = Result.Description;
                #endregion

                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1960), StringDecryptor.GetString(1961), LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));
                Result.HelpLink = StringDecryptor.GetString(1962);
                return Result;
            }
            /// <summary>
            /// RequirePass is true, so a stopped or missing instance service logs No;
            /// IsServiceRunning also writes a detail block to the log in that case.
            /// </summary>
            [DiagnosticInfo("IsSQLServerServiceRunning")]
            internal SystemChecksInformation BuildSqlServiceRunningCheck(SystemChecksInformation.enuSystemChecks CheckType)
            {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = StringDecryptor.GetString(1963);
                Result.Description = StringDecryptor.GetString(1964);
                Result.RequirePass = true;
                #endregion

                #region "Set Check Status"
                Result.Status = IsSqlInstanceRunning();
                Result.MessageResolve = true;
                Result.Tag = Result.Status.ToString();
                Result.DescriptionMessage = CreateNamedConstant(Result.Description);
                Result.Message = Result.Description;
                #endregion

                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1965), StringDecryptor.GetString(1966), LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));
                Result.HelpLink = StringDecryptor.GetString(1967);
                return Result;
            }
            [DiagnosticInfo("IsSQLBrowserServiceRunning")]
            internal SystemChecksInformation BuildSqlBrowserRunningCheck(SystemChecksInformation.enuSystemChecks CheckType)
            {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = StringDecryptor.GetString(1963);
                Result.Description = StringDecryptor.GetString(1968);
                Result.RequirePass = false;
                #endregion

                #region "Set Check Status"
                Result.Status = IsSqlBrowserRunning();
                Result.MessageResolve = true;
                Result.Tag = Result.Status.ToString();
                // The message uses its own StringDecryptor entry instead of Description, so the
                // message and the description of this check can differ.
                String Message = StringDecryptor.GetString(1969);
                Result.DescriptionMessage = CreateNamedConstant(Message);
                Result.Message = Message;
                #endregion

                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1970), StringDecryptor.GetString(1971), LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));
                Result.HelpLink = StringDecryptor.GetString(1972);
                return Result;
            }
            /// <summary>
            /// Passes Environment.Is64BitOperatingSystem so that IsBrowserPortFirewallOpen picks
            /// the Program Files folder expected to hold sqlbrowser.exe.
            /// </summary>
            [DiagnosticInfo("IsCheckIfSQLSererInstanceBrowserAndPortIsSettCorrectInFireWall")]
            internal SystemChecksInformation BuildBrowserFirewallCheck(SystemChecksInformation.enuSystemChecks CheckType)
            {
                #region "PrepareCheck"
                SystemChecksInformation Result = new SystemChecksInformation();
                Result.SystemCheckID = CheckType;
                Result.TechnicalDescription = StringDecryptor.GetString(1963);
                Result.Description = StringDecryptor.GetString(1973);
                Result.RequirePass = false;
                #endregion

                #region "Set Check Status"
                Result.Status = IsBrowserPortFirewallOpen(Environment.Is64BitOperatingSystem);
                Result.MessageResolve = true;
                Result.Tag = Result.Status.ToString();
                Result.DescriptionMessage = CreateNamedConstant(Result.Description);
                Result.Message = Result.Description;
                #endregion

                Result.LogFileDescription = FormatLogLine(StringDecryptor.GetString(1974), StringDecryptor.GetString(1975), LogFileSeparator, " : ", StatusText(Result.Status, Result.RequirePass));
                Result.HelpLink = StringDecryptor.GetString(1976);
                return Result;
            }

            #endregion

            #region "Function which do the actual registry queing"

            /// <summary>
            /// Reads the Enabled DWORD from the protocol subkey under the instance's
            /// MSSQLServer\SuperSocketNetLib key; only the value 1 counts as enabled. When the
            /// instance was not resolved the path list is empty and the result is false without any
            /// registry read.
            /// </summary>
            [DiagnosticInfo("CheckIfSQLSuperSocketNetLibProtocolsIsEnabled")]
            internal Boolean IsSuperSocketProtocolEnabled(String Protocol)
            {
                Boolean Result = false;
                List<String> RegKeyToQueryInstance = BuildSuperSocketRegistryPath();

                if (RegKeyToQueryInstance != null && RegKeyToQueryInstance.Count > 0)
                {
                    int QueryResult = ReadRegistryDword(RegKeyToQueryInstance, Protocol, "Enabled");
                    if (QueryResult == 1){Result = true;}
                }
                return Result;
            }
            /// <summary>
            /// Returns an empty list, not null, unless both the registry root and the internal name
            /// are known; callers test Count to skip the query.
            /// </summary>
            [DiagnosticInfo("GenerateRegistryPathToMicrosoftSQLServerSuperSocketNetLib")]
            internal List<String> BuildSuperSocketRegistryPath()
            {
                List<String> RegKeyToQuery = new List<string>();
                if (SQLInstanceInternalName != null && SQLServerRegistryDefaultPath != null)
                {
                    RegKeyToQuery.Clear();
                    RegKeyToQuery.Add(SQLServerRegistryDefaultPath);
                    RegKeyToQuery.Add(SQLInstanceInternalName);
                    RegKeyToQuery.Add(@"\MSSQLServer\SuperSocketNetLib");
                }
                return RegKeyToQuery;
            }
            /// <summary>
            /// Same contract as BuildSuperSocketRegistryPath but stops at the instance key, leaving
            /// the subkey to the caller.
            /// </summary>
            [DiagnosticInfo("GenerateRegistryPathToMicrosoftSQLserver")]
            internal List<String> BuildSqlRegistryPath()
            {
                List<String> RegKeyToQuery = new List<string>();
                if (SQLInstanceInternalName != null && SQLServerRegistryDefaultPath != null)
                {
                    RegKeyToQuery.Clear();
                    RegKeyToQuery.Add(SQLServerRegistryDefaultPath);
                    RegKeyToQuery.Add(SQLInstanceInternalName);
                }
                return RegKeyToQuery;
            }
            /// <summary>
            /// Joins the path parts and FolderToQuery with BuildRegistryQueryPath and reads the
            /// DWORD named KeyToQuery through RegistryHelper; exceptions from the helper reach the
            /// caller unchanged.
            /// </summary>
            [DiagnosticInfo("GetSQLServerInstanceDWORDValue")]
            internal int ReadRegistryDword(List<String> RegKeyPathPart, String FolderToQuery, String KeyToQuery)
            {
                int QueryResult = -10;
                try
                {
                    RegistryHelper RegOp = new RegistryHelper();
                    QueryResult = RegOp.GetRegistryDWordValue(BuildRegistryQueryPath(RegKeyPathPart, FolderToQuery), KeyToQuery);
                }
                catch { throw; }
                return QueryResult;
            }
            /// <summary>
            /// Gives each part a trailing backslash, then appends PostFix as is, only when
            /// something was written: [SOFTWARE\Microsoft\Microsoft SQL Server] with Instance
            /// Names\SQL becomes SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL. A null
            /// or empty list gives an empty string, and a null part adds nothing because
            /// AppendTrailingSlash returns null and StringBuilder ignores null.
            /// </summary>
            [DiagnosticInfo("VerifyRegQueryPath")]
            internal String BuildRegistryQueryPath(List<String> ApplicationRegEntry, String PostFix)
            {
                StringBuilder Result = new StringBuilder();
                if (ApplicationRegEntry != null && ApplicationRegEntry.Count > 0)
                {
                    foreach (String ApplicationRegEntryPart in ApplicationRegEntry) { Result.Append(AppendTrailingSlash(ApplicationRegEntryPart)); }
                    if (PostFix != "" && PostFix != null && Result.Length != 0) { Result.Append(PostFix); }
                }
                return Result.ToString();
            }

            /// <summary>
            /// C:\A becomes C:\A\ and C:\A\ is returned unchanged. A null input throws inside the
            /// try; it is logged and null returned instead of an exception.
            /// </summary>
            [DiagnosticInfo("AddTrailingSlashToRegPath")]
            internal String AppendTrailingSlash(String MyString)
            {
                try
                {
                    if (!MyString.EndsWith(@"\")) { MyString = MyString + @"\"; }
                    return MyString;
                }
                catch (Exception ex) { InstallerBootstrapper.InstallInfo.Log("RegistryQoutedWithBackSlash", ex); return null; }
            }
            #endregion

            #region "GetRegistry 32 or 64 bit path"
            /// <summary>
            /// Check user for sql version bits.
            /// </summary>
        
            /// <param name="InstanceName">
            /// Name of instance.
            /// </param>
            /// <returns>
            /// Returns enum type correcponding to 64 bits or 32 bits.
            /// </returns>
            [DiagnosticInfo("SetEnuSQLBitsInstance")]
            internal EnuSQLBitsInstance DetectSqlBitsInstance(String InstanceName)
            {
                // On a 64-bit OS both the native and the Wow6432Node Instance Names\SQL keys are
                // searched for a value named InstanceName. When neither has it the result stays
                // SQLBitsInstance0, which later gives a null registry root. On a 32-bit OS no
                // registry read happens and the result is SQLBitsInstance32On32BitsOS whether or
                // not the instance exists.
                EnuSQLBitsInstance Result = EnuSQLBitsInstance.SQLBitsInstance0;
                String LogText = "";
                RegistryHelper RegOp = new RegistryHelper();
                if (Environment.Is64BitOperatingSystem)
                {
                    if (RegOp.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, @"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL", InstanceName) != null)
                    {
                        Result = EnuSQLBitsInstance.SQLBitsInstance64on64BitsOS;
                        LogText = "SQL Server is a 64 bit instance on a 64 bits OS.";
                        InstallerBootstrapper.InstallInfo.Log(LogText);
                    }
                    // The Wow6432Node test runs second, so when both views list the instance the
                    // 32-bit result overwrites the 64-bit one.
                    if (RegOp.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, @"SOFTWARE\Wow6432Node\Microsoft\Microsoft SQL Server\Instance Names\SQL", InstanceName) != null)
                    {
                        Result = EnuSQLBitsInstance.SQLBitsInstance32On64BitsOS;
                        LogText = "SQL Server is a 32 bit instance on a 64 bits OS.";
                        InstallerBootstrapper.InstallInfo.Log(LogText);
                    }
                 }
                 else
                 {
                    Result = EnuSQLBitsInstance.SQLBitsInstance32On32BitsOS;
                    LogText = "SQL Server is using 32 bits OS but, rather the 64 bit Option.";
                    InstallerBootstrapper.InstallInfo.Log(LogText);
                 }
                SQLBitsInstance = Result;
                // The label is padded to 40 columns, then " : " and the enum member name follow,
                // matching the other state lines logged by the resolve methods.
                LogException(("SQLBitsInstance" + ":").PadRight(40) + " : " + SQLBitsInstance.ToString());
                return Result;
            }
        
            /// <summary>
            /// Compile registry path based only on 64 bits or 32 bits of SQL Server Instance.
            /// </summary>
            /// <param name="InstanceName">
            /// Name of instance.
            /// </param>
            /// <returns>
            /// Compiled string of registry path.
            /// </returns>
            [DiagnosticInfo("SetSQLServerDefaultRegKey")]
            internal String ResolveSqlRegistryDefaultPath(String InstanceName)
            {
                // Maps the bitness chosen by DetectSqlBitsInstance to a registry root: native
                // 32-bit and native 64-bit installs share SOFTWARE\Microsoft\Microsoft SQL Server,
                // and only a 32-bit instance on 64-bit Windows uses Wow6432Node. Only
                // SQLBitsInstance is read, so on a fresh object without detection it resolves to
                // null.
                String SQLBitsInstanceRegistryPath = null;
                switch (SQLBitsInstance)
                {
                    case EnuSQLBitsInstance.SQLBitsInstance0:
                        {
                            SQLBitsInstanceRegistryPath = null;
                        }
                        break;
                    case EnuSQLBitsInstance.SQLBitsInstance32On32BitsOS:
                        {
                            SQLBitsInstanceRegistryPath = @"SOFTWARE\Microsoft\Microsoft SQL Server";
                        }
                        break;
                    case EnuSQLBitsInstance.SQLBitsInstance32On64BitsOS:
                        {
                            SQLBitsInstanceRegistryPath = @"SOFTWARE\Wow6432Node\Microsoft\Microsoft SQL Server";
                        }
                        break;
                    case EnuSQLBitsInstance.SQLBitsInstance64on64BitsOS:
                        {
                            SQLBitsInstanceRegistryPath = @"SOFTWARE\Microsoft\Microsoft SQL Server";
                        }
                        break;
                }
                SQLServerRegistryDefaultPath = SQLBitsInstanceRegistryPath;
                // Only a resolved root is logged; a null root leaves no trace here.
                if (SQLServerRegistryDefaultPath != null)
                {
                    LogException(("SQLServerRegistryDefaultPath" + ":").PadRight(40) + " : " + SQLServerRegistryDefaultPath);
                }
                return SQLBitsInstanceRegistryPath;
            }
            /// <summary>
            /// Retrieves the internal name for the given SQL server instance name e.g. MSSOLSERVER.
            /// </summary>
            /// <param name="InstanceName">
            /// Server instance name.
            /// </param>
            /// <returns>
            /// Returns the internal name for the given SQL server instance name e.g. MSSOLSERVER.
            /// </returns>
            [DiagnosticInfo("SetSQLInstanceInternalName")]
            internal String ResolveSqlInstanceInternalName(String InstanceName)
            {
                // Looks up the value named InstanceName under the root's Instance Names\SQL key
                // and keeps its data as SQLInstanceInternalName, for example SQLEXPRESS mapping to
                // MSSQL10.SQLEXPRESS. When the root is null, AppendTrailingSlash logs and returns
                // null, the built path is empty and the lookup runs against that empty path.
                RegistryHelper RegOp = new RegistryHelper();
                List<String> RegKeyPathPart = new List<string>();
                RegKeyPathPart.Add(SQLServerRegistryDefaultPath);
                SQLInstanceInternalName = RegOp.GetRegistryStringValueAt(EnuHkeyHive.HkeyLocalMachine, BuildRegistryQueryPath(RegKeyPathPart, @"Instance Names\SQL"), InstanceName);
                if (SQLInstanceInternalName != null){LogException(("SQLInstanceInternalName").PadRight(40) + " : " + SQLInstanceInternalName.ToString());}
                return SQLInstanceInternalName;
            }
        /// <summary>
        /// Retrieves the internal name for the given SQL server instance name e.g. MSSOLSERVER.
        /// </summary>
        /// <param name="ServerInstanceName">
        /// Server instance name.
        /// </param>
        /// <param name="SQLServerDefaultRegKeyPath">
        /// Regsitry key name for SQL instance.
        /// </param>
        /// <returns>
        /// Returns the internal name for the given SQL server instance name e.g. MSSOLSERVER.
        /// </returns>
        [DiagnosticInfo("GetSQLServerInstanceInternalName")]
        internal String FindInstanceInternalName(String ServerInstanceName, String SQLServerDefaultRegKeyPath)
        {
            // Reads every value under the given key's Instance Names\SQL as name/data pairs and
            // returns the data of the entry whose name equals ServerInstanceName; the comparison
            // is case-sensitive and null means no match. Unlike ResolveSqlInstanceInternalName it
            // takes the root as a parameter and sets no state.
            String RegistyInstanceName = null;
            String[,] RegistryInstanceNames = RegistryGetArrayOfKeyContent(SQLServerDefaultRegKeyPath + @"\Instance Names\SQL");
            for (int i = 0; i < RegistryInstanceNames.GetLength(0); i++)
            {
                if (RegistryInstanceNames[i, 0] == ServerInstanceName)
                { RegistyInstanceName = RegistryInstanceNames[i, 1]; }
            }
            return RegistyInstanceName;// example-> MSSQL10.SQLEXPRESS
        }
                /// <summary>
                /// Searches the full service list for a case-insensitive name match and returns the
                /// first hit; any exception while listing services or reading names yields null,
                /// the same as not found.
                /// </summary>
                public ServiceController ServicesGetSpesificService(String serviceName)
                {
                    ServiceController Result = null;
                    try
                    {
                        ServiceController[] arrServices = ServicesGetListOfAllRunningServices();
                        foreach (ServiceController Service in arrServices)
                        {
                            if (String.Compare(Service.ServiceName, serviceName, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                Result = Service;
                                break;
                            }
                        }
                    }
                    catch { Result = null; }
                    return Result;
                }
                /// <summary>
                /// True only when an instance name is set, the service exists and its status is
                /// Running. Every false result writes a diagnostic block through
                /// LogServiceRunState, including when the lookup was skipped because no instance
                /// name was set.
                /// </summary>
                public Boolean IsServiceRunning(String serviceName)
                {
                    Boolean Result = false;
                    ServiceController Service = null;
                    if (!String.IsNullOrEmpty(SQLServerInstanceName))
                    {
                        Service = ServicesGetSpesificService(serviceName);
                        Result = Service != null && Service.Status == ServiceControllerStatus.Running;
                    }
                    if (!Result) { LogServiceRunState(Service, serviceName); }
                    return Result;
                }
                /// <summary>
                /// Builds a multi-line block with lines indented 10 spaces: the instance name, the
                /// service name, a found or not-found marker and the status. A null service prints
                /// a fixed StringDecryptor entry where the status would be.
                /// </summary>
                [DiagnosticInfo("IsServiceRunningLogging")]
                internal void LogServiceRunState(ServiceController Service, String serviceName)
                {
                    int Padding = 10;
                    String Indent = " ".PadLeft(Padding);
                    StringBuilder strBuildLog = new StringBuilder();
                    strBuildLog.Append(Environment.NewLine);
                    strBuildLog.Append(StringDecryptor.GetString(1984));
                    strBuildLog.Append(Environment.NewLine);
                    strBuildLog.Append(Indent);
                    strBuildLog.Append(StringDecryptor.GetString(1985));
                    strBuildLog.Append(SQLServerInstanceName);
                    strBuildLog.Append(Environment.NewLine);
                    strBuildLog.Append(Indent);
                    strBuildLog.Append(StringDecryptor.GetString(1986));
                    strBuildLog.Append(serviceName);
                    strBuildLog.Append(Environment.NewLine);
                    strBuildLog.Append(Indent);
                    strBuildLog.Append(Service == null ? StringDecryptor.GetString(1987) : StringDecryptor.GetString(1988));
                    strBuildLog.Append(Environment.NewLine);
                    strBuildLog.Append(Indent);
                    strBuildLog.Append(StringDecryptor.GetString(1989).PadLeft(Padding));
                    strBuildLog.Append(Service == null ? StringDecryptor.GetString(527) : Service.Status.ToString());
                    LogException(strBuildLog.ToString());
                }
                /// <summary>
                /// Despite its name it only looks the service up and returns it, or null; the run
                /// state is read separately by ServiceGetRunState.
                /// </summary>
                public ServiceController SQLServerStateInstalledServiceIsRunning(String serviceName)
                {
                        ServiceController svcController = null;
                        svcController = ServicesGetSpesificService(serviceName);
                    return svcController;
                }
                /// <summary>
                /// InstallerBootstrapper.InstallInfo.OsBit of 32 selects the ProgramFiles special
                /// folder and any other value the ProgramFiles(x86) environment variable. A
                /// backslash is added if missing before the Microsoft SQL
                /// Server\90\Shared\sqlbrowser.exe suffix, and the path is returned only if that
                /// file exists.
                /// </summary>
                public String SQLServerStateFileLocationOfSQLServerBrowser()
                {
                    String ServiceFileLocation = @"Microsoft SQL Server\90\Shared\sqlbrowser.exe";
                    String ApplicationPath = null;
                    String ReturnPath = null;
                    String SQLBrowserServicePath = "";
                    if (InstallerBootstrapper.InstallInfo.OsBit == 32) { ApplicationPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles); }
                    else { ApplicationPath = System.Environment.GetEnvironmentVariable("ProgramFiles(x86)"); }
                    if (!ApplicationPath.EndsWith(@"\")) { ApplicationPath = ApplicationPath + @"\"; }
                    SQLBrowserServicePath = ApplicationPath + ServiceFileLocation;
                    if (File.Exists(SQLBrowserServicePath)) { ReturnPath = SQLBrowserServicePath; } else { ReturnPath = null; }
                    return ReturnPath;
                }
                /// <summary>
                ///     Returns an array of content in the given registry key.
                /// </summary>
                /// <param name="registrykey">
                ///     Registry key e.g. HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion
                /// </param>
                /// <returns>
                ///     Returns an array of content in the given registry key.
                /// </returns>
                public String[,] RegistryGetArrayOfKeyContent(String registrykey)
                {
                    // Returns one row per value under the key, column 0 the value name and column
                    // 1 its data cast to string, so every value there must be a string or the cast
                    // throws. A missing key or a key with no values gives a single row of two
                    // empty strings rather than an empty array.
                    int i = 0;
                    String[,] strReturnRegistryPathValue = new string[1, 2];
                    strReturnRegistryPathValue[0, 0] = "";
                    strReturnRegistryPathValue[0, 1] = "";
                    // The key is opened under Registry.LocalMachine, so registrykey must be a path
                    // below that hive and must not itself start with a hive name.
                    RegistryKey myReg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registrykey);
                    if (myReg != null)
                    {
                        String[] nameOfKeysLocatedInSubKey = myReg.GetValueNames();
                        if (nameOfKeysLocatedInSubKey.Length > 0)
                        {
                            int SetSizeOfArray = nameOfKeysLocatedInSubKey.Length;
                            strReturnRegistryPathValue = new string[SetSizeOfArray, 2];
                            foreach (String subkey in nameOfKeysLocatedInSubKey)
                            {
                                strReturnRegistryPathValue[i, 0] = subkey;
                                strReturnRegistryPathValue[i, 1] = (String)myReg.GetValue(subkey);
                                i++;
                            }
                        }
                    }
                    return strReturnRegistryPathValue;
                }
                /// <summary>
                /// ServiceController.GetServices returns every installed service that is not a
                /// device driver, running or not, so callers check Status themselves.
                /// </summary>
                public ServiceController[] ServicesGetListOfAllRunningServices()
                {
                    ServiceController[] arrServices = ServiceController.GetServices();
                    if (arrServices == null)
                    {
                        // If the first call returned null, up to four more attempts are made, each
                        // failure logged with its attempt number counting from 0; null can still
                        // be returned after the last attempt.
                        for (int i = 0; i < 4; i++)
                        {
                            arrServices = ServiceController.GetServices();
                            if (arrServices != null) {  break; }
                            else{ LogException(StringDecryptor.GetString(1990) + i.ToString()); }
                        }
                    }
                    return arrServices;
                }

                /// <summary>
                /// True only when a service with that name exists and is Running; finding it
                /// stopped ends the search at once, and any exception, including a null service
                /// list, is swallowed and gives false.
                /// </summary>
                public Boolean ServiceGetRunState(String serviceName)
                {
                    Boolean Result = false;
                    try
                    {
                            ServiceController[] arrServices = ServicesGetListOfAllRunningServices();
                            for (int i = 0; i < arrServices.Length; i++)
                            {
                                if (String.Compare(arrServices[i].ServiceName, serviceName, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    if (arrServices[i].Status != System.ServiceProcess.ServiceControllerStatus.Running){break;}
                                    Result = true;
                                    break;
                                }
                            }
                    }
                    catch { }
                    return Result;
                }
            #endregion

            #region "Returning Log File Constant/Properties"
                /// <summary>
                /// Produces the label, then " [value]" when a value is given, right-padded with
                /// spaces to ConstantPadding columns, then the separator, one space and the final
                /// text. For label Dir and value C:\A the prefix "Dir [C:\A]" has 10 characters, 70
                /// spaces bring it to 80, then " : ", " " and Yes follow. Longer prefixes are not
                /// cut.
                /// </summary>
                [DiagnosticInfo("GetLogfileDescription")]
                internal String FormatLogLine(String CheckedProperty, String PropertyValue, int ConstantPadding, String KeyValuesSeparator, String ConstantValueNotNamedInLogFile)
                {
                    StringBuilder ReturnString = new StringBuilder();
                    ReturnString.Append(CheckedProperty);
                    if (PropertyValue != null)
                    {
                        ReturnString.Append(" ");
                        ReturnString.Append("[");
                        ReturnString.Append(PropertyValue);
                        ReturnString.Append("]");
                    }
                    // The condition makes the difference positive, so Math.Abs only yields the
                    // number of missing columns; a prefix at or past the width gets no padding.
                    if (ConstantPadding - ReturnString.Length > 0) { ReturnString.Append(' ', Math.Abs(ReturnString.Length - ConstantPadding)); }
                    if (KeyValuesSeparator != null) { ReturnString.Append(KeyValuesSeparator); }
            
                    ReturnString.Append(" ");
                    if (ConstantValueNotNamedInLogFile != null) { ReturnString.Append(ConstantValueNotNamedInLogFile); }
                    return ReturnString.ToString();
                }
                /// <summary>
                /// Three outcomes: a passing check prints Yes, a failing required check prints No,
                /// and a failing optional check prints Failed.
                /// </summary>
                [DiagnosticInfo("TranslateLogFileDescriptionStatusFromBoolToText")]
                internal String StatusText(Boolean IsActive, Boolean RequiredToPass)
                {
                    String KeyValuesSeparator = "";
                    if (IsActive){KeyValuesSeparator = "Yes";}
                    else if (RequiredToPass){KeyValuesSeparator = "No";}
                    else{KeyValuesSeparator = "Failed"; }
                    return KeyValuesSeparator; 
                }

                /// <summary>
                ///     Translate Check/Environment Properties Into A User Constant.
                /// </summary>
                /// <param name="ConstantName">
                /// Internal Description of Constant
                /// </param>
                /// <param name="Keys">
                /// Keys to be extracted from .mam extension file.
                /// </param>
                /// <param name="KeyValues">
                /// Internal Description of Property Values
                /// </param>
                /// <returns> MTConstant which wraps property values and descriptions into a object which can be passed around in a stringformat.</returns>
                [DiagnosticInfo("AddConstantInformation")]
                internal Constants CreateConstantWithValues(String ConstantName, List<String> Keys, List<String> KeyValues)
                {
                    // Pairs Keys[i] with KeyValues[i] in order; KeyValues must be at least as long
                    // as Keys or the indexer throws, extra values are ignored, and a null Keys
                    // list throws on Count.
                    Constants Result = new Constants();
                    Result.ConstantName = ConstantName;
                    if (Keys.Count > 0)
                    {
                        for (int i = 0; i < Keys.Count; i++)
                        {
                            Result.AddConstantVariableValues(Keys[i], KeyValues[i]);
                        }
                    }
                    return Result;
                }
                /// <summary>
                ///     Translate Check/Environment Properties Into A User Constant.
                /// </summary>
                /// <param name="ConstantName">
                /// Internal Description of Constant
                /// </param>
                /// <param name="Key">
                /// Key to be extracted from .mam extension file.
                /// </param>
                /// <param name="KeyValue">
                /// Internal Description of Property Values
                /// </param>
                /// <returns> MTConstant which wraps property values and descriptions into a object which can be passed around in a stringformat.</returns>
                [DiagnosticInfo("AddConstantInformation")]
                internal Constants CreateSingleValueConstant(String ConstantName, String Key, String KeyValue)
                {
                    // Builds a constant with exactly one key/value pair, used for the
                    // Usercorrection text of directory failures.
                    Constants Result = new Constants();
                    Result.ConstantName = ConstantName;
                    Result.AddConstantVariableValues(Key, KeyValue);
                    return Result;
                }
                /// <summary>
                ///     Translate Check/Environment Properties Into A User Constant.
                /// </summary>
                /// <param name="ConstantName">
                /// Internal Description of Constant
                /// </param>
                /// <returns> MTConstant which wraps property values and descriptions into a object which can be passed around in a stringformat.</returns>
                [DiagnosticInfo("AddConstantInformation")]
                internal Constants CreateNamedConstant(String ConstantName)
                {
                    // A constant with only a name and no values; the Build…Check methods use it
                    // for Pass and for messages whose whole text sits in the name.
                    Constants Result = new Constants();
                    Result.ConstantName = ConstantName;
                    return Result;
                }
            #endregion

            #region "Helpers"

            /// <summary>
            /// Converts bytes to MB and drops the fraction by cutting the text at the first period,
            /// so values are truncated rather than rounded: 2,000,000,000 bytes is 1907.35 MB and
            /// prints as "1907 MB". The output unit is always the text MB.
            /// </summary>
            public String GetDiskSpaceConstant(Double Bytes, String type)
            {
                StringBuilder ConbinedString = new StringBuilder();
                String ConvertedBytesNotRounded = ConvertBytes(Bytes, "MB").ToString();
                if (ConvertedBytesNotRounded.Contains("."))
                { ConbinedString.Append(ConvertedBytesNotRounded.Remove(ConvertedBytesNotRounded.IndexOf("."))); }
                else { ConbinedString.Append(ConvertedBytesNotRounded); }
                ConbinedString.Append(' ');
                ConbinedString.Append("MB");
                return ConbinedString.ToString();
            }
            /// <summary>
            /// Each step divides by 1024: kb by 1024, MB by 1,048,576 and GB by 1,073,741,824. The
            /// match is case-sensitive, so bt, lowercase mb or any other text returns the input
            /// unchanged.
            /// </summary>
            public Double ConvertBytes(Double bytes, String type)
            {
                double converted = bytes;
                switch (type)
                {
                    case "bt"://bytes
                        {
                            converted = bytes;
                        }
                        break;
                    case "kb"://kiloBytes
                        {
                            converted = bytes / (1024);
                        }
                        break;
                    case "MB"://MegaBytes
                        {
                            converted = bytes / Square(1024);
                        }
                        break;
                    case "GB"://GigaBytes
                        {
                            converted = bytes / Cube(1024);
                        }
                        break;
                }
                return converted;
            }
            [DiagnosticInfo("CalculateSquare")] 
            private double Square(int x)
            {
                return Math.Pow(x, 2);
            }
            [DiagnosticInfo("CalculateCube")]
            private double Cube(int x)
            {
                return Math.Pow(x, 3);
            }
            #endregion
            
            #region "Logger Methods"
            /// <summary>
            /// Every logging overload forwards to InstallerBootstrapper.InstallInfo.Log, so that
            /// object must be ready before this class is constructed, because Init already logs
            /// through it.
            /// </summary>
            public void LogException(Exception oEx, string methodname)
            {
                InstallerBootstrapper.InstallInfo.Log(methodname, oEx);
            }
            public void LogException(String logText, Boolean skiplines)
            {
                InstallerBootstrapper.InstallInfo.Log(logText, skiplines);
            }
            public void LogException(String logText)
            {
                InstallerBootstrapper.InstallInfo.Log(logText);
            }
            /// <summary>
            /// Formats a block of three labelled lines, each label padded to 15 columns, so
            /// "MethodName:" gains four spaces; the type line uses " : " as separator while the
            /// other two use a single space.
            /// </summary>
            public void LogException(String MethodName, String ExceptionText, String ExceptionType)
            {
                StringBuilder strBuildLog = new StringBuilder();
                int padding = 15;
                strBuildLog.Append(Environment.NewLine);
                strBuildLog.Append("MethodName:".PadRight(padding));
                strBuildLog.Append(" ");
                strBuildLog.Append(MethodName);
                strBuildLog.Append(Environment.NewLine);
                strBuildLog.Append("ExceptionText:".PadRight(padding));
                strBuildLog.Append(" ");
                strBuildLog.Append(ExceptionText);
                strBuildLog.Append(Environment.NewLine);
                strBuildLog.Append("ExceptionType:".PadRight(padding));
                strBuildLog.Append(" : ");
                strBuildLog.Append(ExceptionType);
                strBuildLog.Append(Environment.NewLine);
                InstallerBootstrapper.InstallInfo.Log(strBuildLog.ToString());
            }
            public void LogException(Exception oEx)
            {
                InstallerBootstrapper.InstallInfo.Log(oEx);
            }
            #endregion
            
    }
}
