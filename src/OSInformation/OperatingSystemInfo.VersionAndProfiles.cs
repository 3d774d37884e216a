using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IxriLin.OSInformation
{
	internal partial class OperatingSystemInfo
	{
		#region Constants

		/// <summary>
		/// Suite mask bit of Windows Home Server. It does not fit a short, so it is tested after
		/// the mask widens to int.
		/// </summary>
		[DiagnosticInfo("VER_SUITE_WH_SERVER")]
		internal const int VerSuiteWhServer = 0x00008000;

		/// <summary>
		/// One sub key per hardware profile (0000, 0001 ...), each with the profile's name in
		/// FriendlyName.
		/// </summary>
		[DiagnosticInfo("HardwareProfilesKey")]
		internal const string HardwareProfilesKey = @"SYSTEM\CurrentControlSet\Control\IDConfigDB\Hardware Profiles";
		[DiagnosticInfo("HardwareProfileName")]
		internal const string HardwareProfileName = "FriendlyName";

		#endregion

		#region (x) API

		/// <summary>
		/// The default ANSI marshalling matches the structure, whose 128-character service pack
		/// buffer makes Marshal.SizeOf 156, the size of OSVERSIONINFOEXA.
		/// </summary>
		[DiagnosticInfo("GetVersionEx")]
		[DllImport("kernel32")]
		private static extern bool GetVersionEx(ref OsVersionInfoEx osvi);

		[DiagnosticInfo("SHGetSpecialFolderPath")]
		[DllImport("shell32.dll", SetLastError = false)]
		private static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [Out()] StringBuilder lpszPath, int nFolder, bool fCreate);

		#endregion

		#region Methods

		/// <summary>
		/// Fills every property from the environment and from GetVersionEx. The 32-bit Program
		/// Files folder is the one a 32-bit setup installs into: ProgramFiles(x86) on a 64-bit
		/// OS, ProgramFiles otherwise.
		/// </summary>
		[DiagnosticInfo("OSTypeInit")]
		private void OSTypeInit()
		{
			OperatingSystem = Environment.OSVersion;
			EnvironmentDotNetVersion = Environment.Version;
			EnvironmentOsPlatformID = OperatingSystem.Platform;
			EnvironmentOsVersion = OperatingSystem.Version;
			EnvironmentOsVersionString = OperatingSystem.VersionString;
			EnvironmentOsVersionMajor = OperatingSystem.Version.Major;
			EnvironmentOsVersionMinor = OperatingSystem.Version.Minor;
			EnvironmentOSVersionBuild = OperatingSystem.Version.Build;
			EnvironmentOsVersionRevision = OperatingSystem.Version.Revision;
			EnvironmentOsServicePack = OperatingSystem.ServicePack;
			EnvironmentOsUserName = Environment.UserName;
			EnvironmentOsUserDomainName = Environment.UserDomainName;
			EnvironmentOsMachineName = Environment.MachineName;
			EnvironmentOsCurrentDirectory = Environment.CurrentDirectory;
			EnvironmentOsSystemDirectory = Environment.SystemDirectory;

			EnvironmentOSVERSIONINFOEX = ReadVersionInfo();
			OsType = GetOsProductType(EnvironmentOSVERSIONINFOEX);
			EnvironmentOsType = OsType;
			ServicePackLevel = GetServicePackLevel();
			EnvironmentOsIs64bitsOS = Environment.Is64BitOperatingSystem;

			DefaultProgramFilesFolderX86onX64Os = GetDefaultProgramFilesFolder(ProgramFilesFolderX86onX64Os);
			DefaultProgramFilesFolderX86x64Os = GetDefaultProgramFilesFolder(ProgramFilesFolderX86x64Os);
			DefaultEnvironmentProgramFiles = DefaultProgramFilesFolderX86x64Os;
			EnvironmentOsBitsProgramFilesFolder = EnvironmentOsIs64bitsOS ? DefaultProgramFilesFolderX86onX64Os : DefaultProgramFilesFolderX86x64Os;

			// Terminal Services in application server mode: the terminal suite without the
			// single-session Remote Desktop bit.
			TerminalServerSession = (EnvironmentOSVERSIONINFOEX.SuiteMask & VerSuiteTerminal) != 0
			                        && (EnvironmentOSVERSIONINFOEX.SuiteMask & VerSuiteSingleUserTs) == 0;
			TerminalServerSessionSystemInformation = IsTerminalServerSession();
		}

		/// <summary>
		/// The operating system as the environment reports it, in the layout of BuildOsInformation
		/// (index 11: the name of the OS).
		/// </summary>
		[DiagnosticInfo("GetOperatingSystemInformation")]
		public string[] GetOperatingSystemInformation()
		{
			return BuildOsInformation(EnvironmentOSVERSIONINFOEX, EnvironmentOsVersionMajor, EnvironmentOsVersionMinor,
			                          EnvironmentOSVersionBuild, EnvironmentOsVersionRevision, EnvironmentOsServicePack);
		}

		/// <summary>
		/// The operating system as GetVersionEx reports it now, in the layout of BuildOsInformation
		/// (index 13: the major version). The revision is built as Environment.OSVersion builds it,
		/// service pack major in the high word and minor in the low word.
		/// </summary>
		[DiagnosticInfo("GetSolidOSname")]
		public string[] GetSolidOSname()
		{
			OsVersionInfoEx osvi = ReadVersionInfo();
			return BuildOsInformation(osvi, osvi.MajorVersion, osvi.MinorVersion, osvi.BuildNumber,
			                          (osvi.ServicePackMajor << 16) | (ushort)osvi.ServicePackMinor, osvi.ServicePackName);
		}

		/// <summary>
		/// The Program Files folder of the OS itself (on a 64-bit OS the 64-bit one).
		/// </summary>
		[DiagnosticInfo("GetProgramFiles")]
		public string GetProgramFiles()
		{
			return DefaultEnvironmentProgramFiles;
		}

		/// <summary>
		/// The Program Files folder this 32-bit setup installs into, without a trailing backslash.
		/// </summary>
		[DiagnosticInfo("GetProgramFilesFolder")]
		public string GetProgramFilesFolder()
		{
			return EnvironmentOsBitsProgramFilesFolder;
		}

		/// <summary>
		/// The hardware profiles: one row per profile, column 0 the ID, column 1 the name. No
		/// profiles key gives no rows.
		/// </summary>
		[DiagnosticInfo("GetHardwareProfiles")]
		public string[,] GetHardwareProfiles(string profileId)
		{
			List<string[]> profiles = new List<string[]>();
			using (RegistryKey profilesKey = Registry.LocalMachine.OpenSubKey(HardwareProfilesKey))
			{
				if (profilesKey != null)
				{
					foreach (string id in profilesKey.GetSubKeyNames())
					{
						using (RegistryKey profileKey = profilesKey.OpenSubKey(id))
						{
							profiles.Add(new string[] { id, Convert.ToString(profileKey.GetValue(HardwareProfileName, "")) });
						}
					}
				}
			}
			string[,] result = new string[profiles.Count, 2];
			for (int i = 0; i < profiles.Count; i++)
			{
				result[i, 0] = profiles[i][0];
				result[i, 1] = profiles[i][1];
			}
			return result;
		}

		/// <summary>
		/// A failed call leaves the structure zeroed apart from its size.
		/// </summary>
		[DiagnosticInfo("ReadVersionInfo")]
		private OsVersionInfoEx ReadVersionInfo()
		{
			OsVersionInfoEx osvi = new OsVersionInfoEx();
			osvi.OsVersionInfoSize = Marshal.SizeOf(typeof(OsVersionInfoEx));
			GetVersionEx(ref osvi);
			return osvi;
		}

		/// <summary>
		/// Layout: 0 family, 1 platform, 2 version text, 3 build, 4 revision, 5 service pack,
		/// 6 service pack level, 7 product type, 8 product type text, 9 bits (32/64),
		/// 10 machine name, 11 OS name, 12 minor version, 13 major version.
		/// </summary>
		[DiagnosticInfo("BuildOsInformation")]
		private string[] BuildOsInformation(OsVersionInfoEx osvi, int major, int minor, int build, int revision, string servicePack)
		{
			return new string[]
			{
				Windows,
				EnvironmentOsPlatformID.ToString(),
				EnvironmentOsVersionString,
				build.ToString(),
				revision.ToString(),
				servicePack,
				ServicePackLevel.ToString(),
				GetOsProductType(osvi).ToString(),
				GetOSProductTypeNT(osvi),
				EnvironmentOsIs64bitsOS ? "64" : "32",
				EnvironmentOsMachineName,
				GetOsName(osvi, major, minor),
				minor.ToString(),
				major.ToString()
			};
		}

		/// <summary>
		/// Workstations and servers share version numbers from 6.0 on, so the product type tells
		/// them apart; any version not named here is plain Windows.
		/// </summary>
		[DiagnosticInfo("GetOsName")]
		private string GetOsName(OsVersionInfoEx osvi, int major, int minor)
		{
			bool workstation = osvi.ProductType == VerNtWorkstation;
			switch (major + "." + minor)
			{
				case "5.0":
					return Windows2000;
				case "5.1":
					return WindowsXp;
				case "5.2":
					return Windows2003;
				case "6.0":
					return workstation ? WindowsVista : WindowsServer2008;
				case "6.1":
					if ((osvi.SuiteMask & VerSuiteWhServer) != 0)
						return WindowsHomeServer2011;
					return workstation ? Windows7 : WindowsServer2008R2;
				default:
					return Windows;
			}
		}

		#endregion
	}
}
