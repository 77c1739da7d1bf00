namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class CoefficientSettings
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
            this.labelTxAdv = new System.Windows.Forms.Label();
            this.numericUpDownTxAdv = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTxAdv)).BeginInit();
            this.labelTx = new System.Windows.Forms.Label();
            this.numericUpDownTx = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTx)).BeginInit();
            this.labelRxAdv = new System.Windows.Forms.Label();
            this.numericUpDownRxAdv = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRxAdv)).BeginInit();
            this.labelRx1 = new System.Windows.Forms.Label();
            this.numericUpDownRx1 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRx1)).BeginInit();
            this.labelRx2 = new System.Windows.Forms.Label();
            this.numericUpDownRx2 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRx2)).BeginInit();
            this.labelBase = new System.Windows.Forms.Label();
            this.numericUpDownBase = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBase)).BeginInit();
            this.labelSens = new System.Windows.Forms.Label();
            this.numericUpDownSens = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSens)).BeginInit();
            this.labelAct = new System.Windows.Forms.Label();
            this.numericUpDownAct = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAct)).BeginInit();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTxAdv
            // 
            this.labelTxAdv.AutoSize = true;
            this.labelTxAdv.Location = new System.Drawing.Point(22, 23);
            this.labelTxAdv.Name = "labelTxAdv";
            this.labelTxAdv.TabIndex = 0;
            this.labelTxAdv.Text = "Tx (Advertisement)";
            // 
            // numericUpDownTxAdv
            // 
            this.numericUpDownTxAdv.DecimalPlaces = 2;
            this.numericUpDownTxAdv.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownTxAdv.Location = new System.Drawing.Point(160, 20);
            this.numericUpDownTxAdv.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownTxAdv.Name = "numericUpDownTxAdv";
            this.numericUpDownTxAdv.Size = new System.Drawing.Size(120, 23);
            this.numericUpDownTxAdv.TabIndex = 1;
            // 
            // labelTx
            // 
            this.labelTx.AutoSize = true;
            this.labelTx.Location = new System.Drawing.Point(22, 57);
            this.labelTx.Name = "labelTx";
            this.labelTx.TabIndex = 2;
            this.labelTx.Text = "Tx";
            // 
            // numericUpDownTx
            // 
            this.numericUpDownTx.DecimalPlaces = 2;
            this.numericUpDownTx.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownTx.Location = new System.Drawing.Point(160, 54);
            this.numericUpDownTx.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownTx.Name = "numericUpDownTx";
            this.numericUpDownTx.Size = new System.Drawing.Size(120, 23);
            this.numericUpDownTx.TabIndex = 3;
            // 
            // labelRxAdv
            // 
            this.labelRxAdv.AutoSize = true;
            this.labelRxAdv.Location = new System.Drawing.Point(22, 91);
            this.labelRxAdv.Name = "labelRxAdv";
            this.labelRxAdv.TabIndex = 4;
            this.labelRxAdv.Text = "Rx (Scan)";
            // 
            // numericUpDownRxAdv
            // 
            this.numericUpDownRxAdv.DecimalPlaces = 2;
            this.numericUpDownRxAdv.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownRxAdv.Location = new System.Drawing.Point(160, 88);
            this.numericUpDownRxAdv.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownRxAdv.Name = "numericUpDownRxAdv";
            this.numericUpDownRxAdv.Size = new System.Drawing.Size(120, 23);
            this.numericUpDownRxAdv.TabIndex = 5;
            // 
            // labelRx1
            // 
            this.labelRx1.AutoSize = true;
            this.labelRx1.Location = new System.Drawing.Point(22, 125);
            this.labelRx1.Name = "labelRx1";
            this.labelRx1.TabIndex = 6;
            this.labelRx1.Text = "Rx 1";
            // 
            // numericUpDownRx1
            // 
            this.numericUpDownRx1.DecimalPlaces = 2;
            this.numericUpDownRx1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownRx1.Location = new System.Drawing.Point(160, 122);
            this.numericUpDownRx1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownRx1.Name = "numericUpDownRx1";
            this.numericUpDownRx1.Size = new System.Drawing.Size(120, 23);
            this.numericUpDownRx1.TabIndex = 7;
            // 
            // labelRx2
            // 
            this.labelRx2.AutoSize = true;
            this.labelRx2.Location = new System.Drawing.Point(22, 159);
            this.labelRx2.Name = "labelRx2";
            this.labelRx2.TabIndex = 8;
            this.labelRx2.Text = "Rx 2";
            // 
            // numericUpDownRx2
            // 
            this.numericUpDownRx2.DecimalPlaces = 2;
            this.numericUpDownRx2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownRx2.Location = new System.Drawing.Point(160, 156);
            this.numericUpDownRx2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownRx2.Name = "numericUpDownRx2";
            this.numericUpDownRx2.Size = new System.Drawing.Size(120, 23);
            this.numericUpDownRx2.TabIndex = 9;
            // 
            // labelBase
            // 
            this.labelBase.AutoSize = true;
            this.labelBase.Location = new System.Drawing.Point(22, 193);
            this.labelBase.Name = "labelBase";
            this.labelBase.TabIndex = 10;
            this.labelBase.Text = "Base";
            // 
            // numericUpDownBase
            // 
            this.numericUpDownBase.DecimalPlaces = 2;
            this.numericUpDownBase.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownBase.Location = new System.Drawing.Point(160, 190);
            this.numericUpDownBase.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownBase.Name = "numericUpDownBase";
            this.numericUpDownBase.Size = new System.Drawing.Size(120, 23);
            this.numericUpDownBase.TabIndex = 11;
            // 
            // labelSens
            // 
            this.labelSens.AutoSize = true;
            this.labelSens.Location = new System.Drawing.Point(22, 227);
            this.labelSens.Name = "labelSens";
            this.labelSens.TabIndex = 12;
            this.labelSens.Text = "Sensor";
            // 
            // numericUpDownSens
            // 
            this.numericUpDownSens.DecimalPlaces = 2;
            this.numericUpDownSens.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownSens.Location = new System.Drawing.Point(160, 224);
            this.numericUpDownSens.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownSens.Name = "numericUpDownSens";
            this.numericUpDownSens.Size = new System.Drawing.Size(120, 23);
            this.numericUpDownSens.TabIndex = 13;
            // 
            // labelAct
            // 
            this.labelAct.AutoSize = true;
            this.labelAct.Location = new System.Drawing.Point(22, 261);
            this.labelAct.Name = "labelAct";
            this.labelAct.TabIndex = 14;
            this.labelAct.Text = "Actuator";
            // 
            // numericUpDownAct
            // 
            this.numericUpDownAct.DecimalPlaces = 2;
            this.numericUpDownAct.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownAct.Location = new System.Drawing.Point(160, 258);
            this.numericUpDownAct.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownAct.Name = "numericUpDownAct";
            this.numericUpDownAct.Size = new System.Drawing.Size(120, 23);
            this.numericUpDownAct.TabIndex = 15;
            // 
            // buttonDefault
            // 
            this.buttonDefault.Location = new System.Drawing.Point(14, 302);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(90, 38);
            this.buttonDefault.TabIndex = 16;
            this.buttonDefault.Text = "Default";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.OnButtonDefault_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(110, 302);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 38);
            this.buttonOK.TabIndex = 17;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(206, 302);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 38);
            this.buttonCancel.TabIndex = 18;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // CoefficientSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(310, 356);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.numericUpDownTxAdv);
            this.Controls.Add(this.labelTxAdv);
            this.Controls.Add(this.numericUpDownTx);
            this.Controls.Add(this.labelTx);
            this.Controls.Add(this.numericUpDownRxAdv);
            this.Controls.Add(this.labelRxAdv);
            this.Controls.Add(this.numericUpDownRx1);
            this.Controls.Add(this.labelRx1);
            this.Controls.Add(this.numericUpDownRx2);
            this.Controls.Add(this.labelRx2);
            this.Controls.Add(this.numericUpDownBase);
            this.Controls.Add(this.labelBase);
            this.Controls.Add(this.numericUpDownSens);
            this.Controls.Add(this.labelSens);
            this.Controls.Add(this.numericUpDownAct);
            this.Controls.Add(this.labelAct);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CoefficientSettings";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Coefficient Settings";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTxAdv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRxAdv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRx2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAct)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTxAdv;
        private System.Windows.Forms.NumericUpDown numericUpDownTxAdv;
        private System.Windows.Forms.Label labelTx;
        private System.Windows.Forms.NumericUpDown numericUpDownTx;
        private System.Windows.Forms.Label labelRxAdv;
        private System.Windows.Forms.NumericUpDown numericUpDownRxAdv;
        private System.Windows.Forms.Label labelRx1;
        private System.Windows.Forms.NumericUpDown numericUpDownRx1;
        private System.Windows.Forms.Label labelRx2;
        private System.Windows.Forms.NumericUpDown numericUpDownRx2;
        private System.Windows.Forms.Label labelBase;
        private System.Windows.Forms.NumericUpDown numericUpDownBase;
        private System.Windows.Forms.Label labelSens;
        private System.Windows.Forms.NumericUpDown numericUpDownSens;
        private System.Windows.Forms.Label labelAct;
        private System.Windows.Forms.NumericUpDown numericUpDownAct;
        private System.Windows.Forms.Button buttonDefault;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
