namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class RegisterViewForModbus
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterViewForModbus));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxEndAddr = new System.Windows.Forms.TextBox();
            this.textBoxStartAddr = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonFilterOFF = new System.Windows.Forms.Button();
            this.buttonFilterON = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonClearMapping = new System.Windows.Forms.Button();
            this.buttonAutoMapping = new System.Windows.Forms.Button();
            this.listViewRegisterView = new System.Windows.Forms.ListView();
            this.columnNum = new System.Windows.Forms.ColumnHeader();
            this.columnRegisterName = new System.Windows.Forms.ColumnHeader();
            this.treeViewSettingObjView = new System.Windows.Forms.TreeView();
            this.labelRegistersName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "blue point.bmp");
            this.imageList1.Images.SetKeyName(1, "green point.bmp");
            this.imageList1.Images.SetKeyName(2, "orange point.bmp");
            this.imageList1.Images.SetKeyName(3, "white point.bmp");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxEndAddr);
            this.groupBox2.Controls.Add(this.textBoxStartAddr);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.buttonFilterOFF);
            this.groupBox2.Controls.Add(this.buttonFilterON);
            this.groupBox2.Location = new System.Drawing.Point(317, 538);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(668, 69);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filter settings";
            // 
            // textBoxEndAddr
            // 
            this.textBoxEndAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEndAddr.ForeColor = System.Drawing.Color.Black;
            this.textBoxEndAddr.Location = new System.Drawing.Point(296, 31);
            this.textBoxEndAddr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxEndAddr.MaxLength = 5;
            this.textBoxEndAddr.Name = "textBoxEndAddr";
            this.textBoxEndAddr.ShortcutsEnabled = false;
            this.textBoxEndAddr.Size = new System.Drawing.Size(85, 23);
            this.textBoxEndAddr.TabIndex = 1;
            this.textBoxEndAddr.Text = "65535";
            this.textBoxEndAddr.TextChanged += new System.EventHandler(this.OnTextBoxStartAddr_TextChanged);
            this.textBoxEndAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxStartAddr_KeyPress);
            // 
            // textBoxStartAddr
            // 
            this.textBoxStartAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStartAddr.ForeColor = System.Drawing.Color.Black;
            this.textBoxStartAddr.Location = new System.Drawing.Point(99, 31);
            this.textBoxStartAddr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxStartAddr.MaxLength = 5;
            this.textBoxStartAddr.Name = "textBoxStartAddr";
            this.textBoxStartAddr.ShortcutsEnabled = false;
            this.textBoxStartAddr.Size = new System.Drawing.Size(81, 23);
            this.textBoxStartAddr.TabIndex = 0;
            this.textBoxStartAddr.Text = "0";
            this.textBoxStartAddr.TextChanged += new System.EventHandler(this.OnTextBoxStartAddr_TextChanged);
            this.textBoxStartAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxStartAddr_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(218, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "End Address";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "Start Address";
            // 
            // buttonFilterOFF
            // 
            this.buttonFilterOFF.Location = new System.Drawing.Point(554, 22);
            this.buttonFilterOFF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonFilterOFF.Name = "buttonFilterOFF";
            this.buttonFilterOFF.Size = new System.Drawing.Size(100, 38);
            this.buttonFilterOFF.TabIndex = 3;
            this.buttonFilterOFF.Text = "Disable Filter";
            this.buttonFilterOFF.UseVisualStyleBackColor = true;
            this.buttonFilterOFF.Click += new System.EventHandler(this.OnButtonFilterOFF_Click);
            // 
            // buttonFilterON
            // 
            this.buttonFilterON.Location = new System.Drawing.Point(426, 22);
            this.buttonFilterON.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonFilterON.Name = "buttonFilterON";
            this.buttonFilterON.Size = new System.Drawing.Size(100, 38);
            this.buttonFilterON.TabIndex = 2;
            this.buttonFilterON.Text = "Enable Filter";
            this.buttonFilterON.UseVisualStyleBackColor = true;
            this.buttonFilterON.Click += new System.EventHandler(this.OnButtonFilterON_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonClearMapping);
            this.groupBox1.Controls.Add(this.buttonAutoMapping);
            this.groupBox1.Location = new System.Drawing.Point(22, 538);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(255, 69);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Batch operation";
            // 
            // buttonClearMapping
            // 
            this.buttonClearMapping.Location = new System.Drawing.Point(132, 23);
            this.buttonClearMapping.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonClearMapping.Name = "buttonClearMapping";
            this.buttonClearMapping.Size = new System.Drawing.Size(100, 38);
            this.buttonClearMapping.TabIndex = 1;
            this.buttonClearMapping.Text = "Clear All";
            this.buttonClearMapping.UseVisualStyleBackColor = true;
            this.buttonClearMapping.Click += new System.EventHandler(this.OnButtonClearMapping_Click);
            // 
            // buttonAutoMapping
            // 
            this.buttonAutoMapping.Location = new System.Drawing.Point(13, 23);
            this.buttonAutoMapping.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAutoMapping.Name = "buttonAutoMapping";
            this.buttonAutoMapping.Size = new System.Drawing.Size(100, 38);
            this.buttonAutoMapping.TabIndex = 0;
            this.buttonAutoMapping.Text = "Auto Mapping";
            this.buttonAutoMapping.UseVisualStyleBackColor = true;
            this.buttonAutoMapping.Click += new System.EventHandler(this.OnButtonAutoMapping_Click);
            // 
            // listViewRegisterView
            // 
            this.listViewRegisterView.AllowDrop = true;
            this.listViewRegisterView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewRegisterView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnNum,
            this.columnRegisterName});
            this.listViewRegisterView.ForeColor = System.Drawing.Color.Black;
            this.listViewRegisterView.FullRowSelect = true;
            this.listViewRegisterView.GridLines = true;
            this.listViewRegisterView.Location = new System.Drawing.Point(480, 40);
            this.listViewRegisterView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewRegisterView.MultiSelect = false;
            this.listViewRegisterView.Name = "listViewRegisterView";
            this.listViewRegisterView.Size = new System.Drawing.Size(491, 477);
            this.listViewRegisterView.TabIndex = 1;
            this.listViewRegisterView.UseCompatibleStateImageBehavior = false;
            this.listViewRegisterView.View = System.Windows.Forms.View.Details;
            this.listViewRegisterView.VirtualMode = true;
            this.listViewRegisterView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnListViewRegisterView_ItemDrag);
            this.listViewRegisterView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.OnlistViewRegisterView_RetrieveVirtualItem);
            this.listViewRegisterView.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnListViewRegisterView_DragDrop);
            this.listViewRegisterView.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnListViewRegisterView_DragEnter);
            this.listViewRegisterView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewRegisterView_KeyDown);
            // 
            // columnNum
            // 
            this.columnNum.Text = "No.";
            this.columnNum.Width = 75;
            // 
            // columnRegisterName
            // 
            this.columnRegisterName.Text = "Input Registers";
            this.columnRegisterName.Width = 410;
            // 
            // treeViewSettingObjView
            // 
            this.treeViewSettingObjView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewSettingObjView.ForeColor = System.Drawing.Color.Black;
            this.treeViewSettingObjView.Location = new System.Drawing.Point(22, 40);
            this.treeViewSettingObjView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeViewSettingObjView.Name = "treeViewSettingObjView";
            this.treeViewSettingObjView.Size = new System.Drawing.Size(389, 477);
            this.treeViewSettingObjView.TabIndex = 0;
            this.treeViewSettingObjView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnTreeViewSettingObjView_ItemDrag);
            this.treeViewSettingObjView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewSettingObjView_NodeMouseDoubleClick);
            // 
            // labelRegistersName
            // 
            this.labelRegistersName.AutoSize = true;
            this.labelRegistersName.Location = new System.Drawing.Point(508, 20);
            this.labelRegistersName.Name = "labelRegistersName";
            this.labelRegistersName.Size = new System.Drawing.Size(85, 15);
            this.labelRegistersName.TabIndex = 8;
            this.labelRegistersName.Text = "Input Registers";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Available Parameters";
            // 
            // RegisterViewForModbus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.listViewRegisterView);
            this.Controls.Add(this.treeViewSettingObjView);
            this.Controls.Add(this.labelRegistersName);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "RegisterViewForModbus";
            this.Size = new System.Drawing.Size(1030, 663);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxEndAddr;
        private System.Windows.Forms.TextBox textBoxStartAddr;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonFilterOFF;
        private System.Windows.Forms.Button buttonFilterON;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonClearMapping;
        private System.Windows.Forms.Button buttonAutoMapping;
        private System.Windows.Forms.ListView listViewRegisterView;
        private System.Windows.Forms.ColumnHeader columnNum;
        private System.Windows.Forms.ColumnHeader columnRegisterName;
        private System.Windows.Forms.TreeView treeViewSettingObjView;
        private System.Windows.Forms.Label labelRegistersName;
        private System.Windows.Forms.Label label1;


    }
}
