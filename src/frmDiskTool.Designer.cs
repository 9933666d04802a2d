namespace MiniOS7_Utility
{
    partial class frmDiskTool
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
            this.label1 = new System.Windows.Forms.Label();
            this.nudDiskA = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudDiskB = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudReserved = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiskA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiskB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReserved)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Disk A (KB):";
            // 
            // nudDiskA
            // 
            this.nudDiskA.Location = new System.Drawing.Point(110, 15);
            this.nudDiskA.Maximum = new decimal(new int[] {
            1048576,
            0,
            0,
            0});
            this.nudDiskA.Name = "nudDiskA";
            this.nudDiskA.Size = new System.Drawing.Size(120, 20);
            this.nudDiskA.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Disk B (KB):";
            // 
            // nudDiskB
            // 
            this.nudDiskB.Location = new System.Drawing.Point(110, 45);
            this.nudDiskB.Maximum = new decimal(new int[] {
            1048576,
            0,
            0,
            0});
            this.nudDiskB.Name = "nudDiskB";
            this.nudDiskB.Size = new System.Drawing.Size(120, 20);
            this.nudDiskB.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Reserved (KB):";
            // 
            // nudReserved
            // 
            this.nudReserved.Location = new System.Drawing.Point(110, 75);
            this.nudReserved.Maximum = new decimal(new int[] {
            1048576,
            0,
            0,
            0});
            this.nudReserved.Name = "nudReserved";
            this.nudReserved.Size = new System.Drawing.Size(120, 20);
            this.nudReserved.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(74, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(155, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmDiskTool
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(244, 147);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.nudReserved);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudDiskB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudDiskA);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDiskTool";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Disk Tool";
            this.Load += new System.EventHandler(this.frmDiskTool_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudDiskA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiskB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReserved)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudDiskA;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudDiskB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudReserved;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
