namespace IxriLin.GUI
{
    /// <summary>
    /// Keys of the wizard texts in the L10N resources; IDS_PRODUCT is the placeholder token that
    /// stands for the product name inside those texts.
    /// </summary>
    internal static class Translation
    {
        internal const string IDS_NEXT = "IDS_NEXT";
        internal const string IDS_BACK = "IDS_BACK";
        internal const string IDS_CANCEL = "IDS_CANCEL";
        internal const string IDS_PRODUCT = "IDS_PRODUCT";
        internal const string IDS_INSTALLATIONPROGRESSBAR_FORMCAPTION1 = "IDS_INSTALLATIONPROGRESSBAR_FORMCAPTION1";
        internal const string IDS_MAKE_NETWORK_CONNECTION = "IDS_MAKE_NETWORK_CONNECTION";
        internal const string IDS_CHOOSE_SQLSERVER_HEADERDESC = "IDS_CHOOSE_SQLSERVER_HEADERDESC";
        internal const string IDS_CHOOSE_SQLSERVER_SUBHEADER1 = "IDS_CHOOSE_SQLSERVER_SUBHEADER1";
        internal const string IDS_CHOOSE_SQLSERVER_SUBHEADER2 = "IDS_CHOOSE_SQLSERVER_SUBHEADER2";
        internal const string IDS_SQLSERVERINSTANCENAME1V2 = "IDS_SQLSERVERINSTANCENAME1V2";
        internal const string IDS_BUT_TESTCONNECTION = "IDS_BUT_TESTCONNECTION";
        internal const string IDS_DIALOGDESCRIPTIONPAGENAVIGATE = "IDS_DIALOGDESCRIPTIONPAGENAVIGATE";
    }
}
