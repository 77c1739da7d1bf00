/*
 * Holds the string names of list columns, grouped into configurator (CFG) and monitor (MNT)
 * regions. Every value equals its field name except DevTag, whose value is "DeviceTag".
 */
using System.Collections.Generic;

namespace Welbetor.IA.Field.ISA100.FWMC.Common {
	/// <summary>
	/// MinLatency, MaxLatency, MinInterval and MaxInterval repeat AppConst field names, but here
	/// they are strings while AppConst's are short chart limits, so the class name must be written
	/// when both are in scope.
	/// </summary>
	public class ListColsNameDefine {
		#region CFG List Columns Name
		// DevControl
		public const string Sequence = "Sequence";
		/// <summary>
		/// Field name and value differ: the column is named "DeviceTag".
		/// </summary>
		public const string DevTag = "DeviceTag";
		public const string EUI64 = "EUI64";
		public const string NetworkID = "NetworkID";
		public const string DevRole = "DevRole";
		// Alert Settings
		public const string CommAlert = "CommAlert";
		public const string BatteryAlert = "BatteryAlert";
		public const string AlertThreshold = "AlertThreshold";
		public const string PublicationLoss = "PublicationLoss";
		public const string Interval = "Interval";
		public const string Latency = "Latency";
		/// <summary>
		/// PER and RSSI here are column names; AppConst holds the numeric chart ranges under
		/// MinPER, MinRSSI and similar names.
		/// </summary>
		public const string PER = "PER";
		public const string RSSI = "RSSI";
		#endregion

		#region MNT List Columns Name
		// DevStatus
		public const string VendorModel = "VendorModel";
		public const string JoinStatus = "JoinStatus";
		public const string OperationStatus = "OperationStatus";
		// RouteStatus
		public const string PrimaryRouter = "PrimaryRouter";
		/// <summary>
		/// The primary and secondary columns mirror each other, with router, RSSI and PER for each.
		/// </summary>
		public const string PrimaryRSSI = "PrimaryRSSI";
		public const string PrimaryPER = "PrimaryPER";
		public const string SecondaryRouter = "SecondaryRouter";
		public const string SecondaryRSSI = "SecondaryRSSI";
		public const string SecondaryPER = "SecondaryPER";
		/// <summary>
		/// The capital O in "CCABackOff" differs from AppConst's CCABackoff names, so a
		/// case-sensitive match must use this spelling.
		/// </summary>
		public const string CCABackOff = "CCABackOff";

		// BatteryInfo
		public const string BatteryLife = "BatteryLife";
		public const string PowerSupplySts = "PowerSupplySts";

		// WiFiInfo
		public const string Model = "Model";
		public const string PublicationPeriod = "PublicationPeriod";
		public const string Status = "Status";
		public const string StartDate = "StartDate";
		public const string HopCount = "HopCount";
		public const string PrimaryRSQI = "PrimaryRSQI";
		public const string SecondaryRSQI = "SecondaryRSQI";
		/// <summary>
		/// TotalPPER, PError, PSuccess and TotalSPER, SError, SSuccess form two matching groups
		/// that differ only in the P or S letter.
		/// </summary>
		public const string TotalPPER = "TotalPPER";
		public const string PError = "PError";
		public const string PSuccess = "PSuccess";
		public const string TotalSPER = "TotalSPER";
		public const string SError = "SError";
		public const string SSuccess = "SSuccess";

		// RTCombine
		public const string MinLatency = "MinLatency";
		/// <summary>
		/// Latency and interval each have min, average and max columns, followed by a count and a
		/// last-update column.
		/// </summary>
		public const string AvgLatency = "AvgLatency";
		public const string MaxLatency = "MaxLatency";
		public const string MinInterval = "MinInterval";
		public const string AvgInterval = "AvgInterval";
		public const string MaxInterval = "MaxInterval";
		public const string Count = "Count";
		public const string LastUpdate = "LastUpdate";

		// Time Structure
		public const string ID = "ID";

		// DLRInfo
		public const string DLRedundant = "DLRedundant";

		// DiagCfg
		public const string DLRoute1 = "DLRoute1";
		public const string DLRoute2 = "DLRoute2";
		public const string Usage = "Usage";

		// CommonSetting
		public const string Map = "Map";
		public const string Parameter = "Parameter";
		public const string ReadWrite = "ReadWrite";
		public const string SlotSize = "SlotSize";
		public const string CustomFlag = "CustomFlag";
		public const string SlotNo = "SlotNo";
		public const string SubSlotNo = "SubSlotNo";
		#endregion

	}
}
