/*
 * Exercises the upload paths of the main form against simulated controllers: plain files sent to
 * disk A or disk B, .hex archives, drag and drop, a size check, UPX compression and OS image
 * updates. Each test writes its input files into a per-class temp folder, connects over UDP, TCP
 * or COM1, then drives the form's handlers by name. It checks the remote listing, the free-space
 * label and the dialog messages. The helpers Make, Upload, Image and UpdateOS keep the order
 * browse, select, act, so the form always sees a fresh local listing before a selection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace MiniOS7_Utility.Tests
{
    public class UploadTests : WithControllers
    {
        private readonly string dir = Ui.Temp("upload");

        /// <summary>
        /// Writes size bytes of the pattern (byte)(i * 31), so content varies from byte to byte;
        /// for example, i = 9 gives 279, which wraps to 23. Returns the full path, which drop tests
        /// need.
        /// </summary>
        private string Make(string name, int size)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)(i * 31)).ToArray());
            return path;
        }

        /// <summary>
        /// Browsing first refreshes the local list, so files made after an earlier browse can be
        /// selected by name.
        /// </summary>
        private void Upload(params string[] names)
        {
            Browse(dir);
            SelectLocal(names);
            Ui.Call(f, "btnUpload_Click");
        }

        [Fact]
        public void TwoFilesLandOnDiskA()
        {
            Make("a.bin", 3000);
            Make("b.txt", 700);
            Connect("UDP", "127.0.0.2", "23");
            Upload("a.bin", "b.txt");
            Assert.Equal(new[] { "autoexec.bat 35", "demo.exe 41232", "config.ini 210", "a.bin 3000", "b.txt 700" }, RemoteFiles());
            // Disk A's 448 KiB less the three existing files (35 + 41232 + 210 = 41477) and the
            // two uploads (3000 + 700 = 3700).
            Assert.Equal((448 * 1024 - 41477 - 3700) + " bytes available", Available);
        }

        [Fact]
        public void AFileLandsOnDiskB()
        {
            Make("c.dat", 1500);
            Connect("COM1");
            ComboBox disk = Ui.Get<ComboBox>(f, "cmbDisk");
            disk.SelectedIndex = 1;
            // Setting SelectedIndex alone raises no commit event, so the handler is called by hand
            // to switch to disk B.
            Ui.Call(f, "cmbDisk_SelectionChangeCommitted");
            Upload("c.dat");
            Assert.Equal(new[] { "data.log 1024", "c.dat 1500" }, RemoteFiles());
            // Disk B's 512 KiB less data.log and c.dat: 1024 + 1500 = 2524.
            Assert.Equal((512 * 1024 - 2524) + " bytes available", Available);
        }

        [Fact]
        public void HexArchivesUploadTheirEntriesOnlyWithAManifest()
        {
            using (ZipFile zip = new ZipFile())
            {
                // app.hex carries MANIFEST.INI and bare.hex does not, so only app.hex's entries
                // are expected on the controller.
                zip.AddEntry("MANIFEST.INI", "[files]");
                zip.AddEntry("run.exe", new byte[1200]);
                zip.AddEntry("run.ini", new byte[3]);
                zip.Save(Path.Combine(dir, "app.hex"));
            }
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("other.exe", new byte[900]);
                zip.Save(Path.Combine(dir, "bare.hex"));
            }
            // The user's own archive beside the .hex is left alone.
            File.WriteAllText(Path.Combine(dir, "app.zip"), "mine");
            Connect("TCP", "127.0.0.3", "10000");
            Upload("bare.hex");
            // bare.hex has no manifest, so the listing keeps only the controller's original two
            // files.
            Assert.Equal(new[] { "hello.exe 18776", "setup.dat 64" }, RemoteFiles());
            Upload("app.hex");
            Assert.Equal(new[] { "hello.exe 18776", "setup.dat 64", "run.exe 1200", "run.ini 3" }, RemoteFiles());
            // The extracted entries and the copy are gone.
            Assert.Equal(new[] { "app.hex", "app.zip", "bare.hex" }, Directory.GetFileSystemEntries(dir).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("mine", File.ReadAllText(Path.Combine(dir, "app.zip")));
        }

        [Fact]
        public void DragFromTheListAndDropFromAFileManager()
        {
            Make("drag.bin", 100);
            string dropped = Make("drop.bin", 200);
            Connect("UDP", "127.0.0.3", "23");
            Browse(dir);
            SelectLocal("drag.bin");
            ListView list = Ui.Get<ListView>(f, "lstViewLocalFile");
            // The data object wraps the list's selected items, the form a drag from the local list
            // takes, unlike a file-manager drop.
            DragEventArgs fromList = new DragEventArgs(new DataObject(list.SelectedItems), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            Ui.Invoke(f, "dgvRemoteFile_DragEnter", f, fromList);
            // DragEnter must offer Copy, or a real drop would be rejected before DragDrop runs.
            Assert.Equal(DragDropEffects.Copy, fromList.Effect);
            Ui.Run(() => Ui.Invoke(f, "dgvRemoteFile_DragDrop", f, fromList));
            // An empty file is kept on the controller but not listed.
            DragEventArgs fromFiles = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Make("empty.bin", 0), dropped }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            Ui.Run(() => Ui.Invoke(f, "dgvRemoteFile_DragDrop", f, fromFiles));
            Assert.Equal(new[] { "hello.exe 18776", "setup.dat 64", "drag.bin 100", "drop.bin 200" }, RemoteFiles());
            // The Upload button after a drop sends the list's selection, not the dropped files.
            Make("after.bin", 300);
            // after.bin is the only file selected, so only it is added, even though the two
            // dropped files were uploaded just before.
            Upload("after.bin");
            Assert.Equal(new[] { "hello.exe 18776", "setup.dat 64", "drag.bin 100", "drop.bin 200", "after.bin 300" }, RemoteFiles());
        }

        [Fact]
        public void ASetTooBigForTheDiskIsRefused()
        {
            Make("big1.bin", 300 * 1024);
            Make("big2.bin", 200 * 1024);
            Connect("UDP", "127.0.0.3", "23");
            Upload("big1.bin", "big2.bin");
            // 300 KiB plus 200 KiB goes beyond disk A's free space. The whole set is refused with
            // one message, and neither file is sent.
            Assert.StartsWith("Not enough space on disk A", Ui.Messages.Single());
            Assert.Equal(new[] { "hello.exe 18776", "setup.dat 64" }, RemoteFiles());
        }

        [Fact]
        public void CompressExeRunsUpxBeforeAndAfter()
        {
            string exe = Make("tool.exe", 500);
            Connect("UDP", "127.0.0.2", "23");
            // The flag is static, so it is reset in finally to keep it from leaking into other
            // tests when the upload throws.
            frmMain.isUPX = true;
            try
            {
                Upload("tool.exe");
            }
            finally
            {
                frmMain.isUPX = false;
            }
            // The packed file went up; the local one is unpacked again afterwards.
            Assert.Contains(RemoteFiles(), r => r.StartsWith("tool.exe ") && int.Parse(r.Substring(9)) < 500);
            string[] lines = ToolLog(2);
            // The local file goes back to 500 bytes only after the unpack runs, so the test waits
            // for it before asserting.
            Ui.Until(() => new FileInfo(exe).Length == 500);
            Assert.Equal(500, new FileInfo(exe).Length);
            Assert.Contains(lines, l => l.StartsWith("upx.exe") && l.EndsWith("args=" + exe));
            Assert.Contains(lines, l => l.StartsWith("upx.exe") && l.EndsWith("args=-d " + exe));
        }

        /// <summary>
        /// Builds a 4096-byte image with a version header: the year as an offset from 2000 (2017 is
        /// stored as 17), then month, day, major and minor version, build and OS type at fixed
        /// offsets.
        /// </summary>
        private string Image(string name, int year, int month, int day, int main, int minor, int build, byte type)
        {
            byte[] image = new byte[4096];
            image[13] = (byte)(year - 2000);
            image[14] = (byte)month;
            image[15] = (byte)day;
            image[16] = (byte)main;
            image[17] = (byte)minor;
            image[20] = (byte)build;
            image[21] = type;
            File.WriteAllBytes(Path.Combine(dir, name), image);
            return name;
        }

        /// <summary>
        /// answers are passed to the handler call to reply to any dialogs the update opens.
        /// </summary>
        private void UpdateOS(string name, params Action<Form>[] answers)
        {
            Browse(dir);
            SelectLocal(name);
            Ui.Call(f, "mupdateMiniOS7ImageToolStripMenuItem_Click", answers);
        }

        [Fact]
        public void OsImageUpdatesTheVersion()
        {
            // The left context menu offers the update on every link but TCP.
            ToolStripMenuItem update = Ui.Get<ToolStripMenuItem>(f, "updateMiniOS7ImageToolStripMenuItem");
            Connect("TCP", "127.0.0.2", "10000");
            Ui.Call(f, "contextMenuLocal_Opening");
            // A TCP link hides the update item; after disconnecting, a UDP link shows it again.
            Assert.False(update.Available);
            Ui.Call(f, "mdisconnectToolStripMenuItem_Click");
            Connect("UDP", "127.0.0.2", "23");
            Ui.Call(f, "contextMenuLocal_Opening");
            Assert.True(update.Available);
            UpdateOS(Image("new.img", 2017, 2, 3, 2, 6, 1, 0x52));
            // Major 2 and minor 6 read back as "2.06", and build 1 as "001".
            Assert.EndsWith("Ver. 2.06 build 001,Feb 03 2017", Lib.SendCommand("ver"));
        }

        [Fact]
        public void OsImageChecksTypeVersionAndSelection()
        {
            Connect("COM1");
            UpdateOS(Image("other.img", 2017, 2, 3, 2, 6, 1, 0x31));
            Assert.Equal("The OS type \"0x31\" from the IMG file is different the controller.", Ui.Messages.Single());
            // Same version as the controller (2.05 build 003, 2016 Jan 12); answering No leaves it
            // unchanged.
            UpdateOS(Image("same.img", 2016, 1, 12, 2, 5, 3, 0x52), Ui.Press(DialogResult.No));
            Assert.StartsWith("The OS image file version is the same as the OS version in the PAC(2.05 003, 2016 Jan 12)", Ui.Messages.Single());
            // An older image (2.04) with Yes answered installs anyway, so ver then reports 2.04
            // build 009.
            UpdateOS(Image("old.img", 2015, 1, 1, 2, 4, 9, 0x52), Ui.Press(DialogResult.Yes));
            Assert.StartsWith("The OS version in the PAC(2.05) is newer than the OS image file version(2.04)", Ui.Messages.First());
            Assert.EndsWith("Ver. 2.04 build 009,Jan 01 2015", Lib.SendCommand("ver"));
            // Called with no names, so nothing is selected and the update must ask for an image.
            SelectLocal();
            Ui.Call(f, "mupdateMiniOS7ImageToolStripMenuItem_Click");
            Assert.Equal("An OS Image file needs to be selected.", Ui.Messages.Single());
        }
    }
}
