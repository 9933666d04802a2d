using System;
using System.Windows.Forms;

namespace MiniOS7_Utility
{
    public partial class frmSearchOption : Form
    {
        /// <summary>
        /// Set by frmMain before ShowDialog; frmMain itself reads and writes the settings.
        /// </summary>
        public XMLProject project;

        public frmSearchOption()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // frmMain int.Parse's every one of these boxes after OK.
            TextBox[] boxes = { txtBrdTimeout, txtUDPTCPTimeout, txtCOMTimeout, txtDelayEachFile };
            foreach (TextBox box in boxes)
            {
                int value;
                if (!int.TryParse(box.Text, out value) || value < 0)
                {
                    MessageBox.Show("Please enter a whole number of milliseconds.", "MiniOS7 Utility");
                    box.Focus();
                    box.SelectAll();
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
