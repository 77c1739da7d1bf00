namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class SamplingDataView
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
            this.buttonSingleRemove = new System.Windows.Forms.Button();
            this.buttonAllRemove = new System.Windows.Forms.Button();
            this.buttonAllAdd = new System.Windows.Forms.Button();
            this.buttonSingleAdd = new System.Windows.Forms.Button();
            this.treeViewParameterConfig = new System.Windows.Forms.TreeView();
            this.treeViewParameterSelect = new System.Windows.Forms.TreeView();
            this.labelParameterType = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonSingleRemove
            // 
            this.buttonSingleRemove.Location = new System.Drawing.Point(272, 248);
            this.buttonSingleRemove.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonSingleRemove.Name = "buttonSingleRemove";
            this.buttonSingleRemove.Size = new System.Drawing.Size(50, 29);
            this.buttonSingleRemove.TabIndex = 5;
            this.buttonSingleRemove.Text = "<";
            this.buttonSingleRemove.UseVisualStyleBackColor = true;
            this.buttonSingleRemove.Click += new System.EventHandler(this.OnButtonSingleRemove_Click);
            // 
            // buttonAllRemove
            // 
            this.buttonAllRemove.Location = new System.Drawing.Point(272, 200);
            this.buttonAllRemove.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAllRemove.Name = "buttonAllRemove";
            this.buttonAllRemove.Size = new System.Drawing.Size(50, 29);
            this.buttonAllRemove.TabIndex = 4;
            this.buttonAllRemove.Text = "<<";
            this.buttonAllRemove.UseVisualStyleBackColor = true;
            this.buttonAllRemove.Click += new System.EventHandler(this.OnButtonAllRemove_Click);
            // 
            // buttonAllAdd
            // 
            this.buttonAllAdd.Location = new System.Drawing.Point(272, 152);
            this.buttonAllAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAllAdd.Name = "buttonAllAdd";
            this.buttonAllAdd.Size = new System.Drawing.Size(50, 29);
            this.buttonAllAdd.TabIndex = 3;
            this.buttonAllAdd.Text = ">>";
            this.buttonAllAdd.UseVisualStyleBackColor = true;
            this.buttonAllAdd.Click += new System.EventHandler(this.OnButtonAllAdd_Click);
            // 
            // buttonSingleAdd
            // 
            this.buttonSingleAdd.Location = new System.Drawing.Point(272, 105);
            this.buttonSingleAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonSingleAdd.Name = "buttonSingleAdd";
            this.buttonSingleAdd.Size = new System.Drawing.Size(50, 29);
            this.buttonSingleAdd.TabIndex = 2;
            this.buttonSingleAdd.Text = ">";
            this.buttonSingleAdd.UseVisualStyleBackColor = true;
            this.buttonSingleAdd.Click += new System.EventHandler(this.OnButtonSingleAdd_Click);
            // 
            // treeViewParameterConfig
            // 
            this.treeViewParameterConfig.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeViewParameterConfig.ForeColor = System.Drawing.Color.Black;
            this.treeViewParameterConfig.ItemHeight = 27;
            this.treeViewParameterConfig.Location = new System.Drawing.Point(327, 52);
            this.treeViewParameterConfig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeViewParameterConfig.Name = "treeViewParameterConfig";
            this.treeViewParameterConfig.Size = new System.Drawing.Size(499, 368);
            this.treeViewParameterConfig.TabIndex = 1;
            this.treeViewParameterConfig.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnTreeViewParameterConfig_NodeMouseDoubleClick);
            this.treeViewParameterConfig.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeViewParameterConfig_AfterCollapse);
            this.treeViewParameterConfig.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.OnTreeViewParameterConfig_DrawNode);
            this.treeViewParameterConfig.Leave += new System.EventHandler(this.treeViewRight_Leave);
            this.treeViewParameterConfig.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnTreeViewRight_NodeMouseClick);
            this.treeViewParameterConfig.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeViewParameterConfig_AfterExpand);
            // 
            // treeViewParameterSelect
            // 
            this.treeViewParameterSelect.ForeColor = System.Drawing.Color.Black;
            this.treeViewParameterSelect.ItemHeight = 27;
            this.treeViewParameterSelect.Location = new System.Drawing.Point(20, 52);
            this.treeViewParameterSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeViewParameterSelect.Name = "treeViewParameterSelect";
            this.treeViewParameterSelect.Size = new System.Drawing.Size(244, 368);
            this.treeViewParameterSelect.TabIndex = 0;
            this.treeViewParameterSelect.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewParameterSelect_NodeMouseDoubleClick);
            this.treeViewParameterSelect.Leave += new System.EventHandler(this.treeViewLeft_Leave);
            this.treeViewParameterSelect.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewParameterSelect_NodeMouseClick);
            // 
            // labelParameterType
            // 
            this.labelParameterType.AutoSize = true;
            this.labelParameterType.Location = new System.Drawing.Point(359, 22);
            this.labelParameterType.Name = "labelParameterType";
            this.labelParameterType.Size = new System.Drawing.Size(98, 15);
            this.labelParameterType.TabIndex = 3;
            this.labelParameterType.Text = "Read Parameters:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "Available Parameters:";
            // 
            // SamplingDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.buttonSingleRemove);
            this.Controls.Add(this.buttonAllRemove);
            this.Controls.Add(this.buttonAllAdd);
            this.Controls.Add(this.buttonSingleAdd);
            this.Controls.Add(this.treeViewParameterConfig);
            this.Controls.Add(this.treeViewParameterSelect);
            this.Controls.Add(this.labelParameterType);
            this.Controls.Add(this.label5);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SamplingDataView";
            this.Size = new System.Drawing.Size(846, 442);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonSingleRemove;
        private System.Windows.Forms.Button buttonAllRemove;
        private System.Windows.Forms.Button buttonAllAdd;
        private System.Windows.Forms.Button buttonSingleAdd;
        public System.Windows.Forms.TreeView treeViewParameterConfig;
        public System.Windows.Forms.TreeView treeViewParameterSelect;
        private System.Windows.Forms.Label labelParameterType;
        private System.Windows.Forms.Label label5;
    }
}
