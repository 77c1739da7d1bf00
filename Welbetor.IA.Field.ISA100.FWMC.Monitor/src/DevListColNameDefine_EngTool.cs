using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// Definition of Column Header Name for Device List View (After Interconnect).
    /// </summary>
    public class DevListColNameDefine_EngTool
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DevListColNameDefine_EngTool() { }

        /// <summary> Image of device's status </summary>
        public static String Col0_DevImage = "Sequence";
        /// <summary> Device's ID </summary>
        public static String Col1_DeviceTag = "DeviceTag";
        /// <summary> Network ID of device </summary>
        public static String Col2_NetworkID = "NetworkID";
        /// <summary> Vendor/Model </summary>
        public static String Col3_VendorModel = "VendorModel";
        /// <summary> Role of device (ex.GW/RT/DV...) </summary>
        public static String Col4_DeviceRole = "DevRole";
        /// <summary> Status of join (connecting network or not)</summary>
        public static String Col5_JoinStatus = "JoinStatus";
        /// <summary> Operation status </summary>
        public static String Col6_OperationStatus = "OperationStatus";

        /// <summary> Interval (current value) </summary>
        public static String Col7_Interval = "Interval";
        /// <summary> Latency (current value) </summary>
        public static String Col8_Latency = "Latency";
        /// <summary> Date of Starting Communication </summary>
        public static String Col9_StartDate = "StartDate";

        /// <summary> Hop count on a graph </summary>
        public static String Col10_HopCount = "HopCount";
        /// <summary> Parent Router's Network ID </summary>
        public static String Col11_PrimRouter = "PrimaryRouter";
        /// <summary> RSSI value with Primary Router </summary>
        public static String Col12_PrimRSSI = "PrimaryRSSI";
        /// <summary> Per value with Primary Router </summary>
        public static String Col13_PrimPER = "PrimaryPER";
        /// <summary> RSQI value with Primary Router </summary>
        public static String Col14_PrimRSQI = "PrimaryRSQI";
        /// <summary> Secondary Router for backup </summary>
        public static String Col15_SecRouter = "SecondaryRouter";
        /// <summary> RSSI value with Secondary Router </summary>
        public static String Col16_SecRSSI = "SecondaryRSSI";
        /// <summary> Per value with Secondary Router </summary>
        public static String Col17_SecPER = "SecondaryPER";
        /// <summary> RSQI value with Secondary Router </summary>
        public static String Col18_SecRSQI = "SecondaryRSQI";

        /// <summary> CCABackOff (Parent) </summary>
        public static String Col19_CCABackOff = "CCABackOff";

        /// <summary> Battery Life </summary>
        public static String Col20_BatteryLife = "BatteryLife";
        /// <summary> Power Supply Status </summary>
        public static String Col21_PowerSupplySts = "PowerSupplySts";

        /// <summary> Total count of Per with Primary Router's communication </summary>
        public static String Col22_TotalPPER = "TotalPPER";
        /// <summary> Count of Per error with Primary Router's communication </summary>
        public static String Col23_PError = "PError";
        /// <summary> Count of Per success with Primary Router's communication </summary>
        public static String Col24_PSuccess = "PSuccess";
        /// <summary> Total count of Per with Secondary Router's communication </summary>
        public static String Col25_TotalSPER = "TotalSPER";
        /// <summary> Count of Per error with Secondary Router's communication </summary>
        public static String Col26_SError = "SError";
        /// <summary> Count of Per success with Secondary Router's communication </summary>
        public static String Col27_SSuccess = "SSuccess";

        /// <summary> Min latency </summary>
        public static String Col28_MinLatency = "MinLatency";
        /// <summary> Avg latency </summary>
        public static String Col29_AvgLatency = "AvgLatency";
        /// <summary> Max latency </summary>
        public static String Col30_MaxLatency = "MaxLatency";
        /// <summary> Min interval </summary>
        public static String Col31_MinInterval = "MinInterval";
        /// <summary> Avg interval </summary>
        public static String Col32_AvgInterval = "AvgInterval";
        /// <summary> Max interval </summary>
        public static String Col33_MaxInterval = "MaxInterval";

        /// <summary> Count of communication latency/interval </summary>
        public static String Col34_Count = "Count";
        /// <summary> Last update date/time about communication latency/interval </summary>
        public static String Col35_LastUpdate = "LastUpdate";
    }
}
