using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class AreaGroupDevSettingWnd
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
            this.textBoxGroupName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkedListBoxMember = new System.Windows.Forms.CheckedListBox();
            this.warningIconMember = new WarningIcon();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxPrimary = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxSecondary = new System.Windows.Forms.ComboBox();
            this.warningIconSecondary = new WarningIcon();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 27);
            this.label1.Text = "Group";
            // 
            // textBoxGroupName
            // 
            this.textBoxGroupName.Name = "textBoxGroupName";
            this.textBoxGroupName.Location = new System.Drawing.Point(150, 24);
            this.textBoxGroupName.Size = new System.Drawing.Size(220, 23);
            this.textBoxGroupName.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 62);
            this.label2.Text = "Members";
            // 
            // checkedListBoxMember
            // 
            this.checkedListBoxMember.Name = "checkedListBoxMember";
            this.checkedListBoxMember.CheckOnClick = true;
            this.checkedListBoxMember.FormattingEnabled = true;
            this.checkedListBoxMember.Location = new System.Drawing.Point(150, 62);
            this.checkedListBoxMember.Size = new System.Drawing.Size(220, 202);
            this.checkedListBoxMember.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnCheckedListBoxMember_ItemCheck);
            // 
            // warningIconMember
            // 
            this.warningIconMember.Name = "warningIconMember";
            this.warningIconMember.Location = new System.Drawing.Point(378, 64);
            this.warningIconMember.Size = new System.Drawing.Size(19, 19);
            this.warningIconMember.TabStop = false;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 283);
            this.label3.Text = "Primary Router";
            // 
            // comboBoxPrimary
            // 
            this.comboBoxPrimary.Name = "comboBoxPrimary";
            this.comboBoxPrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrimary.FormattingEnabled = true;
            this.comboBoxPrimary.Location = new System.Drawing.Point(150, 280);
            this.comboBoxPrimary.Size = new System.Drawing.Size(220, 23);
            this.comboBoxPrimary.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxParent_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 323);
            this.label4.Text = "Secondary Router";
            // 
            // comboBoxSecondary
            // 
            this.comboBoxSecondary.Name = "comboBoxSecondary";
            this.comboBoxSecondary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSecondary.FormattingEnabled = true;
            this.comboBoxSecondary.Location = new System.Drawing.Point(150, 320);
            this.comboBoxSecondary.Size = new System.Drawing.Size(220, 23);
            this.comboBoxSecondary.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxParent_SelectedIndexChanged);
            // 
            // warningIconSecondary
            // 
            this.warningIconSecondary.Name = "warningIconSecondary";
            this.warningIconSecondary.Location = new System.Drawing.Point(378, 322);
            this.warningIconSecondary.Size = new System.Drawing.Size(19, 19);
            this.warningIconSecondary.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Location = new System.Drawing.Point(70, 366);
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(230, 366);
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // AreaGroupDevSettingWnd
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(410, 420);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.warningIconSecondary);
            this.Controls.Add(this.comboBoxSecondary);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxPrimary);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.warningIconMember);
            this.Controls.Add(this.checkedListBoxMember);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxGroupName);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AreaGroupDevSettingWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Group";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AreaGroupDevSettingWnd_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxGroupName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox checkedListBoxMember;
        private WarningIcon warningIconMember;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxPrimary;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxSecondary;
        private WarningIcon warningIconSecondary;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
