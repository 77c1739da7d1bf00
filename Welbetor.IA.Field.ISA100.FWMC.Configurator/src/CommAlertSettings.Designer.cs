namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class CommAlertSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelThreshold = new System.Windows.Forms.Label();
            this.groupBoxBasicComm = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxRSSI = new System.Windows.Forms.TextBox();
            this.checkBoxRSSI = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPER = new System.Windows.Forms.TextBox();
            this.checkBoxPER = new System.Windows.Forms.CheckBox();
            this.groupBoxPubQuality = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBoxLatency = new System.Windows.Forms.CheckBox();
            this.textBoxLatency = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxInterval = new System.Windows.Forms.CheckBox();
            this.textBoxInterval = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxPubLoss = new System.Windows.Forms.CheckBox();
            this.textBoxPubLoss = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.warningIconPER = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.warningIconRSSI = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.warningIconPubLoss = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.warningIconInterval = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.warningIconLatency = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.groupBoxBasicComm.SuspendLayout();
            this.groupBoxPubQuality.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelThreshold
            // 
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.Location = new System.Drawing.Point(13, 13);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(63, 15);
            this.labelThreshold.TabIndex = 0;
            this.labelThreshold.Text = "Threshold ";
            // 
            // groupBoxBasicComm
            // 
            this.groupBoxBasicComm.Controls.Add(this.label2);
            this.groupBoxBasicComm.Controls.Add(this.textBoxRSSI);
            this.groupBoxBasicComm.Controls.Add(this.checkBoxRSSI);
            this.groupBoxBasicComm.Controls.Add(this.label1);
            this.groupBoxBasicComm.Controls.Add(this.textBoxPER);
            this.groupBoxBasicComm.Controls.Add(this.checkBoxPER);
            this.groupBoxBasicComm.Location = new System.Drawing.Point(16, 42);
            this.groupBoxBasicComm.Name = "groupBoxBasicComm";
            this.groupBoxBasicComm.Size = new System.Drawing.Size(322, 109);
            this.groupBoxBasicComm.TabIndex = 1;
            this.groupBoxBasicComm.TabStop = false;
            this.groupBoxBasicComm.Text = "Basic Communication";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(271, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "[dBm]";
            // 
            // textBoxRSSI
            // 
            this.textBoxRSSI.Enabled = false;
            this.textBoxRSSI.Location = new System.Drawing.Point(158, 67);
            this.textBoxRSSI.Name = "textBoxRSSI";
            this.textBoxRSSI.Size = new System.Drawing.Size(100, 23);
            this.textBoxRSSI.TabIndex = 4;
            this.textBoxRSSI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxRSSI_KeyPress);
            // 
            // checkBoxRSSI
            // 
            this.checkBoxRSSI.AutoSize = true;
            this.checkBoxRSSI.Location = new System.Drawing.Point(28, 69);
            this.checkBoxRSSI.Name = "checkBoxRSSI";
            this.checkBoxRSSI.Size = new System.Drawing.Size(48, 19);
            this.checkBoxRSSI.TabIndex = 3;
            this.checkBoxRSSI.Text = "RSSI";
            this.checkBoxRSSI.UseVisualStyleBackColor = true;
            this.checkBoxRSSI.CheckedChanged += new System.EventHandler(this.checkBoxRSSI_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(271, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "[%]";
            // 
            // textBoxPER
            // 
            this.textBoxPER.Enabled = false;
            this.textBoxPER.Location = new System.Drawing.Point(158, 31);
            this.textBoxPER.Name = "textBoxPER";
            this.textBoxPER.Size = new System.Drawing.Size(100, 23);
            this.textBoxPER.TabIndex = 1;
            this.textBoxPER.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPER_KeyPress);
            // 
            // checkBoxPER
            // 
            this.checkBoxPER.AutoSize = true;
            this.checkBoxPER.Location = new System.Drawing.Point(28, 33);
            this.checkBoxPER.Name = "checkBoxPER";
            this.checkBoxPER.Size = new System.Drawing.Size(46, 19);
            this.checkBoxPER.TabIndex = 0;
            this.checkBoxPER.Text = "PER";
            this.checkBoxPER.UseVisualStyleBackColor = true;
            this.checkBoxPER.CheckedChanged += new System.EventHandler(this.checkBoxPER_CheckedChanged);
            // 
            // groupBoxPubQuality
            // 
            this.groupBoxPubQuality.Controls.Add(this.label5);
            this.groupBoxPubQuality.Controls.Add(this.checkBoxLatency);
            this.groupBoxPubQuality.Controls.Add(this.textBoxLatency);
            this.groupBoxPubQuality.Controls.Add(this.label4);
            this.groupBoxPubQuality.Controls.Add(this.checkBoxInterval);
            this.groupBoxPubQuality.Controls.Add(this.textBoxInterval);
            this.groupBoxPubQuality.Controls.Add(this.label3);
            this.groupBoxPubQuality.Controls.Add(this.checkBoxPubLoss);
            this.groupBoxPubQuality.Controls.Add(this.textBoxPubLoss);
            this.groupBoxPubQuality.Location = new System.Drawing.Point(16, 173);
            this.groupBoxPubQuality.Name = "groupBoxPubQuality";
            this.groupBoxPubQuality.Size = new System.Drawing.Size(322, 161);
            this.groupBoxPubQuality.TabIndex = 2;
            this.groupBoxPubQuality.TabStop = false;
            this.groupBoxPubQuality.Text = "Publication Quality";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(271, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 15);
            this.label5.TabIndex = 13;
            this.label5.Text = "[sec]";
            // 
            // checkBoxLatency
            // 
            this.checkBoxLatency.AutoSize = true;
            this.checkBoxLatency.Location = new System.Drawing.Point(28, 117);
            this.checkBoxLatency.Name = "checkBoxLatency";
            this.checkBoxLatency.Size = new System.Drawing.Size(67, 19);
            this.checkBoxLatency.TabIndex = 11;
            this.checkBoxLatency.Text = "Latency";
            this.checkBoxLatency.UseVisualStyleBackColor = true;
            this.checkBoxLatency.CheckedChanged += new System.EventHandler(this.checkBoxLatency_CheckedChanged);
            // 
            // textBoxLatency
            // 
            this.textBoxLatency.Enabled = false;
            this.textBoxLatency.Location = new System.Drawing.Point(158, 115);
            this.textBoxLatency.Name = "textBoxLatency";
            this.textBoxLatency.Size = new System.Drawing.Size(100, 23);
            this.textBoxLatency.TabIndex = 12;
            this.textBoxLatency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLatency_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(271, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 15);
            this.label4.TabIndex = 10;
            this.label4.Text = "[times]";
            // 
            // checkBoxInterval
            // 
            this.checkBoxInterval.AutoSize = true;
            this.checkBoxInterval.Location = new System.Drawing.Point(28, 75);
            this.checkBoxInterval.Name = "checkBoxInterval";
            this.checkBoxInterval.Size = new System.Drawing.Size(65, 19);
            this.checkBoxInterval.TabIndex = 8;
            this.checkBoxInterval.Text = "Interval";
            this.checkBoxInterval.UseVisualStyleBackColor = true;
            this.checkBoxInterval.CheckedChanged += new System.EventHandler(this.checkBoxInterval_CheckedChanged);
            // 
            // textBoxInterval
            // 
            this.textBoxInterval.Enabled = false;
            this.textBoxInterval.Location = new System.Drawing.Point(158, 73);
            this.textBoxInterval.Name = "textBoxInterval";
            this.textBoxInterval.Size = new System.Drawing.Size(100, 23);
            this.textBoxInterval.TabIndex = 9;
            this.textBoxInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxInterval_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(271, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "[times]";
            // 
            // checkBoxPubLoss
            // 
            this.checkBoxPubLoss.AutoSize = true;
            this.checkBoxPubLoss.Location = new System.Drawing.Point(28, 35);
            this.checkBoxPubLoss.Name = "checkBoxPubLoss";
            this.checkBoxPubLoss.Size = new System.Drawing.Size(112, 19);
            this.checkBoxPubLoss.TabIndex = 0;
            this.checkBoxPubLoss.Text = "Publication Loss";
            this.checkBoxPubLoss.UseVisualStyleBackColor = true;
            this.checkBoxPubLoss.CheckedChanged += new System.EventHandler(this.checkBoxPubLoss_CheckedChanged);
            // 
            // textBoxPubLoss
            // 
            this.textBoxPubLoss.Enabled = false;
            this.textBoxPubLoss.Location = new System.Drawing.Point(158, 33);
            this.textBoxPubLoss.Name = "textBoxPubLoss";
            this.textBoxPubLoss.Size = new System.Drawing.Size(100, 23);
            this.textBoxPubLoss.TabIndex = 6;
            this.textBoxPubLoss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPubLoss_KeyPress);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(219, 355);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 28);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(55, 355);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(88, 28);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // warningIconPER
            // 
            this.warningIconPER.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconPER.Location = new System.Drawing.Point(345, 77);
            this.warningIconPER.Name = "warningIconPER";
            this.warningIconPER.Size = new System.Drawing.Size(16, 15);
            this.warningIconPER.TabIndex = 9;
            // 
            // warningIconRSSI
            // 
            this.warningIconRSSI.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconRSSI.Location = new System.Drawing.Point(345, 112);
            this.warningIconRSSI.Name = "warningIconRSSI";
            this.warningIconRSSI.Size = new System.Drawing.Size(16, 15);
            this.warningIconRSSI.TabIndex = 10;
            // 
            // warningIconPubLoss
            // 
            this.warningIconPubLoss.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconPubLoss.Location = new System.Drawing.Point(345, 210);
            this.warningIconPubLoss.Name = "warningIconPubLoss";
            this.warningIconPubLoss.Size = new System.Drawing.Size(16, 15);
            this.warningIconPubLoss.TabIndex = 11;
            // 
            // warningIconInterval
            // 
            this.warningIconInterval.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconInterval.Location = new System.Drawing.Point(345, 250);
            this.warningIconInterval.Name = "warningIconInterval";
            this.warningIconInterval.Size = new System.Drawing.Size(16, 15);
            this.warningIconInterval.TabIndex = 12;
            // 
            // warningIconLatency
            // 
            this.warningIconLatency.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconLatency.Location = new System.Drawing.Point(345, 292);
            this.warningIconLatency.Name = "warningIconLatency";
            this.warningIconLatency.Size = new System.Drawing.Size(16, 15);
            this.warningIconLatency.TabIndex = 13;
            // 
            // CommAlertSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 406);
            this.Controls.Add(this.warningIconLatency);
            this.Controls.Add(this.warningIconInterval);
            this.Controls.Add(this.warningIconPubLoss);
            this.Controls.Add(this.warningIconRSSI);
            this.Controls.Add(this.warningIconPER);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxPubQuality);
            this.Controls.Add(this.groupBoxBasicComm);
            this.Controls.Add(this.labelThreshold);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommAlertSettings";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Communication Alert Settings";
            this.groupBoxBasicComm.ResumeLayout(false);
            this.groupBoxBasicComm.PerformLayout();
            this.groupBoxPubQuality.ResumeLayout(false);
            this.groupBoxPubQuality.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelThreshold;
        private System.Windows.Forms.GroupBox groupBoxBasicComm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxRSSI;
        private System.Windows.Forms.CheckBox checkBoxRSSI;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxPER;
        private System.Windows.Forms.CheckBox checkBoxPER;
        private System.Windows.Forms.GroupBox groupBoxPubQuality;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBoxLatency;
        private System.Windows.Forms.TextBox textBoxLatency;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxInterval;
        private System.Windows.Forms.TextBox textBoxInterval;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxPubLoss;
        private System.Windows.Forms.TextBox textBoxPubLoss;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private Common.WarningIcon warningIconPER;
        private Common.WarningIcon warningIconRSSI;
        private Common.WarningIcon warningIconPubLoss;
        private Common.WarningIcon warningIconInterval;
        private Common.WarningIcon warningIconLatency;
    }
}
