using System;
using System.Runtime.InteropServices;
using Welbetor.IA.Field.ISA100.AIOTCommon;

/********************************************************************************
 * YFGW410 gateway database: configuration tables (F_ENT_*), as the Configurator
 * downloads and uploads them and the Monitor reads them.
 * Every table travels inside a Pack = 1 container (CfgDownUpload*, MonUpload*) through
 * Marshal.StructureToPtr / PtrToStructure, so each array field is a ByValArray of the
 * fixed size from ConstValueInYFGW410IF (the Configurator's CFGAccessor.ReInitAfterLogin allocates the
 * same sizes). Tables are copied with CommonFileIO.ObjDeepCopy, hence [Serializable].
 * head.headUsedRecordMax is the number of records in use; the rest stay zero.
 ********************************************************************************/
namespace Entity
{
    /// <summary>
    /// F_ENT_ACL : アクセス制御リスト (maxNumOfAcl = 30)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_ACl_n
    {
        /// <summary>
        /// The head comes first in every table, so its used-record count sits at byte 0 and the
        /// first record starts right after the 8-byte head. Field order here is the byte layout, so
        /// reordering fields or changing a field's width moves every later offset.
        /// </summary>
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// With Pack = 1 there is no padding, so each AclItems is 10 bytes (1 + 1 + 4 + 4) and
        /// address starts at offset 2, not 4. All 30 entries take 300 bytes after the head.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)] public AclItems[] acls;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AclItems
        {
            public byte aclTarget;      //!< 対象 (0:未使用)
            public byte aclType;        //!< 種別 (CFGACLNodeTypes)
            public UInt32 address;      //!< IPアドレス
            public UInt32 mask;         //!< サブネットマスク
        }
    }

    /// <summary>
    /// F_ENT_HOPPING_PATTERN : ホッピングパターン (maxNumOfHoppingPattern = 8)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_HOPPING_PATTERN_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each HoppingPatterns is 14 bytes (1 + 2 + 11), so all 8 take 112 bytes. hoppingPaternA
        /// must hold exactly 11 bytes when it is written, because StructureToPtr rejects an
        /// embedded array whose length differs from SizeConst.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public HoppingPatterns[] hoppingPattern;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HoppingPatterns
        {
            public byte enable;                 //!< 有効 (0:無効)
            public UInt16 enableChannels;       //!< 使用チャネル (bit0-15)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)] public byte[] hoppingPaternA;   //!< ホッピングパターン (maxLenOfHoppingPatternA)
        }
    }

    /// <summary>
    /// F_ENT_MODBUS_GLOBAL : Modbus 共通設定 (1 record)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_MODBUS_GLOBAL_n
    {
        /// <summary>
        /// Even a one-record table keeps the head, so mappingType is at offset 8.
        /// </summary>
        public GWModuleOpDataDefine.HEADER head;
        public byte mappingType;            //!< マッピング種別 (CFGModbusMappingType)
        public byte useOnlyHoldingReg;      //!< 読出しパラメータ割付 (CFGModbusReadParamAssign)
        /// <summary>
        /// With Pack = 1, statusRegOffset sits at offsets 10 and 11 right after two single bytes.
        /// The five RTU bytes follow at 12 to 16, so the structure is 17 bytes.
        /// </summary>
        public UInt16 statusRegOffset;      //!< ステータスレジスタオフセット
        public byte rtuBaudrate;            //!< RTU ボーレート (RTUBaudRate)
        public byte rtuDataLen;             //!< RTU データ長 (RTUDataLen)
        public byte rtuParity;              //!< RTU パリティ (RTUParity)
        public byte rtuStopBit;             //!< RTU ストップビット (RTUStopBit)
        public byte rtuSlaveAddr;           //!< RTU スレーブアドレス
    }

    /// <summary>
    /// F_ENT_HOLDING_REGISTER : 保持レジスタ割付 (maxNumOfHoldingRegister = 5000)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_HOLDING_REGISTER_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// RegItem's marshaled size sets this table's size: 5000 of them after the head. A change
        /// to RegItem resizes this table and F_ENT_INPUT_REGISTER together.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000)] public RegItem[] holdingReg;
    }

    /// <summary>
    /// F_ENT_INPUT_REGISTER : 入力レジスタ割付 (maxNumOfInputRegister = 6500)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_INPUT_REGISTER_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// This table uses the same RegItem as the holding-register table but holds 6500 records.
        /// The two SizeConst values are independent, so editing one leaves the other as it is.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6500)] public RegItem[] inputReg;
    }

    /// <summary>
    /// F_ENT_CF_FILES : CFファイル (maxNumOfCfFile = 100)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_CF_FILES_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each CFInfo is 90 bytes (1 + 2 + 1 + 2 + 33 + 3 × 17), so 100 take 9000 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public CFInfo[] cfInfos;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CFInfo
        {
            public byte enable;                     //!< 有効 (0:無効)
            public UInt16 deviceRoleCapability;     //!< デバイスロール能力
            public byte cfRev;                      //!< CFリビジョン
            public UInt16 devRev;                   //!< デバイスリビジョン
            /// <summary>
            /// The text fields are fixed byte arrays, not strings, so the marshaller does no
            /// encoding. Whatever fills them has to produce bytes of exactly the declared length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)] public byte[] deviceName;    //!< デバイス名 (maxLenOfDevName)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] vendorID;      //!< ベンダID (maxLenOfVenderID)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] modelID;       //!< モデルID (maxLenOfModelID)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] softwareRev;   //!< ソフトウェアリビジョン (maxLenOfSoftwareRev)
        }
    }

    /// <summary>
    /// F_ENT_PROFI_CONFIG : PROFINET 設定 (1 record)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_PROFI_CONFIG_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// The whole structure is 9 bytes: the 8-byte head plus this one byte.
        /// </summary>
        public byte network_if;             //!< 接続ポート (ProfinetPort)
    }

    /// <summary>
    /// F_ENT_PROFI_MAPPING : PROFINET 入力割付 (maxNumOfProfinetInputItem = 520)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_PROFI_MAPPING_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each ProfinetInputItem is 10 bytes (1 + 1 + 2 + 1 + 1 + 2 + 2), so 520 items take 5200
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 520)] public ProfinetInputItem[] itemList;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ProfinetInputItem
        {
            public byte enable;             //!< 有効 (0:無効)
            public byte dataSourceType;     //!< データ種別 (ProfinetParamType)
            public UInt16 dataSourceID;     //!< デバイスID
            public byte parameterID;        //!< パラメータID
            public byte gsHeaderEnable;     //!< GSヘッダ有効
            public UInt16 slotNumber;       //!< スロット番号
            public UInt16 subSlotNumber;    //!< サブスロット番号
        }
    }

    /// <summary>
    /// F_ENT_CONCENTRATOR_OBJECTS : コンセントレータオブジェクト (maxNumOfConcentrator = 1000)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_CONCENTRATOR_OBJECTS_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each ConcentratorInfo is 79 bytes: 11 bytes of scalar fields plus 34 UInt16 parameters
        /// (68 bytes). 1000 records take 79000 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)] public ConcentratorInfo[] concentratorInfos;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ConcentratorInfo
        {
            public byte enable;                 //!< 有効 (0:無効)
            /// <summary>
            /// configDeviceID and cfObjectID are positions in other tables. Moving or compacting
            /// records in F_ENT_DEVICE or F_ENT_CF_OBJECTS therefore means rewriting these fields.
            /// </summary>
            public UInt16 configDeviceID;       //!< F_ENT_DEVICE のインデックス
            public UInt16 cfObjectID;           //!< F_ENT_CF_OBJECTS のインデックス
            public byte updatePolycy;           //!< 更新ポリシー (CFGSamplingDataUpdatePolicy)
            public Int16 publicationPeriod;     //!< 周期
            public byte staleLimit;             //!< ステールリミット
            public byte retryMode;              //!< リトライモード (CFGSamplingDataRetryMode)
            /// <summary>
            /// parametersA always has 34 slots. parameterNum says how many of them carry meaning;
            /// the array length itself never changes.
            /// </summary>
            public byte parameterNum;           //!< パラメータ数 (<= maxNumOfParameters)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)] public UInt16[] parametersA;   //!< パラメータ (maxNumOfParameters)
        }
    }

    /// <summary>
    /// F_ENT_DISPERSION_OBJECTS : ディスパージョンオブジェクト (maxNumOfDispersion = 500)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_DISPERSION_OBJECTS_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// DispersionInfo matches ConcentratorInfo byte for byte (79 bytes) but is a separate type,
        /// so an edit to one does not carry over to the other. 500 records take 39500 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)] public DispersionInfo[] dispersionInfos;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DispersionInfo
        {
            public byte enable;                 //!< 有効 (0:無効)
            public UInt16 configDeviceID;       //!< F_ENT_DEVICE のインデックス
            public UInt16 cfObjectID;           //!< F_ENT_CF_OBJECTS のインデックス
            public byte updatePolycy;           //!< 更新ポリシー (CFGSamplingDataUpdatePolicy)
            public Int16 publicationPeriod;     //!< 周期
            public byte staleLimit;             //!< ステールリミット
            public byte retryMode;              //!< リトライモード (CFGSamplingDataRetryMode)
            public byte parameterNum;           //!< パラメータ数 (<= maxNumOfParameters)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)] public UInt16[] parametersA;   //!< パラメータ (maxNumOfParameters)
        }
    }

    /// <summary>
    /// F_ENT_CF_OBJECTS : CFオブジェクト (maxNumOfCfObject = 1000)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_CF_OBJECTS_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each CfObject is 55 bytes (2 + 1 + 1 + 5 × 2 + 33 + 2 + 2 + 4), so 1000 take 55000
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)] public CfObject[] cfObjects;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CfObject
        {
            /// <summary>
            /// Unlike most tables here, the unused marker is the second field, objectType, and not
            /// the first.
            /// </summary>
            public UInt16 cfID;                 //!< F_ENT_CF_FILES のインデックス
            public byte objectType;             //!< オブジェクト種別 (0:未使用)
            public byte objTypeNum;             //!< オブジェクト番号
            public UInt16 objectID;             //!< オブジェクトID
            public UInt16 tsapID;               //!< TSAP ID
            public UInt16 attributeID;          //!< 属性ID
            public UInt16 attributeIndex;       //!< 属性インデックス
            public UInt16 attributeSize;        //!< 属性サイズ
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)] public byte[] blockDescription;  //!< ブロック説明 (maxLenOfBlockDescription)
            public UInt16 devRevCode;           //!< デバイスリビジョン
            public UInt16 modelIDCode;          //!< モデルID
            public UInt32 vendorIDCode;         //!< ベンダID
        }
    }

    /// <summary>
    /// F_ENT_CONFIG : YFGW410 設定 (1 record; the record count is a field of its own, not a head)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_CONFIG_n
    {
        /// <summary>
        /// These two fields take the place of the HEADER that every other table starts with. 2 + 6
        /// = 8 bytes, so deviceTag lands at offset 8, where the other tables' first record begins.
        /// </summary>
        public UInt16 headUsedRecordMax;    //!< 使用レコード数 (常に1)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] reserved1;   //!< 予備 (entHeadSize = 8)
        public DeviceTagFor410 deviceTag;   //!< YFGW410 タグ
        public UInt32 lastUpdateTime;       //!< 最終更新日時 (UTC 秒)
        public byte timeZone;               //!< ローカルタイム表示
        public byte hashKeyEnable;          //!< ファイルレス OOB プロビジョニング
        public byte trialMode;              //!< トライアルモード
        public byte trialMode2;             //!< トライアルモード2
        public byte backboneAuto;           //!< バックボーン自動割当
        public UInt16 backboneMode;         //!< バックボーンモード (0:L2SW 有効)
        /// <summary>
        /// Each Interface is 17 bytes (1 + 4 × 4). The four interfaces run B0, C1, C2, C3 in this
        /// order, and that order is part of the layout.
        /// </summary>
        public Interface B0;                //!< バックボーン IF
        public Interface C1;                //!< 制御 IF1
        public Interface C2;                //!< 制御 IF2
        public Interface C3;                //!< 制御 IF3
        public UInt32 gwAddress;            //!< デフォルトゲートウェイ
        public byte aclFwmcEnable;          //!< ACL: FWMC
        public byte aclGsapEnable;          //!< ACL: アプリケーション IF
        public byte aclModbusEnable;        //!< ACL: Modbus クライアント
        public byte aclProfinetEnable;      //!< ACL: PROFINET コントローラ
        public byte tmMode;                 //!< 時刻源 (CFGTimeSourceServerTypes)
        public UInt32 tmNtpIp0;             //!< NTP サーバ
        public UInt32 tmSntpIp;             //!< SNTP サーバ
        public byte operationMode;          //!< 運転モード (OperationModeTypes)
        public byte hptUseDefault;          //!< 既定チャネル使用
        public byte hpDepth;                //!< ホッピングパターン深さ (インデックス)
        public byte provType;               //!< プロビジョニング種別
        public UInt16 hptAdvChannels;       //!< アドバタイズチャネル (bit0-15)
        public UInt16 hpAdvChannelSelected; //!< 選択アドバタイズチャネル (bit0-15)
        /// <summary>
        /// The RSSI thresholds are sbyte and the PER thresholds are byte. The sign of each type is
        /// part of how the stored byte is read back.
        /// </summary>
        public sbyte altIsaRssi;            //!< アラート: ISA100 RSSI (+64)
        public byte altIsaPer;              //!< アラート: ISA100 PER
        public sbyte altWifiRssi;           //!< アラート: Wi-Fi RSSI (+64)
        public byte altWifiPer;             //!< アラート: Wi-Fi PER
        public UInt16 altLowBait;           //!< アラート: 電池残量
        public byte altGWEn;                //!< アラート有効 (bit0:遅延 bit1:間隔 bit2:欠損, bit4-6:詳細)
        public byte altSMAPDis;             //!< アラート無効 (bit0:PER bit1:RSSI, bit4-5:詳細)
        public UInt16 publoss;              //!< アラート: 欠損
        public byte altInterval;            //!< アラート: 更新間隔
        public byte altLatency;             //!< アラート: 遅延
        public UInt16 publoss2;             //!< 詳細アラート: 欠損
        public byte altInterval2;           //!< 詳細アラート: 更新間隔
        public byte altLatency2;            //!< 詳細アラート: 遅延
        public byte altIsaPer2;             //!< 詳細アラート: PER
        public sbyte altIsaRssi2;           //!< 詳細アラート: RSSI (+64)

        /// <summary>
        /// One IP interface: address X, Y, Z (ipAddress, rip1, rip2) and netmask.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Interface
        {
            /// <summary>
            /// With Pack = 1, ipAddress starts at offset 1 of the interface, unaligned. No padding
            /// is allowed, so the record must stay exactly 17 bytes.
            /// </summary>
            public byte enable;             //!< 有効
            public UInt32 ipAddress;        //!< IP アドレス X
            public UInt32 netmask;          //!< サブネットマスク
            public UInt32 rip1;             //!< IP アドレス Y
            public UInt32 rip2;             //!< IP アドレス Z
        }
    }

    /// <summary>
    /// F_ENT_ISA_NETWORKS : ISA100 ネットワーク (maxNumOfNetwork = 20)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_ISA_NETWORKS_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each NetworkInfo is 206 bytes (2 + 201 + 1 + 1 + 1), so 20 take 4120 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public NetworkInfo[] isaNetworkInfo;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NetworkInfo
        {
            /// <summary>
            /// Because networkID 0 marks a free slot, a network in use can never carry ID 0.
            /// </summary>
            public UInt16 networkID;                //!< ネットワークID (0:未使用)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 201)] public byte[] description;   //!< 説明 (maxLenOfNetworkDescription)
            public byte enableFactoryJoinkey;       //!< 工場出荷ジョインキー有効
            public byte hoppingPatternID;           //!< ホッピングパターンID
            public byte isa100Version;              //!< ISA100 バージョン
        }
    }

    /// <summary>
    /// F_ENT_BBR : BBR 設定 (maxNumOfConfigBBR = 40)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_BBR_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each ConfigBBRInfo begins with a DeviceTagFor410, so every field after deviceTag shifts
        /// if that type's size changes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)] public ConfigBBRInfo[] BBRConfigInfos;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ConfigBBRInfo
        {
            public DeviceTagFor410 deviceTag;       //!< BBR タグ
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] bbrConfigPassword;  //!< パスワード (maxLenOfConfigBBRPassword)
            public byte modelMode;                  //!< モデル (0:未使用)
            public byte networkRecID;               //!< F_ENT_ISA_NETWORKS のインデックス
            public byte duocastGroupID;             //!< デュオキャストグループ
            public UInt32 ipAddress;                //!< IP アドレス
            public byte useFactoryPassword;         //!< 工場出荷パスワード使用
        }
    }

    /// <summary>
    /// F_ENT_DEVICE : フィールド機器設定 (maxNumOfConfigDevice = 500)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_DEVICE_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// F_ENT_CONCENTRATOR_OBJECTS, F_ENT_DISPERSION_OBJECTS, F_ENT_AREA_OBJECTS and
        /// F_ENT_AREA_GROUPMEMBER refer to these records by position. A record's index is therefore
        /// its identity and must not change while references exist.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)] public ConfigDeviceInfo[] configDeviceInfos;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ConfigDeviceInfo
        {
            public DeviceTagFor410 deviceTag;       //!< デバイスタグ
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] Eui64;           //!< EUI-64 (maxLenOfEui64)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] joinKey;        //!< ジョインキー (maxLenOfJoinKey)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)] public byte[] provisionName;  //!< プロビジョニング名 (maxLenOfProvisionName)
            public byte networkRecID;               //!< F_ENT_ISA_NETWORKS のインデックス
            public UInt16 role;                     //!< ロール (CFGFieldDevRoles, 0:未使用)
            /// <summary>
            /// "No router" is 0xFFFF, not 0, so index 0 stays a valid router reference.
            /// </summary>
            public UInt16 primaryRouterID;          //!< プライマリルータ (0xFFFF:なし)
            public UInt16 secondaryRouterID;        //!< セカンダリルータ (0xFFFF:なし)
            public UInt32 provisioningTime;         //!< プロビジョニング日時 (UTC 秒)
            public byte stackVersion;               //!< スタックバージョン
            public byte alertEnable;                //!< アラート有効
            public byte duocastEnable;              //!< デュオキャスト有効
            public byte joinKeyDisable;             //!< ジョインキー無効
            public byte joinKeyType;                //!< ジョインキー種別
        }
    }

    /// <summary>
    /// F_ENT_AREA : エリア (maxNumOFArea = 20)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_AREA_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each AreaInfo is 221 bytes (1 + 17 + 201 + 1 + 1). Its position is the areaID used by
        /// the BBR, object, comment and group tables.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public AreaInfo[] areaInfos;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AreaInfo
        {
            public byte areaEnable;                 //!< 有効 (0:未使用)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] areaName;       //!< エリア名 (maxLenOfAreaName)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 201)] public byte[] description;   //!< 説明 (maxLenOfAreaDescription)
            public byte networkRecID;               //!< F_ENT_ISA_NETWORKS のインデックス
            public byte imageEntitySelect;          //!< 背景画像エンティティ
        }
    }

    /// <summary>
    /// F_ENT_AREA_BBR_OBJECTS : エリア上の BBR (maxNumOfAreaBBRObject = 50)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_AREA_BBR_OBJECTS_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each BBRObject is 7 bytes (1 + 1 + 1 + 2 + 2). areaID and configBbrID are byte indexes,
        /// which is enough for the 20 areas and 40 BBRs.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)] public BBRObject[] BBRObjects;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BBRObject
        {
            public byte bbrObjectEnable;    //!< 有効 (0:未使用)
            public byte areaID;             //!< F_ENT_AREA のインデックス
            public byte configBbrID;        //!< F_ENT_BBR のインデックス
            public Int16 x;                 //!< X 座標
            public Int16 y;                 //!< Y 座標
        }
    }

    /// <summary>
    /// F_ENT_AREA_OBJECTS : エリア上のフィールド機器 (maxNumOfAreaObject = 600)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_AREA_OBJECTS_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each Object is 8 bytes. configDeviceID is two bytes wide because F_ENT_DEVICE has 500
        /// records, more than a byte index can reach.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 600)] public Object[] objectsInfo;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Object
        {
            public byte objectEnable;       //!< 有効 (0:未使用)
            public byte areaID;             //!< F_ENT_AREA のインデックス
            public UInt16 configDeviceID;   //!< F_ENT_DEVICE のインデックス
            public Int16 x;                 //!< X 座標
            public Int16 y;                 //!< Y 座標
        }
    }

    /// <summary>
    /// F_ENT_AREA_COMMENTS : エリア上のコメント (maxNumOfAreaComment = 100)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_AREA_COMMENTS_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each Comment is 25 bytes (1 + 1 + 17 + 1 + 1 + 2 + 2), so 100 take 2500 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public Comment[] comments;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Comment
        {
            public byte commentEnable;      //!< 有効 (0:未使用)
            public byte areaID;             //!< F_ENT_AREA のインデックス
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] comment;    //!< コメント (maxLenOfComment)
            public byte color;              //!< 色
            public byte size;               //!< 文字サイズ
            public Int16 x;                 //!< X 座標
            public Int16 y;                 //!< Y 座標
        }
    }

    /// <summary>
    /// F_ENT_AREA_GROUPS : エリア上のグループ (maxNumOfAreaGroup = 100)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_AREA_GROUPS_n
    {
        public GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// Each Group is 7 bytes (1 + 1 + 1 + 2 + 2), so 100 take 700 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public Group[] groups;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Group
        {
            public byte groupEnable;        //!< 有効 (0:未使用)
            public byte areaID;             //!< F_ENT_AREA のインデックス
            public byte groupID;            //!< グループID
            public Int16 x;                 //!< X 座標
            public Int16 y;                 //!< Y 座標
        }
    }

    /// <summary>
    /// F_ENT_AREA_GROUPMEMBER : グループメンバ (maxNumOFAreaGroupMember = 500)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_AREA_GROUPMEMBER_n
    {
        public GWModuleOpDataDefine.HEADER head;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)] public GroupMember[] groupMembers;

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GroupMember
        {
            public byte groupmemberEnable;  //!< 有効 (0:未使用)
            public byte groupID;            //!< グループID
            /// <summary>
            /// This index is Int16 here but UInt16 in F_ENT_AREA_OBJECTS. Any index below 500 fits
            /// either type. Each GroupMember is 4 bytes.
            /// </summary>
            public Int16 configDeviceID;    //!< F_ENT_DEVICE のインデックス
        }
    }

    /// <summary>
    /// F_ENT_CONFIG_GLOBAL : 共通設定 (Monitor upload; no field is read by the programs)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_CONFIG_GLOBAL
    {
        /// <summary>
        /// This structure marshals as the head alone, 8 bytes. Adding a field would make it larger
        /// than the table it maps.
        /// </summary>
        public GWModuleOpDataDefine.HEADER head;
    }
}
