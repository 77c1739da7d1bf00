/*
 * Holds limits, bit masks, status codes, and register addresses, sizes and offsets for the FN110
 * gateway, on top of those inherited from ConstValueInYFGW. Address_, Size_ and Offset_ constants
 * share name stems, which pairs each block's start with its length and its inner positions. Const
 * values are copied into each assembly that uses them at build time, so changing one means
 * rebuilding every caller. PubPeriod and PublicaionSysNum are the exceptions: they are static
 * readonly and are read at run time.
 */
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class ConstValueInFN110 : ConstValueInYFGW
    {
        public const byte EnableRecord = 0x01;
        public const byte DisableRecord = 0x00;

        #region Modbus
        public const int MaxValue_NetworkID = 65535;
        public const int MinValue_NetworkID = 0;
        /// <summary>
        /// 1 lies inside the 0–65535 range above, so a range check alone does not reject the
        /// invalid value; it has to be compared separately.
        /// </summary>
        public const int InvalidValue_NetworkID = 1;

        /// <summary>
        /// Each "not detected" marker sits at the edge of its type: 0xFF is the largest byte, -128
        /// the smallest sbyte and -32768 the smallest short.
        /// </summary>
        public const byte PERErrNotDetect = 0xFF;
        public const sbyte RSSIErrNotDetect = -128;
        public const short LowBattErrNotDetect = -32768;

        public const int MaxValue_SlaveAddr = 246;//0xF6
        public const int MinValue_SlaveAddr = 1;

        /// <summary>
        /// Single-bit flags in a 16-bit word, combined with OR and tested with AND. For example,
        /// 0x0003 means both pPERError and pRSSIError are set. Bits 5–7 and 10–14 are not named
        /// here.
        /// </summary>
        public const ushort pPERError = 0x0001;
        public const ushort pRSSIError = 0x0002;
        public const ushort sPERError = 0x0004;
        public const ushort sRSSIError = 0x0008;
        public const ushort BatteryLifeError = 0x0010;
        public const ushort InboundPublishError = 0x0100;
        public const ushort OutboundPublishpError = 0x0200;
        /// <summary>
        /// NotJoined is the top bit, so the word reads as negative when it is taken as a signed
        /// short.
        /// </summary>
        public const ushort NotJoined = 0x8000;

        public const int MaxNumOfUser = 30;
        public const int MaxNumOfAcl = 30;
        public const int DefaultPublicationPeriod = -1;
        public const int DefaultStaleLimit = 10;
        #endregion

        #region Modbus Mapping Address
        #region EN read address
        public const int MaxNumOfInputRegister = 34368;//Maximum number of input registers(DevUnitSizeInWords)
        public const int MaxNumOfHoldingRegister = 22080;//Maximum number of holding registers(CFSizeInWords)        
        #endregion

        #region EN command rule
        public const int MaxNumOfConcentrator = 20;
        public const int MaxNumOfDispersion = 20;
        #endregion

        #region EN Configuration
        public const int MaxNumOfParameters = 9;
        public const int MaxNumOfPVValue = 8;
        public const int MaxNumOfCfFile = 10;
        public const int MaxNumOfCfObject = 16;
        /// <summary>
        /// 255 is the largest value a byte can hold.
        /// </summary>
        public const byte GWDeviceID = 240;
        public const byte CFLess = 255;

        public const int MaxNumOfJoinDev = 20;
        public const uint Magic = 0x45584543;

        public const ushort GwfwdlMagicNo = 0x55AA;//EN110用のマジック付きコード

        public const ushort ValidFirmFlagForR1 = 998;
        #endregion

        #region EN status
        /// <summary>
        /// The mode values run 0–2. The apply codes jump from 0x02 to 0x11 and then 0x20, with 0xFF
        /// for the error, so they are not contiguous and must be matched one by one rather than by
        /// range.
        /// </summary>
        public const int NotStarted = 0x00;
        public const int OfflineMode = 0x01;
        public const int OnlineMode = 0x02;

        public const int NoOperation = 0x00;
        public const int NowErasing = 0x01;
        public const int WaitingConfigDl = 0x02;
        public const int NowInApply = 0x11;
        public const int ApplyFinish = 0x20;
        public const int ApplyErr = 0xFF;
        #endregion

        public const byte WarmRestart = 0x02;
        public const byte RestartAsProvisioned = 0x03;
        public const byte ResetToFactoryDefaults = 0x04;

        #region EN manage operation
        public const int MaxLenOfLogData = 256;

        public const int MaxLenOfMoniLogMsgText = 20;
        /// <summary>
        /// Seven monitor pages of 100 entries give at most 700 entries; the debug log has 15 pages
        /// of 256 bytes.
        /// </summary>
        public const int MaxNumOfMoniLogPage = 7;
        public const int MaxNumOfLogInOnePage = 100;
        public const int MaxLenOfDebugLogInOnePage = 256;
        public const int MaxNumOfDebugLogPage = 15;
        #endregion

        #region EN ENT command

        public const byte APDURcvStatus_NoData = 0x00;
        public const byte APDURcvStatus_Running = 0x01;
        public const byte APDURcvStatus_Ready = 0x02;
        public const byte APDURcvStatus_Error = 0xFF;

        public const int MaxLenOfReadObjectAttr = 100;
        public const int MaxLenOfWriteObjPara = 80;

        /// <summary>
        /// A full download spans up to 1472 pages of 242 bytes, which is 356,224 bytes.
        /// Size_ENT_I_GWFIRMDL (246) is 4 bytes more than one page of data.
        /// </summary>
        public const int MaxLenOfGWFirmDlPerPage = 242;
        public const int MaxNumOfGWFirmPage = 1472;
        #endregion

        /// <summary>
        /// The two reads add up to one debug page: 250 + 6 = 256, which equals
        /// MaxLenOfDebugLogInOnePage.
        /// </summary>
        public const int FirstReadDebugLogPageSize = 250;
        public const int SecondReadDebugLogPageSize = 6;
        public const int MaxlenofChannelDiag = 34;

        /// <summary>
        /// These are string.Format patterns with one {0} slot. R model IDs run from 101 to 200 and
        /// S model IDs from 201 to 300, 100 IDs each.
        /// </summary>
        public const string GWModel_FN110R = "FN110-R{0}";
        public const string GWModel_FN110S = "FN110-S{0}";
        public const int GWModelID_FN110R_Min = 101;
        public const int GWModelID_FN110R_Max = 200;
        public const int GWModelID_FN110S_Min = 201;
        public const int GWModelID_FN110S_Max = 300;
        #endregion

        #region JSON const
        /// <summary>
        /// Fourteen entries: index 0 is the text Default and the rest are numeric strings in
        /// ascending order, so an index selects a label rather than a number.
        /// </summary>
        public static readonly string[] PubPeriod = { "Default", "1", "2", "4", "8", "16", "30", "60", "120", "300",
                                                          "600", "1200", "1800", "3600" };
        #endregion

        /// <summary>
        /// 0x80 is the top bit of a byte, the same value as ProcessDataStatus_Good below.
        /// </summary>
        public const byte PERNotReliable = 0x80;
        public const byte PERNoData = 0xFF;
        public const sbyte RSSINoData = -128;
        public const short RSSIOffset = -64;
        public static readonly float PublicaionSysNum = 10f;
        public const int MaxLenofPVValue = 4;
        public const int MaxNumOfProcessValue = 8;
        public const byte ProcessDataType_DiagStatus = 0xFF;
        public const byte ProcessDataType_NoUse = 0x00;
        public const byte ProcessDataType_PV = 0x01;
        public const byte ProcessDataType_PV_B = 0x02;
        public const byte ProcessDataType_OP = 0x03;
        public const byte ProcessDataType_Readback = 0x04;
        public const byte ProcessDataType_OP_B = 0x05;
        public const byte ProcessDataType_Readback_B = 0x06;
        public const byte ProcessDataStatus_NotRegistered = 0x00;
        public const byte ProcessDataStatus_NotDetectJoin = 0x08;
        public const byte ProcessDataStatus_NoPub = 0x18;
        public const byte ProcessDataStatus_StaleLimit = 0x14;
        public const byte ProcessDataStatus_Good = 0x80;

        public const byte NetStatus_JoinStatus = 0x01;
        public const byte NetStatus_IbPubStatus = 0x02;
        public const byte NetStatus_ObPubStatus = 0x04;
        /// <summary>
        /// Unlike the single-bit flags before it, 0x38 covers bits 3–5 as a three-bit field, so
        /// (status &amp; 0x38) &gt;&gt; 3 gives a value from 0 to 7.
        /// </summary>
        public const byte NetStatus_Reachability = 0x38;

        /// <summary>
        /// 247 is one above MaxValue_SlaveAddr, so it lies outside the slave range of 1–246.
        /// </summary>
        public const int ModbusServer2 = 247;
        public const int W_Address_EN_M_INPUT_GW_Status = 450;
        public const int W_Address_EN_M_INPUT_DEVICE_Status = 500;
        public const int W_Address_EN_M_INPUT_DIAG_Status = 1000;
        public const int W_Address_EN_M_INPUT_AI = 1500;
        /// <summary>
        /// 1500 + 3 × 500 = 3000, so BI starts right after 500 AI entries. Referring to
        /// W_Size_EN_M_INPUT_AI_1 before its declaration is valid, because C# resolves const
        /// references regardless of order.
        /// </summary>
        public const int W_Address_EN_M_INPUT_BI = ( W_Address_EN_M_INPUT_AI + W_Size_EN_M_INPUT_AI_1 * 500 );

        /// <summary>
        /// Per-entry sizes: entry n of a block starts at its base plus n × size, so AI entry 2 is
        /// at 1500 + 2 × 3 = 1506.
        /// </summary>
        public const int W_Size_EN_M_INPUT_DEVICE_Status_1 = 9;
        public const int W_Size_EN_M_INPUT_DIAG_Status_1 = 3;
        public const int W_Size_EN_M_INPUT_AI_1 = 3;
        public const int W_Size_EN_M_INPUT_BI_1 = 2;

        /// <summary>
        /// The readback sizes equal the AI and BI sizes, 3 and 2.
        /// </summary>
        public const int W_Size_EN_M_INPUT_AO_Rb_1 = 3;
        public const int W_Size_EN_M_INPUT_BO_Rb_1 = 2;

        #region GW Address
        public const int MaxNumOfProvDev = 50;
        public const int UAPMONumInSingleCF = 1;
        public const int CONumInSingleCF = 1;
        public const int DONumInSingleCF = 0;
        public const int CFFileToolNum = 100;
        public const int RegisterToolNumForNormalMapping = 65535;
        /// <summary>
        /// 65535 is ushort.MaxValue, the same number as RegisterToolNumForNormalMapping and
        /// MaxValue_NetworkID.
        /// </summary>
        public const ushort Invalid_ModbusAddress = 65535;
        #endregion
        #region EN Command

        #region I command
        public const int Address_EN_I_CONFIGURATION_DOWNLOAD = 0X0000;
        public const int Address_EN_I_OFFLINE = 0x0100;
        public const int Address_EN_I_RESTART = 0x0200;
        public const int Address_EN_I_READLOG = 0x0400;

        /// <summary>
        /// 0x0502 is exactly 0x0408 + 250, which matches FirstReadDebugLogPageSize.
        /// Size_EN_I_READLOG 264 is 8 + 256, covering 0x0400 through the end of one 256-byte page.
        /// </summary>
        public const int Address_DebugLog_MinMaxPageIndex = 0x0400;//Debug log
        public const int Address_DebugLog_LogPageIndex = 0x0406;
        public const int Address_DebugLog_LogPageData_Part1 = 0x0408;
        public const int Address_DebugLog_LogPageData_Part2 = 0x0502;

        public const int Address_EN_I_LOGPAGE = 0x0800;
        public const int Address_EN_I_GWFWAPPLY = 0x0A00;
        public const int Address_ENT_I_GWFIRMDL = 0x0C00;
        public const int Address_EN_I_APDU_SEND = 0x0E00;
        public const int Address_EN_I_APDU_RCV = 0x1000;
        public const int Address_EN_I_UDOFIRM_CTRL = 0x1200;
        public const int Address_ENT_I_UDOFIRM_DL = 0x1400;
        public const int Address_ENT_I_UDO_START = 0x1600;
        public const int Address_ENT_I_UDO_APPLY = 0x1800;
        public const int Address_EN_I_OTA = 0x1A00;
        public const int Address_EN_I_READMONILOG = 0x1C00;
        public const int Address_EN_I_MONILOGPAGE = 0x2000;
        public const int Address_EN_I_MAINTENANCE_MODE = 0x2200;
        public const int Address_EN_I_UTC = 0x2400;
        public const int Address_EN_I_READCPUMEMORY = 0x2600;
        public const int Address_EN_I_CPUMEMORY = 0x2A00;
        public const int Address_EN_I_DEBUG = 0x2C00;
        #endregion

        #region S command
        public const int Address_EN_S_GW_STATUS = 0x6000;
        public const int Address_EN_S_DEVICE_STATUS = 0x8800;
        public const int Address_EN_S_NEIGHBOR_STATUS = 0xA400;
        public const int Address_EN_S_CANDIDATE_STATUS = 0xB200;
        public const int Address_EN_S_GW_STATUS_SMALL = 0xC200;
        public const int Address_EN_S_DEVICE_STATUS_SMALL = 0xC400;
        /// <summary>
        /// PUB_STATUS and PUB_DATA share the address 0xCC00 and the size 1080, so both names
        /// describe the same block.
        /// </summary>
        public const int Address_EN_S_PUB_STATUS = 0xCC00;
        public const int Address_EN_S_DEBUG_COUNTERS = 0xDC00;
        public const int Address_EN_S_PUB_DATA = 0xCC00;
        #endregion

        #region C command
        /// <summary>
        /// C command addresses start at 0x10000, which needs more than 16 bits, so they fit an int
        /// but not a ushort like Invalid_ModbusAddress.
        /// </summary>
        public const int Address_EN_C_GENERAL_SETTINGS = 0x10000;
        public const int Address_EN_C_DEVICE = 0x11A00;
        public const int Address_EN_C_CONCENTRATOR_OBJECT = 0x13C00;
        public const int Address_EN_C_DISPERSION_OBJECT = 0x15E00;
        public const int Address_EN_C_CFFILES = 0x17400;
        public const int Address_EN_C_MODBUS_ASSEMBLY = 0x18000;
        public const int Address_EN_C_MODBUS_DISASSEMBLY = 0x18C00;
        public const int Address_EN_C_TOPOLOGY = 0x19200;
        public const int Address_EN_C_GRAPH = 0x19400;
        public const int Address_EN_C_OBROUTE = 0x19A00;
        public const int Address_EN_C_BANDWIDTH = 0x1A000;
        public const int Address_EN_C_MEMO = 0x1C200;
        #endregion
        #endregion

        #region Size
        #region i command data size
        public const int Size_EN_I_CONFIGURATION_DOWNLOAD = 8;
        public const int Size_EN_I_OFFLINE = 8;
        public const int Size_EN_I_RESTART = 8;
        public const int Size_EN_I_READLOG = 264;
        public const int Size_EN_I_LOGPAGE = 4;
        public const int Size_EN_I_GWFWAPPLY = 12;
        public const int Size_ENT_I_GWFIRMDL = 246;
        public const int Size_EN_I_APDU_SEND = 128;
        public const int Size_EN_I_APDU_RCV = 128;
        public const int Size_EN_I_UDOFIRM_CTRL = 0;
        public const int Size_ENT_I_UDOFIRM_DL = 0;
        public const int Size_ENT_I_UDO_START = 0;
        public const int Size_ENT_I_UDO_APPLY = 0;
        public const int Size_EN_I_OTA = 0;
        public const int Size_EN_I_READMONILOG = 0;
        public const int Size_EN_I_MONILOGPAGE = 0;
        public const int Size_EN_I_MAINTENANCE_MODE = 0;
        public const int Size_EN_I_UTC = 0;
        public const int Size_EN_I_READCPUMEMORY = 0;
        public const int Size_EN_I_CPUMEMORY = 0;
        public const int Size_EN_I_DEBUG = 0;
        #endregion

        #region S Command Data Size
        public const int Size_EN_S_GW_STATUS = 256;
        public const int Size_EN_S_DEVICE_STATUS = 2240;
        public const int Size_EN_S_NEIGHBOR_STATUS = 960;
        public const int Size_EN_S_CANDIDATE_STATUS = 0;
        public const int Size_EN_S_GW_STATUS_SMALL = 50;
        public const int Size_EN_S_DEVICE_STATUS_SMALL = 280;
        public const int Size_EN_S_PUB_STATUS = 1080;
        public const int Size_EN_S_DEBUG_COUNTERS = 0;
        public const int Size_EN_S_PUB_DATA = 1080;
        #endregion

        #region C command data size
        public const int Size_EN_C_GENERAL_SETTINGS = 256;
        public const int Size_EN_C_DEVICE = 1280;
        public const int Size_EN_C_CONCENTRATOR_OBJECT = 1600;
        public const int Size_EN_C_DISPERSION_OBJECT = 0;
        public const int Size_EN_C_CFFILES = 1280;
        public const int Size_EN_C_MODBUS_ASSEMBLY = 0;
        public const int Size_EN_C_MODBUS_DISASSEMBLY = 0;
        public const int Size_EN_C_TOPOLOGY = 0;
        public const int Size_EN_C_GRAPH = 0;
        public const int Size_EN_C_OBROUTE = 0;
        public const int Size_EN_C_BANDWIDTH = 0;
        public const int Size_EN_C_MEMO = 512;
        #endregion
        #endregion

        #region Offset
        public const int Offset_EN_S_GW_STATUS_GWMODE = 1;

        public const int Offset_EN_S_GW_STATUS_ENT_VERSION = 21;
        /// <summary>
        /// These are adjacent bytes, 0x4A and 0x4B, inside the 256-byte GW status block.
        /// </summary>
        public const int Offset_EN_S_GW_STATUS_CONF_APPLY_STATUS = 0x04A;
        public const int Offset_EN_S_GW_STATUS_FIRM_APPLY_STATUS = 0x04B;

        /// <summary>
        /// Index 4 plus 82 bytes reaches index 85, which is within the 128 bytes of
        /// Size_EN_I_APDU_RCV.
        /// </summary>
        public const int Offset_EN_I_APDU_RCV_SDURCV = 4;//Index in Array
        public const int Size_EN_I_APDU_PSDU = 82;
        #endregion
    }


}
