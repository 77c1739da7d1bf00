/*
 * Describes the gateway module's Modbus register blocks as byte-exact managed structs. Every type
 * uses sequential layout with Pack = 1, so fields sit at consecutive offsets with no padding, and
 * each ByValArray is stored inline at its SizeConst length. The top-level EN_C_*, EN_S_* and
 * EN_I_* blocks are built from per-device or per-entry structs, and GWM_PVValue nests value arrays
 * two levels deep. A block's size is therefore the product of the ConstValueInGWModule counts and
 * the entry size. Changing the order, type or array length of any field moves every later offset
 * and the total size.
 */
using System;
using System.Runtime.InteropServices;

/********************************************************************************
 * Gateway module register map: the blocks GWModuleMsgProcessorModbus reads and writes
 * over Modbus. CommonAlgorithm.GetStructureData accepts a block only when the marshalled
 * size equals the bytes read, so the sizes follow ConstValueInGWModule (Size_*, the
 * maxNum/maxLen limits) and the register counts the processor reads; array sizes are
 * those NewGWModuleData allocates.
 ********************************************************************************/
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    #region EN_C_INPUT
    /// <summary>
    /// EN_C_GENERAL_SETTINGS : ゲートウェイ共通設定 (the processor reads 80 bytes at 0x10000)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_C_GENERAL_SETTINGS
    {
        /// <summary>
        /// The 17-byte tag comes first, so chDataSeq starts at offset 17 and reserved at offset 28
        /// within the 80-byte read.
        /// </summary>
        public DeviceTag deviceTag;         //!< ゲートウェイタグ (17)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)] public byte[] chDataSeq;     //!< チャネルデータ順序
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 52)] public byte[] reserved;  //!< 予備 (not read by the tool; 17 + 11 + 52 = 80)
    }

    /// <summary>
    /// EN_C_DEVICE : 接続機器 (maxNumOfJoinDev = 50, 64 bytes each: Size_EN_C_DEVICE = 3200)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_C_DEVICE
    {
        /// <summary>
        /// Entry i starts at offset i * 64, so entry 3 (zero-based) begins at byte 192. Marshalling
        /// to bytes needs each ByValArray allocated at its declared length, and a
        /// default-constructed instance has these arrays null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfJoinDev)] public GWM_JoinDeviceInfo[] joinDevices;
    }

    /// <summary>
    /// EN_C_DEVICE の1機器 (64 bytes)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_JoinDeviceInfo
    {
        public DeviceTag deviceTag;         //!< デバイスタグ (17)
        public EUI64 eui64;                 //!< EUI-64 (8)
        /// <summary>
        /// The key is sized by a constant rather than a literal. The 64-byte total below needs it
        /// to be 16, so changing maxLenOfJoinKey without adjusting reserved changes the entry size
        /// and every later entry offset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxLenOfJoinKey)] public byte[] joinKey;  //!< ジョインキー
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)] public byte[] reserved;  //!< 予備
        /// <summary>
        /// A single byte at offset 59 (17 + 8 + 16 + 18), left unaligned because of Pack = 1.
        /// </summary>
        public byte role;                   //!< ロール
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] reserved1;   //!< 予備 (not read by the tool; 17 + 8 + 16 + 18 + 1 + 4 = 64)
    }

    /// <summary>
    /// EN_C_TOPOLOGY : トポロジ (maxNumOfConcentrator = 50, 6 bytes each: Size_EN_C_TOPOLOGY = 300)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_C_TOPOLOGY
    {
        /// <summary>
        /// The topology is indexed by maxNumOfConcentrator, not by maxNumOfJoinDev, so its entry
        /// count follows the concentrator limit even if the two constants differ.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfConcentrator)] public GWM_TopInfoOfOneDevice[] topInfo;
    }

    /// <summary>
    /// EN_C_TOPOLOGY の1機器 (6 bytes)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_TopInfoOfOneDevice
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] reserved;   //!< トポロジ (not read by the tool)
    }

    /// <summary>
    /// EN_C_CFFILES : CFファイル (maxNumOfCfFile = 10, 160 bytes each: Size_EN_C_CFFILES = 1600)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_C_CFFILES
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfCfFile)] public GWM_CFInfo[] cfFiles;
    }

    /// <summary>
    /// EN_C_CFFILES の1ファイル (160 bytes)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_CFInfo
    {
        public Vendor vendorIdStr;          //!< ベンダID (17)
        public Model modelIdStr;            //!< モデルID (17)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] reserved1;   //!< 予備 (not read by the tool; 17 + 17 + 6 + 16 * 5 + 40 = 160)
        /// <summary>
        /// Sized by maxNumOfCfObject with 5-byte entries; the 160-byte total noted on reserved1
        /// assumes 16 of them (16 * 5 = 80).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfCfObject)] public GWM_ObjNo[] objNo;  //!< オブジェクト
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)] public byte[] reserved;  //!< 予備
    }

    /// <summary>
    /// CFファイルのオブジェクト番号
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_ObjNo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] reserved;    //!< オブジェクト (not read by the tool)
    }

    /// <summary>
    /// EN_C_CONCENTRATOR_OBJECT : コンセントレータオブジェクト (maxNumOfConcentrator = 50)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_C_CONCENTRATOR_OBJECT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfConcentrator)] public ConcentratorInfo[] concentratorInfos;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ConcentratorInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] reserved;  //!< 予備 (not read by the tool; 16 + 8 * 8 = 80, Size_EN_C_CONCENTRATOR_OBJECT = 4000)
            /// <summary>
            /// Items follow the 16-byte header, so item k of entry i starts at i * 80 + 16 + k * 8;
            /// for example, entry 1, item 2 starts at byte 112.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfParameters)] public ItemInfo[] subItems;

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct ItemInfo
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] reserved;    //!< パラメータ (not read by the tool)
            }
        }
    }

    /// <summary>
    /// EN_C_DISPERSION_OBJECT : ディスパージョンオブジェクト (maxNumOfDispersion = 50)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_C_DISPERSION_OBJECT
    {
        /// <summary>
        /// Both the outer and inner arrays use maxNumOfDispersion, so each DispersionInfo is 8 *
        /// maxNumOfDispersion bytes and the block grows with the square of that constant: 50 gives
        /// 50 * 50 * 8 = 20000 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfDispersion)] public DispersionInfo[] dispersionInfos;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DispersionInfo
        {
            /// <summary>
            /// Unlike ConcentratorInfo, this entry has no reserved header, so the items begin at
            /// the entry's first byte.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfDispersion)] public ItemInfo[] pubItems;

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
    /// EN_S_GW_STATUS : ゲートウェイ状態 (the processor reads 92 bytes at 0x6000)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_S_GW_STATUS
    {
        public Revision gwRevision;
        /// <summary>
        /// Its length comes from maxlenofChannelDiag. Revision, the two TAI stamps and reserved
        /// have fixed sizes, so this is the one field whose constant can change the 92-byte total.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxlenofChannelDiag)] public byte[] channelDiag;
        public TAI startDate;
        public TAI currentDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 29)] public byte[] reserved;  //!< 予備 (not read by the tool; 63 + 29 = 92)
    }

    /// <summary>
    /// EN_S_DEVICE_STATUS : 機器状態 (maxNumOfConcentrator = 50, 96 bytes each: Size_EN_S_DEVICE_STATUS = 4800)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_S_DEVICE_STATUS
    {
        /// <summary>
        /// Each entry is 96 bytes, so entry i starts at offset i * 96.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfConcentrator)] public GWM_DevStatus[] devStatus;
    }

    /// <summary>
    /// EN_S_DEVICE_STATUS の1機器 (96 bytes)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_DevStatus
    {
        public EUI64 eui64;
        public Revision dmapRevision;
        /// <summary>
        /// Unlike the FN110 layout, no uapAIBIList sits between the two revisions, so uapRevision
        /// follows dmapRevision directly.
        /// </summary>
        public Revision uapRevision;
        public TAI startDate;
        /// <summary>
        /// These two reserved runs (22 + 26 = 48 bytes) pad the data part out to the 96-byte entry.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)] public byte[] reserved1;  //!< 予備 (not read by the tool; 74 + 22 = 96)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)] public byte[] reserved;
    }

    /// <summary>
    /// EN_S_NEIGHBOR_STATUS : 隣接機器状態 (maxNumOfConcentrator = 50, 48 bytes each: Size_EN_S_NEIGHBOR_STATUS = 2400)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_S_NEIGHBOR_STATUS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfConcentrator)] public GWM_NeighborStatus[] neighborStatus;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_NeighborStatus
    {
        /// <summary>
        /// The primary record comes first and the secondary second, so secondary starts 24 bytes
        /// into each 48-byte entry.
        /// </summary>
        public GWM_NeighborDeviceStatus primary;
        public GWM_NeighborDeviceStatus secondary;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_NeighborDeviceStatus
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] reserved1;  //!< 隣接機器状態 (not read by the tool; 10 + 14 = 24)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)] public byte[] reserved2;
    }
    #endregion EN_S_INPUT

    #region EN_I_INPUT
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_I_UTC
    {
        /// <summary>
        /// There are no named fields; the 12 bytes are carried only as a raw array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)] public byte[] reserved;  //!< UTC 時刻 (Size_EN_I_UTC = 12; not read by the tool)
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_I_LOGPAGE
    {
        /// <summary>
        /// The page number is at offset 0, and the 2 reserved bytes round the block up to 4 bytes,
        /// which is two 16-bit registers.
        /// </summary>
        public UInt16 logPageIndex;         //!< ログページ番号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] reserved;    //!< 予備 (4 bytes)
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_I_MONILOGPAGE
    {
        public UInt16 logPageIndex;         //!< ログページ番号
        /// <summary>
        /// Same layout as GWM_EN_I_LOGPAGE but a separate type, which keeps the monitor-log page
        /// request distinct from the debug-log one.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] reserved;    //!< 予備 (Size_EN_I_MONILOGPAGE = 4)
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_I_READLOG
    {
        /// <summary>
        /// The stored page range is followed by 2 reserved bytes, so logPageData begins at offset
        /// 6.
        /// </summary>
        public UInt16 firstPageIndex;       //!< 最古ページ
        public UInt16 lastPageIndex;        //!< 最新ページ
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] reserved;
        /// <summary>
        /// The embedded page is 8 header bytes plus maxNumOfDebugLogPage 24-byte entries, so this
        /// block is 6 + 8 + 24 * maxNumOfDebugLogPage bytes.
        /// </summary>
        public GWM_DebugLogPageData logPageData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_I_READMONILOG_PAGEINDEX
    {
        public UInt16 firstPageIndex;       //!< 最古ページ
        public UInt16 lastPageIndex;        //!< 最新ページ (Size_LogPageIndex_of_EN_I_READMONILOG_PAGEINDEX = 4)
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_EN_I_READMONILOG_LOGPAGEDATA
    {
        public UInt16 pageIndex;            //!< ページ番号 (2 + 256 = Size_LogPageData_of_EN_I_READMONILOG_LOGPAGEDATA = 258)
        /// <summary>
        /// For the 258 total noted above, maxLenOfLogData must be 256, which is the same size as
        /// GWM_MoniLogPageData (23 + 7 * 33 + 2).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxLenOfLogData)] public byte[] logPageData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_MoniLogPageData
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 23)] public byte[] reserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfMoniLogPage)] public GWM_MoniLogData[] logData;
        /// <summary>
        /// Here the count comes after the entries, at offset 254, whereas GWM_DebugLogPageData
        /// keeps a one-byte count before its entries.
        /// </summary>
        public UInt16 validItemCnt;         //!< 有効件数 (23 + 7 * 33 + 2 = 256)
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_MoniLogData
    {
        /// <summary>
        /// Multi-byte fields such as logID and updateTime are copied in the machine's native byte
        /// order; marshalling itself does no byte swapping.
        /// </summary>
        public UInt16 logID;                //!< ログID
        public UInt32 updateTime;           //!< 日時 (UTC 秒)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] reserved1;
        /// <summary>
        /// The 33-byte entry is 2 + 4 + 2 + text + 5, so the text length must be 20 for the
        /// 256-byte page total to hold.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxLenOfMoniLogMsgText)] public byte[] messageText;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] reserved2;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_DebugLogPageData
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] reserved;
        /// <summary>
        /// The one-byte count sits at offset 7, so entries start at offset 8, each 24 bytes long (4
        /// time bytes plus 20 text bytes).
        /// </summary>
        public byte validItemCnt;           //!< 有効件数
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfDebugLogPage)] public GWM_DebugLogData[] logData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_DebugLogData
    {
        /// <summary>
        /// The timestamp is kept as 4 raw bytes, unlike GWM_MoniLogData.updateTime, which is a
        /// UInt32, so these structs leave its byte order to the reader.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] updateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] messageText;
    }
    #endregion EN_I_INPUT

    #region PVValue
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_PVValue
    {
        /// <summary>
        /// There are four sections in fixed order (ai, bi, aoReadback, boReadback), alternating
        /// analog and digital types. Each holds maxNumOfConcentrator * maxNumOfPVValue values, so
        /// the whole struct is maxNumOfConcentrator * maxNumOfPVValue * (6 + 4 + 6 + 4) bytes.
        /// </summary>
        public GWM_AnalogValueOfDevice ai;
        public GWM_DigitValueOfDevice bi;
        public GWM_AnalogValueOfDevice aoReadback;
        public GWM_DigitValueOfDevice boReadback;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_AnalogValueOfDevice
    {
        /// <summary>
        /// The outer index is the device and the inner index the PV, so value[d].value[p] sits at
        /// (d * maxNumOfPVValue + p) * 6 bytes from the section start.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfConcentrator)] public GWM_AnalogValueOfPV[] value;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_AnalogValueOfPV
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfPVValue)] public GWM_AnalogValue[] value;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_AnalogValue
    {
        /// <summary>
        /// Each value is kept as raw bytes; these structs do no conversion to a number.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxLenOfAnalogValue)] public byte[] value;   //!< アナログ値 (6 bytes)
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_DigitValueOfDevice
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfConcentrator)] public GWM_DigitValueOfPV[] value;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_DigitValueOfPV
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxNumOfPVValue)] public GWM_DigitValue[] value;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GWM_DigitValue
    {
        /// <summary>
        /// Four-byte digital values make the bi and boReadback sections two-thirds the size of the
        /// analog ones.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxLenOfDigitValue)] public byte[] value;    //!< ディジタル値 (4 bytes)
    }
    #endregion PVValue
}
