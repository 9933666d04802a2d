namespace MiniOS7_Utility
{
    partial class frmUploading
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbFileName = new System.Windows.Forms.Label();
            this.lbCount = new System.Windows.Forms.Label();
            this.progressBarFile = new System.Windows.Forms.ProgressBar();
            this.progressBarTotal = new System.Windows.Forms.ProgressBar();
            this.backgroundWorkerUpload = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lbFileName
            // 
            this.lbFileName.AutoEllipsis = true;
            this.lbFileName.Location = new System.Drawing.Point(12, 12);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(300, 20);
            this.lbFileName.TabIndex = 0;
            this.lbFileName.Text = "";
            // 
            // lbCount
            // 
            this.lbCount.Location = new System.Drawing.Point(318, 12);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(90, 20);
            this.lbCount.TabIndex = 1;
            this.lbCount.Text = "";
            this.lbCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // progressBarFile
            // 
            this.progressBarFile.Location = new System.Drawing.Point(12, 40);
            this.progressBarFile.Name = "progressBarFile";
            this.progressBarFile.Size = new System.Drawing.Size(396, 23);
            this.progressBarFile.TabIndex = 2;
            // 
            // progressBarTotal
            // 
            this.progressBarTotal.Location = new System.Drawing.Point(12, 72);
            this.progressBarTotal.Name = "progressBarTotal";
            this.progressBarTotal.Size = new System.Drawing.Size(396, 12);
            this.progressBarTotal.TabIndex = 3;
            // 
            // backgroundWorkerUpload
            // 
            this.backgroundWorkerUpload.WorkerReportsProgress = true;
            this.backgroundWorkerUpload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerUpload_DoWork);
            this.backgroundWorkerUpload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerUpload_ProgressChanged);
            this.backgroundWorkerUpload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerUpload_RunWorkerCompleted);
            // 
            // frmUploading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 110);
            this.ControlBox = false;
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.progressBarFile);
            this.Controls.Add(this.progressBarTotal);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUploading";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Uploading...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUploading_FormClosing);
            this.Shown += new System.EventHandler(this.frmUploading_Shown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbFileName;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.ProgressBar progressBarFile;
        private System.Windows.Forms.ProgressBar progressBarTotal;
        private System.ComponentModel.BackgroundWorker backgroundWorkerUpload;
    }
}
