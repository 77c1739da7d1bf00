namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class ProhibitRadioTransmission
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.listviewNetRadioTransmission = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.buttonProhibit = new System.Windows.Forms.Button();
            this.buttonAllow = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.checkBoxProhibitRadio = new System.Windows.Forms.CheckBox();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(48, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Field Wireless Radio";
            // 
            // listviewNetRadioTransmission
            // 
            this.listviewNetRadioTransmission.CausesValidation = false;
            this.listviewNetRadioTransmission.CheckBoxes = true;
            this.listviewNetRadioTransmission.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listviewNetRadioTransmission.FullRowSelect = true;
            this.listviewNetRadioTransmission.GridLines = true;
            this.listviewNetRadioTransmission.Location = new System.Drawing.Point(45, 63);
            this.listviewNetRadioTransmission.MultiSelect = false;
            this.listviewNetRadioTransmission.Name = "listviewNetRadioTransmission";
            this.listviewNetRadioTransmission.Size = new System.Drawing.Size(697, 341);
            this.listviewNetRadioTransmission.TabIndex = 1;
            this.listviewNetRadioTransmission.UseCompatibleStateImageBehavior = false;
            this.listviewNetRadioTransmission.View = System.Windows.Forms.View.Details;
            this.listviewNetRadioTransmission.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnListview_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 86;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Network ID";
            this.columnHeader2.Width = 200;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Radio Transmission";
            this.columnHeader3.Width = 407;
            // 
            // buttonProhibit
            // 
            this.buttonProhibit.Location = new System.Drawing.Point(45, 432);
            this.buttonProhibit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonProhibit.Name = "buttonProhibit";
            this.buttonProhibit.Size = new System.Drawing.Size(131, 38);
            this.buttonProhibit.TabIndex = 3;
            this.buttonProhibit.Text = "Prohibit";
            this.buttonProhibit.UseVisualStyleBackColor = true;
            this.buttonProhibit.Click += new System.EventHandler(this.OnButtonProhibit_Click);
            // 
            // buttonAllow
            // 
            this.buttonAllow.Location = new System.Drawing.Point(266, 432);
            this.buttonAllow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAllow.Name = "buttonAllow";
            this.buttonAllow.Size = new System.Drawing.Size(131, 38);
            this.buttonAllow.TabIndex = 4;
            this.buttonAllow.Text = "Allow";
            this.buttonAllow.UseVisualStyleBackColor = true;
            this.buttonAllow.Click += new System.EventHandler(this.OnButtonAllow_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(611, 432);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(131, 38);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // checkBoxProhibitRadio
            // 
            this.checkBoxProhibitRadio.AutoSize = true;
            this.checkBoxProhibitRadio.Location = new System.Drawing.Point(51, 68);
            this.checkBoxProhibitRadio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxProhibitRadio.Name = "checkBoxProhibitRadio";
            this.checkBoxProhibitRadio.Size = new System.Drawing.Size(15, 14);
            this.checkBoxProhibitRadio.TabIndex = 1;
            this.checkBoxProhibitRadio.UseVisualStyleBackColor = true;
            this.checkBoxProhibitRadio.CheckedChanged += new System.EventHandler(this.OnCheckBoxGeneral_CheckedChanged);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 10000;
            this.refreshTimer.Tick += new System.EventHandler(this.OnTimerUpdate_Tick);
            // 
            // ProhibitRadioTransmission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 535);
            this.Controls.Add(this.checkBoxProhibitRadio);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonAllow);
            this.Controls.Add(this.buttonProhibit);
            this.Controls.Add(this.listviewNetRadioTransmission);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProhibitRadioTransmission";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Prohibit Radio Transmission";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.On_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.On_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView listviewNetRadioTransmission;
        private System.Windows.Forms.Button buttonProhibit;
        private System.Windows.Forms.Button buttonAllow;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.CheckBox checkBoxProhibitRadio;
        private System.Windows.Forms.Timer refreshTimer;
    }
}
