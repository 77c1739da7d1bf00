/*
 * Modal dialog for choosing one of three Modbus export formats: CENTUM VP starts checked, OK
 * closes it with DialogResult.OK, and the caller then reads the choice from GetModbusFileType.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Welbetor.IA.Field.ISA100.FWMC.Common;


namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
	public class ModbusExportForm : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton rbCentumVP;
        private System.Windows.Forms.RadioButton rbCSV;
        private System.Windows.Forms.Button OK;
        private RadioButton rbGA10;
        private GroupBox gbModbusClient;

        public ModbusExportForm()
		{
            InitializeComponent();
        }

        /// <summary>
        /// The three radio buttons sit directly on the form, not inside the group box, so they form
        /// one exclusive set; when neither of the first two is checked the answer is GA10.
        /// </summary>
        public ModbusFileType GetModbusFileType()
        {
            if (this.rbCentumVP.Checked)
            {
                return ModbusFileType.CentumVP;
            }
            else if(this.rbCSV.Checked)
            {
                return ModbusFileType.CSV;
            }
            else
            {
                return ModbusFileType.GA10;
            }

        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rbCentumVP = new System.Windows.Forms.RadioButton();
            this.rbCSV = new System.Windows.Forms.RadioButton();
            this.OK = new System.Windows.Forms.Button();
            this.rbGA10 = new System.Windows.Forms.RadioButton();
            this.gbModbusClient = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();

            this.rbCentumVP.AutoSize = true;
            this.rbCentumVP.Checked = true;
            this.rbCentumVP.Location = new System.Drawing.Point(54, 39);
            this.rbCentumVP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbCentumVP.Name = "rbCentumVP";
            this.rbCentumVP.Size = new System.Drawing.Size(181, 19);
            this.rbCentumVP.TabIndex = 0;
            this.rbCentumVP.TabStop = true;
            this.rbCentumVP.Text = "for CENTUM VP (*.csv)";
            this.rbCentumVP.UseVisualStyleBackColor = true;

            this.rbCSV.AutoSize = true;
            this.rbCSV.Location = new System.Drawing.Point(42, 102);
            this.rbCSV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbCSV.Name = "rbCSV";
            this.rbCSV.Size = new System.Drawing.Size(210, 19);
            this.rbCSV.TabIndex = 1;
            this.rbCSV.Text = "Export for Modbus mapping (*.csv)";
            this.rbCSV.UseVisualStyleBackColor = true;


            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(102, 139);
            this.OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(100, 38);
            this.OK.TabIndex = 3;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;

            this.rbGA10.AutoSize = true;
            this.rbGA10.Location = new System.Drawing.Point(54, 66);
            this.rbGA10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbGA10.Name = "rbGA10";
            this.rbGA10.Size = new System.Drawing.Size(145, 19);
            this.rbGA10.TabIndex = 2;
            this.rbGA10.TabStop = true;
            this.rbGA10.Text = "for GA10 (*.xml)";
            this.rbGA10.UseVisualStyleBackColor = true;

            this.gbModbusClient.BackColor = System.Drawing.SystemColors.Control;
            this.gbModbusClient.Location = new System.Drawing.Point(32, 14);
            this.gbModbusClient.Name = "gbModbusClient";
            this.gbModbusClient.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbModbusClient.Size = new System.Drawing.Size(220, 80);
            this.gbModbusClient.TabIndex = 4;
            this.gbModbusClient.TabStop = false;
            this.gbModbusClient.Text = "Export for Modbus client";

            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 191);
            this.Controls.Add(this.rbGA10);
            this.Controls.Add(this.rbCentumVP);
            this.Controls.Add(this.gbModbusClient);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.rbCSV);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModbusExportForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Modbus Registers";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
