using System.Windows.Forms;

namespace MiniOS7_Utility
{
    public partial class frmIPConfig : Form
    {
        public frmIPConfig()
        {
            InitializeComponent();
        }
    }
}
