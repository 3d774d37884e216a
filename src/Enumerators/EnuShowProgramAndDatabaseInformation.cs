namespace IxriLin.Enumerators
{
    /// <summary>
    /// What will we show information about ?
    /// </summary>
    public enum EnuShowProgramAndDatabaseInformation
    {
        /// <summary>
        /// Value 3 means both program and database information.
        /// </summary>
        ShowProgramInformation = 1,
        ShowDataBaseInformation = 2,
        ShowProgramAndDatabaseInformation = 3
    }
}
