using System;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// YFGW定数表
    /// </summary>
    public class ConstValueInYFGW
    {
        /// <summary>
        /// 结构体与Memory对齐1byte
        /// </summary>        
        public const int MemoryAlignControlPack = 1;

        /// <summary>
        /// YFGW用户名最大长度
        /// </summary>        
        public const int MaxLenOfUserName = 17;

        /// <summary>
        /// YFGW密码最大长度
        /// </summary>        
        public const int MaxLenOfPassWord = 20;

        /// <summary>
        /// ConnectID长度
        /// </summary>        
        public const int MaxLenOfGUID = 16;

        /// <summary>
        /// ClientMenu画面Comment最大长度
        /// </summary>        
        public const int MaxLenOfUserDescription = 64;

        /// <summary>
        /// Revision最大长度
        /// </summary>
        public const int MaxLenOfRevision = 17;

        /// <summary>
        /// DevTag最大长度
        /// </summary>
        public const int MaxLenOfDevTag = 17;

        /// <summary>
        /// Eui64号最大长度
        /// </summary>        
        public const int MaxLenOfEui64 = 8;

        /// <summary>
        /// Vendor Name最大长度
        /// </summary>
        public const int MaxLenOfVenderID = 17;

        /// <summary>
        /// ModelName最大长度
        /// </summary>
        public const int MaxLenOfModelID = 17;

        /// <summary>
        /// JoinKey最大长度
        /// </summary>        
        public const int MaxLenOfJoinKey = 16;

        /// <summary>
        /// TAI time长度
        /// </summary>        
        public const int MaxLenOfTAITime = 6;

        /// <summary>
        /// UTC time长度
        /// </summary>        
        public const int MaxLenOfUTCTime = 6;

        /// <summary>
        /// 发布周期最大值
        /// </summary>    
        public const short MaxPubPeriod = 0x7FFF;

        /// <summary>
        /// 发布周期最小值
        /// </summary>    
        public const short MinPubPeriod = (-4);

        /// <summary>
        /// 发布变量Status状态值
        /// </summary>
        public const byte PubStatus_OK = 0x80;

        /// <summary>
        /// 发布陈旧数据状态 (丢包重发.)
        /// </summary>
        public const byte PubStatus_OK_Stale = 0x14;

        /// <summary>
        /// PSDU的最大长度
        /// </summary>
        public const byte MaxLenOfPSDU = 82;

        /// <summary>
        /// 保留1Byte
        /// </summary>
        public const int reserved1byte = 1;

        /// <summary>
        /// 保留2Byte
        /// </summary>
        public const int reserved2bytes = 2;

        /// <summary>
        /// 保留3Byte
        /// </summary>
        public const int reserved3bytes = 3;

        /// <summary>
        /// 保留4Byte
        /// </summary>
        public const int reserved4bytes = 4;

        /// <summary>
        /// 保留5Byte
        /// </summary>
        public const int reserved5bytes = 5;

        /// <summary>
        /// 保留6Byte
        /// </summary>
        public const int reserved6bytes = 6;

        /// <summary>
        /// 保留7Byte
        /// </summary>
        public const int reserved7bytes = 7;

        /// <summary>
        /// 保留8Byte
        /// </summary>
        public const int reserved8bytes = 8;

        /// <summary>
        /// 保留9Byte
        /// </summary>
        public const int reserved9bytes = 9;

        /// <summary>
        /// 保留10Byte
        /// </summary>
        public const int reserved10bytes = 10;

        /// <summary>
        /// 保留11Byte
        /// </summary>
        public const int reserved11bytes = 11;

        /// <summary>
        /// 保留12Byte
        /// </summary>
        public const int reserved12bytes = 12;

        /// <summary>
        /// 保留13Byte
        /// </summary>
        public const int reserved13bytes = 13;

        /// <summary>
        /// 保留14Byte
        /// </summary>
        public const int reserved14bytes = 14;

        /// <summary>
        /// 保留15Byte
        /// </summary>
        public const int reserved15bytes = 15;

        /// <summary>
        /// 保留16Byte
        /// </summary>
        public const int reserved16bytes = 16;

        /// <summary>
        /// 保留17Byte
        /// </summary>
        public const int reserved17bytes = 17;

        /// <summary>
        /// 保留18Byte
        /// </summary>
        public const int reserved18bytes = 18;

        /// <summary>
        /// 保留19Byte
        /// </summary>
        public const int reserved19bytes = 19;

        /// <summary>
        /// 保留21Byte
        /// </summary>
        public const int reserved21bytes = 21;

        /// <summary>
        /// 保留23Byte
        /// </summary>
        public const int reserved23bytes = 23;

        /// <summary>
        /// 保留26Byte
        /// </summary>
        public const int reserved26bytes = 26;

        /// <summary>
        /// 保留27Byte
        /// </summary>
        public const int reserved27bytes = 27;

        /// <summary>
        /// 保留31Byte
        /// </summary>
        public const int reserved31bytes = 31;

        /// <summary>
        /// 保留32Byte
        /// </summary>
        public const int rsserved32bytes = 32;

        /// <summary>
        /// 保留36Byte
        /// </summary>
        public const int reserved36bytes = 36;

        /// <summary>
        /// 保留38Byte
        /// </summary>
        public const int reserved38bytes = 38;

        /// <summary>
        /// 保留40Byte
        /// </summary>
        public const int reserved40bytes = 40;

        /// <summary>
        /// 保留152Byte
        /// </summary>
        public const int reserved152bytes = 152;

        /// <summary>
        /// 保留164Byte
        /// </summary>
        public const int reserved164bytes = 164;

        /// <summary>
        /// 保留174Byte
        /// </summary>
        public const int reserved174bytes = 174;

        /// <summary>
        /// 保留176Byte
        /// </summary>
        public const int reserved176bytes = 176;       

        /// <summary>
        /// 发送时的接收超时(单位:ms)
        /// </summary>
        public const int maxOfSendTimeOut = 60000;

        /// <summary>
        /// 接收时的接收超时(单位:ms)(正常设置命令发送后的时间)
        /// </summary>
        public const int maxOfRecvNormalTimeOut = 30000;

        /// <summary>
        /// 接收时的接收超时(单位:ms)(Join或者trend的长时间)
        /// </summary>
        public const int maxOfRecvLongTimeOut = 360000;       

        /// <summary>
        /// 接收时的接收超时(单位:ms)(History的长时间 45分钟)
        /// </summary>
        public const int maxOfRecvExtemeLongTimeOut = 2700000;

        /// <summary>
        /// 连接最大重试次数
        /// </summary>
        public const int maxNumOfReconnection = 3;

        /// <summary>
        /// 是否需要重连(当网络断开时 前置机获取YFGW消息)
        /// </summary>
        public const bool isNeedReconnect = true;

        /// <summary>
        /// 接收Buffer大小（Byte）（接收数据数2MB内）
        /// </summary>
        public const int maxSizeOfRecvBuffer = 2000000;
    }

}
