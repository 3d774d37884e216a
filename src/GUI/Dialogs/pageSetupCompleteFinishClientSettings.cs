/*
 * Shows a read-only summary of the client installation settings as the wizard's last page. The
 * constructor gathers the client folder, SQL server and instance, update folder and language from
 * InstallInfo. It substitutes these into a localized template and puts the result in the text box.
 * The button handler only writes a log entry.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
/// <summary>
/// Summary description for pageSetupCompleteFinishClientSettings.
/// </summary>
public partial class pageSetupCompleteFinishClientSettings : BaseWizardPageData
{
    public pageSetupCompleteFinishClientSettings()
    {
        #region Declare
        //Declare variables
        string[,] asInstanceInfo = new string[5, 2];
        int lNotAvailableLanguage = 0;
        
        
        #endregion

        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

        //Write to log
        InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(818), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(43), false, true);

        this.PreviousButton = false;
        this.CancelButton = false;
        this.FinishButton = true;

        //Set captions
        this.NextButtonCaption = CultureAndLanguage.Get("ButtonFinish");//"&Finish";
        this.CancelButtonCaption = CultureAndLanguage.Get("ApplicationButtonsFinish");//"&Finish";

        // Changes the header title and description.        
        this.lblHeader.Text = CultureAndLanguage.Get("PageSetupCompleteFinishClientSettingsHeader");        //"Setup Complete Client Settings"
        this.lblHeaderDescription.Text = CultureAndLanguage.Get("PageSetupCompleteFinishClientSettingsHeaderDescription");// "Show your client settings before configuration";
        this.WrapUpLabel.Text = CultureAndLanguage.Get("LabelWrapUpInfoMain");

        // Elements 0 and 1 of the split result are used as the server and the instance name, so
        // the array must have at least two entries.
        string[] asSqlServerInformation = InstallerBootstrapper.InstallInfo.SplitServerInstanceString(3);
        string sInstanceInformation = asSqlServerInformation[0];
        string sInstanceName = asSqlServerInformation[1];

        // Five placeholder/value rows for FormatInstallationText. Row 4's value is filled by the
        // language lookup below.
        asInstanceInfo[0, 0] = "%MBSDIR%";
        asInstanceInfo[0, 1] = InstallerBootstrapper.InstallInfo.ClientInstallationDir;

        asInstanceInfo[1, 0] = "%SERVERNAME%";
        asInstanceInfo[1, 1] = sInstanceInformation;

        asInstanceInfo[2, 0] = "%INSTANCENAME%";
        asInstanceInfo[2, 1] = sInstanceName;

        asInstanceInfo[3, 0] = "%UPDATEDIR%";
        asInstanceInfo[3, 1] = InstallerBootstrapper.InstallInfo.InstallDirClientInstallset;
        
        asInstanceInfo[4, 0] = "%LANGUAGE%";

        string[,] sLanguageInfo = CultureAndLanguage.GetAvailalbeLanguages();

        // Length counts every cell of the two-column array, so halving it gives the row count:
        // three languages make Length 6 and three iterations. A row matches when its second column
        // equals MbsInstallationLanguage, and its first column becomes the value shown. If several
        // rows match, the last one wins.
        for (int i = 0; i < (sLanguageInfo.Length / 2); i++)
        {
            if (sLanguageInfo[i, 1] == InstallerBootstrapper.InstallInfo.MbsInstallationLanguage)
            {
                asInstanceInfo[4, 1] = sLanguageInfo[i, 0];
                lNotAvailableLanguage = 1;

            }
        }

        // With no match the flag stays 0, and the raw MbsInstallationLanguage value is shown
        // instead.
        if (lNotAvailableLanguage == 0)
        {
            asInstanceInfo[4, 1] = InstallerBootstrapper.InstallInfo.MbsInstallationLanguage;
        }


        this.SettingsTextBox.TabStop = false;
        this.SettingsTextBox.ReadOnly = true;
        this.SettingsTextBox.BackColor = Color.White;


        // Each placeholder in the LabelWrappUpClientSettings template is replaced by the value in
        // its row, and the result becomes the read-only text set up just above.
        this.SettingsTextBox.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("LabelWrappUpClientSettings"), asInstanceInfo);

        this.Refresh();

    }


    /// <summary>
    /// Every button writes the closing log entry and leaves SwitchPage false, so this handler never
    /// moves the wizard on.
    /// </summary>
    [DiagnosticInfo("pageSetupCompleteFinishClientSettings_ButtonClickEvent")]
    private void pageSetupCompleteFinishClientSettings_ButtonClickEvent(enuButtonType ButtonType, out bool SwitchPage)
    {
        InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(818), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(55), false, true);

        SwitchPage = false;
    }

    /// <summary>
    /// Has no body; all of the page's content is set in the constructor.
    /// </summary>
    [DiagnosticInfo("pageSetupCompleteFinishClientSettings_Load")]
    private void pageSetupCompleteFinishClientSettings_Load(object sender, EventArgs e)
    {
      
    }
}

}
