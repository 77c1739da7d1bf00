using System;
using System.Runtime.InteropServices;

/********************************************************************************
 * FN110 register map: the blocks FN110MsgProcessorModbus reads and writes over Modbus.
 * Each block is copied byte for byte between the registers and the struct
 * (CommonAlgorithm.GetStructureData / StructToBytes), so the marshalled sizes are the
 * block sizes of ConstValueInFN110 (Size_*) and the unit lengths the processor reads;
 * array sizes are those NewFN110Data allocates.
 ********************************************************************************/
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    #region EN_C_INPUT
    /// <summary>
    /// EN_C_GENERAL_SETTINGS : ゲートウェイ共通設定 (Size_EN_C_GENERAL_SETTINGS = 256)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_C_GENERAL_SETTINGS
    {
        public DeviceTag deviceTag;         //!< ゲートウェイタグ (17)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 239)] public byte[] reserved;  //!< 予備 (not read by the tool; 17 + 239 = 256)
    }

    /// <summary>
    /// EN_C_DEVICE : 接続機器 (MaxNumOfJoinDev = 20, 64 bytes each: Size_EN_C_DEVICE = 1280)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_C_DEVICE
    {
        /// <summary>
        /// 20 entries of 64 bytes give 1280 bytes. Changing the count or any SizeConst inside
        /// JoinDeviceInfo moves every later entry and breaks the match with Size_EN_C_DEVICE and
        /// the arrays NewFN110Data allocates.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public JoinDeviceInfo[] joinDevices;

        /// <summary>
        /// Each nested type carries its own Pack = 1, because the outer struct's StructLayout does
        /// not reach nested types. Without it, the nested layout could gain padding and shift every
        /// later entry.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct JoinDeviceInfo
        {
            public DeviceTag deviceTag;     //!< デバイスタグ (17)
            public EUI64 eui64;             //!< EUI-64 (8)
            /// <summary>
            /// The join key is copied as 16 raw bytes, with no conversion or terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] joinKey;    //!< ジョインキー
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] reserved1;   //!< 予備 (not read by the tool; 17 + 8 + 16 + 6 + 17 = 64)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] reserved;   //!< 予備
        }
    }

    /// <summary>
    /// EN_C_TOPOLOGY : トポロジ (20 devices)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_C_TOPOLOGY
    {
        /// <summary>
        /// 20 entries of 6 bytes make a 120-byte block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public TopInfoOfOneDevice[] topInfo;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TopInfoOfOneDevice
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] reserved;   //!< 予備 (not read by the tool)
        }
    }

    /// <summary>
    /// EN_C_CFFILES : CFファイル (MaxNumOfCfFile = 10, 128 bytes each: Size_EN_C_CFFILES = 1280)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_C_CF
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public CFInfo[] cfFiles;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CFInfo
        {
            public Vendor vendorIdStr;      //!< ベンダID (17)
            public Model modelIdStr;        //!< モデルID (17)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] reserved1;   //!< 予備 (not read by the tool; 17 + 17 + 6 + 16 * 5 + 8 = 128)
            /// <summary>
            /// Inside FN110_EN_C_CF, the name Object resolves to the nested struct, not to
            /// System.Object. This array holds 16 entries of 5 bytes, so 80 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public Object[] obj;      //!< オブジェクト (MaxNumOfCfObject)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] reserved;    //!< 予備
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Object
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] reserved;    //!< オブジェクト (not read by the tool)
        }
    }

    /// <summary>
    /// EN_C_CONCENTRATOR_OBJECT : コンセントレータオブジェクト (MaxNumOfConcentrator = 20, 80 bytes each: Size_EN_C_CONCENTRATOR_OBJECT = 1600)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_C_CONCENTRATOR_OBJECT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public ConcentratorInfo[] concentratorInfos;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ConcentratorInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] reserved;   //!< 予備 (not read by the tool; 8 + 9 * 8 = 80)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)] public ItemInfo[] subItems;    //!< パラメータ (MaxNumOfParameters)

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct ItemInfo
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] reserved;    //!< パラメータ (not read by the tool)
            }
        }
    }

    /// <summary>
    /// EN_C_DISPERSION_OBJECT : ディスパージョンオブジェクト (MaxNumOfDispersion = 20)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_C_DISPERSION_OBJECT
    {
        /// <summary>
        /// Each entry is 8 + 20 * 8 = 168 bytes, so 20 entries make a 3360-byte block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public DispersionInfo[] dispersionInfos;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DispersionInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] reserved;   //!< 予備 (not read by the tool)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public ItemInfo[] pubItems;

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct ItemInfo
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] reserved;    //!< パラメータ (not read by the tool)
            }
        }
    }
    #endregion EN_C_INPUT

    #region EN_S_INPUT
    /// <summary>
    /// EN_S_GW_STATUS : ゲートウェイ状態 (Size_EN_S_GW_STATUS = 256)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_S_GW_STATUS
    {
        public Revision gwRevision;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] reserved2;
        /// <summary>
        /// The same 34-byte channelDiag also appears in FN110_EN_S_GW_STATUS_SMALL, but at a
        /// different offset. Keep both sizes in step.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)] public byte[] channelDiag;
        public TAI startDate;
        public TAI currentDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 187)] public byte[] reserved3;  //!< 予備 (not read by the tool; 69 + 187 = 256)
    }

    /// <summary>
    /// EN_S_GW_STATUS_SMALL : ゲートウェイ状態 (短縮, Size_EN_S_GW_STATUS_SMALL = 50)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_S_GW_STATUS_SMALL
    {
        /// <summary>
        /// In the short form, channelDiag starts at byte offset 14, right after these 14 reserved
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)] public byte[] reserved1;   //!< 予備 (not read by the tool; 14 + 34 + 2 = 50)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)] public byte[] channelDiag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] reserved2;
    }

    /// <summary>
    /// EN_S_DEVICE_STATUS : 機器状態 (20 devices, 112 bytes each: Size_EN_S_DEVICE_STATUS = 2240)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_S_DEVICE_STATUS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public DevStatus[] devStatus;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DevStatus
        {
            public EUI64 eui64;
            public Revision dmapRevision;
            /// <summary>
            /// With Pack = 1, these UInt16 values sit unaligned right after eui64 and dmapRevision.
            /// The raw copy does no byte swapping, so each value is read in host byte order.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public UInt16[] uapAIBIList;
            public Revision uapRevision;
            public TAI startDate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] reserved1;  //!< 予備 (not read by the tool; 80 + 32 = 112)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] reserved2;
        }
    }

    /// <summary>
    /// EN_S_DEVICE_STATUS_SMALL : 機器状態 (短縮, 20 devices, 14 bytes each: Size_EN_S_DEVICE_STATUS_SMALL = 280)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_S_DEVICE_STATUS_SMALL
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public DevStatusSmall[] devStatusSmall;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DevStatusSmall
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)] public byte[] reserved;  //!< 機器状態 (not read by the tool)
        }
    }

    /// <summary>
    /// EN_S_NEIGHBOR_STATUS : 隣接機器状態 (20 devices, 48 bytes each: Size_EN_S_NEIGHBOR_STATUS = 960)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_S_NEIGHBOR_STATUS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public NeighborStatus[] neighborStatus;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NeighborStatus
        {
            /// <summary>
            /// Order matters: primary comes first, then secondary. Each is 24 bytes, so one device
            /// entry is 48 bytes.
            /// </summary>
            public NeighborDeviceStatus primary;
            public NeighborDeviceStatus secondary;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NeighborDeviceStatus
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] reserved1;  //!< 隣接機器状態 (not read by the tool; 10 + 14 = 24)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)] public byte[] reserved3;
        }
    }

    /// <summary>
    /// EN_S_PUB_DATA : パブリッシュデータ (20 devices, 54 bytes each: Size_EN_S_PUB_DATA = 1080)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_S_PUB_DATA
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public PubData[] pubData;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PubData
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] reserved;   //!< 機器情報 (not read by the tool; 6 + 8 * 6 = 54)
            /// <summary>
            /// There are 8 process objects of 6 bytes each, 2 reserved bytes plus 4 dataValue
            /// bytes. dataValue stays as raw bytes; no numeric conversion happens here.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public ProcessObject[] proObj;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ProcessObject
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] reserved;   //!< 種別・状態 (not read by the tool)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] dataValue;
        }
    }
    #endregion EN_S_INPUT

    #region EN_I_INPUT
    /// <summary>
    /// The EN_I structs are also copied raw. Multi-byte fields such as magic take the host byte
    /// order of the copied bytes, and Pack = 1 keeps them at the offsets written here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_I_CONFIGURATION_DOWNLOAD
    {
        /// <summary>
        /// magic takes bytes 0-3, CMD byte 4, and reserved bytes 5-7, for 8 bytes in total.
        /// </summary>
        public UInt32 magic;                //!< マジックナンバー (ConstValueInFN110.Magic)
        public byte CMD;                    //!< コマンド
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] reserved;    //!< 予備 (Size_EN_I_CONFIGURATION_DOWNLOAD = 8)
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_I_OFFLINE
    {
        public UInt32 offlineMode;          //!< マジックナンバー
        public UInt32 offlineMethod;        //!< オフライン切替コマンド (Size_EN_I_OFFLINE = 8)
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_I_RESTART
    {
        public UInt32 magic;                //!< マジックナンバー
        public byte CMD;                    //!< リスタート種別
        public byte deviceID;               //!< 機器ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] reserved;    //!< 予備 (Size_EN_I_RESTART = 8)
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_I_GWFWAPPLY
    {
        public UInt32 magic;                //!< マジックナンバー
        public byte cmd;                    //!< コマンド
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] reserved;   //!< 予備
        /// <summary>
        /// With 4 bytes of magic, 1 of cmd and 3 reserved, firmwareSize starts at byte offset 8.
        /// Removing the reserved bytes would move it to 5.
        /// </summary>
        public UInt32 firmwareSize;         //!< ファームウェアサイズ (Size_EN_I_GWFWAPPLY = 12)
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_I_GWFIRMDL
    {
        public UInt16 pageIndex;            //!< ページ番号
        public UInt16 magicNo;              //!< マジックナンバー (GwfwdlMagicNo)
        /// <summary>
        /// pageData always takes the full 242 bytes, even for a shorter last page. That makes the
        /// block 2 + 2 + 242 = 246 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 242)] public byte[] pageData;  //!< ページデータ (<= MaxLenOfGWFirmDlPerPage; packed by hand, Size_ENT_I_GWFIRMDL = 246)
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_I_APDU_SEND
    {
        public byte seqNum;                 //!< シーケンス番号
        public byte serviceType;            //!< サービス種別 (ASLServiceType)
        public byte dstDevID;               //!< 宛先機器ID
        public byte dstTSAPID;              //!< 宛先 TSAP ID
        public byte dstObjID;               //!< 宛先オブジェクトID
        public byte sduLength;              //!< SDU 長
        /// <summary>
        /// The block is always 6 + 82 = 88 bytes, whatever sduLength says. sduLength only tells how
        /// many leading bytes of sduSend are the SDU.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 82)] public byte[] sduSend;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_I_APDU_REV_Header
    {
        public byte seqNum;                 //!< シーケンス番号
        public byte status;                 //!< 受信状態 (APDURcvStatus_*)
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_I_LOGPAGE
    {
        public UInt16 logPageIndex;         //!< ログページ番号 (Size_EN_I_LOGPAGE = 4)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] reserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_DebugLog_MinMaxPageIndex
    {
        public UInt16 firstPageIndex;       //!< 最古ページ
        public UInt16 lastPageIndex;        //!< 最新ページ
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_DebugLog_PageIndex
    {
        public UInt16 pageIndex;            //!< ページ番号 (2 bytes)
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_DebugLog_OnePageData_Part1
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 250)] public byte[] logPageData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_DebugLog_OnePageData_Part2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] logPageData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_I_READLOG
    {
        /// <summary>
        /// Offsets are MinMaxPageIndex at 0-3, reserved at 4-5, PageIndex at 6-7 and log data at
        /// 8-263, for 264 bytes in total.
        /// </summary>
        public FN110_DebugLog_MinMaxPageIndex MinMaxPageIndex;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] reserved;
        public FN110_DebugLog_PageIndex PageIndex;
        /// <summary>
        /// Part1 (250) and Part2 (6) together hold one 256-byte log page. That is the same length
        /// as FN110_EN_I_READMONILOG_LOGPAGEDATA.logPageData.
        /// </summary>
        public FN110_DebugLog_OnePageData_Part1 LogDataOfOnePage_Part1;
        public FN110_DebugLog_OnePageData_Part2 LogDataOfOnePage_Part2;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_EN_I_READMONILOG_LOGPAGEDATA
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] logPageData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_MoniLogPageData
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 23)] public byte[] reserved;
        /// <summary>
        /// The size is 23 + 7 * 27 = 212 bytes. Each FN110_MoniLogData is 2 + 20 + 5 = 27 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public FN110_MoniLogData[] logData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FN110_MoniLogData
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] reserved1;
        /// <summary>
        /// The text is kept as 20 raw bytes. The marshaller applies no character encoding or
        /// terminator handling to a byte array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] messageText;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] reserved2;
    }
    #endregion EN_I_INPUT
}
