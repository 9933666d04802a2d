namespace MiniOS7_Utility
{
    partial class frmComPorts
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
            this.dgvCOMPorts = new System.Windows.Forms.DataGridView();
            this.colCOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBaudrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataBit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStopBit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxSetting = new System.Windows.Forms.GroupBox();
            this.cmbStopbit = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbDataBit = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBaud = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbCOMNo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCOMPorts)).BeginInit();
            this.groupBoxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvCOMPorts
            // 
            this.dgvCOMPorts.AllowUserToAddRows = false;
            this.dgvCOMPorts.AllowUserToDeleteRows = false;
            this.dgvCOMPorts.AllowUserToResizeRows = false;
            this.dgvCOMPorts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCOMPorts.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCOMPorts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCOMPorts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCOM,
            this.colBaudrate,
            this.colDataBit,
            this.colParity,
            this.colStopBit});
            this.dgvCOMPorts.Location = new System.Drawing.Point(12, 12);
            this.dgvCOMPorts.MultiSelect = false;
            this.dgvCOMPorts.Name = "dgvCOMPorts";
            this.dgvCOMPorts.ReadOnly = true;
            this.dgvCOMPorts.RowHeadersVisible = false;
            this.dgvCOMPorts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCOMPorts.Size = new System.Drawing.Size(396, 150);
            this.dgvCOMPorts.TabIndex = 0;
            this.dgvCOMPorts.SelectionChanged += new System.EventHandler(this.dgvCOMPorts_SelectionChanged);
            // 
            // colCOM
            // 
            this.colCOM.HeaderText = "COM";
            this.colCOM.Name = "colCOM";
            this.colCOM.ReadOnly = true;
            this.colCOM.Width = 60;
            // 
            // colBaudrate
            // 
            this.colBaudrate.HeaderText = "Baudrate";
            this.colBaudrate.Name = "colBaudrate";
            this.colBaudrate.ReadOnly = true;
            this.colBaudrate.Width = 80;
            // 
            // colDataBit
            // 
            this.colDataBit.HeaderText = "Data bit";
            this.colDataBit.Name = "colDataBit";
            this.colDataBit.ReadOnly = true;
            this.colDataBit.Width = 70;
            // 
            // colParity
            // 
            this.colParity.HeaderText = "Parity";
            this.colParity.Name = "colParity";
            this.colParity.ReadOnly = true;
            this.colParity.Width = 90;
            // 
            // colStopBit
            // 
            this.colStopBit.HeaderText = "Stop bit";
            this.colStopBit.Name = "colStopBit";
            this.colStopBit.ReadOnly = true;
            this.colStopBit.Width = 70;
            // 
            // groupBoxSetting
            // 
            this.groupBoxSetting.Controls.Add(this.cmbStopbit);
            this.groupBoxSetting.Controls.Add(this.label5);
            this.groupBoxSetting.Controls.Add(this.cmbParity);
            this.groupBoxSetting.Controls.Add(this.label4);
            this.groupBoxSetting.Controls.Add(this.cmbDataBit);
            this.groupBoxSetting.Controls.Add(this.label3);
            this.groupBoxSetting.Controls.Add(this.cmbBaud);
            this.groupBoxSetting.Controls.Add(this.label2);
            this.groupBoxSetting.Controls.Add(this.lbCOMNo);
            this.groupBoxSetting.Controls.Add(this.label1);
            this.groupBoxSetting.Location = new System.Drawing.Point(12, 170);
            this.groupBoxSetting.Name = "groupBoxSetting";
            this.groupBoxSetting.Size = new System.Drawing.Size(396, 110);
            this.groupBoxSetting.TabIndex = 1;
            this.groupBoxSetting.TabStop = false;
            this.groupBoxSetting.Text = "Setting";
            // 
            // cmbStopbit
            // 
            this.cmbStopbit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopbit.FormattingEnabled = true;
            this.cmbStopbit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbStopbit.Location = new System.Drawing.Point(280, 77);
            this.cmbStopbit.Name = "cmbStopbit";
            this.cmbStopbit.Size = new System.Drawing.Size(90, 21);
            this.cmbStopbit.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Stop bit:";
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Items.AddRange(new object[] {
            "0(None)",
            "1(Even)",
            "2(Odd)",
            "3(Mask)",
            "4(Space)"});
            this.cmbParity.Location = new System.Drawing.Point(80, 77);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(90, 21);
            this.cmbParity.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Parity:";
            // 
            // cmbDataBit
            // 
            this.cmbDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBit.FormattingEnabled = true;
            this.cmbDataBit.Items.AddRange(new object[] {
            "8",
            "7",
            "6",
            "5"});
            this.cmbDataBit.Location = new System.Drawing.Point(280, 49);
            this.cmbDataBit.Name = "cmbDataBit";
            this.cmbDataBit.Size = new System.Drawing.Size(90, 21);
            this.cmbDataBit.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(200, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Data bit:";
            // 
            // cmbBaud
            // 
            this.cmbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaud.FormattingEnabled = true;
            this.cmbBaud.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "19200",
            "9600",
            "4800",
            "2400",
            "1200"});
            this.cmbBaud.Location = new System.Drawing.Point(80, 49);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.Size = new System.Drawing.Size(90, 21);
            this.cmbBaud.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Baudrate:";
            // 
            // lbCOMNo
            // 
            this.lbCOMNo.AutoSize = true;
            this.lbCOMNo.Location = new System.Drawing.Point(80, 24);
            this.lbCOMNo.Name = "lbCOMNo";
            this.lbCOMNo.Size = new System.Drawing.Size(0, 13);
            this.lbCOMNo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port:";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(252, 290);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(333, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmComPorts
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 327);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxSetting);
            this.Controls.Add(this.dgvCOMPorts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmComPorts";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "COM Port";
            this.Load += new System.EventHandler(this.frmComPorts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCOMPorts)).EndInit();
            this.groupBoxSetting.ResumeLayout(false);
            this.groupBoxSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.DataGridView dgvCOMPorts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBaudrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataBit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStopBit;
        private System.Windows.Forms.GroupBox groupBoxSetting;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbCOMNo;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmbBaud;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cmbDataBit;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cmbStopbit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
