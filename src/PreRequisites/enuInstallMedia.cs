using System.Windows.Forms;

namespace IxriLin.PreRequisites
{
    /// <summary>
    /// What kind of media do we use ?
    /// </summary>
    public enum enuInstallMedia
    {
        /// <summary>
        /// Install media: CD or download.
        /// </summary>
        InstallMedia_CD = 1,
        InstallMedia_Download = 2
    }
}
