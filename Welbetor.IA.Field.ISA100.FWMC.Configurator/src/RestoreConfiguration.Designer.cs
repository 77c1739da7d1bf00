namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class RestoreConfiguration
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNodeHopping = new System.Windows.Forms.TreeNode("Hopping Patterns");
            System.Windows.Forms.TreeNode treeNodeMode = new System.Windows.Forms.TreeNode("Operation Mode");
            System.Windows.Forms.TreeNode treeNodeSys = new System.Windows.Forms.TreeNode("   YFGW410 Settings", new System.Windows.Forms.TreeNode[] {
            treeNodeHopping,
            treeNodeMode});
            System.Windows.Forms.TreeNode treeNodeNet = new System.Windows.Forms.TreeNode("Field Wireless Networks (Include Graphic)");
            System.Windows.Forms.TreeNode treeNodeSampling = new System.Windows.Forms.TreeNode("Sampling Data");
            System.Windows.Forms.TreeNode treeNodeModbus = new System.Windows.Forms.TreeNode("Modbus Settings");
            System.Windows.Forms.TreeNode treeNodeProfinet = new System.Windows.Forms.TreeNode("PROFINET Settings");
            System.Windows.Forms.TreeNode treeNodeOther = new System.Windows.Forms.TreeNode("   Alert Settings", new System.Windows.Forms.TreeNode[] {
            treeNodeSampling,
            treeNodeModbus,
            treeNodeProfinet});
            this.label1 = new System.Windows.Forms.Label();
            this.btRestore = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tvRestore = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Restore Items";
            // 
            // btRestore
            // 
            this.btRestore.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btRestore.Location = new System.Drawing.Point(34, 379);
            this.btRestore.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btRestore.Name = "btRestore";
            this.btRestore.Size = new System.Drawing.Size(100, 38);
            this.btRestore.TabIndex = 2;
            this.btRestore.Text = "Restore";
            this.btRestore.UseVisualStyleBackColor = true;
            this.btRestore.Click += new System.EventHandler(this.Restore_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(196, 379);
            this.btCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 38);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // tvRestore
            // 
            this.tvRestore.CheckBoxes = true;
            this.tvRestore.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.tvRestore.ForeColor = System.Drawing.Color.Black;
            this.tvRestore.Location = new System.Drawing.Point(34, 41);
            this.tvRestore.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tvRestore.Name = "tvRestore";
            treeNodeHopping.Name = "HPSetting";
            treeNodeHopping.Text = "Hopping Patterns";
            treeNodeMode.Name = "ModeSetting";
            treeNodeMode.Text = "Operation Mode";
            treeNodeSys.Name = "SysSetting";
            treeNodeSys.Text = "   YFGW410 Settings";
            treeNodeNet.Name = "NetSetting";
            treeNodeNet.Text = "Field Wireless Networks (Include Graphic)";
            treeNodeSampling.Name = "Sampling";
            treeNodeSampling.Text = "Sampling Data";
            treeNodeModbus.Name = "ModbusSetting";
            treeNodeModbus.Text = "Modbus Settings";
            treeNodeProfinet.Name = "ProfinetSetting";
            treeNodeProfinet.Text = "PROFINET Settings";
            treeNodeOther.Name = "OtherSetting";
            treeNodeOther.Text = "   Alert Settings";
            this.tvRestore.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNodeSys,
            treeNodeNet,
            treeNodeOther});
            this.tvRestore.ShowLines = false;
            this.tvRestore.ShowPlusMinus = false;
            this.tvRestore.Size = new System.Drawing.Size(262, 310);
            this.tvRestore.TabIndex = 1;
            this.tvRestore.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvRestore_AfterCheck);
            this.tvRestore.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvRestore_BeforeCollapse);
            this.tvRestore.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.OnTVRestore_DrawNode);
            // 
            // RestoreConfiguration
            // 
            this.AcceptButton = this.btRestore;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 435);
            this.Controls.Add(this.tvRestore);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btRestore);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestoreConfiguration";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Restore";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btRestore;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.TreeView tvRestore;
    }
}
