/*
 * Finds the Windows Installer executable through application settings and decides whether its file
 * version meets a configured minimum. The path joins an environment variable whose name comes from
 * one setting with a subfolder and a file name from two more; a fourth setting gives the minimum.
 * Nothing is caught here, so an unset environment variable, or a minimum that doesn't parse as a
 * version, throws to the caller.
 */
using System;

using System.Diagnostics;
using System.IO;

namespace IxriLin.PreRequisites
{
    [DiagnosticInfo("WinInstaller")]
    internal class WindowsInstallerChecker
    {
        #region Constructors
        public WindowsInstallerChecker()
        {

        }
        #endregion Constructors

        [DiagnosticInfo("HasInstalledWindowsInstallerCorrectVerison")]
    public WindowsInstallerInformation CheckWindowsInstallerVersion()
        {
            IxriLin.SupportObjects.ConfigFileSettings appConfigInfo = new IxriLin.SupportObjects.ConfigFileSettings();
            WindowsInstallerInformation WindowsInstaller = new WindowsInstallerInformation();

            //verify if windowsinstaller is the required or higher version. If so trigger relative event.
            string FilePath = Path.Combine(Path.Combine(Environment.GetEnvironmentVariable(appConfigInfo.GetSingleUserSettingsNodeAppConfig("WindowsInstallerRoot")), appConfigInfo.GetSingleUserSettingsNodeAppConfig("WindowsInstallerSubFolder")), appConfigInfo.GetSingleUserSettingsNodeAppConfig("WindowsInstallerFileMsiExecExe"));
            string RequiredVersion = appConfigInfo.GetSingleUserSettingsNodeAppConfig("WindowsInstalerMinimumVersion");

            // When the file is absent the returned object gets no name, path or version, and this
            // method never sets Sufficient.
            if (File.Exists(FilePath))
            {
                FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(FilePath);
                WindowsInstaller.FileName = Path.GetFileName(FilePath);
                WindowsInstaller.FilePath = Path.GetFullPath(FilePath);
                // Built from the numeric file version parts, e.g. 5, 0, 7601 and 17514 give
                // 5.0.7601.17514.
                WindowsInstaller.Version = new Version(fileInfo.FileMajorPart, fileInfo.FileMinorPart, fileInfo.FileBuildPart, fileInfo.FilePrivatePart);

                if (new Version(RequiredVersion) <= WindowsInstaller.Version)
                {
                    WindowsInstaller.Sufficient = true;
                }
            }
            return WindowsInstaller;
        }//public WindowsInstallerInformation CheckWindowsInstallerVersion()


    }//internal class WindowsInstallerChecker
}//namespace IxriLin.PreRequisites
