using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// FWMCとの通信用データ
    /// </summary>
    public struct ProvsioningData
    {
        /// <summary>
        /// Available Join Keysで使用する。
        /// ProvisionedDevice.Tagのリストを保存する。
        /// </summary>
        public List<string> AvailableTagList;

        /// <summary>
        /// Network ID
        /// </summary>
        public ushort NetworkID;

        /// <summary>
        /// Provisioning Networkの情報のリスト
        /// </summary>
        public List<ProvNetwork> ProvNetList;

        /// <summary>
        /// Operational Network
        /// </summary>
        public List<OperNetwork> OperNetList;

        /// <summary>
        /// ProvsioningData.ProvNetListで使用する構造体。
        /// </summary>
        public struct ProvNetwork
        {
            /// <summary>
            /// チェックボックスの選択状態
            /// </summary>
            public bool Checked;

            /// <summary>
            /// EUI-64 Address
            /// </summary>
            public string EUI64str;

            /// <summary>
            /// Current Tag
            /// </summary>
            public string CurDevTag;

            /// <summary>
            /// Target Tag
            /// </summary>
            public string TargDevTag;

            /// <summary>
            /// LAST DETECTED
            /// </summary>
            public DateTime LastDetected;

            /// <summary>
            /// Status
            /// </summary>
            public ProvisioningStatus ProvSts;

            /// <summary>
            /// Found Counters
            /// </summary>
            public ushort FoundCount;

            /// <summary>
            /// Provisioner Name "8 byte octet String"
            /// Join Key Managed Download Information #43
            ///32,2,7,1
            /// </summary>
            public string ProvisionerName;

            /// <summary>
            /// Provisioning Time 「Date and Time (32 bit)」
            /// Channel Management Information #48
            /// 32,2,23,5
            /// </summary>
            public DateTime ProvisionTime;

            /// <summary>
            /// Join Key
            /// Join Key Managed Download Information #43
            /// 32,2,7,6
            /// </summary>
            public byte[] Joinkey;
        }

        /// <summary>
        /// ProvsioningData.OperNetworkListで使用する構造体
        /// </summary>
        public struct OperNetwork
        {
            /// <summary>
            /// チェックボックスの選択状態
            /// </summary>
            public bool Checked;

            /// <summary>
            /// EUI-64 Address
            /// </summary>
            public string EUI64str;

            /// <summary>
            /// Tag
            /// </summary>
            public string DeviceTag;

            /// <summary>
            /// Device Role
            /// </summary>
            public MNTDevRoles DevRole;

            /// <summary>
            /// Join Status
            /// </summary>
            public MNTDevJoinStatus JoinStatus;

            /// <summary>
            /// Network ID 「Network ID」
            /// Gateway Information #0
            /// 32,2,0,2
            /// </summary>
            public ushort NetworkID;            

            /// <summary>
            /// OOB未使用デバイスか
            /// </summary>
            public bool isFilelessOOBDev;

            /// <summary>
            /// Provisioner Name 「8 byte octet String」
            /// Join Key Managed Download Information #43
            /// 32,2,7,1
            /// </summary>
            public string ProvisionerName;

            /// <summary>
            /// Provisioning Time 「Date and Time (32 bit)」
            /// Channel Management Information #48
            /// 32,2,23,5
            /// </summary>
            public DateTime ProvisionTime;

            /// <summary>
            /// Join Key
            /// Join Key Managed Download Information #43
            /// 32,2,7,6
            /// </summary>
            public byte[] Joinkey;
        }
    }
}
