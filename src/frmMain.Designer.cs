namespace MiniOS7_Utility
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mupdateMiniOS7ImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mhostListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mexitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnewConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mlastConnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mdisconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.msearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.muploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mdiskToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mrefreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moSTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.meraseDiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mpackDiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meEPROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveEEPROMToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreEEPROMFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mresetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mdateTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miPAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCOMPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m7188XWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m7188EUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m7188EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.msend232ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendTCPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mconsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maboutMiniOS7UtilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerFileManger = new System.Windows.Forms.SplitContainer();
            this.lstViewLocalFile = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuLocal = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.updateMiniOS7ImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripPC = new System.Windows.Forms.StatusStrip();
            this.toolStripLocalLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelDisk = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDrivers = new System.Windows.Forms.ComboBox();
            this.dgvRemoteFile = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuRemote = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.runToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetMiniOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.eraseDiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripPAC = new System.Windows.Forms.StatusStrip();
            this.toolStripRemoteLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelPAC = new System.Windows.Forms.Panel();
            this.panelQucikConnect = new System.Windows.Forms.Panel();
            this.btnQuickConnect = new System.Windows.Forms.Button();
            this.imageListQucikConnect = new System.Windows.Forms.ImageList(this.components);
            this.lbAvailableSize = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDisk = new System.Windows.Forms.ComboBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnDiskTool = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnConsole = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            this.btnDOS = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStripMain.SuspendLayout();
            this.splitContainerFileManger.Panel1.SuspendLayout();
            this.splitContainerFileManger.Panel2.SuspendLayout();
            this.splitContainerFileManger.SuspendLayout();
            this.contextMenuLocal.SuspendLayout();
            this.statusStripPC.SuspendLayout();
            this.panelDisk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemoteFile)).BeginInit();
            this.contextMenuRemote.SuspendLayout();
            this.statusStripPAC.SuspendLayout();
            this.panelPAC.SuspendLayout();
            this.panelQucikConnect.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.menuConnectToolStripMenuItem,
            this.menuCommandToolStripMenuItem,
            this.menuConfigurationToolStripMenuItem,
            this.menuToolsToolStripMenuItem,
            this.menuAboutToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStripMain.Size = new System.Drawing.Size(1243, 24);
            this.menuStripMain.TabIndex = 3;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mupdateMiniOS7ImageToolStripMenuItem,
            this.toolStripSeparator6,
            this.mhostListToolStripMenuItem,
            this.toolStripSeparator7,
            this.mexitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // mupdateMiniOS7ImageToolStripMenuItem
            // 
            this.mupdateMiniOS7ImageToolStripMenuItem.Name = "mupdateMiniOS7ImageToolStripMenuItem";
            this.mupdateMiniOS7ImageToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.mupdateMiniOS7ImageToolStripMenuItem.Text = "Update MiniOS7 Image";
            this.mupdateMiniOS7ImageToolStripMenuItem.Click += new System.EventHandler(this.mupdateMiniOS7ImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(212, 6);
            // 
            // mhostListToolStripMenuItem
            // 
            this.mhostListToolStripMenuItem.Name = "mhostListToolStripMenuItem";
            this.mhostListToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.mhostListToolStripMenuItem.Text = "Host List";
            this.mhostListToolStripMenuItem.Click += new System.EventHandler(this.mhostListToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(212, 6);
            this.toolStripSeparator7.Visible = false;
            // 
            // mexitToolStripMenuItem
            // 
            this.mexitToolStripMenuItem.Name = "mexitToolStripMenuItem";
            this.mexitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X)));
            this.mexitToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.mexitToolStripMenuItem.Text = "Exit";
            this.mexitToolStripMenuItem.Click += new System.EventHandler(this.mexitToolStripMenuItem_Click);
            // 
            // menuConnectToolStripMenuItem
            // 
            this.menuConnectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnewConnectionToolStripMenuItem,
            this.mlastConnectToolStripMenuItem,
            this.mdisconnectToolStripMenuItem,
            this.toolStripSeparator1,
            this.msearchToolStripMenuItem});
            this.menuConnectToolStripMenuItem.Name = "menuConnectToolStripMenuItem";
            this.menuConnectToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.menuConnectToolStripMenuItem.Text = "Connection";
            // 
            // mnewConnectionToolStripMenuItem
            // 
            this.mnewConnectionToolStripMenuItem.Name = "mnewConnectionToolStripMenuItem";
            this.mnewConnectionToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mnewConnectionToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.mnewConnectionToolStripMenuItem.Text = "New Connection";
            this.mnewConnectionToolStripMenuItem.Click += new System.EventHandler(this.mnewConnectionToolStripMenuItem_Click);
            // 
            // mlastConnectToolStripMenuItem
            // 
            this.mlastConnectToolStripMenuItem.Name = "mlastConnectToolStripMenuItem";
            this.mlastConnectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F2)));
            this.mlastConnectToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.mlastConnectToolStripMenuItem.Text = "Last Connect";
            this.mlastConnectToolStripMenuItem.Click += new System.EventHandler(this.mlastConnectToolStripMenuItem_Click);
            // 
            // mdisconnectToolStripMenuItem
            // 
            this.mdisconnectToolStripMenuItem.Name = "mdisconnectToolStripMenuItem";
            this.mdisconnectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2)));
            this.mdisconnectToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.mdisconnectToolStripMenuItem.Text = "Disconnect";
            this.mdisconnectToolStripMenuItem.Click += new System.EventHandler(this.mdisconnectToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(195, 6);
            // 
            // msearchToolStripMenuItem
            // 
            this.msearchToolStripMenuItem.Name = "msearchToolStripMenuItem";
            this.msearchToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.msearchToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.msearchToolStripMenuItem.Text = "Search";
            this.msearchToolStripMenuItem.Click += new System.EventHandler(this.msearchToolStripMenuItem_Click);
            // 
            // menuCommandToolStripMenuItem
            // 
            this.menuCommandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.muploadToolStripMenuItem,
            this.mdiskToolToolStripMenuItem,
            this.mrefreshToolStripMenuItem,
            this.minformationToolStripMenuItem,
            this.moSTypeToolStripMenuItem,
            this.toolStripSeparator2,
            this.meraseDiskToolStripMenuItem,
            this.mpackDiskToolStripMenuItem,
            this.meEPROMToolStripMenuItem,
            this.mresetToolStripMenuItem});
            this.menuCommandToolStripMenuItem.Name = "menuCommandToolStripMenuItem";
            this.menuCommandToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.menuCommandToolStripMenuItem.Text = "Command";
            // 
            // muploadToolStripMenuItem
            // 
            this.muploadToolStripMenuItem.Name = "muploadToolStripMenuItem";
            this.muploadToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.muploadToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.muploadToolStripMenuItem.Text = "Upload";
            this.muploadToolStripMenuItem.Click += new System.EventHandler(this.muploadToolStripMenuItem_Click);
            // 
            // mdiskToolToolStripMenuItem
            // 
            this.mdiskToolToolStripMenuItem.Name = "mdiskToolToolStripMenuItem";
            this.mdiskToolToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.mdiskToolToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.mdiskToolToolStripMenuItem.Text = "Disk Tool";
            this.mdiskToolToolStripMenuItem.Click += new System.EventHandler(this.mdiskToolToolStripMenuItem_Click);
            // 
            // mrefreshToolStripMenuItem
            // 
            this.mrefreshToolStripMenuItem.Name = "mrefreshToolStripMenuItem";
            this.mrefreshToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.mrefreshToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.mrefreshToolStripMenuItem.Text = "Refresh";
            this.mrefreshToolStripMenuItem.Click += new System.EventHandler(this.mrefreshToolStripMenuItem_Click);
            // 
            // minformationToolStripMenuItem
            // 
            this.minformationToolStripMenuItem.Name = "minformationToolStripMenuItem";
            this.minformationToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.minformationToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.minformationToolStripMenuItem.Text = "Information";
            this.minformationToolStripMenuItem.Click += new System.EventHandler(this.minformationToolStripMenuItem_Click);
            // 
            // moSTypeToolStripMenuItem
            // 
            this.moSTypeToolStripMenuItem.Name = "moSTypeToolStripMenuItem";
            this.moSTypeToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.moSTypeToolStripMenuItem.Text = "OS Type";
            this.moSTypeToolStripMenuItem.Click += new System.EventHandler(this.moSTypeToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(161, 6);
            // 
            // meraseDiskToolStripMenuItem
            // 
            this.meraseDiskToolStripMenuItem.Name = "meraseDiskToolStripMenuItem";
            this.meraseDiskToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.meraseDiskToolStripMenuItem.Text = "Erase Disk";
            this.meraseDiskToolStripMenuItem.Click += new System.EventHandler(this.meraseDiskToolStripMenuItem_Click);
            // 
            // mpackDiskToolStripMenuItem
            // 
            this.mpackDiskToolStripMenuItem.Name = "mpackDiskToolStripMenuItem";
            this.mpackDiskToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.mpackDiskToolStripMenuItem.Text = "Pack Disk";
            this.mpackDiskToolStripMenuItem.Click += new System.EventHandler(this.mpackDiskToolStripMenuItem_Click);
            // 
            // meEPROMToolStripMenuItem
            // 
            this.meEPROMToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveEEPROMToFileToolStripMenuItem,
            this.restoreEEPROMFromFileToolStripMenuItem});
            this.meEPROMToolStripMenuItem.Name = "meEPROMToolStripMenuItem";
            this.meEPROMToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.meEPROMToolStripMenuItem.Text = "EEPROM";
            this.meEPROMToolStripMenuItem.Visible = false;
            // 
            // saveEEPROMToFileToolStripMenuItem
            // 
            this.saveEEPROMToFileToolStripMenuItem.Name = "saveEEPROMToFileToolStripMenuItem";
            this.saveEEPROMToFileToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.saveEEPROMToFileToolStripMenuItem.Text = "Save EEPROM to file";
            this.saveEEPROMToFileToolStripMenuItem.Click += new System.EventHandler(this.saveEEPROMToFileToolStripMenuItem_Click);
            // 
            // restoreEEPROMFromFileToolStripMenuItem
            // 
            this.restoreEEPROMFromFileToolStripMenuItem.Name = "restoreEEPROMFromFileToolStripMenuItem";
            this.restoreEEPROMFromFileToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.restoreEEPROMFromFileToolStripMenuItem.Text = "Restore EEPROM from file";
            this.restoreEEPROMFromFileToolStripMenuItem.Click += new System.EventHandler(this.restoreEEPROMFromFileToolStripMenuItem_Click);
            // 
            // mresetToolStripMenuItem
            // 
            this.mresetToolStripMenuItem.Name = "mresetToolStripMenuItem";
            this.mresetToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.mresetToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.mresetToolStripMenuItem.Text = "Reset";
            this.mresetToolStripMenuItem.Click += new System.EventHandler(this.mresetToolStripMenuItem_Click);
            // 
            // menuConfigurationToolStripMenuItem
            // 
            this.menuConfigurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moptionsToolStripMenuItem,
            this.toolStripSeparator3,
            this.mdateTimeToolStripMenuItem,
            this.miPAddressToolStripMenuItem,
            this.mCOMPortToolStripMenuItem});
            this.menuConfigurationToolStripMenuItem.Name = "menuConfigurationToolStripMenuItem";
            this.menuConfigurationToolStripMenuItem.Size = new System.Drawing.Size(98, 20);
            this.menuConfigurationToolStripMenuItem.Text = "Configuration";
            // 
            // moptionsToolStripMenuItem
            // 
            this.moptionsToolStripMenuItem.Name = "moptionsToolStripMenuItem";
            this.moptionsToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.moptionsToolStripMenuItem.Text = "Options";
            this.moptionsToolStripMenuItem.Click += new System.EventHandler(this.moptionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(139, 6);
            // 
            // mdateTimeToolStripMenuItem
            // 
            this.mdateTimeToolStripMenuItem.Name = "mdateTimeToolStripMenuItem";
            this.mdateTimeToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.mdateTimeToolStripMenuItem.Text = "DateTime";
            this.mdateTimeToolStripMenuItem.Click += new System.EventHandler(this.mdateTimeToolStripMenuItem_Click);
            // 
            // miPAddressToolStripMenuItem
            // 
            this.miPAddressToolStripMenuItem.Name = "miPAddressToolStripMenuItem";
            this.miPAddressToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.miPAddressToolStripMenuItem.Text = "IP Address";
            this.miPAddressToolStripMenuItem.Click += new System.EventHandler(this.miPAddressToolStripMenuItem_Click);
            // 
            // mCOMPortToolStripMenuItem
            // 
            this.mCOMPortToolStripMenuItem.Name = "mCOMPortToolStripMenuItem";
            this.mCOMPortToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.mCOMPortToolStripMenuItem.Text = "COM Port";
            this.mCOMPortToolStripMenuItem.Click += new System.EventHandler(this.mCOMPortToolStripMenuItem_Click);
            // 
            // menuToolsToolStripMenuItem
            // 
            this.menuToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m7188XWToolStripMenuItem,
            this.m7188EUToolStripMenuItem,
            this.m7188EToolStripMenuItem,
            this.toolStripSeparator4,
            this.msend232ToolStripMenuItem,
            this.sendTCPToolStripMenuItem,
            this.toolStripSeparator5,
            this.mconsoleToolStripMenuItem});
            this.menuToolsToolStripMenuItem.Name = "menuToolsToolStripMenuItem";
            this.menuToolsToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.menuToolsToolStripMenuItem.Text = "Tools";
            // 
            // m7188XWToolStripMenuItem
            // 
            this.m7188XWToolStripMenuItem.Name = "m7188XWToolStripMenuItem";
            this.m7188XWToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.m7188XWToolStripMenuItem.Text = "7188XW";
            this.m7188XWToolStripMenuItem.Click += new System.EventHandler(this.m7188XWToolStripMenuItem_Click);
            // 
            // m7188EUToolStripMenuItem
            // 
            this.m7188EUToolStripMenuItem.Name = "m7188EUToolStripMenuItem";
            this.m7188EUToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.m7188EUToolStripMenuItem.Text = "7188EU";
            this.m7188EUToolStripMenuItem.Click += new System.EventHandler(this.m7188EUToolStripMenuItem_Click);
            // 
            // m7188EToolStripMenuItem
            // 
            this.m7188EToolStripMenuItem.Name = "m7188EToolStripMenuItem";
            this.m7188EToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.m7188EToolStripMenuItem.Text = "7188E";
            this.m7188EToolStripMenuItem.Click += new System.EventHandler(this.m7188EToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(153, 6);
            // 
            // msend232ToolStripMenuItem
            // 
            this.msend232ToolStripMenuItem.Name = "msend232ToolStripMenuItem";
            this.msend232ToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.msend232ToolStripMenuItem.Text = "Send232";
            this.msend232ToolStripMenuItem.Click += new System.EventHandler(this.msend232ToolStripMenuItem_Click);
            // 
            // sendTCPToolStripMenuItem
            // 
            this.sendTCPToolStripMenuItem.Name = "sendTCPToolStripMenuItem";
            this.sendTCPToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.sendTCPToolStripMenuItem.Text = "SendTCP";
            this.sendTCPToolStripMenuItem.Visible = false;
            this.sendTCPToolStripMenuItem.Click += new System.EventHandler(this.sendTCPToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(153, 6);
            // 
            // mconsoleToolStripMenuItem
            // 
            this.mconsoleToolStripMenuItem.Name = "mconsoleToolStripMenuItem";
            this.mconsoleToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.mconsoleToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.mconsoleToolStripMenuItem.Text = "Console";
            this.mconsoleToolStripMenuItem.Click += new System.EventHandler(this.mconsoleToolStripMenuItem_Click);
            // 
            // menuAboutToolStripMenuItem
            // 
            this.menuAboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.maboutMiniOS7UtilityToolStripMenuItem});
            this.menuAboutToolStripMenuItem.Name = "menuAboutToolStripMenuItem";
            this.menuAboutToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.menuAboutToolStripMenuItem.Text = "About";
            // 
            // maboutMiniOS7UtilityToolStripMenuItem
            // 
            this.maboutMiniOS7UtilityToolStripMenuItem.Name = "maboutMiniOS7UtilityToolStripMenuItem";
            this.maboutMiniOS7UtilityToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.maboutMiniOS7UtilityToolStripMenuItem.Text = "About MiniOS7 Utility";
            this.maboutMiniOS7UtilityToolStripMenuItem.Click += new System.EventHandler(this.maboutMiniOS7UtilityToolStripMenuItem_Click);
            // 
            // splitContainerFileManger
            // 
            this.splitContainerFileManger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerFileManger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerFileManger.Location = new System.Drawing.Point(0, 24);
            this.splitContainerFileManger.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainerFileManger.Name = "splitContainerFileManger";
            // 
            // splitContainerFileManger.Panel1
            // 
            this.splitContainerFileManger.Panel1.Controls.Add(this.lstViewLocalFile);
            this.splitContainerFileManger.Panel1.Controls.Add(this.statusStripPC);
            this.splitContainerFileManger.Panel1.Controls.Add(this.panelDisk);
            // 
            // splitContainerFileManger.Panel2
            // 
            this.splitContainerFileManger.Panel2.Controls.Add(this.dgvRemoteFile);
            this.splitContainerFileManger.Panel2.Controls.Add(this.statusStripPAC);
            this.splitContainerFileManger.Panel2.Controls.Add(this.panelPAC);
            this.splitContainerFileManger.Size = new System.Drawing.Size(1243, 560);
            this.splitContainerFileManger.SplitterDistance = 621;
            this.splitContainerFileManger.SplitterWidth = 5;
            this.splitContainerFileManger.TabIndex = 5;
            // 
            // lstViewLocalFile
            // 
            this.lstViewLocalFile.AllowDrop = true;
            this.lstViewLocalFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lstViewLocalFile.ContextMenuStrip = this.contextMenuLocal;
            this.lstViewLocalFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewLocalFile.FullRowSelect = true;
            this.lstViewLocalFile.Location = new System.Drawing.Point(0, 59);
            this.lstViewLocalFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lstViewLocalFile.Name = "lstViewLocalFile";
            this.lstViewLocalFile.Size = new System.Drawing.Size(619, 477);
            this.lstViewLocalFile.TabIndex = 3;
            this.lstViewLocalFile.UseCompatibleStateImageBehavior = false;
            this.lstViewLocalFile.View = System.Windows.Forms.View.Details;
            this.lstViewLocalFile.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lstViewLocalFile_ItemDrag);
            this.lstViewLocalFile.DoubleClick += new System.EventHandler(this.lstViewLocalFile_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Size";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Modified";
            this.columnHeader4.Width = 130;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Attr";
            this.columnHeader5.Width = 120;
            // 
            // contextMenuLocal
            // 
            this.contextMenuLocal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadToolStripMenuItem,
            this.toolStripSeparator9,
            this.updateMiniOS7ImageToolStripMenuItem});
            this.contextMenuLocal.Name = "contextMenuStripLocal";
            this.contextMenuLocal.Size = new System.Drawing.Size(209, 54);
            this.contextMenuLocal.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuLocal_Opening);
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.Name = "uploadToolStripMenuItem";
            this.uploadToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.uploadToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.uploadToolStripMenuItem.Text = "Upload";
            this.uploadToolStripMenuItem.Click += new System.EventHandler(this.uploadToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(205, 6);
            // 
            // updateMiniOS7ImageToolStripMenuItem
            // 
            this.updateMiniOS7ImageToolStripMenuItem.Name = "updateMiniOS7ImageToolStripMenuItem";
            this.updateMiniOS7ImageToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.updateMiniOS7ImageToolStripMenuItem.Text = "Update MiniOS7 Image";
            this.updateMiniOS7ImageToolStripMenuItem.Click += new System.EventHandler(this.updateMiniOS7ImageToolStripMenuItem_Click);
            // 
            // statusStripPC
            // 
            this.statusStripPC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLocalLabel});
            this.statusStripPC.Location = new System.Drawing.Point(0, 536);
            this.statusStripPC.Name = "statusStripPC";
            this.statusStripPC.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStripPC.Size = new System.Drawing.Size(619, 22);
            this.statusStripPC.TabIndex = 2;
            this.statusStripPC.Text = "statusStrip1";
            // 
            // toolStripLocalLabel
            // 
            this.toolStripLocalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLocalLabel.Name = "toolStripLocalLabel";
            this.toolStripLocalLabel.Size = new System.Drawing.Size(124, 17);
            this.toolStripLocalLabel.Text = "toolStripStatusLabel2";
            // 
            // panelDisk
            // 
            this.panelDisk.Controls.Add(this.btnBack);
            this.panelDisk.Controls.Add(this.label1);
            this.panelDisk.Controls.Add(this.cmbDrivers);
            this.panelDisk.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDisk.Location = new System.Drawing.Point(0, 0);
            this.panelDisk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelDisk.Name = "panelDisk";
            this.panelDisk.Size = new System.Drawing.Size(619, 59);
            this.panelDisk.TabIndex = 0;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnBack.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(476, 9);
            this.btnBack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(38, 41);
            this.btnBack.TabIndex = 3;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Look in:";
            // 
            // cmbDrivers
            // 
            this.cmbDrivers.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbDrivers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDrivers.FormattingEnabled = true;
            this.cmbDrivers.ItemHeight = 20;
            this.cmbDrivers.Location = new System.Drawing.Point(95, 17);
            this.cmbDrivers.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDrivers.Name = "cmbDrivers";
            this.cmbDrivers.Size = new System.Drawing.Size(375, 26);
            this.cmbDrivers.TabIndex = 0;
            this.cmbDrivers.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbDrivers_DrawItem);
            this.cmbDrivers.SelectedIndexChanged += new System.EventHandler(this.cmbDrivers_SelectedIndexChanged);
            // 
            // dgvRemoteFile
            // 
            this.dgvRemoteFile.AllowDrop = true;
            this.dgvRemoteFile.AllowUserToAddRows = false;
            this.dgvRemoteFile.AllowUserToDeleteRows = false;
            this.dgvRemoteFile.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRemoteFile.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvRemoteFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRemoteFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn0,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.dgvRemoteFile.ContextMenuStrip = this.contextMenuRemote;
            this.dgvRemoteFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRemoteFile.Location = new System.Drawing.Point(0, 59);
            this.dgvRemoteFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvRemoteFile.MultiSelect = false;
            this.dgvRemoteFile.Name = "dgvRemoteFile";
            this.dgvRemoteFile.ReadOnly = true;
            this.dgvRemoteFile.RowHeadersVisible = false;
            this.dgvRemoteFile.RowTemplate.Height = 24;
            this.dgvRemoteFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRemoteFile.Size = new System.Drawing.Size(615, 477);
            this.dgvRemoteFile.TabIndex = 2;
            this.dgvRemoteFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvRemoteFile_DragDrop);
            this.dgvRemoteFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvRemoteFile_DragEnter);
            // 
            // dataGridViewTextBoxColumn0
            // 
            this.dataGridViewTextBoxColumn0.FillWeight = 40F;
            this.dataGridViewTextBoxColumn0.HeaderText = "No";
            this.dataGridViewTextBoxColumn0.Name = "dataGridViewTextBoxColumn0";
            this.dataGridViewTextBoxColumn0.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "File";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Size";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 160F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Modified";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // contextMenuRemote
            // 
            this.contextMenuRemote.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runToolStripMenuItem,
            this.resetMiniOSToolStripMenuItem,
            this.toolStripSeparator8,
            this.eraseDiskToolStripMenuItem,
            this.quitFirmwareToolStripMenuItem,
            this.toolStripSeparator10,
            this.refreshToolStripMenuItem});
            this.contextMenuRemote.Name = "contextMenuRemote";
            this.contextMenuRemote.Size = new System.Drawing.Size(171, 126);
            this.contextMenuRemote.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuRemote_Opening);
            // 
            // runToolStripMenuItem
            // 
            this.runToolStripMenuItem.Name = "runToolStripMenuItem";
            this.runToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.runToolStripMenuItem.Text = "Run";
            this.runToolStripMenuItem.Click += new System.EventHandler(this.runToolStripMenuItem_Click);
            // 
            // resetMiniOSToolStripMenuItem
            // 
            this.resetMiniOSToolStripMenuItem.Name = "resetMiniOSToolStripMenuItem";
            this.resetMiniOSToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.resetMiniOSToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.resetMiniOSToolStripMenuItem.Text = "Reset MiniOS";
            this.resetMiniOSToolStripMenuItem.Click += new System.EventHandler(this.resetMiniOSToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(167, 6);
            // 
            // eraseDiskToolStripMenuItem
            // 
            this.eraseDiskToolStripMenuItem.Name = "eraseDiskToolStripMenuItem";
            this.eraseDiskToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.eraseDiskToolStripMenuItem.Text = "Erase Disk";
            this.eraseDiskToolStripMenuItem.Click += new System.EventHandler(this.eraseDiskToolStripMenuItem_Click);
            // 
            // quitFirmwareToolStripMenuItem
            // 
            this.quitFirmwareToolStripMenuItem.Name = "quitFirmwareToolStripMenuItem";
            this.quitFirmwareToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.quitFirmwareToolStripMenuItem.Text = "Quit Firmware";
            this.quitFirmwareToolStripMenuItem.Visible = false;
            this.quitFirmwareToolStripMenuItem.Click += new System.EventHandler(this.quitFirmwareToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(167, 6);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // statusStripPAC
            // 
            this.statusStripPAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStripPAC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripRemoteLabel});
            this.statusStripPAC.Location = new System.Drawing.Point(0, 536);
            this.statusStripPAC.Name = "statusStripPAC";
            this.statusStripPAC.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStripPAC.Size = new System.Drawing.Size(615, 22);
            this.statusStripPAC.TabIndex = 3;
            this.statusStripPAC.Text = "statusStrip2";
            // 
            // toolStripRemoteLabel
            // 
            this.toolStripRemoteLabel.Name = "toolStripRemoteLabel";
            this.toolStripRemoteLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // panelPAC
            // 
            this.panelPAC.Controls.Add(this.panelQucikConnect);
            this.panelPAC.Controls.Add(this.lbAvailableSize);
            this.panelPAC.Controls.Add(this.label2);
            this.panelPAC.Controls.Add(this.cmbDisk);
            this.panelPAC.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPAC.Location = new System.Drawing.Point(0, 0);
            this.panelPAC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelPAC.Name = "panelPAC";
            this.panelPAC.Size = new System.Drawing.Size(615, 59);
            this.panelPAC.TabIndex = 1;
            // 
            // panelQucikConnect
            // 
            this.panelQucikConnect.Controls.Add(this.btnQuickConnect);
            this.panelQucikConnect.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelQucikConnect.Location = new System.Drawing.Point(561, 0);
            this.panelQucikConnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelQucikConnect.Name = "panelQucikConnect";
            this.panelQucikConnect.Size = new System.Drawing.Size(54, 59);
            this.panelQucikConnect.TabIndex = 5;
            // 
            // btnQuickConnect
            // 
            this.btnQuickConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnQuickConnect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnQuickConnect.ImageList = this.imageListQucikConnect;
            this.btnQuickConnect.Location = new System.Drawing.Point(0, 6);
            this.btnQuickConnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuickConnect.Name = "btnQuickConnect";
            this.btnQuickConnect.Size = new System.Drawing.Size(50, 44);
            this.btnQuickConnect.TabIndex = 4;
            this.btnQuickConnect.UseVisualStyleBackColor = true;
            this.btnQuickConnect.Click += new System.EventHandler(this.btnQuickConnect_Click);
            // 
            // imageListQucikConnect
            // 
            this.imageListQucikConnect.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListQucikConnect.ImageStream")));
            this.imageListQucikConnect.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListQucikConnect.Images.SetKeyName(0, "connect2.png");
            this.imageListQucikConnect.Images.SetKeyName(1, "disconnect.png");
            // 
            // lbAvailableSize
            // 
            this.lbAvailableSize.AutoSize = true;
            this.lbAvailableSize.Location = new System.Drawing.Point(268, 21);
            this.lbAvailableSize.Name = "lbAvailableSize";
            this.lbAvailableSize.Size = new System.Drawing.Size(0, 16);
            this.lbAvailableSize.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Look in:";
            // 
            // cmbDisk
            // 
            this.cmbDisk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisk.FormattingEnabled = true;
            this.cmbDisk.Location = new System.Drawing.Point(95, 17);
            this.cmbDisk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDisk.Name = "cmbDisk";
            this.cmbDisk.Size = new System.Drawing.Size(161, 24);
            this.cmbDisk.TabIndex = 0;
            this.cmbDisk.SelectionChangeCommitted += new System.EventHandler(this.cmbDisk_SelectionChangeCommitted);
            // 
            // panelBottom
            // 
            this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelBottom.Controls.Add(this.btnDiskTool);
            this.panelBottom.Controls.Add(this.btnUpload);
            this.panelBottom.Controls.Add(this.btnConsole);
            this.panelBottom.Controls.Add(this.btnInfo);
            this.panelBottom.Controls.Add(this.btnDOS);
            this.panelBottom.Controls.Add(this.btnRefresh);
            this.panelBottom.Controls.Add(this.btnSearch);
            this.panelBottom.Controls.Add(this.btnConnect);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 584);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1243, 57);
            this.panelBottom.TabIndex = 6;
            // 
            // btnDiskTool
            // 
            this.btnDiskTool.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDiskTool.Location = new System.Drawing.Point(305, 10);
            this.btnDiskTool.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDiskTool.Name = "btnDiskTool";
            this.btnDiskTool.Size = new System.Drawing.Size(138, 39);
            this.btnDiskTool.TabIndex = 7;
            this.btnDiskTool.Text = "Disk Tool(F6)";
            this.btnDiskTool.UseVisualStyleBackColor = true;
            this.btnDiskTool.Click += new System.EventHandler(this.btnDiskTool_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpload.Location = new System.Drawing.Point(156, 10);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(138, 39);
            this.btnUpload.TabIndex = 6;
            this.btnUpload.Text = "Upload(F5)";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnConsole
            // 
            this.btnConsole.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsole.Location = new System.Drawing.Point(737, 10);
            this.btnConsole.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConsole.Name = "btnConsole";
            this.btnConsole.Size = new System.Drawing.Size(147, 39);
            this.btnConsole.TabIndex = 5;
            this.btnConsole.Text = "Console(F10)";
            this.btnConsole.UseVisualStyleBackColor = true;
            this.btnConsole.Click += new System.EventHandler(this.btnConsole_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInfo.Location = new System.Drawing.Point(454, 10);
            this.btnInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(138, 39);
            this.btnInfo.TabIndex = 4;
            this.btnInfo.Text = "Information(F7)";
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // btnDOS
            // 
            this.btnDOS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDOS.Location = new System.Drawing.Point(895, 10);
            this.btnDOS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDOS.Name = "btnDOS";
            this.btnDOS.Size = new System.Drawing.Size(122, 39);
            this.btnDOS.TabIndex = 3;
            this.btnDOS.Text = "DOS(F11)";
            this.btnDOS.UseVisualStyleBackColor = true;
            this.btnDOS.Click += new System.EventHandler(this.btnDOS_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(603, 10);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(123, 39);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh(F9)";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(1028, 10);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(142, 39);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Search(F12)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Location = new System.Drawing.Point(3, 10);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(142, 39);
            this.btnConnect.TabIndex = 0;
            this.btnConnect.Text = "Connect(F2)";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "EEPROM files(.eep)|*.eep";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "EEPROM files(.eep)|*.eep|All files(*.*)|*.*";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1243, 641);
            this.Controls.Add(this.splitContainerFileManger);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.menuStripMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStripMain;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMain";
            this.Text = "MiniOS7 Utility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.splitContainerFileManger.Panel1.ResumeLayout(false);
            this.splitContainerFileManger.Panel1.PerformLayout();
            this.splitContainerFileManger.Panel2.ResumeLayout(false);
            this.splitContainerFileManger.Panel2.PerformLayout();
            this.splitContainerFileManger.ResumeLayout(false);
            this.contextMenuLocal.ResumeLayout(false);
            this.statusStripPC.ResumeLayout(false);
            this.statusStripPC.PerformLayout();
            this.panelDisk.ResumeLayout(false);
            this.panelDisk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemoteFile)).EndInit();
            this.contextMenuRemote.ResumeLayout(false);
            this.statusStripPAC.ResumeLayout(false);
            this.statusStripPAC.PerformLayout();
            this.panelPAC.ResumeLayout(false);
            this.panelPAC.PerformLayout();
            this.panelQucikConnect.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem menuConnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnewConnectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mlastConnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mdisconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem msearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuCommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem muploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mdiskToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mrefreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moSTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem meraseDiskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mpackDiskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem meEPROMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mresetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mdateTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miPAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mCOMPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m7188XWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m7188EUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m7188EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mupdateMiniOS7ImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mhostListToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mexitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem msend232ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mconsoleToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainerFileManger;
        private System.Windows.Forms.Panel panelDisk;
        private System.Windows.Forms.ComboBox cmbDrivers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvRemoteFile;
        private System.Windows.Forms.Panel panelPAC;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDisk;
        private System.Windows.Forms.StatusStrip statusStripPC;
        private System.Windows.Forms.StatusStrip statusStripPAC;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLocalLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripRemoteLabel;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.ToolStripMenuItem menuAboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maboutMiniOS7UtilityToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Label lbAvailableSize;
        private System.Windows.Forms.ContextMenuStrip contextMenuRemote;
        private System.Windows.Forms.ToolStripMenuItem runToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetMiniOSToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem eraseDiskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitFirmwareToolStripMenuItem;
        private System.Windows.Forms.ListView lstViewLocalFile;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ContextMenuStrip contextMenuLocal;
        private System.Windows.Forms.ToolStripMenuItem uploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem updateMiniOS7ImageToolStripMenuItem;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Button btnQuickConnect;
        private System.Windows.Forms.ImageList imageListQucikConnect;
        private System.Windows.Forms.Panel panelQucikConnect;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem saveEEPROMToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreEEPROMFromFileToolStripMenuItem;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnDOS;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.ToolStripMenuItem sendTCPToolStripMenuItem;
        private System.Windows.Forms.Button btnConsole;
        private System.Windows.Forms.Button btnDiskTool;
        private System.Windows.Forms.Button btnUpload;
    }
}
