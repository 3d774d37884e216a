// Stand-in for the enumerations of the Windows Installer automation type library (msi.dll,
// "Microsoft Windows Installer Object Library"): the members the code and the stand-ins name, with
// the values the type library gives them.
namespace WindowsInstaller
{
    public enum MsiOpenDatabaseMode
    {
        msiOpenDatabaseModeReadOnly = 0
    }

    public enum MsiColumnInfo
    {
        msiColumnInfoNames = 0,
        msiColumnInfoTypes = 1
    }

    /// <summary>
    /// The code only passes a mode on to View.Modify, which refuses every mode.
    /// </summary>
    public enum MsiViewModify
    {
    }

    public enum MsiInstallState
    {
        msiInstallStateUnknown = -1,
        msiInstallStateDefault = 5
    }
}
