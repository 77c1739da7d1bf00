/*
 * Declares fixed binary layouts and shared codes for marshaling. The layouts are sequential
 * structs with Pack = 1, so each field sits directly after the previous one with no padding. The
 * codes are enums, mostly byte- or ushort-backed, whose values are what gets stored. Fixed-length
 * arrays use ByValArray, so a struct's marshaled size depends only on SizeConst and never on the
 * managed array's length. A default instance holds null array references. Most enums add alias
 * members that reuse an existing value under another spelling, so one number can carry several
 * names.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

#region lib3
    ///<summary>チャート表示に使用する構造体(デバイス情報)。</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceTag
    {
        /// <summary>
        /// Each DeviceTag marshals as exactly 20 bytes inline, so an array of n tags in the structs
        /// below takes n × 20 bytes; for example, 1000 tags take 20000 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] deviceTag;                         // デバイスタグ（空白埋め）
    }

#endregion

    ///<summary>パラメータを保持するための構造体。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdGetBigEntityPara
    {
        /// <summary>
        /// Marshaled size is 8 bytes: two ushorts of 2 bytes each, then the int readSize at offset
        /// 4.
        /// </summary>
        public ushort entityIndex;                      // Entity Index
        public ushort reserved;                         // 予約
        public int    readSize;                         // 読み出しサイズ
    }

    ///<summary>パラメータを保持するための構造体。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdGetPartEntityPara
    {
        /// <summary>
        /// The first 4 bytes have the same layout as CmdGetBigEntityPara, then readOffset sits at
        /// offset 4 and readSize at offset 8, for 12 bytes in all.
        /// </summary>
        public ushort entityIndex;                      // Entity Index
        public ushort reserved;                         // 予約
        public int    readOffset;                       // 読み出し位置
        public int    readSize;                         // 読み出しサイズ
    }

    ///<summary>パラメータを保持するための構造体。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdAllCfgApplyPara
    {
        /// <summary>
        /// Size traced with Pack = 1: this 1-byte flag, then 100 ushorts (200 bytes), 20 ushorts
        /// (40), restartFuncs (2), another 20 ushorts (40) and three ushort counts (6). The three
        /// tag arrays follow at 20000, 1600 and 40 bytes, for 21929 bytes in all. Because the flag
        /// is a single byte, every ushort after it starts at an odd offset.
        /// </summary>
        public byte yfgw410Restart;                     // 無線GW再起動有無（Monitor-3.1.0 以降で使用）
        /// <summary>
        /// 0x32*2 evaluates to 100 elements, so the native layout reserves 200 bytes here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x32*2)]
        public ushort[] updatedEntityIdsA;              // 更新エンティティID
        /// <summary>
        /// 0x0a*2 evaluates to 20 elements, 40 bytes; routerChangedNetworkIdA below uses the same
        /// count.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x0a*2)]
        public ushort[] restartNetworkIdA;              // 再起動コマンドを送信した対象ネットワーク
        public ushort restartFuncs;                     // 同期先CFGの再起動判定フラグ
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x0a*2)]
        public ushort[] routerChangedNetworkIdA;        // Threshold、Service属性変更があったネットワークのID
        /// <summary>
        /// The three counts are plain fields. Nothing in this struct ties them to how many entries
        /// of deviceTag, bbrTag or yfgw410Tag are filled, and the capacities of 1000, 80 and 2 tags
        /// stay fixed.
        /// </summary>
        public ushort devNum;                           // デバイスの数
        public ushort bbrNum;                           // BBRの数
        public ushort yfgw410Num;                       // 無線GWの数

        [MarshalAs(UnmanagedType.ByValArray, 
                   SizeConst = 1000)]
        public DeviceTag[] deviceTag;                   // デバイスタグ
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public DeviceTag[] bbrTag;                      // BBRタグ
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public DeviceTag[] yfgw410Tag;                  // 無線GWタグ（HART機種用）
    }

    ///<summary>パラメータを保持するための構造体。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToGwDownloadPara
    {
        /// <summary>
        /// Three ushorts (6 bytes) then 100 ushorts (200 bytes), 206 bytes in all, with deviceUniqA
        /// starting at offset 6.
        /// </summary>
        public ushort networkID;                        // ネットワークID
        public ushort tsapID;                           // TSAP番号
        public ushort objectID;                         // オブジェクトID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public ushort[] deviceUniqA;                    // デバイス固有ID
    }

    ///<summary>パラメータを保持するための構造体。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToGwReadObjectPara
    {
        /// <summary>
        /// Four consecutive ushorts, 8 bytes, and no array members, so a default instance has no
        /// null array to fill.
        /// </summary>
        public ushort deviceUniq;                       // デバイス固有ID
        public ushort tsapID;                           // TSAP番号
        public ushort objectID;                         // オブジェクトID
        public ushort attribute;                        // アトリビュート
    }

    ///<summary>パラメータを保持するための構造体。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToGwApplyPara
    {
        /// <summary>
        /// 203 bytes: networkID (2), 100 ushorts (200), then the one-byte downloadCancel at offset
        /// 202.
        /// </summary>
        public ushort networkID;                        // ネットワークID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public ushort[] deviceUniqA;                    // デバイス固有ID
        public byte downloadCancel;                     // ダウンロードキャンセル
    }

    ///<summary>パラメータを保持するための構造体。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmDownloadPara
    {
        /// <summary>
        /// Identical to the first 202 bytes of CmdToGwApplyPara and CmdToSmApplyPara, which only
        /// add the trailing downloadCancel byte.
        /// </summary>
        public ushort networkID;                        // ネットワークID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public ushort[] deviceUniqA;                    // デバイス固有ID
    }

    ///<summary>パラメータを保持するための構造体。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmApplyPara
    {
        public ushort networkID;                        // ネットワークID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public ushort[] deviceUniqA;                    // デバイス固有ID
        public byte downloadCancel;                     // ダウンロードキャンセル
    }

    ///<summary>パラメータを保持するための構造体。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdSetSSHPortEnabled
    {
        /// <summary>
        /// The struct marshals as a single byte.
        /// </summary>
        public byte SSHPortEnabled;                     // SSHポートの開閉値
    }

    /// <summary>
    /// No member has the value 0x03. USER_DEFINED_ALERT names Peer before Peer is declared; C#
    /// resolves enum initializers regardless of order, so both are 0x04.
    /// </summary>
    public enum CommunicationAlertType : byte
    {
        /// <summary>デフォルト設定破断マーク</summary>
        Default = 0x00,
        /// <summary>高度な設定マーク</summary>
        Advanced = 0x01,
        /// <summary>マーク表示しない</summary>
        Disable = 0x02,
        // Spellings and values of the Configurator and the Monitor.
        NO_ALERT = Default,
        Disabled = Disable,
        USER_DEFINED_ALERT = Peer,
        Peer = 0x04,
    }

    /// <summary>
    /// Aliases share values, so Enum.ToString on 0x00 or 0x01 returns one of the names for that
    /// value with no guaranteed choice. A switch also cannot list two aliases of one value as
    /// separate case labels; the same holds for every aliased enum here.
    /// </summary>
    public enum BatteryAlertType : byte
    {
        /// <summary>Display if the remaining life decrease rate exceeds X% !!</summary>
        XDaysOrLessThan25Per = 0x00,
        /// <summary>Display if the battery residual value is 25 % or less !!</summary>
        LessThan25Per = 0x01,
        /// <summary>No display !!</summary>
        Disable = 0x02,
        // Spellings and values of the Configurator and the Monitor.
        ApproachingDateFinalThreshold = XDaysOrLessThan25Per,
        Threshold = LessThan25Per,
    }

    ///<summary>ＳＭ起動時に配置ファイルからCFGキャッシュに格納するフィールド機器コード。</summary>
    public enum CFGDevMacroType
    {
        /// <summary>
        /// The underlying type here is int, unlike the byte-backed enums, so a marshaled value
        /// takes 4 bytes. YFGW410 and BBR get 1 and 2 by implicit increment.
        /// </summary>
        FieldDev = 0,                                   // 標準フィールド機器
        YFGW410,                                        // YFGW410
        BBR,                                            // BBR
        // Spellings and values of the Configurator and the Monitor.
        CDMT_DEV = FieldDev,
        CDMT_YFGW = YFGW410,
        CDMT_BBR = BBR,
    }

    ///<summary>置換エッジ情報の線種。</summary>
    public enum ConnectionLineStatus : byte
    {
        /// <summary>実線を死線扱い</summary>
        None = 0x00,
        /// <summary>実線</summary>
        Normal = 0x01,
        /// <summary>点線</summary>
        Warning = 0x02,
        /// <summary>太線</summary>
        Bad = 0x03,
        // Spellings and values of the Configurator and the Monitor.
        OK = Normal,
        /// <summary>
        /// Primary and OK are both 1, Disconnect is 0, and Error and MIX are both 3, so every name
        /// here compares against the same four numbers.
        /// </summary>
        Primary = Normal,
        Disconnect = None,
        Error = Bad,
        MIX = Bad,
    }

    // コンソールの種類
    public enum ConsoleType : byte
    {
        CFG = 0,
        MNT,
        /// <summary>
        /// LicenseTool takes 2 by implicit increment after MNT = 1.
        /// </summary>
        LicenseTool,
        CONFIGURATION = CFG,
        Monitor = MNT,
    }

    //ＧＵＩ間情報交換タイプ
    public enum DataToStringType : byte
    {
        /// <summary>Listview 変換用</summary>
        Listview = 0,
        /// <summary>ファイル IO 用</summary>
        FileIO = 1,
        // Spellings and values of the Configurator and the Monitor.
        FileList = ForParent,
        /// <summary>
        /// FileList refers forward to ForParent, so both are 2.
        /// </summary>
        ForParent = 2,
        ForMainForm = 3,
        ForDispStatusInformation = 4,
        Log = 5,
        Up50 = 6,
    }

    /// <summary>＜SM-3.1.0.0300新規追加＞チャート表示のDev、Eng表示idx切替用</summary>
    public enum DevDisplayType : byte
    {
        /// <summary>Dev表示用</summary>
        Dev = 0,
        /// <summary>Eng表示用</summary>
        Eng = 1,
        // Spellings and values of the Configurator and the Monitor.
        Normal = Dev,
        /// <summary>
        /// FieldDevMntSummary and StreamlineDevStatus both equal CommInfo, 2, even though
        /// FieldDevMntSummary is written before CommInfo is declared.
        /// </summary>
        FieldDevMntSummary = CommInfo,
        Engineer = Eng,
        FieldDevEngTool = Eng,
        CommInfo = 2,
        StreamlineDevStatus = CommInfo,
    }
    
    /// <summary>＜SM-3.1.0.0400新規追加＞無線機器のダウンロード方式を指定</summary>
    public enum EnableProvisioningStatus : byte
    {
        /// <summary> 前回の方式 </summary>
        Disable = 0x00,

        /// <summary> ＯＴＡＰ方式 </summary>
        Enable
    }

    public enum BuildingShapeType : byte
    {
        Rectangle = 0x00,
        Ellipse = 0x01
    }

    public enum CFGACLNodeTypes : byte
    {
        Host = 0x00,
        Subnet = 0x01,
        // Spellings and values of the Configurator and the Monitor.
        HOST = Host,
        SUBNET = Subnet,
        CFG_ACLNODETYPE_IP = Host,
        CFG_ACLNODETYPE_NET = Subnet,
    }

    public enum CFGALCNodeListType : byte
    {
        /// <summary>
        /// Codes start at 0x01, so the default value 0 of this enum matches no named member.
        /// </summary>
        FWMC = 0x01,
        ApplicationIF = 0x02,
        ModbusClient = 0x03,
        Profinet = 0x04,
        // Spellings and values of the Configurator and the Monitor.
        FW = FWMC,
        APP = ApplicationIF,
        CHILD = ModbusClient,
        ProfinetController = Profinet,
    }

    public enum CFGAttrType : byte
    {
        Standard = 0x00,
        Custom = 0x01,
        NoAttr = 0x02
    }

    public enum CFGCheckMsgType : byte
    {
        ForSelectEasyMode = 0x00,
        ForDisableHoppingPattern = 0x01,
        ForRestore = 0x02,
        // Spellings and values of the Configurator and the Monitor.
        Restore = ForRestore,
    }

    public enum CFGDataSourceType : byte
    {
        Disable = 0x00,
        Publish = 0x01,
        GwStatus = 0x02,
        BBRStatus = 0x03,
        DeviceStatus = 0x04,
        // Spellings and values of the Configurator and the Monitor.
        GW = GwStatus,
        BBR = BBRStatus,
        Field_Device = DeviceStatus,
    }

    public enum CFGDevType : ushort
    {
        Disable = 0x0000,
        IO = 0x0001,
        Router = 0x0002,
        RouterIO = 0x0003,
        /// <summary>
        /// 0x0004 is not used. IOAuto, 0x8002, differs from Router, 0x0002, only by bit 0x8000,
        /// which needs the ushort underlying type.
        /// </summary>
        IOAuto = 0x8002,
        SM = 0x0005,
        GW = 0x0006,
        BBR = 0x0007
    }

    public enum CFGErrHandleType : byte
    {
        Error = 0x00,
        Warning = 0x01,
        NotHandle = 0x02,
        UnKnown = 0x03,
        // Spellings and values of the Configurator and the Monitor.
        None = NotHandle,
        /// <summary>
        /// Info and Confirm continue at 4 and 5 after UnKnown = 3, while None is an alias of
        /// NotHandle, 2.
        /// </summary>
        Info = 0x04,
        Confirm = 0x05,
    }

    /// <summary>
    /// CFGExecCmdReservedStruct, CFGReadReservedStruct and CFGWriteReservedStruct share the same
    /// 4-byte layout of one int.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CFGExecCmdReservedStruct
    {
        public int reservedData;
    }

    /// <summary>
    /// The first five values repeat those of CFGDevType. Every later name is an alias of IO,
    /// Router, RouterIO or IOAuto, except the four CFG_FD_* codes 0x0010 to 0x0013 and
    /// CFGFDAccessPoint, which aliases CFG_FD_AP.
    /// </summary>
    public enum CFGFieldDevRoles : ushort
    {
        Disable = 0x0000,
        IO = 0x0001,
        Router = 0x0002,
        RouterIO = 0x0003,
        IOAuto = 0x8002,
        // Spellings and values of the Configurator and the Monitor.
        ROLE_IO = IO,
        CFGFDIOFirst = IO,
        FIELD_DEV_ROLE_IO_ALLOWED = IO,
        ENDDEVICE = IO,
        FIELD = IO,
        CFG_FIELDDEVROLE_MVENODE = IO,
        RDHYSDeviceRole = IO,
        ROLE_ROUTING = Router,
        CFGFDRoutingFirst = Router,
        FIELD_DEV_ROLE_ROUTER_ALLOWED = Router,
        ROUTER = Router,
        FIELD_STROUTER = Router,
        ROLE_GW_ROUTING = RouterIO,
        CFGFDGW410 = RouterIO,
        FIELD_DEV_ROLE_IO_ROUTER_ALLOWED = RouterIO,
        ISA100_GW = RouterIO,
        /// <summary>
        /// GATEWAY is IOAuto, 0x8002, not RouterIO like ISA100_GW on the line above.
        /// </summary>
        GATEWAY = IOAuto,
        FIELD_EXROUTER = RouterIO,
        ROLE_IO_AUTO = IOAuto,
        CFG_FD_AP = 0x0010,
        CFGFDAccessPoint = CFG_FD_AP,
        CFG_FD_BACKBONE = 0x0011,
        CFG_FD_SecondaryAP = 0x0012,
        CFG_FD_SM_ROUTER = 0x0013,
        BalesAsst = Router,
        Source = RouterIO,
    }

    public enum CFGModbusMappingType : byte
    {
        NormalMapping = 0x00,
        DataTypeMapping = 0x01,
        // Spellings and values of the Configurator and the Monitor.
        Normal_Mapping = NormalMapping,
        PureValue = NormalMapping,
        Transparent = DataTypeMapping,
        Data_Type_Mapping = DataTypeMapping,
        StatusAndValue = DataTypeMapping,
        /// <summary>
        /// Coil aliases NormalMapping, so it equals PureValue and Normal_Mapping, 0.
        /// </summary>
        Coil = NormalMapping,
    }

    public enum CFGModbusReadParamAssign : byte
    {
        InputRegisters = 0x00,
        HoldingRegisters = 0x01,
        // Spellings and values of the Configurator and the Monitor.
        Holding_register = HoldingRegisters,
        OldestDevMapping = InputRegisters,
        NewestDevMapping = HoldingRegisters,
    }

    public enum CFGModbusStartStatus : byte
    {
        StartFrom20000 = 0x00,
        StartFrom5000 = 0x01,
        // Spellings and values of the Configurator and the Monitor.
        Mult_10000_plus_1 = StartFrom5000,
        OverTwenty = StartFrom5000,
        Enabled = StartFrom5000,
        Mult_1000_plus_1 = StartFrom20000,
        Disabled = StartFrom20000,
    }

    public enum CFGModelTypes : byte
    {
        /// <summary>
        /// The member YFGW410 and its aliases EBBR and ISA100 all share the value 1; only YFGW510
        /// is 0.
        /// </summary>
        YFGW510 = 0x00,
        // Spellings and values of the Configurator and the Monitor.
        YFGW410 = 0x01,
        EBBR = YFGW410,
        ISA100 = YFGW410,
    }

    public enum CFGPrimaryOrSecondaryType : byte
    {
        BBR = 0x00,
        Router = 0x01,
        // Spellings and values of the Configurator and the Monitor.
        CFG_PRIMARY = BBR,
        CFG_SECONDARY = Router,
        // A device whose parents are backbone routers, as GetPrimaryAndSecondaryType gives it.
        PRIMARY_SECONDARY = BBR,
        Primary = BBR,
        Secondary = Router,
        primary = BBR,
        secondary = Router,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CFGReadGeneralInfo
    {
        /// <summary>
        /// Two bytes: byRedundancy at offset 0 and byEntitySeries at offset 1.
        /// </summary>
        public byte byRedundancy;
        public byte byEntitySeries;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CFGReadReserved2Struct
    {
        /// <summary>
        /// Eight bytes, a single unsigned 64-bit field.
        /// </summary>
        public ulong ul64Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CFGReadReservedStruct
    {
        public int reservedData;
    }

    public enum CFGSamplingDataRetryMode : byte
    {
        /// <summary>
        /// Each retry value is its multiplier minus one, written as a run of low bits: x2 = 1
        /// (binary 1), x4 = 3 (11), x8 = 7 (111). No member takes 2, 4, 5 or 6.
        /// </summary>
        Normal = 0x00,
        x2 = 0x01,
        x4 = 0x03,
        x8 = 0x07,
        // Spellings and values of the Configurator and the Monitor.
        ONCE = x2,
        THREE = x4,
        SEVEN = x8,
        None = Normal,
        OutOfSync = x2,
        OnTimeOut = x4,
        OnBoth = x8,
    }

    public enum CFGSamplingDataType : byte
    {
        /// <summary>
        /// UnKnown is 0, so a default instance reads as UnKnown, NotAvailable and CFG_T_OTHER
        /// alike.
        /// </summary>
        UnKnown = 0x00,
        Read = 0x01,
        Write = 0x02,
        // Spellings and values of the Configurator and the Monitor.
        READ = Read,
        Readable = Read,
        ReadSamplingData = Read,
        CFG_T_SENS = Read,
        WRITE = Write,
        Writable = Write,
        WriteSamplingDataSetting = Write,
        CFG_T_ACT = Write,
        NotAvailable = UnKnown,
        CFG_T_OTHER = UnKnown,
    }

    public enum CFGSamplingDataUpdatePolicy : byte
    {
        Periodic = 0x00,
        ChangeOfState = 0x01,
        // Spellings and values of the Configurator and the Monitor.
        NonPeriodic = ChangeOfState,
    }

    public enum CFGTimeSourceServerTypes : byte
    {
        NotUse = 0x00,
        SNTP = 0x01,
        NTP = 0x02,
        // Spellings and values of the Configurator and the Monitor.
        ExternalNTP = NTP,
        NEED_TO_SET = NTP,
    }

    public enum CFGTokuchucode : ushort
    {
        /// <summary>
        /// The three codes are distinct bits, so they can be combined with |. Without a Flags
        /// attribute, ToString of a combination such as 0x0003 prints the number rather than names.
        /// </summary>
        PERRSSICode = 0x0001,
        SixHopsCode = 0x0002,
        ProfinetCode = 0x0100
    }

    public enum CFGVersionType : byte
    {
        /// <summary>
        /// Six codes, 0 to 5, carry several families of aliases. For example, Safety is R (4) while
        /// Safety_Pro is S (3), so alias order does not follow code order.
        /// </summary>
        unknown = 0x00,
        B = 0x01,
        C = 0x02,
        S = 0x03,
        R = 0x04,
        F = 0x05,
        // Spellings and values of the Configurator and the Monitor.
        CFG_VERTYPE_HPD = B,
        CFG_VERTYPE_3000 = C,
        CFG_VERTYPE_MICRO410 = S,
        CFG_VERTYPE_410 = R,
        CFG_VERTYPE_255 = F,
        Engineering = B,
        Engineering_Pro = C,
        Safety = R,
        Safety_Pro = S,
        NW405 = B,
        NW403 = C,
        R321 = S,
        R321b = R,
        R331 = F,
        VERSION_3 = S,
        VERSION_4 = R,
        VERSION_INVALID = unknown,
        Ver2G = B,
        Ver2G2 = C,
        Ver3G = S,
        Ver3G2 = R,
        Ver210 = F,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CFGWriteReservedStruct
    {
        public int reservedData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CandidateDeviceRecord
    {
        /// <summary>
        /// 8 bytes in all: two ushorts, two reserved bytes, then the signed rssi (-128 to 127) and
        /// the unsigned lqi (0 to 255).
        /// </summary>
        public ushort trendDeviceID;
        public ushort candidateTrendDevID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] reserved1;
        public sbyte rssi;
        public byte lqi;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CfgUpStageNumber
    {
        public byte stageNumber;
    }

    public enum ConnectionLineType : byte
    {
        Primary = 0x00,
        Secondary = 0x01,
        BBRTimeSynchro = 0x02,
        // Spellings and values of the Configurator and the Monitor.
        PrimaryRoute = Primary,
        SecondaryRoute = Secondary,
        Backup = Secondary,
        BBR = BBRTimeSynchro,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DailyDeviceRecord
    {
        /// <summary>
        /// Marshals as 52 bytes. Eight ushorts fill offsets 0 to 15, and the byte and sbyte
        /// statistics with sec_trend_dev_id and reserved1 run to offset 39. pub_rx_count_u32 starts
        /// at 40 and pub_loss_count_u32 at 44, then two single bytes and energy_left at 50 close
        /// the record.
        /// </summary>
        public ushort trendDeviceID;
        public ushort status;
        public ushort alert;
        public ushort pri_dpdu_tx_u16;
        public ushort pri_dpdu_txerr_u16;
        public ushort sec_dpdu_tx_u16;
        public ushort sec_dpdu_txerr_u16;
        public ushort pri_trend_dev_id;
        public byte pri_per_avg;
        public byte pri_per_max;
        public byte pri_per_min;
        /// <summary>
        /// The RSSI statistics are sbyte and can be negative, while the PER statistics beside them
        /// are unsigned bytes.
        /// </summary>
        public sbyte pri_rssi_avg;
        public sbyte pri_rssi_max;
        public sbyte pri_rssi_min;
        public ushort sec_trend_dev_id;
        public byte sec_per_avg;
        public byte sec_per_max;
        public byte sec_per_min;
        public sbyte sec_rssi_avg;
        public sbyte sec_rssi_max;
        public sbyte sec_rssi_min;
        public byte pub_latency_avg;
        public byte pub_latency_max;
        public byte pub_latency_min;
        public byte power_supply_status;
        public byte pub_interval_avg;
        public byte pub_interval_max;
        public byte pub_interval_min;
        public byte join_count;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] reserved1;
        public uint pub_rx_count_u32;
        public uint pub_loss_count_u32;
        public byte cca_err_max_ch;
        public sbyte cca_err_max_rate;
        public short energy_left;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DownloadStart
    {
        /// <summary>
        /// 28 bytes: the 20-byte fileName array, then fileSize at offset 20 and blockSize at 24,
        /// both unsigned 32-bit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] fileName;
        public uint fileSize;
        public uint blockSize;
    }
}
