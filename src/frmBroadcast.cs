/*
 * Runs up to three controller searches on a BackgroundWorker, picked by the three public flags;
 * miniOS must be set before the form is shown, since every search and connect goes through it.
 * Shown picks the broadcast address and starts the worker, DoWork joins every search's finds into
 * one list, and RunWorkerCompleted puts each DeviceInfo into its grid row's Tag. connectSelected
 * later reads that Tag and opens a COM or UDP link on the same miniOS object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace MiniOS7_Utility
{
    /// <summary>
    /// Searches for controllers the ways the switches allow (UDP broadcast on port 57188 through
    /// USearch, UDP port 23, COM ports), lists every find, and connects the chosen one. Closes
    /// with DialogResult.OK once connected, else Cancel.
    /// </summary>
    public partial class frmBroadcast : Form
    {
        /// <summary>
        /// Read on the worker thread once the search starts from Shown, so changes after the form
        /// is shown have no effect on that search.
        /// </summary>
        public bool isPort57188;
        public bool isPort23;
        public bool isCOMPort;
        public MiniOS7Lib miniOS;
        public XMLProject project;

        public frmBroadcast()
        {
            InitializeComponent();
        }

        private void frmBroadcast_Shown(object sender, EventArgs e)
        {
            string broadcastIP = "";
            if (project != null)
            {
                broadcastIP = project.GetSystem("BroadcastIP");
            }
            // A missing project or an empty BroadcastIP setting both fall back to the limited
            // broadcast address.
            if (string.IsNullOrEmpty(broadcastIP))
            {
                broadcastIP = "255.255.255.255";
            }
            lbStatus.Text = "Searching...";
            // Connect stays disabled until a search ends with at least one row.
            btnConnect.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            bgwSearch.RunWorkerAsync(broadcastIP);
        }

        private void bgwSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            string broadcastIP = (string)e.Argument;
            List<DeviceInfo> found = new List<DeviceInfo>();
            if (isPort57188 && !bgwSearch.CancellationPending)
            {
                try
                {
                    // Each search logs and swallows its own error, so one failure keeps the
                    // others' finds; results are appended as-is, so a controller answering two
                    // searches is listed twice.
                    found.AddRange(searchBroadcast(broadcastIP));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("broadcast search error=" + ex.Message);
                }
            }
            if (isPort23 && !bgwSearch.CancellationPending)
            {
                try
                {
                    found.AddRange(miniOS.SearchUDP(broadcastIP));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("UDP search error=" + ex.Message);
                }
            }
            if (isCOMPort && !bgwSearch.CancellationPending)
            {
                try
                {
                    found.AddRange(miniOS.SearchCOM(new COMCount(1, 8)));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("COM search error=" + ex.Message);
                }
            }
            e.Result = found;
        }

        /// <summary>
        /// "SEARCH" broadcast to port 57188; the native side collects the answers until the
        /// broadcast timeout, one module per IP.
        /// </summary>
        private List<DeviceInfo> searchBroadcast(string broadcastIP)
        {
            List<DeviceInfo> found = new List<DeviceInfo>();
            USearch search = new USearch();
            // A nonzero init result means failure: an empty list is returned and uSearch_Close is
            // not called.
            if (search.uSearch_Init(0) != 0)
            {
                return found;
            }
            try
            {
                // The native wait uses the same timeout as miniOS.BroadcastTimeout.
                search.uSearch_SetOptions((uint)miniOS.BroadcastTimeout, 64);
                if (search.uSearch_BroadcastStart(broadcastIP, 57188, "SEARCH") == 0)
                {
                    // Polls every 100 ms until the native state drops to 0; on cancellation it
                    // stops waiting and still reads the answers gathered so far.
                    while (search.uSearch_GetState() != 0 && !bgwSearch.CancellationPending)
                    {
                        Thread.Sleep(100);
                    }
                    int count = search.uSearch_GetCount();
                    for (int i = 0; i < count; i++)
                    {
                        USearch.MODULE_INFO info = new USearch.MODULE_INFO();
                        // A module whose info call fails is skipped, so the index passed to
                        // DeviceInfo can have gaps.
                        if (search.uSearch_GetModuleInfoEx(i, ref info) == 0)
                        {
                            // Only iDhcp equal to 1 reads as "ON"; any other value shows "OFF".
                            found.Add(new DeviceInfo(i, info.sIP, info.sName, info.sAlias, info.sMask, info.sGate, info.sMac, "UDP 57188", info.iDhcp == 1 ? "ON" : "OFF"));
                        }
                    }
                }
                // Skipped if an earlier call throws, but the finally block still closes the
                // handle.
                search.uSearch_BroadcastStop();
            }
            finally
            {
                search.uSearch_Close();
            }
            return found;
        }

        private void bgwSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker can finish after the form has closed; its controls must not be touched
            // then.
            if (this.IsDisposed || !this.Visible)
            {
                return;
            }
            this.Cursor = Cursors.Default;
            List<DeviceInfo> found = e.Result as List<DeviceInfo>;
            dgvDevice.Rows.Clear();
            if (found != null)
            {
                for (int i = 0; i < found.Count; i++)
                {
                    DeviceInfo d = found[i];
                    // The first column numbers rows from 1; the Tag keeps the DeviceInfo that
                    // connectSelected reads back.
                    int row = dgvDevice.Rows.Add(i + 1, d.ip, d.name, d.alias, d.mask, d.gate, d.mac, d.broadcast_type, d.dhcp);
                    dgvDevice.Rows[row].Tag = d;
                }
            }
            if (dgvDevice.Rows.Count == 0)
            {
                lbStatus.Text = "No controller found.";
            }
            else
            {
                lbStatus.Text = dgvDevice.Rows.Count.ToString() + " controller(s) found.";
                // Preselecting the first row lets Connect or Enter work without a click.
                dgvDevice.Rows[0].Selected = true;
                btnConnect.Enabled = true;
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            connectSelected();
        }

        private void dgvDevice_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                connectSelected();
            }
        }

        private void connectSelected()
        {
            // Blocks a connect while rows may still be replaced and when nothing is selected.
            if (bgwSearch.IsBusy || dgvDevice.SelectedRows.Count == 0)
            {
                return;
            }
            DeviceInfo device = (DeviceInfo)dgvDevice.SelectedRows[0].Tag;
            bool connected;
            this.Cursor = Cursors.WaitCursor;
            // COM finds pass their ip field to OpenCOM with fixed arguments 115200, 8, 0, 1; every
            // other find, including UDP 57188 ones, connects on UDP port 23.
            if (device.broadcast_type == "COM")
            {
                connected = miniOS.OpenCOM(device.ip, 115200, 8, 0, 1);
            }
            else
            {
                connected = miniOS.ConnectUDP(device.ip, 23);
            }
            this.Cursor = Cursors.Default;
            if (connected)
            {
                // Setting DialogResult closes the modal form; on failure it stays open so another
                // row can be tried.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Fail to connect " + device.ip + ".", "MiniOS7 Utility Connect");
            }
        }

        private void frmBroadcast_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaving while searching skips the searches not yet started.
            if (bgwSearch.IsBusy)
            {
                // Only raises the flag; the form does not wait, which is why the completed handler
                // checks IsDisposed and Visible.
                bgwSearch.CancelAsync();
            }
        }
    }
}
