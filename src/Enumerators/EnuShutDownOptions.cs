namespace IxriLin.Enumerators
{
    /// <summary>
    /// Shutdown or restart after the installation has bee completed.
    /// </summary>
    public enum EnuShutDownOptions
    {
        /// <summary>
        /// ShutdownptionsNone is the default set at start-up.
        /// </summary>
        ShutdownoptionsShutDown = 1,
        ShutdownoptionsRestart = 2,
        ShutdownoptionsTimesShutDown = 3,
        ShutdownoptionsLogOff = 4,
        ShutdownptionsNone = 5
    }
}
