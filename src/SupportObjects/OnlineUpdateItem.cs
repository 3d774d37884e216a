using System;
using System.IO;
using System.Net;

namespace IxriLin.SupportObjects
{
    /// <summary>
    /// One downloadable prerequisite file. InstallType names the prerequisite it belongs to
    /// ("WindowsInstaller", "DotNet", "SQLServerNative", "SQLServer", "SyncFramework", "Hotfix"),
    /// and Hash is the file's MD5 hash written as FileHashChecker writes it ("12-0-255-…").
    /// </summary>
    public class OnlineUpdateItem
    {
        public delegate void ProgressDelegate(decimal percentCompleted);

        /// <summary>
        /// Raised while downloading with the percent done, 0 to 100.
        /// </summary>
        public event ProgressDelegate ProgressEvent;

        public string InstallType { get; set; }
        public string FileName { get; set; }
        public string DownloadPath { get; set; }
        public string URL { get; set; }
        public string Descripton { get; set; }
        public string Hash { get; set; }

        /// <summary>
        /// Downloads url into targetFolder\fileName, replacing a file already there, and returns
        /// when done. Errors (no connection, unknown host, bad address) are thrown to the caller
        /// before the file is created.
        /// </summary>
        public void Download(string url, string targetFolder, string fileName)
        {
            WebRequest request = WebRequest.Create(url);
            using (WebResponse response = request.GetResponse())
            using (Stream input = response.GetResponseStream())
            {
                Directory.CreateDirectory(targetFolder);
                using (FileStream output = new FileStream(Path.Combine(targetFolder, fileName), FileMode.Create, FileAccess.Write))
                {
                    long total = response.ContentLength;
                    long done = 0;
                    byte[] buffer = new byte[65536];
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        done += read;
                        if (total > 0 && ProgressEvent != null)
                            ProgressEvent(Math.Round(100m * done / total, 1));
                    }

                    // An unknown length (-1) gives no progress until the end.
                    if (total <= 0 && ProgressEvent != null)
                        ProgressEvent(100);
                }
            }
        }
    }
}
