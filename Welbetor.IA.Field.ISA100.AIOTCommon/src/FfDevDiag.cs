using System;
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    //途中切れ
    public enum ConnectionLineType : byte
    {
        Primary,    //!< 主切れ
        Secondary   //!< 従切れ
    }

    //YFGW410モニタ計測（未接続）機器一覧 中 : 途中切れ対象機器の接続先毎情報
    public enum ConnectionLineStatus : byte
    {
        None,       //!< 未算出
        Normal,     //!< 正常
        Warning,    //!< でこぼこ
        Bad         //!< 異常(崩れ/揃い)
    }

    /// <summary>
    /// 毎日レポート取得応答 
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DailyDeviceRecord
    {
        public UInt16 trendDeviceID;    //!< Trend用機器ID
        /// <summary>
        /// The field holds 16 bits, while DiagStatus flags occupy the top bits of a uint, so they
        /// cannot be tested directly against this value.
        /// </summary>
        public UInt16 status;           //!< ステータスWord
        public UInt16 alert;            //!< アラート対象コードWord
        public UInt16 pri_dpdu_tx_u16;     //!< 送信数(Data)
        public UInt16 pri_dpdu_txerr_u16;  //!< 送信失敗数(Data)
        public UInt16 sec_dpdu_tx_u16;     //!< 送信数(Data)
        public UInt16 sec_dpdu_txerr_u16;  //!< 送信失敗数(Data)
        public UInt16 pri_trend_dev_id;    //!< 主経路通信先機器
        public byte pri_per_avg;        //!< 主経路パケットエラー率Ave.
        public byte pri_per_max;        //!< 主経路パケットエラー率Max.
        public byte pri_per_min;        //!< 主経路パケットエラー率Min.
        public SByte pri_rssi_avg;      //!< 主経路RSSI Ave.
        public SByte pri_rssi_max;      //!< 主経路RSSI Max.
        public SByte pri_rssi_min;      //!< 主経路RSSI Min.
        public UInt16 sec_trend_dev_id;    //!< 従経路通信先機器
        public byte sec_per_avg;        //!< 従経路パケットエラー率Ave.
        public byte sec_per_max;        //!< 従経路パケットエラー率Max.
        public byte sec_per_min;        //!< 従経路パケットエラー率Min.
        public SByte sec_rssi_avg;      //!< 従経路RSSI Ave.
        public SByte sec_rssi_max;      //!< 従経路RSSI Max.
        public SByte sec_rssi_min;      //!< 従経路RSSI Min.
        public byte pub_latency_avg;    //!< パブリッシタイミングずれ時間Ave.
        public byte pub_latency_max;    //!< パブリッシタイミングずれ時間Max.
        public byte pub_latency_min;    //!< パブリッシタイミングずれ時間Min.
        public byte power_supply_status; //!< 電池電圧
        public byte pub_interval_avg;    //!< 隣接機器パブリッシュ間隔Ave.
        public byte pub_interval_max;    //!< 隣接機器パブリッシュ間隔Max.
        public byte pub_interval_min;    //!< 隣接機器パブリッシュ間隔Min.
        public byte join_count;          //!< JOIN回数
        /// <summary>
        /// Two reserved bytes sit between join_count and the 32-bit counters; they must stay to
        /// keep the native offsets unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] reserved1;     //!< 予約領域
        public UInt32 pub_rx_count_u32;   //!< Publish受信数
        public UInt32 pub_loss_count_u32; //!< Publish未受信数
        public byte cca_err_max_ch;      //!< Max CCAエラー率発生ch
		public SByte cca_err_max_rate;    //!< Max CCAエラー率
		public Int16 energy_left;	      //!< 電池残量
    };

    //YFGW410モニタ計測（未接続）機器一覧 中 : 途中切れ対象機器の接続先毎情報
    public enum DataStatus : byte
    {
        /// <summary>
        /// Only the top two bits are used (0x00, 0x40, 0x80, 0xC0), so the status can be extracted
        /// by masking with 0xC0.
        /// </summary>
        Bad = 0x00,         //!< 崩れ/揃い
        Uncertaion = 0x40,  //!< 不明
        Good = 0x80,        //!< 正常＆でこぼこ
        Reserved = 0xC0     //!< 予約
    }

    /// <summary>
    /// [Flags] is placed before the doc comment; the flags occupy the four top bits and can be
    /// combined.
    /// </summary>
    [Flags]
    /// <summary>
    /// ステータスWord
    /// </summary>
    public enum DiagStatus : uint
    {
        FailStatus = 0x80000000,
        FuncCheckStatus = 0x40000000,
        OutOfSpecStatus = 0x20000000,
        MaintenanceRequiredStatus = 0x10000000,
    }

        //YFGW410モニタ計測（未接続）機器一覧 中 : 途中切れ対象機器の接続先毎情報
    public enum DEVStatus : ushort
    {
        Connected,      //!< 接続済
        NotConnected    //!< 未接続
    }
}
