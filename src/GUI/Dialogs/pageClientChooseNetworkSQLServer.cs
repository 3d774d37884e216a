/*
 * Lets a client installation pick an existing network SQL Server instance from the list held in
 * the shared install info. The constructor fills the drop-down, preselects the stored instance or
 * else the first entry, and loads translated texts. Each selection change writes the chosen name
 * back to install info. The ButtonClickEvent handler tests the connection on Next and empties the
 * list on Back.
 */
using System;
using System.Windows.Forms;

namespace IxriLin.GUI.Dialogs
{
    public class pageClientChooseNetworkSQLServer : BaseWizardPageData
    {
        #region Component Designer generated code
        
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Label OneOrMoreDbsFoundLabel;
		internal System.Windows.Forms.Label ServerInstanceDescLabel;
        internal System.Windows.Forms.ComboBox NetworkInstancesCombo;
		internal System.Windows.Forms.Label PageNavigateLabel;
		internal System.Windows.Forms.Button TestConnectionButton;
		internal System.Windows.Forms.Label ClientDescLabel;
        #endregion

		/// <summary>
		/// The selection handler is wired in InitializeComponent, so setting SelectedIndex here
		/// already writes the selected item's text into install info.
		/// </summary>
		public pageClientChooseNetworkSQLServer()
        {
            InitializeComponent();
			InstallerBootstrapper.InstallInfo.Log("pageClientChooseNetworkSQLServer", true, 45, "AutoCadCheckSupportInstalled.cs", "InstallPrograms", false, true);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			this.SuspendLayout();

			for (int i = 0; i < InstallerBootstrapper.InstallInfo.AvailableSQLServers.Count; i++)
			{
				NetworkInstancesCombo.Items.Add(InstallerBootstrapper.InstallInfo.AvailableSQLServers[i]);
			}

			if (NetworkInstancesCombo.Items.Count > 0)
			{
				// FindString matches the first item that starts with the stored name, ignoring
				// case. A stored SRV would select SRV\SQL if that item comes first. With no match,
				// index 0 is chosen.
				int i = NetworkInstancesCombo.FindString(InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName);
				if (i >= 0)
				{
					NetworkInstancesCombo.SelectedIndex = i;
				}
				else
				{
					int idx = 0;
					NetworkInstancesCombo.SelectedIndex = idx;
				}
			}

			this.ResumeLayout();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			lblHeader.Text = CultureAndLanguage.Get(Translation.IDS_MAKE_NETWORK_CONNECTION);
			lblHeaderDescription.Text = CultureAndLanguage.Get(Translation.IDS_CHOOSE_SQLSERVER_HEADERDESC);
			this.OneOrMoreDbsFoundLabel.Text = CultureAndLanguage.Get(Translation.IDS_CHOOSE_SQLSERVER_SUBHEADER1);
			this.ServerInstanceDescLabel.Text = CultureAndLanguage.Get(Translation.IDS_SQLSERVERINSTANCENAME1V2);
			this.TestConnectionButton.Text = CultureAndLanguage.Get(Translation.IDS_BUT_TESTCONNECTION);
			this.PageNavigateLabel.Text = CultureAndLanguage.Get(Translation.IDS_DIALOGDESCRIPTIONPAGENAVIGATE);
			this.ClientDescLabel.Text = CultureAndLanguage.Get(Translation.IDS_CHOOSE_SQLSERVER_SUBHEADER2);

			TestConnectionButton.Visible = false;
        }

        /// <summary>
        /// Runs after the constructor has set the translated text, so that text is what gets
        /// formatted with the product name. parameters is a one-row table holding a token and its
        /// value.
        /// </summary>
        private void pageNetworkSQLServerOrCreateNew_Load(object sender, EventArgs e)
        {
            // insert the product name into the text
            string[,] parameters = new string[1, 2];
            parameters[0, 0] = Translation.IDS_PRODUCT;
            parameters[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
            this.OneOrMoreDbsFoundLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(this.OneOrMoreDbsFoundLabel.Text, parameters); 
        }

        /// <summary>
        /// Stores the chosen SQL Server instance
        /// </summary>
        private void cmbNetworkInstancesAvailable_SelectedIndexChanged(object sender, EventArgs e)
        {
            InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName = NetworkInstancesCombo.SelectedItem.ToString();
        }

		/// <summary>
		/// cancelstep set to true asks the wizard to cancel the step. On Next the handler stores
		/// the selection, marks that an existing server is used rather than a new install, and
		/// checks the connection before comparing it with the installed instance.
		/// </summary>
		private void pageClientChooseNetworkSQLServer_ButtonClickEvent(enuButtonType button, out bool cancelstep)
		{
			cancelstep = false;
			string comparesqlname = "";

			if (button == enuButtonType.ButtonNext)
			{
				if (NetworkInstancesCombo.SelectedItem != null)
					InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName = NetworkInstancesCombo.SelectedItem.ToString();
				InstallerBootstrapper.InstallInfo.UseNetworkServerOrInstallNew = false;

				// The returned array must hold at least two strings: element 0 is the message
				// shown to the user, and element 1 is a status compared with notconnected.
				string[] result = InstallerBootstrapper.InstallInfo.CheckSQLServerConnection("LocalMachine", InstallerBootstrapper.InstallInfo.SqlServerAndInstanceName);

				// if not connect to selected instance, let the user decide to proceed or not
				if (result[1] == "notconnected")
				{
					// After a failed connection, Yes lets the wizard move on anyway and No keeps
					// it from stepping forward.
					DialogResult dialogResult = MessageBox.Show(result[0], "", MessageBoxButtons.YesNo);

					switch (dialogResult)
					{
						case DialogResult.Yes:
							{
								cancelstep = false;
								break;
							}

						case DialogResult.No:
							{
								cancelstep = true;
								break;
							}
					}
				}

				// Check if Server connect is the same as current installed SQL instance
				InstallerBootstrapper.InstallInfo.CompareInstalledInstanceWithChosenInstance(out comparesqlname);
			}
			// run this if back is being hit by the widzard,
			// clean out ddl as we will comeback to the page
            if (button == enuButtonType.ButtonPrevious)
            {
                NetworkInstancesCombo.Items.Clear();
            }

			InstallerBootstrapper.InstallInfo.Log("pageClientChooseNetworkSQLServer", true, 45, "AutoCadCheckSupportInstalled.cs", "InstallPrograms", false, true);
		}

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.OneOrMoreDbsFoundLabel = new System.Windows.Forms.Label();
            this.ServerInstanceDescLabel = new System.Windows.Forms.Label();
            this.NetworkInstancesCombo = new System.Windows.Forms.ComboBox();
            this.PageNavigateLabel = new System.Windows.Forms.Label();
            this.TestConnectionButton = new System.Windows.Forms.Button();
            this.ClientDescLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Text = "lblHeader";
            // 
            // lblHeaderDescription
            // 
            this.lblHeaderDescription.Text = "Where your Galralia Business Software installation will be located";
            // 
            // OneOrMoreDbsFoundLabel
            // 
            this.OneOrMoreDbsFoundLabel.Location = new System.Drawing.Point(12, 75);
            this.OneOrMoreDbsFoundLabel.Name = "lblOneOrMoreDBsFound";
            this.OneOrMoreDbsFoundLabel.Size = new System.Drawing.Size(458, 33);
            this.OneOrMoreDbsFoundLabel.TabIndex = 3;
            this.OneOrMoreDbsFoundLabel.Text = "INITTEXT";
            // 
            // ServerInstanceDescLabel
            // 
            this.ServerInstanceDescLabel.AutoSize = true;
            this.ServerInstanceDescLabel.Location = new System.Drawing.Point(12, 119);
            this.ServerInstanceDescLabel.Name = "lblServerInstanceNameDesc";
            this.ServerInstanceDescLabel.Size = new System.Drawing.Size(44, 13);
            this.ServerInstanceDescLabel.TabIndex = 6;
            this.ServerInstanceDescLabel.Text = "SQL Server:";
            // 
            // NetworkInstancesCombo
            // 
            this.NetworkInstancesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NetworkInstancesCombo.FormattingEnabled = true;
            this.NetworkInstancesCombo.Location = new System.Drawing.Point(15, 135);
            this.NetworkInstancesCombo.Name = "cmbNetworkInstancesAvailable";
            this.NetworkInstancesCombo.Size = new System.Drawing.Size(276, 21);
            this.NetworkInstancesCombo.TabIndex = 7;
            this.NetworkInstancesCombo.SelectedIndexChanged += new System.EventHandler(this.cmbNetworkInstancesAvailable_SelectedIndexChanged);
            // 
            // PageNavigateLabel
            // 
            this.PageNavigateLabel.AutoSize = true;
            this.PageNavigateLabel.Location = new System.Drawing.Point(12, 278);
            this.PageNavigateLabel.Name = "lblPageNavigate";
            this.PageNavigateLabel.Size = new System.Drawing.Size(146, 13);
            this.PageNavigateLabel.TabIndex = 10;
            this.PageNavigateLabel.Text = "Button:  < Back:         Next >";
            // 
            // TestConnectionButton
            // 
            this.TestConnectionButton.Location = new System.Drawing.Point(381, 225);
            this.TestConnectionButton.Name = "cmdTestConnection";
            this.TestConnectionButton.Size = new System.Drawing.Size(107, 20);
            this.TestConnectionButton.TabIndex = 12;
            this.TestConnectionButton.Text = "Test connection";
            this.TestConnectionButton.UseVisualStyleBackColor = true;
            this.TestConnectionButton.Visible = false;
            // 
            // ClientDescLabel
            // 
            this.ClientDescLabel.Location = new System.Drawing.Point(12, 212);
            this.ClientDescLabel.Name = "lblClientDesc";
            this.ClientDescLabel.Size = new System.Drawing.Size(418, 33);
            this.ClientDescLabel.TabIndex = 13;
            this.ClientDescLabel.Text = "CREATING CLIENT ON AN EXISTING INSTALLATION";
            // 
            // pageClientChooseNetworkSQLServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.TestConnectionButton);
            this.Controls.Add(this.PageNavigateLabel);
            this.Controls.Add(this.ServerInstanceDescLabel);
            this.Controls.Add(this.NetworkInstancesCombo);
            this.Controls.Add(this.ClientDescLabel);
            this.Controls.Add(this.OneOrMoreDbsFoundLabel);
            this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_pageClientChooseNetworkSQLServer;
            this.Name = "pageClientChooseNetworkSQLServer";
            this.Load += new System.EventHandler(this.pageNetworkSQLServerOrCreateNew_Load);
            this.ButtonClickEvent += new IxriLin.GUI.Dialogs.ButtonClickDelegate(this.pageClientChooseNetworkSQLServer_ButtonClickEvent);
            this.Controls.SetChildIndex(this.OneOrMoreDbsFoundLabel, 0);
            this.Controls.SetChildIndex(this.ClientDescLabel, 0);
            this.Controls.SetChildIndex(this.NetworkInstancesCombo, 0);
            this.Controls.SetChildIndex(this.ServerInstanceDescLabel, 0);
            this.Controls.SetChildIndex(this.PageNavigateLabel, 0);
            this.Controls.SetChildIndex(this.TestConnectionButton, 0);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
		#endregion
    }
}
