namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class FDev_Detail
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxEUI64 = new System.Windows.Forms.TextBox();
            this.textBoxNetworkID = new System.Windows.Forms.TextBox();
            this.textBoxVendorModel = new System.Windows.Forms.TextBox();
            this.textBoxDeviceRole = new System.Windows.Forms.TextBox();
            this.textBoxJoinStatus = new System.Windows.Forms.TextBox();
            this.textBoxHopCount = new System.Windows.Forms.TextBox();
            this.textBoxPrimaryRouterTag = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxRSSIP = new System.Windows.Forms.TextBox();
            this.textBoxPERP = new System.Windows.Forms.TextBox();
            this.textBoxSecondaryRouterTag = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxRSSIS = new System.Windows.Forms.TextBox();
            this.textBoxPERS = new System.Windows.Forms.TextBox();
            this.textBoxBatteryLife = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBoxDuocast = new System.Windows.Forms.CheckBox();
            this.textBoxDeviceTag = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxSensorFirmware = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxOperationStatus = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxPowerSupplyStatus = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.timertensec = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxInterval = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxLatency = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxCCABackOff = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxStartDate = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.textBoxProtocol = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 158);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "EUI-64";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Network ID";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(35, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Vendor/Model";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Device Role";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(35, 244);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "Join Status";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(35, 330);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "Hop Count";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(35, 388);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 15);
            this.label8.TabIndex = 0;
            this.label8.Text = "Primary Router";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(35, 445);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 15);
            this.label9.TabIndex = 0;
            this.label9.Text = "Secondary Router";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(35, 500);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "Battery Life";
            // 
            // textBoxEUI64
            // 
            this.textBoxEUI64.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxEUI64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEUI64.ForeColor = System.Drawing.Color.Black;
            this.textBoxEUI64.Location = new System.Drawing.Point(181, 154);
            this.textBoxEUI64.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxEUI64.Name = "textBoxEUI64";
            this.textBoxEUI64.ReadOnly = true;
            this.textBoxEUI64.Size = new System.Drawing.Size(148, 23);
            this.textBoxEUI64.TabIndex = 4;
            // 
            // textBoxNetworkID
            // 
            this.textBoxNetworkID.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxNetworkID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNetworkID.ForeColor = System.Drawing.Color.Black;
            this.textBoxNetworkID.Location = new System.Drawing.Point(181, 37);
            this.textBoxNetworkID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxNetworkID.Name = "textBoxNetworkID";
            this.textBoxNetworkID.ReadOnly = true;
            this.textBoxNetworkID.Size = new System.Drawing.Size(94, 23);
            this.textBoxNetworkID.TabIndex = 1;
            // 
            // textBoxVendorModel
            // 
            this.textBoxVendorModel.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxVendorModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxVendorModel.ForeColor = System.Drawing.Color.Black;
            this.textBoxVendorModel.Location = new System.Drawing.Point(181, 96);
            this.textBoxVendorModel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxVendorModel.Name = "textBoxVendorModel";
            this.textBoxVendorModel.ReadOnly = true;
            this.textBoxVendorModel.Size = new System.Drawing.Size(263, 23);
            this.textBoxVendorModel.TabIndex = 2;
            // 
            // textBoxDeviceRole
            // 
            this.textBoxDeviceRole.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeviceRole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceRole.ForeColor = System.Drawing.Color.Black;
            this.textBoxDeviceRole.Location = new System.Drawing.Point(181, 125);
            this.textBoxDeviceRole.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxDeviceRole.Name = "textBoxDeviceRole";
            this.textBoxDeviceRole.ReadOnly = true;
            this.textBoxDeviceRole.Size = new System.Drawing.Size(117, 23);
            this.textBoxDeviceRole.TabIndex = 3;
            // 
            // textBoxJoinStatus
            // 
            this.textBoxJoinStatus.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxJoinStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxJoinStatus.ForeColor = System.Drawing.Color.Black;
            this.textBoxJoinStatus.Location = new System.Drawing.Point(181, 240);
            this.textBoxJoinStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxJoinStatus.Name = "textBoxJoinStatus";
            this.textBoxJoinStatus.ReadOnly = true;
            this.textBoxJoinStatus.Size = new System.Drawing.Size(117, 23);
            this.textBoxJoinStatus.TabIndex = 7;
            // 
            // textBoxHopCount
            // 
            this.textBoxHopCount.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxHopCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxHopCount.ForeColor = System.Drawing.Color.Black;
            this.textBoxHopCount.Location = new System.Drawing.Point(181, 326);
            this.textBoxHopCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxHopCount.Name = "textBoxHopCount";
            this.textBoxHopCount.ReadOnly = true;
            this.textBoxHopCount.Size = new System.Drawing.Size(75, 23);
            this.textBoxHopCount.TabIndex = 10;
            // 
            // textBoxPrimaryRouterTag
            // 
            this.textBoxPrimaryRouterTag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxPrimaryRouterTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrimaryRouterTag.ForeColor = System.Drawing.Color.Black;
            this.textBoxPrimaryRouterTag.Location = new System.Drawing.Point(181, 384);
            this.textBoxPrimaryRouterTag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxPrimaryRouterTag.Name = "textBoxPrimaryRouterTag";
            this.textBoxPrimaryRouterTag.ReadOnly = true;
            this.textBoxPrimaryRouterTag.Size = new System.Drawing.Size(145, 23);
            this.textBoxPrimaryRouterTag.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(181, 416);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 15);
            this.label13.TabIndex = 0;
            this.label13.Text = "RSSI/PER";
            // 
            // textBoxRSSIP
            // 
            this.textBoxRSSIP.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxRSSIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRSSIP.ForeColor = System.Drawing.Color.Black;
            this.textBoxRSSIP.Location = new System.Drawing.Point(266, 412);
            this.textBoxRSSIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxRSSIP.Name = "textBoxRSSIP";
            this.textBoxRSSIP.ReadOnly = true;
            this.textBoxRSSIP.Size = new System.Drawing.Size(60, 23);
            this.textBoxRSSIP.TabIndex = 12;
            // 
            // textBoxPERP
            // 
            this.textBoxPERP.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxPERP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPERP.ForeColor = System.Drawing.Color.Black;
            this.textBoxPERP.Location = new System.Drawing.Point(339, 412);
            this.textBoxPERP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxPERP.Name = "textBoxPERP";
            this.textBoxPERP.ReadOnly = true;
            this.textBoxPERP.Size = new System.Drawing.Size(105, 23);
            this.textBoxPERP.TabIndex = 13;
            // 
            // textBoxSecondaryRouterTag
            // 
            this.textBoxSecondaryRouterTag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSecondaryRouterTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSecondaryRouterTag.ForeColor = System.Drawing.Color.Black;
            this.textBoxSecondaryRouterTag.Location = new System.Drawing.Point(181, 441);
            this.textBoxSecondaryRouterTag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxSecondaryRouterTag.Name = "textBoxSecondaryRouterTag";
            this.textBoxSecondaryRouterTag.ReadOnly = true;
            this.textBoxSecondaryRouterTag.Size = new System.Drawing.Size(145, 23);
            this.textBoxSecondaryRouterTag.TabIndex = 14;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(181, 472);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 15);
            this.label14.TabIndex = 0;
            this.label14.Text = "RSSI/PER";
            // 
            // textBoxRSSIS
            // 
            this.textBoxRSSIS.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxRSSIS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRSSIS.ForeColor = System.Drawing.Color.Black;
            this.textBoxRSSIS.Location = new System.Drawing.Point(266, 468);
            this.textBoxRSSIS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxRSSIS.Name = "textBoxRSSIS";
            this.textBoxRSSIS.ReadOnly = true;
            this.textBoxRSSIS.Size = new System.Drawing.Size(60, 23);
            this.textBoxRSSIS.TabIndex = 15;
            // 
            // textBoxPERS
            // 
            this.textBoxPERS.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxPERS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPERS.ForeColor = System.Drawing.Color.Black;
            this.textBoxPERS.Location = new System.Drawing.Point(339, 468);
            this.textBoxPERS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxPERS.Name = "textBoxPERS";
            this.textBoxPERS.ReadOnly = true;
            this.textBoxPERS.Size = new System.Drawing.Size(105, 23);
            this.textBoxPERS.TabIndex = 16;
            // 
            // textBoxBatteryLife
            // 
            this.textBoxBatteryLife.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBatteryLife.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxBatteryLife.ForeColor = System.Drawing.Color.Black;
            this.textBoxBatteryLife.Location = new System.Drawing.Point(181, 498);
            this.textBoxBatteryLife.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxBatteryLife.Name = "textBoxBatteryLife";
            this.textBoxBatteryLife.ReadOnly = true;
            this.textBoxBatteryLife.Size = new System.Drawing.Size(129, 23);
            this.textBoxBatteryLife.TabIndex = 17;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(217, 569);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 38);
            this.button1.TabIndex = 19;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(35, 359);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(50, 15);
            this.label15.TabIndex = 3;
            this.label15.Text = "Duocast";
            // 
            // checkBoxDuocast
            // 
            this.checkBoxDuocast.AutoSize = true;
            this.checkBoxDuocast.Enabled = false;
            this.checkBoxDuocast.Location = new System.Drawing.Point(181, 360);
            this.checkBoxDuocast.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxDuocast.Name = "checkBoxDuocast";
            this.checkBoxDuocast.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDuocast.TabIndex = 4;
            this.checkBoxDuocast.UseVisualStyleBackColor = true;
            // 
            // textBoxDeviceTag
            // 
            this.textBoxDeviceTag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeviceTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceTag.ForeColor = System.Drawing.Color.Black;
            this.textBoxDeviceTag.Location = new System.Drawing.Point(181, 8);
            this.textBoxDeviceTag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxDeviceTag.Name = "textBoxDeviceTag";
            this.textBoxDeviceTag.ReadOnly = true;
            this.textBoxDeviceTag.Size = new System.Drawing.Size(148, 23);
            this.textBoxDeviceTag.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(35, 12);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 15);
            this.label16.TabIndex = 5;
            this.label16.Text = "Device Tag";
            // 
            // textBoxVersion
            // 
            this.textBoxVersion.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxVersion.ForeColor = System.Drawing.Color.Black;
            this.textBoxVersion.Location = new System.Drawing.Point(181, 182);
            this.textBoxVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxVersion.Name = "textBoxVersion";
            this.textBoxVersion.ReadOnly = true;
            this.textBoxVersion.Size = new System.Drawing.Size(148, 23);
            this.textBoxVersion.TabIndex = 5;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(35, 186);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(89, 15);
            this.label17.TabIndex = 7;
            this.label17.Text = "Radio Firmware";
            // 
            // textBoxSensorFirmware
            // 
            this.textBoxSensorFirmware.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSensorFirmware.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSensorFirmware.ForeColor = System.Drawing.Color.Black;
            this.textBoxSensorFirmware.Location = new System.Drawing.Point(181, 211);
            this.textBoxSensorFirmware.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxSensorFirmware.Name = "textBoxSensorFirmware";
            this.textBoxSensorFirmware.ReadOnly = true;
            this.textBoxSensorFirmware.Size = new System.Drawing.Size(263, 23);
            this.textBoxSensorFirmware.TabIndex = 6;
            this.textBoxSensorFirmware.MouseHover += new System.EventHandler(this.textBoxSensorFirmware_MouseHover);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(35, 215);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(94, 15);
            this.label18.TabIndex = 9;
            this.label18.Text = "Sensor Firmware";
            // 
            // textBoxOperationStatus
            // 
            this.textBoxOperationStatus.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxOperationStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxOperationStatus.ForeColor = System.Drawing.Color.Black;
            this.textBoxOperationStatus.Location = new System.Drawing.Point(181, 268);
            this.textBoxOperationStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxOperationStatus.Name = "textBoxOperationStatus";
            this.textBoxOperationStatus.ReadOnly = true;
            this.textBoxOperationStatus.Size = new System.Drawing.Size(145, 23);
            this.textBoxOperationStatus.TabIndex = 8;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(35, 272);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(95, 15);
            this.label19.TabIndex = 11;
            this.label19.Text = "Operation Status";
            // 
            // textBoxPowerSupplyStatus
            // 
            this.textBoxPowerSupplyStatus.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxPowerSupplyStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPowerSupplyStatus.ForeColor = System.Drawing.Color.Black;
            this.textBoxPowerSupplyStatus.Location = new System.Drawing.Point(181, 529);
            this.textBoxPowerSupplyStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxPowerSupplyStatus.Name = "textBoxPowerSupplyStatus";
            this.textBoxPowerSupplyStatus.ReadOnly = true;
            this.textBoxPowerSupplyStatus.Size = new System.Drawing.Size(129, 23);
            this.textBoxPowerSupplyStatus.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(35, 531);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(114, 15);
            this.label10.TabIndex = 13;
            this.label10.Text = "Power Supply Status";
            // 
            // timertensec
            // 
            this.timertensec.Interval = 10000;
            this.timertensec.Tick += new System.EventHandler(this.timertensec_Tick);
            // 
            // textBoxInterval
            // 
            this.textBoxInterval.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxInterval.ForeColor = System.Drawing.Color.Black;
            this.textBoxInterval.Location = new System.Drawing.Point(433, 268);
            this.textBoxInterval.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxInterval.Name = "textBoxInterval";
            this.textBoxInterval.ReadOnly = true;
            this.textBoxInterval.Size = new System.Drawing.Size(145, 23);
            this.textBoxInterval.TabIndex = 21;
            this.textBoxInterval.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(310, 272);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 15);
            this.label11.TabIndex = 20;
            this.label11.Text = "Interval";
            this.label11.Visible = false;
            // 
            // textBoxLatency
            // 
            this.textBoxLatency.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxLatency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLatency.ForeColor = System.Drawing.Color.Black;
            this.textBoxLatency.Location = new System.Drawing.Point(433, 296);
            this.textBoxLatency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxLatency.Name = "textBoxLatency";
            this.textBoxLatency.ReadOnly = true;
            this.textBoxLatency.Size = new System.Drawing.Size(145, 23);
            this.textBoxLatency.TabIndex = 23;
            this.textBoxLatency.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(310, 300);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(48, 15);
            this.label20.TabIndex = 22;
            this.label20.Text = "Latency";
            this.label20.Visible = false;
            // 
            // textBoxCCABackOff
            // 
            this.textBoxCCABackOff.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxCCABackOff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCCABackOff.ForeColor = System.Drawing.Color.Black;
            this.textBoxCCABackOff.Location = new System.Drawing.Point(433, 326);
            this.textBoxCCABackOff.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxCCABackOff.Name = "textBoxCCABackOff";
            this.textBoxCCABackOff.ReadOnly = true;
            this.textBoxCCABackOff.Size = new System.Drawing.Size(130, 23);
            this.textBoxCCABackOff.TabIndex = 25;
            this.textBoxCCABackOff.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(310, 330);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 15);
            this.label21.TabIndex = 24;
            this.label21.Text = "CCA Back off";
            this.label21.Visible = false;
            // 
            // textBoxStartDate
            // 
            this.textBoxStartDate.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStartDate.ForeColor = System.Drawing.Color.Black;
            this.textBoxStartDate.Location = new System.Drawing.Point(181, 298);
            this.textBoxStartDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxStartDate.Name = "textBoxStartDate";
            this.textBoxStartDate.ReadOnly = true;
            this.textBoxStartDate.Size = new System.Drawing.Size(145, 23);
            this.textBoxStartDate.TabIndex = 27;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(35, 300);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 15);
            this.label6.TabIndex = 26;
            this.label6.Text = "Start Date";
            // 
            // labelProtocol
            // 
            this.labelProtocol.AutoSize = true;
            this.labelProtocol.Location = new System.Drawing.Point(35, 70);
            this.labelProtocol.Name = "labelProtocol";
            this.labelProtocol.Size = new System.Drawing.Size(52, 15);
            this.labelProtocol.TabIndex = 28;
            this.labelProtocol.Text = "Protocol";
            // 
            // textBoxProtocol
            // 
            this.textBoxProtocol.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxProtocol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxProtocol.ForeColor = System.Drawing.Color.Black;
            this.textBoxProtocol.Location = new System.Drawing.Point(181, 68);
            this.textBoxProtocol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxProtocol.Name = "textBoxProtocol";
            this.textBoxProtocol.ReadOnly = true;
            this.textBoxProtocol.Size = new System.Drawing.Size(129, 23);
            this.textBoxProtocol.TabIndex = 29;
            // 
            // FDev_Detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(538, 619);
            this.Controls.Add(this.textBoxProtocol);
            this.Controls.Add(this.labelProtocol);
            this.Controls.Add(this.textBoxStartDate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxCCABackOff);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.textBoxLatency);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.textBoxInterval);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBoxPowerSupplyStatus);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxOperationStatus);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.textBoxSensorFirmware);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.textBoxVersion);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.textBoxDeviceTag);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.checkBoxDuocast);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBoxPERS);
            this.Controls.Add(this.textBoxPERP);
            this.Controls.Add(this.textBoxBatteryLife);
            this.Controls.Add(this.textBoxRSSIS);
            this.Controls.Add(this.textBoxRSSIP);
            this.Controls.Add(this.textBoxSecondaryRouterTag);
            this.Controls.Add(this.textBoxPrimaryRouterTag);
            this.Controls.Add(this.textBoxHopCount);
            this.Controls.Add(this.textBoxJoinStatus);
            this.Controls.Add(this.textBoxDeviceRole);
            this.Controls.Add(this.textBoxVendorModel);
            this.Controls.Add(this.textBoxNetworkID);
            this.Controls.Add(this.textBoxEUI64);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FDev_Detail";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Field Device Properties";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FDev_Detail_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxEUI64;
        private System.Windows.Forms.TextBox textBoxNetworkID;
        private System.Windows.Forms.TextBox textBoxVendorModel;
        private System.Windows.Forms.TextBox textBoxDeviceRole;
        private System.Windows.Forms.TextBox textBoxJoinStatus;
        private System.Windows.Forms.TextBox textBoxHopCount;
        private System.Windows.Forms.TextBox textBoxPrimaryRouterTag;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxRSSIP;
        private System.Windows.Forms.TextBox textBoxPERP;
        private System.Windows.Forms.TextBox textBoxSecondaryRouterTag;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxRSSIS;
        private System.Windows.Forms.TextBox textBoxPERS;
        private System.Windows.Forms.TextBox textBoxBatteryLife;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox checkBoxDuocast;
        private System.Windows.Forms.TextBox textBoxDeviceTag;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxVersion;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxSensorFirmware;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBoxOperationStatus;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxPowerSupplyStatus;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Timer timertensec;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox textBoxInterval;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxLatency;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBoxCCABackOff;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBoxStartDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelProtocol;
        private System.Windows.Forms.TextBox textBoxProtocol;
    }
}
