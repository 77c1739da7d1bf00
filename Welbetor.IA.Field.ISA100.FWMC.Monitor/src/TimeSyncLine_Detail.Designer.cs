namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class TimeSyncLine_Detail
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
            this.labelBBRTag = new System.Windows.Forms.Label();
            this.textBoxBBRTag = new System.Windows.Forms.TextBox();
            this.labelNetworkID = new System.Windows.Forms.Label();
            this.textBoxNetworkID = new System.Windows.Forms.TextBox();
            this.labelSyncMasterTag = new System.Windows.Forms.Label();
            this.textBoxSyncMasterTag = new System.Windows.Forms.TextBox();
            this.labelSyncRSSI = new System.Windows.Forms.Label();
            this.textBoxSyncRSSI = new System.Windows.Forms.TextBox();
            this.labelSyncPER = new System.Windows.Forms.Label();
            this.textBoxSyncPER = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelBBRTag
            // 
            this.labelBBRTag.AutoSize = true;
            this.labelBBRTag.Location = new System.Drawing.Point(20, 24);
            this.labelBBRTag.Name = "labelBBRTag";
            this.labelBBRTag.Size = new System.Drawing.Size(120, 15);
            this.labelBBRTag.TabIndex = 0;
            this.labelBBRTag.Text = "BBR Tag";
            // 
            // textBoxBBRTag
            // 
            this.textBoxBBRTag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBBRTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxBBRTag.Location = new System.Drawing.Point(155, 20);
            this.textBoxBBRTag.Name = "textBoxBBRTag";
            this.textBoxBBRTag.ReadOnly = true;
            this.textBoxBBRTag.Size = new System.Drawing.Size(170, 23);
            this.textBoxBBRTag.TabIndex = 1;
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
            // labelSyncMasterTag
            // 
            this.labelSyncMasterTag.AutoSize = true;
            this.labelSyncMasterTag.Location = new System.Drawing.Point(20, 84);
            this.labelSyncMasterTag.Name = "labelSyncMasterTag";
            this.labelSyncMasterTag.Size = new System.Drawing.Size(120, 15);
            this.labelSyncMasterTag.TabIndex = 4;
            this.labelSyncMasterTag.Text = "Sync Master Tag";
            // 
            // textBoxSyncMasterTag
            // 
            this.textBoxSyncMasterTag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSyncMasterTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSyncMasterTag.Location = new System.Drawing.Point(155, 80);
            this.textBoxSyncMasterTag.Name = "textBoxSyncMasterTag";
            this.textBoxSyncMasterTag.ReadOnly = true;
            this.textBoxSyncMasterTag.Size = new System.Drawing.Size(170, 23);
            this.textBoxSyncMasterTag.TabIndex = 5;
            // 
            // labelSyncRSSI
            // 
            this.labelSyncRSSI.AutoSize = true;
            this.labelSyncRSSI.Location = new System.Drawing.Point(20, 114);
            this.labelSyncRSSI.Name = "labelSyncRSSI";
            this.labelSyncRSSI.Size = new System.Drawing.Size(120, 15);
            this.labelSyncRSSI.TabIndex = 6;
            this.labelSyncRSSI.Text = "Sync RSSI";
            // 
            // textBoxSyncRSSI
            // 
            this.textBoxSyncRSSI.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSyncRSSI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSyncRSSI.Location = new System.Drawing.Point(155, 110);
            this.textBoxSyncRSSI.Name = "textBoxSyncRSSI";
            this.textBoxSyncRSSI.ReadOnly = true;
            this.textBoxSyncRSSI.Size = new System.Drawing.Size(170, 23);
            this.textBoxSyncRSSI.TabIndex = 7;
            // 
            // labelSyncPER
            // 
            this.labelSyncPER.AutoSize = true;
            this.labelSyncPER.Location = new System.Drawing.Point(20, 144);
            this.labelSyncPER.Name = "labelSyncPER";
            this.labelSyncPER.Size = new System.Drawing.Size(120, 15);
            this.labelSyncPER.TabIndex = 8;
            this.labelSyncPER.Text = "Sync PER";
            // 
            // textBoxSyncPER
            // 
            this.textBoxSyncPER.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSyncPER.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSyncPER.Location = new System.Drawing.Point(155, 140);
            this.textBoxSyncPER.Name = "textBoxSyncPER";
            this.textBoxSyncPER.ReadOnly = true;
            this.textBoxSyncPER.Size = new System.Drawing.Size(170, 23);
            this.textBoxSyncPER.TabIndex = 9;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Location = new System.Drawing.Point(230, 185);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // TimeSyncLine_Detail
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(350, 243);
            this.Controls.Add(this.labelBBRTag);
            this.Controls.Add(this.textBoxBBRTag);
            this.Controls.Add(this.labelNetworkID);
            this.Controls.Add(this.textBoxNetworkID);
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
            this.Name = "TimeSyncLine_Detail";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Time Synchronization Properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelBBRTag;
        private System.Windows.Forms.TextBox textBoxBBRTag;
        private System.Windows.Forms.Label labelNetworkID;
        private System.Windows.Forms.TextBox textBoxNetworkID;
        private System.Windows.Forms.Label labelSyncMasterTag;
        private System.Windows.Forms.TextBox textBoxSyncMasterTag;
        private System.Windows.Forms.Label labelSyncRSSI;
        private System.Windows.Forms.TextBox textBoxSyncRSSI;
        private System.Windows.Forms.Label labelSyncPER;
        private System.Windows.Forms.TextBox textBoxSyncPER;
        private System.Windows.Forms.Button buttonOK;
    }
}
