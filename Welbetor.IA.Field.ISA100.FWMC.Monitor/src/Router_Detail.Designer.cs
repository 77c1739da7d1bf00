namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class Router_Detail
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
            this.labelDeviceTag = new System.Windows.Forms.Label();
            this.textBoxDeviceTag = new System.Windows.Forms.TextBox();
            this.labelRouterTag = new System.Windows.Forms.Label();
            this.textBoxRouterTag = new System.Windows.Forms.TextBox();
            this.labelRoute = new System.Windows.Forms.Label();
            this.textBoxRoute = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.listViewRoute = new System.Windows.Forms.ListView();
            this.columnHeaderDevTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRSSI = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPER = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRSQI = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // labelDeviceTag
            // 
            this.labelDeviceTag.AutoSize = true;
            this.labelDeviceTag.Location = new System.Drawing.Point(20, 24);
            this.labelDeviceTag.Name = "labelDeviceTag";
            this.labelDeviceTag.Size = new System.Drawing.Size(120, 15);
            this.labelDeviceTag.TabIndex = 0;
            this.labelDeviceTag.Text = "Device Tag";
            // 
            // textBoxDeviceTag
            // 
            this.textBoxDeviceTag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeviceTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceTag.Location = new System.Drawing.Point(155, 20);
            this.textBoxDeviceTag.Name = "textBoxDeviceTag";
            this.textBoxDeviceTag.ReadOnly = true;
            this.textBoxDeviceTag.Size = new System.Drawing.Size(170, 23);
            this.textBoxDeviceTag.TabIndex = 1;
            // 
            // labelRouterTag
            // 
            this.labelRouterTag.AutoSize = true;
            this.labelRouterTag.Location = new System.Drawing.Point(20, 54);
            this.labelRouterTag.Name = "labelRouterTag";
            this.labelRouterTag.Size = new System.Drawing.Size(120, 15);
            this.labelRouterTag.TabIndex = 2;
            this.labelRouterTag.Text = "Router Tag";
            // 
            // textBoxRouterTag
            // 
            this.textBoxRouterTag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxRouterTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRouterTag.Location = new System.Drawing.Point(155, 50);
            this.textBoxRouterTag.Name = "textBoxRouterTag";
            this.textBoxRouterTag.ReadOnly = true;
            this.textBoxRouterTag.Size = new System.Drawing.Size(170, 23);
            this.textBoxRouterTag.TabIndex = 3;
            // 
            // labelRoute
            // 
            this.labelRoute.AutoSize = true;
            this.labelRoute.Location = new System.Drawing.Point(20, 84);
            this.labelRoute.Name = "labelRoute";
            this.labelRoute.Size = new System.Drawing.Size(120, 15);
            this.labelRoute.TabIndex = 4;
            this.labelRoute.Text = "Route";
            // 
            // textBoxRoute
            // 
            this.textBoxRoute.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxRoute.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRoute.Location = new System.Drawing.Point(155, 80);
            this.textBoxRoute.Name = "textBoxRoute";
            this.textBoxRoute.ReadOnly = true;
            this.textBoxRoute.Size = new System.Drawing.Size(170, 23);
            this.textBoxRoute.TabIndex = 5;
            // 
            // listViewRoute
            // 
            this.listViewRoute.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDevTag,
            this.columnHeaderRSSI,
            this.columnHeaderPER,
            this.columnHeaderRSQI});
            this.listViewRoute.FullRowSelect = true;
            this.listViewRoute.GridLines = true;
            this.listViewRoute.HideSelection = false;
            this.listViewRoute.Location = new System.Drawing.Point(20, 115);
            this.listViewRoute.MultiSelect = false;
            this.listViewRoute.Name = "listViewRoute";
            this.listViewRoute.Size = new System.Drawing.Size(305, 150);
            this.listViewRoute.TabIndex = 6;
            this.listViewRoute.UseCompatibleStateImageBehavior = false;
            this.listViewRoute.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderDevTag
            // 
            this.columnHeaderDevTag.Text = "Device Tag";
            this.columnHeaderDevTag.Width = 125;
            // 
            // columnHeaderRSSI
            // 
            this.columnHeaderRSSI.Text = "RSSI";
            this.columnHeaderRSSI.Width = 60;
            // 
            // columnHeaderPER
            // 
            this.columnHeaderPER.Text = "PER";
            this.columnHeaderPER.Width = 55;
            // 
            // columnHeaderRSQI
            // 
            this.columnHeaderRSQI.Text = "RSQI";
            this.columnHeaderRSQI.Width = 55;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Location = new System.Drawing.Point(230, 290);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // Router_Detail
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(350, 348);
            this.Controls.Add(this.labelDeviceTag);
            this.Controls.Add(this.textBoxDeviceTag);
            this.Controls.Add(this.labelRouterTag);
            this.Controls.Add(this.textBoxRouterTag);
            this.Controls.Add(this.labelRoute);
            this.Controls.Add(this.textBoxRoute);
            this.Controls.Add(this.listViewRoute);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Router_Detail";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Route Properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelDeviceTag;
        private System.Windows.Forms.TextBox textBoxDeviceTag;
        private System.Windows.Forms.Label labelRouterTag;
        private System.Windows.Forms.TextBox textBoxRouterTag;
        private System.Windows.Forms.Label labelRoute;
        private System.Windows.Forms.TextBox textBoxRoute;
        private System.Windows.Forms.ListView listViewRoute;
        private System.Windows.Forms.ColumnHeader columnHeaderDevTag;
        private System.Windows.Forms.ColumnHeader columnHeaderRSSI;
        private System.Windows.Forms.ColumnHeader columnHeaderPER;
        private System.Windows.Forms.ColumnHeader columnHeaderRSQI;
        private System.Windows.Forms.Button buttonOK;
    }
}
