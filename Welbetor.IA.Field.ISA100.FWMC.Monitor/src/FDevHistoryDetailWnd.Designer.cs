namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class FDevHistoryDetailWnd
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
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.radioBtnStatus = new System.Windows.Forms.RadioButton();
            this.radioBtnPublicationLoss = new System.Windows.Forms.RadioButton();
            this.radioBtnInterval = new System.Windows.Forms.RadioButton();
            this.radioBtnLatency = new System.Windows.Forms.RadioButton();
            this.radioBtnPER = new System.Windows.Forms.RadioButton();
            this.radioBtnRSSI = new System.Windows.Forms.RadioButton();
            this.radioBtnCCABackOff = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.labelDevRole = new System.Windows.Forms.Label();
            this.labelModel = new System.Windows.Forms.Label();
            this.labelDevTag = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chartDetail = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.timer1min = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.radioBtnStatus);
            this.splitContainer1.Panel1.Controls.Add(this.radioBtnPublicationLoss);
            this.splitContainer1.Panel1.Controls.Add(this.radioBtnInterval);
            this.splitContainer1.Panel1.Controls.Add(this.radioBtnLatency);
            this.splitContainer1.Panel1.Controls.Add(this.radioBtnPER);
            this.splitContainer1.Panel1.Controls.Add(this.radioBtnRSSI);
            this.splitContainer1.Panel1.Controls.Add(this.radioBtnCCABackOff);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.labelDevRole);
            this.splitContainer1.Panel1.Controls.Add(this.labelModel);
            this.splitContainer1.Panel1.Controls.Add(this.labelDevTag);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.chartDetail);
            this.splitContainer1.Size = new System.Drawing.Size(708, 419);
            this.splitContainer1.SplitterDistance = 176;
            this.splitContainer1.TabIndex = 1;
            // 
            // radioBtnStatus
            // 
            this.radioBtnStatus.AutoSize = true;
            this.radioBtnStatus.Checked = true;
            this.radioBtnStatus.Location = new System.Drawing.Point(16, 150);
            this.radioBtnStatus.Name = "radioBtnStatus";
            this.radioBtnStatus.Size = new System.Drawing.Size(57, 19);
            this.radioBtnStatus.TabIndex = 14;
            this.radioBtnStatus.TabStop = true;
            this.radioBtnStatus.Text = "Status";
            this.radioBtnStatus.UseVisualStyleBackColor = true;
            this.radioBtnStatus.CheckedChanged += new System.EventHandler(this.radioBtn_CheckedChanged);
            // 
            // radioBtnPublicationLoss
            // 
            this.radioBtnPublicationLoss.AutoSize = true;
            this.radioBtnPublicationLoss.Location = new System.Drawing.Point(16, 172);
            this.radioBtnPublicationLoss.Name = "radioBtnPublicationLoss";
            this.radioBtnPublicationLoss.Size = new System.Drawing.Size(120, 19);
            this.radioBtnPublicationLoss.TabIndex = 15;
            this.radioBtnPublicationLoss.Text = "Publication Loss";
            this.radioBtnPublicationLoss.UseVisualStyleBackColor = true;
            this.radioBtnPublicationLoss.CheckedChanged += new System.EventHandler(this.radioBtn_CheckedChanged);
            // 
            // radioBtnInterval
            // 
            this.radioBtnInterval.AutoSize = true;
            this.radioBtnInterval.Location = new System.Drawing.Point(16, 194);
            this.radioBtnInterval.Name = "radioBtnInterval";
            this.radioBtnInterval.Size = new System.Drawing.Size(120, 19);
            this.radioBtnInterval.TabIndex = 16;
            this.radioBtnInterval.Text = "Interval";
            this.radioBtnInterval.UseVisualStyleBackColor = true;
            this.radioBtnInterval.CheckedChanged += new System.EventHandler(this.radioBtn_CheckedChanged);
            // 
            // radioBtnLatency
            // 
            this.radioBtnLatency.AutoSize = true;
            this.radioBtnLatency.Location = new System.Drawing.Point(16, 216);
            this.radioBtnLatency.Name = "radioBtnLatency";
            this.radioBtnLatency.Size = new System.Drawing.Size(120, 19);
            this.radioBtnLatency.TabIndex = 17;
            this.radioBtnLatency.Text = "Latency";
            this.radioBtnLatency.UseVisualStyleBackColor = true;
            this.radioBtnLatency.CheckedChanged += new System.EventHandler(this.radioBtn_CheckedChanged);
            // 
            // radioBtnPER
            // 
            this.radioBtnPER.AutoSize = true;
            this.radioBtnPER.Location = new System.Drawing.Point(16, 238);
            this.radioBtnPER.Name = "radioBtnPER";
            this.radioBtnPER.Size = new System.Drawing.Size(120, 19);
            this.radioBtnPER.TabIndex = 18;
            this.radioBtnPER.Text = "PER";
            this.radioBtnPER.UseVisualStyleBackColor = true;
            this.radioBtnPER.CheckedChanged += new System.EventHandler(this.radioBtn_CheckedChanged);
            // 
            // radioBtnRSSI
            // 
            this.radioBtnRSSI.AutoSize = true;
            this.radioBtnRSSI.Location = new System.Drawing.Point(16, 260);
            this.radioBtnRSSI.Name = "radioBtnRSSI";
            this.radioBtnRSSI.Size = new System.Drawing.Size(120, 19);
            this.radioBtnRSSI.TabIndex = 19;
            this.radioBtnRSSI.Text = "RSSI";
            this.radioBtnRSSI.UseVisualStyleBackColor = true;
            this.radioBtnRSSI.CheckedChanged += new System.EventHandler(this.radioBtn_CheckedChanged);
            // 
            // radioBtnCCABackOff
            // 
            this.radioBtnCCABackOff.AutoSize = true;
            this.radioBtnCCABackOff.Location = new System.Drawing.Point(16, 282);
            this.radioBtnCCABackOff.Name = "radioBtnCCABackOff";
            this.radioBtnCCABackOff.Size = new System.Drawing.Size(120, 19);
            this.radioBtnCCABackOff.TabIndex = 20;
            this.radioBtnCCABackOff.Text = "CCA Back-off";
            this.radioBtnCCABackOff.UseVisualStyleBackColor = true;
            this.radioBtnCCABackOff.CheckedChanged += new System.EventHandler(this.radioBtn_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 134);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 15);
            this.label7.TabIndex = 13;
            this.label7.Text = "Item";
            // 
            // labelDevRole
            // 
            this.labelDevRole.AutoSize = true;
            this.labelDevRole.Location = new System.Drawing.Point(91, 48);
            this.labelDevRole.Name = "labelDevRole";
            this.labelDevRole.Size = new System.Drawing.Size(38, 15);
            this.labelDevRole.TabIndex = 9;
            this.labelDevRole.Text = "label7";
            // 
            // labelModel
            // 
            this.labelModel.AutoSize = true;
            this.labelModel.Location = new System.Drawing.Point(60, 28);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(38, 15);
            this.labelModel.TabIndex = 8;
            this.labelModel.Text = "label7";
            // 
            // labelDevTag
            // 
            this.labelDevTag.AutoSize = true;
            this.labelDevTag.Location = new System.Drawing.Point(88, 9);
            this.labelDevTag.Name = "labelDevTag";
            this.labelDevTag.Size = new System.Drawing.Size(38, 15);
            this.labelDevTag.TabIndex = 7;
            this.labelDevTag.Text = "label7";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "Device Role:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Model:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Tag:";
            // 
            // chartDetail
            // 
            this.chartDetail.Location = new System.Drawing.Point(0, 0);
            this.chartDetail.Name = "chartDetail";
            this.chartDetail.Size = new System.Drawing.Size(525, 416);
            this.chartDetail.TabIndex = 0;
            this.chartDetail.Text = "chart1";
            this.chartDetail.MouseEnter += new System.EventHandler(this.chart_MouseEnter);
            this.chartDetail.MouseLeave += new System.EventHandler(this.chart_MouseLeave);
            // 
            // timer1min
            // 
            this.timer1min.Interval = 60000;
            this.timer1min.Tick += new System.EventHandler(this.timer1min_Tick);
            // 
            // FDevHistoryDetailWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 419);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FDevHistoryDetailWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "History Detail";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FDevHistoryDetailWnd_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelDevRole;
        private System.Windows.Forms.Label labelModel;
        private System.Windows.Forms.Label labelDevTag;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartDetail;
        private System.Windows.Forms.Timer timer1min;
        private System.Windows.Forms.RadioButton radioBtnStatus;
        private System.Windows.Forms.RadioButton radioBtnPublicationLoss;
        private System.Windows.Forms.RadioButton radioBtnInterval;
        private System.Windows.Forms.RadioButton radioBtnLatency;
        private System.Windows.Forms.RadioButton radioBtnPER;
        private System.Windows.Forms.RadioButton radioBtnRSSI;
        private System.Windows.Forms.RadioButton radioBtnCCABackOff;
    }
}
