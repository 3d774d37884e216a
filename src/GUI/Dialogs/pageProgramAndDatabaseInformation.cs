/*
 * Shows an information page whose constructor builds the labels and then fills and positions them
 * according to InstallInfo.ShowProgramOrDatabaseInformation. The three outcomes are: program-files
 * text only; database text only, moved up into the program-files slot; or both blocks at fixed
 * positions. Setup also hides the Previous and Cancel buttons, shows Finish, captions Next as
 * Close and sets InstallInfo.ModalPageAbort to 1. Every visible text passes through
 * CultureAndLanguage.Get. The button handler only logs, and it always reports false.
 */
using System.ComponentModel;
using System.Windows.Forms;
using IxriLin.Enumerators;

namespace IxriLin.GUI.Dialogs
{
    /// <summary>
    /// PageProgramAndDatabaseInformation
    /// </summary>
    public class PageProgramAndDatabaseInformation : BaseWizardPageData
    {
        /// <summary>
        /// Never assigned by InitializeComponent, so it remains null and Dispose skips it.
        /// </summary>
        private IContainer components;
        #region  Pagecontrol methods
      
        /// <summary>
        /// Creator of the Wizard
        /// </summary>
        public PageProgramAndDatabaseInformation()
        {
            // InitializeComponent must run first, because SetDialogInitialValues writes to the
            // labels it creates. The bool that setup returns is ignored here.
            InitializeComponent();
            SetDialogInitialValues();
        }

        /// <summary>
        /// PageProgramAndDatabaseInformation_ButtonClickEvent
        /// </summary>
        [DiagnosticInfo("PageProgramAndDatabaseInformation_ButtonClickEvent")]
        private void PageProgramAndDatabaseInformation_ButtonClickEvent(enuButtonType buttonType, out bool result)
        {
            InstallerBootstrapper.InstallInfo.Log("PageProgramAndDatabaseInformation_ButtonClickEvent", true, 45, "*", "-", false, true);

            // Nothing sets result to true, so every button, Next included, reports false.
            result = false;
        }
        #endregion

        /// <summary>
        /// SetDialogInitialValues
        /// </summary>
        [DiagnosticInfo("SetDialogInitialValues")]
        private bool SetDialogInitialValues()
        {
            // This value is never changed below, so the method always returns false.
            bool result = false;

            InstallerBootstrapper.InstallInfo.ModalPageAbort = 1;
            PreviousButton = false;
            CancelButton = false;
            FinishButton = true;
            NextButtonCaption = CultureAndLanguage.Get("Close");
            CancelButtonCaption = CultureAndLanguage.Get("&Cancel");
            // Repaints the page after the button visibility and caption changes, before the label
            // texts are filled in.
            Refresh();
            lblHeader.Text = CultureAndLanguage.Get("Information");
            // The header description is cleared, so only lblHeader carries a title on this page.
            lblHeaderDescription.Text = "";
 

            switch (InstallerBootstrapper.InstallInfo.ShowProgramOrDatabaseInformation)
            {
                case EnuShowProgramAndDatabaseInformation.ShowProgramInformation:
                    // Only the program-files pair is filled. The database pair keeps its designer
                    // text but is hidden.
                    LblProgramFiles.Text = CultureAndLanguage.Get("Information");
                    LblProgramFilesDesc.Text = CultureAndLanguage.Get("The following program files installation information can be useful if you need to find specific files.");

                    LblDatabase.Visible = false;
                    LblDatabaseDesc.Visible = false;
                    break;
                case EnuShowProgramAndDatabaseInformation.ShowDataBaseInformation:
                    LblProgramFiles.Visible = false;
                    LblProgramFilesDesc.Visible = false;

                    // The database labels take over the hidden program-files positions. Right
                    // after InitializeComponent this moves LblDatabaseDesc from 202 to 91 and
                    // LblDatabase from 184 to 73.
                    LblDatabaseDesc.Top = LblProgramFilesDesc.Top;
                    LblDatabase.Top = LblProgramFiles.Top;

                    LblDatabase.Text = CultureAndLanguage.Get("Business software database files");
                    LblDatabaseDesc.Text = CultureAndLanguage.Get("In the same way as with the Business software program files it can be practical to have the information about where Business software database files are located. For regular users, it is recommended not to tinker with these files. If you need to store the database files, or for any other reason you need to do file maintenance on the Business software database files please contact your reseller.");
                    break;
                case EnuShowProgramAndDatabaseInformation.ShowProgramAndDatabaseInformation:
                    LblProgramFiles.Text = CultureAndLanguage.Get("Information");
                    LblProgramFilesDesc.Text = CultureAndLanguage.Get("The following program files installation information can be useful if you need to find specific files.");
                    LblDatabase.Text = CultureAndLanguage.Get("Business software database files");
                    LblDatabaseDesc.Text = CultureAndLanguage.Get("In the same way as with the Business software program files it can be practical to have the information about where Business software database files are located. For regular users, it is recommended not to tinker with these files. If you need to store the database files, or for any other reason you need to do file maintenance on the Business software database files please contact your reseller.");

                    // These fixed values repeat the designer positions, so the two blocks stay
                    // stacked 111 pixels apart (184 − 73 and 202 − 91).
                    LblProgramFilesDesc.Top = 91;
                    LblProgramFiles.Top = 73;

                    LblDatabaseDesc.Top = 202;
                    LblDatabase.Top = 184;
                    break;
                // Any value not matched above is handled exactly like
                // ShowProgramAndDatabaseInformation, with both blocks shown at their designer
                // positions.
                default:
                    LblProgramFiles.Text = CultureAndLanguage.Get("Information");
                    LblProgramFilesDesc.Text = CultureAndLanguage.Get("The following program files installation information can be useful if you need to find specific files.");
                    LblDatabase.Text = CultureAndLanguage.Get("Business software database files");
                    LblDatabaseDesc.Text = CultureAndLanguage.Get("In the same way as with the Business software program files it can be practical to have the information about where Business software database files are located. For regular users, it is recommended not to tinker with these files. If you need to store the database files, or for any other reason you need to do file maintenance on the Business software database files please contact your reseller.");

                    LblProgramFilesDesc.Top = 91;
                    LblProgramFiles.Top = 73;

                    LblDatabaseDesc.Top = 202;
                    LblDatabase.Top = 184;
                    break;
            }


            // This closing log entry reuses the button handler's name as its label, with a
            // different fourth argument from the opening entry in that handler.
            InstallerBootstrapper.InstallInfo.Log("PageProgramAndDatabaseInformation_ButtonClickEvent", true, 45, "*", StringDecryptor.GetString(55), false, true);
            return result;
        }
        /// <summary>
        /// Dispose method  
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null here, so only the base disposal runs. That base disposal also
            // disposes the child labels.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IxriLin.GUI.Dialogs.PageProgramAndDatabaseInformation));
            this.LblProgramFiles = new System.Windows.Forms.Label();
            this.LblProgramFilesDesc = new System.Windows.Forms.Label();
            this.LblDatabase = new System.Windows.Forms.Label();
            this.LblDatabaseDesc = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProgramFiles
            // 
            this.LblProgramFiles.AutoSize = true;
            this.LblProgramFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblProgramFiles.Location = new System.Drawing.Point(17, 73);
            this.LblProgramFiles.Name = "lblProgramFiles";
            this.LblProgramFiles.Size = new System.Drawing.Size(91, 13);
            this.LblProgramFiles.TabIndex = 3;
            this.LblProgramFiles.Text = StringDecryptor.GetString(644);
            // 
            // lblProgramFilesDesc
            // 
            this.LblProgramFilesDesc.Location = new System.Drawing.Point(17, 91);
            this.LblProgramFilesDesc.Name = "lblProgramFilesDesc";
            this.LblProgramFilesDesc.Size = new System.Drawing.Size(436, 52);
            this.LblProgramFilesDesc.TabIndex = 4;
            this.LblProgramFilesDesc.Text = resources.GetString("lblProgramFilesDesc.Text");
            // 
            // lblDatabase
            // 
            this.LblDatabase.AutoSize = true;
            this.LblDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDatabase.Location = new System.Drawing.Point(17, 184);
            this.LblDatabase.Name = "lblDatabase";
            this.LblDatabase.Size = new System.Drawing.Size(96, 13);
            this.LblDatabase.TabIndex = 5;
            this.LblDatabase.Text = StringDecryptor.GetString(648);
            // 
            // lblDatabaseDesc
            // 
            this.LblDatabaseDesc.Location = new System.Drawing.Point(17, 202);
            this.LblDatabaseDesc.Name = "lblDatabaseDesc";
            this.LblDatabaseDesc.Size = new System.Drawing.Size(460, 102);
            this.LblDatabaseDesc.TabIndex = 6;
            this.LblDatabaseDesc.Text = resources.GetString("lblDatabaseDesc.Text");
            // 
            // PageProgramAndDatabaseInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.LblDatabaseDesc);
            this.Controls.Add(this.LblDatabase);
            this.Controls.Add(this.LblProgramFilesDesc);
            this.Controls.Add(this.LblProgramFiles);
            this.Name = "PageProgramAndDatabaseInformation";
            this.ButtonClickEvent += new ButtonClickDelegate(this.PageProgramAndDatabaseInformation_ButtonClickEvent);
            this.Controls.SetChildIndex(this.LblProgramFiles, 0);
            this.Controls.SetChildIndex(this.pictureHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
            this.Controls.SetChildIndex(this.LblProgramFilesDesc, 0);
            this.Controls.SetChildIndex(this.LblDatabase, 0);
            this.Controls.SetChildIndex(this.LblDatabaseDesc, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The four label fields are internal, so code elsewhere in the assembly can read or change
        /// them after construction.
        /// </summary>
        [DiagnosticInfo("lblProgramFiles")]
        internal System.Windows.Forms.Label LblProgramFiles;
        [DiagnosticInfo("lblProgramFilesDesc")]
        internal System.Windows.Forms.Label LblProgramFilesDesc;
        [DiagnosticInfo("lblDatabase")]
        internal System.Windows.Forms.Label LblDatabase;
        [DiagnosticInfo("lblDatabaseDesc")]
        internal System.Windows.Forms.Label LblDatabaseDesc;
    }
}
