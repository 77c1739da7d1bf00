namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class DevStatus_EngTool_new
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
            this.contextMenuStripDevSD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.devicePropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.candidateNeighborsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readObjectAttributetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelLastUpdate = new System.Windows.Forms.Label();
            this.tabCtrlSubnet = new System.Windows.Forms.TabControl();
            this.tabPage_All = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.labelResetCounter = new System.Windows.Forms.Label();
            this.devStatusAll = new Welbetor.IA.Field.ISA100.FWMC.Monitor.DevStatusForOneSubnet_EngTool();
            this.contextMenuStripDevSD.SuspendLayout();
            this.tabCtrlSubnet.SuspendLayout();
            this.tabPage_All.SuspendLayout();
            this.SuspendLayout();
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
            // 
            // candidateNeighborsToolStripMenuItem
            // 
            this.candidateNeighborsToolStripMenuItem.Name = "candidateNeighborsToolStripMenuItem";
            this.candidateNeighborsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.candidateNeighborsToolStripMenuItem.Text = "Candidate Neighbors";
            // 
            // restartDeviceToolStripMenuItem
            // 
            this.restartDeviceToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.restartDeviceToolStripMenuItem.Name = "restartDeviceToolStripMenuItem";
            this.restartDeviceToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.restartDeviceToolStripMenuItem.Text = "Restart Device";
            // 
            // readObjectAttributetoolStripMenuItem
            // 
            this.readObjectAttributetoolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.readObjectAttributetoolStripMenuItem.Name = "readObjectAttributetoolStripMenuItem";
            this.readObjectAttributetoolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.readObjectAttributetoolStripMenuItem.Text = "Read Object Attribute";
            // 
            // labelLastUpdate
            // 
            this.labelLastUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelLastUpdate.AutoSize = true;
            this.labelLastUpdate.Location = new System.Drawing.Point(16, 522);
            this.labelLastUpdate.Name = "labelLastUpdate";
            this.labelLastUpdate.Size = new System.Drawing.Size(62, 15);
            this.labelLastUpdate.TabIndex = 10;
            this.labelLastUpdate.Text = "TimeLabel";
            // 
            // tabCtrlSubnet
            // 
            this.tabCtrlSubnet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrlSubnet.Controls.Add(this.tabPage_All);
            this.tabCtrlSubnet.Location = new System.Drawing.Point(1, 28);
            this.tabCtrlSubnet.Name = "tabCtrlSubnet";
            this.tabCtrlSubnet.SelectedIndex = 0;
            this.tabCtrlSubnet.Size = new System.Drawing.Size(1214, 491);
            this.tabCtrlSubnet.TabIndex = 12;
            this.tabCtrlSubnet.SelectedIndexChanged += new System.EventHandler(this.tabCtrlSubnet_SelectedIndexChanged);
            // 
            // tabPage_All
            // 
            this.tabPage_All.Controls.Add(this.devStatusAll);
            this.tabPage_All.Location = new System.Drawing.Point(4, 24);
            this.tabPage_All.Name = "tabPage_All";
            this.tabPage_All.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_All.Size = new System.Drawing.Size(1206, 463);
            this.tabPage_All.TabIndex = 0;
            this.tabPage_All.Text = "All";
            this.tabPage_All.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "Subnet Status";
            // 
            // labelResetCounter
            // 
            this.labelResetCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelResetCounter.AutoSize = true;
            this.labelResetCounter.Location = new System.Drawing.Point(258, 522);
            this.labelResetCounter.Name = "labelResetCounter";
            this.labelResetCounter.Size = new System.Drawing.Size(106, 15);
            this.labelResetCounter.TabIndex = 13;
            this.labelResetCounter.Text = "ResetCounterLabel";
            // 
            // devStatusAll
            // 
            this.devStatusAll.AutoScroll = true;
            this.devStatusAll.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.devStatusAll.Location = new System.Drawing.Point(4, 3);
            this.devStatusAll.Name = "devStatusAll";
            this.devStatusAll.Size = new System.Drawing.Size(1199, 460);
            this.devStatusAll.TabIndex = 0;
            // 
            // DevStatus_EngTool_new
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1219, 556);
            this.Controls.Add(this.labelResetCounter);
            this.Controls.Add(this.tabCtrlSubnet);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelLastUpdate);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1235, 594);
            this.MinimizeBox = false;
            this.Name = "DevStatus_EngTool_new";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Field Device List";
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DevStatus_EngTool_Scroll);
            this.SizeChanged += new System.EventHandler(this.DevStatus_EngTool_SizeChanged);
            this.Activated += new System.EventHandler(this.DevStatus_EngTool_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DevStatus_EngTool_FormClosing);
            this.contextMenuStripDevSD.ResumeLayout(false);
            this.tabCtrlSubnet.ResumeLayout(false);
            this.tabPage_All.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevStatusForOneSubnet_EngTool devStatusAll;
        private System.Windows.Forms.Label labelLastUpdate;
        private System.Windows.Forms.TabControl tabCtrlSubnet;
        private System.Windows.Forms.TabPage tabPage_All;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelResetCounter;


    }
}
