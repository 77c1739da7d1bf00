namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class About
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelComment = new System.Windows.Forms.Label();
            this.checkBoxSuperUser = new System.Windows.Forms.CheckBox();
            this.textBoxLicense = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelComment
            // 
            this.labelComment.Location = new System.Drawing.Point(20, 16);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(380, 80);
            this.labelComment.TabIndex = 0;
            // 
            // checkBoxSuperUser
            // 
            this.checkBoxSuperUser.AutoSize = true;
            this.checkBoxSuperUser.Location = new System.Drawing.Point(23, 104);
            this.checkBoxSuperUser.Name = "checkBoxSuperUser";
            this.checkBoxSuperUser.Size = new System.Drawing.Size(82, 19);
            this.checkBoxSuperUser.TabIndex = 1;
            this.checkBoxSuperUser.Text = "Super user";
            this.checkBoxSuperUser.UseVisualStyleBackColor = true;
            this.checkBoxSuperUser.CheckedChanged += new System.EventHandler(this.OnCheckBoxSuperUser_CheckedChanged);
            // 
            // textBoxLicense
            // 
            this.textBoxLicense.BackColor = System.Drawing.Color.White;
            this.textBoxLicense.Location = new System.Drawing.Point(20, 130);
            this.textBoxLicense.Multiline = true;
            this.textBoxLicense.Name = "textBoxLicense";
            this.textBoxLicense.ReadOnly = true;
            this.textBoxLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLicense.Size = new System.Drawing.Size(380, 200);
            this.textBoxLicense.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(160, 344);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(420, 396);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxLicense);
            this.Controls.Add(this.checkBoxSuperUser);
            this.Controls.Add(this.labelComment);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.CheckBox checkBoxSuperUser;
        private System.Windows.Forms.TextBox textBoxLicense;
        private System.Windows.Forms.Button buttonOK;
    }
}
