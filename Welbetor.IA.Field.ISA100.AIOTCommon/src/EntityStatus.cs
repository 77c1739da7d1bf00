using System;
using System.Runtime.InteropServices;
using Welbetor.IA.Field.ISA100.AIOTCommon;

/********************************************************************************
 * YFGW410 gateway database: status tables (ENT_*, L_*) that the Monitor uploads
 * (MonUploadAllDevsInfo, MonUploadOneDevInfo, and the single reads in
 * YFGW410MsgProcessorSocket / MessageProcessor ReadDataToRelativeStruct).
 * They are only read (Marshal.PtrToStructure), so their arrays need no allocation.
 * Table sizes: ConstValueInYFGW410IF (record counts, text lengths) and AppConst
 * (entDailyReportSize, entTrendTagSize, entFramSize, entHeadSize = 8).
 ********************************************************************************/
namespace Entity
{
    /// <summary>
    /// ENT_DEVICE_JOIN_STATUS : 機器ジョイン状態 (maxNumOfJoinDevStatus = 550; index 0 is the YFGW410 itself)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_ENT_DEVICE_JOIN_STATUS
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Slot 0 describes the YFGW410 itself, so code that lists field devices has to handle slot
        /// 0 separately.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 550)] public JoinDevice[] joinDevices;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct JoinDevice
        {
            public UInt16 deviceUnique;             //!< デバイスユニーク (0:未使用)
            public DeviceTagFor410 deviceTag;       //!< デバイスタグ
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] Eui64;   //!< EUI-64 (maxLenOfEui64)
            public UInt16 networkID;                //!< ネットワークID
            /// <summary>
            /// Only the low 5 bits hold the MNTDevRoles value, so mask with role &amp; 0x1F before
            /// comparing. For example, 0x0021 reads as role 1.
            /// </summary>
            public UInt16 role;                     //!< ロール (下位5bit: MNTDevRoles)
            public byte joinStatus;                 //!< ジョイン状態 (MNTDevJoinStatus)
            public byte joinKeyType;                //!< ジョインキー種別 (1:ハッシュなし)
            public byte isa100Version;              //!< ISA100 バージョン
            public UInt32 joinCount;                //!< ジョイン回数
            /// <summary>
            /// startDate is 6 raw TAI bytes, not UTC seconds like the UInt32 time fields elsewhere,
            /// so it needs its own conversion.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] startDate;   //!< 開始日時 (TAI, maxLenOfTAITime)
        }
    }

    /// <summary>
    /// ENT_DEVICE_STATUS : 機器状態 (maxNumOfDevStatus = 550)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_ENT_DEVICE_STATUS
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each DeviceStatus is 31 bytes (2 + 17 + 2 + 1 + 1 + 1 + 3 × 2 + 1), so 550 take 17050
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 550)] public DeviceStatus[] devicesStatus;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DeviceStatus
        {
            public UInt16 deviceUnique;             //!< デバイスユニーク (0:未使用)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] revision;   //!< 無線ファームウェアリビジョン (maxLenOfRevision)
            public Int16 batteryLife;               //!< 電池寿命
            public byte batteryLifeAlert;           //!< 電池寿命アラート (MNTAlertTypes)
            public byte powerStatus;                //!< 電源状態 (MNTPowerSupplyStatus)
            public byte powerStatusAlert;           //!< 電源状態アラート (MNTAlertTypes)
            public UInt16 hrcoLatencyMin;           //!< 遅延 最小
            public UInt16 hrcoLatencyAve;           //!< 遅延 平均
            public UInt16 hrcoLatencyMax;           //!< 遅延 最大
            public byte otaStatus;                  //!< OTA 状態 (MNTDevOTAStatus)
        }
    }

    /// <summary>
    /// ENT_DEVICE_UAP_STATUS : 機器 UAP 状態 (maxNumOfDevUapStatus = 550)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_ENT_DEVICE_UAP_STATUS
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each DevUapStatus is 54 bytes (2 + 3 × 17 + 1), so 550 take 29700 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 550)] public DevUapStatus[] devUapStatus;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DevUapStatus
        {
            public UInt16 deviceUnique;             //!< デバイスユニーク (0:未使用)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] MANUFACTURER;   //!< ベンダ (maxLenOfManufacture)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] MODEL;          //!< モデル (maxLenOfModel)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] VERSION;        //!< センサファームウェアリビジョン (maxLenOfRevision)
            public byte publishStatus;              //!< パブリッシュ状態 (MNTOpStatus)
        }
    }

    /// <summary>
    /// ENT_NEIGHBOR_STATUS : 隣接機器状態 (maxNumOfNeighborStatus = 550)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_ENT_NEIGHBOR_STATUS
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each entry is two NeighborDeviceInfo values back to back, primary before secondary.
        /// NeighborDeviceInfo's size alone sets this table's size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 550)] public NeighborDevices[] neighborDevices;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NeighborDevices
        {
            public NeighborDeviceInfo primaryDevice;    //!< プライマリ経路
            public NeighborDeviceInfo secondaryDevice;  //!< セカンダリ経路
        }
    }

    /// <summary>
    /// ENT_ESTABLISHED_TOPOLOGY : 確立済トポロジ (maxNumOfEstbTopology = 550)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_ENT_ESTABLISHED_TOPOLOGY
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each DeviceTopology is 8 bytes (3 × 2 + 1 + 1), so 550 take 4400 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 550)] public DeviceTopology[] devicesTopology;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DeviceTopology
        {
            public UInt16 deviceUnique;             //!< デバイスユニーク (0:未使用)
            public UInt16 primaryDeviceUnique;      //!< プライマリルータ
            public UInt16 secondaryDeviceUnique;    //!< セカンダリルータ
            public byte hopCount;                   //!< ホップ数
            public byte duocastEnable;              //!< デュオキャスト有効
        }
    }

    /// <summary>
    /// ENT_GW_DISPERSION_STATUS : GW ディスパージョン状態 (maxNumOfDispersionStatus = 1200)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_ENT_GW_DISPERSION_STATUS
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// counterClearDate sits between the head and the array, so the first GWDispersion starts
        /// at offset 12, not 8 as in the other status tables.
        /// </summary>
        public UInt32 counterClearDate;             //!< カウンタクリア日時 (UTC 秒)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1200)] public GWDispersion[] gwDispersions;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GWDispersion
        {
            /// <summary>
            /// Each GWDispersion is 18 bytes (4 × 2 + 4 + 6), so 1200 take 21600 bytes.
            /// </summary>
            public UInt16 srcDeviceUnique;          //!< 送信元デバイスユニーク (0:未使用)
            public UInt16 updateIntervalMin;        //!< 更新間隔 最小
            /// <summary>
            /// The order here is min, max, average, not min, average, max as in ENT_DEVICE_STATUS.
            /// Code that reads by position must follow each table's own order.
            /// </summary>
            public UInt16 updateIntervalMax;        //!< 更新間隔 最大
            public UInt16 updateIntervalAve;        //!< 更新間隔 平均
            public UInt32 updateCount;              //!< 更新回数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] lastUpdate;  //!< 最終更新日時 (TAI, maxLenOfTAITime)
        }
    }

    /// <summary>
    /// ENT_YFGW410_STATUS : YFGW410 状態 (maxNumOfConfig410 = 2)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_ENT_YFGW410_STATUS
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// The two units are named fields, not an array. The second follows the first directly, so
        /// any change to YFGW410 moves secondYFGW410.
        /// </summary>
        public YFGW410 firstYFGW410;                //!< 1台目
        public YFGW410 secondYFGW410;               //!< 2台目

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct YFGW410
        {
            public DeviceTagFor410 deviceTag;       //!< YFGW410 タグ
            public byte yfgw410Status;              //!< 状態 (2:IB_JOINED)
            public byte yfgw410Error;               //!< エラー
            public byte yfgw410OperationMode;       //!< 動作モード (MNTYFGWWorkingModes)
            public UInt32 startDate;                //!< 起動日時 (UTC 秒)
            /// <summary>
            /// The ten link-status bytes keep a fixed order: B1 to B4, C1 to C3, M1, S1, S2.
            /// Reordering them would assign a reading to the wrong port.
            /// </summary>
            public byte b1LinkStatus;               //!< B1 リンク状態 (MNTInterfaceStatus)
            public byte b2LinkStatus;               //!< B2
            public byte b3LinkStatus;               //!< B3
            public byte b4LinkStatus;               //!< B4
            public byte c1LinkStatus;               //!< C1
            public byte c2LinkStatus;               //!< C2
            public byte c3LinkStatus;               //!< C3
            public byte m1LinkStatus;               //!< M1
            public byte s1LinkStatus;               //!< S1
            public byte s2LinkStatus;               //!< S2
        }
    }

    /// <summary>
    /// ENT_YFGW510_STATUS : BBR (YFGW510) 状態 (maxNumOfYfgw510Status = 40)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_ENT_YFGW510_STATUS
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each YFGW510 is 101 bytes: 6 bytes of status fields, a 17-byte model, then per Wi-Fi a
        /// 33-byte SSID and 6 bytes of readings. 40 records take 4040 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)] public YFGW510[] yfgw510s;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct YFGW510
        {
            public UInt16 deviceUnique;             //!< デバイスユニーク (0:未使用)
            public byte deviceStatus;               //!< 機器状態
            public byte BBRGroupStatus;             //!< 冗長状態 (1:アクティブ 2:スタンバイ)
            public byte heartBeatError;             //!< ハートビートエラー
            public byte interfaceType;              //!< バックボーン IF 種別 (MNTBackboneIFType)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] modelID;    //!< モデル (maxLenOfModel)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)] public byte[] wifi1Ssid;  //!< Wi-Fi1 SSID (maxLenOfWifiSSID)
            public byte wifi1Type;                  //!< Wi-Fi1 規格 (MNTWiFiTypes)
            public byte wifi1Channel;               //!< Wi-Fi1 チャネル
            public sbyte wifi1Rssi;                 //!< Wi-Fi1 RSSI (+64)
            public byte wifi1RssiAlert;             //!< Wi-Fi1 RSSI アラート (MNTAlertTypes)
            public byte wifi1Per;                   //!< Wi-Fi1 PER
            public byte wifi1PerAlert;              //!< Wi-Fi1 PER アラート (MNTAlertTypes)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)] public byte[] wifi2Ssid;  //!< Wi-Fi2 SSID (maxLenOfWifiSSID)
            public byte wifi2Type;                  //!< Wi-Fi2 規格 (MNTWiFiTypes)
            public byte wifi2Channel;               //!< Wi-Fi2 チャネル
            public sbyte wifi2Rssi;                 //!< Wi-Fi2 RSSI (+64)
            public byte wifi2RssiAlert;             //!< Wi-Fi2 RSSI アラート (MNTAlertTypes)
            public byte wifi2Per;                   //!< Wi-Fi2 PER
            public byte wifi2PerAlert;              //!< Wi-Fi2 PER アラート (MNTAlertTypes)
        }
    }

    /// <summary>
    /// ENT_CANDIDATES : 候補隣接機器 (maxNumOfCandidate = 550, maxNumOfDevCandidate = 28 each)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_ENT_CANDIDATES
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each Device is 114 bytes (2 + 28 × 4), used or not, so 550 devices take 62700 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 550)] public Device[] devices;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Device
        {
            public UInt16 deviceUnique;             //!< デバイスユニーク (0:未使用)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)] public Candidate[] candidates;
        }

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Candidate
        {
            /// <summary>
            /// A candidate slot with candidateDeviceUnique 0 is unused even when its device is in
            /// use.
            /// </summary>
            public UInt16 candidateDeviceUnique;    //!< 候補デバイスユニーク (0:未使用)
            public sbyte rssi;                      //!< RSSI (+64)
            public byte rsqi;                       //!< RSQI
        }
    }

    /// <summary>
    /// ENT_PROVISIONING_NETWORK : OTA プロビジョニング検出機器 (MaxNumOfProvisioningDevice = 128)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_ENT_PROVISIONING_NETWORK
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each ProvDevice contains a DeviceTagFor410, so its size and the offset of every later
        /// field follow that type.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public ProvDevice[] provDevList;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ProvDevice
        {
            /// <summary>
            /// In this table the unused marker is deviceRoleCapability 0, since there is no
            /// deviceUnique field.
            /// </summary>
            public UInt16 deviceRoleCapability;     //!< デバイスロール能力 (0:未使用)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] eui64;   //!< EUI-64 (maxLenOfEui64)
            public DeviceTagFor410 currentDeviceTag;    //!< 現在のデバイスタグ
            public UInt32 lastFoundUtc;             //!< 最終検出日時 (UTC 秒)
            public UInt16 foundCount;               //!< 検出回数
            public byte otaProgress;                //!< プロビジョニング状態 (ProvisioningStatus)
        }
    }

    /// <summary>
    /// ENT_DAILY_REPORT : 日報 (550 records of 92 bytes after the 8-byte head: AppConst.entDailyReportSize = 50608)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_ENT_DAILY_REPORT
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// The 50608-byte total depends on Report staying 92 bytes: 550 × 92 = 50600, plus the
        /// 8-byte head.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 550)] public Report[] reportList;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Report
        {
            public UInt16 deviceUnique;             //!< デバイスユニーク (0:未使用)
            public UInt32 begin_SEQ;                //!< 開始シーケンス番号
            public UInt32 end_SEQ;                  //!< 終了シーケンス番号
            public UInt32 begin_UTC;                //!< 開始日時 (UTC 秒)
            public UInt32 end_UTC;                  //!< 終了日時 (UTC 秒)
            public byte status_24H;                 //!< 24時間状態
            public byte alert_24H;                  //!< 24時間アラート
            public UInt32 pub_loss;                 //!< パブリッシュ欠損
            public byte pub_interval_min;           //!< パブリッシュ間隔 最小
            public byte pub_interval_average;       //!< パブリッシュ間隔 平均
            public byte pub_interval_max;           //!< パブリッシュ間隔 最大
            public byte pub_latency_min;            //!< 遅延 最小
            public byte pub_latency_average;        //!< 遅延 平均
            public byte pub_latency_max;            //!< 遅延 最大
            public byte per_pri_min;                //!< PER プライマリ 最小
            public byte per_pri_average;            //!< PER プライマリ 平均
            public byte per_pri_max;                //!< PER プライマリ 最大
            public byte per_sec_min;                //!< PER セカンダリ 最小
            public byte per_sec_average;            //!< PER セカンダリ 平均
            public byte per_sec_max;                //!< PER セカンダリ 最大
            public sbyte rssi_pri_min;              //!< RSSI プライマリ 最小 (+64)
            public sbyte rssi_pri_average;          //!< RSSI プライマリ 平均 (+64)
            public sbyte rssi_pri_max;              //!< RSSI プライマリ 最大 (+64)
            public sbyte rssi_sec_min;              //!< RSSI セカンダリ 最小 (+64)
            public sbyte rssi_sec_average;          //!< RSSI セカンダリ 平均 (+64)
            public sbyte rssi_sec_max;              //!< RSSI セカンダリ 最大 (+64)
            public byte cca_min;                    //!< CCA バックオフ 最小
            public byte cca_average;                //!< CCA バックオフ 平均
            public byte cca_max;                    //!< CCA バックオフ 最大
            /// <summary>
            /// The fields above take 45 bytes. A new field must take its bytes out of reserved, or
            /// each record grows past 92 and every later record shifts.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 47)] public byte[] reserved;   //!< 予備 (45 + 47 = 92 bytes)
        }
    }

    /// <summary>
    /// ENT_GUI_STATUS : GUI 向け状態
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_ENT_GUI_STATUS
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// The whole structure is 9 bytes: the head plus one flag.
        /// </summary>
        public byte enableSSHPort;                  //!< SSH ポート公開 (0:非公開 1:公開)
    }

    /// <summary>
    /// L_CTRL_SYSTEM_MODE : システムモード
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_L_CTRL_SYSTEM_MODE
    {
        public GWModuleOpDataDefine.HEADER head;
        public byte ctrlMaintenanceMode;            //!< メンテナンスモード (MNTMTMode)
    }

    /// <summary>
    /// L_ENT_DELIVERY_SERVICE : BBR ファームウェア配信状態 / バージョン (maxNumOfDeliveryRecord = 50)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_L_ENT_DELIVERY_SERVICE
    {
        public GWModuleOpDataDefine.HEADER head;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)] public Record[] records;
    }

    /// <summary>
    /// L_ENT_DEVICE_DOWNLOAD_STATUS : 無線ファームウェアダウンロード状態 (maxNumOfDevDownStatus = 550)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_L_ENT_DEVICE_DOWNLOAD_STATUS
    {
        public GWModuleOpDataDefine.HEADER head;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 550)] public DownloadStatus[] deviceDownloadStatus;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DownloadStatus
        {
            /// <summary>
            /// Each DownloadStatus is 4 bytes, so 550 take 2200 bytes.
            /// </summary>
            public UInt16 devUniq;                  //!< デバイスユニーク
            public byte downStatus;                 //!< ダウンロード状態 (MNTFirmwareStatus)
            public byte downProgress;               //!< 進捗 (%)
        }
    }

    /// <summary>
    /// L_ENT_UAP_DOWNLOAD_STATUS : センサファームウェアダウンロード状態 (maxNumOfUapDownStatus = 550)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_L_ENT_UAP_DOWNLOAD_STATUS
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// This table has the same 4-byte layout and the same nested type name as the device table.
        /// It is still a separate type, so values of one cannot be assigned to the other.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 550)] public DownloadStatus[] uapDownloadStatus;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DownloadStatus
        {
            public UInt16 devUniq;                  //!< デバイスユニーク
            public byte downStatus;                 //!< ダウンロード状態 (MNTFirmwareStatus)
            public byte downProgress;               //!< 進捗 (%)
        }
    }

    /// <summary>
    /// F_ENT_TRENDTAG : トレンド対象機器 (5000 records of 36 bytes after the 8-byte head: AppConst.entTrendTagSize = 180008)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_TRENDTAG
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// 5000 × 36 = 180000 bytes, plus the 8-byte head, gives 180008.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000)] public TrendTagRec[] trendTagRecList;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TrendTagRec
        {
            public UInt16 trend_dev_id;             //!< トレンド機器ID (0:未使用)
            public DeviceTagFor410 tag_name;        //!< デバイスタグ
            public byte device_type;                //!< ロール (MNTDevRoles)
            /// <summary>
            /// The fields above take 23 bytes. Additions must come out of reserved so that each
            /// record stays 36 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)] public byte[] reserved;   //!< 予備 (23 + 13 = 36 bytes)
        }
    }

    /// <summary>
    /// ENT_FRAM : トレンド FRAM 領域 (AppConst.entFramSize = 4976 bytes; the programs read no field of it)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_ENT_FRAM
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// This SizeConst must move together with entFramSize, always 8 bytes less, so that the
        /// structure covers the whole area after the head.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4968)] public byte[] fram;   //!< FRAM 内容 (4976 - 8)
    }

    /// <summary>
    /// SUBNET_RF_TRANSMISSION : サブネット毎の電波送信状態 (maxNumOfNetwork = 20)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_SUBNET_RF_TRANSMISSION
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each SubnetRF is 3 bytes, so 20 take 60. Every slot carries its own networkID.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public SubnetRF[] subnets;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SubnetRF
        {
            public UInt16 networkID;                //!< ネットワークID
            public byte rfStatus;                   //!< 電波送信状態 (MNTAccessor.GetRFStatusFromDBCode)
        }
    }

    /// <summary>
    /// L_ENT_YFGW410_TOKUCHU : 特注コード (maxNumOfYFGW410Tokuchu = 1; CFGTokuchucode bits)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_L_ENT_YFGW410_TOKUCHU
    {
        /// <summary>
        /// There is no head: the whole table is this one 2-byte record.
        /// </summary>
        public UInt16 tokuchuCode;                  //!< 特注コード (CFGTokuchucode bits; RmtAccessor.ReadTokuchuCode)
    }

    /// <summary>
    /// YFGW410 冗長構成種別 (L_ENT_DB_PUBLIC.sysType). 0 (nothing read) is neither.
    /// </summary>
    public enum System_type : byte
    {
        /// <summary>
        /// The byte underlying type keeps sysType at one byte in L_ENT_DB_PUBLIC. A wider type
        /// would shift every field after it.
        /// </summary>
        SINGLE = 1,     //!< 単独構成
        REDUN = 2       //!< 冗長構成
    }

    /// <summary>
    /// L_ENT_DB_PUBLIC : ライセンス / MAC アドレス / ファームウェア版数 (own unit "my", pair unit "pair")
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct L_ENT_DB_PUBLIC
    {
        /// <summary>
        /// There is no head. The table starts with sysType at offset 0 and totals 95 bytes (3 + 10
        /// × 6 + 2 × 16).
        /// </summary>
        public System_type sysType;                 //!< 構成種別
        public byte myLicense;                      //!< 自機ライセンス (CFGVersionType)
        public byte pairLicense;                    //!< ペア機ライセンス (CFGVersionType)
        /// <summary>
        /// The ten MAC arrays list the own unit first (main CPU, C1, C2, C3, sub CPU), then the
        /// pair unit in the same order. Each is 6 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] myAddr;              //!< 自機 MAC (メイン CPU)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] myAddr_LANC1;        //!< 自機 MAC (C1)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] macAddr_LANC2;       //!< 自機 MAC (C2)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] macAddr_LANC3;       //!< 自機 MAC (C3)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] macAddr_SubCPU;      //!< 自機 MAC (サブ CPU)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] pairAddr;            //!< ペア機 MAC (メイン CPU)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] pairADDR_LANC1;      //!< ペア機 MAC (C1)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] pairADDR_LANC2;      //!< ペア機 MAC (C2)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] pairADDR_LANC3;      //!< ペア機 MAC (C3)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] pairADDR_SubCPU;     //!< ペア機 MAC (サブ CPU)
        /// <summary>
        /// Version texts are raw 16-byte arrays, and the reader decides their encoding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] YFGW410FirmVersion;         //!< 自機ファームウェア版数 (maxNumOfYFGW410Version)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] YFGW410FirmVersion_Standby; //!< ペア機ファームウェア版数
    }
}
