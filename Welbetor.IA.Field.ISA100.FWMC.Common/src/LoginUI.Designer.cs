namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    partial class LoginUI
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
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.user = new System.Windows.Forms.TextBox();
            this.Passwd = new System.Windows.Forms.TextBox();
            this.PasswdLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.warningIconUserName = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(50, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "User Name";
            // 
            // OK
            // 
            this.OK.ForeColor = System.Drawing.Color.Black;
            this.OK.Location = new System.Drawing.Point(61, 165);
            this.OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(100, 38);
            this.OK.TabIndex = 2;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.ForeColor = System.Drawing.Color.Black;
            this.Cancel.Location = new System.Drawing.Point(245, 165);
            this.Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(100, 38);
            this.Cancel.TabIndex = 3;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // user
            // 
            this.user.ForeColor = System.Drawing.Color.Black;
            this.user.Location = new System.Drawing.Point(173, 59);
            this.user.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.user.MaxLength = 16;
            this.user.Name = "user";
            this.user.ShortcutsEnabled = false;
            this.user.Size = new System.Drawing.Size(175, 23);
            this.user.TabIndex = 0;
            this.user.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.user_KeyPress);
            // 
            // Passwd
            // 
            this.Passwd.ForeColor = System.Drawing.Color.Black;
            this.Passwd.Location = new System.Drawing.Point(173, 110);
            this.Passwd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Passwd.Name = "Passwd";
            this.Passwd.ShortcutsEnabled = false;
            this.Passwd.Size = new System.Drawing.Size(175, 23);
            this.Passwd.TabIndex = 1;
            this.Passwd.UseSystemPasswordChar = true;
            this.Passwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Passwd_KeyPress);
            // 
            // PasswdLabel
            // 
            this.PasswdLabel.AutoSize = true;
            this.PasswdLabel.ForeColor = System.Drawing.Color.Black;
            this.PasswdLabel.Location = new System.Drawing.Point(50, 114);
            this.PasswdLabel.Name = "PasswdLabel";
            this.PasswdLabel.Size = new System.Drawing.Size(57, 15);
            this.PasswdLabel.TabIndex = 5;
            this.PasswdLabel.Text = "Password";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 15);
            this.label2.TabIndex = 6;
            // 
            // warningIconUserName
            // 
            this.warningIconUserName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconUserName.Location = new System.Drawing.Point(363, 63);
            this.warningIconUserName.Name = "warningIconUserName";
            this.warningIconUserName.Size = new System.Drawing.Size(16, 15);
            this.warningIconUserName.TabIndex = 7;
            // 
            // LoginUI
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 215);
            this.Controls.Add(this.warningIconUserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PasswdLabel);
            this.Controls.Add(this.Passwd);
            this.Controls.Add(this.user);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.TextBox user;
        private System.Windows.Forms.TextBox Passwd;
        private System.Windows.Forms.Label PasswdLabel;
        private System.Windows.Forms.Label label2;
        private WarningIcon warningIconUserName;
    }
}
