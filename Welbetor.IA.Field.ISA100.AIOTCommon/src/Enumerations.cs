namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public enum ASLValueOfResetEnergyLeft : byte
    {
        Normal,
        Reset
    };

    /// <summary>
    /// 用途不明 FromASL.cs
    /// </summary>
    public enum ASLFeedbackCode : byte
    {
        Success = 0,
        Failure = 1,
        /// <summary>
        /// The value is non-contiguous, so it must not be treated as a sequence index.
        /// </summary>
        OperationAccepted = 34
    };

    /// <summary>
    /// ASL層定数 FromASL.cs
    /// </summary>
    public enum ASLAttributeIDAddrMode : byte
    {
        SIX_BIT_NO_INDEX_ATTRID_MODE = 0x00,
        SIX_BIT_SINGLE_INDEX_ATTRID_MODE = 0x01,
        SIX_BIT_DOUBLE_INDEX_ATTRID_MODE = 0x02,
        /// <summary>
        /// The twelve-bit modes start at 0x0C, leaving 0x03 to 0x0B unassigned; values in that gap
        /// do not cast to a named member.
        /// </summary>
        TWELVE_BIT_NO_INDEX_ATTRID_MODE = 0x0C,
        TWELVE_BIT_SINGLE_INDEX_ATTRID_MODE = 0x0D,
        TWELVE_BIT_DOUBLE_INDEX_ATTRID_MODE = 0x0E,
        TWELVE_BIT_RESERVED_ATTRID_MODE = 0x0F
    };

    /// <summary>
    /// ASL層定数 FromASL.cs
    /// </summary>
    public enum ASLObjectIDAddrMode : byte
    {
        FOUR_BIT_OBJECTID_MODE = 0x00,
        EIGHT_BIT_OBJECTID_MODE = 0x01,
        SIXTEEN_BIT_OBJECTID_MODE = 0x02,
        INFERRED_OBJECTID_MODE = 0x03
    };

    /// <summary>
    /// ASL層定数 FromASL.cs
    /// </summary>
    public enum ASLPrimitiveType : byte
    {
        REQUEST_PRIMITIVE = 0x00,
        RESPONSE_PRIMITIVE = 0x01
    };

    /// <summary>
    /// ASL層定数 FromASL.cs の用途が分かってないもの
    /// </summary>
    public enum ASLServiceType : byte
    {
        ASL_PUBLISH_SERVICE = 0x00,
        ASL_ALERT_SERVICE = 0x01,
        ASL_ALERT_ACK_SERVICE = 0x02,
        ASL_READ_SERVICE = 0x03,
        ASL_WRITE_SERVICE = 0x04,
        ASL_EXECUTE_SERVICE = 0x05,
        ASL_TUNNEL_SERVICE = 0x06
    }

    /// <summary>
    /// コンパイルスイッチ
    /// </summary>
    public enum BatteryAlertType : byte
    {
        XDaysOrLessThan25Per = 0,
        LessThan25Per = 1,

        /// <summary>
        /// Disable is 2 in both this enum and CommunicationAlertType, so a stored 2 reads as
        /// disabled in either.
        /// </summary>
        Disable = 2 //!< BATTERY_ALERT コンパイルスイッチ無効
    };

    /// <summary>
    /// 通信アラート種別
    /// </summary>
    public enum CommunicationAlertType : byte
    {
        Default = 0,
        Advanced = 1,
        Disable = 2
    };

    /// <summary>
    /// 設定ツール 機器基本パラメータ変更要求 : Modbus通信設定：通信レート
    /// </summary>
    public enum BaudRate : byte
    {
        /// <summary>
        /// The members are ordinal indexes 0 to 4, not rates: bps115200 is 4, so the number must be
        /// mapped to an actual baud.
        /// </summary>
        bps9600,     //9600bps
        bps19200,    //19200bps
        bps38400,    //38400bps
        bps57600,    //57600bps
        bps115200    //115200bps
    }

    /// <summary>
    /// 設定ツール アプリケーションLC詳細パラメータ取得応答 : ACL登録リストノード種別
    /// </summary>
    public enum CFGACLNodeTypes : byte
    {
        Host,
        Subnet,
    };

    /// <summary>
    /// 設定ツール FWMC詳細パラメータ取得応答 : アプリケーションLCリストタイプ
    /// </summary>
    public enum CFGALCNodeListType : byte
    {
        None,               //!< 未設定or不明
        FWMC,               //!< FWMC
        ApplicationIF,      //!< アプリケーションIF
        ModbusClient        //!< ModbusClient
    };

    /// <summary>
    /// 設定ツール FWMC基本パラメータ取得応答 : コネクション情報登録状態 : 通信周期
    /// </summary>
    public enum CFGDataSourceType : byte
    {
        Disable,    //!< 未設定or不明
        Publish,    //!< Publish
        GwStatus,   //!< 装置状態(ゲートウェイ)
        BBRStatus,  //!< 装置状態(BBR)
        DeviceStatus//!< 装置状態(YFGW510)
    }

    /// <summary>
    /// FWMC詳細パラメータ取得応答 : Inbound アプリケーションコネクション情報登録数
    /// </summary>
    public enum CFGDevType : ushort
    {
        Disable = 0,
        IO = 1,
        Router = 2,
        RouterIO = 3,
        /// <summary>
        /// 0x8002 does not fit in a byte, which is why this enum is ushort. The values also skip 4,
        /// so this type cannot share ordinals with CFGFieldDevRoles, where IOAuto is 4.
        /// </summary>
        IOAuto = 0x8002,
        SM = 5,
        GW = 6,
        BBR = 7
    };

    /// <summary>
    /// 共通：エラー情報、警告情報等通知 : エラーハンドリングモード
    /// </summary>
    public enum CFGErrHandleType : byte
    {
        Error,
        Warning,
        NotHandle,
        UnKnown,
        Info,
    };
};
