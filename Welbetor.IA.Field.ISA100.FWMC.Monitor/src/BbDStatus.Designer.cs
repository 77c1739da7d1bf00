namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class BbDStatus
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewYFGWS = new Welbetor.IA.Field.ISA100.FWMC.Common.SortListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripYFGWS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.devicePropertyYFGWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeActiveStandbyYFGWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartDeviceYFGWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listViewBBRS = new Welbetor.IA.Field.ISA100.FWMC.Common.SortListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripBBRS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.devicePropertyBBRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.candidateNeighborsBBRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartDeviceBBRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelYFGW = new System.Windows.Forms.Label();
            this.labelBBR = new System.Windows.Forms.Label();
            this.labelLastUpdate = new System.Windows.Forms.Label();
            this.contextMenuStripYFGWS.SuspendLayout();
            this.contextMenuStripBBRS.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewYFGWS
            // 
            this.listViewYFGWS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewYFGWS.CausesValidation = false;
            this.listViewYFGWS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader3});
            this.listViewYFGWS.ForeColor = System.Drawing.Color.Black;
            this.listViewYFGWS.FullRowSelect = true;
            this.listViewYFGWS.GridLines = true;
            this.listViewYFGWS.Location = new System.Drawing.Point(14, 41);
            this.listViewYFGWS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewYFGWS.MultiSelect = false;
            this.listViewYFGWS.Name = "listViewYFGWS";
            this.listViewYFGWS.OwnerDraw = true;
            this.listViewYFGWS.Size = new System.Drawing.Size(985, 83);
            this.listViewYFGWS.TabIndex = 1;
            this.listViewYFGWS.TabStop = false;
            this.listViewYFGWS.UseCompatibleStateImageBehavior = false;
            this.listViewYFGWS.View = System.Windows.Forms.View.Details;
            this.listViewYFGWS.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewYFGWS_ColumnClick);
            this.listViewYFGWS.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.listViewYFGWS.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.listViewYFGWS.SelectedIndexChanged += new System.EventHandler(this.listViewYFGWS_SelectedIndexChanged);
            this.listViewYFGWS.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewYFGWS_KeyUp);
            this.listViewYFGWS.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnListViewYFGWS_MouseDoubleClick);
            this.listViewYFGWS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewYFGWS_MouseDown);
            this.listViewYFGWS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnListViewYFGWS_MouseUp);
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "";
            this.columnHeader12.Width = 27;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Device Tag";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Vendor/Model";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Device Role";
            this.columnHeader17.Width = 130;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "SM Join Status";
            this.columnHeader18.Width = 120;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "GW Join Status";
            this.columnHeader19.Width = 120;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Device Status";
            this.columnHeader20.Width = 118;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Active/Standby";
            this.columnHeader3.Width = 253;
            // 
            // contextMenuStripYFGWS
            // 
            this.contextMenuStripYFGWS.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripYFGWS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.devicePropertyYFGWToolStripMenuItem,
            this.changeActiveStandbyYFGWToolStripMenuItem,
            this.restartDeviceYFGWToolStripMenuItem});
            this.contextMenuStripYFGWS.Name = "contextMenuStrip1";
            this.contextMenuStripYFGWS.Size = new System.Drawing.Size(234, 70);
            // 
            // devicePropertyYFGWToolStripMenuItem
            // 
            this.devicePropertyYFGWToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.devicePropertyYFGWToolStripMenuItem.Name = "devicePropertyYFGWToolStripMenuItem";
            this.devicePropertyYFGWToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.devicePropertyYFGWToolStripMenuItem.Text = "Device Properties";
            this.devicePropertyYFGWToolStripMenuItem.Click += new System.EventHandler(this.OnDevicePropertyYFGWToolStripMenuItem_Click);
            // 
            // changeActiveStandbyYFGWToolStripMenuItem
            // 
            this.changeActiveStandbyYFGWToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.changeActiveStandbyYFGWToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.changeActiveStandbyYFGWToolStripMenuItem.Name = "changeActiveStandbyYFGWToolStripMenuItem";
            this.changeActiveStandbyYFGWToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.changeActiveStandbyYFGWToolStripMenuItem.Text = "Change Active/Standby status";
            this.changeActiveStandbyYFGWToolStripMenuItem.Click += new System.EventHandler(this.changeActiveStandbyYFGWToolStripMenuItem_Click);
            // 
            // restartDeviceYFGWToolStripMenuItem
            // 
            this.restartDeviceYFGWToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.restartDeviceYFGWToolStripMenuItem.Name = "restartDeviceYFGWToolStripMenuItem";
            this.restartDeviceYFGWToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.restartDeviceYFGWToolStripMenuItem.Text = "Restart Device";
            this.restartDeviceYFGWToolStripMenuItem.Click += new System.EventHandler(this.restartDeviceYFGWToolStripMenuItem_Click);
            // 
            // listViewBBRS
            // 
            this.listViewBBRS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewBBRS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader6,
            this.columnHeader9,
            this.columnHeader7,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader11,
            this.columnHeader13,
            this.columnHeader21,
            this.columnHeader15,
            this.columnHeader23,
            this.columnHeader10});
            this.listViewBBRS.ForeColor = System.Drawing.Color.Black;
            this.listViewBBRS.FullRowSelect = true;
            this.listViewBBRS.GridLines = true;
            this.listViewBBRS.Location = new System.Drawing.Point(16, 155);
            this.listViewBBRS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewBBRS.MultiSelect = false;
            this.listViewBBRS.Name = "listViewBBRS";
            this.listViewBBRS.OwnerDraw = true;
            this.listViewBBRS.Size = new System.Drawing.Size(985, 363);
            this.listViewBBRS.TabIndex = 1;
            this.listViewBBRS.TabStop = false;
            this.listViewBBRS.UseCompatibleStateImageBehavior = false;
            this.listViewBBRS.View = System.Windows.Forms.View.Details;
            this.listViewBBRS.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewBBRS_ColumnClick);
            this.listViewBBRS.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.listViewBBRS.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.listViewBBRS.SelectedIndexChanged += new System.EventHandler(this.listViewBBRS_SelectedIndexChanged);
            this.listViewBBRS.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewBBRS_KeyUp);
            this.listViewBBRS.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnListViewBBRS_MouseDoubleClick);
            this.listViewBBRS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewBBRS_MouseDown);
            this.listViewBBRS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnListViewBBRS_MouseUp);
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "";
            this.columnHeader8.Width = 27;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Device Tag";
            this.columnHeader6.Width = 95;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Network ID";
            this.columnHeader9.Width = 75;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Vendor/Model";
            this.columnHeader7.Width = 140;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Device Role";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Interface type";
            this.columnHeader5.Width = 110;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Join Status";
            this.columnHeader11.Width = 111;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "WLAN1 SSID";
            this.columnHeader13.Width = 85;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "RSSI(1)";
            this.columnHeader21.Width = 55;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "WLAN2 SSID";
            this.columnHeader15.Width = 85;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "RSSI(2)";
            this.columnHeader23.Width = 55;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Device Status";
            this.columnHeader10.Width = 90;
            // 
            // contextMenuStripBBRS
            // 
            this.contextMenuStripBBRS.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripBBRS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.devicePropertyBBRToolStripMenuItem,
            this.candidateNeighborsBBRToolStripMenuItem,
            this.restartDeviceBBRToolStripMenuItem});
            this.contextMenuStripBBRS.Name = "contextMenuStripBBRS";
            this.contextMenuStripBBRS.Size = new System.Drawing.Size(187, 70);
            // 
            // devicePropertyBBRToolStripMenuItem
            // 
            this.devicePropertyBBRToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.devicePropertyBBRToolStripMenuItem.Name = "devicePropertyBBRToolStripMenuItem";
            this.devicePropertyBBRToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.devicePropertyBBRToolStripMenuItem.Text = "Device Properties";
            this.devicePropertyBBRToolStripMenuItem.Click += new System.EventHandler(this.OnDevicePropertyBBRToolStripMenuItem_Click);
            // 
            // candidateNeighborsBBRToolStripMenuItem
            // 
            this.candidateNeighborsBBRToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.candidateNeighborsBBRToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.candidateNeighborsBBRToolStripMenuItem.Name = "candidateNeighborsBBRToolStripMenuItem";
            this.candidateNeighborsBBRToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.candidateNeighborsBBRToolStripMenuItem.Text = "Candidate Neighbors";
            this.candidateNeighborsBBRToolStripMenuItem.Click += new System.EventHandler(this.candidateNeighborsBBRToolStripMenuItem_Click);
            // 
            // restartDeviceBBRToolStripMenuItem
            // 
            this.restartDeviceBBRToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.restartDeviceBBRToolStripMenuItem.Name = "restartDeviceBBRToolStripMenuItem";
            this.restartDeviceBBRToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.restartDeviceBBRToolStripMenuItem.Text = "Restart Device";
            this.restartDeviceBBRToolStripMenuItem.Click += new System.EventHandler(this.restartDeviceBBRToolStripMenuItem_Click);
            // 
            // labelYFGW
            // 
            this.labelYFGW.AutoSize = true;
            this.labelYFGW.Location = new System.Drawing.Point(14, 22);
            this.labelYFGW.Name = "labelYFGW";
            this.labelYFGW.Size = new System.Drawing.Size(92, 15);
            this.labelYFGW.TabIndex = 0;
            this.labelYFGW.Text = "YFGW410 Status";
            // 
            // labelBBR
            // 
            this.labelBBR.AutoSize = true;
            this.labelBBR.Location = new System.Drawing.Point(14, 136);
            this.labelBBR.Name = "labelBBR";
            this.labelBBR.Size = new System.Drawing.Size(161, 15);
            this.labelBBR.TabIndex = 0;
            this.labelBBR.Text = "Backbone Router(BBR) Status";
            // 
            // labelLastUpdate
            // 
            this.labelLastUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelLastUpdate.AutoSize = true;
            this.labelLastUpdate.Location = new System.Drawing.Point(16, 522);
            this.labelLastUpdate.Name = "labelLastUpdate";
            this.labelLastUpdate.Size = new System.Drawing.Size(62, 15);
            this.labelLastUpdate.TabIndex = 2;
            this.labelLastUpdate.Text = "TimeLabel";
            // 
            // BbDStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1027, 556);
            this.Controls.Add(this.labelYFGW);
            this.Controls.Add(this.listViewYFGWS);
            this.Controls.Add(this.labelBBR);
            this.Controls.Add(this.labelLastUpdate);
            this.Controls.Add(this.listViewBBRS);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "BbDStatus";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Backbone Device List";
            this.Activated += new System.EventHandler(this.BbDStatus_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BbDStatus_FormClosing);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.BbDStatus_Scroll);
            this.SizeChanged += new System.EventHandler(this.BbDStatus_SizeChanged);
            this.contextMenuStripYFGWS.ResumeLayout(false);
            this.contextMenuStripBBRS.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Welbetor.IA.Field.ISA100.FWMC.Common.SortListView listViewYFGWS;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private Welbetor.IA.Field.ISA100.FWMC.Common.SortListView listViewBBRS;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.Label labelYFGW;
        private System.Windows.Forms.Label labelBBR;
        public System.Windows.Forms.ContextMenuStrip contextMenuStripYFGWS;
        private System.Windows.Forms.ToolStripMenuItem devicePropertyYFGWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeActiveStandbyYFGWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartDeviceYFGWToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip contextMenuStripBBRS;
        private System.Windows.Forms.ToolStripMenuItem devicePropertyBBRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem candidateNeighborsBBRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartDeviceBBRToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.Label labelLastUpdate;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader12;
    }
}
