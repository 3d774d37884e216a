namespace IxriLin.GUI
{
    /// <summary>
    /// Values of the start-up arguments that switch program features on.
    /// </summary>
    internal static class ProgramFeatures
    {
        /// <summary>
        /// Argument 3 (show invisible controls) with this value unlocks the path controls of a
        /// major upgrade; Program converts the same argument to a number.
        /// </summary>
        internal const string EnableDisableHiddenControls = "1";
    }
}
