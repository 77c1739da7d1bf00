using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    #region ######################################################### Device/GW Data Define ######################################################################
    /// <summary>
    /// Fixed-layout structures exchanged with the gateway module, plus factory methods that
    /// allocate their inline arrays so the structures can be marshalled straight after creation.
    /// </summary>
    public class FN110OpDataDefine
    {
        /// <summary>
        /// Pack = 1 leaves no padding between fields, so the marshalled size is the plain sum of
        /// the field sizes and the byte layout follows field order exactly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MonUploadAllDevsStatus
        {
            public FN110_EN_S_GW_STATUS gwStatus;
            public FN110_EN_S_DEVICE_STATUS devStatus;
            public FN110_EN_S_NEIGHBOR_STATUS neighborStatus;
        }

        /// <summary>
        /// Builds the combined status with every nested array allocated by the per-block factories,
        /// ready for marshalling.
        /// </summary>
        public static MonUploadAllDevsStatus NewMonUploadAllDevsStatus()
        {
            MonUploadAllDevsStatus monAllDevsStatus = new MonUploadAllDevsStatus();
            monAllDevsStatus.gwStatus = NewFN110Data.NewEN_S_GW_STATUS();
            monAllDevsStatus.devStatus = NewFN110Data.NewEN_S_DEVICE_STATUS();
            monAllDevsStatus.neighborStatus = NewFN110Data.NewEN_S_NEIGHBOR_STATUS();

            return monAllDevsStatus;
        }

        /// <summary>
        /// Combined configuration upload; like the status upload, the fields are marshalled in
        /// declaration order with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MonUploadAllDevsInfo
        {
            public FN110_EN_C_GENERAL_SETTINGS gatewayInfo;
            public FN110_EN_C_DEVICE device;
            public FN110_EN_C_CF cff;
            public FN110_EN_C_CONCENTRATOR_OBJECT coObj;
        }

        /// <summary>
        /// Fills the general settings, device and CF sub-blocks with their own factories so their
        /// inline arrays exist before marshalling.
        /// </summary>
        public static MonUploadAllDevsInfo NewMonUploadAllDevsInfo()
        {
            MonUploadAllDevsInfo monAllDevsInfo = new MonUploadAllDevsInfo();
            monAllDevsInfo.gatewayInfo = NewFN110Data.NewEN_C_GENERAL_SETTINGS();
            monAllDevsInfo.device = NewFN110Data.NewEN_C_DEVICE();
            monAllDevsInfo.cff = NewFN110Data.NewEN_C_CF();

            return monAllDevsInfo;
        }

        /// <summary>
        /// Reset command parameters: two single-byte fields followed by a 20-byte inline ID area,
        /// 22 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToResetPara
        {
            public byte resetMode;
            public byte deviceNum;
            /// <summary>
            /// SizeConst fixes the ID area at 20 bytes in the marshalled form, whatever deviceNum
            /// holds.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] deviceID;
        }
        /// <summary>
        /// Allocates deviceID at the 20 bytes that SizeConst declares, so the marshalled struct
        /// always has its full length.
        /// </summary>
        public static CmdToResetPara NewCmdToResetPara()
        {
            CmdToResetPara cmdToResetPara = new CmdToResetPara();
            cmdToResetPara.deviceID = new byte[20];

            return cmdToResetPara;
        }

        /// <summary>
        /// Write request: a 4-byte int, four 2-byte fields and an 80-byte payload area, 92 bytes in
        /// all with Pack = 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToGwWriteObjectPara
        {
            public int deviceUniq;
            public UInt16 tsapID;
            public UInt16 objectID;
            public UInt16 attributeID;
            /// <summary>
            /// Number of meaningful bytes in writePara; the marshalled payload area stays 80 bytes
            /// regardless.
            /// </summary>
            public UInt16 writeParaLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public byte[] writePara;
        }
        /// <summary>
        /// Allocates writePara at exactly the 80 bytes that SizeConst declares.
        /// </summary>
        public static CmdToGwWriteObjectPara NewCmdToGwWriteObjectPara()
        {
            CmdToGwWriteObjectPara cmdToGwWriteObjectPara = new CmdToGwWriteObjectPara();
            cmdToGwWriteObjectPara.writePara = new byte[80];

            return cmdToGwWriteObjectPara;
        }

        /// <summary>
        /// Read request: same addressing fields as the write request without the payload, 10 bytes
        /// in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdToGwReadObjectPara
        {
            public int deviceUniq;
            public UInt16 tsapID;
            public UInt16 objectID;
            public UInt16 attributeID;
        }

        /// <summary>
        /// General settings followed directly by gateway status, in that byte order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MNTReadGWSettingsAndStatus
        {
            public FN110_EN_C_GENERAL_SETTINGS generalSettings;
            public FN110_EN_S_GW_STATUS gwStatus;
        }
        /// <summary>
        /// Allocates both parts with their own factories so their inline arrays are sized before
        /// marshalling.
        /// </summary>
        public static MNTReadGWSettingsAndStatus NewMNTReadGWSettingsAndStatus()
        {
            MNTReadGWSettingsAndStatus mntReadGWSettingsAndStatus = new MNTReadGWSettingsAndStatus();
            mntReadGWSettingsAndStatus.generalSettings = NewFN110Data.NewEN_C_GENERAL_SETTINGS();
            mntReadGWSettingsAndStatus.gwStatus = NewFN110Data.NewEN_S_GW_STATUS();

            return mntReadGWSettingsAndStatus;
        }

        /// <summary>
        /// Raw result of an object attribute read, held as a fixed byte area of
        /// maxLenOfReadObjectAttr (100) bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ReadObjectAttrData
        {
            /// <summary>
            /// SizeConst must be a compile-time constant, which is why the const from
            /// ConstValueInGWModule is used here.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInGWModule.maxLenOfReadObjectAttr)]
            public byte[] objAttr;
        }
    }
    #endregion /Device/GW Data Define

    #region ######################################################## Constant Value Define ##################################################################################
    /// <summary>
    /// Limits, register addresses and block sizes of the gateway module memory map; many of them
    /// size the inline arrays of the structures above.
    /// </summary>
    public class ConstValueInGWModule : ConstValueInYFGW
    {
        //#################################################### Max Num of XXX ##############################################
        #region Max
        public const int maxNumOfUser = 30;                     // Max user num
        /// <summary>
        /// Several of these limits are used as array lengths by the factory methods, so changing
        /// one changes the marshalled size of those structures.
        /// </summary>
        public const int maxNumOfAcl = 30;                      // Max acl num

        public const int maxLenOfHoppingPatternA = 11;			// Max LEN of hoppingPatternA
        public const int maxNumOfHoppingPattern = 8;	        // Max Num of hoppingPattern
        public const int maxLenOfNetworkDescription = 201;		// Max LEN of networkDescription
        public const int maxNumOfNetwork = 20;           	    // Max Num of network
        /// <summary>
        /// 20 networks of 100 devices each gives room for 2000 devices.
        /// </summary>
        public const int maxDevInOneNetwork = 100;			    // Max Num of devices in one network

        public const int maxLenOfAreaName = 17;       	        // Max LEN of areaName
        public const int maxLenOfAreaDescription = 201;		    // Max LEN of areaDescription
        public const int maxNumOFArea = 20;			            // Max Num of area
        public const int maxNumOfAreaBBRObject = 50;			// Max Num of area BBR object
        public const int maxNumOfAreaObject = 600;			    // Max Num of area object

        public const int maxLenOfComment = 17;                  // Max LEN of comment
        public const int maxNumOfAreaComment = 100;		        // Max LEN of Num of Area Comment

        public const int maxNumOfAreaGroup = 100;		        // Max LEN of Num of Area Group
        public const int maxNumOFAreaGroupMember = 500;		    // Max LEN of Num of Area Group Member
        #endregion

        //############################################# AIOT GWModule mapping Memory #######################################
        #region AIOT GWModule mapping Memory
        public const int maxNumOfInputRegister = 34368;			// EN_M_INPUT
        /// <summary>
        /// Register counts of the input and holding areas of the module memory map.
        /// </summary>
        public const int maxNumOfHoldingRegister = 5000;		// EN_M_HOLDING
        #endregion

        #region Max Num of XXX
        public const int maxNumOfConcentrator = 50;	            // Max Num Of Concentrator Entity
        public const int maxNumOfDispersion = 50;			    // Max Num Of Dispersion Entity
        /// <summary>
        /// Each concentrator or dispersion entity has 8 parameters; the PV value arrays are 50
        /// devices by 8 values from these two limits.
        /// </summary>
        public const int maxNumOfParameters = 8;	            // Number of parameters in the Concentrator object and dispersed parameter group
        #endregion

        //##################################################### Range of Data ##############################################
        #region Range of Data
        public const int maxLenOfDevName = 33;					// Max LEN of devName
        public const int maxLenOfVenderID = 17;				    // Max LEN of venderID
        public const int maxLenOfModelID = 17;					// Max LEN of modelID
        public const int maxLenOfSoftwareRev = 17;				// Max LEN of softwareRev

        /// <summary>
        /// Sizes GWM_EN_C_CFFILES.cfFiles, which NewEN_C_CFFILES fills with 10 entries.
        /// </summary>
        public const int maxNumOfCfFile = 10;					// Max Len of Cffiles
        public const int maxLenOfBlockDescription = 33;		    // Max LEN of blockDescription
        public const int maxNumOfCfObject = 16;				    // Max LEN of cfobject

        public const int maxNumOfConfig410 = 2;				    // Max Len of config410
        public const int maxLenOfConfigBBRPassword = 17;		// Max LEN of password
        public const int maxNumOfConfigBBR = 40;				// Max Num of backbone router config

        /// <summary>
        /// Join keys are fixed-length binary fields of 16 bytes.
        /// </summary>
        public const int maxLenOfJoinKey = 16;					// Max LEN of joinKey

        public const int maxLenOfProvisionName = 33;			// Max LEN of provisionName
        public const int maxNumOfConfigDevice = 500;			// Max Num of Data_Management JoinDeviceInfo

        public const int maxNumOfRestart_BBR = 80;			    // Max Num of restart_BBR
        public const int maxNumOfRestart_Device = 1000;		    // Max Num of restart_Device
        public const int maxNumOfUpdatedEntityIndex = 100;	    // Max Num of updatedEntityIndex

        public const int maxNumOfRestartDevTag = 50;			// Max Num of GWRestartDevfileInfo.deviceData.deviceID
        public const int maxNumOfRestartNetworkID = 20;		    // Max Num of GWRestartDevfileInfo.deviceData.NetworkID
        public const int maxNumOfRouterChangedNetworkID = 20;	// Max Num of gwRouteChangedInfo.changedNetworkID
        public const int maxNumOfDevTag = 50;				    // Max Num of yfgwDevList.devTag

        /// <summary>
        /// Length limit for file names and their full path.
        /// </summary>
        public const int maxLenOfFileName = 20;                 // Max Len of text file names/full path

        // Max num of devUniq, dsName
        public const int maxNumOfDevTagInDsLogget = maxNumOfDevTag;		    // 50

        public const int maxNumOfDevUniqInGwApply = 100;		// Max Num of devUniq in GW Apply
        public const int maxNumOfDevUniqInSmApply = 100;		// Max Num of devUniq in System Management Apply(setting file size:80KB)
        public const int maxNumOfDevTagInDsApply = 50;			// Max Num of dsName in Device Specific Apply

        public const int maxNumOfDevUniqInGwDownload = 100;     // Max Num of devUniq in GW Download
        public const int maxNumOfDevUniqInSmDownload = 100;     // Max Num of devUniq in System Management Download(setting file size:80KB)
        public const int maxNumOfDevTagInDsDownload = 50;       // Max Num of dsName in Device Specific Download

        public const int maxNumOfDevTagInDsVersionRead = 50;   // Max Num of dsName in Device Specific Version Read
        /// <summary>
        /// Used as SizeConst of ReadObjectAttrData.objAttr, so it sets the size of that structure.
        /// </summary>
        public const int maxLenOfReadObjectAttr = 100;          // Max Len of read data of object/attribute

        public const int maxNumOfDevUniqInSmOta = 100;	   	    // Max Num of devUniq in System Management OTA information
        public const int maxNumOfDevUniqInSmReset = 100;		// Max Num of devUniq in System Management Reset information
        public const int maxNumOfDevTagInDsReset = 50;			// Max Num of dsName in Device Specific Reset information

        public const int maxLenOfDebugLogMsgText = 9;			// Max Len of CpuDebugLogData.messageText
        public const int maxNumOfDebugLogPage = 15;			    // Max Num of CpuDebugLogPageData.logData

        public const int maxLenOfMoniLogMsgText = 20;			// Max Len of CpuMoniLogData.messageText
        /// <summary>
        /// Number of log entries in one monitoring log page; NewMoniLogInfo allocates this many.
        /// </summary>
        public const int maxNumOfMoniLogPage = 7;			    // Max Num of GWMoniLogPageData.logData

        public const int maxNumOfLogInOnePage = 100;			// Max Num of CpuDebugLogData in one page

        // Max num of dsName in List
        public const int maxNumOfDevTagInSmOta = 100;		    // 100
        /// <summary>
        /// Sizes the joinDevices array created by NewEN_C_DEVICE.
        /// </summary>
        public const int maxNumOfJoinDev = 50;                  // 50
        /// <summary>
        /// 16 characters are the hex text of 8 bytes, two characters per byte.
        /// </summary>
        public const int maxLenOfNlAddress = 16;			    // Max Len of Gw/DS converted to HEX String
        public const int maxNumOfJoinDevStatus = maxNumOfJoinDev;           // 50
        public const int maxNumOfPreJoinDevStatus = maxNumOfJoinDevStatus;  // 50

        public const int maxNumOfDevStatus = 550;               // Max Num of Device status(display)
        public const int maxNumOfNeighborStatus = 550;               // Max Num of Neighbor status(display)
        /// <summary>
        /// These display limits are independent of the 50-entry arrays the factories allocate.
        /// </summary>
        public const int maxNumOfEstbTopology = 550;            // Max Num of Established Topology Info(display)
        public const int maxNumOfUapDownStatus = 550;                // Max Num of UAP Download status(display)

        public const int maxNumOfPVValue = 8;                   // Max Num of PVValue
        public const int maxLenOfLogData = 256;			// Max Len of LogPageData Text
        public const int maxLenOfIdentNum = 8;				// Max Len of IdentNum
        public const int maxLenOfManufacture = 17;			// Max Len of Manufacture
        public const int maxLenOfModel = 17;				// Max Len of Model
        public const int maxLenOfSerialNo = 17;				// Max Len of No

        public const int maxNumOfDevDownStatus = 550;           // Max Num of Device Download

        public const int maxNumOfDeliveryRecord = 50;               // Max Num of Delivery Record

        public const int maxNumOfDispersionStatus = 1200;       // Max Num of Status for Dispersion

        /// <summary>
        /// 33 bytes leaves room for a terminating zero after 32 characters of text.
        /// </summary>
        public const int maxLenOfWifiSSID = 33;                 // Max Len of Wifi SSID

        //###################################
        public const int maxNumOfYfgw510Status = 40;                   //Max num of Yfgw510 Status
        public const int maxNumOfDevCandidate = 28;                   //Max num of Device Candidate Status
        public const int maxNumOfCandidate = 550;                   // Max num of Candidate Status
        public const int maxNumOfDevUapStatus = 550;               //Max num of Device Uap Ver Status
        public const int maxNumOfUapVersion = 64;                   //Max num of UAP Version

        public const int maxNumOfGWModuleVersion = 16;             //Max num of GW Module Version

        /// <summary>
        /// Sizes channelDiag in the gateway status created by NewEN_S_GW_STATUS.
        /// </summary>
        public const int maxlenofChannelDiag = 34;                  //Max len of Gateway Module Diagnosis
        #endregion /Range of Data

        #region ################################################ File sharing block STSTEM ######################################################
        //                           #########  maxSizeOfUpDownFileBlock Must equal to YFGW100 const value #########
        //                           #########  maxSizeOfReadWriteImage Must equal to YFGW100 const value #########
        public const int maxSizeOfUpDownFileBlock = 100000;     // General download file maxsize only for fn1100/fn110 (no software distribution)
        /// <summary>
        /// Both block sizes have to match the values used on the gateway side; a mismatch changes
        /// how many bytes one transfer block holds.
        /// </summary>
        public const int maxSizeOfReadWriteImage = 100000;     // Gateway Firmware download file maxsize
        /// <summary>
        /// Transaction IDs fit in a single byte, 0 to 255.
        /// </summary>
        public const int maxOfTransactionID = 255;              //Maximum transaction id range

        #endregion

        #region ################################################ Provisioning ###################################################################
        public const int MaxNumOfProvisioningDevice = 128;      //Max number of device
        #endregion

        #region //##################################################### Trend Data Storage Setting ######################################################

        public const int maxNumOfMinutelyTrendDataFile = 100;               // Max num of minutely trend data file
        public const int maxNumOfHourlyTrendDataFile = 100;               // Max num of hourly trend data file
        public const int maxNumOfDailyTrendDataFile = 100;                   // Max num of daily trend data file
        public const int maxNumOfTrendTagRec = 5000;                   // Max num of status tag for 1 time
        public const int maxLenOfPVStatus = 256;                   // Max len of PV status
        /// <summary>
        /// Per-value byte widths: an analog value takes 6 bytes, a digital value 4, and a diagnosis
        /// status 6; the word sizes further down are these divided by two.
        /// </summary>
        public const int maxLenOfAnalogValue = 6;                     // Max len of analog PV
        public const int maxLenOfDigitValue = 4;                     // Max len of digit PV
        public const int maxLenOfDiagStatus = 6;                     // Max len of diag status
        public const int maxLenOfControl = 256;                   // Max len of control
        /// <summary>
        /// Only one gateway module is handled.
        /// </summary>
        public const int maxNumOfGWModuleTokuchu = 1;                   // Max num of YGW
        public const int maxNumOfAlertData = 80;                   // Max num of alert data
        #endregion

        #region //################################################### Address Define ###################################################
        //############################################ EN_I_xxx ###########################################################
        #region EN_M_INPUT: PVValue/DiagStatus/GWStatus/DeviceStatus
        // 0x7000 : EN_M_INPUT_AI.analogValue [50][8]
        // 0xA000 : EN_M_INPUT_BI.digitValue[50][8]
        // 0xD000 : EN_M_INPUT_AO_Readback.analogValue [50][8]
        // 0x10000 : EN_M_INPUT_BO_Readback.digitValue[50][8]
        public const int Address_EN_M_INPUT_AI = 28672;                //EN_M_INPUT_AI               //50*8*6 2400
        public const int Address_EN_M_INPUT_BI = 40960;                //EN_M_INPUT_BI               //50*8*4 1600
        public const int Address_EN_M_INPUT_AO_Readback = 53248;                //EN_M_INPUT_AO_Readback      //50*8*6 2400
        /// <summary>
        /// 0x8000 words times two gives 0x10000 bytes = 65536, so this address no longer fits in 16
        /// bits.
        /// </summary>
        public const int Address_EN_M_INPUT_BO_Readback = 65536;                //EN_M_INPUT_BO_Readback      //50*8*4 1600
        #endregion EN_M_INPUT: PVValue/DiagStatus/GWStatus/DeviceStatus

        #region EN_M_HOLDING: PVReq
        // 0x7000 : EN_M_HOLDING_AO.analogValue [50][8]
        // 0xA000 : EN_M_HOLDING_BO.digitValue[50][8]

        public const int Address_EN_M_HOLDING_AO = 28672;                //EN_M_HOLDING_AO       //50*8*6 2400
        public const int Address_EN_M_HOLDING_BO = 40960;                //EN_M_HOLDING_BO       //50*8*4 1600
        #endregion EN_M_HOLDING: PVReq

        #region PVValue Address & Size(Word)
        //========== PVStatus
        public const int W_Address_EN_M_INPUT_GW_Status = 0x0000;         // Address of GW Status
        public const int W_Address_EN_M_INPUT_DEVICE_Status = 0x0100;         // Address of Device Status
        //========== Value
        public const int W_Address_EN_M_INPUT_AI = 0x3800;         // Address of EN_M_INPUT_AI
        public const int W_Address_EN_M_INPUT_BI = 0x5000;         // Address of EN_M_INPUT_BI
        /// <summary>
        /// The diagnosis area sits between BI at 0x5000 and AO readback at 0x6800 words.
        /// </summary>
        public const int W_Address_EN_M_INPUT_DIAG_Status = 0x6000;			// Address of EN_M_INPUT_DIAG_Status
        public const int W_Address_EN_M_INPUT_AO_Rb = 0x6800;         // Address of EN_M_INPUT_AO_Readback
        public const int W_Address_EN_M_INPUT_BO_Rb = 0x8000;         // Address of EN_M_INPUT_BO_Readback
        //========== Key Data Size
        public const int Size_EN_M_INPUT_AI = 0x0960;			                // =  960H = 2400,   //50 * 8 * 6 
        public const int Size_EN_M_INPUT_BI = 0x0640;			                // =  640H = 1600,   //50 * 8 * 4 
        public const int Size_EN_M_INPUT_AO_Readback = 0x0960;			                // =  960H = 2400,   //50 * 8 * 6 
        public const int Size_EN_M_INPUT_BO_Readback = 0x0640;			                // =  640H = 1600,   //50 * 8 * 4
        public const int Size_EN_M_HOLDING_AO = 0x0960;			                // =  960H = 2400,   //50 * 8 * 6 
        public const int Size_EN_M_HOLDING_BO = 0x0640;			                // =  640H = 1600,   //50 * 8 * 4 

        /// <summary>
        /// Bytes per device: 2400 / 50 = 48 for analog values, 1600 / 50 = 32 for digital values;
        /// the byte offset of device n is n times this value.
        /// </summary>
        public const int Size_AnalogValue_Of_OneDev = (Size_EN_M_INPUT_AI / maxNumOfDispersion);				// = 48, //8*6  
        public const int Size_DigitValue_Of_OneDev = (Size_EN_M_INPUT_BI / maxNumOfDispersion);				// = 32, //8*4
        //========== Key Data Size In Word
        public const int W_Size_EN_M_INPUT_DEVICE_Status_1 = 128;			   // = 128
        public const int W_Size_EN_M_INPUT_AI_1 = (maxLenOfAnalogValue / 2);					// = 3, //6 
        public const int W_Size_EN_M_INPUT_BI_1 = (maxLenOfDigitValue / 2);					// = 2, //4 
        public const int W_Size_EN_M_INPUT_DIAG_Status_1 = (maxLenOfDiagStatus / 2);  // = 3, //6
        public const int W_Size_EN_M_INPUT_AO_Rb_1 = (maxLenOfAnalogValue / 2);					// = 3, //6 
        public const int W_Size_EN_M_INPUT_BO_Rb_1 = (maxLenOfDigitValue / 2);					// = 2, //4
        #endregion PVValue Address & Size(Word)

        #region EN_I_INPUT: CmdResponse 
        #region Address ALL OP To GW VAR
        /// <summary>
        /// Command blocks follow one another; each address is the previous one plus its reserved
        /// span, e.g. RESTART = 0x0200, READLOG = 0x0400, LOGPAGE = 0x0800.
        /// </summary>
        public const int Address_EN_I_CONFIGURATION_DOWNLOAD = 0x0000;	// EN_I_CONFIGURATION_DOWNLOAD 
        /// <summary>
        /// Reordering or resizing one entry shifts every address after it in this chain.
        /// </summary>
        public const int Address_EN_I_RESTART = Address_EN_I_CONFIGURATION_DOWNLOAD + 0x0200;	// EN_I_RESTART                
        /// <summary>
        /// The readlog block reserves 0x0400 instead of 0x0200, which is room for its 264-byte
        /// size; the monitoring log and CPU memory read blocks do the same.
        /// </summary>
        public const int Address_EN_I_READLOG = Address_EN_I_RESTART + 0x0200;	// EN_I_READLOG				   
        public const int Address_EN_I_LOGPAGE = Address_EN_I_READLOG + 0x0400;	// EN_I_LOGPAGE                
        public const int Address_EN_I_GWFWAPPLY = Address_EN_I_LOGPAGE + 0x0200;	// EN_I_GWFWAPPLY              
        public const int Address_ENT_I_GWFIRMDL = Address_EN_I_GWFWAPPLY + 0x0200;	// EN_I_GWFIRMDL               
        public const int Address_EN_I_APDU_SEND = Address_ENT_I_GWFIRMDL + 0x0200;	// EN_I_APDU_SEND				   
        public const int Address_EN_I_APDU_RCV = Address_EN_I_APDU_SEND + 0x0200;	// EN_I_APDU_RCV				   
        public const int Address_EN_I_UDOFIRM_CTRL = Address_EN_I_APDU_RCV + 0x0200;	// EN_I_UDOFIRM_CTRL                      
        public const int Address_ENT_I_UDOFIRM_DL = Address_EN_I_UDOFIRM_CTRL + 0x0200;		    // EN_I_UDOFIRM_DL                        
        public const int Address_ENT_I_UDO_START = Address_ENT_I_UDOFIRM_DL + 0x0200;			// EN_I_UDO_START                     
        public const int Address_ENT_I_UDO_APPLY = Address_ENT_I_UDO_START + 0x0200;			// EN_I_UDO_APPLY                     
        public const int Address_EN_I_OTA = Address_ENT_I_UDO_APPLY + 0x0200;		// EN_I_OTA                                   
        public const int Address_EN_I_READMONILOG = Address_EN_I_OTA + 0x0200;		// EN_I_READMONILOG                                      
        public const int Address_EN_I_MONILOGPAGE = Address_EN_I_READMONILOG + 0x0400;		// EN_I_MONILOGPAGE                           
        public const int Address_EN_I_MAINTENANCE_MODE = Address_EN_I_MONILOGPAGE + 0x0200;		// EN_I_MAINTENANCE_MODE                           
        public const int Address_EN_I_UTC = Address_EN_I_MAINTENANCE_MODE + 0x0200;		// EN_I_UTC                           
        public const int Address_EN_I_READCPUMEMORY = Address_EN_I_UTC + 0x0200;		// EN_I_READCPUMEMORY                           
        public const int Address_EN_I_CPUMEMORY = Address_EN_I_READCPUMEMORY + 0x0400;		// EN_I_CPUMEMORY                           
        public const int Address_EN_I_DEBUG = Address_EN_I_CPUMEMORY + 0x0200;		// EN_I_DEBUG                           
        #endregion Address ALL OP To GW VAR

        #region  Size File ALL OP To GW VAR

        /// <summary>
        /// Bytes actually used inside each command block; every size must stay within the span its
        /// address reserves.
        /// </summary>
        public const int Size_EN_I_CONFIGURATION_DOWNLOAD = 8;							// EN_I_CONFIGURATION_DOWNLOAD 
        public const int Size_EN_I_RESTART = 8;							// EN_I_RESTART                
        public const int Size_EN_I_READLOG = 264;							// EN_I_READLOG             
        public const int Size_EN_I_LOGPAGE = 4;							// EN_I_LOGPAGE             
        public const int Size_EN_I_GWFWAPPLY = 12;							// EN_I_GWFWAPPLY              
        public const int Size_ENT_I_GWFIRMDL = 246;							// EN_I_GWFIRMDL
        public const int Size_EN_I_APDU_SEND = 128;							// EN_I_APDU_SEND                        
        public const int Size_EN_I_APDU_RCV = 128;							// EN_I_APDU_RCV                               
        public const int Size_EN_I_UDOFIRM_CTRL = 12;							// EN_I_UDOFIRM_CTRL                      
        public const int Size_ENT_I_UDOFIRM_DL = 246;							// EN_I_UDOFIRM_DL 
        public const int Size_ENT_I_UDO_START = 128;							// EN_I_UDO_START                     
        public const int Size_ENT_I_UDO_APPLY = 8;							// EN_I_UDO_APPLY                     
        /// <summary>
        /// Blocks with size 0 have an address reserved but no defined content.
        /// </summary>
        public const int Size_EN_I_OTA = 0;							// EN_I_OTA                           
        public const int Size_EN_I_READMONILOG = 264;							// EN_I_READMONILOG                   
        public const int Size_EN_I_MONILOGPAGE = 4;							// EN_I_MONILOGPAGE  
        public const int Size_EN_I_MAINTENANCE_MODE = 8;							// EN_I_MAINTENANCE_MODE  
        public const int Size_EN_I_UTC = 12;							// EN_I_UTC  
        public const int Size_EN_I_READCPUMEMORY = 260;							// EN_I_READCPUMEMORY 
        public const int Size_EN_I_CPUMEMORY = 4;							// EN_I_CPUMEMORY  
        public const int Size_EN_I_DEBUG = 128;							// EN_I_DEBUG  
        #endregion Size File ALL OP To GW VAR

        #endregion EN_I_INPUT: CmdResponse 

        #region EN_S_INPUT: DetailStatus... (Dev not accessible)
        /// <summary>
        /// Status block addresses; each block must end before the next one starts, e.g. GW status
        /// 0x6000 + 256 bytes stays below device status at 0x8800.
        /// </summary>
        public const int Address_EN_S_GW_STATUS = 0x6000;  //EN_S_GW_STATUS 
        public const int Address_EN_S_DEVICE_STATUS = 0x8800;  //EN_S_DEVICE_STATUS 
        public const int Address_EN_S_NEIGHBOR_STATUS = 0x9c00;  //EN_S_NEIGHBOR_STATUS 
        public const int Address_EN_S_CANDIDATE_STATUS = 0xb200;  //EN_S_CANDIDATE_STATUS
        public const int Address_EN_S_DEBUG_COUNTERS = 0xb400;  //EN_S_DEBUG_COUNTERS

        /// <summary>
        /// Sizes in bytes of the status blocks; device status 4800 = 50 entries of 96 bytes.
        /// </summary>
        public const int Size_EN_S_GW_STATUS = 256;		// EN_S_GW_STATUS
        public const int Size_EN_S_DEVICE_STATUS = 4800;		// EN_S_DEVICE_STATUS 
        public const int Size_EN_S_NEIGHBOR_STATUS = 2400;		// EN_S_NEIGHBOR_STATUS 
        public const int Size_EN_S_CANDIDATE_STATUS = 2600;		// EN_S_CANDIDATE_STATUS 
        public const int Size_EN_S_DEBUG_COUNTERS = 0;		// EN_S_DEBUG_COUNTERS 
        #endregion

        //############################################ EN_C_INPUT ###########################################################
        #region EN_C_INPUT: Config of each entity
        public const int Address_EN_C_GENERAL_SETTINGS = 0x10000;                //EN_C_GENERAL_SETTINGS
        public const int Address_EN_C_DEVICE = Address_EN_C_GENERAL_SETTINGS + 0x1A00;							   //EN_C_DEVICE
        public const int Address_EN_C_CONCENTRATOR_OBJECT = Address_EN_C_DEVICE + 0x2200;							   //EN_C_CONCENTRATOR_OBJECT
        public const int Address_EN_C_DISPERSION_OBJECT = Address_EN_C_CONCENTRATOR_OBJECT + 0x2200;					   //EN_C_DISPERSION_OBJECT
        public const int Address_EN_C_CFFILES = Address_EN_C_DISPERSION_OBJECT + 0x1600;							   //EN_C_CFFILES
        /// <summary>
        /// Continuing the chain: MODBUS_ASSEMBLY = 0x18000, MODBUS_DISASSEMBLY = 0x18C00, TOPOLOGY
        /// = 0x19000, GRAPH = 0x19400, OBROUTE = 0x19A00, BANDWIDTH = 0x1A000, MEMO = 0x1C200.
        /// </summary>
        public const int Address_EN_C_MODBUS_ASSEMBLY = Address_EN_C_CFFILES + 0x0C00;							   //EN_C_MODBUS_ASSEMBLY
        public const int Address_EN_C_MODBUS_DISASSEMBLY = Address_EN_C_MODBUS_ASSEMBLY + 0x0C00;					   //EN_C_MODBUS_DISASSEMBLY
        public const int Address_EN_C_TOPOLOGY = Address_EN_C_MODBUS_DISASSEMBLY + 0x0400;							   //EN_C_TOPOLOGY
        public const int Address_EN_C_GRAPH = Address_EN_C_TOPOLOGY + 0x0400;							   //EN_C_GRAPH
        public const int Address_EN_C_OBROUTE = Address_EN_C_GRAPH + 0x0600;							   //EN_C_OBROUTE
        public const int Address_EN_C_BANDWIDTH = Address_EN_C_OBROUTE + 0x0600;							   //EN_C_BANDWIDTH
        public const int Address_EN_C_MEMO = Address_EN_C_BANDWIDTH + 0x2200;

        //EN_C_INPUT Size
        public const int Size_EN_C_GENERAL_SETTINGS = 0x00100;		// EN_C_GENERAL_SETTINGS
        public const int Size_EN_C_DEVICE = 0x00C80;		// EN_C_DEVICE
        public const int Size_EN_C_CONCENTRATOR_OBJECT = 0x00FA0;		// EN_C_CONCENTRATOR_OBJECT
        public const int Size_EN_C_DISPERSION_OBJECT = 0x00FA0;		// EN_C_DISPERSION_OBJECT
        public const int Size_EN_C_CFFILES = 0x00640;		// EN_C_CFFILES
        public const int Size_EN_C_MODBUS_ASSEMBLY = 0x004B0;		// EN_C_MODBUS_ASSEMBLY
        public const int Size_EN_C_MODBUS_DISASSEMBLY = 0x004B0;		// EN_C_MODBUS_DISASSEMBLY
        public const int Size_EN_C_TOPOLOGY = 0x0012C;		// EN_C_TOPOLOGY
        public const int Size_EN_C_GRAPH = 0x00100;		// EN_C_GRAPH
        public const int Size_EN_C_OBROUTE = 0x001F4;		// EN_C_OBROUTE
        public const int Size_EN_C_BANDWIDTH = 0x00258;		// EN_C_BANDWIDTH
        public const int Size_EN_C_MEMO = 0x00FA0;
        #endregion EN_C_INPUT: Config of each entity

        #region EN_C_INPUT Offset

        /// <summary>
        /// Byte 19 inside each of the 50 device records holds the role.
        /// </summary>
        public const int Offset_Role_of_EN_C_DEVICE = 19;           //[50][19]: Role of EN_C_DEVICE

        #endregion EN_C_INPUT Offset

        #endregion  //##############################################  Address Define ###################################################

        #region LogPageData
        /// <summary>
        /// The log page data begins 6 bytes into the monitoring log read block.
        /// </summary>
        public const int Offset_LogPageData_of_EN_I_READMONILOG_LOGPAGEDATA = 6;           //LogPageData in EN_I_READMONILOG

        public const int Size_DEVICE_Join_Pub_STATUS = 6;

        public const int Size_LogPageIndex_of_EN_I_READMONILOG_PAGEINDEX = 4;            //IgpageIndex in EN_I_READMONILOG
        /// <summary>
        /// 258 bytes of page data following the page index.
        /// </summary>
        public const int Size_LogPageData_of_EN_I_READMONILOG_LOGPAGEDATA = 258;          //Size LogPageData in EN_I_READMONILOG
        #endregion

        //====================== ModbusServer definition ===================
        public const int ModbusServer1 = 1;
        public const int ModbusServer2 = 2;

        #region Device Status From GW To OP
        #region Primary Status
        /// <summary>
        /// Primary status bit masks: bits 0 to 4 report link and battery errors, bits 8 and 9
        /// publish errors; bits 5 to 7 are not defined here.
        /// </summary>
        public const ushort pPERError = 1 << 0;
        public const ushort pRSSIError = 1 << 1;
        public const ushort sPERError = 1 << 2;
        public const ushort sRSSIError = 1 << 3;
        public const ushort BatteryLifeError = 1 << 4;
        public const ushort InboundPublishError = 1 << 8;
        public const ushort OutboundPublishpError = 1 << 9;
        #endregion Primary Status

        #region Secondary Status
        /// <summary>
        /// The cast keeps the constant in ushort; 1 &lt;&lt; 15 = 0x8000.
        /// </summary>
        public const ushort NotJoined = (ushort)(1 << 15);
        #endregion Secondary Status
        #endregion Device Status From GW To OP


    }
    #endregion /Constant Value Define

    #region ################################################### Common Tools ##########################################################################
    /// <summary>
    /// Conversions between bytes, text, bit flags and marshalled structures used when building and
    /// reading module blocks.
    /// </summary>
    public class YFGWIFCommonlAlgorithm
    {
        /// <summary>
        /// Reads 4 bytes at offset as a little-endian unsigned value: bytes 01 02 03 04 give
        /// 0x04030201.
        /// </summary>
        public static UInt32 BytesToUint(byte[] temp, Int32 offset)
        {
            try
            {
                // Returns 0 when fewer than 4 bytes remain, so 0 can mean either a real zero or a
                // short buffer.
                if (offset + 3 <= temp.Length - 1)
                {
                    // The top byte shift produces a signed int; the cast back to UInt32 keeps the
                    // bit pattern, so 0xFF in the last byte yields a large positive value.
                    return (UInt32)(temp[offset] | (temp[offset + 1] << 8) | (temp[offset + 2] << 16) | (temp[offset + 3] << 24));
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
                return 0;
            }
            finally { }
        }

        /// <summary>
        /// True when bit index of resource is 1; index 0 is the least significant bit.
        /// </summary>
        public static Boolean GetUShortBitValue(UInt16 resource, int index)
        {
            if (((resource >> index) & 0x01) == 0x01) return true;
            else
                return false;
        }

        /// <summary>
        /// Sets or clears one bit in place; other bits are kept.
        /// </summary>
        public static void SetUshortBitValue(ref UInt16 resource, UInt16 index, bool flag)
        {
            if (flag)
            {
                // The shifted value is an int; the result is truncated to 16 bits, so an index of
                // 16 or more has no effect when setting.
                resource = (UInt16)(resource | ((UInt16)0x01 << index));
            }
            else
            {
                resource = (UInt16)(resource & (~((UInt16)0x01 << index)));
            }
        }

        /// <summary>
        /// Convert string with ASCII format to byte[]
        /// </summary>
        /// <param name="source"> string with ASCII format </param>
        /// <param name="destination"> byte[] after convert </param>
        public static void StringToBytes(string source, ref Byte[] destination)
        {
            if (source != null)
            {
                if (destination.Length >= source.Length && source.Length >= 0)
                {
                    // Clearing first leaves unused trailing bytes as zero, which BytesToString
                    // treats as the end of the text.
                    Array.Clear(destination, 0, destination.Length);
                    Array.Copy(Encoding.ASCII.GetBytes(source), destination, source.Length);
                    return;
                }

                // When the text is longer than destination it is cut to destination.Length bytes,
                // with no terminating zero.
                Array.Clear(destination, 0, destination.Length);
                Array.Copy(Encoding.ASCII.GetBytes(source), destination, destination.Length);
            }
        }

        /// <summary>
        /// Convert byte[] to string with format of ASCII
        /// </summary>
        /// <param name="source"> byte[] to convert </param>
        /// <param name="destination"> string after convert </param>
        public static void BytesToString(byte[] source, ref string destination)
        {
            try
            {
                if (source != null)
                {
                    string tmp = Encoding.ASCII.GetString(source);
                    // Text ends at the first zero byte; anything after it is dropped, e.g. "AB\0C"
                    // gives "AB".
                    int endIndex = tmp.IndexOf('\0');
                    if (endIndex != -1)
                    {
                        destination = tmp.Substring(0, endIndex);
                        return;
                    }
                    // Without a zero byte the whole array becomes the text, including any trailing
                    // padding.
                    destination = tmp;
                }
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Compare two bytes[] with the same length
        /// </summary>
        /// <param name="sourceOne"> byte[] one </param>
        /// <param name="sourceTwo"> byte[] two </param>
        /// <returns> true: if equal, false: not equal </returns>
        public static bool BytesEqual(byte[] sourceOne, byte[] sourceTwo)
        {
            if (sourceOne.Length != sourceTwo.Length) return false;

            for (int i = 0; i < sourceOne.Length; i++)
            {
                if (sourceOne[i] != sourceTwo[i]) return false;
            }
            return true;
        }

        /// <summary>
        /// Convert struct to byte[]
        /// </summary>
        /// <param name="srcStruct"> struct to convert </param>
        /// <param name="destination"> byte[] convert to </param>
        public static void StructToBytes(object srcStruct, ref byte[] destination)
        {
            // The size comes from the marshalling layout, so Pack and SizeConst attributes decide
            // it, not the managed field sizes.
            int structLength = Marshal.SizeOf(srcStruct);
            IntPtr srcPtr = Marshal.AllocHGlobal(structLength);
            Marshal.StructureToPtr(srcStruct, srcPtr, false);
            Marshal.Copy(srcPtr, destination, 0, structLength);
            Marshal.FreeHGlobal(srcPtr);
        }

        /// <summary>
        /// Convert byte[] to struct
        /// </summary>
        /// <param name="bytes"> byte[] to convert </param>
        /// <param name="type"> struct type to convert </param>
        /// <returns> struct object </returns>
        public static object BytesToStruct(byte[] bytes, System.Type type)
        {
            //得到结构体的大小
            int size = Marshal.SizeOf(type);

            //byte数组长度小于结构体的大小
            if (bytes.Length < size)
            {
                //返回空
                return null;
            }
            //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将byte数组拷贝到分配好的内存空间
            Marshal.Copy(bytes, 0, structPtr, size);
            //将内存空间转换为目标结构体
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            //返回结构体
            return obj;
        }

        /// <summary>
        /// Same test as GetUShortBitValue, written with a mask instead of a shift of the value.
        /// </summary>
        public static bool GetEnableFlag(ushort value, int index)
        {
            bool flag = false;
            if ((value & (1 << index)) != 0)
            {
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// Sets or clears bit index in place; the int mask is truncated back to 16 bits.
        /// </summary>
        public static void SetEnableFlag(ref ushort value, int index, bool enable)
        {
            int low = 0x0000;
            if (enable)
            {
                value = (UInt16)(value | (1 << index));
            }
            else
            {
                // The complement keeps every bit except index set, so only that one flag is
                // cleared.
                low = ~(1 << index);
                value = (UInt16)(value & low);
            }
        }
    }
    #endregion /Common Tools

    /// <summary>
    /// Factory methods that return gateway module structures with every inline array allocated at
    /// its fixed length, ready for marshalling.
    /// </summary>
    public class NewGWModuleData
    {
        #region EN_C_INPUT
        /// <summary>
        /// Allocates maxNumOfJoinDev (50) join records, each with its own arrays.
        /// </summary>
        public static GWM_EN_C_DEVICE NewEN_C_DEVICE()
        {
            GWM_EN_C_DEVICE data = new GWM_EN_C_DEVICE();

            data.joinDevices = new GWM_JoinDeviceInfo[ConstValueInGWModule.maxNumOfJoinDev];
            for (int i = 0; i < ConstValueInGWModule.maxNumOfJoinDev; i++)
            {
                data.joinDevices[i] = NewJoinDeviceInfo();
            }

            return data;
        }
        #region GWM_JoinDeviceInfo
        /// <summary>
        /// Array lengths here have to match the declared field sizes of GWM_JoinDeviceInfo: 17-byte
        /// tag, 8-byte EUI-64, 16-byte join key, 18 reserved bytes.
        /// </summary>
        public static GWM_JoinDeviceInfo NewJoinDeviceInfo()
        {
            GWM_JoinDeviceInfo data = new GWM_JoinDeviceInfo();

            data.deviceTag.deviceTag = new byte[17];
            data.eui64.eui64 = new byte[8];
            data.joinKey = new byte[ConstValueInGWModule.maxLenOfJoinKey];
            data.reserved = new byte[18];

            return data;
        }
        #endregion

        /// <summary>
        /// Only the outer array of 50 topology entries is allocated; the entries keep their default
        /// values.
        /// </summary>
        public static GWM_EN_C_TOPOLOGY NewEN_C_TOPOLOGY()
        {
            GWM_EN_C_TOPOLOGY data = new GWM_EN_C_TOPOLOGY();

            data.topInfo = new GWM_TopInfoOfOneDevice[ConstValueInGWModule.maxNumOfConcentrator];

            return data;
        }

        #region GWM_EN_S_DEVICE_STATUS
        /// <summary>
        /// One status record for each of the 50 concentrator entries.
        /// </summary>
        public static GWM_EN_S_DEVICE_STATUS NewEN_S_DEVICE_STATUS()
        {
            GWM_EN_S_DEVICE_STATUS data = new GWM_EN_S_DEVICE_STATUS();

            data.devStatus = new GWM_DevStatus[ConstValueInGWModule.maxNumOfConcentrator];
            for (int i = 0; i < ConstValueInGWModule.maxNumOfConcentrator; i++)
            {
                data.devStatus[i] = NewDevStatus();
            }

            return data;
        }
        /// <summary>
        /// 8-byte EUI-64, two 17-byte revision strings, 6-byte TAI start time and 26 reserved
        /// bytes.
        /// </summary>
        public static GWM_DevStatus NewDevStatus()
        {
            GWM_DevStatus data = new GWM_DevStatus();

            data.eui64.eui64 = new byte[8];
            data.dmapRevision.revision = new byte[17];
            data.uapRevision.revision = new byte[17];
            data.startDate.tai = new byte[6];
            data.reserved = new byte[26];

            return data;
        }
        #endregion

        /// <summary>
        /// Ten CF file entries, each with its own arrays from NewCFInfo.
        /// </summary>
        public static GWM_EN_C_CFFILES NewEN_C_CFFILES()
        {
            GWM_EN_C_CFFILES data = new GWM_EN_C_CFFILES();

            data.cfFiles = new GWM_CFInfo[ConstValueInGWModule.maxNumOfCfFile];
            for (int i = 0; i < ConstValueInGWModule.maxNumOfCfFile; i++)
            {
                data.cfFiles[i] = NewCFInfo();
            }

            return data;
        }

        #region GWM_CFInfo
        /// <summary>
        /// Vendor and model IDs are 17 bytes each, followed by 16 object numbers and 40 reserved
        /// bytes.
        /// </summary>
        public static GWM_CFInfo NewCFInfo()
        {
            GWM_CFInfo data = new GWM_CFInfo();

            data.vendorIdStr.vendor = new byte[ConstValueInGWModule.maxLenOfVenderID];
            data.modelIdStr.model = new byte[ConstValueInGWModule.maxLenOfModelID];
            data.objNo = new GWM_ObjNo[16];
            data.reserved = new byte[40];

            return data;
        }
        #endregion

        #region GWM_EN_C_CONCENTRATOR_OBJECT
        /// <summary>
        /// Every concentrator entry receives maxNumOfParameters (8) sub-items; array elements of a
        /// struct array are changed in place here.
        /// </summary>
        public static GWM_EN_C_CONCENTRATOR_OBJECT NewEN_C_CONCENTRATOR()
        {
            GWM_EN_C_CONCENTRATOR_OBJECT data = new GWM_EN_C_CONCENTRATOR_OBJECT();

            data.concentratorInfos = new GWM_EN_C_CONCENTRATOR_OBJECT.ConcentratorInfo[ConstValueInGWModule.maxNumOfConcentrator];

            for (int i = 0; i < ConstValueInGWModule.maxNumOfConcentrator; i++)
            {
                data.concentratorInfos[i].subItems = new GWM_EN_C_CONCENTRATOR_OBJECT.ConcentratorInfo.ItemInfo[ConstValueInGWModule.maxNumOfParameters];
            }

            return data;
        }
        #endregion

        #region GWM_EN_C_DISPERSION_OBJECT
        /// <summary>
        /// Every dispersion entry receives a pubItems array with its length taken from
        /// maxNumOfDispersion.
        /// </summary>
        public static GWM_EN_C_DISPERSION_OBJECT NewEN_C_DISPERSION()
        {
            GWM_EN_C_DISPERSION_OBJECT data = new GWM_EN_C_DISPERSION_OBJECT();

            data.dispersionInfos = new GWM_EN_C_DISPERSION_OBJECT.DispersionInfo[ConstValueInGWModule.maxNumOfDispersion];

            for (int i = 0; i < ConstValueInGWModule.maxNumOfDispersion; i++)
            {
                data.dispersionInfos[i].pubItems = new GWM_EN_C_DISPERSION_OBJECT.DispersionInfo.ItemInfo[ConstValueInGWModule.maxNumOfDispersion];
            }

            return data;
        }
        #endregion
        #endregion

        #region EN_S_INPUT

        #region EN_S_NEIGHBOR_STATUS
        /// <summary>
        /// Primary and secondary neighbor status of each of the 50 entries get their reserved area.
        /// </summary>
        public static GWM_EN_S_NEIGHBOR_STATUS NewEN_S_NEIGHBOR_STATUS()
        {
            GWM_EN_S_NEIGHBOR_STATUS data = new GWM_EN_S_NEIGHBOR_STATUS();

            data.neighborStatus = new GWM_NeighborStatus[ConstValueInGWModule.maxNumOfConcentrator];

            for (int i = 0; i < ConstValueInGWModule.maxNumOfConcentrator; i++)
            {
                data.neighborStatus[i].primary = NewNeighborDeviceStatus();
                data.neighborStatus[i].secondary = NewNeighborDeviceStatus();
            }

            return data;
        }
        /// <summary>
        /// 14 reserved bytes inside each neighbor device status.
        /// </summary>
        public static GWM_NeighborDeviceStatus NewNeighborDeviceStatus()
        {
            GWM_NeighborDeviceStatus data = new GWM_NeighborDeviceStatus();

            data.reserved2 = new byte[14];

            return data;
        }
        #endregion

        #endregion

        #region Data Struct Of EN_C_INPUT

        /// <summary>
        /// 17-byte device tag and 11-byte channel data sequence.
        /// </summary>
        public static GWM_EN_C_GENERAL_SETTINGS NewEN_C_GENERAL_SETTINGS()
        {
            GWM_EN_C_GENERAL_SETTINGS data = new GWM_EN_C_GENERAL_SETTINGS();

            data.deviceTag.deviceTag = new byte[17];
            data.chDataSeq = new byte[11];

            return data;
        }

        #endregion /Data Struct Of EN_C_INPUT

        #region Data Struct Of EN_S_INPUT

        #region EN_S_GW_STATUS
        /// <summary>
        /// 17-byte revision, channelDiag of maxlenofChannelDiag (34) bytes and two 6-byte TAI
        /// times.
        /// </summary>
        public static GWM_EN_S_GW_STATUS NewEN_S_GW_STATUS()
        {
            GWM_EN_S_GW_STATUS data = new GWM_EN_S_GW_STATUS();
            data.gwRevision.revision = new byte[17];
            data.channelDiag = new byte[ConstValueInGWModule.maxlenofChannelDiag];
            data.startDate.tai = new byte[6];
            data.currentDate.tai = new byte[6];
            return data;
        }
        #endregion

        #endregion /Data Struct Of EN_S_INPUT


        #region LogPageData
        /// <summary>
        /// Log page data buffer of maxLenOfLogData (256) bytes.
        /// </summary>
        public static GWM_EN_I_READMONILOG_LOGPAGEDATA NewEN_I_READMONILOG_LOGPAGEDATA()
        {
            GWM_EN_I_READMONILOG_LOGPAGEDATA data = new GWM_EN_I_READMONILOG_LOGPAGEDATA();
            data.logPageData = new byte[ConstValueInGWModule.maxLenOfLogData];

            return data;
        }
        /// <summary>
        /// A monitoring log page holds 23 reserved bytes and maxNumOfMoniLogPage (7) entries.
        /// </summary>
        public static GWM_MoniLogPageData NewMoniLogInfo()
        {
            GWM_MoniLogPageData data = new GWM_MoniLogPageData();
            data.reserved = new byte[23];
            data.logData = new GWM_MoniLogData[ConstValueInGWModule.maxNumOfMoniLogPage];
            for (int i = 0; i < ConstValueInGWModule.maxNumOfMoniLogPage; i++)
            {
                data.logData[i] = NewMoniLogPageData();
            }
            return data;
        }
        /// <summary>
        /// Each monitoring log entry: 2 reserved bytes, a 20-byte message text and 5 reserved
        /// bytes.
        /// </summary>
        public static GWM_MoniLogData NewMoniLogPageData()
        {
            GWM_MoniLogData data = new GWM_MoniLogData();
            data.reserved1 = new byte[2];
            data.messageText = new byte[ConstValueInGWModule.maxLenOfMoniLogMsgText];
            data.reserved2 = new byte[5];

            return data;
        }
        /// <summary>
        /// Debug log read block: 2 reserved bytes followed by one page of debug log entries.
        /// </summary>
        public static GWM_EN_I_READLOG NewEN_I_READLOG()
        {
            GWM_EN_I_READLOG data = new GWM_EN_I_READLOG();
            data.reserved = new byte[2];
            data.logPageData = NewDebugLogPageData();

            return data;
        }
        /// <summary>
        /// A debug log page holds 7 reserved bytes and maxNumOfDebugLogPage (15) entries.
        /// </summary>
        public static GWM_DebugLogPageData NewDebugLogPageData()
        {
            GWM_DebugLogPageData data = new GWM_DebugLogPageData();
            data.reserved = new byte[7];
            data.logData = new GWM_DebugLogData[ConstValueInGWModule.maxNumOfDebugLogPage];
            for (int i = 0; i < ConstValueInGWModule.maxNumOfDebugLogPage; i++)
            {
                data.logData[i] = NewDebugLogData();
            }
            return data;
        }
        /// <summary>
        /// Each debug entry has a 4-byte update time and a 20-byte message text.
        /// </summary>
        public static GWM_DebugLogData NewDebugLogData()
        {
            GWM_DebugLogData data = new GWM_DebugLogData();
            data.updateTime = new byte[4];
            data.messageText = new byte[20];

            return data;
        }
        #endregion

        #region PVValue
        /// <summary>
        /// Four value areas of 50 devices each; analog areas hold 8 analog values per device and
        /// digital areas 8 digital values per device, matching the 50 x 8 layout of the register
        /// map.
        /// </summary>
        public static GWM_PVValue NewPVValue()
        {
            GWM_PVValue data = new GWM_PVValue();
            data.ai = new GWM_AnalogValueOfDevice();
            data.aoReadback = new GWM_AnalogValueOfDevice();
            data.bi = new GWM_DigitValueOfDevice();
            data.boReadback = new GWM_DigitValueOfDevice();
            data.ai.value = new GWM_AnalogValueOfPV[ConstValueInGWModule.maxNumOfConcentrator];
            data.aoReadback.value = new GWM_AnalogValueOfPV[ConstValueInGWModule.maxNumOfConcentrator];
            data.bi.value = new GWM_DigitValueOfPV[ConstValueInGWModule.maxNumOfConcentrator];
            data.boReadback.value = new GWM_DigitValueOfPV[ConstValueInGWModule.maxNumOfConcentrator];
            for (int i = 0; i < ConstValueInGWModule.maxNumOfConcentrator; i++)
            {
                data.ai.value[i] = NewAnalogValueOfPV();
                data.aoReadback.value[i] = NewAnalogValueOfPV();
                data.bi.value[i] = NewDigitValueOfPV();
                data.boReadback.value[i] = NewDigitValueOfPV();
            }

            return data;
        }
        public static GWM_AnalogValueOfPV NewAnalogValueOfPV()
        {
            GWM_AnalogValueOfPV data = new GWM_AnalogValueOfPV();
            data.value = new GWM_AnalogValue[ConstValueInGWModule.maxNumOfPVValue];

            return data;
        }
        public static GWM_DigitValueOfPV NewDigitValueOfPV()
        {
            GWM_DigitValueOfPV data = new GWM_DigitValueOfPV();
            data.value = new GWM_DigitValue[ConstValueInGWModule.maxNumOfPVValue];

            return data;
        }
        #endregion
    }

    #region ########################################### PVValue Data ###############################################
#if false // BasicVarType is built once, from BasicVarType.cs; this copy repeats it.
    /// <summary>
    /// Base for one register-mapped variable: where it sits in a register area, how large it is,
    /// and how it converts to and from 16-bit register words.
    /// </summary>
    public abstract class BasicVarType
    {
        public RegisterType RegType { get; set; }
        /// <summary>
        /// Offset and Size describe the variable's position inside the register area selected by
        /// RegType.
        /// </summary>
        public Int32 Offset { get; set; }
        public Int32 Size { get; set; }

        public String StrValue { get; set; }

        /// <summary>
        /// Implementations return a result code and report its severity through rank.
        /// </summary>
        public abstract Int32 ErrorCheck(ref ErrcheckMsgRank rank);

        /// <summary>
        /// Implementations append the variable's register words to the list given by the caller.
        /// </summary>
        public abstract void ConvertToUshortList(ref List<UInt16> ushortList);
        public abstract void ConvertFromUshortList(List<UInt16> ushortList);
    }
#endif
    #endregion /PVValue Data
}
