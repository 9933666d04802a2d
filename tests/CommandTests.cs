/*
 * Drives the main form f's command handlers against the controllers inherited from
 * WithControllers, checking both what each dialog shows and what the controller holds afterwards.
 * A test connects through Connect, invokes a handler by name with Ui.Call, and passes a callback
 * that reads or fills the dialog or message box it opens and picks the closing button. Results are
 * read back through Lib, so a test passes only when a value really reached the controller.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MiniOS7_Utility.Tests
{
    public class CommandTests : WithControllers
    {
        /// <summary>
        /// Looks up a NumericUpDown on dialog d by its control name, for the disk size boxes.
        /// </summary>
        private static NumericUpDown Box(Form d, string name)
        {
            return Ui.Get<NumericUpDown>(d, name);
        }

        [Fact]
        public void InformationListsTheControllersPairs()
        {
            Connect("UDP", "127.0.0.2", "23");
            string[] rows = null;
            Ui.Call(f, "btnInfo_Click", d =>
            {
                // Each list row becomes "text=value" from its first two columns, so a pair such as
                // Name=PAC1 is matched as one string; setting DialogResult closes the dialog.
                rows = ((frmInfo)d).lstViewInfo.Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
                d.DialogResult = DialogResult.OK;
            });
            Assert.Contains("Name=PAC1", rows);
            Assert.Contains("OS Type=0x52", rows);
        }

        [Fact]
        public void OsTypeOnComButNotOnTcp()
        {
            // Over COM the OS type comes back in a message; after disconnecting, the same handler
            // over TCP shows the refusal text instead.
            Connect("COM2");
            Ui.Call(f, "moSTypeToolStripMenuItem_Click");
            Assert.Equal("OS Type:0x31", Ui.Messages[0]);
            Ui.Call(f, "mdisconnectToolStripMenuItem_Click");
            Connect("TCP", "127.0.0.2", "10000");
            Ui.Call(f, "moSTypeToolStripMenuItem_Click");
            Assert.Equal("TCP connection dose not support.", Ui.Messages[0]);
        }

        [Fact]
        public void DateTimeShowsAndSetsTheClock()
        {
            Connect("UDP", "127.0.0.2", "23");
            DateTime when = new DateTime(2031, 5, 6, 7, 8, 9);
            Ui.Call(f, "mdateTimeToolStripMenuItem_Click", Ui.With<frmDateTime>(d =>
            {
                // The dialog opens showing today's date; setting dtConfig and closing with Yes
                // makes the handler write that moment to the controller.
                Assert.Equal(DateTime.Now.ToShortDateString(), d.lbdate.Text);
                d.dtConfig = when;
            }, DialogResult.Yes));
            Assert.Equal(when.Date, Lib.GetDate().Date);
            // The controller clock keeps running after the write, so the time read back is allowed
            // to be 0 to 5 seconds ahead of the set time.
            Assert.InRange((Lib.GetTime().TimeOfDay - when.TimeOfDay).TotalSeconds, 0, 5);

            // PAC2 has no clock.
            Ui.Call(f, "mdisconnectToolStripMenuItem_Click");
            Connect("UDP", "127.0.0.3", "23");
            Ui.Call(f, "mdateTimeToolStripMenuItem_Click");
            Assert.Equal("PAC2> not support RTC.", Ui.Messages[0]);
        }

        [Fact]
        public void IPAddressWithASecondInterfaceOverUdp()
        {
            Connect("UDP", "127.0.0.2", "23");
            Ui.Call(f, "miPAddressToolStripMenuItem_Click", Ui.With<frmIPConfig>(d =>
            {
                Assert.Equal(new[] { "127.0.0.2", "255.0.0.0", "127.0.0.1", "Station1", "127.0.1.2" }, new[] { d.txtIP.Text, d.txtMask.Text, d.txtGate.Text, d.txtAlias.Text, d.txtIP2.Text });
                d.txtMask.Text = "255.255.0.0";
                d.txtGate.Text = "127.0.0.254";
                d.txtAlias.Text = "Line1";
                d.txtIP2.Text = "127.0.1.9";
                d.txtGate2.Text = "127.0.1.1";
            }));
            // Edited fields arrive on the controller, while the unedited IP and second mask keep
            // their earlier values.
            Assert.Equal(new[] { "127.0.0.2", "255.255.0.0", "127.0.0.254", "Line1", "127.0.1.9", "255.0.0.0", "127.0.1.1" },
                new[] { Lib.GetIP(), Lib.GetMask(), Lib.GetGateway(), Lib.GetAlias(), Lib.GetIP2(), Lib.GetMask2(), Lib.GetGateway2() });
        }

        [Fact]
        public void IPAddressWithoutASecondInterfaceOverComThenReset()
        {
            Connect("COM2");
            Ui.Call(f, "miPAddressToolStripMenuItem_Click", Ui.With<frmIPConfig>(d =>
            {
                // Over COM the second interface box is disabled; ticking chbReset makes the
                // handler reset the controller, which drops the link.
                Assert.False(d.txtIP2.Enabled);
                d.txtAlias.Text = "Pump";
                d.chbReset.Checked = true;
            }));
            // With the link gone, the test reopens COM2 itself to prove the alias written before
            // the reset survived it.
            Assert.Equal(-1, Lib.connectType);
            Assert.True(Lib.OpenCOM("COM2", 115200, 8, 0, 1));
            Assert.Equal("Pump", Lib.GetAlias());
        }

        [Fact]
        public void IPAddressOverTcpReadsOneNetworkReply()
        {
            Connect("TCP", "127.0.0.3", "10000");
            Ui.Call(f, "miPAddressToolStripMenuItem_Click", Ui.With<frmIPConfig>(d =>
            {
                Assert.Equal(new[] { "127.0.0.3", "255.0.0.0", "127.0.0.1", "Station2" }, new[] { d.txtIP.Text, d.txtMask.Text, d.txtGate.Text, d.txtAlias.Text });
                Assert.False(d.txtIP2.Enabled);
                d.txtMask.Text = "255.255.255.0";
                d.txtAlias.Text = "Tank";
            }));
            // GetNetwork returns IP, mask and gateway as one comma-ended string, so the new mask
            // shows up inside it.
            Assert.Equal("IP=127.0.0.3,MASK=255.255.255.0,GATEWAY=127.0.0.1,", Lib.GetNetwork());
            Assert.Equal("Tank", Lib.GetAlias());
        }

        [Fact]
        public void ComPortSettingsAreWritten()
        {
            Connect("UDP", "127.0.0.2", "23");
            Ui.Call(f, "mCOMPortToolStripMenuItem_Click", Ui.Click<frmComPorts>(d =>
            {
                // Row 0 holds COM1's settings as cells; selecting row 1 loads COM2 into lbCOMNo
                // and the editors, whose changed values the dialog then writes.
                Assert.Equal(new object[] { "COM1", 115200, 8, "0(None)", 1 }, d.dgvCOMPorts.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                d.dgvCOMPorts.Rows[1].Selected = true;
                Assert.Equal("COM2", d.lbCOMNo.Text);
                d.cmbBaud.SelectedItem = "19200";
                d.cmbParity.SelectedItem = "2(Odd)";
                d.cmbStopbit.SelectedItem = "2";
            }));
            COMPorts port = Lib.GetCOM()[1];
            // Parity chosen as "2(Odd)" is stored as the number 2; the data bits, left alone, stay
            // 8.
            Assert.Equal(new[] { 2, 19200, 8, 2, 2 }, new[] { port.ComNo, port.Baudrate, port.Databit, port.Parity, port.Stopbit });
        }

        [Fact]
        public void DiskToolSetsSizesAndTheFreeSizeFollows()
        {
            Connect("UDP", "127.0.0.2", "23");
            Ui.Call(f, "btnDiskTool_Click", Ui.Click<frmDiskTool>(d =>
            {
                // Starting values are disk A 448, disk B 512 and 0 for the box named nudReserved.
                Assert.Equal(new[] { 448, 512, 0 }, new[] { d.diskA, d.diskB, d.diskR });
                Box(d, "nudDiskA").Value = 256;
                Box(d, "nudReserved").Value = 64;
            }));
            Assert.Equal(new[] { 256, 512, 64 }, Lib.GetDiskSize());
            // Disk A's three files still take 41477 bytes, so the free size becomes 256 * 1024 -
            // 41477 = 220667.
            Assert.Equal((256 * 1024 - 41477) + " bytes available", Available);
        }

        [Fact]
        public void EraseEmptiesTheChosenDisk()
        {
            Connect("UDP", "127.0.0.2", "23");
            ComboBox disk = Ui.Get<ComboBox>(f, "cmbDisk");
            // Index 1 selects disk B, and the confirmation names that disk.
            disk.SelectedIndex = 1;
            Ui.Call(f, "meraseDiskToolStripMenuItem_Click", Ui.Press(DialogResult.Yes));
            Assert.Equal("Do you want to erase disk B?", Ui.Messages[0]);
            Assert.Empty(RemoteFiles());
            // Emptied disk B shows its full 512 * 1024 = 524288 bytes, while disk A keeps its
            // three named files; the Name filter skips unnamed list entries.
            Assert.Equal(512 * 1024 + " bytes available", Available);
            Assert.Equal(3, Lib.GetFileList().Count(x => x.isDiskA && x.Name != ""));

            disk.SelectedIndex = 0;
            // Disk A is erased through a second handler; its free size returns to 448 * 1024 =
            // 458752.
            Ui.Call(f, "eraseDiskToolStripMenuItem_Click", Ui.Press(DialogResult.Yes));
            Assert.Empty(RemoteFiles());
            Assert.Equal(448 * 1024 + " bytes available", Available);
        }

        [Fact]
        public void PackOnANewAndAnOlderOs()
        {
            Connect("UDP", "127.0.0.2", "23");
            Ui.Call(f, "mpackDiskToolStripMenuItem_Click");
            Assert.Equal("Pack response:Pack disk A OK, 3 file(s)", Ui.Messages[0]);

            // PAC2 answers "unknown command": bin\pack.exe goes to SRAM and runs there.
            Ui.Call(f, "mdisconnectToolStripMenuItem_Click");
            Connect("COM2");
            Ui.Call(f, "mpackDiskToolStripMenuItem_Click");
            // PAC2's disk A holds two files, hence 2 file(s).
            Assert.Equal("Pack response:Pack disk A OK, 2 file(s)", Ui.Messages.Last());
        }

        [Fact]
        public void EepromSaveThenRestore()
        {
            // The file dialogs open in the program's folder.
            string file = Path.Combine(Application.StartupPath, "pac1.eep");
            File.Delete(file);
            Connect("COM1");
            Ui.Get<SaveFileDialog>(f, "saveFileDialog1").FileName = "pac1.eep";
            Ui.Call(f, "saveEEPROMToFileToolStripMenuItem_Click", Ui.Button("Save"));
            byte[] saved = File.ReadAllBytes(file);
            // Save writes the whole EEPROM image, 2048 bytes, to the chosen file.
            Assert.Equal(2048, saved.Length);

            // Flipping every bit of the first byte makes it differ from what the controller holds,
            // so eepdump starting with its two hex digits proves the restore wrote the file.
            saved[0] ^= 0xFF;
            File.WriteAllBytes(file, saved);
            Ui.Get<OpenFileDialog>(f, "openFileDialog1").FileName = "pac1.eep";
            Ui.Call(f, "restoreEEPROMFromFileToolStripMenuItem_Click", Ui.Button("Open"));
            Assert.StartsWith(saved[0].ToString("X2"), Lib.SendCommand("eepdump"));

            // Only an .eep file is restored.
            Ui.Get<OpenFileDialog>(f, "openFileDialog1").FileName = "pac1.txt";
            File.WriteAllBytes(Path.ChangeExtension(file, ".txt"), saved);
            Ui.Call(f, "restoreEEPROMFromFileToolStripMenuItem_Click", Ui.Button("Open"));
            // The .txt copy holds the same bytes but is refused by its extension alone.
            Assert.Equal("Select an eep file.", Ui.Messages.Last());
        }

        [Fact]
        public void QuitFirmwareThenReset()
        {
            Connect("TCP", "127.0.0.2", "10000");
            Ui.Call(f, "contextMenuRemote_Opening");
            Assert.True(Ui.Get<ToolStripMenuItem>(f, "quitFirmwareToolStripMenuItem").Available);
            Ui.Call(f, "quitFirmwareToolStripMenuItem_Click", Ui.Press(DialogResult.Yes));
            Assert.Equal(-1, Lib.connectType);
            // After quitting, port 10000 no longer accepts a TCP connection.
            Lib.TimeoutUDP = 500;
            Assert.False(Lib.ConnectTCP("127.0.0.2", 10000));

            Connect("UDP", "127.0.0.2", "23");
            // UDP on port 23 still answers; a confirmed reset makes port 10000 accept TCP again.
            Ui.Call(f, "mresetToolStripMenuItem_Click", Ui.Press(DialogResult.Yes));
            Assert.Equal("Do you want to reset?", Ui.Messages[0]);
            Assert.True(Lib.ConnectTCP("127.0.0.2", 10000));
        }
    }
}
