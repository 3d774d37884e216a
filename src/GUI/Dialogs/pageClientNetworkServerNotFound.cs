/*
 * Wizard page that fills its header and message from translated resources when it loads, inserting
 * the product name into the main message through FormatInstallationText. InitializeComponent
 * builds the extra labels and wires both handlers, so every control exists before Load runs. The
 * Load handler hides the back-description and page-position labels, clears the base page's
 * NextButton flag and repaints. The button handler never vetoes navigation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
                            
namespace IxriLin.GUI.Dialogs
{
	/// <summary>
	/// Wizard page shown when no existing installation is found on the network.
	/// </summary>
    public class pageClientNetworkServerNotFound : BaseWizardPageData
	{
        /// <summary>
        /// Konstruktøren av pagen (Client).
        /// </summary>
        public pageClientNetworkServerNotFound()
		{
			//
			// Required designer variables.
			InitializeComponent();
            
            InstallerBootstrapper.InstallInfo.Log("pageClientNetworkServerNotFound", true, 45, "Page", "Constructor", false, true);

        }//End Constructor

        /// <summary>
        /// Event Handler Method(Client): Sets the translated texts of the page.
        /// </summary>
        [DiagnosticInfo("pageNetworkServerNotFoundCreateLocalInstance_Load")]
        private void pageClientNetworkServerNotFound_Load(object sender, System.EventArgs e)
		{
            //
            // Translations
            //
            //
            lblHeader.Text = CultureAndLanguage.Get("members276");                                                                 //Velg database
            lblHeaderDescription.Text = CultureAndLanguage.Get("members5320");   //Specify SQL Server location

            // One row pairs the placeholder token in column 0 with the product name in column 1.
            // FormatInstallationText receives this row together with the translated template.
            String[,] arrItem = new String[1, 2];
            arrItem[0, 0] = "*PRODUCT*";
            arrItem[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;

            NoDatabasesFoundLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText((CultureAndLanguage.Get("members5322")), arrItem);   //No existing * installation is found. You may create a new one.

            // Hidden, so the designer's line-break text is not shown on this page.
            BackDescriptionLabel.Visible = false;                                             //Line Break
            BackDescriptionLabel.Text = (BackDescriptionLabel.Text);                       //Line Break  

            // Hidden even though it gets translated text below, so the page-position text only
            // appears if something else makes the label visible.
            PageNavigateLabel.Visible = false;                                                     //nr 2 av 5
            PageNavigateLabel.Text = CultureAndLanguage.Get("Members886");                              //nr 2 av 5

            // NextButton belongs to the base page and is cleared only after all texts are set.
            // Refresh then forces an immediate redraw with the new texts.
            NextButton = false;
            this.Refresh();
        }//Event

        /// <summary>
        /// Event Handler Method(Client)(ButtonClickEvent): Navigates to the next/previous dialog.
        /// </summary>
        [DiagnosticInfo("pageClientNetworkServerNotFound_ButtonClickEvent")]
        private void pageClientNetworkServerNotFound_ButtonClickEvent(enuButtonType Button, out bool Cancel)
        {
            InstallerBootstrapper.InstallInfo.Log("pageClientNetworkServerNotFound", true, 45, "Page", "Button_Event", false, true);
            // Cancel is never set to true, so no button press is held back by this page.
            Cancel = false;
 
        }//End Event Handler pageClientNetworkServerNotFound_ButtonClickEvent
        
        /// <summary>
        /// Component/Method
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components is not assigned in InitializeComponent, so this check keeps Dispose
                // from calling into a null container.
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
            this.NoDatabasesFoundLabel = new System.Windows.Forms.Label();
            this.BackDescriptionLabel = new System.Windows.Forms.Label();
            this.PageNavigateLabel = new System.Windows.Forms.Label();


            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.SuspendLayout();


            this.lblHeader.Text = "Search for Network Servers";
            this.lblHeaderDescription.Text = "Specify SQL Server location";



            // 
            // PageNavigateLabel
            // 
            this.PageNavigateLabel.AutoSize = true;
            this.PageNavigateLabel.Location = new System.Drawing.Point(12, 275);
            this.PageNavigateLabel.Name = "lblPageNavigate";
            this.PageNavigateLabel.Size = new System.Drawing.Size(140, 13);
            this.PageNavigateLabel.TabIndex = 8;
            this.PageNavigateLabel.Text = "nr 2 av 5";
            // 
            // NoDatabasesFoundLabel
            // 
            this.NoDatabasesFoundLabel.Location = new System.Drawing.Point(12, 76);
            this.NoDatabasesFoundLabel.Name = "lblNoSQLDBsFound";
            this.NoDatabasesFoundLabel.Size = new System.Drawing.Size(458, 140);
            this.NoDatabasesFoundLabel.TabIndex = 11;
            this.NoDatabasesFoundLabel.Text = "No SQL Databases are found. You may create a new one.";
            // 
            // BackDescriptionLabel
            // 
            this.BackDescriptionLabel.Location = new System.Drawing.Point(12, 216);
            this.BackDescriptionLabel.Name = "lblDatabaseIblBackDesc";
            this.BackDescriptionLabel.Size = new System.Drawing.Size(458, 31);
            this.BackDescriptionLabel.TabIndex = 15;
            this.BackDescriptionLabel.Text = "\r\n";
            // 
            // pageClientNetworkServerNotFound
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.BackDescriptionLabel);
            this.Controls.Add(this.NoDatabasesFoundLabel);
            this.Controls.Add(this.PageNavigateLabel);

            this.InstallPageType = IxriLin.GUI.Dialogs.enuInstallPageType.Dlg_pageClientNetworkServerNotFound;


            this.Name = "pageClientNetworkServerNotFound";

            this.ButtonClickEvent += new IxriLin.GUI.Dialogs.ButtonClickDelegate(this.pageClientNetworkServerNotFound_ButtonClickEvent);
            this.Load += new System.EventHandler(this.pageClientNetworkServerNotFound_Load);

            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            this.Controls.SetChildIndex(this.PageNavigateLabel, 0);
            this.Controls.SetChildIndex(this.NoDatabasesFoundLabel, 0);
            this.Controls.SetChildIndex(this.BackDescriptionLabel, 0);

            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }//End InitializeComponent

        #endregion
        
        #region Declaring all myGlobal Variables
        
        private System.ComponentModel.IContainer components;
        
        [DiagnosticInfo("lblPageNavigate")]
        internal System.Windows.Forms.Label PageNavigateLabel;
        [DiagnosticInfo("lblNoSQLDBsFound")]
        internal System.Windows.Forms.Label NoDatabasesFoundLabel;
        [DiagnosticInfo("lblDatabaseIblBackDesc")]
        internal System.Windows.Forms.Label BackDescriptionLabel;


           #endregion
    }
}//End Namespace
