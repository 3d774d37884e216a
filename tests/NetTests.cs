/*
 * Tests copying a source tree with CopyFiles, and downloading prerequisites named in
 * OnlineUpdateList.xml. All files live under a GUID-named root folder, which Dispose removes.
 * FakeDiag acts as the progress dialog: its SynchronizationObject runs each callback synchronously
 * on the copy's thread, it records each progress report, it can cancel from inside a report, and
 * it counts Show and Hide calls. RunCopy starts CopyAsync and blocks until the complete or
 * canceled event fires, for at most 30 seconds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using IxriLin;
using IxriLin.CopyFiles;
using IxriLin.SupportObjects;
using Xunit;

namespace Setup.Tests
{
    /// <summary>
    /// The client installation copy (CopyFiles with its progress dialog contract) and the
    /// prerequisite downloads from the online update list. Neither touches
    /// InstallerBootstrapper.InstallInfo.
    /// </summary>
    public class NetTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "NetTests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(root))
                Directory.Delete(root, true);
        }

        /// <summary>Runs every call inline on the calling thread.</summary>
        private class InlineInvoke : ISynchronizeInvoke
        {
            /// <summary>
            /// Because InvokeRequired is false, callers call the dialog directly; Invoke still runs
            /// the delegate synchronously, and the Begin/End pair throws, so any asynchronous
            /// marshalling shows up as a test failure.
            /// </summary>
            public bool InvokeRequired => false;
            public IAsyncResult BeginInvoke(Delegate method, object[] args) => throw new NotSupportedException();
            public object EndInvoke(IAsyncResult result) => throw new NotSupportedException();
            public object Invoke(Delegate method, object[] args) => method.DynamicInvoke(args);
        }

        /// <summary>Records what the copy reports; calls onProgress for each report.</summary>
        private class FakeDiag : ICopyFilesDiag
        {
            public ISynchronizeInvoke SynchronizationObject { get; set; } = new InlineInvoke();
            /// <summary>
            /// Cancel raises this event, so the cancel test depends on CopyFiles having subscribed
            /// before the first progress report.
            /// </summary>
            public event CopyFiles.DEL_cancelCopy EN_cancelCopy;
            public List<long[]> Reports = new List<long[]>();
            public Action<FakeDiag, int, long> OnProgress = (d, files, bytes) => { };
            public int Shown, Hidden;

            public void UpdateProgress(int totalFiles, int copiedFiles, long totalBytes, long copiedBytes, string currentFilename)
            {
                // Each report is stored as {totalFiles, copiedFiles, totalBytes, copiedBytes}, the
                // order the final progress assertion compares.
                Reports.Add(new long[] { totalFiles, copiedFiles, totalBytes, copiedBytes });
                OnProgress(this, copiedFiles, copiedBytes);
            }

            public void Cancel() => EN_cancelCopy();
            public void Show() => Shown++;
            public void Hide() => Hidden++;
        }

        private string MakeFile(string relativePath, int size)
        {
            string path = Path.Combine(root, "src", relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The byte i*7 wraps at 256, so for i = 37 the value 259 is stored as 3; the content
            // is not uniform, and a misplaced block would change the compared bytes.
            File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)(i * 7)).ToArray());
            return path;
        }

        /// <summary>Starts the copy and waits for EV_copyComplete or EV_copyCanceled.</summary>
        private List<CopyFiles.ST_CopyFileDetails> RunCopy(FakeDiag diag, out bool completed)
        {
            var copy = new CopyFiles(Path.Combine(root, "src"), Path.Combine(root, "dest"));
            var done = new ManualResetEventSlim();
            // The event handlers set these locals on the copy's thread; done.Wait returns only
            // after done.Set, so they are read after they were written.
            bool complete = false;
            List<CopyFiles.ST_CopyFileDetails> canceled = null;
            copy.EV_copyComplete += () => { complete = true; done.Set(); };
            copy.EV_copyCanceled += files => { canceled = files; done.Set(); };

            copy.CopyAsync(diag);

            // The time limit turns a hung copy into a failed test instead of a blocked run.
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            completed = complete;
            // Stays null when the copy completed; otherwise it holds the list passed with
            // EV_copyCanceled.
            return canceled;
        }

        [Fact]
        public void CopyAsync_CopiesTheTreeAndReportsProgressUpToAllBytes()
        {
            string top = MakeFile("setup.ini", 10);
            string deep = MakeFile(Path.Combine("Prerequisites", "big.bin"), 150000);
            var diag = new FakeDiag();

            RunCopy(diag, out bool completed);

            Assert.True(completed);
            Assert.Equal(File.ReadAllBytes(top), File.ReadAllBytes(Path.Combine(root, "dest", "setup.ini")));
            Assert.Equal(File.ReadAllBytes(deep), File.ReadAllBytes(Path.Combine(root, "dest", "Prerequisites", "big.bin")));
            // The last report reads 2 files, 2 copied, and 10 + 150000 = 150010 bytes both in
            // total and copied. More than two reports shows that the large file is reported in
            // several blocks rather than once.
            Assert.Equal(new long[] { 2, 2, 150010, 150010 }, diag.Reports.Last());
            Assert.True(diag.Reports.Count > 2);
            // Show and Hide are each called exactly once for the copy.
            Assert.Equal(1, diag.Shown);
            Assert.Equal(1, diag.Hidden);
        }

        [Fact]
        public void CancelDuringAFile_RemovesThatFileAndListsTheFilesCopied()
        {
            MakeFile("a.bin", 200000);
            MakeFile("b.bin", 200000);
            // Cancel at the first block of the second file.
            var diag = new FakeDiag { OnProgress = (d, files, bytes) => { if (files == 1 && bytes > 200000) d.Cancel(); } };

            var copied = RunCopy(diag, out bool completed);

            // After the cancel, the partly written second file has been removed, so the
            // destination holds only the one file named in the canceled list, and Hide still runs
            // once.
            Assert.False(completed);
            var only = Assert.Single(copied);
            Assert.True(File.Exists(only.DestinationFile));
            Assert.Single(Directory.GetFiles(Path.Combine(root, "dest")));
            Assert.Equal(1, diag.Hidden);
        }

        [Fact]
        public void Prerequisites_AreDownloadedFromTheListOnceAndAFailureLeavesNoFile()
        {
            string source = MakeFile("dotnetfx35.exe", 100000);
            // string.Join over the hash bytes writes each byte as a decimal number, joined with
            // "-", which is the form placed in the Hash attribute.
            string hash = string.Join("-", MD5.Create().ComputeHash(File.ReadAllBytes(source)));
            string list = Path.Combine(root, "list");
            Directory.CreateDirectory(list);
            // The base path is a file: URI to the src folder with a trailing slash, so each item's
            // URL resolves to a file in src. The SQLServerNative item has an empty Hash, and no
            // such file exists in src.
            File.WriteAllText(Path.Combine(list, "OnlineUpdateList.xml"),
                "<OnlineUpdateList BaseDownlodaPath=\"" + new Uri(Path.Combine(root, "src")).AbsoluteUri + "/\">" +
                "<OnlineUpdateItem InstallType=\"DotNet\" FileName=\"dotnetfx35.exe\" URL=\"dotnetfx35.exe\" Hash=\"" + hash + "\" />" +
                "<OnlineUpdateItem InstallType=\"SQLServerNative\" FileName=\"sqlncli.msi\" URL=\"sqlncli.msi\" Hash=\"\" /></OnlineUpdateList>");
            InstallInformation info = CoreTests.InstallInformationWithLog(Path.Combine(root, "setup.log"));
            string target = Path.Combine(root, "client");

            // The target folder holds no OnlineUpdateList.xml, so the result is empty; the list
            // folder yields the parsed items.
            Assert.Empty(info.DetermineDownload(target));
            OnlineUpdateList items = info.DetermineDownload(list);
            // BaseDownloadUri is set from the parsed list before any DownloadPrerequisites call.
            info.BaseDownloadUri = items.BaseDownlodaPath;

            // Results: 1 when dotnetfx35.exe is copied into target\DotNet35; -1 for hotfix.exe,
            // which the list does not contain; -2 for sqlncli.msi, whose source is missing, and
            // the last assertion shows no file is left in SQLNCLI.
            Assert.Equal(1, info.DownloadPrerequisites(items, target, "DotNet35", "dotnetfx35.exe", "dotnetfx35", "dotnetfx35.exe"));
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(Path.Combine(target, "DotNet35", "dotnetfx35.exe")));
            Assert.Equal(-1, info.DownloadPrerequisites(items, target, "Hotfix", "hotfix.exe", "Hotfix", "hotfix.exe"));
            Assert.Equal(-2, info.DownloadPrerequisites(items, target, "SQLNCLI", "sqlncli.msi", "SQLServerNativeClient", "sqlncli.msi"));
            Assert.False(File.Exists(Path.Combine(target, "SQLNCLI", "sqlncli.msi")));
        }
    }
}
