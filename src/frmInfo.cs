using System;
using System.Windows.Forms;

namespace MiniOS7_Utility
{
    public partial class frmInfo : Form
    {
        public frmInfo()
        {
            InitializeComponent();
        }

        private void frmInfo_Load(object sender, EventArgs e)
        {
            // The Value column takes the rest of the list's width, whatever the font scaling.
            columnHeader2.Width = lstViewInfo.ClientSize.Width - columnHeader1.Width - 4;
        }
    }
}
