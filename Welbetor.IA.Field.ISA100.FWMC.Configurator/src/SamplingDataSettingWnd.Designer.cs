using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class SamplingDataSettingWnd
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
            this.textBoxDevTag = new System.Windows.Forms.TextBox();
            this.warningIconDevTag = new WarningIcon();
            this.buttonSelectDev = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxCFFile = new System.Windows.Forms.ComboBox();
            this.buttonImportCF = new System.Windows.Forms.Button();
            this.buttonDeleteCF = new System.Windows.Forms.Button();
            this.tabControlPage = new System.Windows.Forms.TabControl();
            this.tabPageRead = new System.Windows.Forms.TabPage();
            this.samplingDataViewRead = new SamplingDataView();
            this.tabPageWrite = new System.Windows.Forms.TabPage();
            this.samplingDataViewWrite = new SamplingDataView();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 20);
            this.label1.Text = "Device Tag";
            // 
            // textBoxDevTag
            // 
            this.textBoxDevTag.Name = "textBoxDevTag";
            this.textBoxDevTag.Location = new System.Drawing.Point(120, 17);
            this.textBoxDevTag.Size = new System.Drawing.Size(420, 23);
            this.textBoxDevTag.ReadOnly = true;
            // 
            // warningIconDevTag
            // 
            this.warningIconDevTag.Name = "warningIconDevTag";
            this.warningIconDevTag.Location = new System.Drawing.Point(546, 19);
            this.warningIconDevTag.Size = new System.Drawing.Size(19, 19);
            this.warningIconDevTag.TabStop = false;
            // 
            // buttonSelectDev
            // 
            this.buttonSelectDev.Name = "buttonSelectDev";
            this.buttonSelectDev.Location = new System.Drawing.Point(572, 10);
            this.buttonSelectDev.Size = new System.Drawing.Size(100, 38);
            this.buttonSelectDev.Text = "Select...";
            this.buttonSelectDev.UseVisualStyleBackColor = true;
            this.buttonSelectDev.Click += new System.EventHandler(this.OnButtonSelectDev_Click);
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 62);
            this.label2.Text = "CF File";
            // 
            // comboBoxCFFile
            // 
            this.comboBoxCFFile.Name = "comboBoxCFFile";
            this.comboBoxCFFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCFFile.FormattingEnabled = true;
            this.comboBoxCFFile.Location = new System.Drawing.Point(120, 59);
            this.comboBoxCFFile.Size = new System.Drawing.Size(420, 23);
            this.comboBoxCFFile.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxCFFile_SelectedIndexChanged);
            // 
            // buttonImportCF
            // 
            this.buttonImportCF.Name = "buttonImportCF";
            this.buttonImportCF.Location = new System.Drawing.Point(572, 52);
            this.buttonImportCF.Size = new System.Drawing.Size(100, 38);
            this.buttonImportCF.Text = "Import...";
            this.buttonImportCF.UseVisualStyleBackColor = true;
            this.buttonImportCF.Click += new System.EventHandler(this.OnButtonImportCF_Click);
            // 
            // buttonDeleteCF
            // 
            this.buttonDeleteCF.Name = "buttonDeleteCF";
            this.buttonDeleteCF.Location = new System.Drawing.Point(680, 52);
            this.buttonDeleteCF.Size = new System.Drawing.Size(100, 38);
            this.buttonDeleteCF.Text = "Delete...";
            this.buttonDeleteCF.UseVisualStyleBackColor = true;
            this.buttonDeleteCF.Click += new System.EventHandler(this.OnButtonDeleteCF_Click);
            // 
            // tabControlPage
            // 
            this.tabControlPage.Name = "tabControlPage";
            this.tabControlPage.Controls.Add(this.tabPageRead);
            this.tabControlPage.Controls.Add(this.tabPageWrite);
            this.tabControlPage.Location = new System.Drawing.Point(16, 100);
            this.tabControlPage.SelectedIndex = 0;
            this.tabControlPage.Size = new System.Drawing.Size(866, 474);
            // 
            // tabPageRead
            // 
            this.tabPageRead.Name = "tabPageRead";
            this.tabPageRead.Location = new System.Drawing.Point(4, 24);
            this.tabPageRead.Size = new System.Drawing.Size(858, 446);
            this.tabPageRead.Text = "Read";
            this.tabPageRead.UseVisualStyleBackColor = true;
            // 
            // samplingDataViewRead
            // 
            this.samplingDataViewRead.Name = "samplingDataViewRead";
            this.samplingDataViewRead.Location = new System.Drawing.Point(3, 3);
            this.samplingDataViewRead.Size = new System.Drawing.Size(846, 442);
            // 
            // tabPageWrite
            // 
            this.tabPageWrite.Name = "tabPageWrite";
            this.tabPageWrite.Location = new System.Drawing.Point(4, 24);
            this.tabPageWrite.Size = new System.Drawing.Size(858, 446);
            this.tabPageWrite.Text = "Write";
            this.tabPageWrite.UseVisualStyleBackColor = true;
            // 
            // samplingDataViewWrite
            // 
            this.samplingDataViewWrite.Name = "samplingDataViewWrite";
            this.samplingDataViewWrite.Location = new System.Drawing.Point(3, 3);
            this.samplingDataViewWrite.Size = new System.Drawing.Size(846, 442);
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Location = new System.Drawing.Point(620, 588);
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(760, 588);
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SamplingDataSettingWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(898, 640);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.tabPageWrite.Controls.Add(this.samplingDataViewWrite);
            this.tabPageRead.Controls.Add(this.samplingDataViewRead);
            this.Controls.Add(this.tabControlPage);
            this.Controls.Add(this.buttonDeleteCF);
            this.Controls.Add(this.buttonImportCF);
            this.Controls.Add(this.comboBoxCFFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonSelectDev);
            this.Controls.Add(this.warningIconDevTag);
            this.Controls.Add(this.textBoxDevTag);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SamplingDataSettingWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sampling Data";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxDevTag;
        private WarningIcon warningIconDevTag;
        private System.Windows.Forms.Button buttonSelectDev;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxCFFile;
        private System.Windows.Forms.Button buttonImportCF;
        private System.Windows.Forms.Button buttonDeleteCF;
        private System.Windows.Forms.TabControl tabControlPage;
        private System.Windows.Forms.TabPage tabPageRead;
        private SamplingDataView samplingDataViewRead;
        private System.Windows.Forms.TabPage tabPageWrite;
        private SamplingDataView samplingDataViewWrite;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
