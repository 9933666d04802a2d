using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace MiniOS7_Utility
{
    public partial class frmAboutUtility : Form
    {
        public frmAboutUtility()
        {
            InitializeComponent();
            // Built the same way as the main window's title: assembly version Major.Minor and the
            // exe's last write time.
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            DateTime datetime = new FileInfo(Assembly.GetExecutingAssembly().Location).LastWriteTime;
            lbVersion.Text = "Version " + ver.Major.ToString() + "." + ver.Minor.ToString() + " (" + datetime.ToString("yyyy/MM/dd") + ")";
        }
    }
}
