/*
 * Shows the last page before installation starts. It summarizes where the program files, SQL
 * Server instance and database files go and counts the system-check results. On Next, it records
 * running processes and prepares SQL-related state on InstallInfo. The constructor picks one of
 * three setup paths from InstallInfo.InstallType: repair, uninstall or the default install
 * summary. The default path runs the global settings, then the rich-text summaries, then fills the
 * warning and instance texts by swapping placeholders through FormatInstallationText. A hidden
 * button appears on Load when ShowInvisibleControls is 1, and the link label writes the checks to
 * the progress log and opens it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using IxriLin;
using System.ComponentModel;
using System.Diagnostics;
using IxriLin.Enumerators;
using IxriLin.OSInformation;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IxriLin.GUI.Dialogs
{
    /// <summary>
    /// pageReadyToInstall
    /// </summary>
    public class pageReadyToInstall : BaseWizardPageData
    {
        /// <summary>
        /// Never assigned by InitializeComponent, so Dispose finds it null.
        /// </summary>
        private IContainer components;

        #region  Pagecontrol methods
      
        /// <summary>
        /// Creator of the Wizard
        /// </summary>
        public pageReadyToInstall()
        {
            // Setup runs in the constructor after InitializeComponent. It therefore reads
            // InstallInfo as it stands when the page object is built, not when the page is later
            // shown.
            InitializeComponent();
            InstallerBootstrapper.InstallInfo.Log("pageReadyToInstall", true, 45, "*", "-", false, true);
            switch (InstallerBootstrapper.InstallInfo.InstallType)
            {
                case EnuInstallType.InstallTypeRepair:
                    SetInintialDialogRepair();
                    break;
                case EnuInstallType.InstallTypeUninstall:
                    SetInintialDialogUninstall();
                    break;
                // Every install type except repair and uninstall gets the full summary, including
                // major, minor and InstallTypeInstallFs installs.
                default:
                    SetInintialDialogDefault();
                    break;
            }
        }

        /// <summary>
        /// pageReadyToInstall_Load
        /// </summary>
        [DiagnosticInfo("pageReadyToInstall_Load")]
        private void pageReadyToInstall_Load(object sender, EventArgs e)
        {
            // Only the value 1 reveals the button, which the designer creates hidden. Any other
            // value leaves it hidden.
            if (InstallerBootstrapper.InstallInfo.ShowInvisibleControls == 1)
            {
                CmdoInstallationNerdInformation.Visible = true;
                Refresh();
            }
        }

        /// <summary>
        /// PageReadyToInstall_ButtonClickEvent
        /// </summary>
        [DiagnosticInfo("pageReadyToInstall_ButtonClickEvent")]
        private void pageReadyToInstall_ButtonClickEvent(enuButtonType buttonType, out bool result)
        {

            // No branch sets result to true, so every button, Next included, reports false.
            result = false;

            if (buttonType == enuButtonType.ButtonNext)
            {

                // The Count read on the next line requires this call to return a list rather than
                // null.
                List<Process> processlist = InstallerBootstrapper.InstallInfo.GetListofRunningprocesses();
                // Both branches store the same list on InstallInfo. Only the flag differs: true
                // for one or more running processes, false for none.
                if (processlist.Count != 0)
                {
                    InstallerBootstrapper.InstallInfo.ShowPageFilesOrComponentsInUse = true;
                    InstallerBootstrapper.InstallInfo.ProcessesRunningBlockingInstallation = processlist;
                }
                else
                {
                    InstallerBootstrapper.InstallInfo.ProcessesRunningBlockingInstallation = processlist;
                    InstallerBootstrapper.InstallInfo.ShowPageFilesOrComponentsInUse = false;
                }

                // Called for its effect on InstallInfo; nothing is read back here.
                InstallerBootstrapper.InstallInfo.NumberOfEndUsersOffline();

                // The legacy bootstrap folder is renamed only for a confirmed instance upgrade or
                // a new instance install. Other SQL options skip the check entirely.
                if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlupgradeinstanceuserconfirmed
                    || InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlinstallnewinstance)
                {
                        if (InstallerBootstrapper.InstallInfo.CheckStateAlreadyInstalledSQLBootStrapApp() == true)
                        {
                            InstallerBootstrapper.InstallInfo.Log("SQL bootstrap app in programfiles folder is found");
                            try
                            {
                                // Renames the found x64 folder to a .bak name under the root
                                // folder. Directory.Move throws if the target already exists or
                                // the folder is in use. The catch logs the failure and the wizard
                                // continues with the folder unchanged.
                                Directory.Move(InstallerBootstrapper.InstallInfo.SqlServerIncompatibleLegacyBootstrapAppFoundFolderx64, Path.Combine(InstallerBootstrapper.InstallInfo.SqlServerIncompatibleLegacyBootstrapAppFoundRootFolder, "CommonWizard-x64-BUK4-0-ENU.bak"));
                            }
                            catch (Exception e2)
                            {
                                InstallerBootstrapper.InstallInfo.Log("Unable to change the name of the folder...", e2);
                            }
                            
                        }
                }

                // Runs last on Next, after the process list is stored and any folder rename has
                // been tried.
                InstallerBootstrapper.InstallInfo.GetObjectPropertiesAll();
            }

            // Logged for every button, not only for Next.
            InstallerBootstrapper.InstallInfo.Log("pageReadyToInstall", true, 45, "*", StringDecryptor.GetString(55), false, true);
        }
        #endregion


        /// <summary>
        /// SetInintialDialogDefault
        /// </summary>
        [DiagnosticInfo("SetInintialDialogDefault")]
        private void SetInintialDialogDefault()
        {
            // Global settings must run first. They set the SQL Server parameters and hide
            // LblInstallServerInstance, which the switches below may show again. The RTF summaries
            // then read the values those settings prepared.
            SetInintialDialogSettingsGlobal();
            SetInitialDialogValuesRTF();

            // A one-row placeholder table: column 0 holds the token and column 1 its replacement.
            // Each formatting branch below overwrites this single row before calling
            // FormatInstallationText.
            string[,] translationArray = new string[1, 2];
            translationArray[0, 0] = "[InstallationLocation]";
            translationArray[0, 1] = InstallerBootstrapper.InstallInfo.InstallDir;

            switch (InstallerBootstrapper.InstallInfo.InstallType)
            {
                // Major and minor upgrades show the same backup warning, with [programname] mapped
                // to ProductName. InstallTypeInstallFs hides the warning. Any other type keeps the
                // designer text.
                case EnuInstallType.InstallTypeInstallMajor:
                    translationArray[0, 0] = "[programname]";
                    translationArray[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
                    RtfReadyToInstallDialogEnduserSafty.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("/n You once again need to advice all the users that Business software will be upgraded to the latest version.\n \n We recommend that you do a backup of all Business software data before you proceed. Also it is recommended that you do a backup of the SQL Server instance in which the Business software database is located in."), translationArray);
                    break;
                case EnuInstallType.InstallTypeInstallMinor:
                    translationArray[0, 0] = "[programname]";
                    translationArray[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
                    RtfReadyToInstallDialogEnduserSafty.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("/n You once again need to advice all the users that Business software will be upgraded to the latest version.\n \n We recommend that you do a backup of all Business software data before you proceed. Also it is recommended that you do a backup of the SQL Server instance in which the Business software database is located in."), translationArray);
                    break;
                case EnuInstallType.InstallTypeInstallFs:
                    RtfReadyToInstallDialogEnduserSafty.Visible = false;
                    break;
            }

            // Client shows the host-name text and hides the database-location box. Server shows
            // the label only when the SQL option is not Sqlinstallnewinstance. Any other value,
            // such as local, always shows the label and picks its text by whether a new instance
            // is installed.
            switch (InstallerBootstrapper.InstallInfo.LocalServerClient)
            {
                case EnuLocalServerOrClient.InstallTypeClient:
                    translationArray[0, 0] = "[HostName]";
                    translationArray[0, 1] = InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName;
                    LblInstallServerInstance.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get(StringDecryptor.GetString(945)), translationArray);
                    LblInstallServerInstance.Visible = true;
                    RtfDatabaseLocation.Visible = false;
                    break;
                case EnuLocalServerOrClient.InstallTypeServer:

                    // For a server install with a new instance nothing is set here, so the label
                    // stays hidden from the global settings.
                    if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions != EnuSqlServerInstanceOptions.Sqlinstallnewinstance)
                    {
                        ///dispaly a different text  if it is a new instance created 
                        if (InstallerBootstrapper.InstallInfo.UseNetworkServerOrInstallNew == false)
                        {
                            translationArray[0, 0] = "[HostName]";
                            translationArray[0, 1] = InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName;
                            LblInstallServerInstance.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get(StringDecryptor.GetString(945)), translationArray);
                        }
                        else
                        {
                            translationArray[0, 0] = StringDecryptor.GetString(946);
                            translationArray[0, 1] = InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName;
                            LblInstallServerInstance.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("New SQL Server instance [instancename] has been created on the local computer."), translationArray);
                        }

                        LblInstallServerInstance.Visible = true;
                    }
                    break;
                default:
                    string requestedText = "";
                    if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlinstallnewinstance)
                    {
                        translationArray[0, 0] = StringDecryptor.GetString(948);
                        requestedText = CultureAndLanguage.Get("New SQL Server instance [instancename] has been created on the local computer.");
                    }
                    else
                    {
                        translationArray[0, 0] = "[HostName]";
                        requestedText = CultureAndLanguage.Get(StringDecryptor.GetString(945));
                    }

                    // The replacement value is the same in both branches, so it is set once after
                    // the token is chosen.
                    translationArray[0, 1] = InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName;
                    LblInstallServerInstance.Visible = true;
                    LblInstallServerInstance.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(requestedText, translationArray);
                    break;
            }

            // Repaints once, after all visibility and text changes from this method.
            Refresh();
        }

        /// <summary>
        /// SetInintialDialogSettingsGlobal
        /// </summary>
        [DiagnosticInfo("SetInintialDialogSettingsGlobal")]
        private void SetInintialDialogSettingsGlobal()
        {
            // The Next button becomes the Install button for every path that calls this method.
            NextButtonCaption = CultureAndLanguage.Get("&Install");

            string[,] translationArray = new string[1, 2];
            translationArray[0, 0] = "[InstallationLocation]";
            translationArray[0, 1] = InstallerBootstrapper.InstallInfo.InstallDir;

            //defaults
            LblInstallServerInstance.Visible = false;
            // Must run before SetInitialDialogValuesRTF, which reads SqlServerAndInstanceName and
            // DatabaseFilesLocation.
            InstallerBootstrapper.InstallInfo.SetSQLServerInstallationParameters();
            lblHeader.Text = CultureAndLanguage.Get("You are now ready to install Business software");
            lblHeaderDescription.Text = CultureAndLanguage.Get(StringDecryptor.GetString(951));
            LblInstallServerInstance.Visible = false;
        }

        /// <summary>
        /// Set the initial values of the richtextboxes on the form.
        /// </summary>
        [DiagnosticInfo("SetInitialDialogValuesRTF")]
        private void SetInitialDialogValuesRTF()
        {
            // Each summary box is filled by plain string replacement of [TYPE] and [VALUE] in this
            // one template.
            string RtfStartFormat = StringDecryptor.GetString(953);
            // In RTF a backslash starts a control word, so every backslash in a path is doubled:
            // C:\App becomes C:\\App. InstallDir must not be null, or Replace throws.
            string replaceKey = @"\";
            string replaceValue = @"\\";
            string program = InstallerBootstrapper.InstallInfo.InstallDir;
            program = program.Replace(replaceKey, replaceValue);
            RtfProgramFiles.Rtf = RtfStartFormat.Replace("[TYPE]", CultureAndLanguage.Get("Program Files "))
                .Replace("[VALUE]", program);

            string serverString = "";
            // Local and server use the same wording: new instance for Sqlinstallnewinstance,
            // otherwise local instance. Client always reads as network access. Any other value
            // leaves serverString empty, so [TYPE] is replaced by nothing.
            switch (InstallerBootstrapper.InstallInfo.LocalServerClient)
            {
                case EnuLocalServerOrClient.InstallTypeLocal:
                    if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlinstallnewinstance)
                    {
                        serverString = CultureAndLanguage.Get("New SQL Server instance");
                    }
                    else
                    {
                        serverString = CultureAndLanguage.Get("Local instance ");
                    }
                    break;
                case EnuLocalServerOrClient.InstallTypeClient:
                    serverString = CultureAndLanguage.Get("Client access (networkinstance) ");

                    break;
                case EnuLocalServerOrClient.InstallTypeServer:
                    if (InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions == EnuSqlServerInstanceOptions.Sqlinstallnewinstance)
                    {
                        serverString = CultureAndLanguage.Get("New SQL Server instance");
                    }
                    else
                    {
                        serverString = CultureAndLanguage.Get("Local instance ");
                    }
                    break;
            }

            // The variable is reused for the instance name, whose backslash is doubled the same
            // way: SERVER\INST becomes SERVER\\INST.
            program = InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName;
            program = program.Replace(replaceKey, replaceValue);
            RtfSqlServer.Rtf = RtfStartFormat.Replace("[TYPE]", serverString)
                .Replace("[VALUE]", program);

            program = InstallerBootstrapper.InstallInfo.DatabaseFilesLocation;
            program = program.Replace(replaceKey, replaceValue);
            RtfDatabaseLocation.Rtf = RtfStartFormat.Replace("[TYPE]", CultureAndLanguage.Get("Business software database files"))
                .Replace("[VALUE]", program);

            string systemMsgString = CultureAndLanguage.Get("System check results");

            // Builds three RTF lines ended by \par, the RTF paragraph break. The ([...]) markers
            // are replaced with counts after the loop.
            StringBuilder sb = new StringBuilder();
            sb.Append(CultureAndLanguage.Get("passed"));
            sb.Append("([passedAmount])");
            sb.Append("; \\par ");
            sb.Append(CultureAndLanguage.Get("not passed"));
            sb.Append("([notpassedAmount])");
            sb.Append("; \\par ");
            sb.Append(CultureAndLanguage.Get("others (N/A)"));
            sb.Append("([notpassedosAmount])");
            sb.Append("; \\par ");

            string systemMsgValue = sb.ToString();

            int passedAmount = 0;
            int notpassedAmount = 0;
            int notpassedosAmount = 0;

            // A null or empty list skips the loop, so all three counts stay at 0.
            if (InstallerBootstrapper.InstallInfo.SystemChecksInformastionMbsListLogging != null && InstallerBootstrapper.InstallInfo.SystemChecksInformastionMbsListLogging.Count > 0)
            {
                foreach (SystemChecksInformation info in InstallerBootstrapper.InstallInfo.SystemChecksInformastionMbsListLogging)
                {
                    // Each check lands in exactly one count. For example, the four checks
                    // (passed), (failed, required), (failed, not required) and (passed) give 2
                    // passed, 1 not passed and 1 other.
                    if (info.Status == true)
                    {
                        passedAmount++;
                    }
                    else
                    {
                        if (info.RequirePass)
                        {
                            notpassedAmount++;
                        }
                        else
                        {
                            notpassedosAmount++;
                        }
                    }
                }
            }

            LogLinkLabel.Text = CultureAndLanguage.Get("Export system checks results...");

            // Markers are replaced only after the localized words are assembled, so
            // CultureAndLanguage.Get never receives the count placeholders.
            systemMsgValue = systemMsgValue.Replace("([passedAmount])", passedAmount.ToString());
            systemMsgValue = systemMsgValue.Replace("([notpassedAmount])", notpassedAmount.ToString());
            systemMsgValue = systemMsgValue.Replace("([notpassedosAmount])", notpassedosAmount.ToString());
            // Assigned as Rtf rather than Text, so the \par markers render as line breaks.
            RtfSystemChecksCompleated.Rtf = RtfStartFormat.Replace("[TYPE]", systemMsgString)
                .Replace("[VALUE]", systemMsgValue);
        }

        /// <summary>
        /// Set the values of the objects in the dialog if it is a repair 
        /// </summary>
        [DiagnosticInfo("SetInintialDialogRepair")]
        private void SetInintialDialogRepair()
        {
            // Repair hides the warning box and three summary boxes but shows
            // LblInstallServerInstance. That label keeps its designer text because nothing on this
            // path changes it. The Next caption is not changed here either.
            lblHeader.Text = CultureAndLanguage.Get("REPAIR");
            lblHeaderDescription.Text = CultureAndLanguage.Get(StringDecryptor.GetString(951));

            RtfReadyToInstallDialogEnduserSafty.Visible = false;
            RtfDatabaseLocation.Visible = false;
            RtfProgramFiles.Visible = false;
            RtfSqlServer.Visible = false;

            LblInstallServerInstance.Visible = true;
        }

        /// <summary>
        /// Set the values of the objects in the dialog with texts for uninstall
        /// </summary>
        [DiagnosticInfo("SetInintialDialogUninstall")]
        private void SetInintialDialogUninstall()
        {
            // The [InstallationLocation] token is replaced directly with String.Replace rather
            // than through FormatInstallationText. The label stays visible from the designer,
            // because the global settings that hide it do not run on this path.
            lblHeader.Text = CultureAndLanguage.Get("Uninstall");
            lblHeaderDescription.Text = CultureAndLanguage.Get("Confirm that Business software Business");
            LblInstallServerInstance.Text = CultureAndLanguage.Get("Click the Uninstall button to uninstall Business software Business from [InstallationLocation]").Replace("[InstallationLocation]", InstallerBootstrapper.InstallInfo.InstallDir);
            RtfReadyToInstallDialogEnduserSafty.Visible = false;
            RtfDatabaseLocation.Visible = false;
            RtfProgramFiles.Visible = false;
            RtfSqlServer.Visible = false;
        }

        #region populating a datagrid

        /// <summary>
        /// ResizeDataGrid
        /// </summary>
        [DiagnosticInfo("ResizeDataGrid")]
        private bool ResizeDataGrid(int dataGridWidth, int ColCount, int[] ColumnWith)
        {
            return true;
        }

        #endregion

        #region populating a datagrid

        /// <summary>
        /// PopulateDataGrid
        /// </summary>
        [DiagnosticInfo("PopulateDataGrid")]
        private bool PopulateDataGrid(DataGridView dataGridView, int dataGridWidth, int colCount)
        {
            return true;
        }
        #endregion
    

        /// <summary>
        /// Writes the system checks to the log file and opens it in Notepad
        /// </summary>
        [DiagnosticInfo("linkLabel1_LinkClicked")]
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The && short-circuits. Nothing is written unless the progress log file already
            // exists, and Notepad opens only if writing the checks reports success.
            if (File.Exists(InstallerBootstrapper.InstallInfo.LogInstallation.FileInstallationWizardProgress) && InstallerBootstrapper.InstallInfo.WriteInstallationInfoSystemChecksInformationListToLogFile())
            {
               // Process.Start returns without waiting, so the wizard stays usable while the log
               // is open.
               Process.Start("notepad.exe", InstallerBootstrapper.InstallInfo.LogInstallation.FileInstallationWizardProgress);
            }
        }

        [DiagnosticInfo("rtfSystemChecksCompleated_TextChanged")]
        private void rtfSystemChecksCompleated_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Dispose method  
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null here, so only the base disposal runs. That base disposal also
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [DiagnosticInfo("InitializeComponent")]

        private void InitializeComponent()
        {
            this.CmdoInstallationNerdInformation = new System.Windows.Forms.Button();
            this.LblInstallServerInstance = new System.Windows.Forms.Label();
            this.RtfReadyToInstallDialogEnduserSafty = new System.Windows.Forms.RichTextBox();
            this.RtfDatabaseLocation = new System.Windows.Forms.RichTextBox();
            this.RtfSqlServer = new System.Windows.Forms.RichTextBox();
            this.RtfProgramFiles = new System.Windows.Forms.RichTextBox();
            this.RtfSystemChecksCompleated = new System.Windows.Forms.RichTextBox();
            this.LogLinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.TabIndex = 4;
            this.lblHeader.Text = "Ready to install";
            // 
            // lblHeaderDescription
            // 
            this.lblHeaderDescription.TabIndex = 3;
            this.lblHeaderDescription.Text = StringDecryptor.GetString(964);
            // 
            // cmdoInstallationNERDInformation
            // 
            this.CmdoInstallationNerdInformation.Location = new System.Drawing.Point(472, 277);
            this.CmdoInstallationNerdInformation.Name = "cmdIn労안무";
            this.CmdoInstallationNerdInformation.Size = new System.Drawing.Size(25, 19);
            this.CmdoInstallationNerdInformation.TabIndex = 5;
            this.CmdoInstallationNerdInformation.Text = "&OK";
            this.CmdoInstallationNerdInformation.UseVisualStyleBackColor = true;
            this.CmdoInstallationNerdInformation.Visible = false;
            // 
            // lblInstallServerInstance
            // 
            this.LblInstallServerInstance.AutoSize = true;
            this.LblInstallServerInstance.Location = new System.Drawing.Point(12, 68);
            this.LblInstallServerInstance.Name = "lblInstallServerInstance";
            this.LblInstallServerInstance.Size = new System.Drawing.Size(335, 13);
            this.LblInstallServerInstance.TabIndex = 1;
            this.LblInstallServerInstance.Text = "Click Next to install Business software.";
            // 
            // rtfReadyToInstallDialogEnduserSafty
            // 
            this.RtfReadyToInstallDialogEnduserSafty.BackColor = System.Drawing.SystemColors.Control;
            this.RtfReadyToInstallDialogEnduserSafty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtfReadyToInstallDialogEnduserSafty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RtfReadyToInstallDialogEnduserSafty.Location = new System.Drawing.Point(12, 209);
            this.RtfReadyToInstallDialogEnduserSafty.Name = "rtfReadyToInstallDialogEnduserSafty";
            this.RtfReadyToInstallDialogEnduserSafty.Size = new System.Drawing.Size(465, 103);
            this.RtfReadyToInstallDialogEnduserSafty.TabIndex = 2;
            this.RtfReadyToInstallDialogEnduserSafty.Text = "You once again need to advice all the users that BUK will be upgraded to the latest " +
                    "version.\nWe recommend that you do a backup of all the data being used in BUK be" +
                    "fore you proceed.";
            // 
            // rtfDatabaseLocation
            // 
            this.RtfDatabaseLocation.BackColor = System.Drawing.SystemColors.Control;
            this.RtfDatabaseLocation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtfDatabaseLocation.Location = new System.Drawing.Point(12, 130);
            this.RtfDatabaseLocation.Name = "rtfDatabaseLocation";
            this.RtfDatabaseLocation.ReadOnly = true;
            this.RtfDatabaseLocation.Size = new System.Drawing.Size(469, 30);
            this.RtfDatabaseLocation.TabIndex = 14;
            this.RtfDatabaseLocation.TabStop = false;
            this.RtfDatabaseLocation.Text = "";
            // 
            // rtfSQLServer
            // 
            this.RtfSqlServer.BackColor = System.Drawing.SystemColors.Control;
            this.RtfSqlServer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtfSqlServer.Location = new System.Drawing.Point(12, 100);
            this.RtfSqlServer.Name = "rtfSQLServer";
            this.RtfSqlServer.ReadOnly = true;
            this.RtfSqlServer.Size = new System.Drawing.Size(469, 30);
            this.RtfSqlServer.TabIndex = 15;
            this.RtfSqlServer.TabStop = false;
            this.RtfSqlServer.Text = "";
            // 
            // rtfProgramFiles
            // 
            this.RtfProgramFiles.BackColor = System.Drawing.SystemColors.Control;
            this.RtfProgramFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtfProgramFiles.Location = new System.Drawing.Point(12, 70);
            this.RtfProgramFiles.Name = "rtfProgramFiles";
            this.RtfProgramFiles.ReadOnly = true;
            this.RtfProgramFiles.Size = new System.Drawing.Size(469, 30);
            this.RtfProgramFiles.TabIndex = 16;
            this.RtfProgramFiles.TabStop = false;
            this.RtfProgramFiles.Text = "";
            // 
            // rtfSystemChecksCompleated
            // 
            this.RtfSystemChecksCompleated.BackColor = System.Drawing.SystemColors.Control;
            this.RtfSystemChecksCompleated.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtfSystemChecksCompleated.Location = new System.Drawing.Point(12, 160);
            this.RtfSystemChecksCompleated.Name = "rtfSystemChecksCompleated";
            this.RtfSystemChecksCompleated.ReadOnly = true;
            this.RtfSystemChecksCompleated.Size = new System.Drawing.Size(469, 30);
            this.RtfSystemChecksCompleated.TabIndex = 17;
            this.RtfSystemChecksCompleated.TabStop = false;
            this.RtfSystemChecksCompleated.Text = "";
            this.RtfSystemChecksCompleated.TextChanged += new System.EventHandler(this.rtfSystemChecksCompleated_TextChanged);
            // 
            // linkLabel1
            // 
            this.LogLinkLabel.AutoSize = true;
            this.LogLinkLabel.Location = new System.Drawing.Point(12, 191);
            this.LogLinkLabel.Name = "linkLabel1";
            this.LogLinkLabel.Size = new System.Drawing.Size(100, 13);
            this.LogLinkLabel.TabIndex = 18;
            this.LogLinkLabel.TabStop = true;
            this.LogLinkLabel.Text = "Create export...";
            this.LogLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pageReadyToInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.LogLinkLabel);
            this.Controls.Add(this.RtfSystemChecksCompleated);
            this.Controls.Add(this.RtfProgramFiles);
            this.Controls.Add(this.RtfSqlServer);
            this.Controls.Add(this.RtfDatabaseLocation);
            this.Controls.Add(this.CmdoInstallationNerdInformation);
            this.Controls.Add(this.LblInstallServerInstance);
            this.Controls.Add(this.RtfReadyToInstallDialogEnduserSafty);
            this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_pageReadyToInstall;
            this.Name = "pageReadyToInstall";
            this.ButtonClickEvent += new ButtonClickDelegate(this.pageReadyToInstall_ButtonClickEvent);
            this.Load += new System.EventHandler(this.pageReadyToInstall_Load);
            this.Controls.SetChildIndex(this.RtfReadyToInstallDialogEnduserSafty, 0);
            this.Controls.SetChildIndex(this.LblInstallServerInstance, 0);
            this.Controls.SetChildIndex(this.CmdoInstallationNerdInformation, 0);
            this.Controls.SetChildIndex(this.RtfDatabaseLocation, 0);
            this.Controls.SetChildIndex(this.RtfSqlServer, 0);
            this.Controls.SetChildIndex(this.RtfProgramFiles, 0);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            this.Controls.SetChildIndex(this.RtfSystemChecksCompleated, 0);
            this.Controls.SetChildIndex(this.LogLinkLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Created hidden by the designer; only the Load handler makes it visible.
        /// </summary>
        [DiagnosticInfo("cmdoInstallationNERDInformation")]
        internal System.Windows.Forms.Button CmdoInstallationNerdInformation;
        [DiagnosticInfo("lblInstallServerInstance")]
        internal System.Windows.Forms.Label LblInstallServerInstance;
        [DiagnosticInfo("rtfReadyToInstallDialogEnduserSafty")]
        internal System.Windows.Forms.RichTextBox RtfReadyToInstallDialogEnduserSafty;
        /// <summary>
        /// These four read-only, borderless boxes have no tab stop and are stacked 30 pixels apart
        /// at Top 70, 100, 130 and 160. This lets them look like labels that render RTF.
        /// </summary>
        [DiagnosticInfo("rtfDatabaseLocation")]
        internal System.Windows.Forms.RichTextBox RtfDatabaseLocation;
        [DiagnosticInfo("rtfSQLServer")]
        internal System.Windows.Forms.RichTextBox RtfSqlServer;
        [DiagnosticInfo("rtfProgramFiles")]
        internal System.Windows.Forms.RichTextBox RtfProgramFiles;
        [DiagnosticInfo("rtfSystemChecksCompleated")]
        internal System.Windows.Forms.RichTextBox RtfSystemChecksCompleated;
        /// <summary>
        /// Sits at Top 191, just under the system-check box, which ends at 190 (160 + 30).
        /// </summary>
        [DiagnosticInfo("linkLabel1")]
        internal System.Windows.Forms.LinkLabel LogLinkLabel;
    }
}
