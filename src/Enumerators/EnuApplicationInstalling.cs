namespace IxriLin.Enumerators
{
      /// <summary>
    /// This shows in what sequence we are prepering the application to bee installed.
    /// </summary>
    public enum EnuApplicationInstalling
    {
        /// <summary>
        /// Values step by five in the order the prerequisites are prepared.
        /// </summary>
        ApplicationInstallingNone = 1,
        ApplicationInstallingMssyfw = 5,
        ApplicationInstallingMdac = 10,
        ApplicationInstallingIe = 15,
        ApplicationInstallingWininst = 20,
        ApplicationInstallingDotnet35 = 25,
        ApplicationInstallingSqlnative = 30,
        ApplicationInstallingSqlupgrade = 35,
        ApplicationInstallingSqlinstall = 40,
        ApplicationInstallingMbs = 45
    }
}
