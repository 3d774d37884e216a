using System.Collections.Generic;

namespace IxriLin.SupportObjects
{
    /// <summary>
    /// The prerequisite files that can be downloaded, read by InstallInformation.DetermineDownload.
    /// Each item's URL is relative to BaseDownlodaPath.
    /// </summary>
    public class OnlineUpdateList : List<OnlineUpdateItem>
    {
        public string BaseDownlodaPath
        {
            get;
            set;
        }
    }
}
