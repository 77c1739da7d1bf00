using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class SelectDevForSamplingDataWnd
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxNetworkID = new System.Windows.Forms.ComboBox();
            this.listViewDeviceInforView = new System.Windows.Forms.ListView();
            this.columnHeaderCheck = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderEUI64 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSubnetID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRole = new System.Windows.Forms.ColumnHeader();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxAllDev = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Field Device List Information";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(317, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Network ID";
            // 
            // comboBoxNetworkID
            // 
            this.comboBoxNetworkID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNetworkID.ForeColor = System.Drawing.Color.Black;
            this.comboBoxNetworkID.FormattingEnabled = true;
            this.comboBoxNetworkID.Location = new System.Drawing.Point(399, 27);
            this.comboBoxNetworkID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxNetworkID.Name = "comboBoxNetworkID";
            this.comboBoxNetworkID.Size = new System.Drawing.Size(146, 23);
            this.comboBoxNetworkID.TabIndex = 1;
            this.comboBoxNetworkID.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxNetworkID_SelectedIndexChanged);
            // 
            // listViewDeviceInforView
            // 
            this.listViewDeviceInforView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewDeviceInforView.CheckBoxes = true;
            this.listViewDeviceInforView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCheck,
            this.columnHeaderTag,
            this.columnHeaderEUI64,
            this.columnHeaderSubnetID,
            this.columnHeaderRole});
            this.listViewDeviceInforView.ForeColor = System.Drawing.Color.Black;
            this.listViewDeviceInforView.FullRowSelect = true;
            this.listViewDeviceInforView.GridLines = true;
            this.listViewDeviceInforView.Location = new System.Drawing.Point(29, 59);
            this.listViewDeviceInforView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewDeviceInforView.MultiSelect = false;
            this.listViewDeviceInforView.Name = "listViewDeviceInforView";
            this.listViewDeviceInforView.Size = new System.Drawing.Size(521, 334);
            this.listViewDeviceInforView.TabIndex = 2;
            this.listViewDeviceInforView.UseCompatibleStateImageBehavior = false;
            this.listViewDeviceInforView.View = System.Windows.Forms.View.Details;
            this.listViewDeviceInforView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnListViewDeviceInforView_ItemChecked);
            this.listViewDeviceInforView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.OnListViewDeviceInforView_ColumnWidthChanging);
            // 
            // columnHeaderCheck
            // 
            this.columnHeaderCheck.Text = "";
            this.columnHeaderCheck.Width = 37;
            // 
            // columnHeaderTag
            // 
            this.columnHeaderTag.Text = "Device Tag";
            this.columnHeaderTag.Width = 100;
            // 
            // columnHeaderEUI64
            // 
            this.columnHeaderEUI64.Text = "EUI-64";
            this.columnHeaderEUI64.Width = 170;
            // 
            // columnHeaderSubnetID
            // 
            this.columnHeaderSubnetID.Text = "Network ID";
            this.columnHeaderSubnetID.Width = 89;
            // 
            // columnHeaderRole
            // 
            this.columnHeaderRole.Text = "Device Role";
            this.columnHeaderRole.Width = 120;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(94, 414);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(374, 414);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllDev
            // 
            this.checkBoxAllDev.AutoSize = true;
            this.checkBoxAllDev.Location = new System.Drawing.Point(37, 62);
            this.checkBoxAllDev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxAllDev.Name = "checkBoxAllDev";
            this.checkBoxAllDev.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAllDev.TabIndex = 5;
            this.checkBoxAllDev.UseVisualStyleBackColor = true;
            this.checkBoxAllDev.CheckedChanged += new System.EventHandler(this.OnCheckBoxAllDev_CheckedChanged);
            // 
            // SelectDevForSamplingDataWnd
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 463);
            this.Controls.Add(this.checkBoxAllDev);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.listViewDeviceInforView);
            this.Controls.Add(this.comboBoxNetworkID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDevForSamplingDataWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Devices";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private Label label2;
        private ComboBox comboBoxNetworkID;
        private ListView listViewDeviceInforView;
        private ColumnHeader columnHeaderTag;
        private ColumnHeader columnHeaderEUI64;
        private ColumnHeader columnHeaderSubnetID;
        private ColumnHeader columnHeaderRole;
        private Button buttonOK;
        private Button buttonCancel;
        private ColumnHeader columnHeaderCheck;
        private CheckBox checkBoxAllDev;
    }
}
