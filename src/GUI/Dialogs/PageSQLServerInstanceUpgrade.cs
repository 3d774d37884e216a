/*
 * Wizard page that asks whether to upgrade the selected SQL Server instance and records the answer
 * in the shared InstallerBootstrapper.InstallInfo state. On Load it fills the labels with
 * localized text, puts the instance edition, version and minimum version into the main text, and
 * hides the backup controls. The two checkbox handlers keep the Next button in step with the
 * boxes: while upgrade is ticked, Next is enabled only once backup is ticked too. The button
 * handler turns the final state of the boxes into SqlServerInstanceUpgradeUser and
 * SQLServerInstanceOptions. Previous or Cancel put both back to their unconfirmed values.
 */
using System;
using System.Windows.Forms;
using IxriLin.Enumerators;
using System.Text;
using System.Data.SqlClient;
using IxriLin;

namespace IxriLin.GUI.Dialogs
{
    public partial class PageSQLServerInstanceUpgrade : BaseWizardPageData
    {
        public PageSQLServerInstanceUpgrade()
        {
            InitializeComponent();
            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(860), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(43), false, true);
        }

        /// <summary>
        /// Cancel always comes back false, so this page never holds navigation back; it only writes
        /// the answer. On Next, the flag and the confirmed option are set only when both boxes are
        /// ticked, and the reboot check runs between those two assignments. If upgrade is unticked,
        /// the flag is cleared and the option is left as it was.
        /// </summary>
        void PageSQLServerInstanceUpgrade_ButtonClickEvent(enuButtonType enuButtonType, out bool Cancel)
        {
            Cancel = false;

            if (enuButtonType == enuButtonType.ButtonNext)
            {
                if (UpgradeYesCheckBox.Checked == true)
                {
                    if (BackupCheckBox.Checked)
                    {
                        InstallerBootstrapper.InstallInfo.SqlServerInstanceUpgradeUser = true;
                        InstallerBootstrapper.InstallInfo.CheckForRebootPriorSQLServerInstallation();
                        InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions = EnuSqlServerInstanceOptions.Sqlupgradeinstanceuserconfirmed;
                    }
                }
                else
                {
                    InstallerBootstrapper.InstallInfo.SqlServerInstanceUpgradeUser = false;
                }
            }
            // Previous and Cancel clear the flag and set the option to Sqlupgradeinstance. This
            // undoes a confirmation written by an earlier Next.
            if (enuButtonType == enuButtonType.ButtonPrevious || enuButtonType == enuButtonType.ButtonCancel)
            {
                InstallerBootstrapper.InstallInfo.SqlServerInstanceUpgradeUser = false;
                InstallerBootstrapper.InstallInfo.SQLServerInstanceOptions = EnuSqlServerInstanceOptions.Sqlupgradeinstance;
                Cancel = false;
            }

            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(860), true, 45, StringDecryptor.GetString(42), StringDecryptor.GetString(55), false, true);
            Cancel = false;
        }

        void PageSQLServerInstanceUpgrade_Load(object sender, EventArgs e)
        {
            lblHeader.Text = CultureAndLanguage.Get(StringDecryptor.GetString(861));
            lblHeaderDescription.Text = CultureAndLanguage.Get(StringDecryptor.GetString(861));
            UpgradeTextLabel.Text = CultureAndLanguage.Get(StringDecryptor.GetString(862));
            UpgradeNoteLabel.Text = CultureAndLanguage.Get(StringDecryptor.GetString(863));
            BackupCheckBox.Text = CultureAndLanguage.Get(StringDecryptor.GetString(864));
            UpgradeYesCheckBox.Text = CultureAndLanguage.Get(StringDecryptor.GetString(865));
            BackupNoteLabel.Text = CultureAndLanguage.Get(StringDecryptor.GetString(866));

            // The substitutions run only when the localized text is non-empty. For an instance
            // with major version 9, the placeholder is replaced by a string built from the edition
            // and the full version. For any other version, such as 10.50.x, the placeholder
            // becomes the edition alone and the version text is appended after the whole label.
            if (UpgradeTextLabel.Text != "")
            {
                if (InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected.SQLServerInstanceVersion.Major == 9)
                {
                    UpgradeTextLabel.Text = UpgradeTextLabel.Text.Replace(StringDecryptor.GetString(867), StringDecryptor.GetString(868) + InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected.EditionType + StringDecryptor.GetString(605) + InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected.SQLServerInstanceVersion.ToString() + StringDecryptor.GetString(440));
                }
                else
                {
                    UpgradeTextLabel.Text = UpgradeTextLabel.Text.Replace(StringDecryptor.GetString(867), InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected.EditionType) + StringDecryptor.GetString(439) + InstallerBootstrapper.InstallInfo.SQLInstanceInformationSelected.SQLServerInstanceVersion.ToString() + StringDecryptor.GetString(440);
                }
                // A second placeholder is replaced by text built around
                // InstallInfo.SqlMinimumVersion.
                UpgradeTextLabel.Text = UpgradeTextLabel.Text.Replace(StringDecryptor.GetString(869), StringDecryptor.GetString(870) + InstallerBootstrapper.InstallInfo.SqlMinimumVersion + StringDecryptor.GetString(440));
            }
            // Do not display the backup database option.
            BackupCheckBox.Visible = false;
            BackupNoteLabel.Visible = false;
            this.Refresh();
        }

        /// <summary>
        /// Next is disabled only while upgrade is ticked and backup is not; every other combination
        /// enables it.
        /// </summary>
        void chkSQL_Upgrade_Backup_CheckedChanged(object sender, EventArgs e)
        {
            NextButton = true;
            if (UpgradeYesCheckBox.Checked == true && BackupCheckBox.Checked == false)
            {
                NextButton = false;
            }
            else
            {
                NextButton = true;
            }
        }

        /// <summary>
        /// Ticking upgrade shows the backup controls again, even though Load hid them, and keeps
        /// Next disabled until backup is ticked. Unticking upgrade hides them and clears the backup
        /// box, which raises that box's CheckedChanged if it was ticked, then enables Next.
        /// </summary>
        void chkSQL_Upgrade_Yes_CheckedChanged(object sender, EventArgs e)
        {
            if (UpgradeYesCheckBox.Checked == true)
            {
                BackupCheckBox.Visible = true;
                BackupNoteLabel.Visible = true;
                if (BackupCheckBox.Checked == false)
                {
                    NextButton = false;
                }
            }
            else
            {
                BackupCheckBox.Visible = false;
                BackupNoteLabel.Visible = false;
                BackupCheckBox.Checked = false;
                NextButton = true;
            }
        }
    }
}
