namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class ProfinetSetting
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
            this.tabPageProfinet = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridPara = new System.Windows.Forms.DataGridView();
            this.checkBoxShowFlag = new System.Windows.Forms.CheckBox();
            this.labelWDataSize = new System.Windows.Forms.Label();
            this.labelWrite = new System.Windows.Forms.Label();
            this.labelRDataSize = new System.Windows.Forms.Label();
            this.labelRead = new System.Windows.Forms.Label();
            this.checkBoxMapAll = new System.Windows.Forms.CheckBox();
            this.labelParaList = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.labelProfinetPort = new System.Windows.Forms.Label();
            this.ColumnMapFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnPara = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSlotSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustomFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnSlotNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSubslotNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabPageProfinet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPara)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageProfinet);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1030, 660);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageProfinet
            // 
            this.tabPageProfinet.Controls.Add(this.label1);
            this.tabPageProfinet.Controls.Add(this.dataGridPara);
            this.tabPageProfinet.Controls.Add(this.checkBoxShowFlag);
            this.tabPageProfinet.Controls.Add(this.labelWDataSize);
            this.tabPageProfinet.Controls.Add(this.labelWrite);
            this.tabPageProfinet.Controls.Add(this.labelRDataSize);
            this.tabPageProfinet.Controls.Add(this.labelRead);
            this.tabPageProfinet.Controls.Add(this.checkBoxMapAll);
            this.tabPageProfinet.Controls.Add(this.labelParaList);
            this.tabPageProfinet.Controls.Add(this.comboBoxPort);
            this.tabPageProfinet.Controls.Add(this.labelProfinetPort);
            this.tabPageProfinet.Location = new System.Drawing.Point(4, 24);
            this.tabPageProfinet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageProfinet.Name = "tabPageProfinet";
            this.tabPageProfinet.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageProfinet.Size = new System.Drawing.Size(1022, 632);
            this.tabPageProfinet.TabIndex = 1;
            this.tabPageProfinet.Text = "PROFINET Settings";
            this.tabPageProfinet.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(350, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(231, 15);
            this.label1.TabIndex = 12;
            this.label1.Text = "Required to restart all backbone devices";
            // 
            // dataGridPara
            // 
            this.dataGridPara.AllowUserToAddRows = false;
            this.dataGridPara.AllowUserToDeleteRows = false;
            this.dataGridPara.AllowUserToResizeRows = false;
            this.dataGridPara.BackgroundColor = System.Drawing.Color.White;
            this.dataGridPara.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridPara.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnMapFlag,
            this.ColumnPara,
            this.ColumnRW,
            this.ColumnSlotSize,
            this.ColumnCustomFlag,
            this.ColumnSlotNo,
            this.ColumnSubslotNo});
            this.dataGridPara.Location = new System.Drawing.Point(34, 117);
            this.dataGridPara.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridPara.MultiSelect = false;
            this.dataGridPara.Name = "dataGridPara";
            this.dataGridPara.RowHeadersVisible = false;
            this.dataGridPara.RowTemplate.Height = 21;
            this.dataGridPara.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridPara.Size = new System.Drawing.Size(958, 486);
            this.dataGridPara.TabIndex = 11;
            this.dataGridPara.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridPara_CellContentClick);
            this.dataGridPara.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridPara_CellContentDoubleClick);
            this.dataGridPara.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridPara_CellEndEdit);
            this.dataGridPara.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridPara_EditingControlShowing);
            // 
            // checkBoxShowFlag
            // 
            this.checkBoxShowFlag.AutoSize = true;
            this.checkBoxShowFlag.Location = new System.Drawing.Point(556, 91);
            this.checkBoxShowFlag.Name = "checkBoxShowFlag";
            this.checkBoxShowFlag.Size = new System.Drawing.Size(121, 19);
            this.checkBoxShowFlag.TabIndex = 10;
            this.checkBoxShowFlag.Text = "Show custom flag";
            this.checkBoxShowFlag.UseVisualStyleBackColor = true;
            this.checkBoxShowFlag.CheckedChanged += new System.EventHandler(this.checkBoxShowFlag_CheckedChanged);
            // 
            // labelWDataSize
            // 
            this.labelWDataSize.AutoSize = true;
            this.labelWDataSize.Location = new System.Drawing.Point(403, 91);
            this.labelWDataSize.Name = "labelWDataSize";
            this.labelWDataSize.Size = new System.Drawing.Size(38, 15);
            this.labelWDataSize.TabIndex = 8;
            this.labelWDataSize.Text = "label1";
            // 
            // labelWrite
            // 
            this.labelWrite.AutoSize = true;
            this.labelWrite.Location = new System.Drawing.Point(308, 91);
            this.labelWrite.Name = "labelWrite";
            this.labelWrite.Size = new System.Drawing.Size(94, 15);
            this.labelWrite.TabIndex = 7;
            this.labelWrite.Text = "Write data size =";
            // 
            // labelRDataSize
            // 
            this.labelRDataSize.AutoSize = true;
            this.labelRDataSize.Location = new System.Drawing.Point(225, 91);
            this.labelRDataSize.Name = "labelRDataSize";
            this.labelRDataSize.Size = new System.Drawing.Size(38, 15);
            this.labelRDataSize.TabIndex = 5;
            this.labelRDataSize.Text = "label1";
            // 
            // labelRead
            // 
            this.labelRead.AutoSize = true;
            this.labelRead.Location = new System.Drawing.Point(133, 91);
            this.labelRead.Name = "labelRead";
            this.labelRead.Size = new System.Drawing.Size(92, 15);
            this.labelRead.TabIndex = 4;
            this.labelRead.Text = "Read data size =";
            // 
            // checkBoxMapAll
            // 
            this.checkBoxMapAll.AutoSize = true;
            this.checkBoxMapAll.Location = new System.Drawing.Point(47, 91);
            this.checkBoxMapAll.Name = "checkBoxMapAll";
            this.checkBoxMapAll.Size = new System.Drawing.Size(68, 19);
            this.checkBoxMapAll.TabIndex = 3;
            this.checkBoxMapAll.Text = "Map all:";
            this.checkBoxMapAll.UseVisualStyleBackColor = true;
            this.checkBoxMapAll.CheckedChanged += new System.EventHandler(this.checkBoxMapAll_CheckedChanged);
            // 
            // labelParaList
            // 
            this.labelParaList.AutoSize = true;
            this.labelParaList.Location = new System.Drawing.Point(31, 72);
            this.labelParaList.Name = "labelParaList";
            this.labelParaList.Size = new System.Drawing.Size(85, 15);
            this.labelParaList.TabIndex = 2;
            this.labelParaList.Text = "Parameter List:";
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Location = new System.Drawing.Point(137, 22);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(121, 23);
            this.comboBoxPort.TabIndex = 1;
            // 
            // labelProfinetPort
            // 
            this.labelProfinetPort.AutoSize = true;
            this.labelProfinetPort.Location = new System.Drawing.Point(31, 26);
            this.labelProfinetPort.Name = "labelProfinetPort";
            this.labelProfinetPort.Size = new System.Drawing.Size(89, 15);
            this.labelProfinetPort.TabIndex = 0;
            this.labelProfinetPort.Text = "PROFINET Port:";
            // 
            // ColumnMapFlag
            // 
            this.ColumnMapFlag.HeaderText = "Map";
            this.ColumnMapFlag.MinimumWidth = 20;
            this.ColumnMapFlag.Name = "ColumnMapFlag";
            this.ColumnMapFlag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnMapFlag.Width = 53;
            // 
            // ColumnPara
            // 
            this.ColumnPara.HeaderText = "Parameter";
            this.ColumnPara.MinimumWidth = 100;
            this.ColumnPara.Name = "ColumnPara";
            this.ColumnPara.ReadOnly = true;
            this.ColumnPara.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnPara.Width = 405;
            // 
            // ColumnRW
            // 
            this.ColumnRW.HeaderText = "R/W";
            this.ColumnRW.MinimumWidth = 20;
            this.ColumnRW.Name = "ColumnRW";
            this.ColumnRW.ReadOnly = true;
            this.ColumnRW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnRW.Width = 120;
            // 
            // ColumnSlotSize
            // 
            this.ColumnSlotSize.HeaderText = "Slot Size";
            this.ColumnSlotSize.MinimumWidth = 20;
            this.ColumnSlotSize.Name = "ColumnSlotSize";
            this.ColumnSlotSize.ReadOnly = true;
            this.ColumnSlotSize.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnSlotSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSlotSize.Width = 120;
            // 
            // ColumnCustomFlag
            // 
            this.ColumnCustomFlag.HeaderText = "Custom Flag";
            this.ColumnCustomFlag.MinimumWidth = 20;
            this.ColumnCustomFlag.Name = "ColumnCustomFlag";
            this.ColumnCustomFlag.Visible = false;
            this.ColumnCustomFlag.Width = 120;
            // 
            // ColumnSlotNo
            // 
            this.ColumnSlotNo.HeaderText = "Slot No.";
            this.ColumnSlotNo.MaxInputLength = 3;
            this.ColumnSlotNo.MinimumWidth = 20;
            this.ColumnSlotNo.Name = "ColumnSlotNo";
            this.ColumnSlotNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnSlotNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSlotNo.Width = 120;
            // 
            // ColumnSubslotNo
            // 
            this.ColumnSubslotNo.HeaderText = "Subslot No.";
            this.ColumnSubslotNo.MaxInputLength = 1;
            this.ColumnSubslotNo.MinimumWidth = 20;
            this.ColumnSubslotNo.Name = "ColumnSubslotNo";
            this.ColumnSubslotNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSubslotNo.Width = 120;
            // 
            // ProfinetSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ProfinetSetting";
            this.Size = new System.Drawing.Size(1030, 700);
            this.tabControl1.ResumeLayout(false);
            this.tabPageProfinet.ResumeLayout(false);
            this.tabPageProfinet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPara)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageProfinet;
        private System.Windows.Forms.CheckBox checkBoxShowFlag;
        private System.Windows.Forms.Label labelWDataSize;
        private System.Windows.Forms.Label labelWrite;
        private System.Windows.Forms.Label labelRDataSize;
        private System.Windows.Forms.Label labelRead;
        private System.Windows.Forms.CheckBox checkBoxMapAll;
        private System.Windows.Forms.Label labelParaList;
        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.Label labelProfinetPort;
        private System.Windows.Forms.DataGridView dataGridPara;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnMapFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPara;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRW;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSlotSize;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnCustomFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSlotNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSubslotNo;
    }
}
