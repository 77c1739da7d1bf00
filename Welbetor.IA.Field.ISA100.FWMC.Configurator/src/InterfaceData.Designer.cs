namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class InterfaceData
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
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.labelGateway = new System.Windows.Forms.Label();
            this.CheckBoxEnableAutoAllocAddr = new System.Windows.Forms.CheckBox();
            this.labelP2Flag = new System.Windows.Forms.Label();
            this.CheckBoxEnablePort = new System.Windows.Forms.CheckBox();
            this.labelP3Flag = new System.Windows.Forms.Label();
            this.pictureBoxVirtualIP = new System.Windows.Forms.PictureBox();
            this.pictureBoxUNIT1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxUNIT2 = new System.Windows.Forms.PictureBox();
            this.labelUNIT2IP = new System.Windows.Forms.Label();
            this.labelUNIT1IP = new System.Windows.Forms.Label();
            this.labelVirtualIP = new System.Windows.Forms.Label();
            this.labelB4InVirtual = new System.Windows.Forms.Label();
            this.labelB4InUNIT1 = new System.Windows.Forms.Label();
            this.labelB4InUNIT2 = new System.Windows.Forms.Label();
            this.labelB3InVirtual = new System.Windows.Forms.Label();
            this.labelB3InUNIT1 = new System.Windows.Forms.Label();
            this.labelB3InUNIT2 = new System.Windows.Forms.Label();
            this.labelB2InVirtual = new System.Windows.Forms.Label();
            this.labelB2InUNIT1 = new System.Windows.Forms.Label();
            this.labelB2InUNIT2 = new System.Windows.Forms.Label();
            this.labelB1InVirtual = new System.Windows.Forms.Label();
            this.labelB1InUNIT1 = new System.Windows.Forms.Label();
            this.labelB1InUNIT2 = new System.Windows.Forms.Label();
            this.labelM1InVirtual = new System.Windows.Forms.Label();
            this.labelM1InUNIT1 = new System.Windows.Forms.Label();
            this.labelM1InUNIT2 = new System.Windows.Forms.Label();
            this.labelF3InUNIT2 = new System.Windows.Forms.Label();
            this.labelF3InUNIT1 = new System.Windows.Forms.Label();
            this.labelF2InUNIT2 = new System.Windows.Forms.Label();
            this.labelF2InUNIT1 = new System.Windows.Forms.Label();
            this.labelF3InVirtual = new System.Windows.Forms.Label();
            this.labelF1InUNIT2 = new System.Windows.Forms.Label();
            this.labelF2InVirtual = new System.Windows.Forms.Label();
            this.labelF1InUNIT1 = new System.Windows.Forms.Label();
            this.labelF1InVirtual = new System.Windows.Forms.Label();
            this.ipAddrBoxGatwayAddr = new YFGWIPAddrBox();
            this.MaskBoxSubnetMask = new YFGWMaskBox();
            this.ipAddrBoxZ = new YFGWIPAddrBox();
            this.ipAddrBoxY = new YFGWIPAddrBox();
            this.ipAddrBoxX = new YFGWIPAddrBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVirtualIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUNIT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUNIT2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.AutoSize = true;
            this.labelSubnetMask.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubnetMask.Location = new System.Drawing.Point(65, 428);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Size = new System.Drawing.Size(75, 15);
            this.labelSubnetMask.TabIndex = 6;
            this.labelSubnetMask.Text = "Subnet Mask";
            // 
            // labelGateway
            // 
            this.labelGateway.AutoSize = true;
            this.labelGateway.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGateway.Location = new System.Drawing.Point(326, 428);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(138, 15);
            this.labelGateway.TabIndex = 18;
            this.labelGateway.Text = "Default Gateway Address";
            this.labelGateway.Visible = false;
            // 
            // CheckBoxEnableAutoAllocAddr
            // 
            this.CheckBoxEnableAutoAllocAddr.AutoSize = true;
            this.CheckBoxEnableAutoAllocAddr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBoxEnableAutoAllocAddr.Location = new System.Drawing.Point(41, 493);
            this.CheckBoxEnableAutoAllocAddr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CheckBoxEnableAutoAllocAddr.Name = "CheckBoxEnableAutoAllocAddr";
            this.CheckBoxEnableAutoAllocAddr.Size = new System.Drawing.Size(286, 19);
            this.CheckBoxEnableAutoAllocAddr.TabIndex = 19;
            this.CheckBoxEnableAutoAllocAddr.Text = "Enable automatic Backbone IP Address allocation";
            this.CheckBoxEnableAutoAllocAddr.UseVisualStyleBackColor = true;
            this.CheckBoxEnableAutoAllocAddr.Visible = false;
            this.CheckBoxEnableAutoAllocAddr.CheckedChanged += new System.EventHandler(this.OnCheckBoxEnableAutoAllocAddr_CheckedChanged);
            // 
            // labelP2Flag
            // 
            this.labelP2Flag.AutoSize = true;
            this.labelP2Flag.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP2Flag.Location = new System.Drawing.Point(59, 494);
            this.labelP2Flag.Name = "labelP2Flag";
            this.labelP2Flag.Size = new System.Drawing.Size(82, 15);
            this.labelP2Flag.TabIndex = 21;
            this.labelP2Flag.Text = "Enable F2 port";
            this.labelP2Flag.Visible = false;
            // 
            // CheckBoxEnablePort
            // 
            this.CheckBoxEnablePort.AutoSize = true;
            this.CheckBoxEnablePort.Checked = true;
            this.CheckBoxEnablePort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxEnablePort.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBoxEnablePort.Location = new System.Drawing.Point(41, 494);
            this.CheckBoxEnablePort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CheckBoxEnablePort.Name = "CheckBoxEnablePort";
            this.CheckBoxEnablePort.Size = new System.Drawing.Size(15, 14);
            this.CheckBoxEnablePort.TabIndex = 0;
            this.CheckBoxEnablePort.UseVisualStyleBackColor = true;
            this.CheckBoxEnablePort.Visible = false;
            this.CheckBoxEnablePort.CheckedChanged += new System.EventHandler(this.OnCheckBoxEnablePort_CheckedChanged);
            // 
            // labelP3Flag
            // 
            this.labelP3Flag.AutoSize = true;
            this.labelP3Flag.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP3Flag.Location = new System.Drawing.Point(59, 494);
            this.labelP3Flag.Name = "labelP3Flag";
            this.labelP3Flag.Size = new System.Drawing.Size(82, 15);
            this.labelP3Flag.TabIndex = 22;
            this.labelP3Flag.Text = "Enable F3 port";
            this.labelP3Flag.Visible = false;
            // 
            // pictureBoxVirtualIP
            // 
            this.pictureBoxVirtualIP.Location = new System.Drawing.Point(22, 9);
            this.pictureBoxVirtualIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxVirtualIP.Name = "pictureBoxVirtualIP";
            this.pictureBoxVirtualIP.Size = new System.Drawing.Size(210, 390);
            this.pictureBoxVirtualIP.TabIndex = 23;
            this.pictureBoxVirtualIP.TabStop = false;
            // 
            // pictureBoxUNIT1
            // 
            this.pictureBoxUNIT1.Location = new System.Drawing.Point(342, 9);
            this.pictureBoxUNIT1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxUNIT1.Name = "pictureBoxUNIT1";
            this.pictureBoxUNIT1.Size = new System.Drawing.Size(210, 390);
            this.pictureBoxUNIT1.TabIndex = 23;
            this.pictureBoxUNIT1.TabStop = false;
            // 
            // pictureBoxUNIT2
            // 
            this.pictureBoxUNIT2.Location = new System.Drawing.Point(661, 9);
            this.pictureBoxUNIT2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxUNIT2.Name = "pictureBoxUNIT2";
            this.pictureBoxUNIT2.Size = new System.Drawing.Size(210, 390);
            this.pictureBoxUNIT2.TabIndex = 23;
            this.pictureBoxUNIT2.TabStop = false;
            // 
            // labelUNIT2IP
            // 
            this.labelUNIT2IP.AutoSize = true;
            this.labelUNIT2IP.BackColor = System.Drawing.Color.Silver;
            this.labelUNIT2IP.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUNIT2IP.Location = new System.Drawing.Point(722, 347);
            this.labelUNIT2IP.Name = "labelUNIT2IP";
            this.labelUNIT2IP.Size = new System.Drawing.Size(98, 15);
            this.labelUNIT2IP.TabIndex = 43;
            this.labelUNIT2IP.Text = "UNIT2 IP Address";
            // 
            // labelUNIT1IP
            // 
            this.labelUNIT1IP.AutoSize = true;
            this.labelUNIT1IP.BackColor = System.Drawing.Color.Silver;
            this.labelUNIT1IP.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUNIT1IP.Location = new System.Drawing.Point(403, 346);
            this.labelUNIT1IP.Name = "labelUNIT1IP";
            this.labelUNIT1IP.Size = new System.Drawing.Size(98, 15);
            this.labelUNIT1IP.TabIndex = 38;
            this.labelUNIT1IP.Text = "UNIT1 IP Address";
            // 
            // labelVirtualIP
            // 
            this.labelVirtualIP.AutoSize = true;
            this.labelVirtualIP.BackColor = System.Drawing.Color.Gold;
            this.labelVirtualIP.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVirtualIP.Location = new System.Drawing.Point(77, 346);
            this.labelVirtualIP.Name = "labelVirtualIP";
            this.labelVirtualIP.Size = new System.Drawing.Size(102, 15);
            this.labelVirtualIP.TabIndex = 35;
            this.labelVirtualIP.Text = "Virtual  IP Address";
            // 
            // labelB4InVirtual
            // 
            this.labelB4InVirtual.AutoSize = true;
            this.labelB4InVirtual.BackColor = System.Drawing.Color.Gold;
            this.labelB4InVirtual.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB4InVirtual.Location = new System.Drawing.Point(145, 275);
            this.labelB4InVirtual.Name = "labelB4InVirtual";
            this.labelB4InVirtual.Size = new System.Drawing.Size(20, 15);
            this.labelB4InVirtual.TabIndex = 36;
            this.labelB4InVirtual.Text = "B4";
            // 
            // labelB4InUNIT1
            // 
            this.labelB4InUNIT1.AutoSize = true;
            this.labelB4InUNIT1.BackColor = System.Drawing.Color.Gold;
            this.labelB4InUNIT1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB4InUNIT1.Location = new System.Drawing.Point(465, 275);
            this.labelB4InUNIT1.Name = "labelB4InUNIT1";
            this.labelB4InUNIT1.Size = new System.Drawing.Size(20, 15);
            this.labelB4InUNIT1.TabIndex = 41;
            this.labelB4InUNIT1.Text = "B4";
            // 
            // labelB4InUNIT2
            // 
            this.labelB4InUNIT2.AutoSize = true;
            this.labelB4InUNIT2.BackColor = System.Drawing.Color.Gold;
            this.labelB4InUNIT2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB4InUNIT2.Location = new System.Drawing.Point(785, 275);
            this.labelB4InUNIT2.Name = "labelB4InUNIT2";
            this.labelB4InUNIT2.Size = new System.Drawing.Size(20, 15);
            this.labelB4InUNIT2.TabIndex = 42;
            this.labelB4InUNIT2.Text = "B4";
            // 
            // labelB3InVirtual
            // 
            this.labelB3InVirtual.AutoSize = true;
            this.labelB3InVirtual.BackColor = System.Drawing.Color.Gold;
            this.labelB3InVirtual.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB3InVirtual.Location = new System.Drawing.Point(145, 235);
            this.labelB3InVirtual.Name = "labelB3InVirtual";
            this.labelB3InVirtual.Size = new System.Drawing.Size(20, 15);
            this.labelB3InVirtual.TabIndex = 39;
            this.labelB3InVirtual.Text = "B3";
            // 
            // labelB3InUNIT1
            // 
            this.labelB3InUNIT1.AutoSize = true;
            this.labelB3InUNIT1.BackColor = System.Drawing.Color.Gold;
            this.labelB3InUNIT1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB3InUNIT1.Location = new System.Drawing.Point(465, 235);
            this.labelB3InUNIT1.Name = "labelB3InUNIT1";
            this.labelB3InUNIT1.Size = new System.Drawing.Size(20, 15);
            this.labelB3InUNIT1.TabIndex = 40;
            this.labelB3InUNIT1.Text = "B3";
            // 
            // labelB3InUNIT2
            // 
            this.labelB3InUNIT2.AutoSize = true;
            this.labelB3InUNIT2.BackColor = System.Drawing.Color.Gold;
            this.labelB3InUNIT2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB3InUNIT2.Location = new System.Drawing.Point(784, 235);
            this.labelB3InUNIT2.Name = "labelB3InUNIT2";
            this.labelB3InUNIT2.Size = new System.Drawing.Size(20, 15);
            this.labelB3InUNIT2.TabIndex = 37;
            this.labelB3InUNIT2.Text = "B3";
            // 
            // labelB2InVirtual
            // 
            this.labelB2InVirtual.AutoSize = true;
            this.labelB2InVirtual.BackColor = System.Drawing.Color.Gold;
            this.labelB2InVirtual.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB2InVirtual.Location = new System.Drawing.Point(145, 197);
            this.labelB2InVirtual.Name = "labelB2InVirtual";
            this.labelB2InVirtual.Size = new System.Drawing.Size(20, 15);
            this.labelB2InVirtual.TabIndex = 28;
            this.labelB2InVirtual.Text = "B2";
            // 
            // labelB2InUNIT1
            // 
            this.labelB2InUNIT1.AutoSize = true;
            this.labelB2InUNIT1.BackColor = System.Drawing.Color.Gold;
            this.labelB2InUNIT1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB2InUNIT1.Location = new System.Drawing.Point(465, 196);
            this.labelB2InUNIT1.Name = "labelB2InUNIT1";
            this.labelB2InUNIT1.Size = new System.Drawing.Size(20, 15);
            this.labelB2InUNIT1.TabIndex = 29;
            this.labelB2InUNIT1.Text = "B2";
            // 
            // labelB2InUNIT2
            // 
            this.labelB2InUNIT2.AutoSize = true;
            this.labelB2InUNIT2.BackColor = System.Drawing.Color.Gold;
            this.labelB2InUNIT2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB2InUNIT2.Location = new System.Drawing.Point(784, 195);
            this.labelB2InUNIT2.Name = "labelB2InUNIT2";
            this.labelB2InUNIT2.Size = new System.Drawing.Size(20, 15);
            this.labelB2InUNIT2.TabIndex = 26;
            this.labelB2InUNIT2.Text = "B2";
            // 
            // labelB1InVirtual
            // 
            this.labelB1InVirtual.AutoSize = true;
            this.labelB1InVirtual.BackColor = System.Drawing.Color.Gold;
            this.labelB1InVirtual.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB1InVirtual.Location = new System.Drawing.Point(144, 158);
            this.labelB1InVirtual.Name = "labelB1InVirtual";
            this.labelB1InVirtual.Size = new System.Drawing.Size(20, 15);
            this.labelB1InVirtual.TabIndex = 27;
            this.labelB1InVirtual.Text = "B1";
            // 
            // labelB1InUNIT1
            // 
            this.labelB1InUNIT1.AutoSize = true;
            this.labelB1InUNIT1.BackColor = System.Drawing.Color.Gold;
            this.labelB1InUNIT1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB1InUNIT1.Location = new System.Drawing.Point(465, 156);
            this.labelB1InUNIT1.Name = "labelB1InUNIT1";
            this.labelB1InUNIT1.Size = new System.Drawing.Size(20, 15);
            this.labelB1InUNIT1.TabIndex = 32;
            this.labelB1InUNIT1.Text = "B1";
            // 
            // labelB1InUNIT2
            // 
            this.labelB1InUNIT2.AutoSize = true;
            this.labelB1InUNIT2.BackColor = System.Drawing.Color.Gold;
            this.labelB1InUNIT2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB1InUNIT2.Location = new System.Drawing.Point(784, 156);
            this.labelB1InUNIT2.Name = "labelB1InUNIT2";
            this.labelB1InUNIT2.Size = new System.Drawing.Size(20, 15);
            this.labelB1InUNIT2.TabIndex = 33;
            this.labelB1InUNIT2.Text = "B1";
            // 
            // labelM1InVirtual
            // 
            this.labelM1InVirtual.AutoSize = true;
            this.labelM1InVirtual.BackColor = System.Drawing.Color.Gold;
            this.labelM1InVirtual.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelM1InVirtual.Location = new System.Drawing.Point(83, 116);
            this.labelM1InVirtual.Name = "labelM1InVirtual";
            this.labelM1InVirtual.Size = new System.Drawing.Size(24, 15);
            this.labelM1InVirtual.TabIndex = 30;
            this.labelM1InVirtual.Text = "M1";
            // 
            // labelM1InUNIT1
            // 
            this.labelM1InUNIT1.AutoSize = true;
            this.labelM1InUNIT1.BackColor = System.Drawing.Color.Gold;
            this.labelM1InUNIT1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelM1InUNIT1.Location = new System.Drawing.Point(404, 116);
            this.labelM1InUNIT1.Name = "labelM1InUNIT1";
            this.labelM1InUNIT1.Size = new System.Drawing.Size(24, 15);
            this.labelM1InUNIT1.TabIndex = 31;
            this.labelM1InUNIT1.Text = "M1";
            // 
            // labelM1InUNIT2
            // 
            this.labelM1InUNIT2.AutoSize = true;
            this.labelM1InUNIT2.BackColor = System.Drawing.Color.Gold;
            this.labelM1InUNIT2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelM1InUNIT2.Location = new System.Drawing.Point(722, 117);
            this.labelM1InUNIT2.Name = "labelM1InUNIT2";
            this.labelM1InUNIT2.Size = new System.Drawing.Size(24, 15);
            this.labelM1InUNIT2.TabIndex = 34;
            this.labelM1InUNIT2.Text = "M1";
            // 
            // labelF3InUNIT2
            // 
            this.labelF3InUNIT2.AutoSize = true;
            this.labelF3InUNIT2.BackColor = System.Drawing.Color.Gold;
            this.labelF3InUNIT2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelF3InUNIT2.Location = new System.Drawing.Point(727, 275);
            this.labelF3InUNIT2.Name = "labelF3InUNIT2";
            this.labelF3InUNIT2.Size = new System.Drawing.Size(19, 15);
            this.labelF3InUNIT2.TabIndex = 50;
            this.labelF3InUNIT2.Text = "F3";
            // 
            // labelF3InUNIT1
            // 
            this.labelF3InUNIT1.AutoSize = true;
            this.labelF3InUNIT1.BackColor = System.Drawing.Color.Gold;
            this.labelF3InUNIT1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelF3InUNIT1.Location = new System.Drawing.Point(409, 274);
            this.labelF3InUNIT1.Name = "labelF3InUNIT1";
            this.labelF3InUNIT1.Size = new System.Drawing.Size(19, 15);
            this.labelF3InUNIT1.TabIndex = 49;
            this.labelF3InUNIT1.Text = "F3";
            // 
            // labelF2InUNIT2
            // 
            this.labelF2InUNIT2.AutoSize = true;
            this.labelF2InUNIT2.BackColor = System.Drawing.Color.Gold;
            this.labelF2InUNIT2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelF2InUNIT2.Location = new System.Drawing.Point(725, 234);
            this.labelF2InUNIT2.Name = "labelF2InUNIT2";
            this.labelF2InUNIT2.Size = new System.Drawing.Size(19, 15);
            this.labelF2InUNIT2.TabIndex = 52;
            this.labelF2InUNIT2.Text = "F2";
            // 
            // labelF2InUNIT1
            // 
            this.labelF2InUNIT1.AutoSize = true;
            this.labelF2InUNIT1.BackColor = System.Drawing.Color.Gold;
            this.labelF2InUNIT1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelF2InUNIT1.Location = new System.Drawing.Point(407, 233);
            this.labelF2InUNIT1.Name = "labelF2InUNIT1";
            this.labelF2InUNIT1.Size = new System.Drawing.Size(19, 15);
            this.labelF2InUNIT1.TabIndex = 51;
            this.labelF2InUNIT1.Text = "F2";
            // 
            // labelF3InVirtual
            // 
            this.labelF3InVirtual.AutoSize = true;
            this.labelF3InVirtual.BackColor = System.Drawing.Color.Gold;
            this.labelF3InVirtual.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelF3InVirtual.Location = new System.Drawing.Point(87, 275);
            this.labelF3InVirtual.Name = "labelF3InVirtual";
            this.labelF3InVirtual.Size = new System.Drawing.Size(19, 15);
            this.labelF3InVirtual.TabIndex = 48;
            this.labelF3InVirtual.Text = "F3";
            // 
            // labelF1InUNIT2
            // 
            this.labelF1InUNIT2.AutoSize = true;
            this.labelF1InUNIT2.BackColor = System.Drawing.Color.Gold;
            this.labelF1InUNIT2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelF1InUNIT2.Location = new System.Drawing.Point(726, 195);
            this.labelF1InUNIT2.Name = "labelF1InUNIT2";
            this.labelF1InUNIT2.Size = new System.Drawing.Size(19, 15);
            this.labelF1InUNIT2.TabIndex = 45;
            this.labelF1InUNIT2.Text = "F1";
            // 
            // labelF2InVirtual
            // 
            this.labelF2InVirtual.AutoSize = true;
            this.labelF2InVirtual.BackColor = System.Drawing.Color.Gold;
            this.labelF2InVirtual.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelF2InVirtual.Location = new System.Drawing.Point(86, 236);
            this.labelF2InVirtual.Name = "labelF2InVirtual";
            this.labelF2InVirtual.Size = new System.Drawing.Size(19, 15);
            this.labelF2InVirtual.TabIndex = 44;
            this.labelF2InVirtual.Text = "F2";
            // 
            // labelF1InUNIT1
            // 
            this.labelF1InUNIT1.AutoSize = true;
            this.labelF1InUNIT1.BackColor = System.Drawing.Color.Gold;
            this.labelF1InUNIT1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelF1InUNIT1.Location = new System.Drawing.Point(407, 194);
            this.labelF1InUNIT1.Name = "labelF1InUNIT1";
            this.labelF1InUNIT1.Size = new System.Drawing.Size(19, 15);
            this.labelF1InUNIT1.TabIndex = 47;
            this.labelF1InUNIT1.Text = "F1";
            // 
            // labelF1InVirtual
            // 
            this.labelF1InVirtual.AutoSize = true;
            this.labelF1InVirtual.BackColor = System.Drawing.Color.Gold;
            this.labelF1InVirtual.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelF1InVirtual.Location = new System.Drawing.Point(85, 197);
            this.labelF1InVirtual.Name = "labelF1InVirtual";
            this.labelF1InVirtual.Size = new System.Drawing.Size(19, 15);
            this.labelF1InVirtual.TabIndex = 46;
            this.labelF1InVirtual.Text = "F1";
            // 
            // ipAddrBoxGatwayAddr
            // 
            this.ipAddrBoxGatwayAddr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddrBoxGatwayAddr.ForeColor = System.Drawing.Color.Black;
            this.ipAddrBoxGatwayAddr.IPCode = ((uint)(0u));
            this.ipAddrBoxGatwayAddr.Location = new System.Drawing.Point(307, 428);
            this.ipAddrBoxGatwayAddr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipAddrBoxGatwayAddr.Name = "ipAddrBoxGatwayAddr";
            this.ipAddrBoxGatwayAddr.Size = new System.Drawing.Size(159, 21);
            this.ipAddrBoxGatwayAddr.TabIndex = 5;
            this.ipAddrBoxGatwayAddr.Visible = false;
            // 
            // MaskBoxSubnetMask
            // 
            this.MaskBoxSubnetMask.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaskBoxSubnetMask.IPCode = ((uint)(0u));
            this.MaskBoxSubnetMask.Location = new System.Drawing.Point(41, 428);
            this.MaskBoxSubnetMask.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaskBoxSubnetMask.Name = "MaskBoxSubnetMask";
            this.MaskBoxSubnetMask.Size = new System.Drawing.Size(159, 21);
            this.MaskBoxSubnetMask.TabIndex = 4;
            // 
            // ipAddrBoxZ
            // 
            this.ipAddrBoxZ.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddrBoxZ.ForeColor = System.Drawing.Color.Black;
            this.ipAddrBoxZ.IPCode = ((uint)(0u));
            this.ipAddrBoxZ.Location = new System.Drawing.Point(690, 348);
            this.ipAddrBoxZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipAddrBoxZ.Name = "ipAddrBoxZ";
            this.ipAddrBoxZ.Size = new System.Drawing.Size(169, 21);
            this.ipAddrBoxZ.TabIndex = 3;
            // 
            // ipAddrBoxY
            // 
            this.ipAddrBoxY.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddrBoxY.ForeColor = System.Drawing.Color.Black;
            this.ipAddrBoxY.IPCode = ((uint)(0u));
            this.ipAddrBoxY.Location = new System.Drawing.Point(371, 347);
            this.ipAddrBoxY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipAddrBoxY.Name = "ipAddrBoxY";
            this.ipAddrBoxY.Size = new System.Drawing.Size(169, 21);
            this.ipAddrBoxY.TabIndex = 2;
            // 
            // ipAddrBoxX
            // 
            this.ipAddrBoxX.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddrBoxX.ForeColor = System.Drawing.Color.Black;
            this.ipAddrBoxX.IPCode = ((uint)(0u));
            this.ipAddrBoxX.Location = new System.Drawing.Point(50, 347);
            this.ipAddrBoxX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipAddrBoxX.Name = "ipAddrBoxX";
            this.ipAddrBoxX.Size = new System.Drawing.Size(167, 21);
            this.ipAddrBoxX.TabIndex = 1;
            // 
            // InterfaceData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelF3InUNIT2);
            this.Controls.Add(this.labelF3InUNIT1);
            this.Controls.Add(this.labelF2InUNIT2);
            this.Controls.Add(this.labelF2InUNIT1);
            this.Controls.Add(this.labelF3InVirtual);
            this.Controls.Add(this.labelF1InUNIT2);
            this.Controls.Add(this.labelF2InVirtual);
            this.Controls.Add(this.labelF1InUNIT1);
            this.Controls.Add(this.labelF1InVirtual);
            this.Controls.Add(this.labelVirtualIP);
            this.Controls.Add(this.labelUNIT2IP);
            this.Controls.Add(this.labelUNIT1IP);
            this.Controls.Add(this.labelB4InVirtual);
            this.Controls.Add(this.labelB4InUNIT1);
            this.Controls.Add(this.labelB4InUNIT2);
            this.Controls.Add(this.labelB3InVirtual);
            this.Controls.Add(this.labelB3InUNIT1);
            this.Controls.Add(this.labelB3InUNIT2);
            this.Controls.Add(this.labelB2InVirtual);
            this.Controls.Add(this.labelB2InUNIT1);
            this.Controls.Add(this.labelB2InUNIT2);
            this.Controls.Add(this.labelB1InVirtual);
            this.Controls.Add(this.labelB1InUNIT1);
            this.Controls.Add(this.labelB1InUNIT2);
            this.Controls.Add(this.labelM1InVirtual);
            this.Controls.Add(this.labelM1InUNIT1);
            this.Controls.Add(this.labelM1InUNIT2);
            this.Controls.Add(this.labelGateway);
            this.Controls.Add(this.labelSubnetMask);
            this.Controls.Add(this.ipAddrBoxGatwayAddr);
            this.Controls.Add(this.MaskBoxSubnetMask);
            this.Controls.Add(this.ipAddrBoxZ);
            this.Controls.Add(this.ipAddrBoxY);
            this.Controls.Add(this.ipAddrBoxX);
            this.Controls.Add(this.CheckBoxEnablePort);
            this.Controls.Add(this.pictureBoxVirtualIP);
            this.Controls.Add(this.pictureBoxUNIT2);
            this.Controls.Add(this.pictureBoxUNIT1);
            this.Controls.Add(this.labelP3Flag);
            this.Controls.Add(this.labelP2Flag);
            this.Controls.Add(this.CheckBoxEnableAutoAllocAddr);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "InterfaceData";
            this.Size = new System.Drawing.Size(1023, 516);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVirtualIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUNIT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUNIT2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelSubnetMask;
        private System.Windows.Forms.Label labelGateway;
        public System.Windows.Forms.CheckBox CheckBoxEnableAutoAllocAddr;
        private System.Windows.Forms.Label labelP2Flag;
        public System.Windows.Forms.CheckBox CheckBoxEnablePort;
        private System.Windows.Forms.Label labelP3Flag;
        public YFGWIPAddrBox ipAddrBoxX;
        public YFGWIPAddrBox ipAddrBoxY;
        public YFGWIPAddrBox ipAddrBoxZ;
        public YFGWMaskBox MaskBoxSubnetMask;
        public YFGWIPAddrBox ipAddrBoxGatwayAddr;
        private System.Windows.Forms.PictureBox pictureBoxVirtualIP;
        private System.Windows.Forms.PictureBox pictureBoxUNIT1;
        private System.Windows.Forms.PictureBox pictureBoxUNIT2;
        private System.Windows.Forms.Label labelUNIT2IP;
        private System.Windows.Forms.Label labelUNIT1IP;
        private System.Windows.Forms.Label labelVirtualIP;
        private System.Windows.Forms.Label labelB4InVirtual;
        private System.Windows.Forms.Label labelB4InUNIT1;
        private System.Windows.Forms.Label labelB4InUNIT2;
        private System.Windows.Forms.Label labelB3InVirtual;
        private System.Windows.Forms.Label labelB3InUNIT1;
        private System.Windows.Forms.Label labelB3InUNIT2;
        private System.Windows.Forms.Label labelB2InVirtual;
        private System.Windows.Forms.Label labelB2InUNIT1;
        private System.Windows.Forms.Label labelB2InUNIT2;
        private System.Windows.Forms.Label labelB1InVirtual;
        private System.Windows.Forms.Label labelB1InUNIT1;
        private System.Windows.Forms.Label labelB1InUNIT2;
        private System.Windows.Forms.Label labelM1InVirtual;
        private System.Windows.Forms.Label labelM1InUNIT1;
        private System.Windows.Forms.Label labelM1InUNIT2;
        private System.Windows.Forms.Label labelF3InUNIT2;
        private System.Windows.Forms.Label labelF3InUNIT1;
        private System.Windows.Forms.Label labelF2InUNIT2;
        private System.Windows.Forms.Label labelF2InUNIT1;
        private System.Windows.Forms.Label labelF3InVirtual;
        private System.Windows.Forms.Label labelF1InUNIT2;
        private System.Windows.Forms.Label labelF2InVirtual;
        private System.Windows.Forms.Label labelF1InUNIT1;
        private System.Windows.Forms.Label labelF1InVirtual;
    }
}
