namespace IxriLin.Enumerators
{
    /// <summary>
    /// What kind of client type do we have, so wee can act accordingly.
    /// </summary>
    public enum EnuClientNavigation
    {
        /// <summary>
        /// Client choice: use a network server or connect to a server.
        /// </summary>
        ClientservertypeUsenetworkserver = 1,
        ClientservertypeConnecttoserver = 2
    }
}
