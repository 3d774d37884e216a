namespace IxriLin.GUI
{
    #region

    using System;
    using IxriLin.OSInformation;

    #endregion

    /// <summary>
    /// Class which contains the GUI information for showing a prerequisite being installed.
    /// </summary>
    public class PreRequisitesGUI
    {
        // Instance Fields
        [DiagnosticInfo("_install")] internal bool installFlag;

        /// <summary>
        /// The text shown before the installation starts.
        /// </summary>
        [DiagnosticInfo("_beforeInstallationText")]
        internal string beforeInstallationText = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_Waiting");

        /// <summary>
        /// The text shown when the prerequisite is being installed.
        /// </summary>
        [DiagnosticInfo("_underInstallationTextInstall")]
        internal string underInstallationTextInstall = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_PreparingInstall");

        /// <summary>
        /// The text shown when the prerequisite is being uninstalled.
        /// </summary>
        [DiagnosticInfo("_underInstallationTextUninstall")]
        internal string underInstallationTextUninstall = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_PreparingUninstall");

        /// <summary>
        /// The text (Prerequisites Installed) will be showed when the prerequisite has been installed.
        /// </summary>
        [DiagnosticInfo("_afterInstallationTextSuccess")]
        internal string afterInstallationTextSuccess = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_InstallationCompleted");

        /// <summary>
        /// The latest text shown for the prerequisite.
        /// </summary>
        [DiagnosticInfo("_latesttext")]
        internal string latestText = "";

        /// <summary>
        /// The name.
        /// </summary>
        [DiagnosticInfo("_name")]
        internal string name = "";

        /// <summary>
        /// Constructor using all parameters
        /// </summary>
        /// <param name="before">The before.</param>
        /// <param name="progressInstall">The progress install.</param>
        /// <param name="after">The after.</param>
        /// <param name="progressUninstall">The progress uninstall.</param>
        /// <param name="Latest">The latest.</param>
        /// <param name="Name">The name.</param>
        public PreRequisitesGUI(string before, string progressInstall, string after, string progressUninstall, string Latest, string Name)
        {
            // Field initializers run before this body, so the localized defaults are looked up and
            // then overwritten by the values passed in.
            this.beforeInstallationText = before;
            this.underInstallationTextInstall = progressInstall;
            this.underInstallationTextUninstall = progressUninstall;
            this.afterInstallationTextSuccess = after;
            this.latestText = Latest;
            this.name = Name;
        }

        /// <summary>
        /// Constructor using only the name (usually is used for default )
        /// </summary>
        /// <param name="name">The name.</param>
        public PreRequisitesGUI(string name)
        {
            // The same keys as the field initializers are looked up again. The latest text starts
            // out as the waiting text.
            this.beforeInstallationText = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_Waiting");
            this.underInstallationTextInstall = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_PreparingInstall");
            this.underInstallationTextUninstall = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_PreparingUninstall");
            this.afterInstallationTextSuccess = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_InstallationCompleted");
            this.latestText = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_Waiting");
            this.name = name;
        }

        /// <summary>
        /// Constructor using only the name (usually is used for default)
        /// by replacing the text replacing '{product}' with productName by parameter 
        /// </summary>
        /// <param name="productName">The product name.</param>
        /// <param name="name">The name.</param>
        public PreRequisitesGUI(string productName, string name)
        {
            // Each localized text has the literal "{product}" replaced with the product name.
            // Example: a waiting text "Waiting for {product}" with "Native Client" becomes
            // "Waiting for Native Client". Texts without the placeholder stay as they are.
            this.beforeInstallationText = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_Waiting").Replace("{product}", productName);
            this.underInstallationTextInstall = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_PreparingInstall").Replace("{product}", productName);
            this.underInstallationTextUninstall = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_PreparingUninstall").Replace("{product}", productName);
            this.afterInstallationTextSuccess = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_InstallationCompleted").Replace("{product}", productName);
            this.latestText = CultureAndLanguage.Get("InstallingSQLServer_PrereqText_Waiting").Replace("{product}", productName);
            // The name is stored as passed and is not inserted into any text.
            this.name = name;
        }

        // Properties 

        #region Before Installation Text

        /// <summary>
        /// Gets or sets the before installation text.
        /// </summary>
        /// <value>The before installation text.</value>
        public string BeforeInstalationText
        {
            get
            {
                return this.beforeInstallationText;
            }
            set
            {
                this.beforeInstallationText = value;
            }
        }

        /// <summary>
        /// Reads and writes the install-progress text; the uninstall text has its own property.
        /// </summary>
        public string UnderInstallationText
        {
            get
            {
                return this.underInstallationTextInstall;
            }
            set
            {
                this.underInstallationTextInstall = value;
            }
        }

        public string AfterInstallationTextSuccess
        {
            get
            {
                return this.afterInstallationTextSuccess;
            }
            set
            {
                this.afterInstallationTextSuccess = value;
            }
        }

        public string UnderInstallationTextUninstall
        {
            get
            {
                return this.underInstallationTextUninstall;
            }
            set
            {
                this.underInstallationTextUninstall = value;
            }
        }

        /// <summary>
        /// Holds whichever text was shown last for this prerequisite; it starts as the waiting
        /// text, or as Latest in the full constructor.
        /// </summary>
        public string LatestText
        {
            get
            {
                return this.latestText;
            }
            set
            {
                this.latestText = value;
            }
        }

        #endregion

        #region Install

        /// <summary>
        /// Gets or sets a value indicating whether to install or uninstall
        /// </summary>
        /// <value><c>true</c> if install; otherwise, <c>false</c>.</value>
        public bool Install
        {
            // Defaults to false (uninstall) until it is set, because no constructor assigns it.
            get
            {
                return this.installFlag;
            }
            set
            {
                this.installFlag = value;
            }
        }

        #endregion

        #region Name

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        #endregion
    }
}
