namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class BBR_Detail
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
            this.labelDeviceTag = new System.Windows.Forms.Label();
            this.textBoxDeviceTag = new System.Windows.Forms.TextBox();
            this.labelNetworkID = new System.Windows.Forms.Label();
            this.textBoxNetworkID = new System.Windows.Forms.TextBox();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.textBoxProtocol = new System.Windows.Forms.TextBox();
            this.labelVendorModel = new System.Windows.Forms.Label();
            this.textBoxVendorModel = new System.Windows.Forms.TextBox();
            this.labelDeviceRole = new System.Windows.Forms.Label();
            this.textBoxDeviceRole = new System.Windows.Forms.TextBox();
            this.labelIFType = new System.Windows.Forms.Label();
            this.textBoxIFType = new System.Windows.Forms.TextBox();
            this.labelEUI64 = new System.Windows.Forms.Label();
            this.textBoxEUI64 = new System.Windows.Forms.TextBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.labelJoinStatus = new System.Windows.Forms.Label();
            this.textBoxJoinStatus = new System.Windows.Forms.TextBox();
            this.labelStartDate = new System.Windows.Forms.Label();
            this.textBoxStartDate = new System.Windows.Forms.TextBox();
            this.labelDeviceStatus = new System.Windows.Forms.Label();
            this.textBoxDeviceStatus = new System.Windows.Forms.TextBox();
            this.labelOperationMode = new System.Windows.Forms.Label();
            this.textBoxOperationMode = new System.Windows.Forms.TextBox();
            this.labelWiFi1SSID = new System.Windows.Forms.Label();
            this.textBoxWiFi1SSID = new System.Windows.Forms.TextBox();
            this.labelWiFi1RSSI = new System.Windows.Forms.Label();
            this.textBoxWiFi1RSSI = new System.Windows.Forms.TextBox();
            this.labelWiFi1Type = new System.Windows.Forms.Label();
            this.textBoxWiFi1Type = new System.Windows.Forms.TextBox();
            this.labelWiFi1Channel = new System.Windows.Forms.Label();
            this.textBoxWiFi1Channel = new System.Windows.Forms.TextBox();
            this.labelWiFi2SSID = new System.Windows.Forms.Label();
            this.textBoxWiFi2SSID = new System.Windows.Forms.TextBox();
            this.labelWiFi2RSSI = new System.Windows.Forms.Label();
            this.textBoxWiFi2RSSI = new System.Windows.Forms.TextBox();
            this.labelWiFi2Type = new System.Windows.Forms.Label();
            this.textBoxWiFi2Type = new System.Windows.Forms.TextBox();
            this.labelWiFi2Channel = new System.Windows.Forms.Label();
            this.textBoxWiFi2Channel = new System.Windows.Forms.TextBox();
            this.labelSyncMasterTag = new System.Windows.Forms.Label();
            this.textBoxSyncMasterTag = new System.Windows.Forms.TextBox();
            this.labelSyncRSSI = new System.Windows.Forms.Label();
            this.textBoxSyncRSSI = new System.Windows.Forms.TextBox();
            this.labelSyncPER = new System.Windows.Forms.Label();
            this.textBoxSyncPER = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelDeviceTag
            // 
            this.labelDeviceTag.AutoSize = true;
            this.labelDeviceTag.Location = new System.Drawing.Point(20, 24);
            this.labelDeviceTag.Name = "labelDeviceTag";
            this.labelDeviceTag.Size = new System.Drawing.Size(120, 15);
            this.labelDeviceTag.TabIndex = 0;
            this.labelDeviceTag.Text = "Device Tag";
            // 
            // textBoxDeviceTag
            // 
            this.textBoxDeviceTag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeviceTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceTag.Location = new System.Drawing.Point(155, 20);
            this.textBoxDeviceTag.Name = "textBoxDeviceTag";
            this.textBoxDeviceTag.ReadOnly = true;
            this.textBoxDeviceTag.Size = new System.Drawing.Size(170, 23);
            this.textBoxDeviceTag.TabIndex = 1;
            // 
            // labelNetworkID
            // 
            this.labelNetworkID.AutoSize = true;
            this.labelNetworkID.Location = new System.Drawing.Point(20, 54);
            this.labelNetworkID.Name = "labelNetworkID";
            this.labelNetworkID.Size = new System.Drawing.Size(120, 15);
            this.labelNetworkID.TabIndex = 2;
            this.labelNetworkID.Text = "Network ID";
            // 
            // textBoxNetworkID
            // 
            this.textBoxNetworkID.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxNetworkID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNetworkID.Location = new System.Drawing.Point(155, 50);
            this.textBoxNetworkID.Name = "textBoxNetworkID";
            this.textBoxNetworkID.ReadOnly = true;
            this.textBoxNetworkID.Size = new System.Drawing.Size(170, 23);
            this.textBoxNetworkID.TabIndex = 3;
            // 
            // labelProtocol
            // 
            this.labelProtocol.AutoSize = true;
            this.labelProtocol.Location = new System.Drawing.Point(20, 84);
            this.labelProtocol.Name = "labelProtocol";
            this.labelProtocol.Size = new System.Drawing.Size(120, 15);
            this.labelProtocol.TabIndex = 4;
            this.labelProtocol.Text = "ISA100 Version";
            // 
            // textBoxProtocol
            // 
            this.textBoxProtocol.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxProtocol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxProtocol.Location = new System.Drawing.Point(155, 80);
            this.textBoxProtocol.Name = "textBoxProtocol";
            this.textBoxProtocol.ReadOnly = true;
            this.textBoxProtocol.Size = new System.Drawing.Size(170, 23);
            this.textBoxProtocol.TabIndex = 5;
            // 
            // labelVendorModel
            // 
            this.labelVendorModel.AutoSize = true;
            this.labelVendorModel.Location = new System.Drawing.Point(20, 114);
            this.labelVendorModel.Name = "labelVendorModel";
            this.labelVendorModel.Size = new System.Drawing.Size(120, 15);
            this.labelVendorModel.TabIndex = 6;
            this.labelVendorModel.Text = "Vendor/Model";
            // 
            // textBoxVendorModel
            // 
            this.textBoxVendorModel.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxVendorModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxVendorModel.Location = new System.Drawing.Point(155, 110);
            this.textBoxVendorModel.Name = "textBoxVendorModel";
            this.textBoxVendorModel.ReadOnly = true;
            this.textBoxVendorModel.Size = new System.Drawing.Size(170, 23);
            this.textBoxVendorModel.TabIndex = 7;
            // 
            // labelDeviceRole
            // 
            this.labelDeviceRole.AutoSize = true;
            this.labelDeviceRole.Location = new System.Drawing.Point(20, 144);
            this.labelDeviceRole.Name = "labelDeviceRole";
            this.labelDeviceRole.Size = new System.Drawing.Size(120, 15);
            this.labelDeviceRole.TabIndex = 8;
            this.labelDeviceRole.Text = "Device Role";
            // 
            // textBoxDeviceRole
            // 
            this.textBoxDeviceRole.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeviceRole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceRole.Location = new System.Drawing.Point(155, 140);
            this.textBoxDeviceRole.Name = "textBoxDeviceRole";
            this.textBoxDeviceRole.ReadOnly = true;
            this.textBoxDeviceRole.Size = new System.Drawing.Size(170, 23);
            this.textBoxDeviceRole.TabIndex = 9;
            // 
            // labelIFType
            // 
            this.labelIFType.AutoSize = true;
            this.labelIFType.Location = new System.Drawing.Point(20, 174);
            this.labelIFType.Name = "labelIFType";
            this.labelIFType.Size = new System.Drawing.Size(120, 15);
            this.labelIFType.TabIndex = 10;
            this.labelIFType.Text = "Interface Type";
            // 
            // textBoxIFType
            // 
            this.textBoxIFType.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxIFType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxIFType.Location = new System.Drawing.Point(155, 170);
            this.textBoxIFType.Name = "textBoxIFType";
            this.textBoxIFType.ReadOnly = true;
            this.textBoxIFType.Size = new System.Drawing.Size(170, 23);
            this.textBoxIFType.TabIndex = 11;
            // 
            // labelEUI64
            // 
            this.labelEUI64.AutoSize = true;
            this.labelEUI64.Location = new System.Drawing.Point(20, 204);
            this.labelEUI64.Name = "labelEUI64";
            this.labelEUI64.Size = new System.Drawing.Size(120, 15);
            this.labelEUI64.TabIndex = 12;
            this.labelEUI64.Text = "EUI-64";
            // 
            // textBoxEUI64
            // 
            this.textBoxEUI64.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxEUI64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEUI64.Location = new System.Drawing.Point(155, 200);
            this.textBoxEUI64.Name = "textBoxEUI64";
            this.textBoxEUI64.ReadOnly = true;
            this.textBoxEUI64.Size = new System.Drawing.Size(170, 23);
            this.textBoxEUI64.TabIndex = 13;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(20, 234);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(120, 15);
            this.labelVersion.TabIndex = 14;
            this.labelVersion.Text = "Version";
            // 
            // textBoxVersion
            // 
            this.textBoxVersion.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxVersion.Location = new System.Drawing.Point(155, 230);
            this.textBoxVersion.Name = "textBoxVersion";
            this.textBoxVersion.ReadOnly = true;
            this.textBoxVersion.Size = new System.Drawing.Size(170, 23);
            this.textBoxVersion.TabIndex = 15;
            // 
            // labelJoinStatus
            // 
            this.labelJoinStatus.AutoSize = true;
            this.labelJoinStatus.Location = new System.Drawing.Point(20, 264);
            this.labelJoinStatus.Name = "labelJoinStatus";
            this.labelJoinStatus.Size = new System.Drawing.Size(120, 15);
            this.labelJoinStatus.TabIndex = 16;
            this.labelJoinStatus.Text = "Join Status";
            // 
            // textBoxJoinStatus
            // 
            this.textBoxJoinStatus.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxJoinStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxJoinStatus.Location = new System.Drawing.Point(155, 260);
            this.textBoxJoinStatus.Name = "textBoxJoinStatus";
            this.textBoxJoinStatus.ReadOnly = true;
            this.textBoxJoinStatus.Size = new System.Drawing.Size(170, 23);
            this.textBoxJoinStatus.TabIndex = 17;
            // 
            // labelStartDate
            // 
            this.labelStartDate.AutoSize = true;
            this.labelStartDate.Location = new System.Drawing.Point(20, 294);
            this.labelStartDate.Name = "labelStartDate";
            this.labelStartDate.Size = new System.Drawing.Size(120, 15);
            this.labelStartDate.TabIndex = 18;
            this.labelStartDate.Text = "Start Date";
            // 
            // textBoxStartDate
            // 
            this.textBoxStartDate.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStartDate.Location = new System.Drawing.Point(155, 290);
            this.textBoxStartDate.Name = "textBoxStartDate";
            this.textBoxStartDate.ReadOnly = true;
            this.textBoxStartDate.Size = new System.Drawing.Size(170, 23);
            this.textBoxStartDate.TabIndex = 19;
            // 
            // labelDeviceStatus
            // 
            this.labelDeviceStatus.AutoSize = true;
            this.labelDeviceStatus.Location = new System.Drawing.Point(20, 324);
            this.labelDeviceStatus.Name = "labelDeviceStatus";
            this.labelDeviceStatus.Size = new System.Drawing.Size(120, 15);
            this.labelDeviceStatus.TabIndex = 20;
            this.labelDeviceStatus.Text = "Device Status";
            // 
            // textBoxDeviceStatus
            // 
            this.textBoxDeviceStatus.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeviceStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceStatus.Location = new System.Drawing.Point(155, 320);
            this.textBoxDeviceStatus.Name = "textBoxDeviceStatus";
            this.textBoxDeviceStatus.ReadOnly = true;
            this.textBoxDeviceStatus.Size = new System.Drawing.Size(170, 23);
            this.textBoxDeviceStatus.TabIndex = 21;
            // 
            // labelOperationMode
            // 
            this.labelOperationMode.AutoSize = true;
            this.labelOperationMode.Location = new System.Drawing.Point(20, 354);
            this.labelOperationMode.Name = "labelOperationMode";
            this.labelOperationMode.Size = new System.Drawing.Size(120, 15);
            this.labelOperationMode.TabIndex = 22;
            this.labelOperationMode.Text = "Operation Mode";
            // 
            // textBoxOperationMode
            // 
            this.textBoxOperationMode.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxOperationMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxOperationMode.Location = new System.Drawing.Point(155, 350);
            this.textBoxOperationMode.Name = "textBoxOperationMode";
            this.textBoxOperationMode.ReadOnly = true;
            this.textBoxOperationMode.Size = new System.Drawing.Size(170, 23);
            this.textBoxOperationMode.TabIndex = 23;
            // 
            // labelWiFi1SSID
            // 
            this.labelWiFi1SSID.AutoSize = true;
            this.labelWiFi1SSID.Location = new System.Drawing.Point(350, 24);
            this.labelWiFi1SSID.Name = "labelWiFi1SSID";
            this.labelWiFi1SSID.Size = new System.Drawing.Size(120, 15);
            this.labelWiFi1SSID.TabIndex = 24;
            this.labelWiFi1SSID.Text = "Wi-Fi 1 SSID";
            // 
            // textBoxWiFi1SSID
            // 
            this.textBoxWiFi1SSID.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxWiFi1SSID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWiFi1SSID.Location = new System.Drawing.Point(485, 20);
            this.textBoxWiFi1SSID.Name = "textBoxWiFi1SSID";
            this.textBoxWiFi1SSID.ReadOnly = true;
            this.textBoxWiFi1SSID.Size = new System.Drawing.Size(170, 23);
            this.textBoxWiFi1SSID.TabIndex = 25;
            // 
            // labelWiFi1RSSI
            // 
            this.labelWiFi1RSSI.AutoSize = true;
            this.labelWiFi1RSSI.Location = new System.Drawing.Point(350, 54);
            this.labelWiFi1RSSI.Name = "labelWiFi1RSSI";
            this.labelWiFi1RSSI.Size = new System.Drawing.Size(120, 15);
            this.labelWiFi1RSSI.TabIndex = 26;
            this.labelWiFi1RSSI.Text = "Wi-Fi 1 RSSI";
            // 
            // textBoxWiFi1RSSI
            // 
            this.textBoxWiFi1RSSI.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxWiFi1RSSI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWiFi1RSSI.Location = new System.Drawing.Point(485, 50);
            this.textBoxWiFi1RSSI.Name = "textBoxWiFi1RSSI";
            this.textBoxWiFi1RSSI.ReadOnly = true;
            this.textBoxWiFi1RSSI.Size = new System.Drawing.Size(170, 23);
            this.textBoxWiFi1RSSI.TabIndex = 27;
            // 
            // labelWiFi1Type
            // 
            this.labelWiFi1Type.AutoSize = true;
            this.labelWiFi1Type.Location = new System.Drawing.Point(350, 84);
            this.labelWiFi1Type.Name = "labelWiFi1Type";
            this.labelWiFi1Type.Size = new System.Drawing.Size(120, 15);
            this.labelWiFi1Type.TabIndex = 28;
            this.labelWiFi1Type.Text = "Wi-Fi 1 Type";
            // 
            // textBoxWiFi1Type
            // 
            this.textBoxWiFi1Type.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxWiFi1Type.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWiFi1Type.Location = new System.Drawing.Point(485, 80);
            this.textBoxWiFi1Type.Name = "textBoxWiFi1Type";
            this.textBoxWiFi1Type.ReadOnly = true;
            this.textBoxWiFi1Type.Size = new System.Drawing.Size(170, 23);
            this.textBoxWiFi1Type.TabIndex = 29;
            // 
            // labelWiFi1Channel
            // 
            this.labelWiFi1Channel.AutoSize = true;
            this.labelWiFi1Channel.Location = new System.Drawing.Point(350, 114);
            this.labelWiFi1Channel.Name = "labelWiFi1Channel";
            this.labelWiFi1Channel.Size = new System.Drawing.Size(120, 15);
            this.labelWiFi1Channel.TabIndex = 30;
            this.labelWiFi1Channel.Text = "Wi-Fi 1 Channel";
            // 
            // textBoxWiFi1Channel
            // 
            this.textBoxWiFi1Channel.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxWiFi1Channel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWiFi1Channel.Location = new System.Drawing.Point(485, 110);
            this.textBoxWiFi1Channel.Name = "textBoxWiFi1Channel";
            this.textBoxWiFi1Channel.ReadOnly = true;
            this.textBoxWiFi1Channel.Size = new System.Drawing.Size(170, 23);
            this.textBoxWiFi1Channel.TabIndex = 31;
            // 
            // labelWiFi2SSID
            // 
            this.labelWiFi2SSID.AutoSize = true;
            this.labelWiFi2SSID.Location = new System.Drawing.Point(350, 144);
            this.labelWiFi2SSID.Name = "labelWiFi2SSID";
            this.labelWiFi2SSID.Size = new System.Drawing.Size(120, 15);
            this.labelWiFi2SSID.TabIndex = 32;
            this.labelWiFi2SSID.Text = "Wi-Fi 2 SSID";
            // 
            // textBoxWiFi2SSID
            // 
            this.textBoxWiFi2SSID.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxWiFi2SSID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWiFi2SSID.Location = new System.Drawing.Point(485, 140);
            this.textBoxWiFi2SSID.Name = "textBoxWiFi2SSID";
            this.textBoxWiFi2SSID.ReadOnly = true;
            this.textBoxWiFi2SSID.Size = new System.Drawing.Size(170, 23);
            this.textBoxWiFi2SSID.TabIndex = 33;
            // 
            // labelWiFi2RSSI
            // 
            this.labelWiFi2RSSI.AutoSize = true;
            this.labelWiFi2RSSI.Location = new System.Drawing.Point(350, 174);
            this.labelWiFi2RSSI.Name = "labelWiFi2RSSI";
            this.labelWiFi2RSSI.Size = new System.Drawing.Size(120, 15);
            this.labelWiFi2RSSI.TabIndex = 34;
            this.labelWiFi2RSSI.Text = "Wi-Fi 2 RSSI";
            // 
            // textBoxWiFi2RSSI
            // 
            this.textBoxWiFi2RSSI.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxWiFi2RSSI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWiFi2RSSI.Location = new System.Drawing.Point(485, 170);
            this.textBoxWiFi2RSSI.Name = "textBoxWiFi2RSSI";
            this.textBoxWiFi2RSSI.ReadOnly = true;
            this.textBoxWiFi2RSSI.Size = new System.Drawing.Size(170, 23);
            this.textBoxWiFi2RSSI.TabIndex = 35;
            // 
            // labelWiFi2Type
            // 
            this.labelWiFi2Type.AutoSize = true;
            this.labelWiFi2Type.Location = new System.Drawing.Point(350, 204);
            this.labelWiFi2Type.Name = "labelWiFi2Type";
            this.labelWiFi2Type.Size = new System.Drawing.Size(120, 15);
            this.labelWiFi2Type.TabIndex = 36;
            this.labelWiFi2Type.Text = "Wi-Fi 2 Type";
            // 
            // textBoxWiFi2Type
            // 
            this.textBoxWiFi2Type.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxWiFi2Type.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWiFi2Type.Location = new System.Drawing.Point(485, 200);
            this.textBoxWiFi2Type.Name = "textBoxWiFi2Type";
            this.textBoxWiFi2Type.ReadOnly = true;
            this.textBoxWiFi2Type.Size = new System.Drawing.Size(170, 23);
            this.textBoxWiFi2Type.TabIndex = 37;
            // 
            // labelWiFi2Channel
            // 
            this.labelWiFi2Channel.AutoSize = true;
            this.labelWiFi2Channel.Location = new System.Drawing.Point(350, 234);
            this.labelWiFi2Channel.Name = "labelWiFi2Channel";
            this.labelWiFi2Channel.Size = new System.Drawing.Size(120, 15);
            this.labelWiFi2Channel.TabIndex = 38;
            this.labelWiFi2Channel.Text = "Wi-Fi 2 Channel";
            // 
            // textBoxWiFi2Channel
            // 
            this.textBoxWiFi2Channel.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxWiFi2Channel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWiFi2Channel.Location = new System.Drawing.Point(485, 230);
            this.textBoxWiFi2Channel.Name = "textBoxWiFi2Channel";
            this.textBoxWiFi2Channel.ReadOnly = true;
            this.textBoxWiFi2Channel.Size = new System.Drawing.Size(170, 23);
            this.textBoxWiFi2Channel.TabIndex = 39;
            // 
            // labelSyncMasterTag
            // 
            this.labelSyncMasterTag.AutoSize = true;
            this.labelSyncMasterTag.Location = new System.Drawing.Point(350, 264);
            this.labelSyncMasterTag.Name = "labelSyncMasterTag";
            this.labelSyncMasterTag.Size = new System.Drawing.Size(120, 15);
            this.labelSyncMasterTag.TabIndex = 40;
            this.labelSyncMasterTag.Text = "Sync Master Tag";
            // 
            // textBoxSyncMasterTag
            // 
            this.textBoxSyncMasterTag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSyncMasterTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSyncMasterTag.Location = new System.Drawing.Point(485, 260);
            this.textBoxSyncMasterTag.Name = "textBoxSyncMasterTag";
            this.textBoxSyncMasterTag.ReadOnly = true;
            this.textBoxSyncMasterTag.Size = new System.Drawing.Size(170, 23);
            this.textBoxSyncMasterTag.TabIndex = 41;
            // 
            // labelSyncRSSI
            // 
            this.labelSyncRSSI.AutoSize = true;
            this.labelSyncRSSI.Location = new System.Drawing.Point(350, 294);
            this.labelSyncRSSI.Name = "labelSyncRSSI";
            this.labelSyncRSSI.Size = new System.Drawing.Size(120, 15);
            this.labelSyncRSSI.TabIndex = 42;
            this.labelSyncRSSI.Text = "Sync RSSI";
            // 
            // textBoxSyncRSSI
            // 
            this.textBoxSyncRSSI.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSyncRSSI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSyncRSSI.Location = new System.Drawing.Point(485, 290);
            this.textBoxSyncRSSI.Name = "textBoxSyncRSSI";
            this.textBoxSyncRSSI.ReadOnly = true;
            this.textBoxSyncRSSI.Size = new System.Drawing.Size(170, 23);
            this.textBoxSyncRSSI.TabIndex = 43;
            // 
            // labelSyncPER
            // 
            this.labelSyncPER.AutoSize = true;
            this.labelSyncPER.Location = new System.Drawing.Point(350, 324);
            this.labelSyncPER.Name = "labelSyncPER";
            this.labelSyncPER.Size = new System.Drawing.Size(120, 15);
            this.labelSyncPER.TabIndex = 44;
            this.labelSyncPER.Text = "Sync PER";
            // 
            // textBoxSyncPER
            // 
            this.textBoxSyncPER.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSyncPER.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSyncPER.Location = new System.Drawing.Point(485, 320);
            this.textBoxSyncPER.Name = "textBoxSyncPER";
            this.textBoxSyncPER.ReadOnly = true;
            this.textBoxSyncPER.Size = new System.Drawing.Size(170, 23);
            this.textBoxSyncPER.TabIndex = 45;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Location = new System.Drawing.Point(560, 395);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.TabIndex = 47;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // BBR_Detail
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(680, 453);
            this.Controls.Add(this.labelDeviceTag);
            this.Controls.Add(this.textBoxDeviceTag);
            this.Controls.Add(this.labelNetworkID);
            this.Controls.Add(this.textBoxNetworkID);
            this.Controls.Add(this.labelProtocol);
            this.Controls.Add(this.textBoxProtocol);
            this.Controls.Add(this.labelVendorModel);
            this.Controls.Add(this.textBoxVendorModel);
            this.Controls.Add(this.labelDeviceRole);
            this.Controls.Add(this.textBoxDeviceRole);
            this.Controls.Add(this.labelIFType);
            this.Controls.Add(this.textBoxIFType);
            this.Controls.Add(this.labelEUI64);
            this.Controls.Add(this.textBoxEUI64);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.textBoxVersion);
            this.Controls.Add(this.labelJoinStatus);
            this.Controls.Add(this.textBoxJoinStatus);
            this.Controls.Add(this.labelStartDate);
            this.Controls.Add(this.textBoxStartDate);
            this.Controls.Add(this.labelDeviceStatus);
            this.Controls.Add(this.textBoxDeviceStatus);
            this.Controls.Add(this.labelOperationMode);
            this.Controls.Add(this.textBoxOperationMode);
            this.Controls.Add(this.labelWiFi1SSID);
            this.Controls.Add(this.textBoxWiFi1SSID);
            this.Controls.Add(this.labelWiFi1RSSI);
            this.Controls.Add(this.textBoxWiFi1RSSI);
            this.Controls.Add(this.labelWiFi1Type);
            this.Controls.Add(this.textBoxWiFi1Type);
            this.Controls.Add(this.labelWiFi1Channel);
            this.Controls.Add(this.textBoxWiFi1Channel);
            this.Controls.Add(this.labelWiFi2SSID);
            this.Controls.Add(this.textBoxWiFi2SSID);
            this.Controls.Add(this.labelWiFi2RSSI);
            this.Controls.Add(this.textBoxWiFi2RSSI);
            this.Controls.Add(this.labelWiFi2Type);
            this.Controls.Add(this.textBoxWiFi2Type);
            this.Controls.Add(this.labelWiFi2Channel);
            this.Controls.Add(this.textBoxWiFi2Channel);
            this.Controls.Add(this.labelSyncMasterTag);
            this.Controls.Add(this.textBoxSyncMasterTag);
            this.Controls.Add(this.labelSyncRSSI);
            this.Controls.Add(this.textBoxSyncRSSI);
            this.Controls.Add(this.labelSyncPER);
            this.Controls.Add(this.textBoxSyncPER);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BBR_Detail";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backbone Router Properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelDeviceTag;
        private System.Windows.Forms.TextBox textBoxDeviceTag;
        private System.Windows.Forms.Label labelNetworkID;
        private System.Windows.Forms.TextBox textBoxNetworkID;
        private System.Windows.Forms.Label labelProtocol;
        private System.Windows.Forms.TextBox textBoxProtocol;
        private System.Windows.Forms.Label labelVendorModel;
        private System.Windows.Forms.TextBox textBoxVendorModel;
        private System.Windows.Forms.Label labelDeviceRole;
        private System.Windows.Forms.TextBox textBoxDeviceRole;
        private System.Windows.Forms.Label labelIFType;
        private System.Windows.Forms.TextBox textBoxIFType;
        private System.Windows.Forms.Label labelEUI64;
        private System.Windows.Forms.TextBox textBoxEUI64;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.TextBox textBoxVersion;
        private System.Windows.Forms.Label labelJoinStatus;
        private System.Windows.Forms.TextBox textBoxJoinStatus;
        private System.Windows.Forms.Label labelStartDate;
        private System.Windows.Forms.TextBox textBoxStartDate;
        private System.Windows.Forms.Label labelDeviceStatus;
        private System.Windows.Forms.TextBox textBoxDeviceStatus;
        private System.Windows.Forms.Label labelOperationMode;
        private System.Windows.Forms.TextBox textBoxOperationMode;
        private System.Windows.Forms.Label labelWiFi1SSID;
        private System.Windows.Forms.TextBox textBoxWiFi1SSID;
        private System.Windows.Forms.Label labelWiFi1RSSI;
        private System.Windows.Forms.TextBox textBoxWiFi1RSSI;
        private System.Windows.Forms.Label labelWiFi1Type;
        private System.Windows.Forms.TextBox textBoxWiFi1Type;
        private System.Windows.Forms.Label labelWiFi1Channel;
        private System.Windows.Forms.TextBox textBoxWiFi1Channel;
        private System.Windows.Forms.Label labelWiFi2SSID;
        private System.Windows.Forms.TextBox textBoxWiFi2SSID;
        private System.Windows.Forms.Label labelWiFi2RSSI;
        private System.Windows.Forms.TextBox textBoxWiFi2RSSI;
        private System.Windows.Forms.Label labelWiFi2Type;
        private System.Windows.Forms.TextBox textBoxWiFi2Type;
        private System.Windows.Forms.Label labelWiFi2Channel;
        private System.Windows.Forms.TextBox textBoxWiFi2Channel;
        private System.Windows.Forms.Label labelSyncMasterTag;
        private System.Windows.Forms.TextBox textBoxSyncMasterTag;
        private System.Windows.Forms.Label labelSyncRSSI;
        private System.Windows.Forms.TextBox textBoxSyncRSSI;
        private System.Windows.Forms.Label labelSyncPER;
        private System.Windows.Forms.TextBox textBoxSyncPER;
        private System.Windows.Forms.Button buttonOK;
    }
}
