namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class GraphicView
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
            this.graphicTabControMapView = new System.Windows.Forms.TabControl();
            this.labelUpdateTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // graphicTabControMapView
            // 
            this.graphicTabControMapView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graphicTabControMapView.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.graphicTabControMapView.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.graphicTabControMapView.ItemSize = new System.Drawing.Size(96, 19);
            this.graphicTabControMapView.Location = new System.Drawing.Point(0, 0);
            this.graphicTabControMapView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.graphicTabControMapView.Name = "graphicTabControMapView";
            this.graphicTabControMapView.SelectedIndex = 0;
            this.graphicTabControMapView.Size = new System.Drawing.Size(1010, 517);
            this.graphicTabControMapView.TabIndex = 0;
            this.graphicTabControMapView.TabStop = false;
            this.graphicTabControMapView.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnGraphicTabControMapView_DrawItem);
            this.graphicTabControMapView.SelectedIndexChanged += new System.EventHandler(this.OnGraphicTabControl_SelectedIndexChanged);
            // 
            // labelUpdateTime
            // 
            this.labelUpdateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelUpdateTime.AutoSize = true;
            this.labelUpdateTime.Location = new System.Drawing.Point(16, 522);
            this.labelUpdateTime.Name = "labelUpdateTime";
            this.labelUpdateTime.Size = new System.Drawing.Size(62, 15);
            this.labelUpdateTime.TabIndex = 1;
            this.labelUpdateTime.Text = "TimeLabel";
            // 
            // GraphicView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1027, 556);
            this.Controls.Add(this.labelUpdateTime);
            this.Controls.Add(this.graphicTabControMapView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "GraphicView";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Graphic Viewer";
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.GraphicView_Scroll);
            this.SizeChanged += new System.EventHandler(this.GraphicView_SizeChanged);
            this.Activated += new System.EventHandler(this.GraphicView_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GraphicView_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl graphicTabControMapView;
        private System.Windows.Forms.Label labelUpdateTime;
    }
}
