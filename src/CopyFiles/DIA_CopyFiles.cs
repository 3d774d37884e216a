/*
 * The form CopyFiles drives through ICopyFilesDiag. The copy thread shows, updates and hides it
 * through SynchronizationObject. Its Cancel button raises EN_cancelCopy, which CopyAsync
 * subscribes to.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxriLin.CopyFiles
{
    /// <summary>
    /// Progress dialog for CopyFiles: one bar for the bytes copied, a line with the file count and
    /// the current file, and a Cancel button that raises EN_cancelCopy.
    /// </summary>
    public class DIA_CopyFiles : Form, ICopyFilesDiag
    {
        private Label fileLabel;
        private ProgressBar progressBar;
        private Button cancelButton;

        public DIA_CopyFiles()
        {
            InitializeComponent();
        }

        #region ICopyFilesDiag Members

        /// <summary>
        /// CopyAll makes every call to this dialog through this object, so it must be set before
        /// CopyAsync starts the copy.
        /// </summary>
        public ISynchronizeInvoke SynchronizationObject
        {
            get;
            set;
        }

        public event CopyFiles.DEL_cancelCopy EN_cancelCopy;

        public void UpdateProgress(int totalFiles, int copiedFiles, long totalBytes, long copiedBytes, string currentFilename)
        {
            // The bar runs from 0 to 100, so 32768 of 65536 bytes gives 50. With no bytes to copy,
            // the bar is left as it is, which also avoids a division by zero.
            if (totalBytes > 0)
                progressBar.Value = (int)(100 * copiedBytes / totalBytes);
            fileLabel.Text = String.Format("{0} / {1} files ({2})", copiedFiles, totalFiles, currentFilename);
        }

        #endregion

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Disabled so that a second click cannot raise the event again while the current block
            // finishes.
            cancelButton.Enabled = false;
            if (EN_cancelCopy != null)
                EN_cancelCopy();
        }

        private void InitializeComponent()
        {
            this.fileLabel = new Label();
            this.progressBar = new ProgressBar();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // fileLabel
            // 
            this.fileLabel.Location = new Point(12, 12);
            this.fileLabel.Size = new Size(360, 20);
            this.fileLabel.Name = "fileLabel";
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(12, 38);
            this.progressBar.Size = new Size(360, 20);
            this.progressBar.Maximum = 100;
            this.progressBar.Name = "progressBar";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(297, 68);
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // DIA_CopyFiles
            // 
            this.ClientSize = new Size(384, 101);
            this.Controls.Add(this.fileLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Copying files";
            this.Name = "DIA_CopyFiles";
            this.ResumeLayout(false);
        }
    }
}
