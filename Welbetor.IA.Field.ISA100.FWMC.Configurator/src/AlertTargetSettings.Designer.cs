namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class AlertTargetSettings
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
            this.listViewDev = new System.Windows.Forms.ListView();
            this.columnHeaderCheck = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDevTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderEUI64 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderNetworkID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDevRole = new System.Windows.Forms.ColumnHeader();
            this.labelCommAlert = new System.Windows.Forms.Label();
            this.comboBoxCommAlert = new System.Windows.Forms.ComboBox();
            this.labelBatteryAlert = new System.Windows.Forms.Label();
            this.comboBoxBatteryAlert = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxAllDev
            // 
            this.checkBoxAllDev.AutoSize = true;
            this.checkBoxAllDev.Location = new System.Drawing.Point(16, 12);
            this.checkBoxAllDev.Name = "checkBoxAllDev";
            this.checkBoxAllDev.TabIndex = 0;
            this.checkBoxAllDev.Text = "All";
            this.checkBoxAllDev.UseVisualStyleBackColor = true;
            this.checkBoxAllDev.CheckedChanged += new System.EventHandler(this.OnCheckBoxAllDev_CheckedChanged);
            // 
            // listViewDev
            // 
            this.listViewDev.CheckBoxes = true;
            this.listViewDev.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCheck,
            this.columnHeaderDevTag,
            this.columnHeaderEUI64,
            this.columnHeaderNetworkID,
            this.columnHeaderDevRole});
            this.listViewDev.FullRowSelect = true;
            this.listViewDev.GridLines = true;
            this.listViewDev.HideSelection = false;
            this.listViewDev.Location = new System.Drawing.Point(16, 38);
            this.listViewDev.Name = "listViewDev";
            this.listViewDev.Size = new System.Drawing.Size(560, 280);
            this.listViewDev.TabIndex = 1;
            this.listViewDev.UseCompatibleStateImageBehavior = false;
            this.listViewDev.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderCheck
            // 
            this.columnHeaderCheck.Text = "";
            this.columnHeaderCheck.Width = 30;
            // 
            // columnHeaderDevTag
            // 
            this.columnHeaderDevTag.Text = "Device Tag";
            this.columnHeaderDevTag.Width = 160;
            // 
            // columnHeaderEUI64
            // 
            this.columnHeaderEUI64.Text = "EUI64";
            this.columnHeaderEUI64.Width = 160;
            // 
            // columnHeaderNetworkID
            // 
            this.columnHeaderNetworkID.Text = "Network ID";
            this.columnHeaderNetworkID.Width = 90;
            // 
            // columnHeaderDevRole
            // 
            this.columnHeaderDevRole.Text = "Device Role";
            this.columnHeaderDevRole.Width = 100;
            // 
            // labelCommAlert
            // 
            this.labelCommAlert.AutoSize = true;
            this.labelCommAlert.Location = new System.Drawing.Point(16, 334);
            this.labelCommAlert.Name = "labelCommAlert";
            this.labelCommAlert.TabIndex = 2;
            this.labelCommAlert.Text = "Communication Alert";
            // 
            // comboBoxCommAlert
            // 
            this.comboBoxCommAlert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCommAlert.Location = new System.Drawing.Point(160, 330);
            this.comboBoxCommAlert.Name = "comboBoxCommAlert";
            this.comboBoxCommAlert.Size = new System.Drawing.Size(180, 23);
            this.comboBoxCommAlert.TabIndex = 3;
            // 
            // labelBatteryAlert
            // 
            this.labelBatteryAlert.AutoSize = true;
            this.labelBatteryAlert.Location = new System.Drawing.Point(16, 366);
            this.labelBatteryAlert.Name = "labelBatteryAlert";
            this.labelBatteryAlert.TabIndex = 4;
            this.labelBatteryAlert.Text = "Battery Alert";
            // 
            // comboBoxBatteryAlert
            // 
            this.comboBoxBatteryAlert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBatteryAlert.Location = new System.Drawing.Point(160, 362);
            this.comboBoxBatteryAlert.Name = "comboBoxBatteryAlert";
            this.comboBoxBatteryAlert.Size = new System.Drawing.Size(180, 23);
            this.comboBoxBatteryAlert.TabIndex = 5;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(360, 400);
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
            this.buttonCancel.Location = new System.Drawing.Point(476, 400);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // AlertTargetSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(592, 452);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboBoxBatteryAlert);
            this.Controls.Add(this.labelBatteryAlert);
            this.Controls.Add(this.comboBoxCommAlert);
            this.Controls.Add(this.labelCommAlert);
            this.Controls.Add(this.listViewDev);
            this.Controls.Add(this.checkBoxAllDev);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertTargetSettings";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Alert Targets";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxAllDev;
        private System.Windows.Forms.ListView listViewDev;
        private System.Windows.Forms.ColumnHeader columnHeaderCheck;
        private System.Windows.Forms.ColumnHeader columnHeaderDevTag;
        private System.Windows.Forms.ColumnHeader columnHeaderEUI64;
        private System.Windows.Forms.ColumnHeader columnHeaderNetworkID;
        private System.Windows.Forms.ColumnHeader columnHeaderDevRole;
        private System.Windows.Forms.Label labelCommAlert;
        private System.Windows.Forms.ComboBox comboBoxCommAlert;
        private System.Windows.Forms.Label labelBatteryAlert;
        private System.Windows.Forms.ComboBox comboBoxBatteryAlert;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
