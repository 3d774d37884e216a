/*
 * Wizard page that lets the user choose the account the SQL Server service will run under on a
 * domain controller or protected install, and checks its password through InstallInfo's domain
 * controller authentication. On load it fetches the local system account and the logged-on user.
 * It then fills the dropdown from InstallInfo's user list and reorders it so those two accounts
 * come first. Each selection sets the install mode in InstallInfo and, for local system, turns off
 * password entry. On Next it stores the qualified account name and authenticates again, blocking
 * navigation on failure unless local system is chosen.
 */
namespace IxriLin.GUI.Dialogs
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
	using IxriLin;
	using IxriLin.Enumerators    ;
	using IxriLin.OSInformation.DomainController    ;
	using IxriLin.OSInformation    ;

	/// <summary>
	/// State is shared through InstallerBootstrapper.InstallInfo. This page writes
	/// NormalProtectedOrDomainController on every selection, and writes SqlSvcAccountDcUser and
	/// SqlSqlSvcPasswordDcUser on Next.
	/// </summary>
	public class PageSQLServerUserAccoutOrDomainController :  BaseWizardPageData
	{
		/// <summary>
		/// Set by GetLocalSystemAccount during Load. The selection handler and SkipAuthenticate
		/// read its AccountName, so it has to be set before the dropdown raises selection events.
		/// </summary>
		public Account AccountLocalSystem;
		/// <summary>
		/// Set by GetLoggedOnUserAccount during Load; FillDropDownList uses it to find this user
		/// and move them to the top of the list.
		/// </summary>
		public Account CurrentUserWinID;
		/// <summary>
		/// True while the local system account is selected, as decided by SkipAuthenticate in the
		/// selection handler.
		/// </summary>
		public bool UserNTAuthoritySystem;
		private IContainer components;
		[DiagnosticInfo ("lblDefaultUserAccNotAvail")]
		internal Label NoDefaultAccountLabel;
		[DiagnosticInfo ("label2")]
		internal Label HiddenInfoLabel;
		[DiagnosticInfo ("cmbUserAccounts")]
		internal ComboBox UserAccountsComboBox;
		[DiagnosticInfo ("CreateAccount")]
		internal Button CreateAccountButton;
		[DiagnosticInfo ("lblMoreInfo")]
		internal Label MoreInfoLabel;
		[DiagnosticInfo ("txtPassword")]
		internal TextBox PasswordTextBox;
		[DiagnosticInfo ("btnConnect")]
		internal Button ConnectButton;
		[DiagnosticInfo ("txtNewUser_Name")]
		internal TextBox NewUserNameTextBox;
		[DiagnosticInfo ("txtNewUser_Password")]
		internal TextBox NewUserPasswordTextBox;
		[DiagnosticInfo ("lblDropdown")]
		internal Label DropdownLabel;
		[DiagnosticInfo ("lblPassword")]
		internal Label PasswordLabel;
		[DiagnosticInfo ("lblNewUserName")]
		internal Label NewUserNameLabel;
		[DiagnosticInfo ("lblNewUserPassword")]
		internal Label NewUserPasswordLabel;
		[DiagnosticInfo ("btnADInfo")]
		internal Button ActiveDirectoryInfoButton;
		public string NTAuthoritySystem  = "";	
		public PageSQLServerUserAccoutOrDomainController()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Set from the combo box on every selection change. The Next handler, the Connect handler
		/// and the failure message read its AccountName and DisplayName.
		/// </summary>
		public Account SelectedAccount  {
			get;
			set;
		}
		[DiagnosticInfo ("PageSQLServerUserAccount_Load")]
		private void PageSQLServerUserAccount_Load(object sender, EventArgs e)
		{	
			InstallerBootstrapper.InstallInfo.Log("PageSQLServerUserAccount_Load", true, 45, "PageStandardOrCustomSettings", StringDecryptor.GetString(43), false, true);
			// Each setup step has its own try block, so a failure in one is logged and the others
			// still run. FillDropDownList comes last because it needs both account fields, and it
			// handles its own exceptions.
			try	{
				SetDialogConstants();
			} catch (Exception ex) {
				InstallerBootstrapper.InstallInfo.Log("Error while setting constants !", ex);
			}	
			try
			{
				GetLocalSystemAccount();
			} catch (Exception ex) {
				InstallerBootstrapper.InstallInfo.Log("GetLocalSystemAccount error", ex);
			}
			try
			{
				GetLoggedOnUserAccount();
			} catch (Exception ex) {
				InstallerBootstrapper.InstallInfo.Log("GetLoggedOnUserAccount error", ex);
			}
			
			FillDropDownList();	
		}
		
		[DiagnosticInfo ("cmbUserAccounts_SelectedIndexChanged")]
		private void CmbUserAccounts_SelectedIndexChanged(object sender, EventArgs e)
		{
			SelectedAccount = (Account) UserAccountsComboBox.SelectedItem;

			// Maps the choice onto one of four modes. Local system gives
			// Domaincontrollerlocalsystem on a domain controller and Protectedlocalsystem
			// elsewhere; any other account gives Domaincontroller or Protected. This name
			// comparison is case-sensitive.
			if (SelectedAccount.AccountName == AccountLocalSystem.AccountName) {
				if (InstallerBootstrapper.InstallInfo.IsComputerDomainController == true) {
					InstallerBootstrapper.InstallInfo.NormalProtectedOrDomainController = Enumerators.EnuNormalProtectedOrDomainController.Domaincontrollerlocalsystem;
				} else {
					InstallerBootstrapper.InstallInfo.NormalProtectedOrDomainController = Enumerators.EnuNormalProtectedOrDomainController.Protectedlocalsystem;
				}
			} else if (InstallerBootstrapper.InstallInfo.IsComputerDomainController == true) {
				InstallerBootstrapper.InstallInfo.NormalProtectedOrDomainController = Enumerators.EnuNormalProtectedOrDomainController.Domaincontroller;
			} else {
				InstallerBootstrapper.InstallInfo.NormalProtectedOrDomainController = Enumerators.EnuNormalProtectedOrDomainController.Protected;
			}
			
			// Local system needs no password, so the password box and Connect are disabled and any
			// typed password is cleared. Any other account turns them back on.
			if (SkipAuthenticate()) {
				PasswordTextBox.Enabled = false;
				ConnectButton.Enabled  = false ;
				UserNTAuthoritySystem = true;
				PasswordTextBox.Text = "";
			} else {
				PasswordTextBox.Enabled = true;
				ConnectButton.Enabled  = true ;
				UserNTAuthoritySystem = false;
			}
			
			Refresh();
		}

		[DiagnosticInfo ("btnConnect_Click")]
		private void BtnConnect_Click(object sender, EventArgs e)
		{		
			Account tc = (Account) UserAccountsComboBox.SelectedItem;
			// Authenticates the selected name with the typed password, shows the localized result
			// message, then logs the outcome; the typed password text is not written to the log.
			bool authenticated = InstallerBootstrapper.InstallInfo.DomainControllerAuthenicateAdUser(SelectedAccount.AccountName, PasswordTextBox.Text);
			this.ValidateUserPasswordShowMessage(authenticated);
			
			StringBuilder sb = new StringBuilder();
			sb.Append("Userdata valid (username:");
			sb.Append(tc.DisplayName);
			sb.Append("\\");	
			sb.Append(tc.AccountName);
			sb.Append("   Password:");
			sb.Append(" result:");
			sb.Append(authenticated.ToString());
			InstallerBootstrapper.InstallInfo.Log(sb);
		}
		[DiagnosticInfo ("PageSQLServerUserAccoutOrDomainController_ButtonClickEvent")]
		private void PageSQLServerUserAccoutOrDomainControllerButtonClickEvent(enuButtonType ButtonType, out bool AbortNavigation)
		{
			// Only Next does any work; every other button leaves navigation allowed.
			AbortNavigation = false;
			
			if (ButtonType == enuButtonType.ButtonNext) {
				Account tc = (Account) UserAccountsComboBox.SelectedItem;
				// Stores the bare name first, then replaces it with an upper-cased domain prefix
				// when a domain is returned; for example domain "corp" and account "svcsql" give
				// "CORP\svcsql".
				InstallerBootstrapper.InstallInfo.SqlSvcAccountDcUser = SelectedAccount.AccountName;
				string tUser = InstallerBootstrapper.InstallInfo.DomainControllerGetUserDomain();
				if (tUser != "") {
					StringBuilder sb = new StringBuilder(); 
					sb.Append(tUser.ToUpper());
					sb.Append(@"\");
					sb.Append(SelectedAccount.AccountName);
					InstallerBootstrapper.InstallInfo.SqlSvcAccountDcUser = sb.ToString();
				}
				// On success the password is kept for the install and the page moves on. On
				// failure the page stays with a message, unless local system is selected; then it
				// moves on silently.
				bool authenticated = InstallerBootstrapper.InstallInfo.DomainControllerAuthenicateAdUser(SelectedAccount.AccountName, PasswordTextBox.Text);
				
				if (authenticated) {
					InstallerBootstrapper.InstallInfo.SqlSqlSvcPasswordDcUser = PasswordTextBox.Text;
					ValidateUserPasswordShowMessage(authenticated);
					AbortNavigation = false;
				}
				else
				{
					if (SkipAuthenticate() == false) {
						ValidateUserPasswordShowMessage(authenticated);
						AbortNavigation = true;
					} else {
						AbortNavigation = false;
					}	
				}
				InstallerBootstrapper.InstallInfo.Log("PageSQLServerUserAccount_Load", true, 45, "PageStandardOrCustomSettings", "Leaving", false, true);

			}
		}
		[DiagnosticInfo ("CreateAccount_Click")]
		private void CreateAccountClick(object sender, EventArgs e)
		{	
			// On success the dropdown is rebuilt so the new account can be picked, and its
			// password is copied into the password box ready for authentication.
			if (InstallerBootstrapper.InstallInfo.DomainControllerCreateNewUser(NewUserNameTextBox.Text, NewUserPasswordTextBox.Text))
			{
				MessageBox.Show("Created new account " + NewUserNameTextBox.Text + " and domain controller will grant permissions to the user when installing Sql Server" ); 
				FillDropDownList();
				PasswordTextBox.Text = NewUserPasswordTextBox.Text;
			}
			else
			{
				MessageBox.Show("Could not create account " + NewUserNameTextBox.Text + "! Change password to be more complex or the account already exists and you should check the box inform account already exist." );
			}
		}
		/// <summary>
		/// Builds the dropdown list. An empty user list gets just the logged-on user, then local
		/// system. Otherwise the logged-on user, if found, moves to slot 0; local system is
		/// inserted at index 1; and a blank entry goes at i, the count placed. With both found, the
		/// list starts user, local system, blank. Exceptions are logged and the method still
		/// returns true.
		/// </summary>
		[DiagnosticInfo ("FillDropDownList")]
		private bool FillDropDownList()
		{
			try	{
				Account atc = new Account ();
				List<Account> tlistAd = InstallerBootstrapper.InstallInfo.DomainControllerGetListOfAdUsersInSameHiveAsCurrentUser();
				int i = 0;
				if (tlistAd.Count == 0)	{
					InstallerBootstrapper.InstallInfo.Log("Domain Controller -> No other users in AD available.");
					AddLoggedOnUserToTopOfList(tlistAd, 0, CurrentUserWinID);
					AddLoggedOnUserToTopOfList(tlistAd, 1, AccountLocalSystem);
				} else {					
					InstallerBootstrapper.InstallInfo.Log("Domain Controller -> Users for dropdownlist.");
					
					int ti = GetIndexOfLoggedOnUser(tlistAd);
					
					i = AddLoggedOnUserToTopOfList(ti, tlistAd, i, 0);
					i = AddLocalSystemAccountToTopOfList(tlistAd, i);
					
					AddEmptyAccountInList(tlistAd, i);
				}
			    // The combo shows DisplayName and uses AccountName as the value; the DropDownList
			    // style stops a name outside the list from being typed.
			    UserAccountsComboBox.DataSource = tlistAd;
			    UserAccountsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			    UserAccountsComboBox.DisplayMember = "DisplayName";
			    UserAccountsComboBox.ValueMember = "AccountName";
			} catch (Exception ex) {
				InstallerBootstrapper.InstallInfo.Log("Exception in dialog PageSQLServerUserAccoutOrDomainController on call to FillDropDownList",ex);
			}
			
			return true;
		}
		
		/// <summary>
		/// Returns the position of the entry whose AccountName matches the logged-on user's,
		/// ignoring case, or -1 when none matches.
		/// </summary>
		[DiagnosticInfo ("GetIndexOfLoggedOnUser")]
		private int GetIndexOfLoggedOnUser(List<Account> tlistAd)
		{
			int ti = -1;
			foreach (Account tc in tlistAd) {
				if (CurrentUserWinID.AccountName.ToUpper() == tc.AccountName.ToUpper()) {
					ti = tlistAd.LastIndexOf(tc);
					break;
				}
			}
			return ti;
		}
		
		
		/// <summary>
		/// Moves the entry at ti to Slot and adds one to the placed count i. When ti is -1, the
		/// list and the count stay unchanged.
		/// </summary>
		[DiagnosticInfo ("AddLoggedOnUserToTopOfList")]
		private int AddLoggedOnUserToTopOfList(int ti, List<Account> tlistAd, int i, int Slot)
		{
			try {
				if (ti != -1) {
					Account tc = tlistAd[ti]; 
					tlistAd.Remove(tlistAd[ti]);
					tlistAd.Insert(Slot, tc);
					i++;
				}
			} catch (Exception) {
				throw ;
			}
			return i;
		}
		/// <summary>
		/// Overload for the empty-list case: inserts the given account at Slot and returns true,
		/// letting any insertion exception propagate.
		/// </summary>
		[DiagnosticInfo ("AddLoggedOnUserToTopOfList")]
		private bool AddLoggedOnUserToTopOfList(List<Account> AccountList, int Slot, Account AccountObj )
		{
			try {
				AccountList.Insert(Slot, AccountObj) ;
				
				return true;
			} catch (Exception) {
				throw ;
			}
		}
		
		/// <summary>
		/// Inserts local system at index 1 and counts it in i; a null account changes nothing.
		/// Index 1 requires a non-empty list, which holds because FillDropDownList only calls this
		/// in its non-empty branch.
		/// </summary>
		[DiagnosticInfo ("AddLocalSystemAccountToTopOfList")]
		private int AddLocalSystemAccountToTopOfList(List<Account> tlistAd, int i)
		{
			try {
				if (AccountLocalSystem != null)
				{
					tlistAd.Insert(1, AccountLocalSystem);
					i++;
				}
			} catch (Exception) {
				throw ;
			}
			return i;
		}
		
		/// <summary>
		/// Fetches the system account from InstallInfo and caches it in AccountLocalSystem;
		/// exceptions reach Load, which logs them and leaves the field unset.
		/// </summary>
		[DiagnosticInfo ("GetLocalSystemAccount")]
		private Account GetLocalSystemAccount()
		{
			Account tlstSys;
			try {
				tlstSys = InstallerBootstrapper.InstallInfo.GetNtAccoountNtAuthoritySystemAccount();
			} catch (Exception) {
				throw ;
			}
			AccountLocalSystem = tlstSys;
			return tlstSys;
		}
		
		/// <summary>
		/// Caches the logged-on user in CurrentUserWinID, letting exceptions reach Load's handler.
		/// </summary>
		[DiagnosticInfo ("GetLoggedOnUserAccount")]
		private Account GetLoggedOnUserAccount()
		{
			try {
				
				CurrentUserWinID = InstallerBootstrapper.InstallInfo.GetNtAccountLoggedOnUserAccount();
			} catch (Exception) {
				throw ;
			}
			return CurrentUserWinID;
		}
		
		/// <summary>
		/// Inserts a blank account at index i, just after the accounts placed at the top.
		/// </summary>
		[DiagnosticInfo ("InsertEmptyObject")]
		private bool AddEmptyAccountInList(List<Account> tlistAd, int i )
		{
			bool ltbRes;
			try {
				Account tcEmpty = new Account();
				tcEmpty.AccountName = "";
				tcEmpty.DisplayName = "";
				tlistAd.Insert(i, tcEmpty);
				ltbRes = true ;
			} catch (Exception) {
				throw ;
			}
			return ltbRes;
		}
		
		/// <summary>
		/// True when the selected name equals local system's, ignoring case. The selection and Next
		/// handlers use it to let local system pass without a password.
		/// </summary>
		[DiagnosticInfo ("SkipAuthenticate")]
		private bool SkipAuthenticate()
		{
			bool ltbRes = false;
			try {
				Account tc = (Account) UserAccountsComboBox.SelectedItem;
				if (tc.AccountName.ToUpper() == AccountLocalSystem.AccountName.ToUpper()) {
					ltbRes = true;			
				}	
			} catch (Exception) {
				throw ;
			}
			
			return ltbRes;
		}
		
		/// <summary>
		/// Replaces designer text with localized strings; Load calls it first and only logs a
		/// failure.
		/// </summary>
		[DiagnosticInfo ("SetDialogConstants")]
		private bool SetDialogConstants()
		{
			this.lblHeader.Text = CultureAndLanguage.Get("lblDBUSerAccountHeader");
			this.lblHeaderDescription.Text = CultureAndLanguage.Get("lblDBUSerAccountDescription");
			this.NoDefaultAccountLabel.Text = CultureAndLanguage.Get("lblDefaultUserAccNotAvail");
			ConnectButton.Text = CultureAndLanguage.Get("lblButtonConnectToUserCredential");
			MoreInfoLabel.Text = CultureAndLanguage.Get("lblUserAccountMoreInfo");
			DropdownLabel.Text = CultureAndLanguage.Get("lblDBUSerAccountHeader");
			PasswordLabel.Text = CultureAndLanguage.Get("lblUserPasswordHeader");
			
			return true;
		}
		/// <summary>
		/// Shows the localized success message, or the failure message with its
		/// &lt;&lt;UserWinID&gt;&gt; placeholder replaced by the selected display name. If that
		/// throws, it shows the bare boolean and logs the error. Returns its input unchanged.
		/// </summary>
		[DiagnosticInfo ("ValidateUserPasswordShowMessage")]
		private bool ValidateUserPasswordShowMessage(bool AutValid)
		{
			try {
				if (AutValid == true) {
					MessageBox.Show(CultureAndLanguage.Get("UserAndPasswordOk"));
				} else {
					MessageBox.Show(CultureAndLanguage.Get("UserOrPasswordFail").Replace("<<UserWinID>>", SelectedAccount.DisplayName));
				}
			} catch (Exception ex) {
					MessageBox.Show(AutValid.ToString());
					InstallerBootstrapper.InstallInfo.Log(ex);
			}
			return AutValid;
		}
		
		/// <summary>
		/// Opens the localized help target through Process.Start.
		/// </summary>
		[DiagnosticInfo ("btnADInfo_Click")]
		void BtnADInfoClick(object sender, EventArgs e)
		{
			String s = CultureAndLanguage.Get("Help_DBInfoAD");
			HelpFileURI(s);
		}
		/// <summary>
		/// A Win32Exception with this one error code is shown to the user; other Win32 errors are
		/// dropped silently, and any other exception shows its message.
		/// </summary>
		[DiagnosticInfo ("HelpFileURI")]
		private void HelpFileURI(string path)
		{
			try	{
				Process.Start(path);
			} catch (System.ComponentModel.Win32Exception win32Exception)	{
			    if (win32Exception.ErrorCode == -2147467259) {
					MessageBox.Show(win32Exception.Message);
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}
		
		/// <summary>
		/// Disposes the designer container, then lets the base class dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Creates and places the controls, connects the combo box, Connect, create-account and
		/// help handlers, and hooks Load and the wizard's ButtonClickEvent; the new-user fields and
		/// create button start hidden, and both password boxes mask input with '*'.
		/// </summary>
		[DiagnosticInfo ("InitializeComponent")]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PageSQLServerUserAccoutOrDomainController));
			this.NoDefaultAccountLabel = new Label();
			this.HiddenInfoLabel = new Label();
			this.UserAccountsComboBox = new ComboBox();
			this.CreateAccountButton = new Button();
			this.MoreInfoLabel = new Label();
			this.PasswordTextBox = new TextBox();
			this.ConnectButton = new Button();
			this.NewUserNameTextBox = new TextBox();
			this.NewUserPasswordTextBox = new TextBox();
			this.DropdownLabel = new Label();
			this.PasswordLabel = new Label();
			this.NewUserNameLabel = new Label();
			this.NewUserPasswordLabel = new Label();
			this.ActiveDirectoryInfoButton = new Button();
			((ISupportInitialize)(this.pictureHeader)).BeginInit();
			this.SuspendLayout();
			this.NoDefaultAccountLabel.Location = new Point(15, 67);
			this.NoDefaultAccountLabel.Name = StringDecryptor.GetString(906);
			this.NoDefaultAccountLabel.Size = new Size(450, 123);
			this.NoDefaultAccountLabel.TabIndex = 3;
			this.NoDefaultAccountLabel.Text = StringDecryptor.GetString(907);
			this.HiddenInfoLabel.Location = new Point(15, 116);
			this.HiddenInfoLabel.Name = StringDecryptor.GetString(908);
			this.HiddenInfoLabel.Size = new Size(458, 51);
			this.HiddenInfoLabel.TabIndex = 4;
			this.HiddenInfoLabel.Text = StringDecryptor.GetString(909);
			this.HiddenInfoLabel.Visible = false;
			this.UserAccountsComboBox.FormattingEnabled = true;
			this.UserAccountsComboBox.Location = new Point(127, 188);
			this.UserAccountsComboBox.Name = StringDecryptor.GetString(910);
			this.UserAccountsComboBox.Size = new Size(199, 21);
			this.UserAccountsComboBox.TabIndex = 5;
			this.UserAccountsComboBox.SelectedIndexChanged += new EventHandler(this.CmbUserAccounts_SelectedIndexChanged);
			this.CreateAccountButton.Location = new Point(333, 253);
			this.CreateAccountButton.Name = StringDecryptor.GetString(911);
			this.CreateAccountButton.Size = new Size(158, 23);
			this.CreateAccountButton.TabIndex = 6;
			this.CreateAccountButton.Text = StringDecryptor.GetString(912);
			this.CreateAccountButton.UseVisualStyleBackColor = true;
			this.CreateAccountButton.Visible = false;
			this.CreateAccountButton.Click += new EventHandler(this.CreateAccountClick);
			this.MoreInfoLabel.Location = new Point(43, 276);
			this.MoreInfoLabel.Name = StringDecryptor.GetString(913);
			this.MoreInfoLabel.Size = new Size(448, 35);
			this.MoreInfoLabel.TabIndex = 7;
			this.MoreInfoLabel.Text = StringDecryptor.GetString(914);
			this.PasswordTextBox.Location = new Point(127, 225);
			this.PasswordTextBox.Name = StringDecryptor.GetString(915);
			this.PasswordTextBox.PasswordChar = '*';
			this.PasswordTextBox.Size = new Size(196, 20);
			this.PasswordTextBox.TabIndex = 8;
			this.ConnectButton.Location = new Point(338, 186);
			this.ConnectButton.Name = StringDecryptor.GetString(916);
			this.ConnectButton.Size = new Size(141, 23);
			this.ConnectButton.TabIndex = 9;
			this.ConnectButton.Text = StringDecryptor.GetString(917);
			this.ConnectButton.UseVisualStyleBackColor = true;
			this.ConnectButton.Click += new EventHandler(this.BtnConnect_Click);
			this.NewUserNameTextBox.Location = new Point(112, 220);
			this.NewUserNameTextBox.Name = StringDecryptor.GetString(918);
			this.NewUserNameTextBox.Size = new Size(196, 20);
			this.NewUserNameTextBox.TabIndex = 10;
			this.NewUserNameTextBox.Visible = false;
			this.NewUserPasswordTextBox.Location = new Point(112, 256);
			this.NewUserPasswordTextBox.Name = StringDecryptor.GetString(919);
			this.NewUserPasswordTextBox.PasswordChar = '*';
			this.NewUserPasswordTextBox.Size = new Size(196, 20);
			this.NewUserPasswordTextBox.TabIndex = 11;
			this.NewUserPasswordTextBox.Visible = false;
			this.DropdownLabel.AutoSize = true;
			this.DropdownLabel.Location = new Point(18, 192);
			this.DropdownLabel.Name = StringDecryptor.GetString(920);
			this.DropdownLabel.Size = new Size(66, 13);
			this.DropdownLabel.TabIndex = 12;
			this.DropdownLabel.Text = StringDecryptor.GetString(921);
			this.PasswordLabel.AutoSize = true;
			this.PasswordLabel.Location = new Point(18, 229);
			this.PasswordLabel.Name = StringDecryptor.GetString(922);
			this.PasswordLabel.Size = new Size(53, 13);
			this.PasswordLabel.TabIndex = 13;
			this.PasswordLabel.Text = StringDecryptor.GetString(923);
			this.NewUserNameLabel.AutoSize = true;
			this.NewUserNameLabel.Location = new Point(18, 220);
			this.NewUserNameLabel.Name = StringDecryptor.GetString(924);
			this.NewUserNameLabel.Size = new Size(57, 13);
			this.NewUserNameLabel.TabIndex = 14;
			this.NewUserNameLabel.Text = StringDecryptor.GetString(925);
			this.NewUserNameLabel.Visible = false;
			this.NewUserPasswordLabel.AutoSize = true;
			this.NewUserPasswordLabel.Location = new Point(18, 256);
			this.NewUserPasswordLabel.Name = StringDecryptor.GetString(926);
			this.NewUserPasswordLabel.Size = new Size(53, 13);
			this.NewUserPasswordLabel.TabIndex = 15;
			this.NewUserPasswordLabel.Text = StringDecryptor.GetString(923);
			this.NewUserPasswordLabel.Visible = false;
			this.ActiveDirectoryInfoButton.BackgroundImage = (Image)resources.GetObject(StringDecryptor.GetString(927));
			this.ActiveDirectoryInfoButton.BackgroundImageLayout = ImageLayout.Center;
			this.ActiveDirectoryInfoButton.Cursor = Cursors.Hand;
			this.ActiveDirectoryInfoButton.FlatAppearance.BorderSize = 0;
			this.ActiveDirectoryInfoButton.FlatStyle = FlatStyle.Flat;
			this.ActiveDirectoryInfoButton.Location = new Point(21, 276);
			this.ActiveDirectoryInfoButton.Margin = new Padding(0);
			this.ActiveDirectoryInfoButton.Name = StringDecryptor.GetString(928);
			this.ActiveDirectoryInfoButton.Size = new Size(22, 22);
			this.ActiveDirectoryInfoButton.TabIndex = 16;
			this.ActiveDirectoryInfoButton.Text = StringDecryptor.GetString(100);
			this.ActiveDirectoryInfoButton.UseVisualStyleBackColor = true;
			this.ActiveDirectoryInfoButton.Click += new EventHandler(this.BtnADInfoClick);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Controls.Add(this.ActiveDirectoryInfoButton);
			this.Controls.Add(this.NewUserPasswordLabel);
			this.Controls.Add(this.NewUserNameLabel);
			this.Controls.Add(this.PasswordLabel);
			this.Controls.Add(this.DropdownLabel);
			this.Controls.Add(this.NewUserPasswordTextBox);
			this.Controls.Add(this.NewUserNameTextBox);
			this.Controls.Add(this.ConnectButton);
			this.Controls.Add(this.PasswordTextBox);
			this.Controls.Add(this.MoreInfoLabel);
			this.Controls.Add(this.CreateAccountButton);
			this.Controls.Add(this.UserAccountsComboBox);
			this.Controls.Add(this.HiddenInfoLabel);
			this.Controls.Add(this.NoDefaultAccountLabel);
			this.InstallPageType = enuInstallPageType.Dlg_PageSQLServerUserAccoutOrDomainController;
			this.Name = StringDecryptor.GetString(881);
			this.ButtonClickEvent += new ButtonClickDelegate(this.PageSQLServerUserAccoutOrDomainControllerButtonClickEvent);
			this.Load += new EventHandler(this.PageSQLServerUserAccount_Load);
			this.Controls.SetChildIndex(this.NoDefaultAccountLabel, 0);
			this.Controls.SetChildIndex(this.HiddenInfoLabel, 0);
			this.Controls.SetChildIndex(this.UserAccountsComboBox, 0);
			this.Controls.SetChildIndex(this.CreateAccountButton, 0);
			this.Controls.SetChildIndex(this.MoreInfoLabel, 0);
			this.Controls.SetChildIndex(this.PasswordTextBox, 0);
			this.Controls.SetChildIndex(this.pictureHeader, 0);
			this.Controls.SetChildIndex(this.lblHeader, 0);
			this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
			this.Controls.SetChildIndex(this.ConnectButton, 0);
			this.Controls.SetChildIndex(this.NewUserNameTextBox, 0);
			this.Controls.SetChildIndex(this.NewUserPasswordTextBox, 0);
			this.Controls.SetChildIndex(this.DropdownLabel, 0);
			this.Controls.SetChildIndex(this.PasswordLabel, 0);
			this.Controls.SetChildIndex(this.NewUserNameLabel, 0);
			this.Controls.SetChildIndex(this.NewUserPasswordLabel, 0);
			this.Controls.SetChildIndex(this.ActiveDirectoryInfoButton, 0);
			((ISupportInitialize)(this.pictureHeader)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
