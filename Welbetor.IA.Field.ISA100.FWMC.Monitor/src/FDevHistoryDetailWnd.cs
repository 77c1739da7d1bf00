/*
 * Charts one field device's minutely history: the labels show its tag, model and role, and the
 * chart shows either three status lanes or one value area for the item picked with the radio
 * buttons. UpdateWnd stores the live data, the history and the tag, then UpdateGUIFromData looks
 * the device up in both and redraws labels and chart. The fields curDevData and histDevData hold
 * that lookup and are read by every chart builder, so they must be set before any chart method
 * runs. Each redraw clears all areas, titles and series and builds them again from scratch. A
 * one-minute timer repeats the lookup and redraw until the form closes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sysdatavisual = System.Windows.Forms.DataVisualization.Charting;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// History detail of one field device, the counterpart of BBDevHistoryDetailWnd. The radio
    /// buttons choose the item charted over the minutely history: the status (join, read and
    /// write publication), publication loss, interval, latency, PER and RSSI (primary and
    /// secondary route) or CCA back-off. It refreshes every minute like the backbone window.
    /// </summary>
    public partial class FDevHistoryDetailWnd : Form
    {
        /// <summary>
        /// Live network data; the device is looked up in it by tag on every refresh, and the timer
        /// also reads its trial-mode flag.
        /// </summary>
        private LocalData currentData = null;
        /// <summary>
        /// Whole history set; only the entry for devTag is used.
        /// </summary>
        private HistoryDetailData historyData = null;
        private string devTag;
        /// <summary>
        /// Item that decides which chart UpdateCharts builds; SecondaryPER and SecondaryRSSI are
        /// kept as given and draw the same chart as PER and RSSI.
        /// </summary>
        private HistoryItemType selectedItemType;
        private MNTAccessor mntAccessor = null;

        /// <summary>
        /// Result of the last lookup; null when the tag is not in the live data.
        /// </summary>
        private FieldDevData curDevData = null;
        /// <summary>
        /// History entry for the tag; its minutely list feeds both the plotted points and the date
        /// axis.
        /// </summary>
        private DevHistDetailData histDevData = null;

        /// <summary>
        /// Set while the radio buttons are set from selectedItemType, so their events do not
        /// redraw the chart once per button.
        /// </summary>
        private bool isUpdatingRadioButtons = false;

        /// <summary>
        /// Area names link each series and title to its chart area, so a series must name an area
        /// that is already in chartDetail.ChartAreas.
        /// </summary>
        private const string joinStatusAreaName = "areaJoinStatus";
        private const string readStatusAreaName = "areaReadStatus";
        private const string writeStatusAreaName = "areaWriteStatus";
        private const string valueAreaName = "areaValue";

        /// <summary>
        /// Parameterless form with no data or timer; calling UpdateWnd on it before the first draw
        /// avoids null history data.
        /// </summary>
        public FDevHistoryDetailWnd()
        {
            InitializeComponent();
        }

        // Constructor
        public FDevHistoryDetailWnd(LocalData data, HistoryDetailData histData, string tagName, HistoryItemType itemType, MNTAccessor accessor)
        {
            InitializeComponent();
            // Runs the first draw while the form is not yet visible, so a device that cannot be
            // found does not close the form here and empty charts are drawn instead.
            UpdateWnd(data, histData, tagName, itemType, accessor);
            // The timer starts only after the first draw, so the first Tick redraws data already
            // on screen one minute later.
            timer1min.Enabled = true;
            timer1min.Start();
            Logger.Putlog(string.Format("Field Device History Detail Window for {0} Open...", tagName), LogLevel.Info);
        }

        /// <summary>
        /// Can be called again on an open window to show another device or item; it replaces all
        /// state and redraws at once.
        /// </summary>
        public void UpdateWnd(LocalData data, HistoryDetailData histData, string tagName, HistoryItemType itemType, MNTAccessor accessor)
        {
            currentData = data;
            historyData = histData;
            devTag = tagName;
            selectedItemType = itemType;
            mntAccessor = accessor;
            UpdateGUIFromData();
        }

        private void UpdateGUIFromData()
        {
            try
            {
                curDevData = GraphicCommonMethod.GetFieldDevByTag(devTag, currentData);
                // A tag with no history leaves histDevData null, and the chart builders then draw
                // placeholders.
                histDevData = historyData.FindDevHistData(devTag);
                // As in the backbone window, a device that is gone closes an open window.
                if ((curDevData == null || histDevData == null) && this.Visible)
                {
                    // Close is used only when visible; during construction the draw goes on with
                    // null data instead.
                    this.Close();
                    return;
                }
                UpdateLabels();
                UpdateCharts();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed refresh leaves the previous chart
                // and the timer keeps running.
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        private void UpdateLabels()
        {
            labelDevTag.Text = devTag;
            // Without a live device the model and role labels keep their earlier text.
            if (curDevData != null)
            {
                labelModel.Text = curDevData.General.DevModelID;
                labelDevRole.Text = MNTStringFunc.GetStringByDevRole(curDevData.General.DevRole);
            }

            // Setting Checked raises CheckedChanged on the button that gets checked and on the one
            // that loses it; the flag makes both calls return, so UpdateCharts below draws the
            // chart once.
            isUpdatingRadioButtons = true;
            switch (selectedItemType)
            {
                case HistoryItemType.PublicationLoss:
                    radioBtnPublicationLoss.Checked = true;
                    break;
                case HistoryItemType.Interval:
                    radioBtnInterval.Checked = true;
                    break;
                case HistoryItemType.Latency:
                    radioBtnLatency.Checked = true;
                    break;
                case HistoryItemType.PER:
                // The secondary route has no button of its own, so both PER items select the PER
                // button, and the same holds for RSSI.
                case HistoryItemType.SecondaryPER:
                    radioBtnPER.Checked = true;
                    break;
                case HistoryItemType.RSSI:
                case HistoryItemType.SecondaryRSSI:
                    radioBtnRSSI.Checked = true;
                    break;
                case HistoryItemType.CCABackOff:
                    radioBtnCCABackOff.Checked = true;
                    break;
                default:
                    radioBtnStatus.Checked = true;
                    break;
            }
            isUpdatingRadioButtons = false;
        }

        private void UpdateCharts()
        {
            // Clearing areas, titles and series together keeps names free, as AddArea and the
            // series reuse the same area names on every redraw.
            chartDetail.ChartAreas.Clear();
            chartDetail.Titles.Clear();
            chartDetail.Series.Clear();

            // An empty list, not null, goes to the builders, so they draw axes and a placeholder
            // point when data is short.
            List<HistDetail_Dev_Minutely> list = new List<HistDetail_Dev_Minutely>();
            // Fewer than three samples draw no history, as in the backbone window.
            if (histDevData != null && histDevData.DevMinuHistDetailList.Count >= 3)
            {
                list = histDevData.DevMinuHistDetailList;
            }

            switch (selectedItemType)
            {
                case HistoryItemType.PublicationLoss:
                    AddValueChart("Publication Loss", list, delegate (HistDetail_Dev_Minutely d) { return d.PubLoss; }, null);
                    break;
                case HistoryItemType.Interval:
                    AddValueChart("Interval", list, delegate (HistDetail_Dev_Minutely d) { return d.Interval; }, null);
                    break;
                case HistoryItemType.Latency:
                    AddValueChart("Latency", list, delegate (HistDetail_Dev_Minutely d) { return d.Latency; }, null);
                    break;
                case HistoryItemType.PER:
                case HistoryItemType.SecondaryPER:
                    // Two selectors draw the primary and the secondary route in one area; the
                    // items with only one value pass null as the second selector.
                    AddValueChart("PER (Primary / Secondary)", list, delegate (HistDetail_Dev_Minutely d) { return d.PrimaryPER; }, delegate (HistDetail_Dev_Minutely d) { return d.SecondaryPER; });
                    break;
                case HistoryItemType.RSSI:
                case HistoryItemType.SecondaryRSSI:
                    AddValueChart("RSSI (Primary / Secondary)", list, delegate (HistDetail_Dev_Minutely d) { return d.PrimaryRSSI; }, delegate (HistDetail_Dev_Minutely d) { return d.SecondaryRSSI; });
                    break;
                case HistoryItemType.CCABackOff:
                    AddValueChart("CCA Back-off", list, delegate (HistDetail_Dev_Minutely d) { return d.CCABackoff; }, null);
                    break;
                default:
                    AddStatusCharts(list);
                    break;
            }
            // Applied after the areas exist, so it affects the areas just built.
            HistoryCommonMethod.SetAxisesForChart(ref chartDetail, false);
        }

        /// <summary>
        /// Selector returning one numeric value of a sample, so one AddValueChart serves every
        /// value item.
        /// </summary>
        private delegate double ValueOfSample(HistDetail_Dev_Minutely detail);

        /// <summary>
        /// Join, read publication and write publication status, one area each, with the date
        /// labels under the last.
        /// </summary>
        private void AddStatusCharts(List<HistDetail_Dev_Minutely> list)
        {
            // Positions are percentages of the chart: lanes from 5 to 25, 35 to 55 and 65 to 90;
            // only the write lane is flagged as bottom, so only it gets date labels.
            Sysdatavisual.Series joinSer = AddStatusArea(joinStatusAreaName, "Join Status", 5, 20, false, "Full join", "Not join");
            Sysdatavisual.Series readSer = AddStatusArea(readStatusAreaName, "Read Status", 35, 20, false, "Good", "No good");
            Sysdatavisual.Series writeSer = AddStatusArea(writeStatusAreaName, "Write Status", 65, 25, true, "Good", "No good");

            foreach (HistDetail_Dev_Minutely detail in list)
            {
                // Points go in list order with the sequence number as X, so the three lanes line
                // up sample by sample.
                joinSer.Points.Add(CreateStatusPoint(joinSer, detail.SequenceNo, HistoryCommonMethod.GetJoinAlertTypeByStatus(detail.JoinStatus)));
                readSer.Points.Add(CreateStatusPoint(readSer, detail.SequenceNo, HistoryCommonMethod.GetReadOperAlertTypeByStatus(detail.ReadOperStatus, detail.ReadPubConfig)));
                writeSer.Points.Add(CreateStatusPoint(writeSer, detail.SequenceNo, HistoryCommonMethod.GetWriteOperAlertTypeByStatus(detail.WriteOperStatus, detail.WritePubConfig)));
            }
            // Each lane gets its own placeholder so no area is left without points.
            AddPlaceholderIfEmpty(joinSer);
            AddPlaceholderIfEmpty(readSer);
            AddPlaceholderIfEmpty(writeSer);
        }

        private Sysdatavisual.Series AddStatusArea(string areaName, string titleText, float top, float height, bool isBottomArea, string strUp, string strDown)
        {
            // The area is added to the chart before its series, because CreateStatusPoint looks
            // the area up by the series' ChartArea name.
            Sysdatavisual.ChartArea area = AddArea(areaName, titleText, top, height, isBottomArea);
            Sysdatavisual.Axis yAxis = area.AxisY;
            // The 0 to 40 range with step 10 gives the two plotting levels used in
            // CreateStatusPoint.
            HistoryCommonMethod.SetAxis(ref yAxis, 0, 40, 10);
            HistoryCommonMethod.AddLabelsForStatusAxis(ref yAxis, strUp, strDown);

            Sysdatavisual.Series ser = new Sysdatavisual.Series();
            ser.ChartArea = areaName;
            ser.ChartType = Sysdatavisual.SeriesChartType.Point;
            chartDetail.Series.Add(ser);
            return ser;
        }

        /// <summary>
        /// A normal status plots at the good level (30 on the 0..40 axis), every other one at
        /// the bad level (10); the marker colour follows the alert type.
        /// </summary>
        private Sysdatavisual.DataPoint CreateStatusPoint(Sysdatavisual.Series ser, object sequenceNo, HistoryViewerAlerTypes alertType)
        {
            // The levels are read from the axis set up in AddStatusArea rather than fixed, so
            // changing that axis moves the points with it.
            Sysdatavisual.Axis yAxis = chartDetail.ChartAreas[ser.ChartArea].AxisY;
            Sysdatavisual.DataPoint point = new Sysdatavisual.DataPoint();
            point.MarkerStyle = Sysdatavisual.MarkerStyle.Diamond;
            point.MarkerSize = 6;
            point.MarkerColor = HistoryCommonMethod.GetColorByAlertType(alertType);
            if (alertType == HistoryViewerAlerTypes.Normal)
            {
                // With maximum 40 and interval 10 this gives 30, the upper label level.
                point.SetValueXY(sequenceNo, yAxis.Maximum - yAxis.Interval);
            }
            else
            {
                // With minimum 0 and interval 10 this gives 10, the lower label level.
                point.SetValueXY(sequenceNo, yAxis.Minimum + yAxis.Interval);
            }
            return point;
        }

        /// <summary>
        /// One value area with a line series per value (the second one for the secondary route).
        /// The value axis runs from the smallest to the largest value.
        /// </summary>
        private void AddValueChart(string titleText, List<HistDetail_Dev_Minutely> list, ValueOfSample firstValue, ValueOfSample secondValue)
        {
            // A single area from 5 to 90 percent, flagged as bottom so it carries the date labels.
            Sysdatavisual.ChartArea area = AddArea(valueAreaName, titleText, 5, 85, true);

            Sysdatavisual.Series firstSer = CreateValueSeries("Primary");
            // The secondary series is always created but reaches the chart only when a second
            // selector is given.
            Sysdatavisual.Series secondSer = CreateValueSeries("Secondary");
            double min = 0;
            double max = 0;
            // isFirst makes the first primary value seed both min and max; secondary values never
            // seed, as a primary value is always read before them.
            bool isFirst = true;
            foreach (HistDetail_Dev_Minutely detail in list)
            {
                double v1 = firstValue(detail);
                firstSer.Points.AddXY(detail.SequenceNo, v1);
                GetMinMax(v1, isFirst, ref min, ref max);
                isFirst = false;
                if (secondValue != null)
                {
                    double v2 = secondValue(detail);
                    secondSer.Points.AddXY(detail.SequenceNo, v2);
                    GetMinMax(v2, false, ref min, ref max);
                }
            }
            // A flat or empty history would give a zero-height axis; for example, all values 5
            // give min 5 and max 6, and an empty list gives 0 to 1.
            if (max <= min)
            {
                max = min + 1;
            }

            Sysdatavisual.Axis yAxis = area.AxisY;
            // Ten steps over the range; for example, values from 2 to 12 give an interval of 1.
            HistoryCommonMethod.SetAxis(ref yAxis, min, max, (max - min) / 10);
            HistoryCommonMethod.AddLabelsForValueAxis(ref yAxis);

            // Only the primary series gets a placeholder, so with no data the secondary series is
            // added with no points.
            AddPlaceholderIfEmpty(firstSer);
            chartDetail.Series.Add(firstSer);
            if (secondValue != null)
            {
                chartDetail.Series.Add(secondSer);
            }
        }

        /// <summary>
        /// Widens min and max to include value; with isFirst true both are set to value whatever
        /// they held.
        /// </summary>
        private static void GetMinMax(double value, bool isFirst, ref double min, ref double max)
        {
            if (isFirst || value < min)
            {
                min = value;
            }
            if (isFirst || value > max)
            {
                max = value;
            }
        }

        /// <summary>
        /// The series is bound to the shared value area name, so it works only once AddValueChart
        /// has created that area.
        /// </summary>
        private static Sysdatavisual.Series CreateValueSeries(string name)
        {
            Sysdatavisual.Series ser = new Sysdatavisual.Series(name);
            ser.ChartArea = valueAreaName;
            ser.ChartType = Sysdatavisual.SeriesChartType.Line;
            ser.BorderWidth = 2;
            ser.MarkerStyle = Sysdatavisual.MarkerStyle.Circle;
            ser.MarkerSize = 4;
            return ser;
        }

        /// <summary>
        /// Without history a single point at (0, 0) is added, so the area still has a series to
        /// render (as in the backbone window).
        /// </summary>
        private static void AddPlaceholderIfEmpty(Sysdatavisual.Series ser)
        {
            // For example, the value chart of a device with two samples gets one point at (0, 0),
            // since the list passed in is empty.
            if (ser.Points.Count == 0)
            {
                ser.Points.Add(new Sysdatavisual.DataPoint(0, 0));
            }
        }

        private Sysdatavisual.ChartArea AddArea(string areaName, string titleText, float top, float height, bool isBottomArea)
        {
            Sysdatavisual.ChartArea area = new Sysdatavisual.ChartArea(areaName);
            // Areas after the first are aligned with the first, so the stacked status lanes share
            // their X positions.
            if (chartDetail.ChartAreas.Count > 0)
            {
                area.AlignWithChartArea = chartDetail.ChartAreas[0].Name;
            }
            // ElementPosition takes percentages of the chart: X 0, full width, and the given top
            // and height.
            area.Position = new Sysdatavisual.ElementPosition(0, top, 100, height);
            chartDetail.ChartAreas.Add(area);

            System.Drawing.Font font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular);
            Sysdatavisual.Title title = new Sysdatavisual.Title(titleText, Sysdatavisual.Docking.Top, font, System.Drawing.Color.Black);
            title.TextOrientation = Sysdatavisual.TextOrientation.Horizontal;
            title.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title.DockedToChartArea = areaName;
            title.DockingOffset = 0;
            // The title sits above the area rather than inside it, and is bound to the area by
            // name.
            title.IsDockedInsideChartArea = false;
            chartDetail.Titles.Add(title);

            Sysdatavisual.Axis xAxis = area.AxisX;
            // Fresh values for every area, so each area works out the same X range from
            // histDevData.
            tagSeqNoTime min = new tagSeqNoTime();
            tagSeqNoTime max = new tagSeqNoTime();
            tagSeqNoTime mid = new tagSeqNoTime();
            SetDateTimeAxis(ref xAxis, ref min, ref max, ref mid);
            // Date labels go only on the bottom-most area.
            if (isBottomArea)
            {
                HistoryCommonMethod.AddLabelsForDateTimeAxis(ref xAxis, min, max, mid);
            }
            return area;
        }

        /// <summary>
        /// Sets the X range from the first to the last sequence number, with the interval worked
        /// out beside it.
        /// </summary>
        private void SetDateTimeAxis(ref Sysdatavisual.Axis xAxis, ref tagSeqNoTime min, ref tagSeqNoTime max, ref tagSeqNoTime mid)
        {
            double seqInterval = 0;
            CalcForDateTimeAxis(ref min, ref max, ref mid, ref seqInterval);
            HistoryCommonMethod.SetAxis(ref xAxis, min.SequenceNo, max.SequenceNo, seqInterval);
        }

        /// <summary>
        /// The axis runs from the first to the last sample in ten steps, as in the backbone
        /// window.
        /// </summary>
        private void CalcForDateTimeAxis(ref tagSeqNoTime min, ref tagSeqNoTime max, ref tagSeqNoTime mid, ref double seqInterval)
        {
            // The range comes from the full list, even when fewer than three samples were plotted;
            // with no list both ends keep their initial values.
            if (histDevData != null && histDevData.DevMinuHistDetailList.Count > 0)
            {
                var list = histDevData.DevMinuHistDetailList;
                min.SequenceNo = list[0].SequenceNo;
                min.Time = list[0].Time;
                max.SequenceNo = list[list.Count - 1].SequenceNo;
                max.Time = list[list.Count - 1].Time;
            }

            // Equal ends would give a zero range, so the end moves up by one; a single sample at
            // 50 gives 50 to 51.
            if (max.SequenceNo == min.SequenceNo)
            {
                max.SequenceNo++;
            }
            // For example, samples numbered 100 to 160 give an interval of 6 and a middle of 130.
            seqInterval = ((double)max.SequenceNo - (double)min.SequenceNo) / 10;
            mid.SequenceNo = (min.SequenceNo + max.SequenceNo) / 2;

            // The middle label takes the time of the sample whose number exactly equals the
            // middle; with no exact match mid.Time keeps its initial value.
            if (histDevData != null)
            {
                foreach (HistDetail_Dev_Minutely detail in histDevData.DevMinuHistDetailList)
                {
                    if (detail.SequenceNo == mid.SequenceNo)
                    {
                        mid.Time = detail.Time;
                        // The first match wins and ends the search.
                        return;
                    }
                }
            }
        }

        private void radioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Every radio button shares this handler; the one that is unchecked returns at once,
            // so each user click redraws once.
            RadioButton radioButton = (RadioButton)sender;
            if (isUpdatingRadioButtons || !radioButton.Checked)
            {
                return;
            }
            if (radioButton == radioBtnPublicationLoss)
            {
                selectedItemType = HistoryItemType.PublicationLoss;
            }
            else if (radioButton == radioBtnInterval)
            {
                selectedItemType = HistoryItemType.Interval;
            }
            else if (radioButton == radioBtnLatency)
            {
                selectedItemType = HistoryItemType.Latency;
            }
            else if (radioButton == radioBtnPER)
            {
                selectedItemType = HistoryItemType.PER;
            }
            else if (radioButton == radioBtnRSSI)
            {
                selectedItemType = HistoryItemType.RSSI;
            }
            else if (radioButton == radioBtnCCABackOff)
            {
                selectedItemType = HistoryItemType.CCABackOff;
            }
            else
            {
                selectedItemType = HistoryItemType.Status;
            }
            // Only the chart is redrawn from the data already loaded; labels and device lookup are
            // left as they are.
            UpdateCharts();
        }

        private void chart_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Cross;
        }

        private void chart_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void FDevHistoryDetailWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer keeps Tick from running on a closing form.
            timer1min.Stop();
        }

        /// <summary>
        /// Same rules as the backbone window: without trial mode or super-user rights the window
        /// closes; offline the charts stay as they are; online it waits for the running trend
        /// update and redraws.
        /// </summary>
        private void timer1min_Tick(object sender, EventArgs e)
        {
            // The check runs on every tick, so losing super-user rights or leaving trial mode
            // closes the window within a minute.
            if (currentData.GeneralInfor.TrialModeEnabled || GlobalSysData.IsSuperUser)
            {
                if (GlobalSysData.isOnline)
                {
                    // This loop polls every 200 ms on the UI thread, so the window does not
                    // respond until the trend update reports done.
                    while (!GlobalSysData.isTrendDataUpdateDone)
                    {
                        Thread.Sleep(200);
                    }
                    Logger.Putlog("Field Device History Detail Window Update...", LogLevel.Info);
                    // The previous cursor is kept so the cross cursor set over the chart comes
                    // back after the wait cursor.
                    Cursor cs = Cursor;
                    Cursor = Cursors.WaitCursor;
                    UpdateGUIFromData();
                    Cursor = cs;
                }
            }
            else
            {
                this.Close();
            }
        }
    }
}
