/*
 * Shows a final page explaining that the Windows version or service pack falls short of the
 * product's requirement. The text is built from the required and installed service pack levels and
 * the Windows name held by InstallerBootstrapper.InstallInfo. Only the Next button, captioned as
 * Finish, acts: it reports bSuccess true, starts UninstallBootStrapper on the page's thread and
 * calls Application.Exit. When ShowInvisibleControls is 1, the Load handler reveals a hidden
 * button whose click shows many InstallInfo values in a message box.
 */
using System;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using IxriLin;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
	public partial class pageOsOrServicePackFailedToMeetRequirements : baseWizardPageStartEnd
	{
		/// <summary>
		/// Created together with the page through the field initializer, before the constructor
		/// body runs; the thread does nothing until the Next handler calls Start.
		/// </summary>
		[DiagnosticInfo("UninstallBootStapper")]
		internal Thread UninstallThread = new Thread(new ThreadStart(InstallerBootstrapper.InstallInfo.UninstallBootStrapper));
		/// <summary>
		/// InitializeComponent runs first because it creates the header label and body text box
		/// that receive the formatted texts below.
		/// </summary>
		public pageOsOrServicePackFailedToMeetRequirements()
		{
			InitializeComponent();
			InstallerBootstrapper.InstallInfo.Log("pageOsOrServicePackFailedToMeetRequirements", true, LogType.logAccionImportant, "", "", false);
			// Sets CancelButton and PreviousButton to false and FinishButton to true, and gives
			// Next the finish caption, so Next is the button the click handler reacts to.
			CancelButton = false;
			PreviousButton = false;
			FinishButton = true;
			NextButtonCaption = CultureAndLanguage.Get("baseWizardPageStartEnd_btnFinish_text");
			// Uses three name/value rows for the header and five for the body, which adds
			// ProductVersion and ServicePackLevelInstalled; the numeric levels go through ToString
			// because the table holds only strings.
			string[,] sParameter = new string[3, 2];
			sParameter[0, 0] = "ProductName";
			sParameter[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
			sParameter[1, 0] = "ServicePackLevelRequired";
			sParameter[1, 1] = InstallerBootstrapper.InstallInfo.ServicePackLevelRequired.ToString();
			sParameter[2, 0] = "WindowsName";
			sParameter[2, 1] = InstallerBootstrapper.InstallInfo.WindowsName;
			RequirementsHeaderLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("pageOsOrServicePackFailedToMeetRequirements_lblHeader_text"), sParameter);
			string[,] sParameter2 = new string[5, 2];
			sParameter2[0, 0] = "ProductName";
			sParameter2[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
			sParameter2[1, 0] = "ProductVersion";
			sParameter2[1, 1] = InstallerBootstrapper.InstallInfo.ProductVersion;
			sParameter2[2, 0] = "ServicePackLevelRequired";
			sParameter2[2, 1] = InstallerBootstrapper.InstallInfo.ServicePackLevelRequired.ToString();
			sParameter2[3, 0] = "WindowsName";
			sParameter2[3, 1] = InstallerBootstrapper.InstallInfo.WindowsName;
			sParameter2[4, 0] = "ServicePackLevelInstalled";
			sParameter2[4, 1] = InstallerBootstrapper.InstallInfo.ServicePackLevelInstalled.ToString();
			RequirementsBodyTextBox.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("pageOsOrServicePackFailedToMeetRequirements_rtfBody_text"), sParameter2);
		}
		/// <summary>
		/// Receives every button press on the page; as an out parameter, bSuccess must be assigned
		/// on each path.
		/// </summary>
		[DiagnosticInfo("pageOsOrServicePackFailedToMeetRequirements_ButtonClickEvent")]
		private void pageOsOrServicePackFailedToMeetRequirements_ButtonClickEvent(enuButtonType iButton, out bool bSuccess)
		{
			// Defaults to false, so any button other than ButtonNext leaves the page reporting
			// failure and does nothing else.
			bSuccess = false;
			if (iButton == enuButtonType.ButtonNext)
			{
				bSuccess = true;
				InstallerBootstrapper.InstallInfo.Log("pageOsOrServicePackFailedToMeetRequirements", true, LogType.logAccionImportant, "", "Closed", false);
				// Start is called before Application.Exit. Exit closes the application's message
				// loops, but the new thread is foreground unless IsBackground is changed, so it
				// can keep the process running until UninstallBootStrapper returns.
				UninstallThread.Start();
				Application.Exit();
				return;
			}
		}

		[DiagnosticInfo("pageOsOrServicePackFailedToMeetRequirements_Load")]
		private void pageOsOrServicePackFailedToMeetRequirements_Load(object sender, EventArgs e)
		{
			// The designer creates NerdInformationButton with Visible false, so only a
			// ShowInvisibleControls value of exactly 1 shows it; Refresh then redraws the page
			// with the button.
			if (InstallerBootstrapper.InstallInfo.ShowInvisibleControls == 1)
			{
				NerdInformationButton.Visible = true;
				Refresh();
			}
		}

		[DiagnosticInfo("cmdoInstallationNERDInformation_Click")]
		private void cmdoInstallationNERDInformation_Click(object sender, EventArgs e)
		{
			// Builds one string of name = value entries, each ending with a carriage return (\r),
			// from the InstallInfo values at click time, and shows it without a caption. Values
			// are joined through string concatenation, so a null value shows as nothing after the
			// equals sign.
			MessageBox.Show("BootStrapperSourceDir = " + InstallerBootstrapper.InstallInfo.BootStrapperSourceDir + " \r" + " CdDvdOrDownloadInstallation = " + InstallerBootstrapper.InstallInfo.CdDvdOrDownloadInstallation + " \r" + " ExistingNetworkSQLServerFoundOrNot = " + InstallerBootstrapper.InstallInfo.ExistingNetworkSQLServerFoundOrNot + " \r" + " InstallCustomProcess = " + InstallerBootstrapper.InstallInfo.InstallCustomProcess + " \r" + " InstallDir = " + InstallerBootstrapper.InstallInfo.InstallDir + " \r" + " InstallationRoot = " + InstallerBootstrapper.InstallInfo.InstallationRoot + " \r" + " InstallType = " + InstallerBootstrapper.InstallInfo.InstallType + " \r" + " LocalServerClient = " + InstallerBootstrapper.InstallInfo.LocalServerClient + " \r" + " MbsInstallationLanguage = " + InstallerBootstrapper.InstallInfo.MbsInstallationLanguage + " \r" + " MbsInstallationLanguageText = " + InstallerBootstrapper.InstallInfo.MbsInstallationLanguageText + " \r" + " MbsInstallationParameters = " + InstallerBootstrapper.InstallInfo.MbsInstallationParameters + " \r" + " MbsLogInstallationInfo = " + InstallerBootstrapper.InstallInfo.MbsLogInstallationInfo + " \r" + " MbsMinorUpgradeParameters = " + InstallerBootstrapper.InstallInfo.MbsMinorUpgradeParameters + " \r" + " MbsRemoveParameters = " + InstallerBootstrapper.InstallInfo.MbsRemoveParameters + " \r" + " PackageCode = " + InstallerBootstrapper.InstallInfo.PackageCode + " \r" + " ProductName = " + InstallerBootstrapper.InstallInfo.ProductName + " \r" + " ProductVersion = " + InstallerBootstrapper.InstallInfo.ProductVersion + " \r" + " InstallationExecutable = " + InstallerBootstrapper.InstallInfo.InstallationExecutable + " \r" + " InstallCustomProcess = " + InstallerBootstrapper.InstallInfo.InstallCustomProcess + " \r" + " ShowInvisibleControls = " + InstallerBootstrapper.InstallInfo.ShowInvisibleControls + " \r" + " ShowFinishDialogType = " + InstallerBootstrapper.InstallInfo.ShowFinishDialogType + " \r" + " ShowPageFilesOrComponentsInUse = " + InstallerBootstrapper.InstallInfo.ShowPageFilesOrComponentsInUse + " \r" + " ShowPrerequisistesDialog = " + InstallerBootstrapper.InstallInfo.ShowPrerequisistesDialog + " \r" + " StandardOrCustomlocation = " + InstallerBootstrapper.InstallInfo.StandardOrCustomlocation + " \r" + " SQLServersLocalFound = " + InstallerBootstrapper.InstallInfo.SQLServersLocalFound + " \r" + " SqlServersNetworkFound = " + InstallerBootstrapper.InstallInfo.SqlServersNetworkFound + " \r" + " UseNetworkServerOrInstallNew = " + InstallerBootstrapper.InstallInfo.UseNetworkServerOrInstallNew + " \r" + " NumberOfOfflineUsers = " + InstallerBootstrapper.InstallInfo.NumberOfOfflineUsers + " \r" + " OsBit = " + InstallerBootstrapper.InstallInfo.OsBit + " \r" + " OsSufficientVersion = " + InstallerBootstrapper.InstallInfo.OsSufficientVersion + " \r" + " ServicePackLevelInstalled = " + InstallerBootstrapper.InstallInfo.ServicePackLevelInstalled + " \r" + " ServicePackLevelRequired = " + InstallerBootstrapper.InstallInfo.ServicePackLevelRequired + " \r" + " UpdateOsWithWindowsUpdate = " + InstallerBootstrapper.InstallInfo.UpdateOsWithWindowsUpdate + " \r" + " WindowsName = " + InstallerBootstrapper.InstallInfo.WindowsName + " \r" + " SQLInstance = " + InstallerBootstrapper.InstallInfo.SQLInstance + " \r" + " SqlMinimumVersion = " + InstallerBootstrapper.InstallInfo.SqlMinimumVersion + " \r" + " SQLServer = " + InstallerBootstrapper.InstallInfo.SQLServer + " \r" + " SqlServerAndInstanceName = " + InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName + " \r" + " SqlServerInstallationParameters = " + InstallerBootstrapper.InstallInfo.SqlServerInstallationParameters + " \r" + " SqlServerPrerequisiteId = " + InstallerBootstrapper.InstallInfo.SqlServerPrerequisiteId + " \r" + " SQLServerRuntime = " + InstallerBootstrapper.InstallInfo.SQLServerRuntime + " \r" + " SqlServerUpgradeParameters = " + InstallerBootstrapper.InstallInfo.SqlServerUpgradeParameters + " \r" + " SQLServersLocalFound = " + InstallerBootstrapper.InstallInfo.SQLServersLocalFound + " \r" + " SqlServersNetworkFound = " + InstallerBootstrapper.InstallInfo.SqlServersNetworkFound + " \r" + " ExistingNetworkSQLServerFoundOrNot = " + InstallerBootstrapper.InstallInfo.ExistingNetworkSQLServerFoundOrNot + " \r" + " SqlServerNativeClient = " + InstallerBootstrapper.InstallInfo.SqlServerNativeClient + " \r" + " SqlServerNativeClientInstallationParameters = " + InstallerBootstrapper.InstallInfo.SqlServerNativeClientInstallationParameters + " \r" + " SqlServerNativeClientPrerequisiteId = " + InstallerBootstrapper.InstallInfo.SqlServerNativeClientPrerequisiteId + " \r" + " SqlServerNativeClientRuntime = " + InstallerBootstrapper.InstallInfo.SqlServerNativeClientRuntime + " \r");
		}
	}
}
