using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MiniOS7_Utility.Tests
{
    public class LocalSideTests
    {
        /// <summary>
        /// Same path as WithControllers.Ini, repeated here because this class does not derive from
        /// it.
        /// </summary>
        private static readonly string ini = Path.Combine(Application.StartupPath, "MiniOS7Utility.ini");

        /// <summary>
        /// Uses its own XMLProject rather than the form's, because it must run before any frmMain
        /// exists.
        /// </summary>
        private static void SetLastPath(string path)
        {
            XMLProject project = new XMLProject();
            project.ProjectFilePath = ini;
            project.SetSystem("lastPath", path);
            project.Save();
        }

        private static string[] Names(frmMain f)
        {
            // Item texts in display order, so array asserts also check the order of the rows.
            return Ui.Get<ListView>(f, "lstViewLocalFile").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private static void DoubleClick(frmMain f, string name)
        {
            ListView list = Ui.Get<ListView>(f, "lstViewLocalFile");
            // Clears the selection first so only the named item is selected when the handler runs;
            // First throws if no item has that name.
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
            // No arguments are given, so Ui.Invoke passes the form and a new EventArgs to the
            // two-parameter handler.
            Ui.Invoke(f, "lstViewLocalFile_DoubleClick");
        }

        private static string Folder(frmMain f)
        {
            return Ui.Get<ToolStripStatusLabel>(f, "toolStripLocalLabel").Text;
        }

        [Fact]
        public void StartShowsTitleProgramFolderAndLookIn()
        {
            // A folder that does not exist, so the program folder is expected instead.
            SetLastPath(Path.Combine(Path.GetTempPath(), "no-such-folder"));
            frmMain f = Ui.Open();
            try
            {
                // The title must end in a date of the form yyyy/mm/dd in brackets.
                Assert.Matches(@"^MiniOS7 Utility Version 1\.0 \(\d{4}/\d\d/\d\d\)$", f.Text);
                Assert.Equal(Application.StartupPath, Folder(f));
                Assert.Contains("MiniOS7Utility.exe", Names(f));
                ComboBox look = Ui.Get<ComboBox>(f, "cmbDrivers");
                Assert.Equal(Application.StartupPath, ((Driver)look.SelectedItem).FullName);
                Assert.Contains(look.Items.Cast<Driver>(), d => d.FullName == "/");
                Assert.Equal(1, Ui.Get<Button>(f, "btnQuickConnect").ImageIndex);
            }
            finally
            {
                f.Close();
            }
        }

        [Fact]
        public void BrowseFoldersBackAndLookInAndReopenLastFolder()
        {
            string root = Ui.Temp("browse");
            string sub = Path.Combine(root, "sub");
            Directory.CreateDirectory(sub);
            // "hello" is 5 bytes, the size checked for a.txt below.
            File.WriteAllText(Path.Combine(root, "a.txt"), "hello");
            File.WriteAllText(Path.Combine(sub, "os.img"), "x");
            SetLastPath(root);
            frmMain f = Ui.Open();
            try
            {
                ListView list = Ui.Get<ListView>(f, "lstViewLocalFile");
                // ".." comes first, then folders, then files.
                Assert.Equal(new[] { "..", "sub", "a.txt" }, Names(f));
                Assert.Equal(new[] { "0", "File Folder" }, new[] { list.Items[1].SubItems[1].Text, list.Items[1].SubItems[2].Text });
                Assert.Equal(new[] { "5", "TXT File" }, new[] { list.Items[2].SubItems[1].Text, list.Items[2].SubItems[2].Text });

                DoubleClick(f, "sub");
                Assert.Equal(sub, Folder(f));
                Assert.Equal(new[] { "..", "os.img" }, Names(f));
                Assert.Equal("IMG File", list.Items[1].SubItems[2].Text);
                DoubleClick(f, "..");
                Assert.Equal(root, Folder(f));

                // Back goes to the folder just left, and a second press returns.
                Ui.Invoke(f, "btnBack_Click");
                Assert.Equal(sub, Folder(f));
                Ui.Invoke(f, "btnBack_Click");
                Assert.Equal(root, Folder(f));

                ComboBox look = Ui.Get<ComboBox>(f, "cmbDrivers");
                // Picks the parent of root in the Look in combo; FindIndex gives -1 if it is not
                // listed.
                look.SelectedIndex = look.Items.Cast<Driver>().ToList().FindIndex(d => d.FullName == Path.GetDirectoryName(root));
                // The combo is painted with no entry while it is rebuilt.
                using (System.Drawing.Graphics g = look.CreateGraphics())
                {
                    Ui.Invoke(f, "cmbDrivers_DrawItem", look, new DrawItemEventArgs(g, look.Font, look.ClientRectangle, -1, DrawItemState.None));
                }
                // After the paint call the left list is expected to show the folder just picked in
                // the combo.
                Assert.Equal(Path.GetDirectoryName(root), Folder(f));
                // "browse" is the name of root itself, as listed inside its parent.
                DoubleClick(f, "browse");
                Assert.Equal(root, Folder(f));
            }
            finally
            {
                f.Close();
            }
            // A new form with no SetLastPath in between must open in root, the folder the first
            // form was left in.
            frmMain again = Ui.Open();
            try
            {
                Assert.Equal(root, Folder(again));
            }
            finally
            {
                again.Close();
            }
        }
    }
}
