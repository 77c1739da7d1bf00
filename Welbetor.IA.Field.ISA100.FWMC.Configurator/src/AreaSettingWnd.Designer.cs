using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class AreaSettingWnd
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
            this.textBoxAreaName = new System.Windows.Forms.TextBox();
            this.warningIconAreaName = new WarningIcon();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxNetworkID = new System.Windows.Forms.ComboBox();
            this.warningIconNetworkID = new WarningIcon();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxBackground = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonClearImage = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 27);
            this.label1.Text = "Area Name";
            // 
            // textBoxAreaName
            // 
            this.textBoxAreaName.Name = "textBoxAreaName";
            this.textBoxAreaName.Location = new System.Drawing.Point(150, 24);
            this.textBoxAreaName.Size = new System.Drawing.Size(220, 23);
            this.textBoxAreaName.MaxLength = 16;
            this.textBoxAreaName.TextChanged += new System.EventHandler(this.OnTextBoxAreaName_TextChanged);
            this.textBoxAreaName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAreaName_KeyPress);
            // 
            // warningIconAreaName
            // 
            this.warningIconAreaName.Name = "warningIconAreaName";
            this.warningIconAreaName.Location = new System.Drawing.Point(378, 26);
            this.warningIconAreaName.Size = new System.Drawing.Size(19, 19);
            this.warningIconAreaName.TabStop = false;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 67);
            this.label2.Text = "Network ID";
            // 
            // comboBoxNetworkID
            // 
            this.comboBoxNetworkID.Name = "comboBoxNetworkID";
            this.comboBoxNetworkID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNetworkID.FormattingEnabled = true;
            this.comboBoxNetworkID.Location = new System.Drawing.Point(150, 64);
            this.comboBoxNetworkID.Size = new System.Drawing.Size(220, 23);
            // 
            // warningIconNetworkID
            // 
            this.warningIconNetworkID.Name = "warningIconNetworkID";
            this.warningIconNetworkID.Location = new System.Drawing.Point(378, 66);
            this.warningIconNetworkID.Size = new System.Drawing.Size(19, 19);
            this.warningIconNetworkID.TabStop = false;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 107);
            this.label3.Text = "Description";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Location = new System.Drawing.Point(150, 104);
            this.textBoxDescription.Size = new System.Drawing.Size(220, 23);
            this.textBoxDescription.MaxLength = 200;
            this.textBoxDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxDescription_KeyPress);
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 147);
            this.label4.Text = "Background Image";
            // 
            // textBoxBackground
            // 
            this.textBoxBackground.Name = "textBoxBackground";
            this.textBoxBackground.Location = new System.Drawing.Point(150, 144);
            this.textBoxBackground.Size = new System.Drawing.Size(220, 23);
            this.textBoxBackground.ReadOnly = true;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Location = new System.Drawing.Point(150, 178);
            this.buttonBrowse.Size = new System.Drawing.Size(100, 38);
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.OnButtonBrowse_Click);
            // 
            // buttonClearImage
            // 
            this.buttonClearImage.Name = "buttonClearImage";
            this.buttonClearImage.Location = new System.Drawing.Point(270, 178);
            this.buttonClearImage.Size = new System.Drawing.Size(100, 38);
            this.buttonClearImage.Text = "Clear";
            this.buttonClearImage.UseVisualStyleBackColor = true;
            this.buttonClearImage.Click += new System.EventHandler(this.OnButtonClearImage_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Location = new System.Drawing.Point(70, 236);
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(230, 236);
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // AreaSettingWnd
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(410, 290);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonClearImage);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.textBoxBackground);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.warningIconNetworkID);
            this.Controls.Add(this.comboBoxNetworkID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.warningIconAreaName);
            this.Controls.Add(this.textBoxAreaName);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AreaSettingWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Area";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxAreaName;
        private WarningIcon warningIconAreaName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxNetworkID;
        private WarningIcon warningIconNetworkID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxBackground;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Button buttonClearImage;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
