namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class DownLoadWnd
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
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.treeViewRestartItem = new Welbetor.IA.Field.ISA100.FWMC.Common.YFGWTreeView();
            this.labelDownloadTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(272, 481);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonDownload
            // 
            this.buttonDownload.Location = new System.Drawing.Point(37, 481);
            this.buttonDownload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(100, 38);
            this.buttonDownload.TabIndex = 6;
            this.buttonDownload.Text = "Start download";
            this.buttonDownload.UseVisualStyleBackColor = true;
            this.buttonDownload.Click += new System.EventHandler(this.OnButtonDownload_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Restart Items";
            // 
            // treeViewRestartItem
            // 
            this.treeViewRestartItem.CheckBoxes = true;
            this.treeViewRestartItem.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeViewRestartItem.ForeColor = System.Drawing.Color.Black;
            this.treeViewRestartItem.Location = new System.Drawing.Point(31, 46);
            this.treeViewRestartItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeViewRestartItem.Name = "treeViewRestartItem";
            this.treeViewRestartItem.Size = new System.Drawing.Size(361, 386);
            this.treeViewRestartItem.TabIndex = 4;
            this.treeViewRestartItem.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.OnTreeViewRestartItem_DrawNode);
            // 
            // labelDownloadTime
            // 
            this.labelDownloadTime.AutoSize = true;
            this.labelDownloadTime.Location = new System.Drawing.Point(29, 451);
            this.labelDownloadTime.Name = "labelDownloadTime";
            this.labelDownloadTime.Size = new System.Drawing.Size(130, 15);
            this.labelDownloadTime.TabIndex = 8;
            this.labelDownloadTime.Text = "Current Configuration :\r\n";
            // 
            // DownLoadWnd
            // 
            this.AcceptButton = this.buttonDownload;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 531);
            this.Controls.Add(this.labelDownloadTime);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeViewRestartItem);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownLoadWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download Configuration";
            this.Load += new System.EventHandler(this.OnDownLoadWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.Label label1;
        private Welbetor.IA.Field.ISA100.FWMC.Common.YFGWTreeView treeViewRestartItem;
        private System.Windows.Forms.Label labelDownloadTime;
    }
}
