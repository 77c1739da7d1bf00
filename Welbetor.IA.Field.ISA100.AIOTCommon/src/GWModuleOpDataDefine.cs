/*
 * Defines the fixed-layout payloads exchanged with the gateway module and its cards. Every struct
 * here is sequential with Pack = 1, so its fields marshal byte for byte in declaration order with
 * no padding, and each ByValArray field is an inline array of exactly SizeConst elements. The two
 * static helpers build the monitor upload structs with every nested table produced by a
 * NewGWModuleData factory. Many payloads embed other fixed structs (DeviceTag, the GWM_EN_*
 * tables, HEADER), so their marshalled size includes every slot of every nested array. The Entity
 * namespace adds the user-account table, which starts with the shared HEADER.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

/********************** 
 *     结构体定义
 * ********************/

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class GWModuleOpDataDefine
    {
        /// <summary>
        /// Fills all three nested tables from their factories instead of leaving them at struct
        /// default values, so the result can be used or marshalled straight away.
        /// </summary>
        public static MonUploadAllDevsStatus NewMonUploadAllDevsStatus()
        {
            return new MonUploadAllDevsStatus()
            {
                gwStatus = NewGWModuleData.NewEN_S_GW_STATUS(),
                devStatus = NewGWModuleData.NewEN_S_DEVICE_STATUS(),
                neighborStatus = NewGWModuleData.NewEN_S_NEIGHBOR_STATUS()
            };
        }

        /// <summary>
        /// Same pattern for the four configuration tables: each member comes from its own
        /// NewGWModuleData factory.
        /// </summary>
        public static MonUploadAllDevsInfo NewMonUploadAllDevsInfo()
        {
            return new MonUploadAllDevsInfo()
            {
                gatewayInfo = NewGWModuleData.NewEN_C_GENERAL_SETTINGS(),
                device = NewGWModuleData.NewEN_C_DEVICE(),
                topo = NewGWModuleData.NewEN_C_TOPOLOGY(),
                cff = NewGWModuleData.NewEN_C_CFFILES()
            };
        }

        #region//网关模块IO链接固定数据结构体表头定义
        /// <summary>
        /// Marshals to 8 bytes: a 16-bit record count followed by six reserved bytes. Every table
        /// that embeds it starts with these 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1), SerializableAttribute()]
        public struct HEADER
        {
            public UInt16 headUsedRecordMax;				// 主记录区的实际记录数（支持变长，剩余的记录内都填值0）
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] reserved1;				// 保留区预留(0x00)
        }
        #endregion

        #region//上传日志结构体
        /// <summary>
        /// A plain class rather than a marshalled struct: each instance gets its own empty log list
        /// and a zero total, so it is built up in memory and never laid out byte by byte.
        /// </summary>
        public class LogReadDataPara
        {
            public UInt32 totalNum = 0;
            public List<GWM_MoniLogData> ulLogs = new List<GWM_MoniLogData>();
        }
        #endregion

        #region//用户管理界面结构体
        #endregion

        #region//网关FastToh上传系统状态命令
        //采集命令：0x30 0x01
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GWModuleUTCTime
        {
            public UInt32 yfgw410UTCTime;			//FastToH上传系统状态命令专用
        };

        //单网关下载License->网关模块命令
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LTDownloadLicenseInfo
        {
            /// <summary>
            /// Marshals to 18 bytes: the 2-byte type code, then the 16-byte key code. Both arrays
            /// must hold exactly these lengths, because Marshal rejects an embedded array whose
            /// length differs from SizeConst.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] typeCode;		//ISA100_HEADER_SIZE
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] keyCode;		//LICENSE_KEY_SIZE
        }
        //单网关License执行类 执行类Reserved Struct写
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LTWriteReservedStruct
        {
            /// <summary>
            /// A 4-byte placeholder payload. int is 32 bits on every platform, so the several
            /// reservedData structs in this file all marshal to the same size.
            /// </summary>
            public int reservedData;
        }


        //单网关License执行类 执行类ReservedStruct 用于(Lt执行命令)
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LTExecReservedStruct
        {
            public int reservedData;
        }


        //网关MNT卡管理执行类 执行类Reserved Struct 用于(Mnt执行命令)
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MNTExecCmdReservedStruct
        {
            public int reservedData;
        }

        //网关Cfg卡配置执行类 执行类Reserved Struct 用于(Cfg执行命令)
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CFGExecCmdReservedStruct
        {
            public int reservedData;
        }

        //网关MNT卡管理执行类 执行类Reserved Struct 用于(AIOT 请求暂停监视或恢复通信命令)
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MNTReadReservedStruct
        {
            public int reservedData;
        }

        //网关MNT卡管理执行类 执行类Reserved Struct写
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MNTWriteReservedStruct
        {
            public int reservedData;
        }

        //网关MNT卡管理执行类 执行类 大实体数据读取(读运维文件ut_yfgw410_log-sys_operate.txt)
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdGetBigEntityPara
        {
            /// <summary>
            /// Marshals to 8 bytes: a 16-bit entity index, a 16-bit reserved gap, then a signed
            /// 32-bit read size.
            /// </summary>
            public UInt16 entityIndex;
            public UInt16 reserved;
            public Int32 readSize;
        }
        //网关MNT卡管理执行类 执行类 部分实体数据读取(现用于AIOT读取网关运维日志文件)
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdGetPartEntityPara
        {
            /// <summary>
            /// Marshals to 12 bytes. It matches CmdGetBigEntityPara with a signed offset inserted
            /// before the size, so a read can begin part way into the entity.
            /// </summary>
            public UInt16 entityIndex;
            public UInt16 reserved;
            public Int32 readOffset;
            public Int32 readSize;
        }

        //网关MNT卡管理执行类 执行类 禁止或恢复Radio通信
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MNTExecProhibitRadioStruct
        {
            public Byte radioType;   //0:IB, 1:OB
            public Byte cmdType;     //0:禁止通信, 1:恢复通信
            public Byte subnetNum;   //需要禁止或恢复的subnet个数
            /// <summary>
            /// Up to 20 network IDs fit here, and subnetNum gives how many apply. The struct
            /// marshals to 3 + 20 × 2 = 43 bytes whatever subnetNum holds.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public UInt16[] networkID;  //网络ID列表
        }

        //网关MNT卡管理执行类 读取整个GW Settings表和GW Status 用于(Mnt执行命令)
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct MNTReadGWSettingsAndStatus
        {
            /// <summary>
            /// The three tables lie end to end with no padding, so this struct's size is the sum of
            /// their marshalled sizes.
            /// </summary>
            public GWM_EN_C_GENERAL_SETTINGS generalSettings;
            public GWM_EN_S_GW_STATUS gwStatus;
            public GWM_EN_I_UTC utcTime;
        }

        //网关MNT卡管理执行类 读取Join及Publish状态
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MNTReadJoinAndPubStatus
        {
            /// <summary>
            /// Six single-byte fields, so the struct is exactly 6 bytes.
            /// </summary>
            public Byte enableRecord;
            public Byte joinStatus;
            public Byte joinCount;
            public Byte pubConfigStatus;
            public Byte ibPubStatus;
            public Byte obPubStatus;
        }

        //网关MNT卡管理执行类 读取YFGW410的版本号 用于(Mnt读取版本命令)
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MNTReadY410VersionStruct
        {
            /// <summary>
            /// 16 raw bytes of version text. No encoding or terminator is applied here, so the
            /// reader decides how to turn them into a string.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] versionText;
        }

        //网关MNT卡管理执行类 读取当前OT A的Network ID 用于(Cfg读取配置<Network ID>模块时)
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct MNTReadCurrOTANetIDStruct
        {
            public UInt16 CurrOTANetID;
        }

        //网关CFG卡读写 写CFG模块操作执行类中包含参数  －　General-info更新部分写入EEPROM参数
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CfgUpStageNumber
        {
            public Byte stageNumber;
        }

        //网关CFG卡读写 写CFG模块操作执行类中包含参数  －　每次都必定发送事先准备好的数据数组
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdAllCfgApplyPara
        {
            public Byte yfgw410Restart;          //网关需要重启或不需要重启状态
            /// <summary>
            /// The fixed part before the tag arrays is 1 + 200 + 40 + 2 + 40 + 6 = 289 bytes. The
            /// three DeviceTag arrays then add 1000 + 80 + 2 = 1082 tag slots. The marshalled
            /// struct is always this full size, and devNum, bbrNum and yfgw410Num are separate from
            /// the array lengths.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public UInt16[] updatedEntityIdsA;		//下发CFG卡实体ID列表
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public UInt16[] restartNetworkIdA;    //重启相关Subnet的Network ID
            public UInt16 restartFuncs;          //重启相关功能掩码
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public UInt16[] routerChangedNetworkIdA;	//Router Changed的相关Subnet的ID
            public UInt16 devNum;				//下发列表设备数量
            public UInt16 bbrNum;				//下发列表BBR数量
            public UInt16 yfgw410Num;				//下发列表YFGW410数量
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
            public DeviceTag[] deviceTag;                // 最大设备个数=ef_c_settings表最大设备连接数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public DeviceTag[] bbrTag;                 // 最大BBR设备个数=ef_c_settings表最大BBR连接数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public DeviceTag[] yfgw410Tag;             // 最大YFGW410个数=2！！！
        }

        //网关CFG卡读写 -> 读取版本信息 General Info操作部分参数
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct CFGReadGeneralInfo
        {
            /// <summary>
            /// Two single bytes, so the struct is 2 bytes long.
            /// </summary>
            public Byte byRedundancy;
            public Byte byEntitySeries;
        }
        //网关CFG卡读写 -> SSHPortEnabled 操作部分参数
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdSetSSHPortEnabled
        {
            public Byte SSHPortEnabled;
        }
        //网关CFG卡读写 -> IA中新网关插入结构体定义->SubNet IDs 操作部分参数
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CFGReadReservedStruct
        {
            public int reservedData;
        }

        //网关CFG卡读写 -> IA中新网关插入结构体定义->Filter Lists 操作部分参数
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CFGWriteReservedStruct
        {
            public int reservedData;
        }

        //网关CFG卡读写 -> IA中新网关插入结构体定义->upProverID 操作部分参数(都要用)，,将18位的转成64位的
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CFGReadReserved2Struct
        {
            /// <summary>
            /// A single 8-byte unsigned value. Like every multi-byte field here, it marshals in the
            /// machine's native byte order.
            /// </summary>
            public UInt64 ul64Data;
        }

        //网关Monitor卡读写 查询 Trend 缓存的参数
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MNTReadTrendCacheStruct
        {
            /// <summary>
            /// Marshals to 16 bytes: two unsigned 32-bit pairs, the hourly pair first, then the
            /// minutely pair.
            /// </summary>
            public UInt32 lastPTRofHourly;
            public UInt32 lastSEQofHourly;
            public UInt32 lastPTRofMinutely;
            public UInt32 lastSEQofMinutely;
        }
        #endregion

        #region//网关RFTool增加的结构体
            //采集命令：0x12 0x00
	        [StructLayout(LayoutKind.Sequential, Pack=1)]public struct RefreshedByHand{public byte trigeredByHand;};

	        //Monitor上传所有设备状态的结构体
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct MonUploadAllDevsStatus
	        {
                public GWM_EN_S_GW_STATUS gwStatus;
                public GWM_EN_S_DEVICE_STATUS devStatus;
                public GWM_EN_S_NEIGHBOR_STATUS neighborStatus;
	        };

	        //Monitor上传所有设备信息的结构体
	        [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct MonUploadAllDevsInfo
	        {
                public GWM_EN_C_GENERAL_SETTINGS gatewayInfo;
                public GWM_EN_C_DEVICE device;
                public GWM_EN_C_TOPOLOGY topo;
                public GWM_EN_C_CFFILES cff;
	        };

	        //批量设备升级中使用的结构体
	        //采集命令：0x0e0x01
	        [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct UserAccountsFromDB
	        {
                /// <summary>
                /// Wraps the whole user-account table, so this struct's marshalled size equals that
                /// table's size.
                /// </summary>
                public Entity_F_ENT_USER_ACCOUNTS userAccounts;
	        };

	        //锁定再锁定命令：0x31 0x07
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct UserReconnectToGWModule
	        {
                /// <summary>
                /// Marshals to 17 bytes: the 16-byte client GUID, then one version byte.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] clientGUID;
                public byte version;
	        };
        #endregion

        #region   //网关监控卡维护命令相关定义
        //网关监控卡维护命令 －　设备角色结构体定义
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DevRolePara
        {
            /// <summary>
            /// Marshals to 5 bytes. The 4-byte index is followed directly by the role byte, because
            /// Pack = 1 adds no padding.
            /// </summary>
            public int devIndex;
            public Byte role;
        }
        //网关监控卡批量维护命令　－　读取时间差
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ReadTimeOffsetStruct
        {
            /// <summary>
            /// Signed 32-bit, so the offset can be negative.
            /// </summary>
            public int offset;
        }
        //网关监控卡批量维护命令　－　Reset指定设备
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToSmResetPara
        {
            public UInt16 resetMode;
            public UInt16 deviceNum;
            /// <summary>
            /// Holds 500 tag slots behind a 4-byte header, and deviceNum is kept apart from that
            /// fixed length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
            public DeviceTag[] deviceTagA;
        }
        //网关监控卡批量维护命令　－　使能监控卡ISA100 OTA更新过程
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToSmOtaEnablePara
        {
            /// <summary>
            /// Marshals to 3 bytes: a 16-bit network ID, then a command byte.
            /// </summary>
            public UInt16 networkID;
            public Byte command;
        }
        //网关监控卡批量维护命令　－　从网关监控卡下载设备信
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToSmDownloadPara
        {
            public UInt16 networkID;     //指定从卡管理的设备列表中收集数据的网段网络序号ID（range: 0x0001 ~ 0xFFFE）
            /// <summary>
            /// 100 unique-ID slots of 2 bytes each follow the network ID, so the struct marshals to
            /// 2 + 200 = 202 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public UInt16[] deviceUniqA;  //指定设备列表
        }
        //网关监控卡批量维护命令　－　给网关监控卡管理的指定设备下载Apply
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToSmApplyPara
        {
            public UInt16 networkID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public UInt16[] deviceUniqA;
            /// <summary>
            /// This trailing byte makes the apply payload 203 bytes, one more than the download
            /// payload with the same leading fields.
            /// </summary>
            public Byte downloadCancel;
        }
        //网关监控卡批量维护命令　－　执行子设备进Monitor或Active模式
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToSmonMaintenancePara
        {
            public Byte mode;   // 0xFF：Monitoring；0x00：In Active
        }
        //网关监控卡批量维护命令 －　执行子设备Eddy的OTA批量下载
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToSmOtaPara
        {
            public UInt16 networkID;					//指定从卡管理的设备列表中收集数据的网段网络序号ID（range: 0x0001 ~ 0xFFFE）
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public DeviceTag[] deviceTagA;		//指定设备列表
        }

        //网关监控卡批量维护命令 －　执行子设备Eddy的OTA批量下载 新增供应过程
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToSmOtaProvPara
        {
            public UInt16 networkId;		//指定从卡管理的设备列表中收集数据的网段网络序号ID（range: 0x0001 ~ 0xFFFE）
            public Byte devCnt; //列表里的设备数量，等于FF时表示对本网关广播
            public Byte cmdType; //1: BlockNumber写到0
            /// <summary>
            /// The 100 tag slots follow a 4-byte lead of network ID, count and command. A devCnt of
            /// 0xFF means broadcast, per the field note, so in that case the count does not match
            /// the number of used slots.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public DeviceTag[] deviceTagA;		//指定设备列表
        }

        //网关监控卡批量维护命令　－　从网关监控卡批量下载指定设备的Log文件
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToDsLoggetPara
        {
            /// <summary>
            /// The Ds payloads share a 50-slot DeviceTag array. This is half the 100 slots used by
            /// the Sm and Gw payloads.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public DeviceTag[] deviceTagA;
        }
        //网关监控卡批量维护命令　－　给指定设备下载数据
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToDsDownloadPara
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public DeviceTag[] deviceTagA;
        }
        //网关监控卡批量维护命令　－　给指定设备下载Apply
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToDsApplyPara
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public DeviceTag[] deviceTagA;
            /// <summary>
            /// The flag comes after the 50 tags, so its offset depends on DeviceTag's marshalled
            /// size.
            /// </summary>
            public Byte downloadCancel;   //下载指定设备时需执行的动作：0=取消下载，每个设备为参数按缺省值处理； 1=采用命令帧中包含的参数进行下载(下载一个设备时使用)
        }
        //网关监控卡批量维护命令　－　给指定设备下载Reset
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToDsResetPara
        {
            /// <summary>
            /// Here the count byte comes before the tag array rather than after it, so the tags
            /// start at offset 1.
            /// </summary>
            public Byte GWModuleResetNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public DeviceTag[] deviceTagA;
        }
        //网关监控卡批量维护命令　－　读取每个指定设备的版本
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToDsVersionReadPara
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public DeviceTag[] deviceTagA;
        }

        //Unique ID 2Bytes
        //ISA100网域通用设备底层读写操作
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct CmdToGwReadObjectPara
        {
            /// <summary>
            /// Marshals to 8 bytes: four 16-bit fields in the order device, TSAP, object,
            /// attribute.
            /// </summary>
            public UInt16 deviceUniq;
            public UInt16 tsapID;  
            public UInt16 objectID;
            public UInt16 attribute;
        }
        //请求读写某些设备属性时返回的数据结构
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct ReadObjectAttrData
        {
            /// <summary>
            /// A fixed 100-byte buffer for the returned attribute value. Its length does not follow
            /// the attribute's real size, so the reader takes only the bytes it needs.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public Byte[] objAttr;
        }

        //网关监控卡批量维护命令　－　下载Apply
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct CmdToGwApplyPara
        {
            /// <summary>
            /// Same layout as CmdToSmApplyPara, 203 bytes, so the two can be filled the same way.
            /// </summary>
            public UInt16 networkID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public UInt16[] deviceUniqA;
            public Byte downloadCancel;   //下载指定设备时需执行的动作：0=取消下载，每个设备为参数按缺省值处理； 1=采用命令帧中包含的参数进行下载(下载一个设备时使用)
        }
        //网关监控卡批量维护命令　－　执行批量下载
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToGwDownloadPara
        {
            /// <summary>
            /// Three 16-bit fields, then 100 unique IDs, giving 6 + 200 = 206 bytes.
            /// </summary>
            public UInt16 networkID;
            public UInt16 tsapID;
            public UInt16 objectID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public UInt16[] deviceUniqA;
        }
        #endregion

        #region   //网关升级版本结构体定义
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct UploadStart
        {
            /// <summary>
            /// Marshals to 8 bytes: the package size, then the block size, both unsigned 32-bit.
            /// </summary>
            public UInt32 fileSize;	//软件升级包大小
            public UInt32 blockSize;	//升级时拆分块大小
        }

        //Upload Data 数据内容
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct UploadData
        {
            /// <summary>
            /// Marshals to 8 bytes: the block number, then the size, both unsigned 32-bit.
            /// </summary>
            public UInt32 blockNum; //区块号来识别，隔开区块数据
            public UInt32 size;	//有多少包数据
        }


        //下载命令Start.是从写入时的结构体名称
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DownloadStart
        {
            /// <summary>
            /// The file name field is always 20 bytes, so a shorter name must be padded up to 20
            /// bytes before marshalling. The struct totals 20 + 4 + 4 = 28 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] fileName; //20 byte文件名
            public UInt32 fileSize;	//软件升级包大小
            public UInt32 blockSize;	//升级时拆分块大小
        }
        #endregion

    }

    // Used by plain name by the gateway socket processors (YFGW410MsgProcessorSocket here, MessageProcessor in FWMC.Common).
    /// <summary>
    /// Pack = 1 gives a 16-byte layout: 4 + 2 + 2 + 2 + 2 + 4, with no padding between the
    /// 16-bit and 32-bit fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct LogReadResponsePara
    {
        public UInt32 logTimeOffset;
        public UInt16 recordNum;
        public UInt16 startRecordID;
        public UInt16 lastRecordID;
        public UInt16 reserved1;
        /// <summary>
        /// The overall total is 32 bits wide while the record IDs are only 16 bits, so the total
        /// can exceed the largest ID value of 65535.
        /// </summary>
        public UInt32 total_record_num;
    }
    //单网关读取License->执行类->读取计算机MAC地址
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LTReadMacAddrStruct
    {
        /// <summary>
        /// A fixed 6-byte MAC address.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] macAddr;
    }
    //单网关读取License->执行类->读Key码
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LTReadKeyCodeStruct
    {
        /// <summary>
        /// Same 16-byte length as the key code in LTDownloadLicenseInfo, so one can be copied into
        /// the other directly.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] keyCode;
    }
    //单网关读取License->执行类->读类型码
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LTReadTypeCodeStruct
    {
        /// <summary>
        /// Same 2-byte length as the type code in LTDownloadLicenseInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] typeCode;
    }

    //单网关License执行类 执行类Reserved Struct读
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LTReadReservedStruct
    {
        public int reservedData;
    }
}

namespace Entity
{
    //主记录区结构体
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Entity_F_ENT_USER_ACCOUNTS
    {
        public Welbetor.IA.Field.ISA100.AIOTCommon.GWModuleOpDataDefine.HEADER head;
        /// <summary>
        /// There are 30 fixed user slots of 127 bytes each (1 + 3 + 17 + 3 + 20 + 64 + 19). With
        /// the 8-byte HEADER the table marshals to 8 + 3810 = 3818 bytes, and the header's record
        /// count gives how many slots are in use.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public User[] usersInfo;
        // 主记录内部结构体
        [StructLayout(LayoutKind.Sequential, Pack = 1), SerializableAttribute()]
        public struct User
        {
            public byte groupID;						// 组（用户类型）
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] reserved1;			    	// 保留区预留：0x000000　// 无符号8bit整数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            public byte[] name;							// 用户名称　// ASCII码　// 字符串以0结尾
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] reserved2;			    	// 保留区预留：0x000000　// 无符号8bit整数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] password;						// 密码　// 20字节
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] description;					// 描述　// 长度大于0字节，小于等于64字节的ASCII码　// 字符串以0结尾
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 19)]
            public byte[] reserved3;				    // 保留区预留　// 无符号8bit整数
        }
    }
}
