using System;
using System.Runtime.InteropServices;
using System.IO.Compression;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// 暗号化データ送受信用の構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RCArgs
    {
        /// <summary>
        /// コンフィグレーション情報の運用モード
        /// </summary>
        public byte cf_cfg_operational_mode;

        /// <summary>
        /// デバイス数
        /// </summary>
        public UInt16 cf_dev_num;

        /// <summary>
        /// 各デバイス
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public CF_DEVICE[] cf_device;

        /// <summary>
        /// ネットワーク数
        /// </summary>
        public UInt16 cf_net_num;

        /// <summary>
        /// 各ネットワーク
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public CF_NETWORK[] cf_network;

        /// <summary>
        /// ホッピングパターン数
        /// </summary>
        public UInt16 cf_hop_num;

        /// <summary>
        /// 各ホッピングパターン
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public CF_HPATTERN[] cf_hpattern;

        /// <summary>
        /// バックボーンラウター数
        /// </summary>
        public UInt16 cf_bbr_num;

        /// <summary>
        /// 各バックボーンラウター
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public CF_BBR[] cf_bbr;

        /// <summary>
        /// Publication数
        /// </summary>
        public UInt16 cf_co_num;

        /// <summary>
        /// 各Publication
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
        public CF_CO[] cf_co;

        /// <summary>
        /// Subscribe数
        /// </summary>
        public UInt16 cf_dis_num;

        /// <summary>
        /// 各Subscribe
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public CF_DIS[] cf_dis;

        /// <summary>
        /// ホッピングパターン数
        /// </summary>
        public byte cf_hopping_pattern_depth;
    }


    /// <summary>
    /// ルートエクスポート用構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Route
    {
        ///ルート取得のルート情報
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public UInt32[] route;
    }

    /// <summary>
    /// ルートエクスポート用構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RCResult
    {
        /// <summary>
        /// 検出された固体ゲートウェイの総数から接続されたネットワークのプライマリプロトコルサブネットリスト（DPDU層はサブネット数を指定）
        /// </summary>
        public int cnt_subnet;

        /// <summary>
        /// サブネット数
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt32[] subnet;

        /// <summary>
        /// 用途
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt32[] usage;

        /// <summary>
        /// このサブネットの状態
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt32[] flag;

        /// <summary>
        /// 入力プロトコルのプライマリ・パブリケーション・スロット数
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public UInt32[] ib_slots_p;

        /// <summary>
        /// 入力プロトコルのセカンダリ・パブリケーション・スロット数
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public UInt32[] ib_slots_s;

        /// <summary>
        /// 出力プロトコルのプライマリ・パブリケーション・スロットの数
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public UInt32[] ob_slots_p;

        /// <summary>
        /// 出力プロトコルのセカンダリ・パブリケーション・スロット数
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public UInt32[] ob_slots_s;

        /// <summary>
        /// DPDUタイムスロットの整数として定義されています。情報が入力されていない場合、レイテンシ値は0ns。
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public UInt32[] ib_latency;

        /// <summary>
        /// DPDUタイムスロットの整数として定義されています。出力がない場合、レイテンシは0ns
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public UInt32[] ob_latency;

        /// <summary>
        /// 送信された全てのパケットのカウンター（PHY層）
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public UInt32[] txc;

        /// <summary>
        /// DL-ACKが受信されるなかった場合にPHY層で送信される全てのパケットのカウンター
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public UInt32[] tx_wackc;

        /// <summary>
        /// PHY層により受信された全てのパケットのカウンター
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public UInt32[] rxc;

        /// <summary>
        /// 失敗した受信パケットのカウンター（PHY層）
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public UInt32[] rx_fail;

        /// <summary>
        /// DL-ACKが送信されるなかった場合にPHY層で受信された全てのパケットのカウンター
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public UInt32[] rx_wackc;

        /// <summary>
        /// エンド・ツー・エンドのルートの段階の通信品質はAveSfp ExChecksを通して計算されました。
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public UInt32[] sfp_num;

        /// <summary>
        /// DL Publicationルート
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public Route[] ob_proute;

        /// <summary>
        /// DL Subscribeルート
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public Route[] ob_sroute;

        /// <summary>
        /// デバイス数
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public UInt32[] dev_usage;
    }


}//Welbetor.IA.Field.ISA100.FWMC.Configurator
