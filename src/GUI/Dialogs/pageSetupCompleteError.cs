/*
 * Builds the failure page the installer wizard shows when setup does not finish, and handles its
 * Finish button. The constructor reads shared state from InstallerBootstrapper.InstallInfo
 * (product name, SetupErrorInfo, MsiExecReturnCode and the component being installed) and picks
 * localized header, body and log texts from it. ShowInstallationLogOrNot decides which component
 * log applies and stores its path in InstallInfo.PrerequisteLogFile. SetLabelLogsVisbiblity and
 * the log link handler later read that value, so it must run before them. On Finish the page can
 * run the client settings dialogs, may start the uninstall thread declared with the controls, and
 * then exits the application.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using IxriLin.Enumerators;
using System.Xml.XPath;

namespace IxriLin.GUI.Dialogs
{
public partial class pageSetupCompleteError : baseWizardPageStartEnd
{
    /// <summary>
    /// Order matters here: the default texts are set first, the return code switch may overwrite
    /// them, and only after that are they copied into the controls.
    /// </summary>
    public pageSetupCompleteError()
    {
        // This call is required by the Windows Form Designer.
        InitializeComponent();

        InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(766), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(43), false, true);

        // Only Finish is offered. Cancel and Previous are turned off and the Finish caption goes
        // on the Next button, which is why the click handler reacts to ButtonNext.
        this.CancelButton = false;
        this.PreviousButton = false;
        this.FinishButton = true;
        this.NextButtonCaption = CultureAndLanguage.Get("ApplicationButtonsFinish");

        HeaderLabel.Text = CultureAndLanguage.Get("pageSetupCompleteErrorHeader"); // "Setup Failed";

        #region Show information related to installation or not
        // One placeholder/value row for FormatInstallationText, keyed by the bare word
        // ProductName. The 1603 and default branches refill the same row with the same values.
        string[,] aInstanceInfo = new string[1, 2];
        // The four strings start as the generic failure texts. The switches below may overwrite
        // sHeader and sNormalLogInfo, while sLogInfo and sError stay templates whose %PREREQUISTE%
        // and %PREREQUISTECODE% markers are filled in later.
        string sHeader = "";
        string sNormalLogInfo = "";
        string sLogInfo = "";
        string sError = "";
        
        aInstanceInfo[0, 0] = "ProductName";     //"%ProductName%"
        aInstanceInfo[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
        sHeader = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("InstanceSetupFailed"), aInstanceInfo); //"Setup failed to install %ProductName%"
        sNormalLogInfo = CultureAndLanguage.Get("SummaryLogFile");  //"Summary log file: %LOGFILE%";
        sLogInfo = CultureAndLanguage.Get("LogfileForPrerequisteInstallation");  //"View Logfile :";
        sError = CultureAndLanguage.Get("LabelClickToViewTheMainInstallationLogfile");  //"Application failed to install, Please <a href="View Logfile">Click here</a> to view the logifle ";
        #endregion
 

        //Show additional informationnagain
        string logfile = "";
        // logfile stays empty for every SetupErrorInfo value except
        // UnableToConnecToWwwGalraliaCom. The reboot cases add no text, so only that one case adds
        // anything to the body built at the end.
        switch (InstallerBootstrapper.InstallInfo.SetupErrorInfo)
        {
            case EnuSetupErrorInfo.UnableToConnecToWwwGalraliaCom:
                // The %WWWMAMUTCOM% placeholder is filled from the "Error_WWW" user setting in the
                // app config.
                logfile = CultureAndLanguage.Get("LabelUnableToConnecToWwwMamVerKilnet").Replace("%WWWMAMUTCOM%", InstallerBootstrapper.InstallInfo.ConfigFile.GetSingleUserSettingsNodeAppConfig("Error_WWW"));
                break;            

            case EnuSetupErrorInfo.RebootMbs:
                break;

            case EnuSetupErrorInfo.RebootSqlServerInstallation:
                break;

            case EnuSetupErrorInfo.RebootSqlServerUpgrade:
                break;

            case EnuSetupErrorInfo.RebootDotNet4:
                break;

            case EnuSetupErrorInfo.RebootDotNet35:
                break;
                
            

            case EnuSetupErrorInfo.RebootWindowsInstaller:
                break;
        }


        #region MsiexecresturnCode information
        // A code listed with a bare break keeps the generic header and body set above. 1603 and
        // default set the same texts again, 1620 swaps the body for a fixed no-log message, and
        // 3010 turns the page into a restart notice. Example: return code 1620 gives the generic
        // header with the body "No log is created".
        int  returnCode = InstallerBootstrapper.InstallInfo.MsiExecReturnCode;
        switch (returnCode )
        {
            case 13:
                break;
            case 87:
                break;
            case 120:
                break;
            case 1259:
                break;
            case 1601:
                break;
            case 1602:
                break;
            case 1603:
                aInstanceInfo[0, 0] = "ProductName";     //"%ProductName%"
                aInstanceInfo[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
                sHeader = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("InstanceSetupFailed"), aInstanceInfo); //"Setup failed to install %ProductName%"
                sNormalLogInfo = CultureAndLanguage.Get("SummaryLogFile");  //"Summary log file: %LOGFILE%";
                break;
            case 1604:
                break;
            case 1605:
                break;
            case 1606:
                break;
            case 1607:
                break;
            case 1608:
                break;
            case 1609:
                break;
            case 1610:
                break;
            case 1611:
                break;
            case 1612:
                break;
            case 1613:
                break;
            case 1614:
                break;
            case 1615:
                break;
            case 1616:
                break;
            case 1618:
                break;
            case 1619:
                break;
            case 1620:
                sNormalLogInfo = "No log is created";
                break;
            case 1621:
                break;
            case 1622:
                break;
            case 1623:
                break;
            case 1624:
                break;
            case 1625:
                break;
            case 1626:
                break;
            case 1627:
                break;
            case 1628:
                break;
            case 1629:
                break;
            case 1630:
                break;
            case 1631:
                break;
            case 1632:
                break;
            case 1633:
                break;
            case 1634:
                break;
            case 1635:
                break;
            case 1636:
                break;
            case 1637:
                break;
            case 1638:
                break;
            case 1639:
                break;
            case 1640:
                break;
            case 1641:
                break;
            case 1642:
                break;
            case 1643:
                break;
            case 1644:
                break;
            case 1645:
                break;
            case 1646:
                break;
            case 1647:
                break;
            case 1648:
                break;
            case 1649:
                break;
            case 1650:
                break;
            case 1651:
                break;

            // The header label gets a different localized title and the description label is
            // hidden. The body becomes the restart text, and ShowClientInstallationOption decides
            // whether the client installation checkbox appears. The log labels below are skipped
            // for this code.
            case 3010:
                this.HeaderLabel.Text = CultureAndLanguage.Get(StringDecryptor.GetString(776));
                sHeader = CultureAndLanguage.Get("InstancePartialSetup"); 
                HeaderDescriptionLabel.Visible = false;
                sNormalLogInfo = CultureAndLanguage.Get("RestartLabelMain");
                ShowClientInstallationOption();

                break;

            default:
                aInstanceInfo[0, 0] = "ProductName";     //"%ProductName%"
                aInstanceInfo[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
                sHeader = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("InstanceSetupFailed"), aInstanceInfo); //"Setup failed to install %ProductName%"
                sNormalLogInfo = CultureAndLanguage.Get("SummaryLogFile");  //"Summary log file: %LOGFILE%";
                break;
        }
        #endregion


        #region Show log information
        // asLogInfo[0] holds the display name of the component whose log applies and is empty when
        // none applies; asLogInfo[1] holds the log path. Only these two of the five entries are
        // read here.
        string [] asLogInfo;
        asLogInfo = ShowInstallationLogOrNot();
        // The 3010 check is repeated here so that the log labels stay hidden on the restart page
        // even when a component log was found.
        if (asLogInfo[0] != "" && InstallerBootstrapper.InstallInfo.MsiExecReturnCode  != 3010)
        {
            // SetLabelLogsVisbiblity shows the failure label, but shows the link only if
            // InstallInfo.PrerequisteLogFile exists. A missing file therefore leaves the link
            // hidden even though its text is set below. Example: component name MDAC and return
            // code 1603 turn the template into text naming MDAC and 1603.
            SetLabelLogsVisbiblity(true);
            ApplicationFailedLabel.Text = sLogInfo.Replace("%PREREQUISTE%", asLogInfo[0]);
            ApplicationFailedLabel.Text = ApplicationFailedLabel.Text.Replace("%PREREQUISTECODE%", InstallerBootstrapper.InstallInfo.MsiExecReturnCode.ToString());

            // The link displays the path from asLogInfo[1], but a click opens
            // InstallInfo.PrerequisteLogFile. For the SQL and MBS cases ShowInstallationLogOrNot
            // sets both from the same value.
            LogFileLink.Text = sError.Replace("%PREREQUISTE%", asLogInfo[1]); 
           
        }
        #endregion


        HeaderDescriptionLabel.Text = sHeader;
		// When SetupErrorInfo is anything but None, the logfile text is appended after the body
		// between two fixed strings. For the reboot cases logfile is empty, so only the two fixed
		// strings are added.
		if (InstallerBootstrapper.InstallInfo.SetupErrorInfo != EnuSetupErrorInfo.None)
        {
            this.ErrorBodyText.Text = sNormalLogInfo + StringDecryptor.GetString(439) + logfile + StringDecryptor.GetString(440);
        }
        else
        {
            this.ErrorBodyText.Text = sNormalLogInfo;
        }

        //refresh the whole dialog, on this point so that the link label can be shown
        this.Refresh();
    }

    /// <summary>
    /// Fires for every wizard button, but only Next (captioned Finish) does anything. For any other
    /// button SwitchPage stays false and the page remains.
    /// </summary>
    [DiagnosticInfo("pageSetupCompleteError_ButtonClickEvent")]
    private void pageSetupCompleteError_ButtonClickEvent(enuButtonType ButtonType, out bool SwitchPage)
    {
        SwitchPage = false;
        if (ButtonType == enuButtonType.ButtonNext)
        {
            SwitchPage = true;
            // Called on every Finish, whatever the checkbox state or shutdown option.
            InstallerBootstrapper.InstallInfo.RestoreSqLx64BitsFolder();

            // The checkbox can only be ticked if ShowClientInstallationOption made it visible,
            // which happens only in the 3010 branch for an MBS server install.
            if (ClientInstallCheckBox.Checked)
            {
                // frmClientSetting is created by name through ReflectionHelper and shown modally
                // with ModalPageToLaunch 1. A second instance with ModalPageToLaunch 2 follows
                // only if the first dialog leaves ModalPageAbort at 1, which is why it is reset to
                // 0 beforehand.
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


            InstallerBootstrapper.InstallInfo.GetObjectPropertiesAll();
            // This closing log entry differs from the constructor's opening one only in its fifth
            // argument.
            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(766), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(55), false, true);
            
            //Bootsrapper will automatically disappear after reboot is performed.
            if (InstallerBootstrapper.InstallInfo.ShutDownOption != EnuShutDownOptions.ShutdownoptionsRestart)
            {
                // A Thread can be started only once, so a second Finish on the same page instance
                // does not start it again.
                if (UninstallThread.ThreadState == System.Threading.ThreadState.Unstarted)
                    UninstallThread.Start();
            }
            // Application.Exit closes the forms, but UninstallThread is created without setting
            // IsBackground. As a foreground thread it keeps the process alive until
            // UninstallBootStrapper returns.
            Application.Exit();

        }
    }


    /// <summary>
    /// Opens the prerequisite log in Notepad. Any exception from Process.Start is logged and
    /// nothing else happens.
    /// </summary>
    [DiagnosticInfo("lnklabelLogfile_LinkClicked")]
    private void lnklabelLogfile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        
        try
        {
            #region Open Folder based upon type of action
            Process.Start(("notepad.exe"), InstallerBootstrapper.InstallInfo.PrerequisteLogFile);
            #endregion
        }
        catch (Exception ex)
        {

            InstallerBootstrapper.InstallInfo.Log(ex);
        }
    }

    /// <summary>
    /// Shows logfiles, if the GUIMODE is roll back this means that an error has occured. 
    /// if the GUI mode is verbose run this means that installation completed.
    /// </summary>
    [DiagnosticInfo("ShowInstallationLogOrNot")]
    private string [] ShowInstallationLogOrNot()
    {
        #region Declarations
        // Five slots: [0] is the component's display name, empty meaning no log to show; [1] is
        // its log path; [2] to [4] are the SQL Server Summary, Detail and Datasummary files, each
        // empty when absent. All slots start as "" so callers can compare against "" and never see
        // null.
        string[] sLogFileInformation = new string[5] { "", "", "","","" };
        string sLogFilePrerequisite = "";
        #endregion

        try
        {
            sLogFilePrerequisite = "";
               
            
            #region Set log information

            // Nothing is filled when no application is recorded as installing, so the page then
            // shows no log labels.
            if (InstallerBootstrapper.InstallInfo.ApplicationInstalling != EnuApplicationInstalling.ApplicationInstallingNone)
            {
                switch (InstallerBootstrapper.InstallInfo.ApplicationInstalling)
                {
                    // For MDAC, Internet Explorer and SQL Server Native Client only a name is set.
                    // sLogFilePrerequisite stays empty and PrerequisteLogFile keeps its earlier
                    // value, so the link appears only if that earlier value names an existing
                    // file.
                    case EnuApplicationInstalling.ApplicationInstallingMdac:
                        sLogFileInformation[0] = "MDAC";
                        break;
                    case EnuApplicationInstalling.ApplicationInstallingIe:
                        sLogFileInformation[0] = "Internet Explorer";
                        break;
                    case EnuApplicationInstalling.ApplicationInstallingSqlnative:
                        sLogFileInformation[0] = "SQL Server Native Client";
                        break;
                    case EnuApplicationInstalling.ApplicationInstallingSqlupgrade:
                        // The SQL cases name the component only when the instance's SummaryFile
                        // exists, but store the path in PrerequisteLogFile either way. Without a
                        // summary file, slot [0] stays empty and the constructor shows no log
                        // labels.
                        sLogFilePrerequisite = InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected.SummaryFile;
                        if (File.Exists(sLogFilePrerequisite))
                        {
                            sLogFileInformation[0] = StringDecryptor.GetString(786);                            
                            sLogFileInformation[2] = SetSQLServerOutputFiles("Summary.txt");
                            sLogFileInformation[3] = SetSQLServerOutputFiles("Detail.txt");
                            sLogFileInformation[4] = SetSQLServerOutputFiles("Datasummary.txt");
                            
                        }
                        InstallerBootstrapper.InstallInfo.PrerequisteLogFile = sLogFilePrerequisite;

                        break;
                    case EnuApplicationInstalling.ApplicationInstallingSqlinstall:
                        sLogFilePrerequisite = InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected.SummaryFile;
                        if (File.Exists(sLogFilePrerequisite))
                        {
                            sLogFileInformation[0] = StringDecryptor.GetString(786);
                            sLogFileInformation[2] = SetSQLServerOutputFiles("Summary.txt");
                            sLogFileInformation[3] = SetSQLServerOutputFiles("Detail.txt");
                            sLogFileInformation[4] = SetSQLServerOutputFiles("Datasummary.txt");

                        }
                        InstallerBootstrapper.InstallInfo.PrerequisteLogFile = sLogFilePrerequisite;
                        break;
                    case EnuApplicationInstalling.ApplicationInstallingMbs:

                        //Get from temp:                        
                        sLogFilePrerequisite = Path.GetTempPath() + DateTime.Today.Date.Year.ToString() + "-" + DateTime.Today.Date.Month.ToString() +  "-" + DateTime.Today.Date.Day.ToString() + "-DCM-MBS-2008-x86-SetupLog.htm";
                        
                        if (File.Exists(sLogFilePrerequisite))
                        {
                            sLogFileInformation[0] = InstallerBootstrapper.InstallInfo.ProductName;
                        }
                        InstallerBootstrapper.InstallInfo.PrerequisteLogFile = sLogFilePrerequisite;
                        break;
                    default:
                        break;
                }

                // Slot [1] gets the path even when the file does not exist, so a non-empty [1]
                // does not prove a readable log.
                sLogFileInformation[1] = sLogFilePrerequisite;
            }
            #endregion
            
        }
        catch (Exception exp)
        {
            // Any exception is logged and the partly filled array is still returned, so the caller
            // never receives null.
            InstallerBootstrapper.InstallInfo.Log(exp);
        }
        return sLogFileInformation ;
    }

    #region GetLogfilesToShow
    /// <summary>
    /// This function is called If the SQL Server has an error
    /// It returns setup output logfiles so that they can be linked and opened automatically.
    /// </summary>
    /// <param name="sFile"></param>
    /// <returns></returns>
    [DiagnosticInfo("SetSQLServerOutputFiles")]
    private static string SetSQLServerOutputFiles(string sFile)
    {
        //Check if output file of SQLServer exists if it does save value to sReboo otherwise make it blank
        string sSqlServerLogFile = Path.Combine(InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected.LogFolder, sFile); ;
        // Example: a LogFolder of Logs and an sFile of Detail.txt give Logs\Detail.txt when that
        // file exists, otherwise "".
        if (!File.Exists(sSqlServerLogFile))
        {
            sSqlServerLogFile = "";
        }
        return sSqlServerLogFile;
    }
    #endregion

    #region Make logFiles and label Visible or hidden
    /// <summary>
    /// If an error has occured set those labels to Visible, so that user can get more information.
    /// When user wants to restart or there is a special condition that installation can not proceed forward, do not show the logfiles.
    /// </summary>
    [DiagnosticInfo("SetLabelLogsVisbiblity")]
    private void SetLabelLogsVisbiblity(bool blnVisible)
    {
        try
        {
            // The link is changed only when the prerequisite log exists, so false with a missing
            // file would leave the link's visibility as it was. The failure label follows
            // blnVisible in either case.
            if (System.IO.File.Exists(InstallerBootstrapper.InstallInfo.PrerequisteLogFile))
            {
                this.LogFileLink.Visible = blnVisible;
            }

            this.ApplicationFailedLabel.Visible = blnVisible;

            this.Refresh();
        }
        catch (Exception exp)
        {
            // Any exception is logged instead of escaping into the page's constructor.
            InstallerBootstrapper.InstallInfo.Log(exp);
        }
    }
    #endregion



    /// <summary>
    /// Shows the clientinstallation option, if MBS has been installed
    /// </summary>
    /// <returns></returns>
    [DiagnosticInfo("ShowClientInstallationOption")]
    private bool ShowClientInstallationOption()
    {
        bool blnReturnValue = false;
        try
        {
            // The checkbox is shown only for an MBS installation of the server type. In every
            // other case it is hidden and false is returned, and exceptions are rethrown unchanged
            // to the caller.
            if (InstallerBootstrapper.InstallInfo.ApplicationInstalling == EnuApplicationInstalling.ApplicationInstallingMbs && InstallerBootstrapper.InstallInfo.LocalServerClient == EnuLocalServerOrClient.InstallTypeServer)
            {
                ClientInstallCheckBox.Text = CultureAndLanguage.Get("LabelWelcomeCompleteWizardFinCli");
                blnReturnValue = true;
            }
        }
        catch (Exception)
        {
            throw;
        }
        
        //Make the checkbox visible
        ClientInstallCheckBox.Visible = blnReturnValue;
        return blnReturnValue;
    }

}
}
