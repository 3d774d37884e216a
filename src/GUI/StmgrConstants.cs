namespace IxriLin.GUI
{
    /// <summary>
    /// Constants of the custom location page: the path separator, the product-name token in the
    /// folder browser text, and the site field looked up in the environment and under the
    /// machine key in HKEY_LOCAL_MACHINE.
    /// </summary>
    internal static class StmgrConstants
    {
        internal const string Backslash = "\\";
        internal const string ProductNameFormatString = "[ProductName]";
        internal const string GalraliaSiteField = "GalraliaSite";
        internal const string ModifyMachineKeyPath = "SOFTWARE\\Galralia";
    }
}
