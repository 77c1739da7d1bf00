using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class FieldDevSettingWnd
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
            this.textBoxNetworkID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxDevTag = new System.Windows.Forms.TextBox();
            this.warningIconDevTag = new WarningIcon();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxEUI64 = new System.Windows.Forms.TextBox();
            this.warningIconEUI64 = new WarningIcon();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxJoinKey = new System.Windows.Forms.TextBox();
            this.warningIconJoinKey = new WarningIcon();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxDevRole = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxPrimary = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxSecondary = new System.Windows.Forms.ComboBox();
            this.warningIconSecondary = new WarningIcon();
            this.checkBoxDuocast = new System.Windows.Forms.CheckBox();
            this.checkBoxAlert = new System.Windows.Forms.CheckBox();
            this.checkBoxNotJoin = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 27);
            this.label1.Text = "Network ID";
            // 
            // textBoxNetworkID
            // 
            this.textBoxNetworkID.Name = "textBoxNetworkID";
            this.textBoxNetworkID.Location = new System.Drawing.Point(150, 24);
            this.textBoxNetworkID.Size = new System.Drawing.Size(260, 23);
            this.textBoxNetworkID.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 67);
            this.label2.Text = "Device Tag";
            // 
            // textBoxDevTag
            // 
            this.textBoxDevTag.Name = "textBoxDevTag";
            this.textBoxDevTag.Location = new System.Drawing.Point(150, 64);
            this.textBoxDevTag.Size = new System.Drawing.Size(260, 23);
            this.textBoxDevTag.MaxLength = 16;
            this.textBoxDevTag.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxDevTag.TextChanged += new System.EventHandler(this.OnTextBoxDevTag_TextChanged);
            this.textBoxDevTag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxDevTag_KeyPress);
            // 
            // warningIconDevTag
            // 
            this.warningIconDevTag.Name = "warningIconDevTag";
            this.warningIconDevTag.Location = new System.Drawing.Point(418, 66);
            this.warningIconDevTag.Size = new System.Drawing.Size(19, 19);
            this.warningIconDevTag.TabStop = false;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 107);
            this.label3.Text = "EUI64";
            // 
            // textBoxEUI64
            // 
            this.textBoxEUI64.Name = "textBoxEUI64";
            this.textBoxEUI64.Location = new System.Drawing.Point(150, 104);
            this.textBoxEUI64.Size = new System.Drawing.Size(260, 23);
            this.textBoxEUI64.MaxLength = 16;
            this.textBoxEUI64.TextChanged += new System.EventHandler(this.OnTextBoxEUI64_TextChanged);
            // 
            // warningIconEUI64
            // 
            this.warningIconEUI64.Name = "warningIconEUI64";
            this.warningIconEUI64.Location = new System.Drawing.Point(418, 106);
            this.warningIconEUI64.Size = new System.Drawing.Size(19, 19);
            this.warningIconEUI64.TabStop = false;
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 147);
            this.label4.Text = "Join Key";
            // 
            // textBoxJoinKey
            // 
            this.textBoxJoinKey.Name = "textBoxJoinKey";
            this.textBoxJoinKey.Location = new System.Drawing.Point(150, 144);
            this.textBoxJoinKey.Size = new System.Drawing.Size(260, 23);
            this.textBoxJoinKey.MaxLength = 32;
            this.textBoxJoinKey.TextChanged += new System.EventHandler(this.OnTextBoxJoinKey_TextChanged);
            // 
            // warningIconJoinKey
            // 
            this.warningIconJoinKey.Name = "warningIconJoinKey";
            this.warningIconJoinKey.Location = new System.Drawing.Point(418, 146);
            this.warningIconJoinKey.Size = new System.Drawing.Size(19, 19);
            this.warningIconJoinKey.TabStop = false;
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 187);
            this.label5.Text = "Device Role";
            // 
            // comboBoxDevRole
            // 
            this.comboBoxDevRole.Name = "comboBoxDevRole";
            this.comboBoxDevRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevRole.FormattingEnabled = true;
            this.comboBoxDevRole.Location = new System.Drawing.Point(150, 184);
            this.comboBoxDevRole.Size = new System.Drawing.Size(260, 23);
            this.comboBoxDevRole.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxDevRole_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 227);
            this.label6.Text = "Primary Router";
            // 
            // comboBoxPrimary
            // 
            this.comboBoxPrimary.Name = "comboBoxPrimary";
            this.comboBoxPrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrimary.FormattingEnabled = true;
            this.comboBoxPrimary.Location = new System.Drawing.Point(150, 224);
            this.comboBoxPrimary.Size = new System.Drawing.Size(260, 23);
            this.comboBoxPrimary.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxParent_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 267);
            this.label7.Text = "Secondary Router";
            // 
            // comboBoxSecondary
            // 
            this.comboBoxSecondary.Name = "comboBoxSecondary";
            this.comboBoxSecondary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSecondary.FormattingEnabled = true;
            this.comboBoxSecondary.Location = new System.Drawing.Point(150, 264);
            this.comboBoxSecondary.Size = new System.Drawing.Size(260, 23);
            this.comboBoxSecondary.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxParent_SelectedIndexChanged);
            // 
            // warningIconSecondary
            // 
            this.warningIconSecondary.Name = "warningIconSecondary";
            this.warningIconSecondary.Location = new System.Drawing.Point(418, 266);
            this.warningIconSecondary.Size = new System.Drawing.Size(19, 19);
            this.warningIconSecondary.TabStop = false;
            // 
            // checkBoxDuocast
            // 
            this.checkBoxDuocast.Name = "checkBoxDuocast";
            this.checkBoxDuocast.AutoSize = true;
            this.checkBoxDuocast.Location = new System.Drawing.Point(150, 304);
            this.checkBoxDuocast.Text = "Duocast";
            this.checkBoxDuocast.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlert
            // 
            this.checkBoxAlert.Name = "checkBoxAlert";
            this.checkBoxAlert.AutoSize = true;
            this.checkBoxAlert.Location = new System.Drawing.Point(250, 304);
            this.checkBoxAlert.Text = "Alert";
            this.checkBoxAlert.UseVisualStyleBackColor = true;
            // 
            // checkBoxNotJoin
            // 
            this.checkBoxNotJoin.Name = "checkBoxNotJoin";
            this.checkBoxNotJoin.AutoSize = true;
            this.checkBoxNotJoin.Location = new System.Drawing.Point(330, 304);
            this.checkBoxNotJoin.Text = "Not Joined";
            this.checkBoxNotJoin.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Location = new System.Drawing.Point(90, 348);
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(250, 348);
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FieldDevSettingWnd
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(450, 404);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxNotJoin);
            this.Controls.Add(this.checkBoxAlert);
            this.Controls.Add(this.checkBoxDuocast);
            this.Controls.Add(this.warningIconSecondary);
            this.Controls.Add(this.comboBoxSecondary);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBoxPrimary);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBoxDevRole);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.warningIconJoinKey);
            this.Controls.Add(this.textBoxJoinKey);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.warningIconEUI64);
            this.Controls.Add(this.textBoxEUI64);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.warningIconDevTag);
            this.Controls.Add(this.textBoxDevTag);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxNetworkID);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FieldDevSettingWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Field Device";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxNetworkID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxDevTag;
        private WarningIcon warningIconDevTag;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxEUI64;
        private WarningIcon warningIconEUI64;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxJoinKey;
        private WarningIcon warningIconJoinKey;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxDevRole;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxPrimary;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxSecondary;
        private WarningIcon warningIconSecondary;
        private System.Windows.Forms.CheckBox checkBoxDuocast;
        private System.Windows.Forms.CheckBox checkBoxAlert;
        private System.Windows.Forms.CheckBox checkBoxNotJoin;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
