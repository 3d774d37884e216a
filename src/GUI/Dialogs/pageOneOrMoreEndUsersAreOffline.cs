/*
 * Shows a closing page that reports how many end users are offline. Next is relabelled with the
 * finish caption, and CancelButton and PreviousButton are set to false. Any button press calls
 * GetObjectPropertiesAll, logs the close, reports bSuccess true and starts UninstallBootStrapper
 * on the page's thread once.
 */
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using IxriLin;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
	public partial class PageOneOrMoreEndUsersAreOffline : baseWizardPageStartEnd
	{

		public PageOneOrMoreEndUsersAreOffline()
		{
			InitializeComponent();
			InstallerBootstrapper.InstallInfo.Log("PageOneOrMoreEndUsersAreOffline", true, LogType.logAccionImportant, "", "", false);
			string[,] sParameter = new string[1, 2];
			sParameter[0, 0] = "NumberOfOfflineUsers";
			// NumberOfOfflineUsers is turned into a string because the parameter table holds only
			// strings.
			sParameter[0, 1] = InstallerBootstrapper.InstallInfo.NumberOfOfflineUsers.ToString();
			OfflineHeaderLabel.Text = CultureAndLanguage.Get("PageOneOrMoreEndUsersAreOffline_lblHeader_text");
			OfflineDescriptionLabel.Text = CultureAndLanguage.Get("PageOneOrMoreEndUsersAreOffline_lblAppsClosedText_text");
			OfflineNumberLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("PageOneOrMoreEndUsersAreOffline_lblNumber_text"), sParameter);
			CancelButton = false;
			PreviousButton = false;
			FinishButton = true;
			NextButtonCaption = CultureAndLanguage.Get("baseWizardPageStartEnd_btnFinish_text");
		}
		/// <summary>
		/// Field initializers run before the constructor body, so this thread object, bound to the
		/// InstallInfo instance current at that moment, exists as soon as the page is created; it
		/// does not run until Start is called.
		/// </summary>
		[DiagnosticInfo("UninstallBootStapper")]
		internal Thread UninstallThread = new Thread(new ThreadStart(InstallerBootstrapper.InstallInfo.UninstallBootStrapper));
		[DiagnosticInfo("PageOneOrMoreEndUsersAreOffline_ButtonClickEvent")]
		private void PageOneOrMoreEndUsersAreOffline_ButtonClickEvent(enuButtonType iButton, out bool bSuccess)
		{
			InstallerBootstrapper.InstallInfo.GetObjectPropertiesAll();
			InstallerBootstrapper.InstallInfo.Log("PageOneOrMoreEndUsersAreOffline", true, LogType.logAccionImportant, "", "Closed", false);
			bSuccess = true;
			// A Thread can be started only once, so a second call does not start it again.
			if (UninstallThread.ThreadState == System.Threading.ThreadState.Unstarted)
				UninstallThread.Start();
		}
	}
}
