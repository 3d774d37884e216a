/*
 * Sets up a wizard page that confirms a maintenance run. When the page is built, it fills the
 * header, description, target-path and body labels with localized text chosen by
 * InstallerBootstrapper.InstallInfo.InstallType. Repair and uninstall each have their own text
 * keys, and any other type leaves the designer's placeholder texts in place. The button handler
 * only logs that the page closed and reports bSuccess false.
 */
using System;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;
using IxriLin;
using IxriLin.Enumerators;


namespace IxriLin.GUI.Dialogs
{
	public partial class pageMaintenanceRemoveRepair : BaseWizardPageData
	{

		/// <summary>
		/// The parameter arrays only read InstallInfo, so they can be filled before
		/// InitializeComponent. The label assignments must come after it, because
		/// InitializeComponent creates RepairToPathLabel and BodyLabel.
		/// </summary>
		public pageMaintenanceRemoveRepair()
		{
			// Holds a single name/value row that is reused: column 0 holds the name and column 1
			// the value handed to FormatInstallationText.
			string[,] sParameter = new string[1, 2];
			// The repair body text gets the product name and version from this array.
			string[,] sParameter2 = new string[2, 2];
			sParameter2[0, 0] = "ProductName";
			sParameter2[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
			sParameter2[1, 0] = "ProductVersion";
			sParameter2[1, 1] = InstallerBootstrapper.InstallInfo.ProductVersion;
			InitializeComponent();
			InstallerBootstrapper.InstallInfo.Log("pageMaintenanceRemoveRepair", true, LogType.logAccionImportant, "", "", false);
			switch (InstallerBootstrapper.InstallInfo.InstallType)
			{
				case EnuInstallType.InstallTypeRepair:
					NextButtonCaption = CultureAndLanguage.Get("pageMaintenanceRemoveRepair_btnNext_caption");
					lblHeader.Text = CultureAndLanguage.Get("pageMaintenanceRemoveRepair_lblHeader_text1");
					lblHeaderDescription.Text = CultureAndLanguage.Get("pageMaintenanceRemoveRepair_lblHeaderDescription_text1");
					sParameter[0, 0] = "InstallDir";
					sParameter[0, 1] = InstallerBootstrapper.InstallInfo.InstallDir;
					RepairToPathLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("pageMaintenanceRemoveRepair_lblMaintenanceRemoveReapirRepairToPath_text1"), sParameter);
					BodyLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("pageMaintenanceRemoveRepair_lblMaintenanceRemoveReapirBody_text1"), sParameter2);
					break;
				case EnuInstallType.InstallTypeUninstall:
					NextButtonCaption = CultureAndLanguage.Get("pageMaintenanceRemoveRepair_btnNext_caption");
					lblHeader.Text = CultureAndLanguage.Get("pageMaintenanceRemoveRepair_lblHeader_text2");
					lblHeaderDescription.Text = CultureAndLanguage.Get("pageMaintenanceRemoveRepair_lblHeaderDescription_text2");
					sParameter[0, 0] = "InstallDir";
					sParameter[0, 1] = InstallerBootstrapper.InstallInfo.InstallDir;
					RepairToPathLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("pageMaintenanceRemoveRepair_lblMaintenanceRemoveReapirRepairToPath_text2"), sParameter);
					// Overwrites the single row after the path label has been formatted, so the
					// body gets ProductName instead of InstallDir; moving these two lines above
					// the path line would put the product name into the path text.
					sParameter[0, 0] = "ProductName";
					sParameter[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
					BodyLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("pageMaintenanceRemoveRepair_lblMaintenanceRemoveReapirBody_text2"), sParameter);
					break;
			}
			Refresh();
		}
		[DiagnosticInfo("pageMaintenanceRemoveRepair_Load")]
		private void pageMaintenanceRemoveRepair_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs for whichever button is pressed, logs the closing entry that pairs with the
		/// constructor's entry, and always returns bSuccess false.
		/// </summary>
		[DiagnosticInfo("pageMaintenanceRemoveRepair_ButtonClickEvent")]
		private void pageMaintenanceRemoveRepair_ButtonClickEvent(enuButtonType iButton, out bool bSuccess)
		{
			InstallerBootstrapper.InstallInfo.Log("pageMaintenanceRemoveRepair", true, LogType.logAccionImportant, "", "Closed", false);
			bSuccess = false;
		}

	}
}
