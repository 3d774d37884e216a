/*
 * Resume page that fills its header, body and footer with localized text formatted with the
 * product name. Any button click runs SetMinorUpgradeInstance, which makes sure instance
 * information for the selected SQL Server instance is loaded and checked. The handler then logs
 * and lets navigation go on.
 */
using System;
using System.Windows.Forms;
using IxriLin.Enumerators;
using System.Text;
using System.Data.SqlClient;
using IxriLin;
using IxriLin.Properties;
using System.Data;

namespace IxriLin.GUI.Dialogs
{
    public partial class pageSetupResume : baseWizardPageStartEnd
    {
        public pageSetupResume()
        {
            this.PreviousButton = false;
            InitializeComponent();

            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(975), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(43), false, true);
            // One-row table that pairs a fixed string with the product name; all three texts below
            // are formatted with it.
            string[,] FormsMask = new string[1, 2];
            FormsMask[0, 0] = StringDecryptor.GetString(4);
            FormsMask[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
            WelcomeHeaderLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get(StringDecryptor.GetString(199)), FormsMask);
            WelcomeBodyText.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get(StringDecryptor.GetString(976)), FormsMask);
            FooterText.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get(StringDecryptor.GetString(943)), FormsMask);
        }

        /// <summary>
        /// Runs for every button type, including Previous and Cancel, and always returns Cancel =
        /// false.
        /// </summary>
        void pageSetupResume_ButtonClickEvent(enuButtonType enuButtonType, out bool Cancel)
        {
            SetMinorUpgradeInstance();
            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(975), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(55), false, true);
            Cancel = false;
        }

        /// <summary>
        /// If SQLInstanceInformationSelected is null, instance information is fetched for
        /// InstallInfo.SQLInstance. If the selection is then set, or was already set,
        /// HasSQLInstanceCorrectEditonAndType is called on it. The result is true once either step
        /// finishes without throwing. Exceptions are caught and logged, so the result is false only
        /// when the exception comes before either assignment.
        /// </summary>
        private bool SetMinorUpgradeInstance()
        {
            bool isIntalled = false;
            try
            {
                if (InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected == null)
                {
                    InstallerBootstrapper.InstallInfo.GetSQLInstanceInformation(InstallerBootstrapper.InstallInfo.SQLInstance);
                    isIntalled = true;
                }

                if (InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected != null)
                {
                    InstallerBootstrapper.InstallInfo.HasSQLInstanceCorrectEditonAndType(InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected);
                    isIntalled = true;
                }

            }
            catch (Exception exp)
            {
                InstallerBootstrapper.InstallInfo.Log("in setupresume, when setting minorupgrade boolean", exp);
            }

            // The outcome is logged whether or not an exception occurred.
            InstallerBootstrapper.InstallInfo.Log("SetMinorUpgradeInstance =" + isIntalled);
            return isIntalled;
        }
    }
}
