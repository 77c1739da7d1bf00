namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class RestartDev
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxDeviceTag = new System.Windows.Forms.TextBox();
            this.textBoxNetworkID = new System.Windows.Forms.TextBox();
            this.buttonRestart = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Tag";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Network ID";
            // 
            // textBoxDeviceTag
            // 
            this.textBoxDeviceTag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeviceTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceTag.ForeColor = System.Drawing.Color.Black;
            this.textBoxDeviceTag.Location = new System.Drawing.Point(96, 22);
            this.textBoxDeviceTag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxDeviceTag.Name = "textBoxDeviceTag";
            this.textBoxDeviceTag.ReadOnly = true;
            this.textBoxDeviceTag.Size = new System.Drawing.Size(148, 23);
            this.textBoxDeviceTag.TabIndex = 1;
            // 
            // textBoxNetworkID
            // 
            this.textBoxNetworkID.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxNetworkID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNetworkID.ForeColor = System.Drawing.Color.Black;
            this.textBoxNetworkID.Location = new System.Drawing.Point(96, 59);
            this.textBoxNetworkID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxNetworkID.Name = "textBoxNetworkID";
            this.textBoxNetworkID.ReadOnly = true;
            this.textBoxNetworkID.Size = new System.Drawing.Size(148, 23);
            this.textBoxNetworkID.TabIndex = 1;
            // 
            // buttonRestart
            // 
            this.buttonRestart.ForeColor = System.Drawing.Color.Black;
            this.buttonRestart.Location = new System.Drawing.Point(26, 138);
            this.buttonRestart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonRestart.Name = "buttonRestart";
            this.buttonRestart.Size = new System.Drawing.Size(100, 38);
            this.buttonRestart.TabIndex = 1;
            this.buttonRestart.Text = "Restart";
            this.buttonRestart.UseVisualStyleBackColor = true;
            this.buttonRestart.Click += new System.EventHandler(this.OnButtonRestart_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(189, 138);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxNetworkID);
            this.groupBox1.Controls.Add(this.textBoxDeviceTag);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(24, 21);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(267, 98);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Restart device:";
            // 
            // RestartDev
            // 
            this.AcceptButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(313, 192);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonRestart);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestartDev";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Restart Device";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxDeviceTag;
        private System.Windows.Forms.TextBox textBoxNetworkID;
        private System.Windows.Forms.Button buttonRestart;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
