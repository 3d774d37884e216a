namespace IxriLin.Enumerators
{
    /// <summary>
    /// What kind of server type do we have, so wee can act accordingly.
    /// </summary>
    public enum EnuServerNavigation
    {
        /// <summary>
        /// Server choice: connect to a local server or install a new one.
        /// </summary>
        ServertypeConnecttolocal = 1,
        ServertypeInstallnew = 2
    }
}
