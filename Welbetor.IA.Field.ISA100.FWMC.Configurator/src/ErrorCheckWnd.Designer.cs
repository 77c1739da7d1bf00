namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class ErrorCheckWnd
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Release resources used
        /// </summary>
        /// <param name="disposing"></param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxMsgView = new System.Windows.Forms.ListBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxMsgView
            // 
            this.listBoxMsgView.ForeColor = System.Drawing.Color.Black;
            this.listBoxMsgView.FormattingEnabled = true;
            this.listBoxMsgView.HorizontalScrollbar = true;
            this.listBoxMsgView.ItemHeight = 15;
            this.listBoxMsgView.Location = new System.Drawing.Point(30, 26);
            this.listBoxMsgView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listBoxMsgView.Name = "listBoxMsgView";
            this.listBoxMsgView.Size = new System.Drawing.Size(1188, 514);
            this.listBoxMsgView.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Enabled = false;
            this.buttonClose.Location = new System.Drawing.Point(360, 561);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 38);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "OK";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(845, 561);
            this.buttonStop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(100, 38);
            this.buttonStop.TabIndex = 1;
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.OnButtonStop_Click);
            // 
            // ErrorCheckWnd
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1244, 620);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.listBoxMsgView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorCheckWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Error Check";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnErrorCheckWnd_FormClosing);
            this.Load += new System.EventHandler(this.OnErrorCheckWnd_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ListBox listBoxMsgView;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonStop;
    }
}
