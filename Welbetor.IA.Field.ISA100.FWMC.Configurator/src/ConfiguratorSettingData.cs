using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    ///< summary>
    ///動作モード設定項目の構造体
    ///< remarks />
    [Serializable()]
    public struct OperationModeSettingData
    {
        /// <summary>
        /// 動作モード
        /// </summary>
        public OperationModeTypes ModeTypeFlag;
    }

    ///< summary>
    ///General設定項目の構造体
    ///< remarks />
    [Serializable()]
    public struct GeneralInforData
    {
        /// <summary>
        /// コンフィグレーション設定時間
        /// </summary>
        public DateTime DownloadTime;
        /// <summary>
        /// CFGUI China → true,Non China → false
        /// </summary>
        public bool isLocalTimeZone;
    }


    ///< summary>
    ///デバイスエイリアス設定項目の構造体
    ///< remarks />
    [Serializable()]
    public struct YFGW410SettingData
    {
        /// <summary>
        /// デバイスタグ
        /// </summary>
        public string DeviceTag;
        /// <summary>
        /// RD機能
        /// </summary>
        public bool RDEnabled;
        /// <summary>
        /// L2SW機能
        /// </summary>
        public bool L2SWEnabled;
        /// <summary>
        /// Trial機能
        /// </summary>
        public bool TrialModeEnabled;
        /// <summary>
        /// Trial2機能
        /// </summary>
        public bool TrialMode2Enabled;
    }

    ///<summary>
    ///インターフェイス設定項目の構造体
    /// <remarks />
    [Serializable()]
    public struct InterfaceSettingData
    {
        /// <summary>
        /// バックボーンIF
        /// </summary>
        public BackboneIFData BackboneIF;
        /// <summary>
        /// 制御IF1
        /// </summary>
        public ControlIF1Data ControlIF1;
        /// <summary>
        /// 制御IF2
        /// </summary>
        public ControlIF23CommonData ControlIF2;
        /// <summary>
        /// 制御IF3
        /// </summary>
        public ControlIF23CommonData ControlIF3;
        /// <summary>
        /// Modbus-RTU
        /// </summary>
        public ModbusRTUData ModbusRTU;

        /// <summary>
        /// バックボーンIF設定パラメータ
        /// </summary>
        [Serializable()]
        public struct BackboneIFData
        {
            /// <summary>
            /// IPアドレス自動割り当て 有効:1 無効:0
            /// </summary>
            public bool AutoAllocAddrEnabled;

            /// <summary>
            /// IPアドレス自動割り当ての場合のサブネットマスク
            /// </summary>
            public UInt32 SubnetMask;

            /// <summary>
            /// マニュアル割り当ての場合のIPアドレス
            /// </summary>
            public IPAddrData IPAddr;
        }

        /// <summary>
        /// Control IF1設定パラメータ
        /// </summary>
        [Serializable()]
        public struct ControlIF1Data
        {
            /// <summary>
            /// マニュアル割り当ての場合のIPアドレス
            /// </summary>
            public IPAddrData IPAddr;

            /// <summary>
            /// サブネットマスク
            /// </summary>
            public UInt32 SubnetMask;

            /// <summary>
            /// ゲートウェイアドレス
            /// </summary>
            public UInt32 GatewayAddr;
        }

        /// <summary>
        /// 制御IF2/制御IF3設定パラメータ
        /// </summary>
        [Serializable()]
        public struct ControlIF23CommonData
        {
            /// <summary>
            /// ControlIF2 and ControlIF3 both use this struct, so any field added, renamed or
            /// retyped here changes both interfaces at once.
            /// </summary>
            public bool Enabled;

            /// <summary>
            /// IPAddrData is a value type, so this field holds its own copy. Assigning it from
            /// another struct does not link the two.
            /// </summary>
            public IPAddrData IPAddr;

            public UInt32 SubnetMask;
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        [Serializable()]
        public struct IPAddrData
        {
            /// <summary>
            /// BackboneIF, ControlIF1, ControlIF2 and ControlIF3 all use IPAddrData, so a change
            /// here affects every interface. A new IPAddrData has all three fields at 0.
            /// </summary>
            public UInt32 X;

            public UInt32 Y;

            public UInt32 Z;
        }

        /// <summary>
        /// Modbus-RTU設定パラメータ
        /// </summary>
        [Serializable()]
        public struct ModbusRTUData
        {
            /// <summary>
            /// ボーレート
            /// </summary>
            public RTUBaudRate BaudRate;

            /// <summary>
            /// データ長
            /// </summary>
            public RTUDataLen DataLen;

            /// <summary>
            /// パリティ
            /// </summary>
            public RTUParity Parity;

            /// <summary>
            /// ストップビット
            /// </summary>
            public RTUStopBit StopBit;

            /// <summary>
            /// Modbusアドレス　(0-247)
            /// </summary>
            public byte ModbusAddr;
        }
    }

    ///<summary>
    ///ISANetwork設定項目の構造体
    /// <remarks />
    [Serializable()]
    public struct ISANetworkSettingData
    {
        /// <summary>
        /// Subnet情報リスト
        /// </summary>
        public List<Subnet> SubnetList;
        /// <summary>
        /// This is a value field copied with the struct, unlike SubnetList, whose list is shared
        /// between copies of ISANetworkSettingData.
        /// </summary>
        public bool FileLessOOBProv;
    }//ISANetworkSettingData


    /// <summary>
    /// アラートハコニフィグレーション設定項目の構造体
    ///  <remarks />
    [Serializable()]
    public struct AlertConfigurationSettingData
    {
        /// <summary>
        /// ISA100.11a送信チャネルの品質評価値の基準値
        /// </summary>
        public RadioData ISARadio;

        /// <summary>
        /// WirelessHART送信チャネルの品質評価値の基準値
        /// </summary>
        public RadioData WiFiRadio;

        /// <summary>
        /// 通信機器の電池寿命（週）
        /// </summary>
        public UInt16 BatteryLife;

        /// <summary>
        /// Publication時の品質情報のPublishの有無設定
        /// </summary>
        public bool IsMntPublishQuality;

        /// <summary>
        /// デフォルト設定
        /// </summary>
        public AlertThreshold DefaultThreshold;

        /// <summary>
        /// デフォルト以外
        /// </summary>
        public AlertThreshold AdvancedThreshold;

        /// <summary>
        /// PERの基準値を算出するために必要なサンプリング数
        /// </summary>
        public UInt16 PacketNumForPERAlert;

        /// <summary>
        /// 関連機器の追加情報
        /// </summary>
        public List<DevAlertInfo> DevAlertList;

        /// <summary>
        /// 品質劣化アラートの閾値リスト
        /// </summary>
        [Serializable()]
        public class AlertThreshold
        {
            /// <summary>
            /// Publication受信障害
            /// </summary>
            public bool PublicationLossEnabled;

            /// <summary>
            /// Publication受信障害閾値（>0[回]）
            /// </summary>
            public UInt16 PublicationLoss;

            /// <summary>
            /// Publication受信周期
            /// </summary>
            public bool IntervalEnabled;

            /// <summary>
            /// Publication受信周期閾値（publish周期に対する割合[0-100%]）
            /// </summary>
            public byte Interval;


            /// <summary>
            /// 無線通信品質低下
            /// </summary>
            public bool LatencyEnabled;

            /// <summary>
            /// 無線通信品質低下閾値（伝送損失[0-100%]）
            /// </summary>
            public byte Latency;

            /// <summary>
            /// パケット損失率
            /// </summary>
            public bool PEREnabled;

            /// <summary>
            /// パケット損失率閾値（>0[%]）
            /// </summary>
            public byte PER;

            /// <summary>
            /// 低受信電力
            /// </summary>
            public bool RSSIEnabled;

            /// <summary>
            /// 低受信電力閾値（<0[dBm]）
            /// </summary>
            public Int16 RSSI;
        }

        /// <summary>
        /// 各機器の通信状態の閾値の構造体
        /// </summary>
        [Serializable()]
        public class DevAlertInfo
        {
            /// <summary>
            /// デバイスタグ
            /// </summary>
            public string DevTag;

            /// <summary>
            /// 通信状態アラートの条件
            /// </summary>
            public CommunicationAlertType CommAlertType;

            /// <summary>
            /// 電池寿命状態アラートの条件
            /// </summary>
            public BatteryAlertType BatAlertType;
        }

        /// <summary>
        /// 通信機器の通信品質評価の基準値
        /// </summary>
        [Serializable()]
        public struct RadioData
        {
            /// <summary>
            /// RSSIの閾値　最小値 -128 dBm（localDevice RssiIdeal/network target RssiIdeal）
            /// </summary>
            public Int32 RSSIMin;

            /// <summary>
            /// PERの閾値　最大値 100%（localDevice PerIdeal/network target PerIdeal）
            /// </summary>
            public byte PERMax;
        }
    }


    ///<summary>
    ///Modbus Config設定項目の構造体
    /// <remarks />
    [Serializable()]
    public struct ModebusConfigurationSettingData
    {
        /// <summary>
        /// Modbusマッピングタイプ
        /// </summary>
        public CFGModbusMappingType MappingType;

        /// <summary>
        /// 接続時のModbusマッピングステート
        /// </summary>
        public CFGModbusStartStatus StartStatus;

        /// <summary>
        /// レジスタ割り当て
        /// </summary>
        public CFGModbusReadParamAssign ReadParamAssignment;
        /// <summary>
        /// parameter parameter名
        /// startAddr パラメータの開始アドレス
        /// indexForDB
        /// </summary>
        [Serializable()]
        public struct RegisterData
        {
            //parameter parameter名
            public string parameter;
            //startAddr パラメータの開始アドレス
            public ushort startAddr;
            //indexForDB
            public int indexForDB;
        }
        /// <summary>
        /// RegisterData is a struct, so list[i].startAddr cannot be assigned in place. Read the
        /// element, change the copy, and store it back. In default(ModebusConfigurationSettingData)
        /// this list is null.
        /// </summary>
        public List<RegisterData> InputRegisterList;
        /// <summary>
        /// The same rules as InputRegisterList apply. Copying the enclosing struct copies only the
        /// list reference, so both copies see and change the same registers.
        /// </summary>
        public List<RegisterData> HoldingRegisterList;

    }//ModbusConfigurationSettingData

    ///<summary>
    ///Profinetログイン設定項目の構造体
    /// <remarks />
    [Serializable()]
    public struct AccessControlListSettingData
    {
        /// <summary>
        /// 接続制限指定IPアドレスのホワイトリスト
        /// </summary>
        public List<Node> WhiteList;

        /// <summary>
        /// WirelessHART通信の有効化
        /// </summary>
        public bool FWMCEnabled;

        /// <summary>
        /// コンフィグレーションツール、Hostサーバーからゲートウェイ装置への接続の有効化
        /// </summary>
        public bool ApplicationIFEnabled;

        /// <summary>
        /// Modbus機能の有効化
        /// </summary>
        public bool ModbusClientEnabled;

        /// <summary>
        /// ProfinetController機能の有効化
        /// </summary>
        public bool ProfinetControllerEnabled;

        /// <summary>
        /// HostData and SubnetData are [Serializable]. Renaming or retyping their fields stops
        /// BinaryFormatter from reading data written earlier, because it records field names.
        /// </summary>
        [Serializable()]
        public struct HostData
        {
            /// <summary>
            /// One UInt32 holds the host address, kept in its own struct so Node can hold Host and
            /// Subnet as separate values.
            /// </summary>
            public UInt32 IPAddr;
        }

        [Serializable()]
        public struct SubnetData
        {
            /// <summary>
            /// SubnetAddr and SubnetMask are independent values, and both stay 0 on a Node created
            /// without a subnet.
            /// </summary>
            public UInt32 SubnetAddr;
            public UInt32 SubnetMask;
        }

        /// <summary>
        /// Node is a struct held in WhiteList, so an edited entry must be written back into the
        /// list. Every Node always carries both a Host and a Subnet value, and any field left unset
        /// stays zero.
        /// </summary>
        [Serializable()]
        public struct Node
        {
            /// <summary>
            /// A new or default Node holds the enum's zero value here, whether or not that value is
            /// named.
            /// </summary>
            public CFGACLNodeTypes NodeTypeFlag;
            public HostData Host;
            public SubnetData Subnet;
            public CFGALCNodeListType NodeListTypeFlag;
            /// <summary>
            /// A new Node has indexForDB 0, the same as a first index, so 0 alone does not show
            /// that it was assigned.
            /// </summary>
            public int indexForDB;
        }

    }//AccessControlListSettingData

    ///<summary>
    ///時刻同期設定項目の構造体
    /// <remarks />
    [Serializable()]
    public struct TimeSourceSettingData
    {
        /// <summary>
        /// 時刻同期サーバー種類フラグ
        /// </summary>
        public CFGTimeSourceServerTypes ServerTypeFlag;

        /// <summary>
        /// SNTPサーバーアドレス
        /// </summary>
        public UInt32 SNTPServerAddr;

        /// <summary>
        /// NTPサーバーアドレス
        /// </summary>
        public UInt32 NTPServerAddr;

    }//TimeSourceSettingData

    /// <summary>
    /// HoppingPatternSettingData
    /// </summary>
    [Serializable()]

    public struct HoppingPatternSettingData
    {
        /// <summary>
        /// defaultChannelEnabled
        /// </summary>
        public bool DefaultChannelEnabled;

        /// <summary>
        /// HoppingPatternDepth
        /// </summary>
        public byte HoppingPatternDepth;

        /// <summary>
        /// HPProvType
        /// </summary>
        public byte HPProvType;

        /// <summary>
        /// AdvChannelselected
        /// </summary>
        public List<bool> AdvChannelselected;

        /// <summary>
        /// List of advanced channel info
        /// </summary>
        public List<bool> AdvChannels;

        /// <summary>
        /// bands
        /// </summary>
        public List<BandData> BandList;

        /// <summary>
        /// Both lists in BandData are reference fields. Copying a BandData shares them, and a
        /// default BandData has them null.
        /// </summary>
        [Serializable()]
        public struct BandData
        {

            /// <summary>
            /// enable
            /// </summary>
            public bool Enabled;

            /// <summary>
            /// List of band channel list
            /// </summary>
            public List<bool> ChannelList;

            /// <summary>
            /// List of band hopping hoppPatternList
            /// </summary>
            public List<byte> hoppPatternList;
        }

    }
    #region GraphicsSettingStruct

    /// <summary>
    ///Field Control Configurator　Graphic Editorの設定項目の構造体
    ///  <remarks />
    /// </summary>
    [Serializable()]
    public struct GraphicEditorSettingData
    {
        /// <summary>
        /// GraphicEditorのデザインのリスト
        /// </summary>
        public List <Area> AreaList;
    }
    #endregion



}//Welbetor.IA.Field.ISA100.FWMC.Configurator
