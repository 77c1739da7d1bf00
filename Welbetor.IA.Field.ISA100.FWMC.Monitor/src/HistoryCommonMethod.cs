/*
 * Static helpers for a history viewer that turn per-device status into what the screen shows. Some
 * methods compare measured values with alert thresholds to get a HistoryViewerAlerTypes value.
 * Others map that value to icons, colors, chart marker styles and tooltip text. The rest build and
 * style chart series and axes. The class keeps no state, so calls do not affect one another except
 * through the chart objects passed in. The axis label helpers read Minimum, Maximum and Interval
 * and then clear CustomLabels, so those settings must be in place first. Calling SetAxis
 * afterwards would wipe the labels they add.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Welbetor.IA.Field.ISA100.FWMC.Monitor.Properties;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// Has no fields; every member is public static and works only on its arguments and on resource
    /// or AppConst values.
    /// </summary>
    public class HistoryCommonMethod
    {
        /// <summary>
        /// Picks the SM_ image for Normal, Warning, Bad or Unknown. Any other value, such as NA or
        /// None, falls to default and returns null, so callers must allow a null image.
        /// </summary>
        public static Image CreateSMIconByHistAlerttype(HistoryViewerAlerTypes alertType)
        {
            Image img = null;
            switch (alertType)
            {
                case HistoryViewerAlerTypes.Normal:
                    img = ISA100NodeImageLib.SM_Normal;
                    break;
                case HistoryViewerAlerTypes.Warning:
                    img = ISA100NodeImageLib.SM_Warning;
                    break;
                case HistoryViewerAlerTypes.Bad:
                    img = ISA100NodeImageLib.SM_Bad;
                    break;
                case HistoryViewerAlerTypes.Unknown:
                    img = ISA100NodeImageLib.SM_Unknown;
                    break;
                default:
                    break;
            }

            return img;
        }

        /// <summary>
        /// Same mapping as the SM_ version but over the BBR_ image set; returns null for values
        /// outside the four listed cases.
        /// </summary>
        public static Image CreateBBRIconByHistAlerttype(HistoryViewerAlerTypes alertType)
        {
            Image img = null;
            switch (alertType)
            {
                case HistoryViewerAlerTypes.Normal:
                    img = ISA100NodeImageLib.BBR_Normal;
                    break;
                case HistoryViewerAlerTypes.Warning:
                    img = ISA100NodeImageLib.BBR_Warning;
                    break;
                case HistoryViewerAlerTypes.Bad:
                    img = ISA100NodeImageLib.BBR_Bad;
                    break;
                case HistoryViewerAlerTypes.Unknown:
                    img = ISA100NodeImageLib.BBR_Unknown;
                    break;
                default:
                    break;
            }

            return img;
        }

        /// <summary>
        /// Same mapping over the IO_ image set; NA, None and other values give null.
        /// </summary>
        public static Image CreateIOIconByHistAlerttype(HistoryViewerAlerTypes alertType)
        {
            Image img = null;
            switch (alertType)
            {
                case HistoryViewerAlerTypes.Normal:
                    img = ISA100NodeImageLib.IO_Normal;
                    break;
                case HistoryViewerAlerTypes.Warning:
                    img = ISA100NodeImageLib.IO_Warning;
                    break;
                case HistoryViewerAlerTypes.Bad:
                    img = ISA100NodeImageLib.IO_Bad;
                    break;
                case HistoryViewerAlerTypes.Unknown:
                    img = ISA100NodeImageLib.IO_Unknown;
                    break;
                default:
                    break;
            }

            return img;
        }

        /// <summary>
        /// Same mapping over the RT_ image set; NA, None and other values give null.
        /// </summary>
        public static Image CreateRouterIconByHistAlerttype(HistoryViewerAlerTypes alertType)
        {
            Image img = null;
            switch (alertType)
            {
                case HistoryViewerAlerTypes.Normal:
                    img = ISA100NodeImageLib.RT_Normal;
                    break;
                case HistoryViewerAlerTypes.Warning:
                    img = ISA100NodeImageLib.RT_Warning;
                    break;
                case HistoryViewerAlerTypes.Bad:
                    img = ISA100NodeImageLib.RT_Bad;
                    break;
                case HistoryViewerAlerTypes.Unknown:
                    img = ISA100NodeImageLib.RT_Unknown;
                    break;
                default:
                    break;
            }

            return img;
        }

        /// <summary>
        /// Generic status badge from Resources rather than ISA100NodeImageLib. The switch has no
        /// default, so NA and None leave img null.
        /// </summary>
        public static Image GetImageByHistAlerttype(HistoryViewerAlerTypes alertType)
        {
            Image img = null;

            switch (alertType)
            {
                case HistoryViewerAlerTypes.Bad:
                    img = Resources.Error_1;
                    break;
                case HistoryViewerAlerTypes.Normal:
                    img = Resources.Success_1;
                    break;
                case HistoryViewerAlerTypes.Warning:
                    img = Resources.Warning_1;
                    break;
                case HistoryViewerAlerTypes.Unknown:
                    img = Resources.Question_1;
                    break;
            }

            return img;
        }

        /// <summary>
        /// Returns the power icon and writes the matching text into toolTipString. toolTipString is
        /// always assigned on both branches, so the caller's prior value never survives.
        /// </summary>
        public static Image GetYFGWPowerImageAndToolTip(YFGWData yfgw, ref string toolTipString)
        {
            Image img = null;

            // All three conditions must hold for Unknown. If both the system manager and the
            // gateway join status are Disconnected but YFGWStatus is 0, the result is still Line
            // Powered.
            if (StatusJudge.JoinStatusJudge(yfgw.General.SystemManager.JoinStatus) == "Disconnected" &&
                StatusJudge.JoinStatusJudge(yfgw.General.Gateway.JoinStatus) == "Disconnected" &&
                yfgw.General.YFGWStatus != 0)
            {
                img = Resources.Unknown;
                toolTipString = "Unknown";
            }
            else
            {
                img = Resources.LinePowered;
                toolTipString = "Line Powered";
            }

            return img;
        }

        /// <summary>
        /// BBR power depends only on its own join status: Disconnected gives Unknown, anything else
        /// gives Line Powered. toolTipString is always overwritten.
        /// </summary>
        public static Image GetBBRPowerImageAndToolTip(BBRData bbr, ref string toolTipString)
        {
            Image img = null;

            if (StatusJudge.JoinStatusJudge(bbr.General.JoinStatus) == "Disconnected")
            {
                img = Resources.Unknown;
                toolTipString = "Unknown";
            }
            else
            {
                img = Resources.LinePowered;
                toolTipString = "Line Powered";
            }

            return img;
        }
        /// <summary>
        /// Picks a battery or line-power icon and tooltip for a field device. Join status is
        /// checked first: a Disconnected device shows Unknown regardless of powerAlertType.
        /// Otherwise the alert type chooses between the plain and the _Warning image sets. Only
        /// some combinations assign anything, so the caller must handle a null image and an
        /// unchanged toolTipString.
        /// </summary>
        public static Image GetDevPowerImageAndToolTip(FieldDevData dev, HistoryViewerAlerTypes powerAlertType, MNTPowerSupplyStatus powerSuppySts, ref string toolTipString)
        {
            Image img = null;

            if (StatusJudge.JoinStatusJudge(dev.General.JoinStatus) == "Disconnected")
            {
                img = Resources.Unknown;
                toolTipString = "Unknown";
            }
            else
            {
                // Bad and NA reach default, so the result is null and toolTipString is left
                // unchanged.
                switch (powerAlertType)
                {
                    case HistoryViewerAlerTypes.Normal:
                        // Under Normal, any status other than LinePowered, 100-75 or 75-25 falls
                        // to the last else and shows the 25-0% image.
                        if (powerSuppySts == MNTPowerSupplyStatus.LinePowered)
                        {
                            img = Resources.LinePowered;
                            toolTipString = "Line Powered";
                        }
                        else if (powerSuppySts == MNTPowerSupplyStatus.Percent100To75)
                        {
                            img = Resources._100To75Percent;
                            // The tooltip joins range and remaining life with no space before
                            // "days". For example "100-75%," + "120" + "days" gives
                            // "100-75%,120days"; the number text comes from ToMNTStr with
                            // StrType.BatteryLife.
                            toolTipString = "100-75%," + (dev.General.BatteryLife).ToMNTStr(StrType.BatteryLife) + "days";
                        }
                        else if (powerSuppySts == MNTPowerSupplyStatus.Percent75To25)
                        {
                            img = Resources._75To25Percent;
                            toolTipString = "75-25%," + (dev.General.BatteryLife).ToMNTStr(StrType.BatteryLife) + "days";
                        }
                        else
                        {
                            img = Resources._25To0Percent;
                            toolTipString = "25-0%," + (dev.General.BatteryLife).ToMNTStr(StrType.BatteryLife) + "days";
                        }
                        break;

                    case HistoryViewerAlerTypes.Warning:
                        // Under Warning there is no LinePowered branch and no final else. A
                        // LinePowered or unlisted supply status leaves img null and toolTipString
                        // unchanged.
                        if (powerSuppySts == MNTPowerSupplyStatus.Percent100To75)
                        {
                            img = Resources._100To75Percent_Warning;
                            toolTipString = "100-75%," + (dev.General.BatteryLife).ToMNTStr(StrType.BatteryLife) + "days";
                        }
                        else if (powerSuppySts == MNTPowerSupplyStatus.Percent75To25)
                        {
                            img = Resources._75To25Percent_Warning;
                            toolTipString = "75-25%," + (dev.General.BatteryLife).ToMNTStr(StrType.BatteryLife) + "days";
                        }
                        else if (powerSuppySts == MNTPowerSupplyStatus.Percent25To0)
                        {
                            img = Resources._25To0Percent_Warning;
                            toolTipString = "25-0%," + (dev.General.BatteryLife).ToMNTStr(StrType.BatteryLife) + "days";
                        }
                        break;

                    // Unknown alert type overrides the supply status entirely.
                    case HistoryViewerAlerTypes.Unknown:
                        img = Resources.Unknown;
                        toolTipString = "Unknown";
                        break;
                    default:
                        break;
                }
            }

            return img;
        }

        /// <summary>
        /// Writes a light/main color pair for gradient fills through the two ref parameters.
        /// Unknown, None and other values hit default and leave both colors exactly as the caller
        /// passed them.
        /// </summary>
        public static void GetGradientColor(HistoryViewerAlerTypes alertType, ref Color lightColor, ref Color mainColor)
        {
            switch (alertType)
            {
                case HistoryViewerAlerTypes.Normal:
                    lightColor = AppConst.LightGreenColor;
                    mainColor = AppConst.MainGreenColor;
                    break;
                case HistoryViewerAlerTypes.Warning:
                    lightColor = AppConst.LightYellowColor;
                    mainColor = AppConst.MainYellowColor;
                    break;
                case HistoryViewerAlerTypes.Bad:
                    lightColor = AppConst.LightRedColor;
                    mainColor = AppConst.MainRedColor;
                    break;
                // NA uses the gray pair, which keeps disabled items visually distinct from the
                // three severity colors.
                case HistoryViewerAlerTypes.NA:
                    lightColor = AppConst.MainGrayColor;
                    mainColor = AppConst.DarkGrayColor;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Single main color for a chart line or marker. It starts as default(Color), which is
        /// Color.Empty. None, Unknown and unlisted values return that empty color.
        /// </summary>
        public static Color GetColorByAlertType(HistoryViewerAlerTypes alertType)
        {
            Color c = new Color();

            switch (alertType)
            {
                case HistoryViewerAlerTypes.Normal:
                    c = AppConst.MainGreenColor;
                    break;
                case HistoryViewerAlerTypes.Warning:
                    c = AppConst.MainYellowColor;
                    break;
                case HistoryViewerAlerTypes.Bad:
                    c = AppConst.MainRedColor;
                    break;
                case HistoryViewerAlerTypes.NA:
                    c = AppConst.DarkGrayColor;
                    break;
                case HistoryViewerAlerTypes.None:
                default:
                    break;
            }

            return c;
        }

        /// <summary>
        /// Combines primary and secondary PER results by fixed precedence: Bad, then Warning, then
        /// Normal, then None, then NA. The worst of the pair wins. For example, Warning with Bad
        /// gives Bad, Normal with NA gives Normal, and None with NA gives None. Only a pair that
        /// matches none of the first four, such as NA with NA or Unknown with NA, reaches NA.
        /// </summary>
        public static HistoryViewerAlerTypes GetPERAlertTypeByPrimAndSec(HistoryViewerAlerTypes primPERAlertType, HistoryViewerAlerTypes secPERAlertType)
        {
            // This initial value is always replaced by one of the branches below.
            HistoryViewerAlerTypes alertType = HistoryViewerAlerTypes.Normal;

            if (primPERAlertType == HistoryViewerAlerTypes.Bad || secPERAlertType == HistoryViewerAlerTypes.Bad)
            {
                alertType = HistoryViewerAlerTypes.Bad;
            }
            else if (primPERAlertType == HistoryViewerAlerTypes.Warning || secPERAlertType == HistoryViewerAlerTypes.Warning)
            {
                alertType = HistoryViewerAlerTypes.Warning;
            }
            else if (primPERAlertType == HistoryViewerAlerTypes.Normal || secPERAlertType == HistoryViewerAlerTypes.Normal)
            {
                alertType = HistoryViewerAlerTypes.Normal;
            }
            else if (primPERAlertType == HistoryViewerAlerTypes.None || secPERAlertType == HistoryViewerAlerTypes.None)
            {
                alertType = HistoryViewerAlerTypes.None;
            }
            else
            {
                alertType = HistoryViewerAlerTypes.NA;
            }

            return alertType;
        }

        /// <summary>
        /// Builds the multi-line tooltip shown for a threshold set. For Peer it returns just the
        /// alert type name and never reads threshold, so threshold may be null only in that case.
        /// </summary>
        public static string FormatAlertThresholdToolTipString(CommunicationAlertType commAlertType, AlertThreshold threshold)
        {
            string tooltipString = string.Empty;

            if (commAlertType == CommunicationAlertType.Peer)
            {
                tooltipString = MNTStringFunc.GetStringFromCommAlertType(commAlertType);
            }
            else
            {
                // Each metric line shows either "Disable" or its formatted value, depending on
                // that metric's own Enabled flag. The flags are independent, so any mix can
                // appear.
                string strLabel = "Threshold " + MNTStringFunc.GetStringFromCommAlertType(commAlertType);
                string strPubloss = "Publication Loss = ";
                if (!threshold.PublicationLossEnabled)
                {
                    strPubloss = strPubloss + "Disable";
                }
                else
                {
                    strPubloss = strPubloss + threshold.PublicationLoss.ToMNTStr(StrType.PublicationLoss);
                }
                string strInterval = "Interval = ";
                if (!threshold.IntervalEnabled)
                {
                    strInterval = strInterval + "Disable";
                }
                else
                {
                    strInterval = strInterval + threshold.Interval.ToMNTStr(StrType.Interval);
                }
                string strLatency = "Latency = ";
                if (!threshold.LatencyEnabled)
                {
                    strLatency = strLatency + "Disable";
                }
                else
                {
                    strLatency = strLatency + threshold.Latency.ToMNTStr(StrType.Latency);
                }
                string strPER = "PER = ";
                if (!threshold.PEREnabled)
                {
                    strPER = strPER + "Disable";
                }
                else
                {
                    strPER = strPER + threshold.PER.ToMNTStr(StrType.PER);
                }
                string strRSSI = "RSSI = ";
                if (!threshold.RSSIEnabled)
                {
                    strRSSI = strRSSI + "Disable";
                }
                else
                {
                    strRSSI = strRSSI + threshold.RSSI.ToMNTStr(StrType.RSSI);
                }

                // Six lines joined by "\n" in a fixed order: label, publication loss, interval,
                // latency, PER, RSSI. For example, with only PER enabled: "Threshold
                // X\nPublication Loss = Disable\nInterval = Disable\nLatency = Disable\nPER =
                // 5\nRSSI = Disable", where the PER text comes from ToMNTStr.
                tooltipString = string.Format("{0}\n{1}\n{2}\n{3}\n{4}\n{5}", strLabel, strPubloss, strInterval, strLatency, strPER, strRSSI);

            }

            return tooltipString;
        }

        /// <summary>
        /// Tooltip text "alert, role", built from the alert type name and the YFGW record's
        /// DevRole.
        /// </summary>
        public static string FormatSMIconToolTipString(HistoryViewerAlerTypes alertType, YFGWData yfgw)
        {
            string alertTypeStr = MNTStringFunc.GetStringFromAlertType(alertType);

            string roleStr = MNTStringFunc.GetStringByDevRole(yfgw.General.DevRole);

            return string.Format("{0}, {1}", alertTypeStr, roleStr);
        }

        /// <summary>
        /// Same "alert, role" format as the SM tooltip, taken from the BBR record's DevRole.
        /// </summary>
        public static string FormatBBRIconToolTipString(HistoryViewerAlerTypes alertType, BBRData bbr)
        {
            string alertTypeStr = MNTStringFunc.GetStringFromAlertType(alertType);

            string roleStr = MNTStringFunc.GetStringByDevRole(bbr.General.DevRole);

            return string.Format("{0}, {1}", alertTypeStr, roleStr);
        }

        /// <summary>
        /// Field device tooltip adds hop count and an optional Duocast tag. For example, with hop
        /// count 2 and Duocast enabled: "Normal, &lt;role&gt;, Hop Count:2 Duocast"; with Duocast
        /// disabled the trailing part is empty.
        /// </summary>
        public static string FormatFDIconToolTipString(HistoryViewerAlerTypes alertType, FieldDevData dev)
        {
            string alertTypeStr = MNTStringFunc.GetStringFromAlertType(alertType);

            string roleStr = MNTStringFunc.GetStringByDevRole(dev.General.DevRole);

            string hopCount = string.Format("Hop Count:{0}", dev.General.HopCount);

            string strDupocast = string.Empty;
            if (dev.General.DuocastEnabled)
            {
                strDupocast = " Duocast";
            }

            return string.Format("{0}, {1}, {2}{3}", alertTypeStr, roleStr, hopCount, strDupocast);
        }

        /// <summary>
        /// Linear search returning the first entry whose TagName equals tagName under ordinal
        /// string equality. Returns null when nothing matches or the list is empty. A null list
        /// makes foreach throw NullReferenceException. With duplicate tag names, only the earliest
        /// entry is ever found.
        /// </summary>
        public static HistOverviewDataForOne GetHistOverviewDataByTagName(string tagName, List<HistOverviewDataForOne> histDataList)
        {
            HistOverviewDataForOne histOverDta = null;

            foreach (HistOverviewDataForOne ovData in histDataList)
            {
                if (ovData.TagName == tagName)
                {
                    histOverDta = ovData;
                    break;
                }
            }

            return histOverDta;
        }

        /// <summary>
        /// Builds one horizontal line series for a device at height yValue with three points: min,
        /// mid and max x. Only the middle point gets a visible marker. Color and marker shape both
        /// come from alertType. All three points carry devHistData in Tag, so code reading any
        /// point's Tag gets the device record.
        /// </summary>
        public static System.Windows.Forms.DataVisualization.Charting.Series CreateDataSeriesForOneDevToChart(System.Windows.Forms.DataVisualization.Charting.ChartArea area,
            double minxValue, double midxValue, double maxxValue, double yValue, HistoryViewerAlerTypes alertType, HistOverviewDataForOne devHistData)
        {
            System.Windows.Forms.DataVisualization.Charting.Series data = new System.Windows.Forms.DataVisualization.Charting.Series();
            data.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            data.ChartArea = area.Name;
            data.BorderWidth = 3;

            // For None or Unknown this is Color.Empty and the marker stays None, so the line has
            // no explicit color and no mid marker.
            Color clr = GetColorByAlertType(alertType);
            System.Windows.Forms.DataVisualization.Charting.MarkerStyle ms = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;

            // ms is passed by ref and starts as None. Alert types outside the helper's switch
            // leave it None.
            GetMidMarkerStyleByAlertType(alertType, ref ms);

            data.Color = clr;

            System.Windows.Forms.DataVisualization.Charting.DataPoint dp = new System.Windows.Forms.DataVisualization.Charting.DataPoint();
            dp.SetValueXY(minxValue, yValue);
            // End points are kept marker-free so a device segment shows a single symbol at its
            // midpoint.
            dp.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            dp.MarkerColor = clr;
            dp.MarkerSize = 6;
            dp.Tag = devHistData;
            data.Points.Add(dp);
            dp = new System.Windows.Forms.DataVisualization.Charting.DataPoint();
            dp.SetValueXY(midxValue, yValue);
            dp.MarkerStyle = ms;
            dp.MarkerColor = clr;
            dp.MarkerSize = 6;
            dp.Tag = devHistData;

            data.Points.Add(dp);
            dp = new System.Windows.Forms.DataVisualization.Charting.DataPoint();
            dp.SetValueXY(maxxValue, yValue);
            dp.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            dp.MarkerColor = clr;
            dp.MarkerSize = 6;
            dp.Tag = devHistData;
            data.Points.Add(dp);

            return data;
        }

        /// <summary>
        /// Creates a short vertical tick at an end of a device line. All points share one x, and y
        /// spans yValue-0.5 to yValue+0.5, a height of 1 centered on the row. For example, yValue 3
        /// gives (x,3), (x,2.5), (x,3.5). Tag links the tick back to the data series it belongs to.
        /// </summary>
        public static System.Windows.Forms.DataVisualization.Charting.Series CreateVerticalLineSeriesForEndPoint(double xValue, double yValue, Color clr, System.Windows.Forms.DataVisualization.Charting.Series dataSer)
        {
            System.Windows.Forms.DataVisualization.Charting.Series line = new Series() { ChartType = SeriesChartType.Line, BorderWidth = 3 };
            // An x within 1e-6 of zero is nudged to 0.01; for example 0.0000004 becomes 0.01,
            // while 0.5 is left unchanged.
            if (Math.Abs(xValue - 0.0) < Math.Pow(10, -6))
            {
                xValue = 0.01;
            }
            // Points go center, bottom, top, so the drawn line runs down to the lower end and then
            // back up to the upper end, covering the full span.
            line.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(xValue, yValue));
            line.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(xValue, yValue - 0.5));
            line.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(xValue, yValue + 0.5));

            line.Color = clr;
            line.Tag = dataSer;
            return line;
        }

        /// <summary>
        /// Maps a column name to a history item by exact, case-sensitive match. Unknown names,
        /// including "status" in lowercase, fall to default and return Status, so they look the
        /// same as "Status" itself.
        /// </summary>
        public static HistoryItemType GetItemTypeByString(string colName)
        {
            HistoryItemType it = HistoryItemType.Status;
            switch (colName)
            {
                case "Status":
                    it = HistoryItemType.Status;
                    break;
                case "PublicationLoss":
                    it = HistoryItemType.PublicationLoss;
                    break;
                case "Interval":
                    it = HistoryItemType.Interval;
                    break;
                case "Latency":
                    it = HistoryItemType.Latency;
                    break;
                case "PER":
                    it = HistoryItemType.PER;
                    break;
                case "RSSI":
                    it = HistoryItemType.RSSI;
                    break;
                case "CCABackOff":
                    it = HistoryItemType.CCABackOff;
                    break;
                default:
                    break;
            }

            return it;
        }

        /// <summary>
        /// Only Established counts as Normal; every other join status, including any in-between
        /// state, is Bad.
        /// </summary>
        public static HistoryViewerAlerTypes GetJoinAlertTypeByStatus(HistoryJoinStatus joinSts)
        {
            if (joinSts == HistoryJoinStatus.Established)
            {
                return HistoryViewerAlerTypes.Normal;
            }
            else
            {
                return HistoryViewerAlerTypes.Bad;
            }
        }

        /// <summary>
        /// Only Operational counts as Normal; every other hardware status is Bad.
        /// </summary>
        public static HistoryViewerAlerTypes GetHWAlertTypeByStatus(HistoryHWStatus hwSts)
        {
            if (hwSts == HistoryHWStatus.Operational)
            {
                return HistoryViewerAlerTypes.Normal;
            }
            else
            {
                return HistoryViewerAlerTypes.Bad;
            }
        }
        /// <summary>
        /// Get Read Oper AlertType By Status
        /// </summary>
        public static HistoryViewerAlerTypes GetReadOperAlertTypeByStatus(HistoryIBPublishStatus ibSts, HistoryIBPublishConfig ibConfig)
        {
            // Publishing normally is Normal whatever the configuration. Otherwise a Disabled
            // configuration gives NA, and any other configuration gives Bad.
            if (ibSts == HistoryIBPublishStatus.PublishingNormally)
            {
                return HistoryViewerAlerTypes.Normal;
            }
            else
            {
                if (ibConfig == HistoryIBPublishConfig.Disabled)
                {
                    return HistoryViewerAlerTypes.NA;
                }
                else
                {
                    return HistoryViewerAlerTypes.Bad;
                }
            }
        }
        /// <summary>
        /// Get Write Oper AlertType By Status
        /// </summary>
        public static HistoryViewerAlerTypes GetWriteOperAlertTypeByStatus(HistoryOBPublishStatus obSts, HistoryOBPublishConfig obConfig)
        {
            // Same rule as the read side, applied to the OB status and OB configuration.
            if (obSts == HistoryOBPublishStatus.PublishingNormally)
            {
                return HistoryViewerAlerTypes.Normal;
            }
            else
            {
                if (obConfig == HistoryOBPublishConfig.Disabled)
                {
                    return HistoryViewerAlerTypes.NA;
                }
                else
                {
                    return HistoryViewerAlerTypes.Bad;
                }
            }
        }

        /// <summary>
        /// PER alert: higher is worse. An empty parentTag gives NA before the enabled flag is
        /// looked at; a null parentTag is not equal to String.Empty, so it goes on to the threshold
        /// check. The comparison is strict: with alertPER 10, a PER of 10 is Normal and 11 is
        /// Warning. Bad is never returned.
        /// </summary>
        public static HistoryViewerAlerTypes GetPERAlertType(byte PER, byte alertPER, bool alertPEREnabled, string parentTag)
        {
            if (parentTag == String.Empty)
            {
                return HistoryViewerAlerTypes.NA;
            }
            else
            {
                if (alertPEREnabled == true)
                {
                    if (PER > alertPER)
                    {
                        return HistoryViewerAlerTypes.Warning;
                    }
                    else
                    {
                        return HistoryViewerAlerTypes.Normal;
                    }
                }
                else
                {
                    return HistoryViewerAlerTypes.NA;
                }
            }
        }

        /// <summary>
        /// RSSI alert: lower is worse, so the comparison is less-than. With alertRSSI -75, an RSSI
        /// of -80 is Warning and -75 is Normal. The parentTag and enabled checks work as in the PER
        /// version, and Bad is never returned.
        /// </summary>
        public static HistoryViewerAlerTypes GetRSSIAlertType(short RSSI, short alertRSSI, bool alertRSSIEnabled, string parentTag)
        {
            if (parentTag == String.Empty)
            {
                return HistoryViewerAlerTypes.NA;
            }
            else
            {
                if (alertRSSIEnabled == true)
                {
                    if (RSSI < alertRSSI)
                    {
                        return HistoryViewerAlerTypes.Warning;
                    }
                    else
                    {
                        return HistoryViewerAlerTypes.Normal;
                    }
                }
                else
                {
                    return HistoryViewerAlerTypes.NA;
                }
            }
        }

        /// <summary>
        /// Has no parentTag check. Disabled gives NA; otherwise loss strictly above the threshold
        /// is Warning. For example, with threshold 3, loss 3 is Normal and 4 is Warning.
        /// </summary>
        public static HistoryViewerAlerTypes GetPubLossAlertType(uint pubLoss, uint alertPubLoss, bool alertPubLossEnabled)
        {
            if (alertPubLossEnabled == false)
            {
                return HistoryViewerAlerTypes.NA;
            }
            else
            {
                if (pubLoss > alertPubLoss)
                {
                    return HistoryViewerAlerTypes.Warning;
                }
                else
                {
                    return HistoryViewerAlerTypes.Normal;
                }
            }
        }

        /// <summary>
        /// Disabled gives NA; an interval strictly greater than the threshold is Warning, an equal
        /// or smaller one Normal.
        /// </summary>
        public static HistoryViewerAlerTypes GetIntervalAlertType(byte interval, byte alertInterval, bool alertIntervalEnabled)
        {
            if (alertIntervalEnabled == false)
            {
                return HistoryViewerAlerTypes.NA;
            }
            else
            {
                if (interval > alertInterval)
                {
                    return HistoryViewerAlerTypes.Warning;
                }
                else
                {
                    return HistoryViewerAlerTypes.Normal;
                }
            }
        }

        /// <summary>
        /// Disabled gives NA; latency strictly greater than the threshold is Warning, an equal or
        /// smaller one Normal.
        /// </summary>
        public static HistoryViewerAlerTypes GetLatencyAlertType(byte latency, byte alertLatency, bool alertLatencyEnabled)
        {
            if (alertLatencyEnabled == false)
            {
                return HistoryViewerAlerTypes.NA;
            }
            else
            {
                if (latency > alertLatency)
                {
                    return HistoryViewerAlerTypes.Warning;
                }
                else
                {
                    return HistoryViewerAlerTypes.Normal;
                }
            }
        }
        /// <summary>
        /// Applies one visual style to every chart area: background, grid colors and fonts. Axis
        /// lines and tick marks are hidden by zero width and size.
        /// </summary>
        public static void SetAxisesForChart(ref System.Windows.Forms.DataVisualization.Charting.Chart chart, bool isBarChart)
        {
            chart.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
            foreach (System.Windows.Forms.DataVisualization.Charting.ChartArea age in chart.ChartAreas)
            {
                System.Windows.Forms.DataVisualization.Charting.Axis x = age.AxisX;
                System.Windows.Forms.DataVisualization.Charting.Axis y = age.AxisY;

                // With isBarChart the two variables swap, so the solid-grid style goes to AxisY
                // and the dashed-grid style to AxisX.
                if (isBarChart)
                {
                    x = age.AxisY;
                    y = age.AxisX;
                }

                //----------Plot Area ---------//
                age.BackColor = AppConst.PlotBackgroundColor;
                //------Vertical asix----------//
                x.MajorGrid.LineColor = AppConst.VerticalGridLineColor;
                x.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                x.MajorGrid.LineWidth = 1;
                x.LineWidth = 0;
                x.MajorTickMark.Size = 0;
                x.MajorTickMark.LineColor = AppConst.VerticalGridLineColor;
                x.LineColor = AppConst.VerticalGridLineColor;
                x.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
                x.TitleFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
                x.LabelStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
                //---------Horizontal Axis---------//
                y.MajorGrid.LineColor = AppConst.HorizontalGridLineColor;
                y.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                y.MajorGrid.LineWidth = 1;
                y.LineWidth = 0;
                y.MajorTickMark.Size = 0;
                y.MajorTickMark.LineColor = AppConst.HorizontalGridLineColor;
                y.LineColor = AppConst.HorizontalGridLineColor;
                y.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
                y.TitleFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
                y.LabelStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// Sets the range and step and pins the visible window to exactly that range. For example,
        /// min 0, max 100, interval 10 gives a view of size 100 starting at 0. Any existing custom
        /// labels are cleared, so label helpers must be called after this, not before.
        /// </summary>
        public static void SetAxis(ref System.Windows.Forms.DataVisualization.Charting.Axis axis, double min, double max, double inter)
        {
            axis.Minimum = min;
            axis.Maximum = max;
            axis.Interval = inter;
            //add axis signs
            axis.CustomLabels.Clear();

            //set axis end pointer
            System.Windows.Forms.DataVisualization.Charting.CustomLabel cus = new System.Windows.Forms.DataVisualization.Charting.CustomLabel();
            // The added custom label has no text and zero width, placed at the minimum.
            cus.FromPosition = axis.Minimum;
            cus.ToPosition = axis.Minimum;
            axis.CustomLabels.Add(cus);

            //line mask
            axis.ScaleView.Size = max - min;
            axis.ScaleView.Position = axis.Minimum;
        }

        /// <summary>
        /// Writes the mid-point marker shape through ms. Normal and NA both give Circle, Warning
        /// gives Square, Bad gives Cross. Other values leave ms as the caller passed it.
        /// </summary>
        public static void GetMidMarkerStyleByAlertType(HistoryViewerAlerTypes alertType, ref System.Windows.Forms.DataVisualization.Charting.MarkerStyle ms)
        {
            switch (alertType)
            {
                case HistoryViewerAlerTypes.Normal:
                    ms = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
                    break;
                case HistoryViewerAlerTypes.Warning:
                    ms = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
                    break;
                case HistoryViewerAlerTypes.Bad:
                    ms = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Cross;
                    break;
                case HistoryViewerAlerTypes.NA:
                    ms = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Replaces the axis labels with three time labels: start, middle and end. Their ranges are
        /// measured in axis intervals around the sequence numbers. For example, with min 0, max 100
        /// and interval 5, the labels cover -5..15, 15..85 and 85..105. The middle label shows
        /// mid.Time, not a computed midpoint.
        /// </summary>
        public static void AddLabelsForDateTimeAxis(ref System.Windows.Forms.DataVisualization.Charting.Axis axis, tagSeqNoTime min, tagSeqNoTime max, tagSeqNoTime mid)
        {
            axis.CustomLabels.Clear();
            double chStep = axis.Interval;
            axis.CustomLabels.Add((min.SequenceNo - 1 * chStep), (min.SequenceNo + 3 * chStep), (min.Time.ToMNTStr(StrType.GUITime)));
            axis.CustomLabels.Add((min.SequenceNo + 3 * chStep), (max.SequenceNo - 3 * chStep), (mid.Time.ToMNTStr(StrType.GUITime)));
            axis.CustomLabels.Add((max.SequenceNo - 3 * chStep), (max.SequenceNo + 1 * chStep), (max.Time.ToMNTStr(StrType.GUITime)));
        }

        /// <summary>
        /// Two text labels near the top and bottom of the axis, each two intervals wide. For
        /// example, min 0, max 10 and interval 1 put strUp on 8..10 and strDown on 0..2. Range and
        /// interval must already be set.
        /// </summary>
        public static void AddLabelsForStatusAxis(ref System.Windows.Forms.DataVisualization.Charting.Axis axis, string strUp, string strDown)
        {
            axis.CustomLabels.Clear();
            double yMin = axis.Minimum;
            double yMax = axis.Maximum;
            double yChStep = axis.Interval;
            axis.CustomLabels.Add(yMax - 2 * yChStep, yMax, strUp);
            axis.CustomLabels.Add(yMin, yMin + 2 * yChStep, strDown);
        }

        /// <summary>
        /// Labels the minimum, midpoint and maximum with their numbers, each label spanning one
        /// interval either side. For example, min 0, max 100 and interval 10 give mid 50 and labels
        /// "0" on -10..10, "50" on 40..60 and "100" on 90..110. The numbers use the current
        /// culture's ToString format.
        /// </summary>
        public static void AddLabelsForValueAxis(ref System.Windows.Forms.DataVisualization.Charting.Axis axis)
        {
            axis.CustomLabels.Clear();
            double yMin = axis.Minimum;
            double yMax = axis.Maximum;
            double yMid = (yMax - yMin) / 2 + yMin;
            double yChStep = axis.Interval;
            axis.CustomLabels.Add(yMin - yChStep, yMin + yChStep, yMin.ToString());
            axis.CustomLabels.Add(yMid - yChStep, yMid + yChStep, yMid.ToString());
            axis.CustomLabels.Add(yMax - yChStep, yMax + yChStep, yMax.ToString());
        }

        /// <summary>
        /// Default and Advanced map to their AppConst labels. Peer and any other type return an
        /// empty string.
        /// </summary>
        public static string GetThresholdLabel(CommunicationAlertType commAlertType)
        {
            if (commAlertType == CommunicationAlertType.Default)
            {
                return AppConst.DefaultThresLabel;
            }
            else if (commAlertType == CommunicationAlertType.Advanced)
            {
                return AppConst.AdvancedThresLabel;
            }
            else
            {
                return String.Empty;
            }
        }
    }
}
