/*
 * Shows the status history of one backbone device as point charts, with the chart layout chosen by
 * a flag: the YFGW branch stacks join, device and redundancy status areas, and the BBR branch
 * stacks join and device status areas. UpdateWnd stores the inputs, then UpdateGUIFromData looks
 * up the device's current record and history record by tag and rebuilds the labels and the whole
 * chart. Each area and its y axis are created before the series that reads that axis to place its
 * points. A one-minute timer repeats the refresh once a global trend-update flag is set, and
 * closes the window when neither trial mode nor super-user access applies.
 */
using Welbetor.IA.Field.ISA100.FWMC;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System;
using System.Reflection;
using System.Windows.Forms;
using Sysdatavisual = System.Windows.Forms.DataVisualization.Charting;
using System.Threading;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class BBDevHistoryDetailWnd : Form
    {
        /// <summary>
        /// Live data snapshot: used to find the device's current record by tag, and read by the
        /// timer for the trial-mode flag.
        /// </summary>
        private LocalData currentData = null;
        /// <summary>
        /// History container searched by tag on every refresh; its minutely lists supply the chart
        /// points.
        /// </summary>
        private HistoryDetailData historyData = null;
        private string devTag;
        private HistoryItemType selectedItemType;

        /// <summary>
        /// Decides which pair of current and history fields is filled, which chart layout is built
        /// and which x axis gets date labels.
        /// </summary>
        private bool isYFGW = false;
        private MNTAccessor mntAccessor = null;

        /// <summary>
        /// Only the pair matching isYFGW is reassigned on a refresh; the other pair keeps whatever
        /// it held before.
        /// </summary>
        private YFGWData curYFGWData = null;
        private BBRData curBBRData = null;
        private YFGWHistDetailData histYFGWData = null;
        private BBRHistDetailData histBBRData = null;

        /// <summary>
        /// Each name ties a ChartArea to its docked Title and its Series, and the join area name is
        /// also the alignment target for the lower areas.
        /// </summary>
        private const string joinStatusAreaName = "areaJoinStatus";
        private const string devStatusAreaName = "areaDevStatus";
        private const string redunStatusAreaName = "areaRedunStatus";

        /// <summary>
        /// Builds the controls only: the data fields stay null and the timer is not started.
        /// </summary>
        public BBDevHistoryDetailWnd()
        {
            InitializeComponent();
        }

        // Constructor
        public BBDevHistoryDetailWnd(LocalData data, HistoryDetailData histData, string tagName, HistoryItemType itemType,
                                     bool isYFGW410, MNTAccessor accessor)
        {
            // Controls must exist before UpdateWnd, which writes into the labels and the chart.
            InitializeComponent();
            UpdateWnd(data, histData, tagName, itemType, isYFGW410, accessor);
            // The timer starts only after the first draw, so the first automatic refresh comes one
            // minute (Interval 60000 ms) after opening.
            timer1min.Enabled = true;
            timer1min.Start();
            Logger.Putlog(string.Format("Backbone Device History Detail Window for {0} Open...", tagName), LogLevel.Info);
        }

        /// <summary>
        /// Replaces all inputs and redraws at once, so it can also point an already open window at
        /// other data or another device.
        /// </summary>
        public void UpdateWnd(LocalData data, HistoryDetailData histData, string tagName, HistoryItemType itemType,
                              bool isYFGW410, MNTAccessor accessor)
        {
            currentData = data;
            historyData = histData;
            devTag = tagName;
            selectedItemType = itemType;
            isYFGW = isYFGW410;
            mntAccessor = accessor;
            UpdateGUIFromData();
        }

        /// <summary>
        /// Any exception from the lookups, labels or charts is logged with the method name, message
        /// and stack trace and then swallowed, so the window stays open with whatever was drawn
        /// before the failure.
        /// </summary>
        private void UpdateGUIFromData()
        {
            try
            {
                if (isYFGW)
                {
                    curYFGWData = GraphicCommonMethod.GetYFGWByTag(devTag, currentData);
                    histYFGWData = historyData.FindYFGWHistData(devTag);
                    // Close is only attempted when the form is shown; during construction the form
                    // is not yet visible, so no Close happens there.
                    if ((curYFGWData == null || histYFGWData == null) && this.Visible)
                    {
                        this.Close();
                    }
                }
                else
                {
                    curBBRData = GraphicCommonMethod.GetBBRByTag(devTag, currentData);
                    histBBRData = historyData.FindBBRHistData(devTag);
                    if (curBBRData == null || histBBRData == null)
                    {
                        if (this.Visible)
                        {
                            this.Close();
                        }
                    }
                }
                // Labels are set before the charts are rebuilt.
                UpdateLabels();
                UpdateCharts();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// The model and role come from the record picked by isYFGW, and the role is turned into
        /// display text by MNTStringFunc.
        /// </summary>
        private void UpdateLabels()
        {
            labelDevTag.Text = devTag;
            if (isYFGW)
            {
                labelModel.Text = curYFGWData.General.YFGWModel;
                labelDevRole.Text = MNTStringFunc.GetStringByDevRole(curYFGWData.General.DevRole);
            }
            else
            {
                labelModel.Text = curBBRData.General.BBRModel;
                labelDevRole.Text = MNTStringFunc.GetStringByDevRole(curBBRData.General.DevRole);
            }
            // Re-checks the status option on every refresh.
            radioBtnStatus.Checked = true;
        }

        private void UpdateCharts()
        {
            // Chooses between the three-area and two-area chart layouts.
            if (isYFGW)
            {
                UpdateChartsForYFGW();
            }
            else
            {
                UpdateChartsForBBR();
            }
        }

        private void UpdateChartsForYFGW()
        {
            // Areas, titles and series are cleared so that each timer refresh starts from an empty
            // chart instead of adding a second set of elements under the same names.
            chartStatus.ChartAreas.Clear();
            chartStatus.Titles.Clear();
            chartStatus.Series.Clear();
            // Each area is added before its series, because the point methods read
            // chart.ChartAreas[name].AxisY to place points; the axis setup for the whole chart
            // runs last.
            AddJoinStsAreaAndTitle(ref chartStatus);
            AddJoinStsSeries(ref chartStatus);
            AddDevStsAreaAndTitle(ref chartStatus);
            AddDevStsSeries(ref chartStatus);
            AddRedunStsAreaAndTitle(ref chartStatus);
            AddRedunStsSeries(ref chartStatus);
            HistoryCommonMethod.SetAxisesForChart(ref chartStatus, false);
        }

        /// <summary>
        /// Same pattern as the YFGW layout, but with no redundancy area; the device status area is
        /// then the bottom one.
        /// </summary>
        private void UpdateChartsForBBR()
        {
            chartStatus.ChartAreas.Clear();
            chartStatus.Titles.Clear();
            chartStatus.Series.Clear();
            AddJoinStsAreaAndTitle(ref chartStatus);
            AddJoinStsSeries(ref chartStatus);
            AddDevStsAreaAndTitle(ref chartStatus);
            AddDevStsSeries(ref chartStatus);
            HistoryCommonMethod.SetAxisesForChart(ref chartStatus, false);
        }

        /// <summary>
        /// Derives the sequence range of the history list and applies it to the x axis with one
        /// tenth of the span as the interval; min, max and mid are passed back by ref so callers
        /// can label the axis.
        /// </summary>
        private void SetDateTimeAxis(ref Sysdatavisual.Axis xAxis, ref tagSeqNoTime min, ref tagSeqNoTime max, ref tagSeqNoTime mid)
        {
            double seqInterval = 0;
            CalcForDateTimeAxis(ref min, ref max, ref mid, ref seqInterval);
            HistoryCommonMethod.SetAxis(ref xAxis, min.SequenceNo, max.SequenceNo, seqInterval);
        }

        /// <summary>
        /// Treats the first and last entries of the minutely list as the range ends, so the list
        /// order decides the range; with an empty or missing list, min and max keep the values they
        /// came in with.
        /// </summary>
        private void CalcForDateTimeAxis(ref tagSeqNoTime min, ref tagSeqNoTime max, ref tagSeqNoTime mid, ref double seqInterval)
        {
            if (isYFGW)
            {
                if (histYFGWData != null && histYFGWData.YFGWMinuHistDetailList.Count > 0)
                {
                    var list = histYFGWData.YFGWMinuHistDetailList;
                    min.SequenceNo = list[0].SequenceNo;
                    min.Time = list[0].Time;
                    max.SequenceNo = list[list.Count - 1].SequenceNo;
                    max.Time = list[list.Count - 1].Time;
                }
            }
            else if (histBBRData != null && histBBRData.BBRMinuHistDetailList.Count > 0)
            {
                var list = histBBRData.BBRMinuHistDetailList;
                min.SequenceNo = list[0].SequenceNo;
                min.Time = list[0].Time;
                max.SequenceNo = list[list.Count - 1].SequenceNo;
                max.Time = list[list.Count - 1].Time;
            }

            // A one-point range is widened so the span is never zero; for example min 100 and max
            // 100 become 100 and 101, giving an interval of 0.1.
            if (max.SequenceNo == min.SequenceNo)
            {
                max.SequenceNo++;
            }
            // Example: sequence numbers 100 to 160 give an interval of (160 - 100) / 10 = 6 and a
            // mid sequence of 130.
            seqInterval = ((double)max.SequenceNo - (double)min.SequenceNo) / 10;
            mid.SequenceNo = (min.SequenceNo + max.SequenceNo) / 2;

            // The mid time needs an entry whose sequence number matches mid exactly; the scan
            // stops at the first match, and if none matches, mid.Time keeps its incoming value.
            if (isYFGW)
            {
                if (histYFGWData != null)
                {
                    foreach (HistDetail_YFGW_Minutely detail in histYFGWData.YFGWMinuHistDetailList)
                    {
                        if (detail.SequenceNo == mid.SequenceNo)
                        {
                            mid.Time = detail.Time;
                            return;
                        }
                    }
                }
            }
            else if (histBBRData != null)
            {
                foreach (HistDetail_BBR_Minutely detail in histBBRData.BBRMinuHistDetailList)
                {
                    if (detail.SequenceNo == mid.SequenceNo)
                    {
                        mid.Time = detail.Time;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Top area, starting at 5% of the chart height and 20% tall, with its title docked above
        /// it outside the area. Its x axis gets no date labels, because those are added only on the
        /// bottom area of each layout.
        /// </summary>
        private void AddJoinStsAreaAndTitle(ref Sysdatavisual.Chart chart)
        {
            Sysdatavisual.ChartArea area = new Sysdatavisual.ChartArea(joinStatusAreaName);
            area.Position = new Sysdatavisual.ElementPosition(0, 5, 100, 20);
            chart.ChartAreas.Add(area);

            System.Drawing.Font font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular);
            Sysdatavisual.Title title = new Sysdatavisual.Title("Join Status", Sysdatavisual.Docking.Top, font, System.Drawing.Color.Black);
            title.TextOrientation = Sysdatavisual.TextOrientation.Horizontal;
            title.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title.DockedToChartArea = joinStatusAreaName;
            title.DockingOffset = 0;
            title.IsDockedInsideChartArea = false;
            chart.Titles.Add(title);

            Sysdatavisual.Axis xAxis = area.AxisX;
            tagSeqNoTime min = new tagSeqNoTime();
            tagSeqNoTime max = new tagSeqNoTime();
            tagSeqNoTime mid = new tagSeqNoTime();
            SetDateTimeAxis(ref xAxis, ref min, ref max, ref mid);

            Sysdatavisual.Axis yAxis = area.AxisY;
            // The y axis is requested as 0 to 40 in steps of 10, with the two status captions at
            // its ends; the point methods place points one interval in from each end.
            HistoryCommonMethod.SetAxis(ref yAxis, 0, 40, 10);
            HistoryCommonMethod.AddLabelsForStatusAxis(ref yAxis, "Full join", "Not join");
        }

        /// <summary>
        /// Aligned with the join area so the x axes line up. For BBR this is the bottom area, so it
        /// is made taller (25 instead of 20) and gets the date labels.
        /// </summary>
        private void AddDevStsAreaAndTitle(ref Sysdatavisual.Chart chart)
        {
            Sysdatavisual.ChartArea area = new Sysdatavisual.ChartArea(devStatusAreaName);
            area.AlignWithChartArea = joinStatusAreaName;
            float height = 20;
            if (!isYFGW)
            {
                height = 25;
            }
            area.Position = new Sysdatavisual.ElementPosition(0, 35, 100, height);
            chart.ChartAreas.Add(area);

            System.Drawing.Font font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular);
            Sysdatavisual.Title title = new Sysdatavisual.Title("Device Status", Sysdatavisual.Docking.Top, font, System.Drawing.Color.Black);
            title.TextOrientation = Sysdatavisual.TextOrientation.Horizontal;
            title.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title.DockedToChartArea = devStatusAreaName;
            // A small negative docking offset moves this title closer to its area than the join
            // title, which uses offset 0.
            title.DockingOffset = -2;
            title.IsDockedInsideChartArea = false;
            chart.Titles.Add(title);

            Sysdatavisual.Axis xAxis = area.AxisX;
            tagSeqNoTime min = new tagSeqNoTime();
            tagSeqNoTime max = new tagSeqNoTime();
            tagSeqNoTime mid = new tagSeqNoTime();
            SetDateTimeAxis(ref xAxis, ref min, ref max, ref mid);
            if (!isYFGW)
            {
                HistoryCommonMethod.AddLabelsForDateTimeAxis(ref xAxis, min, max, mid);
            }

            Sysdatavisual.Axis yAxis = area.AxisY;
            HistoryCommonMethod.SetAxis(ref yAxis, 0, 40, 10);
            HistoryCommonMethod.AddLabelsForStatusAxis(ref yAxis, "Good", "No good");
        }

        /// <summary>
        /// Used only by the YFGW layout, as the bottom area from 65% to 90% of the chart height; it
        /// carries the date labels for that layout.
        /// </summary>
        private void AddRedunStsAreaAndTitle(ref Sysdatavisual.Chart chart)
        {
            Sysdatavisual.ChartArea area = new Sysdatavisual.ChartArea(redunStatusAreaName);
            area.AlignWithChartArea = joinStatusAreaName;
            area.Position = new Sysdatavisual.ElementPosition(0, 65, 100, 25);
            chart.ChartAreas.Add(area);

            System.Drawing.Font font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular);
            Sysdatavisual.Title title = new Sysdatavisual.Title("Redundant Status", Sysdatavisual.Docking.Top, font, System.Drawing.Color.Black);
            title.TextOrientation = Sysdatavisual.TextOrientation.Horizontal;
            title.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title.DockedToChartArea = redunStatusAreaName;
            title.DockingOffset = -2;
            title.IsDockedInsideChartArea = false;
            chart.Titles.Add(title);

            Sysdatavisual.Axis xAxis = area.AxisX;
            tagSeqNoTime min = new tagSeqNoTime();
            tagSeqNoTime max = new tagSeqNoTime();
            tagSeqNoTime mid = new tagSeqNoTime();
            SetDateTimeAxis(ref xAxis, ref min, ref max, ref mid);
            if (isYFGW)
            {
                HistoryCommonMethod.AddLabelsForDateTimeAxis(ref xAxis, min, max, mid);
            }

            Sysdatavisual.Axis yAxis = area.AxisY;
            HistoryCommonMethod.SetAxis(ref yAxis, 0, 40, 10);
            HistoryCommonMethod.AddLabelsForStatusAxis(ref yAxis, "Active", "Standby");
        }

        /// <summary>
        /// Point series bound by name to the join area; its points are added before the series
        /// joins the chart.
        /// </summary>
        private void AddJoinStsSeries(ref Sysdatavisual.Chart chart)
        {
            Sysdatavisual.Series ser = new Sysdatavisual.Series();
            ser.ChartArea = joinStatusAreaName;
            ser.ChartType = Sysdatavisual.SeriesChartType.Point;
            AddDataPointForJoinStsSeries(ref chart, ref ser);
            chart.Series.Add(ser);
        }

        /// <summary>
        /// Builds one diamond marker coloured by alert type: Normal goes to goodValue and every
        /// other alert type goes to badValue. With a y axis of Minimum 0, Maximum 40 and Interval
        /// 10, that is y = 30 for Normal and y = 10 otherwise.
        /// </summary>
        private Sysdatavisual.DataPoint CreateStatusPoint(object sequenceNo, HistoryViewerAlerTypes alertType, double goodValue, double badValue)
        {
            Sysdatavisual.DataPoint point = new Sysdatavisual.DataPoint();
            point.MarkerStyle = Sysdatavisual.MarkerStyle.Diamond;
            point.MarkerSize = 6;
            point.MarkerColor = HistoryCommonMethod.GetColorByAlertType(alertType);
            if (alertType == HistoryViewerAlerTypes.Normal)
            {
                point.SetValueXY(sequenceNo, goodValue);
            }
            else
            {
                point.SetValueXY(sequenceNo, badValue);
            }
            return point;
        }

        /// <summary>
        /// Reads the join area's y axis, so that area must already be in the chart. Fewer than
        /// three history entries, or no history record, gives one placeholder point at (0, 0)
        /// instead of real data.
        /// </summary>
        private void AddDataPointForJoinStsSeries(ref Sysdatavisual.Chart chart, ref Sysdatavisual.Series ser)
        {
            Sysdatavisual.Axis yAxis = chart.ChartAreas[joinStatusAreaName].AxisY;
            double goodValue = yAxis.Maximum - yAxis.Interval;
            double badValue = yAxis.Minimum + yAxis.Interval;

            if (isYFGW)
            {
                if (histYFGWData != null && histYFGWData.YFGWMinuHistDetailList.Count >= 3)
                {
                    foreach (HistDetail_YFGW_Minutely detail in histYFGWData.YFGWMinuHistDetailList)
                    {
                        // The join status of each minute is mapped to an alert type, which sets
                        // both the marker colour and its height.
                        HistoryViewerAlerTypes alertType = HistoryCommonMethod.GetJoinAlertTypeByStatus(detail.JoinStatus);
                        ser.Points.Add(CreateStatusPoint(detail.SequenceNo, alertType, goodValue, badValue));
                    }
                    return;
                }
                ser.Points.Add(new Sysdatavisual.DataPoint(0, 0));
                return;
            }

            if (histBBRData != null && histBBRData.BBRMinuHistDetailList.Count >= 3)
            {
                foreach (HistDetail_BBR_Minutely detail in histBBRData.BBRMinuHistDetailList)
                {
                    HistoryViewerAlerTypes alertType = HistoryCommonMethod.GetJoinAlertTypeByStatus(detail.JoinStatus);
                    ser.Points.Add(CreateStatusPoint(detail.SequenceNo, alertType, goodValue, badValue));
                }
                return;
            }
            ser.Points.Add(new Sysdatavisual.DataPoint(0, 0));
        }

        /// <summary>
        /// Same structure as the join series, bound to the device status area.
        /// </summary>
        private void AddDevStsSeries(ref Sysdatavisual.Chart chart)
        {
            Sysdatavisual.Series ser = new Sysdatavisual.Series();
            ser.ChartArea = devStatusAreaName;
            ser.ChartType = Sysdatavisual.SeriesChartType.Point;
            AddDataPointForDevStsSeries(ref chart, ref ser);
            chart.Series.Add(ser);
        }

        /// <summary>
        /// Same rules as the join points: at least three entries or a single (0, 0) point, with
        /// heights taken from the device area's y axis.
        /// </summary>
        private void AddDataPointForDevStsSeries(ref Sysdatavisual.Chart chart, ref Sysdatavisual.Series ser)
        {
            Sysdatavisual.Axis yAxis = chart.ChartAreas[devStatusAreaName].AxisY;
            double goodValue = yAxis.Maximum - yAxis.Interval;
            double badValue = yAxis.Minimum + yAxis.Interval;

            if (isYFGW)
            {
                if (histYFGWData != null && histYFGWData.YFGWMinuHistDetailList.Count >= 3)
                {
                    foreach (HistDetail_YFGW_Minutely detail in histYFGWData.YFGWMinuHistDetailList)
                    {
                        // The hardware status of each minute drives the point, not the join
                        // status.
                        HistoryViewerAlerTypes alertType = HistoryCommonMethod.GetHWAlertTypeByStatus(detail.HWStatus);
                        ser.Points.Add(CreateStatusPoint(detail.SequenceNo, alertType, goodValue, badValue));
                    }
                    return;
                }
                ser.Points.Add(new Sysdatavisual.DataPoint(0, 0));
                return;
            }

            if (histBBRData != null && histBBRData.BBRMinuHistDetailList.Count >= 3)
            {
                foreach (HistDetail_BBR_Minutely detail in histBBRData.BBRMinuHistDetailList)
                {
                    HistoryViewerAlerTypes alertType = HistoryCommonMethod.GetHWAlertTypeByStatus(detail.HWStatus);
                    ser.Points.Add(CreateStatusPoint(detail.SequenceNo, alertType, goodValue, badValue));
                }
                return;
            }
            ser.Points.Add(new Sysdatavisual.DataPoint(0, 0));
        }

        /// <summary>
        /// Same structure again, bound to the redundancy area, which exists only in the YFGW
        /// layout.
        /// </summary>
        private void AddRedunStsSeries(ref Sysdatavisual.Chart chart)
        {
            Sysdatavisual.Series ser = new Sysdatavisual.Series();
            ser.ChartArea = redunStatusAreaName;
            ser.ChartType = Sysdatavisual.SeriesChartType.Point;
            AddDataPointForRedunStsSeries(ref chart, ref ser);
            chart.Series.Add(ser);
        }

        /// <summary>
        /// Every marker uses the Normal colour, and only the height carries the state: Active goes
        /// to the upper value and any other redundancy value goes to the lower one. When isYFGW is
        /// false, no point is added.
        /// </summary>
        private void AddDataPointForRedunStsSeries(ref Sysdatavisual.Chart chart, ref Sysdatavisual.Series ser)
        {
            Sysdatavisual.Axis yAxis = chart.ChartAreas[redunStatusAreaName].AxisY;
            double activeValue = yAxis.Maximum - yAxis.Interval;
            double standbyValue = yAxis.Minimum + yAxis.Interval;

            if (isYFGW)
            {
                if (histYFGWData != null && histYFGWData.YFGWMinuHistDetailList.Count >= 3)
                {
                    foreach (HistDetail_YFGW_Minutely detail in histYFGWData.YFGWMinuHistDetailList)
                    {
                        Sysdatavisual.DataPoint point = new Sysdatavisual.DataPoint();
                        point.MarkerStyle = Sysdatavisual.MarkerStyle.Diamond;
                        point.MarkerSize = 6;
                        point.MarkerColor = HistoryCommonMethod.GetColorByAlertType(HistoryViewerAlerTypes.Normal);
                        if (detail.YFGWRedunStatus == History410Active.Active)
                        {
                            point.SetValueXY(detail.SequenceNo, activeValue);
                        }
                        else
                        {
                            point.SetValueXY(detail.SequenceNo, standbyValue);
                        }
                        ser.Points.Add(point);
                    }
                    return;
                }
                ser.Points.Add(new Sysdatavisual.DataPoint(0, 0));
            }
        }

        /// <summary>
        /// Shows a cross cursor while the pointer is over the chart, and the leave handler restores
        /// the default cursor.
        /// </summary>
        private void chart_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Cross;
        }

        private void chart_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stops the timer so that no refresh runs while or after the form closes.
        /// </summary>
        private void BBDevHistoryDetailWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1min.Stop();
        }

        /// <summary>
        /// A System.Windows.Forms.Timer ticks on the UI thread, so everything here, including the
        /// wait loop, blocks the window's UI thread. When online, the tick refreshes the window;
        /// when offline, it does nothing; when neither trial mode nor super-user access applies, it
        /// closes the window.
        /// </summary>
        private void timer1min_Tick(object sender, EventArgs e)
        {
            if (currentData.GeneralInfor.TrialModeEnabled || GlobalSysData.IsSuperUser)
            {
                if (GlobalSysData.isOnline)
                {
                    // Polls every 200 ms with no timeout until the global trend-update flag is
                    // set.
                    while (!GlobalSysData.isTrendDataUpdateDone)
                    {
                        Thread.Sleep(200);
                    }
                    if (GlobalSysData.isTrendDataUpdateDone)
                    {
                        Logger.Putlog("Backbone Device History Detail Window Update...", LogLevel.Info);

                        // The current cursor is saved and restored around the refresh, so a cross
                        // cursor set by the chart handlers survives the wait cursor.
                        Cursor cs = Cursor;
                        Cursor = Cursors.WaitCursor;
                        UpdateGUIFromData();
                        Cursor = cs;
                    }
                }
            }
            else
            {
                this.Close();
            }
        }
    }
}
