/*
 * Identifies the individual system checks, numbered from 1, with NotSet as the value before any
 * check runs.
 */
namespace IxriLin.Enumerators
{
    public enum EnuSystemChecks
    {
        SystemChecksNotSet = 1,
        SystemChecksInsufficientOs = 2,
        SystemChecksMsiMissinging = 3,
        SystemChecksDomainController = 4,
        SystemChecksFullAccessNetworkService = 5,
        SystemChecksReboot = 6,
        /// <summary>
        /// The install-directory checks and the database-directory checks test the same four
        /// conditions: local disk, enough free space, a non-UNC path and no compression.
        /// </summary>
        SystemChecksInstallDirLocalDisk = 7,
        SystemChecksInstallDirEnougDiskSpace = 8,
        SystemChecksInstallDirNonUncPath = 9,
        SystemChecksInstallDirDirectoryNotCompressed = 10,
        SystemChecksScreenResolution = 11,
        SystemChecksDataBaseDirLocalDisk = 12,
        SystemChecksDataBaseDirEnougDiskSpace = 13,
        SystemChecksDataBaseDirNonUncPath = 14,
        SystemChecksDataBaseDirDirectoryNotCompressed = 15
    }    
}
