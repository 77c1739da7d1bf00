/*
 * Handles the history viewer form's UI events and custom drawing. It adds CCA backoff bars and
 * their end markers to a chart, refreshes the page when the subnet tree selection changes, and
 * hides the form on close. It also collapses or expands the chart pane and maps the chart tab
 * index to the visible chart. The device grid paints its button cells by alert state and its power
 * cells with battery life; a double-click scrolls every chart to a device and a click opens a
 * detail window. Chart mouse handlers highlight hovered items and open detail windows. The
 * handlers share currentData, histDetailData, the three overview lists, curVisibleChart and
 * chartVisible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Welbetor.IA.Field.ISA100.FWMC.Monitor;

using System.Drawing.Imaging;

using System.Windows.Forms.DataVisualization.Charting;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class HistoryViewer : Form
    {
        #region 响应刷新数据

        /// <summary>
        /// 为某个设备的Chart添加CCA Backoff的数据
        /// </summary>
        /// <param name="chart"></param>页面指针
        /// <param name="devHistData"></param>设备数据
        private void AddSeriesForOneDevToChartCCABackoff(ref Chart chart, HistOverviewDataForOne devHistData)
        {
            // The device's row in the chart is the Y-axis custom label that matches its tag; with
            // no such label, nothing is added for this device.
            CustomLabel customLabel = GetCustomLabelByDevTag(chart.ChartAreas[0].AxisY, devHistData.TagName);
            if (customLabel != null)
            {
                if (IsDevNeedToDraw(chart, customLabel, devHistData))
                {
                    // The bar's vertical position comes from the label and the axis interval:
                    // ToPosition minus half the interval. For example, interval 2 and ToPosition
                    // 10 give barPosition 9.
                    double height = chart.ChartAreas[0].AxisY.Interval;
                    double barPosition = customLabel.ToPosition - height / 2;
                    // A bar is only built when IsCCABackoffValueNoData does not classify the
                    // min/avg/max triple as "no data".
                    if (!IsCCABackoffValueNoData(devHistData.CCABackoffInfo.MinCCABackoff, devHistData.CCABackoffInfo.AvgCCABackoff, devHistData.CCABackoffInfo.MaxCCABackoff))
                    {
                        // All three values are plotted one unit lower, so a minimum of 5 is drawn
                        // at 4. The end-point lines below use the same "- 1" so that they sit on
                        // the bar's ends.
                        Series barSeries = HistoryCommonMethod.CreateDataSeriesForOneDevToChart(chart.ChartAreas[0],
                            devHistData.CCABackoffInfo.MinCCABackoff - 1,
                            devHistData.CCABackoffInfo.AvgCCABackoff - 1,
                            devHistData.CCABackoffInfo.MaxCCABackoff - 1,
                            barPosition, devHistData.CCABackoffInfo.CCABackoffState, devHistData);
                        // The series name is the CCA backoff prefix plus the device tag, which
                        // ties each bar series to one device.
                        barSeries.Name = ccaBackoffSeriesName + devHistData.TagName;
                        chart.Series.Add(barSeries);

                        
                        // Both end-point lines take the color of the device's CCA backoff alert
                        // state, so they match the bar.
                        Color drawLineColor = HistoryCommonMethod.GetColorByAlertType(devHistData.CCABackoffInfo.CCABackoffState);
                        // The vertical marker at the minimum end is built at the same barPosition
                        // and is linked to barSeries.
                        Series lineSeriesMin = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.CCABackoffInfo.MinCCABackoff - 1, barPosition, drawLineColor, barSeries);
                        chart.Series.Add(lineSeriesMin);

                        // The matching marker at the maximum end.
                        Series lineSeriesMax = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.CCABackoffInfo.MaxCCABackoff - 1, barPosition, drawLineColor, barSeries);
                        chart.Series.Add(lineSeriesMax);
                    }
                }
            }
        }

        #endregion

        #region 界面响应

        /// <summary>
        /// 切换设备时把选中的节点设为粗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewSubnet_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The selected node is made bold first. The summary labels, device grid and charts are
            // then rebuilt for the new selection.
            SetTreeFont();
            //更新页面
            UpdateSummaryLabels();
            this.UpdateDevDataGridView();
            UpdateDevCharts();
        }

        /// <summary>
        /// 设置树形节点字体
        /// </summary>
        private void SetTreeFont()
        {
            // Only root-level nodes are reset to regular, because child nodes in the Nodes tree
            // are not visited. A bold child therefore stays bold after the selection moves away.
            Font fNormal = new Font(treeViewSubnet.Font, FontStyle.Regular);
            foreach (TreeNode node in treeViewSubnet.Nodes)
            {
                node.NodeFont = fNormal;
            }

            // SelectedNode is read without a null check; this method is only reached from
            // AfterSelect, where a node has just been selected.
            Font fBold = new Font(treeViewSubnet.Font, FontStyle.Bold);
            treeViewSubnet.SelectedNode.NodeFont = fBold;
        }

        /// <summary>
        /// 响应窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HistoryViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than the MDI parent closing is cancelled. The form is hidden instead
            // and returned to the normal window state, so the same instance and its data survive
            // until it is shown again.
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                this.Visible = false;
                this.WindowState = FormWindowState.Normal;
                e.Cancel = true;
            }
        }
        #endregion

        #region Chart布局变化响应
        /// <summary>
        /// Chart开关三角按钮被按下时界面变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlCharts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 处理被点击到的Tab
            if (tabControlCharts.SelectedIndex == 0)
            {
                // Tab 0 acts as the collapse button. The splitter is locked and pushed right until
                // panel 2 is at its minimum width. For example, a width of 1000, a Panel2MinSize
                // of 25 and a SplitterWidth of 4 give a distance of 971.
                this.splitContainerListPlot.IsSplitterFixed = true;
                this.splitContainerListPlot.SplitterDistance = this.splitContainerListPlot.Width - this.splitContainerListPlot.Panel2MinSize - this.splitContainerListPlot.SplitterWidth;
                this.tabControlCharts.TabPages[0].Text = "△";
                this.chartVisible = false;
            }
            else
            {
                // On expand, the list panel is made just wide enough for the first four grid
                // columns.
                this.splitContainerListPlot.IsSplitterFixed = false;
                this.splitContainerListPlot.SplitterDistance = this.dataGridViewDev.Columns[0].Width
                    + this.dataGridViewDev.Columns[1].Width + this.dataGridViewDev.Columns[2].Width + this.dataGridViewDev.Columns[3].Width;
                // This checks the grid's ScrollBars setting, not whether a scrollbar is currently
                // shown. It adds 15 px of room whenever vertical scrolling is allowed.
                if (this.dataGridViewDev.ScrollBars == ScrollBars.Vertical || this.dataGridViewDev.ScrollBars == ScrollBars.Both)
                {
                    this.splitContainerListPlot.SplitterDistance += 15;
                }
                // The distance is clamped to the same maximum used for the collapsed state, so
                // panel 2 never drops below its minimum width. Four columns of 300 px on a 1000 px
                // container would be cut back to 971.
                if (this.splitContainerListPlot.SplitterDistance > this.splitContainerListPlot.Width - this.splitContainerListPlot.Panel2MinSize - this.splitContainerListPlot.SplitterWidth)
                {
                    this.splitContainerListPlot.SplitterDistance = this.splitContainerListPlot.Width - this.splitContainerListPlot.Panel2MinSize - this.splitContainerListPlot.SplitterWidth;
                }
                this.tabControlCharts.TabPages[0].Text = "▽";
                this.chartVisible = true;
                //界面变化
                this.tabControlChildChart.Visible = false;
                UpdateVisibleChart();
                this.tabControlChildChart.Visible = true;
            }
        }

        /// <summary>
        /// 设置当前显示的Chart
        /// </summary>
        private void SetVisibleChartBySelectedIndex()
        {
            // The chart a tab index refers to depends on the mode. With IsMntPubQuality there are
            // six tabs (pub loss, interval, latency, PER, RSSI, CCA backoff); otherwise there are
            // three (PER, RSSI, CCA backoff). Index 2 therefore means latency in the first mode
            // and CCA backoff in the second. An index with no mapping, such as -1, leaves
            // curVisibleChart unchanged.
            int idx = tabControlChildChart.SelectedIndex;
            if (currentData.HistOverviewInfo.IsMntPubQuality)
            {
                #region B1.0
                if (idx == 0)
                {
                    this.curVisibleChart = this.chartPubLoss;
                    return;
                }

                if (idx == 1)
                {
                    this.curVisibleChart = this.chartInterval;
                    return;
                }

                if (idx == 2)
                {
                    this.curVisibleChart = this.chartLatency;
                    return;
                }

                if (idx == 3)
                {
                    this.curVisibleChart = this.chartPER;
                    return;
                }

                if (idx == 4)
                {
                    this.curVisibleChart = this.chartRSSI;
                    return;
                }

                if (idx == 5)
                {
                    this.curVisibleChart = this.chartCCABackoff;
                    return;
                }
                #endregion B1.0
            }
            else
            {
                #region B0.9 based on 65-1
                if (idx == 0)
                {
                    this.curVisibleChart = this.chartPER;
                    return;
                }

                if (idx == 1)
                {
                    this.curVisibleChart = this.chartRSSI;
                    return;
                }

                if (idx == 2)
                {
                    this.curVisibleChart = this.chartCCABackoff;
                    return;
                }
                #endregion B0.9 based on 65-1
            }
        }

        /// <summary>
        /// 选项卡改变时更新Chart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlChildChart_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = tabControlChildChart.SelectedIndex;

            // curVisibleChart is updated even while the pane is collapsed, so the right chart is
            // drawn when tabControlCharts later expands it.
            SetVisibleChartBySelectedIndex();

            // Chart显示时更新当前Chart
            if (this.chartVisible && idx >= 0)
            {
                UpdateVisibleChart();
            }
        }

        #endregion Chart布局变化响应

        #region DataGrid界面相关
        /// <summary>
        /// 设备列表中绘制按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDev_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Every cell paint of the device grid passes through here. A cell is custom-drawn only
            // when e.Handled is set; every other path leaves the default painting in place.
            DataGridViewColumn dgvc = dataGridViewDev.Columns[e.ColumnIndex];
            #region 按钮绘制
            //处理按钮的绘制(如果是按钮的话)
            if (dgvc.CellType == typeof(DataGridViewButtonCell))
            {
                // Header cells, which have a row or column index of -1, are left to default
                // painting.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DataGridViewRow dgvr = dataGridViewDev.Rows[e.RowIndex];
                    DataGridViewButtonCell cell = (DataGridViewButtonCell)dgvr.Cells[e.ColumnIndex];

                    // The row's device is identified by the text in its DeviceTag column. That
                    // text is looked up in the YFGW410 list, then the BBR list, then the device
                    // list, and the first list that contains it decides how the cell is drawn.
                    string devTag = (string)dgvr.Cells["DeviceTag"].Value;

                    #region 是YFGW410
                    HistOverviewDataForOne yfgwHistData = HistoryCommonMethod.GetHistOverviewDataByTagName(devTag, YFGW410HistDataList);
                    if (yfgwHistData != null)
                    {
                        // Gateways only have a meaningful Status column. All of their other button
                        // columns are filled gray.
                        if (dgvc.Name == "Status")
                        {
                            PaintButtonCellByHistAlertType(cell, yfgwHistData.Status, e);
                            e.Handled = true;
                        }
                        else
                        {
                            PaintButtonCellForDisable(cell, e);
                            e.Handled = true;
                        }
                        return;
                    }
                    #endregion

                    #region 是BackboneRouter
                    // Backbone routers follow the same rule as gateways: only Status is colored
                    // and the rest are grayed.
                    yfgwHistData = HistoryCommonMethod.GetHistOverviewDataByTagName(devTag, BBRHistDataList);
                    if (yfgwHistData != null)
                    {
                        if (dgvc.Name == "Status")
                        {
                            PaintButtonCellByHistAlertType(cell, yfgwHistData.Status, e);
                            e.Handled = true;
                        }
                        else
                        {
                            PaintButtonCellForDisable(cell, e);
                            e.Handled = true;
                        }
                        return;
                    }
                    #endregion 是BackboneRouter


                    HistOverviewDataForOne devHistData = HistoryCommonMethod.GetHistOverviewDataByTagName(devTag, DevHistDataList);
                    if (devHistData != null)
                    {
                        #region 是Device
                        // For field devices, each button column is matched by name to its own
                        // alert state. The names compared are "Status", the pub loss, interval and
                        // latency series-name fields, and "PER".
                        if (dgvc.Name == "Status")
                        {
                            PaintButtonCellByHistAlertType(cell, devHistData.Status, e);
                            e.Handled = true;
                            return;
                        }

                        if (dgvc.Name == pubLossSeriesName)
                        {
                            PaintButtonCellByHistAlertType(cell, devHistData.PubLossInfo.PublicationLossState, e);
                            e.Handled = true;
                            return;
                        }

                        if (dgvc.Name == intervalSeriesName)
                        {
                            PaintButtonCellByHistAlertType(cell, devHistData.IntervalInfo.IntervalState, e);
                            e.Handled = true;
                            return;
                        }

                        if (dgvc.Name == latencySeriesName)
                        {
                            PaintButtonCellByHistAlertType(cell, devHistData.LatencyInfo.LatencyState, e);
                            e.Handled = true;
                            return;
                        }
                        // The PER cell shows one state combined from the primary and secondary PER
                        // states by GetPERAlertTypeByPrimAndSec.
                        if (dgvc.Name == "PER")
                        {
                            HistoryViewerAlerTypes alertType = HistoryCommonMethod.GetPERAlertTypeByPrimAndSec(devHistData.PrimaryPERInfo.PERState, devHistData.SecondaryPERInfo.PERState);
                            PaintButtonCellByHistAlertType(cell, alertType, e);
                            e.Handled = true;
                            return;
                        }
                        #endregion 是Device
                    }
                }
            }
            else if (dgvc.CellType == typeof(DataGridViewImageCell))
            {
                // Among image columns, only PowerSupplySts is custom-drawn, and only for tags
                // found in the field-device list.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && dgvc.Name == "PowerSupplySts")
                {
                    DataGridViewRow dgvr = dataGridViewDev.Rows[e.RowIndex];
                    DataGridViewImageCell cell = (DataGridViewImageCell)dgvr.Cells[e.ColumnIndex];
                    string devTag = (string)dgvr.Cells["DeviceTag"].Value;
                    HistOverviewDataForOne devHistData = HistoryCommonMethod.GetHistOverviewDataByTagName(devTag, DevHistDataList);
                    if (devHistData != null)
                    {
                        PaintBatteryLifeForPowerStsImageCell(cell, devHistData.PowerState, devTag, e);
                        e.Handled = true;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// 绘制不可用的按钮
        /// </summary>
        /// <param name="buttonCell"></param>
        /// <param name="e"></param>
        private void PaintButtonCellForDisable(DataGridViewButtonCell buttonCell, DataGridViewCellPaintingEventArgs e)
        {
            // The default cell is painted first and then covered with a gray rectangle inset by 1
            // px. An 80x22 cell gets a 77x19 fill at (Left+1, Top+1). This method does not set the
            // cell's Tag.
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            Rectangle rect = new Rectangle(e.CellBounds.Left + 1, e.CellBounds.Top + 1, e.CellBounds.Size.Width - 3, e.CellBounds.Size.Height - 3);
            Brush grayBrush = new SolidBrush(AppConst.MainGrayColor);
            e.Graphics.FillRectangle(grayBrush, rect);
        }

        /// <summary>
        /// 根据报警类型绘制按钮
        /// </summary>
        /// <param name="buttonCell"></param>
        /// <param name="alertType"></param>
        /// <param name="e"></param>
        private void PaintButtonCellByHistAlertType(DataGridViewButtonCell buttonCell, HistoryViewerAlerTypes alertType, DataGridViewCellPaintingEventArgs e)
        {
            // The default button is painted first. NotSupported and Unavailable states keep that
            // plain look; every other state gets a gradient fill and an icon over it.
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            if (alertType != HistoryViewerAlerTypes.NotSupported && alertType != HistoryViewerAlerTypes.Unavailable)
            {
                Color startColor = new Color();
                Color endColor = new Color();
                HistoryCommonMethod.GetGradientColor(alertType, ref startColor, ref endColor);
                // The fill is inset by 3 px on every side, so an 80x22 cell gets a 74x16
                // rectangle.
                Rectangle rect = new Rectangle(e.CellBounds.Left + 3, e.CellBounds.Top + 3, e.CellBounds.Size.Width - 6, e.CellBounds.Size.Height - 6);
                Brush gradientBrush = new LinearGradientBrush(rect, startColor, endColor, LinearGradientMode.Vertical);
                e.Graphics.FillRectangle(gradientBrush, rect);
                Image alertImage = HistoryCommonMethod.GetImageByHistAlerttype(alertType);
                if (alertImage != null)
                {
                    // The icon is centered horizontally, shifted 2 px right, and aligned to the
                    // top of the fill. A 74 px fill and a 16 px icon give x = Left + 37 - 8 + 2 =
                    // Left + 31.
                    e.Graphics.DrawImage(alertImage, rect.Left + rect.Width / 2 - alertImage.Width / 2 + 2, rect.Top);
                }
                gradientBrush.Dispose();
            }
            // The tooltip and Tag are set for every state, including the unfilled ones.
            // dataGridViewDev_CellClick only reacts to button cells whose Tag is non-null, so a
            // cell becomes clickable once it has been painted here.
            buttonCell.ToolTipText = MNTStringFunc.GetStringFromAlertType(alertType);
            buttonCell.Tag = alertType;
        }

        /// <summary>
        /// 在电源状态列中绘制电池寿命
        /// </summary>
        /// <param name="imageCell"></param>
        /// <param name="alertType"></param>
        /// <param name="devTag"></param>
        /// <param name="e"></param>
        private void PaintBatteryLifeForPowerStsImageCell(DataGridViewImageCell imageCell, HistoryViewerAlerTypes alertType, string devTag, DataGridViewCellPaintingEventArgs e)
        {
            // The default cell is painted first. Text is added only when the state is not NoData
            // and the device is found in currentData and is not line powered; otherwise the plain
            // cell stays.
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            if (alertType != HistoryViewerAlerTypes.NoData)
            {
                FieldDevData fieldDev = GraphicCommonMethod.GetFieldDevByTag(devTag, currentData);
                if (fieldDev != null && fieldDev.General.PowerSupplyStatus != MNTPowerSupplyStatus.LinePowered)
                {
                    // The battery life string from YFGWStr gets "days" appended directly, with no
                    // space, and is drawn centered both ways in the cell.
                    string batteryLife = YFGWStr.ToMNTStr(fieldDev.General.BatteryLife, StrType.BatteryLife);
                    batteryLife += "days";
                    Font textFont = new Font("Segoe UI", 9f, FontStyle.Regular);
                    Brush textBrush = new SolidBrush(Color.Black);
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(batteryLife, textFont, textBrush, e.CellBounds, format);
                    textBrush.Dispose();
                }
            }
        }
    
        /// <summary>
        /// 双击某行时根据Tag定位Chart上对应设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDev_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a double-click on the DeviceTag column scrolls the charts. Every one of the six
            // charts is positioned on that device, including the ones not shown, and then the
            // visible chart is refreshed.
            if (dataGridViewDev.Columns[e.ColumnIndex].Name == "DeviceTag")
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    string devTag = (string)dataGridViewDev.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    // Only the pub loss chart is flagged as a bar chart, so only its device labels
                    // are searched on the X axis.
                    LocateDevInChartByTagName(devTag, chartPubLoss, true);
                    LocateDevInChartByTagName(devTag, chartInterval, false);
                    LocateDevInChartByTagName(devTag, chartLatency, false);
                    LocateDevInChartByTagName(devTag, chartPER, false);
                    LocateDevInChartByTagName(devTag, chartRSSI, false);
                    LocateDevInChartByTagName(devTag, chartCCABackoff, false);
                    //定位后刷新当前Chart
                    UpdateVisibleChart();
                }
            }
        }

        /// <summary>
        /// 根据tag定位设备
        /// </summary>
        /// <param name="devTag"></param>
        /// <param name="chart"></param>
        /// <param name="barChart"></param>
        private void LocateDevInChartByTagName(string devTag, Chart chart, bool barChart)
        {
            // The chart is expected to sit in a SplitterPanel that scrolls it. When that panel has
            // no vertical scrollbar, the chart is not moved.
            SplitterPanel parentPanel = (SplitterPanel)chart.Parent;
            if (parentPanel.VerticalScroll.Visible)
            {
                Axis axis = chart.ChartAreas[0].AxisY;

                if (barChart)
                {
                    axis = chart.ChartAreas[0].AxisX;
                }
                // The labels are searched in order and the first one that matches the tag,
                // ignoring case, is used.
                foreach (CustomLabel customLabel in axis.CustomLabels)
                {
                    //找到这个label
                    string tagName = customLabel.Text;
                    // Label text is cut after the first '*', so "*TI101" and "X*TI101" both
                    // compare as "TI101".
                    if (tagName.IndexOf('*') >= 0)
                    {
                        tagName = tagName.Substring(tagName.IndexOf('*') + 1);
                    }
                    if (String.Compare(tagName, devTag, true) == 0)
                    {
                        // The pixel offset is the chart height scaled by the inner plot height
                        // percent and the area height percent, then by the label's distance from
                        // the axis maximum. For example, 2000 px, 90% and 95% give 1710 px; with
                        // Maximum 100 and ToPosition 25 that is 1710 * 0.75 = 1282.5 px.
                        float curOffset = chart.Height * chart.ChartAreas[0].InnerPlotPosition.Height / 100 * chart.ChartAreas[0].Position.Height / 100 * (float)((axis.Maximum - customLabel.ToPosition) / axis.Maximum);

                        // The chart's initial Y location and the two top margins are added. The
                        // sum is then clamped into the scrollbar's Minimum..Maximum range before
                        // it is applied.
                        float targetPos = initChartLocationInPixel.Y + this.topDisOfAreaAndPlotInPixel + this.topDisOfChartAndAreaInPixel + curOffset;
                        if (targetPos > parentPanel.VerticalScroll.Maximum)
                        {
                            targetPos = parentPanel.VerticalScroll.Maximum;
                        }
                        if (targetPos < parentPanel.VerticalScroll.Minimum)
                        {
                            targetPos = parentPanel.VerticalScroll.Minimum;
                        }
                        //执行定位
                        parentPanel.VerticalScroll.Value = (int)targetPos;
                        parentPanel.VerticalScroll.Value = (int)targetPos;
                        // SetChartLocationByScrollBar then moves the chart to match the new scroll
                        // value.
                        SetChartLocationByScrollBar(ref chart);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 单击某行打开详细信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDev_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // No detail window can open until detail history data has been loaded.
            if (histDetailData.IsEmpty())
            {
                return;
            }
            DataGridViewColumn dgvc = dataGridViewDev.Columns[e.ColumnIndex];
            #region 判断并进入按钮区域

            //处理按钮的点击(如果是按钮的话)
            if (dgvc.CellType == typeof(DataGridViewButtonCell))
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DataGridViewRow dgvr = dataGridViewDev.Rows[e.RowIndex];
                    DataGridViewButtonCell cell = (DataGridViewButtonCell)dgvr.Cells[e.ColumnIndex];

                    // A null Tag means PaintButtonCellByHistAlertType has not painted this cell,
                    // which includes the grayed cells of gateways and routers, so the click is
                    // ignored.
                    if (cell.Tag != null)
                    {
                        string devTag = (string)dgvr.Cells["DeviceTag"].Value;
                        #region 是YFGW410

                        // A gateway needs both an overview entry and a detail record. The detail
                        // window then opens modally in integrated mode, with the boolean flag set
                        // to true for a gateway.
                        HistOverviewDataForOne yfgwHistOverView = HistoryCommonMethod.GetHistOverviewDataByTagName(devTag, YFGW410HistDataList);
                        YFGWHistDetailData yfgwHistDetailData = histDetailData.FindYFGWHistData(devTag);
                        if (yfgwHistOverView != null && yfgwHistDetailData != null)
                        {
                            BBDevHistoryDetailWnd wnd = new BBDevHistoryDetailWnd(currentData, histDetailData, devTag, HistoryItemType.IntegratedWindow, true, accessor);
                            wnd.ShowDialog();
                            return;
                        }

                        #endregion

                        #region 是BackBoneRouter

                        // A backbone router opens the same window class with the flag set to
                        // false.
                        HistOverviewDataForOne bbrHistOverView = HistoryCommonMethod.GetHistOverviewDataByTagName(devTag, BBRHistDataList);
                        BBRHistDetailData bbrHistDetailData = histDetailData.FindBBRHistData(devTag);
                        if (bbrHistOverView != null && bbrHistDetailData != null)
                        {
                            BBDevHistoryDetailWnd wnd = new BBDevHistoryDetailWnd(currentData, histDetailData, devTag, HistoryItemType.IntegratedWindow, false, accessor);
                            wnd.ShowDialog();
                            return;
                        }
                        #endregion 是BackBoneRouter

                        #region 是Device
                        HistOverviewDataForOne devHistOverView = HistoryCommonMethod.GetHistOverviewDataByTagName(devTag, DevHistDataList);
                        DevHistDetailData devHistDetailData = histDetailData.FindDevHistData(devTag);
                        if (devHistOverView != null && devHistDetailData != null)
                        {
                            // The column name picks which history item the device window opens on.
                            HistoryItemType itemType = HistoryCommonMethod.GetItemTypeByString(dgvc.Name);
                            
                            FDevHistoryDetailWnd wnd = new FDevHistoryDetailWnd(currentData, histDetailData, devTag, itemType, accessor);
                            wnd.ShowDialog();
                        }
                        else
                        {
                            //添加LOG，为什么不能正确打开
                            if (devHistOverView == null)
                            {
                                Logger.Putlog(string.Format("History Detail Window for {0} Can't Open, Because Can't Find History Overview Data...", devTag), LogLevel.ERR);
                                Logger.Putlog("====YFGW410 List====", LogLevel.ERR);
                                foreach (HistOverviewDataForOne data in YFGW410HistDataList)
                                {
                                    Logger.Putlog(data.TagName, LogLevel.ERR);
                                }
                                Logger.Putlog("====BBR List====", LogLevel.ERR);
                                foreach (HistOverviewDataForOne data in BBRHistDataList)
                                {
                                    Logger.Putlog(data.TagName, LogLevel.ERR);
                                }
                                Logger.Putlog("====Device List====", LogLevel.ERR);
                                foreach (HistOverviewDataForOne data in DevHistDataList)
                                {
                                    Logger.Putlog(data.TagName, LogLevel.ERR);
                                }
                            }
                            else
                            {
                                Logger.Putlog(string.Format("History Detail Window for {0} Can't Open, Because Can't Find History Detail Data...", devTag), LogLevel.ERR);

                                Logger.Putlog("====YFGW410 List====", LogLevel.ERR);
                                foreach (YFGWHistDetailData data in histDetailData.YFGWHistDetailList)
                                {
                                    Logger.Putlog(data.YFGWTag, LogLevel.ERR);
                                }
                                Logger.Putlog("====BBR List====", LogLevel.ERR);
                                foreach (BBRHistDetailData data in histDetailData.BBRHistDetailList)
                                {
                                    Logger.Putlog(data.BBRTag, LogLevel.ERR);
                                }
                                Logger.Putlog("====Device List====", LogLevel.ERR);
                                foreach (DevHistDetailData data in histDetailData.DevHistDetailList)
                                {
                                    Logger.Putlog(data.DevTag, LogLevel.ERR);
                                }
                            }
                        }
                        #endregion 是Device
                    }
                }
            }
            #endregion
        }

        #endregion DataGrid界面相关

        #region Chart中的事件响应
        /// <summary>
        /// 鼠标离开Pub Loss
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chartPubLoss_MouseLeave(object sender, EventArgs e)
        {
            // 鼠标离开
            foreach (Series series in chartPubLoss.Series)
            {
                // All point borders are cleared and all X-axis labels reset to black, removing any
                // highlight left by chartPubLoss_MouseMove.
                foreach (DataPoint point in series.Points)
                {
                    point.BorderWidth = 0;
                }
            }
            foreach (CustomLabel label in chartPubLoss.ChartAreas[0].AxisX.CustomLabels)
            {
                label.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 鼠标进入Pub Loss
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chartPubLoss_MouseMove(object sender, MouseEventArgs e)
        {
            // Every move first clears all highlights. At most one item is then highlighted: the
            // hovered point or one axis label.
            HitTestResult ret = chartPubLoss.HitTest(e.X, e.Y);

            foreach (Series series in chartPubLoss.Series)
            {
                foreach (DataPoint point in series.Points)
                {
                    point.BorderWidth = 0;
                }
            }

            foreach (CustomLabel label in chartPubLoss.ChartAreas[0].AxisX.CustomLabels)
            {
                label.ForeColor = Color.Black;
            }

            if (ret.ChartElementType == ChartElementType.DataPoint)
            {
                DataPoint point = ret.Series.Points[ret.PointIndex];
                // The hovered bar gets a 3 px border in its own secondary back color.
                point.BorderColor = point.BackSecondaryColor;
                point.BorderWidth = 3;
            }
            else if (ret.ChartElementType == ChartElementType.AxisLabels)
            {
                CustomLabel label = (CustomLabel)ret.Object;
                //找到和Label相同的
                foreach (CustomLabel otherLabel in chartPubLoss.ChartAreas[0].AxisX.CustomLabels)
                {
                    if (String.Compare(label.Text, otherLabel.Text, true) == 0)
                    {
                        otherLabel.ForeColor = Color.FromArgb(51, 153, 255);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标离开Line Chart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chart_MouseLeave(object sender, EventArgs e)
        {
            Chart chart = (Chart)sender;
            // 恢复曲线宽度
            foreach (Series series in chart.Series)
            {
                // Only series and points that carry a Tag are restored, to a series width of 3 and
                // to a point border of 3 with marker size 6. Untagged items keep whatever they
                // have.
                if (series.Tag != null)
                {
                    series.BorderWidth = 3;
                }

                // 恢复标记大小
                foreach (DataPoint point in series.Points)
                {
                    if (point.Tag != null)
                    {
                        point.BorderWidth = 3;
                        point.MarkerSize = 6;
                    }
                }
            }

            // 恢复Label颜色
            foreach (CustomLabel label in chart.ChartAreas[0].AxisY.CustomLabels)
            {
                label.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 鼠标进入Line Chart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chart_MouseMove(object sender, MouseEventArgs e)
        {
            Chart chart = (Chart)sender;

            // Highlights are always reset to the base sizes before the hit test result is used, so
            // only one highlight is shown at a time.
            HitTestResult ret = chart.HitTest(e.X, e.Y);

            // 先无条件恢复
            foreach (Series series in chart.Series)
            {
                if (series.Tag != null)
                {
                    series.BorderWidth = 3;
                }

                foreach (DataPoint point in series.Points)
                {
                    if (point.Tag != null)
                    {
                        point.BorderWidth = 3;
                        point.MarkerSize = 6;
                    }
                }
            }
            foreach (CustomLabel label in chart.ChartAreas[0].AxisY.CustomLabels)
            {
                label.ForeColor = Color.Black;
            }

            if (ret.ChartElementType == ChartElementType.DataPoint)
            {
                //处理本身浮动

                foreach (DataPoint point in ret.Series.Points)
                {
                    if (point.Tag != null)
                    {
                        point.BorderWidth = 6;
                        point.MarkerSize = 12;
                    }
                }

                //并处理前趋后续浮动

                foreach (Series series in chart.Series)
                {
                    if (series.Tag != null && series.Tag is Series && (Series)series.Tag == ret.Series)
                    {
                        series.BorderWidth = 6;
                    }
                }
            }
            else if (ret.ChartElementType == ChartElementType.AxisLabels)
            {
                CustomLabel label = (CustomLabel)ret.Object;
                //找到和Label相同的
                foreach (CustomLabel otherLabel in chart.ChartAreas[0].AxisY.CustomLabels)
                {
                    if (String.Compare(label.Text, otherLabel.Text, true) == 0)
                    {
                        otherLabel.ForeColor = Color.FromArgb(51, 153, 255);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标按下Chart会调出设备详细信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chart_MouseDown(object sender, MouseEventArgs e)
        {
            // Does nothing until detail history data is loaded. Every window opened here is modal
            // and blocks until it is closed.
            if (histDetailData.IsEmpty())
            {
                return;
            }
            Chart chart = (Chart)sender;

            HitTestResult ret = chart.HitTest(e.X, e.Y);

            if(ret.ChartElementType == ChartElementType.DataPoint)
            {
                DataPoint point = ret.Series.Points[ret.PointIndex];
                if (point.Tag != null)
                {
                    // Tagged points carry the device's HistOverviewDataForOne, from which the tag
                    // name is read. The window opens only if detail data exists for that tag.
                    string tagName = ((HistOverviewDataForOne)point.Tag).TagName;
                    DevHistDetailData detailData = histDetailData.FindDevHistData(tagName);
                    if (detailData != null)
                    {
                        string seriesName = ret.Series.Name;
                        // The item type comes from the chart together with the clicked series
                        // name.
                        HistoryItemType type = GetItemTypeByChart(chart, seriesName);

                        FDevHistoryDetailWnd wnd = new FDevHistoryDetailWnd(currentData, histDetailData, tagName, type, accessor);
                        wnd.ShowDialog();
                    }
                }
            }
            else if (ret.ChartElementType == ChartElementType.AxisLabels)
            {
                CustomLabel label = (CustomLabel)ret.Object;
                if (label != null)
                {
                    string tagName = label.Text;
                    // Only the first '*' character is removed here, so "*TI101" becomes "TI101"
                    // and "A*B" becomes "AB". LocateDevInChartByTagName instead drops everything
                    // up to the '*'.
                    if (tagName.Contains("*"))
                    {
                        tagName = tagName.Remove(tagName.IndexOf("*"), 1);
                    }
                    HistOverviewDataForOne devHistOverView = HistoryCommonMethod.GetHistOverviewDataByTagName(tagName, DevHistDataList);
                    DevHistDetailData detailData = histDetailData.FindDevHistData(tagName);
                    if (devHistOverView != null && detailData != null)
                    {
                        // A label click has no series, so the item type comes from the chart
                        // alone, with an empty series name.
                        HistoryItemType type = GetItemTypeByChart(chart, string.Empty); 
                        FDevHistoryDetailWnd wnd = new FDevHistoryDetailWnd(currentData, histDetailData, tagName, type, accessor);
                        wnd.ShowDialog();
                    }
                }
            }
        }
        #endregion
    }
}
