using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
	partial class FieldDevProvisioningDevSettingWnd
	{
		private System.ComponentModel.IContainer components = null;
		private FieldDevProvisioningDevCheckInfor UCFieldDevProvisioningDevCheckInfor;
		private FieldDevProvisioningDevSelect UCFieldDevProvisioningDevSelect;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonFinish;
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
		/// 包括显示UI必要的内容
		/// </summary>
		private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonFinish = new System.Windows.Forms.Button();
            this.UCFieldDevProvisioningDevSelect = new Welbetor.IA.Field.ISA100.FWMC.Configurator.FieldDevProvisioningDevSelect();
            this.UCFieldDevProvisioningDevCheckInfor = new Welbetor.IA.Field.ISA100.FWMC.Configurator.FieldDevProvisioningDevCheckInfor();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(562, 435);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonFinish
            // 
            this.buttonFinish.Location = new System.Drawing.Point(129, 435);
            this.buttonFinish.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonFinish.Name = "buttonFinish";
            this.buttonFinish.Size = new System.Drawing.Size(100, 38);
            this.buttonFinish.TabIndex = 12;
            this.buttonFinish.Text = "OK";
            this.buttonFinish.UseVisualStyleBackColor = true;
            this.buttonFinish.Click += new System.EventHandler(this.OnButtonOK_Click);
            // 
            // UCFieldDevProvisioningDevSelect
            // 
            this.UCFieldDevProvisioningDevSelect.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCFieldDevProvisioningDevSelect.ForeColor = System.Drawing.Color.Black;
            this.UCFieldDevProvisioningDevSelect.Location = new System.Drawing.Point(0, 0);
            this.UCFieldDevProvisioningDevSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCFieldDevProvisioningDevSelect.Name = "UCFieldDevProvisioningDevSelect";
            this.UCFieldDevProvisioningDevSelect.Size = new System.Drawing.Size(817, 412);
            this.UCFieldDevProvisioningDevSelect.TabIndex = 1;
            this.UCFieldDevProvisioningDevSelect.Visible = false;
            // 
            // UCFieldDevProvisioningDevCheckInfor
            // 
            this.UCFieldDevProvisioningDevCheckInfor.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCFieldDevProvisioningDevCheckInfor.ForeColor = System.Drawing.Color.Black;
            this.UCFieldDevProvisioningDevCheckInfor.Location = new System.Drawing.Point(0, 0);
            this.UCFieldDevProvisioningDevCheckInfor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCFieldDevProvisioningDevCheckInfor.Name = "UCFieldDevProvisioningDevCheckInfor";
            this.UCFieldDevProvisioningDevCheckInfor.Size = new System.Drawing.Size(817, 412);
            this.UCFieldDevProvisioningDevCheckInfor.TabIndex = 0;
            // 
            // FieldDevProvisioningDevSettingWnd
            // 
            this.AcceptButton = this.buttonFinish;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 484);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonFinish);
            this.Controls.Add(this.UCFieldDevProvisioningDevSelect);
            this.Controls.Add(this.UCFieldDevProvisioningDevCheckInfor);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FieldDevProvisioningDevSettingWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Provisioning File";
            this.ResumeLayout(false);
        }

		#endregion
	}
}
