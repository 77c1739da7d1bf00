namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class ReadObjAttribute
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxDeviceTag = new System.Windows.Forms.TextBox();
            this.textBoxTSAPID = new System.Windows.Forms.TextBox();
            this.textBoxObjectID = new System.Windows.Forms.TextBox();
            this.textBoxAttributeID = new System.Windows.Forms.TextBox();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Tag";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "TSAP ID";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Object ID";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "Attribute ID";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "Value";
            // 
            // textBoxDeviceTag
            // 
            this.textBoxDeviceTag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeviceTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceTag.Location = new System.Drawing.Point(110, 20);
            this.textBoxDeviceTag.Name = "textBoxDeviceTag";
            this.textBoxDeviceTag.ReadOnly = true;
            this.textBoxDeviceTag.Size = new System.Drawing.Size(200, 23);
            this.textBoxDeviceTag.TabIndex = 1;
            // 
            // textBoxTSAPID
            // 
            this.textBoxTSAPID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTSAPID.Location = new System.Drawing.Point(110, 50);
            this.textBoxTSAPID.Name = "textBoxTSAPID";
            this.textBoxTSAPID.Size = new System.Drawing.Size(100, 23);
            this.textBoxTSAPID.TabIndex = 3;
            // 
            // textBoxObjectID
            // 
            this.textBoxObjectID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxObjectID.Location = new System.Drawing.Point(110, 80);
            this.textBoxObjectID.Name = "textBoxObjectID";
            this.textBoxObjectID.Size = new System.Drawing.Size(100, 23);
            this.textBoxObjectID.TabIndex = 5;
            // 
            // textBoxAttributeID
            // 
            this.textBoxAttributeID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAttributeID.Location = new System.Drawing.Point(110, 110);
            this.textBoxAttributeID.Name = "textBoxAttributeID";
            this.textBoxAttributeID.Size = new System.Drawing.Size(100, 23);
            this.textBoxAttributeID.TabIndex = 7;
            // 
            // textBoxValue
            // 
            this.textBoxValue.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxValue.Location = new System.Drawing.Point(110, 140);
            this.textBoxValue.Multiline = true;
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.ReadOnly = true;
            this.textBoxValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxValue.Size = new System.Drawing.Size(300, 100);
            this.textBoxValue.TabIndex = 9;
            // 
            // buttonRead
            // 
            this.buttonRead.ForeColor = System.Drawing.Color.Black;
            this.buttonRead.Location = new System.Drawing.Point(190, 258);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(100, 38);
            this.buttonRead.TabIndex = 10;
            this.buttonRead.Text = "Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.OnButtonRead_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.ForeColor = System.Drawing.Color.Black;
            this.buttonClose.Location = new System.Drawing.Point(310, 258);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 38);
            this.buttonClose.TabIndex = 11;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // ReadObjAttribute
            // 
            this.AcceptButton = this.buttonRead;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(432, 314);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxDeviceTag);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxTSAPID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxObjectID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxAttributeID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.buttonClose);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReadObjAttribute";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Read Object Attribute";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxDeviceTag;
        private System.Windows.Forms.TextBox textBoxTSAPID;
        private System.Windows.Forms.TextBox textBoxObjectID;
        private System.Windows.Forms.TextBox textBoxAttributeID;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonClose;
    }
}
