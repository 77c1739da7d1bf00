using System;
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// フィールドデバイス向け ファイル破損チェック確認コマンド電文
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdAllCfgApplyPara
    {
        public byte yfgw410Restart; //!< YFGW410 再起動要否
        /// <summary>
        /// Every ByValArray must be allocated at exactly its SizeConst before marshalling: 100, 20
        /// and 20 elements here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public UInt16[] updatedEntityIdsA; //!< 更新対象エンティティID一覧
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public UInt16[] restartNetworkIdA;   //!< 再起動要否 NetworkID一覧
        public UInt16 restartFuncs;  //!< 再起動要否 機能別判定フラグ(bit0:CM,bit1:日報,bit2:バックアップ, bit3:リストア集計処理)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public UInt16[] routerChangedNetworkIdA;//!< ルータ変更要否 NetworkID一覧
        public UInt16 devNum;         //!< 情報取得要求を行ったYFGW410に接続済みの機器
        public UInt16 bbrNum;         //!< 情報取得要求を行ったYFGW410に接続済みのBBR機器
        public UInt16 yfgw410Num;     //!< 情報取得要求を行ったYFGW410に接続済みのYFGW410機器(自身分なので常に1)
        /// <summary>
        /// The marshalled size is 1000 elements times the size of DeviceTagFor410, while the
        /// comment limits use to 50 devices; the array length must still match SizeConst.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)] public DeviceTagFor410[] deviceTag;     //!< Deviceタグ名(接続済デバイス向け DeviceNum=MAX 50機器)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)] public DeviceTagFor410[] bbrTag;          //!< BBRタグ名(接続済BBR向け BBRNum= MAX 4機器)
        /// <summary>
        /// Two elements are reserved even though only one tag is used.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public DeviceTagFor410[] yfgw410Tag;       //!< YFGW410タグ名(接続済YFGW410向け Fixed=Num(1機器)
    };

    /// <summary>
    /// 設定ツール : 段数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CfgUpStageNumber
    {
        public byte stageNumber;	//!< 段数
    }
    /// <summary>
    /// 機器画面 機器状態照会：機器パラメータ取得
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdGetBigEntityPara
    {
        public UInt16 entityIndex;  //!< エンティティインデックス(エンティティ種別)
        public UInt16 reserved;     //!< 予備ブロック
        /// <summary>
        /// The read size is signed, so a negative value would make no sense to the native reader.
        /// </summary>
        public int readSize;        //!< 読込みサイズ
    }
    /// <summary>
    /// 設定ツール 指定エンティティインスタンス情報取得要求：文字列・８バイトメモリアドレスのエンティティ情報収集、８バイトメモリアドレス部以外のエンティティ情報収集
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdGetPartEntityPara
    {
        public UInt16 entityIndex;  //!< エンティティインデックス(エンティティ種別)
        public UInt16 reserved;     //!< 予備ブロック
        public int readOffset;      //!< 読み出し開始位置オフセット
        public int readSize;        //!< 読込みサイズ
    }
    /// <summary>
    /// 設定ツール SSHポート公開許可コントロール パラメータ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdSetSSHPortEnabled
    {
        public byte SSHPortEnabled; //!< SSHポート設定(0:非公開 1:公開)
    }
    /// <summary>
    /// 機器画面向け ファイル破損チェック確認コマンド電文
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToDsApplyPara
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)] public DeviceTagFor410[] deviceTagA;		//!< Deviceタグ名(接続済YFGW510・配下の機器向け DeviceNum=MAX 50機器)
        public byte downloadCancel;	//!< キャンセルフラグ(0:通常時 1:要キャンセル )
    };

    /// <summary>
    /// フィールドデバイス向け LOGGETコマンド正順トレース情報送信要求
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToDsDownloadPara
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)] public DeviceTagFor410[] deviceTagA;		//!< Deviceタグ名(接続済YFGW510・配下の機器向け DeviceNum=MAX 50機器)
    };

    /// <summary>
    /// 設定ツール ダウンロード要求 : LOGGET要求・YFGW410情報
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToDsLoggetPara
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)] public DeviceTagFor410[] deviceTagA;		//!< Deviceタグ名(接続済YFGW510・配下の機器向け DeviceNum=MAX 50機器)
    };
    /// <summary>
    /// フィールドデバイス向け Resetコマンドパラメータ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToDsResetPara
    {
        public byte YFGW410ResetNum;	//!< YFGW510再起動要求(0:無 1:有)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)] public DeviceTagFor410[] deviceTagA;		//!< Deviceタグ名(接続済YFGW510・配下の機器向け DeviceNum=MAX 50機器)
    };

    /// <summary>
    /// 設定ツール 読み出し要求 （YFGW510・配下の機器） : Version要求
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToDsVersionReadPara
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)] public DeviceTagFor410[] deviceTagA;		//!< Deviceタグ名(接続済YFGW510・配下の機器向け DeviceNum=MAX 50機器)
    };

    /// <summary>
    /// 機器画面向け ファイル破損チェック確認コマンド電文
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToGwApplyPara
    {
        public UInt16 networkID;       //!< NetworkID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public UInt16[] deviceUniqA;     //!< デバイスUID
        public byte downloadCancel; //!< ダウンロードキャンセル要求（0:通常時、1:キャンセル時）
        
    };

    /// <summary>
    /// ゲートウェイ機器向け 個別登録要求・一括登録要求等のNetwork情報書込み要求
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToGwDownloadPara
    {
        public UInt16 networkID;   //!< NetworkID
        public UInt16 tsapID;      //!< 通信Port番号
        public UInt16 objectID;    //!< オブジェクトID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public UInt16[] deviceUniqA; //!< デバイスUID
    };

    /// <summary>
    /// ゲートウェイ機器向け UID読取り要求（取得済のみ）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToGwReadObjectPara
    {
        public UInt16 deviceUniq;   //!< デバイスUID
        public UInt16 tsapID;      //!< 通信Port番号
        public UInt16 objectID;    //!< オブジェクトID
        public UInt16 attribute;   //!<属性
    };

    /// <summary>
    /// 機器画面向け ファイル破損チェック確認コマンド電文
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmApplyPara
    {
        public UInt16 networkID;       //!< NetworkID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public UInt16[] deviceUniqA;    //!< デバイスUID
        public byte downloadCancel; //!< ダウンロードキャンセル要求 (0:通常時 1:要キャンセル)
    };

    /// <summary>
    /// フィールドデバイス向け NICKNAMEコマンド新規機器追加要求
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmDownloadPara
    {
        public UInt16 networkID;	//!< NetworkID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public UInt16[] deviceUniqA;	//!< デバイスUID
    };

    /// <summary>
    /// 機器画面向けOTA要求実行
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmOtaEnablePara
    {
        public UInt16 networkID;   //!< NetworkID
        public Byte command; //!< OTA要求キャンセル(0:連続OTA無、1:キャンセル)
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmOtaPara
    {
        public UInt16 networkID;   //!< NetworkID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public DeviceTagFor410[] deviceTagA; //!< Deviceタグ名(接続済対象機器向け DeviceNum=MAX 100機器)
    };

    /// <summary>
    /// 機器画面向け OTAプロビジョン確定・キャンセルコマンド電文
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmOtaProvPara
    {
        public UInt16 networkId;   //!< NetworkID
        /// <summary>
        /// The count can be 0 to 100, and the array is always marshalled at 100, so devCnt marks
        /// how many entries are valid.
        /// </summary>
        public Byte devCnt;  //!< 対象機器数(0～100)
        public Byte cmdType; //!< 種別(0:プロビジョン確定、1:プロビジョン要求キャンセル)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public DeviceTagFor410[] deviceTagA; //!< Deviceタグ名(接続済対象機器向け
    };

    /// <summary>
    /// フィールドデバイス向け Resetコマンドパラメータ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmResetPara
    {
        public UInt16 resetMode;   //!< resetモード番号(0:機器情報未登録状態復帰　1:無線通信確立復帰 2:設定未書込復帰)
        public UInt16 deviceNum;   //!< リセット対象機器数(resetModeの数=routerresetNumの数)
        /// <summary>
        /// With 500 tags this structure is large; it must be allocated in full before marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)] public DeviceTagFor410[] deviceTagA; //!< Deviceタグ名(接続済対象機器向け DeviceNum=MAX 500機器)
    };

    /// <summary>
    /// 設定ツール：機器画面 機器状態取得要求制御：SMONメンテナンス用制御コマンド
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmonMaintenancePara
    {
        public Byte mode; //!< 要求モード(0:通常動作状態に戻す 1:メンテナンス用制御 2:JOIN要求)
    };

};
