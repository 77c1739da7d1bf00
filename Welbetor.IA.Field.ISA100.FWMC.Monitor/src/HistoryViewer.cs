/*
 * Shows a history overview of a network of gateways, backbone routers (BBR) and field devices.
 * UpdateGUIFromData takes a LocalData snapshot, splits its overview history entries into three
 * tag-sorted lists by device kind, and judges one alert type per tag into matching dictionaries.
 * It then rebuilds a subnet tree whose icons roll those alerts up per subnet and into an "All"
 * node. The summary labels and the device grid read the same lists and dictionaries, filtered by
 * the subnet selected in the tree, so they rely on UpdateGUIFromData having filled them first. The
 * constructor records the pixel layout of the publication-loss chart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class HistoryViewer : Form
    {
        // The local data from currentData Overview History Map
        private List<HistOverviewDataForOne> YFGW410HistDataList = new List<HistOverviewDataForOne>();
        /// <summary>
        /// Each entry goes into only one list: gateway is tested first, then BBR, then field
        /// device, and a tag that matches none of them is dropped.
        /// </summary>
        private List<HistOverviewDataForOne> BBRHistDataList = new List<HistOverviewDataForOne>();
        private List<HistOverviewDataForOne> DevHistDataList = new List<HistOverviewDataForOne>();

        // Save alert type for each channel
        private Dictionary<string, HistoryViewerAlerTypes> YFGW410HistAlertDict = new Dictionary<string, HistoryViewerAlerTypes>();
        /// <summary>
        /// Keyed by TagName and filled only from the list of the same device kind, so a tag that
        /// appears twice in the history makes Add throw.
        /// </summary>
        private Dictionary<string, HistoryViewerAlerTypes> BBRHistAlertDict = new Dictionary<string, HistoryViewerAlerTypes>();
        private Dictionary<string, HistoryViewerAlerTypes> DevHistAlertDict = new Dictionary<string, HistoryViewerAlerTypes>();

        // The local data
        private LocalData currentData;
        private HistoryDetailData histDetailData;
        private AccessControlList ACL;
        private MNTAccessor accessor;
        /// <summary>
        /// Location of chartPubLoss as the designer placed it, captured once in the constructor.
        /// </summary>
        private Point initChartLocationInPixel = new Point(0, 0);
        private bool chartVisible;
        private Chart curVisibleChart;
        /// <summary>
        /// These pixel sizes are set in the constructor from the percentage layout of
        /// chartPubLoss's first chart area; they stay zero if the chart has no areas.
        /// </summary>
        private float initChartHeightInPixel;
        private float initPlotHeightInPixel;
        private float topDisOfChartAndAreaInPixel;
        private float topDisOfAreaAndPlotInPixel;
        private float botDisOfChartAndAreaInPixel;
        private float botDisOfAreaAndPlotInPixel;

        private const string unknownChar = "*";
        /// <summary>
        /// Appended to every subnet node's text, so code that reads a node's text trims it before
        /// comparing or parsing.
        /// </summary>
        private const string spaceCodeBehindTreeNodeText = "    ";

        /// <summary>
        /// Shown in label410Num: Redundant only when exactly two gateways are listed, Standalone
        /// for any other count, including zero.
        /// </summary>
        private const string redundant = "Redundant";
        private const string standalone = "Standalone";

        // Chart series name
        private const string pubLossSeriesName = "PublicationLoss";
        /// <summary>
        /// The publication loss, interval and latency names also serve as the Name keys of the grid
        /// columns that SetDataGridViewByConfig shows or hides.
        /// </summary>
        private const string intervalSeriesName = "Interval";
        private const string latencySeriesName = "Latency";
        private const string priPERSeriesName = "PrimaryPER";
        private const string secPERSeriesName = "SecondaryPER";
        private const string priRSSISeriesName = "PrimaryRSSI";
        private const string secRSSISeriesName = "SecondaryRSSI";
        private const string ccaBackoffSeriesName = "CCABackoff";

        // Controls
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainerAll;
        private Label labelNetworkID;
        private TreeView treeViewSubnet;
        private SplitContainer splitContainerListPlot;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox1;
        private PictureBox pictureBoxWarningBBR;
        private PictureBox pictureBoxErrorBBR;
        private DataGridView dataGridViewDev;
        private Label labelQuestionFDNum;
        private Label labelWarningFDNum;
        private Label labelErrorFDNum;
        private Label labelQuestionBBRNum;
        private Label labelWarningBBRNum;
        private Label labelErrorBBRNum;
        private Label labelFDNum;
        private Label label3;
        private Label labelBBRNum;
        private Label label2;
        private Label label410Num;
        private Label label1;
        private TabControl tabControlCharts;
        private TabPage tabPageCollapse;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private TabPage tabPageCharts;
        private TabControl tabControlChildChart;
        private TabPage tabPagePubLoss;
        private TabPage tabPageInterval;
        private TabPage tabPageLatency;
        private TabPage tabPagePER;
        private TabPage tabPageRSSI;
        private TabPage tabPageCCABackOff;
        private SplitContainer splitContainerPubLoss;
        private Chart chartPubLoss;
        private Label labelMaxPubLoss;
        private Label labelMidPubLoss;
        private Label labelMinPubLoss;
        private Label labelPubLoss;
        private SplitContainer splitContainerInterval;
        private Label labelMaxInterval;
        private Label labelMidInterval;
        private Label labelMinInterval;
        private Label labelInterval;
        private Chart chartInterval;
        private SplitContainer splitContainerLatency;
        private Label labelMaxLatency;
        private Label labelMidLatency;
        private Label labelMinLatency;
        private Label labelLatency;
        private Chart chartLatency;
        private SplitContainer splitContainerPER;
        private Label labelMaxPER;
        private Label labelMidPER;
        private Label labelMinPER;
        private Label labelPER;
        private Chart chartPER;
        private SplitContainer splitContainerRSSI;
        private Label labelMaxRSSI;
        private Label labelMidRSSI;
        private Label labelMinRSSI;
        private Label labelRSSI;
        private Chart chartRSSI;
        private SplitContainer splitContainerCCABackoff;
        private Label labelMaxCCA;
        private Label labelMidCCA;
        private Label labelMinCCA;
        private Label labelCCABackoff;
        private Chart chartCCABackoff;
        private DataGridViewImageColumn DevIcon;
        private DataGridViewTextBoxColumn DevTag;
        private DataGridViewTextBoxColumn Model;
        private DataGridViewTextBoxColumn PubPeriod;
        private DataGridViewTextBoxColumn AlertThreshold;
        private DataGridViewButtonColumn Status;
        private DataGridViewButtonColumn PubLoss;
        private DataGridViewButtonColumn Interval;
        private DataGridViewButtonColumn Latency;
        private DataGridViewButtonColumn PER;
        private DataGridViewImageColumn PowerStatus;
        
        /// <summary>
        /// Builds the designer controls first, because every later step reads sizes from
        /// chartPubLoss.
        /// </summary>
        public HistoryViewer()
        {
            InitializeComponent();

            // Publication loss is the chart and tab that are current at start.
            curVisibleChart = chartPubLoss;
            tabControlCharts.SelectedIndex = 0;

            // Set initial visible chart height
            initChartHeightInPixel = chartPubLoss.Height;
            initChartLocationInPixel = chartPubLoss.Location;

            // Calculate the height of chart plot area ratio
            if (chartPubLoss.ChartAreas.Count > 0)
            {
                // Chart area Position and InnerPlotPosition are percentages: the area's are of the
                // whole chart, and the inner plot's are of the area. Each one is multiplied down
                // to pixels.
                ChartArea dataArea = chartPubLoss.ChartAreas[0];

                // Example: with a chart height of 400, area Y 5 and area height 90, the gap above
                // the area is 5/100*400 = 20 px and the gap below is (100-5-90)/100*400 = 20 px.
                topDisOfChartAndAreaInPixel = dataArea.Position.Y / 100 * chartPubLoss.Height;
                botDisOfChartAndAreaInPixel = (100 - dataArea.Position.Y - dataArea.Position.Height) / 100 * chartPubLoss.Height;

                // Continuing the example with inner Y 10 and inner height 80, the plot is
                // 80/100*90/100*400 = 288 px tall, with 10/100*0.9*400 = 36 px above it and
                // (100-10-80)/100*0.9*400 = 36 px below it inside the area.
                initPlotHeightInPixel = dataArea.InnerPlotPosition.Height / 100 * dataArea.Position.Height / 100 * chartPubLoss.Height;
                topDisOfAreaAndPlotInPixel = dataArea.InnerPlotPosition.Y / 100 * dataArea.Position.Height / 100 * chartPubLoss.Height;
                botDisOfAreaAndPlotInPixel = (100 - dataArea.InnerPlotPosition.Y - dataArea.InnerPlotPosition.Height) / 100 * dataArea.Position.Height / 100 * chartPubLoss.Height;
            }
        }

        /// <summary>
        /// Entry point for a refresh. It stores the inputs and then runs the three rebuild steps in
        /// a fixed order: the lists feed the alert dictionaries, and both feed the tree icons. Any
        /// exception is logged at Warn level and not rethrown, so steps that finished before the
        /// failure remain applied.
        /// </summary>
        public void UpdateGUIFromData(LocalData data, HistoryDetailData histData, MNTAccessor accessor, UserGroup currGrp, AccessControlList acl)
        {
            try
            {
                currentData = data;
                histDetailData = histData;
                // The accessor and ACL are only stored here; the grid and tree code in this class
                // read currentData and the history lists.
                this.accessor = accessor;
                this.ACL = acl;

                // Update local time and overview history time from md file
                string modifiedTime = YFGWStr.ToMNTStr(currentData.GeneralInfor.YFGW410SysTime, StrType.SysTime);
                string startTime = YFGWStr.ToMNTStr(currentData.HistOverviewInfo.BeginTime, StrType.GUITime);
                string endTime = YFGWStr.ToMNTStr(currentData.HistOverviewInfo.EndTime, StrType.GUITime);
                toolStripStatusLabel.Text = string.Format("Last update:{0} From:{1} To:{2}", modifiedTime, startTime, endTime);

                InitChildHistDataLists();
                SetChildHistAlertDicts();
                UpdateSubnetTreeView();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Warn);
                Logger.Putlog(ex.Message, LogLevel.Warn);
                Logger.Putlog(ex.StackTrace, LogLevel.Warn);
            }
        }

        /// <summary>
        /// Rebuilds all three lists from scratch on each call, so entries from an earlier snapshot
        /// never linger.
        /// </summary>
        private void InitChildHistDataLists()
        {
            YFGW410HistDataList.Clear();
            BBRHistDataList.Clear();
            DevHistDataList.Clear();

            foreach (HistOverviewDataForOne data in currentData.HistOverviewInfo.OverviewHistList)
            {
                string tag = data.TagName;

                // Order matters: a tag that resolved as both a gateway and a BBR would count only
                // as a gateway.
                if (GraphicCommonMethod.GetYFGWByTag(tag, currentData) != null)
                {
                    YFGW410HistDataList.Add(data);
                }
                else if (GraphicCommonMethod.GetBBRByTag(tag, currentData) != null)
                {
                    BBRHistDataList.Add(data);
                }
                else if (GraphicCommonMethod.GetFieldDevByTag(tag, currentData) != null)
                {
                    DevHistDataList.Add(data);
                }
            }

            // Sorting here fixes the row order of the device grid and the order in which statuses
            // are folded later.
            SortHistDataList(ref YFGW410HistDataList);
            SortHistDataList(ref BBRHistDataList);
            SortHistDataList(ref DevHistDataList);
        }

        /// <summary>
        /// Exchange sort in place, O(n²), by ordinal TagName comparison. Ordinal means character
        /// codes, not numbers: "B10" sorts before "B2" because '1' &lt; '2'. Equal tags keep no
        /// guaranteed order.
        /// </summary>
        private void SortHistDataList(ref List<HistOverviewDataForOne> histDataList)
        {
            // sort by TagName
            for (int i = 0; i < histDataList.Count; i++)
            {
                for (int j = i + 1; j < histDataList.Count; j++)
                {
                    if (string.Compare(histDataList[i].TagName, histDataList[j].TagName, StringComparison.Ordinal) > 0)
                    {
                        HistOverviewDataForOne temp = histDataList[i];
                        histDataList[i] = histDataList[j];
                        histDataList[j] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// Must run after InitChildHistDataLists, because it reads only those lists. Gateways and
        /// BBRs are judged by JudgeBBDevHistGeneralStatus, and field devices by
        /// JudgeFDevHistGeneralStatus.
        /// </summary>
        private void SetChildHistAlertDicts()
        {
            YFGW410HistAlertDict.Clear();
            BBRHistAlertDict.Clear();
            DevHistAlertDict.Clear();

            foreach (HistOverviewDataForOne data in YFGW410HistDataList)
            {
                HistoryViewerAlerTypes alertType = StatusJudge.JudgeBBDevHistGeneralStatus(data);
                // Dictionary.Add throws ArgumentException on a repeated TagName;
                // UpdateGUIFromData's catch logs it, and the tree is then not rebuilt for that
                // refresh.
                YFGW410HistAlertDict.Add(data.TagName, alertType);
            }
            foreach (HistOverviewDataForOne data in BBRHistDataList)
            {
                HistoryViewerAlerTypes alertType = StatusJudge.JudgeBBDevHistGeneralStatus(data);
                BBRHistAlertDict.Add(data.TagName, alertType);
            }
            foreach (HistOverviewDataForOne data in DevHistDataList)
            {
                HistoryViewerAlerTypes alertType = StatusJudge.JudgeFDevHistGeneralStatus(data);
                DevHistAlertDict.Add(data.TagName, alertType);
            }
        }

        /// <summary>
        /// Gateway mode comes from YFGWList. The BBR and device totals come from the full BBRList
        /// and FieldDevList, so they can include units with no history entry. The error, warning
        /// and question counts come only from history entries.
        /// </summary>
        private void UpdateSummaryLabels()
        {
            // Set redundant or standalone
            if (currentData.YFGWList.Count == 2)
            {
                label410Num.Text = redundant;
            }
            else
            {
                label410Num.Text = standalone;
            }

            labelBBRNum.Text = GetTotalBBRNum().ToString();
            labelFDNum.Text = GetTotalDevNum().ToString();

            ushort errorBBRNum = 0;
            ushort warningBBRNum = 0;
            ushort questionBBRNum = 0;
            GetBBRNums(ref errorBBRNum, ref warningBBRNum, ref questionBBRNum);

            labelErrorBBRNum.Text = errorBBRNum.ToString();
            labelWarningBBRNum.Text = warningBBRNum.ToString();
            labelQuestionBBRNum.Text = questionBBRNum.ToString();

            ushort errorDevNum = 0;
            ushort warningDevNum = 0;
            ushort questionDevNum = 0;
            GetFDNums(ref errorDevNum, ref warningDevNum, ref questionDevNum);

            labelErrorFDNum.Text = errorDevNum.ToString();
            labelWarningFDNum.Text = warningDevNum.ToString();
            labelQuestionFDNum.Text = questionDevNum.ToString();
        }

        /// <summary>
        /// With "All" selected it returns the whole BBRList count; otherwise it counts BBRs whose
        /// General.NetworkID equals the selected subnet.
        /// </summary>
        private int GetTotalBBRNum()
        {
            int total = 0;
            ushort subnetID = 0;
            if (!GetSelectedSubnetID(ref subnetID))
            {
                total = currentData.BBRList.Count;
            }
            else
            {
                foreach (BBRData data in currentData.BBRList)
                {
                    if (data.General.NetworkID == subnetID)
                    {
                        total++;
                    }
                }
            }
            return total;
        }

        /// <summary>
        /// Same rule as GetTotalBBRNum, applied to FieldDevList.
        /// </summary>
        private int GetTotalDevNum()
        {
            int total = 0;
            ushort subnetID = 0;
            if (!GetSelectedSubnetID(ref subnetID))
            {
                total = currentData.FieldDevList.Count;
            }
            else
            {
                foreach (FieldDevData data in currentData.FieldDevList)
                {
                    if (data.General.NetworkID == subnetID)
                    {
                        total++;
                    }
                }
            }
            return total;
        }

        /// <summary>
        /// Adds to the caller's counters rather than resetting them, so callers pass zeros. Error,
        /// Warn and Unknown each bump one counter; Normal and any other type are not counted, and a
        /// tag missing from the dictionary is skipped.
        /// </summary>
        private void GetBBRNums(ref ushort error, ref ushort warning, ref ushort question)
        {
            ushort id = 0;
            if (!this.GetSelectedSubnetID(ref id))
            {
                foreach (HistOverviewDataForOne data in BBRHistDataList)
                {
                    HistoryViewerAlerTypes alertType = HistoryViewerAlerTypes.Normal;
                    if (BBRHistAlertDict.TryGetValue(data.TagName, out alertType))
                    {
                        if (alertType == HistoryViewerAlerTypes.Error)
                        {
                            error++;
                        }
                        else if (alertType == HistoryViewerAlerTypes.Warn)
                        {
                            warning++;
                        }
                        else if (alertType == HistoryViewerAlerTypes.Unknown)
                        {
                            question++;
                        }
                    }
                }
            }
            else
            {
                foreach (HistOverviewDataForOne data in BBRHistDataList)
                {
                    // When a subnet is selected, a BBR is counted only if its tag still resolves
                    // in currentData and its NetworkID matches.
                    BBRData bbrData = GraphicCommonMethod.GetBBRByTag(data.TagName, currentData);
                    if (bbrData != null && bbrData.General.NetworkID == id)
                    {
                        HistoryViewerAlerTypes alertType = HistoryViewerAlerTypes.Normal;
                        if (BBRHistAlertDict.TryGetValue(data.TagName, out alertType))
                        {
                            if (alertType == HistoryViewerAlerTypes.Error)
                            {
                                error++;
                            }
                            else if (alertType == HistoryViewerAlerTypes.Warn)
                            {
                                warning++;
                            }
                            else if (alertType == HistoryViewerAlerTypes.Unknown)
                            {
                                question++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Field-device version of GetBBRNums, using DevHistDataList and DevHistAlertDict, with the
        /// same counting and filtering rules.
        /// </summary>
        private void GetFDNums(ref ushort error, ref ushort warning, ref ushort question)
        {
            ushort id = 0;
            if (!this.GetSelectedSubnetID(ref id))
            {
                foreach (HistOverviewDataForOne data in DevHistDataList)
                {
                    HistoryViewerAlerTypes alertType = HistoryViewerAlerTypes.Normal;
                    if (DevHistAlertDict.TryGetValue(data.TagName, out alertType))
                    {
                        if (alertType == HistoryViewerAlerTypes.Error)
                        {
                            error++;
                        }
                        else if (alertType == HistoryViewerAlerTypes.Warn)
                        {
                            warning++;
                        }
                        else if (alertType == HistoryViewerAlerTypes.Unknown)
                        {
                            question++;
                        }
                    }
                }
            }
            else
            {
                foreach (HistOverviewDataForOne data in DevHistDataList)
                {
                    FieldDevData fdevData = GraphicCommonMethod.GetFieldDevByTag(data.TagName, currentData);
                    if (fdevData != null && fdevData.General.NetworkID == id)
                    {
                        HistoryViewerAlerTypes alertType = HistoryViewerAlerTypes.Normal;
                        if (DevHistAlertDict.TryGetValue(data.TagName, out alertType))
                        {
                            if (alertType == HistoryViewerAlerTypes.Error)
                            {
                                error++;
                            }
                            else if (alertType == HistoryViewerAlerTypes.Warn)
                            {
                                warning++;
                            }
                            else if (alertType == HistoryViewerAlerTypes.Unknown)
                            {
                                question++;
                            }
                        }
                    }
                }
            }
        }

        // based on the history data of subnet to update the graphic status, and save the current status
        private void UpdateSubnetTreeView()
        {
            // Save the part which has displayed by the tree when refresh it
            try
            {
                // The scroll position (top node index) and the selected node's text are saved so
                // that the rebuilt tree can return to the same place.
                int oldSubnetDisplayIndex = 0;
                if (treeViewSubnet.TopNode != null)
                {
                    oldSubnetDisplayIndex = treeViewSubnet.TopNode.Index;
                }
                string oldSelectedSubnet = string.Empty;
                if (treeViewSubnet.SelectedNode != null)
                {
                    oldSelectedSubnet = treeViewSubnet.SelectedNode.Text;
                }

                // Keep only the "All" node
                TreeNode allSubnetNode = treeViewSubnet.Nodes[0];
                // Assumes the tree already holds the "All" node at index 0. That node object is
                // re-added, so the node is kept rather than rebuilt.
                treeViewSubnet.Nodes.Clear();
                treeViewSubnet.Nodes.Add(allSubnetNode);

                // Update Subnet tree
                treeViewSubnet.ImageList = CreateImageList();

                // Add subnet node
                List<ushort> subnetList = new List<ushort>();
                foreach (NetworkMgrData subnet in currentData.NetworkList)
                {
                    subnetList.Add(subnet.NetworkID);
                }
                // Subnet IDs come from NetworkList, not from the history lists, so a subnet with
                // no history still gets a node; that node's icon shows Unknown.
                StringFunc.SortForNetworkID(subnetList);
                foreach (ushort id in subnetList)
                {
                    TreeNode tnSubnet = new TreeNode();
                    // Example: subnet 3 becomes "3    ". The saved selected text carries the same
                    // padding, so the case-insensitive match below still finds it.
                    tnSubnet.Text = id.ToString() + spaceCodeBehindTreeNodeText;
                    treeViewSubnet.Nodes.Add(tnSubnet);
                }

                // Needs both the alert dictionaries and the subnet nodes in place.
                SetSubnetTVImageIndex();

                // Locate selected node
                foreach (TreeNode node in treeViewSubnet.Nodes)
                {
                    if (string.Compare(node.Text, oldSelectedSubnet, true) == 0)
                    {
                        treeViewSubnet.SelectedNode = node;
                        break;
                    }
                }
                // If the previously selected subnet no longer exists, the selection falls back to
                // "All".
                if (treeViewSubnet.SelectedNode == null)
                {
                    treeViewSubnet.SelectedNode = treeViewSubnet.Nodes[0];  // default select "All"
                }

                // Locate the first node displayed
                if (oldSubnetDisplayIndex < treeViewSubnet.Nodes.Count)
                {
                    treeViewSubnet.TopNode = treeViewSubnet.Nodes[oldSubnetDisplayIndex];
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Warn);
                Logger.Putlog(ex.Message, LogLevel.Warn);
                Logger.Putlog(ex.StackTrace, LogLevel.Warn);
            }
        }

        /// <summary>
        /// A new ImageList is built on each tree refresh, in the order that
        /// GetImageIndexByHistAlerttype expects.
        /// </summary>
        private ImageList CreateImageList()
        {
            ImageList subnetIL = new ImageList();
            subnetIL.Images.Add(Monitor.Properties.Resources.Error_1);
            subnetIL.Images.Add(Monitor.Properties.Resources.Success_1);
            subnetIL.Images.Add(Monitor.Properties.Resources.Warning_1);
            subnetIL.Images.Add(Monitor.Properties.Resources.Question_1);

            return subnetIL;
        }

        /// <summary>
        /// Maps an alert type to its position in CreateImageList's list. Any other value, such as
        /// Sentinel, gives -1.
        /// </summary>
        private int GetImageIndexByHistAlerttype(HistoryViewerAlerTypes alertType)
        {
            switch (alertType)
            {
                case HistoryViewerAlerTypes.Error:
                    return 0;
                case HistoryViewerAlerTypes.Normal:
                    return 1;
                case HistoryViewerAlerTypes.Warn:
                    return 2;
                case HistoryViewerAlerTypes.Unknown:
                    return 3;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Starts at index 1 to skip "All". Each subnet's status is stored in node order, and then
        /// the statuses are folded with the gateway statuses to set the "All" icon.
        /// </summary>
        private void SetSubnetTVImageIndex()
        {
            List<HistoryViewerAlerTypes> subnetFlagList = new List<HistoryViewerAlerTypes>();

            // Set Subnet Node
            for (int index = 1; index < treeViewSubnet.Nodes.Count; index++)
            {
                TreeNode node = treeViewSubnet.Nodes[index];
                ushort subnetID = 0;
                // Trims the padding before parsing. If parsing fails, subnetID stays 0 and the
                // node is judged as subnet 0.
                ushort.TryParse(node.Text.Trim(), out subnetID);

                HistoryViewerAlerTypes subnetAlertType = this.GetSubnetHistAlerttype(subnetID);

                node.ImageIndex = this.GetImageIndexByHistAlerttype(subnetAlertType);
                node.SelectedImageIndex = node.ImageIndex;

                // Store the subnet status
                subnetFlagList.Add(subnetAlertType);
            }

            // Set All Node
            HistoryViewerAlerTypes allAlertType = this.GetAllHistAlerttype(subnetFlagList);
            treeViewSubnet.Nodes[0].ImageIndex = GetImageIndexByHistAlerttype(allAlertType);
            treeViewSubnet.Nodes[0].SelectedImageIndex = treeViewSubnet.Nodes[0].ImageIndex;
        }

        /// <summary>
        /// Starts from Normal and folds in each alert found for a BBR or device of this subnet. The
        /// answer is Unknown when neither history list has any entry, or when no entry belongs to
        /// this subnet.
        /// </summary>
        private HistoryViewerAlerTypes GetSubnetHistAlerttype(ushort networkID)
        {
            HistoryViewerAlerTypes result = HistoryViewerAlerTypes.Normal;  // Default normal

            bool isNoBBR = true;
            bool isNoDev = true;

            if (BBRHistDataList.Count == 0 && DevHistDataList.Count == 0)
            {
                result = HistoryViewerAlerTypes.Unknown;    // No bbr and device, status is unknown
                return result;
            }
            foreach (HistOverviewDataForOne data in BBRHistDataList)
            {
                // The subnet of each BBR is looked up by its tag through GUIMethod, not through
                // the BBRData's own NetworkID.
                if (GUIMethod.GetSubnetIDByBbrTag(data.TagName, currentData) == networkID)
                {
                    HistoryViewerAlerTypes alertType = HistoryViewerAlerTypes.Sentinel;
                    if (BBRHistAlertDict.TryGetValue(data.TagName, out alertType))
                    {
                        result = StatusJudge.JudgeSubnetHistGeneralStatusByBBRorDev(result, alertType);
                    }
                    // Set even when the tag has no alert entry, so such a BBR keeps the subnet
                    // from being reported as empty but does not change its status.
                    isNoBBR = false;
                }
            }

            foreach (HistOverviewDataForOne data in DevHistDataList)
            {
                if (GUIMethod.GetSubnetIDByDevTag(data.TagName, currentData) == networkID)
                {
                    HistoryViewerAlerTypes alertType = HistoryViewerAlerTypes.Sentinel;
                    if (DevHistAlertDict.TryGetValue(data.TagName, out alertType))
                    {
                        result = StatusJudge.JudgeSubnetHistGeneralStatusByBBRorDev(result, alertType);
                    }
                    isNoDev = false;
                }
            }

            if (isNoBBR && isNoDev)
            {
                result = HistoryViewerAlerTypes.Unknown;    // No bbr and device, status is unknown
            }

            return result;
        }

        /// <summary>
        /// Starts from Normal and folds every gateway alert, then every subnet status, with
        /// JudgeAllHistGeneralStatusBySubnetorYFGW. With no gateways and no subnets, the result
        /// stays Normal.
        /// </summary>
        private HistoryViewerAlerTypes GetAllHistAlerttype(List<HistoryViewerAlerTypes> subnetFlagList)
        {
            HistoryViewerAlerTypes result = HistoryViewerAlerTypes.Normal;  // Default normal

            foreach (HistOverviewDataForOne data in YFGW410HistDataList)
            {
                HistoryViewerAlerTypes alertType = HistoryViewerAlerTypes.Sentinel;
                if (YFGW410HistAlertDict.TryGetValue(data.TagName, out alertType))
                {
                    result = StatusJudge.JudgeAllHistGeneralStatusBySubnetorYFGW(result, alertType);
                }
            }

            foreach (HistoryViewerAlerTypes subnetStatus in subnetFlagList)
            {
                result = StatusJudge.JudgeAllHistGeneralStatusBySubnetorYFGW(result, subnetStatus);
            }

            return result;
        }

        /// <summary>
        /// Returns false for the "All" node, compared case-insensitively after trimming, and leaves
        /// id untouched. For any other node it returns true and parses the text into id; if parsing
        /// fails, id becomes 0 while true is still returned. A tree node must be selected.
        /// </summary>
        private bool GetSelectedSubnetID(ref ushort id)
        {
            bool isSelectedSubnet = false;
            string selectedText = treeViewSubnet.SelectedNode.Text.Trim();
            if (string.Compare(selectedText, "all", true) == 0)
            {
                isSelectedSubnet = false;
            }
            else
            {
                isSelectedSubnet = true;
                UInt16.TryParse(selectedText, out id);
            }

            return isSelectedSubnet;
        }
        
        /// <summary>
        /// Rebuilds the device grid for the selected subnet. The grid is hidden while rows are
        /// rebuilt and shown again at the end. If an exception occurs, it is logged and the grid is
        /// left hidden.
        /// </summary>
        private void UpdateDevDataGridView()
        {
            try
            {
                dataGridViewDev.Visible = false;

                // Save the first row index display
                int oldFirstDisplayedRowIndex = dataGridViewDev.FirstDisplayedScrollingRowIndex;

                SetColsNameForDataGridView();
                dataGridViewDev.Rows.Clear();
                int rowIndex = 0;

                ushort id = 0;
                if (!this.GetSelectedSubnetID(ref id))
                {
                    // With "All" selected, the rows are gateways, then BBRs, then field devices,
                    // each group in TagName order. Entries whose tag no longer resolves in
                    // currentData get no row.
                    foreach (HistOverviewDataForOne data in YFGW410HistDataList)
                    {
                        YFGWData yfgwData = GraphicCommonMethod.GetYFGWByTag(data.TagName, currentData);
                        if (yfgwData != null)
                        {
                            rowIndex = dataGridViewDev.Rows.Add();
                            DataGridViewRow rwow = dataGridViewDev.Rows[rowIndex];
                            this.SetDataGridViewRowForYFGW(yfgwData, data, ref rwow);
                        }
                    }

                    foreach (HistOverviewDataForOne data in BBRHistDataList)
                    {
                        BBRData bbrData = GraphicCommonMethod.GetBBRByTag(data.TagName, currentData);

                        if (bbrData != null)
                        {
                            rowIndex = dataGridViewDev.Rows.Add();
                            DataGridViewRow rwow = dataGridViewDev.Rows[rowIndex];
                            SetDataGridViewRowForBBR(bbrData, data, ref rwow);
                        }
                    }

                    foreach (HistOverviewDataForOne data in DevHistDataList)
                    {
                        FieldDevData fdData = GraphicCommonMethod.GetFieldDevByTag(data.TagName, currentData);

                        if (fdData != null)
                        {
                            rowIndex = dataGridViewDev.Rows.Add();
                            DataGridViewRow row = dataGridViewDev.Rows[rowIndex];
                            SetDataGridViewRowForDev(fdData, data, ref row);
                        }
                    }
                }
                else
                {
                    // With a subnet selected, gateways are left out and only BBRs and devices with
                    // a matching NetworkID are listed.
                    foreach (HistOverviewDataForOne data in BBRHistDataList)
                    {
                        BBRData bbrData = GraphicCommonMethod.GetBBRByTag(data.TagName, currentData);
                        if (bbrData != null
                            && bbrData.General.NetworkID == id)
                        {
                            rowIndex = dataGridViewDev.Rows.Add();
                            DataGridViewRow rwow = dataGridViewDev.Rows[rowIndex];
                            this.SetDataGridViewRowForBBR(bbrData, data, ref rwow);
                        }
                    }

                    foreach (HistOverviewDataForOne data in DevHistDataList)
                    {
                        FieldDevData fdData = GraphicCommonMethod.GetFieldDevByTag(data.TagName, currentData);
                        if (fdData != null
                            && fdData.General.NetworkID == id)
                        {
                            rowIndex = dataGridViewDev.Rows.Add();
                            DataGridViewRow rwow = dataGridViewDev.Rows[rowIndex];
                            this.SetDataGridViewRowForDev(fdData, data, ref rwow);
                        }
                    }
                }

                // Shows or hides publication quality columns
                SetDataGridViewByConfig(currentData.HistOverviewInfo.IsMntPubQuality);

                // Restore the first displayed row after refreshing
                if (oldFirstDisplayedRowIndex >= 0 && oldFirstDisplayedRowIndex < dataGridViewDev.RowCount)
                {
                    dataGridViewDev.FirstDisplayedScrollingRowIndex = oldFirstDisplayedRowIndex;
                }

                dataGridViewDev.Visible = true;
                dataGridViewDev.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Warn);
                Logger.Putlog(ex.Message, LogLevel.Warn);
                Logger.Putlog(ex.StackTrace, LogLevel.Warn);
            }
        }

        /// <summary>
        /// The three columns are looked up by Name, using the series-name constants, so the grid
        /// columns must carry exactly those names.
        /// </summary>
        private void SetDataGridViewByConfig(bool isMntPubQuality)
        {
            if(!isMntPubQuality)
            {
                dataGridViewDev.Columns[pubLossSeriesName].Visible = false;
                dataGridViewDev.Columns[intervalSeriesName].Visible = false;
                dataGridViewDev.Columns[latencySeriesName].Visible = false;
            }
            else
            {
                dataGridViewDev.Columns[pubLossSeriesName].Visible = true;
                dataGridViewDev.Columns[intervalSeriesName].Visible = true;
                dataGridViewDev.Columns[latencySeriesName].Visible = true;
            }
        }
    }
}
