/*
 * Lets the user choose repair or uninstall for an installed product and stores the choice in
 * InstallerBootstrapper.InstallInfo.InstallType. The constructor fills the localized texts and
 * preselects a radio button from the current type. The button handler writes the type back. For an
 * uninstall, it also reads two ini files to decide whether to ask the user for confirmation before
 * going on.
 */
using System;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;
using IxriLin;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
	public partial class pageMaintenanceType : BaseWizardPageData
	{

		public pageMaintenanceType()
		{
			InitializeComponent();
			InstallerBootstrapper.InstallInfo.Log("pageMaintenanceType", true, LogType.logAccionImportant, "", "", false);
			lblHeader.Text = CultureAndLanguage.Get("pageMaintenanceType_lblHeader_text");
			lblHeaderDescription.Text = CultureAndLanguage.Get("pageMaintenanceType_lblHeaderDescription_text");
			RepairRadioButton.Text = CultureAndLanguage.Get("pageMaintenanceType_rdbRepair_text");
			UninstallRadioButton.Text = CultureAndLanguage.Get("pageMaintenanceType_rdbUninstall_text");
			RepairTextLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("pageMaintenanceType_lblRepairText_text"));
			string[,] sParameter = new string[1, 2];
			sParameter[0, 0] = "ProductName";
			sParameter[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
			RemoveTextLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("pageMaintenanceType_lblRemoveText_text"), sParameter);
			// Only an existing uninstall type selects UninstallRadioButton; repair and every other
			// type fall through to RepairRadioButton.
			switch (InstallerBootstrapper.InstallInfo.InstallType)
			{
				case EnuInstallType.InstallTypeRepair:
					RepairRadioButton.Checked = true;
					break;
				case EnuInstallType.InstallTypeUninstall:
					UninstallRadioButton.Checked = true;
					break;
				default:
					RepairRadioButton.Checked = true;
					break;
			}
		}

		[DiagnosticInfo("pageMaintenanceType_Load")]
		private void pageMaintenanceType_Load(object sender, EventArgs e)
		{
		}

		[DiagnosticInfo("pageMaintenanceType_ButtonClickEvent")]
		private void pageMaintenanceType_ButtonClickEvent(enuButtonType iButton, out bool bSuccess)
		{
			string installedPathIniFile = null;
			string sInstallationCode = null;
			bSuccess = false;
			if (RepairRadioButton.Checked == true)
			{
				InstallerBootstrapper.InstallInfo.InstallType = EnuInstallType.InstallTypeRepair;
			}
			if (UninstallRadioButton.Checked == true)
			{
				InstallerBootstrapper.InstallInfo.InstallType = EnuInstallType.InstallTypeUninstall;
				sInstallationCode = InstallerBootstrapper.InstallInfo.InstallDir;
				// Adds a trailing backslash so the file name joins cleanly: an InstallDir of
				// C:\App becomes C:\App\MBSInstall.ini.
				if (!(sInstallationCode.EndsWith("\\")))
				{
					sInstallationCode = sInstallationCode + "\\";
				}
				if (File.Exists(sInstallationCode + "MBSInstall.ini"))
				{
					try
					{
						// The Install/Path value of MBSInstall.ini names a second ini file; an
						// empty or missing value makes the File.Exists check below return false,
						// so no prompt is shown.
						installedPathIniFile = InstallerBootstrapper.InstallInfo.IniReadValue("Install", "Path", "", sInstallationCode + "MBSInstall.ini");
						if (File.Exists(installedPathIniFile))
						{
							// The prompt appears only when the second file's
							// ProductApplicationServerInPath section has Installed equal to the
							// exact lowercase string true and a non-empty URL.
							if ((InstallerBootstrapper.InstallInfo.IniReadValue("ProductApplicationServerInPath", "Installed", "", installedPathIniFile) == "true") && (InstallerBootstrapper.InstallInfo.IniReadValue("ProductApplicationServerInPath", "URL", "", installedPathIniFile) != ""))
							{
								// Answering No sets bSuccess true and logs the cancellation;
								// answering Yes keeps bSuccess false.
								if (MessageBox.Show(CultureAndLanguage.Get("pageMaintenanceType_ucProductApplicationServer_msg"), "", MessageBoxButtons.YesNo) == DialogResult.No)
								{
									bSuccess = true;
									InstallerBootstrapper.InstallInfo.Log("Cancelando desinstalacion pantalla pageMaintenanceType.");
								}
								else
								{
									bSuccess = false;
								}
							}
							InstallerBootstrapper.InstallInfo.InstallType = EnuInstallType.InstallTypeUninstall;
						}
					}
					catch (Exception e)
					{
						// Any exception while reading the ini files is logged and not rethrown, so
						// InstallType stays uninstall and bSuccess keeps its last value.
						InstallerBootstrapper.InstallInfo.Log(e);
					}
				}
			}
			InstallerBootstrapper.InstallInfo.Log("pageMaintenanceType", true, LogType.logAccionImportant, "", "Closed", false);
		}
	}
}
