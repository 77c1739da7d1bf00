namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class HistoryViewer : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("All  ");
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.splitContainerAll = new System.Windows.Forms.SplitContainer();
            this.labelNetworkID = new System.Windows.Forms.Label();
            this.treeViewSubnet = new System.Windows.Forms.TreeView();
            this.splitContainerListPlot = new System.Windows.Forms.SplitContainer();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxWarningBBR = new System.Windows.Forms.PictureBox();
            this.pictureBoxErrorBBR = new System.Windows.Forms.PictureBox();
            this.dataGridViewDev = new System.Windows.Forms.DataGridView();
            this.DevIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.DevTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PubPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlertThreshold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewButtonColumn();
            this.PubLoss = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Interval = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Latency = new System.Windows.Forms.DataGridViewButtonColumn();
            this.PER = new System.Windows.Forms.DataGridViewButtonColumn();
            this.PowerStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.labelQuestionFDNum = new System.Windows.Forms.Label();
            this.labelWarningFDNum = new System.Windows.Forms.Label();
            this.labelErrorFDNum = new System.Windows.Forms.Label();
            this.labelQuestionBBRNum = new System.Windows.Forms.Label();
            this.labelWarningBBRNum = new System.Windows.Forms.Label();
            this.labelErrorBBRNum = new System.Windows.Forms.Label();
            this.labelFDNum = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelBBRNum = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label410Num = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControlCharts = new System.Windows.Forms.TabControl();
            this.tabPageCollapse = new System.Windows.Forms.TabPage();
            this.tabPageCharts = new System.Windows.Forms.TabPage();
            this.tabControlChildChart = new System.Windows.Forms.TabControl();
            this.tabPagePubLoss = new System.Windows.Forms.TabPage();
            this.splitContainerPubLoss = new System.Windows.Forms.SplitContainer();
            this.labelMaxPubLoss = new System.Windows.Forms.Label();
            this.labelMidPubLoss = new System.Windows.Forms.Label();
            this.labelMinPubLoss = new System.Windows.Forms.Label();
            this.labelPubLoss = new System.Windows.Forms.Label();
            this.chartPubLoss = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPageInterval = new System.Windows.Forms.TabPage();
            this.splitContainerInterval = new System.Windows.Forms.SplitContainer();
            this.labelMaxInterval = new System.Windows.Forms.Label();
            this.labelMidInterval = new System.Windows.Forms.Label();
            this.labelMinInterval = new System.Windows.Forms.Label();
            this.labelInterval = new System.Windows.Forms.Label();
            this.chartInterval = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPageLatency = new System.Windows.Forms.TabPage();
            this.splitContainerLatency = new System.Windows.Forms.SplitContainer();
            this.labelMaxLatency = new System.Windows.Forms.Label();
            this.labelMidLatency = new System.Windows.Forms.Label();
            this.labelMinLatency = new System.Windows.Forms.Label();
            this.labelLatency = new System.Windows.Forms.Label();
            this.chartLatency = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPagePER = new System.Windows.Forms.TabPage();
            this.splitContainerPER = new System.Windows.Forms.SplitContainer();
            this.labelMaxPER = new System.Windows.Forms.Label();
            this.labelMidPER = new System.Windows.Forms.Label();
            this.labelMinPER = new System.Windows.Forms.Label();
            this.labelPER = new System.Windows.Forms.Label();
            this.chartPER = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPageRSSI = new System.Windows.Forms.TabPage();
            this.splitContainerRSSI = new System.Windows.Forms.SplitContainer();
            this.labelMaxRSSI = new System.Windows.Forms.Label();
            this.labelMidRSSI = new System.Windows.Forms.Label();
            this.labelMinRSSI = new System.Windows.Forms.Label();
            this.labelRSSI = new System.Windows.Forms.Label();
            this.chartRSSI = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPageCCABackOff = new System.Windows.Forms.TabPage();
            this.splitContainerCCABackoff = new System.Windows.Forms.SplitContainer();
            this.labelMaxCCA = new System.Windows.Forms.Label();
            this.labelMidCCA = new System.Windows.Forms.Label();
            this.labelMinCCA = new System.Windows.Forms.Label();
            this.labelCCABackoff = new System.Windows.Forms.Label();
            this.chartCCABackoff = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainerAll.Panel1.SuspendLayout();
            this.splitContainerAll.Panel2.SuspendLayout();
            this.splitContainerAll.SuspendLayout();
            this.splitContainerListPlot.Panel1.SuspendLayout();
            this.splitContainerListPlot.Panel2.SuspendLayout();
            this.splitContainerListPlot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningBBR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxErrorBBR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDev)).BeginInit();
            this.tabControlCharts.SuspendLayout();
            this.tabPageCharts.SuspendLayout();
            this.tabControlChildChart.SuspendLayout();
            this.tabPagePubLoss.SuspendLayout();
            this.splitContainerPubLoss.Panel1.SuspendLayout();
            this.splitContainerPubLoss.Panel2.SuspendLayout();
            this.splitContainerPubLoss.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartPubLoss)).BeginInit();
            this.tabPageInterval.SuspendLayout();
            this.splitContainerInterval.Panel1.SuspendLayout();
            this.splitContainerInterval.Panel2.SuspendLayout();
            this.splitContainerInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartInterval)).BeginInit();
            this.tabPageLatency.SuspendLayout();
            this.splitContainerLatency.Panel1.SuspendLayout();
            this.splitContainerLatency.Panel2.SuspendLayout();
            this.splitContainerLatency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartLatency)).BeginInit();
            this.tabPagePER.SuspendLayout();
            this.splitContainerPER.Panel1.SuspendLayout();
            this.splitContainerPER.Panel2.SuspendLayout();
            this.splitContainerPER.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartPER)).BeginInit();
            this.tabPageRSSI.SuspendLayout();
            this.splitContainerRSSI.Panel1.SuspendLayout();
            this.splitContainerRSSI.Panel2.SuspendLayout();
            this.splitContainerRSSI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartRSSI)).BeginInit();
            this.tabPageCCABackOff.SuspendLayout();
            this.splitContainerCCABackoff.Panel1.SuspendLayout();
            this.splitContainerCCABackoff.Panel2.SuspendLayout();
            this.splitContainerCCABackoff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartCCABackoff)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerAll
            // 
            this.splitContainerAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerAll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerAll.Location = new System.Drawing.Point(0, 1);
            this.splitContainerAll.Name = "splitContainerAll";
            // 
            // splitContainerAll.Panel1
            // 
            this.splitContainerAll.Panel1.AutoScroll = true;
            this.splitContainerAll.Panel1.Controls.Add(this.labelNetworkID);
            this.splitContainerAll.Panel1.Controls.Add(this.treeViewSubnet);
            // 
            // splitContainerAll.Panel2
            // 
            this.splitContainerAll.Panel2.AutoScroll = true;
            this.splitContainerAll.Panel2.Controls.Add(this.splitContainerListPlot);
            this.splitContainerAll.Size = new System.Drawing.Size(1026, 532);
            this.splitContainerAll.SplitterDistance = 116;
            this.splitContainerAll.TabIndex = 8;
            this.splitContainerAll.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // labelNetworkID
            // 
            this.labelNetworkID.AutoSize = true;
            this.labelNetworkID.Location = new System.Drawing.Point(10, 7);
            this.labelNetworkID.Name = "labelNetworkID";
            this.labelNetworkID.Size = new System.Drawing.Size(66, 15);
            this.labelNetworkID.TabIndex = 9;
            this.labelNetworkID.Text = "Network ID";
            // 
            // treeViewSubnet
            // 
            this.treeViewSubnet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewSubnet.BackColor = System.Drawing.SystemColors.Control;
            this.treeViewSubnet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewSubnet.HideSelection = false;
            this.treeViewSubnet.Location = new System.Drawing.Point(3, 24);
            this.treeViewSubnet.Name = "treeViewSubnet";
            treeNode2.Name = "NodeAll";
            treeNode2.Text = "All  ";
            this.treeViewSubnet.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2});
            this.treeViewSubnet.ShowLines = false;
            this.treeViewSubnet.Size = new System.Drawing.Size(111, 502);
            this.treeViewSubnet.TabIndex = 8;
            this.treeViewSubnet.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSubnet_AfterSelect);
            // 
            // splitContainerListPlot
            // 
            this.splitContainerListPlot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerListPlot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerListPlot.IsSplitterFixed = true;
            this.splitContainerListPlot.Location = new System.Drawing.Point(0, 0);
            this.splitContainerListPlot.Name = "splitContainerListPlot";
            // 
            // splitContainerListPlot.Panel1
            // 
            this.splitContainerListPlot.Panel1.Controls.Add(this.pictureBox2);
            this.splitContainerListPlot.Panel1.Controls.Add(this.pictureBox3);
            this.splitContainerListPlot.Panel1.Controls.Add(this.pictureBox4);
            this.splitContainerListPlot.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainerListPlot.Panel1.Controls.Add(this.pictureBoxWarningBBR);
            this.splitContainerListPlot.Panel1.Controls.Add(this.pictureBoxErrorBBR);
            this.splitContainerListPlot.Panel1.Controls.Add(this.dataGridViewDev);
            this.splitContainerListPlot.Panel1.Controls.Add(this.labelQuestionFDNum);
            this.splitContainerListPlot.Panel1.Controls.Add(this.labelWarningFDNum);
            this.splitContainerListPlot.Panel1.Controls.Add(this.labelErrorFDNum);
            this.splitContainerListPlot.Panel1.Controls.Add(this.labelQuestionBBRNum);
            this.splitContainerListPlot.Panel1.Controls.Add(this.labelWarningBBRNum);
            this.splitContainerListPlot.Panel1.Controls.Add(this.labelErrorBBRNum);
            this.splitContainerListPlot.Panel1.Controls.Add(this.labelFDNum);
            this.splitContainerListPlot.Panel1.Controls.Add(this.label3);
            this.splitContainerListPlot.Panel1.Controls.Add(this.labelBBRNum);
            this.splitContainerListPlot.Panel1.Controls.Add(this.label2);
            this.splitContainerListPlot.Panel1.Controls.Add(this.label410Num);
            this.splitContainerListPlot.Panel1.Controls.Add(this.label1);
            // 
            // splitContainerListPlot.Panel2
            // 
            this.splitContainerListPlot.Panel2.AutoScroll = true;
            this.splitContainerListPlot.Panel2.Controls.Add(this.tabControlCharts);
            this.splitContainerListPlot.Panel2MinSize = 35;
            this.splitContainerListPlot.Size = new System.Drawing.Size(906, 532);
            this.splitContainerListPlot.SplitterDistance = 866;
            this.splitContainerListPlot.TabIndex = 10;
            this.splitContainerListPlot.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer2_SplitterMoved);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Welbetor.IA.Field.ISA100.FWMC.Monitor.Properties.Resources.Question_1;
            this.pictureBox2.Location = new System.Drawing.Point(263, 62);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.TabIndex = 56;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Welbetor.IA.Field.ISA100.FWMC.Monitor.Properties.Resources.Warning_1;
            this.pictureBox3.Location = new System.Drawing.Point(206, 62);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 55;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Welbetor.IA.Field.ISA100.FWMC.Monitor.Properties.Resources.Error_1;
            this.pictureBox4.Location = new System.Drawing.Point(150, 62);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.TabIndex = 54;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Welbetor.IA.Field.ISA100.FWMC.Monitor.Properties.Resources.Question_1;
            this.pictureBox1.Location = new System.Drawing.Point(263, 35);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 53;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // pictureBoxWarningBBR
            // 
            this.pictureBoxWarningBBR.Image = global::Welbetor.IA.Field.ISA100.FWMC.Monitor.Properties.Resources.Warning_1;
            this.pictureBoxWarningBBR.Location = new System.Drawing.Point(206, 35);
            this.pictureBoxWarningBBR.Name = "pictureBoxWarningBBR";
            this.pictureBoxWarningBBR.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxWarningBBR.TabIndex = 52;
            this.pictureBoxWarningBBR.TabStop = false;
            // 
            // pictureBoxErrorBBR
            // 
            this.pictureBoxErrorBBR.Image = global::Welbetor.IA.Field.ISA100.FWMC.Monitor.Properties.Resources.Error_1;
            this.pictureBoxErrorBBR.Location = new System.Drawing.Point(150, 35);
            this.pictureBoxErrorBBR.Name = "pictureBoxErrorBBR";
            this.pictureBoxErrorBBR.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxErrorBBR.TabIndex = 51;
            this.pictureBoxErrorBBR.TabStop = false;
            // 
            // dataGridViewDev
            // 
            this.dataGridViewDev.AllowUserToAddRows = false;
            this.dataGridViewDev.AllowUserToDeleteRows = false;
            this.dataGridViewDev.AllowUserToOrderColumns = true;
            this.dataGridViewDev.AllowUserToResizeRows = false;
            this.dataGridViewDev.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDev.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDev.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DevIcon,
            this.DevTag,
            this.Model,
            this.PubPeriod,
            this.AlertThreshold,
            this.Status,
            this.PubLoss,
            this.Interval,
            this.Latency,
            this.PER,
            this.PowerStatus});
            this.dataGridViewDev.Location = new System.Drawing.Point(3, 90);
            this.dataGridViewDev.MultiSelect = false;
            this.dataGridViewDev.Name = "dataGridViewDev";
            this.dataGridViewDev.ReadOnly = true;
            this.dataGridViewDev.RowHeadersVisible = false;
            this.dataGridViewDev.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDev.Size = new System.Drawing.Size(858, 435);
            this.dataGridViewDev.TabIndex = 50;
            this.dataGridViewDev.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDev_CellDoubleClick);
            this.dataGridViewDev.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewDev_CellPainting);
            this.dataGridViewDev.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDev_CellClick);
            // 
            // DevIcon
            // 
            this.DevIcon.Frozen = true;
            this.DevIcon.HeaderText = "";
            this.DevIcon.MinimumWidth = 32;
            this.DevIcon.Name = "DevIcon";
            this.DevIcon.ReadOnly = true;
            this.DevIcon.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DevIcon.Width = 32;
            // 
            // DevTag
            // 
            this.DevTag.Frozen = true;
            this.DevTag.HeaderText = "Device Tag";
            this.DevTag.Name = "DevTag";
            this.DevTag.ReadOnly = true;
            this.DevTag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DevTag.Width = 80;
            // 
            // Model
            // 
            this.Model.HeaderText = "Model";
            this.Model.Name = "Model";
            this.Model.ReadOnly = true;
            this.Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Model.Width = 80;
            // 
            // PubPeriod
            // 
            this.PubPeriod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PubPeriod.HeaderText = "Publication Period";
            this.PubPeriod.MinimumWidth = 80;
            this.PubPeriod.Name = "PubPeriod";
            this.PubPeriod.ReadOnly = true;
            this.PubPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AlertThreshold
            // 
            this.AlertThreshold.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AlertThreshold.HeaderText = "Alert Threshold";
            this.AlertThreshold.MinimumWidth = 80;
            this.AlertThreshold.Name = "AlertThreshold";
            this.AlertThreshold.ReadOnly = true;
            this.AlertThreshold.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AlertThreshold.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Status.Width = 80;
            // 
            // PubLoss
            // 
            this.PubLoss.HeaderText = "Publication Loss";
            this.PubLoss.Name = "PubLoss";
            this.PubLoss.ReadOnly = true;
            this.PubLoss.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PubLoss.Width = 80;
            // 
            // Interval
            // 
            this.Interval.HeaderText = intervalSeriesName;
            this.Interval.Name = intervalSeriesName;
            this.Interval.ReadOnly = true;
            this.Interval.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Interval.Width = 80;
            // 
            // Latency
            // 
            this.Latency.HeaderText = latencySeriesName;
            this.Latency.Name = latencySeriesName;
            this.Latency.ReadOnly = true;
            this.Latency.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Latency.Width = 80;
            // 
            // PER
            // 
            this.PER.HeaderText = "PER";
            this.PER.Name = "PER";
            this.PER.ReadOnly = true;
            this.PER.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PER.Width = 80;
            // 
            // PowerStatus
            // 
            this.PowerStatus.HeaderText = "Power Status";
            this.PowerStatus.Name = "PowerStatus";
            this.PowerStatus.ReadOnly = true;
            this.PowerStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PowerStatus.Width = 80;
            // 
            // labelQuestionFDNum
            // 
            this.labelQuestionFDNum.AutoSize = true;
            this.labelQuestionFDNum.Location = new System.Drawing.Point(285, 63);
            this.labelQuestionFDNum.Name = "labelQuestionFDNum";
            this.labelQuestionFDNum.Size = new System.Drawing.Size(13, 15);
            this.labelQuestionFDNum.TabIndex = 49;
            this.labelQuestionFDNum.Text = "0";
            this.labelQuestionFDNum.Visible = false;
            // 
            // labelWarningFDNum
            // 
            this.labelWarningFDNum.AutoSize = true;
            this.labelWarningFDNum.Location = new System.Drawing.Point(228, 63);
            this.labelWarningFDNum.Name = "labelWarningFDNum";
            this.labelWarningFDNum.Size = new System.Drawing.Size(13, 15);
            this.labelWarningFDNum.TabIndex = 48;
            this.labelWarningFDNum.Text = "0";
            // 
            // labelErrorFDNum
            // 
            this.labelErrorFDNum.AutoSize = true;
            this.labelErrorFDNum.Location = new System.Drawing.Point(173, 63);
            this.labelErrorFDNum.Name = "labelErrorFDNum";
            this.labelErrorFDNum.Size = new System.Drawing.Size(13, 15);
            this.labelErrorFDNum.TabIndex = 47;
            this.labelErrorFDNum.Text = "0";
            // 
            // labelQuestionBBRNum
            // 
            this.labelQuestionBBRNum.AutoSize = true;
            this.labelQuestionBBRNum.Location = new System.Drawing.Point(285, 36);
            this.labelQuestionBBRNum.Name = "labelQuestionBBRNum";
            this.labelQuestionBBRNum.Size = new System.Drawing.Size(13, 15);
            this.labelQuestionBBRNum.TabIndex = 46;
            this.labelQuestionBBRNum.Text = "0";
            this.labelQuestionBBRNum.Visible = false;
            // 
            // labelWarningBBRNum
            // 
            this.labelWarningBBRNum.AutoSize = true;
            this.labelWarningBBRNum.Location = new System.Drawing.Point(228, 36);
            this.labelWarningBBRNum.Name = "labelWarningBBRNum";
            this.labelWarningBBRNum.Size = new System.Drawing.Size(13, 15);
            this.labelWarningBBRNum.TabIndex = 45;
            this.labelWarningBBRNum.Text = "0";
            // 
            // labelErrorBBRNum
            // 
            this.labelErrorBBRNum.AutoSize = true;
            this.labelErrorBBRNum.Location = new System.Drawing.Point(173, 36);
            this.labelErrorBBRNum.Name = "labelErrorBBRNum";
            this.labelErrorBBRNum.Size = new System.Drawing.Size(13, 15);
            this.labelErrorBBRNum.TabIndex = 44;
            this.labelErrorBBRNum.Text = "0";
            // 
            // labelFDNum
            // 
            this.labelFDNum.AutoSize = true;
            this.labelFDNum.Location = new System.Drawing.Point(96, 63);
            this.labelFDNum.Name = "labelFDNum";
            this.labelFDNum.Size = new System.Drawing.Size(13, 15);
            this.labelFDNum.TabIndex = 43;
            this.labelFDNum.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 15);
            this.label3.TabIndex = 42;
            this.label3.Text = "Field Devices:";
            // 
            // labelBBRNum
            // 
            this.labelBBRNum.AutoSize = true;
            this.labelBBRNum.Location = new System.Drawing.Point(121, 36);
            this.labelBBRNum.Name = "labelBBRNum";
            this.labelBBRNum.Size = new System.Drawing.Size(13, 15);
            this.labelBBRNum.TabIndex = 41;
            this.labelBBRNum.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 15);
            this.label2.TabIndex = 40;
            this.label2.Text = "Backbone Routers:";
            // 
            // label410Num
            // 
            this.label410Num.AutoSize = true;
            this.label410Num.Location = new System.Drawing.Point(76, 9);
            this.label410Num.Name = "label410Num";
            this.label410Num.Size = new System.Drawing.Size(65, 15);
            this.label410Num.TabIndex = 39;
            this.label410Num.Text = redundant;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 15);
            this.label1.TabIndex = 38;
            this.label1.Text = "YFGW410:";
            // 
            // tabControlCharts
            // 
            this.tabControlCharts.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControlCharts.Controls.Add(this.tabPageCollapse);
            this.tabControlCharts.Controls.Add(this.tabPageCharts);
            this.tabControlCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlCharts.Location = new System.Drawing.Point(0, 0);
            this.tabControlCharts.MinimumSize = new System.Drawing.Size(30, 0);
            this.tabControlCharts.Multiline = true;
            this.tabControlCharts.Name = "tabControlCharts";
            this.tabControlCharts.SelectedIndex = 0;
            this.tabControlCharts.Size = new System.Drawing.Size(34, 530);
            this.tabControlCharts.TabIndex = 10;
            this.tabControlCharts.SelectedIndexChanged += new System.EventHandler(this.tabControlCharts_SelectedIndexChanged);
            // 
            // tabPageCollapse
            // 
            this.tabPageCollapse.Location = new System.Drawing.Point(27, 4);
            this.tabPageCollapse.Name = "tabPageCollapse";
            this.tabPageCollapse.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCollapse.Size = new System.Drawing.Size(3, 522);
            this.tabPageCollapse.TabIndex = 0;
            this.tabPageCollapse.Text = "△";
            this.tabPageCollapse.UseVisualStyleBackColor = true;
            // 
            // tabPageCharts
            // 
            this.tabPageCharts.Controls.Add(this.tabControlChildChart);
            this.tabPageCharts.Location = new System.Drawing.Point(23, 4);
            this.tabPageCharts.Name = "tabPageCharts";
            this.tabPageCharts.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCharts.Size = new System.Drawing.Size(7, 522);
            this.tabPageCharts.TabIndex = 1;
            this.tabPageCharts.Text = "Chart";
            this.tabPageCharts.UseVisualStyleBackColor = true;
            // 
            // tabControlChildChart
            // 
            this.tabControlChildChart.Controls.Add(this.tabPagePubLoss);
            this.tabControlChildChart.Controls.Add(this.tabPageInterval);
            this.tabControlChildChart.Controls.Add(this.tabPageLatency);
            this.tabControlChildChart.Controls.Add(this.tabPagePER);
            this.tabControlChildChart.Controls.Add(this.tabPageRSSI);
            this.tabControlChildChart.Controls.Add(this.tabPageCCABackOff);
            this.tabControlChildChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlChildChart.Location = new System.Drawing.Point(3, 3);
            this.tabControlChildChart.Name = "tabControlChildChart";
            this.tabControlChildChart.SelectedIndex = 0;
            this.tabControlChildChart.Size = new System.Drawing.Size(1, 516);
            this.tabControlChildChart.TabIndex = 1;
            this.tabControlChildChart.SelectedIndexChanged += new System.EventHandler(this.tabControlChildChart_SelectedIndexChanged);
            // 
            // tabPagePubLoss
            // 
            this.tabPagePubLoss.AutoScroll = true;
            this.tabPagePubLoss.Controls.Add(this.splitContainerPubLoss);
            this.tabPagePubLoss.Location = new System.Drawing.Point(4, 24);
            this.tabPagePubLoss.Name = "tabPagePubLoss";
            this.tabPagePubLoss.Size = new System.Drawing.Size(0, 490);
            this.tabPagePubLoss.TabIndex = 0;
            this.tabPagePubLoss.Text = "Publication Loss";
            this.tabPagePubLoss.UseVisualStyleBackColor = true;
            // 
            // splitContainerPubLoss
            // 
            this.splitContainerPubLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerPubLoss.Location = new System.Drawing.Point(0, 0);
            this.splitContainerPubLoss.Name = "splitContainerPubLoss";
            this.splitContainerPubLoss.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerPubLoss.Panel1
            // 
            this.splitContainerPubLoss.Panel1.Controls.Add(this.labelMaxPubLoss);
            this.splitContainerPubLoss.Panel1.Controls.Add(this.labelMidPubLoss);
            this.splitContainerPubLoss.Panel1.Controls.Add(this.labelMinPubLoss);
            this.splitContainerPubLoss.Panel1.Controls.Add(this.labelPubLoss);
            // 
            // splitContainerPubLoss.Panel2
            // 
            this.splitContainerPubLoss.Panel2.AutoScroll = true;
            this.splitContainerPubLoss.Panel2.Controls.Add(this.chartPubLoss);
            this.splitContainerPubLoss.Panel2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.splitContainerChart_Panel2_Scroll);
            this.splitContainerPubLoss.Size = new System.Drawing.Size(0, 490);
            this.splitContainerPubLoss.SplitterDistance = 51;
            this.splitContainerPubLoss.TabIndex = 4;
            // 
            // labelMaxPubLoss
            // 
            this.labelMaxPubLoss.AutoSize = true;
            this.labelMaxPubLoss.Location = new System.Drawing.Point(542, 31);
            this.labelMaxPubLoss.Name = "labelMaxPubLoss";
            this.labelMaxPubLoss.Size = new System.Drawing.Size(25, 15);
            this.labelMaxPubLoss.TabIndex = 7;
            this.labelMaxPubLoss.Text = "100";
            // 
            // labelMidPubLoss
            // 
            this.labelMidPubLoss.AutoSize = true;
            this.labelMidPubLoss.Location = new System.Drawing.Point(298, 31);
            this.labelMidPubLoss.Name = "labelMidPubLoss";
            this.labelMidPubLoss.Size = new System.Drawing.Size(19, 15);
            this.labelMidPubLoss.TabIndex = 6;
            this.labelMidPubLoss.Text = "50";
            // 
            // labelMinPubLoss
            // 
            this.labelMinPubLoss.AutoSize = true;
            this.labelMinPubLoss.Location = new System.Drawing.Point(54, 31);
            this.labelMinPubLoss.Name = "labelMinPubLoss";
            this.labelMinPubLoss.Size = new System.Drawing.Size(13, 15);
            this.labelMinPubLoss.TabIndex = 5;
            this.labelMinPubLoss.Text = "0";
            // 
            // labelPubLoss
            // 
            this.labelPubLoss.AutoSize = true;
            this.labelPubLoss.Location = new System.Drawing.Point(244, 13);
            this.labelPubLoss.Name = "labelPubLoss";
            this.labelPubLoss.Size = new System.Drawing.Size(133, 15);
            this.labelPubLoss.TabIndex = 4;
            this.labelPubLoss.Text = "Publication Loss (times)";
            // 
            // chartPubLoss
            // 
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 94F;
            chartArea1.InnerPlotPosition.Width = 92F;
            chartArea1.InnerPlotPosition.X = 5F;
            chartArea1.InnerPlotPosition.Y = 4F;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 100F;
            chartArea1.Position.Width = 95F;
            chartArea1.Position.X = 2F;
            this.chartPubLoss.ChartAreas.Add(chartArea1);
            this.chartPubLoss.Cursor = System.Windows.Forms.Cursors.Cross;
            this.chartPubLoss.Location = new System.Drawing.Point(0, 6);
            this.chartPubLoss.Name = "chartPubLoss";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;
            series1.Name = "Series1";
            this.chartPubLoss.Series.Add(series1);
            this.chartPubLoss.Size = new System.Drawing.Size(583, 421);
            this.chartPubLoss.TabIndex = 0;
            this.chartPubLoss.Text = "chart1";
            this.chartPubLoss.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart_PostPaint);
            this.chartPubLoss.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartPubLoss_MouseMove);
            this.chartPubLoss.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartPubLoss.MouseLeave += new System.EventHandler(this.chartPubLoss_MouseLeave);
            // 
            // tabPageInterval
            // 
            this.tabPageInterval.AutoScroll = true;
            this.tabPageInterval.Controls.Add(this.splitContainerInterval);
            this.tabPageInterval.Location = new System.Drawing.Point(4, 22);
            this.tabPageInterval.Name = "tabPageInterval";
            this.tabPageInterval.Size = new System.Drawing.Size(0, 490);
            this.tabPageInterval.TabIndex = 1;
            this.tabPageInterval.Text = intervalSeriesName;
            this.tabPageInterval.UseVisualStyleBackColor = true;
            // 
            // splitContainerInterval
            // 
            this.splitContainerInterval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerInterval.Location = new System.Drawing.Point(0, 0);
            this.splitContainerInterval.Name = "splitContainerInterval";
            this.splitContainerInterval.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerInterval.Panel1
            // 
            this.splitContainerInterval.Panel1.Controls.Add(this.labelMaxInterval);
            this.splitContainerInterval.Panel1.Controls.Add(this.labelMidInterval);
            this.splitContainerInterval.Panel1.Controls.Add(this.labelMinInterval);
            this.splitContainerInterval.Panel1.Controls.Add(this.labelInterval);
            // 
            // splitContainerInterval.Panel2
            // 
            this.splitContainerInterval.Panel2.AutoScroll = true;
            this.splitContainerInterval.Panel2.Controls.Add(this.chartInterval);
            this.splitContainerInterval.Panel2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.splitContainerChart_Panel2_Scroll);
            this.splitContainerInterval.Size = new System.Drawing.Size(0, 490);
            this.splitContainerInterval.SplitterDistance = 51;
            this.splitContainerInterval.TabIndex = 5;
            // 
            // labelMaxInterval
            // 
            this.labelMaxInterval.AutoSize = true;
            this.labelMaxInterval.Location = new System.Drawing.Point(548, 31);
            this.labelMaxInterval.Name = "labelMaxInterval";
            this.labelMaxInterval.Size = new System.Drawing.Size(19, 15);
            this.labelMaxInterval.TabIndex = 7;
            this.labelMaxInterval.Text = "20";
            // 
            // labelMidInterval
            // 
            this.labelMidInterval.AutoSize = true;
            this.labelMidInterval.Location = new System.Drawing.Point(298, 31);
            this.labelMidInterval.Name = "labelMidInterval";
            this.labelMidInterval.Size = new System.Drawing.Size(19, 15);
            this.labelMidInterval.TabIndex = 6;
            this.labelMidInterval.Text = "10";
            // 
            // labelMinInterval
            // 
            this.labelMinInterval.AutoSize = true;
            this.labelMinInterval.Location = new System.Drawing.Point(54, 31);
            this.labelMinInterval.Name = "labelMinInterval";
            this.labelMinInterval.Size = new System.Drawing.Size(13, 15);
            this.labelMinInterval.TabIndex = 5;
            this.labelMinInterval.Text = "0";
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new System.Drawing.Point(244, 13);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(86, 15);
            this.labelInterval.TabIndex = 4;
            this.labelInterval.Text = "Interval (times)";
            // 
            // chartInterval
            // 
            chartArea2.InnerPlotPosition.Auto = false;
            chartArea2.InnerPlotPosition.Height = 94F;
            chartArea2.InnerPlotPosition.Width = 92F;
            chartArea2.InnerPlotPosition.X = 5F;
            chartArea2.InnerPlotPosition.Y = 4F;
            chartArea2.Name = "ChartArea1";
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 100F;
            chartArea2.Position.Width = 95F;
            chartArea2.Position.X = 2F;
            this.chartInterval.ChartAreas.Add(chartArea2);
            this.chartInterval.Cursor = System.Windows.Forms.Cursors.Cross;
            this.chartInterval.Location = new System.Drawing.Point(0, 6);
            this.chartInterval.Name = "chartInterval";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Name = "Series1";
            series2.YValuesPerPoint = 3;
            this.chartInterval.Series.Add(series2);
            this.chartInterval.Size = new System.Drawing.Size(583, 421);
            this.chartInterval.TabIndex = 0;
            this.chartInterval.Text = "chart1";
            this.chartInterval.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart_PostPaint);
            this.chartInterval.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartInterval.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartInterval.MouseLeave += new System.EventHandler(this.chart_MouseLeave);
            // 
            // tabPageLatency
            // 
            this.tabPageLatency.AutoScroll = true;
            this.tabPageLatency.Controls.Add(this.splitContainerLatency);
            this.tabPageLatency.Location = new System.Drawing.Point(4, 22);
            this.tabPageLatency.Name = "tabPageLatency";
            this.tabPageLatency.Size = new System.Drawing.Size(0, 490);
            this.tabPageLatency.TabIndex = 2;
            this.tabPageLatency.Text = latencySeriesName;
            this.tabPageLatency.UseVisualStyleBackColor = true;
            // 
            // splitContainerLatency
            // 
            this.splitContainerLatency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLatency.Location = new System.Drawing.Point(0, 0);
            this.splitContainerLatency.Name = "splitContainerLatency";
            this.splitContainerLatency.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerLatency.Panel1
            // 
            this.splitContainerLatency.Panel1.Controls.Add(this.labelMaxLatency);
            this.splitContainerLatency.Panel1.Controls.Add(this.labelMidLatency);
            this.splitContainerLatency.Panel1.Controls.Add(this.labelMinLatency);
            this.splitContainerLatency.Panel1.Controls.Add(this.labelLatency);
            // 
            // splitContainerLatency.Panel2
            // 
            this.splitContainerLatency.Panel2.AutoScroll = true;
            this.splitContainerLatency.Panel2.Controls.Add(this.chartLatency);
            this.splitContainerLatency.Panel2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.splitContainerChart_Panel2_Scroll);
            this.splitContainerLatency.Size = new System.Drawing.Size(0, 490);
            this.splitContainerLatency.SplitterDistance = 51;
            this.splitContainerLatency.TabIndex = 6;
            // 
            // labelMaxLatency
            // 
            this.labelMaxLatency.AutoSize = true;
            this.labelMaxLatency.Location = new System.Drawing.Point(548, 31);
            this.labelMaxLatency.Name = "labelMaxLatency";
            this.labelMaxLatency.Size = new System.Drawing.Size(19, 15);
            this.labelMaxLatency.TabIndex = 7;
            this.labelMaxLatency.Text = "20";
            // 
            // labelMidLatency
            // 
            this.labelMidLatency.AutoSize = true;
            this.labelMidLatency.Location = new System.Drawing.Point(298, 31);
            this.labelMidLatency.Name = "labelMidLatency";
            this.labelMidLatency.Size = new System.Drawing.Size(19, 15);
            this.labelMidLatency.TabIndex = 6;
            this.labelMidLatency.Text = "10";
            // 
            // labelMinLatency
            // 
            this.labelMinLatency.AutoSize = true;
            this.labelMinLatency.Location = new System.Drawing.Point(54, 31);
            this.labelMinLatency.Name = "labelMinLatency";
            this.labelMinLatency.Size = new System.Drawing.Size(13, 15);
            this.labelMinLatency.TabIndex = 5;
            this.labelMinLatency.Text = "0";
            // 
            // labelLatency
            // 
            this.labelLatency.AutoSize = true;
            this.labelLatency.Location = new System.Drawing.Point(244, 13);
            this.labelLatency.Name = "labelLatency";
            this.labelLatency.Size = new System.Drawing.Size(76, 15);
            this.labelLatency.TabIndex = 4;
            this.labelLatency.Text = "Latency (sec)";
            // 
            // chartLatency
            // 
            chartArea3.InnerPlotPosition.Auto = false;
            chartArea3.InnerPlotPosition.Height = 94F;
            chartArea3.InnerPlotPosition.Width = 92F;
            chartArea3.InnerPlotPosition.X = 5F;
            chartArea3.InnerPlotPosition.Y = 4F;
            chartArea3.Name = "ChartArea1";
            chartArea3.Position.Auto = false;
            chartArea3.Position.Height = 100F;
            chartArea3.Position.Width = 95F;
            chartArea3.Position.X = 2F;
            this.chartLatency.ChartAreas.Add(chartArea3);
            this.chartLatency.Cursor = System.Windows.Forms.Cursors.Cross;
            this.chartLatency.Location = new System.Drawing.Point(0, 6);
            this.chartLatency.Name = "chartLatency";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Name = "Series1";
            series3.YValuesPerPoint = 3;
            this.chartLatency.Series.Add(series3);
            this.chartLatency.Size = new System.Drawing.Size(583, 421);
            this.chartLatency.TabIndex = 0;
            this.chartLatency.Text = "chart1";
            this.chartLatency.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart_PostPaint);
            this.chartLatency.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartLatency.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartLatency.MouseLeave += new System.EventHandler(this.chart_MouseLeave);
            // 
            // tabPagePER
            // 
            this.tabPagePER.AutoScroll = true;
            this.tabPagePER.Controls.Add(this.splitContainerPER);
            this.tabPagePER.Location = new System.Drawing.Point(4, 22);
            this.tabPagePER.Name = "tabPagePER";
            this.tabPagePER.Size = new System.Drawing.Size(0, 490);
            this.tabPagePER.TabIndex = 3;
            this.tabPagePER.Text = "PER";
            this.tabPagePER.UseVisualStyleBackColor = true;
            // 
            // splitContainerPER
            // 
            this.splitContainerPER.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerPER.Location = new System.Drawing.Point(0, 0);
            this.splitContainerPER.Name = "splitContainerPER";
            this.splitContainerPER.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerPER.Panel1
            // 
            this.splitContainerPER.Panel1.Controls.Add(this.labelMaxPER);
            this.splitContainerPER.Panel1.Controls.Add(this.labelMidPER);
            this.splitContainerPER.Panel1.Controls.Add(this.labelMinPER);
            this.splitContainerPER.Panel1.Controls.Add(this.labelPER);
            // 
            // splitContainerPER.Panel2
            // 
            this.splitContainerPER.Panel2.AutoScroll = true;
            this.splitContainerPER.Panel2.Controls.Add(this.chartPER);
            this.splitContainerPER.Panel2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.splitContainerChart_Panel2_Scroll);
            this.splitContainerPER.Size = new System.Drawing.Size(0, 490);
            this.splitContainerPER.SplitterDistance = 51;
            this.splitContainerPER.TabIndex = 7;
            // 
            // labelMaxPER
            // 
            this.labelMaxPER.AutoSize = true;
            this.labelMaxPER.Location = new System.Drawing.Point(542, 31);
            this.labelMaxPER.Name = "labelMaxPER";
            this.labelMaxPER.Size = new System.Drawing.Size(25, 15);
            this.labelMaxPER.TabIndex = 7;
            this.labelMaxPER.Text = "100";
            // 
            // labelMidPER
            // 
            this.labelMidPER.AutoSize = true;
            this.labelMidPER.Location = new System.Drawing.Point(298, 31);
            this.labelMidPER.Name = "labelMidPER";
            this.labelMidPER.Size = new System.Drawing.Size(19, 15);
            this.labelMidPER.TabIndex = 6;
            this.labelMidPER.Text = "50";
            // 
            // labelMinPER
            // 
            this.labelMinPER.AutoSize = true;
            this.labelMinPER.Location = new System.Drawing.Point(54, 31);
            this.labelMinPER.Name = "labelMinPER";
            this.labelMinPER.Size = new System.Drawing.Size(13, 15);
            this.labelMinPER.TabIndex = 5;
            this.labelMinPER.Text = "0";
            // 
            // labelPER
            // 
            this.labelPER.AutoSize = true;
            this.labelPER.Location = new System.Drawing.Point(244, 13);
            this.labelPER.Name = "labelPER";
            this.labelPER.Size = new System.Drawing.Size(143, 15);
            this.labelPER.TabIndex = 4;
            this.labelPER.Text = "Packet Error Rate: PER (%)";
            // 
            // chartPER
            // 
            chartArea4.InnerPlotPosition.Auto = false;
            chartArea4.InnerPlotPosition.Height = 94F;
            chartArea4.InnerPlotPosition.Width = 92F;
            chartArea4.InnerPlotPosition.X = 5F;
            chartArea4.InnerPlotPosition.Y = 4F;
            chartArea4.Name = "ChartArea1";
            chartArea4.Position.Auto = false;
            chartArea4.Position.Height = 100F;
            chartArea4.Position.Width = 95F;
            chartArea4.Position.X = 2F;
            this.chartPER.ChartAreas.Add(chartArea4);
            this.chartPER.Cursor = System.Windows.Forms.Cursors.Cross;
            this.chartPER.Location = new System.Drawing.Point(0, 6);
            this.chartPER.Name = "chartPER";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Name = "Series1";
            series4.YValuesPerPoint = 3;
            this.chartPER.Series.Add(series4);
            this.chartPER.Size = new System.Drawing.Size(583, 421);
            this.chartPER.TabIndex = 0;
            this.chartPER.Text = "chart1";
            this.chartPER.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart_PostPaint);
            this.chartPER.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartPER.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartPER.MouseLeave += new System.EventHandler(this.chart_MouseLeave);
            // 
            // tabPageRSSI
            // 
            this.tabPageRSSI.AutoScroll = true;
            this.tabPageRSSI.Controls.Add(this.splitContainerRSSI);
            this.tabPageRSSI.Location = new System.Drawing.Point(4, 22);
            this.tabPageRSSI.Name = "tabPageRSSI";
            this.tabPageRSSI.Size = new System.Drawing.Size(0, 490);
            this.tabPageRSSI.TabIndex = 4;
            this.tabPageRSSI.Text = "RSSI";
            this.tabPageRSSI.UseVisualStyleBackColor = true;
            // 
            // splitContainerRSSI
            // 
            this.splitContainerRSSI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerRSSI.Location = new System.Drawing.Point(0, 0);
            this.splitContainerRSSI.Name = "splitContainerRSSI";
            this.splitContainerRSSI.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerRSSI.Panel1
            // 
            this.splitContainerRSSI.Panel1.Controls.Add(this.labelMaxRSSI);
            this.splitContainerRSSI.Panel1.Controls.Add(this.labelMidRSSI);
            this.splitContainerRSSI.Panel1.Controls.Add(this.labelMinRSSI);
            this.splitContainerRSSI.Panel1.Controls.Add(this.labelRSSI);
            // 
            // splitContainerRSSI.Panel2
            // 
            this.splitContainerRSSI.Panel2.AutoScroll = true;
            this.splitContainerRSSI.Panel2.Controls.Add(this.chartRSSI);
            this.splitContainerRSSI.Panel2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.splitContainerChart_Panel2_Scroll);
            this.splitContainerRSSI.Size = new System.Drawing.Size(0, 490);
            this.splitContainerRSSI.SplitterDistance = 51;
            this.splitContainerRSSI.TabIndex = 7;
            // 
            // labelMaxRSSI
            // 
            this.labelMaxRSSI.AutoSize = true;
            this.labelMaxRSSI.Location = new System.Drawing.Point(542, 31);
            this.labelMaxRSSI.Name = "labelMaxRSSI";
            this.labelMaxRSSI.Size = new System.Drawing.Size(24, 15);
            this.labelMaxRSSI.TabIndex = 7;
            this.labelMaxRSSI.Text = "-40";
            // 
            // labelMidRSSI
            // 
            this.labelMidRSSI.AutoSize = true;
            this.labelMidRSSI.Location = new System.Drawing.Point(298, 31);
            this.labelMidRSSI.Name = "labelMidRSSI";
            this.labelMidRSSI.Size = new System.Drawing.Size(24, 15);
            this.labelMidRSSI.TabIndex = 6;
            this.labelMidRSSI.Text = "-80";
            // 
            // labelMinRSSI
            // 
            this.labelMinRSSI.AutoSize = true;
            this.labelMinRSSI.Location = new System.Drawing.Point(54, 31);
            this.labelMinRSSI.Name = "labelMinRSSI";
            this.labelMinRSSI.Size = new System.Drawing.Size(30, 15);
            this.labelMinRSSI.TabIndex = 5;
            this.labelMinRSSI.Text = "-120";
            // 
            // labelRSSI
            // 
            this.labelRSSI.AutoSize = true;
            this.labelRSSI.Location = new System.Drawing.Point(184, 13);
            this.labelRSSI.Name = "labelRSSI";
            this.labelRSSI.Size = new System.Drawing.Size(250, 15);
            this.labelRSSI.TabIndex = 4;
            this.labelRSSI.Text = "Receive Signal Strength Indication: RSSI (dBm)";
            // 
            // chartRSSI
            // 
            chartArea5.InnerPlotPosition.Auto = false;
            chartArea5.InnerPlotPosition.Height = 94F;
            chartArea5.InnerPlotPosition.Width = 92F;
            chartArea5.InnerPlotPosition.X = 5F;
            chartArea5.InnerPlotPosition.Y = 4F;
            chartArea5.Name = "ChartArea1";
            chartArea5.Position.Auto = false;
            chartArea5.Position.Height = 100F;
            chartArea5.Position.Width = 95F;
            chartArea5.Position.X = 2F;
            this.chartRSSI.ChartAreas.Add(chartArea5);
            this.chartRSSI.Cursor = System.Windows.Forms.Cursors.Cross;
            this.chartRSSI.Location = new System.Drawing.Point(0, 6);
            this.chartRSSI.Name = "chartRSSI";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Name = "Series1";
            series5.YValuesPerPoint = 3;
            this.chartRSSI.Series.Add(series5);
            this.chartRSSI.Size = new System.Drawing.Size(583, 421);
            this.chartRSSI.TabIndex = 0;
            this.chartRSSI.Text = "chart1";
            this.chartRSSI.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart_PostPaint);
            this.chartRSSI.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartRSSI.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartRSSI.MouseLeave += new System.EventHandler(this.chart_MouseLeave);
            // 
            // tabPageCCABackOff
            // 
            this.tabPageCCABackOff.AutoScroll = true;
            this.tabPageCCABackOff.Controls.Add(this.splitContainerCCABackoff);
            this.tabPageCCABackOff.Location = new System.Drawing.Point(4, 22);
            this.tabPageCCABackOff.Name = "tabPageCCABackOff";
            this.tabPageCCABackOff.Size = new System.Drawing.Size(0, 490);
            this.tabPageCCABackOff.TabIndex = 5;
            this.tabPageCCABackOff.Text = "CCA Back off";
            this.tabPageCCABackOff.UseVisualStyleBackColor = true;
            // 
            // splitContainerCCABackoff
            // 
            this.splitContainerCCABackoff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCCABackoff.Location = new System.Drawing.Point(0, 0);
            this.splitContainerCCABackoff.Name = "splitContainerCCABackoff";
            this.splitContainerCCABackoff.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerCCABackoff.Panel1.Controls.Add(this.labelMaxCCA);
            this.splitContainerCCABackoff.Panel1.Controls.Add(this.labelMidCCA);
            this.splitContainerCCABackoff.Panel1.Controls.Add(this.labelMinCCA);
            this.splitContainerCCABackoff.Panel1.Controls.Add(this.labelCCABackoff);
            this.splitContainerCCABackoff.Panel2.AutoScroll = true;
            this.splitContainerCCABackoff.Panel2.Controls.Add(this.chartCCABackoff);
            this.splitContainerCCABackoff.Panel2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.splitContainerChart_Panel2_Scroll);
            this.splitContainerCCABackoff.Size = new System.Drawing.Size(0, 490);
            this.splitContainerCCABackoff.SplitterDistance = 51;
            this.splitContainerCCABackoff.TabIndex = 8;
            // 
            // labelMaxCCA
            // 
            this.labelMaxCCA.AutoSize = true;
            this.labelMaxCCA.Location = new System.Drawing.Point(542, 31);
            this.labelMaxCCA.Name = "labelMaxCCA";
            this.labelMaxCCA.Size = new System.Drawing.Size(25, 15);
            this.labelMaxCCA.TabIndex = 7;
            this.labelMaxCCA.Text = "100";
            // 
            // labelMidCCA
            // 
            this.labelMidCCA.AutoSize = true;
            this.labelMidCCA.Location = new System.Drawing.Point(298, 31);
            this.labelMidCCA.Name = "labelMidCCA";
            this.labelMidCCA.Size = new System.Drawing.Size(19, 15);
            this.labelMidCCA.TabIndex = 6;
            this.labelMidCCA.Text = "50";
            // 
            // labelMinCCA
            // 
            this.labelMinCCA.AutoSize = true;
            this.labelMinCCA.Location = new System.Drawing.Point(54, 31);
            this.labelMinCCA.Name = "labelMinCCA";
            this.labelMinCCA.Size = new System.Drawing.Size(13, 15);
            this.labelMinCCA.TabIndex = 5;
            this.labelMinCCA.Text = "0";
            // 
            // labelCCABackoff
            // 
            this.labelCCABackoff.AutoSize = true;
            this.labelCCABackoff.Location = new System.Drawing.Point(244, 13);
            this.labelCCABackoff.Name = "labelCCABackoff";
            this.labelCCABackoff.Size = new System.Drawing.Size(98, 15);
            this.labelCCABackoff.TabIndex = 4;
            this.labelCCABackoff.Text = "CCA Back off (%)";
            // 
            // chartCCABackoff
            // 
            chartArea6.InnerPlotPosition.Auto = false;
            chartArea6.InnerPlotPosition.Height = 94F;
            chartArea6.InnerPlotPosition.Width = 92F;
            chartArea6.InnerPlotPosition.X = 5F;
            chartArea6.InnerPlotPosition.Y = 4F;
            chartArea6.Name = "ChartArea1";
            chartArea6.Position.Auto = false;
            chartArea6.Position.Height = 100F;
            chartArea6.Position.Width = 95F;
            chartArea6.Position.X = 2F;
            this.chartCCABackoff.ChartAreas.Add(chartArea6);
            this.chartCCABackoff.Cursor = System.Windows.Forms.Cursors.Cross;
            this.chartCCABackoff.Location = new System.Drawing.Point(0, 6);
            this.chartCCABackoff.Name = "chartCCABackoff";
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Name = "Series1";
            series6.YValuesPerPoint = 3;
            this.chartCCABackoff.Series.Add(series6);
            this.chartCCABackoff.Size = new System.Drawing.Size(583, 421);
            this.chartCCABackoff.TabIndex = 0;
            this.chartCCABackoff.Text = "chart1";
            this.chartCCABackoff.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartCCABackoff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartCCABackoff.MouseLeave += new System.EventHandler(this.chart_MouseLeave);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 534);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1027, 22);
            this.statusStrip.TabIndex = 9;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(71, 17);
            this.toolStripStatusLabel.Text = "Last update:";
            // 
            // HistoryViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1027, 556);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.splitContainerAll);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "HistoryViewer";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "History Viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HistoryViewer_FormClosing);
            this.splitContainerAll.Panel1.ResumeLayout(false);
            this.splitContainerAll.Panel1.PerformLayout();
            this.splitContainerAll.Panel2.ResumeLayout(false);
            this.splitContainerAll.ResumeLayout(false);
            this.splitContainerListPlot.Panel1.ResumeLayout(false);
            this.splitContainerListPlot.Panel1.PerformLayout();
            this.splitContainerListPlot.Panel2.ResumeLayout(false);
            this.splitContainerListPlot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningBBR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxErrorBBR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDev)).EndInit();
            this.tabControlCharts.ResumeLayout(false);
            this.tabPageCharts.ResumeLayout(false);
            this.tabControlChildChart.ResumeLayout(false);
            this.tabPagePubLoss.ResumeLayout(false);
            this.splitContainerPubLoss.Panel1.ResumeLayout(false);
            this.splitContainerPubLoss.Panel1.PerformLayout();
            this.splitContainerPubLoss.Panel2.ResumeLayout(false);
            this.splitContainerPubLoss.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartPubLoss)).EndInit();
            this.tabPageInterval.ResumeLayout(false);
            this.splitContainerInterval.Panel1.ResumeLayout(false);
            this.splitContainerInterval.Panel1.PerformLayout();
            this.splitContainerInterval.Panel2.ResumeLayout(false);
            this.splitContainerInterval.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartInterval)).EndInit();
            this.tabPageLatency.ResumeLayout(false);
            this.splitContainerLatency.Panel1.ResumeLayout(false);
            this.splitContainerLatency.Panel1.PerformLayout();
            this.splitContainerLatency.Panel2.ResumeLayout(false);
            this.splitContainerLatency.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartLatency)).EndInit();
            this.tabPagePER.ResumeLayout(false);
            this.splitContainerPER.Panel1.ResumeLayout(false);
            this.splitContainerPER.Panel1.PerformLayout();
            this.splitContainerPER.Panel2.ResumeLayout(false);
            this.splitContainerPER.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartPER)).EndInit();
            this.tabPageRSSI.ResumeLayout(false);
            this.splitContainerRSSI.Panel1.ResumeLayout(false);
            this.splitContainerRSSI.Panel1.PerformLayout();
            this.splitContainerRSSI.Panel2.ResumeLayout(false);
            this.splitContainerRSSI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartRSSI)).EndInit();
            this.tabPageCCABackOff.ResumeLayout(false);
            this.splitContainerCCABackoff.Panel1.ResumeLayout(false);
            this.splitContainerCCABackoff.Panel1.PerformLayout();
            this.splitContainerCCABackoff.Panel2.ResumeLayout(false);
            this.splitContainerCCABackoff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartCCABackoff)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
