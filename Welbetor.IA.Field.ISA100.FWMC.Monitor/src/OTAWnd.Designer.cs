namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class OTAWnd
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
            this.labelNetworkID = new System.Windows.Forms.Label();
            this.comboBoxNetworkID = new System.Windows.Forms.ComboBox();
            this.buttonEnable = new System.Windows.Forms.Button();
            this.buttonDisable = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.listViewProvNet = new System.Windows.Forms.ListView();
            this.columnHeaderProvEUI64 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCurTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTargTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLastDetected = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProvStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFoundCount = new System.Windows.Forms.ColumnHeader();
            this.labelTargetTag = new System.Windows.Forms.Label();
            this.comboBoxTargetTag = new System.Windows.Forms.ComboBox();
            this.buttonSetTarget = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxProvNet = new System.Windows.Forms.GroupBox();
            this.listViewOperNet = new System.Windows.Forms.ListView();
            this.columnHeaderOperEUI64 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDevTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDevRole = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderJoinStatus = new System.Windows.Forms.ColumnHeader();
            this.buttonReset = new System.Windows.Forms.Button();
            this.groupBoxOperNet = new System.Windows.Forms.GroupBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxProvNet.SuspendLayout();
            this.groupBoxOperNet.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelNetworkID
            // 
            this.labelNetworkID.AutoSize = true;
            this.labelNetworkID.Location = new System.Drawing.Point(20, 20);
            this.labelNetworkID.Name = "labelNetworkID";
            this.labelNetworkID.Size = new System.Drawing.Size(66, 15);
            this.labelNetworkID.TabIndex = 0;
            this.labelNetworkID.Text = "Network ID";
            // 
            // comboBoxNetworkID
            // 
            this.comboBoxNetworkID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNetworkID.FormattingEnabled = true;
            this.comboBoxNetworkID.Location = new System.Drawing.Point(100, 16);
            this.comboBoxNetworkID.Name = "comboBoxNetworkID";
            this.comboBoxNetworkID.Size = new System.Drawing.Size(120, 23);
            this.comboBoxNetworkID.TabIndex = 1;
            this.comboBoxNetworkID.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxNetworkID_SelectedIndexChanged);
            // 
            // buttonEnable
            // 
            this.buttonEnable.ForeColor = System.Drawing.Color.Black;
            this.buttonEnable.Location = new System.Drawing.Point(240, 12);
            this.buttonEnable.Name = "buttonEnable";
            this.buttonEnable.Size = new System.Drawing.Size(120, 30);
            this.buttonEnable.TabIndex = 2;
            this.buttonEnable.Text = "Enable OTA";
            this.buttonEnable.UseVisualStyleBackColor = true;
            this.buttonEnable.Click += new System.EventHandler(this.OnButtonEnable_Click);
            // 
            // buttonDisable
            // 
            this.buttonDisable.ForeColor = System.Drawing.Color.Black;
            this.buttonDisable.Location = new System.Drawing.Point(370, 12);
            this.buttonDisable.Name = "buttonDisable";
            this.buttonDisable.Size = new System.Drawing.Size(120, 30);
            this.buttonDisable.TabIndex = 3;
            this.buttonDisable.Text = "Disable OTA";
            this.buttonDisable.UseVisualStyleBackColor = true;
            this.buttonDisable.Click += new System.EventHandler(this.OnButtonDisable_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.ForeColor = System.Drawing.Color.Black;
            this.buttonRefresh.Location = new System.Drawing.Point(580, 12);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(120, 30);
            this.buttonRefresh.TabIndex = 4;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnButtonRefresh_Click);
            // 
            // listViewProvNet
            // 
            this.listViewProvNet.CheckBoxes = true;
            this.listViewProvNet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderProvEUI64,
            this.columnHeaderCurTag,
            this.columnHeaderTargTag,
            this.columnHeaderLastDetected,
            this.columnHeaderProvStatus,
            this.columnHeaderFoundCount});
            this.listViewProvNet.FullRowSelect = true;
            this.listViewProvNet.GridLines = true;
            this.listViewProvNet.HideSelection = false;
            this.listViewProvNet.Location = new System.Drawing.Point(10, 22);
            this.listViewProvNet.MultiSelect = false;
            this.listViewProvNet.Name = "listViewProvNet";
            this.listViewProvNet.Size = new System.Drawing.Size(660, 150);
            this.listViewProvNet.TabIndex = 0;
            this.listViewProvNet.UseCompatibleStateImageBehavior = false;
            this.listViewProvNet.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderProvEUI64
            // 
            this.columnHeaderProvEUI64.Text = "EUI-64";
            this.columnHeaderProvEUI64.Width = 130;
            // 
            // columnHeaderCurTag
            // 
            this.columnHeaderCurTag.Text = "Current Tag";
            this.columnHeaderCurTag.Width = 120;
            // 
            // columnHeaderTargTag
            // 
            this.columnHeaderTargTag.Text = "Target Tag";
            this.columnHeaderTargTag.Width = 120;
            // 
            // columnHeaderLastDetected
            // 
            this.columnHeaderLastDetected.Text = "Last Detected";
            this.columnHeaderLastDetected.Width = 130;
            // 
            // columnHeaderProvStatus
            // 
            this.columnHeaderProvStatus.Text = "Status";
            this.columnHeaderProvStatus.Width = 80;
            // 
            // columnHeaderFoundCount
            // 
            this.columnHeaderFoundCount.Text = "Found Count";
            this.columnHeaderFoundCount.Width = 80;
            // 
            // labelTargetTag
            // 
            this.labelTargetTag.AutoSize = true;
            this.labelTargetTag.Location = new System.Drawing.Point(10, 186);
            this.labelTargetTag.Name = "labelTargetTag";
            this.labelTargetTag.Size = new System.Drawing.Size(66, 15);
            this.labelTargetTag.TabIndex = 1;
            this.labelTargetTag.Text = "Target Tag";
            // 
            // comboBoxTargetTag
            // 
            this.comboBoxTargetTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetTag.FormattingEnabled = true;
            this.comboBoxTargetTag.Location = new System.Drawing.Point(90, 182);
            this.comboBoxTargetTag.Name = "comboBoxTargetTag";
            this.comboBoxTargetTag.Size = new System.Drawing.Size(170, 23);
            this.comboBoxTargetTag.TabIndex = 2;
            // 
            // buttonSetTarget
            // 
            this.buttonSetTarget.ForeColor = System.Drawing.Color.Black;
            this.buttonSetTarget.Location = new System.Drawing.Point(270, 179);
            this.buttonSetTarget.Name = "buttonSetTarget";
            this.buttonSetTarget.Size = new System.Drawing.Size(100, 30);
            this.buttonSetTarget.TabIndex = 3;
            this.buttonSetTarget.Text = "Set Target";
            this.buttonSetTarget.UseVisualStyleBackColor = true;
            this.buttonSetTarget.Click += new System.EventHandler(this.OnButtonSetTarget_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.ForeColor = System.Drawing.Color.Black;
            this.buttonApply.Location = new System.Drawing.Point(570, 179);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 30);
            this.buttonApply.TabIndex = 4;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnButtonApply_Click);
            // 
            // groupBoxProvNet
            // 
            this.groupBoxProvNet.Controls.Add(this.listViewProvNet);
            this.groupBoxProvNet.Controls.Add(this.labelTargetTag);
            this.groupBoxProvNet.Controls.Add(this.comboBoxTargetTag);
            this.groupBoxProvNet.Controls.Add(this.buttonSetTarget);
            this.groupBoxProvNet.Controls.Add(this.buttonApply);
            this.groupBoxProvNet.Location = new System.Drawing.Point(20, 55);
            this.groupBoxProvNet.Name = "groupBoxProvNet";
            this.groupBoxProvNet.Size = new System.Drawing.Size(680, 220);
            this.groupBoxProvNet.TabIndex = 5;
            this.groupBoxProvNet.TabStop = false;
            this.groupBoxProvNet.Text = "Provisioning Network";
            // 
            // listViewOperNet
            // 
            this.listViewOperNet.CheckBoxes = true;
            this.listViewOperNet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderOperEUI64,
            this.columnHeaderDevTag,
            this.columnHeaderDevRole,
            this.columnHeaderJoinStatus});
            this.listViewOperNet.FullRowSelect = true;
            this.listViewOperNet.GridLines = true;
            this.listViewOperNet.HideSelection = false;
            this.listViewOperNet.Location = new System.Drawing.Point(10, 22);
            this.listViewOperNet.MultiSelect = false;
            this.listViewOperNet.Name = "listViewOperNet";
            this.listViewOperNet.Size = new System.Drawing.Size(660, 150);
            this.listViewOperNet.TabIndex = 0;
            this.listViewOperNet.UseCompatibleStateImageBehavior = false;
            this.listViewOperNet.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderOperEUI64
            // 
            this.columnHeaderOperEUI64.Text = "EUI-64";
            this.columnHeaderOperEUI64.Width = 150;
            // 
            // columnHeaderDevTag
            // 
            this.columnHeaderDevTag.Text = "Device Tag";
            this.columnHeaderDevTag.Width = 150;
            // 
            // columnHeaderDevRole
            // 
            this.columnHeaderDevRole.Text = "Device Role";
            this.columnHeaderDevRole.Width = 150;
            // 
            // columnHeaderJoinStatus
            // 
            this.columnHeaderJoinStatus.Text = "Join Status";
            this.columnHeaderJoinStatus.Width = 150;
            // 
            // buttonReset
            // 
            this.buttonReset.ForeColor = System.Drawing.Color.Black;
            this.buttonReset.Location = new System.Drawing.Point(570, 179);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(100, 30);
            this.buttonReset.TabIndex = 1;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.OnButtonReset_Click);
            // 
            // groupBoxOperNet
            // 
            this.groupBoxOperNet.Controls.Add(this.listViewOperNet);
            this.groupBoxOperNet.Controls.Add(this.buttonReset);
            this.groupBoxOperNet.Location = new System.Drawing.Point(20, 285);
            this.groupBoxOperNet.Name = "groupBoxOperNet";
            this.groupBoxOperNet.Size = new System.Drawing.Size(680, 220);
            this.groupBoxOperNet.TabIndex = 6;
            this.groupBoxOperNet.TabStop = false;
            this.groupBoxOperNet.Text = "Operational Network";
            // 
            // buttonClose
            // 
            this.buttonClose.ForeColor = System.Drawing.Color.Black;
            this.buttonClose.Location = new System.Drawing.Point(600, 520);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 38);
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // OTAWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(720, 575);
            this.Controls.Add(this.labelNetworkID);
            this.Controls.Add(this.comboBoxNetworkID);
            this.Controls.Add(this.buttonEnable);
            this.Controls.Add(this.buttonDisable);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.groupBoxProvNet);
            this.Controls.Add(this.groupBoxOperNet);
            this.Controls.Add(this.buttonClose);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OTAWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OTA Provisioning Manager";
            this.Load += new System.EventHandler(this.OTAWnd_Load);
            this.groupBoxProvNet.ResumeLayout(false);
            this.groupBoxProvNet.PerformLayout();
            this.groupBoxOperNet.ResumeLayout(false);
            this.groupBoxOperNet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelNetworkID;
        private System.Windows.Forms.ComboBox comboBoxNetworkID;
        private System.Windows.Forms.Button buttonEnable;
        private System.Windows.Forms.Button buttonDisable;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.ListView listViewProvNet;
        private System.Windows.Forms.ColumnHeader columnHeaderProvEUI64;
        private System.Windows.Forms.ColumnHeader columnHeaderCurTag;
        private System.Windows.Forms.ColumnHeader columnHeaderTargTag;
        private System.Windows.Forms.ColumnHeader columnHeaderLastDetected;
        private System.Windows.Forms.ColumnHeader columnHeaderProvStatus;
        private System.Windows.Forms.ColumnHeader columnHeaderFoundCount;
        private System.Windows.Forms.Label labelTargetTag;
        private System.Windows.Forms.ComboBox comboBoxTargetTag;
        private System.Windows.Forms.Button buttonSetTarget;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxProvNet;
        private System.Windows.Forms.ListView listViewOperNet;
        private System.Windows.Forms.ColumnHeader columnHeaderOperEUI64;
        private System.Windows.Forms.ColumnHeader columnHeaderDevTag;
        private System.Windows.Forms.ColumnHeader columnHeaderDevRole;
        private System.Windows.Forms.ColumnHeader columnHeaderJoinStatus;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.GroupBox groupBoxOperNet;
        private System.Windows.Forms.Button buttonClose;
    }
}
