/*
 * Holds the eighteen string keys that name the columns of a device list, numbered Col0 to Col17 in
 * the field names. Other code reads them as static fields, so no instance is needed.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public class DevListColNameDefine
    {
        /// <summary>
        /// The constructor does nothing, since every value lives in static fields.
        /// </summary>
        public DevListColNameDefine()
        {

        }

        /// <summary>
        /// The stored key here is "Sequence".
        /// </summary>
        public static string Col0_DevImage = "Sequence";
        public static string Col1_DeviceTag = "DeviceTag";
        public static string Col2_NetworkID = "NetworkID";
        public static string Col3_VendorModel = "VendorModel";
        public static string Col4_DeviceRole = "DevRole";
        public static string Col5_JoinStatus = "JoinStatus";
        public static string Col6_OperationStatus = "OperationStatus";
        public static string Col7_Interval = "Interval";
        public static string Col8_Latency = "Latency";
        /// <summary>
        /// Primary and secondary links each get three keys: router, RSSI and PER.
        /// </summary>
        public static string Col9_PrimRouter = "PrimaryRouter";
        public static string Col10_PrimRSSI = "PrimaryRSSI";
        public static string Col11_PrimPER = "PrimaryPER";
        public static string Col12_SecRouter = "SecondaryRouter";
        public static string Col13_SecRSSI = "SecondaryRSSI";
        public static string Col14_SecPER = "SecondaryPER";
        public static string Col15_CCABackOff = "CCABackOff";
        public static string Col16_BatteryLife = "BatteryLife";
        public static string Col17_PowerSupplySts = "PowerSupplySts";
    }
}
