namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class YFGWIPAddrBox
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
            this.pnlIpBoxBorder = new System.Windows.Forms.Panel();
            this.txtNumberFor = new System.Windows.Forms.TextBox();
            this.lblIpBoxDotThr = new System.Windows.Forms.Label();
            this.txtNumberThr = new System.Windows.Forms.TextBox();
            this.lblIpBoxDotTwo = new System.Windows.Forms.Label();
            this.txtNumberTwo = new System.Windows.Forms.TextBox();
            this.lblIpBoxDotOne = new System.Windows.Forms.Label();
            this.txtNumberOne = new System.Windows.Forms.TextBox();
            this.warningIcon = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.pnlIpBoxBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlIpBoxBorder
            // 
            this.pnlIpBoxBorder.BackColor = System.Drawing.Color.White;
            this.pnlIpBoxBorder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlIpBoxBorder.Controls.Add(this.txtNumberFor);
            this.pnlIpBoxBorder.Controls.Add(this.lblIpBoxDotThr);
            this.pnlIpBoxBorder.Controls.Add(this.txtNumberThr);
            this.pnlIpBoxBorder.Controls.Add(this.lblIpBoxDotTwo);
            this.pnlIpBoxBorder.Controls.Add(this.txtNumberTwo);
            this.pnlIpBoxBorder.Controls.Add(this.lblIpBoxDotOne);
            this.pnlIpBoxBorder.Controls.Add(this.txtNumberOne);
            this.pnlIpBoxBorder.Location = new System.Drawing.Point(0, 0);
            this.pnlIpBoxBorder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlIpBoxBorder.Name = "pnlIpBoxBorder";
            this.pnlIpBoxBorder.Size = new System.Drawing.Size(158, 23);
            this.pnlIpBoxBorder.TabIndex = 2;
            // 
            // txtNumberFor
            // 
            this.txtNumberFor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumberFor.ForeColor = System.Drawing.Color.Black;
            this.txtNumberFor.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumberFor.Location = new System.Drawing.Point(119, 2);
            this.txtNumberFor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNumberFor.MaxLength = 3;
            this.txtNumberFor.Name = "txtNumberFor";
            this.txtNumberFor.ShortcutsEnabled = false;
            this.txtNumberFor.Size = new System.Drawing.Size(23, 16);
            this.txtNumberFor.TabIndex = 6;
            this.txtNumberFor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumberFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumberForKeyDown);
            this.txtNumberFor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumberForKeyPress);
            // 
            // lblIpBoxDotThr
            // 
            this.lblIpBoxDotThr.Location = new System.Drawing.Point(109, 4);
            this.lblIpBoxDotThr.Name = "lblIpBoxDotThr";
            this.lblIpBoxDotThr.Size = new System.Drawing.Size(9, 16);
            this.lblIpBoxDotThr.TabIndex = 5;
            this.lblIpBoxDotThr.Text = ".";
            this.lblIpBoxDotThr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtNumberThr
            // 
            this.txtNumberThr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumberThr.ForeColor = System.Drawing.Color.Black;
            this.txtNumberThr.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumberThr.Location = new System.Drawing.Point(82, 2);
            this.txtNumberThr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNumberThr.MaxLength = 3;
            this.txtNumberThr.Name = "txtNumberThr";
            this.txtNumberThr.ShortcutsEnabled = false;
            this.txtNumberThr.Size = new System.Drawing.Size(23, 16);
            this.txtNumberThr.TabIndex = 4;
            this.txtNumberThr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumberThr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumberThrKeyDown);
            this.txtNumberThr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumberThrKeyPress);
            // 
            // lblIpBoxDotTwo
            // 
            this.lblIpBoxDotTwo.Location = new System.Drawing.Point(72, 4);
            this.lblIpBoxDotTwo.Name = "lblIpBoxDotTwo";
            this.lblIpBoxDotTwo.Size = new System.Drawing.Size(9, 16);
            this.lblIpBoxDotTwo.TabIndex = 3;
            this.lblIpBoxDotTwo.Text = ".";
            this.lblIpBoxDotTwo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtNumberTwo
            // 
            this.txtNumberTwo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumberTwo.ForeColor = System.Drawing.Color.Black;
            this.txtNumberTwo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumberTwo.Location = new System.Drawing.Point(45, 2);
            this.txtNumberTwo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNumberTwo.MaxLength = 3;
            this.txtNumberTwo.Name = "txtNumberTwo";
            this.txtNumberTwo.ShortcutsEnabled = false;
            this.txtNumberTwo.Size = new System.Drawing.Size(23, 16);
            this.txtNumberTwo.TabIndex = 2;
            this.txtNumberTwo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumberTwo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumberTwoKeyDown);
            this.txtNumberTwo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumberTwoKeyPress);
            // 
            // lblIpBoxDotOne
            // 
            this.lblIpBoxDotOne.Location = new System.Drawing.Point(34, 4);
            this.lblIpBoxDotOne.Name = "lblIpBoxDotOne";
            this.lblIpBoxDotOne.Size = new System.Drawing.Size(9, 16);
            this.lblIpBoxDotOne.TabIndex = 1;
            this.lblIpBoxDotOne.Text = ".";
            this.lblIpBoxDotOne.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtNumberOne
            // 
            this.txtNumberOne.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumberOne.ForeColor = System.Drawing.Color.Black;
            this.txtNumberOne.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumberOne.Location = new System.Drawing.Point(8, 2);
            this.txtNumberOne.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNumberOne.MaxLength = 3;
            this.txtNumberOne.Name = "txtNumberOne";
            this.txtNumberOne.ShortcutsEnabled = false;
            this.txtNumberOne.Size = new System.Drawing.Size(23, 16);
            this.txtNumberOne.TabIndex = 0;
            this.txtNumberOne.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumberOne.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumberOneKeyDown);
            this.txtNumberOne.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumberOneKeyPress);
            // 
            // warningIcon
            // 
            this.warningIcon.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIcon.Location = new System.Drawing.Point(175, 2);
            this.warningIcon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.warningIcon.Name = "warningIcon";
            this.warningIcon.Size = new System.Drawing.Size(19, 19);
            this.warningIcon.TabIndex = 3;
            // 
            // YFGWIPAddrBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.warningIcon);
            this.Controls.Add(this.pnlIpBoxBorder);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "YFGWIPAddrBox";
            this.Size = new System.Drawing.Size(198, 22);
            this.pnlIpBoxBorder.ResumeLayout(false);
            this.pnlIpBoxBorder.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlIpBoxBorder;
        private System.Windows.Forms.TextBox txtNumberFor;
        private System.Windows.Forms.Label lblIpBoxDotThr;
        private System.Windows.Forms.TextBox txtNumberThr;
        private System.Windows.Forms.Label lblIpBoxDotTwo;
        private System.Windows.Forms.TextBox txtNumberTwo;
        private System.Windows.Forms.Label lblIpBoxDotOne;
        private System.Windows.Forms.TextBox txtNumberOne;
        private Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon warningIcon;
    }
}
