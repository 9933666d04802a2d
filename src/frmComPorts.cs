using System;
using System.Windows.Forms;

namespace MiniOS7_Utility
{
    public partial class frmComPorts : Form
    {
        public frmComPorts()
        {
            InitializeComponent();
            // Every combo has a valid SelectedIndex from the start; frmMain reads Items[SelectedIndex].
            cmbBaud.SelectedIndex = 0;
            cmbDataBit.SelectedIndex = 0;
            cmbParity.SelectedIndex = 0;
            cmbStopbit.SelectedIndex = 0;
        }

        private void frmComPorts_Load(object sender, EventArgs e)
        {
            // frmMain selects row 0 before ShowDialog, so its values are shown from the start.
            showSelectedPort();
        }

        private void dgvCOMPorts_SelectionChanged(object sender, EventArgs e)
        {
            showSelectedPort();
        }

        private void showSelectedPort()
        {
            btnOK.Enabled = dgvCOMPorts.SelectedRows.Count > 0;
            if (dgvCOMPorts.SelectedRows.Count == 0)
            {
                return;
            }
            DataGridViewRow row = dgvCOMPorts.SelectedRows[0];
            lbCOMNo.Text = Convert.ToString(row.Cells[0].Value);
            selectItem(cmbBaud, row.Cells[1].Value);
            selectItem(cmbDataBit, row.Cells[2].Value);
            selectItem(cmbParity, row.Cells[3].Value);
            selectItem(cmbStopbit, row.Cells[4].Value);
        }

        private void selectItem(ComboBox cmb, object value)
        {
            // A value the list does not hold (say an unusual baud rate) is added, so the port's
            // own setting is kept as it is.
            string s = Convert.ToString(value);
            int index = cmb.Items.IndexOf(s);
            if (index < 0)
            {
                index = cmb.Items.Add(s);
            }
            cmb.SelectedIndex = index;
        }
    }
}
