/*
 * Installer failures as InstallerException subclasses, each passing its base a fixed message, a
 * file-name message or the caught exception to wrap.
 */
namespace IxriLin
{
    using System;

    public class InstallerCantCreateWindowsInstallerException : InstallerException
    {
        public InstallerCantCreateWindowsInstallerException() : base("Can't create Windows installer")
        {
        }
    }

    public class InstallerFileNotFoundException : InstallerException
    {
        public InstallerFileNotFoundException(Exception oEx) : base(oEx)
        {
        }

        /// <summary>
        /// A filename of setup.msi gives the message: File not found: 'setup.msi'.
        /// </summary>
        public InstallerFileNotFoundException(string filename) : base(String.Format("File not found: '{0}'", filename))
        {
        }
    }

    public class InstallerOpenDataBaseException : InstallerException
    {
        public InstallerOpenDataBaseException(Exception oEx) : base(oEx)
        {
        }
    }

    public class InstallerUpdateDatabaseException : InstallerException
    {
        public InstallerUpdateDatabaseException(Exception oEx) : base(oEx)
        {
        }
    }
}
