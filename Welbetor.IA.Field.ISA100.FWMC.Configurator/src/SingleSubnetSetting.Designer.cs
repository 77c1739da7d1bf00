namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class SingleSubnetSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleSubnetSetting));
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tabPageBBR = new System.Windows.Forms.TabPage();
            this.labelWarMsgForBBR = new System.Windows.Forms.Label();
            this.listViewBBRView = new MultiSelectListView();
            this.columnHeaderNO = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBBRTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBBRModel = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBBRDuocastGroupID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBBRIP = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBBRDefaultKeyON = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBBRPassword = new System.Windows.Forms.ColumnHeader();
            this.buttonEditBBR = new System.Windows.Forms.Button();
            this.buttonDeleteBBR = new System.Windows.Forms.Button();
            this.buttonAddBBR = new System.Windows.Forms.Button();
            this.tabPageInfor = new System.Windows.Forms.TabPage();
            this.labelRedInfoForProtocol = new System.Windows.Forms.Label();
            this.comboBoxProVersion = new System.Windows.Forms.ComboBox();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.warningIconDescription = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.UCChannelList = new HoppingPatternChannelList();
            this.labelRedInfoForPresetJoinkey = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.textBoxSubnetID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxSelectBand = new System.Windows.Forms.ComboBox();
            this.checkBoxPresetJoinkeyON = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelPresetJoinkeyON = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageFieldDev = new System.Windows.Forms.TabPage();
            this.labelWarMsgForFieldDev = new System.Windows.Forms.Label();
            this.listViewFieldDevView = new MultiSelectListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFieldDevTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFieldDevEUI64 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFieldDevJoinKey = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFieldDevRole = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFieldDevPrimaryTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFieldDevSecondaryTag = new System.Windows.Forms.ColumnHeader();
            this.buttonImportFile = new System.Windows.Forms.Button();
            this.buttonDeleteFieldDev = new System.Windows.Forms.Button();
            this.buttonEditFieldDev = new System.Windows.Forms.Button();
            this.buttonAddFieldDev = new System.Windows.Forms.Button();
            this.tabPageBBR.SuspendLayout();
            this.tabPageInfor.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageFieldDev.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Device Tag";
            this.columnHeader1.Width = 84;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Model";
            this.columnHeader2.Width = 180;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "IP Address";
            this.columnHeader4.Width = 200;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Factory Default Key";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Password";
            this.columnHeader3.Width = 95;
            // 
            // tabPageBBR
            // 
            this.tabPageBBR.Controls.Add(this.labelWarMsgForBBR);
            this.tabPageBBR.Controls.Add(this.listViewBBRView);
            this.tabPageBBR.Controls.Add(this.buttonEditBBR);
            this.tabPageBBR.Controls.Add(this.buttonDeleteBBR);
            this.tabPageBBR.Controls.Add(this.buttonAddBBR);
            this.tabPageBBR.Location = new System.Drawing.Point(4, 24);
            this.tabPageBBR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageBBR.Name = "tabPageBBR";
            this.tabPageBBR.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageBBR.Size = new System.Drawing.Size(1022, 632);
            this.tabPageBBR.TabIndex = 3;
            this.tabPageBBR.Text = "Backbone Routers";
            this.tabPageBBR.UseVisualStyleBackColor = true;
            // 
            // labelWarMsgForBBR
            // 
            this.labelWarMsgForBBR.AutoSize = true;
            this.labelWarMsgForBBR.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarMsgForBBR.ForeColor = System.Drawing.Color.Red;
            this.labelWarMsgForBBR.Location = new System.Drawing.Point(64, 579);
            this.labelWarMsgForBBR.Name = "labelWarMsgForBBR";
            this.labelWarMsgForBBR.Size = new System.Drawing.Size(256, 15);
            this.labelWarMsgForBBR.TabIndex = 4;
            this.labelWarMsgForBBR.Text = "Can't set over 3 BBRs / subnet in Easy Mode !";
            this.labelWarMsgForBBR.Visible = false;
            // 
            // listViewBBRView
            // 
            this.listViewBBRView.AutoArrange = false;
            this.listViewBBRView.BackColor = System.Drawing.SystemColors.Window;
            this.listViewBBRView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewBBRView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNO,
            this.columnHeaderBBRTag,
            this.columnHeaderBBRModel,
            this.columnHeaderBBRDuocastGroupID,
            this.columnHeaderBBRIP,
            this.columnHeaderBBRDefaultKeyON,
            this.columnHeaderBBRPassword});
            this.listViewBBRView.ForeColor = System.Drawing.Color.Black;
            this.listViewBBRView.FullRowSelect = true;
            this.listViewBBRView.GridLines = true;
            this.listViewBBRView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewBBRView.Location = new System.Drawing.Point(68, 121);
            this.listViewBBRView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewBBRView.Name = "listViewBBRView";
            this.listViewBBRView.Size = new System.Drawing.Size(868, 438);
            this.listViewBBRView.TabIndex = 3;
            this.listViewBBRView.UseCompatibleStateImageBehavior = false;
            this.listViewBBRView.View = System.Windows.Forms.View.Details;
            this.listViewBBRView.SelectedIndexChanged += new System.EventHandler(this.listViewBBRView_SelectedIndexChanged);
            this.listViewBBRView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnListViewBBRView_MouseDoubleClick);
            // 
            // columnHeaderNO
            // 
            this.columnHeaderNO.Text = "";
            this.columnHeaderNO.Width = 30;
            // 
            // columnHeaderBBRTag
            // 
            this.columnHeaderBBRTag.Text = "Device Tag";
            this.columnHeaderBBRTag.Width = 84;
            // 
            // columnHeaderBBRModel
            // 
            this.columnHeaderBBRModel.Text = "Model";
            this.columnHeaderBBRModel.Width = 124;
            // 
            // columnHeaderBBRDuocastGroupID
            // 
            this.columnHeaderBBRDuocastGroupID.Text = "Duocast ID";
            this.columnHeaderBBRDuocastGroupID.Width = 125;
            // 
            // columnHeaderBBRIP
            // 
            this.columnHeaderBBRIP.Text = "IP Address";
            this.columnHeaderBBRIP.Width = 138;
            // 
            // columnHeaderBBRDefaultKeyON
            // 
            this.columnHeaderBBRDefaultKeyON.Text = "Default Password";
            this.columnHeaderBBRDefaultKeyON.Width = 135;
            // 
            // columnHeaderBBRPassword
            // 
            this.columnHeaderBBRPassword.Text = "Password";
            this.columnHeaderBBRPassword.Width = 230;
            // 
            // buttonEditBBR
            // 
            this.buttonEditBBR.Location = new System.Drawing.Point(215, 65);
            this.buttonEditBBR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonEditBBR.Name = "buttonEditBBR";
            this.buttonEditBBR.Size = new System.Drawing.Size(100, 38);
            this.buttonEditBBR.TabIndex = 1;
            this.buttonEditBBR.Text = "Edit";
            this.buttonEditBBR.UseVisualStyleBackColor = true;
            this.buttonEditBBR.Click += new System.EventHandler(this.OnButtonEditBBR_Click);
            // 
            // buttonDeleteBBR
            // 
            this.buttonDeleteBBR.Location = new System.Drawing.Point(337, 65);
            this.buttonDeleteBBR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDeleteBBR.Name = "buttonDeleteBBR";
            this.buttonDeleteBBR.Size = new System.Drawing.Size(100, 38);
            this.buttonDeleteBBR.TabIndex = 2;
            this.buttonDeleteBBR.Text = "Delete";
            this.buttonDeleteBBR.UseVisualStyleBackColor = true;
            this.buttonDeleteBBR.Click += new System.EventHandler(this.OnButtonDeleteBBR_Click);
            // 
            // buttonAddBBR
            // 
            this.buttonAddBBR.Location = new System.Drawing.Point(93, 65);
            this.buttonAddBBR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAddBBR.Name = "buttonAddBBR";
            this.buttonAddBBR.Size = new System.Drawing.Size(100, 38);
            this.buttonAddBBR.TabIndex = 0;
            this.buttonAddBBR.Text = "Add";
            this.buttonAddBBR.UseVisualStyleBackColor = true;
            this.buttonAddBBR.Click += new System.EventHandler(this.OnButtonAddBBR_Click);
            // 
            // tabPageInfor
            // 
            this.tabPageInfor.Controls.Add(this.labelRedInfoForProtocol);
            this.tabPageInfor.Controls.Add(this.comboBoxProVersion);
            this.tabPageInfor.Controls.Add(this.labelProtocol);
            this.tabPageInfor.Controls.Add(this.warningIconDescription);
            this.tabPageInfor.Controls.Add(this.UCChannelList);
            this.tabPageInfor.Controls.Add(this.labelRedInfoForPresetJoinkey);
            this.tabPageInfor.Controls.Add(this.label12);
            this.tabPageInfor.Controls.Add(this.textBoxDescription);
            this.tabPageInfor.Controls.Add(this.textBoxSubnetID);
            this.tabPageInfor.Controls.Add(this.label5);
            this.tabPageInfor.Controls.Add(this.comboBoxSelectBand);
            this.tabPageInfor.Controls.Add(this.checkBoxPresetJoinkeyON);
            this.tabPageInfor.Controls.Add(this.label4);
            this.tabPageInfor.Controls.Add(this.label3);
            this.tabPageInfor.Controls.Add(this.labelPresetJoinkeyON);
            this.tabPageInfor.Controls.Add(this.label1);
            this.tabPageInfor.Location = new System.Drawing.Point(4, 24);
            this.tabPageInfor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageInfor.Name = "tabPageInfor";
            this.tabPageInfor.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageInfor.Size = new System.Drawing.Size(1022, 632);
            this.tabPageInfor.TabIndex = 0;
            this.tabPageInfor.Text = "Network Information";
            this.tabPageInfor.UseVisualStyleBackColor = true;
            // 
            // labelRedInfoForProtocol
            // 
            this.labelRedInfoForProtocol.AutoSize = true;
            this.labelRedInfoForProtocol.BackColor = System.Drawing.Color.Transparent;
            this.labelRedInfoForProtocol.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRedInfoForProtocol.ForeColor = System.Drawing.Color.Red;
            this.labelRedInfoForProtocol.Location = new System.Drawing.Point(538, 154);
            this.labelRedInfoForProtocol.Name = "labelRedInfoForProtocol";
            this.labelRedInfoForProtocol.Size = new System.Drawing.Size(157, 15);
            this.labelRedInfoForProtocol.TabIndex = 15;
            this.labelRedInfoForProtocol.Text = "Required to restart Subnet";
            // 
            // comboBoxProVersion
            // 
            this.comboBoxProVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProVersion.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxProVersion.ForeColor = System.Drawing.Color.Black;
            this.comboBoxProVersion.FormattingEnabled = true;
            this.comboBoxProVersion.Location = new System.Drawing.Point(303, 152);
            this.comboBoxProVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxProVersion.Name = "comboBoxProVersion";
            this.comboBoxProVersion.Size = new System.Drawing.Size(170, 23);
            this.comboBoxProVersion.TabIndex = 14;
            // 
            // labelProtocol
            // 
            this.labelProtocol.AutoSize = true;
            this.labelProtocol.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProtocol.Location = new System.Drawing.Point(92, 156);
            this.labelProtocol.Name = "labelProtocol";
            this.labelProtocol.Size = new System.Drawing.Size(52, 15);
            this.labelProtocol.TabIndex = 13;
            this.labelProtocol.Text = "Protocol";
            // 
            // warningIconDescription
            // 
            this.warningIconDescription.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconDescription.Location = new System.Drawing.Point(772, 207);
            this.warningIconDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.warningIconDescription.Name = "warningIconDescription";
            this.warningIconDescription.Size = new System.Drawing.Size(19, 19);
            this.warningIconDescription.TabIndex = 12;
            this.warningIconDescription.TabStop = false;
            // 
            // UCChannelList
            // 
            this.UCChannelList.ChannelList = ((System.Collections.Generic.List<bool>)(resources.GetObject("UCChannelList.ChannelList")));
            this.UCChannelList.Enabled = false;
            this.UCChannelList.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCChannelList.ForeColor = System.Drawing.Color.Black;
            this.UCChannelList.Location = new System.Drawing.Point(303, 454);
            this.UCChannelList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCChannelList.Name = "UCChannelList";
            this.UCChannelList.Size = new System.Drawing.Size(560, 88);
            this.UCChannelList.TabIndex = 4;
            this.UCChannelList.TabStop = false;
            // 
            // labelRedInfoForPresetJoinkey
            // 
            this.labelRedInfoForPresetJoinkey.AutoSize = true;
            this.labelRedInfoForPresetJoinkey.BackColor = System.Drawing.Color.Transparent;
            this.labelRedInfoForPresetJoinkey.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRedInfoForPresetJoinkey.ForeColor = System.Drawing.Color.Red;
            this.labelRedInfoForPresetJoinkey.Location = new System.Drawing.Point(387, 302);
            this.labelRedInfoForPresetJoinkey.Name = "labelRedInfoForPresetJoinkey";
            this.labelRedInfoForPresetJoinkey.Size = new System.Drawing.Size(157, 15);
            this.labelRedInfoForPresetJoinkey.TabIndex = 9;
            this.labelRedInfoForPresetJoinkey.Text = "Required to restart Subnet";
            this.labelRedInfoForPresetJoinkey.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(538, 396);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(157, 15);
            this.label12.TabIndex = 9;
            this.label12.Text = "Required to restart Subnet";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDescription.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescription.ForeColor = System.Drawing.Color.Black;
            this.textBoxDescription.Location = new System.Drawing.Point(303, 200);
            this.textBoxDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxDescription.MaxLength = 50;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ShortcutsEnabled = false;
            this.textBoxDescription.Size = new System.Drawing.Size(451, 23);
            this.textBoxDescription.TabIndex = 1;
            this.textBoxDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxDescription_KeyPress);
            // 
            // textBoxSubnetID
            // 
            this.textBoxSubnetID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSubnetID.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSubnetID.ForeColor = System.Drawing.Color.Black;
            this.textBoxSubnetID.Location = new System.Drawing.Point(303, 104);
            this.textBoxSubnetID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxSubnetID.Name = "textBoxSubnetID";
            this.textBoxSubnetID.ReadOnly = true;
            this.textBoxSubnetID.Size = new System.Drawing.Size(245, 23);
            this.textBoxSubnetID.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(92, 204);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 15);
            this.label5.TabIndex = 5;
            this.label5.Text = "Description";
            // 
            // comboBoxSelectBand
            // 
            this.comboBoxSelectBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectBand.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSelectBand.ForeColor = System.Drawing.Color.Black;
            this.comboBoxSelectBand.FormattingEnabled = true;
            this.comboBoxSelectBand.Location = new System.Drawing.Point(303, 392);
            this.comboBoxSelectBand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxSelectBand.Name = "comboBoxSelectBand";
            this.comboBoxSelectBand.Size = new System.Drawing.Size(170, 23);
            this.comboBoxSelectBand.TabIndex = 3;
            this.comboBoxSelectBand.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectBand_SelectedIndexChanged);
            // 
            // checkBoxPresetJoinkeyON
            // 
            this.checkBoxPresetJoinkeyON.AutoSize = true;
            this.checkBoxPresetJoinkeyON.Checked = true;
            this.checkBoxPresetJoinkeyON.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPresetJoinkeyON.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPresetJoinkeyON.Location = new System.Drawing.Point(303, 301);
            this.checkBoxPresetJoinkeyON.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxPresetJoinkeyON.Name = "checkBoxPresetJoinkeyON";
            this.checkBoxPresetJoinkeyON.Size = new System.Drawing.Size(61, 19);
            this.checkBoxPresetJoinkeyON.TabIndex = 2;
            this.checkBoxPresetJoinkeyON.Text = "Enable";
            this.checkBoxPresetJoinkeyON.UseVisualStyleBackColor = true;
            this.checkBoxPresetJoinkeyON.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(92, 454);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Enable Channels";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(92, 396);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Hopping Pattern";
            // 
            // labelPresetJoinkeyON
            // 
            this.labelPresetJoinkeyON.AutoSize = true;
            this.labelPresetJoinkeyON.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPresetJoinkeyON.Location = new System.Drawing.Point(92, 302);
            this.labelPresetJoinkeyON.Name = "labelPresetJoinkeyON";
            this.labelPresetJoinkeyON.Size = new System.Drawing.Size(127, 15);
            this.labelPresetJoinkeyON.TabIndex = 0;
            this.labelPresetJoinkeyON.Text = "Factory preset Join Key";
            this.labelPresetJoinkeyON.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(92, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Network ID";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageInfor);
            this.tabControl1.Controls.Add(this.tabPageBBR);
            this.tabControl1.Controls.Add(this.tabPageFieldDev);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1030, 660);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Tag = "";
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.OnTabControl_SelectedIndexChanged);
            // 
            // tabPageFieldDev
            // 
            this.tabPageFieldDev.Controls.Add(this.labelWarMsgForFieldDev);
            this.tabPageFieldDev.Controls.Add(this.listViewFieldDevView);
            this.tabPageFieldDev.Controls.Add(this.buttonImportFile);
            this.tabPageFieldDev.Controls.Add(this.buttonDeleteFieldDev);
            this.tabPageFieldDev.Controls.Add(this.buttonEditFieldDev);
            this.tabPageFieldDev.Controls.Add(this.buttonAddFieldDev);
            this.tabPageFieldDev.Location = new System.Drawing.Point(4, 24);
            this.tabPageFieldDev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageFieldDev.Name = "tabPageFieldDev";
            this.tabPageFieldDev.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageFieldDev.Size = new System.Drawing.Size(1022, 632);
            this.tabPageFieldDev.TabIndex = 4;
            this.tabPageFieldDev.Text = "Field Devices";
            this.tabPageFieldDev.UseVisualStyleBackColor = true;
            // 
            // labelWarMsgForFieldDev
            // 
            this.labelWarMsgForFieldDev.AutoSize = true;
            this.labelWarMsgForFieldDev.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarMsgForFieldDev.ForeColor = System.Drawing.Color.Red;
            this.labelWarMsgForFieldDev.Location = new System.Drawing.Point(64, 579);
            this.labelWarMsgForFieldDev.Name = "labelWarMsgForFieldDev";
            this.labelWarMsgForFieldDev.Size = new System.Drawing.Size(201, 15);
            this.labelWarMsgForFieldDev.TabIndex = 5;
            this.labelWarMsgForFieldDev.Text = "Can't set over 20 routers / subnet !";
            this.labelWarMsgForFieldDev.Visible = false;
            // 
            // listViewFieldDevView
            // 
            this.listViewFieldDevView.AutoArrange = false;
            this.listViewFieldDevView.BackColor = System.Drawing.SystemColors.Window;
            this.listViewFieldDevView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewFieldDevView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeaderFieldDevTag,
            this.columnHeaderFieldDevEUI64,
            this.columnHeaderFieldDevJoinKey,
            this.columnHeaderFieldDevRole,
            this.columnHeaderFieldDevPrimaryTag,
            this.columnHeaderFieldDevSecondaryTag});
            this.listViewFieldDevView.ForeColor = System.Drawing.Color.Black;
            this.listViewFieldDevView.FullRowSelect = true;
            this.listViewFieldDevView.GridLines = true;
            this.listViewFieldDevView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewFieldDevView.Location = new System.Drawing.Point(68, 121);
            this.listViewFieldDevView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewFieldDevView.Name = "listViewFieldDevView";
            this.listViewFieldDevView.Size = new System.Drawing.Size(868, 438);
            this.listViewFieldDevView.TabIndex = 4;
            this.listViewFieldDevView.UseCompatibleStateImageBehavior = false;
            this.listViewFieldDevView.View = System.Windows.Forms.View.Details;
            this.listViewFieldDevView.SelectedIndexChanged += new System.EventHandler(this.listViewFieldDevView_SelectedIndexChanged);
            this.listViewFieldDevView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnListViewFieldDevView_MouseDoubleClick);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "";
            this.columnHeader6.Width = 30;
            // 
            // columnHeaderFieldDevTag
            // 
            this.columnHeaderFieldDevTag.Text = "Device Tag";
            this.columnHeaderFieldDevTag.Width = 136;
            // 
            // columnHeaderFieldDevEUI64
            // 
            this.columnHeaderFieldDevEUI64.Text = "EUI-64";
            this.columnHeaderFieldDevEUI64.Width = 135;
            // 
            // columnHeaderFieldDevJoinKey
            // 
            this.columnHeaderFieldDevJoinKey.Text = "Join Key";
            this.columnHeaderFieldDevJoinKey.Width = 200;
            // 
            // columnHeaderFieldDevRole
            // 
            this.columnHeaderFieldDevRole.Text = "Device Role";
            this.columnHeaderFieldDevRole.Width = 125;
            // 
            // columnHeaderFieldDevPrimaryTag
            // 
            this.columnHeaderFieldDevPrimaryTag.Text = "Primary Router";
            this.columnHeaderFieldDevPrimaryTag.Width = 125;
            // 
            // columnHeaderFieldDevSecondaryTag
            // 
            this.columnHeaderFieldDevSecondaryTag.Text = "Secondary Router";
            this.columnHeaderFieldDevSecondaryTag.Width = 117;
            // 
            // buttonImportFile
            // 
            this.buttonImportFile.Location = new System.Drawing.Point(458, 65);
            this.buttonImportFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonImportFile.Name = "buttonImportFile";
            this.buttonImportFile.Size = new System.Drawing.Size(201, 38);
            this.buttonImportFile.TabIndex = 3;
            this.buttonImportFile.Text = "Import Provisioning File";
            this.buttonImportFile.UseVisualStyleBackColor = true;
            this.buttonImportFile.Click += new System.EventHandler(this.OnButtonImportFile_Click);
            // 
            // buttonDeleteFieldDev
            // 
            this.buttonDeleteFieldDev.Location = new System.Drawing.Point(337, 65);
            this.buttonDeleteFieldDev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDeleteFieldDev.Name = "buttonDeleteFieldDev";
            this.buttonDeleteFieldDev.Size = new System.Drawing.Size(100, 38);
            this.buttonDeleteFieldDev.TabIndex = 2;
            this.buttonDeleteFieldDev.Text = "Delete";
            this.buttonDeleteFieldDev.UseVisualStyleBackColor = true;
            this.buttonDeleteFieldDev.Click += new System.EventHandler(this.OnButtonDeleteFieldDev_Click);
            // 
            // buttonEditFieldDev
            // 
            this.buttonEditFieldDev.Location = new System.Drawing.Point(215, 65);
            this.buttonEditFieldDev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonEditFieldDev.Name = "buttonEditFieldDev";
            this.buttonEditFieldDev.Size = new System.Drawing.Size(100, 38);
            this.buttonEditFieldDev.TabIndex = 1;
            this.buttonEditFieldDev.Text = "Edit";
            this.buttonEditFieldDev.UseVisualStyleBackColor = true;
            this.buttonEditFieldDev.Click += new System.EventHandler(this.OnButtonEditFieldDev_Click);
            // 
            // buttonAddFieldDev
            // 
            this.buttonAddFieldDev.Location = new System.Drawing.Point(93, 65);
            this.buttonAddFieldDev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAddFieldDev.Name = "buttonAddFieldDev";
            this.buttonAddFieldDev.Size = new System.Drawing.Size(100, 38);
            this.buttonAddFieldDev.TabIndex = 0;
            this.buttonAddFieldDev.Text = "Add";
            this.buttonAddFieldDev.UseVisualStyleBackColor = true;
            this.buttonAddFieldDev.Click += new System.EventHandler(this.OnButtonAddFieldDev_Click);
            // 
            // SingleSubnetSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SingleSubnetSetting";
            this.Size = new System.Drawing.Size(1030, 700);
            this.tabPageBBR.ResumeLayout(false);
            this.tabPageBBR.PerformLayout();
            this.tabPageInfor.ResumeLayout(false);
            this.tabPageInfor.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageFieldDev.ResumeLayout(false);
            this.tabPageFieldDev.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabPage tabPageBBR;
        private System.Windows.Forms.TabPage tabPageInfor;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageFieldDev;
        private System.Windows.Forms.Label labelWarMsgForBBR;
        private MultiSelectListView listViewBBRView;
        private System.Windows.Forms.ColumnHeader columnHeaderBBRTag;
        private System.Windows.Forms.ColumnHeader columnHeaderBBRModel;
        private System.Windows.Forms.ColumnHeader columnHeaderBBRIP;
        private System.Windows.Forms.ColumnHeader columnHeaderBBRDefaultKeyON;
        private System.Windows.Forms.ColumnHeader columnHeaderBBRPassword;
        private System.Windows.Forms.Button buttonEditBBR;
        private System.Windows.Forms.Button buttonDeleteBBR;
        private System.Windows.Forms.Button buttonAddBBR;
        private System.Windows.Forms.Label labelWarMsgForFieldDev;
        private MultiSelectListView listViewFieldDevView;
        private System.Windows.Forms.ColumnHeader columnHeaderFieldDevTag;
        private System.Windows.Forms.ColumnHeader columnHeaderFieldDevEUI64;
        private System.Windows.Forms.ColumnHeader columnHeaderFieldDevJoinKey;
        private System.Windows.Forms.ColumnHeader columnHeaderFieldDevRole;
        private System.Windows.Forms.ColumnHeader columnHeaderFieldDevPrimaryTag;
        private System.Windows.Forms.ColumnHeader columnHeaderFieldDevSecondaryTag;
        private System.Windows.Forms.Button buttonImportFile;
        private System.Windows.Forms.Button buttonDeleteFieldDev;
        private System.Windows.Forms.Button buttonEditFieldDev;
        private System.Windows.Forms.Button buttonAddFieldDev;
        private System.Windows.Forms.ColumnHeader columnHeaderBBRDuocastGroupID;
        private System.Windows.Forms.ColumnHeader columnHeaderNO;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon warningIconDescription;
        private HoppingPatternChannelList UCChannelList;
        private System.Windows.Forms.Label labelRedInfoForPresetJoinkey;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxSelectBand;
        private System.Windows.Forms.CheckBox checkBoxPresetJoinkeyON;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelPresetJoinkeyON;
        private System.Windows.Forms.Label labelRedInfoForProtocol;
        private System.Windows.Forms.ComboBox comboBoxProVersion;
        private System.Windows.Forms.Label labelProtocol;
        private System.Windows.Forms.TextBox textBoxSubnetID;
        private System.Windows.Forms.Label label1;
    }
}
