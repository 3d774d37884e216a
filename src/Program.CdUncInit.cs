using System.IO;

namespace IxriLin
{
    static partial class InstallerBootstrapper
    {
        /// <summary>
        /// //CD/UNC Init: the package is the installation executable in the installation root,
        /// beside Setup.exe. Its values are read as for a found package; only the media flag
        /// differs.
        /// </summary>
        private static void _InitSetCdUncDriveDefaultValues()
        {
            _InitSetDownLoadDefaultValues(Path.Combine(InstallInfo.InstallationRoot, InstallInfo.InstallationExecutable));

            InstallInfo.CdDvdOrDownloadInstallation = 0;
        }
    }
}
