using System;
using System.Windows.Forms;

namespace MiniOS7_Utility
{
    public partial class frmHotList : Form
    {
        /// <summary>
        /// Set by frmMain before ShowDialog; the saved folders are kept in it as HostList/Count and
        /// HostList/Dir0, Dir1, ...
        /// </summary>
        public XMLProject project;
        /// <summary>
        /// In: the folder frmMain shows (what Add adds). Out: the folder chosen with OK.
        /// </summary>
        public string currentDir = "";

        public frmHotList()
        {
            InitializeComponent();
        }

        private void frmHotList_Load(object sender, EventArgs e)
        {
            lbCurrentDir.Text = currentDir;
            if (project == null)
            {
                return;
            }
            int iCount = 0;
            string strCount = project.GetValue("HostList", "Count");
            if (!string.IsNullOrEmpty(strCount))
            {
                int.TryParse(strCount, out iCount);
            }
            for (int i = 0; i < iCount; i++)
            {
                lstbHostList.Items.Add(project.GetValue("HostList", "Dir" + i.ToString()));
            }
            if (lstbHostList.Items.Contains(currentDir))
            {
                lstbHostList.SelectedItem = currentDir;
            }
            else if (lstbHostList.Items.Count > 0)
            {
                lstbHostList.SelectedIndex = 0;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(currentDir) || lstbHostList.Items.Contains(currentDir))
            {
                return;
            }
            project.SetValue("HostList", "Dir" + lstbHostList.Items.Count.ToString(), currentDir);
            lstbHostList.Items.Add(currentDir);
            project.SetValue("HostList", "Count", lstbHostList.Items.Count.ToString());
            // Saved at once, so the list on disk matches the dialog even after Cancel.
            project.Save();
            lstbHostList.SelectedIndex = lstbHostList.Items.Count - 1;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            int index = lstbHostList.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            lstbHostList.Items.RemoveAt(index);
            // The entries after the removed one move down one slot; the freed last key is removed.
            for (int i = index; i < lstbHostList.Items.Count; i++)
            {
                project.SetValue("HostList", "Dir" + i.ToString(), lstbHostList.Items[i].ToString());
            }
            project.RemoveValue("HostList", "Dir" + lstbHostList.Items.Count.ToString());
            project.SetValue("HostList", "Count", lstbHostList.Items.Count.ToString());
            project.Save();
            if (lstbHostList.Items.Count > 0)
            {
                lstbHostList.SelectedIndex = Math.Min(index, lstbHostList.Items.Count - 1);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstbHostList.SelectedIndex > -1)
            {
                currentDir = lstbHostList.SelectedItem.ToString();
            }
            this.DialogResult = DialogResult.OK;
        }

        private void lstbHostList_DoubleClick(object sender, EventArgs e)
        {
            if (lstbHostList.SelectedIndex > -1)
            {
                btnOK_Click(sender, e);
            }
        }
    }
}
