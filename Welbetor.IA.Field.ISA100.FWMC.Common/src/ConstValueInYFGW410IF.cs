/*
 * Compile-time limits for the gateway interface: lengths of text and binary fields, maximum counts
 * for lists such as users, networks, areas, devices and status records, reserved padding widths,
 * socket timeouts and buffer sizes. Every member is a public const int except isNeedReconnect,
 * which is a bool. C# copies const values into the code that uses them when it is compiled, so
 * changing a value here needs those callers rebuilt.
 */
using System.Linq;


namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// The class holds no instance data, and members are read as ConstValueInYFGW410IF.name.
    /// </summary>
    public class ConstValueInYFGW410IF
    {
        //deffinition is from FW-IF "ConstantSize.h"

        /*
         * Program Label YFGW410IFCommon.h
         */
        public const int MemoryAlignControlPack = 1;

        /// <summary>
        /// Sizes written as N+1 give one slot more than the longest text. For example, a user name
        /// of up to 16 characters takes 17 slots, and a description of up to 200 takes 201.
        /// </summary>
        public const int maxLenOfUserName = 17; //16+1
        public const int maxLenOfPassWord = 20; //19+1

        public const int maxLenOfGUID = 16; //8 bytes return 16 wchar

        public const int maxLenOfUserDescription = 201; //200+1

        /// <summary>
        /// Each reserved constant equals the number in its name: 1 to 19 here, then 21, 27, 31, 32
        /// and 36 below, with no entry for 20.
        /// </summary>
        public const int reserved1byte = 1;
        public const int reserved2bytes = 2;
        public const int reserved3bytes = 3;
        public const int reserved4bytes = 4;
        public const int reserved5bytes = 5;
        public const int reserved6bytes = 6;
        public const int reserved7bytes = 7;
        public const int reserved8bytes = 8;
        public const int reserved9bytes = 9;

        public const int reserved10bytes = 10;
        public const int reserved11bytes = 11;
        public const int reserved12bytes = 12;
        public const int reserved13bytes = 13;
        public const int reserved14bytes = 14;
        public const int reserved15bytes = 15;
        public const int reserved16bytes = 16;
        public const int reserved17bytes = 17;
        public const int reserved18bytes = 18;
        public const int reserved19bytes = 19;

        public const int reserved21bytes = 21;
        public const int reserved27bytes = 27; /*23+4*/
        public const int reserved31bytes = 31; /*29+5*/
        public const int rsserved32bytes = 32;
        public const int reserved36bytes = 36; /*32+4*/

        public const int maxLenOfDevTag = 20;

        /// <summary>
        /// Users and access control list entries share the same limit of 30.
        /// </summary>
        public const int maxNumOfUser = 30;

        public const int maxNumOfAcl = 30;/*ACL_MAX_NAME_NUMBER*/ //AccessControlList

        public const int maxLenOfHoppingPatternA = 11;

        /// <summary>
        /// Up to 8 hopping patterns, each held in a field of 11.
        /// </summary>
        public const int maxNumOfHoppingPattern = 8;

        public const int maxLenOfNetworkDescription = 201;

        /// <summary>
        /// With 20 networks of up to 100 devices each, there are at most 2,000 device slots across
        /// all networks.
        /// </summary>
        public const int maxNumOfNetwork = 20;

        public const int maxDevInOneNetwork = 100;

        public const int maxLenOfAreaName = 17;

        public const int maxLenOfAreaDescription = 201;

        public const int maxNumOFArea = 20;

        public const int maxNumOfAreaBBRObject = 50;

        public const int maxNumOfAreaObject = 600;/*maxNumOfAreaLink*/

        public const int maxLenOfComment = 17;

        public const int maxNumOfAreaComment = 100;

        public const int maxNumOfAreaGroup = 100;

        public const int maxNumOFAreaGroupMember = 500;

        /// <summary>
        /// Input registers (6500) allow more entries than holding registers (5000).
        /// </summary>
        public const int maxNumOfInputRegister = 6500;

        public const int maxNumOfHoldingRegister = 5000;

        public const int maxNumOfConcentrator = 1000;/*maxNumOfAdjacentMote*/

        public const int maxNumOfDispersion = 500;

        public const int maxNumOfParameters = 34;

        public const int maxLenOfDevName = 33;
        public const int maxLenOfVenderID = 17;

        public const int maxLenOfModelID = 17;

        public const int maxLenOfSoftwareRev = 17;
        public const int maxNumOfCfFile = 100;

        public const int maxLenOfBlockDescription = 33;
        public const int maxNumOfCfObject = 1000;

        public const int maxNumOfConfig410 = 2;

        public const int maxLenOfConfigBBRPassword = 17;

        public const int maxNumOfConfigBBR = 40;

        //ConfigDevice
        public const int maxLenOfEui64 = 8;

        /// <summary>
        /// An EUI-64 identifier is 64 bits, which is the 8 bytes of maxLenOfEui64, while a join key
        /// takes 16 bytes.
        /// </summary>
        public const int maxLenOfJoinKey = 16;

        public const int maxLenOfProvisionName = 33;

        /// <summary>
        /// Up to 500 provisioned devices, while MaxNumOfProvisioningDevice below is 128.
        /// </summary>
        public const int maxNumOfConfigDevice = 500;  //maxNumOfProvisionDevice


        public const int maxNumOfRestart_BBR = 80;

        public const int maxNumOfRestart_Device = 1000;


        //Update
        public const int maxNumOfUpdatedEntityIndex = 100;  /*maxNumOfUpdatedObjectIndex*/


        //Restart
        public const int maxNumOfRestartDevTag = 50;

        public const int maxNumOfRestartNetworkID = 20;


        //RouterChanged
        public const int maxNumOfRouterChangedNetworkID = 20;


        //DeviceTag
        public const int maxNumOfDevTag = 50;



        //BackupRestore
        public const int maxLenOfFileName = 20;


        //LogUpload
        public const int maxNumOfDevTagInDsLogget = 50;//SmLogGetDeviceTags


        //Firmware Upload
        public const int maxNumOfDevUniqInGwApply = 100;

        public const int maxNumOfDevUniqInSmApply = 100;/*maxNumOfDevUniqForApply*/



        public const int maxNumOfDevTagInDsApply = 50;//FirmwareApplyDeviceTags


        public const int maxNumOfDevUniqInGwDownload = 100;

        public const int maxNumOfDevUniqInSmDownload = 100;/*maxNumOfDevUniqForDownload*/

        public const int maxNumOfDevTagInDsDownload = 50;//FirmwareDownloadDeviceTags



        public const int maxNumOfDevTagInDsVersionRead = 50;//FirmwareVersionReadDeviceTags


        public const int maxLenOfReadObjectAttr = 100;//readObjectAttr


        //Firmware Update
        public const int maxNumOfDevUniqInSmOta = 100;/*maxNumOfDevUniqForOta*/

        public const int maxNumOfDevUniqInSmReset = 100;/*maxNumOfDevUniqForReset*/


        public const int maxNumOfDevTagInDsReset = 50;//FirmwareRestartDeviceTags
        public const int maxLenOfLogMsgText = 20;

        public const int maxNumOfLogInOnePage = 1000;

        public const int maxNumOfDevTagInSmOta = 100;


        /*
         * Program Label YFGWIFMonStat.h
         */
        public const int maxLenOfNlAddress = 16;


        /*
         * Program Label YFGWIFMonStat.h
         */
        public const int maxNumOfJoinDevStatus = 550;
        /// <summary>
        /// These status lists all use 550 entries, which is 50 more than maxNumOfConfigDevice.
        /// </summary>
        public const int maxNumOfDevStatus = 550;
        public const int maxNumOfNeighborStatus = 550;
        public const int maxNumOfEstbTopology = 550;
        public const int maxNumOfUapDownStatus = 550;
        /// <summary>
        /// TAI time takes 6 bytes and UTC time 4 bytes.
        /// </summary>
        public const int maxLenOfTAITime = 6;
        public const int maxLenOfUTCTime = 4;
        public const int maxLenOfIdentNum = 8;
        public const int maxLenOfManufacture = 17;
        public const int maxLenOfModel = 17;
        public const int maxLenOfRevision = 17;
        public const int maxLenOfSerialNo = 17;
        public const int maxNumOfDevDownStatus = 550;
        public const int maxNumOfDeliveryRecord = 50;
        /// <summary>
        /// Dispersion status allows 1200 entries, while maxNumOfDispersion allows 500.
        /// </summary>
        public const int maxNumOfDispersionStatus = 1200;
        public const int maxLenOfWifiSSID = 33;
        public const int maxNumOfYfgw510Status = 40;

        /// <summary>
        /// A device lists at most 28 candidates, and the whole candidate list at most 550.
        /// </summary>
        public const int maxNumOfDevCandidate = 28;
        public const int maxNumOfCandidate = 550;


        /*
         * Program Label YFGW57XInform.h
         */
        public const int maxNumOfDevUapStatus = 550;
        public const int maxNumOfUapVersion = 64;


        /*
         * Program Label YFGW57XComu.h
         */
        public const int maxNumOfYFGW410Version = 16;

        /*
         * Program Label YF410Common.cs
         */
        /**Socket timeout management*/
        public const int maxOfSendTimeOut = 60000; //ms //60sec

        /// <summary>
        /// These receive timeouts match the 30 s, 6 minute and 45 minute values that
        /// CommunicationMgr writes as literals. Changing a constant here therefore does not change
        /// the socket timeouts.
        /// </summary>
        public const int maxOfRecvNormalTimeOut = 30000; //ms
        public const int maxOfRecvLongTimeOut = 360000; //ms
        public const int maxOfRecvExtemeLongTimeOut = 2700000; //ms

        public const int maxNumOfReconnection = 3;
        public const bool isNeedReconnect = true; //Use the method to judge whether the connection is established

        //!!!below: only change below to bigger, not allow to change to smaller, it will cause read crush
        public const int maxSizeOfRecvBuffer = 2000000;  //recv buff length
        /// <summary>
        /// A file block or image of 100,000 bytes plus a 4-byte length header fits easily in the
        /// 2,000,000-byte receive buffer, which holds 20 such blocks.
        /// </summary>
        public const int maxSizeOfUpDownFileBlock = 100000;
        public const int maxSizeOfReadWriteImage = 100000;

        public const int maxOfTransactionID = (byte.MaxValue); //255 , is the max number of transaction ID
        public const int MaxNumOfProvisioningDevice = 128;

        /////////////////////////////// for yfgw410 ds3.0
        public const int maxNumOfMinutelyTrendDataFile = 100;
        public const int maxNumOfHourlyTrendDataFile = 100;
        public const int maxNumOfDailyTrendDataFile = 100;

        public const int maxNumOfTrendTagRec = 5000;

        public const int maxNumOfYFGW410Tokuchu = 1;
        public const int maxNumOfProfinetInputItem = 520;
        ///////////////////////////////
    }
}
