namespace IxriLin.Enumerators
{
    /// <summary>
    /// What kind of SQL Instance are we set to connect to ?
    /// LOCAL, NETWORK or NATIVECLIENT
    /// </summary>
    public enum EnuSqlServerType
    {
        /// <summary>
        /// Where the SQL instance is reached: local, network, or native client.
        /// </summary>
        SqlservertypeUselocal = 1,
        SqlservertypeUsenetwork = 2,
        SqlservertypeUsenativeclient = 3
    }
}
