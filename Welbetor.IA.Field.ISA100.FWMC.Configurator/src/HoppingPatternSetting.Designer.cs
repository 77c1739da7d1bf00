namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class HoppingPatternSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.checkBoxDefaultChannel = new System.Windows.Forms.CheckBox();
            this.labelDepth = new System.Windows.Forms.Label();
            this.comboBoxDepth = new System.Windows.Forms.ComboBox();
            this.labelAdvChannels = new System.Windows.Forms.Label();
            this.checkedListBoxAdvChannels = new System.Windows.Forms.CheckedListBox();
            this.dataGridViewBand = new System.Windows.Forms.DataGridView();
            this.buttonCalculate = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBand)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1030, 660);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.checkBoxDefaultChannel);
            this.tabPage1.Controls.Add(this.labelDepth);
            this.tabPage1.Controls.Add(this.comboBoxDepth);
            this.tabPage1.Controls.Add(this.labelAdvChannels);
            this.tabPage1.Controls.Add(this.checkedListBoxAdvChannels);
            this.tabPage1.Controls.Add(this.dataGridViewBand);
            this.tabPage1.Controls.Add(this.buttonCalculate);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(1022, 632);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Hopping Patterns";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // checkBoxDefaultChannel
            // 
            this.checkBoxDefaultChannel.AutoSize = true;
            this.checkBoxDefaultChannel.Location = new System.Drawing.Point(20, 20);
            this.checkBoxDefaultChannel.Name = "checkBoxDefaultChannel";
            this.checkBoxDefaultChannel.TabIndex = 0;
            this.checkBoxDefaultChannel.Text = "Use default channels";
            // 
            // labelDepth
            // 
            this.labelDepth.AutoSize = true;
            this.labelDepth.Location = new System.Drawing.Point(20, 58);
            this.labelDepth.Name = "labelDepth";
            this.labelDepth.Text = "Hopping pattern depth";
            // 
            // comboBoxDepth
            // 
            this.comboBoxDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDepth.Location = new System.Drawing.Point(180, 55);
            this.comboBoxDepth.Name = "comboBoxDepth";
            this.comboBoxDepth.Size = new System.Drawing.Size(80, 23);
            this.comboBoxDepth.TabIndex = 1;
            // 
            // labelAdvChannels
            // 
            this.labelAdvChannels.AutoSize = true;
            this.labelAdvChannels.Location = new System.Drawing.Point(20, 95);
            this.labelAdvChannels.Name = "labelAdvChannels";
            this.labelAdvChannels.Text = "Advertisement channels";
            // 
            // checkedListBoxAdvChannels
            // 
            this.checkedListBoxAdvChannels.CheckOnClick = true;
            this.checkedListBoxAdvChannels.ColumnWidth = 50;
            this.checkedListBoxAdvChannels.Location = new System.Drawing.Point(180, 92);
            this.checkedListBoxAdvChannels.MultiColumn = true;
            this.checkedListBoxAdvChannels.Name = "checkedListBoxAdvChannels";
            this.checkedListBoxAdvChannels.Size = new System.Drawing.Size(420, 76);
            this.checkedListBoxAdvChannels.TabIndex = 2;
            // 
            // dataGridViewBand
            // 
            this.dataGridViewBand.AllowUserToAddRows = false;
            this.dataGridViewBand.AllowUserToDeleteRows = false;
            this.dataGridViewBand.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBand.Location = new System.Drawing.Point(20, 185);
            this.dataGridViewBand.Name = "dataGridViewBand";
            this.dataGridViewBand.RowHeadersVisible = false;
            this.dataGridViewBand.Size = new System.Drawing.Size(980, 260);
            this.dataGridViewBand.TabIndex = 3;
            // 
            // buttonCalculate
            // 
            this.buttonCalculate.Location = new System.Drawing.Point(20, 460);
            this.buttonCalculate.Name = "buttonCalculate";
            this.buttonCalculate.Size = new System.Drawing.Size(120, 28);
            this.buttonCalculate.TabIndex = 4;
            this.buttonCalculate.Text = "Calculate";
            this.buttonCalculate.UseVisualStyleBackColor = true;
            this.buttonCalculate.Click += new System.EventHandler(this.OnButtonCalculate_Click);
            // 
            // HoppingPatternSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl1);
            this.Name = "HoppingPatternSetting";
            this.Size = new System.Drawing.Size(1030, 660);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBand)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox checkBoxDefaultChannel;
        private System.Windows.Forms.Label labelDepth;
        private System.Windows.Forms.ComboBox comboBoxDepth;
        private System.Windows.Forms.Label labelAdvChannels;
        private System.Windows.Forms.CheckedListBox checkedListBoxAdvChannels;
        private System.Windows.Forms.DataGridView dataGridViewBand;
        private System.Windows.Forms.Button buttonCalculate;
    }
}
