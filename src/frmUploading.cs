using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace MiniOS7_Utility
{
    /// <summary>
    /// Uploads frmMain.lstfileName one file after another to the target named by
    /// frmMain.uploadCase ("A", "B", "R" or "OS") through frmMain.miniOS7. Closes with
    /// DialogResult.Yes when every file went up, else No.
    /// </summary>
    public partial class frmUploading : Form
    {
        /// <summary>
        /// The controller's current file list; for "A"/"B" its FreeSize gives the room left.
        /// </summary>
        public List<FileListInfo> lstFile_Current;
        private List<string> files;
        private string target;
        private int delay;
        private MiniOS7Lib miniOS;
        private string errorText = "";

        public frmUploading()
        {
            InitializeComponent();
        }

        private void frmUploading_Shown(object sender, EventArgs e)
        {
            files = new List<string>(frmMain.lstfileName);
            target = frmMain.uploadCase;
            delay = frmMain.iDelayBetweenfile;
            miniOS = frmMain.miniOS7;
            if (files.Count == 0)
            {
                this.DialogResult = DialogResult.No;
                return;
            }
            if (target == "A" || target == "B")
            {
                long total = 0;
                for (int i = 0; i < files.Count; i++)
                {
                    // A file that cannot be read counts 0 here; its upload then reports the error.
                    if (File.Exists(files[i]))
                    {
                        total = total + new FileInfo(files[i]).Length;
                    }
                }
                long free = getFreeSize(target);
                if (free >= 0 && total > free)
                {
                    MessageBox.Show("Not enough space on disk " + target + ": the file(s) need " + total.ToString() + " bytes, " + free.ToString() + " bytes available.", "MiniOS7 Utility");
                    this.DialogResult = DialogResult.No;
                    return;
                }
            }
            progressBarFile.Maximum = 100;
            progressBarTotal.Maximum = files.Count;
            backgroundWorkerUpload.RunWorkerAsync();
        }

        /// <summary>
        /// Free bytes of disk A or B from the last entry that carries a Disk; -1 when unknown.
        /// </summary>
        private long getFreeSize(string disk)
        {
            Disk freeSize = null;
            if (lstFile_Current != null)
            {
                for (int i = 0; i < lstFile_Current.Count; i++)
                {
                    if (lstFile_Current[i].FreeSize != null)
                    {
                        freeSize = lstFile_Current[i].FreeSize;
                    }
                }
            }
            if (freeSize == null)
            {
                return -1;
            }
            return disk == "A" ? freeSize.A : freeSize.B;
        }

        /// <summary>
        /// The name after the last '\' or '/', as paths may be written either way.
        /// </summary>
        private static string shortName(string path)
        {
            return path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        private void backgroundWorkerUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < files.Count; i++)
            {
                int index = i;
                backgroundWorkerUpload.ReportProgress(0, index);
                string result;
                try
                {
                    result = miniOS.UploadFile(files[i], target, delegate(int percent)
                    {
                        backgroundWorkerUpload.ReportProgress(percent, index);
                    });
                }
                catch (Exception ex)
                {
                    result = ex.Message;
                }
                if (result != "")
                {
                    errorText = "Upload " + shortName(files[i]) + " failed: " + result;
                    return;
                }
                backgroundWorkerUpload.ReportProgress(100, index + 1);
                if (i < files.Count - 1)
                {
                    Thread.Sleep(delay);
                }
            }
        }

        private void backgroundWorkerUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int index = (int)e.UserState;
            if (index < files.Count)
            {
                lbFileName.Text = shortName(files[index]);
                lbCount.Text = (index + 1).ToString() + " / " + files.Count.ToString();
            }
            progressBarFile.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
            progressBarTotal.Value = Math.Min(index, files.Count);
        }

        private void backgroundWorkerUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (errorText != "")
            {
                MessageBox.Show(errorText, "MiniOS7 Utility");
                this.DialogResult = DialogResult.No;
            }
            else
            {
                this.DialogResult = DialogResult.Yes;
            }
        }

        private void frmUploading_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window stays until the upload thread is done.
            if (backgroundWorkerUpload.IsBusy)
            {
                e.Cancel = true;
            }
        }
    }
}
