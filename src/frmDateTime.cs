using System;
using System.Windows.Forms;

namespace MiniOS7_Utility
{
    public partial class frmDateTime : Form
    {
        /// <summary>
        /// The date and time to set, filled when Set is pressed (the dialog then returns Yes).
        /// </summary>
        public DateTime dtConfig;

        public frmDateTime()
        {
            InitializeComponent();
            DateTime now = DateTime.Now;
            dtpDate.Value = now;
            dtpTime.Value = now;
            dtConfig = now;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            dtConfig = dtpDate.Value.Date + dtpTime.Value.TimeOfDay;
            this.DialogResult = DialogResult.Yes;
        }
    }
}
