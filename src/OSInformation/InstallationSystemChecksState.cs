using System;

namespace IxriLin.OSInformation

{
    //Installation -
    //The status of the installation system checks
    public class InstallationSystemChecksState
    {
        //Default ctor - will check all properties with false
        public InstallationSystemChecksState() { }

        //Ctor that will set all properties with user input, use true value to skip when running fall back
        public InstallationSystemChecksState(Boolean DefaultValue)
        {
            // A single value sets every flag, the summary flag included, so passing true marks all
            // checks as already passed.
            SQLServerExeFound = DefaultValue;
            SQLBrowserExeFounds = DefaultValue;

            SQLServerInstanceServiceRunning = DefaultValue;
            SQLBrowserExeServiceRunning = DefaultValue;

            FireWallServerSet = DefaultValue;
            FireWallBrowserSet = DefaultValue;
            FireWallSpesificPortSet = DefaultValue;

            SummaryTxtWithoutErrors = DefaultValue;
        }

        //Set to true if all fallback is done and we are ready to overwrite the system
        public bool SummaryTxtWithoutErrors { get; set; }

        /// <summary>
        /// Without the Boolean constructor every flag starts false, so each check counts as not yet
        /// passed until it is set.
        /// </summary>
        public bool SQLServerExeFound { get; set; }
        public bool SQLBrowserExeFounds { get; set; }

        public bool SQLServerInstanceServiceRunning { get; set; }
        public bool SQLBrowserExeServiceRunning { get; set; }

        public bool FireWallServerSet { get; set; }
        public bool FireWallBrowserSet { get; set; }
        public bool FireWallSpesificPortSet { get; set; }
    }
}
