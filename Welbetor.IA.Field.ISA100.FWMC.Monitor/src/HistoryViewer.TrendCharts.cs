using System;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Windows.Forms;
using System.Reflection;


namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class HistoryViewer : Form
    {
        /// <summary>
        /// Update chart for Interval
        /// </summary>
        private void UpdateIntervalChart()
        {
            // Any exception while rebuilding is logged and swallowed, so one failing chart does
            // not stop the other charts from updating.
            try
            {
                //Update chart
                chartInterval.BeginInit();
                // Init runs first because it sets the Y-axis range and interval that the custom
                // labels and series positions are computed from.
                InitIntervalChart();
                // Custom labels must exist before the series are built, because each device's row
                // position is looked up from its Y-axis custom label by tag.
                AddCustomLabelsForChart(ref chartInterval);
                UpdateSeriesForChartInterval(ref chartInterval);
                chartInterval.EndInit();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Init chart for Interval
        /// </summary>
        private void InitIntervalChart()
        {
            // These label texts must match the X-axis range set below: 0 to 20 with 10 as the
            // midpoint.
            labelMinInterval.Text = 0.ToString();                 //Init labelMin
            labelMidInterval.Text = 10.ToString();                //Init labelMid
            labelMaxInterval.Text = 20.ToString();                //Init labelMax

            HistoryCommonMethod.SetAxisesForChart(ref chartInterval, false); //Init axises for chart

            //Init XAxis information in chart
            Axis xAxis = chartInterval.ChartAreas[0].AxisX;
            // The X axis spans 0 to 20 in steps of 2, in the same units as the scaled interval
            // values (raw byte times 0.1).
            HistoryCommonMethod.SetAxis(ref xAxis, 0, 20, 2);

            //Init YAxis information in chart
            Axis yAxis = chartInterval.ChartAreas[0].AxisY;
            // Each device gets a band of 4 Y units. For example, 5 devices give a Y axis from 0 to
            // 20 with one device per step.
            double yStep = 4;
            int devNum = GetChartDevNum();
            HistoryCommonMethod.SetAxis(ref yAxis, 0, devNum * yStep, yStep);

            // Height, width and location depend on devNum and the axis set above, so these calls
            // must follow the axis setup.
            SetChartHeightByDevNum(ref chartInterval, devNum);  //Set chart meight for two scroll bars
            SetChartPlotWidthByDevTag(ref chartInterval);            //Set chart plot width by dev tag
            SetChartLocationByScrollBar(ref chartInterval);     //Set chart location by two scroll bars
            SetLabelsPositionByChart(chartInterval);            //Set labelMin, labelMid and labelMax location by chart
        }

        //Update series
        private void UpdateSeriesForChartInterval(ref Chart chart)
        {
            // This nests inside the caller's BeginInit/EndInit pair, so the chart redraws once,
            // after all series are replaced.
            chart.BeginInit();

            chart.Series.Clear();                               //Clear all series

            // When a subnet is selected, only devices found in currentData with a matching
            // NetworkID are drawn. With no selection, every device in DevHistDataList is drawn,
            // including devices not found in currentData.
            ushort selectedSubnetID = 0;                        //Get selected Subnet ID
            if (GetSelectedSubnetID(ref selectedSubnetID) == false)
            {
                foreach (var devHistData in DevHistDataList)    //Create new series
                {
                    AddSeriesForOneDevToChartInterval(ref chart, devHistData);
                }
            }
            else
            {
                foreach (var devHistData in DevHistDataList)    //Create new series
                {
                    var devInfo = GraphicCommonMethod.GetFieldDevByTag(devHistData.TagName, currentData);
                    if (devInfo != null && devInfo.General.NetworkID == selectedSubnetID)
                    {
                        AddSeriesForOneDevToChartInterval(ref chart, devHistData);
                    }
                }
            }

            //Display default point if there is no series (chart can only display chart area if exist series)
            if (chart.Series.Count == 0)
            {
                // This placeholder is a single unnamed point at (0, 0), so it does not use the
                // tag-based naming of the device series.
                Series series = new Series();
                DataPoint point = new DataPoint(0, 0);
                series.Points.Add(point);
                chart.Series.Add(series);
            }

            chart.EndInit();
        }

        /// <summary>
        /// Check whether all values of One Device are No Data
        /// </summary>
        private bool IsIntervalValueNoData(byte min, byte avg, byte max)
        {
            // 255 is the No Data marker for the interval bytes. A device counts as No Data only
            // when min, avg and max are all 255; if any one differs, the range is drawn.
            const byte noData = 255;
            //Check whether values are No Data
            //if values are No Data, return true
            if (min == noData && avg == noData && max == noData)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Add series for one device to chart
        /// </summary>
        private void AddSeriesForOneDevToChartInterval(ref Chart chart, HistOverviewDataForOne devHistData)
        {
            //Get custom label by device tag
            CustomLabel customLabel = GetCustomLabelByDevTag(chart.ChartAreas[0].AxisY, devHistData.TagName);
            // A device without a custom label on the Y axis has no row to be drawn in, so it is
            // skipped.
            if (customLabel == null)
            {
                return;
            }

            //Check whether current device needs to be drawn 
            if (IsDevNeedToDraw(chart, customLabel, devHistData) == false)
            {
                return;
            }

            double yInterval = chart.ChartAreas[0].AxisY.Interval;     //Get Y Axis Interval
            // This centres the row in the device's band. With the Y interval at 4, a label ending
            // at 8 puts the series at y = 6.
            double yValue = customLabel.ToPosition - (yInterval / 2);  //Position value for series in chart for Interval in two rows case

            //Create series for MaxMin if not all values are No Data
            if (IsIntervalValueNoData(devHistData.IntervalInfo.MinInterval, devHistData.IntervalInfo.AvgInterval, devHistData.IntervalInfo.MaxInterval) == false)
            {
                //Add data series for interval to chart
                Series seriesToAdd = HistoryCommonMethod.CreateDataSeriesForOneDevToChart(chart.ChartAreas[0], devHistData.IntervalInfo.MinInterval * 0.1, devHistData.IntervalInfo.AvgInterval * 0.1, devHistData.IntervalInfo.MaxInterval * 0.1, yValue, devHistData.IntervalInfo.IntervalState, devHistData);
                // The name is the metric prefix followed by the device tag, so it is unique per
                // device within this chart.
                seriesToAdd.Name = intervalSeriesName + devHistData.TagName;
                chart.Series.Add(seriesToAdd);

                //Create vertical line for  Start Point
                Color clr = HistoryCommonMethod.GetColorByAlertType(devHistData.IntervalInfo.IntervalState);
                // The min and max end lines use the same 0.1 scaling as the range, so they line up
                // with its ends.
                Series lineSeriesForSpecialPoint = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.IntervalInfo.MinInterval * 0.1, yValue, clr, seriesToAdd);
                chart.Series.Add(lineSeriesForSpecialPoint);

                //Create vertical line for  End Point
                Series lineSeriesForEndPoint = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.IntervalInfo.MaxInterval * 0.1, yValue, clr, seriesToAdd);
                chart.Series.Add(lineSeriesForEndPoint);
            }

            //Create series for Stale Limit
            Series seriesForStaleLimit = CreateStaleLimitSeriesForChartInterval(devHistData.IntervalInfo.StaleLimit, yValue, AppConst.IndexLineColor);
            chart.Series.Add(seriesForStaleLimit);
        }

        /// <summary>
        /// Create ICC Stale Limit Series
        /// </summary>
        private Series CreateStaleLimitSeriesForChartInterval(double xValue, double yValue, Color clr)
        {
            Series seriesToAdd = new Series()
            {
                ChartType       = SeriesChartType.Point,
                MarkerStyle     = MarkerStyle.Cross,
                MarkerSize      = 6,
                Color           = clr
            };

            // Any stale limit within 1e-6 of zero is plotted at 0.01 instead of exactly 0.
            if (Math.Abs(xValue - 0) < Math.Pow(10, -6))
            {
                xValue = 0.01;
            }

            //Add Point
            DataPoint point = new DataPoint(xValue, yValue);
            seriesToAdd.Points.Add(point);

            return seriesToAdd;
        }

        /// <summary>
        /// Update chart for Latency
        /// </summary>
        private void UpdateLatencyChart()
        {
            try
            {
                //Update chart
                chartLatency.BeginInit();
                InitLatencyChart();
                AddCustomLabelsForChart(ref chartLatency);
                UpdateSeriesForChartLatency(ref chartLatency);
                chartLatency.EndInit();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Init chart for Latency
        /// </summary>
        private void InitLatencyChart()
        {
            // These label texts must match the Latency X-axis range: 0 to 20 with 10 as the
            // midpoint.
            labelMinLatency.Text = 0.ToString();                //Init labelMin
            labelMidLatency.Text = 10.ToString();               //Init labelMid
            labelMaxLatency.Text = 20.ToString();               //Init labelMax

            HistoryCommonMethod.SetAxisesForChart(ref chartLatency, false); //Init axises for chart

            //Init XAxis information in chart
            Axis xAxis = chartLatency.ChartAreas[0].AxisX;
            HistoryCommonMethod.SetAxis(ref xAxis, 0, 20, 2);

            //Init YAxis information in chart
            Axis yAxis = chartLatency.ChartAreas[0].AxisY;
            double yStep = 4;
            // Same layout as the interval chart: 4 Y units per device.
            int devNum = GetChartDevNum();
            HistoryCommonMethod.SetAxis(ref yAxis, 0, devNum * yStep, yStep);

            SetChartHeightByDevNum(ref chartLatency, devNum);   //Set chart meight for two scroll bars
            SetChartPlotWidthByDevTag(ref chartLatency);             //Set chart plot width by dev tag
            SetChartLocationByScrollBar(ref chartLatency);      //Set chart location by two scroll bars
            SetLabelsPositionByChart(chartLatency);             //Set labelMin, labelMid and labelMax location by chart
        }

        //Update series
        private void UpdateSeriesForChartLatency(ref Chart chart)
        {
            chart.BeginInit();

            chart.Series.Clear();                               //Clear all series

            // The subnet filter works the same way as in the interval chart. Devices not found in
            // currentData are dropped only while a subnet is selected.
            ushort selectedSubnetID = 0;                        //Get selected Subnet ID
            if (GetSelectedSubnetID(ref selectedSubnetID) == false)
            {
                foreach (var devHistData in DevHistDataList)    //Create new series
                {
                    AddSeriesForOneDevToChartLatency(ref chart, devHistData);
                }
            }
            else
            {
                foreach (var devHistData in DevHistDataList)    //Create new series
                {
                    var devInfo = GraphicCommonMethod.GetFieldDevByTag(devHistData.TagName, currentData);
                    if (devInfo != null && devInfo.General.NetworkID == selectedSubnetID)
                    {
                        AddSeriesForOneDevToChartLatency(ref chart, devHistData);
                    }
                }
            }

            //Display default point if there is no series (chart can only display chart area if exist series)
            if (chart.Series.Count == 0)
            {
                Series series = new Series();
                DataPoint point = new DataPoint(0, 0);
                series.Points.Add(point);
                chart.Series.Add(series);
            }

            chart.EndInit();
        }

        /// <summary>
        /// Check whether all values of One Device are No Data
        /// </summary>
        private bool IsLatencyValueNoData(byte min, byte avg, byte max)
        {
            // 255 is the No Data marker for latency. All three values must equal it for the device
            // to be skipped.
            const byte noData = 255;
            //Check whether values are No Data
            //if values are No Data, return true
            if (min == noData && avg == noData && max == noData)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Add series for one device to chart
        /// </summary>
        private void AddSeriesForOneDevToChartLatency(ref Chart chart, HistOverviewDataForOne devHistData)
        {
            //Get custom label by device tag
            CustomLabel customLabel = GetCustomLabelByDevTag(chart.ChartAreas[0].AxisY, devHistData.TagName);
            if (customLabel == null)
            {
                return;
            }

            //Check whether current device needs to be drawn 
            if (IsDevNeedToDraw(chart, customLabel, devHistData) == false)
            {
                return;
            }

            //Check whether all values are No Data
            double yInterval = chart.ChartAreas[0].AxisY.Interval;     //Get Y Axis Interval
            // This centres the row in the device's band. With an interval of 4 and ToPosition 8, y
            // = 6.
            double yValue = customLabel.ToPosition - (yInterval / 2);  //Position value for series in chart for Latency in two rows case
            // Unlike the interval chart, latency draws no stale-limit marker, so a device whose
            // values are all No Data adds no series.
            if (IsLatencyValueNoData(devHistData.LatencyInfo.MinLatency, devHistData.LatencyInfo.AvgLatency, devHistData.LatencyInfo.MaxLatency) == false)
            {
                //Add data series for latency to chart
                Series seriesToAdd = HistoryCommonMethod.CreateDataSeriesForOneDevToChart(chart.ChartAreas[0], devHistData.LatencyInfo.MinLatency * 0.1, devHistData.LatencyInfo.AvgLatency * 0.1, devHistData.LatencyInfo.MaxLatency * 0.1, yValue, devHistData.LatencyInfo.LatencyState, devHistData);
                seriesToAdd.Name = latencySeriesName + devHistData.TagName;
                chart.Series.Add(seriesToAdd);

                //Create vertical line for Min Point
                Color clr = HistoryCommonMethod.GetColorByAlertType(devHistData.LatencyInfo.LatencyState);
                Series lineSeriesForMinPoint = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.LatencyInfo.MinLatency * 0.1, yValue, clr, seriesToAdd);
                chart.Series.Add(lineSeriesForMinPoint);

                //Create vertical line for Max Point
                Series lineSeriesForMaxPoint = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.LatencyInfo.MaxLatency * 0.1, yValue, clr, seriesToAdd);
                chart.Series.Add(lineSeriesForMaxPoint);
            }
        }

        /// <summary>
        /// Update chart for PER
        /// </summary>
        private void UpdatePERChart()
        {
            try
            {
                //Update chart
                chartPER.BeginInit();
                InitPERChart();
                AddCustomLabelsForChart(ref chartPER);
                UpdateSeriesForChartPER(ref chartPER);
                chartPER.EndInit();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Init chart for PER
        /// </summary>
        private void InitPERChart()
        {
            labelMinPER.Text = 0.ToString();                //Init labelMin
            // These label texts must match the PER X-axis range: 0 to 100 with 50 as the midpoint.
            labelMidPER.Text = 50.ToString();               //Init labelMid
            labelMaxPER.Text = 100.ToString();              //Init labelMax

            HistoryCommonMethod.SetAxisesForChart(ref chartPER, false); //Init axises for chart

            //Init XAxis information in chart
            Axis xAxis = chartPER.ChartAreas[0].AxisX;
            // The PER X axis runs from 0 to 100 in steps of 10. PER bytes are plotted unscaled.
            HistoryCommonMethod.SetAxis(ref xAxis, 0, 100, 10);

            //Init YAxis information in chart
            Axis yAxis = chartPER.ChartAreas[0].AxisY;
            double yStep = 4;
            int devNum = GetChartDevNum();
            HistoryCommonMethod.SetAxis(ref yAxis, 0, devNum * yStep, yStep);

            SetChartHeightByDevNum(ref chartPER, devNum);   //Set chart meight for two scroll bars
            SetChartPlotWidthByDevTag(ref chartPER);             //Set chart plot width by dev tag
            SetChartLocationByScrollBar(ref chartPER);      //Set chart location by two scroll bars
            SetLabelsPositionByChart(chartPER);             //Set labelMin, labelMid and labelMax location by chart
        }

        //Update series
        private void UpdateSeriesForChartPER(ref Chart chart)
        {
            chart.BeginInit();

            chart.Series.Clear();                               //Clear all series

            ushort selectedSubnetID = 0;                        //Get selected Subnet ID
            if (GetSelectedSubnetID(ref selectedSubnetID) == false)
            {
                foreach (var devHistData in DevHistDataList)    //Create new series
                {
                    AddSeriesForOneDevToChartPER(ref chart, devHistData);
                }
            }
            else
            {
                foreach (var devHistData in DevHistDataList)    //Create new series
                {
                    var devInfo = GraphicCommonMethod.GetFieldDevByTag(devHistData.TagName, currentData);
                    if (devInfo != null && devInfo.General.NetworkID == selectedSubnetID)
                    {
                        AddSeriesForOneDevToChartPER(ref chart, devHistData);
                    }
                }
            }

            //Display default point if there is no series (chart can only display chart area if exist series)
            if (chart.Series.Count == 0)
            {
                Series series = new Series();
                DataPoint point = new DataPoint(0, 0);
                series.Points.Add(point);
                chart.Series.Add(series);
            }

            chart.EndInit();
        }

        /// <summary>
        /// Check whether current value is No Data
        /// </summary>
        private bool IsPERValueNoData(byte min, byte avg, byte max)
        {
            // 255 marks No Data for both primary and secondary PER. The two rows are checked
            // separately, so one can be drawn without the other.
            const byte byteNoData = 255;
            //Whether values are No Data
            //if values are No Data, return true
            if (min == byteNoData && avg == byteNoData && max == byteNoData)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Add series for one device to chart
        /// </summary>
        private void AddSeriesForOneDevToChartPER(ref Chart chart, HistOverviewDataForOne devHistData)
        {
            //Get custom label by device tag
            CustomLabel customLabel = GetCustomLabelByDevTag(chart.ChartAreas[0].AxisY, devHistData.TagName);
            if (customLabel == null)
            {
                return;
            }

            //Check whether current device needs to be drawn 
            if (IsDevNeedToDraw(chart, customLabel, devHistData) == false)
            {
                return;
            }

            //Check whether all primary values are No Data
            double yInterval    = chart.ChartAreas[0].AxisY.Interval;     //Get Y Axis Interval
            // PER uses two rows per band. Primary sits a quarter interval below the label end:
            // with an interval of 4 and ToPosition 8, primary is at y = 7.
            double yValue       = customLabel.ToPosition - (yInterval / 4);   //Position value for series in chart for PER in two rows case
            if (IsPERValueNoData(devHistData.PrimaryPERInfo.MinPER, devHistData.PrimaryPERInfo.AvgPER, 
                    devHistData.PrimaryPERInfo.MaxPER) == false)
            {
                //Add data series for primary PER to chart
                Series seriesToAdd = HistoryCommonMethod.CreateDataSeriesForOneDevToChart(chart.ChartAreas[0], devHistData.PrimaryPERInfo.MinPER, devHistData.PrimaryPERInfo.AvgPER, devHistData.PrimaryPERInfo.MaxPER, yValue, devHistData.PrimaryPERInfo.PERState, devHistData);
                seriesToAdd.Name = priPERSeriesName + devHistData.TagName;
                chart.Series.Add(seriesToAdd);

                //Create vertical line for start Point
                Color clr = HistoryCommonMethod.GetColorByAlertType(devHistData.PrimaryPERInfo.PERState);
                Series lineSeriesForStartPoint = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.PrimaryPERInfo.MinPER, yValue, clr, seriesToAdd);
                chart.Series.Add(lineSeriesForStartPoint);

                //Create vertical line for End Point
                Series lineSeriesForEndPoint = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.PrimaryPERInfo.MaxPER, yValue, clr, seriesToAdd);
                chart.Series.Add(lineSeriesForEndPoint);
            }


            //Adjust yValue for series in chart for PER
            yValue = yValue - (yInterval / 2);                        

            //Check whether all secondary values are No Data
            if (IsPERValueNoData(devHistData.SecondaryPERInfo.MinPER, devHistData.SecondaryPERInfo.AvgPER,
                    devHistData.SecondaryPERInfo.MaxPER) == false)
            {
                //Add data series for secondary PER to chart
                Series seriesToAdd = HistoryCommonMethod.CreateDataSeriesForOneDevToChart(chart.ChartAreas[0], devHistData.SecondaryPERInfo.MinPER, devHistData.SecondaryPERInfo.AvgPER, devHistData.SecondaryPERInfo.MaxPER, yValue, devHistData.SecondaryPERInfo.PERState, devHistData);
                // The secondary prefix keeps this name distinct from the primary series of the
                // same device.
                seriesToAdd.Name = secPERSeriesName + devHistData.TagName;
                chart.Series.Add(seriesToAdd);

                //Create vertical line for start Point
                Color clr = HistoryCommonMethod.GetColorByAlertType(devHistData.SecondaryPERInfo.PERState);
                Series lineSeriesForStartPoint = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.SecondaryPERInfo.MinPER, yValue, clr, seriesToAdd);
                chart.Series.Add(lineSeriesForStartPoint);

                //Create vertical line for End Point
                Series lineSeriesForEndPoint = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.SecondaryPERInfo.MaxPER, yValue, clr, seriesToAdd);
                chart.Series.Add(lineSeriesForEndPoint);
            }
        }

        /// <summary>
        /// Update chart for RSSI
        /// </summary>
        private void UpdateRSSIChart()
        {
            try
            {
                //Update chart
                chartRSSI.BeginInit();
                InitRSSIChart();
                AddCustomLabelsForChart(ref chartRSSI);
                UpdateSeriesForChartRSSI(ref chartRSSI);
                chartRSSI.EndInit();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Init chart for RSSI
        /// </summary>
        private void InitRSSIChart()
        {
            // These label texts must match the RSSI X-axis range: -120 to -40 with -80 as the
            // midpoint.
            labelMinRSSI.Text = (-120).ToString();                //Init labelMin
            labelMidRSSI.Text = (-80).ToString();                //Init labelMid
            labelMaxRSSI.Text = (-40).ToString();               //Init labelMax

            HistoryCommonMethod.SetAxisesForChart(ref chartRSSI, false); //Init axises for chart

            //Init XAxis information in chart
            Axis xAxis = chartRSSI.ChartAreas[0].AxisX;
            // The RSSI X axis runs from -120 to -40 in steps of 10. RSSI values are plotted
            // unscaled.
            HistoryCommonMethod.SetAxis(ref xAxis, -120, -40, 10);

            //Init YAxis information in chart
            Axis yAxis = chartRSSI.ChartAreas[0].AxisY;
            double yStep = 4;
            int devNum = GetChartDevNum();
            HistoryCommonMethod.SetAxis(ref yAxis, 0, devNum * yStep, yStep);

            SetChartHeightByDevNum(ref chartRSSI, devNum);   //Set chart meight for two scroll bars
            SetChartPlotWidthByDevTag(ref chartRSSI);             //Set chart plot width by dev tag
            SetChartLocationByScrollBar(ref chartRSSI);      //Set chart location by two scroll bars
            SetLabelsPositionByChart(chartRSSI);             //Set labelMin, labelMid and labelMax location by chart
        }

        //Update series
        private void UpdateSeriesForChartRSSI(ref Chart chart)
        {
            chart.BeginInit();

            chart.Series.Clear();                               //Clear all series

            // This holds the selected subnet ID. The filter works the same way as in the other
            // charts.
            ushort selector = 0;
            if (!GetSelectedSubnetID(ref selector))
            {
                foreach (var devHistData in DevHistDataList)    //Create new series
                {
                    AddSeriesForOneDevToChartRSSI(ref chart, devHistData);
                }
            }
            else
            {
                foreach (var devHistData in DevHistDataList)    //Create new series
                {
                    FieldDevData devData = GraphicCommonMethod.GetFieldDevByTag(devHistData.TagName, currentData);
                    if (devData != null && devData.General.NetworkID == selector)
                        AddSeriesForOneDevToChartRSSI(ref chart, devHistData);
                }
            }

            //Display default point if there is no series (chart can only display chart area if exist series)
            if (chart.Series.Count == 0)
            {
                Series series = new Series();
                DataPoint point = new DataPoint(0, 0);
                series.Points.Add(point);
                chart.Series.Add(series);
            }

            chart.EndInit();
        }

        /// <summary>
        /// Check whether current value is No Data
        /// </summary>
        private bool IsRSSIValueNoData(short min, short avg, short max)
        {
            // -192 marks No Data for the signed RSSI values. The marker differs from the
            // byte-valued charts because RSSI is a short.
            const short shortNoData = -192;
            //Whether values are No Data
            //if values are No Data, return true
            if (min == shortNoData && avg == shortNoData && max == shortNoData)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Add series for one device to chart
        /// </summary>
        private void AddSeriesForOneDevToChartRSSI(ref Chart chart, HistOverviewDataForOne devHistData)
        {
            //Get custom label by device tag
            CustomLabel customLabel = GetCustomLabelByDevTag(chart.ChartAreas[0].AxisY, devHistData.TagName);
            if (customLabel == null)
            {
                return;
            }

            //Check whether current device needs to be drawn 
            if (IsDevNeedToDraw(chart, customLabel, devHistData) == false)
            {
                return;
            }


            //Check whether all primary values are No Data
            double yInterval = chart.ChartAreas[0].AxisY.Interval;     //Get Y Axis Interval
            // Same two-row layout as PER: primary is a quarter interval below the label end, and
            // secondary is a further half interval below.
            double yValue    = customLabel.ToPosition - (yInterval / 4);   //Position value for series in chart for RSSI in two rows case
            if (IsRSSIValueNoData(devHistData.PrimaryRSSIInfo.MinRSSI, devHistData.PrimaryRSSIInfo.AvgRSSI, devHistData.PrimaryRSSIInfo.MaxRSSI) == false)
            {
                //Add data series for primary RSSI to chart
                Series seriesToAdd = HistoryCommonMethod.CreateDataSeriesForOneDevToChart(chart.ChartAreas[0], devHistData.PrimaryRSSIInfo.MinRSSI, devHistData.PrimaryRSSIInfo.AvgRSSI, devHistData.PrimaryRSSIInfo.MaxRSSI, yValue, devHistData.PrimaryRSSIInfo.RSSIState, devHistData);
                seriesToAdd.Name = priRSSISeriesName + devHistData.TagName;
                chart.Series.Add(seriesToAdd);

                //Create vertical line for start Point
                Color clr = HistoryCommonMethod.GetColorByAlertType(devHistData.PrimaryRSSIInfo.RSSIState);
                Series lineSeriesForStartPoint = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.PrimaryRSSIInfo.MinRSSI, yValue, clr, seriesToAdd);
                chart.Series.Add(lineSeriesForStartPoint);

                //Create vertical line for End Point
                Series lineSeriesForEndPoint = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.PrimaryRSSIInfo.MaxRSSI, yValue, clr, seriesToAdd);
                chart.Series.Add(lineSeriesForEndPoint);
            }


            //Adjust yValue for series in chart for RSSI
            yValue = yValue - (yInterval / 2);

            //Check whether all secondary RSSI values are No Data
            if (IsRSSIValueNoData(devHistData.SecondaryRSSIInfo.MinRSSI, devHistData.SecondaryRSSIInfo.AvgRSSI, devHistData.SecondaryRSSIInfo.MaxRSSI) == false)
            {
                //Add data series for secondary RSSI to chart
                Series seriesToAdd = HistoryCommonMethod.CreateDataSeriesForOneDevToChart(chart.ChartAreas[0], devHistData.SecondaryRSSIInfo.MinRSSI, devHistData.SecondaryRSSIInfo.AvgRSSI, devHistData.SecondaryRSSIInfo.MaxRSSI, yValue, devHistData.SecondaryRSSIInfo.RSSIState, devHistData);
                seriesToAdd.Name = secRSSISeriesName + devHistData.TagName;
                chart.Series.Add(seriesToAdd);

                //Create vertical line for start Point
                Color clr = HistoryCommonMethod.GetColorByAlertType(devHistData.SecondaryRSSIInfo.RSSIState);
                Series lineSeriesForStartPoint = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.SecondaryRSSIInfo.MinRSSI, yValue, clr, seriesToAdd);
                chart.Series.Add(lineSeriesForStartPoint);

                //Create vertical line for End Point
                Series lineSeriesForEndPoint = HistoryCommonMethod.CreateVerticalLineSeriesForEndPoint(devHistData.SecondaryRSSIInfo.MaxRSSI, yValue, clr, seriesToAdd);
                chart.Series.Add(lineSeriesForEndPoint);
            }
        }


        /// <summary>
        /// Update chart for CCABackOff
        /// </summary>
        private void UpdateCCABackOffChart()
        {
            try
            {
                //Update chart
                chartCCABackoff.BeginInit();
                InitCCABackoffChart();
                AddCustomLabelsForChart(ref chartCCABackoff);
                UpdateSeriesForChartCCABackoff(ref chartCCABackoff);
                chartCCABackoff.EndInit();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Init chart for CCABackoff
        /// </summary>
        private void InitCCABackoffChart()
        {
            labelMinCCA.Text = 0.ToString();                //Init labelMin
            labelMidCCA.Text = 50.ToString();               //Init labelMid
            // These label texts must match the CCA backoff X-axis range: 0 to 100 with 50 as the
            // midpoint.
            labelMaxCCA.Text = 100.ToString();              //Init labelMax

            HistoryCommonMethod.SetAxisesForChart(ref chartCCABackoff, false); //Init axises for chart

            //Init XAxis information in chart
            Axis xAxis = chartCCABackoff.ChartAreas[0].AxisX;
            // The CCA backoff X axis runs from 0 to 100 in steps of 10.
            HistoryCommonMethod.SetAxis(ref xAxis, 0, 100, 10);

            //Init YAxis information in chart
            Axis yAxis = chartCCABackoff.ChartAreas[0].AxisY;
            double yStep = 4;
            int devNum = GetChartDevNum();
            HistoryCommonMethod.SetAxis(ref yAxis, 0, devNum * yStep, yStep);

            SetChartHeightByDevNum(ref chartCCABackoff, devNum);   //Set chart meight for two scroll bars
            SetChartPlotWidthByDevTag(ref chartCCABackoff);             //Set chart plot width by dev tag
            SetChartLocationByScrollBar(ref chartCCABackoff);      //Set chart location by two scroll bars
            SetLabelsPositionByChart(chartCCABackoff);             //Set labelMin, labelMid and labelMax location by chart
        }

        //Update series
        private void UpdateSeriesForChartCCABackoff(ref Chart chart)
        {
            chart.BeginInit();

            chart.Series.Clear();                               //Clear all series

            // The subnet filter works the same way as in the other charts.
            ushort selectedSubnetID = 0;                        //Get selected Subnet ID
            if (GetSelectedSubnetID(ref selectedSubnetID) == false)
            {
                foreach (var devHistData in DevHistDataList)    //Create new series
                {
                    AddSeriesForOneDevToChartCCABackoff(ref chart, devHistData);
                }
            }
            else
            {
                foreach (var devHistData in DevHistDataList)    //Create new series
                {

                    var devInfo = GraphicCommonMethod.GetFieldDevByTag(devHistData.TagName, currentData);
                    if (devInfo != null && devInfo.General.NetworkID == selectedSubnetID)
                    {
                        AddSeriesForOneDevToChartCCABackoff(ref chart, devHistData);
                    }
                }
            }

            //Display default point if there is no series (chart can only display chart area if exist series)
            if (chart.Series.Count == 0)
            {
                Series series = new Series();
                DataPoint point = new DataPoint(0, 0);
                series.Points.Add(point);
                chart.Series.Add(series);
            }

            chart.EndInit();
        }

        /// <summary>
        /// Check whether all values of One Device are No Data
        /// </summary>
        private bool IsCCABackoffValueNoData(byte min, byte avg, byte max)
        {
            // For CCA backoff, 0 is the No Data marker, not 255. All three values at zero
            // therefore count as No Data.
            const byte byteNoData = 0x00;
            //Check whether values are No Data
            //if values are No Data, return true
            if (min == byteNoData && avg == byteNoData && max == byteNoData)
            {
                return true;
            }
            return false;
        }
    }
}
