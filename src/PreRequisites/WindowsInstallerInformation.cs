/*
 * Plain record of a Windows Installer file: its version, file name, folder and a Sufficient flag.
 * Each property just reads or writes its private field without checks, and all start as null or
 * false.
 */
using System;

namespace IxriLin.PreRequisites
{
    public class WindowsInstallerInformation
    {
        private Version version;
        private string fileName;
        private string filePath;
        private bool sufficient;

        public Version Version
        {
            get { return version; }
            set { version = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        /// <summary>
        /// Stored exactly as set; nothing in this class compares Version to derive it.
        /// </summary>
        public bool Sufficient
        {
            get { return sufficient; }
            set { sufficient = value; }
        }
    }
}
