namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class FieldDevProvisioningDevSelect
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewNewerDev = new System.Windows.Forms.ListView();
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.listViewOlderDev = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.labelWarningMsg = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.checkBoxOlderAll = new System.Windows.Forms.CheckBox();
            this.checkBoxNewerAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewNewerDev
            // 
            this.listViewNewerDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewNewerDev.CheckBoxes = true;
            this.listViewNewerDev.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listViewNewerDev.ForeColor = System.Drawing.Color.Black;
            this.listViewNewerDev.FullRowSelect = true;
            this.listViewNewerDev.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewNewerDev.Location = new System.Drawing.Point(408, 92);
            this.listViewNewerDev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewNewerDev.MultiSelect = false;
            this.listViewNewerDev.Name = "listViewNewerDev";
            this.listViewNewerDev.Size = new System.Drawing.Size(361, 318);
            this.listViewNewerDev.TabIndex = 5;
            this.listViewNewerDev.UseCompatibleStateImageBehavior = false;
            this.listViewNewerDev.View = System.Windows.Forms.View.Details;
            this.listViewNewerDev.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnListViewNewerDev_ItemChecked);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Newer Devices";
            this.columnHeader2.Width = 174;
            // 
            // listViewOlderDev
            // 
            this.listViewOlderDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewOlderDev.CheckBoxes = true;
            this.listViewOlderDev.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewOlderDev.ForeColor = System.Drawing.Color.Black;
            this.listViewOlderDev.FullRowSelect = true;
            this.listViewOlderDev.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewOlderDev.Location = new System.Drawing.Point(47, 92);
            this.listViewOlderDev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewOlderDev.MultiSelect = false;
            this.listViewOlderDev.Name = "listViewOlderDev";
            this.listViewOlderDev.Size = new System.Drawing.Size(361, 318);
            this.listViewOlderDev.TabIndex = 4;
            this.listViewOlderDev.UseCompatibleStateImageBehavior = false;
            this.listViewOlderDev.View = System.Windows.Forms.View.Details;
            this.listViewOlderDev.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnListViewOlderDev_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Older Devices";
            this.columnHeader1.Width = 174;
            // 
            // labelWarningMsg
            // 
            this.labelWarningMsg.AutoSize = true;
            this.labelWarningMsg.Location = new System.Drawing.Point(105, 25);
            this.labelWarningMsg.Name = "labelWarningMsg";
            this.labelWarningMsg.Size = new System.Drawing.Size(277, 30);
            this.labelWarningMsg.TabIndex = 7;
            this.labelWarningMsg.Text = "The following devices exist. Do you want to import \r\nthem?";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Welbetor.IA.Field.ISA100.FWMC.Configurator.Properties.Resources.Icon_Warning;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(47, 25);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(37, 38);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Enabled = false;
            this.textBox1.ForeColor = System.Drawing.Color.Black;
            this.textBox1.Location = new System.Drawing.Point(47, 70);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(361, 23);
            this.textBox1.TabIndex = 8;
            this.textBox1.Text = "        Older Devices";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Enabled = false;
            this.textBox2.ForeColor = System.Drawing.Color.Black;
            this.textBox2.Location = new System.Drawing.Point(408, 70);
            this.textBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(361, 23);
            this.textBox2.TabIndex = 8;
            this.textBox2.Text = "        Newer Devices";
            // 
            // checkBoxOlderAll
            // 
            this.checkBoxOlderAll.AutoSize = true;
            this.checkBoxOlderAll.Location = new System.Drawing.Point(54, 72);
            this.checkBoxOlderAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxOlderAll.Name = "checkBoxOlderAll";
            this.checkBoxOlderAll.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOlderAll.TabIndex = 9;
            this.checkBoxOlderAll.UseVisualStyleBackColor = true;
            this.checkBoxOlderAll.Click += new System.EventHandler(this.OnCheckBoxOlderAll_Click);
            // 
            // checkBoxNewerAll
            // 
            this.checkBoxNewerAll.AutoSize = true;
            this.checkBoxNewerAll.Location = new System.Drawing.Point(414, 72);
            this.checkBoxNewerAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxNewerAll.Name = "checkBoxNewerAll";
            this.checkBoxNewerAll.Size = new System.Drawing.Size(15, 14);
            this.checkBoxNewerAll.TabIndex = 9;
            this.checkBoxNewerAll.UseVisualStyleBackColor = true;
            this.checkBoxNewerAll.Click += new System.EventHandler(this.OnCheckBoxNewerAll_Click);
            // 
            // FieldDevProvisioningDevSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxNewerAll);
            this.Controls.Add(this.checkBoxOlderAll);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.labelWarningMsg);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.listViewNewerDev);
            this.Controls.Add(this.listViewOlderDev);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FieldDevProvisioningDevSelect";
            this.Size = new System.Drawing.Size(800, 427);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listViewNewerDev;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView listViewOlderDev;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label labelWarningMsg;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.CheckBox checkBoxOlderAll;
        private System.Windows.Forms.CheckBox checkBoxNewerAll;
    }
}
