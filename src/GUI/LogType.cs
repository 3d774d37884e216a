namespace IxriLin.GUI
{
    /// <summary>
    /// Log levels the wizard pages hand to InstallInformation.Log(string, bool, int, string, string, bool);
    /// the value is the pad width of the log column, as the other page entries use.
    /// </summary>
    internal static class LogType
    {
        internal const int logAccionImportant = 45;
    }
}
