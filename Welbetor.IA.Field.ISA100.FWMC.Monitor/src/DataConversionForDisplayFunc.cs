/*
 * Turns a YFGW, BBR or field device record into a string array with one display string per
 * list-view cell. Each method first formats every value through the YFGWStr, StatusJudge,
 * MNTStringFunc and ListViewFunc helpers. It then overwrites chosen cells with "-" when the join
 * status judges as "Disconnected". Last, it picks a fixed cell order by DataToStringType, and for
 * devices also by DevDisplayType. The methods are static and keep no state between calls. Cells
 * are read by position, so adding or moving a value shifts every later column in that layout.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    using Welbetor.IA.Field.ISA100.FWMC.Common;

    public class DataConversionForDisplayFunc
    {
        /// <summary>
        /// Builds a YFGW row. ForParent yields 19 cells, from tag to mode. Every other
        /// DataToStringType value, Log included, yields 8 cells that start with an empty listNum.
        /// </summary>
        public static string[] buildLviYFGW(YFGWData YFGW, DataToStringType DataToStringType)
        {
            string YFGWStatus;
            // Only an exact 0x0 gives "Good" and only an exact 0x10 gives "Warning". The else
            // branch takes every other value, so 0x01 or 0x11 both show "Bad".
            if (YFGW.General.YFGWStatus == 0x0) //GOOD
            {
                YFGWStatus = "Good";
            }
            else if (YFGW.General.YFGWStatus == 0x10) //Warning
            {
                YFGWStatus = "Warning";
            }
            else //Poor
            {
                YFGWStatus = "Bad";
            }

            // listNum is never filled here; it only holds the first cell of the shorter layout.
            string listNum = string.Empty;
            string tag = YFGW.General.YFGWTag;
            string vendorModel = YFGWStr.ToMNTStr(string.Format("{0}/{1}", YFGW.General.YFGWVendor, YFGW.General.YFGWModel), StrType.VendorModel);
            string devRole = MNTStringFunc.GetStringByDevRole(YFGW.General.DevRole);
            // Join cells read "judged status(count)". With a count of 3 and a judged status of
            // "Disconnected", the cell is "Disconnected(3)". join uses the SystemManager join data
            // and join2 the Gateway join data.
            string join = string.Format("{0}({1})", StatusJudge.JoinStatusJudge(YFGW.General.SystemManager.JoinStatus), YFGW.General.SystemManager.JoinCount);
            string join2 = string.Format("{0}({1})", StatusJudge.JoinStatusJudge(YFGW.General.Gateway.JoinStatus), YFGW.General.Gateway.JoinCount);
            string status = YFGWStatus;
            string mode;
            string ver;
            string eui;
            string date;
            string b1Status;
            string b2Status;
            string b3Status;
            string b4Status;
            string c1Status;
            string c2Status;
            string c3Status;
            string m1Status;
            string s1Status;

            // Details are dashed only when all three conditions hold: both joins judge as
            // "Disconnected" and the status is not 0x0. A Good status, or either side joined,
            // keeps the real values. The test compares against the exact text JoinStatusJudge
            // returns. Tag, vendor/model, role, both join cells and status are never dashed.
            if ((StatusJudge.JoinStatusJudge(YFGW.General.SystemManager.JoinStatus) == "Disconnected") &&
                (StatusJudge.JoinStatusJudge(YFGW.General.Gateway.JoinStatus) == "Disconnected") &&
                YFGW.General.YFGWStatus != 0x0)
            {
                mode = "-";
                eui = "-";
                date = "-";
                b1Status = "-";
                b2Status = "-";
                b3Status = "-";
                b4Status = "-";
                c1Status = "-";
                c2Status = "-";
                c3Status = "-";
                m1Status = "-";
                s1Status = "-";
                ver = "-";
            }
            else
            {
                mode = YFGW.General.YFGWWorkingMode.ToString();
                ver = YFGW.General.YFGWVersion;
                date = YFGWStr.ToMNTStr(YFGW.General.StartDate, StrType.SysTime);
                eui = ListViewFunc.GetStringFromEUI64(YFGW.General.YFGWEUI64);
                b1Status = YFGW.IFStatus.BackboneInterface.B1Status.ToString();
                b2Status = YFGW.IFStatus.BackboneInterface.B2Status.ToString();
                b3Status = YFGW.IFStatus.BackboneInterface.B3Status.ToString();
                b4Status = YFGW.IFStatus.BackboneInterface.B4Status.ToString();
                c1Status = YFGW.IFStatus.ControlInterface.C1Status.ToString();
                c2Status = YFGW.IFStatus.ControlInterface.C2Status.ToString();
                c3Status = YFGW.IFStatus.ControlInterface.C3Status.ToString();
                m1Status = YFGW.IFStatus.MaintenanceInterface.M1Status.ToString();
                s1Status = YFGW.IFStatus.SyncInterface.S1Status.ToString();
            }

            // Any value other than ForParent takes the shorter layout, which drops EUI64, version,
            // start date and the nine interface cells.
            if (DataToStringType == DataToStringType.ForParent)
            {
                string[] buf = { tag, vendorModel, devRole, eui, ver, join, join2, date, b1Status, b2Status, b3Status, b4Status, c1Status, c2Status, c3Status, m1Status, s1Status, status, mode };
                return (buf);
            }
            else
            {
                string[] buf = { listNum, tag, vendorModel, devRole, join, join2, status, mode };
                return (buf);
            }
        }

        /// <summary>
        /// Builds a BBR row: 19 cells for ForParent, otherwise 12 cells starting with the empty
        /// listNum. Unlike the YFGW row, dashing needs only the single join status to judge as
        /// "Disconnected".
        /// </summary>
        public static string[] buildLviBBR(BBRData BBR, DataToStringType DataToStringType)
        {
            string listNum = string.Empty;
            string tag = BBR.General.BBRTag;
            string networkID = BBR.General.NetworkID.ToString();
            // ISA100Ver is formatted here but is replaced by "-" below when disconnected, so the
            // ForParent cell shows the formatted version only while joined.
            string ISA100Ver = YFGWStr.ToMNTStr(BBR.General.ISA100Version, StrType.ISA100Version);
            string vendorModel = YFGWStr.ToMNTStr(string.Format("{0}/{1}", BBR.General.BBRVendor, BBR.General.BBRModel), StrType.VendorModel);
            string devRole = MNTStringFunc.GetStringByDevRole(BBR.General.DevRole);
            string inteType = BBR.General.IFType.ToString();
            string join = string.Format("{0}({1})", StatusJudge.JoinStatusJudge(BBR.General.JoinStatus), BBR.General.JoinCount);

            string ssid1 = BBR.WiFi1Status.SSID.ToString();
            string rssi1;
            string wifiType1 = StatusJudge.WiFiTypesJudge(BBR.WiFi1Status.Standard);
            string channel1 = YFGWStr.ToMNTStr(BBR.WiFi1Status.Channel, StrType.Channel);

            string ssid2 = BBR.WiFi2Status.SSID.ToString();
            string rssi2;
            string wifiType2 = StatusJudge.WiFiTypesJudge(BBR.WiFi2Status.Standard);
            string channel2 = YFGWStr.ToMNTStr(BBR.WiFi2Status.Channel, StrType.Channel);

            string eui;
            string ver;
            string status;
            // The start date is never dashed for a BBR, so a disconnected BBR still shows it,
            // along with its SSIDs, Wi-Fi types and channels.
            string date = YFGWStr.ToMNTStr(BBR.General.StartDate, StrType.SysTime);

            // When disconnected, RSSI, status, EUI64 and both versions are dashed. Status gets
            // text only in the else branch, so every disconnected BBR shows "-" as its status.
            if (StatusJudge.JoinStatusJudge(BBR.General.JoinStatus) == "Disconnected")
            {
                rssi1 = "-";
                rssi2 = "-";
                status = "-";
                eui = "-";
                ver = "-";
                ISA100Ver = "-";
            }
            else
            {
                eui = ListViewFunc.GetStringFromEUI64(BBR.General.BBREUI64);
                ver = BBR.General.BBRVersion;

                // Status combines the heartbeat value with BBRStatus. With heartbeat 0x0,
                // BBRStatus 0x0 gives "Good", 0x1 gives "Not transmit" and anything else gives
                // "Bad". With any nonzero heartbeat, 0x0 or 0x1 both become "Warning" and anything
                // else stays "Bad". For example, heartbeat 0x1 with BBRStatus 0x1 shows "Warning".
                if (BBR.General.BBRHeartBeatStatus == 0x0)  //heartBeat: connected
                {
                    if (BBR.General.BBRStatus == 0x0)    //NORMAL
                        status = "Good";
                    else if (BBR.General.BBRStatus == 0x1)   //NOT TRANSMIT
                        status = "Not transmit";
                    else
                        status = "Bad";
                }
                else   //heartBeat: disconnected
                {
                    if ((BBR.General.BBRStatus == 0x0) || (BBR.General.BBRStatus == 0x1))    //normal or not transmit
                        status = "Warning";
                    else    //other
                        status = "Bad";
                }

                // RSSI is shown only for a non-Ethernet interface whose slot has an SSID. Each
                // slot is tested on its own, so an SSID on Wi-Fi 1 and an empty one on Wi-Fi 2
                // give a value in rssi1 and "-" in rssi2.
                if ((BBR.General.IFType == MNTBackboneIFType.Ethernet) || (BBR.WiFi1Status.SSID == ""))  //ethernet
                    rssi1 = "-";
                else
                    rssi1 = YFGWStr.ToMNTStr(BBR.WiFi1Status.RSSI, StrType.RSSI);

                if ((BBR.General.IFType == MNTBackboneIFType.Ethernet) || (BBR.WiFi2Status.SSID == ""))  //ethernet
                    rssi2 = "-";
                else
                    rssi2 = YFGWStr.ToMNTStr(BBR.WiFi2Status.RSSI, StrType.RSSI);
            }

            // Only the ForParent layout carries ISA100 version, EUI64, version, start date, Wi-Fi
            // types and channels.
            if (DataToStringType == DataToStringType.ForParent)
            {
                string[] buf = { tag, networkID, ISA100Ver, vendorModel, devRole, inteType, eui, ver, join, date, ssid1, rssi1, wifiType1, channel1, ssid2, rssi2, wifiType2, channel2, status};
                return (buf);
            }
            else
            {
                string[] buf = { listNum, tag, networkID, vendorModel, devRole, inteType, join, ssid1, rssi1, ssid2, rssi2, status};
                return (buf);
            }
        }

        /// <summary>
        /// Builds a field device row in one of five layouts, chosen by display type and by parent,
        /// child or engineering list (Log). All values are formatted first and then dashed as
        /// needed, so the choice of layout never changes a value.
        /// </summary>
        public static string[] buildLviDev(FieldDevData Dev, DataToStringType DataToStringType, DevDisplayType DevDisplayType)
        {
            string listNum =string.Empty;
            string tag = Dev.General.DevTag;
            string networkID = Dev.General.NetworkID.ToString();
            string ISA100Ver = YFGWStr.ToMNTStr(Dev.General.ISA100Version, StrType.ISA100Version);
            string vendorModel = YFGWStr.ToMNTStr(string.Format("{0}/{1}", Dev.General.DevVendor, Dev.General.DevModelID), StrType.VendorModel);
            string devRole = MNTStringFunc.GetStringByDevRole(Dev.General.DevRole);
            // Join and operating status are never dashed, so a disconnected device still shows its
            // judged join text and count.
            string join = string.Format("{0}({1})", StatusJudge.JoinStatusJudge(Dev.General.JoinStatus), Dev.General.JoinCount);
            string op = StatusJudge.OpStatusJudge(Dev.General.OpStatus);

            string pRouterTag = Dev.PrimaryStatus.RouterTag;
            string pRssi = YFGWStr.ToMNTStr(Dev.PrimaryStatus.RSSI, StrType.RSSI);
            string pPer = YFGWStr.ToMNTStr(Dev.PrimaryStatus.PER, StrType.PER);

            string SRouterTag = Dev.SecondaryStatus.RouterTag;
            string SRssi = YFGWStr.ToMNTStr(Dev.SecondaryStatus.RSSI, StrType.RSSI);
            string SPer = YFGWStr.ToMNTStr(Dev.SecondaryStatus.PER, StrType.PER);

            string battery = YFGWStr.ToMNTStr(Dev.General.BatteryLife, StrType.BatteryLife);
            string power = StatusJudge.PowerSupplyStatusJudge(Dev.General.PowerSupplyStatus);

            string eui = ListViewFunc.GetStringFromEUI64(Dev.General.DevEUI64);
            string radioVer = Dev.General.RadioFirmwareVersion;
            string sensorVer = Dev.General.SensorFirmwareVersion;
            string date = YFGWStr.ToMNTStr(Dev.General.StartDate, StrType.SysTime);
            string hopCount = Dev.General.HopCount.ToString();
            string duocastEnabled = Dev.General.DuocastEnabled.ToString();
            string pRSQI = YFGWStr.ToMNTStr(Dev.PrimaryStatus.RSQI, StrType.RSQI);
            string SRSQI = YFGWStr.ToMNTStr(Dev.SecondaryStatus.RSQI, StrType.RSQI);
            // Total PER is built from the stored total together with the error and success counts,
            // not from the total alone.
            string pTotalPER = YFGWStr.ToMNTStrForTotalPER(Dev.PrimaryStatus.TotalPER, Dev.PrimaryStatus.Error, Dev.PrimaryStatus.Success);
            string pError = YFGWStr.ToMNTStr(Dev.PrimaryStatus.Error, StrType.Error);
            string pSuccess = YFGWStr.ToMNTStr(Dev.PrimaryStatus.Success, StrType.Success);
            string STotalPER = YFGWStr.ToMNTStrForTotalPER(Dev.SecondaryStatus.TotalPER, Dev.SecondaryStatus.Error, Dev.SecondaryStatus.Success);
            string SError = YFGWStr.ToMNTStr(Dev.SecondaryStatus.Error, StrType.Error);
            string SSuccess = YFGWStr.ToMNTStr(Dev.SecondaryStatus.Success, StrType.Success);
            string minLatency = YFGWStr.ToMNTStr(Dev.DetailInfo.MinLatency, StrType.StaticsLatency);
            string avgLatency = YFGWStr.ToMNTStr(Dev.DetailInfo.AvgLatency, StrType.StaticsLatency);
            string maxLatency = YFGWStr.ToMNTStr(Dev.DetailInfo.MaxLatency, StrType.StaticsLatency);
            string minUpdateInterval = YFGWStr.ToMNTStr(Dev.DetailInfo.MinUpdateInterval, StrType.StaticsInterval);
            string avgUpdateInterval = YFGWStr.ToMNTStr(Dev.DetailInfo.AvgUpdateInterval, StrType.StaticsInterval);
            string maxUpdateInterval = YFGWStr.ToMNTStr(Dev.DetailInfo.MaxUpdateInterval, StrType.StaticsInterval);
            string publishCount = Dev.DetailInfo.PublishCount.ToString();
            string lastupdateTime = YFGWStr.ToMNTStr(Dev.DetailInfo.LastUpdateTime, StrType.SysTime);

            string UI = YFGWStr.ToMNTStr(Dev.General.Interval, StrType.Interval);
            string latency = YFGWStr.ToMNTStr(Dev.General.Latency, StrType.Latency);
            // CCA back-off is formatted with the channel number as a second input. This cell
            // appears only in the Log layout.
            string CCABackOff = YFGWStr.CCABackOffToMNTStr(Dev.General.CCABackOff, Dev.General.ChannelNo);

            // A disconnected device has 29 values dashed, from ISA100 version and vendor/model
            // through all the statistics. Tag, network ID, role, join, op, router tags, duocast
            // flag, interval, latency and CCA back-off keep their values, so Log rows still show
            // them.
            if (StatusJudge.JoinStatusJudge(Dev.General.JoinStatus) == "Disconnected")
            {
                ISA100Ver = "-";
                vendorModel = "-";
                pRssi = "-";
                pPer = "-";
                SRssi = "-";
                SPer = "-";
                battery = "-";
                power = "-";
                eui = "-";
                radioVer = "-";
                sensorVer = "-";
                pRSQI = "-";
                SRSQI = "-";
                date = "-";
                hopCount = "-";
                pTotalPER = "-";
                pError = "-";
                pSuccess = "-";
                STotalPER = "-";
                SError = "-";
                SSuccess = "-";
                minLatency = "-";
                avgLatency = "-";
                maxLatency = "-";
                minUpdateInterval = "-";
                avgUpdateInterval = "-";
                maxUpdateInterval = "-";
                publishCount = "-";
                lastupdateTime = "-";

            }
            else
            {
                // While joined, an empty router tag dashes only that path's RSSI and PER. Its
                // RSQI, total PER, error and success counts still show their formatted values.
                if (Dev.PrimaryStatus.RouterTag == "")
                {
                    pRssi = "-";
                    pPer = "-";
                }
                
                if (Dev.SecondaryStatus.RouterTag == "")
                {
                    SRssi = "-";
                    SPer = "-";
                }
            }

            // CommInfo gives 21 parent or 15 child cells. Any other display type gives the
            // engineering list's 35 cells for Log, 19 parent cells starting with the tag, or 33
            // child cells.
            if (DevDisplayType == DevDisplayType.CommInfo)
            {
                // Only ForParent is tested here, so under CommInfo, Log and any other value get
                // the 15-cell child layout.
                if (DataToStringType == DataToStringType.ForParent)
                {
                    string[] buf = { tag, networkID, ISA100Ver, vendorModel, devRole, eui, radioVer, sensorVer, join, op, date, hopCount, duocastEnabled, pRouterTag, pRssi, pPer, SRouterTag, SRssi, SPer, battery, power };
                    return (buf);
                }
                else
                {
                    string[] buf = { listNum, tag, networkID, vendorModel, devRole, join, op, pRouterTag, pRssi, pPer, SRouterTag, SRssi, SPer, battery, power };
                    return (buf);
                }
            }
            else
            {
                // Outside CommInfo, Log gets the only row with update interval, latency and CCA
                // back-off, and that row has no listNum cell.
                if (DataToStringType == DataToStringType.Log)
                {
                    string[] buf = { tag, networkID, vendorModel, devRole, join, op, UI, latency, date, hopCount, pRouterTag, pRssi, pPer, pRSQI, SRouterTag, SRssi, SPer, SRSQI, CCABackOff, battery, power, pTotalPER, pError, pSuccess, STotalPER, SError, SSuccess, minLatency, avgLatency, maxLatency, minUpdateInterval, avgUpdateInterval, maxUpdateInterval, publishCount, lastupdateTime };
                    return (buf);
                }
                if (DataToStringType == DataToStringType.ForParent)
                {
                    // This parent row carries only routing and statistics columns; it has no RSSI,
                    // PER, battery or power cells.
                    string[] buf = { tag, pRouterTag, pRSQI, SRouterTag, SRSQI, pTotalPER, pError, pSuccess, STotalPER, SError, SSuccess, minLatency, avgLatency, maxLatency, minUpdateInterval, avgUpdateInterval, maxUpdateInterval, publishCount, lastupdateTime };
                    return (buf);
                }
                else
                {
                    string[] buf = { listNum, tag, networkID, vendorModel, devRole, join, op, date, hopCount, pRouterTag, pRssi, pPer, pRSQI, SRouterTag, SRssi, SPer, SRSQI, battery, power, pTotalPER, pError, pSuccess, STotalPER, SError, SSuccess, minLatency, avgLatency, maxLatency, minUpdateInterval, avgUpdateInterval, maxUpdateInterval, publishCount, lastupdateTime };
                    return (buf);
                }
            }
        }
    }
}
