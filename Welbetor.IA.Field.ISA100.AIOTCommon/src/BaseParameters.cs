using System;
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// 設定ツール 制御コマンドパラメータ : YFGW410再起動処理実行要求時にやり取りされる構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CFGExecCmdReservedStruct
    {
        /// <summary>
        /// All members of this structure are reserved and carry no meaning; the Pack = 1 layout
        /// still fixes its size at four bytes, which the native side expects.
        /// </summary>
        public int reservedData;
    };

    /// <summary>
    /// 設定ツール Write情報照会 : YFGW410情報取得要求
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CFGReadReservedStruct
    {
        public int reservedData;
    };

    /// <summary>
    /// 設定ツール Read情報照会 : YFGW410情報の拡張領域
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CFGReadReserved2Struct
    {
        /// <summary>
        /// Eight bytes of reserved extension space, kept so the overall read layout stays a fixed
        /// size.
        /// </summary>
        public ulong ul64Data;
    };

    /// <summary>
    /// 設定ツール Read情報照会(共通) : YFGW410の冗長性の有無、二重系設定ツールFact.Setとの制御権調停の実施有無の判定を行うためのデータ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CFGReadGeneralInfo
    {
        /// <summary>
        /// With Pack = 1, these two bytes sit adjacent with no padding, making the structure
        /// exactly two bytes long.
        /// </summary>
        public byte byRedundancy;
        public byte byEntitySeries;
    };

    /// <summary>
    /// 設定ツール Write情報照会(共通) : YFGW410で未使用
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CFGWriteReservedStruct
    {
        public int reservedData;
    }

    /// <summary>
    /// 設定ツール 通信統計情報送信要求 : 取得データ選択
    /// </summary>
    public enum CFGSamplingDataType : byte
    {
        UnKnown,    //収集しない
        Read,       //収集対象とするExchange(DirectionType:READ)情報
        Write       //収集対象とするExchange(DirectionType:WRITE)情報
    }
    /// <summary>
    /// 設定ツール 通信統計情報送信要求 : データ送信モード
    /// </summary>
    public enum CFGSamplingDataUpdatePolicy : byte
    {
        Periodic,           //周期
        ChangeOfState       //状態変化
    }
    /// <summary>
    /// 設定ツール 通信統計情報送信要求 : 取得データ選択
    /// </summary>
    public enum CFGSamplingDataRetryMode : byte
    {
        Normal,     //取得しない
        x2,         //1送信当たりx2分のデータを取得
        /// <summary>
        /// The values form bit masks of one, two and three low bits (1, 3, 7), so the retry count
        /// is the value plus one: 7 means x8.
        /// </summary>
        x4 = 3,     //1送信当たりx4分のデータを取得
        x8 = 7      //1送信当たりx8分のデータを取得
    }

    /// <summary>
    /// 設定ツール 時刻同期情報書込み要求 : タイムソースサーバ種別
    /// </summary>
    public enum CFGTimeSourceServerTypes : byte
    {
        NotUse,             //時刻同期機能を使用しない
        SNTP,               //SNTPプロトコルを使用
        NTP                 //NTPプロトコルを使用
    }

    /// <summary>
    /// 設定ツール 独自コード情報書込み要求 : 
    /// </summary>
    public enum CFGTokuchucode : ushort
    {
        None        = 0x0000,
        /// <summary>
        /// This is a flag bit, so it can combine with ProfinetCode in the same ushort: 0x0101 has
        /// both set.
        /// </summary>
        PERRSSICode = 0x0001, // Per と RSSI が同時に悪化する場合対応（YFGW410では、制御コマンドで「---」を返却する）
        SixHopsCode = 0x0002, // 6 hops support
        ProfinetCode= 0x0100  // YFGW510のみの対応 Profinet対応
    }

    /// <summary>
    /// 設定ツール Read情報照会: YFGW510のModbusマッピング種別
    /// </summary>
    public enum CFGModbusMappingType : byte
    {
        NormalMapping,      //処理種別が「Normal」
        DataTypeMapping     //処理種別が「Data Type」
    }

    /// <summary>
    /// 設定ツールの持つ機器タイプ一覧
    /// </summary>
    public enum CFGModelTypes : byte
    {
        YFGW510,
        YFGW410,
    }
    /// <summary>
    /// 設定ツールの持つYFGW410ソフトウェアバージョン機種一覧
    /// </summary>
    public enum CFGVersionType : byte
    {
        unknown, //不明
        B,       //Ver1.x.x.x
        C,       //Ver1.x.x.x
        S,       //Ver1.x.x.x
        R,       //Ver1.x.x.x
        F        //Ver2.1.1.0以降
    }

    /// <summary>
    /// The attribute is placed before the doc comment, so that comment is not attached to the type;
    /// layout is still Sequential with Pack = 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    /// <summary>
    /// 設定ツール 通信統計情報
    /// </summary>
    public struct CandidateDeviceRecord
    {
        public UInt16 trendDeviceID;               //!< Trend用機器ID
        public UInt16 candidateTrendDevID;         //!< 接続候補Trend用機器ID
        /// <summary>
        /// ByValArray arrays must hold exactly SizeConst elements before marshalling, or the
        /// marshaller rejects them; here that is 2 bytes, giving a record of 8 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]public byte[] reserved1;   //!< 予約領域
        public SByte rssi;                      //!< RSSI(n-1累積)
        public byte lqi;                        //!< LQI(n-1累積)
    };
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    /// <summary>
    /// 設定ツール 機器設定ツールアプリデータ本体獲得 : ダウンロード開始
    /// </summary>
    public struct DownloadStart
    {
        /// <summary>
        /// The file name is a fixed 20-byte field, so longer names cannot fit; total structure size
        /// is 28 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] fileName;
        public UInt32 fileSize;    //!< ファイルサイズ
        public UInt32 blockSize;   //!< ブロックサイズ
    };

}
