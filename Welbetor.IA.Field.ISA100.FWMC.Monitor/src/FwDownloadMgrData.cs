using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// FWMCとの通信用データ
    /// Firmware Downloadマネージャの「Channels and Gateways」「Backbone Devices」に表示する情報。
    /// </summary>
    public struct FwDownloadMgrData
    {
        /// <summary>
        /// Channels and Gateways（ISAエリアの無線機）表示情報
        /// </summary>
        public List<FwDownloadMgrDevInforData> ISARadioFwList;

        /// <summary>
        /// B-MNTに現在取り付けられているセンサーボード表示情報
        /// </summary>
        public List<FwDownloadMgrDevInforData> SensorBoardFwList;

        /// <summary>
        /// Backbone Devices（WAN側デバイス）表示情報
        /// </summary>
        public List<FwDownloadMgrDevInforData> DranotroBbDevFwList;

        /// <summary>
        ///  デバイスごとの情報
        /// </summary>
        public struct FwDownloadMgrDevInforData
        {
            /// <summary>
            /// Device Tag
            /// </summary>
            public string DevTag;

            /// <summary>
            /// Vendor
            /// </summary>
            public string DevVendor;

            /// <summary>
            /// Model ID
            /// </summary>
            public string DevModelID;

            /// <summary>
            /// Device Role
            /// </summary>
            public MNTDevRoles DevRole;

            /// <summary>
            /// Version（母艦：デバイスのログで通知されている）
            /// </summary>
            public string DevVersion;

            /// <summary>
            /// Firmware Revision（デバイスのログなどで通知されるバージョン）
            /// </summary>
            public MNTFirmwareStatus FirmStatus;

            /// <summary>
            /// Firmware Download Progress
            /// </summary>
            public byte FwDLProgress;

            /// <summary>
            /// Join Status
            /// </summary>
            public MNTDevJoinStatus JoinStatus;

            /// <summary>
            /// Join Count（母艦側で生成）
            /// </summary>
            public ulong JoinCount;
        }
    }
}
