using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class AreaPathSettingWnd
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxStart = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxPathType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxEnd = new System.Windows.Forms.ComboBox();
            this.warningIconEnd = new WarningIcon();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 27);
            this.label1.Text = "Start";
            // 
            // textBoxStart
            // 
            this.textBoxStart.Name = "textBoxStart";
            this.textBoxStart.Location = new System.Drawing.Point(120, 24);
            this.textBoxStart.Size = new System.Drawing.Size(200, 23);
            this.textBoxStart.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 67);
            this.label2.Text = "Path";
            // 
            // textBoxPathType
            // 
            this.textBoxPathType.Name = "textBoxPathType";
            this.textBoxPathType.Location = new System.Drawing.Point(120, 64);
            this.textBoxPathType.Size = new System.Drawing.Size(200, 23);
            this.textBoxPathType.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 107);
            this.label3.Text = "Router";
            // 
            // comboBoxEnd
            // 
            this.comboBoxEnd.Name = "comboBoxEnd";
            this.comboBoxEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEnd.FormattingEnabled = true;
            this.comboBoxEnd.Location = new System.Drawing.Point(120, 104);
            this.comboBoxEnd.Size = new System.Drawing.Size(200, 23);
            this.comboBoxEnd.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxEnd_SelectedIndexChanged);
            // 
            // warningIconEnd
            // 
            this.warningIconEnd.Name = "warningIconEnd";
            this.warningIconEnd.Location = new System.Drawing.Point(326, 106);
            this.warningIconEnd.Size = new System.Drawing.Size(19, 19);
            this.warningIconEnd.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Location = new System.Drawing.Point(50, 150);
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(200, 150);
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // AreaPathSettingWnd
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(360, 204);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.warningIconEnd);
            this.Controls.Add(this.comboBoxEnd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxPathType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxStart);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AreaPathSettingWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Path";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxPathType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxEnd;
        private WarningIcon warningIconEnd;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
