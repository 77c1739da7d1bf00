namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class AutoPathSettingWnd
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
            this.checkBoxAllDev = new System.Windows.Forms.CheckBox();
            this.checkedListBoxDev = new System.Windows.Forms.CheckedListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxAllDev
            // 
            this.checkBoxAllDev.Name = "checkBoxAllDev";
            this.checkBoxAllDev.AutoSize = true;
            this.checkBoxAllDev.Location = new System.Drawing.Point(22, 16);
            this.checkBoxAllDev.Text = "All";
            this.checkBoxAllDev.UseVisualStyleBackColor = true;
            this.checkBoxAllDev.CheckedChanged += new System.EventHandler(this.OnCheckBoxAllDev_CheckedChanged);
            // 
            // checkedListBoxDev
            // 
            this.checkedListBoxDev.Name = "checkedListBoxDev";
            this.checkedListBoxDev.CheckOnClick = true;
            this.checkedListBoxDev.FormattingEnabled = true;
            this.checkedListBoxDev.Location = new System.Drawing.Point(22, 42);
            this.checkedListBoxDev.Size = new System.Drawing.Size(300, 256);
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Location = new System.Drawing.Point(40, 312);
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(200, 312);
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // AutoPathSettingWnd
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(344, 366);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkedListBoxDev);
            this.Controls.Add(this.checkBoxAllDev);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoPathSettingWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auto Path";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxAllDev;
        private System.Windows.Forms.CheckedListBox checkedListBoxDev;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
