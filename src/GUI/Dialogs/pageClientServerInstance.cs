/*
 * Wizard page where the user either types a SQL Server instance name or chooses network discovery,
 * with all shared state kept on InstallerBootstrapper.InstallInfo. The constructor picks
 * translated texts by install type, preselects a radio button from ClientNavigation, loads the
 * stored server name and, for batch runs, disables every control. The radio handlers write
 * UseNetworkServerOrInstallNew and call DisableEnableGui, and the text box writes
 * SqlServerAndInstanceName when it loses focus. The test button validates the name and checks the
 * connection. A Yes answer there sets ShowMessageBox, which makes the Next handler skip its own
 * connection check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
                            
namespace IxriLin.GUI.Dialogs
{
	/// <summary>
	/// Wizard page for choosing the SQL Server instance or searching the network for servers.
	/// </summary>
	public class pageClientServerInstance : BaseWizardPageData
	{
        #region Declaring all myGlobal Variables
        
        /// <summary>
        /// Not assigned in InitializeComponent; Dispose checks it for null before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        [DiagnosticInfo("txtSQLServerNevInstanceName")]
        internal System.Windows.Forms.TextBox ServerInstanceNameBox;
        [DiagnosticInfo("lblPageServerInstanceNavigate")]
        internal System.Windows.Forms.Label ServerInstanceNavigateLabel;
        [DiagnosticInfo("lblSearchForNetworkServers")]
        internal System.Windows.Forms.Label SearchNetworkLabel;
        [DiagnosticInfo("cmdTestConnection")]
        internal System.Windows.Forms.Button TestConnectionButton;
        [DiagnosticInfo("lblServerInstanceExample")]
        internal System.Windows.Forms.Label InstanceExampleLabel;
        [DiagnosticInfo("lblDialogDesc")]
        internal System.Windows.Forms.Label DialogDescriptionLabel;
        /// <summary>
        /// Set on Next only for validation codes -1 to -5. Any other nonzero code leaves the
        /// previous value in place for the message box.
        /// </summary>
        [DiagnosticInfo("_validateInstanceNameError")]
        internal string InstanceNameError;
        /// <summary>
        /// Holds the last ValidateSQLServerAndInstanceName result. 0 means the name passed, and the
        /// Next handler maps -1 to -5 to error texts.
        /// </summary>
        [DiagnosticInfo("_validate")]
        internal int ValidationResult;
        /// <summary>
        /// Becomes true only when the user answers Yes after a status "2" connection test. Nothing
        /// in this class resets it.
        /// </summary>
        [DiagnosticInfo("_showmessagebox")]
        internal bool ShowMessageBox;
        [DiagnosticInfo("lblInstanceName")]
        internal System.Windows.Forms.Label InstanceNameLabel;
        [DiagnosticInfo("radioButtonSearchNetworkForServer")]
        internal System.Windows.Forms.RadioButton SearchNetworkRadio;
        [DiagnosticInfo("radioButtonTypeInstanceName")]
        internal System.Windows.Forms.RadioButton TypeInstanceNameRadio;
           #endregion
        

       /// <summary>
        /// Konstruktøren av pagen (Client).
       /// </summary>
        public pageClientServerInstance()
		{
			//
			// Required designer variables.
			InitializeComponent();
            
            InstallerBootstrapper.InstallInfo.Log("pageClientServerInstance", true, 45, "Page", "Constructor", false, true);

            
            //What kind of install
            switch (InstallerBootstrapper.InstallInfo.LocalServerClient)
            {
                // Only the client branch sets DialogDescriptionLabel and InstanceExampleLabel. The
                // server and default branches leave their designer texts, an empty description and
                // a generic example.
                case IxriLin.Enumerators.EnuLocalServerOrClient.InstallTypeClient:
                    //
                    // Translations
                    //
                    //
                    lblHeader.Text = CultureAndLanguage.Get("clientaccess5");                           //Create local instance
                    lblHeaderDescription.Text = CultureAndLanguage.Get("members5320");   //Specify SQL Server location

                    DialogDescriptionLabel.Text = CultureAndLanguage.Get("clientaccess13");                //Install local or network database

                    //Table1
                    //Env SQL-server radioknapp
                    TypeInstanceNameRadio.Text = CultureAndLanguage.Get("members5325");   //Use an existing instance of SQL Server
                    InstanceNameLabel.Text = CultureAndLanguage.Get("members5326");               //instance:

                    //2
                    InstanceExampleLabel.Text = CultureAndLanguage.Get("members5327");      //SQL Server instance name is typically in the form computer name\instance.
                    

                    //3
                    SearchNetworkRadio.Text = CultureAndLanguage.Get("members5328");  //Network Database

                    //4
                    SearchNetworkLabel.Text = " ";

                    break;
                case IxriLin.Enumerators.EnuLocalServerOrClient.InstallTypeServer:
                    //
                    // Translations
                    //
                    //
                    lblHeader.Text = CultureAndLanguage.Get("member201");                               //Server dialog first choice                         //New Server Local instance
                    lblHeaderDescription.Text = CultureAndLanguage.Get("members5323");   //Install local or network database

                    //Table1
                    //Env SQL-server radioknapp
                    TypeInstanceNameRadio.Text = CultureAndLanguage.Get("members5331");   // Enter a SQL Server instance name
                    InstanceNameLabel.Text = CultureAndLanguage.Get("members5326");               //instance:

                    //3
                    SearchNetworkRadio.Text = CultureAndLanguage.Get("members5328");  //Network Database

                    //4
                    SearchNetworkLabel.Text = CultureAndLanguage.Get("members5333");  //Search for SQL Servers on the network?

                    break;
                // Any other install type gets the same texts as the server branch.
                default:
                    //
                    // Translations
                    //
                    //
                    lblHeader.Text = CultureAndLanguage.Get("member201");                               //Server dialog first choice

                    lblHeaderDescription.Text = CultureAndLanguage.Get("members5323");   //Install local or network database

                    //Table1
                    //Env SQL-server radioknapp
                    TypeInstanceNameRadio.Text = CultureAndLanguage.Get("members5331");   // Enter a SQL Server instance name
                    InstanceNameLabel.Text = CultureAndLanguage.Get("members5326");               //instance:

                    //3
                    SearchNetworkRadio.Text = CultureAndLanguage.Get("members5328");  //Network Database

                    //4
                    SearchNetworkLabel.Text = CultureAndLanguage.Get("members5333");  //Search for SQL Servers on the network?
                    break;
            }//End switch

            //Autoselect client-server radiobutton
            switch (InstallerBootstrapper.InstallInfo.ClientNavigation)
            {
                // Setting Checked fires the CheckedChanged handler of any button whose state
                // changes, and that handler writes UseNetworkServerOrInstallNew. Any other
                // ClientNavigation value leaves both buttons unchecked.
                case IxriLin.Enumerators.EnuClientNavigation.ClientservertypeConnecttoserver:
                    TypeInstanceNameRadio.Checked = true; //translated
                    SearchNetworkRadio.Checked = false; //translated
                    break;
                case IxriLin.Enumerators.EnuClientNavigation.ClientservertypeUsenetworkserver:
                    TypeInstanceNameRadio.Checked = false; //translated
                    SearchNetworkRadio.Checked = true; //translated
                    break;
            }


            TestConnectionButton.Text = CultureAndLanguage.Get("clientaccess6");                   //Try connection

            // The Load handler reads the stored name again when the page loads.
            ServerInstanceNameBox.Text = InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName;            //translated

            // Placed after the radio preselection so it overrides whatever the CheckedChanged
            // handlers just wrote.
            InstallerBootstrapper.InstallInfo.UseNetworkServerOrInstallNew = false; //default value - install new


            ServerInstanceNavigateLabel.Text = CultureAndLanguage.Get("Members886");                            //nr 2 av 5


            // Called directly because the preselection may not have changed any Checked value and
            // so may not have fired a handler. With neither button checked, the text box and test
            // button stay enabled.
            DisableEnableGui();



            // A batch run forces typed-name mode and disables every direct child control,
            // including the header controls from the base page, so the name can't be edited.
            // Changing Checked here may fire the handlers again, after the default set above.
            if (InstallerBootstrapper.InstallInfo.RunInstallationFromBatFile == 1)
            {
                TypeInstanceNameRadio.Checked = true;
                SearchNetworkRadio.Checked = false;

                foreach (Control control in this.Controls)
                {
                    control.Enabled = false;
                }
            }
                        

        }//End Constructor

        /// <summary>
        /// Event Handler Method(Client)(Features): Shows the chosen SQL Server instance name.
        /// </summary>
        [DiagnosticInfo("PageServerInstance_Load")]
		private void pageClientServerInstance_Load(object sender, System.EventArgs e)
        {
            // Overwrites the text set in the constructor with the current stored value each time
            // the page loads.
            ServerInstanceNameBox.Text = InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName;
            

         }//Event


        /// <summary>
        /// Event Handler Method(Client)(Features)
        /// </summary>
        [DiagnosticInfo("radioButtonTypeInstanceName_CheckedChanged")]
        private void radioButtonTypeInstanceName_CheckedChanged(object sender, System.EventArgs e)
        {
            // Also runs when this button becomes unchecked, so the flag holds whatever the
            // last-fired handler wrote. The Next handler sets it to true again for typed-name
            // mode.
            InstallerBootstrapper.InstallInfo.UseNetworkServerOrInstallNew = (true);   //To skip server discovery

            DisableEnableGui();

        }//end radioButtonTypeInstanceName_CheckedChanged






        /// <summary>
        /// Event Handler Method(Client)(Features)
        /// </summary>
        [DiagnosticInfo("radioButtonSearchNetworkForServer_CheckedChanged")]
        private void radioButtonSearchNetworkForServer_CheckedChanged(object sender, System.EventArgs e)
        {
            // Like the other radio handler, this one fires on both checking and unchecking.
            InstallerBootstrapper.InstallInfo.UseNetworkServerOrInstallNew = (false);   //To include server discovery

            DisableEnableGui();

        }//end radioButtonSearchNetworkForServer_CheckedChanged





        /// <summary>
        /// Event Handler Method(Client)(Features)
        /// </summary>
        [DiagnosticInfo("txtSQLServerNevInstanceName_Leave")]
        private void txtSQLServerNevInstanceName_Leave(object sender, System.EventArgs e)
        {
            // Stores the raw text, trailing backslash included; only the Next handler strips it.
            // The test button's connection check reads this stored value.
            InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName = (ServerInstanceNameBox.Text);


        }//end txtSQLServerNevInstanceName_Leave








        /// <summary>
        /// Event Handler Method(Client)(Features): Tests the connection and shows the status to the user.
        /// </summary>
        [DiagnosticInfo("cmdTestConnection_Click")]
        private void cmdTestConnection_Click(object sender, System.EventArgs e)
        {
            // The previous cursor is saved so it can be restored after the connection check.
            Cursor prevCursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor; //set waitcursor

            // Validation uses the live text box value, while the connection check below uses the
            // stored name.
            ValidationResult = InstallerBootstrapper.InstallInfo.ValidateSQLServerAndInstanceName(2, ServerInstanceNameBox.Text);  // Validate server name


            if (ValidationResult != 0)
            {
                InstallerBootstrapper.InstallInfo.ValidateSqlServerAndInstanceFeedback(ValidationResult);  //Warning for incorrect name etc.
                return;
            }


            // The stored name is the one the text box's Leave handler last wrote. arrItem[0] is
            // the text to show and arrItem[1] a status: "1" shows nothing, "2" asks Yes/No, and
            // any other value shows an OK box.
            String[] arrItem = InstallerBootstrapper.InstallInfo.CheckSQLServerConnection("SELECT InstallID FROM tblInstalledPrograms WHERE ProgramVersionID = 1000", InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName);// Test connection "source table", "servername\instancename"

            System.Windows.Forms.Cursor.Current = prevCursor; //set the cursor back to what it was


            if (arrItem[1] != "1")
            {
                switch (arrItem[1])
                {
                    case "2":
                        //connection OK, do you want to continue?
                        #region No errors, check with user.



                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(arrItem[0], "", System.Windows.Forms.MessageBoxButtons.YesNo);

                        switch (dialogResult)
                        {
                            case System.Windows.Forms.DialogResult.No:
                                break;

                            // Yes is the only answer that changes state. It sets ShowMessageBox so
                            // the Next handler won't test the connection again.
                            case System.Windows.Forms.DialogResult.Yes://skip the msg about OEM key and kill the warning "dialog error"
                                ShowMessageBox = true;
                                break;
                            default:
                                break;
                        }//switch
                        #endregion
                        break; //connection OK!
                    default:
                        System.Windows.Forms.MessageBox.Show(arrItem[0], "", System.Windows.Forms.MessageBoxButtons.OK);
                        break; //connection error
                }//switch
            }//if
        }//Event














        /// <summary>
        /// Event Handler Method(Client)(Features): Validate the SQL server on the next/previous buttons.
        /// </summary>
        [DiagnosticInfo("pageServerInstance_ButtonClickEvent")]
        private void pageClientServerInstance_ButtonClickEvent(enuButtonType Button, out bool Cancel)
        {
            // Stays false unless a branch below vetoes navigation. Buttons other than Next and
            // Previous are only logged.
            Cancel = false;
            switch (Button)
            {
                
                
                case enuButtonType.ButtonNext:
                    
                    //Protects network server selection
                    //Next page or go directly to  setModeArray - ServerInstallationClientAccess
                    if (SearchNetworkRadio.Checked)
                    {
                        // Network mode records the choice, runs discovery and sets
                        // SqlServersNetworkFound to true when AvailableSQLServers holds at least
                        // one entry, false when it is empty. Navigation is not cancelled on this
                        // path.
                        InstallerBootstrapper.InstallInfo.ClientNavigation = (IxriLin.Enumerators.EnuClientNavigation.ClientservertypeUsenetworkserver);
                     
                        #region New AvailableSQLServers String array. Will only be completed if radioButtonSearchNetworkForServer is checked

                        InstallerBootstrapper.InstallInfo.SetSQLServerInstancesFromTheNetWorkToArrayList();
                                       
                        if (InstallerBootstrapper.InstallInfo.AvailableSQLServers.Count > 0)
                        {
                            InstallerBootstrapper.InstallInfo.SqlServersNetworkFound = true;          //Do whatever action in pageSqlServerDiscoveryResult
                        }
                        else
                        {
                            InstallerBootstrapper.InstallInfo.SqlServersNetworkFound = false;          //Do whatever action in pageSqlServerDiscoveryResult
                        }

                        #endregion
                      }

                      //Protect local installation
                      if (TypeInstanceNameRadio.Checked)
                      {
                          // Typed-name mode sets the flag here regardless of what the radio
                          // handlers last wrote. If neither radio button is checked, Next does
                          // nothing but log.
                          InstallerBootstrapper.InstallInfo.UseNetworkServerOrInstallNew = true;
                          InstallerBootstrapper.InstallInfo.ClientNavigation = (IxriLin.Enumerators.EnuClientNavigation.ClientservertypeConnecttoserver);
                           //Validate Server name input, ValidationResult==0 the server name is OK
                            ValidationResult = InstallerBootstrapper.InstallInfo.ValidateSQLServerAndInstanceName(2, ServerInstanceNameBox.Text);
                            if (ValidationResult == 0)
                            {
                                //Uppdate the servernamefield to the same input as test is performed on
                                if(ServerInstanceNameBox.Text.EndsWith("\\"))
                                {
                                    //Remove last "\"
                                    int servername1 = ServerInstanceNameBox.Text.Length - 1;
                                    // Removes only one trailing backslash. For example, "PC\SQL\"
                                    // has length 7, so Remove(6, 1) gives "PC\SQL", while "PC\\"
                                    // becomes "PC\".
                                    InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName = (ServerInstanceNameBox.Text.Remove(servername1, 1));
                                }
                                else
                                {
                                    InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName = (ServerInstanceNameBox.Text);
                                }
                            
                                // Typed-name mode never reports discovered servers, even if an
                                // earlier network search found some.
                                InstallerBootstrapper.InstallInfo.SqlServersNetworkFound = false;

                            
                                #region Test connection and warns if not OK
                                //Test database connection
                                //Special needs if NO connection can be made
                                
                                if (!ShowMessageBox) //--> "dialog error" after pressing "Next"
                                {
                                    // Once ShowMessageBox is true the whole check is skipped, so
                                    // an earlier Yes from the test button also covers a name typed
                                    // afterwards.
                                    Cursor prevCursor = System.Windows.Forms.Cursor.Current;
                                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor; //set waitcursor
                                
                                    // Unlike the test button, which only offers OK for failure
                                    // statuses, this path lets the user choose Yes and proceed
                                    // despite a failed check.
                                    String[] arrItem = InstallerBootstrapper.InstallInfo.CheckSQLServerConnection("SELECT InstallID FROM tblInstalledPrograms WHERE ProgramVersionID = 1000", InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName);// Test connection "source table", "servername\instancename"

                                    System.Windows.Forms.Cursor.Current = prevCursor; //set the cursor back to what it was

                                    // Any status other than "1" prompts the user: Yes proceeds and
                                    // No keeps the page open.
                                    if (arrItem[1] != "1")
                                    {
                                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(arrItem[0], "", System.Windows.Forms.MessageBoxButtons.YesNo);

                                        switch (dialogResult)
                                        {
                                            case System.Windows.Forms.DialogResult.Yes:
                                                Cancel = (false);   //Dont stay on the page
                                                break;
                                            case System.Windows.Forms.DialogResult.No:
                                                Cancel = (true);   //Stay on the page - let the user try again
                                                break;
                                            default:
                                                break;
                                        }//switch
                                    }
                                }//End Specialneeds


                                #endregion
                            }//
                            else //Give feedback an stop at dialog with incorret input
                            {
                                // Codes outside -1 to -5 leave InstanceNameError unchanged, so the
                                // box shows the previous error text, if any.
                                switch (ValidationResult)
                                {
                                    case -1:
                                        InstanceNameError = CultureAndLanguage.Get("members5332");      //Illegal leading characters are: "-", "_" or "\" (backslash)
                                        break;
                                    case -2:
                                        InstanceNameError = CultureAndLanguage.Get("members5334");      //Illegal servername - Letters A-Z or . are permitted in server name.
                                        break;
                                    case -3:
                                        InstanceNameError = CultureAndLanguage.Get("members5335");      //Correct form of input is < hostname\instance> <IP-Address\instance> <.\instance> <(services\instance)> or <(local)\instance> - example:  MyPC\MyInstance.
                                        break;
                                    case -4:
                                        // The illegal-name list is paired with the token and
                                        // passed to FormatInstallationText. Case -5 instead
                                        // appends the list after a dash.
                                        String[,] arrItem = new String[1, 2];
                                        arrItem[0, 0] = "*ILLEGALINSTANCENAME*";
                                        arrItem[0, 1] = InstallerBootstrapper.InstallInfo.IllegalServerInstanceNames;
                                        InstanceNameError = InstallerBootstrapper.InstallInfo.FormatInstallationText((CultureAndLanguage.Get("members5336")), arrItem);         //Illegal Instance name * .
                                        break;
                                    case -5:
                                        InstanceNameError = CultureAndLanguage.Get("members5337") + " - " + InstallerBootstrapper.InstallInfo.IllegalServerInstanceNames;    //Instance name cannot be:
                                        break;

                                }//End switch

                                Cancel = (true);   //Stay on the page - let the user try again

                                // The invalid text is not stored by this branch, but the Leave
                                // handler may already have written it to SqlServerAndInstanceName.
                                System.Windows.Forms.MessageBox.Show(InstanceNameError);


                                Cancel = (true);   //Stay on the page - let the user try again
                            }//End incorrect name given



                            //Compare the installed instance with already installed instance. If there is a match - store the ID
                            string strMessage = "";
                            // Runs in typed-name mode whether or not validation passed, after
                            // SqlServerAndInstanceName may have been updated above.
                            int blFound2 = InstallerBootstrapper.InstallInfo.CompareInstalledInstanceWithChosenInstance(out strMessage);






                    }//End if(TypeInstanceNameRadio.Checked)
                break; //ButtonNext
                               
                case enuButtonType.ButtonPrevious:
                
                //Connet to server knapp
                if (SearchNetworkRadio.Checked)
                {
                    // Previous also records the chosen mode, so a newly constructed page
                    // preselects the same button. With neither button checked, ClientNavigation is
                    // left unchanged.
                    InstallerBootstrapper.InstallInfo.ClientNavigation = (IxriLin.Enumerators.EnuClientNavigation.ClientservertypeUsenetworkserver);
                }
              
                //Value of the navigation
                if (TypeInstanceNameRadio.Checked)
                {
                    InstallerBootstrapper.InstallInfo.ClientNavigation = (IxriLin.Enumerators.EnuClientNavigation.ClientservertypeConnecttoserver);
                }
                

                break;   //ButtonPrevious

                default:
                break;
                
            }//End Switch

            // Logged after the switch, so it runs for every button, including when Cancel is true.
            InstallerBootstrapper.InstallInfo.Log("pageClientServerInstance", true, 45, "Page", "Button_Event", false, true);
            
        }//End Event Handler wizPageServerInstance_ButtonClickEvent




        /// <summary>
        /// Method disable his object. This method is created for the radio buttons on the Client Server Instance page.
        /// </summary>
        [DiagnosticInfo("DisableEnableGui")]
        private void DisableEnableGui()
        {
            // The name box and test button are enabled whenever the network button is unchecked,
            // which includes the case where neither button is checked.
            if (SearchNetworkRadio.Checked == true)
            {
                ServerInstanceNameBox.Enabled = false;
                TestConnectionButton.Enabled = false;

            }
            else
            {
                ServerInstanceNameBox.Enabled = true;
                TestConnectionButton.Enabled = true;
            }
        }



        /// <summary>
        /// Component/Method
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components is not assigned in InitializeComponent, so this null check keeps
                // Dispose from calling into a null container.
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [DiagnosticInfo("InitializeComponent")]
        private void InitializeComponent()
        {
            this.TypeInstanceNameRadio = new System.Windows.Forms.RadioButton();
            this.SearchNetworkRadio = new System.Windows.Forms.RadioButton();
            this.InstanceNameLabel = new System.Windows.Forms.Label();
            this.SearchNetworkLabel = new System.Windows.Forms.Label();
            this.ServerInstanceNavigateLabel = new System.Windows.Forms.Label();

            this.ServerInstanceNameBox = new System.Windows.Forms.TextBox();
            this.InstanceExampleLabel = new System.Windows.Forms.Label();
            this.TestConnectionButton = new System.Windows.Forms.Button();
            this.DialogDescriptionLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();

            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Text = "Create your local instance";
            // 
            // lblHeaderDescription
            // 
            this.lblHeaderDescription.Text = "Choose table";
            // 
            // TypeInstanceNameRadio
            // 
            this.TypeInstanceNameRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TypeInstanceNameRadio.Location = new System.Drawing.Point(15, 190);
            this.TypeInstanceNameRadio.Name = "radioButtonTypeInstanceName";
            this.TypeInstanceNameRadio.Size = new System.Drawing.Size(468, 17);
            this.TypeInstanceNameRadio.TabIndex = 3;
            this.TypeInstanceNameRadio.TabStop = true;
            this.TypeInstanceNameRadio.Text = "Use an existing instance of SQL Server";
            this.TypeInstanceNameRadio.UseVisualStyleBackColor = true;
            this.TypeInstanceNameRadio.CheckedChanged += new System.EventHandler(this.radioButtonTypeInstanceName_CheckedChanged);
            // 
            // SearchNetworkRadio
            // 
            this.SearchNetworkRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchNetworkRadio.Location = new System.Drawing.Point(15, 122);
            this.SearchNetworkRadio.Name = "radioButtonSearchNetworkForServer";
            this.SearchNetworkRadio.Size = new System.Drawing.Size(468, 17);
            this.SearchNetworkRadio.TabIndex = 4;
            this.SearchNetworkRadio.TabStop = true;
            this.SearchNetworkRadio.Text = "Network Database";
            this.SearchNetworkRadio.UseVisualStyleBackColor = true;
            this.SearchNetworkRadio.CheckedChanged += new System.EventHandler(this.radioButtonSearchNetworkForServer_CheckedChanged);
            // 
            // InstanceNameLabel
            // 
            this.InstanceNameLabel.AutoSize = true;
            this.InstanceNameLabel.Location = new System.Drawing.Point(404, 290);
            this.InstanceNameLabel.Name = "lblInstanceName";
            this.InstanceNameLabel.Size = new System.Drawing.Size(44, 13);
            this.InstanceNameLabel.TabIndex = 5;
            this.InstanceNameLabel.Text = "Instance";
            this.InstanceNameLabel.Visible = false;
            // 
            // SearchNetworkLabel
            // 
            this.SearchNetworkLabel.Location = new System.Drawing.Point(32, 142);
            this.SearchNetworkLabel.Name = "lblSearchForNetworkServers";
            this.SearchNetworkLabel.Size = new System.Drawing.Size(441, 45);
            this.SearchNetworkLabel.TabIndex = 6;
            this.SearchNetworkLabel.Text = "Search for SQL Servers on the network?";
            // 
            // ServerInstanceNavigateLabel
            // 
            this.ServerInstanceNavigateLabel.AutoSize = true;
            this.ServerInstanceNavigateLabel.Location = new System.Drawing.Point(12, 273);
            this.ServerInstanceNavigateLabel.Name = "lblPageServerInstanceNavigate";
            this.ServerInstanceNavigateLabel.Size = new System.Drawing.Size(146, 13);
            this.ServerInstanceNavigateLabel.TabIndex = 7;
            this.ServerInstanceNavigateLabel.Text = "2 of 5";
            // 
            // ServerInstanceNameBox
            // 
            this.ServerInstanceNameBox.Location = new System.Drawing.Point(35, 211);
            this.ServerInstanceNameBox.Name = "txtSQLServerNevInstanceName";
            this.ServerInstanceNameBox.Size = new System.Drawing.Size(288, 20);
            this.ServerInstanceNameBox.TabIndex = 8;
            this.ServerInstanceNameBox.Leave += new System.EventHandler(this.txtSQLServerNevInstanceName_Leave);
            // 
            // InstanceExampleLabel
            // 
            this.InstanceExampleLabel.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.InstanceExampleLabel.Location = new System.Drawing.Point(36, 236);
            this.InstanceExampleLabel.Name = "lblServerInstanceExample";
            this.InstanceExampleLabel.Size = new System.Drawing.Size(172, 17);
            this.InstanceExampleLabel.TabIndex = 9;
            this.InstanceExampleLabel.Text = "SQL Server instance name";
            // 
            // TestConnectionButton
            // 
            this.TestConnectionButton.Location = new System.Drawing.Point(339, 210);
            this.TestConnectionButton.Name = "cmdTestConnection";
            this.TestConnectionButton.Size = new System.Drawing.Size(90, 23);
            this.TestConnectionButton.TabIndex = 10;
            this.TestConnectionButton.Text = "Test connection";
            this.TestConnectionButton.UseVisualStyleBackColor = true;
            this.TestConnectionButton.Click += new System.EventHandler(this.cmdTestConnection_Click);
            // 
            // DialogDescriptionLabel
            // 
            this.DialogDescriptionLabel.Location = new System.Drawing.Point(12, 71);
            this.DialogDescriptionLabel.Name = "lblDialogDesc";
            this.DialogDescriptionLabel.Size = new System.Drawing.Size(461, 31);
            this.DialogDescriptionLabel.TabIndex = 11;
            this.DialogDescriptionLabel.Text = "";
            // 
            // pageClientServerInstance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.DialogDescriptionLabel);
            this.Controls.Add(this.TestConnectionButton);
            this.Controls.Add(this.InstanceExampleLabel);
            this.Controls.Add(this.ServerInstanceNameBox);
            this.Controls.Add(this.ServerInstanceNavigateLabel);
            this.Controls.Add(this.SearchNetworkLabel);
            this.Controls.Add(this.InstanceNameLabel);
            this.Controls.Add(this.SearchNetworkRadio);
            this.Controls.Add(this.TypeInstanceNameRadio);
            this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_pageClientServerInstance;
            this.Name = "pageClientServerInstance";
            this.ButtonClickEvent += new IxriLin.GUI.Dialogs.ButtonClickDelegate(this.pageClientServerInstance_ButtonClickEvent);
            this.Controls.SetChildIndex(this.TypeInstanceNameRadio, 0);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            this.Controls.SetChildIndex(this.SearchNetworkRadio, 0);
            this.Controls.SetChildIndex(this.InstanceNameLabel, 0);
            this.Controls.SetChildIndex(this.SearchNetworkLabel, 0);
            this.Controls.SetChildIndex(this.ServerInstanceNavigateLabel, 0);
            this.Controls.SetChildIndex(this.ServerInstanceNameBox, 0);
            this.Controls.SetChildIndex(this.InstanceExampleLabel, 0);
            this.Controls.SetChildIndex(this.TestConnectionButton, 0);
            this.Controls.SetChildIndex(this.DialogDescriptionLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
	}//End Class
}//End Namespace
