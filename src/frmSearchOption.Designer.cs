namespace MiniOS7_Utility
{
    partial class frmSearchOption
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
            this.groupBoxSearch = new System.Windows.Forms.GroupBox();
            this.ckbCOMSearch = new System.Windows.Forms.CheckBox();
            this.ckbUDPSearch = new System.Windows.Forms.CheckBox();
            this.ckbUDPBroadSearch = new System.Windows.Forms.CheckBox();
            this.groupBoxTimeout = new System.Windows.Forms.GroupBox();
            this.txtCOMTimeout = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUDPTCPTimeout = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBrdTimeout = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxUpload = new System.Windows.Forms.GroupBox();
            this.txtDelayEachFile = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ckbCompresEXE = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxSearch.SuspendLayout();
            this.groupBoxTimeout.SuspendLayout();
            this.groupBoxUpload.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSearch
            // 
            this.groupBoxSearch.Controls.Add(this.ckbCOMSearch);
            this.groupBoxSearch.Controls.Add(this.ckbUDPSearch);
            this.groupBoxSearch.Controls.Add(this.ckbUDPBroadSearch);
            this.groupBoxSearch.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSearch.Name = "groupBoxSearch";
            this.groupBoxSearch.Size = new System.Drawing.Size(306, 94);
            this.groupBoxSearch.TabIndex = 0;
            this.groupBoxSearch.TabStop = false;
            this.groupBoxSearch.Text = "Search";
            // 
            // ckbCOMSearch
            // 
            this.ckbCOMSearch.AutoSize = true;
            this.ckbCOMSearch.Checked = true;
            this.ckbCOMSearch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCOMSearch.Location = new System.Drawing.Point(12, 67);
            this.ckbCOMSearch.Name = "ckbCOMSearch";
            this.ckbCOMSearch.Size = new System.Drawing.Size(108, 17);
            this.ckbCOMSearch.TabIndex = 2;
            this.ckbCOMSearch.Text = "COM port search";
            this.ckbCOMSearch.UseVisualStyleBackColor = true;
            // 
            // ckbUDPSearch
            // 
            this.ckbUDPSearch.AutoSize = true;
            this.ckbUDPSearch.Checked = true;
            this.ckbUDPSearch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbUDPSearch.Location = new System.Drawing.Point(12, 44);
            this.ckbUDPSearch.Name = "ckbUDPSearch";
            this.ckbUDPSearch.Size = new System.Drawing.Size(126, 17);
            this.ckbUDPSearch.TabIndex = 1;
            this.ckbUDPSearch.Text = "UDP search (port 23)";
            this.ckbUDPSearch.UseVisualStyleBackColor = true;
            // 
            // ckbUDPBroadSearch
            // 
            this.ckbUDPBroadSearch.AutoSize = true;
            this.ckbUDPBroadSearch.Checked = true;
            this.ckbUDPBroadSearch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbUDPBroadSearch.Location = new System.Drawing.Point(12, 21);
            this.ckbUDPBroadSearch.Name = "ckbUDPBroadSearch";
            this.ckbUDPBroadSearch.Size = new System.Drawing.Size(192, 17);
            this.ckbUDPBroadSearch.TabIndex = 0;
            this.ckbUDPBroadSearch.Text = "UDP broadcast search (port 57188)";
            this.ckbUDPBroadSearch.UseVisualStyleBackColor = true;
            // 
            // groupBoxTimeout
            // 
            this.groupBoxTimeout.Controls.Add(this.txtCOMTimeout);
            this.groupBoxTimeout.Controls.Add(this.label3);
            this.groupBoxTimeout.Controls.Add(this.txtUDPTCPTimeout);
            this.groupBoxTimeout.Controls.Add(this.label2);
            this.groupBoxTimeout.Controls.Add(this.txtBrdTimeout);
            this.groupBoxTimeout.Controls.Add(this.label1);
            this.groupBoxTimeout.Location = new System.Drawing.Point(12, 112);
            this.groupBoxTimeout.Name = "groupBoxTimeout";
            this.groupBoxTimeout.Size = new System.Drawing.Size(306, 102);
            this.groupBoxTimeout.TabIndex = 1;
            this.groupBoxTimeout.TabStop = false;
            this.groupBoxTimeout.Text = "Timeout (ms)";
            // 
            // txtCOMTimeout
            // 
            this.txtCOMTimeout.Location = new System.Drawing.Point(160, 72);
            this.txtCOMTimeout.Name = "txtCOMTimeout";
            this.txtCOMTimeout.Size = new System.Drawing.Size(80, 20);
            this.txtCOMTimeout.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "COM port:";
            // 
            // txtUDPTCPTimeout
            // 
            this.txtUDPTCPTimeout.Location = new System.Drawing.Point(160, 46);
            this.txtUDPTCPTimeout.Name = "txtUDPTCPTimeout";
            this.txtUDPTCPTimeout.Size = new System.Drawing.Size(80, 20);
            this.txtUDPTCPTimeout.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "UDP/TCP:";
            // 
            // txtBrdTimeout
            // 
            this.txtBrdTimeout.Location = new System.Drawing.Point(160, 20);
            this.txtBrdTimeout.Name = "txtBrdTimeout";
            this.txtBrdTimeout.Size = new System.Drawing.Size(80, 20);
            this.txtBrdTimeout.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "UDP broadcast:";
            // 
            // groupBoxUpload
            // 
            this.groupBoxUpload.Controls.Add(this.txtDelayEachFile);
            this.groupBoxUpload.Controls.Add(this.label4);
            this.groupBoxUpload.Controls.Add(this.ckbCompresEXE);
            this.groupBoxUpload.Location = new System.Drawing.Point(12, 220);
            this.groupBoxUpload.Name = "groupBoxUpload";
            this.groupBoxUpload.Size = new System.Drawing.Size(306, 76);
            this.groupBoxUpload.TabIndex = 2;
            this.groupBoxUpload.TabStop = false;
            this.groupBoxUpload.Text = "Upload";
            // 
            // txtDelayEachFile
            // 
            this.txtDelayEachFile.Location = new System.Drawing.Point(160, 45);
            this.txtDelayEachFile.Name = "txtDelayEachFile";
            this.txtDelayEachFile.Size = new System.Drawing.Size(80, 20);
            this.txtDelayEachFile.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Delay between files (ms):";
            // 
            // ckbCompresEXE
            // 
            this.ckbCompresEXE.AutoSize = true;
            this.ckbCompresEXE.Location = new System.Drawing.Point(12, 21);
            this.ckbCompresEXE.Name = "ckbCompresEXE";
            this.ckbCompresEXE.Size = new System.Drawing.Size(157, 17);
            this.ckbCompresEXE.TabIndex = 0;
            this.ckbCompresEXE.Text = "Compress exe before upload";
            this.ckbCompresEXE.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(162, 305);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(243, 305);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSearchOption
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(330, 342);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxUpload);
            this.Controls.Add(this.groupBoxTimeout);
            this.Controls.Add(this.groupBoxSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.groupBoxSearch.ResumeLayout(false);
            this.groupBoxSearch.PerformLayout();
            this.groupBoxTimeout.ResumeLayout(false);
            this.groupBoxTimeout.PerformLayout();
            this.groupBoxUpload.ResumeLayout(false);
            this.groupBoxUpload.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxSearch;
        public System.Windows.Forms.CheckBox ckbUDPBroadSearch;
        public System.Windows.Forms.CheckBox ckbUDPSearch;
        public System.Windows.Forms.CheckBox ckbCOMSearch;
        private System.Windows.Forms.GroupBox groupBoxTimeout;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtBrdTimeout;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtUDPTCPTimeout;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtCOMTimeout;
        private System.Windows.Forms.GroupBox groupBoxUpload;
        public System.Windows.Forms.CheckBox ckbCompresEXE;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtDelayEachFile;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
