/*
 * Shows the SQL Server system checks that failed on an installer wizard page, with one grid row
 * for each. The constructor runs InitializeComponent, which creates the controls and wires the
 * Load, grid click, link click and wizard button handlers. On Load the grid gets its three
 * columns. It is then filled from the failing entries in the shared InstallInfo check list, and
 * each row's check object is stored in the Tag of its third cell. The click handlers read that Tag
 * back: the icon column shows a dump of the check, and the last column opens its help page.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using IxriLin.OSInformation;

#endregion

namespace IxriLin.GUI.Dialogs
{
    public class PageSystemChecksSQLServer : BaseWizardPageData
    {
        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent assigns nothing to it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The grid has no columns until the page loads, because the load handler adds them, not
        /// InitializeComponent.
        /// </summary>
        [DiagnosticInfo("dgSystemChecks")] internal DataGridView SystemChecksGrid;

        [DiagnosticInfo("lblSQLSysChecksDescription")]
        internal Label DescriptionLabel;

        [DiagnosticInfo("lnklblDetailedReport")] internal LinkLabel DetailedReportLink;

        public PageSystemChecksSQLServer()
        {
            InitializeComponent();
        }

        [DiagnosticInfo("PageSystemChecksSQLServer_Load")]
        private void PageSystemChecksSQLServer_Load(object sender, EventArgs e)
        {
            InstallerBootstrapper.InstallInfo.Log("PageSystemChecksSQLServer", true, 45, "Events",
                        "Entering CLASS PageSystemChecksSQLServer, FUNCTION PageSystemChecksSQLServer_Load, LINE 45", false, true);
            PreviousButton = false;
            SystemChecksGrid.RowHeadersVisible = false;

            // Both icon streams are opened once and decoded once, the first time a row needs them.
            Image okIcon = null;
            Image exclamationIcon = null;
            // A name that matches no embedded resource gives a null stream, and decoding then
            // throws the first time a row is filled. The streams are left open, as
            // Image.FromStream needs its stream for as long as the image is used.
            Assembly assembly = Assembly.GetExecutingAssembly();
            Stream exclamationStream = assembly.GetManifestResourceStream("IxriLin.Resources.Icons.exclamation.gif");
            Stream okStream = assembly.GetManifestResourceStream("IxriLin.Resources.Icons.ok.png");

            //ImageSelector
            DataGridViewColumn dgvColImage = new DataGridViewImageColumn();
            dgvColImage.HeaderText = "";
            dgvColImage.Name = "Image";
            dgvColImage.Width = 40;
            // Column order matters because the fill loop and the click handler address cells by
            // index: 0 for the icon, 1 for the message and 2 for the status link.
            SystemChecksGrid.Columns.Add(dgvColImage);

            //DescripTION
            DataGridViewColumn dgvColDescription = new DataGridViewTextBoxColumn();
            dgvColDescription.HeaderText = "Description";
            dgvColDescription.Name = "Description";
            dgvColDescription.Width = 370;
            SystemChecksGrid.Columns.Add(dgvColDescription);

            //HelpLink
            DataGridViewColumn dgvColMoreInfo = new DataGridViewLinkColumn();
            dgvColMoreInfo.HeaderText = "More Info";
            dgvColMoreInfo.Name = "More info";
            dgvColMoreInfo.Width = 60;
            SystemChecksGrid.Columns.Add(dgvColMoreInfo);

            // These localized texts replace the designer defaults, including the description label
            // text loaded from resources in InitializeComponent.
            lblHeader.Text = CultureAndLanguage.Get("PageSystemChecksSQLServer_LabelText_SQLServerSystemChecksTitle");
            lblHeaderDescription.Text =
                CultureAndLanguage.Get(
                    "PageSystemChecksSQLServer_LabelText_SQLServerSystemChecksDescriptionSubtitle");

            DescriptionLabel.Text =
                CultureAndLanguage.Get(
                    "PageSystemChecksSQLServer_LabelText_SQLServerSystemChecksAdditionalDescription");
            DetailedReportLink.Text =
                CultureAndLanguage.Get(
                    "PageSystemChecksSQLServer_LinkLabel_SQLServerSystemChecksDetailedReportLink");

            // With a null or empty list the grid keeps only its columns and no row is written.
            if (InstallerBootstrapper.InstallInfo.SystemChecksInformastionSQLListLogging != null &&
                InstallerBootstrapper.InstallInfo.SystemChecksInformastionSQLListLogging.Count > 0)
            {
                SystemChecksGrid.Rows.Clear();
                int rowIndex = 0;

                // Counts the failed checks (Status false), since only those get a row.
                int loadNumLogEmlements = 0;

                foreach (SystemChecksInformation logDescription in InstallerBootstrapper.InstallInfo.SystemChecksInformastionSQLListLogging)
                {
                    if (logDescription.Status == false)
                    {
                        loadNumLogEmlements++;
                    }
                }

                // Rows.Add(n) adds n rows, so n failed checks lead to n-1 new rows, and the fill
                // loop then writes rows 0 to n-1 by rowIndex, relying on one row already present
                // after Clear. For example, 3 failures add 2 rows and fill rows 0, 1 and 2, while
                // a single failure adds none and fills row 0.
                if (loadNumLogEmlements > 1)
                {
                    SystemChecksGrid.Rows.Add(loadNumLogEmlements-1);
                }
                
                // Crear la tabla
                foreach (SystemChecksInformation logDescription in InstallerBootstrapper.InstallInfo.SystemChecksInformastionSQLListLogging)
                {
                    // This must use the same filter as the counting loop, so that rowIndex never
                    // goes past the rows created above.
                    if (logDescription.Status == false)
                    {
                        // Localizes the message by its constant name; when MessageResolve is
                        // false, the raw constant name is kept as the template instead.
                        string message = CultureAndLanguage.Get(logDescription.DescriptionMessage.ConstantName);

                        if (logDescription.MessageResolve == false)
                            message = logDescription.DescriptionMessage.ConstantName;

                        // Each placeholder in the template is replaced by its value, which is
                        // localized when a translation exists and used as is otherwise. For
                        // example, a template "Needs {mem}" with variable "{mem}" and an
                        // untranslated value "4 GB" becomes "Needs 4 GB".
                        foreach (
                            ConstanstVariableValues constant in logDescription.DescriptionMessage.ConstantVarVal)
                        {
                            string valueText = CultureAndLanguage.Get(constant.ConstantValue);
                            if (valueText == null)
                            {
                                valueText = constant.ConstantValue;
                            }
                            message = message.Replace(constant.ConstantVariable, valueText);
                        }
                        // The resolved text is written back onto the check object, so the detail
                        // dump shows it under Message.
                        logDescription.Message = message;

                        DataGridViewRow row = SystemChecksGrid.Rows[rowIndex];
                        DataGridViewCellCollection cells = row.Cells;
                        // Each icon is decoded on first use and the same Image is reused for later
                        // rows. Every row in this loop has Status false, so the check below
                        // replaces the OK icon with the exclamation icon.
                        cells[0].Value = okIcon ?? (okIcon = Image.FromStream(okStream));
                        cells[1].Value = logDescription.Message;

                        cells[2].Value = TranslateStatusToText(logDescription.Status,
                                                                                         logDescription.RequirePass);
                        // The check object is kept on the status cell so the click handler can
                        // read it back from the clicked row.
                        cells[2].Tag = logDescription;
                        if (logDescription.Status == false)
                        {
                            cells[0].Value = exclamationIcon ?? (exclamationIcon = Image.FromStream(exclamationStream));
                        }
                        rowIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a check's state to a localized status text: a passed check gives the OK term, and a
        /// failed one gives the resolvable text when requrepass is true and the preventive text
        /// otherwise.
        /// </summary>
        [DiagnosticInfo("TranslateLogFileDescriptionStatusFromBoolToText")]
        internal string TranslateStatusToText(bool status, bool requrepass)
        {
            string result = "";
            if (status)
            {
                result = CultureAndLanguage.Get("GeneralTerm_Labels_Ok");
            }
            else if (requrepass)
            {
                result = CultureAndLanguage.Get("PageWelcome_InstallationStatus_Resolvable");
            }
            else
            {
                result = CultureAndLanguage.Get("PageWelcome_InstallationStatus_Preventive");
            }
            return result;
        }

        [DiagnosticInfo("lnklblDetailedReport_LinkClicked")]
        private void lnklblDetailedReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the progress log in Notepad only when the file exists; otherwise the click
            // does nothing.
            if (File.Exists(InstallerBootstrapper.InstallInfo.LogInstallation.FileInstallationWizardProgress))
            {
                Process.Start("notepad.exe", InstallerBootstrapper.InstallInfo.LogInstallation.FileInstallationWizardProgress);
            }
        }

        [DiagnosticInfo("PageSystemChecksSQLServer_ButtonClickEvent")]
        private void PageSystemChecksSQLServer_ButtonClickEvent(enuButtonType buttonType, out bool cancel)
        {
            InstallerBootstrapper.InstallInfo.Log("PageSystemChecksSQLServer", true, 45, "Events",
                        "Entering CLASS PageSystemChecksSQLServer, FUNCTION PageSystemChecksSQLServer_ButtonClickEvent, LINE 55", false, true);
            // Never cancels, so every wizard button proceeds once the entry is logged.
            cancel = false;
        }

        [DiagnosticInfo("dgSystemChecks_CellDoubleClick")]
        private void dgSystemChecks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click and a click on cell content both go through the same handler.
            dgSystemChecks_cellClick(sender, e);
        }

        [DiagnosticInfo("dgSystemChecks_CellContentClick")]
        private void dgSystemChecks_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dgSystemChecks_cellClick(sender, e);
        }

        [DiagnosticInfo("cellClick")]
        private void dgSystemChecks_cellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give row index -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = SystemChecksGrid.Rows[e.RowIndex];
            DataGridViewCellCollection cells = row.Cells;
            // This is the check stored by the load handler, which puts it on column 2 of each row
            // it fills.
            SystemChecksInformation info = (SystemChecksInformation) cells[2].Tag;
            StringBuilder builder;
            // A click on the icon column shows every field of the check in a message box, with
            // each label padded to 25 characters so the values line up.
            if (e.ColumnIndex == 0)
            {
                builder = new StringBuilder();
                builder.Append("ColumnIndex:");
                builder.Append(e.ColumnIndex.ToString());
                builder.Append(Environment.NewLine);
                builder.Append("RowIndex:");
                builder.Append(e.RowIndex.ToString());
                builder.Append(Environment.NewLine);
                builder.Append("--------------------------");
                builder.Append(Environment.NewLine);
                builder.Append("Message Details");
                builder.Append(Environment.NewLine);
                builder.Append("Description:".PadRight(25));
                builder.Append(info.Description);
                builder.Append(Environment.NewLine);
                builder.Append("Description Constants:".PadRight(25));
                builder.Append(info.DescriptionConstants);
                builder.Append(Environment.NewLine);
                builder.Append("Description Max Requirement:".PadRight(25));
                builder.Append(info.DescriptionMaximumRequirement);
                builder.Append(Environment.NewLine);
                builder.Append("Description Message:".PadRight(25));
                builder.Append(info.DescriptionMessage);
                builder.Append(Environment.NewLine);
                builder.Append("Description Min Requirement:".PadRight(25));
                builder.Append(info.DescriptionMinimumRequirement);
                builder.Append(Environment.NewLine);
                builder.Append("Description Resolve :".PadRight(25));
                builder.Append(info.DescritionResolve);
                builder.Append(Environment.NewLine);
                builder.Append("Message :".PadRight(25));
                builder.Append(info.Message);
                builder.Append(Environment.NewLine);
                builder.Append("Message Resolve :".PadRight(25));
                builder.Append(info.MessageResolve);
                builder.Append(Environment.NewLine);
                builder.Append("Min Requirement :".PadRight(25));
                builder.Append(info.MinimumRequirement);
                builder.Append(Environment.NewLine);
                builder.Append("Max Requirement :".PadRight(25));
                builder.Append(info.MaximumRequirement);
                builder.Append(Environment.NewLine);
                builder.Append("Real Value :".PadRight(25));
                builder.Append(info.RequirementActualValue);
                builder.Append(Environment.NewLine);
                builder.Append("Require Pass :".PadRight(25));
                builder.Append(info.RequirePass.ToString());
                builder.Append(Environment.NewLine);
                builder.Append("Status :".PadRight(25));
                builder.Append(info.Status.ToString());
                builder.Append(Environment.NewLine);
                builder.Append("Technical Description :".PadRight(25));
                builder.Append(info.TechnicalDescription);
                builder.ToString();
                MessageBox.Show(builder.ToString());
            }
            // Column 1 does nothing; column 2 opens the help page.
            switch (e.ColumnIndex)
            {
                case 1:
                    break;

                case 2:
                {
                    string url = "http://support.microsoft.com/kb/908018";
                    StringBuilder builder2 = new StringBuilder();
                    // Builds the language segment so that a link containing "\en-us\" points at
                    // the installation language; with language text "de-de", "...\en-us\page"
                    // becomes "...\de-de\page".
                    builder2.Append(@"\");
                    builder2.Append(InstallerBootstrapper.InstallInfo.MbsInstallationLanguageText);
                    builder2.Append(@"\");
                    // If HelpLink is null, Replace throws and the catch sets url to HelpLink
                    // itself.
                    try
                    {
                        url = info.HelpLink.Replace(@"\en-us\", builder2.ToString());
                    }
                    catch (Exception)
                    {
                        url = info.HelpLink;
                    }
                    // Starts iexplore.exe directly, not through the shell, and passes the URL
                    // after "/Target:".
                    Process process = new Process();
                    process.StartInfo.Arguments = "/Target:" + url;
                    process.StartInfo.FileName = "iexplore.exe";
                    process.StartInfo.UseShellExecute = false;
                    process.Start();
                    break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the page's controls and wires its handlers. The constructor calls it before Load
        /// can fire, because Load adds columns to the grid created here. Each SetChildIndex(..., 0)
        /// moves a control to the front, so the header controls, which are set last, end up above
        /// the others.
        /// </summary>
        [DiagnosticInfo("InitializeComponent")]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (PageSystemChecksSQLServer));
            SystemChecksGrid = new DataGridView();
            DescriptionLabel = new Label();
            DetailedReportLink = new LinkLabel();
            ((ISupportInitialize) pictureHeader).BeginInit();
            ((ISupportInitialize) SystemChecksGrid).BeginInit();
            SuspendLayout();
            SystemChecksGrid.BackgroundColor = SystemColors.Window;
            SystemChecksGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            SystemChecksGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            SystemChecksGrid.GridColor = SystemColors.Window;
            SystemChecksGrid.Location = new Point(15, 142);
            SystemChecksGrid.Name = "dgSystemChecks";
            SystemChecksGrid.ReadOnly = true;
            SystemChecksGrid.Size = new Size(475, 145);
            SystemChecksGrid.TabIndex = 3;
            SystemChecksGrid.CellContentClick += dgSystemChecks_CellContentClick;
            SystemChecksGrid.CellDoubleClick += dgSystemChecks_CellDoubleClick;
            DescriptionLabel.Location = new Point(15, 67);
            DescriptionLabel.Name = "lblSQLSysChecksDescription";
            DescriptionLabel.Size = new Size(475, 72);
            DescriptionLabel.TabIndex = 4;
            DescriptionLabel.Text = resources.GetString("lblSQLSysChecksDescription.Text");
            DetailedReportLink.AutoSize = true;
            DetailedReportLink.Location = new Point(18, 295);
            DetailedReportLink.Name = "lnklblDetailedReport";
            DetailedReportLink.Size = new Size(107, 13);
            DetailedReportLink.TabIndex = 5;
            DetailedReportLink.TabStop = true;
            DetailedReportLink.Text = "Click here to see the detailed report";
            DetailedReportLink.LinkClicked += lnklblDetailedReport_LinkClicked;
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(DetailedReportLink);
            Controls.Add(DescriptionLabel);
            Controls.Add(SystemChecksGrid);
            InstallPageType = enuInstallPageType.Dlg_PageSystemChecksSQLServer;
            Name = "PageSystemChecksSQLServer";
            ButtonClickEvent += PageSystemChecksSQLServer_ButtonClickEvent;
            Load += PageSystemChecksSQLServer_Load;
            Controls.SetChildIndex(SystemChecksGrid, 0);
            Controls.SetChildIndex(DescriptionLabel, 0);
            Controls.SetChildIndex(DetailedReportLink, 0);
            Controls.SetChildIndex(pictureHeader, 0);
            Controls.SetChildIndex(lblHeader, 0);
            Controls.SetChildIndex(lblHeaderDescription, 0);
            ((ISupportInitialize) pictureHeader).EndInit();
            ((ISupportInitialize) SystemChecksGrid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
