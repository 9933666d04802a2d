using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MiniOS7_Utility.Tests
{
    public class SearchTests : WithControllers
    {
        /// <summary>
        /// Set inside the dialog's answer and read only after Ui.Call returns, when the modal
        /// dialog is closed.
        /// </summary>
        private string[] found;

        private void Settings(params string[] pairs)
        {
            // pairs holds key, value, key, value; an odd count throws at pairs[i + 1].
            for (int i = 0; i < pairs.Length; i += 2)
            {
                Project.SetSystem(pairs[i], pairs[i + 1]);
            }
            Project.Save();
        }

        /// <summary>
        /// Runs Search, keeps what it lists ("ip name found-by"), and connects to the row chosen.
        /// </summary>
        private void Search(string choose)
        {
            Ui.Call(f, "btnSearch_Click", d =>
            {
                // Each wait gives up after 30 s, so a search that never finishes leaves found with
                // whatever rows are shown rather than blocking the test.
                Ui.Until(() => !Ui.Get<System.ComponentModel.BackgroundWorker>(d, "bgwSearch").IsBusy);
                Ui.Until(() => Ui.Get<Label>(d, "lbStatus").Text != "Searching...");
                DataGridView grid = Ui.Get<DataGridView>(d, "dgvDevice");
                found = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[2].Value + " " + r.Cells[7].Value).ToArray();
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells[1].Value + " " + r.Cells[7].Value == choose);
                if (row == null)
                {
                    d.DialogResult = DialogResult.Cancel;
                    return;
                }
                row.Selected = true;
                Ui.Invoke(d, "btnConnect_Click");
            });
        }

        [Fact]
        public void SearchFindsBothControllersEveryWayAndConnects()
        {
            // Broadcasts on the loopback network and keeps every timeout at 1000 ms so the test
            // stays short.
            Settings("BroadcastIP", "127.255.255.255", "BroadcastTimeout", "1000", "UDPTimeout", "1000", "COMTimeout", "1000");
            Search("COM2 COM");
            // Each controller is listed three times, once per way it was found; the rows are
            // sorted because the order they arrive in is not fixed.
            Assert.Equal(new[] { "127.0.0.2 PAC1 UDP 23", "127.0.0.2 PAC1 UDP 57188", "127.0.0.3 PAC2 UDP 23", "127.0.0.3 PAC2 UDP 57188", "COM1 PAC1 COM", "COM2 PAC2 COM" },
                found.OrderBy(x => x));
            Assert.Equal("PAC2>COM2,2 file(s), 18840bytes.", RemoteLabel);
            Assert.Equal(new[] { "COM2,115200,8,N,1" }, History());
        }

        [Fact]
        public void WaysSwitchedOffAreLeftOut()
        {
            // With broadcast and COM search off only the direct UDP rows on port 23 remain.
            Settings("BroadcastIP", "127.255.255.255", "BroadcastTimeout", "1000", "isUDPBroadcastEnable", "false", "isCOMSearchEnable", "false");
            Search("127.0.0.3 UDP 23");
            Assert.Equal(new[] { "127.0.0.2 PAC1 UDP 23", "127.0.0.3 PAC2 UDP 23" }, found.OrderBy(x => x));
            Assert.Equal("PAC2>127.0.0.3 Port: 23 via UDP,2 file(s), 18840bytes.", RemoteLabel);
            Assert.Equal(new[] { "UDP,127.0.0.3,23" }, History());
        }

        [Fact]
        public void NoAnswerWithinTheTimeoutFindsNothing()
        {
            Settings("BroadcastIP", "127.0.0.9", "BroadcastTimeout", "500", "isCOMSearchEnable", "false");
            DateTime start = DateTime.Now;
            Search("");
            Assert.Empty(found);
            // The search must take between 0.9 and 10 s: it waits for answers but does not hang.
            Assert.InRange((DateTime.Now - start).TotalSeconds, 0.9, 10);
            Assert.Equal(-1, Lib.connectType);
        }

        [Fact]
        public void OptionsAreSavedAppliedAndShownAgain()
        {
            Ui.Call(f, "moptionsToolStripMenuItem_Click", Ui.With<frmSearchOption>(d =>
            {
                // Defaults shown when the ini has just been deleted.
                Assert.Equal(new[] { "5000", "2000", "5000", "50" }, new[] { d.txtBrdTimeout.Text, d.txtUDPTCPTimeout.Text, d.txtCOMTimeout.Text, d.txtDelayEachFile.Text });
                Assert.True(d.ckbUDPBroadSearch.Checked);
                d.ckbUDPBroadSearch.Checked = false;
                d.txtBrdTimeout.Text = "1500";
                d.txtUDPTCPTimeout.Text = "800";
                d.txtCOMTimeout.Text = "900";
                d.ckbCompresEXE.Checked = true;
                d.txtDelayEachFile.Text = "20";
            }));
            try
            {
                // Pressing OK must apply the values to the library and to frmMain's static fields
                // at once.
                Assert.Equal(new[] { 1500, 800, 900, 20 }, new[] { Lib.BroadcastTimeout, Lib.TimeoutUDP, Lib.TimeoutCOM, frmMain.iDelayBetweenfile });
                Assert.True(frmMain.isUPX);
                XMLProject saved = new XMLProject();
                saved.ProjectFilePath = Ini;
                Assert.Equal("false", saved.GetSystem("isUDPBroadcastEnable"));
                Assert.Equal("800", saved.GetSystem("UDPTimeout"));
                // Cancelled, so reopening only checks what is shown and changes nothing.
                Ui.Call(f, "moptionsToolStripMenuItem_Click", Ui.With<frmSearchOption>(d =>
                {
                    Assert.False(d.ckbUDPBroadSearch.Checked);
                    Assert.True(d.ckbUDPSearch.Checked);
                    Assert.True(d.ckbCompresEXE.Checked);
                    Assert.Equal(new[] { "1500", "800", "900", "20" }, new[] { d.txtBrdTimeout.Text, d.txtUDPTCPTimeout.Text, d.txtCOMTimeout.Text, d.txtDelayEachFile.Text });
                }, DialogResult.Cancel));
            }
            finally
            {
                // These are static fields, so they outlive the form and would carry into later
                // tests unless reset.
                frmMain.isUPX = false;
                frmMain.iDelayBetweenfile = 50;
            }
        }
    }
}
