/*
 * Central holder of the constants and a few mutable shared values used by the configurator (CFG)
 * and monitor (MNT) sides: file names, log tags, UI texts and format templates, capacity limits,
 * object codes, "unmeasurable" markers, chart ranges, table indexes and sizes, and colors. Most
 * members are compile-time const, so their values are copied into the code that uses them at build
 * time, and a change needs that code rebuilt. Static readonly and plain static fields are read at
 * run time instead. Static initializers depend on their order in the text: assemblyVersion, then
 * FWMCVersion, then the About strings built from it. The nested structs only group constants;
 * SetHopsNum is the one method and it rewrites the shared HopsMaxNum.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Globalization;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// APP Constance
    /// </summary>
    public class AppConst 
    {

        #region common define
        
        /// <summary>
        /// Major version number of Windows 10, kept as an int so it can be compared directly with a
        /// Version.Major value.
        /// </summary>
        public const int Win_10_Major = 10;
        /// <summary>
        /// CFG Offline Ver Number
        /// </summary>
        public const string CFG_Offline_Ver = "-1";

        /// <summary>
        /// Simple assembly name only, with no version, culture or key token attached.
        /// </summary>
        public const string SystemCore = "System.Core";

        // Log
        public const string Log_Name = "FWMCLog.txt";
        public const string Log_HEADER = "";
        /// <summary>
        /// The three bracketed tags are each seven characters long, so text placed after any of
        /// them starts at the same column.
        /// </summary>
        public const string Log_ToolError = "<Error>";
        public const string Log_UserOperation = "<UsrOp>";
        public const string Log_Debug = "<Debug>";

        // Data Files
        public const string StartupDataFile = "FWMCConf.xml";
        /// <summary>
        /// The CFG and MNT prefixes split the configurator and monitor copies of the local data and
        /// language files.
        /// </summary>
        public const string CFGLocalDataFile = "CFGData.xml";
        public const string MNTLocalDataFile = "MNTData.xml";
        public const string CFGLanguageFile = "CFGLanguageText.xml";
        public const string MNTLanguageFile = "MNTLanguageText.xml";
        public const string MNTHistDetailDataFile = "MNTHistDetailData.xml";
        public const string ActFile = "FWMCActivation.faf";

        // Comment / Scale / Building
        public const string Comment_Text = "Comment";
        /// <summary>
        /// Default texts for new scale and building items. The numeric defaults are strings, so
        /// they must be parsed before any arithmetic, and the unit text, with its brackets, is kept
        /// in a separate field.
        /// </summary>
        public const string Scale_ScaleValue = "10";
        public const string Scale_ScaleValueUnits = "[m]";
        public const string Building_BuildingName = "Structure";
        public const string Building_BuildingHeight = "10";
        public const string Building_BuildingHeightUnits = "[m]";
        /// <summary>
        /// The comment and building Delete captions carry the same text, so a caption alone does
        /// not tell which item kind opened the menu.
        /// </summary>
        public const string Comment_EditMenuItemName = "Properties";
        public const string Comment_DeleteMenuItemName = "Delete";
        public const string Building_EditMenuItemName = "Structure Properties";
        public const string Building_RotateSettingMenuItemName = "Rotate";
        public const string Building_DeleteMenuItemName = "Delete";

        /// <summary>
        /// FWMC Version No.
        /// </summary>
        private static readonly Version assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;
        public static readonly string FWMCVersion = string.Format(CultureInfo.InvariantCulture,
            "{0}.{1}.{2}",
            assemblyVersion.Major.ToString(CultureInfo.InvariantCulture),
            assemblyVersion.Minor.ToString("D2", CultureInfo.InvariantCulture),
            assemblyVersion.Build.ToString("D2", CultureInfo.InvariantCulture));

        /// <summary>
        /// Two accepted entries, written in the same Major.Minor.Build two-digit shape that
        /// FWMCVersion produces.
        /// </summary>
        public static readonly string[] SupportedGUIIFVersions = {"2.01.04","2.01.03"};

        /// <summary>
        /// Protocol names in the same order as ISA100Version's values, so index 0 is the 2009
        /// edition and index 1 the 2011 edition.
        /// </summary>
        public static readonly string[] Protocols = { "ISA100.11a-2009", "ISA100.11a-2011" };

        /// <summary>
        /// A plain static field, not readonly, so it is one process-wide value that any code can
        /// overwrite.
        /// </summary>
        public static string lastOpenSavePath = string.Empty;

        // MainForm Title
        public static readonly string mainFormTitleFormat = "{0}(IP Address={1}/Device Tag={2})";

        /// <summary>
        /// A format tag kept as the text "1". In a string comparison it differs from
        /// PlanningFileVer's "01", even though both read as one.
        /// </summary>
        public static readonly string DeviceListFileFmtVer = "1";

        #endregion

        #region CFG Category define
    
        /// <summary>
        /// CFG MainForm Title
        /// </summary>
        public static readonly string CFGMainFormTitle = "Configurator";

        /// <summary>
        /// About Comment
        /// </summary>
        public static readonly string CFGAboutComment = "Field Wireless Management Console" 
            + "{0}Configurator{1}Version R" + FWMCVersion; 

        /// <summary>
        /// CFG Time Setting
        /// </summary>
        public static DateTime TimeSetting_Min = new DateTime(1970, 1, 2, 0, 0, 0);
        /// <summary>
        /// Lower and upper bounds for CFG time settings. Unlike most members, they are plain static
        /// fields, so any code can change the allowed range for the whole process. Both DateTime
        /// values have Unspecified kind.
        /// </summary>
        public static DateTime TimeSetting_Max = new DateTime(2038, 1, 18, 0, 0, 0);

        /// <summary>
        /// CFG Invalid Node Color
        /// </summary>
        public static Color invalidNodeColor = Color.LightGray;

        #region CFG License Default Value

        // Max Num
        public struct CFGLicense_Limit
        {
            /// <summary>
            /// Each limit array holds five entries, so callers must index 0 to 4. The arrays are
            /// public static and not readonly, so both the reference and its elements can change at
            /// run time. The first entries match other limits here: 20 equals SubnetMaxNumInDB, 40
            /// equals BBRMaxNumInDB and 500 equals FieldDevSysMaxNum.
            /// </summary>
            public static int[] SubnetMaxNum_HPDep1 = 
                {20, 20, 20, 1, 1};

            public static int[] SubnetMaxNum_HPDep4 = 
                {5, 5, 5, 1, 1};

            public static int[] BBRSysMaxNum = 
                {40, 20, 20, 2, 1};

            public static int[] FieldDevSysMaxNum = 
                {500, 500, 500, 100, 10};
        }
        #endregion

        #region CFG ISA Network define

        /// <summary>
        /// The Tool figure 24 is the Sys figure 20 plus a fifth.
        /// </summary>
        public struct CFGISANetworkSetting
        {
            public const int SubnetMaxNumInDB = 20;
            public const int SubnetToolMaxNum = 24;
        }

        #endregion

        #region CFG Subnet define

        public struct CFGSubnetSetting
        {
            // Backbone Router
            
            public const int BBRMaxNumInDB = 40;

            /// <summary>
            /// The Tool cap of 48 is 40 plus 20%, the same ratio as the field-device pair 500/600
            /// and the per-subnet pair 100/120. The easy-mode, expert-mode and router pairs below
            /// do not follow it.
            /// </summary>
            public const int BBRToolMaxNum = 48;

            /// <summary>
            /// In easy mode, the per-subnet Sys count is 2 against a Tool count of 10. Expert mode
            /// raises only the Sys count, to 8.
            /// </summary>
            public const int SingleSubnetBBRSysNumInEasyMode = 2;

            public const int SingleSubnetBBRToolNumInEasyMode = 10;

            public const int SingleSubnetBBRSysNumInExpertMode = 8;

            public const int SingleSubnetBBRToolNumInExpertMode = 10;

            // Link

            public const int MaxIONumAllowLinkToRouter = 15;

            public const int MaxRouterNumAllowLinkToRouter = 4;

            public const int MaxIONumAllowDirectLinkToBBR = 100;

            // Field Device

            public const int FieldDevSysMaxNum = 500;

            public const int FieldDevToolMaxNum = 600;

            public const int SingleSubnetFieldDevSysNum = 100;

            public const int SingleSubnetFieldDevToolNum = 120;

            public const int SingleSubnetRouterSysNum = 20;

            public const int SingleSubnetRouterToolNum = 40;
            
            // Hop Num

            public const int HopNum = 7;

            /// <summary>
            /// The only writer of HopsMaxNum in this class: true sets 6 and false sets 4. Because
            /// the field is static, the change applies to every reader in the process. Until this
            /// runs, the field keeps its initial 4, the same value as the false case.
            /// </summary>
            public static void SetHopsNum(bool is6HopsSupport)
            {
                if (is6HopsSupport)
                {
                    HopsMaxNum = 6;
                }
                else
                {
                    HopsMaxNum = 4;
                }
            }

            /// <summary>
            /// Separate from the const HopNum of 7. Being a field rather than a const, readers see
            /// the value SetHopsNum last stored, not a copy fixed at build time.
            /// </summary>
            public static Int32 HopsMaxNum = 4;
            
            public const int PrimaryAndSecondaryMaxHopsNum = 1;

            public const int AllHopsMaxNum = 1000;

            // Default Alert Enabled

            public const bool FieldDevDefaultAlertEnabled = true;

            /// <summary>
            /// CFGFieldDevRoles is an enum declared outside this class; as a const, this default is
            /// copied into the code that uses it.
            /// </summary>
            public const CFGFieldDevRoles FieldDevDefaultRole = CFGFieldDevRoles.IOAuto;

            public const int FieldDevMaxNumWhenProfinetEnabled = 120;

            public const int SingleGroupDevContainsMaxIONum = 10;

        }

        #endregion

        #region CFG Access Control List define

        public struct CFGACLSetting
        {
            /// <summary>
            /// The spaces on both sides are part of the separator, so splitting a displayed entry
            /// on "/" alone leaves spaces around the IP and mask parts.
            /// </summary>
            public const string SeparatorBetweenIPAndMask = " / ";
            public const int ACLMaxNum = 30;
        }

        #endregion

        #region CFG HoppingPattern define

        public struct CFGHoppingPatternSetting
        { 
            /// <summary>
            /// Depth 1 allows four times as many hopping pattern sets as Depth 4 (8 against 2), the
            /// same ratio as the first entries of the Dep1 and Dep4 subnet arrays (20 against 5).
            /// </summary>
            public const int BandOnMaxNumInEasyMode = 3;

            // Depth 1 Hopping Pattern Sets: Including both Fixed Hopping Pattern and
            //                               Custom Hopping Pattern
            public const int HPSysMaxNum_Depth1 = 8;

            // Depth 4 Hopping Pattern Sets: Including both Fixed Hopping Pattern and
            //                               Custom Hopping Pattern
            public const int HPSysMaxNum_Depth4 = 2;
        }

        #endregion

        #region CFG Interface define

        public struct CFGInterfaceSetting
        { 
            /// <summary>
            /// The values 0 to 3 are set explicitly, so casting an int outside that range still
            /// compiles but names no member.
            /// </summary>
            public enum PateType
            {
                BackboneInterface = 0,
                CtrlInterface1 = 1,
                CtrlInterface2 = 2,
                CtrlInterface3 = 3     
            }; 
            
            public const string yellowIconXText = "X";
            public const string yellowIconYText = "Y";
            public const string yellowIconZText = "Z";
        }

        #endregion

        #region CFG GraphicEditor define

        /// <summary>
        /// Every Tool count in this struct is its Sys count plus 20%: 20 to 24, 50 to 60, 600 to
        /// 720 and 100 to 120.
        /// </summary>
        public struct CFGGraphicEditorSetting
        { 
            public const int AreaSysNum = 20;   // Area Left Menu Register Total Num
            public const int AreaToolNum = 24;  // Area Left Menu Regitser SearchArea Num
            public const int AllAreaBBRSysNum = 50;   // Area Left Menu Register BBR Total Num
            public const int AllAreaBBRToolNum = 60;  // Area Left Menu Regitser SearchBBR Num
            public const int AllAreaFieldDevSysNum = 600;   // Area Left Menu Register FieldDevice Total Num
            public const int AllAreaFieldDevToolNum = 720;  // Area Left Menu Regitser SearchDevice Num
            public const int AllAreaGroupDevSysNum = 100;       // Area Left Menu Register GroupDevice Total Num
            public const int AllAreaGroupDevToolNum = 120;      // Area Left Menu Regitser SearchGroupDev Num
            public const int AllAreaCommentSysNum = 100;       // Area Left Menu Register Comment Total Num
            public const int AllAreaCommentToolNum = 120;      // Area Left Menu Regitser SearchComment Num
        }

        #endregion

        #region CFG SamplingConfiguration define

        /// <summary>
        /// Sys and Tool counts are equal for UAPMO objects and CF files, while CO and DO use the
        /// 20% margin (1000 to 1200, 500 to 600).
        /// </summary>
        public struct CFGSamplingConfigurationSetting
        {
            public const int UAPMOSysNumInSingleCF = 14;
            public const int UAPMOToolNumInSingleCF = 14;
            public const int COSysNumIn410 = 1000;
            public const int COToolNumIn410 = 1200;
            public const int COToolNumInSingleCF = 32;
            public const int DOSysNumIn410 = 500;
            public const int DOToolNumIn410 = 600;
            public const int DOToolNumInSingleCF = 32;
            public const int CFFileSysNum = 100;
            public const int CFFileToolNum = 100;
            public const int ParameterErrorNumInSingleObj = 34;
            public const int PublicationMinNumWhenNotLinkToBBR = 10;
            /// <summary>
            /// The four values below are float consts, so expressions that mix them with int
            /// operands are worked out in float, not cut by integer division.
            /// </summary>
            public const int publiationCheckLimitsNum = 200;
            public const float publicaionSysNumForLess200 = 200f;   // When Publication Device is less than 200, the Consumer is 200.
            public const float publicationSysNumForMore201 = 100f;  // When Publication Device is more than 200, the Consumer is 100.
            public const float publicationNumForProfinetEnabled = 75f; // When Device contains AIO, BIO CO, DO Object and Profinet is enabled, the Consumer is 75.
            public const float publicationSysNumInSubnet = 20f;     // Allocated Publicaion Num in Subnet

            
            // Custom Attribute //
            public const int CustomAttrMaxNumInSingleCF = 8;
        }

        #endregion

        #region CFG TreeView Node and Axis Info String define

        public struct CFGTreeViewNodeText
        {
            /// <summary>
            /// Same text as Str_Network_Space_ID_Space. The trailing space means a number appended
            /// directly reads "Network ID: 5".
            /// </summary>
            public const string NetworkText = "Network ID: ";

            public const string SpaceCodeBehindOfText = "     ";
        }

        #endregion

        #region CFG Common String define

        public struct CommonDefine
        {
            public const int TagMaxLength = 16;

            public const int FileMaxLength = 16;
        }

        #endregion

        #region CFG ConfigurationItemName Setting

        public struct ConfigurationItemName
        {
            /// <summary>
            /// Every value begins with "UCPage" and is longer than its field name, so comparisons
            /// must use the value; for example, Interface holds "UCPageInterfaceSetting".
            /// </summary>
            public const string YFGW410Setting = "UCPageYFGW410Setting";
            public const string Interface = "UCPageInterfaceSetting";
            public const string AccessControlList = "UCPageAccessControlListSetting";
            public const string TimeSource = "UCPageTimeSourceSetting";
            public const string OperationMode = "UCPageOperationModeSetting";
            public const string HoppingPattern = "UCPageHoppingPattrenSetting";
            public const string ISANetwork = "UCPageISANetworkSetting";
            public const string GraphicEditor = "UCPageGraphicEditorSetting";
            public const string AlertConfiguration = "UCPageAlertConfigurationSetting";
            public const string SamplingConfiguration = "UCPageSamplingConfigurationSetting";
            public const string ModbusConfiguration = "UCPageModBusConfigurationSetting";
            public const string Resources = "UCPageResourcesSetting";
            public const string Network = "UCPageNetwork";
            public const string Area = "UCPageArea";
            public const string ProfinetSetting = "UCPageProfinetSetting";
        }

        #endregion

        #region ISA100 Version

        /// <summary>
        /// Stored as a byte. Casting any other byte value to this enum compiles but matches neither
        /// member.
        /// </summary>
        public enum ISA100Version : byte
        {
            ISA2009 = 0,
            ISA2011 = 1
        }

        #endregion

        /// <summary>
        /// Modbus Configuration
        /// </summary>
        public struct CFGModbusSetting
        {
            /// <summary>
            /// 65535 is the largest ushort value. The 4999 and 19999 counts are one less than the
            /// 5000 and 20000 in their names.
            /// </summary>
            public const int RegisterToolNumForNormalMapping = 65535;
            public const int RegisterSysNumForNormalMapping = 65535;
            public const int RegisterToolNumFor5000StartStatus = 4999;
            public const int RegisterSysNumFor5000StartStatus = 4999;
            public const int RegisterToolNumFor20000StartStatus = 19999;
            public const int RegisterSysNumFor20000StartStatus = 19999;
            public const int InputRegisterSysNum = 6500;
            public const int HoldingRegisterSysNum = 5000;
        }

        public struct CFGModbusRegisterExportForGA10
        {
            public const int ChannelNumForGA10 = 2000;
        }

        #region CFG Profinet Setting

        public struct ProfinetSetting
        {
            /// <summary>
            /// The length limits are the digit counts of the maxima: 260 has 3 digits and 9 has 1,
            /// so a slot number takes up to three characters and a subslot number one.
            /// </summary>
            public const int MinSlotNo = 1;
            public const int MaxSlotNo = 260;
            public const int MaxSlotNoLen = 3;
            public const int MinSubSlotNo = 1;
            public const int MaxSubSlotNo = 9;
            public const int MaxSubslotNoLen = 1;
            public const int MaxTotalWriteDataLength = 1440;
            public const int MaxTotalReadDataLength = 1440;        
        }

        #endregion

        #endregion

        #region Provision List File Define

        // File
        public const string CSVSeparator = ",";
        /// <summary>
        /// The same comma, held once as a string and once as a char.
        /// </summary>
        public const char CharSeparator = ',';
        /// <summary>
        /// Equals ProvisionMaxDev times ProvSingleSize: 1024 × 128 = 131072.
        /// </summary>
        public const int ProvisionBufMaxSize = 131072;

        private const int ProvisionMaxDev = 1024;
        public const int ProvSingleSize = 128;
        /// <summary>
        /// The per-entry size range is 59 to 512; the standard size of 128 is the one used in the
        /// buffer size above.
        /// </summary>
        public const int ProvSingleSizeMin = 59;
        public const int ProvSingleSizeMax = 512;

        /// <summary>
        /// 254 is one below byte's maximum of 255. The custom-attribute limit that follows equals
        /// CustomAttrMaxNumInSingleCF; both are 8.
        /// </summary>
        public const int MAX_OBJ = 254;

        // CustomAttribute end
        public const int MAX_CustomAttr = 8;

        public const string AESIV = "1234567887654321";

        /// <summary>
        /// Backup file header field lengths. vendor_len 10 and fileType_len 20 leave room for
        /// BackupFile_Vendor (8 characters) and BackupFile_FileDes (16 characters).
        /// </summary>
        public const int header_Len = 64;
        public const int k_len = 16;
        public const int vendor_len = 10;
        public const int fileType_len = 20;
        public const string BackupFile_Vendor = "WELBETOR";
        public const string BackupFile_FileDes = "FWMC_Bak_file_R2";
        public const byte BackupFile_Dummy = 0x10;

        // Object Type
        public const byte UAPMO = 1;
        /// <summary>
        /// Object type codes are bytes. The four I/O codes count down from 99 to 96, while UAPMO,
        /// CO and DO use 1, 4 and 5, so no two codes share a value.
        /// </summary>
        public const byte AI = 99;
        public const byte AO = 98;
        public const byte BI = 97;
        public const byte BO = 96;
        public const byte CO = 4;
        public const byte DO = 5;

        // Parameter Name
        public const string Str_PV = "PV";
        /// <summary>
        /// The _B forms add a suffix to the base name, as PV becomes PV_B, and READBACK_B follows
        /// the same pattern.
        /// </summary>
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
        public const string Str_BATTERY_LIFE = "BATTERY_LIFE";
        public const string Str_DEV_PER = "DEV_PER";

        // Slot Size
        public const int CustomFlagSize = 3;
        public const int GWStatusSlotSize = 2;
        public const int BBRStatusSlotSize = 2;
        public const int BatteryLifeSlotSize = 2;
        public const int DevPERSlotSize = 4;

        // Ident Number
        public const string IdentNumber1 = "0147534300010001";
        public const string IdentNumber2 = "0147534300010002";
        public const string IdentNumber3 = "0147534300010003";
        public const string IdentNumber4 = "0147534300010004";

        // Alert Threshold
        public const string Str_DefaultAlertThreshold = "A(Default)";
        public const string Str_AdvancedAlertThreshold = "B(Advanced)";
        public const string Str_Disable = "Disable";
        /// <summary>
        /// {0} is the day count, with no space before "days": 30 gives "30days or 25-0%". The
        /// "25-0%" part matches Str_LessThan25Per and InfoShowPowerSupplyStatusLessThan25Per.
        /// </summary>
        public const string Str_XDaysOrLessThan25Per = "{0}days or 25-0%";
        public const string Str_LessThan25Per = "25-0%";
        #endregion

        #region UtilityTool define

        /// <summary>
        /// The four spellings of the network ID label differ only in the space inside "Network ID"
        /// and in the trailing space, so text matched against one will not match the others.
        /// </summary>
        public const string Str_Network_Space_ID_Space = "Network ID: ";

        public const string Str_Network_ID_Space = "NetworkID: ";

        public const string Str_Network_Space_ID = "Network ID:";

        public const string Str_NetworkID = "NetworkID:";

        /// <summary>
        /// For example, ("A", "B", "C") gives "   A : B , C" with three leading spaces. The short
        /// form drops the last part, and the title form starts with an item number: (1, "A", "B")
        /// gives "1. A : B".
        /// </summary>
        public const string TotalErrorCheckMsgType = "   {0} : {1} , {2}";

        public const string TotalErrorCheckMsgShortType = "   {0} : {1}";

        public const string TotalErrorCheckMsgTitleType = "{0}. {1} : {2}";

        #endregion

        #region Common Messagebox define

        /// <summary>
        /// Err_CommonErrMsg ends with a space, and Err_UnknownErrMsg has two spaces before its {0},
        /// so formatting with 5 gives "FWMC Error  5".
        /// </summary>
        public const string Err_CommonErrMsg = "FWMC Error ";

        public const string Err_UnknownErrMsg = "FWMC Error  {0}";

        public const string ErrorMessagboexTitle = "Error";

        public const string WarningMessageboxTitle = "Warning";

        public const string InformationMessageboxTitle = "Information";

        #endregion

        #region WMC common define

        public const string Str_UserGrPowerUser = "Power User";

        public const string Str_UserGrRegularUser = "Regular User";

        /// <summary>
        /// The leading space lets this be appended straight after a title: "Monitor" plus this
        /// gives "Monitor Offline Edition".
        /// </summary>
        public const string Str_Offline_Text = " Offline Edition";

        public const string Str_Offline_Expire_Text = "Expiration Time ";

        #endregion

        #region CFG Communication DB Define

        /// <summary>
        /// 0x14 is 20 in decimal.
        /// </summary>
        public const int DBEntityIndexOffset = 0x14;

        #endregion

        #region CFG Expert Test message

        /// <summary>
        /// Seven stage texts, each numbered n/7 and taking one {0} argument: DownloadStage3Msg with
        /// "Writing" gives "Stage 3/7. Writing.". The final period is part of the template, so an
        /// argument that ends in a period shows two.
        /// </summary>
        public const string DownloadStage1Msg = "Stage 1/7. {0}.";
        public const string DownloadStage2Msg = "Stage 2/7. {0}.";
        public const string DownloadStage3Msg = "Stage 3/7. {0}.";
        public const string DownloadStage4Msg = "Stage 4/7. {0}.";
        public const string DownloadStage5Msg = "Stage 5/7. {0}.";
        public const string DownloadStage6Msg = "Stage 6/7. {0}.";
        public const string DownloadStage7Msg = "Stage 7/7. {0}.";
        public const UInt64 StageResultNG = 6510615555426900570UL;

        /// <summary>
        /// Two placeholders, errors then warnings: (2, 1) gives "Total Errors:2, Warnings:1".
        /// </summary>
        public const string TotalErrCheckRet = "Total Errors:{0}, Warnings:{1}";
        #endregion

        #region Error Check Result Message Define

        /// <summary>
        /// Both texts start with "-&gt;", which is part of the string.
        /// </summary>
        public const string Str_BackBoneRouter = "->Backbone Routers";
        public const string Str_FDev = "->Field Devices";

        #endregion

        #region Load XML Files Message

        /// <summary>
        /// {0} names the file kind: "CFG" gives "Open CFG File...".
        /// </summary>
        public const string OpenFileDlgTitle = "Open {0} File...";
        public const string SaveFileDlgTitle = "Save {0} File...";
        #endregion

        #region Band Display define

        // Not Set
        public const byte BandNotSet = 100;

        #endregion

        #region CFG Graph Editor Define

        public const string ButtonHideTag = "Hide Tags";
        public const string ButtonShowTag = "Show Tags";
        public const string ButtonHidePath = "Hide Paths";
        public const string ButtonShowPath = "Show Paths";

        #endregion
        #region FWMC Common String Define

        public const string PlanningFileVer = "01";

        #endregion

        #region MNT Monitor define

        /// <summary>
        /// For the gateway, 0x00 is good and 0x10 is warning. For backbone routers, 0x00 is good in
        /// both the status and heartbeat pairs, and 0x01 marks not transmitting or a bad heartbeat.
        /// </summary>
        public const byte YFGWGoodStatus = 0x00;
        public const byte YFGWWarningStatus = 0x10;
        public const byte BBRGoodStatus = 0x00;
        public const byte BBRNotTransmitStatus = 0x01;
        public const byte BBRHeartBeatGood = 0x00;
        public const byte BBRHeartBeatBad = 0x01;

        public const string Str_RFStatusFailedtoprohibit = "Failed to prohibit";
        public const string Str_RFStatusFailedtoallow = "Failed to allow";

        public const string InfoMsgMonitor = "Monitor";

        #region Menu Item

        public const string MenuItem_DevProperty = "Device Properties";
        public const string MenuItem_CanNeighbors = "Candidate Neighbors";
        public const string MenuItem_DevGroup = "Device List";
        public const string MenuItem_ChangeActiveStandby = "Change Active/Standby status";
        public const string MenuItem_ResDevice = "Restart Device";
        public const string MenuItem_ReadObjAttri = "Read Object Attribute";

        #endregion

        #region Info Show Label

        public const string InfoShowJoinStatusJoined = "Full join";
        public const string InfoShowJoinStatusConnecting = "Now connecting";
        public const string InfoShowJoinStatusDisconnected = "Disconnected";
        public const string InfoShowOpStatusNotpublished = "Not published";
        public const string InfoShowOpStatusPublished = "Published";
        //  operating status not publish time-out
        public const string InfoShowOpStatusTimeOut = "Session time-out";

        public const string InfoShowPowerSupplyStatusLinePowered = "Line powered";

        public const string InfoShowPowerSupplyStatusGreaterThan75Per = "100-75%";

        public const string InfoShowPowerSupplyStatusBetween25Perand75Per = "75-25%";

        public const string InfoShowPowerSupplyStatusLessThan25Per = "25-0%";

        public const string InfoShowWiFiTypesa80211 = "802.11a";

        public const string InfoShowWiFiTypesbg80211 = "802.11b/g";

        #endregion


        #region DevInfoLabel

        public const string MNTDevInfoLabelOffline = "Offline";

        public const string MNTDevInfoLabelMMode = "Maintenance Mode";

        public const string MNTDevInfoLabelOnline = "Online";

        #endregion

        #region Font Style

        /// <summary>
        /// Same face name as the font set in the ComGraph views' InitializeComponent.
        /// </summary>
        public const string FontStyle = "Segoe UI";

        /// <summary>
        /// MaxUser, 30, equals CFGACLSetting.ACLMaxNum.
        /// </summary>
        public const int MaxUser = 30;

        public const string NonsenseChar = "-";

        public const string MNTRangeOver = "Range Over";
        /// <summary>
        /// A placeholder shaped like TimeFormat's output, with each part replaced by "-".
        /// </summary>
        public const string NonsenseDateTime = "-/-/- -:-:-";

        #endregion

        #region JobStatus
        public const string waitingDownload = "Waiting for download to complete";
        public const string downloadFinishText = "Download completed.";
        public const string downloadFaildText = "Download failed";
        public const string applyingText = "Waiting";
        public const string applyFinishiText = "Apply command was sent.";

        #endregion

        #region Dev Status Check

        /// <summary>
        /// Same text as BackupFile_Vendor.
        /// </summary>
        public const string Vendor_Welbetor = "WELBETOR";

        public const string Model_YFGW410 = "YFGW410";

        public const string DevStatus_Good = "Good";

        public const string DevStatus_Bad = "Bad";

        public const string DevStatus_Warn = "Warning";

        public const string DevStatus_NotTransmit = "Not transmit";

        public const string DevStatus_510HeartBeatBad = "Communication warning";

        #endregion

        #region Max Value

        /// <summary>
        /// 0x0f is 15 and 0xffff is 65535, the largest values of a 4-bit and a 16-bit unsigned
        /// field.
        /// </summary>
        public const int maxValue_TSAPID = 0x0f;

        public const int maxValue_OBJID = 0xffff;

        public const int maxValue_AttributeID = 0xffff;

        public const int maxValue_SubnetID = 0xffff;

        /// <summary>
        /// Together with maxValue_SubnetID, subnet IDs run from 2 to 65535.
        /// </summary>
        public const int minValue_SubnetID = 0x02;

        #endregion

        #region Unmeasurable Value

        public const short RSSIOffset = -64;

        /// <summary>
        /// Computed at build time: -128 plus RSSIOffset (-64) gives -192, which is below the
        /// chart's MinRSSI of -120.
        /// </summary>
        public const short UnmeasurableRSSIValue = -128 + RSSIOffset;

        public const byte UnmeasurablePERValue = 0xff;

        /// <summary>
        /// 0xFFFFFFFF is uint's largest value, 4294967295.
        /// </summary>
        public const uint UnmeasurableDailyPubLossValue = 0xFFFFFFFF;

        public const byte UnmeasurableIntervalVaue = 0xff;

        public const byte UnmeasurableLatencyValue = 0xff;

        /// <summary>
        /// Unlike the 0xff markers around it, this marker is 0x00.
        /// </summary>
        public const byte UnmeasurableCCABackoffValue = 0x00;

        public const byte UnmeasurablePowerStsValue = 0xff;

        public const sbyte CCABackoffOffset = -1;

        public const byte CCABackoffChOffset = 11;

        public const byte InvalidRSQIValue = 0;

        #endregion

        #region Axis Info String

        public const double ChartAxisInterval = 4;

        public const ushort ChartAxisScaleViewSize = 80;

        public const byte ChartAxisScrollBarSize = 15;

        public const int ChartDevNum = 20;

        #endregion

        #region Chart Common Setting

        /// <summary>
        /// The Magnify values are twice the normal ones: 6 to 12, 3 to 6 and 10 to 20.
        /// </summary>
        public const byte NormalMarkerSize = 6;

        public const byte NormalBorderWidth = 3;

        public const byte NormalPointerWidth = 10;

        public const byte MagnifyMarkerSize = 12;

        public const byte MagnifyBorderWidth = 6;

        public const byte MagnifyPointerWidth = 20;

        #endregion

        #region Chart Parameter Setting

        /// <summary>
        /// In every Min/Mid/Max group below, Mid is halfway between Min and Max; for RSSI, (-120 +
        /// -40) / 2 = -80. Most ranges split into ten steps of their interval, but RSSI's range of
        /// 80 with a step of 10 gives eight.
        /// </summary>
        public const short MinPubLoss = 0;
        public const short MidPubLoss = 50;
        public const short MaxPubLoss = 100;
        public const short IntervalOfPubLoss = 10;

        public const short MinInterval = 0;
        public const short MidInterval = 10;
        public const short MaxInterval = 20;
        public const short IntervalOfInterval = 2;

        public const short MinLatency = 0;
        public const short MidLatency = 10;
        public const short MaxLatency = 20;
        public const short IntervalOfLatency = 2;

        public const short MinPER = 0;
        public const short MidPER = 50;
        public const short MaxPER = 100;
        public const short IntervalOfPER = 10;

        public const short MinRSSI = -120;
        public const short MidRSSI = -80;
        public const short MaxRSSI = -40;
        public const short IntervalOfRSSI = 10;

        public const short MinCCABackoff = 0;
        public const short MidCCABackoff = 50;
        public const short MaxCCABackoff = 100;
        public const short IntervalOfCCABackoff = 10;

        #endregion

        #region Chart legend and info

        public const string TitleJoinStatus = "Join Status";

        public const string TitleOperStatus = "Operation Status";
        public const string TitleRead = "(Read)";
        public const string TitleWrite = "(Write)";
        public const string TitleDevStatus = "Device Status";
        public const string TitleRedunStatus = "Redundant Status";

        /// <summary>
        /// AxisOpStsNotpublished reads "Not Publish", not the "Not published" of
        /// InfoShowOpStatusNotpublished, so swapping one for the other changes the text shown.
        /// </summary>
        public const string AxisJoinStsLabelFullJoin = "Full join";

        public const string AxisJoinStsLabelNotJoin = "Not join";

        public const string AxisDevStsLabelGood = "Good";

        public const string AxisDevStsLabelNoGood = "No good";

        public const string AxisRedunStsLabelActive = "Active";

        public const string AxisRedunStsLabelStandby = "Standby";

        public const string AxisOpStsPublished = "Published";

        public const string AxisOpStsNotpublished = "Not Publish";
        #endregion

        #region Field Device Trend Data Define

        public const int MinNumOfTrendMinutelyData = 3;

        public const int MaxNumOfTrendMinutelyData = 1499;

        #endregion
        #endregion
        #region WAN Maintenance Monitor define
        //
        // API definitions for WAN Maintenance Monitor.
        //
        public const UInt16 DevUniqueForYFGW410 = 1; // YFGW410's DevUnique index.
        /// <summary>
        /// Index ranges include both ends. Minutely 700 to 759 covers 759 - 700 + 1 = 60 indexes,
        /// hourly 800 to 811 covers 12, and daily 850 to 867 covers 18.
        /// </summary>
        public const UInt16 entDailyReportIndex = 232; // ENT-DAILY-REPORT
        public const UInt16 entFramIndex = 1990; // ENT-FRAM
        public const UInt16 entTrendTagIndex = 110; // ENT-TREND_TAG
        public const UInt16 entTrendMinutelyMinIndex = 700; // ENT-TREND_MINUTELY_MIN
        public const UInt16 entTrendMinutelyMaxIndex = 759; // ENT-TREND_MINUTELY_MAX
        public const UInt16 entTrendHourlyMinIndex = 800;   // ENT-TREND_HOURLY_MIN
        public const UInt16 entTrendHourlyMaxIndex = 811;   // ENT-TREND_HOURLY_MAX
        public const UInt16 entTrendDailyMinIndex = 850;    // ENT-TREND_DAILY_MIN
        public const UInt16 entTrendDailyMaxIndex = 867;    // ENT-TREND_DAILY_MAX
        public const UInt16 entTrendCandidatesIndex = 899;  // ENT-TREND_CANDIDATES
        /// <summary>
        /// The cache indexes 890 and 891 sit below the candidates index 899. FRAM and FRAM-LOCAL
        /// use the adjacent 1990 and 1991.
        /// </summary>
        public const UInt16 entTrendMinutelyCacheIndex = 890; // ENT-TREND_MINUTELY_CACHE
        public const UInt16 entTrendHourlyCacheIndex = 891; // ENT-TREND_HOURLY_CACHE
        public const UInt16 entFramLocalIndex = 1991;       // ENT-FRAM-LOCAL
        //
        // Table sizes descriped in UAPMO-object's specification.
        //
        public const int entDailyReportSize = 50608;
        public const int entFramSize = 4976;
        public const int entTrendTagSize = 180008;
        public const int entTrendMinutelySize = 1980000;
        public const int entTrendHourlySize = 1980000;
        public const int entTrendDailySize = 1980000;
        public const int entTrendCandidatesSize = 1980000;
        /// <summary>
        /// The minutely, hourly, daily, candidates and minutely cache sizes are all 1980000; only
        /// the hourly cache is smaller, at 200000.
        /// </summary>
        public const int entTrendMinutelyCacheSize = 1980000; // ENT-TREND_MINUTELY_CACHE: minutely
        public const int entTrendHourlyCacheSize = 200000;    // ENT-TREND_HOURLY_CACHE: hourly
        /// <summary>
        /// Header sizes are 16 for trend records and caches and 8 for table heads. Per-device
        /// records take 28 for minutely data and 48 for hourly.
        /// </summary>
        public const int trendRecordHeadSize = 16;
        public const int trendCacheHeadSize = 16;
        public const int minutelyDevRecordSize = 28;
        public const int hourlyDevRecordSize = 48;
        public const int entHeadSize = 8;
        public const int entFramLocalSize = 2016; // ENT-FRAM-LOCAL table size.



        #region YFGW410License

        /// <summary>
        /// Joined at compile time with {0} between the two sentences. InforForExistLicenseData puts
        /// {0} right after "No", so 3 gives "License data No3 is suited for this YFGW410."
        /// </summary>
        public const string InforForNoLicenseData = "No license data is available"
            + "{0}"
            + "YFGW410's Mac address and license data's Mac address should be suited.";
        public const string InforForExistLicenseData = "License data No"+"{0}"+" is suited for this YFGW410.";
        public const int ExpirationTimeInDays = 30;

        public const string DefaultFormatRevision = "1.0";
        /// <summary>
        /// A fixed literal, independent of the FWMCVersion read from the assembly.
        /// </summary>
        public const string DefaultFWMCVersion = "R1.03.01-1";
        /// <summary>
        /// YFGW410LicenseMode is an enum declared outside this class.
        /// </summary>
        public const YFGW410LicenseMode DefaultYFGW410License = YFGW410LicenseMode.Standard;

        #endregion
        #endregion

        #region FDMC Monitor chart setting
        /// <summary>
        /// Built once when the type initializes. FWMCVersion is declared earlier, so it is already
        /// set here; {0} and {1} are left for the caller to fill.
        /// </summary>
        public static readonly string MNTAboutComment = "Field Wireless Management Console"
            + "{0}Monitor{1}Version R" + FWMCVersion;
        /// <summary>
        /// Colors are plain static fields, not readonly, so changing one changes it for every later
        /// reader in the process.
        /// </summary>
        public static Color CommonColor = Color.White;
        /// <summary>
        /// In .NET custom formats, "/" and ":" stand for the culture's date and time separators, so
        /// the output matches this text exactly only with a culture that uses those separators,
        /// such as the invariant culture.
        /// </summary>
        public static readonly string TimeFormat = "yyyy/MM/dd HH:mm:ss";
        public static readonly string MNTMainFormTitle = "Monitor";
        //
        // UI & Graph colors and formats.
        //
        // General colors.
        public static Color MainGreenColor = Color.FromArgb(0, 204, 204);
        /// <summary>
        /// Three-argument FromArgb sets alpha to 255, so all these colors are fully opaque.
        /// </summary>
        public static Color MainYellowColor = Color.FromArgb(255, 204, 0);
        public static Color MainRedColor = Color.FromArgb(255, 0, 0);
        public static Color MainGrayColor = Color.FromArgb(223, 228, 232);

        public static Color LightGreenColor = Color.FromArgb(153, 204, 204);
        public static Color LightYellowColor = Color.FromArgb(255, 255, 102);
        public static Color LightRedColor = Color.FromArgb(255, 204, 204);
        public static Color DarkGrayColor = Color.FromArgb(130, 130, 130);
        public static Color PlotBackgroundColor = Color.FromArgb(241, 242, 244);
        public static Color IndexLineColor = Color.FromArgb(45, 70, 80);
        public static Color EventMarkerColor = Color.FromArgb(111, 134, 152);
        public static Color TargetValueLineColor = Color.FromArgb(160, 176, 191);
        public static Color HorizontalGridLineColor = Color.FromArgb(190, 200, 210);
        /// <summary>
        /// Horizontal and vertical grid lines start with the same color but are separate fields.
        /// </summary>
        public static Color VerticalGridLineColor = Color.FromArgb(190, 200, 210);

        // Datasource types.
        public static string DefaultThresLabel = "A";
        /// <summary>
        /// "A" and "B" are the first characters of Str_DefaultAlertThreshold and
        /// Str_AdvancedAlertThreshold.
        /// </summary>
        public static string AdvancedThresLabel = "B";

        // Alert threshold and its expected dash patterns.
        public static float[] DefDashPattern = new float[] { 2.0F, 2.0F };
        /// <summary>
        /// Dash patterns alternate dash and gap lengths, as GDI+ pens read them: default is 2 on
        /// and 2 off, advanced 3 and 3, stale limit 6 and 2. The arrays are shared and mutable, so
        /// editing an element changes every later use.
        /// </summary>
        public static float[] AdvDashPattern = new float[] { 3.0F, 3.0F };
        public static float[] StaleLimitDashPattern = new float[] { 6.0F, 2.0F };
        #endregion
    }//public class AppConst
}//namespace 
