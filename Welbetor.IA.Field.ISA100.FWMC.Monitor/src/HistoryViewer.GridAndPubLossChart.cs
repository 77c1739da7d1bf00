/*
 * Fills the history viewer's device grid rows and lays out the metric charts, drawing the
 * publication-loss chart in full. Each row filler looks its cells up by the column names that
 * SetColsNameForDataGridView assigns, so that naming has to run before any row is filled. Chart
 * work starts in UpdateDevCharts, which rebuilds the tab pages from the pub-quality setting and
 * then, when chartVisible is set, has UpdateVisibleChart dispatch on the shared curVisibleChart
 * field. The pub-loss updater sizes the chart from GetChartDevNum, fits the plot beside the widest
 * tag, offsets the chart by the panel scroll, adds one bar per device and re-centres the
 * min/avg/max labels. Most of the layout math turns pixel sizes into the percentages that
 * ChartArea positions use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Windows.Forms.DataVisualization.Charting;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class HistoryViewer : Form
    {
        #region DataGridView related functions

        /// <summary>
        /// Set datagridview column names.
        /// </summary>
        private void SetColsNameForDataGridView()
        {
            // Later code reads cells by these names, not by index. The three series-name fields
            // name the pub-loss, interval and latency columns, and AddSeriesForChartPubLoss also
            // uses pubLossSeriesName as its series name.
            dataGridViewDev.Columns[0].Name   = "Sequence";
            dataGridViewDev.Columns[1].Name   = "DeviceTag";
            dataGridViewDev.Columns[2].Name   = "Model";
            dataGridViewDev.Columns[3].Name   = "PublicationPeriod";
            dataGridViewDev.Columns[4].Name   = "AlertThreshold";
            dataGridViewDev.Columns[5].Name   = "Status";
            dataGridViewDev.Columns[6].Name   = pubLossSeriesName;
            dataGridViewDev.Columns[7].Name   = intervalSeriesName;
            dataGridViewDev.Columns[8].Name   = latencySeriesName;
            dataGridViewDev.Columns[9].Name  = "PER";
            dataGridViewDev.Columns[10].Name = "PowerSupplySts";
        }


        /// <summary>
        /// set YFGW's info in datagridview
        /// </summary>
        /// <param name="yfgw">YFGW's info from common</param>
        /// <param name="yfgwHistData">YFGW's info need to show</param>
        /// <param name="dataRow">YFGW related row</param>
        private void SetDataGridViewRowForYFGW(YFGWData yfgw, HistOverviewDataForOne yfgwHistData, ref DataGridViewRow dataRow)
        {

            //Set device tag
            dataRow.Cells["DeviceTag"].Value   = yfgw.General.YFGWTag;
            // The tag is also set as the tooltip, so the full text can be read on hover when the
            // column clips it.
            dataRow.Cells["DeviceTag"].ToolTipText = yfgw.General.YFGWTag;

            // An empty model shows "-" with no tooltip. Otherwise the tooltip is vendor and model
            // joined as "vendor/model" and passed through ToMNTStr.
            if (yfgw.General.YFGWModel != String.Empty)
            {
                dataRow.Cells["Model"].Value = yfgw.General.YFGWModel;
                dataRow.Cells["Model"].ToolTipText = YFGWStr.ToMNTStr(String.Format("{0}/{1}", yfgw.General.YFGWVendor, yfgw.General.YFGWModel), StrType.VendorModel);
            }
            else
            {
                dataRow.Cells["Model"].Value = "-";
            }

            // YFGW rows have no publication period or alert threshold, so both show "-", and the
            // four metric cells are made read-only.
            dataRow.Cells["PublicationPeriod"].Value   = "-";
            dataRow.Cells["AlertThreshold"].Value = "-";

            dataRow.Cells[pubLossSeriesName].ReadOnly = true;
            dataRow.Cells[intervalSeriesName].ReadOnly = true;
            dataRow.Cells[latencySeriesName].ReadOnly = true;
            dataRow.Cells["PER"].ReadOnly = true;

            
            //Set device params stastus image
            HistoryViewerAlerTypes alertType = HistoryViewerAlerTypes.ALERTTYPE_NOT_COLLECT;
            // TryGetValue overwrites alertType even on a miss, so the initial value is never used.
            // When the tag has no entry, the status icon and power cells keep whatever they
            // already held.
            bool bRtn = YFGW410HistAlertDict.TryGetValue(yfgwHistData.TagName, out alertType);
            if (bRtn)
            {
                DataGridViewImageCell sumCell = (DataGridViewImageCell)dataRow.Cells["Sequence"];
                sumCell.Value = HistoryCommonMethod.CreateSMIconByHistAlerttype(alertType);
                sumCell.ToolTipText = HistoryCommonMethod.FormatSMIconToolTipString(alertType, yfgw);

                //Set device power supply status
                DataGridViewImageCell powerCell = (DataGridViewImageCell)dataRow.Cells["PowerSupplySts"];
                String powerStr = String.Empty;
                // The power builder fills powerStr through ref, and that string becomes the
                // tooltip. Zoom scales the icon to fit the cell.
                powerCell.Value = HistoryCommonMethod.GetYFGWPowerImageAndToolTip(yfgw, ref powerStr);
                powerCell.ImageLayout = DataGridViewImageCellLayout.Zoom;
                powerCell.ToolTipText = powerStr; 
            }
        }


        /// <summary>
        /// Set BBR's info in datagridview
        /// </summary>
        /// <param name="bbr">BBR's info from common</param>
        /// <param name="bbrHistData">BBR's info need to show</param>
        /// <param name="dataRow">BBR related row</param>
        private void SetDataGridViewRowForBBR(BBRData bbr, HistOverviewDataForOne bbrHistData, ref DataGridViewRow dataRow)
        {
            //Set device tag
            dataRow.Cells["DeviceTag"].Value = bbr.General.BBRTag;
            dataRow.Cells["DeviceTag"].ToolTipText = bbr.General.BBRTag;

            if (bbr.General.BBRModel != String.Empty)
            {
                dataRow.Cells["Model"].Value = bbr.General.BBRModel;
                dataRow.Cells["Model"].ToolTipText = YFGWStr.ToMNTStr(String.Format("{0}/{1}", bbr.General.BBRVendor, bbr.General.BBRModel), StrType.VendorModel);
            }
            else
            {
                dataRow.Cells["Model"].Value = "-";
            }

            dataRow.Cells["PublicationPeriod"].Value = "-";
            dataRow.Cells["AlertThreshold"].Value = "-";

            dataRow.Cells[pubLossSeriesName].ReadOnly = true;
            dataRow.Cells[intervalSeriesName].ReadOnly = true;
            dataRow.Cells[latencySeriesName].ReadOnly = true;
            dataRow.Cells["PER"].ReadOnly = true;


            //Set device params stastus image
            HistoryViewerAlerTypes alertType = HistoryViewerAlerTypes.ALERTTYPE_NOT_COLLECT;
            // The layout matches the YFGW row, but the alert state comes from BBRHistAlertDict and
            // the icon and tooltip come from the BBR-specific builders. A miss leaves the status
            // and power cells untouched.
            bool bRtn = BBRHistAlertDict.TryGetValue(bbrHistData.TagName, out alertType);
            if (bRtn)
            {
                DataGridViewImageCell sumCell = (DataGridViewImageCell)dataRow.Cells["Sequence"];
                sumCell.Value = HistoryCommonMethod.CreateBBRIconByHistAlerttype(alertType);
                sumCell.ToolTipText = HistoryCommonMethod.FormatBBRIconToolTipString(alertType, bbr);

                //Set device power supply status
                DataGridViewImageCell powerCell = (DataGridViewImageCell)dataRow.Cells["PowerSupplySts"];
                String powerStr = String.Empty;
                powerCell.Value = HistoryCommonMethod.GetBBRPowerImageAndToolTip(bbr, ref powerStr);
                powerCell.ImageLayout = DataGridViewImageCellLayout.Zoom;
                powerCell.ToolTipText = powerStr; 
            }
        }
        

        /// <summary>
        /// Set device's info in datagridview
        /// </summary>
        /// <param name="dev">Device's info from common</param>
        /// <param name="devHistData">Device's info need to show</param>
        /// <param name="dataRow">Device related row</param>
        private void SetDataGridViewRowForDev(FieldDevData dev, HistOverviewDataForOne devHistData, ref DataGridViewRow dataRow)
        {
            //Set device tag
            dataRow.Cells["DeviceTag"].Value                = dev.General.DevTag;
            dataRow.Cells["DeviceTag"].ToolTipText          = dev.General.DevTag;

            if (dev.General.DevModelID != String.Empty)
            {
                dataRow.Cells["Model"].Value = dev.General.DevModelID;
                dataRow.Cells["Model"].ToolTipText = YFGWStr.ToMNTStr(String.Format("{0}/{1}", dev.General.DevVendor, dev.General.DevModelID), StrType.VendorModel);
            }
            else
            {
                dataRow.Cells["Model"].Value = "-";
            }

            // Unlike YFGW and BBR rows, field devices show their real publication period,
            // formatted by ToMNTStr for both the value and the tooltip.
            dataRow.Cells["PublicationPeriod"].Value              = YFGWStr.ToMNTStr(devHistData.PublicationPeriod, StrType.PublicationPeriod);
            dataRow.Cells["PublicationPeriod"].ToolTipText        = YFGWStr.ToMNTStr(devHistData.PublicationPeriod, StrType.PublicationPeriod);
            dataRow.Cells["AlertThreshold"].Value         = MNTStringFunc.GetStringFromCommAlertType(devHistData.CommAlertType);
            
            // The tooltip builder gets a different threshold set for each alert type:
            // USER_DEFINED_ALERT passes null, NO_ALERT passes the overview's DefaultAlert, and any
            // other type passes AdvancedAlert. For example, a device whose CommAlertType is
            // NO_ALERT is described with DefaultAlert values.
            String alertThresholdToolTip = String.Empty;
            if (devHistData.CommAlertType == CommunicationAlertType.USER_DEFINED_ALERT)
            {
                alertThresholdToolTip = HistoryCommonMethod.FormatAlertThresholdToolTipString(devHistData.CommAlertType, null);
            }
            else if (devHistData.CommAlertType == CommunicationAlertType.NO_ALERT)
            {
                alertThresholdToolTip = HistoryCommonMethod.FormatAlertThresholdToolTipString(devHistData.CommAlertType, currentData.HistOverviewInfo.DefaultAlert);
            }
            else
            {
                alertThresholdToolTip = HistoryCommonMethod.FormatAlertThresholdToolTipString(devHistData.CommAlertType, currentData.HistOverviewInfo.AdvancedAlert);
            }

            dataRow.Cells["AlertThreshold"].ToolTipText = alertThresholdToolTip;


            //Set device params stastus image
            HistoryViewerAlerTypes alertType = HistoryViewerAlerTypes.ALERTTYPE_NOT_COLLECT;
            if (DevHistAlertDict.TryGetValue(devHistData.TagName, out alertType))
            {
                DataGridViewImageCell currCell = (DataGridViewImageCell)dataRow.Cells["Sequence"];
                // The icon depends on the role: FIELD_DEVICE gets the I/O icon, and SYSTEM_MANAGER
                // and BR both get the router icon. Any other role leaves the cell's value
                // unchanged, although the tooltip below is still set.
                switch (dev.General.DevRole)
                {
                    case MNTDevRoles.FIELD_DEVICE:
                        currCell.Value = HistoryCommonMethod.CreateIOIconByHistAlerttype(alertType);
                        break;
                    case MNTDevRoles.SYSTEM_MANAGER:
                    case MNTDevRoles.BR:
                        currCell.Value = HistoryCommonMethod.CreateRouterIconByHistAlerttype(alertType);
                        break;
                    default:
                        break;
                }
                currCell.ToolTipText = HistoryCommonMethod.FormatFDIconToolTipString(alertType, dev);


                DataGridViewImageCell powerCell = (DataGridViewImageCell)dataRow.Cells["PowerSupplySts"];
                String powerStr = String.Empty;
                // The power image combines the history record's PowerState with the device's
                // current PowerSupplyStatus.
                powerCell.Value = HistoryCommonMethod.GetDevPowerImageAndToolTip(dev, devHistData.PowerState, dev.General.PowerSupplyStatus, ref powerStr);
                powerCell.ImageLayout = DataGridViewImageCellLayout.Zoom;
                powerCell.ToolTipText = powerStr;
            }
        }


        #endregion
     

        #region Chart related functions

        /// <summary>
        /// Update device chart when first double-click on device node in tree view
        /// </summary>
        private void UpdateDevCharts()
        {
            // Remembers the tab to restore after the pages are rebuilt, falling back to the
            // pub-loss page when nothing is selected.
            TabPage pageNeedToShow = tabPagePubLoss;
            if (tabControlChildChart.SelectedTab != null)
            {
                pageNeedToShow = tabControlChildChart.SelectedTab;
            }

            // The tab control stays hidden while its pages are cleared and re-added, and it is
            // shown again at the end.
            tabControlChildChart.Visible = false;
            //Reset tab pages display by MntPubQuality config
            SetTabPagesByConfig(currentData.HistOverviewInfo.IsMntPubQuality);

            // The remembered page may have been dropped by the config. For example, with
            // pub-quality monitoring off, the pub-loss page no longer exists, so index 0 (PER) is
            // selected and SetVisibleChartBySelectedIndex recomputes which chart is visible.
            if (tabControlChildChart.TabPages.Contains(pageNeedToShow))
            {
                tabControlChildChart.SelectedTab = pageNeedToShow;
            }
            else
            {
                tabControlChildChart.SelectedIndex = 0;
                SetVisibleChartBySelectedIndex();
            }

            // A redraw happens only when chartVisible is set. The tab pages are rebuilt either
            // way.
            if (chartVisible)
            {
                UpdateVisibleChart();
            }

            tabControlChildChart.Visible = true;
        }


        /// <summary>
        /// Update the visible chart of the tabcontrol with data drawing
        /// </summary>
        private void UpdateVisibleChart()
        {
            // Dispatch compares curVisibleChart by reference against the six chart controls, and a
            // value that matches none of them draws nothing. Any exception from an updater is
            // logged at ERROR with the method, message and stack trace and then swallowed, so it
            // does not reach the caller.
            try
            {
                if (curVisibleChart == chartPubLoss)
                {
                    UpdatePubLossChart();
                }
                else if (curVisibleChart == chartInterval)
                {
                    UpdateIntervalChart();
                }
                else if (curVisibleChart == chartLatency)
                {
                    UpdateLatencyChart();
                }
                else if (curVisibleChart == chartPER)
                {
                    UpdatePERChart();
                }
                else if (curVisibleChart == chartRSSI)
                {
                    UpdateRSSIChart();
                }
                else if (curVisibleChart == chartCCABackoff)
                {
                    UpdateCCABackOffChart();
                }
            }
            catch (System.Exception e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(e.Message, LogLevel.ERROR);
                Logger.Putlog(e.StackTrace, LogLevel.ERROR);
            }
        }


        /// <summary>
        /// Set tabPages of tabcontrol by MntPubQuality config
        /// </summary>
        private void SetTabPagesByConfig(bool isMntPubQuality)
        {
            // Both branches clear the pages first, so their order is fixed whatever was there
            // before. With monitoring off there are three pages (PER, RSSI, CCA backoff); with it
            // on there are six, with pub loss first.
            if (!isMntPubQuality)
            {
                tabControlChildChart.TabPages.Clear();
                tabControlChildChart.TabPages.Add(tabPagePER);
                tabControlChildChart.TabPages.Add(tabPageRSSI);
                tabControlChildChart.TabPages.Add(tabPageCCABackOff);
            }
            else
            {
                tabControlChildChart.TabPages.Clear();
                tabControlChildChart.TabPages.Add(tabPagePubLoss);
                tabControlChildChart.TabPages.Add(tabPageInterval);
                tabControlChildChart.TabPages.Add(tabPageLatency);
                tabControlChildChart.TabPages.Add(tabPagePER);
                tabControlChildChart.TabPages.Add(tabPageRSSI);
                tabControlChildChart.TabPages.Add(tabPageCCABackOff);
            }
        }

        /// <summary>
        /// Set height and inner plot height of chart by device number
        /// </summary>
        /// <param name="chart">Chart need to set height</param>
        /// <param name="devNum">Count of device on IOLIST</param>
        private void SetChartHeightByDevNum(ref Chart chart, int devNum)
        {
            // Only the first chart area is sized. The plot height scales linearly with devNum in
            // units of 20 devices, and GetChartDevNum never returns less than 20, so the plot is
            // never shorter than initPlotHeightInPixel. For example, 30 devices give 1.5 times
            // that height.
            ChartArea currChartArea = chart.ChartAreas[0];

            //Inner plot height dependent on dev number in IOLIST
            float currChartPlotHeightInPixel = (float)(initPlotHeightInPixel * devNum / 20f);
            // The area adds the area-to-plot gaps above and below the plot, and the whole chart
            // further adds the chart-to-area gaps.
            float currChartAreaHeightInPixel = currChartPlotHeightInPixel + topDisOfAreaAndPlotInPixel + botDisOfAreaAndPlotInPixel;
            float currChartHeightInPixel     = currChartPlotHeightInPixel + topDisOfAreaAndPlotInPixel + botDisOfAreaAndPlotInPixel + topDisOfChartAndAreaInPixel + botDisOfChartAndAreaInPixel;

            //Set the height of chart be the max inner plot height
            chart.Height = (int)currChartHeightInPixel;

            //Set the height of chart area
            currChartArea.Position.Height = currChartAreaHeightInPixel / currChartHeightInPixel * 100;
            // ChartArea positions are percentages, the area's of the chart. For example, with a
            // 600 px plot, area gaps of 10 and 20 and chart gaps of 5 and 15, the area is 630 px
            // and the chart 650 px, giving an area height of about 96.9% and Y of about 0.77%.
            currChartArea.Position.Y      = topDisOfChartAndAreaInPixel / currChartHeightInPixel * 100;

            //Set the height of inner plot
            currChartArea.InnerPlotPosition.Height = currChartPlotHeightInPixel / currChartAreaHeightInPixel * 100;
            // The inner plot is a percentage of the area, not of the chart. With the same numbers
            // the plot is 600/630, about 95.2%, high at Y 10/630, about 1.59%.
            currChartArea.InnerPlotPosition.Y      = topDisOfAreaAndPlotInPixel / currChartAreaHeightInPixel * 100;
        }


        /// <summary>
        /// Set plots width of chart depending on the device tag name length
        /// </summary>
        /// <param name="chart">The current chart need to set</param>
        private void SetChartPlotWidthByDevTag(ref Chart chart)
        {
            ChartArea currArea = chart.ChartAreas[0];

            // The plot's left edge is pushed right by the widest measured tag so the tag labels
            // fit to its left. A fixed 3% of the area width is kept free on the right.
            float maxDevTagPixelLen = GetMaxTextLenOfDevTag(ref chart);
            float currAreaWidthInPixel = chart.Width * currArea.Position.Width / 100;
            float rightGapInPixel = currAreaWidthInPixel * 3 / 100;

            // For example, with an 800 px chart, a 100% wide area and a widest tag of 120 px, X
            // becomes 15% and Width becomes (800 - 120 - 24) / 800, which is 82%.
            currArea.InnerPlotPosition.X     = maxDevTagPixelLen / currAreaWidthInPixel * 100;
            currArea.InnerPlotPosition.Width = (currAreaWidthInPixel - maxDevTagPixelLen - rightGapInPixel) / currAreaWidthInPixel * 100;
        }


        /// <summary>
        /// Get the max length for all devices tag name text of the chart 
        /// </summary>
        /// <param name="chart">The current chart need to set</param>
        private float GetMaxTextLenOfDevTag(ref Chart chart)
        {
            float maxDevTagLangth = 0.0f;

            Graphics g = chart.CreateGraphics();

            // Every tag in the overview list is measured, not only those in the selected subnet,
            // but a tag counts only if it resolves to a field device. The result is 0 when none
            // do. The Graphics is disposed once all tags are measured.
            foreach (HistOverviewDataForOne devData in currentData.HistOverviewInfo.OverviewHistList)
            {
                if (GraphicCommonMethod.GetFieldDevByTag(devData.TagName, currentData) != null)
                {
                    SizeF devTagTextSize = g.MeasureString(devData.TagName, chart.Font);
                    if (devTagTextSize.Width > maxDevTagLangth)
                    {
                        maxDevTagLangth = devTagTextSize.Width;
                    }
                }
            }

            g.Dispose();

            return maxDevTagLangth;
        }


        /// <summary>
        /// Set chart's location by SplitterPanel's horizontal and vertical scroll bar
        /// </summary>
        private void SetChartLocationByScrollBar(ref Chart chart)
        {
            // The chart moves opposite to the parent panel's scroll, so a chart initially at (10,
            // 20) with vertical scroll 100 lands at (10, -80). The parent must be a SplitterPanel,
            // or the cast throws.
            chart.Location = new Point(initChartLocationInPixel.X - ((SplitterPanel)chart.Parent).HorizontalScroll.Value, initChartLocationInPixel.Y - ((SplitterPanel)chart.Parent).VerticalScroll.Value);
        }


        /// <summary>
        /// Set the location of labels below the chart according to chart location
        /// </summary>
        /// <param name="chart">The chart which label is binded to</param>
        private void SetLabelsPositionByChart(Chart chart)
        {
            ChartArea currArea = chart.ChartAreas[0];

            // The plot's start and end are first turned from percentages of the area into
            // percentages of the chart: area X plus the inner fraction of the area width.
            float innerPlotStPercent  = currArea.InnerPlotPosition.X;
            float innerPlotEdPercent  = currArea.InnerPlotPosition.X + currArea.InnerPlotPosition.Width;
            float innerPlotStLocation = currArea.Position.X + (innerPlotStPercent / 100) * currArea.Position.Width;
            float innerPlotEdLocation = currArea.Position.X + (innerPlotEdPercent / 100) * currArea.Position.Width;

            // The plot edges then become pixel X centres in the parent. For example, an area at 0%
            // and 100% wide with the plot from 15% to 97%, in an 800 px chart at X 10, gives min
            // 130, max 786, average 458 and title 410.
            float minLabelMidLocation = chart.Location.X + (innerPlotStLocation / 100) * chart.Width;
            float maxLabelMidLocation = chart.Location.X + (innerPlotEdLocation / 100) * chart.Width;
            float titleLabelMidLocation = chart.Location.X + chart.Width / 2f;

            Label minLabel = new Label();
            Label avgLabel = new Label();
            Label maxLabel = new Label();
            Label titleLabel = new Label();

            // The four new Labels are only placeholders that GetValueLabelsOfChart replaces with
            // the chart's own labels. For an unmatched chart, the placeholders are positioned with
            // no visible effect. Each label keeps its Y and only X changes.
            GetValueLabelsOfChart(chart, ref minLabel, ref avgLabel, ref maxLabel, ref titleLabel);

            Graphics g = chart.CreateGraphics();
            // Text is measured with the chart's font, not the label's, to find each half-width
            // used for centring.
            SizeF minTextSize = g.MeasureString(minLabel.Text, chart.Font);
            SizeF avgTextSize = g.MeasureString(avgLabel.Text, chart.Font);
            SizeF maxTextSize = g.MeasureString(maxLabel.Text, chart.Font);
            SizeF titleTextSize = g.MeasureString(titleLabel.Text, chart.Font);

            minLabel.Location = new Point((int)(minLabelMidLocation - minTextSize.Width / 2), minLabel.Location.Y);
            maxLabel.Location = new Point((int)(maxLabelMidLocation - maxTextSize.Width / 2), maxLabel.Location.Y);
            avgLabel.Location = new Point((int)((minLabelMidLocation + maxLabelMidLocation) / 2 - avgTextSize.Width / 2), avgLabel.Location.Y);
            titleLabel.Location = new Point((int)(titleLabelMidLocation - titleTextSize.Width / 2), titleLabel.Location.Y);

            g.Dispose();
        }


        /// <summary>
        /// Get the corresponding labels of the toolbox according to the chart
        /// </summary>
        /// <param name="chart">The current chart</param>
        /// <param name="minLabel">MinLabel of chart</param>
        /// <param name="avgLabel">AvgLabel of chart</param>
        /// <param name="maxLabel">MaxLabel of chart</param>
        /// <param name="titleLabel">TitleLabel of chart</param>
        private void GetValueLabelsOfChart(Chart chart, ref Label minLabel, ref Label avgLabel, ref Label maxLabel, ref Label titleLabel)
        {
            // Maps each of the six charts to its min, average, max and title labels. Any other
            // chart leaves the ref arguments as they were passed.
            if (chart == this.chartPubLoss)
            {
                minLabel = this.labelMinPubLoss;
                avgLabel = this.labelMidPubLoss;
                maxLabel = this.labelMaxPubLoss;
                titleLabel = this.labelPubLoss;
            }
            else if (chart == this.chartInterval)
            {
                minLabel = this.labelMinInterval;
                avgLabel = this.labelMidInterval;
                maxLabel = this.labelMaxInterval;
                titleLabel = this.labelInterval;
            }
            else if (chart == this.chartLatency)
            {
                minLabel = this.labelMinLatency;
                avgLabel = this.labelMidLatency;
                maxLabel = this.labelMaxLatency;
                titleLabel = this.labelLatency;
            }
            else if (chart == this.chartPER)
            {
                minLabel = this.labelMinPER;
                avgLabel = this.labelMidPER;
                maxLabel = this.labelMaxPER;
                titleLabel = this.labelPER;
            }
            else if (chart == this.chartRSSI)
            {
                minLabel = this.labelMinRSSI;
                avgLabel = this.labelMidRSSI;
                maxLabel = this.labelMaxRSSI;
                titleLabel = this.labelRSSI;
            }
            else if (chart == this.chartCCABackoff)
            {
                minLabel = this.labelMinCCA;
                avgLabel = this.labelMidCCA;
                maxLabel = this.labelMaxCCA;
                titleLabel = this.labelCCABackoff;
            }
        }


        /// <summary>
        /// Get device's number in chart
        /// </summary>
        /// <returns>Device count</returns>
        private int GetChartDevNum()
        {
            // The result is at least 20. In the root view it is the whole FieldDevList count; in a
            // subnet view it counts only non-null devices whose NetworkID equals the selected
            // subnet ID. For example, a subnet with 7 devices still returns 20.
            int devNum = 20;
            ushort rootID = 0;
            if (GetSelectedSubnetID(ref rootID) == false)
            {
                //Root type
                if (currentData.FieldDevList.Count >= 20)
                {
                    devNum = currentData.FieldDevList.Count;
                }
            }
            else
            {
                //Subnet type
                int subnetDev = 0;

                foreach (FieldDevData dev in currentData.FieldDevList)
                {
                    // Here rootID holds the subnet ID that GetSelectedSubnetID filled through ref.
                    if (dev != null && dev.General.NetworkID == rootID)
                    {
                        subnetDev++;
                    }
                }

                if (subnetDev >= 20)
                {
                    devNum = subnetDev;
                }
            }
         
            return devNum;
        }


        /// <summary>
        /// Add custom labels for chart's y axis for all devices
        /// </summary>
        /// <param name="chart">The chart to bind axis' custom labels</param>
        private void AddCustomLabelsForChart(ref Chart chart)
        {
            // Each device gets a band one interval tall, going down from the axis maximum in list
            // order. For example, with a maximum of 80 and an interval of 4, the first device gets
            // 76–80 and the second 72–76.
            double labelInterval = chart.ChartAreas[0].AxisY.Interval;
            double yValue = chart.ChartAreas[0].AxisY.Maximum;

            ushort subnetID = 0;

            if (!GetSelectedSubnetID(ref subnetID))
            {
                foreach (HistOverviewDataForOne devData in DevHistDataList)
                {
                    AddCustomLabelForOneDev(ref chart, yValue, labelInterval, devData);
                    yValue -= labelInterval;
                }
            }
            else
            {
                // In a subnet view, tags that do not resolve to a device of that subnet are
                // skipped and use no band. The root branch adds every entry without that check.
                foreach (HistOverviewDataForOne devData in DevHistDataList)
                {
                    FieldDevData temp = GraphicCommonMethod.GetFieldDevByTag(devData.TagName, currentData);
                    if (temp != null && temp.General.NetworkID == subnetID)
                    {
                        AddCustomLabelForOneDev(ref chart, yValue, labelInterval, devData);
                        yValue -= labelInterval;
                    }
                }
            }
        }


        /// <summary>
        /// Add a custom label for chart's y axis for one device
        /// </summary>
        /// <param name="chart">The chart to bind axis' custom labels</param>
        /// <param name="yValue">The custom label's y axis start position</param>
        /// <param name="inter">The custom label's dev tag text width</param>
        /// <param name="devHistData">The device history content</param>
        private void AddCustomLabelForOneDev(ref Chart chart, double yValue, double inter, HistOverviewDataForOne devHistData)
        {
            // The inter parameter is used as the band height, so the label spans from yValue -
            // inter up to yValue.
            CustomLabel label            = new CustomLabel();
            label.FromPosition           = yValue - inter;
            label.ToPosition             = yValue;
            label.Text                   = devHistData.TagName;
 
            if (chart == chartInterval)
            {
                if (IsIntervalValueNoData(devHistData.IntervalInfo.MinInterval, devHistData.IntervalInfo.AvgInterval, devHistData.IntervalInfo.MaxInterval))
                {
                    label.Text = "*" + label.Text;
                }
            }
            else if (chart == chartLatency)
            {
                if (IsLatencyValueNoData(devHistData.LatencyInfo.MinLatency, devHistData.LatencyInfo.AvgLatency, devHistData.LatencyInfo.MaxLatency))
                {
                    label.Text = "*" + label.Text;
                }
            }
            else if (chart == chartPER)
            {
                // For PER and RSSI, the "*" no-data mark is added when either the primary or the
                // secondary values have no data. The pub-loss chart and any unmatched chart get no
                // mark here.
                if (IsPERValueNoData(devHistData.PrimaryPERInfo.MinPER, devHistData.PrimaryPERInfo.AvgPER, devHistData.PrimaryPERInfo.MaxPER) || 
                    IsPERValueNoData(devHistData.SecondaryPERInfo.MinPER, devHistData.SecondaryPERInfo.AvgPER, devHistData.SecondaryPERInfo.MaxPER))
                {
                    label.Text = "*" + label.Text;
                }
            }
            else if (chart == chartRSSI)
            {
                if (IsRSSIValueNoData(devHistData.PrimaryRSSIInfo.MinRSSI, devHistData.PrimaryRSSIInfo.AvgRSSI, devHistData.PrimaryRSSIInfo.MaxRSSI) ||
                    IsRSSIValueNoData(devHistData.SecondaryRSSIInfo.MinRSSI, devHistData.SecondaryRSSIInfo.AvgRSSI, devHistData.SecondaryRSSIInfo.MaxRSSI))
                {
                    label.Text = "*" + label.Text;
                }
            }
            else if (chart == chartCCABackoff)
            {
                if (IsCCABackoffValueNoData(devHistData.CCABackoffInfo.MinCCABackoff, devHistData.CCABackoffInfo.AvgCCABackoff, devHistData.CCABackoffInfo.MaxCCABackoff))
                {
                    label.Text = "*" + label.Text;
                }
            }

            // Labels are appended, so repeated calls add more labels unless the axis is cleared
            // elsewhere.
            chart.ChartAreas[0].AxisY.CustomLabels.Add(label);
        }
        

        /// <summary>
        /// Judge if the device's custom label need showing in the chart, which y axis is between top and bottom
        /// </summary>
        /// <param name="chart">Current chart need to show</param>
        /// <param name="label">The current custom label</param>
        /// <param name="devHistData">The current device history content</param>
        /// <returns></returns>
        private bool IsDevNeedToDraw(Chart chart, CustomLabel label, HistOverviewDataForOne devHistData)
        {
            // Works out which axis range is on screen from the panel's vertical scroll. A label is
            // drawn when either of its ends falls inside that range.
            bool isDraw = false;

            //Calculate the top and bottom position
            float chartInnerPlotHeight = chart.Height * chart.ChartAreas[0].InnerPlotPosition.Height / 100 * chart.ChartAreas[0].Position.Height / 100;
            float topPosition = (float)chart.ChartAreas[0].AxisY.Maximum;
            int curScrollValue = ((SplitterPanel)chart.Parent).VerticalScroll.Value;
            if (curScrollValue > 0)
            {
                // Pixels scrolled past the plot's top become a proportional drop in axis units.
                // For example, with a maximum of 120, a 600 px plot, scroll 200, initial Y 20 and
                // gaps of 10 and 5, topDistance is 165 and the top becomes 120 - 120 × 165/600,
                // which is 87.
                float topDistance = curScrollValue - initChartLocationInPixel.Y - topDisOfAreaAndPlotInPixel - topDisOfChartAndAreaInPixel;
                topPosition = (float)chart.ChartAreas[0].AxisY.Maximum - (float)chart.ChartAreas[0].AxisY.Maximum * (topDistance / chartInnerPlotHeight);
            }
            // The window is 22 intervals tall. With the top at 87 and an interval of 4, the bottom
            // is -1.
            float buttomPosition = topPosition - (float)chart.ChartAreas[0].AxisY.Interval * 22f;


            //When the top or bottom is between top and bottom position, then draw the custom label
            if ((label.ToPosition <= topPosition && label.ToPosition >= buttomPosition) || (label.FromPosition <= topPosition && label.FromPosition >= buttomPosition))
            {
                isDraw = true;
            }

            return isDraw;
        }


        /// <summary>
        /// Get the custom label of current toolbox chart by device tag name
        /// </summary>
        /// <param name="axis">The current chart</param>
        /// <param name="devTag">The device tag name to find</param>
        /// <returns></returns>
        private CustomLabel GetCustomLabelByDevTag(Axis axis, String devTag)
        {
            // Returns the first label whose text equals the tag, ignoring case, once any "*"
            // no-data mark is removed. Returns null when no label matches.
            CustomLabel devLabel = null;

            foreach (CustomLabel label in axis.CustomLabels)
            {
                String labelText = label.Text;
                if (labelText.Contains("*"))
                {
                    // Only the first "*" is removed, which matches the single prefix the label
                    // builders add.
                    labelText = labelText.Remove(labelText.IndexOf("*"), 1);
                }

                if (String.Compare(labelText, devTag, true) == 0)
                {
                    devLabel = label;
                    break;
                }
            }

            return devLabel;
        }


        /// <summary>
        /// Pubilication loss chart updating function
        /// </summary>
        private void UpdatePubLossChart()
        {
            try
            {
                //Set fix labels
                labelMinPubLoss.Text = "0";
                // These fixed texts match the Y axis set below, which runs from 0 to 100 in steps
                // of 10.
                labelMidPubLoss.Text = "50";
                labelMaxPubLoss.Text = "100";

                //Set chart
                chartPubLoss.BeginInit();
                // BeginInit and EndInit bracket the whole reconfiguration. If an exception is
                // thrown, control goes to the catch and EndInit is not reached.
                HistoryCommonMethod.SetAxisesForChart(ref chartPubLoss, true);

                Axis xAxies = chartPubLoss.ChartAreas[0].AxisX;
                // This is a Bar chart, so the X axis runs vertically and carries one 4-unit slot
                // per device, while Y carries the loss value. For example, 25 devices give an X
                // range of 0–100.
                double xAxiesInterval = 4;
                int chartDevNum = GetChartDevNum();

                HistoryCommonMethod.SetAxis(ref xAxies, 0, chartDevNum * xAxiesInterval, xAxiesInterval);


                Axis yAxies = chartPubLoss.ChartAreas[0].AxisY;
                HistoryCommonMethod.SetAxis(ref yAxies, 0, 100, 10);

                // The order matters: height and plot width must be final before the chart is
                // placed, and SetLabelsPositionByChart reads the final inner plot position.
                SetChartHeightByDevNum(ref chartPubLoss, chartDevNum);
                SetChartPlotWidthByDevTag(ref chartPubLoss);
                SetChartLocationByScrollBar(ref chartPubLoss);

                AddSeriesForChartPubLoss(ref chartPubLoss);
                SetLabelsPositionByChart(chartPubLoss);
                chartPubLoss.EndInit();
            }
            catch (System.Exception e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(e.Message, LogLevel.ERROR);
                Logger.Putlog(e.StackTrace, LogLevel.ERROR);
            }
        }


        /// <summary>
        /// Add series and data of chart's first zero then device points and alert colors
        /// </summary>
        /// <param name="chart">Current chart need to show</param>
        private void AddSeriesForChartPubLoss(ref Chart chart)
        {
            chart.Series.Clear();

            Series outSeries = new Series();
            outSeries.ChartType        = SeriesChartType.Bar;
            outSeries.ChartArea        = chart.ChartAreas[0].Name;
            outSeries["PointWidth"]    = "0.5";
            outSeries.Name             = pubLossSeriesName;
            chart.Series.Add(outSeries);

            // The first bar is centred half a slot below the maximum so that it sits at the top,
            // and each later one is a full slot lower. For example, a maximum of 100 with interval
            // 4 gives 98, 94, 90 and so on.
            double xAxiesInterval = chart.ChartAreas[0].AxisX.Interval;
            //Because the device tag name will layout the median axis
            double curXPoint = chart.ChartAreas[0].AxisX.Maximum - xAxiesInterval / 2;

            ushort subnetID = 0;

            // In both views a tag must resolve to a field device. The subnet view also requires
            // that device's NetworkID to match the selected subnet.
            if (!GetSelectedSubnetID(ref subnetID))
            {
                foreach (HistOverviewDataForOne devHistData in DevHistDataList)
                {
                    if (GraphicCommonMethod.GetFieldDevByTag(devHistData.TagName, currentData) != null)
                    {
                        AddOnePointToChartPubLoss(ref chart, curXPoint, xAxiesInterval, devHistData);
                        curXPoint -= xAxiesInterval;
                    }
                }
            }
            else
            {
                foreach (HistOverviewDataForOne devHistData in DevHistDataList)
                {
                    FieldDevData temp = GraphicCommonMethod.GetFieldDevByTag(devHistData.TagName, currentData);
                    if (temp != null && temp.General.NetworkID == subnetID)
                    {
                        AddOnePointToChartPubLoss(ref chart, curXPoint, xAxiesInterval, devHistData);
                        curXPoint -= xAxiesInterval;
                    }
                }
            }

            // When no bar was added, a placeholder point at the axes' minimum corner is added, so
            // the series is never empty.
            if (outSeries.Points.Count == 0)
            {
                DataPoint point = new DataPoint(chart.ChartAreas[0].AxisX.Minimum, chart.ChartAreas[0].AxisY.Minimum);
                outSeries.Points.Add(point);
            }
        }


        /// <summary>
        /// Judging if the pub loss value is acceptable, only used by Publication Loss chart
        /// </summary>
        /// <param name="pubLoss">Publication Loss value</param>
        /// <returns></returns>
        private bool IsPubLossValueNoData(uint pubLoss)
        {
            // uint.MaxValue is the no-data marker for publication loss.
            if (pubLoss == uint.MaxValue)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Add one device's publich loss column to chart, only used by Publication Loss chart
        /// </summary>
        /// <param name="chart">Current chart need to add</param>
        /// <param name="XValue">X location of the column</param>
        /// <param name="interval">X interval of the column</param>
        /// <param name="devHistData">Device's history info</param>
        private void AddOnePointToChartPubLoss(ref Chart chart, double XValue, double interval, HistOverviewDataForOne devHistData)
        {
            bool isInvalidValue = IsPubLossValueNoData(devHistData.PubLossInfo.PublicationLoss);

            // A no-data device gets no bar but still gets its label below. Its slot stays reserved
            // because the caller steps curXPoint regardless.
            if (!isInvalidValue)
            {
                DataPoint alertPoint = new DataPoint();
                alertPoint.SetValueXY(XValue, devHistData.PubLossInfo.PublicationLoss);

                Color primaryColor;
                primaryColor = new Color();
                Color secondaryColor;
                secondaryColor = new Color();
                // The gradient colours come from the loss state and are blended left to right
                // across the bar.
                HistoryCommonMethod.GetGradientColor(devHistData.PubLossInfo.PublicationLossState, ref primaryColor, ref secondaryColor);
                alertPoint.Color = primaryColor;
                alertPoint.BackSecondaryColor = secondaryColor;
                alertPoint.BackGradientStyle = GradientStyle.LeftRight;

                // The device's history record is attached to the point through Tag.
                alertPoint.Tag = devHistData;
                chart.Series[0].Points.Add(alertPoint);
            } 

            CustomLabel label = new CustomLabel();
            // The label covers exactly the device's slot. For example, X 98 with interval 4 spans
            // 96–100.
            label.FromPosition = XValue - interval / 2;
            label.ToPosition = label.FromPosition + interval;
            label.Text = devHistData.TagName;
            // The "*" prefix marks a no-data device; GetCustomLabelByDevTag removes it when
            // matching tags.
            if (isInvalidValue)
            {
                label.Text = "*" + label.Text;
            }

            chart.ChartAreas[0].AxisX.CustomLabels.Add(label);
        }
        #endregion
    }
}
