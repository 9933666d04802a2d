/*
 * A fixed dialog whose public txtParameter carries one typed parameter.
 */
using System.Windows.Forms;

namespace MiniOS7_Utility
{
    public partial class frmShellParameter : Form
    {
        public frmShellParameter()
        {
            InitializeComponent();
        }
    }
}
