/*
 * Builds the success page shown at the end of an install or uninstall and handles its Finish
 * button. The constructor reads InstallInfo and an INI value from a config file in the install
 * folder. From these it decides whether the client installation and readme checkboxes appear and
 * which body text to show. On Finish the page restores the SQL folder, can run the client settings
 * dialogs and open the readme, writes the closing log entry, starts the uninstall thread and
 * exits.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
/// <summary>
/// Summary description for pageSetupCompleteFinish.
/// </summary>
public partial class pageSetupCompleteFinish : baseWizardPageStartEnd
{
    public pageSetupCompleteFinish()
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

        //Write to log
        InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(611), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(43), false, true);

        // Only Finish is offered, shown as the Next button's caption, so the click handler acts on
        // ButtonNext.
        this.CancelButton = false;
        this.PreviousButton = false;
        this.FinishButton = true;

        //14.01.0009 show link to client installation

        string IxriLin = "";
        string configFilePath = "";
        // The INI value is read only when the config file exists. Otherwise, or if reading throws,
        // IxriLin stays empty and the check below relies on the server install type alone. A
        // failure is logged with the exception's data, inner exception, message, source and stack
        // trace.
        try
        {
            configFilePath = Path.Combine(InstallerBootstrapper.InstallInfo.InstallDir, StringDecryptor.GetString(80));
            if (File.Exists(configFilePath))
            {
                IxriLin = InstallerBootstrapper.InstallInfo.IniReadValue(StringDecryptor.GetString(81), StringDecryptor.GetString(263), "", configFilePath);
            }
        }
        catch (Exception ex)
        {
            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(271) + Environment.NewLine +
                StringDecryptor.GetString(272) + ex.Data + Environment.NewLine +
                StringDecryptor.GetString(88) + ex.InnerException + Environment.NewLine +
                StringDecryptor.GetString(89) + ex.Message + Environment.NewLine +
                StringDecryptor.GetString(90) + ex.Source + Environment.NewLine +
                StringDecryptor.GetString(91) + ex.StackTrace);
        }
        
        //14.01. show link to client installation
        if (InstallerBootstrapper.InstallInfo.LocalServerClient == EnuLocalServerOrClient.InstallTypeServer || IxriLin.ToUpper() == StringDecryptor.GetString(270))
        {
            // A server install, or an INI value matching a fixed string in upper case, allows the
            // client installation checkbox, but it is never shown during an uninstall.
            if (InstallerBootstrapper.InstallInfo.InstallType != EnuInstallType.InstallTypeUninstall)
            {
                this.ClientInstallCheckBox.Visible = true;
            }
        }

        

        #region Set captions
        this.NextButtonCaption = CultureAndLanguage.Get("ApplicationButtonsFinish");        
        this.HeaderLabel.Text = CultureAndLanguage.Get(StringDecryptor.GetString(776));   
        switch (InstallerBootstrapper.InstallInfo.InstallType)
        {
            // Uninstall gets its own localized body text; every other install type gets the
            // general completion text.
            case EnuInstallType.InstallTypeUninstall:
                string[,] asInstanceInfo = new string[1, 2];
                asInstanceInfo[0, 0] = "ProductName";     //"%ProductName%"
                asInstanceInfo[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
                this.BodyTextBox.Text = CultureAndLanguage.Get("WizardFinishCompleteUninstall");
                break;
            default:
                this.BodyTextBox.Text = CultureAndLanguage.Get("WizardFinishComplete");
                break;
        }

        this.ReadMeCheckBox.Text = CultureAndLanguage.Get("ReadMeLabel");        
        this.ClientInstallCheckBox.Text = CultureAndLanguage.Get("LabelWelcomeCompleteWizardFinCli");
        #endregion

        #region MbsProfileRelated        
        // The readme path is the install folder plus the installation language text placed between
        // two fixed strings. The checkbox is shown and pre-ticked only when that file exists and
        // the install type is InstallTypeInstallFs. Otherwise it is hidden and unticked, so Finish
        // will not open the readme.
        if (!File.Exists(Path.Combine(InstallerBootstrapper.InstallInfo.InstallDir, StringDecryptor.GetString(807) + InstallerBootstrapper.InstallInfo.MbsInstallationLanguageText + StringDecryptor.GetString(808))))
        {
            this.ReadMeCheckBox.Checked = false;
            this.ReadMeCheckBox.Visible = false;
        }
        else if (InstallerBootstrapper.InstallInfo.InstallType == EnuInstallType.InstallTypeInstallFs)
        {
            this.ReadMeCheckBox.Checked = true; 
            this.ReadMeCheckBox.Visible = true;
        }
        else
        {
            this.ReadMeCheckBox.Checked = false; 
            this.ReadMeCheckBox.Visible = false;
        }
        #endregion

        this.Refresh();
    }


    [DiagnosticInfo("pageSetupCompleteFinish_ButtonClickEvent")]
    private void pageSetupCompleteFinish_ButtonClickEvent(enuButtonType ButtonType, out bool SwitchPage)
    {
        SwitchPage = false;

        if (ButtonType == enuButtonType.ButtonNext)
        {
            SwitchPage = true;


            InstallerBootstrapper.InstallInfo.RestoreSqLx64BitsFolder();

            // Same sequence as on the error page: frmClientSetting opens with ModalPageToLaunch 1,
            // and a second one opens with 2 only if the first leaves ModalPageAbort at 1.
            if (this.ClientInstallCheckBox.Checked)
            {
                InstallerBootstrapper.InstallInfo.ModalPageToLaunch = 1;
                InstallerBootstrapper.InstallInfo.ModalPageAbort = 0;
                BaseModalForm mbsprofile = (BaseModalForm)ReflectionHelper.CreateInstance("frmClientSetting");
                mbsprofile.ShowDialog();

                if (InstallerBootstrapper.InstallInfo.ModalPageAbort == 1)
                {
                    InstallerBootstrapper.InstallInfo.ModalPageToLaunch = 2;
                    BaseModalForm mbsprofile2 = (BaseModalForm)ReflectionHelper.CreateInstance("frmClientSetting");
                    mbsprofile2.ShowDialog();
                }
            }

            // The readme is opened only if it still exists at Finish time. The program that opens
            // it comes from one of two registry values, chosen by whether OsBit is 32.
            if (this.ReadMeCheckBox.Checked && File.Exists(Path.Combine(InstallerBootstrapper.InstallInfo.InstallDir, StringDecryptor.GetString(807) + InstallerBootstrapper.InstallInfo.MbsInstallationLanguageText + StringDecryptor.GetString(808))))
            {
                if (InstallerBootstrapper.InstallInfo.OsBit == 32)
                {
                    InstallerBootstrapper.InstallInfo.LaunchInstallationProcess(InstallerBootstrapper.InstallInfo.GetRegistryStringValue(StringDecryptor.GetString(809), ""), Path.Combine(InstallerBootstrapper.InstallInfo.InstallDir, StringDecryptor.GetString(807) + InstallerBootstrapper.InstallInfo.MbsInstallationLanguageText + StringDecryptor.GetString(808)), false, false);
                }
                else
                {
                    InstallerBootstrapper.InstallInfo.LaunchInstallationProcess(InstallerBootstrapper.InstallInfo.GetRegistryStringValue(StringDecryptor.GetString(810), ""), Path.Combine(InstallerBootstrapper.InstallInfo.InstallDir, StringDecryptor.GetString(807) + InstallerBootstrapper.InstallInfo.MbsInstallationLanguageText + StringDecryptor.GetString(808)), false, false);
                }

            }

            InstallerBootstrapper.InstallInfo.GetObjectPropertiesAll();

            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(611), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(55), false, true);

            try
            {
                // Thread.Start throws ThreadStateException if the thread has already been started,
                // for example on a second Finish. Such errors are logged and the exit still goes
                // ahead.
                UninstallThread.Start();
            }
            catch (Exception exp)
            {
                InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(811), exp);
            }

            // This stays true so the wizard does not navigate to another page while the application
            // is exiting.
            SwitchPage = true;
            Application.Exit();

        }
    }

}
}
