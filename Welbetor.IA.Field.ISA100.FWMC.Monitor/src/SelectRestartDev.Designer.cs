namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class SelectRestartDev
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

        private void InitializeComponent()
        {
            this.treeViewRestartItem = new Welbetor.IA.Field.ISA100.FWMC.Common.YFGWTreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonRestart = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeViewRestartItem
            // 
            this.treeViewRestartItem.CheckBoxes = true;
            this.treeViewRestartItem.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeViewRestartItem.ForeColor = System.Drawing.Color.Black;
            this.treeViewRestartItem.Location = new System.Drawing.Point(34, 45);
            this.treeViewRestartItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeViewRestartItem.Name = "treeViewRestartItem";
            this.treeViewRestartItem.Size = new System.Drawing.Size(361, 386);
            this.treeViewRestartItem.TabIndex = 0;
            this.treeViewRestartItem.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeViewRestartItem_AfterCheck);
            this.treeViewRestartItem.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnTreeViewRestartItem_MouseDoubleClick);
            this.treeViewRestartItem.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.OnTreeViewRestartItem_DrawNode);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Restart Items";
            // 
            // buttonRestart
            // 
            this.buttonRestart.Location = new System.Drawing.Point(40, 456);
            this.buttonRestart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonRestart.Name = "buttonRestart";
            this.buttonRestart.Size = new System.Drawing.Size(100, 38);
            this.buttonRestart.TabIndex = 1;
            this.buttonRestart.Text = "Restart";
            this.buttonRestart.UseVisualStyleBackColor = true;
            this.buttonRestart.Click += new System.EventHandler(this.buttonRestart_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(281, 456);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SelectRestartDev
            // 
            this.AcceptButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 509);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonRestart);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeViewRestartItem);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectRestartDev";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Restart Devices";
            this.Load += new System.EventHandler(this.OnSelectRestartDev_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Welbetor.IA.Field.ISA100.FWMC.Common.YFGWTreeView treeViewRestartItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonRestart;
        private System.Windows.Forms.Button buttonCancel;
    }
}
