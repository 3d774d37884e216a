using System;
using NetFwTypeLib;

namespace IxriLin
{
    /// <summary>
    /// This exception is thrown when something goes wront while
    /// setting the Firewall Settings
    /// </summary>
    public class FireWallManipulateException : IxriLin.InstallerException
    {
        /// <summary>
        /// The original exception is handed to the InstallerException base constructor.
        /// </summary>
        public FireWallManipulateException(Exception oEx) :
                                 base(oEx)
        {
        }
    }
}
