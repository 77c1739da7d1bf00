namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class InterfaceSetting
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabPage tabPageCtrlInterface3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPageCtrlInterface2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPageCtrlInterface1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPageBBRInterface;
        private System.Windows.Forms.Label labelB1;
        private System.Windows.Forms.Label labelC1;
        private System.Windows.Forms.Label labelB0;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabControl tabControlView;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPageFieldSerial;
        private System.Windows.Forms.Label labelBaudRate;
        private System.Windows.Forms.ComboBox comboBoxStopBit;
        private System.Windows.Forms.ComboBox comboBoxParity;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.Label labelModbusAddr;
        private System.Windows.Forms.Label labelStopBit;
        private System.Windows.Forms.Label labelParity;
        private System.Windows.Forms.PictureBox pictureBoxFs;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBoxModbusAddr;

        /// <summary> 
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPageCtrlInterface3 = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPageCtrlInterface2 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPageCtrlInterface1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPageBBRInterface = new System.Windows.Forms.TabPage();
            this.labelB1 = new System.Windows.Forms.Label();
            this.labelC1 = new System.Windows.Forms.Label();
            this.labelB0 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabControlView = new System.Windows.Forms.TabControl();
            this.tabPageFieldSerial = new System.Windows.Forms.TabPage();
            this.comboBoxModbusAddr = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pictureBoxFs = new System.Windows.Forms.PictureBox();
            this.comboBoxStopBit = new System.Windows.Forms.ComboBox();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.labelModbusAddr = new System.Windows.Forms.Label();
            this.labelStopBit = new System.Windows.Forms.Label();
            this.labelParity = new System.Windows.Forms.Label();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.tabPageCtrlInterface3.SuspendLayout();
            this.tabPageCtrlInterface2.SuspendLayout();
            this.tabPageCtrlInterface1.SuspendLayout();
            this.tabPageBBRInterface.SuspendLayout();
            this.tabControlView.SuspendLayout();
            this.tabPageFieldSerial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFs)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPageCtrlInterface3
            // 
            this.tabPageCtrlInterface3.Controls.Add(this.label11);
            this.tabPageCtrlInterface3.Controls.Add(this.label12);
            this.tabPageCtrlInterface3.Controls.Add(this.label13);
            this.tabPageCtrlInterface3.Controls.Add(this.label3);
            this.tabPageCtrlInterface3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageCtrlInterface3.Location = new System.Drawing.Point(4, 24);
            this.tabPageCtrlInterface3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageCtrlInterface3.Name = "tabPageCtrlInterface3";
            this.tabPageCtrlInterface3.Size = new System.Drawing.Size(1022, 632);
            this.tabPageCtrlInterface3.TabIndex = 3;
            this.tabPageCtrlInterface3.Text = "Field Network 3";
            this.tabPageCtrlInterface3.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(57, 565);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(127, 15);
            this.label11.TabIndex = 17;
            this.label11.Text = "M1      MAINTENANCE";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(57, 583);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(134, 15);
            this.label12.TabIndex = 16;
            this.label12.Text = "F1-F3 FIELD NETWORK";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(57, 548);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(201, 15);
            this.label13.TabIndex = 15;
            this.label13.Text = "B1-B4 FIELD WIRELESS BACKBONE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(642, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(234, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "Required to restart all Backbone Devices";
            // 
            // tabPageCtrlInterface2
            // 
            this.tabPageCtrlInterface2.Controls.Add(this.label8);
            this.tabPageCtrlInterface2.Controls.Add(this.label9);
            this.tabPageCtrlInterface2.Controls.Add(this.label10);
            this.tabPageCtrlInterface2.Controls.Add(this.label4);
            this.tabPageCtrlInterface2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageCtrlInterface2.Location = new System.Drawing.Point(4, 24);
            this.tabPageCtrlInterface2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageCtrlInterface2.Name = "tabPageCtrlInterface2";
            this.tabPageCtrlInterface2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageCtrlInterface2.Size = new System.Drawing.Size(1022, 632);
            this.tabPageCtrlInterface2.TabIndex = 2;
            this.tabPageCtrlInterface2.Text = "Field Network 2";
            this.tabPageCtrlInterface2.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(57, 565);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(127, 15);
            this.label8.TabIndex = 17;
            this.label8.Text = "M1      MAINTENANCE";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(57, 583);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(134, 15);
            this.label9.TabIndex = 16;
            this.label9.Text = "F1-F3 FIELD NETWORK";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(57, 548);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(201, 15);
            this.label10.TabIndex = 15;
            this.label10.Text = "B1-B4 FIELD WIRELESS BACKBONE";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(642, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(234, 15);
            this.label4.TabIndex = 9;
            this.label4.Text = "Required to restart all Backbone Devices";
            // 
            // tabPageCtrlInterface1
            // 
            this.tabPageCtrlInterface1.Controls.Add(this.label1);
            this.tabPageCtrlInterface1.Controls.Add(this.label2);
            this.tabPageCtrlInterface1.Controls.Add(this.label7);
            this.tabPageCtrlInterface1.Controls.Add(this.label5);
            this.tabPageCtrlInterface1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageCtrlInterface1.Location = new System.Drawing.Point(4, 24);
            this.tabPageCtrlInterface1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageCtrlInterface1.Name = "tabPageCtrlInterface1";
            this.tabPageCtrlInterface1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageCtrlInterface1.Size = new System.Drawing.Size(1022, 632);
            this.tabPageCtrlInterface1.TabIndex = 1;
            this.tabPageCtrlInterface1.Text = "Field Network 1";
            this.tabPageCtrlInterface1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(57, 565);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 15);
            this.label1.TabIndex = 17;
            this.label1.Text = "M1      MAINTENANCE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(57, 583);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 15);
            this.label2.TabIndex = 16;
            this.label2.Text = "F1-F3 FIELD NETWORK";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(57, 548);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(201, 15);
            this.label7.TabIndex = 15;
            this.label7.Text = "B1-B4 FIELD WIRELESS BACKBONE";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(642, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(234, 15);
            this.label5.TabIndex = 9;
            this.label5.Text = "Required to restart all Backbone Devices";
            // 
            // tabPageBBRInterface
            // 
            this.tabPageBBRInterface.BackColor = System.Drawing.Color.Transparent;
            this.tabPageBBRInterface.Controls.Add(this.labelB1);
            this.tabPageBBRInterface.Controls.Add(this.labelC1);
            this.tabPageBBRInterface.Controls.Add(this.labelB0);
            this.tabPageBBRInterface.Controls.Add(this.label6);
            this.tabPageBBRInterface.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageBBRInterface.Location = new System.Drawing.Point(4, 24);
            this.tabPageBBRInterface.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageBBRInterface.Name = "tabPageBBRInterface";
            this.tabPageBBRInterface.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageBBRInterface.Size = new System.Drawing.Size(1022, 632);
            this.tabPageBBRInterface.TabIndex = 0;
            this.tabPageBBRInterface.Text = "Field Wireless Backbone";
            this.tabPageBBRInterface.UseVisualStyleBackColor = true;
            // 
            // labelB1
            // 
            this.labelB1.AutoSize = true;
            this.labelB1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB1.Location = new System.Drawing.Point(57, 565);
            this.labelB1.Name = "labelB1";
            this.labelB1.Size = new System.Drawing.Size(127, 15);
            this.labelB1.TabIndex = 14;
            this.labelB1.Text = "M1      MAINTENANCE";
            // 
            // labelC1
            // 
            this.labelC1.AutoSize = true;
            this.labelC1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelC1.Location = new System.Drawing.Point(57, 583);
            this.labelC1.Name = "labelC1";
            this.labelC1.Size = new System.Drawing.Size(134, 15);
            this.labelC1.TabIndex = 13;
            this.labelC1.Text = "F1-F3 FIELD NETWORK";
            // 
            // labelB0
            // 
            this.labelB0.AutoSize = true;
            this.labelB0.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelB0.ForeColor = System.Drawing.Color.Black;
            this.labelB0.Location = new System.Drawing.Point(57, 548);
            this.labelB0.Name = "labelB0";
            this.labelB0.Size = new System.Drawing.Size(201, 15);
            this.labelB0.TabIndex = 10;
            this.labelB0.Text = "B1-B4 FIELD WIRELESS BACKBONE";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(642, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(234, 15);
            this.label6.TabIndex = 9;
            this.label6.Text = "Required to restart all Backbone Devices";
            // 
            // tabControlView
            // 
            this.tabControlView.Controls.Add(this.tabPageBBRInterface);
            this.tabControlView.Controls.Add(this.tabPageCtrlInterface1);
            this.tabControlView.Controls.Add(this.tabPageCtrlInterface2);
            this.tabControlView.Controls.Add(this.tabPageCtrlInterface3);
            this.tabControlView.Controls.Add(this.tabPageFieldSerial);
            this.tabControlView.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlView.Location = new System.Drawing.Point(0, 0);
            this.tabControlView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControlView.Name = "tabControlView";
            this.tabControlView.SelectedIndex = 0;
            this.tabControlView.Size = new System.Drawing.Size(1030, 660);
            this.tabControlView.TabIndex = 0;
            this.tabControlView.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnTabControlView_Selecting);
            this.tabControlView.Selected += new System.Windows.Forms.TabControlEventHandler(this.OnTabControlView_Selected);
            // 
            // tabPageFieldSerial
            // 
            this.tabPageFieldSerial.Controls.Add(this.comboBoxModbusAddr);
            this.tabPageFieldSerial.Controls.Add(this.label14);
            this.tabPageFieldSerial.Controls.Add(this.pictureBoxFs);
            this.tabPageFieldSerial.Controls.Add(this.comboBoxStopBit);
            this.tabPageFieldSerial.Controls.Add(this.comboBoxParity);
            this.tabPageFieldSerial.Controls.Add(this.comboBoxBaudRate);
            this.tabPageFieldSerial.Controls.Add(this.labelModbusAddr);
            this.tabPageFieldSerial.Controls.Add(this.labelStopBit);
            this.tabPageFieldSerial.Controls.Add(this.labelParity);
            this.tabPageFieldSerial.Controls.Add(this.labelBaudRate);
            this.tabPageFieldSerial.Location = new System.Drawing.Point(4, 24);
            this.tabPageFieldSerial.Name = "tabPageFieldSerial";
            this.tabPageFieldSerial.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFieldSerial.Size = new System.Drawing.Size(1022, 632);
            this.tabPageFieldSerial.TabIndex = 4;
            this.tabPageFieldSerial.Text = "Field Serial";
            this.tabPageFieldSerial.UseVisualStyleBackColor = true;
            // 
            // comboBoxModbusAddr
            // 
            this.comboBoxModbusAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModbusAddr.FormattingEnabled = true;
            this.comboBoxModbusAddr.Location = new System.Drawing.Point(254, 210);
            this.comboBoxModbusAddr.Name = "comboBoxModbusAddr";
            this.comboBoxModbusAddr.Size = new System.Drawing.Size(158, 23);
            this.comboBoxModbusAddr.TabIndex = 23;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(642, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(234, 15);
            this.label14.TabIndex = 22;
            this.label14.Text = "Required to restart all Backbone Devices";
            // 
            // pictureBoxFs
            // 
            this.pictureBoxFs.Image = global::Welbetor.IA.Field.ISA100.FWMC.Configurator.Properties.Resources.FieldSerial;
            this.pictureBoxFs.Location = new System.Drawing.Point(467, 30);
            this.pictureBoxFs.Name = "pictureBoxFs";
            this.pictureBoxFs.Size = new System.Drawing.Size(139, 334);
            this.pictureBoxFs.TabIndex = 21;
            this.pictureBoxFs.TabStop = false;
            // 
            // comboBoxStopBit
            // 
            this.comboBoxStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopBit.FormattingEnabled = true;
            this.comboBoxStopBit.Location = new System.Drawing.Point(254, 173);
            this.comboBoxStopBit.Name = "comboBoxStopBit";
            this.comboBoxStopBit.Size = new System.Drawing.Size(158, 23);
            this.comboBoxStopBit.TabIndex = 17;
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.FormattingEnabled = true;
            this.comboBoxParity.Location = new System.Drawing.Point(254, 136);
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size(158, 23);
            this.comboBoxParity.TabIndex = 15;
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Location = new System.Drawing.Point(254, 99);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(158, 23);
            this.comboBoxBaudRate.TabIndex = 11;
            // 
            // labelModbusAddr
            // 
            this.labelModbusAddr.AutoSize = true;
            this.labelModbusAddr.Location = new System.Drawing.Point(101, 214);
            this.labelModbusAddr.Name = "labelModbusAddr";
            this.labelModbusAddr.Size = new System.Drawing.Size(96, 15);
            this.labelModbusAddr.TabIndex = 5;
            this.labelModbusAddr.Text = "Modbus Address";
            // 
            // labelStopBit
            // 
            this.labelStopBit.AutoSize = true;
            this.labelStopBit.Location = new System.Drawing.Point(101, 177);
            this.labelStopBit.Name = "labelStopBit";
            this.labelStopBit.Size = new System.Drawing.Size(73, 15);
            this.labelStopBit.TabIndex = 4;
            this.labelStopBit.Text = "Stop Bit (bit)";
            // 
            // labelParity
            // 
            this.labelParity.AutoSize = true;
            this.labelParity.Location = new System.Drawing.Point(101, 140);
            this.labelParity.Name = "labelParity";
            this.labelParity.Size = new System.Drawing.Size(37, 15);
            this.labelParity.TabIndex = 3;
            this.labelParity.Text = "Parity";
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.AutoSize = true;
            this.labelBaudRate.Location = new System.Drawing.Point(101, 103);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Size = new System.Drawing.Size(90, 15);
            this.labelBaudRate.TabIndex = 1;
            this.labelBaudRate.Text = "Baud Rate (bps)";
            // 
            // InterfaceSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tabControlView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "InterfaceSetting";
            this.Size = new System.Drawing.Size(1030, 700);
            this.tabPageCtrlInterface3.ResumeLayout(false);
            this.tabPageCtrlInterface3.PerformLayout();
            this.tabPageCtrlInterface2.ResumeLayout(false);
            this.tabPageCtrlInterface2.PerformLayout();
            this.tabPageCtrlInterface1.ResumeLayout(false);
            this.tabPageCtrlInterface1.PerformLayout();
            this.tabPageBBRInterface.ResumeLayout(false);
            this.tabPageBBRInterface.PerformLayout();
            this.tabControlView.ResumeLayout(false);
            this.tabPageFieldSerial.ResumeLayout(false);
            this.tabPageFieldSerial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFs)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
