namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class About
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
            this.labelComment = new System.Windows.Forms.Label();
            this.checkBoxMaintenanceUser = new System.Windows.Forms.CheckBox();
            this.buttonEnableSSHPort = new System.Windows.Forms.Button();
            this.buttonDisableSSHPort = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelComment
            // 
            this.labelComment.Location = new System.Drawing.Point(20, 20);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(320, 70);
            this.labelComment.TabIndex = 0;
            this.labelComment.Text = "";
            // 
            // checkBoxMaintenanceUser
            // 
            this.checkBoxMaintenanceUser.AutoSize = true;
            this.checkBoxMaintenanceUser.Location = new System.Drawing.Point(23, 100);
            this.checkBoxMaintenanceUser.Name = "checkBoxMaintenanceUser";
            this.checkBoxMaintenanceUser.Size = new System.Drawing.Size(121, 19);
            this.checkBoxMaintenanceUser.TabIndex = 1;
            this.checkBoxMaintenanceUser.Text = "Maintenance user";
            this.checkBoxMaintenanceUser.UseVisualStyleBackColor = true;
            this.checkBoxMaintenanceUser.CheckedChanged += new System.EventHandler(this.OnCheckBoxMaintenanceUser_CheckedChanged);
            // 
            // buttonEnableSSHPort
            // 
            this.buttonEnableSSHPort.ForeColor = System.Drawing.Color.Black;
            this.buttonEnableSSHPort.Location = new System.Drawing.Point(20, 130);
            this.buttonEnableSSHPort.Name = "buttonEnableSSHPort";
            this.buttonEnableSSHPort.Size = new System.Drawing.Size(150, 30);
            this.buttonEnableSSHPort.TabIndex = 2;
            this.buttonEnableSSHPort.Text = "Enable SSH Port";
            this.buttonEnableSSHPort.UseVisualStyleBackColor = true;
            this.buttonEnableSSHPort.Click += new System.EventHandler(this.OnButtonEnableSSHPort_Click);
            // 
            // buttonDisableSSHPort
            // 
            this.buttonDisableSSHPort.ForeColor = System.Drawing.Color.Black;
            this.buttonDisableSSHPort.Location = new System.Drawing.Point(190, 130);
            this.buttonDisableSSHPort.Name = "buttonDisableSSHPort";
            this.buttonDisableSSHPort.Size = new System.Drawing.Size(150, 30);
            this.buttonDisableSSHPort.TabIndex = 3;
            this.buttonDisableSSHPort.Text = "Disable SSH Port";
            this.buttonDisableSSHPort.UseVisualStyleBackColor = true;
            this.buttonDisableSSHPort.Click += new System.EventHandler(this.OnButtonDisableSSHPort_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Location = new System.Drawing.Point(240, 176);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(362, 232);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.checkBoxMaintenanceUser);
            this.Controls.Add(this.buttonEnableSSHPort);
            this.Controls.Add(this.buttonDisableSSHPort);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.About_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.CheckBox checkBoxMaintenanceUser;
        private System.Windows.Forms.Button buttonEnableSSHPort;
        private System.Windows.Forms.Button buttonDisableSSHPort;
        private System.Windows.Forms.Button buttonOK;
    }
}
