namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class DevStatus_old
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.CheckBox detailViewcheckBox;
        private System.Windows.Forms.Label NWIDFilterlabel;
        private System.Windows.Forms.ComboBox comboBoxNWID;
        private Common.SortListView listViewDevStatus;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.Label labelLastUpdate;
        public System.Windows.Forms.ContextMenuStrip contextMenuStripDevS;
        private System.Windows.Forms.ToolStripMenuItem devicePropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem candidateNeighborsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartDeviceToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ToolStripMenuItem readObjectAttributetoolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader8;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.detailViewcheckBox = new System.Windows.Forms.CheckBox();
            this.NWIDFilterlabel = new System.Windows.Forms.Label();
            this.comboBoxNWID = new System.Windows.Forms.ComboBox();
            this.listViewDevStatus = new Welbetor.IA.Field.ISA100.FWMC.Common.SortListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripDevS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.devicePropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.candidateNeighborsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readObjectAttributetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelLastUpdate = new System.Windows.Forms.Label();
            this.contextMenuStripDevS.SuspendLayout();
            this.SuspendLayout();
            // 
            // detailViewcheckBox
            // 
            this.detailViewcheckBox.AutoSize = true;
            this.detailViewcheckBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.detailViewcheckBox.Location = new System.Drawing.Point(16, 21);
            this.detailViewcheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.detailViewcheckBox.Name = "detailViewcheckBox";
            this.detailViewcheckBox.Size = new System.Drawing.Size(116, 19);
            this.detailViewcheckBox.TabIndex = 0;
            this.detailViewcheckBox.TabStop = false;
            this.detailViewcheckBox.Text = "Engineering Tool";
            this.detailViewcheckBox.UseVisualStyleBackColor = true;
            this.detailViewcheckBox.Click += new System.EventHandler(this.detailViewcheckBox_CheckedChanged);
            // 
            // NWIDFilterlabel
            // 
            this.NWIDFilterlabel.AutoSize = true;
            this.NWIDFilterlabel.Location = new System.Drawing.Point(174, 23);
            this.NWIDFilterlabel.Name = "NWIDFilterlabel";
            this.NWIDFilterlabel.Size = new System.Drawing.Size(93, 15);
            this.NWIDFilterlabel.TabIndex = 5;
            this.NWIDFilterlabel.Text = "Network ID filter";
            // 
            // comboBoxNWID
            // 
            this.comboBoxNWID.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxNWID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNWID.ForeColor = System.Drawing.Color.Black;
            this.comboBoxNWID.FormattingEnabled = true;
            this.comboBoxNWID.Location = new System.Drawing.Point(306, 19);
            this.comboBoxNWID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxNWID.Name = "comboBoxNWID";
            this.comboBoxNWID.Size = new System.Drawing.Size(103, 23);
            this.comboBoxNWID.TabIndex = 4;
            this.comboBoxNWID.TabStop = false;
            this.comboBoxNWID.SelectedIndexChanged += new System.EventHandler(this.comboBoxNWID_SelectedIndexChanged);
            // 
            // listViewDevStatus
            // 
            this.listViewDevStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDevStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader16,
            this.columnHeader7,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15});
            this.listViewDevStatus.ForeColor = System.Drawing.Color.Black;
            this.listViewDevStatus.FullRowSelect = true;
            this.listViewDevStatus.GridLines = true;
            this.listViewDevStatus.Location = new System.Drawing.Point(16, 48);
            this.listViewDevStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewDevStatus.MultiSelect = false;
            this.listViewDevStatus.Name = "listViewDevStatus";
            this.listViewDevStatus.OwnerDraw = true;
            this.listViewDevStatus.Size = new System.Drawing.Size(1180, 470);
            this.listViewDevStatus.TabIndex = 2;
            this.listViewDevStatus.TabStop = false;
            this.listViewDevStatus.UseCompatibleStateImageBehavior = false;
            this.listViewDevStatus.View = System.Windows.Forms.View.Details;
            this.listViewDevStatus.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewDevStatus_ColumnClick);
            this.listViewDevStatus.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewDevStatus_DrawColumnHeader);
            this.listViewDevStatus.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewDevStatus_DrawSubItem);
            this.listViewDevStatus.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnListViewDevStatus_MouseDoubleClick);
            this.listViewDevStatus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnListViewDevStatus_MouseUp);
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "";
            this.columnHeader8.Width = 27;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Device Tag";
            this.columnHeader1.Width = 90;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Network ID";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Vendor/Model";
            this.columnHeader3.Width = 95;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Device Role";
            this.columnHeader4.Width = 85;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Join Status";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Operation Status";
            this.columnHeader6.Width = 105;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Primary Router";
            this.columnHeader16.Width = 95;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "RSSI(P)";
            this.columnHeader7.Width = 55;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "PER(P)";
            this.columnHeader9.Width = 55;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Secondary Router";
            this.columnHeader10.Width = 110;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "RSSI(S)";
            this.columnHeader11.Width = 55;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "PER(S)";
            this.columnHeader13.Width = 55;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Battery Life";
            this.columnHeader14.Width = 82;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Power Supply Status";
            this.columnHeader15.Width = 130;
            // 
            // contextMenuStripDevS
            // 
            this.contextMenuStripDevS.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripDevS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.devicePropertyToolStripMenuItem,
            this.candidateNeighborsToolStripMenuItem,
            this.restartDeviceToolStripMenuItem,
            this.readObjectAttributetoolStripMenuItem});
            this.contextMenuStripDevS.Name = "contextMenuStripDevS";
            this.contextMenuStripDevS.Size = new System.Drawing.Size(189, 92);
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
            this.candidateNeighborsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.candidateNeighborsToolStripMenuItem.Name = "candidateNeighborsToolStripMenuItem";
            this.candidateNeighborsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.candidateNeighborsToolStripMenuItem.Text = "Candidate Neighbors";
            this.candidateNeighborsToolStripMenuItem.Click += new System.EventHandler(this.candidateNeighborsToolStripMenuItem_Click);
            // 
            // restartDeviceToolStripMenuItem
            // 
            this.restartDeviceToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.restartDeviceToolStripMenuItem.Name = "restartDeviceToolStripMenuItem";
            this.restartDeviceToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.restartDeviceToolStripMenuItem.Text = "Restart Device";
            this.restartDeviceToolStripMenuItem.Click += new System.EventHandler(this.restartDeviceToolStripMenuItem_Click);
            // 
            // readObjectAttributetoolStripMenuItem
            // 
            this.readObjectAttributetoolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.readObjectAttributetoolStripMenuItem.Name = "readObjectAttributetoolStripMenuItem";
            this.readObjectAttributetoolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.readObjectAttributetoolStripMenuItem.Text = "Read Object Attribute";
            this.readObjectAttributetoolStripMenuItem.Click += new System.EventHandler(this.readObjectAttributetoolStripMenuItem_Click);
            // 
            // labelLastUpdate
            // 
            this.labelLastUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelLastUpdate.AutoSize = true;
            this.labelLastUpdate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLastUpdate.Location = new System.Drawing.Point(16, 522);
            this.labelLastUpdate.Name = "labelLastUpdate";
            this.labelLastUpdate.Size = new System.Drawing.Size(62, 15);
            this.labelLastUpdate.TabIndex = 3;
            this.labelLastUpdate.Text = "TimeLabel";
            // 
            // DevStatus_old
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1219, 556);
            this.Controls.Add(this.listViewDevStatus);
            this.Controls.Add(this.labelLastUpdate);
            this.Controls.Add(this.comboBoxNWID);
            this.Controls.Add(this.NWIDFilterlabel);
            this.Controls.Add(this.detailViewcheckBox);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DevStatus_old";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Field Device List";
            this.Activated += new System.EventHandler(this.DevStatus_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DevStatus_FormClosing);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DevStatus_Scroll);
            this.SizeChanged += new System.EventHandler(this.DevStatus_SizeChanged);
            this.contextMenuStripDevS.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private enum DevCol
        {
            StatusIcon = 0,
            DevTag = 1,
            NetworkID = 2,
            VendorModel = 3,
            Role = 4,
            JoinStatus = 5,
            OpStatus = 6,
            PrimaryRouterTag = 7,
            PrimaryRSSI = 8,
            PrimaryPER = 9,
            SecondaryRouterTag = 10,
            SecondaryRSSI = 11,
            SecondaryPER = 12,
            BatteryLife = 13,
            PowerSupplyStatus = 14,
            DevColCount = 15
        }
        #endregion
    }
}
