/*
 * Collects compile-time limits and settings: status byte values, fixed field lengths,
 * reserved-byte counts, maximum table and list sizes, and the timeouts, retry count and buffer
 * sizes for a connection. Every member is a const, so C# copies the values into each calling
 * assembly at compile time. After a change here, those callers must be rebuilt before they see the
 * new value.
 */
using System;
using System.Windows;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Holds only constants, so there is no instance state and nothing to construct.
    /// </summary>
    public class ConstValueInYFGW410IF
    {
        public const Int32 MemoryAlignControlPack = 1;
        public const Int16 RSSIOffset = -64;

        /// <summary>
        /// The good value is 0x00 for both the gateway and the BBR statuses, so a zero byte reads
        /// as good in either field.
        /// </summary>
        public const Byte YFGWGoodStatus = 0x00;
        public const Byte YFGWWarningStatus = 0x10;

        public const Byte BBRGoodStatus = 0x00;
        public const Byte BBRNotTransmitStatus = 0x01;

        public const Byte BBRHeartBeatGood = 0x00;
        public const Byte BBRHeartBeatBad = 0x01;

        public const Int32 maxLenOfUserName = 17;
        public const Int32 maxLenOfPassWord = 20;
        public const Int32 maxLenOfGUID = 16;
        public const Int32 maxLenOfUserDescription = 201;

        /// <summary>
        /// Each reserved count equals the number in its name, and counts with no entry, such as 20,
        /// are not defined here; the 32-byte count is spelled rsserved32bytes and must be looked up
        /// under that name.
        /// </summary>
        public const Int32 reserved1byte = 1;
        public const Int32 reserved2bytes = 2;
        public const Int32 reserved3bytes = 3;
        public const Int32 reserved4bytes = 4;
        public const Int32 reserved5bytes = 5;
        public const Int32 reserved6bytes = 6;
        public const Int32 reserved7bytes = 7;
        public const Int32 reserved8bytes = 8;
        public const Int32 reserved9bytes = 9;
        public const Int32 reserved10bytes = 10;
        public const Int32 reserved11bytes = 11;
        public const Int32 reserved12bytes = 12;
        public const Int32 reserved13bytes = 13;
        public const Int32 reserved14bytes = 14;
        public const Int32 reserved15bytes = 15;
        public const Int32 reserved16bytes = 16;
        public const Int32 reserved17bytes = 17;
        public const Int32 reserved18bytes = 18;
        public const Int32 reserved19bytes = 19;
        public const Int32 reserved21bytes = 21;
        public const Int32 reserved27bytes = 27;
        public const Int32 reserved31bytes = 31;
        public const Int32 rsserved32bytes = 32;
        public const Int32 reserved36bytes = 36;

        public const Int32 maxLenOfDevTag = 20;
        public const Int32 maxNumOfUser = 30;
        public const Int32 maxNumOfAcl = 30;
        public const Int32 maxLenOfHoppingPatternA = 11;
        public const Int32 maxNumOfHoppingPattern = 8;

        public const Int32 maxLenOfNetworkDescription = 201;
        /// <summary>
        /// Together these bound a full configuration at 20 networks of 100 devices, which is 2000
        /// devices.
        /// </summary>
        public const Int32 maxNumOfNetwork = 20;
        public const Int32 maxDevInOneNetwork = 100;

        public const Int32 maxLenOfAreaName = 17;
        public const Int32 maxLenOfAreaDescription = 201;
        public const Int32 maxNumOFArea = 20;

        public const Int32 maxNumOfAreaBBRObject = 50;
        public const Int32 maxNumOfAreaObject = 600;
        public const Int32 maxLenOfComment = 17;

        public const Int32 maxNumOfAreaComment = 100;

        public const Int32 maxNumOfAreaGroup = 100;
        public const Int32 maxNumOFAreaGroupMember = 500;

        /// <summary>
        /// These are separate limits, so input registers can reach 6500 while holding registers
        /// stop at 5000.
        /// </summary>
        public const Int32 maxNumOfInputRegister = 6500;
        public const Int32 maxNumOfHoldingRegister = 5000;

        public const Int32 maxNumOfConcentrator = 1000;

        public const Int32 maxNumOfDispersion = 500;
        public const Int32 maxNumOfParameters = 34;
        public const Int32 maxLenOfDevName = 33;
        public const Int32 maxLenOfVenderID = 17;
        public const Int32 maxLenOfModelID = 17;
        public const Int32 maxLenOfSoftwareRev = 17;

        public const Int32 maxNumOfCfFile = 100;
        public const Int32 maxLenOfBlockDescription = 33;
        public const Int32 maxNumOfCfObject = 1000;

        public const Int32 maxNumOfConfig410 = 2;

        public const Int32 maxLenOfConfigBBRPassword = 17;
        public const Int32 maxNumOfConfigBBR = 40;

        /// <summary>
        /// An EUI-64 identifier is 64 bits, which is 8 bytes, and the 16-byte join key is 128 bits.
        /// </summary>
        public const Int32 maxLenOfEui64 = 8;
        public const Int32 maxLenOfJoinKey = 16;
        public const Int32 maxLenOfProvisionName = 33;
        public const Int32 maxNumOfConfigDevice = 500;

        public const Int32 maxNumOfRestart_BBR = 80;
        public const Int32 maxNumOfRestart_Device = 1000;

        public const Int32 maxNumOfYFGW410Tokuchu = 1;

        public const Int32 maxNumOfProfinetInputItem = 520;

        public const Int32 maxNumOfUpdatedEntityIndex = 100;

        public const Int32 maxNumOfRestartDevTag = 50;
        public const Int32 maxNumOfRestartNetworkID = 20;
        public const Int32 maxNumOfRouterChangedNetworkID = 20;
        public const Int32 maxNumOfDevTag = 50;
        public const Int32 maxLenOfFileName = 20;
        public const Int32 maxNumOfDevTagInDsLogget = 50;
        public const Int32 maxNumOfDevUniqInGwApply = 100;
        public const Int32 maxNumOfDevUniqInSmApply = 100;
        public const Int32 maxNumOfDevTagInDsApply = 50;
        public const Int32 maxNumOfDevUniqInGwDownload = 100;
        public const Int32 maxNumOfDevUniqInSmDownload = 100;
        public const Int32 maxNumOfDevTagInDsDownload = 50;
        public const Int32 maxNumOfDevTagInDsVersionRead = 50;
        public const Int32 maxLenOfReadObjectAttr = 100;
        public const Int32 maxNumOfDevUniqInSmOta = 100;
        public const Int32 maxNumOfDevUniqInSmReset = 100;
        public const Int32 maxNumOfDevTagInDsReset = 50;
        public const Int32 maxLenOfLogMsgText = 20;
        public const Int32 maxNumOfLogInOnePage = 1000;
        public const Int32 maxNumOfDevTagInSmOta = 100;

        public const Int32 maxLenOfNlAddress = 16;

        /// <summary>
        /// The per-device status tables all share the limit of 550 entries.
        /// </summary>
        public const Int32 maxNumOfJoinDevStatus = 550;

        public const Int32 maxNumOfDevStatus = 550;
        public const Int32 maxNumOfNeighborStatus = 550;
        public const Int32 maxNumOfEstbTopology = 550;
        public const Int32 maxNumOfUapDownStatus = 550;

        /// <summary>
        /// Fixed byte widths for time and identity fields: 6 bytes for TAI time, 4 for UTC time and
        /// 8 for the ident number.
        /// </summary>
        public const Int32 maxLenOfTAITime = 6;
        public const Int32 maxLenOfUTCTime = 4;
        public const Int32 maxLenOfIdentNum = 8;
        public const Int32 maxLenOfManufacture = 17;
        public const Int32 maxLenOfModel = 17;
        public const Int32 maxLenOfRevision = 17;
        public const Int32 maxLenOfSerialNo = 17;
        public const Int32 maxNumOfDevDownStatus = 550;

        public const Int32 maxNumOfDeliveryRecord = 50;

        public const Int32 maxNumOfDispersionStatus = 1200;

        public const Int32 maxLenOfWifiSSID = 33;
        public const Int32 maxNumOfYfgw510Status = 40;

        public const Int32 maxNumOfDevCandidate = 28;
        public const Int32 maxNumOfCandidate = 550;

        public const Int32 maxNumOfDevUapStatus = 550;
        public const Int32 maxNumOfUapVersion = 64;

        public const Int32 maxNumOfYFGW410Version = 16;

        /// <summary>
        /// Receive timeouts scale from the normal value: the long one is 12 times 30000 and the
        /// extreme one is 90 times 30000; the send timeout is twice the normal receive timeout.
        /// </summary>
        public const Int32 maxOfSendTimeOut = 60000;
        public const Int32 maxOfRecvNormalTimeOut = 30000;
        public const Int32 maxOfRecvLongTimeOut = 360000;
        public const Int32 maxOfRecvExtemeLongTimeOut = 2700000;
        /// <summary>
        /// At most three reconnection attempts, and isNeedReconnect turns reconnection on.
        /// </summary>
        public const Int32 maxNumOfReconnection = 3;
        public const Boolean isNeedReconnect = true;
        /// <summary>
        /// The receive buffer holds 2000000 bytes, exactly twenty file blocks or read/write images
        /// of 100000 bytes each.
        /// </summary>
        public const Int32 maxSizeOfRecvBuffer = 2000000;
        public const Int32 maxSizeOfUpDownFileBlock = 100000;
        public const Int32 maxSizeOfReadWriteImage = 100000;
        /// <summary>
        /// 255 is the largest value one unsigned byte can hold.
        /// </summary>
        public const Int32 maxOfTransactionID = 255;

        public const Int32 MaxNumOfProvisioningDevice = 128;

        /// <summary>
        /// Minutely, hourly and daily trend files each have their own limit of 100.
        /// </summary>
        public const Int32 maxNumOfMinutelyTrendDataFile = 100;
        public const Int32 maxNumOfHourlyTrendDataFile = 100;
        public const Int32 maxNumOfDailyTrendDataFile = 100;
        public const Int32 maxNumOfTrendTagRec = 5000;

        /// <summary>
        /// Only the value 1 is defined for this setting.
        /// </summary>
        public const Int32 ModbusServer = 1;
    }
    
}
