using System;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Settings and register map the FN110 and gateway module Modbus processors work with, and
    /// the progress of the running operation that WaittingWnd shows. Offsets and lengths are in
    /// bytes of the FN110 register map (ConstValueInFN110); a byte at an even offset is the high
    /// byte of its register, at an odd offset the low byte.
    /// </summary>
    public static class CommonData
    {
        #region Operation progress
        /// <summary>
        /// Set when the running operation has finished; WaittingWnd closes and resets it.
        /// </summary>
        public static bool IsOperationDone = false;

        /// <summary>
        /// Progress of the running download, 0 to 10000.
        /// </summary>
        public static int OperProgressValue = 0;

        /// <summary>
        /// Second spellings of IsOperationDone and OperProgressValue, for the Windows Forms programs.
        /// </summary>
        public static bool isOperationDone
        {
            get { return IsOperationDone; }
            set { IsOperationDone = value; }
        }

        public static int operProgressValue
        {
            get { return OperProgressValue; }
            set { OperProgressValue = value; }
        }
        #endregion

        #region Gateway options (tokuchu code)
        /// <summary>
        /// Options the gateway's tokuchu code switches on (CFGTokuchucode bits).
        /// </summary>
        public static bool ModbusPERRSSIOption = false;
        public static bool SixHopsOption = false;
        public static bool ProfinetOption = false;

        /// <summary>
        /// Sets each option from its bit in the tokuchu code read from the gateway.
        /// </summary>
        public static void SetOptionsByTokuchuCode(ushort tokuchuCode)
        {
            ModbusPERRSSIOption = (tokuchuCode & (ushort)CFGTokuchucode.PERRSSICode) != 0;
            SixHopsOption = (tokuchuCode & (ushort)CFGTokuchucode.SixHopsCode) != 0;
            ProfinetOption = (tokuchuCode & (ushort)CFGTokuchucode.ProfinetCode) != 0;
        }
        #endregion

        #region Modbus settings
        /// <summary>
        /// The FN110 answers its operation (EN) registers at the second Modbus server address.
        /// </summary>
        public const byte OpModbusDeviceAddress = ConstValueInFN110.ModbusServer2;

        /// <summary>
        /// First register the login check reads.
        /// </summary>
        public const int OpModbusRegisterAddress = ConstValueInFN110.Address_EN_C_GENERAL_SETTINGS;

        /// <summary>
        /// Modbus registers carry their bytes high byte first.
        /// </summary>
        public const EdianType EdianTypeOfModbusData = EdianType.ABCD;

        /// <summary>
        /// Log records the gateway module keeps in its own (little endian) order.
        /// </summary>
        public const EdianType EdianTypeOfGWData = EdianType.DCBA;
        #endregion

        #region Command values
        public const uint MagicNumber = ConstValueInFN110.Magic;
        public const uint SwitchOfflineCMD = 0x01;
        public const byte EDGEWAY_MODE_OFFLINECOMPLETE = ConstValueInFN110.OfflineMode;
        public const byte ResetGWCMD = ConstValueInFN110.WarmRestart;
        public const byte CmdToGWResetParaID = ConstValueInFN110.GWDeviceID;

        /// <summary>
        /// Configuration download commands, and the configuration apply status they wait for.
        /// </summary>
        public const byte CONFIGURATION_UPLOAD_DEVICE_INFO = 0x01;
        public const byte CONFIGURATION_DOWNLOAD_APPLY = 0x02;
        public const byte CONFIGURATION_DEVICE_UPLOAD_OK = ConstValueInFN110.WaitingConfigDl;
        public const byte CONFIGURATION_APPLY_OK = ConstValueInFN110.ApplyFinish;
        public const byte CONFIGURATION_UPLOAD_ERR = ConstValueInFN110.ApplyErr;

        /// <summary>
        /// Gateway firmware apply command, and the firmware apply status it waits for.
        /// </summary>
        public const byte GWFIRMWARE_UPDATE = 0x01;
        public const byte GWFIRMWARE_WAIT_FOR_PKT = 0x02;
        public const byte GWFIRMWARE_ERROR = 0xFF;

        /// <summary>
        /// APDU receive status: no request set yet, request set and running, reply received.
        /// </summary>
        public const byte APDURCVSTAT_WAITINGFORSET = ConstValueInFN110.APDURcvStatus_NoData;
        public const byte APDURCVSTAT_SETREQUEST = ConstValueInFN110.APDURcvStatus_Running;
        public const byte APDURCVSTAT_RCVED = ConstValueInFN110.APDURcvStatus_Ready;
        public const byte APDUSENDMAXSIZE = ConstValueInFN110.Size_EN_I_APDU_PSDU;
        #endregion

        #region Configuration (C) registers
        public const int ConcGeneralSettingsBaseOffset = ConstValueInFN110.Address_EN_C_GENERAL_SETTINGS;
        public const int ConcGeneralSettingsLength = ConstValueInFN110.Size_EN_C_GENERAL_SETTINGS;
        public const int ConcDeviceBaseOffset = ConstValueInFN110.Address_EN_C_DEVICE;
        public const int AllDevicesLength = ConstValueInFN110.Size_EN_C_DEVICE;
        public const int ConcCFBaseOffset = ConstValueInFN110.Address_EN_C_CFFILES;
        public const int AllCFLength = ConstValueInFN110.Size_EN_C_CFFILES;
        public const int ConcObjBaseOffset = ConstValueInFN110.Address_EN_C_CONCENTRATOR_OBJECT;
        public const int AllConcObjLength = ConstValueInFN110.Size_EN_C_CONCENTRATOR_OBJECT;
        #endregion

        #region Status (S) registers
        public const int StatGeneralBaseOffset = ConstValueInFN110.Address_EN_S_GW_STATUS;
        public const int DBGWStatusLength = ConstValueInFN110.Size_EN_S_GW_STATUS;
        public const int GWStatusBaseOffset = ConstValueInFN110.Address_EN_S_GW_STATUS + ConstValueInFN110.Offset_EN_S_GW_STATUS_GWMODE;
        public const int GWENTFLAGBaseOffset = ConstValueInFN110.Address_EN_S_GW_STATUS + ConstValueInFN110.Offset_EN_S_GW_STATUS_ENT_VERSION;
        public const int DBConfigurationStatusBaseOffset = ConstValueInFN110.Address_EN_S_GW_STATUS + ConstValueInFN110.Offset_EN_S_GW_STATUS_CONF_APPLY_STATUS;
        public const int DBGWFirmApplyStatusBaseOffset = ConstValueInFN110.Address_EN_S_GW_STATUS + ConstValueInFN110.Offset_EN_S_GW_STATUS_FIRM_APPLY_STATUS;
        public const int StatGWStatusBaseOffset = ConstValueInFN110.Address_EN_S_GW_STATUS_SMALL;
        public const int DBGWStatusSmallLength = ConstValueInFN110.Size_EN_S_GW_STATUS_SMALL;
        public const int StatDevBaseOffset = ConstValueInFN110.Address_EN_S_DEVICE_STATUS;
        public const int AllDevicesStatusLength = ConstValueInFN110.Size_EN_S_DEVICE_STATUS;
        public const int StatDevStatusBaseOffset = ConstValueInFN110.Address_EN_S_DEVICE_STATUS_SMALL;
        public const int DBDevicesStatusSmallLength = ConstValueInFN110.Size_EN_S_DEVICE_STATUS_SMALL;
        public const int StatNeighborBaseOffset = ConstValueInFN110.Address_EN_S_NEIGHBOR_STATUS;
        public const int AllNeighborStatusLength = ConstValueInFN110.Size_EN_S_NEIGHBOR_STATUS;
        public const int StatPubDataBaseOffset = ConstValueInFN110.Address_EN_S_PUB_DATA;
        public const int PubDataLength = ConstValueInFN110.Size_EN_S_PUB_DATA;
        #endregion

        #region Command (I) registers
        public const int ConfigurationDownloadBaseOffset = ConstValueInFN110.Address_EN_I_CONFIGURATION_DOWNLOAD;
        public const int ConfigurationDownloadLength = ConstValueInFN110.Size_EN_I_CONFIGURATION_DOWNLOAD;
        public const int TriggerOfflineBaseOffset = ConstValueInFN110.Address_EN_I_OFFLINE;
        public const int TriggerOfflineLength = ConstValueInFN110.Size_EN_I_OFFLINE;
        public const int ResetBaseOffset = ConstValueInFN110.Address_EN_I_RESTART;
        public const int ResetLength = ConstValueInFN110.Size_EN_I_RESTART;
        public const int GWApplyFirmBaseOffset = ConstValueInFN110.Address_EN_I_GWFWAPPLY;
        public const int GWApplyFirmLength = ConstValueInFN110.Size_EN_I_GWFWAPPLY;
        public const int GWFirmCommonBaseOffset = ConstValueInFN110.Address_ENT_I_GWFIRMDL;

        /// <summary>
        /// A firmware page starts with its page index and the magic number, two bytes each.
        /// </summary>
        public const int GWDownFirmHeaderLength = 4;

        public const int SendAPDUOffSet = ConstValueInFN110.Address_EN_I_APDU_SEND;
        public const int SendAPDULength = ConstValueInFN110.Size_EN_I_APDU_SEND;
        public const int RcvAPDUStatusOffSet = ConstValueInFN110.Address_EN_I_APDU_RCV;
        public const int RcvAPDUDataOffSet = ConstValueInFN110.Address_EN_I_APDU_RCV + ConstValueInFN110.Offset_EN_I_APDU_RCV_SDURCV;
        public const int RcvAPDULength = ConstValueInFN110.Size_EN_I_APDU_PSDU;

        /// <summary>
        /// Debug log: first and last page index, the page the gateway shows (its index, then
        /// the page data), and the register the wanted page index is written to.
        /// </summary>
        public const int DebugLogMinMaxPageIndexBaseOffset = ConstValueInFN110.Address_DebugLog_MinMaxPageIndex;
        public const int DebugLogPageDataBaseOffset = ConstValueInFN110.Address_DebugLog_LogPageIndex;
        public const int DebugLogPageDataPlus2BaseOffset = ConstValueInFN110.Address_DebugLog_LogPageData_Part1;
        public const int DebugLogPageIndexBaseOffset = ConstValueInFN110.Address_EN_I_LOGPAGE;
        public const int DebugLogPageIndexLength = ConstValueInFN110.Size_EN_I_LOGPAGE;
        #endregion

        /// <summary>
        /// Object attribute write of the energy left reset: UAP (TSAP 1), UAP management object
        /// (object 1), the reset attribute.
        /// </summary>
        public static class CmdToGwWriteObjectPara
        {
            public const UInt16 _tsapID = 1;
            public const UInt16 _objectID = 1;
            public const UInt16 _resetAttributeID = 64;
        }

        /// <summary>
        /// Object attribute read: at most MaxLenOfReadObjectAttr bytes are kept.
        /// </summary>
        public static class CmdToGwReadObjectPara
        {
            public const int ObjectAttrMaxSize = ConstValueInFN110.MaxLenOfReadObjectAttr;
        }
    }
}
