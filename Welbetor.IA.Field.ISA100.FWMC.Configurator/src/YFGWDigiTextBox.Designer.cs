using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class YFGWDigiTextBox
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxDigit = new System.Windows.Forms.TextBox();
            this.warningIcon = new WarningIcon();
            this.SuspendLayout();
            // 
            // textBoxDigit
            // 
            this.textBoxDigit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDigit.ForeColor = System.Drawing.Color.Black;
            this.textBoxDigit.Location = new System.Drawing.Point(0, 0);
            this.textBoxDigit.Name = "textBoxDigit";
            this.textBoxDigit.Size = new System.Drawing.Size(174, 23);
            this.textBoxDigit.TabIndex = 0;
            this.textBoxDigit.TextChanged += new System.EventHandler(this.OnTextBoxDigit_TextChanged);
            this.textBoxDigit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxDigit_KeyPress);
            // 
            // warningIcon
            // 
            this.warningIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.warningIcon.Location = new System.Drawing.Point(178, 2);
            this.warningIcon.Name = "warningIcon";
            this.warningIcon.Size = new System.Drawing.Size(19, 19);
            this.warningIcon.TabIndex = 1;
            this.warningIcon.TabStop = false;
            // 
            // YFGWDigiTextBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.warningIcon);
            this.Controls.Add(this.textBoxDigit);
            this.Name = "YFGWDigiTextBox";
            this.Size = new System.Drawing.Size(198, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxDigit;
        private WarningIcon warningIcon;
    }
}
