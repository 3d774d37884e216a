namespace IxriLin.Enumerators
{
     /// <summary>
    /// Used to distinguish what install type we are using.
    /// </summary>
    public enum EnuLocalServerOrClient
    {
        /// <summary>
        /// Client is the value forced by the client ini file and by the old ini CLIENT entry.
        /// </summary>
        InstallTypeLocal = 1,
        InstallTypeServer = 2,
        InstallTypeClient = 3
    }
}
