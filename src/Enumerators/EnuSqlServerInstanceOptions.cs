namespace IxriLin.Enumerators
{
    /// <summary>
    /// How should we handle the SQL Server instance ?
    /// </summary>
    public enum EnuSqlServerInstanceOptions
    {
        /// <summary>
        /// SqlNone is 1, so zero is not a defined option. Repairoruninstall covers runs that do not
        /// set up SQL.
        /// </summary>
        SqlNone = 1,
        Sqlinstallnewinstance = 2,
        SqlconnecttoexistinginstanceClient = 3,
        Sqlupgradeinstance = 4,
        Sqlupgradeinstanceuserconfirmed = 5,
        Sqlsufficientnonexpresschosenbyuser = 6,
        Sqlsufficientexpresschosenbyuser = 7,
        Repairoruninstall = 8

    }
}
