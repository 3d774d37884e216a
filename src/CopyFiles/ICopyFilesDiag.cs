/*
 * Defines a copy-progress dialog that can be shown and hidden, receives file and byte counts
 * through UpdateProgress, raises EN_cancelCopy, and exposes an ISynchronizeInvoke object for
 * marshalling calls across threads.
 */
using System.ComponentModel;

namespace IxriLin.CopyFiles
{
    public interface ICopyFilesDiag
    {
        ISynchronizeInvoke SynchronizationObject { get; set; }
        event CopyFiles.DEL_cancelCopy EN_cancelCopy;
        void UpdateProgress(int totalFiles, int copiedFiles, long totalBytes, long copiedBytes, string currentFilename);
        void Show();
        void Hide();
    }
}
