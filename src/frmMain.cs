/*
 * A two-pane file manager for a controller reached through the shared static MiniOS7Lib instance.
 * The left pane lists local folders through shell calls, and the right pane lists the device's
 * Disk A or Disk B files from the cached lstFiles. Every connect path (new, history, quick,
 * search) ends in getFileList, which refreshes the grid and calls setToolstripMenuItemsEnable.
 * That method also stores the connection state in btnQuickConnect.ImageIndex. Uploads fill the
 * static lstfileName and uploadCase before frmUploading is shown. Settings and connection history
 * live in the XMLProject file: "History/Count" plus "ConnectionN" entries, with the newest at
 * Count-1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using System.Net.Sockets;
using System.Linq;


namespace MiniOS7_Utility
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// connectType is compared with these three values everywhere; uploadFiles, updateOSImage
        /// and uploadR also test connectType &gt; -1, so a negative value makes those three do
        /// nothing.
        /// </summary>
        private const int UDP_CONNECT = 0;
        private const int TCP_CONNECT = 1;
        private const int COM_CONNECT = 2;
        /// <summary>
        /// Used to bring a freshly started console tool to the front before SendKeys types into it,
        /// because SendKeys goes to whichever window has focus.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern int SetForegroundWindow(IntPtr point);
        /// <summary>
        /// Paths queued for the next upload. Every upload path clears and refills it just before
        /// frmUploading is shown; it is public static, so it is not passed to that form as an
        /// argument.
        /// </summary>
        public static List<string> lstfileName = new List<string>();
        /// <summary>
        /// Bare file name; Form1_Load joins it to Application.StartupPath to form the settings file
        /// path, so the settings sit beside the executable.
        /// </summary>
        private string setupIniFile = "MiniOS7Utility.ini";
        /// <summary>
        /// The single connection object for the whole program. It is static and is also handed to
        /// frmBroadcast, which uses the same instance when searching.
        /// </summary>
        public static MiniOS7Lib miniOS7;
        /// <summary>
        /// Created in Form1_Load before any setting is read; every handler that reads or writes
        /// settings or history assumes it already exists.
        /// </summary>
        public XMLProject project = null;
        /// <summary>
        /// Last result of miniOS7.GetFileList: entries for both disks, each flagged by isDiskA.
        /// loadRemoteDisk filters it without asking the device again, and uploadFiles hands it to
        /// frmUploading.
        /// </summary>
        private List<FileListInfo> lstFiles = null;
        /// <summary>
        /// Backing list for cmbDrivers. cmbDrivers_DrawItem indexes it in parallel with the combo
        /// items, so the two must always hold the same entries in the same order.
        /// </summary>
        private List<Driver> lstDrivers = new List<Driver>();
        /// <summary>
        /// The folder the Back button returns to. Each navigation sets it to the folder being left
        /// before the new listing is loaded.
        /// </summary>
        private string oldPath;
        public static bool isUPX;
        /// <summary>
        /// Mirrors the "delayBetweenFile" setting, 50 when unset. This form only stores it; it is
        /// public static so it can be read without passing it along.
        /// </summary>
        public static int iDelayBetweenfile;

        /// <summary>
        /// Drive and top-level rows start at LEVEL_PARENT. getParentDirectory adds one per ancestor
        /// step, so IndentLevel can exceed LEVEL_CHILD for deep paths.
        /// </summary>
        private const int LEVEL_PARENT = 0;
        private const int LEVEL_CHILD = 1;
        /// <summary>
        /// Remembers the chosen disk across getFileList, which clears cmbDisk.Items and would
        /// otherwise lose the selection.
        /// </summary>
        private int iIndexOfcmbDriver = 0;
        /// <summary>
        /// Shared shell-info buffer reused by every SHGetFileInfo call in Form1_Load and
        /// getLocalFileList; each call overwrites the previous result.
        /// </summary>
        private NativeMethods.SHFILEINFO shfi = new NativeMethods.SHFILEINFO();
        /// <summary>
        /// Only written to the console on each quick-connect click.
        /// </summary>
        int clickCount = 0;
        /// <summary>
        /// currentPath and isbtnBackClick form a two-state toggle, so Back alternates between the
        /// current folder and oldPath.
        /// </summary>
        string currentPath;
        bool isbtnBackClick = true;
        /// <summary>
        /// Tells the upload dialog which kind of transfer is queued: "A" or "B" for a disk, "OS"
        /// for an image update, "R" for an SRAM upload.
        /// </summary>
        public static string uploadCase;
        /// <summary>
        /// Set to false while loadcmbDriverItems rebuilds the combo, so the SelectedIndexChanged
        /// events raised by rebinding do not trigger a second folder listing.
        /// </summary>
        private bool iscmbDriverCanChange = true;
        /// <summary>
        /// True only while a file dropped from outside the program is being uploaded; it tells
        /// uploadFiles to take its paths from lstFromFileDrop instead of the list view.
        /// </summary>
        bool isFromDrop = false;
        List<string> lstFromFileDrop = new List<string>();

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Startup order matters here. project must exist before settings are read, miniOS7 must
        /// exist before its timeouts are set, and the local listing must run before the system
        /// image list is attached to the list view.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The title is built from the assembly's major.minor version and the executable's last
            // write time, formatted yyyy/MM/dd, for example "MiniOS7 Utility Version 1.2
            // (yyyy/MM/dd)".
            System.Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            DateTime datetime = new FileInfo(Assembly.GetExecutingAssembly().Location).LastWriteTime;
            this.Text = "MiniOS7 Utility Version " + ver.Major.ToString() + "." + ver.Minor.ToString() + " (" + datetime.ToString("yyyy/MM/dd") + ")";
            project = new XMLProject();
            project.ProjectFilePath = Application.StartupPath + "\\" + setupIniFile;

            lstFiles = new List<FileListInfo>();
            // Starts in the disconnected state: connection-only controls are disabled and the
            // quick-connect image index becomes 1.
            setToolstripMenuItemsEnable(false);
            miniOS7 = new MiniOS7Lib();
            // GetSystem returns "" for a missing key, and that selects the default. A stored value
            // that is not numeric makes int.Parse throw during load.
            string sBroadcast = project.GetSystem("BroadcastTimeout");
            if (sBroadcast != "")
            {
                miniOS7.BroadcastTimeout = int.Parse(sBroadcast);
            }
            else
            {
                miniOS7.BroadcastTimeout = 5000;
            }
            sBroadcast = project.GetSystem("UDPTimeout");
            if (sBroadcast != "")
            {
                miniOS7.TimeoutUDP = int.Parse(sBroadcast);
            }
            else
            {
                miniOS7.TimeoutUDP = 2000;
            }
            sBroadcast = project.GetSystem("COMTimeout");
            if (sBroadcast != "")
            {
                miniOS7.TimeoutCOM = int.Parse(sBroadcast);
            }
            else
            {
                miniOS7.TimeoutCOM = 5000;
            }
            // bool.Parse accepts only "true" or "false" in any letter case; the options dialog
            // writes exactly these strings.
            string sUPX = project.GetSystem("isCompressEXE");
            if (sUPX != "")
            {
                isUPX = bool.Parse(sUPX);
            }
            else
            {
                isUPX = false;
            }
            sUPX = project.GetSystem("delayBetweenFile");
            if (sUPX != "")
            {
                iDelayBetweenfile = int.Parse(sUPX);
            }
            else
            {
                iDelayBetweenfile = 50;
            }
            // Network set-up runs after the timeouts are assigned, so the values above are already
            // in place when it runs.
            miniOS7.InitNetwork();
            // Falls back to the program folder when no last path is stored or the stored folder
            // has since been removed.
            string lastPath = project.GetSystem("lastPath");
            if (lastPath == "" || !Directory.Exists(lastPath))
            {
                lastPath = Application.StartupPath;
            }
            // The combo is rebuilt first so that it shows the path's ancestor chain;
            // getLocalFileList then fills the list and writes lastPath back to the settings.
            loadcmbDriverItems(lastPath);
            getLocalFileList(lastPath);
            // Before any navigation, Back leads to the program folder.
            oldPath = Application.StartupPath;
            // With SHGFI_SYSICONINDEX and an empty path, the return value is the system small-icon
            // image list, so the iIcon indexes from later SHGetFileInfo calls can be used as list
            // view image indexes.
            IntPtr imageListSmall = NativeMethods.SHGetFileInfo("", 0, ref shfi,
                (uint)Marshal.SizeOf(shfi), (uint)(NativeMethods.FileInfoFlags.SHGFI_SYSICONINDEX | NativeMethods.FileInfoFlags.SHGFI_SMALLICON));

            // LVM_SETIMAGELIST returns the image list the control held before; that earlier list
            // is destroyed, while the system list just attached is left alone.
            IntPtr himl = NativeMethods.SendMessage(lstViewLocalFile.Handle, NativeMethods.LVM_SETIMAGELIST, NativeMethods.LVSIL_SMALL, imageListSmall);
            if ((himl != IntPtr.Zero))
            {
                NativeMethods.ImageList_Destroy(himl);
            }
            NativeMethods.SetWindowTheme(lstViewLocalFile.Handle, "Explorer", null);

            toolTip1.SetToolTip(btnBack, "Previous Page");
            toolTip1.SetToolTip(btnQuickConnect, "Last Connection");
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            miniOS7.Disconnect();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user picks, not for the SelectedIndex
        /// assignments in getFileList, so this redraw is not triggered by programmatic changes.
        /// </summary>
        private void cmbDisk_SelectionChangeCommitted(object sender, EventArgs e)
        {
            loadRemoteDisk();
        }

        /// <summary>
        /// Shows one disk from the cached lstFiles; cmbDisk index 0 is Disk A and any other index
        /// is Disk B. Only entries with a non-empty name and a non-zero size become rows. Every
        /// entry of the chosen disk, even a skipped one, overwrites freeSize, so the free space
        /// comes from the last matching entry. The status label keeps its text up to and including
        /// the first comma and replaces the rest with the new counts.
        /// </summary>
        private void loadRemoteDisk()
        {
            if (lstFiles.Count > 0)
            {
                bool isDiskA = false;
                if (cmbDisk.SelectedIndex == 0)
                {
                    isDiskA = true;
                }
                dgvRemoteFile.Rows.Clear();
                int fileSize = 0;
                Disk freeSize = new Disk(0, 0);
                for (int i = 0; i < lstFiles.Count; i++)
                {
                    if (lstFiles[i].isDiskA == isDiskA)
                    {
                        if (lstFiles[i].Name != "" && lstFiles[i].Size != 0)
                        {
                            dgvRemoteFile.Rows.Add(1);
                            // The "No" column is the zero-based row position, which is also the
                            // number the Run command sends as "RUN #n".
                            dgvRemoteFile.Rows[dgvRemoteFile.Rows.Count - 1].Cells[0].Value = dgvRemoteFile.Rows.Count - 1;
                            dgvRemoteFile.Rows[dgvRemoteFile.Rows.Count - 1].Cells[1].Value = lstFiles[i].Name;
                            dgvRemoteFile.Rows[dgvRemoteFile.Rows.Count - 1].Cells[2].Value = lstFiles[i].Size;
                            dgvRemoteFile.Rows[dgvRemoteFile.Rows.Count - 1].Cells[3].Value = lstFiles[i].FileDateTime;
                            fileSize = fileSize + lstFiles[i].Size;
                        }
                        freeSize = lstFiles[i].FreeSize;
                    }
                }
                if (isDiskA)
                {
                    lbAvailableSize.Text = freeSize.A.ToString() + " bytes available";
                }
                else
                {
                    lbAvailableSize.Text = freeSize.B.ToString() + " bytes available";
                }

                // Example: "...via UDP, 3 file(s), 900bytes." with Disk B showing 2 files of 400
                // bytes becomes "...via UDP,2 file(s), 400bytes.".
                toolStripRemoteLabel.Text = toolStripRemoteLabel.Text.Substring(0, toolStripRemoteLabel.Text.IndexOf(",") + 1) + dgvRemoteFile.Rows.Count.ToString() + " file(s), " + fileSize.ToString() + "bytes.";
            }
        }

        /// <summary>
        /// Reloads the device listing and rebuilds the disk selector. An empty result from
        /// GetFileList counts as a failed connection: an error is shown and the controls are
        /// disabled. Every connect path therefore relies on this method to tell success from
        /// failure and to switch the UI into the connected state.
        /// </summary>
        private void getFileList()
        {
            lstFiles.Clear();
            dgvRemoteFile.Rows.Clear();
            // The index is saved before the items are cleared, because clearing resets
            // SelectedIndex to -1.
            if (cmbDisk.SelectedIndex > -1)
                iIndexOfcmbDriver = cmbDisk.SelectedIndex;
            cmbDisk.Items.Clear();
            // Replaces the cached list; loadRemoteDisk and uploadFiles read this new instance.
            lstFiles = miniOS7.GetFileList();
            string fileprompt = "";
            // The prompt names the link: "IP Port: n via UDP/TCP, " for network links, or
            // "COMx,baud,data,parity,stop. " for serial, and the counts are appended after it.
            if (miniOS7.connectType == UDP_CONNECT)
            {
                fileprompt = miniOS7.thePrompt + miniOS7.theConnectedIP + " Port: " + miniOS7.remotePort_UDP.ToString() + " via UDP, ";
            }
            else if (miniOS7.connectType == TCP_CONNECT)
            {
                fileprompt = miniOS7.thePrompt + miniOS7.theConnectedIP + " Port: " + miniOS7.remotePort_TCP.ToString() + " via TCP, ";
            }
            else if (miniOS7.connectType == COM_CONNECT)
            {
                fileprompt = miniOS7.thePrompt + miniOS7.theConnectedIP + "," + miniOS7.theBaudrate.ToString() + "," + miniOS7.theDatabit.ToString() + "," + miniOS7.theParity + "," + miniOS7.theStopbit.ToString() + ". ";
            }

            if (lstFiles.Count > 0)
            {
                int fileSize = 0;
                // The first pass always fills the grid with Disk A entries, whichever disk was
                // selected before.
                for (int i = 0; i < lstFiles.Count; i++)
                {
                    if (lstFiles[i].isDiskA)
                    {
                        if (lstFiles[i].Name != "" && lstFiles[i].Size != 0)
                        {
                            dgvRemoteFile.Rows.Add(1);
                            dgvRemoteFile.Rows[dgvRemoteFile.Rows.Count - 1].Cells[0].Value = dgvRemoteFile.Rows.Count - 1;
                            dgvRemoteFile.Rows[dgvRemoteFile.Rows.Count - 1].Cells[1].Value = lstFiles[i].Name;
                            dgvRemoteFile.Rows[dgvRemoteFile.Rows.Count - 1].Cells[2].Value = lstFiles[i].Size;
                            dgvRemoteFile.Rows[dgvRemoteFile.Rows.Count - 1].Cells[3].Value = lstFiles[i].FileDateTime;
                            fileSize = fileSize + lstFiles[i].Size;
                        }
                    }
                }
                toolStripRemoteLabel.Text = fileprompt + dgvRemoteFile.Rows.Count.ToString() + " file(s), " + fileSize.ToString() + "bytes.";
                // The free space of both disks is read from the first entry; a positive B value is
                // what makes Disk B selectable.
                Disk freeSpace = lstFiles[0].FreeSize;
                lbAvailableSize.Text = freeSpace.A.ToString() + " bytes available";

                cmbDisk.Items.Add("Disk A");

                if (freeSpace.B > 0)
                {
                    cmbDisk.Items.Add("Disk B");
                }
                // Example: Disk B (index 1) was selected before, but the device now reports no B
                // space, so there is one item and 1 > 1 fails; Disk A is selected and the Disk A
                // grid from the loop above stays.
                if (cmbDisk.Items.Count > iIndexOfcmbDriver)
                {
                    cmbDisk.SelectedIndex = iIndexOfcmbDriver;
                    // Assigning SelectedIndex does not raise SelectionChangeCommitted, so the grid
                    // for the restored disk is redrawn here directly.
                    loadRemoteDisk();
                }
                else
                {
                    cmbDisk.SelectedIndex = 0;
                }
                setToolstripMenuItemsEnable(true);
            }
            else
            {
                lbAvailableSize.Text = "- bytes available";
                MessageBox.Show("Connect Fail ! ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                setToolstripMenuItemsEnable(false);
            }
        }

        /// <summary>
        /// Only the grid and the enabled states are reset; lstFiles, the cmbDisk items and the
        /// labels keep their last values.
        /// </summary>
        private void clearAfterDisconnect()
        {
            dgvRemoteFile.Rows.Clear();
            setToolstripMenuItemsEnable(false);
        }

        /// <summary>
        /// Puts every control into the connected or the disconnected state. The quick-connect image
        /// index doubles as the state flag: 0 means connected and 1 means disconnected, and
        /// btnQuickConnect_Click tests it. The panel holding that button and the host-list item
        /// stay enabled in both states.
        /// </summary>
        private void setToolstripMenuItemsEnable(bool isConnect)
        {
            cmbDisk.Enabled = isConnect;
            dgvRemoteFile.Enabled = isConnect;
            if (isConnect)
            {
                btnQuickConnect.ImageIndex = 0;
            }
            else
            {
                btnQuickConnect.ImageIndex = 1;
            }
            panelQucikConnect.Enabled = true;
            mupdateMiniOS7ImageToolStripMenuItem.Enabled = isConnect;
            mhostListToolStripMenuItem.Enabled = true;

            mnewConnectionToolStripMenuItem.Enabled = !isConnect;
            mlastConnectToolStripMenuItem.Enabled = !isConnect;
            mdisconnectToolStripMenuItem.Enabled = isConnect;
            msearchToolStripMenuItem.Enabled = !isConnect;

            muploadToolStripMenuItem.Enabled = isConnect;
            mdiskToolToolStripMenuItem.Enabled = isConnect;
            mrefreshToolStripMenuItem.Enabled = isConnect;
            minformationToolStripMenuItem.Enabled = isConnect;
            moSTypeToolStripMenuItem.Enabled = isConnect;
            meraseDiskToolStripMenuItem.Enabled = isConnect;
            mpackDiskToolStripMenuItem.Enabled = isConnect;
            meEPROMToolStripMenuItem.Enabled = isConnect;
            mresetToolStripMenuItem.Enabled = isConnect;

            mdateTimeToolStripMenuItem.Enabled = isConnect;
            miPAddressToolStripMenuItem.Enabled = isConnect;
            mCOMPortToolStripMenuItem.Enabled = isConnect;

            mconsoleToolStripMenuItem.Enabled = isConnect;

            contextMenuLocal.Enabled = isConnect;

            btnConnect.Enabled = !isConnect;
            btnRefresh.Enabled = isConnect;
            btnSearch.Enabled = !isConnect;
            btnInfo.Enabled = isConnect;
            btnConsole.Enabled = isConnect;
            btnUpload.Enabled = isConnect;
            btnDiskTool.Enabled = isConnect;
        }

        /// <summary>
        /// Toggles the link. When disconnected (image index 1), it replays the newest history entry
        /// without adding a new one. When connected, it disconnects.
        /// </summary>
        private void btnQuickConnect_Click(object sender, EventArgs e)
        {
            clickCount++;
            Console.WriteLine("click=" + clickCount.ToString());
            if (btnQuickConnect.ImageIndex == 1)
            {
                this.Cursor = Cursors.WaitCursor;
                // A missing Count is read as 0, and then the click does nothing but reset the
                // cursor.
                string strCount = project.GetValue("History", "Count");
                int iCount = 0;
                if (strCount != "")
                {
                    iCount = int.Parse(strCount);
                }
                if (iCount > 0)
                {
                    // Entries have the form "TCP,ip,port", "UDP,ip,port" or
                    // "COMn,baud,data,parityLetter,stop". With Count "3", "Connection2" is read.
                    string[] args = project.GetValue("History", "Connection" + (iCount - 1).ToString()).Split(',');
                    if (args[0] == "TCP")
                    {
                        // If the stored TCP port fails, the user is offered UDP port 23 on the
                        // same address; declining or failing ends the attempt with no state
                        // change.
                        if (!miniOS7.ConnectTCP(args[1], int.Parse(args[2])))
                        {
                            if (MessageBox.Show("Fail to connect via TCP port " + args[2] + ".\r\nWould you likt to connect to the module via UDP port 23?", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                if (!miniOS7.ConnectUDP(args[1], 23))
                                {
                                    MessageBox.Show("Fail to connect via UDP.", "MiniOS7 Utility Connect");
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }
                    }
                    else if (args[0] == "UDP")
                    {
                        // The UDP fallback is the reverse: TCP port 10000 on the same address.
                        if (!miniOS7.ConnectUDP(args[1], int.Parse(args[2])))
                        {
                            if (MessageBox.Show("Fail to connect via UDP port " + args[2] + ".\r\nWould you likt to connect to the module via TCP port 10000?", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                if (!miniOS7.ConnectTCP(args[1], 10000))
                                {
                                    MessageBox.Show("Fail to connect via TCP.", "MiniOS7 Utility Connect");
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Parity letters map N=0, E=1, O=2, M=3, S=4; any other letter leaves 0.
                        int iParity = 0;
                        switch (args[3])
                        {
                            case "N":
                                iParity = 0;
                                break;
                            case "E":
                                iParity = 1;
                                break;
                            case "O":
                                iParity = 2;
                                break;
                            case "M":
                                iParity = 3;
                                break;
                            case "S":
                                iParity = 4;
                                break;
                        }
                        // Example: "COM3,115200,8,E,1" opens COM3 at 115200 baud, 8 data bits,
                        // parity 1, 1 stop bit.
                        if (!miniOS7.OpenCOM(args[0], int.Parse(args[1]), int.Parse(args[2]), iParity, int.Parse(args[4])))
                        {
                            MessageBox.Show("Fail to open " + args[0], "MiniOS7 Utility Connect");
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                    // Reached after any successful open or fallback; whether the session really
                    // works is decided by getFileList.
                    getFileList();
                }
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                miniOS7.Disconnect();
                clearAfterDisconnect();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Starts the selected remote program (.exe, .bat or .com by substring match) through an
        /// external console tool, by typing "RUN #n" into it. Over UDP the tool is bin\7188EU.exe
        /// started after a UDP reconnect on port 23. Over COM this form releases the port and
        /// bin\7188XW.exe is started for it. Over TCP only a message is shown.
        /// </summary>
        private void runToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmNewConnection frmNew = new frmNewConnection();
            frmNew.project = project;

            if (dgvRemoteFile.SelectedRows.Count > 0)
            {
                if (miniOS7.connectType == UDP_CONNECT)
                {
                    // CurrentRow.Index equals the row's "No" value, and that number is what the
                    // device's RUN command receives.
                    int index = dgvRemoteFile.CurrentRow.Index;
                    string filename = dgvRemoteFile.CurrentRow.Cells[1].Value.ToString().ToLower();
                    if (filename.IndexOf(".exe") > -1 || filename.IndexOf(".bat") > -1 || filename.IndexOf(".com") > -1)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // DoEvents lets the wait cursor appear before the one-second pause that
                        // precedes the reconnect.
                        Application.DoEvents();
                        Thread.Sleep(1000);
                        if (miniOS7.ConnectUDP(miniOS7.theConnectedIP, 23))
                        {
                            int iCount = 0;
                            string strCount = project.GetValue("History", "Count");
                            if (strCount != "")
                            {
                                iCount = int.Parse(strCount);
                            }
                            // A history entry is appended and the list reloaded before the console
                            // tool starts, so the grid reflects the reconnected session.
                            project.SetValue("History", "Connection" + iCount.ToString(), "TCP," + miniOS7.theConnectedIP + "," + miniOS7.remotePort_TCP);
                            project.SetValue("History", "Count", (iCount + 1).ToString());
                            project.Save();
                            getFileList();

                            ProcessStartInfo pInfo = new ProcessStartInfo();
                            pInfo.WorkingDirectory = Application.StartupPath + "\\bin";
                            pInfo.FileName = Application.StartupPath + "\\bin\\7188EU.exe";
                            Process p;
                            p = new Process();
                            p.StartInfo = pInfo;
                            p.Start();
                            // The tool gets one second to open. Then Enter, the SendKeys sequence
                            // "(^ )" and "RUN #n" + Enter are typed into the focused window, so
                            // any focus change in that second sends the keys elsewhere.
                            SetForegroundWindow(p.MainWindowHandle);
                            Thread.Sleep(1000);
                            SendKeys.SendWait("\r");
                            Thread.Sleep(100);
                            SendKeys.SendWait("(^ )");
                            SendKeys.SendWait("RUN #" + index.ToString() + "\r");
                            p.Close();
                        }
                        else
                        {
                            // Runs when the port 23 reconnect fails; in that case no program is
                            // started, whether or not this TCP attempt succeeds.
                            if (!miniOS7.ConnectTCP(miniOS7.theConnectedIP, 10000))
                            {
                                MessageBox.Show("Fail to connect via TCP port 10000.", "MiniOS7 Utility Connect");
                            }
                        }
                        this.Cursor = Cursors.Default;
                    }
                }
                else if (miniOS7.connectType == TCP_CONNECT)
                {
                    MessageBox.Show("TCP connection dose not support.", "MiniOS7 Utility", MessageBoxButtons.OK);
                }
                else if (miniOS7.connectType == COM_CONNECT)
                {
                    int index = dgvRemoteFile.CurrentRow.Index;
                    string filename = dgvRemoteFile.CurrentRow.Cells[1].Value.ToString().ToLower();
                    if (filename.IndexOf(".exe") > -1 || filename.IndexOf(".bat") > -1 || filename.IndexOf(".com") > -1)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // The form's own serial connection is closed before 7188XW.exe is started
                        // on the same port number, and the UI is switched to disconnected
                        // afterwards.
                        miniOS7.Disconnect();
                        ProcessStartInfo pInfo = new ProcessStartInfo();
                        pInfo.WorkingDirectory = Application.StartupPath + "\\bin";
                        pInfo.FileName = Application.StartupPath + "\\bin\\7188XW.exe";
                        // The COM name is turned into a number, so "COM2" gives "/c2".
                        pInfo.Arguments = "/c" + miniOS7.theConnectedIP.ToLower().Replace("com", "");
                        Console.WriteLine("check port " + miniOS7.MySerialPort.IsOpen.ToString());
                        Process p;
                        p = new Process();
                        p.StartInfo = pInfo;
                        p.Start();
                        SetForegroundWindow(p.MainWindowHandle);
                        Thread.Sleep(1000);
                        SendKeys.SendWait("\r");
                        Thread.Sleep(100);
                        SendKeys.SendWait("(^ )");
                        SendKeys.SendWait("RUN #" + index.ToString() + "\r");
                        p.Close();
                        clearAfterDisconnect();
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the reset only; the connection and the grid are left as they are, so a refresh or
        /// reconnect may be needed afterwards.
        /// </summary>
        private void resetMiniOSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to reset?", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                miniOS7.Reset();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Context-menu erase: the disk follows cmbDisk (index 1 erases B, anything else A) and the
        /// list is reloaded at once, with no pause after the erase.
        /// </summary>
        private void eraseDiskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to erase disk?", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                if (cmbDisk.SelectedIndex == 1)
                {
                    miniOS7.EraseDiskB();
                }
                else
                {
                    miniOS7.EraseDisk();
                }
                getFileList();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Quit Firmware is offered only on TCP links and is hidden again each time the menu opens
        /// on another link.
        /// </summary>
        private void contextMenuRemote_Opening(object sender, CancelEventArgs e)
        {
            if (miniOS7.connectType == TCP_CONNECT)
            {
                quitFirmwareToolStripMenuItem.Visible = true;
            }
            else
            {
                quitFirmwareToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// After the quit command there is a 100 ms pause, then this side disconnects; the prompt
        /// tells the user to reconnect through UDP port 23.
        /// </summary>
        private void quitFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Would you like to quti firmware?\r\n If select \"YES\", you need to connnect to the PAC via UDP port 23 after quit.", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                miniOS7.QuitFirmware();
                Thread.Sleep(100);
                miniOS7.Disconnect();
                clearAfterDisconnect();
                this.Cursor = Cursors.Default;
            }
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            getFileList();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the "Look in" list. It holds each usable drive; for the drive that contains
        /// path, that drive is followed by the chain of folders down to path. After the drives come
        /// the user profile folder and its visible subfolders. The entry equal to path is then
        /// selected, or else its drive root. While this runs, iscmbDriverCanChange stays false so
        /// the rebinding does not reload the file list.
        /// </summary>
        private void loadcmbDriverItems(string path)
        {
            lstDrivers.Clear();
            iscmbDriverCanChange = false;
            NativeMethods.SHFILEINFO myShFileInfo = new NativeMethods.SHFILEINFO();

            #region load root directory
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            for (int i = 0; i < allDrives.Length; i++)
            {
                // Fixed, network, removable and CD drives are added; the shell supplies the
                // display name and icon for each.
                if (allDrives[i].DriveType == DriveType.Fixed || allDrives[i].DriveType == DriveType.Network || allDrives[i].DriveType == DriveType.Removable || allDrives[i].DriveType == DriveType.CDRom)
                {
                    NativeMethods.SHGetFileInfo(allDrives[i].Name, 0, ref myShFileInfo, (uint)Marshal.SizeOf(myShFileInfo), (uint)(NativeMethods.FileInfoFlags.SHGFI_ICON | NativeMethods.FileInfoFlags.SHGFI_DISPLAYNAME));
                    Driver driver = new Driver();
                    driver.DisplayName = myShFileInfo.szDisplayName;
                    driver.FullName = allDrives[i].Name;
                    driver.IndentLevel = LEVEL_PARENT;
                    driver.iIcon = Icon.FromHandle(myShFileInfo.hIcon);
                    lstDrivers.Add(driver);
                }
                else if (allDrives[i].DriveType == DriveType.CDRom)
                {
                    if (allDrives[i].IsReady)
                    {
                        NativeMethods.SHGetFileInfo(allDrives[i].Name, 0, ref myShFileInfo, (uint)Marshal.SizeOf(myShFileInfo), (uint)(NativeMethods.FileInfoFlags.SHGFI_ICON | NativeMethods.FileInfoFlags.SHGFI_DISPLAYNAME));
                        Driver driver = new Driver();
                        driver.DisplayName = myShFileInfo.szDisplayName;
                        driver.FullName = allDrives[i].Name;
                        driver.IndentLevel = LEVEL_PARENT;
                        driver.iIcon = Icon.FromHandle(myShFileInfo.hIcon);
                        lstDrivers.Add(driver);
                    }
                }

                // Example: path "C:\Work\Proj" has root "C:\", so when drive "C:\" has just been
                // added, the ancestor chain is inserted right after it, at lstDrivers.Count.
                if (allDrives[i].Name == Directory.GetDirectoryRoot(path))
                {
                    getParentDirectory(path, lstDrivers.Count);
                }
            }
            #endregion
            #region load program filders
            // The profile folder is added at the top level, and each subfolder that is neither
            // hidden nor a system folder is added one level in, with two leading spaces.
            string systemPath = Environment.GetEnvironmentVariable("USERPROFILE");
            NativeMethods.SHGetFileInfo(systemPath, 0, ref myShFileInfo, (uint)Marshal.SizeOf(myShFileInfo), (uint)(NativeMethods.FileInfoFlags.SHGFI_ICON | NativeMethods.FileInfoFlags.SHGFI_DISPLAYNAME));
            Driver driver1 = new Driver();
            driver1.DisplayName = myShFileInfo.szDisplayName;
            driver1.FullName = systemPath;
            driver1.IndentLevel = LEVEL_PARENT;
            driver1.iIcon = Icon.FromHandle(myShFileInfo.hIcon);
            lstDrivers.Add(driver1);

            DirectoryInfo systemDir = new DirectoryInfo(systemPath);
            DirectoryInfo[] allSubDir = systemDir.GetDirectories();
            for (int i = 0; i < allSubDir.Length; i++)
            {
                if (((allSubDir[i].Attributes & FileAttributes.System) != FileAttributes.System) & ((allSubDir[i].Attributes & FileAttributes.Hidden) != FileAttributes.Hidden))
                {
                    if ((allSubDir[i].Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        NativeMethods.SHGetFileInfo(allSubDir[i].FullName, 0, ref myShFileInfo, (uint)Marshal.SizeOf(myShFileInfo), (uint)(NativeMethods.FileInfoFlags.SHGFI_ICON | NativeMethods.FileInfoFlags.SHGFI_DISPLAYNAME));
                        Driver subDriver = new Driver();
                        subDriver.DisplayName = "  " + myShFileInfo.szDisplayName;
                        subDriver.FullName = allSubDir[i].FullName;
                        subDriver.IndentLevel = LEVEL_CHILD;
                        subDriver.iIcon = Icon.FromHandle(myShFileInfo.hIcon);
                        lstDrivers.Add(subDriver);
                    }
                }
            }
            #endregion
            // DataSource is cleared first because the same lstDrivers instance is assigned again,
            // and assigning an unchanged reference would not rebind the combo.
            cmbDrivers.DataSource = null;
            cmbDrivers.ValueMember = "FullName";
            cmbDrivers.DisplayMember = "DisplayName";
            cmbDrivers.DataSource = lstDrivers;

            // Ancestor chains always contain path itself, so an exact match is found for any
            // folder on a listed drive; the root lookup covers other cases. If even the root is
            // missing, FindIndex gives -1, which leaves nothing selected.
            int index = lstDrivers.FindIndex(delegate(Driver d) { return d.FullName == path; });
            if (index > -1)
            {
                cmbDrivers.SelectedIndex = index;
            }
            else
            {
                string root = Directory.GetDirectoryRoot(path);
                cmbDrivers.SelectedIndex = lstDrivers.FindIndex(delegate(Driver d) { return d.FullName == root; });
            }
            // Re-enabled only after the selection is set, so the selection made above does not
            // trigger a second listing.
            iscmbDriverCanChange = true;
        }

        /// <summary>
        /// Walks from path up to its drive root, inserting each folder at the same insertIndex.
        /// After each insert, every entry from insertIndex to the end gets two more leading spaces
        /// and one more indent level. Example with C:\ at index 0, path C:\A\B and insertIndex 1: B
        /// is inserted and goes to level 1; then A is inserted before it, A goes to 1 and B to 2;
        /// the root ends the recursion. The returned root DirectoryInfo is not used by
        /// loadcmbDriverItems.
        /// </summary>
        private DirectoryInfo getParentDirectory(string path, int insertIndex)
        {
            if (path != Directory.GetDirectoryRoot(path))
            {
                NativeMethods.SHFILEINFO myShFileInfo = new NativeMethods.SHFILEINFO();
                NativeMethods.SHGetFileInfo(path, 0, ref myShFileInfo, (uint)Marshal.SizeOf(myShFileInfo), (uint)(NativeMethods.FileInfoFlags.SHGFI_ICON | NativeMethods.FileInfoFlags.SHGFI_DISPLAYNAME));
                Driver driver1 = new Driver();
                driver1.DisplayName = myShFileInfo.szDisplayName;
                driver1.FullName = path;
                driver1.IndentLevel = LEVEL_PARENT;
                driver1.iIcon = Icon.FromHandle(myShFileInfo.hIcon);
                lstDrivers.Insert(insertIndex, driver1);
                string level = "  ";
                for (int i = insertIndex; i < lstDrivers.Count; i++)
                {
                    lstDrivers[i].DisplayName = level + lstDrivers[i].DisplayName;
                    lstDrivers[i].IndentLevel = lstDrivers[i].IndentLevel + 1;
                }
                return getParentDirectory(Directory.GetParent(path).FullName, insertIndex);
            }
            else
            {
                return new DirectoryInfo(path);
            }
        }

        /// <summary>
        /// Opens a folder from the list. Item 0 is the ".." entry when the folder is not a root; at
        /// a root it is simply the first folder. Other items open only when their type column
        /// contains "folder", which every subfolder row has because getLocalFileList sets it to
        /// "File Folder". Before moving, oldPath is set to the folder being left, so Back can
        /// return. Errors are only logged to the console.
        /// </summary>
        private void lstViewLocalFile_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (lstViewLocalFile.SelectedItems.Count == 1)
                {
                    int index = lstViewLocalFile.SelectedIndices[0];
                    if (index == 0)
                    {
                        // With one item, ".." means the folder holds nothing else, so the label
                        // gives the current folder; otherwise the parent of the only item's path
                        // is the current folder.
                        if (lstViewLocalFile.Items.Count == 1)
                        {
                            if (lstViewLocalFile.Items[index].SubItems[0].Text == "..")
                            {
                                oldPath = toolStripLocalLabel.Text;
                            }
                            else
                            {
                                oldPath = Directory.GetParent(lstViewLocalFile.Items[index].Tag.ToString()).FullName;
                            }
                        }
                        else
                        {
                            // With several items, the last one is always a file or subfolder
                            // inside the current folder, so its parent is the folder being left.
                            oldPath = Directory.GetParent(lstViewLocalFile.Items[lstViewLocalFile.Items.Count - 1].Tag.ToString()).FullName;
                        }
                        loadcmbDriverItems(lstViewLocalFile.Items[index].Tag.ToString());
                        getLocalFileList(lstViewLocalFile.Items[index].Tag.ToString());
                    }
                    else if (lstViewLocalFile.Items[index].SubItems[2].Text.ToLower().IndexOf("folder") > -1)
                    {
                        oldPath = Directory.GetParent(lstViewLocalFile.Items[index].Tag.ToString()).FullName;
                        loadcmbDriverItems(lstViewLocalFile.Items[index].Tag.ToString());
                        getLocalFileList(lstViewLocalFile.Items[index].Tag.ToString());
                    }
                    // After a new navigation, the next Back press goes to oldPath instead of
                    // returning forward.
                    isbtnBackClick = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("load folder error=" + ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Alternates between two folders. The first press saves the current folder and opens
        /// oldPath; the next press reopens the saved folder. Example: after opening C:\A\B from
        /// C:\A, Back shows C:\A and Back again shows C:\A\B.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (isbtnBackClick)
            {
                currentPath = toolStripLocalLabel.Text;
                loadcmbDriverItems(oldPath);
                getLocalFileList(oldPath);
                isbtnBackClick = false;
            }
            else
            {
                loadcmbDriverItems(currentPath);
                getLocalFileList(currentPath);
                // The label now holds the folder just reopened, so a further first-state press
                // saves it again and goes back to oldPath.
                currentPath = toolStripLocalLabel.Text;
                isbtnBackClick = true;
            }
        }

        /// <summary>
        /// Runs only for user picks. The list is reloaded for the chosen entry but the combo is not
        /// rebuilt, so its ancestor rows stay as they were.
        /// </summary>
        private void cmbDrivers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iscmbDriverCanChange)
            {
                oldPath = toolStripLocalLabel.Text;
                getLocalFileList(((Driver)cmbDrivers.SelectedItem).FullName);
                isbtnBackClick = true;
            }
        }

        /// <summary>
        /// Lists one folder: a ".." row for non-root folders, then visible subfolders, then visible
        /// files. Each row's Tag holds its full path. The status label is set first and serves as
        /// the current-folder record that other methods read. A folder that cannot be read leaves a
        /// partial or empty list, because all exceptions are swallowed. Even then the path is saved
        /// as lastPath.
        /// </summary>
        private void getLocalFileList(string newPath)
        {
            try
            {
                toolStripLocalLabel.Text = newPath;
                lstViewLocalFile.Items.Clear();
                // Roots get no ".." row, so at a root item 0 is an ordinary folder or file.
                if (newPath != Directory.GetDirectoryRoot(newPath))
                {
                    string parentDirPath = Directory.GetParent(newPath).FullName;
                    NativeMethods.SHGetFileInfo(parentDirPath, 0, ref shfi, (uint)Marshal.SizeOf(shfi), (uint)(NativeMethods.FileInfoFlags.SHGFI_LARGEICON | NativeMethods.FileInfoFlags.SHGFI_SYSICONINDEX));
                    ListViewItem listitem = new ListViewItem("..", shfi.iIcon);
                    listitem.SubItems.Add("");
                    listitem.SubItems.Add("");
                    listitem.SubItems.Add("");
                    // The ".." row keeps "" in its size column, while subfolders get "0".
                    // uploadFiles skips rows whose size is "0", so folders are not queued.
                    listitem.Tag = parentDirPath;
                    lstViewLocalFile.Items.Add(listitem);
                }

                FileInfo[] allFiles;
                DirectoryInfo[] allSubDir;

                DirectoryInfo parentDir = new DirectoryInfo(newPath);
                allFiles = parentDir.GetFiles();
                allSubDir = parentDir.GetDirectories();

                for (int i = 0; i < allSubDir.Length; i++)
                {
                    if (((allSubDir[i].Attributes & FileAttributes.System) != FileAttributes.System) & ((allSubDir[i].Attributes & FileAttributes.Hidden) != FileAttributes.Hidden))
                    {
                        if ((allSubDir[i].Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                        {
                            NativeMethods.SHGetFileInfo(allSubDir[i].FullName, 0, ref shfi, (uint)Marshal.SizeOf(shfi), (uint)(NativeMethods.FileInfoFlags.SHGFI_DISPLAYNAME | NativeMethods.FileInfoFlags.SHGFI_SYSICONINDEX));
                            ListViewItem listitem = new ListViewItem(shfi.szDisplayName, shfi.iIcon);
                            // Folder rows have four columns and no Attr value; file rows fill all
                            // five.
                            listitem.SubItems.Add("0");
                            listitem.SubItems.Add("File Folder");
                            listitem.SubItems.Add(allSubDir[i].LastWriteTime.ToString());
                            listitem.Tag = allSubDir[i].FullName;
                            lstViewLocalFile.Items.Add(listitem);
                        }
                    }
                }
                for (int i = 0; i < allFiles.Length; i++)
                {
                    if (((allFiles[i].Attributes & FileAttributes.System) != FileAttributes.System) & ((allFiles[i].Attributes & FileAttributes.Hidden) != FileAttributes.Hidden))
                    {
                        NativeMethods.SHGetFileInfo(allFiles[i].FullName, 0, ref shfi, (uint)Marshal.SizeOf(shfi), (uint)(NativeMethods.FileInfoFlags.SHGFI_DISPLAYNAME | NativeMethods.FileInfoFlags.SHGFI_TYPENAME | NativeMethods.FileInfoFlags.SHGFI_SYSICONINDEX));
                        ListViewItem listitem = new ListViewItem(shfi.szDisplayName, shfi.iIcon);
                        listitem.SubItems.Add(allFiles[i].Length.ToString());
                        listitem.SubItems.Add(shfi.szTypeName);
                        listitem.SubItems.Add(allFiles[i].LastWriteTime.ToString());
                        listitem.SubItems.Add(allFiles[i].Attributes.ToString());
                        listitem.Tag = allFiles[i].FullName;
                        lstViewLocalFile.Items.Add(listitem);
                    }
                }
            }
            catch
            {
            }
            // Every listing, including one that failed, rewrites lastPath and saves the settings
            // file.
            project.SetSystem("lastPath", newPath);
            project.Save();
        }

        /// <summary>
        /// Draws each "Look in" entry. Top-level entries put their icon at x=1; nested entries put
        /// it at 7 × IndentLevel, for example x=14 at level 2. The text always starts at x=20, so
        /// the leading spaces in DisplayName provide the visible indent. The icon comes from
        /// lstDrivers[e.Index], which stays valid because that list is the combo's DataSource.
        /// </summary>
        private void cmbDrivers_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 while the list is rebuilt with no entry selected: nothing to draw.
            if (e.Index < 0)
            {
                return;
            }
            if (((Driver)cmbDrivers.Items[e.Index]).IndentLevel == LEVEL_PARENT)
            {
                e.Graphics.DrawIcon(lstDrivers[e.Index].iIcon, new Rectangle(1, e.Bounds.Top + 1, 18, 18));
            }
            else
            {
                e.Graphics.DrawIcon(lstDrivers[e.Index].iIcon, new Rectangle(7 * (((Driver)cmbDrivers.Items[e.Index]).IndentLevel), e.Bounds.Top + 1, 18, 18));
            }
            // Selected entries get white text; all others black.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.DrawString(((Driver)cmbDrivers.Items[e.Index]).DisplayName, cmbDrivers.Font, Brushes.White, new PointF(20, e.Bounds.Top + 1));
            }
            else
            {
                e.Graphics.DrawString(((Driver)cmbDrivers.Items[e.Index]).DisplayName, cmbDrivers.Font, Brushes.Black, new PointF(20, e.Bounds.Top + 1));
            }
        }

        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uploadFiles();
        }

        private void updateMiniOS7ImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            updateOSImage();
        }

        private void contextMenuLocal_Opening(object sender, CancelEventArgs e)
        {
            // Over TCP, the OS image item and its separator are hidden; on other links they show.
            updateMiniOS7ImageToolStripMenuItem.Visible = miniOS7.connectType != TCP_CONNECT;
            toolStripSeparator9.Visible = miniOS7.connectType != TCP_CONNECT;
        }

        /// <summary>
        /// Application.Exit closes the open forms, so the later Close call runs on a form that is
        /// already closing; FormClosing is where the device link is dropped.
        /// </summary>
        private void mexitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
            this.Close();
        }

        private void mupdateMiniOS7ImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            updateOSImage();
        }

        /// <summary>
        /// Opens the host list with the current folder. On OK the settings are saved, and if the
        /// dialog returns a different existing folder it is listed, with the folder being left
        /// stored in oldPath. If listing throws, the previous listing and the previous oldPath are
        /// restored.
        /// </summary>
        private void mhostListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmHotList hotList = new frmHotList();
            hotList.project = project;
            hotList.currentDir = toolStripLocalLabel.Text;

            if (hotList.ShowDialog() == DialogResult.OK)
            {
                project.Save();
                if (hotList.currentDir != toolStripLocalLabel.Text)
                {
                    string oldtemp = oldPath;
                    try
                    {
                        if (Directory.Exists(hotList.currentDir))
                        {
                            oldPath = toolStripLocalLabel.Text;
                            getLocalFileList(hotList.currentDir);
                        }
                        else
                        {
                            MessageBox.Show("The directory is not correct.", "MiniOS7 Utility");
                        }

                    }
                    catch (Exception ex)
                    {
                        getLocalFileList(oldPath);
                        oldPath = oldtemp;
                        MessageBox.Show("Go to directory error=" + ex.Message, "MiniOS7 Utility");
                    }
                }
            }
        }

        private void mnewConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newConnection();
        }

        /// <summary>
        /// Same replay of the newest history entry as btnQuickConnect_Click, including the TCP/UDP
        /// fallback ports and the parity mapping; the two copies have to be changed together.
        /// </summary>
        private void mlastConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string strCount = project.GetValue("History", "Count");
            int iCount = 0;
            if (strCount != "")
            {
                iCount = int.Parse(strCount);
            }
            if (iCount > 0)
            {
                string[] args = project.GetValue("History", "Connection" + (iCount - 1).ToString()).Split(',');
                if (args[0] == "TCP")
                {
                    if (!miniOS7.ConnectTCP(args[1], int.Parse(args[2])))
                    {
                        if (MessageBox.Show("Fail to connect via TCP port " + args[2] + ".\r\nWould you likt to connect to the module via UDP port 23?", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (!miniOS7.ConnectUDP(args[1], 23))
                            {
                                MessageBox.Show("Fail to connect via UDP.", "MiniOS7 Utility Connect");
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                }
                else if (args[0] == "UDP")
                {
                    if (!miniOS7.ConnectUDP(args[1], int.Parse(args[2])))
                    {
                        if (MessageBox.Show("Fail to connect via UDP port " + args[2] + ".\r\nWould you likt to connect to the module via TCP port 10000?", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (!miniOS7.ConnectTCP(args[1], 10000))
                            {
                                MessageBox.Show("Fail to connect via TCP.", "MiniOS7 Utility Connect");
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }

                }
                else
                {
                    int iParity = 0;
                    switch (args[3])
                    {
                        case "N":
                            iParity = 0;
                            break;
                        case "E":
                            iParity = 1;
                            break;
                        case "O":
                            iParity = 2;
                            break;
                        case "M":
                            iParity = 3;
                            break;
                        case "S":
                            iParity = 4;
                            break;
                    }
                    if (!miniOS7.OpenCOM(args[0], int.Parse(args[1]), int.Parse(args[2]), iParity, int.Parse(args[4])))
                    {
                        MessageBox.Show("Fail to open " + args[0], "MiniOS7 Utility Connect");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
                getFileList();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// No confirmation and no device command other than Disconnect; the UI is switched off
        /// right away.
        /// </summary>
        private void mdisconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            miniOS7.Disconnect();
            clearAfterDisconnect();
        }

        private void msearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            searchNetwork();
        }

        /// <summary>
        /// Shows the search and transfer options. Stored values are used first; missing ones fall
        /// back to the live timeouts and to iDelayBetweenfile. On OK every value is stored as text,
        /// applied at once and saved. Each timeout is stored before int.Parse runs, so non-numeric
        /// text throws after it has already been written to the settings.
        /// </summary>
        private void moptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSearchOption searchOption = new frmSearchOption();
            string isBrd = project.GetSystem("isUDPBroadcastEnable");
            if (isBrd != "")
            {
                searchOption.ckbUDPBroadSearch.Checked = bool.Parse(isBrd);
            }
            isBrd = project.GetSystem("isUDPSearchEnable");
            if (isBrd != "")
            {
                searchOption.ckbUDPSearch.Checked = bool.Parse(isBrd);
            }
            isBrd = project.GetSystem("isCOMSearchEnable");
            if (isBrd != "")
            {
                searchOption.ckbCOMSearch.Checked = bool.Parse(isBrd);
            }
            string sBroadcast = project.GetSystem("BroadcastTimeout");
            if (sBroadcast != "")
            {
                searchOption.txtBrdTimeout.Text = sBroadcast;
            }
            else
            {
                searchOption.txtBrdTimeout.Text = miniOS7.BroadcastTimeout.ToString();
            }
            sBroadcast = project.GetSystem("UDPTimeout");
            if (sBroadcast != "")
            {
                searchOption.txtUDPTCPTimeout.Text = sBroadcast;
            }
            else
            {
                searchOption.txtUDPTCPTimeout.Text = miniOS7.TimeoutUDP.ToString();
            }
            sBroadcast = project.GetSystem("COMTimeout");
            if (sBroadcast != "")
            {
                searchOption.txtCOMTimeout.Text = sBroadcast;
            }
            else
            {
                searchOption.txtCOMTimeout.Text = miniOS7.TimeoutCOM.ToString();
            }
            string sUPX = project.GetSystem("isCompressEXE");
            if (sUPX != "")
            {
                searchOption.ckbCompresEXE.Checked = bool.Parse(sUPX);
            }
            sUPX = project.GetSystem("delayBetweenFile");
            if (sUPX != "")
            {
                searchOption.txtDelayEachFile.Text = sUPX;
            }
            else
            {
                searchOption.txtDelayEachFile.Text = iDelayBetweenfile.ToString();
            }

            searchOption.project = project;
            if (searchOption.ShowDialog() == DialogResult.OK)
            {
                if (searchOption.ckbUDPBroadSearch.Checked)
                {
                    project.SetSystem("isUDPBroadcastEnable", "true");
                }
                else
                {
                    project.SetSystem("isUDPBroadcastEnable", "false");
                }

                if (searchOption.ckbUDPSearch.Checked)
                {
                    project.SetSystem("isUDPSearchEnable", "true");
                }
                else
                {
                    project.SetSystem("isUDPSearchEnable", "false");
                }

                if (searchOption.ckbCOMSearch.Checked)
                {
                    project.SetSystem("isCOMSearchEnable", "true");
                }
                else
                {
                    project.SetSystem("isCOMSearchEnable", "false");
                }

                string timeout = searchOption.txtBrdTimeout.Text;
                project.SetSystem("BroadcastTimeout", timeout);
                miniOS7.BroadcastTimeout = int.Parse(timeout);

                timeout = searchOption.txtUDPTCPTimeout.Text;
                project.SetSystem("UDPTimeout", timeout);
                miniOS7.TimeoutUDP = int.Parse(timeout);

                timeout = searchOption.txtCOMTimeout.Text;
                project.SetSystem("COMTimeout", timeout);
                miniOS7.TimeoutCOM = int.Parse(timeout);

                if (searchOption.ckbCompresEXE.Checked)
                {
                    project.SetSystem("isCompressEXE", "true");
                }
                else
                {
                    project.SetSystem("isCompressEXE", "false");
                }
                // Takes effect for the next upload, with no restart needed.
                isUPX = searchOption.ckbCompresEXE.Checked;

                string delayEachFile = searchOption.txtDelayEachFile.Text;
                project.SetSystem("delayBetweenFile", delayEachFile);
                iDelayBetweenfile = int.Parse(delayEachFile);

                project.Save();
            }
        }

        /// <summary>
        /// Shows and sets the device clock over UDP or COM. A date equal to DateTime.MinValue is
        /// taken to mean the device has no clock. Only a Yes result from the dialog writes
        /// anything, and date and time are both taken from the same dtConfig value.
        /// </summary>
        private void mdateTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (miniOS7.connectType == TCP_CONNECT)
            {
                MessageBox.Show("TCP connection dose not support.", "MiniOS7 Utility", MessageBoxButtons.OK);
                return;
            }
            else if (miniOS7.connectType == UDP_CONNECT || miniOS7.connectType == COM_CONNECT)
            {
                frmDateTime dateTime = new frmDateTime();
                DateTime date = miniOS7.GetDate();
                DateTime time = miniOS7.GetTime();
                if (date.CompareTo(DateTime.MinValue) > 0)
                {
                    dateTime.lbdate.Text = date.ToShortDateString();
                    dateTime.lbTime.Text = time.ToLongTimeString();
                    if (dateTime.ShowDialog() == DialogResult.Yes)
                    {
                        miniOS7.SetDate(dateTime.dtConfig);
                        miniOS7.SetTime(dateTime.dtConfig);
                    }
                }
                else
                {
                    MessageBox.Show(miniOS7.thePrompt + " not support RTC.");
                }
            }
        }

        /// <summary>
        /// Edits the device's network settings. Over UDP or COM each field is read and written with
        /// its own call; GetIP2 returning the literal "Null" means there is no second interface, so
        /// those fields are disabled and never written. Over TCP one GetNetwork string is parsed
        /// and SetNetwork writes everything at once. If the reset box is checked, the device is
        /// reset, given 2 s, and the link is dropped.
        /// </summary>
        private void miPAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (miniOS7.connectType == UDP_CONNECT || miniOS7.connectType == COM_CONNECT)
            {
                this.Cursor = Cursors.WaitCursor;
                frmIPConfig ipConfig = new frmIPConfig();
                ipConfig.txtIP.Text = miniOS7.GetIP();
                ipConfig.txtMask.Text = miniOS7.GetMask();
                ipConfig.txtGate.Text = miniOS7.GetGateway();
                ipConfig.txtAlias.Text = miniOS7.GetAlias();
                string GetIP2 = miniOS7.GetIP2();
                if (GetIP2 == "Null")
                {
                    ipConfig.txtIP2.Enabled = false;
                    ipConfig.txtMask2.Enabled = false;
                    ipConfig.txtGate2.Enabled = false;
                }
                else
                {
                    // GetIP2 is called a second time here, so the device is queried twice for that
                    // value.
                    ipConfig.txtIP2.Text = miniOS7.GetIP2();
                    ipConfig.txtMask2.Text = miniOS7.GetMask2();
                    ipConfig.txtGate2.Text = miniOS7.GetGateway2();
                }

                this.Cursor = Cursors.Default;
                if (ipConfig.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    miniOS7.SetIP(ipConfig.txtIP.Text);
                    miniOS7.SetMask(ipConfig.txtMask.Text);
                    miniOS7.SetGateway(ipConfig.txtGate.Text);
                    miniOS7.SetAlias(ipConfig.txtAlias.Text);
                    if (GetIP2 != "Null")
                    {
                        miniOS7.SetIP2(ipConfig.txtIP2.Text);
                        miniOS7.SetMask2(ipConfig.txtMask2.Text);
                        miniOS7.SetGateway2(ipConfig.txtGate2.Text);
                    }
                    if (ipConfig.chbReset.Checked)
                    {
                        miniOS7.Reset();
                        Thread.Sleep(2000);
                        miniOS7.Disconnect();
                        clearAfterDisconnect();
                    }
                    this.Cursor = Cursors.Default;
                }
            }
            else if (miniOS7.connectType == TCP_CONNECT)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    frmIPConfig ipConfig = new frmIPConfig();

                    string s = miniOS7.GetNetwork();
                    // A reply containing "error" leaves only the IP field filled, from the address
                    // in use.
                    if (s.ToLower().IndexOf("error") == -1)
                    {
                        if (s.Length > 0)
                        {
                            // Each value runs from after its "KEY=" to the next comma. Example:
                            // "IP=a,MASK=b,GATEWAY=c," gives "a", "b" and "c". A key with no comma
                            // after it makes Substring throw, and the catch below shows the
                            // message.
                            ipConfig.txtIP.Text = s.Substring(s.IndexOf("IP=") + 3, s.IndexOf(",", s.IndexOf("IP=")) - s.IndexOf("IP=") - 3);
                            ipConfig.txtMask.Text = s.Substring(s.IndexOf("MASK=") + 5, s.IndexOf(",", s.IndexOf("MASK=")) - s.IndexOf("MASK=") - 5);
                            ipConfig.txtGate.Text = s.Substring(s.IndexOf("GATEWAY=") + 8, s.IndexOf(",", s.IndexOf("GATEWAY=")) - s.IndexOf("GATEWAY=") - 8);
                            ipConfig.txtAlias.Text = miniOS7.GetAlias();
                        }
                    }
                    else
                    {
                        ipConfig.txtIP.Text = miniOS7.theConnectedIP;
                    }
                    ipConfig.txtIP2.Enabled = false;
                    ipConfig.txtMask2.Enabled = false;
                    ipConfig.txtGate2.Enabled = false;

                    this.Cursor = Cursors.Default;

                    if (ipConfig.ShowDialog() == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        miniOS7.SetNetwork(ipConfig.txtIP.Text, ipConfig.txtMask.Text, ipConfig.txtGate.Text, ipConfig.txtAlias.Text);
                        if (ipConfig.chbReset.Checked)
                        {
                            miniOS7.Reset();
                            Thread.Sleep(2000);
                            miniOS7.Disconnect();
                            clearAfterDisconnect();
                        }
                        this.Cursor = Cursors.Default;
                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(ex.Message, "MiniOS7 Utility");
                }
            }
        }

        /// <summary>
        /// Lists the device's serial ports and writes back the settings of the one chosen. Parity
        /// codes 1–4 are shown with their names, and 0 or any other value appears as "0(None)". On
        /// OK the port number comes from the label ("COM2" becomes "2") and parity from the first
        /// character of the chosen item; the other values are sent as the item texts.
        /// </summary>
        private void mCOMPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (miniOS7.connectType == TCP_CONNECT)
            {
                MessageBox.Show("TCP connection dose not support.", "MiniOS7 Utility", MessageBoxButtons.OK);
                return;
            }
            else if (miniOS7.connectType == UDP_CONNECT || miniOS7.connectType == COM_CONNECT)
            {
                this.Cursor = Cursors.WaitCursor;
                List<COMPorts> ports = miniOS7.GetCOM();
                frmComPorts cmPorts = new frmComPorts();
                for (int i = 0; i < ports.Count; i++)
                {
                    cmPorts.dgvCOMPorts.Rows.Add();
                    cmPorts.dgvCOMPorts.Rows[cmPorts.dgvCOMPorts.Rows.Count - 1].Cells[0].Value = "COM" + ports[i].ComNo;
                    cmPorts.dgvCOMPorts.Rows[cmPorts.dgvCOMPorts.Rows.Count - 1].Cells[1].Value = ports[i].Baudrate;
                    cmPorts.dgvCOMPorts.Rows[cmPorts.dgvCOMPorts.Rows.Count - 1].Cells[2].Value = ports[i].Databit;
                    switch (ports[i].Parity)
                    {
                        case 1:
                            cmPorts.dgvCOMPorts.Rows[cmPorts.dgvCOMPorts.Rows.Count - 1].Cells[3].Value = "1(Even)";
                            break;
                        case 2:
                            cmPorts.dgvCOMPorts.Rows[cmPorts.dgvCOMPorts.Rows.Count - 1].Cells[3].Value = "2(Odd)";
                            break;
                        case 3:
                            cmPorts.dgvCOMPorts.Rows[cmPorts.dgvCOMPorts.Rows.Count - 1].Cells[3].Value = "3(Mask)";
                            break;
                        case 4:
                            cmPorts.dgvCOMPorts.Rows[cmPorts.dgvCOMPorts.Rows.Count - 1].Cells[3].Value = "4(Space)";
                            break;
                        default:
                            cmPorts.dgvCOMPorts.Rows[cmPorts.dgvCOMPorts.Rows.Count - 1].Cells[3].Value = "0(None)";
                            break;
                    }
                    cmPorts.dgvCOMPorts.Rows[cmPorts.dgvCOMPorts.Rows.Count - 1].Cells[4].Value = ports[i].Stopbit;
                }
                // The first row is preselected, presumably so the dialog opens showing a port; an
                // empty list leaves no selection.
                if (cmPorts.dgvCOMPorts.Rows.Count > 0)
                    cmPorts.dgvCOMPorts.Rows[0].Selected = true;
                if (cmPorts.ShowDialog() == DialogResult.OK)
                {
                    string comport = cmPorts.lbCOMNo.Text.Replace("COM", "");
                    string baud = cmPorts.cmbBaud.Items[cmPorts.cmbBaud.SelectedIndex].ToString();
                    string databit = cmPorts.cmbDataBit.Items[cmPorts.cmbDataBit.SelectedIndex].ToString();
                    string parity = cmPorts.cmbParity.Items[cmPorts.cmbParity.SelectedIndex].ToString().Substring(0, 1);
                    string stopbit = cmPorts.cmbStopbit.Items[cmPorts.cmbStopbit.SelectedIndex].ToString();
                    miniOS7.SetCOM(comport, baud, databit, parity, stopbit);
                }
                this.Cursor = Cursors.Default;
            }
        }

        private void muploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uploadFiles();
        }

        private void mdiskToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            diskTool();
        }

        private void mrefreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            getFileList();
            this.Cursor = Cursors.Default;
        }

        private void minformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showInfo();
        }

        private void moSTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (miniOS7.connectType == TCP_CONNECT)
            {
                MessageBox.Show("TCP connection dose not support.", "MiniOS7 Utility", MessageBoxButtons.OK);
                return;
            }
            if (miniOS7.connectType == UDP_CONNECT || miniOS7.connectType == COM_CONNECT)
            {
                this.Cursor = Cursors.WaitCursor;
                string ostype = miniOS7.GetOSType();
                MessageBox.Show("OS Type:" + ostype, "MiniOS7 Utility");
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Menu erase: asks with the disk letter, erases, then waits 2 s before reloading; the
        /// context-menu version reloads with no wait.
        /// </summary>
        private void meraseDiskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cmbDisk.SelectedIndex == 1)
            {
                if (MessageBox.Show("Do you want to erase disk B?", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    miniOS7.EraseDiskB();
                    Thread.Sleep(2000);
                    getFileList();
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                if (MessageBox.Show("Do you want to erase disk A?", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    miniOS7.EraseDisk();
                    Thread.Sleep(2000);
                    getFileList();
                    this.Cursor = Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Packs the device disk. If the reply contains "unknown command", bin\pack.exe is uploaded
        /// to SRAM through uploadR and run, but only when that upload dialog returns Yes.
        /// </summary>
        private void mpackDiskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (miniOS7.connectType == TCP_CONNECT)
            {
                MessageBox.Show("TCP connection dose not support.", "MiniOS7 Utility", MessageBoxButtons.OK);
                return;
            }
            if (miniOS7.connectType == UDP_CONNECT || miniOS7.connectType == COM_CONNECT)
            {                
                this.Cursor = Cursors.WaitCursor;               
                string pack_response = miniOS7.Pack();
                if (pack_response.ToLower().IndexOf("unknown command") > -1)//old os not support pack
                {
                    if (uploadR(Application.StartupPath + "\\bin\\pack.exe") == DialogResult.Yes)
                    {
                        pack_response = miniOS7.RunPack();
                        MessageBox.Show("Pack response:" + pack_response, "MiniOS7 Utility");
                    }
                }
                else
                {
                    MessageBox.Show("Pack response:" + pack_response, "MiniOS7 Utility");
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// COM-only EEPROM backup. The helper bin\EEP\&lt;os&gt;\eep.exe is chosen by OS type with
        /// "0x" removed, so "0xNN" selects folder NN. It is loaded to SRAM, and only a Yes result
        /// from that upload leads to the dump into the chosen file.
        /// </summary>
        private void saveEEPROMToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (miniOS7.connectType == TCP_CONNECT)
            {
                MessageBox.Show("TCP connection dose not support.", "MiniOS7 Utility", MessageBoxButtons.OK);
                return;
            }
            if (miniOS7.connectType == UDP_CONNECT)
            {
                MessageBox.Show("UDP connection dose not support.", "MiniOS7 Utility", MessageBoxButtons.OK);
                return;
            }
            if (miniOS7.connectType == COM_CONNECT)
            {
                saveFileDialog1.InitialDirectory = Application.StartupPath;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    saveFileDialog1.DefaultExt = ".eep";
                    string os = miniOS7.GetOSType().Replace("0x", "");
                    string toSRAM = Application.StartupPath + "\\bin\\EEP\\" + os + "\\eep.exe";
                    if (uploadR(toSRAM) == DialogResult.Yes)
                    {
                        MessageBox.Show(miniOS7.DumpAllEEPROM(saveFileDialog1.FileName), "Save EEPROM File");
                    }
                    this.Cursor = Cursors.Default;
                }
            }
            
        }
        /// <summary>
        /// COM-only EEPROM restore. The chosen name must contain ".eep"; the helper is loaded
        /// exactly as for the backup, and the file is written only when that upload returns Yes.
        /// </summary>
        private void restoreEEPROMFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (miniOS7.connectType == TCP_CONNECT)
            {
                MessageBox.Show("TCP connection dose not support.", "MiniOS7 Utility", MessageBoxButtons.OK);
                return;
            }
            if (miniOS7.connectType == UDP_CONNECT)
            {
                MessageBox.Show("UDP connection dose not support.", "MiniOS7 Utility", MessageBoxButtons.OK);
                return;
            }
            if (miniOS7.connectType == COM_CONNECT)
            {
                openFileDialog1.InitialDirectory = Application.StartupPath;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (openFileDialog1.SafeFileName.ToLower().IndexOf(".eep") > -1)
                    {
                        string os = miniOS7.GetOSType().Replace("0x", "");
                        string toSRAM = Application.StartupPath + "\\bin\\EEP\\" + os + "\\eep.exe";
                        if (uploadR(toSRAM) == DialogResult.Yes)
                        {
                            MessageBox.Show(miniOS7.WriteAllEEPROM(openFileDialog1.FileName), "Restore EEPROM From File");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select an eep file.", "Restore EEPROM From File");
                    }
                    this.Cursor = Cursors.Default;
                }
            }
            
        }
        /// <summary>
        /// Same reset as the context-menu item, under the F4 shortcut.
        /// </summary>
        private void mresetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to reset?", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                miniOS7.Reset();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Starts bin\7188xw.exe with arguments the user can edit. On a COM link the field starts
        /// as "/c" plus the port number, for example "/c3" for COM3; otherwise it starts as bare
        /// "/c". Start failures are ignored.
        /// </summary>
        private void m7188XWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmShellParameter shellParameter = new frmShellParameter();
            if (miniOS7.connectType == COM_CONNECT)
            {
                shellParameter.txtParameter.Text = "/c" + miniOS7.theConnectedIP.ToLower().Replace("com", "");
            }
            else
            {
                shellParameter.txtParameter.Text = "/c";
            }
            if (shellParameter.ShowDialog() == DialogResult.OK)
            {
                string arg = shellParameter.txtParameter.Text;
                try
                {
                    ProcessStartInfo pInfo = new ProcessStartInfo();
                    pInfo.WorkingDirectory = Application.StartupPath + "\\bin";
                    pInfo.FileName = Application.StartupPath + "\\bin\\7188xw.exe";
                    pInfo.Arguments = arg;
                    Process myProcess = new Process();
                    myProcess.StartInfo = pInfo;
                    myProcess.Start();        
               }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Starts bin\7188EU.exe; on a UDP link the field starts as "/p:23 /s:" plus the connected
        /// address, otherwise the address is left for the user to type.
        /// </summary>
        private void m7188EUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmShellParameter shellParameter = new frmShellParameter();
            if (miniOS7.connectType == UDP_CONNECT)
            {
                shellParameter.txtParameter.Text = "/p:23 /s:" + miniOS7.theConnectedIP;
            }
            else
            {
                shellParameter.txtParameter.Text = "/p:23 /s:";
            }
            if (shellParameter.ShowDialog() == DialogResult.OK)
            {
                string arg = shellParameter.txtParameter.Text;
                try
                {
                    ProcessStartInfo pInfo = new ProcessStartInfo();
                    pInfo.WorkingDirectory = Application.StartupPath + "\\bin";
                    pInfo.FileName = Application.StartupPath + "\\bin\\7188EU.exe";
                    pInfo.Arguments = arg;
                    Process myProcess = new Process();
                    myProcess.StartInfo = pInfo;
                    myProcess.Start();
                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Starts bin\7188E.exe; on a TCP link the field starts as "/p:10000 /s:" plus the
        /// connected address.
        /// </summary>
        private void m7188EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmShellParameter shellParameter = new frmShellParameter();
            if (miniOS7.connectType == TCP_CONNECT)
            {
                shellParameter.txtParameter.Text = "/p:10000 /s:" + miniOS7.theConnectedIP;
            }
            else
            {
                shellParameter.txtParameter.Text = "/p:10000 /s:";
            }
            if (shellParameter.ShowDialog() == DialogResult.OK)
            {
                string arg = shellParameter.txtParameter.Text;
                try
                {
                    ProcessStartInfo pInfo = new ProcessStartInfo();
                    pInfo.WorkingDirectory = Application.StartupPath + "\\bin";
                    pInfo.FileName = Application.StartupPath + "\\bin\\7188E.exe";
                    pInfo.Arguments = arg;
                    Process myProcess = new Process();
                    myProcess.StartInfo = pInfo;
                    myProcess.Start();
                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Starts the external tool without arguments or a working directory; any exception from
        /// Process.Start is not caught here.
        /// </summary>
        private void msend232ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(Application.StartupPath + "\\bin\\Send232.exe");
        }
        private void mconsoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showConsole();
        }

        private void sendTCPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(Application.StartupPath + "\\bin\\SendTCP.exe");
        }

        private void maboutMiniOS7UtilityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAboutUtility about = new frmAboutUtility();
            about.ShowDialog();
        }

        /// <summary>
        /// Builds the upload queue, shows frmUploading, then tidies up and reloads the listing.
        /// Paths come from the list view selection, or from a file drop when isFromDrop is set.
        /// With isUPX on, .exe files are compressed in place beforehand and run through upx -d
        /// afterwards. A .hex file is unpacked next to itself, and its entries are queued only if
        /// it contains MANIFEST.INI. Any other file is queued as it is.
        /// </summary>
        private void uploadFiles()
        {
            if (miniOS7.connectType > -1)
            {
                List<string> lstCompressed = new List<string>();
                this.Cursor = Cursors.WaitCursor;
                lstfileName.Clear();
                try
                {
                    // isFromDrop is true only while dgvRemoteFile_DragDrop uploads a file drop.
                    // Toolbar and menu uploads use the list view selection.
                    if (!isFromDrop)
                    {
                        if (lstViewLocalFile.SelectedItems.Count > 0)
                        {
                            for (int i = 0; i < lstViewLocalFile.SelectedItems.Count; i++)
                            {
                                // Rows with size "0" are skipped, which removes every subfolder
                                // row and also any empty file.
                                if (lstViewLocalFile.SelectedItems[i].SubItems[1].Text != "0")
                                {
                                    string filePath = lstViewLocalFile.SelectedItems[i].Tag.ToString();
                                    string fileName = lstViewLocalFile.SelectedItems[i].SubItems[0].Text;
                                    // Matches ".exe" anywhere in the lower-cased name; without
                                    // isUPX, an .exe falls through to the .hex test and then to
                                    // the plain queue.
                                    if (fileName.ToLower().IndexOf(".exe") > -1)
                                    {
                                        if (isUPX)
                                        {
                                            // The path is quoted so that spaces survive on the
                                            // tool's command line.
                                            string par = " \"" + filePath + "\"";
                                            try
                                            {
                                                Process upxProcess = new Process();
                                                ProcessStartInfo upxInfo = new ProcessStartInfo();
                                                upxInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                                upxInfo.FileName = Application.StartupPath + "\\bin\\upx.exe";
                                                upxInfo.Arguments = par;
                                                upxInfo.UseShellExecute = false;//for hidden
                                                upxProcess.StartInfo = upxInfo;
                                                upxProcess.Start();
                                                // The upload waits for compression to finish, and
                                                // the same path is then queued, since the file was
                                                // compressed at its own location.
                                                upxProcess.WaitForExit();
                                                lstfileName.Add(filePath);
                                            }
                                            catch (Exception ex)
                                            {
                                                MessageBox.Show("Compress exe error:" + ex.Message, "MiniOS7 Utility");
                                                // A failed compression still queues the file, which
                                                // is then sent uncompressed.
                                                lstfileName.Add(filePath);
                                            }
                                            continue;

                                        }
                                    }
                                    if (fileName.ToLower().IndexOf(".hex") > -1)
                                    {
                                        // A .hex file is read as a zip archive. It is first copied
                                        // to a temporary file, and the copy is removed after
                                        // extraction.
                                        string zipfile = Path.GetTempFileName();
                                        // The extraction folder replaces the .hex file's name in
                                        // its path with a fixed folder name, so it sits beside the
                                        // archive: "D:\x\app.hex" gives "D:\x\" plus that name.
                                        string tmpdir = filePath.Replace(fileName, "_t^m^p^U^n^z^i^p_");
                                        bool hasmanifest = false;
                                        // Marks where this archive's entries start in
                                        // lstCompressed, so Skip(first) below queues only this
                                        // archive's files.
                                        int first = lstCompressed.Count;
                                        FileStream fs = null;
                                        try
                                        {
                                            Directory.CreateDirectory(tmpdir);
                                            System.IO.File.Copy(filePath, zipfile, true);
                                            fs = System.IO.File.OpenRead(zipfile);
                                            using (ZipFile zip = ZipFile.Read(fs))
                                            {
                                                foreach (ZipEntry e in zip)
                                                {
                                                    // MANIFEST.INI is never queued, but it is still
                                                    // extracted, and its presence anywhere in the
                                                    // archive is what allows the other entries to be
                                                    // queued.
                                                    if (e.FileName.ToUpper() == "MANIFEST.INI") //To skip file "Manifest.ini"
                                                    {
                                                        hasmanifest = true;
                                                    }
                                                    else
                                                    {
                                                        lstCompressed.Add(tmpdir + "\\" + e.FileName);
                                                    }
                                                    e.Extract(tmpdir, ExtractExistingFileAction.OverwriteSilently);
                                                }
                                            }
                                            fs.Close();
                                            // Exceptions from opening or reading the archive are
                                            // only logged, and the copy is closed and removed. The
                                            // loop below then runs on whatever entries of this
                                            // archive were collected before the failure.
                                            System.IO.File.Delete(zipfile);
                                        }
                                        catch (Exception ex)
                                        {
                                            Console.WriteLine(ex.Message);
                                            if (fs != null)
                                            {
                                                fs.Close();
                                            }
                                            System.IO.File.Delete(zipfile);
                                        }
                                        // The manifest check runs only after the whole archive has
                                        // been read; an archive without it is extracted but adds
                                        // nothing to the queue.
                                        foreach (string h in lstCompressed.Skip(first))
                                        {
                                            if (hasmanifest)
                                                lstfileName.Add(h);// for hex file
                                        }
                                        continue;
                                    }
                                    lstfileName.Add(filePath);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Dropped paths go through the same .exe and .hex handling; the file name
                        // is the text after the last backslash.
                        for (int i = 0; i < lstFromFileDrop.Count; i++)
                        {
                            string filePath = lstFromFileDrop[i];
                            // Example: "D:\x\app.exe" gives "app.exe" for the extension tests.
                            string fileName = filePath.Substring(filePath.LastIndexOf("\\") + 1);
                            if (fileName.ToLower().IndexOf(".exe") > -1)
                            {
                                if (isUPX)
                                {
                                    string par = " \"" + filePath + "\"";
                                    try
                                    {
                                        Process upxProcess = new Process();
                                        ProcessStartInfo upxInfo = new ProcessStartInfo();
                                        upxInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                        upxInfo.FileName = Application.StartupPath + "\\bin\\upx.exe";
                                        upxInfo.Arguments = par;
                                        upxInfo.UseShellExecute = false;//for hidden
                                        upxProcess.StartInfo = upxInfo;
                                        upxProcess.Start();
                                        upxProcess.WaitForExit();
                                        lstfileName.Add(filePath);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("Compress exe error:" + ex.Message, "MiniOS7 Utility");
                                        lstfileName.Add(filePath);
                                    }
                                    continue;

                                }
                            }
                            if (fileName.ToLower().IndexOf(".hex") > -1)
                            {
                                string zipfile = Path.GetTempFileName();
                                string tmpdir = filePath.Replace(fileName, "_t^m^p^U^n^z^i^p_");
                                bool hasmanifest = false;
                                int first = lstCompressed.Count;
                                FileStream fs = null;
                                try
                                {
                                    Directory.CreateDirectory(tmpdir);
                                    System.IO.File.Copy(filePath, zipfile, true);
                                    fs = System.IO.File.OpenRead(zipfile);
                                    using (ZipFile zip = ZipFile.Read(fs))
                                    {
                                        foreach (ZipEntry e in zip)
                                        {
                                            if (e.FileName.ToUpper() == "MANIFEST.INI") //To skip file "Manifest.ini"
                                            {
                                                hasmanifest = true;
                                            }
                                            else
                                            {
                                                lstCompressed.Add(tmpdir + "\\" + e.FileName);
                                            }
                                            e.Extract(tmpdir, ExtractExistingFileAction.OverwriteSilently);
                                        }
                                    }
                                    fs.Close();
                                    System.IO.File.Delete(zipfile);
                                }
                                catch (Exception ex)
                                {
                                    Console.WriteLine(ex.Message);
                                    if (fs != null)
                                    {
                                        fs.Close();
                                    }
                                    System.IO.File.Delete(zipfile);
                                }
                                foreach (string h in lstCompressed.Skip(first))
                                {
                                    if (hasmanifest)
                                        lstfileName.Add(h);// for hex file
                                }
                                continue;
                            }
                            lstfileName.Add(filePath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A list-building error is reported, but the upload dialog still opens with
                    // whatever was queued before the error.
                    MessageBox.Show("File list error:" + ex.Message, "MiniOS7 Utility");
                }
                // The destination disk follows cmbDisk: index 1 sends to B, anything else to A.
                if (cmbDisk.SelectedIndex == 1)
                {
                    uploadCase = "B";
                }
                else
                {
                    uploadCase = "A";
                }
                frmUploading frmUpload = new frmUploading();
                // The dialog gets the current device listing, presumably to compare it with the
                // queued files.
                frmUpload.lstFile_Current = lstFiles;
                frmUpload.ShowDialog();

                // Queued .exe paths are run through "upx -d" after the upload, except files taken
                // from .hex archives. These processes are not waited for, so the reload below may
                // run while they are still working.
                if (isUPX)
                {
                    for (int i = 0; i < lstfileName.Count; i++)
                    {
                        if (lstfileName[i].ToLower().IndexOf(".exe") > -1)
                        {
                            if (!lstCompressed.Contains(lstfileName[i]))
                            {
                                string par = " -d \"" + lstfileName[i] + "\"";
                                try
                                {
                                    Process upxProcess = new Process();
                                    ProcessStartInfo upxInfo = new ProcessStartInfo();
                                    upxInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                    upxInfo.FileName = Application.StartupPath + "\\bin\\upx.exe";
                                    upxInfo.Arguments = par;
                                    upxInfo.UseShellExecute = false;//for hidden
                                    upxProcess.StartInfo = upxInfo;
                                    upxProcess.Start();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Uncompress error:" + ex.Message, "MiniOS7 Utility");
                                }
                            }
                        }
                    }
                }

                // Removes the whole extraction folder, found as the parent of the first extracted
                // file; deletion errors are ignored.
                if (lstCompressed.Count > 0)
                {
                    try
                    {
                        Directory.Delete(Directory.GetParent(lstCompressed[0]).FullName, true);
                    }
                    catch (Exception)
                    {
                    }
                }
                // A 300 ms pause comes before the reload, and a failed reload is reported instead
                // of thrown.
                Thread.Sleep(300);
                try
                {
                    getFileList();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Refresh error, try again.\r\nError message:" + ex.Message, "MiniOS7 Utility");
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Uploads one selected .img file as a new OS image, over UDP or COM only. The image header
        /// must name an OS type contained in the device's GetOSType reply. The image version is
        /// then compared with the device's "ver" reply, and the user must confirm when the image is
        /// not newer. Multiple selections, folders and non-image rows do nothing apart from the
        /// cursor change.
        /// </summary>
        private void updateOSImage()
        {
            if (miniOS7.connectType > -1)
            {
                if (lstViewLocalFile.SelectedItems.Count > 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (miniOS7.connectType == UDP_CONNECT || miniOS7.connectType == COM_CONNECT)
                    {
                        string ostype = miniOS7.GetOSType();

                        lstfileName.Clear();

                        if (lstViewLocalFile.SelectedItems.Count == 1)
                        {
                            if (lstViewLocalFile.SelectedItems[0].SubItems[1].Text != "0")
                            {
                                // The type column is the shell's type name, so "img" must appear
                                // in that text, not necessarily in the file name.
                                if (lstViewLocalFile.SelectedItems[0].SubItems[2].Text.ToLower().IndexOf("img") > -1)
                                {
                                    FileStream fs = new FileStream(lstViewLocalFile.SelectedItems[0].Tag.ToString(), FileMode.Open, FileAccess.Read);
                                    BinaryReader br = new BinaryReader(fs);
                                    // Only the first 22 bytes are read; the offsets below follow
                                    // the code's own header layout.
                                    byte[] b1to22_forUpdateOS = br.ReadBytes(22);
                                    br.Close();
                                    fs.Close();

                                    // Byte 13 holds the year past 2000 (for example 5 gives 2005);
                                    // bytes 14 and 15 hold month and day, 16 and 17 main and minor
                                    // version, 20 the build.
                                    int imgYear = (2000 + Convert.ToInt32(b1to22_forUpdateOS[13]));//img file 1of22 byte
                                    int imgMonth = Convert.ToInt32(b1to22_forUpdateOS[14]);
                                    int imgDay = Convert.ToInt32(b1to22_forUpdateOS[15]);
                                    int imgMain = Convert.ToInt32(b1to22_forUpdateOS[16]);
                                    int imgMinor = Convert.ToInt32(b1to22_forUpdateOS[17]);
                                    int imgBuild = Convert.ToInt32(b1to22_forUpdateOS[20]);
                                    // Byte 21 is formatted as two upper-case hex digits, so a
                                    // value of 26 gives "0x1A", and that text must appear in the
                                    // device's OS type reply.
                                    string imgOSType = "0x" + b1to22_forUpdateOS[21].ToString("X2");
                                    if (ostype.IndexOf(imgOSType) > -1)
                                    {
                                        string re_response = miniOS7.SendCommand("ver");
                                        int index = re_response.ToLower().IndexOf("ver.");
                                        // If the reply holds no "ver.", the version check is
                                        // skipped and the image is uploaded without a prompt.
                                        if (index > -1)
                                        {
                                            int buildend = re_response.IndexOf(",", index);


                                            // The version is the text from five characters after
                                            // "ver." up to " build", split on dots: "Ver. 2.03
                                            // build 005," gives ["2","03"] and build "005".
                                            string[] sVer = re_response.Substring(index + 5, re_response.ToLower().IndexOf(" build") - index - 5).Split('.');

                                            string build = re_response.Substring(re_response.ToLower().IndexOf("build") + 6, buildend - re_response.ToLower().IndexOf("build") - 6);

                                            // The 11 characters right after the comma are split on
                                            // spaces into month abbreviation, day and year; the
                                            // month is parsed with invariant culture, so English
                                            // abbreviations are expected.
                                            string[] osdate = re_response.Substring(buildend + 1, 11).Split(' ');
                                            int osMonth = DateTime.ParseExact(osdate[0], "MMM", System.Globalization.CultureInfo.InvariantCulture).Month;
                                            Console.WriteLine("In OS=" + sVer[0] + "." + sVer[1] + " " + build + "." + osMonth.ToString() + "," + osdate[1] + "," + osdate[2]);
                                            // Fields are compared in order: main, minor, build,
                                            // then date. A smaller image field, or an equal or
                                            // older date, asks for confirmation; a larger image
                                            // field at any step skips the rest and uploads without
                                            // asking.
                                            if (imgMain == Convert.ToInt32(sVer[0]))
                                            {
                                                if (imgMinor == Convert.ToInt32(sVer[1]))
                                                {
                                                    if (imgBuild == Convert.ToInt32(build))
                                                    {
                                                        DateTime osDateTime = new DateTime(Convert.ToInt32(osdate[2]), osMonth, Convert.ToInt32(osdate[1]));
                                                        DateTime imgDateTime = new DateTime(imgYear, imgMonth, imgDay);
                                                        int compare = DateTime.Compare(osDateTime, imgDateTime);
                                                        // compare > 0 means the device's OS date is later
                                                        // than the image date; compare < 0 (a newer image)
                                                        // falls through and uploads.
                                                        if (compare >= 0)
                                                        {
                                                            if (compare == 0)
                                                            {
                                                                if (DialogResult.No == MessageBox.Show("The OS image file version is the same as the OS version in the PAC(" + sVer[0] + "." + sVer[1] + " " + build + ", " + osDateTime.ToString("yyyy MMM dd") + "). Do you want to update anyway?", "MiniOS7 OS Image Update", MessageBoxButtons.YesNo))
                                                                {
                                                                    this.Cursor = Cursors.Default;
                                                                    return;
                                                                }
                                                            }
                                                            else if (compare > 0)
                                                            {
                                                                if (DialogResult.No == MessageBox.Show("The OS version in the PAC(" + sVer[0] + "." + sVer[1] + " " + build + ", " + osDateTime.ToString("yyyy MMM dd") + ") is newer than the OS image file version(" + imgMain.ToString() + "." + imgMinor.ToString("00") + " " + imgBuild.ToString("000") + "," + imgDateTime.ToString("yyyy MMM dd") + "). Do you want to update anyway?", "MiniOS7 OS Image Update", MessageBoxButtons.YesNo))
                                                                {
                                                                    this.Cursor = Cursors.Default;
                                                                    return;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (imgBuild < Convert.ToInt32(build))
                                                    {
                                                        if (DialogResult.No == MessageBox.Show("The OS version in the PAC(" + sVer[0] + "." + sVer[1] + " " + build + ") is newer than the OS image file version(" + imgMain.ToString() + "." + imgMinor.ToString("00") + " " + imgBuild.ToString("000") + "). Do you want to update anyway?", "MiniOS7 OS Image Update", MessageBoxButtons.YesNo))
                                                        {
                                                            this.Cursor = Cursors.Default;
                                                            return;
                                                        }
                                                    }
                                                }
                                                else if (imgMinor < Convert.ToInt32(sVer[1]))
                                                {
                                                    if (DialogResult.No == MessageBox.Show("The OS version in the PAC(" + sVer[0] + "." + sVer[1] + ") is newer than the OS image file version(" + imgMain.ToString() + "." + imgMinor.ToString("00") + "). Do you want to update anyway?", "MiniOS7 OS Image Update", MessageBoxButtons.YesNo))
                                                    {
                                                        this.Cursor = Cursors.Default;
                                                        return;
                                                    }
                                                }
                                            }
                                            else if (imgMain < Convert.ToInt32(sVer[0]))
                                            {
                                                if (DialogResult.No == MessageBox.Show("The OS version in the PAC(" + sVer[0] + "." + sVer[1] + ") is newer than the OS image file version(" + imgMain.ToString() + "." + imgMinor.ToString() + "). Do you want to update anyway?", "MiniOS7 OS Image Update", MessageBoxButtons.YesNo))
                                                {
                                                    this.Cursor = Cursors.Default;
                                                    return;
                                                }
                                            }
                                        }
                                        // The OS upload queues only this one path and, unlike
                                        // uploadFiles, does not give the dialog the device listing
                                        // or reload afterwards.
                                        lstfileName.Add(lstViewLocalFile.SelectedItems[0].Tag.ToString());
                                        uploadCase = "OS";
                                        frmUploading frmUpload = new frmUploading();
                                        frmUpload.ShowDialog();
                                    }
                                    else
                                    {
                                        MessageBox.Show("The OS type \"" + imgOSType + "\" from the IMG file is different the controller.", "MiniOS7 Utility Error");
                                    }
                                }
                            }
                        }
                    }
                    else if (miniOS7.connectType == TCP_CONNECT)
                    {
                        MessageBox.Show("TCP connection dose not support.", "MiniOS7 Utility", MessageBoxButtons.OK);
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    MessageBox.Show("An OS Image file needs to be selected.", "MiniOS7 Utility");
                }
            }
        }

        /// <summary>
        /// Sends one file with uploadCase "R" and returns the upload dialog's result. Callers run
        /// the uploaded program only on Yes. When connectType is negative, No is returned without
        /// showing anything.
        /// </summary>
        private DialogResult uploadR(string filePath)
        {
            DialogResult dialogResult = DialogResult.No;
            if (miniOS7.connectType > -1)
            {
                this.Cursor = Cursors.WaitCursor;               
                lstfileName.Clear();
                lstfileName.Add(filePath);
                uploadCase = "R";
                frmUploading frmUpload = new frmUploading();
                frmUpload.Text = "Upload to SRAM...";
                dialogResult = frmUpload.ShowDialog();                
                this.Cursor = Cursors.Default;
            }
            return dialogResult;
        }

        /// <summary>
        /// KeyPreview is on, so F11 reaches the form from any focused control; the other function
        /// keys are handled by the menu shortcuts.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                default:
                    {
                        break;
                    }
                case Keys.F11:
                    {
                        openDOS();
                        break;
                    }
            }
        }

        /// <summary>
        /// A command prompt opens in the program folder, not in the folder shown in the list.
        /// </summary>
        private void openDOS()
        {
            ProcessStartInfo pInfo = new ProcessStartInfo();
            pInfo.WorkingDirectory = Application.StartupPath;
            pInfo.FileName = "cmd.exe";
            Process p;
            p = new Process();
            p.StartInfo = pInfo;
            p.Start();
        }

        /// <summary>
        /// Connects from the New Connection dialog. Tab 0 takes typed settings: a history entry is
        /// appended and saved before the attempt, so it remains even if the attempt fails, and
        /// fallback links are not recorded. Any other tab replays a history row and, after a
        /// successful connect, moves that row to the newest slot. Both routes finish in
        /// getFileList.
        /// </summary>
        private void newConnection()
        {
            frmNewConnection frmNew = new frmNewConnection();
            frmNew.project = project;
            if (frmNew.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                if (frmNew.tabControlConfig.SelectedIndex == 0)
                {
                    int iCount = 0;
                    string strCount = project.GetValue("History", "Count");
                    if (strCount != "")
                    {
                        iCount = int.Parse(strCount);
                    }
                    string sType = frmNew.cmbConnectType.Items[frmNew.cmbConnectType.SelectedIndex].ToString();
                    // Any type containing "COM" is serial; "TCP" is matched exactly, and every
                    // other type is handled as UDP.
                    if (sType.IndexOf("COM") > -1)
                    {
                        // History keeps the third character of the parity item, while OpenCOM gets
                        // the first character as a number; replay maps N/E/O/M/S back to 0–4, so
                        // these two characters must agree with that mapping.
                        project.SetValue("History", "Connection" + iCount.ToString(), sType + "," + frmNew.cmbBaudrate.SelectedItem.ToString() + "," + frmNew.cmbDatabit.SelectedItem.ToString() + "," + frmNew.cmbParity.SelectedItem.ToString().Substring(2, 1) + "," + frmNew.cmbStopbit.SelectedItem.ToString());
                        project.SetValue("History", "Count", (iCount + 1).ToString());
                        project.Save();
                        string parity = frmNew.cmbParity.SelectedItem.ToString().Substring(0, 1);
                        if (!miniOS7.OpenCOM(sType, int.Parse(frmNew.cmbBaudrate.SelectedItem.ToString()), int.Parse(frmNew.cmbDatabit.SelectedItem.ToString()), int.Parse(parity), int.Parse(frmNew.cmbStopbit.SelectedItem.ToString())))
                        {
                            MessageBox.Show("Fail to open " + sType, "MiniOS7 Utility Connect");
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                    else if (sType == "TCP")
                    {
                        project.SetValue("History", "Connection" + iCount.ToString(), sType + "," + frmNew.txtIP.Text + "," + frmNew.txtPort.Text);
                        project.SetValue("History", "Count", (iCount + 1).ToString());
                        project.Save();
                        if (!miniOS7.ConnectTCP(frmNew.txtIP.Text, int.Parse(frmNew.txtPort.Text)))
                        {
                            if (MessageBox.Show("Fail to connect via TCP port " + frmNew.txtPort.Text + ".\r\nWould you likt to connect to the module via UDP port 23?", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                if (!miniOS7.ConnectUDP(frmNew.txtIP.Text, 23))
                                {
                                    MessageBox.Show("Fail to connect via UDP.", "MiniOS7 Utility Connect");
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }
                    }
                    else
                    {
                        project.SetValue("History", "Connection" + iCount.ToString(), sType + "," + frmNew.txtIP.Text + "," + frmNew.txtPort.Text);
                        project.SetValue("History", "Count", (iCount + 1).ToString());
                        project.Save();
                        if (!miniOS7.ConnectUDP(frmNew.txtIP.Text, int.Parse(frmNew.txtPort.Text)))
                        {
                            if (MessageBox.Show("Fail to connect via UDP port " + frmNew.txtPort.Text + ".\r\nWould you likt to connect to the module via TCP port 10000?", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                if (!miniOS7.ConnectTCP(frmNew.txtIP.Text, 10000))
                                {
                                    MessageBox.Show("Fail to connect via TCP.", "MiniOS7 Utility Connect");
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }

                    }
                    getFileList();
                }
                else
                {
                    if (frmNew.lstbHistoryConnect.Items.Count > 0)
                    {
                        // History rows have the same comma format as the stored entries.
                        string[] args = frmNew.lstbHistoryConnect.SelectedItem.ToString().Split(',');
                        if (args[0] == "TCP")
                        {
                            if (!miniOS7.ConnectTCP(args[1], int.Parse(args[2])))
                            {
                                if (MessageBox.Show("Fail to connect via TCP port " + args[2] + ".\r\nWould you likt to connect to the module via UDP port 23?", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    if (!miniOS7.ConnectUDP(args[1], 23))
                                    {
                                        MessageBox.Show("Fail to connect via UDP.", "MiniOS7 Utility Connect");
                                        this.Cursor = Cursors.Default;
                                        return;
                                    }
                                }
                                else
                                {
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                            }

                        }
                        else if (args[0] == "UDP")
                        {
                            if (!miniOS7.ConnectUDP(args[1], int.Parse(args[2])))
                            {
                                if (MessageBox.Show("Fail to connect via UDP port " + args[2] + ".\r\nWould you likt to connect to the module via TCP port 10000?", "MiniOS7 Utility", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    if (!miniOS7.ConnectTCP(args[1], 10000))
                                    {
                                        MessageBox.Show("Fail to connect via TCP.", "MiniOS7 Utility Connect");
                                        this.Cursor = Cursors.Default;
                                        return;
                                    }
                                }
                                else
                                {
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            int iParity = 0;
                            switch (args[3])
                            {
                                case "N":
                                    iParity = 0;
                                    break;
                                case "E":
                                    iParity = 1;
                                    break;
                                case "O":
                                    iParity = 2;
                                    break;
                                case "M":
                                    iParity = 3;
                                    break;
                                case "S":
                                    iParity = 4;
                                    break;
                            }
                            if (!miniOS7.OpenCOM(args[0], int.Parse(args[1]), int.Parse(args[2]), iParity, int.Parse(args[4])))
                            {
                                MessageBox.Show("Fail to open " + args[0], "MiniOS7 Utility Connect");
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }
                        string strCount = project.GetValue("History", "Count");
                        int iCount = 0;
                        if (strCount != "")
                        {
                            iCount = int.Parse(strCount);
                        }
                        // The list shows the newest entry first, so row k is entry Count-1-k.
                        // Example: Count 5, row 1 gives entry 3; entry 4 moves down to 3, and the
                        // saved entry 3 becomes entry 4, the newest.
                        int indexToTop = iCount - (frmNew.lstbHistoryConnect.SelectedIndex + 1);
                        string retoTopInfo = project.GetValue("History", "Connection" + indexToTop.ToString());
                        for (int i = indexToTop + 1; i < iCount; i++)
                        {
                            string post = project.GetValue("History", "Connection" + i.ToString());
                            project.SetValue("History", "Connection" + (i - 1).ToString(), post);
                        }
                        project.SetValue("History", "Connection" + (iCount - 1).ToString(), retoTopInfo);
                        project.Save();
                        getFileList();
                    }
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs the device search dialog with the stored search switches (each defaults to true
        /// when unset) and the stored timeouts. The dialog gets the shared miniOS7, so on OK the
        /// link it made is already live. A history entry is appended from the resulting
        /// connectType, and the grid is loaded.
        /// </summary>
        private void searchNetwork()
        {
            frmBroadcast broadcast = new frmBroadcast();

            string isBrd = project.GetSystem("isUDPBroadcastEnable");
            if (isBrd != "")
            {
                broadcast.isPort57188 = bool.Parse(isBrd);
            }
            else
            {
                broadcast.isPort57188 = true;
            }

            isBrd = project.GetSystem("isUDPSearchEnable");
            if (isBrd != "")
            {
                broadcast.isPort23 = bool.Parse(isBrd);
            }
            else
            {
                broadcast.isPort23 = true;
            }

            isBrd = project.GetSystem("isCOMSearchEnable");
            if (isBrd != "")
            {
                broadcast.isCOMPort = bool.Parse(isBrd);
            }
            else
            {
                broadcast.isCOMPort = true;
            }

            string sBroadcast = project.GetSystem("BroadcastTimeout");
            if (sBroadcast != "")
            {
                miniOS7.BroadcastTimeout = int.Parse(sBroadcast);
            }
            sBroadcast = project.GetSystem("UDPTimeout");
            if (sBroadcast != "")
            {
                miniOS7.TimeoutUDP = int.Parse(sBroadcast);
            }
            sBroadcast = project.GetSystem("COMTimeout");
            if (sBroadcast != "")
            {
                miniOS7.TimeoutCOM = int.Parse(sBroadcast);
            }
            broadcast.miniOS = miniOS7;
            broadcast.project = project;
            if (broadcast.ShowDialog() == DialogResult.OK)
            {
                string strCount = project.GetValue("History", "Count");
                int iCount = 0;
                if (strCount != "")
                {
                    iCount = int.Parse(strCount);
                }
                if (miniOS7.connectType == COM_CONNECT)
                {
                    // Serial links found by search are always recorded with 115200,8,N,1, whatever
                    // settings the search used.
                    project.SetValue("History", "Connection" + iCount.ToString(), miniOS7.theConnectedIP + ",115200,8,N,1");
                    project.SetValue("History", "Count", (iCount + 1).ToString());
                    project.Save();
                }
                else if (miniOS7.connectType == TCP_CONNECT)
                {
                    project.SetValue("History", "Connection" + iCount.ToString(), "TCP," + miniOS7.theConnectedIP + "," + miniOS7.remotePort_TCP.ToString());
                    project.SetValue("History", "Count", (iCount + 1).ToString());
                    project.Save();
                }
                else if (miniOS7.connectType == UDP_CONNECT)
                {
                    project.SetValue("History", "Connection" + iCount.ToString(), "UDP," + miniOS7.theConnectedIP + "," + miniOS7.remotePort_UDP.ToString());
                    project.SetValue("History", "Count", (iCount + 1).ToString());
                    project.Save();
                }
                getFileList();
            }
        }

        /// <summary>
        /// Opens the matching console tool for the current link. UDP and COM links are dropped
        /// first, with the UI switched off, and the tool is given the same address or port number.
        /// A TCP link stays open while 7188E.exe starts. Example for COM3: "/c:3".
        /// </summary>
        private void showConsole()
        {
            if (miniOS7.connectType == UDP_CONNECT)
            {
                miniOS7.Disconnect();
                clearAfterDisconnect();
                ProcessStartInfo pInfo = new ProcessStartInfo();
                pInfo.WorkingDirectory = Application.StartupPath + "\\bin";
                pInfo.FileName = Application.StartupPath + "\\bin\\7188EU.exe";
                // theConnectedIP is read after Disconnect, so it still holds the address used
                // before.
                pInfo.Arguments = "/s:" + miniOS7.theConnectedIP+" /p:"+miniOS7.remotePort_UDP;
                Process myProcess = new Process();
                myProcess.StartInfo = pInfo;
                myProcess.Start();
            }
            else if (miniOS7.connectType == TCP_CONNECT)
            {
                ProcessStartInfo pInfo = new ProcessStartInfo();
                pInfo.WorkingDirectory = Application.StartupPath + "\\bin";
                pInfo.FileName = Application.StartupPath + "\\bin\\7188E.exe";
                pInfo.Arguments = "/s:" + miniOS7.theConnectedIP + " /p:" + miniOS7.remotePort_TCP;
                Process myProcess = new Process();
                myProcess.StartInfo = pInfo;
                myProcess.Start();
            }
            else if (miniOS7.connectType == COM_CONNECT)
            {
                miniOS7.Disconnect();
                clearAfterDisconnect();
                ProcessStartInfo pInfo = new ProcessStartInfo();
                pInfo.WorkingDirectory = Application.StartupPath + "\\bin";
                pInfo.FileName = Application.StartupPath + "\\bin\\7188XW.exe";
                pInfo.Arguments = "/c:" + miniOS7.theConnectedIP.ToLower().Replace("com", "");
                Process myProcess = new Process();
                myProcess.StartInfo = pInfo;
                myProcess.Start();
            }
        }

        /// <summary>
        /// Lists the device's name and value pairs in a dialog. Errors while filling or showing the
        /// dialog are ignored; an error from GetSystemInfo, which runs outside the try, is not
        /// caught here.
        /// </summary>
        private void showInfo()
        {
            List<SystemInfo> lstSysInfo = new List<SystemInfo>();
            this.Cursor = Cursors.WaitCursor;
            lstSysInfo = miniOS7.GetSystemInfo();
            try
            {
                frmInfo frmInfo_Current = new frmInfo();
                foreach (SystemInfo sysInfo in lstSysInfo)
                {
                    ListViewItem item = new ListViewItem(sysInfo.ObjName);
                    item.SubItems.Add(sysInfo.ObjValue);
                    frmInfo_Current.lstViewInfo.Items.Add(item);
                }
                frmInfo_Current.ShowDialog();
            }
            catch (Exception)
            {

            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reads the disk split with GetDiskSize as [A, B, reserved], lets the user edit it, and
        /// writes it back. The reserved size is set first, then after 100 ms the A and B sizes, and
        /// the listing is then reloaded.
        /// </summary>
        private void diskTool()
        {
            if (miniOS7.connectType == TCP_CONNECT)
            {
                MessageBox.Show("TCP connection dose not support.", "MiniOS7 Utility", MessageBoxButtons.OK);
                return;
            }
            else if (miniOS7.connectType == UDP_CONNECT || miniOS7.connectType == COM_CONNECT)
            {
                int[] disk = miniOS7.GetDiskSize();
                frmDiskTool diskTool = new frmDiskTool();
                diskTool.diskA = disk[0];
                diskTool.diskB = disk[1];
                diskTool.diskR = disk[2];
                if (diskTool.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    miniOS7.SetReserved(diskTool.diskR);
                    Thread.Sleep(100);
                    miniOS7.SetDiskSize(diskTool.diskA, diskTool.diskB);
                    Thread.Sleep(1);
                    getFileList();
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            newConnection();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            searchNetwork();
        }

        /// <summary>
        /// Same reload as the Refresh menu items, bound to the toolbar button.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            getFileList();
            this.Cursor = Cursors.Default;
        }

        private void btnDOS_Click(object sender, EventArgs e)
        {
            openDOS();
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            showInfo();
        }

        private void btnConsole_Click(object sender, EventArgs e)
        {
            showConsole();
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            uploadFiles();
        }

        private void btnDiskTool_Click(object sender, EventArgs e)
        {
            diskTool();
        }

        /// <summary>
        /// Two drop sources lead to uploadFiles. Files dropped from outside are copied into
        /// lstFromFileDrop and uploaded with isFromDrop set, which is cleared again afterwards. A
        /// drag from the left list carries its selection collection, and the upload then uses the
        /// current list view selection. Errors are only logged.
        /// </summary>
        private void dgvRemoteFile_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
                {
                    isFromDrop = true;
                    lstFromFileDrop.Clear();
                    String[] strDropFilePath = (String[])(e.Data.GetData(DataFormats.FileDrop, false));
                    for (int i = 0; i < strDropFilePath.Length; i++)
                    {
                        lstFromFileDrop.Add(strDropFilePath[i]);
                    }
                    uploadFiles();
                    isFromDrop = false;
                }
                else if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))//from listview
                {
                    isFromDrop = false;
                    uploadFiles();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void dgvRemoteFile_DragEnter(object sender, DragEventArgs e)
        {            
            // Only these two data kinds get the Copy effect; anything else keeps the default None,
            // so it cannot be dropped.
            if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))//from listview
                e.Effect = DragDropEffects.Copy;

            else if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// The dragged data is the live selection collection; DragDrop only checks its type, and
        /// uploadFiles reads the selection again from the list view.
        /// </summary>
        private void lstViewLocalFile_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.DoDragDrop(lstViewLocalFile.SelectedItems, DragDropEffects.Copy);
        }
    }

}
