namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    partial class ISA100CommentSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxSizeSelect = new System.Windows.Forms.ComboBox();
            this.buttonColorSelect = new System.Windows.Forms.Button();
            this.richTextBoxContentEdit = new System.Windows.Forms.RichTextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.warningIconContentEdit = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Size:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Color:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Text:";
            // 
            // comboBoxSizeSelect
            // 
            this.comboBoxSizeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSizeSelect.FormattingEnabled = true;
            this.comboBoxSizeSelect.Location = new System.Drawing.Point(83, 23);
            this.comboBoxSizeSelect.Name = "comboBoxSizeSelect";
            this.comboBoxSizeSelect.Size = new System.Drawing.Size(135, 23);
            this.comboBoxSizeSelect.TabIndex = 1;
            // 
            // buttonColorSelect
            // 
            this.buttonColorSelect.Location = new System.Drawing.Point(83, 72);
            this.buttonColorSelect.Name = "buttonColorSelect";
            this.buttonColorSelect.Size = new System.Drawing.Size(84, 27);
            this.buttonColorSelect.TabIndex = 2;
            this.buttonColorSelect.Text = "Select Color";
            this.buttonColorSelect.UseVisualStyleBackColor = true;
            this.buttonColorSelect.Click += new System.EventHandler(this.ButtonColorSelect_Click);
            // 
            // richTextBoxContentEdit
            // 
            this.richTextBoxContentEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxContentEdit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.richTextBoxContentEdit.Location = new System.Drawing.Point(89, 120);
            this.richTextBoxContentEdit.MaxLength = 16;
            this.richTextBoxContentEdit.Name = "richTextBoxContentEdit";
            this.richTextBoxContentEdit.ShortcutsEnabled = false;
            this.richTextBoxContentEdit.Size = new System.Drawing.Size(150, 68);
            this.richTextBoxContentEdit.TabIndex = 11;
            this.richTextBoxContentEdit.Text = "";
            this.richTextBoxContentEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnRichTextBoxContentEdit_KeyPress);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(35, 225);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(180, 225);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // warningIconContentEdit
            // 
            this.warningIconContentEdit.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconContentEdit.Location = new System.Drawing.Point(246, 123);
            this.warningIconContentEdit.Name = "warningIconContentEdit";
            this.warningIconContentEdit.Size = new System.Drawing.Size(16, 15);
            this.warningIconContentEdit.TabIndex = 13;
            // 
            // ISA100CommentSetting
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 280);
            this.Controls.Add(this.warningIconContentEdit);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.richTextBoxContentEdit);
            this.Controls.Add(this.buttonColorSelect);
            this.Controls.Add(this.comboBoxSizeSelect);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ISA100CommentSetting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Comment Settings";
            this.Load += new System.EventHandler(this.ISA100CommentSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxSizeSelect;
        private System.Windows.Forms.Button buttonColorSelect;
        private System.Windows.Forms.RichTextBox richTextBoxContentEdit;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private WarningIcon warningIconContentEdit;
    }
}
