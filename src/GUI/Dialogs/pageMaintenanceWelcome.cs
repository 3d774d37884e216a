/*
 * Shows the first maintenance wizard page, with header and body text formatted with the product
 * name and PreviousButton set to false. Its button handler only logs the page closing and returns
 * bSuccess false.
 */
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;
using IxriLin;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
	public partial class pageMaintenanceWelcome : baseWizardPageStartEnd
	{

		public pageMaintenanceWelcome()
		{
			InitializeComponent();
			InstallerBootstrapper.InstallInfo.Log("pageMaintenanceWelcome", true, LogType.logAccionImportant, "", "", false);
			PreviousButton = false;
			string[,] sParameter = new string[1, 2];
			sParameter[0, 0] = "ProductName";
			sParameter[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
			// The header and the body share the one ProductName row, so both texts receive the
			// same name.
			WelcomeHeaderLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("pageMaintenanceWelcome_lblHeader_text"), sParameter);
			WelcomeBodyTextBox.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("pageMaintenanceWelcome_rtfBody_text"), sParameter);
		}

		[DiagnosticInfo("pageMaintenanceWelcome_ButtonClickEvent")]
		private void pageMaintenanceWelcome_ButtonClickEvent(enuButtonType iButton, out bool bSuccess)
		{
			InstallerBootstrapper.InstallInfo.Log("pageMaintenanceWelcome", true, LogType.logAccionImportant, "", "Closed", false);
			bSuccess = false;
		}
	}
}
