/*
 * Gathers facts about the running Windows system for an installer and acts on them: OS version and
 * service pack, product type, Terminal Server sessions, special folder paths, Program Files
 * locations and drive types, plus launching an external shutdown program. Version data comes from
 * GetVersionEx filling an OsVersionInfoEx whose size field is set first, and the numeric
 * ProductType it returns is mapped to OsProductType or a display string. Folder lookups pass a
 * CSIDL constant to SHGetSpecialFolderPath and fill a caller-supplied StringBuilder in place.
 * Shutdown arguments are assembled by a fixed chain of Append helpers, each taking and returning
 * the same StringBuilder. Failures are mostly logged through InstallerBootstrapper.InstallInfo.Log
 * and turned into a default return value.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Management;
using System.Security.Principal;
using System.Diagnostics;
using System.Windows.Forms;
using IxriLin.Enumerators;

namespace IxriLin.OSInformation
{
	[DiagnosticInfo("WindowsInformation")]
	internal partial class OperatingSystemInfo
	{	

		#region Constants
		/// <summary>
		/// Product type codes, compared against the single byte OsVersionInfoEx.ProductType in
		/// GetOsProductType and GetOSProductTypeNT; 1, 2 and 3 are the only values those methods
		/// map to a specific result.
		/// </summary>
		[DiagnosticInfo("VER_NT_WORKSTATION")]
		internal const int VerNtWorkstation = 1;
		[DiagnosticInfo("VER_NT_DOMAIN_CONTROLLER")]
		internal const int VerNtDomainController = 2;
		[DiagnosticInfo("VER_NT_SERVER")]
		internal const int VerNtServer = 3;

		/// <summary>
		/// Suite flags are single bits (1, 2, 0x10, 0x80, 0x100, 0x200, 0x400), so several can be
		/// combined in one suite mask and tested separately with a bitwise AND.
		/// </summary>
		[DiagnosticInfo("VER_SUITE_SMALLBUSINESS")]
		internal const int VerSuiteSmallBusiness = 1;
		[DiagnosticInfo("VER_SUITE_ENTERPRISE")]
		internal const int VerSuiteEnterprise = 2;
		[DiagnosticInfo("VER_SUITE_TERMINAL")]
		internal const int VerSuiteTerminal = 0x00000010;
		[DiagnosticInfo("VER_SUITE_DATACENTER")]
		internal const int VerSuiteDatacenter = 0x00000080;
		[DiagnosticInfo("VER_SUITE_SINGLEUSERTS")]
		internal const int VerSuiteSingleUserTs = 0x00000100;
		[DiagnosticInfo("VER_SUITE_PERSONAL")]
		internal const int VerSuitePersonal = 0x00000200;
		[DiagnosticInfo("VER_SUITE_BLADE")]
		internal const int VerSuiteBlade = 0x00000400;

		/// <summary>
		/// Special folder identifiers handed as the folder argument to SHGetSpecialFolderPath
		/// through GetCsidlFolder; only CsidlCommonDocuments and CsidlWindows are used by the
		/// methods shown.
		/// </summary>
		[DiagnosticInfo("CSIDL_ADMINTOOLS")]
		internal const int CsidlAdminTools = 0x30;
		[DiagnosticInfo("CSIDL_ALTSTARTUP")]
		internal const int CsidlAltStartup = 0x1D;
        
		[DiagnosticInfo("CSIDL_APPDATA")]
		internal const int CsidlAppData = 0x001a;
        
		[DiagnosticInfo("CSIDL_BITBUCKET")]
		internal const int CsidlBitBucket = 0x000A;
        
		[DiagnosticInfo("CSIDL_CDBURN_AREA")]
		internal const int CsidlCdBurnArea = 0x3B;
        
		[DiagnosticInfo("CSIDL_COMMON_ADMINTOOLS")]
		internal const int CsidlCommonAdminTools = 0x002f;

		[DiagnosticInfo("CSIDL_COMMON_ALTSTARTUP")]
		internal const int CsidlCommonAltStartup = 0x1E;
        
		[DiagnosticInfo("CSIDL_COMMON_APPDATA")]
		internal const int CsidlCommonAppData = 0x23;

		[DiagnosticInfo("CSIDL_COMMON_DESKTOPDIRECTORY")]
		internal const int CsidlCommonDesktopDirectory = 0x0019;
        
		[DiagnosticInfo("CSIDL_COMMON_DOCUMENTS")]
		internal const int CsidlCommonDocuments = 0x0000002e;
        
		[DiagnosticInfo("CSIDL_COMMON_FAVORITES")]
		internal const int CsidlCommonFavorites = 0x1F;
        
		[DiagnosticInfo("CSIDL_COMMON_MUSIC")]
		internal const int CsidlCommonMusic = 0x35;
        
		[DiagnosticInfo("CSIDL_COMMON_PICTURES")]
		internal const int CsidlCommonPictures = 0x36;
        
		[DiagnosticInfo("CSIDL_COMMON_PROGRAMS")]
		internal const int CsidlCommonPrograms = 0x17;
        
		[DiagnosticInfo("CSIDL_COMMON_STARTMENU")]
		internal const int CsidlCommonStartMenu = 0x0016;
        
		[DiagnosticInfo("CSIDL_COMMON_STARTUP")]
		internal const int CsidlCommonStartup = 0x0018;
        
		[DiagnosticInfo("CSIDL_COMMON_TEMPLATES")]
		internal const int CsidlCommonTemplates = 0x002d;
        
		[DiagnosticInfo("CSIDL_COMMON_VIDEO")]
		internal const int CsidlCommonVideo = 0x37;
        
		[DiagnosticInfo("CSIDL_CONTROLS")]
		internal const int CsidlControls = 0x0003;
        
		[DiagnosticInfo("CSIDL_COOKIES")]
		internal const int CsidlCookies = 0x21;
        
		[DiagnosticInfo("CSIDL_DESKTOP")]
		internal const int CsidlDesktop = 0x0000;
        
		[DiagnosticInfo("CSIDL_DESKTOPDIRECTORY")]
		internal const int CsidlDesktopDirectory = 0x10;
        
		[DiagnosticInfo("CSIDL_DRIVES")]
		internal const int CsidlDrives = 0x11;

		[DiagnosticInfo("CSIDL_FAVORITES")]
		internal const int CsidlFavorites = 0x06;
        
		/// <summary>
		/// 0x8000 lies above every folder identifier in this list, so it can be ORed onto one of
		/// them without changing which folder is named.
		/// </summary>
		[DiagnosticInfo("CSIDL_FLAG_CREATE")]
		internal const int CsidlFlagCreate = 0x8000;
        
		[DiagnosticInfo("CSIDL_FONTS")]
		internal const int CsidlFonts = 0x0014;
        
		[DiagnosticInfo("CSIDL_HISTORY")]
		internal const int CsidlHistory = 0x22;
        
		[DiagnosticInfo("CSIDL_INTERNET")]
		internal const int CsidlInternet = 0x0001;
        
		[DiagnosticInfo("CSIDL_INTERNET_CACHE")]
		internal const int CsidlInternetCache = 0x0020;
		[DiagnosticInfo("CSIDL_LOCAL_APPDATA")]
		internal const int CsidlLocalAppData = 0x001c;

		[DiagnosticInfo("CSIDL_MYDOCUMENTS")]
		internal const int CsidlMyDocuments = 0x000c;
        
		[DiagnosticInfo("CSIDL_MYMUSIC")]
		internal const int CsidlMyMusic = 0x000d;
        
		[DiagnosticInfo("CSIDL_MYPICTURES")]
		internal const int CsidlMyPictures = 0x27;
        
		[DiagnosticInfo("CSIDL_MYVIDEO")]
		internal const int CsidlMyVideo = 0x000e;
        
		[DiagnosticInfo("CSIDL_NETHOOD")]
		internal const int CsidlNetHood = 0x13;
        
		[DiagnosticInfo("CSIDL_NETWORK")]
		internal const int CsidlNetwork = 0x12;

		[DiagnosticInfo("CSIDL_PERSONAL")]
		internal const int CsidlPersonal = 0x0005;

		[DiagnosticInfo("CSIDL_PRINTERS")]
		internal const int CsidlPrinters = 0x0004;
        
		[DiagnosticInfo("CSIDL_PRINTHOOD")]
		internal const int CsidlPrintHood = 0x001b;

		[DiagnosticInfo("CSIDL_PROFILE")]
		internal const int CsidlProfile = 0x28;

		[DiagnosticInfo("CSIDL_PROFILES")]
		internal const int CsidlProfiles = 0x3E;
        
		[DiagnosticInfo("CSIDL_PROGRAM_FILES")]
		internal const int CsidlProgramFiles = 0x26;

		[DiagnosticInfo("CSIDL_PROGRAM_FILES_COMMON")]
		internal const int CsidlProgramFilesCommon = 0x002B;

		[DiagnosticInfo("CSIDL_PROGRAMS")]
		internal const int CsidlPrograms = 0x0002;
        
		[DiagnosticInfo("CSIDL_RECENT")]
		internal const int CsidlRecent = 0x0008;
        
		[DiagnosticInfo("CSIDL_SENDTO")]
		internal const int CsidlSendTo = 0x0009;
        
		[DiagnosticInfo("CSIDL_STARTMENU")]
		internal const int CsidlStartMenu = 0x000b;
        
		[DiagnosticInfo("CSIDL_STARTUP")]
		internal const int CsidlStartup = 0x0007;
        
		[DiagnosticInfo("CSIDL_SYSTEM")]
		internal const int CsidlSystem = 0x0025;
        
		[DiagnosticInfo("CSIDL_TEMPLATES")]
		internal const int CsidlTemplates = 0x0015;

		[DiagnosticInfo("CSIDL_WINDOWS")]
		internal const int CsidlWindows = 0x0024;

		/// <summary>
		/// Display names for Windows releases, kept as plain string constants so callers can
		/// compare or print them.
		/// </summary>
		[DiagnosticInfo("Windows")]
		internal const string Windows = "Windows";

		[DiagnosticInfo("Windows2000")]
		internal const string Windows2000 = "Windows 2000";
		 
		[DiagnosticInfo("WindowsXP")]
		internal const string WindowsXp = "Windows XP";

		[DiagnosticInfo("Windows2003")]
		internal const string Windows2003 = "Windows 2003";

		[DiagnosticInfo("WindowsVista")]
		internal const string WindowsVista = "Windows Vista";
        
		[DiagnosticInfo("WindowsServer2008")]
		internal const string WindowsServer2008 = "Windows Server 2008";
        
		[DiagnosticInfo("Windows7")]
		internal const string Windows7 = "Windows 7";
        
		[DiagnosticInfo("WindowsServer2008R2")]
		internal const string WindowsServer2008R2 = "Windows Server 2008 R2";
        
		[DiagnosticInfo("WindowsHomeServer2011")]
		internal const string WindowsHomeServer2011 = "Windows Home Server 2011";

		/// <summary>
		/// Names of environment variables, not paths; GetDefaultProgramFilesFolder reads the
		/// variable with the given name to get the actual folder.
		/// </summary>
		[DiagnosticInfo("ProgramFilesFolderx86onx64OS")]
		internal const string ProgramFilesFolderX86onX64Os = "ProgramFiles(x86)";

		[DiagnosticInfo("ProgramFilesFolderx86x64OS")]
		internal const string ProgramFilesFolderX86x64Os = "ProgramFiles";

		#endregion

		#region Membres

		/// <summary>
		/// Each public property below only reads and writes its internal field with no checks or
		/// side effects, and other code in the assembly can set the field directly without going
		/// through the property.
		/// </summary>
		[DiagnosticInfo("EnvironmentDotNetVersion")]
		public Version EnvironmentDotNetVersion
		{
			get { return DotNetVersionValue; }
			set { DotNetVersionValue = value; }
		}
		[DiagnosticInfo("<EnvironmentDotNetVersion>k__BackingField")]
		internal Version DotNetVersionValue;

		[DiagnosticInfo("EnvironmentOsPlatformID")]
		public PlatformID EnvironmentOsPlatformID
		{
			get { return PlatformIdValue; }
			set { PlatformIdValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsPlatformID>k__BackingField")]
		internal PlatformID PlatformIdValue;
        
		[DiagnosticInfo("EnvironmentOsVersion")]
		public Version EnvironmentOsVersion
		{
			get { return OsVersionValue; }
			set { OsVersionValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsVersion>k__BackingField")]
		internal Version OsVersionValue;
        
		/// <summary>
		/// Datos del current user.
		/// </summary>
		[DiagnosticInfo("EnvironmentOsUserName")]
		public string EnvironmentOsUserName
		{
			get { return UserNameValue; }
			set { UserNameValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsUserName>k__BackingField")]
		internal string UserNameValue;
		/// <summary>
		/// Datos del current user.
		/// </summary>
		[DiagnosticInfo("EnvironmentOsUserDomainName")]
		public string EnvironmentOsUserDomainName
		{
			get { return UserDomainNameValue; }
			set { UserDomainNameValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsUserDomainName>k__BackingField")]
		internal string UserDomainNameValue;
		[DiagnosticInfo("EnvironmentOsMachineName")]
		public string EnvironmentOsMachineName
		{
			get { return MachineNameValue; }
			set { MachineNameValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsMachineName>k__BackingField")]
		internal string MachineNameValue;
		/// <summary>
		/// Datos del current directory
		/// </summary>
		[DiagnosticInfo("EnvironmentOsCurrentDirectory")]
		public string EnvironmentOsCurrentDirectory
		{
			get { return CurrentDirectoryValue; }
			set { CurrentDirectoryValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsCurrentDirectory>k__BackingField")]
		internal string CurrentDirectoryValue;
		/// <summary>
		/// Datos del system directory
		/// </summary>
		[DiagnosticInfo("EnvironmentOsSystemDirectory")]
		public string EnvironmentOsSystemDirectory
		{
			get { return SystemDirectoryValue; }
			set { SystemDirectoryValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsSystemDirectory>k__BackingField")]
		internal string SystemDirectoryValue;
		[DiagnosticInfo("EnvironmentOsServicePack")]
		public string EnvironmentOsServicePack
		{
			get { return ServicePackValue; }
			set { ServicePackValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsServicePack>k__BackingField")]
		internal string ServicePackValue;
		[DiagnosticInfo("EnvironmentOsVersionString")]
		public string EnvironmentOsVersionString
		{
			get { return VersionStringValue; }
			set { VersionStringValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsVersionString>k__BackingField")]
		internal string VersionStringValue;
		[DiagnosticInfo("EnvironmentOsVersionMajor")]
		public int EnvironmentOsVersionMajor
		{
			get { return VersionMajorValue; }
			set { VersionMajorValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsVersionMajor>k__BackingField")]
		internal int VersionMajorValue;
		[DiagnosticInfo("EnvironmentOsVersionMinor")]
		public int EnvironmentOsVersionMinor
		{
			get { return VersionMinorValue; }
			set { VersionMinorValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsVersionMinor>k__BackingField")]
		internal int VersionMinorValue;
		[DiagnosticInfo("EnvironmentOsVersionRevision")]
		public int EnvironmentOsVersionRevision
		{
			get { return VersionRevisionValue; }
			set { VersionRevisionValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsVersionRevision>k__BackingField")]
		internal int VersionRevisionValue;
		[DiagnosticInfo("EnvironmentOSVersionBuild")]
		public int EnvironmentOSVersionBuild
		{
			get { return VersionBuildValue; }
			set { VersionBuildValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOSVersionBuild>k__BackingField")]
		internal int VersionBuildValue;

		[DiagnosticInfo("OperatingSystemProp")]
		public OperatingSystem OperatingSystem
		{
			get { return OperatingSystemPropValue; }
			set { OperatingSystemPropValue = value; }
		}
		[DiagnosticInfo("<OperatingSystemProp>k__BackingField")]
		internal OperatingSystem OperatingSystemPropValue;

		[DiagnosticInfo("ServicePackLevel")]
		public int ServicePackLevel
		{
			get { return ServicePackLevelValue; }
			set { ServicePackLevelValue = value; }
		}
		[DiagnosticInfo("<ServicePackLevel>k__BackingField")]
		internal int ServicePackLevelValue;

		[DiagnosticInfo("OsType")]
		public OsProductType OsType
		{
			get { return OsTypeValue; }
			set { OsTypeValue = value; }
		}
		[DiagnosticInfo("<OsType>k__BackingField")]
		internal OsProductType OsTypeValue;

		/// <summary>
		/// The property is private while its field VersionInfoExValue is internal, so code
		/// elsewhere in the assembly reaches the raw structure only through the field.
		/// </summary>
		[DiagnosticInfo("EnvironmentOSVERSIONINFOEX")]
		private OsVersionInfoEx EnvironmentOSVERSIONINFOEX
		{
			get { return VersionInfoExValue;}
			set { VersionInfoExValue = value;}
		}
		[DiagnosticInfo("<EnvironmentOSVERSIONINFOEX>k__BackingField")]
		internal OsVersionInfoEx VersionInfoExValue;
        
		[DiagnosticInfo("EnvironmentOsType")]
		public OsProductType EnvironmentOsType
		{
			get { return EnvironmentOsTypeValue; }
			set { EnvironmentOsTypeValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsType>k__BackingField")]
		internal OsProductType EnvironmentOsTypeValue;
        
		[DiagnosticInfo("EnvironmentOsIs64bitsOS")]
		public bool EnvironmentOsIs64bitsOS
		{
			get { return Is64BitsOsValue; }
			set { Is64BitsOsValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOsIs64bitsOS>k__BackingField")]
		internal bool Is64BitsOsValue;
        
		[DiagnosticInfo("DefaultEnvironmentProgramFiles")]
		public string DefaultEnvironmentProgramFiles
		{
			get { return DefaultProgramFilesValue; }
			set { DefaultProgramFilesValue = value; }
		}
		[DiagnosticInfo("<DefaultEnvironmentProgramFiles>k__BackingField")]
		internal string DefaultProgramFilesValue;
        
		[DiagnosticInfo("EnvironmentOSbitsDefaultProgramFilesFolder")]
		public string EnvironmentOsBitsProgramFilesFolder
		{
			get { return BitsProgramFilesFolderValue; }
			set { BitsProgramFilesFolderValue = value; }
		}
		[DiagnosticInfo("<EnvironmentOSbitsDefaultProgramFilesFolder>k__BackingField")]
		internal string BitsProgramFilesFolderValue;

		[DiagnosticInfo("DefaultEnvironmentProgramFilesFolderx86onx64OS")]
		public string DefaultProgramFilesFolderX86onX64Os
		{
			get { return ProgramFilesX86Value; }
			set { ProgramFilesX86Value = value; }
		}
		[DiagnosticInfo("<DefaultEnvironmentProgramFilesFolderx86onx64OS>k__BackingField")]
		internal string ProgramFilesX86Value;

		[DiagnosticInfo("DefaultEnvironmentProgramFilesFolderx86x64OS")]
		public string DefaultProgramFilesFolderX86x64Os
		{
			get { return ProgramFilesX64Value; }
			set { ProgramFilesX64Value = value; }
		}
		[DiagnosticInfo("<DefaultEnvironmentProgramFilesFolderx86x64OS>k__BackingField")]
		internal string ProgramFilesX64Value;
        
		[DiagnosticInfo("TerminalServerSession")]
		public bool TerminalServerSession
		{
			get { return TerminalSessionValue; }
			set { TerminalSessionValue = value; }
		}
		[DiagnosticInfo("<TerminalServerSession>k__BackingField")]
		internal bool TerminalSessionValue;

		[DiagnosticInfo("TerminalServerSessionSystemInformation")]
		public bool TerminalServerSessionSystemInformation
		{
			get { return TerminalSessionInfoValue; }
			set { TerminalSessionInfoValue = value; }
		}
		[DiagnosticInfo("<TerminalServerSessionSystemInformation>k__BackingField")]
		internal bool TerminalSessionInfoValue;

		#endregion

		/// <summary>
		/// Construction runs OSTypeInit, so that initialization is done before any other member of
		/// a new instance is used.
		/// </summary>
		public OperatingSystemInfo()
		{
			OSTypeInit();
		}

		#region Methods

		#region Pubic

		/// <summary>
		/// Return the default path of ProgramFiles.
		/// </summary>
		/// <param name="envProgramFilesFD">If is x86 in a x64 OS, is set to ProgramFilesFolderX86onX64Os. 
		/// if the OS is 32b is set to ProgramFilesFolderX86x64Os. If the OS is x64 is set to ProgramFilesFolderX86x64Os</param>
		/// <returns>return the normal path of ProgramFiles for x32 or x64</returns>
		[DiagnosticInfo("GetDefaultProgramFilesFolder")]
		internal string GetDefaultProgramFilesFolder(string envProgramFilesFD)
		{
			// Starts as null so a missing variable is reported as null rather than an empty
			// string.
			string path = null;            
			// Environment.GetEnvironmentVariable returns null when the variable is not defined,
			// which is what triggers the fallback below.
			path = Environment.GetEnvironmentVariable(envProgramFilesFD);
			// Only a missing variable triggers the fallback; a variable that is defined but empty
			// is returned as is, and if the fallback variable is also undefined the method returns
			// null.
			if (null == path)
			{
				// Try to Obtain the ProgramFiles Folder.
				path = Environment.GetEnvironmentVariable(StringDecryptor.GetString(599));
			}
			return path;
		}

		/// <summary>
		/// Turns the product type into a display string: 1 gives the string from GetString(2001), 3
		/// the one from GetString(2002), and every other value, including 2, leaves it empty.
		/// </summary>
		[DiagnosticInfo("GetOSProductTypeNT")]
		private string  GetOSProductTypeNT(OsVersionInfoEx osvInfo)
		{
			string str = "";
			if (osvInfo.ProductType == VerNtWorkstation)
				str = StringDecryptor.GetString(2001);

			if (osvInfo.ProductType == VerNtServer)
				str = StringDecryptor.GetString(2002);
			return str;
		}
		
		/// <summary>
		/// Maps the product type byte to the enum: 1 to Workstation, 3 to Server, 2 to
		/// ServerDomainController; anything else, for example 0, ends as Unknown.
		/// </summary>
		[DiagnosticInfo("GetOsProductType")]
		private OsProductType GetOsProductType(OsVersionInfoEx osvInfo)
		{
			OsProductType eOSType = OsProductType.Unknown;

			switch (osvInfo.ProductType)
			{
				case VerNtWorkstation:
					eOSType = OsProductType.Workstation;
					break;
				case VerNtServer:
					eOSType = OsProductType.Server;
					break;
				case VerNtDomainController:
					eOSType = OsProductType.ServerDomainController;
					break;				
				// These labels hold 0x80 and 0x10, which a byte product type can take; they
				// produce the same Unknown result as the default branch.
				case VerSuiteDatacenter:
				case VerSuiteTerminal:
					eOSType = OsProductType.Unknown;
					break;
				default:
					eOSType = OsProductType.Unknown;
					break;
			}
            
			return eOSType;
		}

		/// <summary>
		/// Get the service pack of the OS
		/// </summary>
		/// <returns></returns>
		[DiagnosticInfo("GetOSServicePack")]
		public string GetOsServicePack()
		{
			// The new structure starts zeroed, so its fields stay 0 or null for anything
			// GetVersionEx does not fill.
			OsVersionInfoEx osvInfo = new OsVersionInfoEx();
			// GetVersionEx uses this size to tell which structure layout it has been given, so it
			// has to be set before the call; Marshal.SizeOf measures the marshaled layout,
			// including the 128-character ServicePackName buffer.
			osvInfo.OsVersionInfoSize = Marshal.SizeOf(typeof(OsVersionInfoEx));
			// On failure the method returns an empty string, which a caller cannot tell apart from
			// a system that reports no service pack name.
			if (GetVersionEx(ref osvInfo) == false)
				return "";
			return osvInfo.ServicePackName;
		}

		/// <summary>
		/// Returns the major service pack number, or 0 when the major version is below 5, when the
		/// call yields nothing, or when any exception is caught and logged.
		/// </summary>
		[DiagnosticInfo("GetServicePackLevel")]
		public int GetServicePackLevel()
		{
			int spLevel = 0;
			try
			{
				OsVersionInfoEx osvInfo = new OsVersionInfoEx();
				osvInfo.OsVersionInfoSize = Marshal.SizeOf(typeof(OsVersionInfoEx));
				// The result of GetVersionEx is not checked; if it fills nothing, MajorVersion
				// stays 0 from the zeroed structure and spLevel stays 0.
				GetVersionEx(ref osvInfo);
				// Example: MajorVersion 5 with ServicePackMajor 3 gives 3, while MajorVersion 4
				// gives 0 whatever its service pack number is.
				if (osvInfo.MajorVersion >= 5)
					spLevel = osvInfo.ServicePackMajor;
			}
			catch (Exception ce)
			{
				InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(2024), ce);
			}

			return spLevel;
		}

		/// <summary>
		/// Obtain the TerminalServerSession property from System.Windows.Forms.SystemInformation
		/// </summary>
		/// <returns></returns>
		[DiagnosticInfo("isTerminalServerSessionSystemInformation")]
		public bool IsTerminalServerSession()
		{
			bool ists = false;
			try
			{
				// Reads the Windows Forms SystemInformation value; if reading it throws, the
				// exception is logged and false is returned.
				ists = SystemInformation.TerminalServerSession;
			}
			catch (Exception ce)
			{
				InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(2073), ce);
			}
			return ists;
		}

		/// <summary>
		/// Obtain a CSFL value
		/// </summary>
		/// <param name="stbPath"></param>
		/// <param name="edumCSIF"></param>
		/// <returns>A StringBuilder object that contains the folder's path</returns>
		[DiagnosticInfo("GetCSIDLFolder")]
		public StringBuilder GetCsidlFolder(StringBuilder stbPath, int edumCSIF)
		{
			try
			{
				// Writes the folder path into stbPath in place and passes false as the last
				// argument, so the folder is only looked up, not created. The call's result is not
				// checked, so the caller sees only what ends up in stbPath, and the builder must
				// already have enough capacity for a full path.
				SHGetSpecialFolderPath(IntPtr.Zero, stbPath, edumCSIF, false);
			}
			catch (Exception)
			{
				// Rethrowing with a bare throw passes the exception to the caller with its
				// original stack trace.
				throw;
			}
			return stbPath;
		}

		/// <summary>
		/// Get 'All Users' Documents Folder
		/// </summary>
		/// <param name="stbPath"></param>
		/// <returns>A StringBuilder object that contains the folder's path</returns>
		[DiagnosticInfo("GetALLUsersDocumentsFolder")]
		public StringBuilder GetAllUsersDocumentsFolder(StringBuilder stbPath)
		{
			try
			{
				// Uses the identifier 0x2e and fills the caller's builder; the same instance is
				// returned so calls can be chained.
				this.GetCsidlFolder(stbPath, CsidlCommonDocuments);
			}
			catch (Exception)
			{
				throw;
			}
			return stbPath;
		}

		/// <summary>
		/// Get Windows folder
		/// </summary>
		/// <param name="stbPath"></param>
		/// <returns>A StringBuilder object that contains the folder's path</returns>
		[DiagnosticInfo("GetWindowsFolder")]
		public StringBuilder GetWindowsFolder(StringBuilder stbPath)
		{
			try
			{
				// Uses the identifier 0x24; exceptions from GetCsidlFolder reach the caller
				// unchanged.
				this.GetCsidlFolder(stbPath, CsidlWindows);
			}
			catch (Exception)
			{
				throw;
			}
			return stbPath;
		}
        
		#endregion

		#region Internals

		/// <summary>
		/// Cut 
		/// </summary>
		/// <param name="stbPath"></param>
		/// <returns></returns>
		[DiagnosticInfo("DoesCSIDL_DOCUMENTSContain")]
		internal StringBuilder DoesCsidlDocumentsContain(StringBuilder stbPath)
		{
			// Only when the path contains the string from GetString(2079) is it cut and rebuilt;
			// otherwise stbPath is returned unchanged.
			if (stbPath.ToString().Contains(StringDecryptor.GetString(2079)))
			{
				// Finds the cut point with a different string, GetString(2080), so that string
				// must also occur in the path for the cut below to have a valid start.
				int indexInicio = stbPath.ToString().IndexOf(StringDecryptor.GetString(2080));
				// Removes everything from the start index to the end; for example, with a
				// 30-character path and an index of 12, 18 characters go and the first 12 stay,
				// then the replacement text is appended to them.
				stbPath.Remove(indexInicio, (stbPath.Length - indexInicio));
				stbPath.Append(StringDecryptor.GetString(2081));
			}
			return stbPath;
		}

		/// <summary>
		/// Runs an external program with arguments built by BuildShutDownParameters; with execute
		/// false nothing is launched, but the file name, the arguments and an exit code of -100 are
		/// still logged. Returns true only once the launched process has exited.
		/// </summary>
		[DiagnosticInfo("ShutDown")]
		public bool ShutDown(EnuShutDownOptions eShutDownOptions, int seconds, bool showGui, bool commentReboot, string strCommentReboot, bool forceRunningApps, bool execute)
		{
			bool wasExecuted = false;
			// -100 marks an exit code never read from a process, so the log shows whether the
			// program actually ran.
			int exitCode = -100;
			try
			{
				Process proc = new Process();
				proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				proc.StartInfo.FileName = StringDecryptor.GetString(2082);
				proc.StartInfo.Arguments = this.BuildShutDownParameters(eShutDownOptions, seconds, showGui, commentReboot,
				                                                   strCommentReboot, forceRunningApps).ToString();
				// Start followed by WaitForExit blocks the caller until the launched program ends;
				// if either throws, wasExecuted stays false and the exception is logged.
				if (execute)
				{
					proc.Start();
					proc.WaitForExit();
					exitCode = proc.ExitCode;
					wasExecuted = true;
				}
				// Logged after the optional run, so a dry run with execute false still records the
				// exact command line that would have been used.
				InstallerBootstrapper.InstallInfo.Log(proc.StartInfo.FileName);
				InstallerBootstrapper.InstallInfo.Log(proc.StartInfo.Arguments);

				StringBuilder msgExitCode = new StringBuilder();
				msgExitCode.Append(StringDecryptor.GetString(2083));
				msgExitCode.Append(exitCode.ToString());
				InstallerBootstrapper.InstallInfo.Log(msgExitCode.ToString());
			}
			catch (Exception ce)
			{
				InstallerBootstrapper.InstallInfo.Log(ce);
			}
			// Exceptions are logged and never rethrown, so the caller's only signal is this flag.
			return wasExecuted;
		}

		/// <summary>
		/// Builds the argument string in a fixed order: GUI switch, seconds, shutdown option,
		/// comment, force switch. Each helper appends to the same builder and returns it, so the
		/// reassignments keep one instance throughout.
		/// </summary>
		[DiagnosticInfo("ShutDownParameters")]
		internal StringBuilder BuildShutDownParameters(EnuShutDownOptions eShutDownOptions, int seconds, bool showGui, bool commentReboot, string strCommentReboot, bool forceRunningApps)
		{
			StringBuilder sbParameters = new StringBuilder("");
			sbParameters = this.AppendShowGui(sbParameters, showGui);
			sbParameters = this.AppendSeconds(sbParameters, seconds);
			// Receives seconds again because the timed option appends the number a second time
			// after its own switch.
			sbParameters = this.AppendShutDownOption(sbParameters, eShutDownOptions, seconds);
			sbParameters = this.AppendCommentReboot(sbParameters, commentReboot, strCommentReboot);
			sbParameters = this.AppendForceRunningApps(sbParameters, forceRunningApps);
			return sbParameters;
		}

		/// <summary>
		/// Adds the string from GetString(2084) only when showGui is true; otherwise the builder is
		/// left unchanged.
		/// </summary>
		[DiagnosticInfo("ShutDownParameters_ShowGui")]
		internal StringBuilder AppendShowGui(StringBuilder sbParameters, bool showGui)
		{
			if (showGui)
				sbParameters.Append(StringDecryptor.GetString(2084));
			return sbParameters;
		}

		[DiagnosticInfo("ShutDownParameters_Seconds")]
		internal StringBuilder AppendSeconds(StringBuilder sbParameters, int seconds)
		{
			// Always appends, even for 0 or negative values: seconds 30 adds the prefix string
			// followed by "30", and seconds -5 adds the prefix followed by "-5".
			return sbParameters.Append(StringDecryptor.GetString(2085) + seconds.ToString());
		}

		/// <summary>
		/// Appends one switch string per option; an enum value without a case adds nothing.
		/// </summary>
		[DiagnosticInfo("ShutDownParameters_ShutDownOptions")]
		internal StringBuilder AppendShutDownOption(StringBuilder sbParameters, EnuShutDownOptions eShutDownOptions, int seconds)
		{
			switch (eShutDownOptions)
			{
				case EnuShutDownOptions.ShutdownoptionsLogOff:
					sbParameters.Append(StringDecryptor.GetString(2086));
					break;
				case EnuShutDownOptions.ShutdownoptionsRestart:
					sbParameters.Append(StringDecryptor.GetString(2087));
					break;
				case EnuShutDownOptions.ShutdownoptionsShutDown:
					sbParameters.Append(StringDecryptor.GetString(2088));
					break;
				case EnuShutDownOptions.ShutdownoptionsTimesShutDown:
					sbParameters.Append(StringDecryptor.GetString(2089));
					// The number follows directly after the switch string only when it is
					// positive; for seconds 0 the switch is added on its own.
					if (seconds > 0)
						sbParameters.Append(seconds.ToString());
					break;
			}
			return sbParameters;
		}

		/// <summary>
		/// With commentReboot true, appends an opening string, the comment, then the string from
		/// GetString(260); with false, nothing is added even when a comment text is supplied.
		/// </summary>
		[DiagnosticInfo("ShutDownParameters_CommentReboot")]
		internal StringBuilder AppendCommentReboot(StringBuilder sbParameters, bool commentReboot, string strCommentReboot)
		{
			if (commentReboot)
			{
				sbParameters.Append(StringDecryptor.GetString(2090));
				// Every double quote is removed, so text such as Say "hi" becomes Say hi and no
				// quote from the caller's text reaches the argument string; a null comment appends
				// nothing, leaving only the surrounding strings.
				sbParameters.Append(strCommentReboot == null ? null : strCommentReboot.Replace("\"", string.Empty));
				sbParameters.Append(StringDecryptor.GetString(260));
			}
			return sbParameters;
		}

		/// <summary>
		/// Adds the string from GetString(2091) only when forceRunningApps is true.
		/// </summary>
		[DiagnosticInfo("ShutDownParameters_ForceRunningApps")]
		internal StringBuilder AppendForceRunningApps(StringBuilder sbParameters, bool forceRunningApps)
		{
			if (forceRunningApps)
				sbParameters.Append(StringDecryptor.GetString(2091));
			return sbParameters;
		}


		/// <summary>
		/// Return all the drives in order to obtain the Windows Drive.
		/// DriveType posibly values = { DriveType.CDRom, DriveType.Fixed, DriveType.Network }
		/// </summary>
		/// <returns></returns>
		[DiagnosticInfo("DrivesGetAll")]
		public DriveInfo[] GetAllDrives()
		{
			// Stays null if DriveInfo.GetDrives throws, so callers get null, not an empty array,
			// after a logged failure.
			DriveInfo[] diDrives = null;
			try
			{
				diDrives = DriveInfo.GetDrives();
			}
			catch (Exception ce)
			{
				InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(2092), ce);
			}
			return diDrives;
		}

		/// <summary>
		/// Return TRUE if the given directory is on a CDROM drive
		/// </summary>
		/// <param name="parDI"></param>
		/// <returns></returns>
		[DiagnosticInfo("DrivesIsProcessRunningOnCDROM")]
		public bool IsRunningOnCdRom(DirectoryInfo parDI)
		{
			bool returnType = false;
			try
			{
				// If GetAllDrives returned null, the foreach throws, the exception is caught
				// below, and the method returns false.
				foreach (DriveInfo driveInfo in this.GetAllDrives())
				{
					// Compares root paths as exact strings, so D:\setup on a drive whose root is
					// D:\ and whose type is CDRom returns true. The loop keeps going after a
					// match, which does not change the result, and a null parDI is caught below
					// and gives false.
					if ((driveInfo.RootDirectory.ToString() == parDI.Root.ToString()) &&
						 (driveInfo.DriveType == DriveType.CDRom))
					{	
						returnType = true;
					}
				}
			}
			catch (Exception ce)
			{
				InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(2093), ce);
			} 
			return returnType;		
		}

		#endregion

		#endregion

		#region (x) API Types

		/// <summary>
		/// OSVERSIONINFOEX structure
		/// </summary>
		[DiagnosticInfo("OSVERSIONINFOEX")]
		public struct OsVersionInfoEx
		{
			/// <summary>
			/// Fields are laid out in this order when the structure is marshaled, so reordering,
			/// adding or retyping a field changes Marshal.SizeOf and what GetVersionEx writes into
			/// each field.
			/// </summary>
			[DiagnosticInfo("dwOSVersionInfoSize")]
			internal int OsVersionInfoSize;
			[DiagnosticInfo("dwMajorVersion")]
			internal int MajorVersion;
			[DiagnosticInfo("dwMinorVersion")]
			internal int MinorVersion;
			[DiagnosticInfo("dwBuildNumber")]
			internal int BuildNumber;
			[DiagnosticInfo("dwPlatformId")]
			internal int PlatformId;
			/// <summary>
			/// ByValTStr with SizeConst 128 marshals the text as a fixed 128-character buffer
			/// inside the structure, and the managed string is read from that buffer.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			[DiagnosticInfo("szCSDVersion")]
			internal string ServicePackName;
			[DiagnosticInfo("wServicePackMajor")]
			internal short ServicePackMajor;
			[DiagnosticInfo("wServicePackMinor")]
			internal short ServicePackMinor;
			[DiagnosticInfo("wSuiteMask")]
			internal short SuiteMask;
			/// <summary>
			/// A single byte holding the value compared against 1, 2 and 3 in the product type
			/// methods.
			/// </summary>
			[DiagnosticInfo("wProductType")]
			internal byte ProductType;
			[DiagnosticInfo("wReserved")]
			internal byte Reserved;
		}

		/// <summary>
		/// enuOsType
		/// </summary>
		[DiagnosticInfo("enuOsType")]
		public enum OsProductType
		{
			/// <summary>
			/// NotSet is 0, the value any OsProductType field holds before it is assigned.
			/// </summary>
			[DiagnosticInfo("NOTSET")]
			NotSet = 0,
			[DiagnosticInfo("WORKSTATION")]
			Workstation,
			[DiagnosticInfo("DESKTOP")]
			Desktop,
			[DiagnosticInfo("SERVER")]
			Server,
			[DiagnosticInfo("SERVERDOMAINCONTROLLER")]
			ServerDomainController,
			[DiagnosticInfo("APPLIANCE")]
			Appliance,
			[DiagnosticInfo("MULTITOUCH")]
			MultiTouch,
			[DiagnosticInfo("EMBEDDEDPC")]
			EmbeddedPc,
			[DiagnosticInfo("HPC")]
			Hpc,
			/// <summary>
			/// Unknown is the result GetOsProductType gives for every product type other than 1, 2
			/// and 3.
			/// </summary>
			[DiagnosticInfo("UNKNOWN")]
			Unknown
		}
		#endregion
	}
}
