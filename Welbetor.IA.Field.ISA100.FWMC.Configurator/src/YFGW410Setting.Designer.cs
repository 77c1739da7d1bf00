namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class YFGW410Setting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナ で生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.checkBoxEnableTrialMode2 = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableTrialMode = new System.Windows.Forms.CheckBox();
            this.checkBoxSetL2SWEnabled = new System.Windows.Forms.CheckBox();
            this.warningIconDevTag = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.checkBoxSetRDEnable = new System.Windows.Forms.CheckBox();
            this.textBoxEditDeviceTag = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.MinimumSize = new System.Drawing.Size(1025, 655);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1030, 660);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.checkBoxEnableTrialMode2);
            this.tabPage1.Controls.Add(this.checkBoxEnableTrialMode);
            this.tabPage1.Controls.Add(this.checkBoxSetL2SWEnabled);
            this.tabPage1.Controls.Add(this.warningIconDevTag);
            this.tabPage1.Controls.Add(this.checkBoxSetRDEnable);
            this.tabPage1.Controls.Add(this.textBoxEditDeviceTag);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.ForeColor = System.Drawing.Color.Black;
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(1022, 632);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "YFGW410 Settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableTrialMode2
            // 
            this.checkBoxEnableTrialMode2.AutoSize = true;
            this.checkBoxEnableTrialMode2.Location = new System.Drawing.Point(147, 312);
            this.checkBoxEnableTrialMode2.Name = "checkBoxEnableTrialMode2";
            this.checkBoxEnableTrialMode2.Size = new System.Drawing.Size(127, 19);
            this.checkBoxEnableTrialMode2.TabIndex = 8;
            this.checkBoxEnableTrialMode2.Text = "Enable Trial Mode2";
            this.checkBoxEnableTrialMode2.UseVisualStyleBackColor = true;
            this.checkBoxEnableTrialMode2.Visible = false;
            this.checkBoxEnableTrialMode2.CheckedChanged += new System.EventHandler(this.OnCheckBoxEnableTrialMode2_CheckedChanged);
            // 
            // checkBoxEnableTrialMode
            // 
            this.checkBoxEnableTrialMode.AutoSize = true;
            this.checkBoxEnableTrialMode.Location = new System.Drawing.Point(147, 287);
            this.checkBoxEnableTrialMode.Name = "checkBoxEnableTrialMode";
            this.checkBoxEnableTrialMode.Size = new System.Drawing.Size(127, 19);
            this.checkBoxEnableTrialMode.TabIndex = 7;
            this.checkBoxEnableTrialMode.Text = "Enable Trial Mode1";
            this.checkBoxEnableTrialMode.UseVisualStyleBackColor = true;
            this.checkBoxEnableTrialMode.Visible = false;
            // 
            // checkBoxSetL2SWEnabled
            // 
            this.checkBoxSetL2SWEnabled.AutoSize = true;
            this.checkBoxSetL2SWEnabled.Location = new System.Drawing.Point(188, 221);
            this.checkBoxSetL2SWEnabled.Name = "checkBoxSetL2SWEnabled";
            this.checkBoxSetL2SWEnabled.Size = new System.Drawing.Size(362, 19);
            this.checkBoxSetL2SWEnabled.TabIndex = 6;
            this.checkBoxSetL2SWEnabled.Text = "Use external Layer 2 switch for Field Wireless Backbone Interface";
            this.checkBoxSetL2SWEnabled.UseVisualStyleBackColor = true;
            // 
            // warningIconDevTag
            // 
            this.warningIconDevTag.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconDevTag.Location = new System.Drawing.Point(489, 101);
            this.warningIconDevTag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.warningIconDevTag.Name = "warningIconDevTag";
            this.warningIconDevTag.Size = new System.Drawing.Size(16, 15);
            this.warningIconDevTag.TabIndex = 2;
            this.warningIconDevTag.TabStop = false;
            // 
            // checkBoxSetRDEnable
            // 
            this.checkBoxSetRDEnable.AutoSize = true;
            this.checkBoxSetRDEnable.Checked = true;
            this.checkBoxSetRDEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSetRDEnable.Enabled = false;
            this.checkBoxSetRDEnable.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSetRDEnable.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSetRDEnable.Location = new System.Drawing.Point(147, 175);
            this.checkBoxSetRDEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxSetRDEnable.Name = "checkBoxSetRDEnable";
            this.checkBoxSetRDEnable.Size = new System.Drawing.Size(127, 19);
            this.checkBoxSetRDEnable.TabIndex = 4;
            this.checkBoxSetRDEnable.Text = "Enable redundancy";
            this.checkBoxSetRDEnable.UseVisualStyleBackColor = true;
            this.checkBoxSetRDEnable.CheckedChanged += new System.EventHandler(this.OnCheckBoxSetRDEnable_CheckedChanged);
            // 
            // textBoxEditDeviceTag
            // 
            this.textBoxEditDeviceTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEditDeviceTag.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxEditDeviceTag.ForeColor = System.Drawing.Color.Black;
            this.textBoxEditDeviceTag.Location = new System.Drawing.Point(285, 97);
            this.textBoxEditDeviceTag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxEditDeviceTag.MaxLength = 16;
            this.textBoxEditDeviceTag.Name = "textBoxEditDeviceTag";
            this.textBoxEditDeviceTag.Size = new System.Drawing.Size(191, 23);
            this.textBoxEditDeviceTag.TabIndex = 1;
            this.textBoxEditDeviceTag.Text = "YFGW410";
            this.textBoxEditDeviceTag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxEditDeviceTag_KeyPress);
            this.textBoxEditDeviceTag.Leave += new System.EventHandler(this.OnTextBoxEditDeviceTag_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(642, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Required to restart all Backbone Devices";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(143, 101);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "Device Tag";
            // 
            // YFGW410Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "YFGW410Setting";
            this.Size = new System.Drawing.Size(1030, 700);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxEditDeviceTag;
        private Common.WarningIcon warningIconDevTag;
        private System.Windows.Forms.CheckBox checkBoxSetRDEnable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxSetL2SWEnabled;
        private System.Windows.Forms.CheckBox checkBoxEnableTrialMode;
        private System.Windows.Forms.CheckBox checkBoxEnableTrialMode2;
    }
}
