/*
 * Identifies each wizard page with an explicit number, so values stay fixed whatever the order of
 * the members.
 */
using System.Windows.Forms;

namespace IxriLin.GUI.Dialogs
{
    public enum enuInstallPageType
    {
        /// <summary>
        /// Values 0 to 19 cover the common pages, 30 to 32 client pages, 40 and 41 server pages,
        /// and 42 to 45 further pages.
        /// </summary>
        Dlg_pageInstallWelcome = 0,
        Dlg_pageLicenseAgreement = 1,
        Dlg_pageLocalServerClientAndPath = 2,
        Dlg_pageCustomDataLocationAndInstallDir = 3,
        Dlg_pageFileOrComponentIsInUse = 4,
        Dlg_pageInstallChangeFolder = 5,
        Dlg_pageInsufficientHardware = 6,
        Dlg_pageMaintenanceRemoveRepair = 7,
        Dlg_pageMaintenanceType = 8,
        Dlg_pageMaintenanceWelcome = 9,
        Dlg_pageOneOrMoreEndUsersAreOffline = 10,
        Dlg_pageOsOrServicePackFailedToMeetRequirements = 11,
        Dlg_pagePrerequisites = 12,
        Dlg_pageReadyToInstall = 13,
        Dlg_pageSetupCompleteError = 14,
        Dlg_pageSetupCompleteFinish = 15,
        Dlg_pageSetupInitialization = 16,
        Dlg_PageSQLServerInstanceUpgrade = 17,
        Dlg_pageSetupResume = 18,
        Dlg_PagePreviousMBSVersionIsToLow = 19,

        // CLient specific
        Dlg_pageClientChooseNetworkSQLServer = 30,
        Dlg_pageClientNetworkServerNotFound = 31,
        Dlg_pageClientServerInstance = 32,

        // Server specific
        Dlg_pageServerChooseNetworkSQLServerOrCreateNewServer = 40,
        Dlg_pageServerNetWorkServerNotFoundInstallNewServer = 41,
        /// <summary>
        /// Numbers 42 and 43 follow the server group even though both names refer to client
        /// settings.
        /// </summary>
        Dlg_pageClientInstallationFileSettings = 42,

        Dlg_pageSetupCompleteFinishClientSettings = 43,
        Dlg_PageSQLServerUserAccoutOrDomainController = 44,
        Dlg_PageSystemChecksSQLServer = 45,
    }
}
