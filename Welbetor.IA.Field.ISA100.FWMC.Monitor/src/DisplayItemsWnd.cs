/*
 * Lets the user choose which groups of device-list columns to show. The constructor copies the
 * caller's five flags into the public fields and then onto the check boxes, and the Engineering
 * Tool box is visible only to super users. The OK button sets DialogResult.OK, so its click
 * handler copies the check states back into the fields before the form closes. Cancel sets
 * DialogResult.Cancel and runs no handler, so the fields keep the values the caller passed in. A
 * caller that reads the fields after the dialog closes therefore gets either the edited flags or
 * the original ones.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// Dialog of Setting to the displayed items in the device list.
    /// </summary>
    public class DisplayItemsWnd : Form
    {
        /// <summary>
        /// Show the Device Information
        /// </summary>
        public bool ShowDevInfo = false;
        /// <summary>
        /// Show the Communication Information
        /// </summary>
        public bool ShowCommInfo = false;
        /// <summary>
        /// Show the Power Information
        /// </summary>
        public bool ShowPowerInfo = false;
        /// <summary>
        /// Show the Advanced Information (Latency/Interval)
        /// </summary>
        public bool ShowAdvInfo = false;
        /// <summary>
        /// Show the Engineering Tool
        /// </summary>
        public bool ShowEngineerInfo = false;

        /// <summary>
        /// Constructor of DisplayItemsWnd
        /// </summary>
        /// <param name="isShowDevInfo">Show the Device Information</param>
        /// <param name="isShowCommInfo">Show the Communication Information</param>
        /// <param name="isShowPowerInfo">Show the Power Information</param>
        /// <param name="isShowAdvInfo">Show the Advanced Information</param>
        /// <param name="isShowEngInfo">Show the Engineering Tool</param>
        public DisplayItemsWnd(bool isShowDevInfo, bool isShowCommInfo, bool isShowPowerInfo, bool isShowAdvInfo, bool isShowEngInfo)
        {
            // Initialize Dialog.
            InitializeComponent();

            // The caller's flags are stored first, so the fields already hold the original values
            // if the dialog is cancelled.
            ShowDevInfo = isShowDevInfo;
            ShowCommInfo = isShowCommInfo;
            ShowPowerInfo = isShowPowerInfo;
            ShowAdvInfo = isShowAdvInfo;
            ShowEngineerInfo = isShowEngInfo;

            // These lines must follow InitializeComponent, which creates the check boxes and
            // checks the first three by default; the assignments replace those defaults with the
            // passed flags.
            checkBoxDevInfo.Checked = ShowDevInfo;
            checkBoxCommInfo.Checked = ShowCommInfo;
            checkBoxPowerInfo.Checked = ShowPowerInfo;
            checkBoxAdvInfo.Checked = ShowAdvInfo;

            // The engineering box is hidden unless GlobalSysData.IsSuperUser is true, but its
            // Checked state is still set, so for other users the OK handler copies back the
            // unchanged isShowEngInfo value.
            checkBoxEng.Visible = GlobalSysData.IsSuperUser;
            checkBoxEng.Checked = ShowEngineerInfo;
        }

        /// <summary>
        /// Process to push OK button.
        /// </summary>
        /// <param name="sender">Parameter depends on systems</param>
        /// <param name="e">Parameter depends on systems</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // This runs before the form closes on OK, because buttonOK has DialogResult.OK; the
            // flags therefore hold the user's choices once the dialog returns.
            ShowDevInfo = checkBoxDevInfo.Checked;
            ShowCommInfo = checkBoxCommInfo.Checked;
            ShowPowerInfo = checkBoxPowerInfo.Checked;
            ShowAdvInfo = checkBoxAdvInfo.Checked;
            ShowEngineerInfo = checkBoxEng.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose; base.Dispose runs in
            // both cases and releases the form's child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelDevRole = new System.Windows.Forms.Label();
            this.labelVendor = new System.Windows.Forms.Label();
            this.labelNetID = new System.Windows.Forms.Label();
            this.checkBoxDevInfo = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelCCA = new System.Windows.Forms.Label();
            this.labelRSSI = new System.Windows.Forms.Label();
            this.labelSRouter = new System.Windows.Forms.Label();
            this.labelPRouter = new System.Windows.Forms.Label();
            this.checkBoxCommInfo = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelPowerSupplySts = new System.Windows.Forms.Label();
            this.checkBoxPowerInfo = new System.Windows.Forms.CheckBox();
            this.labelBatLife = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelLatency = new System.Windows.Forms.Label();
            this.labelInterval = new System.Windows.Forms.Label();
            this.checkBoxAdvInfo = new System.Windows.Forms.CheckBox();
            this.checkBoxEng = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelDevRole);
            this.groupBox1.Controls.Add(this.labelVendor);
            this.groupBox1.Controls.Add(this.labelNetID);
            this.groupBox1.Controls.Add(this.checkBoxDevInfo);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 105);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // labelDevRole
            // 
            this.labelDevRole.AutoSize = true;
            this.labelDevRole.Location = new System.Drawing.Point(23, 81);
            this.labelDevRole.Name = "labelDevRole";
            this.labelDevRole.Size = new System.Drawing.Size(68, 15);
            this.labelDevRole.TabIndex = 3;
            this.labelDevRole.Text = "Device Role";
            // 
            // labelVendor
            // 
            this.labelVendor.AutoSize = true;
            this.labelVendor.Location = new System.Drawing.Point(23, 54);
            this.labelVendor.Name = "labelVendor";
            this.labelVendor.Size = new System.Drawing.Size(84, 15);
            this.labelVendor.TabIndex = 2;
            this.labelVendor.Text = "Vendor/Model";
            // 
            // labelNetID
            // 
            this.labelNetID.AutoSize = true;
            this.labelNetID.Location = new System.Drawing.Point(23, 27);
            this.labelNetID.Name = "labelNetID";
            this.labelNetID.Size = new System.Drawing.Size(66, 15);
            this.labelNetID.TabIndex = 1;
            this.labelNetID.Text = "Network ID";
            // 
            // checkBoxDevInfo
            // 
            this.checkBoxDevInfo.AutoSize = true;
            this.checkBoxDevInfo.Checked = true;
            this.checkBoxDevInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDevInfo.Location = new System.Drawing.Point(9, 1);
            this.checkBoxDevInfo.Name = "checkBoxDevInfo";
            this.checkBoxDevInfo.Size = new System.Drawing.Size(127, 19);
            this.checkBoxDevInfo.TabIndex = 0;
            this.checkBoxDevInfo.Text = "Device Information";
            this.checkBoxDevInfo.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelCCA);
            this.groupBox2.Controls.Add(this.labelRSSI);
            this.groupBox2.Controls.Add(this.labelSRouter);
            this.groupBox2.Controls.Add(this.labelPRouter);
            this.groupBox2.Controls.Add(this.checkBoxCommInfo);
            this.groupBox2.Location = new System.Drawing.Point(13, 137);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 132);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            // 
            // labelCCA
            // 
            this.labelCCA.AutoSize = true;
            this.labelCCA.Location = new System.Drawing.Point(23, 105);
            this.labelCCA.Name = "labelCCA";
            this.labelCCA.Size = new System.Drawing.Size(77, 15);
            this.labelCCA.TabIndex = 4;
            this.labelCCA.Text = "CCA Back off";
            // 
            // labelRSSI
            // 
            this.labelRSSI.AutoSize = true;
            this.labelRSSI.Location = new System.Drawing.Point(23, 79);
            this.labelRSSI.Name = "labelRSSI";
            this.labelRSSI.Size = new System.Drawing.Size(29, 15);
            this.labelRSSI.TabIndex = 3;
            this.labelRSSI.Text = "RSSI";
            // 
            // labelSRouter
            // 
            this.labelSRouter.AutoSize = true;
            this.labelSRouter.Location = new System.Drawing.Point(23, 53);
            this.labelSRouter.Name = "labelSRouter";
            this.labelSRouter.Size = new System.Drawing.Size(100, 15);
            this.labelSRouter.TabIndex = 2;
            this.labelSRouter.Text = "Secondary Router";
            // 
            // labelPRouter
            // 
            this.labelPRouter.AutoSize = true;
            this.labelPRouter.Location = new System.Drawing.Point(23, 27);
            this.labelPRouter.Name = "labelPRouter";
            this.labelPRouter.Size = new System.Drawing.Size(86, 15);
            this.labelPRouter.TabIndex = 1;
            this.labelPRouter.Text = "Primary Router";
            // 
            // checkBoxCommInfo
            // 
            this.checkBoxCommInfo.AutoSize = true;
            this.checkBoxCommInfo.Checked = true;
            this.checkBoxCommInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCommInfo.Location = new System.Drawing.Point(9, 1);
            this.checkBoxCommInfo.Name = "checkBoxCommInfo";
            this.checkBoxCommInfo.Size = new System.Drawing.Size(179, 19);
            this.checkBoxCommInfo.TabIndex = 0;
            this.checkBoxCommInfo.Text = "Communication Information";
            this.checkBoxCommInfo.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelPowerSupplySts);
            this.groupBox3.Controls.Add(this.checkBoxPowerInfo);
            this.groupBox3.Controls.Add(this.labelBatLife);
            this.groupBox3.Location = new System.Drawing.Point(234, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 105);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "groupBox3";
            // 
            // labelPowerSupplySts
            // 
            this.labelPowerSupplySts.AutoSize = true;
            this.labelPowerSupplySts.Location = new System.Drawing.Point(21, 54);
            this.labelPowerSupplySts.Name = "labelPowerSupplySts";
            this.labelPowerSupplySts.Size = new System.Drawing.Size(114, 15);
            this.labelPowerSupplySts.TabIndex = 5;
            this.labelPowerSupplySts.Text = "Power Supply Status";
            // 
            // checkBoxPowerInfo
            // 
            this.checkBoxPowerInfo.AutoSize = true;
            this.checkBoxPowerInfo.Checked = true;
            this.checkBoxPowerInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPowerInfo.Location = new System.Drawing.Point(7, 1);
            this.checkBoxPowerInfo.Name = "checkBoxPowerInfo";
            this.checkBoxPowerInfo.Size = new System.Drawing.Size(125, 19);
            this.checkBoxPowerInfo.TabIndex = 0;
            this.checkBoxPowerInfo.Text = "Power Information";
            this.checkBoxPowerInfo.UseVisualStyleBackColor = true;
            // 
            // labelBatLife
            // 
            this.labelBatLife.AutoSize = true;
            this.labelBatLife.Location = new System.Drawing.Point(21, 27);
            this.labelBatLife.Name = "labelBatLife";
            this.labelBatLife.Size = new System.Drawing.Size(66, 15);
            this.labelBatLife.TabIndex = 4;
            this.labelBatLife.Text = "Battery Life";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelLatency);
            this.groupBox4.Controls.Add(this.labelInterval);
            this.groupBox4.Controls.Add(this.checkBoxAdvInfo);
            this.groupBox4.Location = new System.Drawing.Point(234, 137);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 132);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "groupBox4";
            // 
            // labelLatency
            // 
            this.labelLatency.AutoSize = true;
            this.labelLatency.Location = new System.Drawing.Point(23, 53);
            this.labelLatency.Name = "labelLatency";
            this.labelLatency.Size = new System.Drawing.Size(48, 15);
            this.labelLatency.TabIndex = 2;
            this.labelLatency.Text = "Latency";
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new System.Drawing.Point(23, 27);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(46, 15);
            this.labelInterval.TabIndex = 1;
            this.labelInterval.Text = "Interval";
            // 
            // checkBoxAdvInfo
            // 
            this.checkBoxAdvInfo.AutoSize = true;
            this.checkBoxAdvInfo.Location = new System.Drawing.Point(6, 0);
            this.checkBoxAdvInfo.Name = "checkBoxAdvInfo";
            this.checkBoxAdvInfo.Size = new System.Drawing.Size(145, 19);
            this.checkBoxAdvInfo.TabIndex = 0;
            this.checkBoxAdvInfo.Text = "Advanced Information";
            this.checkBoxAdvInfo.UseVisualStyleBackColor = true;
            // 
            // checkBoxEng
            // 
            this.checkBoxEng.AutoSize = true;
            this.checkBoxEng.Location = new System.Drawing.Point(13, 285);
            this.checkBoxEng.Name = "checkBoxEng";
            this.checkBoxEng.Size = new System.Drawing.Size(116, 19);
            this.checkBoxEng.TabIndex = 6;
            this.checkBoxEng.Text = "Engineering Tool";
            this.checkBoxEng.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(260, 311);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 28);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(96, 311);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(88, 28);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // DisplayItemsWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 362);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxEng);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisplayItemsWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Display Items";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// These are the designer-created controls; of them, only the five check boxes are read
        /// outside InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelDevRole;
        private System.Windows.Forms.Label labelVendor;
        private System.Windows.Forms.Label labelNetID;
        private System.Windows.Forms.CheckBox checkBoxDevInfo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelRSSI;
        private System.Windows.Forms.Label labelSRouter;
        private System.Windows.Forms.Label labelPRouter;
        private System.Windows.Forms.CheckBox checkBoxCommInfo;
        private System.Windows.Forms.Label labelCCA;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBoxPowerInfo;
        private System.Windows.Forms.Label labelPowerSupplySts;
        private System.Windows.Forms.Label labelBatLife;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelLatency;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.CheckBox checkBoxAdvInfo;
        private System.Windows.Forms.CheckBox checkBoxEng;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
    }
}
