/*
 * Codes for why setup stopped: zero means no error, one a failed connection, and the rest name a
 * step that needs a reboot.
 */
namespace IxriLin.Enumerators
{
    public enum EnuSetupErrorInfo
    {
        None = 0,
        UnableToConnecToWwwGalraliaCom = 1,
        RebootMbs = 2,
        RebootSqlServerInstallation = 3,
        RebootSqlServerUpgrade = 4,
        RebootDotNet4 = 5,
        RebootDotNet35 = 6,
        RebootWindowsInstaller = 7
    }
}
