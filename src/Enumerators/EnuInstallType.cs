/*
 * Lists the kinds of installation run; the bootstrapper starts with InstallFs and may replace it
 * with the type read from the package.
 */
namespace IxriLin.Enumerators
{
    /// <summary>
    /// Minor makes the bootstrapper consult the old ini file, while InstallFs and Major let the
    /// client ini force a client install.
    /// </summary>
    public enum EnuInstallType
    {
        InstallTypeInstallFs = 1,
        InstallTypeInstallMajor = 2,
        InstallTypeInstallMinor = 3,
        InstallTypeRepair = 4,
        InstallTypeUninstall = 5
    }
}
