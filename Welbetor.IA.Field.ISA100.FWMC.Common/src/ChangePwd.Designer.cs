namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    partial class ChangePwd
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxOldPwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxNewPwd = new System.Windows.Forms.TextBox();
            this.warningIconTextBoxNewPwd = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxConfirmPwd = new System.Windows.Forms.TextBox();
            this.warningIconTextBoxConfirmPwd = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 26);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "User Name:";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(120, 23);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(180, 23);
            this.textBoxUserName.TabIndex = 1;
            this.textBoxUserName.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 66);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "Old Password:";
            // 
            // textBoxOldPwd
            // 
            this.textBoxOldPwd.Location = new System.Drawing.Point(120, 63);
            this.textBoxOldPwd.Name = "textBoxOldPwd";
            this.textBoxOldPwd.Size = new System.Drawing.Size(180, 23);
            this.textBoxOldPwd.TabIndex = 2;
            this.textBoxOldPwd.MaxLength = 16;
            this.textBoxOldPwd.UseSystemPasswordChar = true;
            this.textBoxOldPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Passwd_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 106);
            this.label3.Name = "label3";
            this.label3.TabIndex = 0;
            this.label3.Text = "New Password:";
            // 
            // textBoxNewPwd
            // 
            this.textBoxNewPwd.Location = new System.Drawing.Point(120, 103);
            this.textBoxNewPwd.Name = "textBoxNewPwd";
            this.textBoxNewPwd.Size = new System.Drawing.Size(180, 23);
            this.textBoxNewPwd.TabIndex = 3;
            this.textBoxNewPwd.MaxLength = 16;
            this.textBoxNewPwd.UseSystemPasswordChar = true;
            this.textBoxNewPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Passwd_KeyPress);
            // 
            // warningIconTextBoxNewPwd
            // 
            this.warningIconTextBoxNewPwd.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconTextBoxNewPwd.Location = new System.Drawing.Point(304, 106);
            this.warningIconTextBoxNewPwd.Name = "warningIconTextBoxNewPwd";
            this.warningIconTextBoxNewPwd.Size = new System.Drawing.Size(16, 15);
            this.warningIconTextBoxNewPwd.TabIndex = 104;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 146);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "Confirm:";
            // 
            // textBoxConfirmPwd
            // 
            this.textBoxConfirmPwd.Location = new System.Drawing.Point(120, 143);
            this.textBoxConfirmPwd.Name = "textBoxConfirmPwd";
            this.textBoxConfirmPwd.Size = new System.Drawing.Size(180, 23);
            this.textBoxConfirmPwd.TabIndex = 4;
            this.textBoxConfirmPwd.MaxLength = 16;
            this.textBoxConfirmPwd.UseSystemPasswordChar = true;
            this.textBoxConfirmPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Passwd_KeyPress);
            // 
            // warningIconTextBoxConfirmPwd
            // 
            this.warningIconTextBoxConfirmPwd.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconTextBoxConfirmPwd.Location = new System.Drawing.Point(304, 146);
            this.warningIconTextBoxConfirmPwd.Name = "warningIconTextBoxConfirmPwd";
            this.warningIconTextBoxConfirmPwd.Size = new System.Drawing.Size(16, 15);
            this.warningIconTextBoxConfirmPwd.TabIndex = 105;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(40, 193);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(200, 193);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ChangePwd
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 248);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.warningIconTextBoxConfirmPwd);
            this.Controls.Add(this.textBoxConfirmPwd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.warningIconTextBoxNewPwd);
            this.Controls.Add(this.textBoxNewPwd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxOldPwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePwd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Password";
            this.Load += new System.EventHandler(this.ChangePwd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxOldPwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxNewPwd;
        private WarningIcon warningIconTextBoxNewPwd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxConfirmPwd;
        private WarningIcon warningIconTextBoxConfirmPwd;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
