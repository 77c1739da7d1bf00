using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// ディバイスの構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CF_DEVICE
    {
        /// <summary>
        /// 0 デバイスゲートウェイ以外のデバイスが無線で通信を行うためのエントリーポイントとなる、設置ゲートウェイ、
        /// 3	主CRouterと待機CRouter以外の無線デバイス処理を担当する、設置されたCRouterデバイス、
        /// 5	LANポートの存在しない、接続されていない、または使用不能なデバイス、
        /// 6	クライアントLANプロトコルの最終デスティネーションデバイス
        /// </summary>
        public ushort role;
        /// <summary>
        /// Deviceタグ
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string device_tag;

        /// <summary>
        /// Deviceが属するNetworkのインデックス
        /// </summary>
        public byte network_rec_id;

        /// <summary>
        /// 主経路のCRのインデックス番号
        /// </summary>
        public ushort primary_router_id;

        /// <summary>
        /// 待機経路のCRのインデックス番号
        /// </summary>
        public ushort secondary_router_id;

        /// <summary>
        /// デュオキャスト機能の有効化
        /// </summary>
        public byte duocast_enable;
    }


    /// <summary>
    /// ネットワークの構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CF_NETWORK
    {
        /// <summary>
        /// ネットワーク属性の一つ が 20行のcf_arg.hファイルから取得できる ネットワーク名
        /// </summary>
        public ushort network_id;

        /// <summary>
        /// この機能を構成デバイスidを格納した ホッピングパターンテーブルのインデックスはのロードされた値をCF_HPATTERNします
        /// </summary>
        public byte hpattern_id;
    }

    /// <summary>
    ///ホッピングパターンの構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CF_HPATTERN
    {
        /// <summary> 
        /// ホッピングパターンの使用テーブルは有効な場合この機能は1です。
        ///  そうでなければ0です。
        /// </summary>
        public byte enable;
        /// <summary> 
        /// そうでなければ0です。
        /// ベーシック帯域のホッピングパターンを含んでいるアレイは、en 機能が1に等しい場合パターンを 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] pattern;
    }

    /// <summary>
    /// バックボーンルータの構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CF_BBR
    {
        /// <summary>
        /// CRが属するネットワーク指標のバックボーンラウター。
        /// </summary>
        public byte network_rec_id;

        /// <summary>
        /// 上流のCRで長く照会を好む
        /// 0　NOT　ALLOWED 　を与えます、
        /// 1　上流/下流であらゆるCRSで一緒に泳いでいて PREFRRED が、
        /// 2　下流で CRs. 同じ高さのデュオキャストダウンストリーム
        /// 242　同じ下流CR248　のデュオキャスト
        /// 高さとして使用が好まれた　上流の前に一つ - 1 としてCRと下流を番号を付ける人たちとして使用されるのを選びます 
        /// 247　つの上流で CR255　が
        /// </summary>
        public byte duocast_group_id;
        /// <summary>
        /// デバイスタグをBBラウターのUAP1ダンスダンススタンスのActiveDeviceTag属性と比較することのために使われます。
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string device_tag;
    }

    /// <summary>
    /// Publicに関する構造体
    /// 最大1000個分の構造体となる
    /// </summary>
    /// 
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CF_CO
    {
        /// <summary>
        /// この機能は 可能な場合は 配置されて１です。１、そうでなければ0等しいです。
        /// </summary>
        public byte enable;
        /// <summary>
        /// コンフィグレーション識別子の値
        /// </summary>
        public ushort config_device_id;
        /// <summary>
        /// Publish周期
        /// サーバーパブリッシャーの場合：1-32767[ms]
        /// サーバーパブリッシャー以外の場合：0[未使用]
        /// </summary>
        public short publication_period;

        /// <summary>
        /// Publish再試行回数。
        /// </summary>
        public byte retry_mode;
    }
    /// <summary>
    /// Subscribeに関する構造体
    /// 最大500個
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CF_DIS
    {
        /// <summary>
        /// この機能は 可能な場合は 配置されて１です。１、そうでなければ0等しいです。
        /// </summary>
        public byte enable;
        /// <summary>
        /// コンフィグレーション識別子の値
        /// </summary>
        public ushort config_device_id;

        /// <summary>
        /// Subscribe周期
        /// サーバーサブスクライバーの場合：1-32767[ms]
        /// サーバーパブリッシャー以外の場合：0[未使用]
        /// </summary>
        public short publication_period;

        /// <summary>
        /// Publish再試行回数。
        /// </summary>
        public byte retry_mode;
    }
}//Welbetor.IA.Field.ISA100.FWMC.Configurator
