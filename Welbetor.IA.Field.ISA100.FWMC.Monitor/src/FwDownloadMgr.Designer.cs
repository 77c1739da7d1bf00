namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class FwDownloadMgr
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlFWDLM = new System.Windows.Forms.TabControl();
            this.tabPageISARadioFw = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxISARadioFw = new System.Windows.Forms.CheckBox();
            this.buttonApplyI = new System.Windows.Forms.Button();
            this.buttonCancelDownloadI = new System.Windows.Forms.Button();
            this.buttonDownloadFwI = new System.Windows.Forms.Button();
            this.listViewISARadioFw = new Welbetor.IA.Field.ISA100.FWMC.Common.YFGWListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPageSensorBoardFw = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxSensorBoardFw = new System.Windows.Forms.CheckBox();
            this.buttonApplyS = new System.Windows.Forms.Button();
            this.buttonCancelDownloadS = new System.Windows.Forms.Button();
            this.buttonDownloadFwS = new System.Windows.Forms.Button();
            this.listViewSensorBoardFw = new Welbetor.IA.Field.ISA100.FWMC.Common.YFGWListView();
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader12 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPageDranotroBbDevFw = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxDranotroBbDevFw = new System.Windows.Forms.CheckBox();
            this.buttonApplyY = new System.Windows.Forms.Button();
            this.buttonCancelDownloadY = new System.Windows.Forms.Button();
            this.buttonDownloadFwY = new System.Windows.Forms.Button();
            this.listViewDranotroBbDevFw = new Welbetor.IA.Field.ISA100.FWMC.Common.YFGWListView();
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader14 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader15 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader16 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader17 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader18 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.buttonClose = new System.Windows.Forms.Button();
            this.timerFirmware = new System.Windows.Forms.Timer(this.components);
            this.tabControlFWDLM.SuspendLayout();
            this.tabPageISARadioFw.SuspendLayout();
            this.tabPageSensorBoardFw.SuspendLayout();
            this.tabPageDranotroBbDevFw.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlFWDLM
            // 
            this.tabControlFWDLM.Controls.Add(this.tabPageISARadioFw);
            this.tabControlFWDLM.Controls.Add(this.tabPageSensorBoardFw);
            this.tabControlFWDLM.Controls.Add(this.tabPageDranotroBbDevFw);
            this.tabControlFWDLM.Location = new System.Drawing.Point(12, 12);
            this.tabControlFWDLM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControlFWDLM.Name = "tabControlFWDLM";
            this.tabControlFWDLM.SelectedIndex = 0;
            this.tabControlFWDLM.Size = new System.Drawing.Size(829, 511);
            this.tabControlFWDLM.TabIndex = 0;
            this.tabControlFWDLM.SelectedIndexChanged += new System.EventHandler(this.OnTabControlFWDLM_SelectedIndexChanged);
            // 
            // tabPageISARadioFw
            // 
            this.tabPageISARadioFw.Controls.Add(this.label1);
            this.tabPageISARadioFw.Controls.Add(this.checkBoxISARadioFw);
            this.tabPageISARadioFw.Controls.Add(this.buttonApplyI);
            this.tabPageISARadioFw.Controls.Add(this.buttonCancelDownloadI);
            this.tabPageISARadioFw.Controls.Add(this.buttonDownloadFwI);
            this.tabPageISARadioFw.Controls.Add(this.listViewISARadioFw);
            this.tabPageISARadioFw.Location = new System.Drawing.Point(4, 24);
            this.tabPageISARadioFw.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageISARadioFw.Name = "tabPageISARadioFw";
            this.tabPageISARadioFw.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageISARadioFw.Size = new System.Drawing.Size(821, 483);
            this.tabPageISARadioFw.TabIndex = 0;
            this.tabPageISARadioFw.Text = "Radio Firmware";
            this.tabPageISARadioFw.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(498, 439);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(231, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Apply:Required to restart target devices";
            // 
            // checkBoxISARadioFw
            // 
            this.checkBoxISARadioFw.AutoSize = true;
            this.checkBoxISARadioFw.Location = new System.Drawing.Point(16, 36);
            this.checkBoxISARadioFw.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxISARadioFw.Name = "checkBoxISARadioFw";
            this.checkBoxISARadioFw.Size = new System.Drawing.Size(15, 14);
            this.checkBoxISARadioFw.TabIndex = 1;
            this.checkBoxISARadioFw.UseVisualStyleBackColor = true;
            this.checkBoxISARadioFw.CheckStateChanged += new System.EventHandler(this.checkBoxISARadioFw_CheckStateChanged);
            this.checkBoxISARadioFw.CheckedChanged += new System.EventHandler(this.OnCheckBoxAllCheck_CheckedChanged);
            // 
            // buttonApplyI
            // 
            this.buttonApplyI.Location = new System.Drawing.Point(343, 438);
            this.buttonApplyI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonApplyI.Name = "buttonApplyI";
            this.buttonApplyI.Size = new System.Drawing.Size(100, 38);
            this.buttonApplyI.TabIndex = 4;
            this.buttonApplyI.Text = "Apply";
            this.buttonApplyI.UseVisualStyleBackColor = true;
            this.buttonApplyI.Click += new System.EventHandler(this.OnButtonApplyI_Click);
            // 
            // buttonCancelDownloadI
            // 
            this.buttonCancelDownloadI.Location = new System.Drawing.Point(180, 438);
            this.buttonCancelDownloadI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancelDownloadI.Name = "buttonCancelDownloadI";
            this.buttonCancelDownloadI.Size = new System.Drawing.Size(131, 38);
            this.buttonCancelDownloadI.TabIndex = 3;
            this.buttonCancelDownloadI.Text = "Cancel Download";
            this.buttonCancelDownloadI.UseVisualStyleBackColor = true;
            this.buttonCancelDownloadI.Click += new System.EventHandler(this.OnButtonCancelDownloadI_Click);
            // 
            // buttonDownloadFwI
            // 
            this.buttonDownloadFwI.Location = new System.Drawing.Point(16, 438);
            this.buttonDownloadFwI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDownloadFwI.Name = "buttonDownloadFwI";
            this.buttonDownloadFwI.Size = new System.Drawing.Size(131, 38);
            this.buttonDownloadFwI.TabIndex = 2;
            this.buttonDownloadFwI.Text = "Download Firmware";
            this.buttonDownloadFwI.UseVisualStyleBackColor = true;
            this.buttonDownloadFwI.Click += new System.EventHandler(this.OnButtonDownloadFwI_Click);
            // 
            // listViewISARadioFw
            // 
            this.listViewISARadioFw.CausesValidation = false;
            this.listViewISARadioFw.CheckBoxes = true;
            this.listViewISARadioFw.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listViewISARadioFw.ForeColor = System.Drawing.Color.Black;
            this.listViewISARadioFw.FullRowSelect = true;
            this.listViewISARadioFw.GridLines = true;
            this.listViewISARadioFw.Location = new System.Drawing.Point(7, 31);
            this.listViewISARadioFw.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewISARadioFw.MultiSelect = false;
            this.listViewISARadioFw.Name = "listViewISARadioFw";
            this.listViewISARadioFw.OwnerDraw = true;
            this.listViewISARadioFw.Size = new System.Drawing.Size(800, 400);
            this.listViewISARadioFw.TabIndex = 0;
            this.listViewISARadioFw.UseCompatibleStateImageBehavior = false;
            this.listViewISARadioFw.View = System.Windows.Forms.View.Details;
            this.listViewISARadioFw.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.OnListViewISARadioFw_DrawColumnHeader);
            this.listViewISARadioFw.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnListView_ItemChecked);
            this.listViewISARadioFw.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.OnListView_DrawItem);
            this.listViewISARadioFw.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listViewISARadioFw_ColumnWidthChanging);
            this.listViewISARadioFw.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.OnListViewISARadioFw_DrawSubItem);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Device Tag";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Vendor/Model";
            this.columnHeader3.Width = 160;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Device Role";
            this.columnHeader4.Width = 115;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Version";
            this.columnHeader5.Width = 120;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Status";
            this.columnHeader6.Width = 220;
            // 
            // tabPageSensorBoardFw
            // 
            this.tabPageSensorBoardFw.Controls.Add(this.label2);
            this.tabPageSensorBoardFw.Controls.Add(this.checkBoxSensorBoardFw);
            this.tabPageSensorBoardFw.Controls.Add(this.buttonApplyS);
            this.tabPageSensorBoardFw.Controls.Add(this.buttonCancelDownloadS);
            this.tabPageSensorBoardFw.Controls.Add(this.buttonDownloadFwS);
            this.tabPageSensorBoardFw.Controls.Add(this.listViewSensorBoardFw);
            this.tabPageSensorBoardFw.Location = new System.Drawing.Point(4, 24);
            this.tabPageSensorBoardFw.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageSensorBoardFw.Name = "tabPageSensorBoardFw";
            this.tabPageSensorBoardFw.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageSensorBoardFw.Size = new System.Drawing.Size(821, 483);
            this.tabPageSensorBoardFw.TabIndex = 1;
            this.tabPageSensorBoardFw.Text = "Sensor Firmware";
            this.tabPageSensorBoardFw.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(498, 439);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(231, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Apply:Required to restart target devices";
            // 
            // checkBoxSensorBoardFw
            // 
            this.checkBoxSensorBoardFw.AutoSize = true;
            this.checkBoxSensorBoardFw.Location = new System.Drawing.Point(16, 36);
            this.checkBoxSensorBoardFw.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxSensorBoardFw.Name = "checkBoxSensorBoardFw";
            this.checkBoxSensorBoardFw.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSensorBoardFw.TabIndex = 0;
            this.checkBoxSensorBoardFw.UseVisualStyleBackColor = true;
            this.checkBoxSensorBoardFw.CheckStateChanged += new System.EventHandler(this.checkBoxISARadioFw_CheckStateChanged);
            this.checkBoxSensorBoardFw.CheckedChanged += new System.EventHandler(this.OnCheckBoxAllCheck_CheckedChanged);
            // 
            // buttonApplyS
            // 
            this.buttonApplyS.Location = new System.Drawing.Point(343, 438);
            this.buttonApplyS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonApplyS.Name = "buttonApplyS";
            this.buttonApplyS.Size = new System.Drawing.Size(100, 38);
            this.buttonApplyS.TabIndex = 3;
            this.buttonApplyS.Text = "Apply";
            this.buttonApplyS.UseVisualStyleBackColor = true;
            this.buttonApplyS.Click += new System.EventHandler(this.OnButtonApplyS_Click);
            // 
            // buttonCancelDownloadS
            // 
            this.buttonCancelDownloadS.Location = new System.Drawing.Point(180, 438);
            this.buttonCancelDownloadS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancelDownloadS.Name = "buttonCancelDownloadS";
            this.buttonCancelDownloadS.Size = new System.Drawing.Size(131, 38);
            this.buttonCancelDownloadS.TabIndex = 2;
            this.buttonCancelDownloadS.Text = "Cancel Download";
            this.buttonCancelDownloadS.UseVisualStyleBackColor = true;
            this.buttonCancelDownloadS.Click += new System.EventHandler(this.OnButtonCancelDownloadS_Click);
            // 
            // buttonDownloadFwS
            // 
            this.buttonDownloadFwS.Location = new System.Drawing.Point(16, 438);
            this.buttonDownloadFwS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDownloadFwS.Name = "buttonDownloadFwS";
            this.buttonDownloadFwS.Size = new System.Drawing.Size(131, 38);
            this.buttonDownloadFwS.TabIndex = 1;
            this.buttonDownloadFwS.Text = "Download Firmware";
            this.buttonDownloadFwS.UseVisualStyleBackColor = true;
            this.buttonDownloadFwS.Click += new System.EventHandler(this.OnbuttonDownloadFwS_Click);
            // 
            // listViewSensorBoardFw
            // 
            this.listViewSensorBoardFw.CausesValidation = false;
            this.listViewSensorBoardFw.CheckBoxes = true;
            this.listViewSensorBoardFw.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.listViewSensorBoardFw.ForeColor = System.Drawing.Color.Black;
            this.listViewSensorBoardFw.FullRowSelect = true;
            this.listViewSensorBoardFw.GridLines = true;
            this.listViewSensorBoardFw.Location = new System.Drawing.Point(7, 29);
            this.listViewSensorBoardFw.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewSensorBoardFw.MultiSelect = false;
            this.listViewSensorBoardFw.Name = "listViewSensorBoardFw";
            this.listViewSensorBoardFw.OwnerDraw = true;
            this.listViewSensorBoardFw.Size = new System.Drawing.Size(800, 400);
            this.listViewSensorBoardFw.TabIndex = 0;
            this.listViewSensorBoardFw.UseCompatibleStateImageBehavior = false;
            this.listViewSensorBoardFw.View = System.Windows.Forms.View.Details;
            this.listViewSensorBoardFw.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.OnListViewISARadioFw_DrawColumnHeader);
            this.listViewSensorBoardFw.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnListView_ItemChecked);
            this.listViewSensorBoardFw.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.OnListView_DrawItem);
            this.listViewSensorBoardFw.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listViewSensorBoardFw_ColumnWidthChanging);
            this.listViewSensorBoardFw.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.OnListViewISARadioFw_DrawSubItem);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 40;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Device Tag";
            this.columnHeader8.Width = 120;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Vendor/Model";
            this.columnHeader9.Width = 160;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Device Role";
            this.columnHeader10.Width = 115;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Version";
            this.columnHeader11.Width = 120;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Status";
            this.columnHeader12.Width = 220;
            // 
            // tabPageDranotroBbDevFw
            // 
            this.tabPageDranotroBbDevFw.Controls.Add(this.label3);
            this.tabPageDranotroBbDevFw.Controls.Add(this.checkBoxDranotroBbDevFw);
            this.tabPageDranotroBbDevFw.Controls.Add(this.buttonApplyY);
            this.tabPageDranotroBbDevFw.Controls.Add(this.buttonCancelDownloadY);
            this.tabPageDranotroBbDevFw.Controls.Add(this.buttonDownloadFwY);
            this.tabPageDranotroBbDevFw.Controls.Add(this.listViewDranotroBbDevFw);
            this.tabPageDranotroBbDevFw.Location = new System.Drawing.Point(4, 24);
            this.tabPageDranotroBbDevFw.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageDranotroBbDevFw.Name = "tabPageDranotroBbDevFw";
            this.tabPageDranotroBbDevFw.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageDranotroBbDevFw.Size = new System.Drawing.Size(821, 483);
            this.tabPageDranotroBbDevFw.TabIndex = 2;
            this.tabPageDranotroBbDevFw.Text = "Backbone Device Firmware";
            this.tabPageDranotroBbDevFw.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(498, 439);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(231, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Apply:Required to restart target devices";
            // 
            // checkBoxDranotroBbDevFw
            // 
            this.checkBoxDranotroBbDevFw.AutoSize = true;
            this.checkBoxDranotroBbDevFw.Location = new System.Drawing.Point(16, 36);
            this.checkBoxDranotroBbDevFw.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxDranotroBbDevFw.Name = "checkBoxDranotroBbDevFw";
            this.checkBoxDranotroBbDevFw.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDranotroBbDevFw.TabIndex = 0;
            this.checkBoxDranotroBbDevFw.UseVisualStyleBackColor = true;
            this.checkBoxDranotroBbDevFw.CheckStateChanged += new System.EventHandler(this.checkBoxISARadioFw_CheckStateChanged);
            this.checkBoxDranotroBbDevFw.CheckedChanged += new System.EventHandler(this.OnCheckBoxAllCheck_CheckedChanged);
            // 
            // buttonApplyY
            // 
            this.buttonApplyY.Location = new System.Drawing.Point(343, 437);
            this.buttonApplyY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonApplyY.Name = "buttonApplyY";
            this.buttonApplyY.Size = new System.Drawing.Size(100, 38);
            this.buttonApplyY.TabIndex = 3;
            this.buttonApplyY.Text = "Apply";
            this.buttonApplyY.UseVisualStyleBackColor = true;
            this.buttonApplyY.Click += new System.EventHandler(this.OnButtonApplyY_Click);
            // 
            // buttonCancelDownloadY
            // 
            this.buttonCancelDownloadY.Location = new System.Drawing.Point(180, 437);
            this.buttonCancelDownloadY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancelDownloadY.Name = "buttonCancelDownloadY";
            this.buttonCancelDownloadY.Size = new System.Drawing.Size(131, 38);
            this.buttonCancelDownloadY.TabIndex = 2;
            this.buttonCancelDownloadY.Text = "Cancel Download";
            this.buttonCancelDownloadY.UseVisualStyleBackColor = true;
            this.buttonCancelDownloadY.Click += new System.EventHandler(this.OnButtonCancelDownloadY_Click);
            // 
            // buttonDownloadFwY
            // 
            this.buttonDownloadFwY.Location = new System.Drawing.Point(16, 437);
            this.buttonDownloadFwY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDownloadFwY.Name = "buttonDownloadFwY";
            this.buttonDownloadFwY.Size = new System.Drawing.Size(131, 38);
            this.buttonDownloadFwY.TabIndex = 1;
            this.buttonDownloadFwY.Text = "Download Firmware";
            this.buttonDownloadFwY.UseVisualStyleBackColor = true;
            this.buttonDownloadFwY.Click += new System.EventHandler(this.OnbuttonDownloadFwY_Click);
            // 
            // listViewDranotroBbDevFw
            // 
            this.listViewDranotroBbDevFw.CausesValidation = false;
            this.listViewDranotroBbDevFw.CheckBoxes = true;
            this.listViewDranotroBbDevFw.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18});
            this.listViewDranotroBbDevFw.ForeColor = System.Drawing.Color.Black;
            this.listViewDranotroBbDevFw.FullRowSelect = true;
            this.listViewDranotroBbDevFw.GridLines = true;
            this.listViewDranotroBbDevFw.Location = new System.Drawing.Point(7, 31);
            this.listViewDranotroBbDevFw.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewDranotroBbDevFw.MultiSelect = false;
            this.listViewDranotroBbDevFw.Name = "listViewDranotroBbDevFw";
            this.listViewDranotroBbDevFw.OwnerDraw = true;
            this.listViewDranotroBbDevFw.Size = new System.Drawing.Size(800, 400);
            this.listViewDranotroBbDevFw.TabIndex = 0;
            this.listViewDranotroBbDevFw.UseCompatibleStateImageBehavior = false;
            this.listViewDranotroBbDevFw.View = System.Windows.Forms.View.Details;
            this.listViewDranotroBbDevFw.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.OnListViewISARadioFw_DrawColumnHeader);
            this.listViewDranotroBbDevFw.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnListView_ItemChecked);
            this.listViewDranotroBbDevFw.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.OnListView_DrawItem);
            this.listViewDranotroBbDevFw.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listViewDranotroBbDevFw_ColumnWidthChanging);
            this.listViewDranotroBbDevFw.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.OnListViewISARadioFw_DrawSubItem);
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "";
            this.columnHeader13.Width = 40;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Device Tag";
            this.columnHeader14.Width = 120;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Vendor/Model";
            this.columnHeader15.Width = 160;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Device Role";
            this.columnHeader16.Width = 115;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Version";
            this.columnHeader17.Width = 120;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Status";
            this.columnHeader18.Width = 220;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(690, 534);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 38);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // timerFirmware
            // 
            this.timerFirmware.Interval = 10000;
            this.timerFirmware.Tick += new System.EventHandler(this.OnTimerFirmware_Tick);
            // 
            // FwDownloadMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(853, 581);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.tabControlFWDLM);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FwDownloadMgr";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Download Manager";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFwDownloadMgr_FormClosed);
            this.tabControlFWDLM.ResumeLayout(false);
            this.tabPageISARadioFw.ResumeLayout(false);
            this.tabPageISARadioFw.PerformLayout();
            this.tabPageSensorBoardFw.ResumeLayout(false);
            this.tabPageSensorBoardFw.PerformLayout();
            this.tabPageDranotroBbDevFw.ResumeLayout(false);
            this.tabPageDranotroBbDevFw.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlFWDLM;
        private System.Windows.Forms.TabPage tabPageISARadioFw;
        private System.Windows.Forms.TabPage tabPageSensorBoardFw;
        private System.Windows.Forms.TabPage tabPageDranotroBbDevFw;
        private System.Windows.Forms.Button buttonClose;
        private Common.YFGWListView listViewISARadioFw;
        private Common.YFGWListView listViewSensorBoardFw;
        private Common.YFGWListView listViewDranotroBbDevFw;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button buttonDownloadFwI;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.Button buttonApplyI;
        private System.Windows.Forms.Button buttonCancelDownloadI;
        private System.Windows.Forms.Button buttonApplyS;
        private System.Windows.Forms.Button buttonCancelDownloadS;
        private System.Windows.Forms.Button buttonDownloadFwS;
        private System.Windows.Forms.Button buttonApplyY;
        private System.Windows.Forms.Button buttonCancelDownloadY;
        private System.Windows.Forms.Button buttonDownloadFwY;
        private System.Windows.Forms.CheckBox checkBoxISARadioFw;
        private System.Windows.Forms.CheckBox checkBoxSensorBoardFw;
        private System.Windows.Forms.CheckBox checkBoxDranotroBbDevFw;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timerFirmware;
    }
}
