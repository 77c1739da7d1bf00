namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class YFGW_Detail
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
            this.labelVendorModel = new System.Windows.Forms.Label();
            this.textBoxVendorModel = new System.Windows.Forms.TextBox();
            this.labelDeviceRole = new System.Windows.Forms.Label();
            this.textBoxDeviceRole = new System.Windows.Forms.TextBox();
            this.labelEUI64 = new System.Windows.Forms.Label();
            this.textBoxEUI64 = new System.Windows.Forms.TextBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.labelSMJoinStatus = new System.Windows.Forms.Label();
            this.textBoxSMJoinStatus = new System.Windows.Forms.TextBox();
            this.labelGWJoinStatus = new System.Windows.Forms.Label();
            this.textBoxGWJoinStatus = new System.Windows.Forms.TextBox();
            this.labelStartDate = new System.Windows.Forms.Label();
            this.textBoxStartDate = new System.Windows.Forms.TextBox();
            this.labelDeviceStatus = new System.Windows.Forms.Label();
            this.textBoxDeviceStatus = new System.Windows.Forms.TextBox();
            this.labelWorkingMode = new System.Windows.Forms.Label();
            this.textBoxWorkingMode = new System.Windows.Forms.TextBox();
            this.labelB1Status = new System.Windows.Forms.Label();
            this.textBoxB1Status = new System.Windows.Forms.TextBox();
            this.labelB2Status = new System.Windows.Forms.Label();
            this.textBoxB2Status = new System.Windows.Forms.TextBox();
            this.labelB3Status = new System.Windows.Forms.Label();
            this.textBoxB3Status = new System.Windows.Forms.TextBox();
            this.labelB4Status = new System.Windows.Forms.Label();
            this.textBoxB4Status = new System.Windows.Forms.TextBox();
            this.labelC1Status = new System.Windows.Forms.Label();
            this.textBoxC1Status = new System.Windows.Forms.TextBox();
            this.labelC2Status = new System.Windows.Forms.Label();
            this.textBoxC2Status = new System.Windows.Forms.TextBox();
            this.labelC3Status = new System.Windows.Forms.Label();
            this.textBoxC3Status = new System.Windows.Forms.TextBox();
            this.labelM1Status = new System.Windows.Forms.Label();
            this.textBoxM1Status = new System.Windows.Forms.TextBox();
            this.labelS1Status = new System.Windows.Forms.Label();
            this.textBoxS1Status = new System.Windows.Forms.TextBox();
            this.labelS2Status = new System.Windows.Forms.Label();
            this.textBoxS2Status = new System.Windows.Forms.TextBox();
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
            // labelVendorModel
            // 
            this.labelVendorModel.AutoSize = true;
            this.labelVendorModel.Location = new System.Drawing.Point(20, 54);
            this.labelVendorModel.Name = "labelVendorModel";
            this.labelVendorModel.Size = new System.Drawing.Size(120, 15);
            this.labelVendorModel.TabIndex = 2;
            this.labelVendorModel.Text = "Vendor/Model";
            // 
            // textBoxVendorModel
            // 
            this.textBoxVendorModel.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxVendorModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxVendorModel.Location = new System.Drawing.Point(155, 50);
            this.textBoxVendorModel.Name = "textBoxVendorModel";
            this.textBoxVendorModel.ReadOnly = true;
            this.textBoxVendorModel.Size = new System.Drawing.Size(170, 23);
            this.textBoxVendorModel.TabIndex = 3;
            // 
            // labelDeviceRole
            // 
            this.labelDeviceRole.AutoSize = true;
            this.labelDeviceRole.Location = new System.Drawing.Point(20, 84);
            this.labelDeviceRole.Name = "labelDeviceRole";
            this.labelDeviceRole.Size = new System.Drawing.Size(120, 15);
            this.labelDeviceRole.TabIndex = 4;
            this.labelDeviceRole.Text = "Device Role";
            // 
            // textBoxDeviceRole
            // 
            this.textBoxDeviceRole.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeviceRole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceRole.Location = new System.Drawing.Point(155, 80);
            this.textBoxDeviceRole.Name = "textBoxDeviceRole";
            this.textBoxDeviceRole.ReadOnly = true;
            this.textBoxDeviceRole.Size = new System.Drawing.Size(170, 23);
            this.textBoxDeviceRole.TabIndex = 5;
            // 
            // labelEUI64
            // 
            this.labelEUI64.AutoSize = true;
            this.labelEUI64.Location = new System.Drawing.Point(20, 114);
            this.labelEUI64.Name = "labelEUI64";
            this.labelEUI64.Size = new System.Drawing.Size(120, 15);
            this.labelEUI64.TabIndex = 6;
            this.labelEUI64.Text = "EUI-64";
            // 
            // textBoxEUI64
            // 
            this.textBoxEUI64.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxEUI64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEUI64.Location = new System.Drawing.Point(155, 110);
            this.textBoxEUI64.Name = "textBoxEUI64";
            this.textBoxEUI64.ReadOnly = true;
            this.textBoxEUI64.Size = new System.Drawing.Size(170, 23);
            this.textBoxEUI64.TabIndex = 7;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(20, 144);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(120, 15);
            this.labelVersion.TabIndex = 8;
            this.labelVersion.Text = "Version";
            // 
            // textBoxVersion
            // 
            this.textBoxVersion.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxVersion.Location = new System.Drawing.Point(155, 140);
            this.textBoxVersion.Name = "textBoxVersion";
            this.textBoxVersion.ReadOnly = true;
            this.textBoxVersion.Size = new System.Drawing.Size(170, 23);
            this.textBoxVersion.TabIndex = 9;
            // 
            // labelSMJoinStatus
            // 
            this.labelSMJoinStatus.AutoSize = true;
            this.labelSMJoinStatus.Location = new System.Drawing.Point(20, 174);
            this.labelSMJoinStatus.Name = "labelSMJoinStatus";
            this.labelSMJoinStatus.Size = new System.Drawing.Size(120, 15);
            this.labelSMJoinStatus.TabIndex = 10;
            this.labelSMJoinStatus.Text = "SM Join Status";
            // 
            // textBoxSMJoinStatus
            // 
            this.textBoxSMJoinStatus.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSMJoinStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSMJoinStatus.Location = new System.Drawing.Point(155, 170);
            this.textBoxSMJoinStatus.Name = "textBoxSMJoinStatus";
            this.textBoxSMJoinStatus.ReadOnly = true;
            this.textBoxSMJoinStatus.Size = new System.Drawing.Size(170, 23);
            this.textBoxSMJoinStatus.TabIndex = 11;
            // 
            // labelGWJoinStatus
            // 
            this.labelGWJoinStatus.AutoSize = true;
            this.labelGWJoinStatus.Location = new System.Drawing.Point(20, 204);
            this.labelGWJoinStatus.Name = "labelGWJoinStatus";
            this.labelGWJoinStatus.Size = new System.Drawing.Size(120, 15);
            this.labelGWJoinStatus.TabIndex = 12;
            this.labelGWJoinStatus.Text = "GW Join Status";
            // 
            // textBoxGWJoinStatus
            // 
            this.textBoxGWJoinStatus.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxGWJoinStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxGWJoinStatus.Location = new System.Drawing.Point(155, 200);
            this.textBoxGWJoinStatus.Name = "textBoxGWJoinStatus";
            this.textBoxGWJoinStatus.ReadOnly = true;
            this.textBoxGWJoinStatus.Size = new System.Drawing.Size(170, 23);
            this.textBoxGWJoinStatus.TabIndex = 13;
            // 
            // labelStartDate
            // 
            this.labelStartDate.AutoSize = true;
            this.labelStartDate.Location = new System.Drawing.Point(20, 234);
            this.labelStartDate.Name = "labelStartDate";
            this.labelStartDate.Size = new System.Drawing.Size(120, 15);
            this.labelStartDate.TabIndex = 14;
            this.labelStartDate.Text = "Start Date";
            // 
            // textBoxStartDate
            // 
            this.textBoxStartDate.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStartDate.Location = new System.Drawing.Point(155, 230);
            this.textBoxStartDate.Name = "textBoxStartDate";
            this.textBoxStartDate.ReadOnly = true;
            this.textBoxStartDate.Size = new System.Drawing.Size(170, 23);
            this.textBoxStartDate.TabIndex = 15;
            // 
            // labelDeviceStatus
            // 
            this.labelDeviceStatus.AutoSize = true;
            this.labelDeviceStatus.Location = new System.Drawing.Point(20, 264);
            this.labelDeviceStatus.Name = "labelDeviceStatus";
            this.labelDeviceStatus.Size = new System.Drawing.Size(120, 15);
            this.labelDeviceStatus.TabIndex = 16;
            this.labelDeviceStatus.Text = "Device Status";
            // 
            // textBoxDeviceStatus
            // 
            this.textBoxDeviceStatus.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeviceStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceStatus.Location = new System.Drawing.Point(155, 260);
            this.textBoxDeviceStatus.Name = "textBoxDeviceStatus";
            this.textBoxDeviceStatus.ReadOnly = true;
            this.textBoxDeviceStatus.Size = new System.Drawing.Size(170, 23);
            this.textBoxDeviceStatus.TabIndex = 17;
            // 
            // labelWorkingMode
            // 
            this.labelWorkingMode.AutoSize = true;
            this.labelWorkingMode.Location = new System.Drawing.Point(20, 294);
            this.labelWorkingMode.Name = "labelWorkingMode";
            this.labelWorkingMode.Size = new System.Drawing.Size(120, 15);
            this.labelWorkingMode.TabIndex = 18;
            this.labelWorkingMode.Text = "Working Mode";
            // 
            // textBoxWorkingMode
            // 
            this.textBoxWorkingMode.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxWorkingMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWorkingMode.Location = new System.Drawing.Point(155, 290);
            this.textBoxWorkingMode.Name = "textBoxWorkingMode";
            this.textBoxWorkingMode.ReadOnly = true;
            this.textBoxWorkingMode.Size = new System.Drawing.Size(170, 23);
            this.textBoxWorkingMode.TabIndex = 19;
            // 
            // labelB1Status
            // 
            this.labelB1Status.AutoSize = true;
            this.labelB1Status.Location = new System.Drawing.Point(350, 24);
            this.labelB1Status.Name = "labelB1Status";
            this.labelB1Status.Size = new System.Drawing.Size(120, 15);
            this.labelB1Status.TabIndex = 20;
            this.labelB1Status.Text = "B1 Interface";
            // 
            // textBoxB1Status
            // 
            this.textBoxB1Status.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxB1Status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxB1Status.Location = new System.Drawing.Point(485, 20);
            this.textBoxB1Status.Name = "textBoxB1Status";
            this.textBoxB1Status.ReadOnly = true;
            this.textBoxB1Status.Size = new System.Drawing.Size(170, 23);
            this.textBoxB1Status.TabIndex = 21;
            // 
            // labelB2Status
            // 
            this.labelB2Status.AutoSize = true;
            this.labelB2Status.Location = new System.Drawing.Point(350, 54);
            this.labelB2Status.Name = "labelB2Status";
            this.labelB2Status.Size = new System.Drawing.Size(120, 15);
            this.labelB2Status.TabIndex = 22;
            this.labelB2Status.Text = "B2 Interface";
            // 
            // textBoxB2Status
            // 
            this.textBoxB2Status.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxB2Status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxB2Status.Location = new System.Drawing.Point(485, 50);
            this.textBoxB2Status.Name = "textBoxB2Status";
            this.textBoxB2Status.ReadOnly = true;
            this.textBoxB2Status.Size = new System.Drawing.Size(170, 23);
            this.textBoxB2Status.TabIndex = 23;
            // 
            // labelB3Status
            // 
            this.labelB3Status.AutoSize = true;
            this.labelB3Status.Location = new System.Drawing.Point(350, 84);
            this.labelB3Status.Name = "labelB3Status";
            this.labelB3Status.Size = new System.Drawing.Size(120, 15);
            this.labelB3Status.TabIndex = 24;
            this.labelB3Status.Text = "B3 Interface";
            // 
            // textBoxB3Status
            // 
            this.textBoxB3Status.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxB3Status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxB3Status.Location = new System.Drawing.Point(485, 80);
            this.textBoxB3Status.Name = "textBoxB3Status";
            this.textBoxB3Status.ReadOnly = true;
            this.textBoxB3Status.Size = new System.Drawing.Size(170, 23);
            this.textBoxB3Status.TabIndex = 25;
            // 
            // labelB4Status
            // 
            this.labelB4Status.AutoSize = true;
            this.labelB4Status.Location = new System.Drawing.Point(350, 114);
            this.labelB4Status.Name = "labelB4Status";
            this.labelB4Status.Size = new System.Drawing.Size(120, 15);
            this.labelB4Status.TabIndex = 26;
            this.labelB4Status.Text = "B4 Interface";
            // 
            // textBoxB4Status
            // 
            this.textBoxB4Status.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxB4Status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxB4Status.Location = new System.Drawing.Point(485, 110);
            this.textBoxB4Status.Name = "textBoxB4Status";
            this.textBoxB4Status.ReadOnly = true;
            this.textBoxB4Status.Size = new System.Drawing.Size(170, 23);
            this.textBoxB4Status.TabIndex = 27;
            // 
            // labelC1Status
            // 
            this.labelC1Status.AutoSize = true;
            this.labelC1Status.Location = new System.Drawing.Point(350, 144);
            this.labelC1Status.Name = "labelC1Status";
            this.labelC1Status.Size = new System.Drawing.Size(120, 15);
            this.labelC1Status.TabIndex = 28;
            this.labelC1Status.Text = "C1 Interface";
            // 
            // textBoxC1Status
            // 
            this.textBoxC1Status.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxC1Status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxC1Status.Location = new System.Drawing.Point(485, 140);
            this.textBoxC1Status.Name = "textBoxC1Status";
            this.textBoxC1Status.ReadOnly = true;
            this.textBoxC1Status.Size = new System.Drawing.Size(170, 23);
            this.textBoxC1Status.TabIndex = 29;
            // 
            // labelC2Status
            // 
            this.labelC2Status.AutoSize = true;
            this.labelC2Status.Location = new System.Drawing.Point(350, 174);
            this.labelC2Status.Name = "labelC2Status";
            this.labelC2Status.Size = new System.Drawing.Size(120, 15);
            this.labelC2Status.TabIndex = 30;
            this.labelC2Status.Text = "C2 Interface";
            // 
            // textBoxC2Status
            // 
            this.textBoxC2Status.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxC2Status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxC2Status.Location = new System.Drawing.Point(485, 170);
            this.textBoxC2Status.Name = "textBoxC2Status";
            this.textBoxC2Status.ReadOnly = true;
            this.textBoxC2Status.Size = new System.Drawing.Size(170, 23);
            this.textBoxC2Status.TabIndex = 31;
            // 
            // labelC3Status
            // 
            this.labelC3Status.AutoSize = true;
            this.labelC3Status.Location = new System.Drawing.Point(350, 204);
            this.labelC3Status.Name = "labelC3Status";
            this.labelC3Status.Size = new System.Drawing.Size(120, 15);
            this.labelC3Status.TabIndex = 32;
            this.labelC3Status.Text = "C3 Interface";
            // 
            // textBoxC3Status
            // 
            this.textBoxC3Status.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxC3Status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxC3Status.Location = new System.Drawing.Point(485, 200);
            this.textBoxC3Status.Name = "textBoxC3Status";
            this.textBoxC3Status.ReadOnly = true;
            this.textBoxC3Status.Size = new System.Drawing.Size(170, 23);
            this.textBoxC3Status.TabIndex = 33;
            // 
            // labelM1Status
            // 
            this.labelM1Status.AutoSize = true;
            this.labelM1Status.Location = new System.Drawing.Point(350, 234);
            this.labelM1Status.Name = "labelM1Status";
            this.labelM1Status.Size = new System.Drawing.Size(120, 15);
            this.labelM1Status.TabIndex = 34;
            this.labelM1Status.Text = "M1 Interface";
            // 
            // textBoxM1Status
            // 
            this.textBoxM1Status.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxM1Status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxM1Status.Location = new System.Drawing.Point(485, 230);
            this.textBoxM1Status.Name = "textBoxM1Status";
            this.textBoxM1Status.ReadOnly = true;
            this.textBoxM1Status.Size = new System.Drawing.Size(170, 23);
            this.textBoxM1Status.TabIndex = 35;
            // 
            // labelS1Status
            // 
            this.labelS1Status.AutoSize = true;
            this.labelS1Status.Location = new System.Drawing.Point(350, 264);
            this.labelS1Status.Name = "labelS1Status";
            this.labelS1Status.Size = new System.Drawing.Size(120, 15);
            this.labelS1Status.TabIndex = 36;
            this.labelS1Status.Text = "S1 Interface";
            // 
            // textBoxS1Status
            // 
            this.textBoxS1Status.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxS1Status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxS1Status.Location = new System.Drawing.Point(485, 260);
            this.textBoxS1Status.Name = "textBoxS1Status";
            this.textBoxS1Status.ReadOnly = true;
            this.textBoxS1Status.Size = new System.Drawing.Size(170, 23);
            this.textBoxS1Status.TabIndex = 37;
            // 
            // labelS2Status
            // 
            this.labelS2Status.AutoSize = true;
            this.labelS2Status.Location = new System.Drawing.Point(350, 294);
            this.labelS2Status.Name = "labelS2Status";
            this.labelS2Status.Size = new System.Drawing.Size(120, 15);
            this.labelS2Status.TabIndex = 38;
            this.labelS2Status.Text = "S2 Interface";
            // 
            // textBoxS2Status
            // 
            this.textBoxS2Status.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxS2Status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxS2Status.Location = new System.Drawing.Point(485, 290);
            this.textBoxS2Status.Name = "textBoxS2Status";
            this.textBoxS2Status.ReadOnly = true;
            this.textBoxS2Status.Size = new System.Drawing.Size(170, 23);
            this.textBoxS2Status.TabIndex = 39;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Location = new System.Drawing.Point(560, 335);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.TabIndex = 41;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // YFGW_Detail
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(680, 393);
            this.Controls.Add(this.labelDeviceTag);
            this.Controls.Add(this.textBoxDeviceTag);
            this.Controls.Add(this.labelVendorModel);
            this.Controls.Add(this.textBoxVendorModel);
            this.Controls.Add(this.labelDeviceRole);
            this.Controls.Add(this.textBoxDeviceRole);
            this.Controls.Add(this.labelEUI64);
            this.Controls.Add(this.textBoxEUI64);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.textBoxVersion);
            this.Controls.Add(this.labelSMJoinStatus);
            this.Controls.Add(this.textBoxSMJoinStatus);
            this.Controls.Add(this.labelGWJoinStatus);
            this.Controls.Add(this.textBoxGWJoinStatus);
            this.Controls.Add(this.labelStartDate);
            this.Controls.Add(this.textBoxStartDate);
            this.Controls.Add(this.labelDeviceStatus);
            this.Controls.Add(this.textBoxDeviceStatus);
            this.Controls.Add(this.labelWorkingMode);
            this.Controls.Add(this.textBoxWorkingMode);
            this.Controls.Add(this.labelB1Status);
            this.Controls.Add(this.textBoxB1Status);
            this.Controls.Add(this.labelB2Status);
            this.Controls.Add(this.textBoxB2Status);
            this.Controls.Add(this.labelB3Status);
            this.Controls.Add(this.textBoxB3Status);
            this.Controls.Add(this.labelB4Status);
            this.Controls.Add(this.textBoxB4Status);
            this.Controls.Add(this.labelC1Status);
            this.Controls.Add(this.textBoxC1Status);
            this.Controls.Add(this.labelC2Status);
            this.Controls.Add(this.textBoxC2Status);
            this.Controls.Add(this.labelC3Status);
            this.Controls.Add(this.textBoxC3Status);
            this.Controls.Add(this.labelM1Status);
            this.Controls.Add(this.textBoxM1Status);
            this.Controls.Add(this.labelS1Status);
            this.Controls.Add(this.textBoxS1Status);
            this.Controls.Add(this.labelS2Status);
            this.Controls.Add(this.textBoxS2Status);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "YFGW_Detail";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gateway Properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelDeviceTag;
        private System.Windows.Forms.TextBox textBoxDeviceTag;
        private System.Windows.Forms.Label labelVendorModel;
        private System.Windows.Forms.TextBox textBoxVendorModel;
        private System.Windows.Forms.Label labelDeviceRole;
        private System.Windows.Forms.TextBox textBoxDeviceRole;
        private System.Windows.Forms.Label labelEUI64;
        private System.Windows.Forms.TextBox textBoxEUI64;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.TextBox textBoxVersion;
        private System.Windows.Forms.Label labelSMJoinStatus;
        private System.Windows.Forms.TextBox textBoxSMJoinStatus;
        private System.Windows.Forms.Label labelGWJoinStatus;
        private System.Windows.Forms.TextBox textBoxGWJoinStatus;
        private System.Windows.Forms.Label labelStartDate;
        private System.Windows.Forms.TextBox textBoxStartDate;
        private System.Windows.Forms.Label labelDeviceStatus;
        private System.Windows.Forms.TextBox textBoxDeviceStatus;
        private System.Windows.Forms.Label labelWorkingMode;
        private System.Windows.Forms.TextBox textBoxWorkingMode;
        private System.Windows.Forms.Label labelB1Status;
        private System.Windows.Forms.TextBox textBoxB1Status;
        private System.Windows.Forms.Label labelB2Status;
        private System.Windows.Forms.TextBox textBoxB2Status;
        private System.Windows.Forms.Label labelB3Status;
        private System.Windows.Forms.TextBox textBoxB3Status;
        private System.Windows.Forms.Label labelB4Status;
        private System.Windows.Forms.TextBox textBoxB4Status;
        private System.Windows.Forms.Label labelC1Status;
        private System.Windows.Forms.TextBox textBoxC1Status;
        private System.Windows.Forms.Label labelC2Status;
        private System.Windows.Forms.TextBox textBoxC2Status;
        private System.Windows.Forms.Label labelC3Status;
        private System.Windows.Forms.TextBox textBoxC3Status;
        private System.Windows.Forms.Label labelM1Status;
        private System.Windows.Forms.TextBox textBoxM1Status;
        private System.Windows.Forms.Label labelS1Status;
        private System.Windows.Forms.TextBox textBoxS1Status;
        private System.Windows.Forms.Label labelS2Status;
        private System.Windows.Forms.TextBox textBoxS2Status;
        private System.Windows.Forms.Button buttonOK;
    }
}
