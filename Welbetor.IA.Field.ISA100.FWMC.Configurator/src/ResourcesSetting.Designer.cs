namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class ResourcesSetting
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlResource = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listViewResultView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridViewDevice = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevRole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetworkID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DLRedundant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DLRoute1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.DLRoute2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.BatteryLife = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Usage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonCoefficient = new System.Windows.Forms.Button();
            this.comboBoxNetID = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControlResource.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlResource
            // 
            this.tabControlResource.Controls.Add(this.tabPage1);
            this.tabControlResource.Controls.Add(this.tabPage2);
            this.tabControlResource.Location = new System.Drawing.Point(0, 0);
            this.tabControlResource.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControlResource.Name = "tabControlResource";
            this.tabControlResource.SelectedIndex = 0;
            this.tabControlResource.Size = new System.Drawing.Size(1030, 660);
            this.tabControlResource.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listViewResultView);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(1022, 632);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Network";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // listViewResultView
            // 
            this.listViewResultView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4});
            this.listViewResultView.ForeColor = System.Drawing.Color.Black;
            this.listViewResultView.FullRowSelect = true;
            this.listViewResultView.GridLines = true;
            this.listViewResultView.Location = new System.Drawing.Point(141, 108);
            this.listViewResultView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewResultView.Name = "listViewResultView";
            this.listViewResultView.Size = new System.Drawing.Size(739, 383);
            this.listViewResultView.TabIndex = 0;
            this.listViewResultView.UseCompatibleStateImageBehavior = false;
            this.listViewResultView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Network ID";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Usage";
            this.columnHeader4.Width = 580;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridViewDevice);
            this.tabPage2.Controls.Add(this.buttonExport);
            this.tabPage2.Controls.Add(this.buttonCoefficient);
            this.tabPage2.Controls.Add(this.comboBoxNetID);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1022, 632);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Device";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewDevice
            // 
            this.dataGridViewDevice.AllowUserToAddRows = false;
            this.dataGridViewDevice.AllowUserToDeleteRows = false;
            this.dataGridViewDevice.AllowUserToResizeRows = false;
            this.dataGridViewDevice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDevice.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDevice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.DeviceTag,
            this.DevRole,
            this.NetworkID,
            this.DLRedundant,
            this.DLRoute1,
            this.DLRoute2,
            this.BatteryLife,
            this.Usage});
            this.dataGridViewDevice.GridColor = System.Drawing.Color.Black;
            this.dataGridViewDevice.Location = new System.Drawing.Point(6, 97);
            this.dataGridViewDevice.MultiSelect = false;
            this.dataGridViewDevice.Name = "dataGridViewDevice";
            this.dataGridViewDevice.RowHeadersVisible = false;
            this.dataGridViewDevice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDevice.ShowCellToolTips = false;
            this.dataGridViewDevice.Size = new System.Drawing.Size(1010, 470);
            this.dataGridViewDevice.TabIndex = 5;
            this.dataGridViewDevice.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDevice_CellClick);
            this.dataGridViewDevice.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewDevice_CellPainting);
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DeviceTag
            // 
            this.DeviceTag.HeaderText = "Device Tag";
            this.DeviceTag.Name = "DeviceTag";
            this.DeviceTag.ReadOnly = true;
            this.DeviceTag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DevRole
            // 
            this.DevRole.HeaderText = "Device Role";
            this.DevRole.Name = "DevRole";
            this.DevRole.ReadOnly = true;
            this.DevRole.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NetworkID
            // 
            this.NetworkID.HeaderText = "Network ID";
            this.NetworkID.Name = "NetworkID";
            this.NetworkID.ReadOnly = true;
            this.NetworkID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DLRedundant
            // 
            this.DLRedundant.HeaderText = "DL_Redundant";
            this.DLRedundant.Name = "DLRedundant";
            this.DLRedundant.ReadOnly = true;
            this.DLRedundant.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DLRoute1
            // 
            this.DLRoute1.HeaderText = "DL_Route1";
            this.DLRoute1.Name = "DLRoute1";
            // 
            // DLRoute2
            // 
            this.DLRoute2.HeaderText = "DL_Route2";
            this.DLRoute2.Name = "DLRoute2";
            // 
            // BatteryLife
            // 
            this.BatteryLife.HeaderText = "Battery Life";
            this.BatteryLife.Name = "BatteryLife";
            this.BatteryLife.ReadOnly = true;
            this.BatteryLife.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BatteryLife.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Usage
            // 
            this.Usage.HeaderText = "Usage";
            this.Usage.Name = "Usage";
            this.Usage.ReadOnly = true;
            this.Usage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Usage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new System.Drawing.Point(787, 47);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(85, 23);
            this.buttonExport.TabIndex = 4;
            this.buttonExport.Text = "Export";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonCoefficient
            // 
            this.buttonCoefficient.Location = new System.Drawing.Point(609, 47);
            this.buttonCoefficient.Name = "buttonCoefficient";
            this.buttonCoefficient.Size = new System.Drawing.Size(85, 23);
            this.buttonCoefficient.TabIndex = 3;
            this.buttonCoefficient.Text = "Coefficient";
            this.buttonCoefficient.UseVisualStyleBackColor = true;
            this.buttonCoefficient.Click += new System.EventHandler(this.buttonCoefficient_Click);
            // 
            // comboBoxNetID
            // 
            this.comboBoxNetID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNetID.FormattingEnabled = true;
            this.comboBoxNetID.Location = new System.Drawing.Point(385, 47);
            this.comboBoxNetID.Name = "comboBoxNetID";
            this.comboBoxNetID.Size = new System.Drawing.Size(121, 23);
            this.comboBoxNetID.TabIndex = 2;
            this.comboBoxNetID.SelectedIndexChanged += new System.EventHandler(this.comboBoxNetID_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(308, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Network ID:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(103, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Resource List";
            // 
            // ResourcesSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tabControlResource);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ResourcesSetting";
            this.Size = new System.Drawing.Size(1030, 700);
            this.tabControlResource.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlResource;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListView listViewResultView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dataGridViewDevice;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonCoefficient;
        private System.Windows.Forms.ComboBox comboBoxNetID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn DevRole;
        private System.Windows.Forms.DataGridViewTextBoxColumn NetworkID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DLRedundant;
        private System.Windows.Forms.DataGridViewButtonColumn DLRoute1;
        private System.Windows.Forms.DataGridViewButtonColumn DLRoute2;
        private System.Windows.Forms.DataGridViewTextBoxColumn BatteryLife;
        private System.Windows.Forms.DataGridViewTextBoxColumn Usage;
    }
}
