/*
 * Exercises how the main form f connects to, lists and drops a controller, reading the outcome
 * from the remote file list, the label above it, the free-size text and the saved connection
 * history. Each transport is tried against the controllers PAC1 and PAC2, and failure paths check
 * the message shown and that no link remains.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MiniOS7_Utility.Tests
{
    public class ConnectionTests : WithControllers
    {
        /// <summary>
        /// PAC1's disk A label suffix: three files of 35, 41232 and 210 bytes add up to 41477.
        /// </summary>
        private const string Pac1Files = "3 file(s), 41477bytes.";

        [Fact]
        public void NewUdpConnectionListsDiskAAndRecordsHistory()
        {
            Connect("UDP", "127.0.0.2", "23");
            Assert.Equal(new[] { "autoexec.bat 35", "demo.exe 41232", "config.ini 210" }, RemoteFiles());
            Assert.Equal("PAC1>127.0.0.2 Port: 23 via UDP," + Pac1Files, RemoteLabel);
            // Free size is disk A's 448 * 1024 = 458752 bytes less the 41477 used, 417275.
            Assert.Equal((448 * 1024 - 41477) + " bytes available", Available);
            Assert.Equal(new[] { "UDP,127.0.0.2,23" }, History());
            // ImageIndex 0 goes with a live link; LastConnectAndQuickConnect shows 1 after a quick
            // disconnect.
            Assert.Equal(0, Ui.Get<Button>(f, "btnQuickConnect").ImageIndex);
            Assert.True(Ui.Get<Button>(f, "btnUpload").Enabled);
        }

        [Fact]
        public void TcpAndComConnectionsListTheirController()
        {
            Connect("TCP", "127.0.0.3", "10000");
            Assert.Equal("PAC2>127.0.0.3 Port: 10000 via TCP,2 file(s), 18840bytes.", RemoteLabel);
            // PAC2 has no disk B, so only disk A is offered.
            Assert.Equal(new object[] { "Disk A" }, Ui.Get<ComboBox>(f, "cmbDisk").Items.Cast<object>());
            Ui.Call(f, "mdisconnectToolStripMenuItem_Click");

            Connect("COM1");
            Assert.Equal("PAC1>COM1," + Pac1Files, RemoteLabel);
            // History lists oldest first, and a COM entry is saved with its baud, data bits,
            // parity letter and stop bits.
            Assert.Equal(new[] { "TCP,127.0.0.3,10000", "COM1,115200,8,N,1" }, History());
        }

        [Fact]
        public void DiskBShowsItsFilesAndFreeSize()
        {
            Connect("UDP", "127.0.0.2", "23");
            ComboBox disk = Ui.Get<ComboBox>(f, "cmbDisk");
            Assert.Equal(new object[] { "Disk A", "Disk B" }, disk.Items.Cast<object>());
            // SelectionChangeCommitted is fired by hand because setting SelectedIndex in code does
            // not raise that event.
            disk.SelectedIndex = 1;
            Ui.Call(f, "cmbDisk_SelectionChangeCommitted");
            Assert.Equal(new[] { "data.log 1024" }, RemoteFiles());
            // 523264 is 512 * 1024 less data.log's 1024 bytes; the label switches to disk B's
            // count too.
            Assert.Equal((512 * 1024 - 1024) + " bytes available", Available);
            Assert.Equal("PAC1>127.0.0.2 Port: 23 via UDP,1 file(s), 1024bytes.", RemoteLabel);

            // A refresh keeps showing disk B.
            Ui.Call(f, "btnRefresh_Click");
            Assert.Equal(1, disk.SelectedIndex);
            Assert.Equal(new[] { "data.log 1024" }, RemoteFiles());
        }

        [Fact]
        public void RefreshRereadsTheController()
        {
            Connect("UDP", "127.0.0.3", "23");
            // A second MiniOS7Lib over TCP erases the disk without the form knowing, so only a
            // reread can show it empty.
            MiniOS7Lib other = new MiniOS7Lib();
            Assert.True(other.ConnectTCP("127.0.0.3", 10000));
            other.EraseDisk();
            other.Disconnect();
            Ui.Call(f, "mrefreshToolStripMenuItem_Click");
            // An empty disk still reports its free size.
            Assert.Empty(RemoteFiles());
            Assert.Equal(448 * 1024 + " bytes available", Available);
            Assert.Equal("PAC2>127.0.0.3 Port: 23 via UDP,0 file(s), 0bytes.", RemoteLabel);
        }

        [Fact]
        public void HistoryEntryConnectsAndMovesToNewest()
        {
            // SetHistory takes entries oldest first; the dialog lists them newest first, so index
            // 2 picks the UDP entry.
            SetHistory("UDP,127.0.0.2,23", "TCP,127.0.0.3,10000", "COM2,115200,8,N,1");
            Ui.Call(f, "mnewConnectionToolStripMenuItem_Click", Ui.With<frmNewConnection>(d =>
            {
                Assert.Equal("COM2,115200,8,N,1", d.lstbHistoryConnect.Items[0]);
                d.tabControlConfig.SelectedIndex = 1;
                d.lstbHistoryConnect.SelectedIndex = 2;
            }));
            Assert.StartsWith("PAC1>127.0.0.2 Port: 23 via UDP", RemoteLabel);
            // The used entry moves to the end, the newest place.
            Assert.Equal(new[] { "TCP,127.0.0.3,10000", "COM2,115200,8,N,1", "UDP,127.0.0.2,23" }, History());
        }

        [Fact]
        public void LastConnectAndQuickConnect()
        {
            Button quick = Ui.Get<Button>(f, "btnQuickConnect");
            // No history yet: nothing happens.
            Ui.Call(f, "btnQuickConnect_Click");
            Assert.Equal(-1, Lib.connectType);

            SetHistory("UDP,127.0.0.2,23", "COM2,115200,8,N,1");
            // Last connect uses the final history entry, COM2, which answers as PAC2.
            Ui.Call(f, "mlastConnectToolStripMenuItem_Click");
            Assert.Equal("PAC2>COM2,2 file(s), 18840bytes.", RemoteLabel);
            // Quick connect toggles: a click on a live link disconnects and shows image 1, the
            // next reconnects and shows image 0.
            Ui.Call(f, "btnQuickConnect_Click");
            Assert.Equal(-1, Lib.connectType);
            Assert.Equal(1, quick.ImageIndex);
            Ui.Call(f, "btnQuickConnect_Click");
            Assert.Equal(2, Lib.connectType);
            Assert.Equal(0, quick.ImageIndex);
        }

        [Fact]
        public void FailingPortOffersTheOtherTransport()
        {
            Lib.TimeoutUDP = 300;
            SetHistory("TCP,127.0.0.2,10001");
            // Pressing No on the offer leaves the form disconnected.
            Ui.Call(f, "mlastConnectToolStripMenuItem_Click", Ui.Press(DialogResult.No));
            Assert.StartsWith("Fail to connect via TCP port 10001.", Ui.Messages[0]);
            Assert.Equal(-1, Lib.connectType);

            // Pressing Yes after UDP port 24 fails retries over TCP, which lands on port 10000 as
            // the label shows.
            Connect("UDP", "127.0.0.2", "24", Ui.Press(DialogResult.Yes));
            Assert.StartsWith("Fail to connect via UDP port 24.", Ui.Messages[0]);
            Assert.Equal("PAC1>127.0.0.2 Port: 10000 via TCP," + Pac1Files, RemoteLabel);
        }

        [Fact]
        public void NoAnswerIsAFailedConnection()
        {
            Lib.TimeoutUDP = 300;
            Assert.False(Lib.ConnectUDP("127.0.0.9", 23));
            Assert.Empty(Lib.GetFileList());

            // A controller that stops answering gives an empty list: "Connect Fail !".
            Connect("TCP", "127.0.0.2", "10000");
            Lib.SendCommand("quit");
            Ui.Call(f, "btnRefresh_Click");
            Assert.Equal("Connect Fail ! ", Ui.Messages[0]);
            Assert.False(Ui.Get<Button>(f, "btnUpload").Enabled);
        }

        [Fact]
        public void DisconnectAndCloseDropTheLink()
        {
            Connect("UDP", "127.0.0.2", "23");
            Ui.Call(f, "mdisconnectToolStripMenuItem_Click");
            Assert.Equal(-1, Lib.connectType);
            Assert.Empty(RemoteFiles());
            Assert.False(Ui.Get<Button>(f, "btnRefresh").Enabled);
            Assert.True(Ui.Get<Button>(f, "btnConnect").Enabled);

            Connect("COM1");
            // Closing the form also drops the link and closes the serial port.
            f.Close();
            Assert.Equal(-1, Lib.connectType);
            Assert.False(Lib.MySerialPort.IsOpen);
        }
    }
}
