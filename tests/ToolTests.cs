using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MiniOS7_Utility.Tests
{
    public class ToolTests : WithControllers
    {
        /// <summary>
        /// Folder the tools are expected to start in.
        /// </summary>
        private static readonly string bin = Path.Combine(Application.StartupPath, "bin");

        private static ListBox Hosts(Form d)
        {
            return Ui.Get<ListBox>(d, "lstbHostList");
        }

        private static string Folder(Form main)
        {
            return Ui.Get<ToolStripStatusLabel>(main, "toolStripLocalLabel").Text;
        }

        [Fact]
        public void HostListAddsRemovesAndGoes()
        {
            // Two new empty folders, added to the host list one at a time.
            string one = Ui.Temp("host1");
            string two = Ui.Temp("host2");
            Browse(one);
            // Adds the folder shown, then closes with Cancel; the next open still lists it, so the
            // add is kept without OK.
            Ui.Call(f, "mhostListToolStripMenuItem_Click", Ui.Click<frmHotList>(d => Ui.Push(d, "btnAdd"), "btnCancel"));
            Browse(two);
            Ui.Call(f, "mhostListToolStripMenuItem_Click", Ui.Click<frmHotList>(d =>
            {
                Ui.Push(d, "btnAdd");
                Assert.Equal(new object[] { one, two }, Hosts(d).Items.Cast<object>());
                // Selecting one and pressing the default btnOK must take the left list to one.
                Hosts(d).SelectedItem = one;
            }));
            Assert.Equal(one, Folder(f));

            // Kept across a restart; a removed folder is gone, a deleted one is refused.
            f.Close();
            frmMain again = Ui.Open();
            try
            {
                Ui.Call(again, "mhostListToolStripMenuItem_Click", Ui.Click<frmHotList>(d =>
                {
                    Hosts(d).SelectedItem = one;
                    Ui.Push(d, "btnRemove");
                    Assert.Equal(new object[] { two }, Hosts(d).Items.Cast<object>());
                    Hosts(d).SelectedItem = two;
                    // The folder is deleted after being selected, so OK must be refused with a
                    // message.
                    Directory.Delete(two);
                }));
                Assert.Equal("The directory is not correct.", Ui.Messages.Single());
                // The left list stays on one, the folder the form was closed in before the
                // restart.
                Assert.Equal(one, Folder(again));
            }
            finally
            {
                again.Close();
            }
        }

        [Fact]
        public void ConsoleStartsTheToolOfTheLink()
        {
            Connect("UDP", "127.0.0.2", "23");
            Ui.Call(f, "btnConsole_Click");
            // After a console over UDP the link is expected to be closed, while over TCP it stays
            // open.
            Assert.Equal(-1, Lib.connectType);
            Connect("TCP", "127.0.0.3", "10000");
            Ui.Call(f, "mconsoleToolStripMenuItem_Click");
            Assert.Equal(1, Lib.connectType);
            Ui.Call(f, "mdisconnectToolStripMenuItem_Click");
            Connect("COM1");
            Ui.Call(f, "btnConsole_Click");
            // Sorted with the 7188EU line first and the 7188XW line last, since the tools may log
            // in any order.
            Assert.Equal(new[]
            {
                "7188EU.exe cwd=" + bin + " args=/s:127.0.0.2 /p:23",
                "7188E.exe cwd=" + bin + " args=/s:127.0.0.3 /p:10000",
                "7188XW.exe cwd=" + bin + " args=/c:1"
            }, ToolLog(3).OrderByDescending(l => l.Contains("EU")).ThenBy(l => l.Contains("XW")));
        }

        [Fact]
        public void ToolProgramsStartWithTheTypedParameter()
        {
            string seen = null;
            Connect("UDP", "127.0.0.2", "23");
            // The parameter box is filled from the UDP link; the test replaces it to check that
            // the typed text is what starts the tool.
            Ui.Call(f, "m7188EUToolStripMenuItem_Click", Ui.With<frmShellParameter>(d => { seen = d.txtParameter.Text; d.txtParameter.Text = "/p:23 /s:127.0.0.3"; }));
            Assert.Equal("/p:23 /s:127.0.0.2", seen);
            Ui.Call(f, "m7188EToolStripMenuItem_Click", Ui.With<frmShellParameter>(d => seen = d.txtParameter.Text, DialogResult.Cancel));
            // Cancelled, so 7188E is not started and is absent from the log below.
            Assert.Equal("/p:10000 /s:", seen);
            Ui.Call(f, "mdisconnectToolStripMenuItem_Click");
            Connect("COM2");
            // Over COM2 the box holds "/c2"; the test appends a baud rate.
            Ui.Call(f, "m7188XWToolStripMenuItem_Click", Ui.With<frmShellParameter>(d => { seen = d.txtParameter.Text; d.txtParameter.Text += " /b115200"; }));
            Assert.Equal("/c2", seen);
            Ui.Call(f, "msend232ToolStripMenuItem_Click");
            Ui.Call(f, "sendTCPToolStripMenuItem_Click");
            Ui.Invoke(f, "frmMain_KeyDown", f, new KeyEventArgs(Keys.F11));
            // Five lines: 7188EU, 7188XW, Send232, SendTCP and the cmd.exe started by F11.
            string[] log = ToolLog(5);
            Assert.Contains("7188EU.exe cwd=" + bin + " args=/p:23 /s:127.0.0.3", log);
            // Compared ignoring case.
            Assert.Contains(log, l => l.ToLower() == "7188xw.exe cwd=" + bin.ToLower() + " args=/c2 /b115200");
            Assert.Contains(log, l => l.StartsWith("Send232.exe cwd="));
            Assert.Contains(log, l => l.StartsWith("SendTCP.exe cwd="));
            Assert.Contains("cmd.exe cwd=" + Application.StartupPath + " args=", log);
        }

        private void Run(string file)
        {
            DataGridView grid = Grid;
            // First throws if the file is not listed in the remote grid.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == file);
            // Sets both the current cell and the selection before the menu handler runs.
            grid.CurrentCell = row.Cells[1];
            row.Selected = true;
            Ui.Call(f, "runToolStripMenuItem_Click");
        }

        [Fact]
        public void RunStartsTheProgramThroughTheConsole()
        {
            Connect("UDP", "127.0.0.2", "23");
            Run("demo.exe");
            // Running over UDP must leave a TCP link on port 10000 to the same controller, added
            // to the history after the UDP entry.
            Assert.Equal(0, Lib.connectType);
            Assert.Equal(new[] { "UDP,127.0.0.2,23", "TCP,127.0.0.2,10000" }, History());
            Ui.Call(f, "mdisconnectToolStripMenuItem_Click");
            Connect("COM2");
            Run("hello.exe");
            // Over COM2 the link is expected to be closed and the remote list emptied.
            Assert.Equal(-1, Lib.connectType);
            Assert.Empty(RemoteFiles());
            string[] log = ToolLog(2);
            Assert.Contains("7188EU.exe cwd=" + bin + " args=", log);
            Assert.Contains("7188XW.exe cwd=" + bin + " args=/c2", log);
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            string text = null;
            Ui.Call(f, "maboutMiniOS7UtilityToolStripMenuItem_Click", d =>
            {
                // Joins the texts of the dialog's top-level controls only, not of nested ones.
                text = string.Join(" ", d.Controls.Cast<Control>().Select(c => c.Text));
                d.DialogResult = DialogResult.OK;
            });
            Assert.Contains("Version 1.0 (", text);
        }
    }
}
