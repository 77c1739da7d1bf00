namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class TimeSourceSetting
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
            this.groupBoxServer = new System.Windows.Forms.GroupBox();
            this.radioButtonNotUse = new System.Windows.Forms.RadioButton();
            this.radioButtonSNTP = new System.Windows.Forms.RadioButton();
            this.radioButtonNTP = new System.Windows.Forms.RadioButton();
            this.ipAddrBoxSNTP = new Welbetor.IA.Field.ISA100.FWMC.Configurator.YFGWIPAddrBox();
            this.ipAddrBoxNTP = new Welbetor.IA.Field.ISA100.FWMC.Configurator.YFGWIPAddrBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1030, 660);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBoxServer);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(1022, 632);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Time Source";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBoxServer
            // 
            this.groupBoxServer.Controls.Add(this.radioButtonNotUse);
            this.groupBoxServer.Controls.Add(this.radioButtonSNTP);
            this.groupBoxServer.Controls.Add(this.ipAddrBoxSNTP);
            this.groupBoxServer.Controls.Add(this.radioButtonNTP);
            this.groupBoxServer.Controls.Add(this.ipAddrBoxNTP);
            this.groupBoxServer.Location = new System.Drawing.Point(20, 20);
            this.groupBoxServer.Name = "groupBoxServer";
            this.groupBoxServer.Size = new System.Drawing.Size(480, 150);
            this.groupBoxServer.TabIndex = 0;
            this.groupBoxServer.TabStop = false;
            this.groupBoxServer.Text = "Time Server";
            // 
            // radioButtonNotUse
            // 
            this.radioButtonNotUse.AutoSize = true;
            this.radioButtonNotUse.Location = new System.Drawing.Point(20, 30);
            this.radioButtonNotUse.Name = "radioButtonNotUse";
            this.radioButtonNotUse.TabIndex = 0;
            this.radioButtonNotUse.Text = "Not used";
            this.radioButtonNotUse.CheckedChanged += new System.EventHandler(this.OnRadioButtonServerType_CheckedChanged);
            // 
            // radioButtonSNTP
            // 
            this.radioButtonSNTP.AutoSize = true;
            this.radioButtonSNTP.Location = new System.Drawing.Point(20, 65);
            this.radioButtonSNTP.Name = "radioButtonSNTP";
            this.radioButtonSNTP.TabIndex = 1;
            this.radioButtonSNTP.Text = "SNTP server";
            this.radioButtonSNTP.CheckedChanged += new System.EventHandler(this.OnRadioButtonServerType_CheckedChanged);
            // 
            // ipAddrBoxSNTP
            // 
            this.ipAddrBoxSNTP.Location = new System.Drawing.Point(160, 60);
            this.ipAddrBoxSNTP.Name = "ipAddrBoxSNTP";
            this.ipAddrBoxSNTP.TabIndex = 2;
            // 
            // radioButtonNTP
            // 
            this.radioButtonNTP.AutoSize = true;
            this.radioButtonNTP.Location = new System.Drawing.Point(20, 100);
            this.radioButtonNTP.Name = "radioButtonNTP";
            this.radioButtonNTP.TabIndex = 3;
            this.radioButtonNTP.Text = "NTP server";
            this.radioButtonNTP.CheckedChanged += new System.EventHandler(this.OnRadioButtonServerType_CheckedChanged);
            // 
            // ipAddrBoxNTP
            // 
            this.ipAddrBoxNTP.Location = new System.Drawing.Point(160, 95);
            this.ipAddrBoxNTP.Name = "ipAddrBoxNTP";
            this.ipAddrBoxNTP.TabIndex = 4;
            // 
            // TimeSourceSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl1);
            this.Name = "TimeSourceSetting";
            this.Size = new System.Drawing.Size(1030, 660);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBoxServer.ResumeLayout(false);
            this.groupBoxServer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBoxServer;
        private System.Windows.Forms.RadioButton radioButtonNotUse;
        private System.Windows.Forms.RadioButton radioButtonSNTP;
        private System.Windows.Forms.RadioButton radioButtonNTP;
        private YFGWIPAddrBox ipAddrBoxSNTP;
        private YFGWIPAddrBox ipAddrBoxNTP;
    }
}
