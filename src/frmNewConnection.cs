using System;
using System.Windows.Forms;

namespace MiniOS7_Utility
{
    public partial class frmNewConnection : Form
    {
        /// <summary>
        /// Set by frmMain before ShowDialog; the history list is read from it on Load.
        /// </summary>
        public XMLProject project;

        public frmNewConnection()
        {
            InitializeComponent();
            cmbBaudrate.SelectedIndex = 0;
            cmbDatabit.SelectedIndex = 0;
            cmbParity.SelectedIndex = 0;
            cmbStopbit.SelectedIndex = 0;
            cmbConnectType.SelectedIndex = 0;
        }

        private void frmNewConnection_Load(object sender, EventArgs e)
        {
            if (project == null)
            {
                return;
            }
            int iCount = 0;
            string strCount = project.GetValue("History", "Count");
            if (!string.IsNullOrEmpty(strCount))
            {
                int.TryParse(strCount, out iCount);
            }
            // Newest first: row n is slot Count-1-n, which is how frmMain reads the selection back.
            for (int i = iCount - 1; i >= 0; i--)
            {
                lstbHistoryConnect.Items.Add(project.GetValue("History", "Connection" + i.ToString()));
            }
            if (lstbHistoryConnect.Items.Count > 0)
            {
                lstbHistoryConnect.SelectedIndex = 0;
                // The newest network entry gives the IP box its starting text.
                string[] args = lstbHistoryConnect.Items[0].ToString().Split(',');
                if (args.Length > 1 && (args[0] == "UDP" || args[0] == "TCP"))
                {
                    txtIP.Text = args[1];
                }
            }
        }

        private void cmbConnectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sType = cmbConnectType.Items[cmbConnectType.SelectedIndex].ToString();
            if (sType == "UDP")
            {
                txtPort.Text = "23";
            }
            else if (sType == "TCP")
            {
                txtPort.Text = "10000";
            }
            bool isCOM = sType.IndexOf("COM") > -1;
            groupBoxNetwork.Enabled = !isCOM;
            groupBoxSerial.Enabled = isCOM;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // frmMain int.Parse's the port of a UDP/TCP connection.
            int port;
            if (tabControlConfig.SelectedIndex == 0 && groupBoxNetwork.Enabled && !int.TryParse(txtPort.Text, out port))
            {
                MessageBox.Show("The port must be a number.", "MiniOS7 Utility");
                txtPort.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void lstbHistoryConnect_DoubleClick(object sender, EventArgs e)
        {
            if (lstbHistoryConnect.SelectedIndex > -1)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
