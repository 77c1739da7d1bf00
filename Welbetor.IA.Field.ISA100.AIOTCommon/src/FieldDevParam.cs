namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// フイールド機器情報取得応答：フィールド機器ロール値
    /// </summary>
    public enum CFGFieldDevRoles : byte
    {
        Disable = 0, //!< 未設定or不明
        IO,          //!< IO
        Router,      //!< Router
        RouterIO,    //!< RouterIO
        /// <summary>
        /// IOAuto is 4 here, but 0x8002 in CFGFieldDevRolesFor410, so converting between the two
        /// requires an explicit mapping, not a cast.
        /// </summary>
        IOAuto       //!< IOAuto
    }

    /// <summary>
    /// エンティティパラメータ取得応答：機器二重化種別（暫定値）
    /// </summary>
    /// <remarks>
    /// YFGW410では、デバイス内の機器タイプの判定方法が、DeviceMacroTypeとRole値で分かれているための定義
    /// </remarks>
    public enum CFGDevMacroType
    {
        FieldDev,   //!< フィールド機器
        YFGW410,    //!< YFGW410
        BBR         //!< BBR
    }

    /// <summary>
    /// フイールド機器情報取得応答：チャンク
    /// </summary>
    public enum CFGAttrType : byte
    {
        Standard, //!< 標準属性
        Custom,   //!< カスタム属性
        NoAttr    //!< 属性無し
    };

    /// <summary>
    /// フイールド機器情報変更要求：機器ロール
    /// </summary>
    public enum CFGFieldDevRolesFor410 : ushort
    {
        Disable = 0x0000, //!< 未設定or不明
        IO = 0x0001, //!< IO
        Router = 0x0002, //!< Router
        RouterIO = 0x0003, //!< RouterIO
        IOAuto = 0x8002, //!< IOAuto
    }

    /// <summary>
    /// 設定ツール アプリケーションコネクション登録情報部パラメータ取得応答　| 共通：アプリケーションLC通信Port番号、サービスタイプ取得要求 | 共通：遷移条件取得要求、 共通：アプリケーションLC通信Port番号、サービスタイプ変更要求
    /// </summary>
    public enum CFGModbusStartStatus : byte
    {
        StartFrom20000, //!< Read Holding Registers (20000:0x4E20)
        StartFrom5000 //!< Read Inputs Registers (5000:0x1388)
    };

    /// <summary>
    /// 機器探索・除外要求：制御対象
    /// </summary>
    public enum CFGModbusReadParamAssign : byte
    {
        InputRegisters,     //!< Inpute Registers
        HoldingRegisters    //!< Holding Registers
    };
}
