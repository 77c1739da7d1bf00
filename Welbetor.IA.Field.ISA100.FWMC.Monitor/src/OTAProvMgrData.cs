using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// FWMCとの通信用データ
    /// </summary>
    public struct OTAProvMgrData
    {
        /// <summary>
        /// OTA Provisioning ネットワーク情報
        /// </summary>
        public List<OTAProvNetData> OTAProvNetList;

        /// <summary>
        /// Operational ネットワーク情報
        /// </summary>
        public List<OTAOpNetData> OTAOpNetList;

        /// <summary>
        /// OTA Provisioning ネットワークごとの情報
        /// </summary>
        public struct OTAProvNetData
        {
            /// <summary>
            /// EUI-64 Address
            /// </summary>
            public ulong EUIAddr;
                        
            /// <summary>
            /// Current Device Tag 「Up to 16 characters」
            /// </summary>
            public string CurDevTag;

            /// <summary>
            /// Target Device Tag 「Up to 16 characters」
            /// </summary>
            public string TargDevTag;

            /// <summary>
            /// LAST DET.
            /// 時刻フォーマットは"2016/03/16 13:30:00"
            /// </summary>
            public DateTime LastDect;

            /// <summary>
            /// Status
            /// </summary>
            public MNTProvStatus PorvSts;
        }
        
        /// <summary>
        /// Operational ネットワークごとの情報
        /// </summary>
        public struct OTAOpNetData
        {
            /// <summary>
            /// EUI-64 Address
            /// </summary>
            public ulong EUIAddr;

            /// <summary>
            /// Device Tag
            /// </summary>
            public string DevTag;

            /// <summary>
            /// Device Role
            /// </summary>
            public MNTDevRoles DevRole;

            /// <summary>
            /// JoinStatus
            /// string型に変換して保存する。
            /// </summary>
            public string JoinSts;
        }
    }
}
