namespace IxriLin.Enumerators
{
    /// <summary>
    /// Registry entry HIVE or root
    /// </summary>
    public enum EnuHkeyHive
    {
        /// <summary>
        /// Values start at one, so zero is not a valid hive.
        /// </summary>
        HkeyClassesRoot = 1,
        HkeyCurrentUser = 2,
        HkeyLocalMachine = 3,
        HkeyUsers = 4,
        HkeyCurrentConfig = 5
    }
}
