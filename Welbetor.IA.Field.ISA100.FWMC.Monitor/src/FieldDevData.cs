/*
 * Serializable snapshot of one field device: identity and status, two route records of one type
 * for primary and secondary paths, latency and update-interval statistics, and a list of candidate
 * neighbors. Every nested object, string and the EUI-64 array is created with the instance, so
 * none is null after construction. The device list export passes these objects to the
 * display-conversion call twice: once for the summary block and once for the engineering tool
 * block.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    [Serializable]
    public class FieldDevData
    {
        public FieldDevGeneralData General = new FieldDevGeneralData();
        public RouteInfoData PrimaryStatus = new RouteInfoData();
        public RouteInfoData SecondaryStatus = new RouteInfoData();
        public DetailInfoData DetailInfo = new DetailInfoData();
        public List<CandidateNeighborDevData> CandidateNeighborList = new List<CandidateNeighborDevData>();

        [Serializable]
        public class FieldDevGeneralData
        {
            public UInt16 NetworkID;
            public String DevTag = "";
            /// <summary>
            /// Eight bytes, the length of an EUI-64.
            /// </summary>
            public Byte[] DevEUI64 = new Byte[8];
            public String DevVendor = "";
            public String DevModelID = "";
            public String RadioFirmwareVersion = "";
            public String SensorFirmwareVersion = "";
            public MNTDevRoles DevRole;
            public MNTDevJoinStatus JoinStatus;
            public UInt64 JoinCount;
            public MNTOpStatus OpStatus;
            public DateTime StartDate;
            public Byte HopCount;
            public Boolean DuocastEnabled;
            /// <summary>
            /// Battery life is a signed 16-bit value with its own alert flag, and power supply
            /// status below follows the same pairing.
            /// </summary>
            public Int16 BatteryLife;
            public MNTAlertTypes BatteryLifeAlertFlag;
            public MNTPowerSupplyStatus PowerSupplyStatus;
            public MNTAlertTypes PowerSupplyStatusAlertFlag;
            public Byte ProvDataCleared;
            public Byte Interval;
            public Byte Latency;
            public Byte CCABackOff;
            public Byte ChannelNo;
            public Byte ISA100Version;
        }

        [Serializable]
        public class RouteInfoData
        {
            public String RouterTag = "";
            public Int16 RSSI;
            public MNTAlertTypes RSSIAlertFlag;
            public Byte PER;
            public MNTAlertTypes PERAlertFlag;
            public Byte RSQI;
            /// <summary>
            /// PER and TotalPER are single bytes, so they range from 0 to 255, while Error and
            /// Success are signed 32-bit counts.
            /// </summary>
            public Byte TotalPER;
            public Int32 Error;
            public Int32 Success;
        }

        [Serializable]
        public class DetailInfoData
        {
            /// <summary>
            /// Min, average and max are unsigned 16-bit, so each stays between 0 and 65535.
            /// </summary>
            public UInt16 MinLatency;
            public UInt16 AvgLatency;
            public UInt16 MaxLatency;
            public UInt16 MinUpdateInterval;
            public UInt16 AvgUpdateInterval;
            public UInt16 MaxUpdateInterval;
            public UInt32 PublishCount;
            public DateTime LastUpdateTime;
        }

        [Serializable]
        public class CandidateNeighborDevData
        {
            public String DevTag = "";
            public MNTDevRoles Role;
            public String DevVendor = "";
            public String DevModelID = "";
            public Byte RSQI;
            public Int16 RSSI;
        }
    }
}
