/*
 * Gathers the application's shared constants in one static-style class: file and log names,
 * message format strings, provisioning buffer sizes, object and attribute type codes, display
 * strings, hopping-pattern limits in nested structs, and lengths for the custom backup file
 * header. Most members are const, so their values are compiled into every referencing assembly.
 * GUIVersion, SupportedGUIIFVersions and the two TimeSetting bounds are instead mutable static
 * fields that any code can change at run time.
 */
using System;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    #region -public class AppConst-
    /// <summary>
    /// Application Constant Variable Class.
    /// </summary>
    public class AppConst
    {
        public const string PreInstallCF = "IWGASettings";

        /// <summary>
        /// Starts as String.Empty and is not readonly, so it holds whatever value code last
        /// assigned.
        /// </summary>
        public static string GUIVersion = String.Empty;
        /// <summary>
        /// Static but not readonly, and its elements stay writable, so the list of accepted
        /// interface versions can be altered at run time.
        /// </summary>
        public static string[] SupportedGUIIFVersions =
                {
                    "2.01.02",
                    "2.01.03",
                    "2.01.04"
                };
        public const string GUIBackupFileVersion = "R1.01.01";

        public const string DefaultCFGDataFor410 = "CFGDataFor410.xml";

        /// <summary>
        /// Both bounds are mutable static fields, and each lies just inside the range of a signed
        /// 32-bit count of seconds since the start of 1970.
        /// </summary>
        public static DateTime TimeSetting_Min = new DateTime(1970, 1, 2, 0, 0, 0);
        public static DateTime TimeSetting_Max = new DateTime(2038, 1, 18, 0, 0, 0);

        public const string CFG_Offline_Ver = "-1";
        public const byte GUIEntVersion = 0x02;


        //Field Mate App ID
        public const string FieldMate_Parameter = "t94prkw64";
        // PRM Parameter
        public const string PRM_Parameter = "TBD";
        // online spare Parameter
        public const string Online_Parameter = "/online";
        // offline spare Parameter
        public const string Offline_Parameter = "/offline";

        // Log
        public const string Log_FolderName = "log";
        public const string Log_Name = "IWGALog";
        public const string Log_HEADER = "";
        public const string Log_ToolError = "<Error>";
        public const string Log_UserOperation = "<UsrOp>";
        public const string Log_Debug = "<Debug>";

        // File Name or Ext
        public const string StartupDataFile = "IWGAConf.xml";
        public const string IrDACommLogFile = "ISA100_IRCommLibLog.txt";

        // View Type Name
        public const string SystemCore = "System.Core";

        // 总错误检查错误信息格式
        public const string TotalErrorCheckMsgType = "   {0} : {1} , {2}";
        /// <summary>
        /// These composite format strings take different argument counts: the one above takes
        /// three, this Short form two, the Title form three, and the Toolong form three, spread
        /// over two indented lines by the \n.
        /// </summary>
        public const string TotalErrorCheckMsgShortType = "   {0} : {1}";
        public const string TotalErrorCheckMsgTitleType = "{0}. {1} : {2}";

        public const string TotalErrorCheckMsgTypeToolong = "   {0}\n   {1} : {2}";
        // 结果
        public const UInt64 StageResultNG = 0x5A5A5A5A5A5A5A5A;

        public const string CSVSeparator = ",";

        // BufferSize
        public const int ProvisionBufMaxSize = 0x20000;
        /// <summary>
        /// 1024 × ProvSingleSize 128 = 131072, which is exactly ProvisionBufMaxSize (0x20000).
        /// </summary>
        private const int ProvisionMaxDev = 1024;
        public const int ProvSingleSize = 128;//should less than ProvisionBufMaxSize
        /// <summary>
        /// ProvSingleSize 128 lies within the Min..Max range of 59..512.
        /// </summary>
        public const int ProvSingleSizeMin = 0x3B;//59
        public const int ProvSingleSizeMax = 512;
        public const int MAX_OBJ = 254;
        public const int MAX_CustomAttr = 8;

        // V1.03.00
        public const byte UAPMO = 1;
        /// <summary>
        /// These object codes equal the AttrType_ values below: AI 99 = AttrType_AI_PV, AO 98 =
        /// AttrType_AO_Readback, BI 97 = AttrType_BI_PV_B, BO 96 = AttrType_BO_Readback_B, and
        /// UAPMO 1 = UAPMO_ObjID = AttrType_UAPMO_DIAG_STATUS. Changing one side without the other
        /// breaks that equality.
        /// </summary>
        public const byte AI = 99;
        public const byte AO = 98;
        public const byte BI = 97;
        public const byte BO = 96;
        public const byte CO = 4;
        public const byte DO = 5;

        public const string Str_PV = "PV";
        public const string Str_OP = "OP";
        public const string Str_PV_B = "PV_B";
        public const string Str_OP_B = "OP_B";
        public const string Str_Readback = "READBACK";
        public const string Str_Readback_B = "READBACK_B";

        public const string Str_DIAG_STATUS = "DIAG_STATUS";
        public const string Str_GW_STATUS = "GW_STATUS";
        public const string Str_BBR_STATUS = "BBR_STATUS";
        public const string Str_DEV_STATUS = "DEV_STATUS";

        public const string Str_CustomAttr = "Attribute";
        public const string Str_CustomObj = "Custom";
        public const string Str_ExtraObj = "ExtraObj";

        public const string Str_UAPMO = "UAPMO";
        public const string Str_AI = "AI";
        public const string Str_BI = "BI";
        public const string Str_AO = "AO";
        public const string Str_BO = "BO";
        public const string Str_CO = "CO";
        public const string Str_DO = "DO";
        public const string Str_Concentrator = "Concentrator";
        public const string Str_Dispersion = "Dispersion";
        // AES

        public const string AESIV = "1234567887654321";//16

        // AES Custom
        public const int header_Len = 64;
        /// <summary>
        /// BackupFile_Vendor is 8 characters against vendor_len 10, and BackupFile_FileDes is 16
        /// characters against fileType_len 20, so both strings fit their lengths with room to
        /// spare.
        /// </summary>
        public const int k_len = 16;
        public const int vendor_len = 10;
        public const int fileType_len = 20;
        public const string BackupFile_Vendor = "WELBETOR";
        public const byte BackupFile_Dummy = 0x10;

        // V1.06.00
        public const string InfoShowPowerSupplyStatusGreaterThan75Per = "100-75%";
        public const string InfoShowPowerSupplyStatusBetween25Perand75Per = "75-25%";
        public const string InfoShowPowerSupplyStatusLessThan25Per = "25-0%";
        public const string InfoShowWiFiTypesa80211 = "802.11a";
        public const string InfoShowWiFiTypesbg80211 = "802.11b/g";

        // YFGW410RP003
        // V1.06.00
        // User
        public const int MaxUser = 30;

        // View
        public const string NonsenseChar = "-";
        public const string NonsenseDateTime = "-/-/- -:-:-";

        public const string Vendor_Welbetor = "WELBETOR";

        /// <summary>
        /// Sentinels for readings that cannot be measured: -192 needs the signed Int16 type, while
        /// 255 is the largest byte value.
        /// </summary>
        public const Int16 UnmeasurableRSSIValue = -192;
        public const byte UnmeasurablePERValue = 255;
        public const byte InvalidRSQIValue = 0;

        public const string GWModel_Unknown = "UnknownGW";

        /// <summary>
        /// 0xFF is the largest byte value, the same as AttrType_Other.
        /// </summary>
        public const byte InvalidDeviceID = 0xFF;
        public const byte UAPMO_ObjID = 1;
        public const byte UAPMO_AttrID = 0x43;
        public const byte AIBI_AttrID = 1;

        public const byte MaxNumOfPVValue = 8;

        /// <summary>
        /// Attribute type codes: the OP codes 224 and 226 sit apart from the PV and Readback codes
        /// 96..99, and AttrType_Other takes 0xFF.
        /// </summary>
        public const byte AttrType_UAPMO_DIAG_STATUS = 1;
        public const byte AttrType_BO_Readback_B = 96;
        public const byte AttrType_BI_PV_B = 97;
        public const byte AttrType_AO_Readback = 98;
        public const byte AttrType_AI_PV = 99;
        public const byte AttrType_BO_OP_B = 224;
        public const byte AttrType_AO_OP = 226;
        public const byte AttrType_Other = 0xFF;

        public const string InfoShowForGWDetect = "Detected";
        public const string InfoShowForGWNotDetect = "Can't Detect";
        public const string InfoShowForWaitingDownload = "Waiting for download to complete";
        public const string InfoShowForDownloadFinished = "Download completed.";
        public const string InfoShowForApplying = "Waiting";
        public const string InfoShowForApplyFinished = "Apply command was sent.";
        public const string InfoShowForDownloadFailed = "Download failed";

        
        // V1.07.00
        public const int maxValue_TSAPID = 15;
        /// <summary>
        /// The TSAPID limit of 15 is the largest 4-bit value, and these two limits equal
        /// UInt16.MaxValue.
        /// </summary>
        public const int maxValue_OBJID = 65535;
        public const int maxValue_AttributeID = 65535;


        //ERROR MSG
        public const string Err_UnknownErrMsg = "FWMC Error\u00a0\u00a0{0}";

        // V1.08.00
        public struct CommonDefine
        {
            /// <summary>
            /// The nested structs hold nothing but constants and are referenced by path, for
            /// example AppConst.CommonDefine.TagMaxLength.
            /// </summary>
            public const int TagMaxLength = 16;
        }
        public struct CFGHoppingPattern
        {
            public const byte BandsCount = 8;
            public const int ChannelsCount = 16;
            public const int SlotsCount = 11;

            public const byte DefaultAdvChNo1 = 14;
            public const byte DefaultAdvChNo2 = 16;
            public const byte DefaultAdvChNo3 = 19;
            public const byte DefaultAdvChNo4 = 22;

            /// <summary>
            /// ChannelsCount 16 counted from ChannelNoOffset 11 spans 11..26, and the four default
            /// advertisement channels 14, 16, 19 and 22 all fall inside that span.
            /// </summary>
            public const int ChannelNoOffset = 11;
            public const byte DefaultHPDepth = 4;

            /// <summary>
            /// BandAIndex 0 places band A first among the BandsCount 8 entries.
            /// </summary>
            public const int BandAIndex = 0;
        }
        /// <summary>
        /// The sentinel 100 lies well above BandsCount 8, so it cannot collide with a band index.
        /// </summary>
        public const byte BandNotSet = 100;
        public const string PlanningFileVer = "01";
        
        // AES Custom
        public const string BackupFile_FileDes = "FWMC_Bak_file_R2";

        // YFGW14100
        public const string Str_BATTERY_LIFE = "BATTERY_LIFE";
        public const string Str_DEV_PER = "DEV_PER";
        public const string Model_YFGW410 = "YFGW410";
        /// <summary>
        /// 0x7FFF is 32767, the largest positive Int16, held here as a UInt16.
        /// </summary>
        public const UInt16 ExternalPower = 0x7FFF;
    }
    #endregion -public class AppConst-
}
