/*
 * Edits three sizes in KB: the caller sets diskA, diskB and diskR, Load clamps them into the
 * spinners, and OK copies the spinners back; Cancel leaves the fields untouched.
 */
using System;
using System.Windows.Forms;

namespace MiniOS7_Utility
{
    public partial class frmDiskTool : Form
    {
        /// <summary>
        /// Sizes in KB: set by frmMain before ShowDialog, read back after OK.
        /// </summary>
        public int diskA;
        public int diskB;
        public int diskR;

        public frmDiskTool()
        {
            InitializeComponent();
        }

        private void frmDiskTool_Load(object sender, EventArgs e)
        {
            nudDiskA.Value = inRange(nudDiskA, diskA);
            nudDiskB.Value = inRange(nudDiskB, diskB);
            nudReserved.Value = inRange(nudReserved, diskR);
        }

        private decimal inRange(NumericUpDown nud, int value)
        {
            // Assigning an out-of-range Value throws, so clamp first: with Minimum 0 and Maximum
            // 1048576, -5 becomes 0 and 2000000 becomes 1048576.
            return Math.Max(nud.Minimum, Math.Min(nud.Maximum, value));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            diskA = (int)nudDiskA.Value;
            diskB = (int)nudDiskB.Value;
            diskR = (int)nudReserved.Value;
            this.DialogResult = DialogResult.OK;
        }
    }
}
