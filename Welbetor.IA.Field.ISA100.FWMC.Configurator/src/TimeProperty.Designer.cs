namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class TimeProperty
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
            this.labelGatewayTime = new System.Windows.Forms.Label();
            this.labelGatewayTimeValue = new System.Windows.Forms.Label();
            this.labelOffset = new System.Windows.Forms.Label();
            this.labelOffsetValue = new System.Windows.Forms.Label();
            this.labelNewTime = new System.Windows.Forms.Label();
            this.dateTimePickerNewTime = new System.Windows.Forms.DateTimePicker();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelGatewayTime
            // 
            this.labelGatewayTime.AutoSize = true;
            this.labelGatewayTime.Location = new System.Drawing.Point(22, 24);
            this.labelGatewayTime.Name = "labelGatewayTime";
            this.labelGatewayTime.TabIndex = 0;
            this.labelGatewayTime.Text = "Gateway Time";
            // 
            // labelGatewayTimeValue
            // 
            this.labelGatewayTimeValue.AutoSize = true;
            this.labelGatewayTimeValue.Location = new System.Drawing.Point(140, 24);
            this.labelGatewayTimeValue.Name = "labelGatewayTimeValue";
            this.labelGatewayTimeValue.TabIndex = 1;
            this.labelGatewayTimeValue.Text = "-";
            // 
            // labelOffset
            // 
            this.labelOffset.AutoSize = true;
            this.labelOffset.Location = new System.Drawing.Point(22, 56);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.TabIndex = 2;
            this.labelOffset.Text = "Time Offset";
            // 
            // labelOffsetValue
            // 
            this.labelOffsetValue.AutoSize = true;
            this.labelOffsetValue.Location = new System.Drawing.Point(140, 56);
            this.labelOffsetValue.Name = "labelOffsetValue";
            this.labelOffsetValue.TabIndex = 3;
            this.labelOffsetValue.Text = "-";
            // 
            // labelNewTime
            // 
            this.labelNewTime.AutoSize = true;
            this.labelNewTime.Location = new System.Drawing.Point(22, 92);
            this.labelNewTime.Name = "labelNewTime";
            this.labelNewTime.TabIndex = 4;
            this.labelNewTime.Text = "New Time";
            // 
            // dateTimePickerNewTime
            // 
            this.dateTimePickerNewTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePickerNewTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerNewTime.Location = new System.Drawing.Point(140, 88);
            this.dateTimePickerNewTime.Name = "dateTimePickerNewTime";
            this.dateTimePickerNewTime.Size = new System.Drawing.Size(180, 23);
            this.dateTimePickerNewTime.TabIndex = 5;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(50, 136);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(200, 136);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // TimeProperty
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(350, 190);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dateTimePickerNewTime);
            this.Controls.Add(this.labelNewTime);
            this.Controls.Add(this.labelOffsetValue);
            this.Controls.Add(this.labelOffset);
            this.Controls.Add(this.labelGatewayTimeValue);
            this.Controls.Add(this.labelGatewayTime);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeProperty";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Time Settings";
            this.Load += new System.EventHandler(this.TimeProperty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelGatewayTime;
        private System.Windows.Forms.Label labelGatewayTimeValue;
        private System.Windows.Forms.Label labelOffset;
        private System.Windows.Forms.Label labelOffsetValue;
        private System.Windows.Forms.Label labelNewTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerNewTime;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
