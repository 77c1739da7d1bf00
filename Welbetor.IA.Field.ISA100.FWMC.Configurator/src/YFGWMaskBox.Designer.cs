namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class YFGWMaskBox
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
            this.yfgwipAddrBox = new Welbetor.IA.Field.ISA100.FWMC.Configurator.YFGWIPAddrBox();
            this.SuspendLayout();
            // 
            // yfgwipAddrBox
            // 
            this.yfgwipAddrBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.yfgwipAddrBox.ForeColor = System.Drawing.Color.Black;
            this.yfgwipAddrBox.IPCode = ((uint)(0u));
            this.yfgwipAddrBox.Location = new System.Drawing.Point(0, 0);
            this.yfgwipAddrBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.yfgwipAddrBox.Name = "yfgwipAddrBox";
            this.yfgwipAddrBox.Size = new System.Drawing.Size(198, 22);
            this.yfgwipAddrBox.TabIndex = 0;
            this.yfgwipAddrBox.Leave += new System.EventHandler(this.yfgwipAddrBox_LostFocus);
            // 
            // YFGWMaskBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.yfgwipAddrBox);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "YFGWMaskBox";
            this.Size = new System.Drawing.Size(198, 22);
            this.ResumeLayout(false);

        }

        #endregion

        private YFGWIPAddrBox yfgwipAddrBox;
    }
}
