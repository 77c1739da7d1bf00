namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class DevStatusForOneSubnet_EngTool
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonDisplayItems = new System.Windows.Forms.Button();
            this.contextMenuStripDevSD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.devicePropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.candidateNeighborsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readObjectAttributetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewDev = new System.Windows.Forms.DataGridView();
            this.DevImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.DevTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetworkID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VendorModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevRole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JoinSts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OperSts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Interval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Latency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HopCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRouter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRSSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRSQI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SRouter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SRSSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SRSQI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CCABackoff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BatLife = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PowerSupplySts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalPPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PSuccess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalSPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSuccess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinLatency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvgLatency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxLatency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvgInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxInteral = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastUpdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonResetCnt = new System.Windows.Forms.Button();
            this.contextMenuStripDevSD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDev)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonDisplayItems
            // 
            this.buttonDisplayItems.Location = new System.Drawing.Point(28, 8);
            this.buttonDisplayItems.Name = "buttonDisplayItems";
            this.buttonDisplayItems.Size = new System.Drawing.Size(98, 30);
            this.buttonDisplayItems.TabIndex = 6;
            this.buttonDisplayItems.Text = "Display Items";
            this.buttonDisplayItems.UseVisualStyleBackColor = true;
            this.buttonDisplayItems.Click += new System.EventHandler(this.OnButtonDisplayItems_Click);
            // 
            // contextMenuStripDevSD
            // 
            this.contextMenuStripDevSD.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripDevSD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.devicePropertyToolStripMenuItem,
            this.candidateNeighborsToolStripMenuItem,
            this.restartDeviceToolStripMenuItem,
            this.readObjectAttributetoolStripMenuItem});
            this.contextMenuStripDevSD.Name = "contextMenuStripDevSD";
            this.contextMenuStripDevSD.Size = new System.Drawing.Size(189, 92);
            // 
            // devicePropertyToolStripMenuItem
            // 
            this.devicePropertyToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.devicePropertyToolStripMenuItem.Name = "devicePropertyToolStripMenuItem";
            this.devicePropertyToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.devicePropertyToolStripMenuItem.Text = "Device Properties";
            this.devicePropertyToolStripMenuItem.Click += new System.EventHandler(this.OnDevicePropertyToolStripMenuItem_Click);
            // 
            // candidateNeighborsToolStripMenuItem
            // 
            this.candidateNeighborsToolStripMenuItem.Name = "candidateNeighborsToolStripMenuItem";
            this.candidateNeighborsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.candidateNeighborsToolStripMenuItem.Text = "Candidate Neighbors";
            this.candidateNeighborsToolStripMenuItem.Click += new System.EventHandler(this.OnCandidateNeighborsToolStripMenuItem_Click);
            // 
            // restartDeviceToolStripMenuItem
            // 
            this.restartDeviceToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.restartDeviceToolStripMenuItem.Name = "restartDeviceToolStripMenuItem";
            this.restartDeviceToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.restartDeviceToolStripMenuItem.Text = "Restart Device";
            this.restartDeviceToolStripMenuItem.Click += new System.EventHandler(this.OnRestartDeviceToolStripMenuItem_Click);
            // 
            // readObjectAttributetoolStripMenuItem
            // 
            this.readObjectAttributetoolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.readObjectAttributetoolStripMenuItem.Name = "readObjectAttributetoolStripMenuItem";
            this.readObjectAttributetoolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.readObjectAttributetoolStripMenuItem.Text = "Read Object Attribute";
            this.readObjectAttributetoolStripMenuItem.Click += new System.EventHandler(this.OnReadObjectAttributetoolStripMenuItem_Click);
            // 
            // dataGridViewDev
            // 
            this.dataGridViewDev.AllowUserToAddRows = false;
            this.dataGridViewDev.AllowUserToDeleteRows = false;
            this.dataGridViewDev.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDev.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewDev.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DevImage,
            this.DevTag,
            this.NetworkID,
            this.VendorModel,
            this.DevRole,
            this.JoinSts,
            this.OperSts,
            this.Interval,
            this.Latency,
            this.StartDate,
            this.HopCount,
            this.PRouter,
            this.PRSSI,
            this.PPER,
            this.PRSQI,
            this.SRouter,
            this.SRSSI,
            this.SPER,
            this.SRSQI,
            this.CCABackoff,
            this.BatLife,
            this.PowerSupplySts,
            this.TotalPPER,
            this.PError,
            this.PSuccess,
            this.TotalSPER,
            this.SError,
            this.SSuccess,
            this.MinLatency,
            this.AvgLatency,
            this.MaxLatency,
            this.MinInterval,
            this.AvgInterval,
            this.MaxInteral,
            this.Count,
            this.LastUpdate});
            this.dataGridViewDev.Location = new System.Drawing.Point(10, 46);
            this.dataGridViewDev.MultiSelect = false;
            this.dataGridViewDev.Name = "dataGridViewDev";
            this.dataGridViewDev.ReadOnly = true;
            this.dataGridViewDev.RowHeadersVisible = false;
            this.dataGridViewDev.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDev.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDev.Size = new System.Drawing.Size(1180, 396);
            this.dataGridViewDev.TabIndex = 7;
            this.dataGridViewDev.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewDev_MouseDoubleClick);
            this.dataGridViewDev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridViewDev_MouseUp);
            // 
            // DevImage
            // 
            this.DevImage.HeaderText = "";
            this.DevImage.Name = "DevImage";
            this.DevImage.ReadOnly = true;
            this.DevImage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DevImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.DevImage.Width = 30;
            // 
            // DevTag
            // 
            this.DevTag.HeaderText = "Device Tag";
            this.DevTag.Name = "DevTag";
            this.DevTag.ReadOnly = true;
            this.DevTag.Width = 90;
            // 
            // NetworkID
            // 
            this.NetworkID.HeaderText = "Network ID";
            this.NetworkID.Name = "NetworkID";
            this.NetworkID.ReadOnly = true;
            this.NetworkID.Width = 80;
            // 
            // VendorModel
            // 
            this.VendorModel.HeaderText = "Vendor/Model";
            this.VendorModel.Name = "VendorModel";
            this.VendorModel.ReadOnly = true;
            this.VendorModel.Width = 95;
            // 
            // DevRole
            // 
            this.DevRole.HeaderText = "Device Role";
            this.DevRole.Name = "DevRole";
            this.DevRole.ReadOnly = true;
            this.DevRole.Width = 80;
            // 
            // JoinSts
            // 
            this.JoinSts.HeaderText = "Join Status";
            this.JoinSts.Name = "JoinSts";
            this.JoinSts.ReadOnly = true;
            // 
            // OperSts
            // 
            this.OperSts.HeaderText = "Operation Status";
            this.OperSts.Name = "OperSts";
            this.OperSts.ReadOnly = true;
            this.OperSts.Width = 110;
            // 
            // Interval
            // 
            this.Interval.HeaderText = "Interval";
            this.Interval.Name = "Interval";
            this.Interval.ReadOnly = true;
            this.Interval.Width = 60;
            // 
            // Latency
            // 
            this.Latency.HeaderText = "Latency";
            this.Latency.Name = "Latency";
            this.Latency.ReadOnly = true;
            this.Latency.Width = 60;
            // 
            // StartDate
            // 
            this.StartDate.HeaderText = "Start Date";
            this.StartDate.Name = "StartDate";
            this.StartDate.ReadOnly = true;
            this.StartDate.Width = 70;
            // 
            // HopCount
            // 
            this.HopCount.HeaderText = "Hop Count";
            this.HopCount.Name = "HopCount";
            this.HopCount.ReadOnly = true;
            this.HopCount.Width = 75;
            // 
            // PRouter
            // 
            this.PRouter.HeaderText = "Primary Router";
            this.PRouter.Name = "PRouter";
            this.PRouter.ReadOnly = true;
            this.PRouter.Width = 95;
            // 
            // PRSSI
            // 
            this.PRSSI.HeaderText = "RSSI(P)";
            this.PRSSI.Name = "PRSSI";
            this.PRSSI.ReadOnly = true;
            this.PRSSI.Width = 60;
            // 
            // PPER
            // 
            this.PPER.HeaderText = "PER(P)";
            this.PPER.Name = "PPER";
            this.PPER.ReadOnly = true;
            this.PPER.Width = 55;
            // 
            // PRSQI
            // 
            this.PRSQI.HeaderText = "RSQI(P)";
            this.PRSQI.Name = "PRSQI";
            this.PRSQI.ReadOnly = true;
            this.PRSQI.Width = 55;
            // 
            // SRouter
            // 
            this.SRouter.HeaderText = "Secondary Router";
            this.SRouter.Name = "SRouter";
            this.SRouter.ReadOnly = true;
            this.SRouter.Width = 110;
            // 
            // SRSSI
            // 
            this.SRSSI.HeaderText = "RSSI(S)";
            this.SRSSI.Name = "SRSSI";
            this.SRSSI.ReadOnly = true;
            this.SRSSI.Width = 60;
            // 
            // SPER
            // 
            this.SPER.HeaderText = "PER(S)";
            this.SPER.Name = "SPER";
            this.SPER.ReadOnly = true;
            this.SPER.Width = 55;
            // 
            // SRSQI
            // 
            this.SRSQI.HeaderText = "RSQI(S)";
            this.SRSQI.Name = "SRSQI";
            this.SRSQI.ReadOnly = true;
            this.SRSQI.Width = 55;
            // 
            // CCABackoff
            // 
            this.CCABackoff.HeaderText = "CCA Back off";
            this.CCABackoff.Name = "CCABackoff";
            this.CCABackoff.ReadOnly = true;
            this.CCABackoff.Width = 90;
            // 
            // BatLife
            // 
            this.BatLife.HeaderText = "Battery Life";
            this.BatLife.Name = "BatLife";
            this.BatLife.ReadOnly = true;
            this.BatLife.Width = 80;
            // 
            // PowerSupplySts
            // 
            this.PowerSupplySts.HeaderText = "Power Supply Status";
            this.PowerSupplySts.Name = "PowerSupplySts";
            this.PowerSupplySts.ReadOnly = true;
            this.PowerSupplySts.Width = 120;
            // 
            // TotalPPER
            // 
            this.TotalPPER.HeaderText = "Total PER(P)";
            this.TotalPPER.Name = "TotalPPER";
            this.TotalPPER.ReadOnly = true;
            this.TotalPPER.Width = 80;
            // 
            // PError
            // 
            this.PError.HeaderText = "Error(P)";
            this.PError.Name = "PError";
            this.PError.ReadOnly = true;
            this.PError.Width = 55;
            // 
            // PSuccess
            // 
            this.PSuccess.HeaderText = "Success(P)";
            this.PSuccess.Name = "PSuccess";
            this.PSuccess.ReadOnly = true;
            this.PSuccess.Width = 75;
            // 
            // TotalSPER
            // 
            this.TotalSPER.HeaderText = "Total PER(S)";
            this.TotalSPER.Name = "TotalSPER";
            this.TotalSPER.ReadOnly = true;
            this.TotalSPER.Width = 80;
            // 
            // SError
            // 
            this.SError.HeaderText = "Error(S)";
            this.SError.Name = "SError";
            this.SError.ReadOnly = true;
            this.SError.Width = 55;
            // 
            // SSuccess
            // 
            this.SSuccess.HeaderText = "Success(S)";
            this.SSuccess.Name = "SSuccess";
            this.SSuccess.ReadOnly = true;
            this.SSuccess.Width = 75;
            // 
            // MinLatency
            // 
            this.MinLatency.HeaderText = "Latency Min";
            this.MinLatency.Name = "MinLatency";
            this.MinLatency.ReadOnly = true;
            this.MinLatency.Width = 80;
            // 
            // AvgLatency
            // 
            this.AvgLatency.HeaderText = "Latency Avg";
            this.AvgLatency.Name = "AvgLatency";
            this.AvgLatency.ReadOnly = true;
            this.AvgLatency.Width = 80;
            // 
            // MaxLatency
            // 
            this.MaxLatency.HeaderText = "Latency Max";
            this.MaxLatency.Name = "MaxLatency";
            this.MaxLatency.ReadOnly = true;
            this.MaxLatency.Width = 80;
            // 
            // MinInterval
            // 
            this.MinInterval.HeaderText = "Interval Min";
            this.MinInterval.Name = "MinInterval";
            this.MinInterval.ReadOnly = true;
            this.MinInterval.Width = 80;
            // 
            // AvgInterval
            // 
            this.AvgInterval.HeaderText = "Interval Avg";
            this.AvgInterval.Name = "AvgInterval";
            this.AvgInterval.ReadOnly = true;
            this.AvgInterval.Width = 80;
            // 
            // MaxInteral
            // 
            this.MaxInteral.HeaderText = "Interval Max";
            this.MaxInteral.Name = "MaxInteral";
            this.MaxInteral.ReadOnly = true;
            this.MaxInteral.Width = 80;
            // 
            // Count
            // 
            this.Count.HeaderText = "Count";
            this.Count.Name = "Count";
            this.Count.ReadOnly = true;
            this.Count.Width = 55;
            // 
            // LastUpdate
            // 
            this.LastUpdate.HeaderText = "Last Update";
            this.LastUpdate.Name = "LastUpdate";
            this.LastUpdate.ReadOnly = true;
            this.LastUpdate.Width = 120;
            // 
            // buttonResetCnt
            // 
            this.buttonResetCnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonResetCnt.Location = new System.Drawing.Point(1028, 10);
            this.buttonResetCnt.Name = "buttonResetCnt";
            this.buttonResetCnt.Size = new System.Drawing.Size(98, 30);
            this.buttonResetCnt.TabIndex = 8;
            this.buttonResetCnt.Text = "Reset Count";
            this.buttonResetCnt.UseVisualStyleBackColor = true;
            this.buttonResetCnt.Click += new System.EventHandler(this.OnButtonResetCnt_Click);
            // 
            // DevStatusForOneSubnet_EngTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonResetCnt);
            this.Controls.Add(this.dataGridViewDev);
            this.Controls.Add(this.buttonDisplayItems);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DevStatusForOneSubnet_EngTool";
            this.Size = new System.Drawing.Size(1199, 460);
            this.contextMenuStripDevSD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDev)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonDisplayItems;
        public System.Windows.Forms.ContextMenuStrip contextMenuStripDevSD;
        private System.Windows.Forms.ToolStripMenuItem devicePropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem candidateNeighborsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartDeviceToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridViewDev;
        private System.Windows.Forms.DataGridViewImageColumn DevImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn DevTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn NetworkID;
        private System.Windows.Forms.DataGridViewTextBoxColumn VendorModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn DevRole;
        private System.Windows.Forms.DataGridViewTextBoxColumn JoinSts;
        private System.Windows.Forms.DataGridViewTextBoxColumn OperSts;
        private System.Windows.Forms.DataGridViewTextBoxColumn Interval;
        private System.Windows.Forms.DataGridViewTextBoxColumn Latency;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn HopCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRouter;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRSSI;
        private System.Windows.Forms.DataGridViewTextBoxColumn PPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRSQI;
        private System.Windows.Forms.DataGridViewTextBoxColumn SRouter;
        private System.Windows.Forms.DataGridViewTextBoxColumn SRSSI;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn SRSQI;
        private System.Windows.Forms.DataGridViewTextBoxColumn CCABackoff;
        private System.Windows.Forms.DataGridViewTextBoxColumn BatLife;
        private System.Windows.Forms.DataGridViewTextBoxColumn PowerSupplySts;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalPPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn PError;
        private System.Windows.Forms.DataGridViewTextBoxColumn PSuccess;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalSPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn SError;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSuccess;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinLatency;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvgLatency;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxLatency;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinInterval;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvgInterval;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxInteral;
        private System.Windows.Forms.DataGridViewTextBoxColumn Count;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastUpdate;
        public System.Windows.Forms.Button buttonResetCnt;
        private System.Windows.Forms.ToolStripMenuItem readObjectAttributetoolStripMenuItem;
    }
}
