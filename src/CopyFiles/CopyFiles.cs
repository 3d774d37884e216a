using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace IxriLin.CopyFiles
{
    /// <summary>
    /// Copies every file under a source folder, sub folders included, into the same layout under a
    /// destination folder on a background thread. Progress, showing and hiding of the dialog, and
    /// the two end events all run through the dialog's SynchronizationObject, so a form can use
    /// them directly.
    /// </summary>
    public class CopyFiles
    {
        #region Delegates, events and structs

        public delegate void DEL_cancelCopy();
        public delegate void DEL_copyComplete();
        public delegate void DEL_copyCanceled(List<ST_CopyFileDetails> filesCopied);

        public event DEL_copyComplete EV_copyComplete;
        public event DEL_copyCanceled EV_copyCanceled;

        /// <summary>
        /// One file that was copied completely before the copy was canceled.
        /// </summary>
        public struct ST_CopyFileDetails
        {
            public string SourceFile;
            public string DestinationFile;
        }

        #endregion

        private readonly string sourceDir;
        private readonly string destinationDir;
        private volatile bool cancelRequested;

        public CopyFiles(string source, string destination)
        {
            sourceDir = source;
            destinationDir = destination;
        }

        /// <summary>
        /// Starts the copy and returns at once. The dialog's Cancel (EN_cancelCopy) stops the copy
        /// after the block being written; the half written file is then removed, and
        /// EV_copyCanceled gets the files copied in full. A copy that fails ends the same way.
        /// </summary>
        public void CopyAsync(ICopyFilesDiag diag)
        {
            cancelRequested = false;
            diag.EN_cancelCopy += OnCancelCopy;

            Thread copyThread = new Thread(() => CopyAll(diag));
            copyThread.IsBackground = true;
            copyThread.Start();
        }

        private void OnCancelCopy()
        {
            cancelRequested = true;
        }

        private void CopyAll(ICopyFilesDiag diag)
        {
            List<ST_CopyFileDetails> filesCopied = new List<ST_CopyFileDetails>();
            bool completed = false;

            diag.SynchronizationObject.Invoke(new Action(diag.Show), null);
            try
            {
                string[] files = Directory.GetFiles(sourceDir, "*", SearchOption.AllDirectories);
                long totalBytes = 0;
                foreach (string file in files)
                {
                    totalBytes += new FileInfo(file).Length;
                }

                long copiedBytes = 0;
                byte[] buffer = new byte[65536];
                for (int i = 0; i < files.Length && !cancelRequested; i++)
                {
                    // The part below the source folder is kept, so "src\Sub\a.txt" goes to
                    // "dest\Sub\a.txt".
                    string target = Path.Combine(destinationDir, files[i].Substring(sourceDir.Length).TrimStart(Path.DirectorySeparatorChar, '\\'));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));

                    using (FileStream input = File.OpenRead(files[i]))
                    using (FileStream output = new FileStream(target, FileMode.Create, FileAccess.Write))
                    {
                        int read;
                        while (!cancelRequested && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, read);
                            copiedBytes += read;
                            ReportProgress(diag, files.Length, i, totalBytes, copiedBytes, files[i]);
                        }
                    }

                    if (cancelRequested)
                    {
                        File.Delete(target);
                        break;
                    }

                    filesCopied.Add(new ST_CopyFileDetails { SourceFile = files[i], DestinationFile = target });
                    ReportProgress(diag, files.Length, i + 1, totalBytes, copiedBytes, files[i]);
                }

                completed = !cancelRequested;
            }
            catch (Exception)
            {
                completed = false;
            }
            finally
            {
                diag.EN_cancelCopy -= OnCancelCopy;
                diag.SynchronizationObject.Invoke(new Action(diag.Hide), null);
            }

            if (completed)
            {
                if (EV_copyComplete != null)
                    diag.SynchronizationObject.Invoke(EV_copyComplete, null);
            }
            else if (EV_copyCanceled != null)
            {
                diag.SynchronizationObject.Invoke(EV_copyCanceled, new object[] { filesCopied });
            }
        }

        private static void ReportProgress(ICopyFilesDiag diag, int totalFiles, int copiedFiles, long totalBytes, long copiedBytes, string currentFile)
        {
            diag.SynchronizationObject.Invoke(new Action<int, int, long, long, string>(diag.UpdateProgress),
                new object[] { totalFiles, copiedFiles, totalBytes, copiedBytes, Path.GetFileName(currentFile) });
        }
    }
}
