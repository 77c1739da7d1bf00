namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class AccessControlListSetting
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
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBoxProfinet = new System.Windows.Forms.GroupBox();
            this.ListofProfinet = new MultiSelectListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.buttonDeleteInProfinet = new System.Windows.Forms.Button();
            this.buttonEditInProfinet = new System.Windows.Forms.Button();
            this.buttonAddInProfinet = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxEnableAccessCtrlInProfinet = new System.Windows.Forms.CheckBox();
            this.groupBoxModbus = new System.Windows.Forms.GroupBox();
            this.ListofModbus = new MultiSelectListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.buttonDeleteInModbus = new System.Windows.Forms.Button();
            this.buttonEditInModbus = new System.Windows.Forms.Button();
            this.buttonAddInModbus = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBoxEnableAccessCtrlInModbus = new System.Windows.Forms.CheckBox();
            this.groupBoxAppIF = new System.Windows.Forms.GroupBox();
            this.ListofAPP = new MultiSelectListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.buttonDeleteInAppIF = new System.Windows.Forms.Button();
            this.buttonEditInAppIF = new System.Windows.Forms.Button();
            this.buttonAddInAppIF = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxEnableAccessCtrlInAppIF = new System.Windows.Forms.CheckBox();
            this.groupBoxFWMC = new System.Windows.Forms.GroupBox();
            this.ListofFWMC = new MultiSelectListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.warningIconFWMC = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.buttonDeleteInFWMC = new System.Windows.Forms.Button();
            this.buttonEditInFWMC = new System.Windows.Forms.Button();
            this.buttonAddInFWMC = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxEnableAccessCtrlInFWMC = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBoxProfinet.SuspendLayout();
            this.groupBoxModbus.SuspendLayout();
            this.groupBoxAppIF.SuspendLayout();
            this.groupBoxFWMC.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1030, 660);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBoxProfinet);
            this.tabPage4.Controls.Add(this.groupBoxModbus);
            this.tabPage4.Controls.Add(this.groupBoxAppIF);
            this.tabPage4.Controls.Add(this.groupBoxFWMC);
            this.tabPage4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1022, 632);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Access Control Lists";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBoxProfinet
            // 
            this.groupBoxProfinet.Controls.Add(this.ListofProfinet);
            this.groupBoxProfinet.Controls.Add(this.buttonDeleteInProfinet);
            this.groupBoxProfinet.Controls.Add(this.buttonEditInProfinet);
            this.groupBoxProfinet.Controls.Add(this.buttonAddInProfinet);
            this.groupBoxProfinet.Controls.Add(this.label1);
            this.groupBoxProfinet.Controls.Add(this.checkBoxEnableAccessCtrlInProfinet);
            this.groupBoxProfinet.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxProfinet.Location = new System.Drawing.Point(526, 237);
            this.groupBoxProfinet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxProfinet.Name = "groupBoxProfinet";
            this.groupBoxProfinet.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxProfinet.Size = new System.Drawing.Size(477, 192);
            this.groupBoxProfinet.TabIndex = 9;
            this.groupBoxProfinet.TabStop = false;
            this.groupBoxProfinet.Text = "PROFINET IO Controller";
            // 
            // ListofProfinet
            // 
            this.ListofProfinet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.ListofProfinet.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ListofProfinet.Location = new System.Drawing.Point(68, 95);
            this.ListofProfinet.Name = "ListofProfinet";
            this.ListofProfinet.Size = new System.Drawing.Size(364, 92);
            this.ListofProfinet.TabIndex = 8;
            this.ListofProfinet.UseCompatibleStateImageBehavior = false;
            this.ListofProfinet.View = System.Windows.Forms.View.Details;
            this.ListofProfinet.SelectedIndexChanged += new System.EventHandler(this.ListofProfinet_SelectedIndexChanged);
            this.ListofProfinet.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnListBoxAddrs_MouseDoubleClick);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 314;
            // 
            // buttonDeleteInProfinet
            // 
            this.buttonDeleteInProfinet.Enabled = false;
            this.buttonDeleteInProfinet.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteInProfinet.Location = new System.Drawing.Point(356, 62);
            this.buttonDeleteInProfinet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDeleteInProfinet.Name = "buttonDeleteInProfinet";
            this.buttonDeleteInProfinet.Size = new System.Drawing.Size(58, 26);
            this.buttonDeleteInProfinet.TabIndex = 3;
            this.buttonDeleteInProfinet.Text = "Delete";
            this.buttonDeleteInProfinet.UseVisualStyleBackColor = true;
            this.buttonDeleteInProfinet.Click += new System.EventHandler(this.OnButtonDelete_Click);
            // 
            // buttonEditInProfinet
            // 
            this.buttonEditInProfinet.Enabled = false;
            this.buttonEditInProfinet.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditInProfinet.Location = new System.Drawing.Point(288, 62);
            this.buttonEditInProfinet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonEditInProfinet.Name = "buttonEditInProfinet";
            this.buttonEditInProfinet.Size = new System.Drawing.Size(58, 26);
            this.buttonEditInProfinet.TabIndex = 2;
            this.buttonEditInProfinet.Text = "Edit";
            this.buttonEditInProfinet.UseVisualStyleBackColor = true;
            this.buttonEditInProfinet.Click += new System.EventHandler(this.OnButtonEdit_Click);
            // 
            // buttonAddInProfinet
            // 
            this.buttonAddInProfinet.Enabled = false;
            this.buttonAddInProfinet.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddInProfinet.Location = new System.Drawing.Point(220, 62);
            this.buttonAddInProfinet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAddInProfinet.Name = "buttonAddInProfinet";
            this.buttonAddInProfinet.Size = new System.Drawing.Size(58, 26);
            this.buttonAddInProfinet.TabIndex = 1;
            this.buttonAddInProfinet.Text = "Add";
            this.buttonAddInProfinet.UseVisualStyleBackColor = true;
            this.buttonAddInProfinet.Click += new System.EventHandler(this.OnButtonAdd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(65, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Access List";
            // 
            // checkBoxEnableAccessCtrlInProfinet
            // 
            this.checkBoxEnableAccessCtrlInProfinet.AutoSize = true;
            this.checkBoxEnableAccessCtrlInProfinet.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableAccessCtrlInProfinet.Location = new System.Drawing.Point(65, 26);
            this.checkBoxEnableAccessCtrlInProfinet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxEnableAccessCtrlInProfinet.Name = "checkBoxEnableAccessCtrlInProfinet";
            this.checkBoxEnableAccessCtrlInProfinet.Size = new System.Drawing.Size(143, 19);
            this.checkBoxEnableAccessCtrlInProfinet.TabIndex = 0;
            this.checkBoxEnableAccessCtrlInProfinet.Text = "Enable Access Control";
            this.checkBoxEnableAccessCtrlInProfinet.UseVisualStyleBackColor = true;
            this.checkBoxEnableAccessCtrlInProfinet.CheckedChanged += new System.EventHandler(this.OnCheckBoxEnableAccessCtrl_CheckedChanged);
            // 
            // groupBoxModbus
            // 
            this.groupBoxModbus.Controls.Add(this.ListofModbus);
            this.groupBoxModbus.Controls.Add(this.buttonDeleteInModbus);
            this.groupBoxModbus.Controls.Add(this.buttonEditInModbus);
            this.groupBoxModbus.Controls.Add(this.buttonAddInModbus);
            this.groupBoxModbus.Controls.Add(this.label11);
            this.groupBoxModbus.Controls.Add(this.checkBoxEnableAccessCtrlInModbus);
            this.groupBoxModbus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxModbus.Location = new System.Drawing.Point(526, 25);
            this.groupBoxModbus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxModbus.Name = "groupBoxModbus";
            this.groupBoxModbus.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxModbus.Size = new System.Drawing.Size(477, 192);
            this.groupBoxModbus.TabIndex = 7;
            this.groupBoxModbus.TabStop = false;
            this.groupBoxModbus.Text = "Modbus client";
            // 
            // ListofModbus
            // 
            this.ListofModbus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.ListofModbus.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ListofModbus.Location = new System.Drawing.Point(68, 95);
            this.ListofModbus.Name = "ListofModbus";
            this.ListofModbus.Size = new System.Drawing.Size(364, 92);
            this.ListofModbus.TabIndex = 5;
            this.ListofModbus.UseCompatibleStateImageBehavior = false;
            this.ListofModbus.View = System.Windows.Forms.View.Details;
            this.ListofModbus.SelectedIndexChanged += new System.EventHandler(this.ListofModbus_SelectedIndexChanged);
            this.ListofModbus.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnListBoxAddrs_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 314;
            // 
            // buttonDeleteInModbus
            // 
            this.buttonDeleteInModbus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteInModbus.Location = new System.Drawing.Point(356, 62);
            this.buttonDeleteInModbus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDeleteInModbus.Name = "buttonDeleteInModbus";
            this.buttonDeleteInModbus.Size = new System.Drawing.Size(58, 26);
            this.buttonDeleteInModbus.TabIndex = 3;
            this.buttonDeleteInModbus.Text = "Delete";
            this.buttonDeleteInModbus.UseVisualStyleBackColor = true;
            this.buttonDeleteInModbus.Click += new System.EventHandler(this.OnButtonDelete_Click);
            // 
            // buttonEditInModbus
            // 
            this.buttonEditInModbus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditInModbus.Location = new System.Drawing.Point(288, 62);
            this.buttonEditInModbus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonEditInModbus.Name = "buttonEditInModbus";
            this.buttonEditInModbus.Size = new System.Drawing.Size(58, 26);
            this.buttonEditInModbus.TabIndex = 2;
            this.buttonEditInModbus.Text = "Edit";
            this.buttonEditInModbus.UseVisualStyleBackColor = true;
            this.buttonEditInModbus.Click += new System.EventHandler(this.OnButtonEdit_Click);
            // 
            // buttonAddInModbus
            // 
            this.buttonAddInModbus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddInModbus.Location = new System.Drawing.Point(220, 62);
            this.buttonAddInModbus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAddInModbus.Name = "buttonAddInModbus";
            this.buttonAddInModbus.Size = new System.Drawing.Size(58, 26);
            this.buttonAddInModbus.TabIndex = 1;
            this.buttonAddInModbus.Text = "Add";
            this.buttonAddInModbus.UseVisualStyleBackColor = true;
            this.buttonAddInModbus.Click += new System.EventHandler(this.OnButtonAdd_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(65, 70);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 15);
            this.label11.TabIndex = 1;
            this.label11.Text = "Access List";
            // 
            // checkBoxEnableAccessCtrlInModbus
            // 
            this.checkBoxEnableAccessCtrlInModbus.AutoSize = true;
            this.checkBoxEnableAccessCtrlInModbus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableAccessCtrlInModbus.Location = new System.Drawing.Point(65, 26);
            this.checkBoxEnableAccessCtrlInModbus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxEnableAccessCtrlInModbus.Name = "checkBoxEnableAccessCtrlInModbus";
            this.checkBoxEnableAccessCtrlInModbus.Size = new System.Drawing.Size(143, 19);
            this.checkBoxEnableAccessCtrlInModbus.TabIndex = 0;
            this.checkBoxEnableAccessCtrlInModbus.Text = "Enable Access Control";
            this.checkBoxEnableAccessCtrlInModbus.UseVisualStyleBackColor = true;
            this.checkBoxEnableAccessCtrlInModbus.CheckedChanged += new System.EventHandler(this.OnCheckBoxEnableAccessCtrl_CheckedChanged);
            // 
            // groupBoxAppIF
            // 
            this.groupBoxAppIF.Controls.Add(this.ListofAPP);
            this.groupBoxAppIF.Controls.Add(this.buttonDeleteInAppIF);
            this.groupBoxAppIF.Controls.Add(this.buttonEditInAppIF);
            this.groupBoxAppIF.Controls.Add(this.buttonAddInAppIF);
            this.groupBoxAppIF.Controls.Add(this.label10);
            this.groupBoxAppIF.Controls.Add(this.checkBoxEnableAccessCtrlInAppIF);
            this.groupBoxAppIF.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAppIF.Location = new System.Drawing.Point(24, 237);
            this.groupBoxAppIF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxAppIF.Name = "groupBoxAppIF";
            this.groupBoxAppIF.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxAppIF.Size = new System.Drawing.Size(477, 192);
            this.groupBoxAppIF.TabIndex = 6;
            this.groupBoxAppIF.TabStop = false;
            this.groupBoxAppIF.Text = "PRM,FieldMate,OPC Server";
            // 
            // ListofAPP
            // 
            this.ListofAPP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.ListofAPP.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ListofAPP.Location = new System.Drawing.Point(68, 95);
            this.ListofAPP.Name = "ListofAPP";
            this.ListofAPP.Size = new System.Drawing.Size(364, 92);
            this.ListofAPP.TabIndex = 8;
            this.ListofAPP.UseCompatibleStateImageBehavior = false;
            this.ListofAPP.View = System.Windows.Forms.View.Details;
            this.ListofAPP.SelectedIndexChanged += new System.EventHandler(this.ListofAPP_SelectedIndexChanged);
            this.ListofAPP.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnListBoxAddrs_MouseDoubleClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 314;
            // 
            // buttonDeleteInAppIF
            // 
            this.buttonDeleteInAppIF.Enabled = false;
            this.buttonDeleteInAppIF.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteInAppIF.Location = new System.Drawing.Point(356, 62);
            this.buttonDeleteInAppIF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDeleteInAppIF.Name = "buttonDeleteInAppIF";
            this.buttonDeleteInAppIF.Size = new System.Drawing.Size(58, 26);
            this.buttonDeleteInAppIF.TabIndex = 3;
            this.buttonDeleteInAppIF.Text = "Delete";
            this.buttonDeleteInAppIF.UseVisualStyleBackColor = true;
            this.buttonDeleteInAppIF.Click += new System.EventHandler(this.OnButtonDelete_Click);
            // 
            // buttonEditInAppIF
            // 
            this.buttonEditInAppIF.Enabled = false;
            this.buttonEditInAppIF.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditInAppIF.Location = new System.Drawing.Point(288, 62);
            this.buttonEditInAppIF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonEditInAppIF.Name = "buttonEditInAppIF";
            this.buttonEditInAppIF.Size = new System.Drawing.Size(58, 26);
            this.buttonEditInAppIF.TabIndex = 2;
            this.buttonEditInAppIF.Text = "Edit";
            this.buttonEditInAppIF.UseVisualStyleBackColor = true;
            this.buttonEditInAppIF.Click += new System.EventHandler(this.OnButtonEdit_Click);
            // 
            // buttonAddInAppIF
            // 
            this.buttonAddInAppIF.Enabled = false;
            this.buttonAddInAppIF.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddInAppIF.Location = new System.Drawing.Point(220, 62);
            this.buttonAddInAppIF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAddInAppIF.Name = "buttonAddInAppIF";
            this.buttonAddInAppIF.Size = new System.Drawing.Size(58, 26);
            this.buttonAddInAppIF.TabIndex = 1;
            this.buttonAddInAppIF.Text = "Add";
            this.buttonAddInAppIF.UseVisualStyleBackColor = true;
            this.buttonAddInAppIF.Click += new System.EventHandler(this.OnButtonAdd_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(65, 68);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 15);
            this.label10.TabIndex = 1;
            this.label10.Text = "Access List";
            // 
            // checkBoxEnableAccessCtrlInAppIF
            // 
            this.checkBoxEnableAccessCtrlInAppIF.AutoSize = true;
            this.checkBoxEnableAccessCtrlInAppIF.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableAccessCtrlInAppIF.Location = new System.Drawing.Point(65, 26);
            this.checkBoxEnableAccessCtrlInAppIF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxEnableAccessCtrlInAppIF.Name = "checkBoxEnableAccessCtrlInAppIF";
            this.checkBoxEnableAccessCtrlInAppIF.Size = new System.Drawing.Size(143, 19);
            this.checkBoxEnableAccessCtrlInAppIF.TabIndex = 0;
            this.checkBoxEnableAccessCtrlInAppIF.Text = "Enable Access Control";
            this.checkBoxEnableAccessCtrlInAppIF.UseVisualStyleBackColor = true;
            this.checkBoxEnableAccessCtrlInAppIF.CheckedChanged += new System.EventHandler(this.OnCheckBoxEnableAccessCtrl_CheckedChanged);
            // 
            // groupBoxFWMC
            // 
            this.groupBoxFWMC.Controls.Add(this.ListofFWMC);
            this.groupBoxFWMC.Controls.Add(this.warningIconFWMC);
            this.groupBoxFWMC.Controls.Add(this.buttonDeleteInFWMC);
            this.groupBoxFWMC.Controls.Add(this.buttonEditInFWMC);
            this.groupBoxFWMC.Controls.Add(this.buttonAddInFWMC);
            this.groupBoxFWMC.Controls.Add(this.label9);
            this.groupBoxFWMC.Controls.Add(this.checkBoxEnableAccessCtrlInFWMC);
            this.groupBoxFWMC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxFWMC.Location = new System.Drawing.Point(24, 25);
            this.groupBoxFWMC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxFWMC.Name = "groupBoxFWMC";
            this.groupBoxFWMC.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxFWMC.Size = new System.Drawing.Size(477, 192);
            this.groupBoxFWMC.TabIndex = 5;
            this.groupBoxFWMC.TabStop = false;
            this.groupBoxFWMC.Text = "Field Wireless Management Console";
            // 
            // ListofFWMC
            // 
            this.ListofFWMC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.ListofFWMC.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ListofFWMC.Location = new System.Drawing.Point(68, 95);
            this.ListofFWMC.Name = "ListofFWMC";
            this.ListofFWMC.Size = new System.Drawing.Size(364, 92);
            this.ListofFWMC.TabIndex = 9;
            this.ListofFWMC.UseCompatibleStateImageBehavior = false;
            this.ListofFWMC.View = System.Windows.Forms.View.Details;
            this.ListofFWMC.SelectedIndexChanged += new System.EventHandler(this.ListofFWMC_SelectedIndexChanged);
            this.ListofFWMC.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnListBoxAddrs_MouseDoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 314;
            // 
            // warningIconFWMC
            // 
            this.warningIconFWMC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconFWMC.Location = new System.Drawing.Point(237, 24);
            this.warningIconFWMC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.warningIconFWMC.Name = "warningIconFWMC";
            this.warningIconFWMC.Size = new System.Drawing.Size(19, 20);
            this.warningIconFWMC.TabIndex = 4;
            // 
            // buttonDeleteInFWMC
            // 
            this.buttonDeleteInFWMC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteInFWMC.Location = new System.Drawing.Point(356, 62);
            this.buttonDeleteInFWMC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDeleteInFWMC.Name = "buttonDeleteInFWMC";
            this.buttonDeleteInFWMC.Size = new System.Drawing.Size(58, 26);
            this.buttonDeleteInFWMC.TabIndex = 3;
            this.buttonDeleteInFWMC.Text = "Delete";
            this.buttonDeleteInFWMC.UseVisualStyleBackColor = true;
            this.buttonDeleteInFWMC.Click += new System.EventHandler(this.OnButtonDelete_Click);
            // 
            // buttonEditInFWMC
            // 
            this.buttonEditInFWMC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditInFWMC.Location = new System.Drawing.Point(288, 62);
            this.buttonEditInFWMC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonEditInFWMC.Name = "buttonEditInFWMC";
            this.buttonEditInFWMC.Size = new System.Drawing.Size(58, 26);
            this.buttonEditInFWMC.TabIndex = 2;
            this.buttonEditInFWMC.Text = "Edit";
            this.buttonEditInFWMC.UseVisualStyleBackColor = true;
            this.buttonEditInFWMC.Click += new System.EventHandler(this.OnButtonEdit_Click);
            // 
            // buttonAddInFWMC
            // 
            this.buttonAddInFWMC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddInFWMC.Location = new System.Drawing.Point(220, 62);
            this.buttonAddInFWMC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAddInFWMC.Name = "buttonAddInFWMC";
            this.buttonAddInFWMC.Size = new System.Drawing.Size(58, 26);
            this.buttonAddInFWMC.TabIndex = 1;
            this.buttonAddInFWMC.Text = "Add";
            this.buttonAddInFWMC.UseVisualStyleBackColor = true;
            this.buttonAddInFWMC.Click += new System.EventHandler(this.OnButtonAdd_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(65, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 15);
            this.label9.TabIndex = 1;
            this.label9.Text = "Access List";
            // 
            // checkBoxEnableAccessCtrlInFWMC
            // 
            this.checkBoxEnableAccessCtrlInFWMC.AutoSize = true;
            this.checkBoxEnableAccessCtrlInFWMC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableAccessCtrlInFWMC.Location = new System.Drawing.Point(65, 26);
            this.checkBoxEnableAccessCtrlInFWMC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxEnableAccessCtrlInFWMC.Name = "checkBoxEnableAccessCtrlInFWMC";
            this.checkBoxEnableAccessCtrlInFWMC.Size = new System.Drawing.Size(143, 19);
            this.checkBoxEnableAccessCtrlInFWMC.TabIndex = 0;
            this.checkBoxEnableAccessCtrlInFWMC.Text = "Enable Access Control";
            this.checkBoxEnableAccessCtrlInFWMC.UseVisualStyleBackColor = true;
            this.checkBoxEnableAccessCtrlInFWMC.CheckedChanged += new System.EventHandler(this.OnCheckBoxEnableAccessCtrl_CheckedChanged);
            // 
            // AccessControlListSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AccessControlListSetting";
            this.Size = new System.Drawing.Size(1030, 700);
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.groupBoxProfinet.ResumeLayout(false);
            this.groupBoxProfinet.PerformLayout();
            this.groupBoxModbus.ResumeLayout(false);
            this.groupBoxModbus.PerformLayout();
            this.groupBoxAppIF.ResumeLayout(false);
            this.groupBoxAppIF.PerformLayout();
            this.groupBoxFWMC.ResumeLayout(false);
            this.groupBoxFWMC.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button buttonDeleteInFWMC;
        private System.Windows.Forms.Button buttonEditInFWMC;
        private System.Windows.Forms.Button buttonAddInFWMC;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxEnableAccessCtrlInFWMC;
        private System.Windows.Forms.Button buttonDeleteInModbus;
        private System.Windows.Forms.Button buttonDeleteInAppIF;
        private System.Windows.Forms.Button buttonEditInModbus;
        private System.Windows.Forms.Button buttonEditInAppIF;
        private System.Windows.Forms.Button buttonAddInModbus;
        private System.Windows.Forms.Button buttonAddInAppIF;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBoxEnableAccessCtrlInModbus;
        private System.Windows.Forms.CheckBox checkBoxEnableAccessCtrlInAppIF;
        private System.Windows.Forms.GroupBox groupBoxModbus;
        private System.Windows.Forms.GroupBox groupBoxAppIF;
        private System.Windows.Forms.GroupBox groupBoxFWMC;
        private Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon warningIconFWMC;
        private MultiSelectListView ListofModbus;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private MultiSelectListView ListofFWMC;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private MultiSelectListView ListofAPP;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox groupBoxProfinet;
        private MultiSelectListView ListofProfinet;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button buttonDeleteInProfinet;
        private System.Windows.Forms.Button buttonEditInProfinet;
        private System.Windows.Forms.Button buttonAddInProfinet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxEnableAccessCtrlInProfinet;
    }
}
