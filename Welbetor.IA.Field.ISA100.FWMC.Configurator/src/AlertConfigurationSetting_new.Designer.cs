namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class AlertConfigurationSetting_new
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBoxFDev = new System.Windows.Forms.GroupBox();
            this.groupBoxAdvAlertTarget = new System.Windows.Forms.GroupBox();
            this.dataGridViewDev = new System.Windows.Forms.DataGridView();
            this.Sequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EUI64 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetworkID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceRole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CommAlert = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BatteryAlert = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxNetworkID = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.warningIconBatteryAlert = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxBatteryAlert = new System.Windows.Forms.TextBox();
            this.groupBoxCommAlert = new System.Windows.Forms.GroupBox();
            this.warningIconPacketNum = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.labelAdvSettings = new System.Windows.Forms.Label();
            this.labelPackets = new System.Windows.Forms.Label();
            this.textBoxPacket = new System.Windows.Forms.TextBox();
            this.labelPacketNum = new System.Windows.Forms.Label();
            this.dataGridViewCommAlert = new System.Windows.Forms.DataGridView();
            this.AlertThreshold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PublicationLoss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Interval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Latency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RSSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxMonitorPubQuality = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.warningIconWiFiRSSI = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxWiFiRSSI = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxFDev.SuspendLayout();
            this.groupBoxAdvAlertTarget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDev)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBoxCommAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCommAlert)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1030, 660);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.groupBoxFDev);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.ForeColor = System.Drawing.Color.Black;
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(1022, 632);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Alert Settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBoxFDev
            // 
            this.groupBoxFDev.Controls.Add(this.groupBoxAdvAlertTarget);
            this.groupBoxFDev.Controls.Add(this.groupBox4);
            this.groupBoxFDev.Controls.Add(this.groupBoxCommAlert);
            this.groupBoxFDev.Controls.Add(this.checkBoxMonitorPubQuality);
            this.groupBoxFDev.Location = new System.Drawing.Point(39, 68);
            this.groupBoxFDev.Name = "groupBoxFDev";
            this.groupBoxFDev.Size = new System.Drawing.Size(954, 551);
            this.groupBoxFDev.TabIndex = 2;
            this.groupBoxFDev.TabStop = false;
            this.groupBoxFDev.Text = "Field Device";
            // 
            // groupBoxAdvAlertTarget
            // 
            this.groupBoxAdvAlertTarget.Controls.Add(this.dataGridViewDev);
            this.groupBoxAdvAlertTarget.Controls.Add(this.label9);
            this.groupBoxAdvAlertTarget.Controls.Add(this.comboBoxNetworkID);
            this.groupBoxAdvAlertTarget.Controls.Add(this.label7);
            this.groupBoxAdvAlertTarget.Controls.Add(this.buttonDelete);
            this.groupBoxAdvAlertTarget.Controls.Add(this.buttonSelect);
            this.groupBoxAdvAlertTarget.Location = new System.Drawing.Point(32, 298);
            this.groupBoxAdvAlertTarget.Name = "groupBoxAdvAlertTarget";
            this.groupBoxAdvAlertTarget.Size = new System.Drawing.Size(896, 247);
            this.groupBoxAdvAlertTarget.TabIndex = 3;
            this.groupBoxAdvAlertTarget.TabStop = false;
            this.groupBoxAdvAlertTarget.Text = "Advanced Alert Target";
            // 
            // dataGridViewDev
            // 
            this.dataGridViewDev.AllowUserToAddRows = false;
            this.dataGridViewDev.AllowUserToDeleteRows = false;
            this.dataGridViewDev.AllowUserToResizeRows = false;
            this.dataGridViewDev.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDev.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sequence,
            this.DeviceTag,
            this.EUI64,
            this.NetworkID,
            this.DeviceRole,
            this.CommAlert,
            this.BatteryAlert});
            this.dataGridViewDev.Location = new System.Drawing.Point(17, 63);
            this.dataGridViewDev.Name = "dataGridViewDev";
            this.dataGridViewDev.RowHeadersVisible = false;
            this.dataGridViewDev.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDev.Size = new System.Drawing.Size(862, 150);
            this.dataGridViewDev.TabIndex = 4;
            this.dataGridViewDev.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnDataGridViewDev_CellValueChanged);
            // 
            // Sequence
            // 
            this.Sequence.Frozen = true;
            this.Sequence.HeaderText = "";
            this.Sequence.Name = "Sequence";
            this.Sequence.ReadOnly = true;
            this.Sequence.Width = 30;
            // 
            // DeviceTag
            // 
            this.DeviceTag.Frozen = true;
            this.DeviceTag.HeaderText = "Device Tag";
            this.DeviceTag.Name = "DeviceTag";
            this.DeviceTag.ReadOnly = true;
            this.DeviceTag.Width = 140;
            // 
            // EUI64
            // 
            this.EUI64.Frozen = true;
            this.EUI64.HeaderText = "EUI-64";
            this.EUI64.Name = "EUI64";
            this.EUI64.ReadOnly = true;
            this.EUI64.Width = 140;
            // 
            // NetworkID
            // 
            this.NetworkID.Frozen = true;
            this.NetworkID.HeaderText = "Network ID";
            this.NetworkID.Name = "NetworkID";
            this.NetworkID.ReadOnly = true;
            // 
            // DeviceRole
            // 
            this.DeviceRole.Frozen = true;
            this.DeviceRole.HeaderText = "Device Role";
            this.DeviceRole.Name = "DeviceRole";
            this.DeviceRole.ReadOnly = true;
            // 
            // CommAlert
            // 
            this.CommAlert.Frozen = true;
            this.CommAlert.HeaderText = "Communication Alert";
            this.CommAlert.Name = "CommAlert";
            this.CommAlert.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CommAlert.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.CommAlert.Width = 180;
            // 
            // BatteryAlert
            // 
            this.BatteryAlert.Frozen = true;
            this.BatteryAlert.HeaderText = "Battery Alert";
            this.BatteryAlert.Name = "BatteryAlert";
            this.BatteryAlert.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BatteryAlert.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.BatteryAlert.Width = 170;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(20, 220);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(415, 15);
            this.label9.TabIndex = 5;
            this.label9.Text = "Some required Device Tags are missing from the Field Wireless Networks";
            // 
            // comboBoxNetworkID
            // 
            this.comboBoxNetworkID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNetworkID.FormattingEnabled = true;
            this.comboBoxNetworkID.Location = new System.Drawing.Point(418, 27);
            this.comboBoxNetworkID.Name = "comboBoxNetworkID";
            this.comboBoxNetworkID.Size = new System.Drawing.Size(121, 23);
            this.comboBoxNetworkID.TabIndex = 3;
            this.comboBoxNetworkID.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxNetworkID_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(308, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 15);
            this.label7.TabIndex = 2;
            this.label7.Text = "Network ID";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(149, 23);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(89, 30);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.OnButtonDelete_Click);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new System.Drawing.Point(35, 23);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(89, 30);
            this.buttonSelect.TabIndex = 0;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.OnButtonSelect_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.warningIconBatteryAlert);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.textBoxBatteryAlert);
            this.groupBox4.Location = new System.Drawing.Point(32, 226);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(896, 65);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Battery Alert";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(354, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(153, 15);
            this.label6.TabIndex = 3;
            this.label6.Text = "Power Supply Status: 25-0%";
            // 
            // warningIconBatteryAlert
            // 
            this.warningIconBatteryAlert.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconBatteryAlert.Location = new System.Drawing.Point(266, 28);
            this.warningIconBatteryAlert.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.warningIconBatteryAlert.Name = "warningIconBatteryAlert";
            this.warningIconBatteryAlert.Size = new System.Drawing.Size(19, 19);
            this.warningIconBatteryAlert.TabIndex = 4;
            this.warningIconBatteryAlert.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(17, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 15);
            this.label10.TabIndex = 0;
            this.label10.Text = "Battery Life";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(188, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 15);
            this.label5.TabIndex = 2;
            this.label5.Text = "[days]";
            // 
            // textBoxBatteryAlert
            // 
            this.textBoxBatteryAlert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxBatteryAlert.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxBatteryAlert.ForeColor = System.Drawing.Color.Black;
            this.textBoxBatteryAlert.Location = new System.Drawing.Point(92, 26);
            this.textBoxBatteryAlert.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxBatteryAlert.MaxLength = 5;
            this.textBoxBatteryAlert.Name = "textBoxBatteryAlert";
            this.textBoxBatteryAlert.ShortcutsEnabled = false;
            this.textBoxBatteryAlert.Size = new System.Drawing.Size(65, 23);
            this.textBoxBatteryAlert.TabIndex = 1;
            this.textBoxBatteryAlert.Text = "30";
            this.textBoxBatteryAlert.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxBatteryAlert_KeyPress);
            // 
            // groupBoxCommAlert
            // 
            this.groupBoxCommAlert.Controls.Add(this.warningIconPacketNum);
            this.groupBoxCommAlert.Controls.Add(this.labelAdvSettings);
            this.groupBoxCommAlert.Controls.Add(this.labelPackets);
            this.groupBoxCommAlert.Controls.Add(this.textBoxPacket);
            this.groupBoxCommAlert.Controls.Add(this.labelPacketNum);
            this.groupBoxCommAlert.Controls.Add(this.dataGridViewCommAlert);
            this.groupBoxCommAlert.Location = new System.Drawing.Point(32, 48);
            this.groupBoxCommAlert.Name = "groupBoxCommAlert";
            this.groupBoxCommAlert.Size = new System.Drawing.Size(896, 171);
            this.groupBoxCommAlert.TabIndex = 1;
            this.groupBoxCommAlert.TabStop = false;
            this.groupBoxCommAlert.Text = "Communication Alert";
            // 
            // warningIconPacketNum
            // 
            this.warningIconPacketNum.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconPacketNum.Location = new System.Drawing.Point(394, 132);
            this.warningIconPacketNum.Name = "warningIconPacketNum";
            this.warningIconPacketNum.Size = new System.Drawing.Size(16, 15);
            this.warningIconPacketNum.TabIndex = 5;
            // 
            // labelAdvSettings
            // 
            this.labelAdvSettings.AutoSize = true;
            this.labelAdvSettings.Location = new System.Drawing.Point(516, 132);
            this.labelAdvSettings.Name = "labelAdvSettings";
            this.labelAdvSettings.Size = new System.Drawing.Size(112, 15);
            this.labelAdvSettings.TabIndex = 4;
            this.labelAdvSettings.Text = "* Advanced settings";
            // 
            // labelPackets
            // 
            this.labelPackets.AutoSize = true;
            this.labelPackets.Location = new System.Drawing.Point(308, 132);
            this.labelPackets.Name = "labelPackets";
            this.labelPackets.Size = new System.Drawing.Size(55, 15);
            this.labelPackets.TabIndex = 3;
            this.labelPackets.Text = "[packets]";
            // 
            // textBoxPacket
            // 
            this.textBoxPacket.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPacket.Location = new System.Drawing.Point(202, 130);
            this.textBoxPacket.Name = "textBoxPacket";
            this.textBoxPacket.Size = new System.Drawing.Size(100, 23);
            this.textBoxPacket.TabIndex = 2;
            this.textBoxPacket.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxPacket_KeyPress);
            // 
            // labelPacketNum
            // 
            this.labelPacketNum.AutoSize = true;
            this.labelPacketNum.Location = new System.Drawing.Point(17, 136);
            this.labelPacketNum.Name = "labelPacketNum";
            this.labelPacketNum.Size = new System.Drawing.Size(178, 15);
            this.labelPacketNum.TabIndex = 1;
            this.labelPacketNum.Text = "Number of packet for PER alert *";
            // 
            // dataGridViewCommAlert
            // 
            this.dataGridViewCommAlert.AllowUserToAddRows = false;
            this.dataGridViewCommAlert.AllowUserToDeleteRows = false;
            this.dataGridViewCommAlert.AllowUserToResizeRows = false;
            this.dataGridViewCommAlert.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCommAlert.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AlertThreshold,
            this.PublicationLoss,
            this.Interval,
            this.Latency,
            this.PER,
            this.RSSI});
            this.dataGridViewCommAlert.Location = new System.Drawing.Point(17, 23);
            this.dataGridViewCommAlert.Name = "dataGridViewCommAlert";
            this.dataGridViewCommAlert.ReadOnly = true;
            this.dataGridViewCommAlert.RowHeadersVisible = false;
            this.dataGridViewCommAlert.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCommAlert.Size = new System.Drawing.Size(862, 94);
            this.dataGridViewCommAlert.TabIndex = 0;
            this.dataGridViewCommAlert.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnDataGridViewCommAlert_CellDoubleClick);
            // 
            // AlertThreshold
            // 
            this.AlertThreshold.Frozen = true;
            this.AlertThreshold.HeaderText = "Alert Threshold";
            this.AlertThreshold.Name = "AlertThreshold";
            this.AlertThreshold.ReadOnly = true;
            this.AlertThreshold.Width = 144;
            // 
            // PublicationLoss
            // 
            this.PublicationLoss.Frozen = true;
            this.PublicationLoss.HeaderText = "Publication Loss";
            this.PublicationLoss.Name = "PublicationLoss";
            this.PublicationLoss.ReadOnly = true;
            this.PublicationLoss.Width = 144;
            // 
            // Interval
            // 
            this.Interval.Frozen = true;
            this.Interval.HeaderText = "Interval";
            this.Interval.Name = "Interval";
            this.Interval.ReadOnly = true;
            this.Interval.Width = 144;
            // 
            // Latency
            // 
            this.Latency.Frozen = true;
            this.Latency.HeaderText = "Latency";
            this.Latency.Name = "Latency";
            this.Latency.ReadOnly = true;
            this.Latency.Width = 144;
            // 
            // PER
            // 
            this.PER.Frozen = true;
            this.PER.HeaderText = "PER";
            this.PER.Name = "PER";
            this.PER.ReadOnly = true;
            this.PER.Width = 144;
            // 
            // RSSI
            // 
            this.RSSI.Frozen = true;
            this.RSSI.HeaderText = "RSSI";
            this.RSSI.Name = "RSSI";
            this.RSSI.ReadOnly = true;
            this.RSSI.Width = 144;
            // 
            // checkBoxMonitorPubQuality
            // 
            this.checkBoxMonitorPubQuality.AutoSize = true;
            this.checkBoxMonitorPubQuality.Location = new System.Drawing.Point(32, 23);
            this.checkBoxMonitorPubQuality.Name = "checkBoxMonitorPubQuality";
            this.checkBoxMonitorPubQuality.Size = new System.Drawing.Size(388, 19);
            this.checkBoxMonitorPubQuality.TabIndex = 0;
            this.checkBoxMonitorPubQuality.Text = "Monitor the publication quality *(Publication Loss,  Interval, Latency)";
            this.checkBoxMonitorPubQuality.UseVisualStyleBackColor = true;
            this.checkBoxMonitorPubQuality.CheckedChanged += new System.EventHandler(this.OnCheckBoxMonitorPubQuality_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.warningIconWiFiRSSI);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.textBoxWiFiRSSI);
            this.groupBox2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(39, 10);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(342, 56);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Backbone Router";
            // 
            // warningIconWiFiRSSI
            // 
            this.warningIconWiFiRSSI.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconWiFiRSSI.Location = new System.Drawing.Point(298, 24);
            this.warningIconWiFiRSSI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.warningIconWiFiRSSI.Name = "warningIconWiFiRSSI";
            this.warningIconWiFiRSSI.Size = new System.Drawing.Size(19, 19);
            this.warningIconWiFiRSSI.TabIndex = 3;
            this.warningIconWiFiRSSI.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(220, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "[dBm]";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(29, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 15);
            this.label8.TabIndex = 0;
            this.label8.Text = "WLAN RSSI";
            // 
            // textBoxWiFiRSSI
            // 
            this.textBoxWiFiRSSI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWiFiRSSI.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxWiFiRSSI.ForeColor = System.Drawing.Color.Black;
            this.textBoxWiFiRSSI.Location = new System.Drawing.Point(124, 21);
            this.textBoxWiFiRSSI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWiFiRSSI.MaxLength = 4;
            this.textBoxWiFiRSSI.Name = "textBoxWiFiRSSI";
            this.textBoxWiFiRSSI.ShortcutsEnabled = false;
            this.textBoxWiFiRSSI.Size = new System.Drawing.Size(65, 23);
            this.textBoxWiFiRSSI.TabIndex = 1;
            this.textBoxWiFiRSSI.Text = "-80";
            this.textBoxWiFiRSSI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxRSSI_KeyPress);
            // 
            // AlertConfigurationSetting_new
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AlertConfigurationSetting";
            this.Size = new System.Drawing.Size(1030, 700);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBoxFDev.ResumeLayout(false);
            this.groupBoxFDev.PerformLayout();
            this.groupBoxAdvAlertTarget.ResumeLayout(false);
            this.groupBoxAdvAlertTarget.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDev)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBoxCommAlert.ResumeLayout(false);
            this.groupBoxCommAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCommAlert)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxBatteryAlert;
        private System.Windows.Forms.Label label10;
        private Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon warningIconBatteryAlert;
        private System.Windows.Forms.GroupBox groupBox2;
        private Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon warningIconWiFiRSSI;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxWiFiRSSI;
        private System.Windows.Forms.GroupBox groupBoxFDev;
        private System.Windows.Forms.GroupBox groupBoxCommAlert;
        private System.Windows.Forms.CheckBox checkBoxMonitorPubQuality;
        private System.Windows.Forms.DataGridView dataGridViewCommAlert;
        private System.Windows.Forms.Label labelAdvSettings;
        private System.Windows.Forms.Label labelPackets;
        private System.Windows.Forms.TextBox textBoxPacket;
        private System.Windows.Forms.Label labelPacketNum;
        private System.Windows.Forms.GroupBox groupBoxAdvAlertTarget;
        private System.Windows.Forms.ComboBox comboBoxNetworkID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView dataGridViewDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlertThreshold;
        private System.Windows.Forms.DataGridViewTextBoxColumn PublicationLoss;
        private System.Windows.Forms.DataGridViewTextBoxColumn Interval;
        private System.Windows.Forms.DataGridViewTextBoxColumn Latency;
        private System.Windows.Forms.DataGridViewTextBoxColumn PER;
        private System.Windows.Forms.DataGridViewTextBoxColumn RSSI;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sequence;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn EUI64;
        private System.Windows.Forms.DataGridViewTextBoxColumn NetworkID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceRole;
        private System.Windows.Forms.DataGridViewComboBoxColumn CommAlert;
        private System.Windows.Forms.DataGridViewComboBoxColumn BatteryAlert;
        private Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon warningIconPacketNum;
    }
}
