/*
 * Serializable holder for one backbone router's monitoring snapshot: identity, join and sync
 * values, the status of two WiFi interfaces of the same shape, and a list of candidate neighbor
 * devices. Every reference field starts non-null, strings as empty text and the EUI-64 as eight
 * zero bytes, so a new instance can be read or serialized before any data arrives.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    [Serializable]
    public class BBRData
    {
        public BBRGeneralData General = new BBRGeneralData();
        public WiFiStatusData WiFi1Status = new WiFiStatusData();
        public WiFiStatusData WiFi2Status = new WiFiStatusData();
        /// <summary>
        /// Starts empty, so a router with no candidate neighbors has zero entries rather than a
        /// null list.
        /// </summary>
        public List<CandidateNeighborBBRData> CandidateNeighborList = new List<CandidateNeighborBBRData>();

        [Serializable]
        public class BBRGeneralData
        {
            public UInt16 NetworkID;
            public Byte BBRStatus;
            public String BBRTag = "";
            public MNTBackboneIFType IFType;
            /// <summary>
            /// Sized for the eight bytes of an EUI-64 identifier.
            /// </summary>
            public Byte[] BBREUI64 = new Byte[8];
            public String BBRVendor = "";
            public String BBRModel = "";
            public String BBRVersion = "";
            public MNTDevJoinStatus JoinStatus;
            public UInt64 JoinCount;
            public Int16 SyncRSSI;
            /// <summary>
            /// Measured values come paired with an MNTAlertTypes flag, here for sync RSSI and in
            /// the next pair for sync PER.
            /// </summary>
            public MNTAlertTypes SyncRSSIAlertFlag;
            public Byte SyncPER;
            public MNTAlertTypes SyncPERAlertFlag;
            public String SyncMasterTag = "";
            public DateTime StartDate;
            public MNTDevRoles DevRole;
            public Byte BBRHeartBeatStatus;
            public Byte ISA100Version;
        }

        [Serializable]
        public class WiFiStatusData
        {
            public String SSID = "";
            public MNTWiFiTypes Standard;
            public Byte Channel;
            public Int16 RSSI;
            public MNTAlertTypes RSSIAlertFlag;
            public Byte PER;
            public MNTAlertTypes PERAlertFlag;
        }

        [Serializable]
        public class CandidateNeighborBBRData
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
