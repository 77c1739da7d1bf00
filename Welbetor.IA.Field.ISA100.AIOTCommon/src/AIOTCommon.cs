using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    #region MntAIOTCommon

    /// <summary>
    /// CPU Status.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MNTCPUStatus
    {
        /// <summary>
        /// reserved for future.
        /// </summary>
        public uint reserved;

        /// <summary>
        /// in percents.
        /// </summary>
        public byte cpuUsageRatioInPerCent;
    }

    #endregion MntAIOTCommon
    
    #region MntAIOTCommonEnum_1
    /// <summary>
    /// FW/SW Type
    /// </summary>
    public enum MNTFirmType : byte
    {
        /// <summary>
        /// Zero is radio, so a zeroed firmware-type byte selects radio firmware.
        /// </summary>
        radio = 0x00,
        sensor = 0x01,
        backbone = 0x02,
        FIRM_TYPE_ISA_RADIO = radio,
        FIRM_TYPE_SENSOR = sensor,
        FIRM_TYPE_BB = backbone,
    }

    /// <summary>
    /// GW Alert Status Mask.
    /// </summary>
    public enum MNTGWAlertStatusMask : uint
    {
        /// <summary>
        /// None is the all-clear value, and it is also the default of a zero-initialized field.
        /// Testing a mask against it with AND always yields zero.
        /// </summary>
        None = 0x00000000,
        /// <summary>
        /// These are single-bit masks: bit 30, bit 17, bit 5 and bit 4. They are meant to be tested
        /// against a status word with a bitwise AND. The enum has no Flags attribute, so a combined
        /// value such as 0x40000020 prints as a plain number from ToString.
        /// </summary>
        HardwareFail = 0x40000000,
        VoltageOutOfRange = 0x00020000,
        /// <summary>
        /// TempHigh and TempLow sit in adjacent bits, 0x20 and 0x10, so both can be set at once.
        /// Checking one says nothing about the other.
        /// </summary>
        TempHigh = 0x00000020,
        TempLow = 0x00000010,
    }

    /// <summary>
    /// GW Firmware Status (Update or Apply)
    /// </summary>
    public enum MNTGWFirmwareStatus : byte
    {
        /// <summary>
        /// Zero means no update or apply is running, and it is also what a freshly zeroed status
        /// byte reads as.
        /// </summary>
        NoOperation = 0x00,
        ErasingBuffer = 0x01,
        WaitingFirmDownload = 0x02,
        /// <summary>
        /// The apply phase starts at 0x11 rather than following 0x02. Code that compares or
        /// switches on these values must use the exact numbers and not assume they are consecutive.
        /// </summary>
        NowInApplyOperation = 0x11,
        ApplyFinished = 0x20,
        /// <summary>
        /// 0xff is the largest byte value and falls outside the normal progression. A range check
        /// such as "value &gt;= ApplyFinished" would also match this error state.
        /// </summary>
        ApplyStoppedByError = 0xff,
    }

    /// <summary>
    /// GW Firmware Status for GUI performance.
    /// </summary>
    public enum MNTGWFirmStatusForGUI : byte
    {
        /// <summary>
        /// NotScheduled is 0, so a zero-initialized GUI status reads as not scheduled.
        /// </summary>
        NotScheduled = 0x00,
        WaitingDownload = 0x01,
        NowDownloading = 0x02,
        DownloadFinished = 0x03,
        WaitingApply = 0x04,
        ApplyFinished = 0x05,
        /// <summary>
        /// The failure value 99 lies outside the 0 to 5 progression. A range check against
        /// ApplyFinished would not cover it, so it has to be tested explicitly.
        /// </summary>
        DownloadFaild = 99
    }

    /// <summary>
    /// GW Firmware Apply Method
    /// </summary>
    public enum MNTGWFWApplyMethod : byte
    {
        /// <summary>
        /// Zero requests no firmware action. Only 1 and 2 start a download or an apply.
        /// </summary>
        NoOperation = 0x00,
        StartFirmDownload = 0x01,
        ApplyNewFirm = 0x02
    }

    /// <summary>
    /// OP Port Status.
    /// </summary>
    public enum MNTInterfaceStatus : byte
    {
        /// <summary>
        /// Up is declared before Down, but Down is 0. A default or zero-filled port status
        /// therefore reads as Down, not Up.
        /// </summary>
        Up = 1,
        Down = 0,
    }

    /// <summary>
    /// Log Message Status.
    /// </summary>
    public enum MNTLogMessageStatus : byte
    {
        /// <summary>
        /// Severity grows with the value, from 0 for INFO to 2 for ERROR.
        /// </summary>
        INFO = 0x00,
        WARN = 0x01,
        ERROR = 0x02,
        Info = INFO,
        Warning = WARN,
        Error = ERROR,
    }

    /// <summary>
    /// Device Reachability.
    /// </summary>
    public enum MNTReachability : byte
    {
        /// <summary>
        /// Zero means the reachability is still being calculated and is not a rating. VeryLow
        /// through VeryHigh run 1 to 5, so compare ratings only after excluding 0.
        /// </summary>
        Calculating = 0,
        VeryLow = 1,
        Low = 2,
        Mid = 3,
        High = 4,
        VeryHigh = 5,
    }

    /// <summary>
    /// YFGW410 System Mode (Normal/Maintenance).
    /// </summary>
    public enum MNTMTMode : byte
    {
        /// <summary>
        /// Zero is normal mode, so a zeroed mode byte reads as normal operation.
        /// </summary>
        NormalMode = 0x00,
        MaintenanceMode = 0x01,
        On = MaintenanceMode,
    }

    /// <summary>
    /// MNT OP Status.
    /// </summary>
    public enum MNTOpStatus : byte
    {
        /// <summary>
        /// Zero means not published, which is also the default of a zero-filled byte.
        /// </summary>
        Notpublished = 0,
        Published = 1,
        Timeout = 2,
        NOT_PUBLISHED = Notpublished,
        PUBLISHED = Published,
        SESSION_TIMEOUT = Timeout,
    }
    #endregion MntAIOTCommonEnum_1

    #region MntAIOTCommonEnum_2
    /// <summary>
    /// PER Status.
    /// </summary>
    public enum MNTPERtatus : byte
    {
        /// <summary>
        /// Zero is normal, and a larger value means a worse PER state.
        /// </summary>
        Normal = 0x00,
        NotReliable = 0x01,
        Error = 0x02,
    }

    /// <summary>
    /// PowerSupply Status.
    /// </summary>
    public enum MNTPowerSupplyStatus : byte
    {
        /// <summary>
        /// LinePowered is 0 and the battery bands follow in order of decreasing charge. A larger
        /// value means less remaining, up to 3.
        /// </summary>
        LinePowered = 0,
        GreaterThan75Per = 1,
        Between25Perand75Per = 2,
        LessThan25Per = 3,
        /// <summary>
        /// Unknown uses 255, outside the 0 to 3 bands. A "greater than" comparison meant to find
        /// low battery would also match it.
        /// </summary>
        Unknown = 255,
        /// <summary>
        /// Second spellings of the four bands, in the same order (ReplaceBattery image converter).
        /// </summary>
        COM = LinePowered,
        MCPR = GreaterThan75Per,
        BPHY = Between25Perand75Per,
        CPHY = LessThan25Per,
        Normal1 = GreaterThan75Per,
        Normal2 = LinePowered,
        Normal3 = Between25Perand75Per,
        Normal4 = LessThan25Per,
        Percent100To75 = GreaterThan75Per,
        Percent75To25 = Between25Perand75Per,
        Percent25To0 = LessThan25Per,
    }

    /// <summary>
    ///Provisioning Status.
    /// </summary>
    public enum MNTProvStatus : byte
    {
        /// <summary>
        /// The provisioning stages are numbered in the order they occur, from 0 (none) to 4
        /// (failed).
        /// </summary>
        NotProvision = 0x00,
        Waiting = 0x01,
        NowProvision = 0x02,
        Provisioned = 0x03,
        FailedProvision = 0x04
    }

    /// <summary>
    /// Restart Device Type.
    /// </summary>
    public enum MNTRestartDeviceType
    {
        /// <summary>
        /// This enum has an int underlying type, unlike most enums here, which are byte. It must be
        /// cast explicitly wherever it is written into a one-byte protocol field.
        /// </summary>
        YFGW410 = 0x00,
        BBR = 0x01,
        FieldDevice = 0x02
    }

    /// <summary>
    /// Wi-fi Type.
    /// </summary>
    public enum MNTWiFiTypes : byte
    {
        /// <summary>
        /// Zero means the Wi-Fi type is unknown, which is also the default of a zeroed byte.
        /// </summary>
        Unknown = 0x00,
        a80211 = 0x01,
        bg80211 = 0x02,
        IEEE802dot11a = a80211,
        IEEE802dot11bg = bg80211,
    }

    /// <summary>
    /// YFGW410 Working Mode.
    /// </summary>
    public enum MNTYFGWWorkingModes : byte
    {
        /// <summary>
        /// Zero is the initial working mode, before the gateway becomes active or standby.
        /// </summary>
        INIT = 0x00,
        // ToString (the mode the backbone list and gateway properties show) picks a name by binary
        // search of the values in declaration order: placed so, the Monitor's spellings leave it Active/Standby.
        YFGWWorkingMode_Current = Active,
        StandBy = Standby,
        Active = 0x01,
        Standby = 0x02,
        YFGWWorkingMode_Standby = Standby,
    }

    /// <summary>
    /// Message type.
    /// </summary>
    public enum MessageType : byte
    {
        /// <summary>
        /// Severity grows with the value, from 0 for Normal to 3 for Error.
        /// </summary>
        Normal = 0x00,
        Information = 0x01,
        Warning = 0x02,
        Error = 0x03
    }

    /// <summary>
    /// Message Processor Type.
    /// </summary>
    public enum MessageProcessorType
    {
        /// <summary>
        /// Underlying type is int. The two GUI interfaces take 0 and 1, and the two Modbus
        /// transports take 2 and 3.
        /// </summary>
        GUIIFforCFG = 0x00,
        GUIIFforMNT = 0x01,
        MODBUSRTU = 0x02,
        MODBUSTCP = 0x03
    }
    #endregion MntAIOTCommonEnum_2

    #region MntAIOTCommonEnum_3
    /// <summary>
    /// Node Status.
    /// </summary>
    public enum NodeStatus : byte
    {
        /// <summary>
        /// Zero means no status yet, and it is the default of a zeroed byte.
        /// </summary>
        None = 0,
        Joining = 1,
        Normal = 2,
        Warning = 3,
        Bad = 4,
        NotJoin = 5,
        /// <summary>
        /// A configured device with no live data.
        /// </summary>
        iconUnused = 6,

        /// <summary>
        /// Second spellings of the statuses above.
        /// </summary>
        Connect = Joining,
        OffLine = NotJoin,
        Absence = NotJoin,
        Warn = Warning,
        Abnormal = Joining,
        Information = Joining,
        Alert = Bad,
        Unknown = None,
        Undefined = None,
        NORMAL = Normal,
        OPERATING_HEALTY = Normal,
        OPERATING_ALERT = Warning,
        OPERATING_UNBIND = NotJoin,
        OPERATING_UNDEFINED = None,
        CommErr = Joining,
        PowerErr = Warning,
        BothErr = Bad,
        NullStatus = None,
        NotSelected = None,
    }

    /// <summary>
    /// Node Type.
    /// </summary>
    public enum NodeType : byte
    {
        /// <summary>
        /// Zero is GW, so a zeroed node type reads as gateway. None is 3, not 0.
        /// </summary>
        GW = 0,
        IO = 1,
        RT = 2,
        /// <summary>
        /// None is placed between RT and OtherDev. It is not the zero value.
        /// </summary>
        None = 3,
        OtherDev = 4,
        BBR = 5,
        GroupDev = 6,
        SM = 7,
        Comment = 8,

        /// <summary>
        /// Second spellings of the node types above.
        /// </summary>
        YFGW = GW,
        Gateway = GW,
        FieldDev = IO,
        Device = IO,
        FieldRouter = RT,
        Router = RT,
        BackBoneRouter = BBR,
        DeviceGroup = GroupDev,
        Group = GroupDev,
        YFGW410 = GW,
        BackBoneRounting = BBR,
        RoutingDevice = RT,
        IODevice = IO,
        GROUP = GroupDev,
        FIELD = IO,
        ROUTER = RT,
        UNDEFINE = None,
        FIELD_DEVICE = IO,
    }

    /// <summary>
    /// Operation code for Command Down.
    /// </summary>
    public enum OperationCodeCommandToFN110 : byte
    {
        /// <summary>
        /// Zero means no FN110 command, so a zero-initialized code executes nothing.
        /// </summary>
        None = 0,
        /// <summary>
        /// The FN110 command codes start at 101, and the YFGW410 command codes start at 1. The same
        /// byte value therefore never names a command in both families.
        /// </summary>
        ExecTurnToOffline = 101,
        ExecStartDownload = 102,
        ExecApplyConfig = 103,
        ExecRestartGW = 104,
        ExecRestartDevices = 105,
        ExecResetEnergyLeft = 106,
        ExecApplyGWFirmware = 107
    }

    /// <summary>
    /// Command operation Code for Exec from CFG to YFGW410 Communication Protocol.
    /// </summary>
    public enum OperationCodeCommandToYFGW410 : byte
    {
        /// <summary>
        /// Zero means no YFGW410 command, so a zero-initialized code executes nothing.
        /// </summary>
        None = 0,
        /// <summary>
        /// The YFGW410 Exec command codes are one byte on the wire. Each value must stay fixed once
        /// used.
        /// </summary>
        ExecAllApplyConfig = 1,
        ExecUploadTechInfo = 2,
        ExecClearAllRecord = 3,
        ExecChangeMaintenance = 4,
        ExecSwitchActiveOrStandby = 5,
        ExecReadGwObject = 6,
        ExecResetGwCounter = 7,
        ExecDownloadGwFirmware = 8,
        ExecApplyGwFirmware = 9,
        ExecDownloadDsFirmware = 10,
        ExecApplyDsFirmware = 11,
        ExecReadDsVersion = 12,
        ExecResetDs = 13,
        ExecResetSm = 14,
        ExecSmOta = 15,
        ExecApplySmFirmware = 16,
        ExecDownloadSmFirmware = 17,
        ExecResetSmCounter = 18,
        ExecGetLogInfo = 19,
        MNTExecProhibitRadio = 20,
        CFGExecCmdReserved = 21,
        MNTExecCmdReserved = 22,
        /// <summary>
        /// This code is kept in place though obsolete, so that the values after it keep their
        /// numbers. Reusing 23 would give it two meanings.
        /// </summary>
        ExecApplyProv_obsolated = 23, /*CFG to YFGW410 Exec command only. YFGW410 to DS Set command (NOT CMD). Obsolated.*/
        ExecOTACmd = 24,
        ExecEnableProv = 25,
        /// <summary>
        /// The numbering jumps from 25 to 32. Values 26 to 31 are not defined in this enum.
        /// </summary>
        ExecGettingTrend = 32,
        ExecEnableSSHPort = 33,
        /// <summary>
        /// Codes from 80 upward form a separate LT group, apart from the main command range.
        /// </summary>
        LTDownloadLicense = 80,
        LTExecReserved = 81,

        /// <summary>
        /// Second spellings (Configurator).
        /// </summary>
        WOCC_CFG_APPLY_CMD = ExecAllApplyConfig,
        WOCC_CFG_EXEC_CMD_RESERVED = CFGExecCmdReserved,
    }

    /// <summary>
    /// Operation code for File Down/Upload.
    /// </summary>
    public enum OperationCodeFileDownUpload : byte
    {
        /// <summary>
        /// Zero means no file transfer operation.
        /// </summary>
        None = 0,
        /// <summary>
        /// The start codes are odd and the matching data codes even. Each start is followed by data
        /// transfers with the next value: 1 then 2 for download, 3 then 4 for upload.
        /// </summary>
        FileDownloadStart = 1,
        FileDownloadData = 2,
        FileUploadStart = 3,
        FileUploadData = 4,
        /// <summary>
        /// The file query is answered like an upload start (file size and block size).
        /// </summary>
        FileQueryInfo = FileUploadStart,
    }
    #endregion MntAIOTCommonEnum_3

    #region MntAIOTCommonEnum_4
    /// <summary>
    /// Operation code for Read from FN110.
    /// </summary>
    public enum OperationCodeReadFromFN110 : byte
    {
        /// <summary>
        /// Zero means no FN110 read operation.
        /// </summary>
        None = 0,
        /// <summary>
        /// The FN110 read codes start at 101, so they do not share values with the YFGW410 read
        /// codes.
        /// </summary>
        ReadGeneralSettings = 101,
        ReadDeviceSettings = 102,
        ReadCFInfo = 103,
        ReadCoObjInfo = 104,
        /// <summary>
        /// Value 105 is not assigned in this enum, so the read codes are not contiguous.
        /// </summary>
        ReadLogInfo = 106,
        ReadPVValue = 107,
        ReadDeviceRole = 108,
        ReadDeviceStatus = 109,
        ReadTechInfo = 110,
        ReadJoinAndPubStatus = 111,
        ReadGWSettingsAndStatus = 112,
        ReadGWEntVersion = 113,
        ReadGWStatus = 114,
        ReadObjectAttribute = 115,
        ReadUTCTime = 116,
        /// <summary>
        /// The same name appears in OperationCodeReadFromYFGW410 with value 7. These are different
        /// codes in different protocols and must not be cast from one enum to the other.
        /// </summary>
        UlMonAllDevsStatusEnts = 117,
        UlMonAllDevsInfoEnts = 118,
        /// <summary>
        /// Here the one-device code is 119. The YFGW410 enum uses 6 for the same name, so the value
        /// depends on which enum is used.
        /// </summary>
        UlMonOneDevInfoEnts = 119,
        ReadMinMaxPageIndexOfTechInfo = 120,
        ReadDeviceStatusSmall = 121,
        ReadGWStatusSmall = 122,
    }

    /// <summary>
    /// Command operation Code for Read from YFGW410 Communication Protocol.
    /// </summary>
    public enum OperationCodeReadFromYFGW410 : byte
    {
        /// <summary>
        /// Zero means no YFGW410 read operation.
        /// </summary>
        None = 0,
        UlCfgCollectionEnts = 1,
        UlCfgInputRegister = 2,
        UlCfgConcentratorObjects = 3,
        UlCfgDispersionAndCFObjects = 4,
        UlCfgMonShareEntities = 5,
        UlMonOneDevInfoEnts = 6,
        /// <summary>
        /// The YFGW410 value 7 has the same name as the FN110 value 117. Converting between the two
        /// enums by numeric cast gives the wrong code.
        /// </summary>
        UlMonAllDevsInfoEnts = 7,
        UlMonDownloadBFirmStatus = 8,
        UlMonDownloadSFirmStatus = 9,
        UlMonDownloadRFirmStatus = 10,
        READ_MON_DS_DEV_VERSION = 11,
        ReadAllApplyExecStage = 12,
        ReadImageStatus = 13,
        ReadImageBinary = 14,
        UlUserAccounts = 15,
        ReadYFGW410Status = 16,
        MNTReadYFGW410Version = 17,
        CFGReadRedundantAndIndex = 18,
        CFGReadStageResults = 19,
        ReadYFGW410TimeOffset = 20,
        MNTReadRadioStatus = 21,
        CFGReadRDLicenseInfo = 22,
        CFGReadReserved = 23,
        MNTReadReserved = 24,
        ReadOTAProvInfo = 25,
        ReadCurrentOTANet = 26,
        /// <summary>
        /// Values 27 to 30 are skipped, and numbering resumes at 31.
        /// </summary>
        ReadTrendCache = 31,
        ReadBigEntity = 32,
        ReadPartEntity = 33,
        ReadTrendTag = 34,
        ReadDailyReport = 35,
        ReadTrendFRAM = 36,
        CFGRead410Tokuchu = 37,
        MNTReadModbusRegData = 38,
        /// <summary>
        /// The LT read codes start at 80, separate from the configuration and maintenance range.
        /// </summary>
        LTReadMac = 80,
        LTReadTypeCode = 81,
        LTReadKeyCode = 82,
        LTReadReserved = 83,
    }

    /// <summary>
    /// Operation code for User Account Management.
    /// </summary>
    public enum OperationCodeUserAccountManage : byte
    {
        /// <summary>
        /// Zero means no account operation. Codes 1 to 5 run login, logout, password change, delete
        /// and add.
        /// </summary>
        None = 0,
        UsrActLogIn = 1,
        UsrActLogOut = 2,
        UsrActChangePassword = 3,
        UsrActDeleteUser = 4,
        UsrActAddUser = 5,
    }

    /// <summary>
    /// Operation code for Write to FN110.
    /// </summary>
    public enum OperationCodeWriteToFN110 : byte
    {
        /// <summary>
        /// Zero means no FN110 write operation.
        /// </summary>
        None = 0,
        /// <summary>
        /// The FN110 write codes start at 101, in line with the FN110 read and command codes.
        /// </summary>
        WriteGeneralSettings = 101,
        WriteDeviceSettings = 102,
        WriteCFInfo = 103,
        WriteCoObjInfo = 104,
        WriteDevRole = 105,
        WriteLogPageIndexOfTechInfo = 106
    }

    /// <summary>
    /// Operation code for Write to YFGW410 (Command Write).
    /// </summary>
    public enum OperationCodeWriteToYFGW410 : byte
    {
        /// <summary>
        /// Zero means no YFGW410 write operation.
        /// </summary>
        None = 0,
        /// <summary>
        /// Each write code is one byte on the wire, so values must stay fixed once used.
        /// </summary>
        DlCfgSevenEntities = 1,
        DlCfgInputRegister = 2,
        DlCfgConcentratorObjects = 3,
        DlCfgDispersionAndCFObjects = 4,
        DlCfgMonShareEntities = 5,
        WriteImageStatus = 6,
        WriteImageBinary = 7,
        MNTWriteReserved = 8,
        CFGWriteReserved = 9,
        WriteJoinStatusUapAndTopo = 10,
        WriteDevStatus = 11,
        WriteYFGW410510Status = 12,
        WriteDeliveryService = 13,
        WriteDevDownStatus = 14,
        WriteUapDownStatus = 15,
        WriteNeighborStatus = 16,
        WriteGWDisperStatus = 17,
        WriteCandidate = 18,
        WriteYFGW410SystemTime = 19,
        /// <summary>
        /// Value 20 is not assigned, so 19 is followed directly by 21.
        /// </summary>
        WriteMntProvData = 21,
        /// <summary>
        /// The LT write code sits at 80, like the LT read and exec codes.
        /// </summary>
        LTWriteLTReserved = 80,
    }

    /// <summary>
    /// Operation Mode.
    /// </summary>
    public enum OperationModeTypes : byte
    {
        /// <summary>
        /// Zero selects easy mode, so a zeroed setting starts in easy mode.
        /// </summary>
        EasyMode = 0,
        ExpertMode = 1,
    }

    /// <summary>
    /// Type of Operations.
    /// </summary>
    public enum OperationType : byte
    {
        /// <summary>
        /// Zero means no operation, so a zero-initialized operation type selects nothing.
        /// </summary>
        None = 0,
        /// <summary>
        /// Value 1 is not assigned, so the operation types run from 2 to 6.
        /// </summary>
        UserAccountManagement = 2,
        DataFromYFGW = 3,
        DataToYFGW = 4,
        CommandExecToYFGW = 5,
        FileDownUpload = 6,
    }

    /// <summary>
    /// PV Limit Status.
    /// </summary>
    public enum PVLimit
    {
        /// <summary>
        /// PVLimit has an int underlying type. Cast it when packing it into a byte field.
        /// </summary>
        NotLimit = 0,
        LowLimit = 1,
        HighLimit = 2,
        Constant = 3
    }

    /// <summary>
    /// PV Status.
    /// </summary>
    public enum PVStatus
    {
        /// <summary>
        /// PVStatus has an int underlying type, and Bad is 0. A default PV status therefore reads
        /// as Bad.
        /// </summary>
        Bad = 0,
        Uncertain = 1,
        Good = 2,
        StaleLimitError = 3
    }

    /// <summary>
    /// Parameter type.
    /// </summary>
    public enum ParameterType : byte
    {
        /// <summary>
        /// AI and BI take 2 and 3 here, the same values as AI and BI in SubObjectType.
        /// </summary>
        DevStatus = 0,
        DiagStatus = 1,
        AI = 2,
        BI = 3,
        AOReadback = 4,
        BOReadback = 5,
        AO = 6,
        BO = 7,
    }

    /// <summary>
    /// Profinet Parameter Type.
    /// </summary>
    public enum ProfinetParamTypeFor410 : byte
    {
        /// <summary>
        /// These values identify the data class mapped to a Profinet slot and must stay fixed.
        /// </summary>
        InputData = 0,
        OutputData = 1,
        GWStatus = 2,
        BBRStatus = 3,
        BatteryLife = 4,
        DevicePERRSSI = 5,
    }

    /// <summary>
    /// Profinet Port Address(Only For YFGW410).
    /// </summary>
    public enum ProfinetPortFor410 : byte
    {
        /// <summary>
        /// Zero disables the port, so a zeroed Profinet port setting turns it off.
        /// </summary>
        Disable = 0,
        F1 = 1,
        F2 = 2,
        F3 = 3,
    }

    /// <summary>
    /// Provision Status.
    /// </summary>
    public enum ProvisioningStatus : byte
    {
        /// <summary>
        /// The stages are numbered in the order they occur. The values match MNTProvStatus one for
        /// one.
        /// </summary>
        NoProvisioning = 0,
        WaitingProvisioning = 1,
        NowInProvisioning = 2,
        SuccessfullyFinished = 3,
        FailedToProvision = 4
    }

    /// <summary>
    /// RF Status.
    /// </summary>
    public enum RFStatus : byte
    {
        /// <summary>
        /// Zero is Allowed, so a zeroed RF status reads as radio allowed. The two transitional
        /// states are 1 (Prohibiting) and 3 (Allowing).
        /// </summary>
        Allowed = 0,
        Prohibiting = 1,
        Prohibited = 2,
        Allowing = 3,
        /// <summary>
        /// The two failure states, 4 and 5, follow the four normal states.
        /// </summary>
        Failedtoprohibit = 4,
        Failedtoallow = 5,
        /// <summary>
        /// Unknown and Waiting take the values 6 and 7, after all other states.
        /// </summary>
        Unknown = 6,
        Waiting = 7,
    }

    /// <summary>
    /// RTU Communication Baud Rate.
    /// </summary>
    public enum RTUBaudRateFor410 : byte
    {
        /// <summary>
        /// The codes 0 to 5 go down in speed from 38400 to 1200. The higher rates take 252 to 255
        /// in the reverse order, with 255 being 57600. The numeric order of the codes therefore
        /// does not follow the baud rate.
        /// </summary>
        Bps38400 = 0,
        Bps19200 = 1,
        Bps9600 = 2,
        Bps4800 = 3,
        Bps2400 = 4,
        Bps1200 = 5,
        /// <summary>
        /// The fastest rate, 460800, has the smallest of the high codes. Never derive a speed from
        /// the code by arithmetic.
        /// </summary>
        Bps460800 = 252,
        Bps230400 = 253,
        Bps115200 = 254,
        Bps57600 = 255,
    }

    /// <summary>
    /// RTU Communication Data Length.
    /// </summary>
    public enum RTUDataLenFor410 : byte
    {
        /// <summary>
        /// Zero selects 8 data bits, so a zeroed setting gives 8 bits, not 7.
        /// </summary>
        DataLen8bits = 0,
        DataLen7bits = 1,
    }

    /// <summary>
    /// RTU Communication parity.
    /// </summary>
    public enum RTUParityFor410 : byte
    {
        /// <summary>
        /// Zero selects even parity, so a zeroed setting is Even, not None.
        /// </summary>
        Even = 0,
        Odd = 1,
        None = 2,
    }

    /// <summary>
    /// RTU Communication Stop Bit.
    /// </summary>
    public enum RTUStopBitFor410 : byte
    {
        /// <summary>
        /// Zero selects one stop bit, and 1 selects two.
        /// </summary>
        Stop1bit = 0,
        Stop2bits = 1,
    }

    /// <summary>
    /// Subobject Type.
    /// </summary>
    public enum SubObjectType : byte
    {
        /// <summary>
        /// Zero disables the sub-object. AI and BI use the same values, 2 and 3, as in
        /// ParameterType.
        /// </summary>
        Disable = 0,
        DIAG_STATUS = 1,
        AI = 2,
        BI = 3,
    }

    /// <summary>
    /// Uint8 Array Type.
    /// </summary>
    public enum Uint8ArrayInfo : byte
    {        
        /// <summary>
        /// Others is the last value and covers every array not listed before it.
        /// </summary>
        ChDataSeq = 0,
        EUI64 = 1,
        Joinkey = 2,
        Others = 3,
        /// <summary>
        /// A plain read/write byte block, checked and converted like Others.
        /// </summary>
        ReadWrite = 4
    }

    /// <summary>
    /// Uint8 Type.
    /// </summary>
    public enum Uint8Info : byte
    {
        /// <summary>
        /// Others is the last value and covers every byte field not listed before it.
        /// </summary>
        BaudRate = 0,
        SubObjType = 1,
        Others = 2,
        /// <summary>
        /// A plain byte written or read as is (device role, FN110 channel ID flag), checked and
        /// converted like Others.
        /// </summary>
        Write = 3,
        FN110_ChanIDFlag = 4
    }

    /// <summary>
    /// YFGW Type.
    /// </summary>
    public enum YFGWType
    {
        /// <summary>
        /// This enum has an int underlying type, unlike most enums here, which are byte.
        /// </summary>
        GWModule = 0,
        FN110 = 1,
        YFGW410 = 2,
    }
    #endregion MntAIOTCommonEnum_4

    #region AIOTCommonFN110Struct1
    /// <summary>
    /// Modbus Info Struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MNTModbusInfoStruct
    {
        /// <summary>
        /// Register Type.
        /// </summary>
        public byte registerType;

        /// <summary>
        /// Offset In Byte.
        /// </summary>
        public int offsetInByte;

        /// <summary>
        /// Size In Byte.
        /// </summary>
        public int sizeInByte;
    }

    /// <summary>
    /// Register Type.
    /// </summary>
    public enum RegisterType
    {
        /// <summary>
        /// Underlying type is int. The register kind is 0 for input and 1 for holding.
        /// </summary>
        InputRegister = 0,
        HoldingRegister = 1,
    }

    /// <summary>
    /// Modbus File Type.
    /// </summary>
    public enum ModbusFileType : byte
    {
        /// <summary>
        /// This is a one-byte file type. Zero selects the first format listed.
        /// </summary>
        CentumVP = 0,
        GA10 = 1,
        /// <summary>
        /// The Modbus register map as CSV.
        /// </summary>
        CSV = 2,
    }
    #endregion AIOTCommonFN110Struct1

    #region AIOTCommonFN110Struct2
    /// <summary>
    /// CommonForward Data Header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HEADER
    {
        /// <summary>
        /// Indicates previous common format revision.
        /// </summary>
        public byte[] prevRev;

        /// <summary>
        /// Indicates the size of bin image that is the target to be written or read.Maximum 3840 bytes.
        /// </summary>
        public ushort blockSize;

        /// <summary>
        /// Indicates the offset of read or write area in image area where it is read or write.
        /// </summary>
        public uint offset;

        /// <summary>
        /// Indicates the total size of image area.
        /// </summary>
        public uint totalSize;

        /// <summary>
        /// Indicates which page index on Technical Information should be read.If 0 is designated, newest page is read.
        /// </summary>
        public uint pageIndex;

        /// <summary>
        /// A valid value ranges 0 - 367621(108 * 3403) (108 is NUM_OF_DEVICE_REG and 3403 is NUM_OF_DEVICE).
        /// </summary>
        public int offsetOfDevReg;

        /// <summary>
        /// A valid value ranges 0 - 861071 (253 * 3403) (253 is SIZE_OF_A_DEV_STATUS and 3403 is NUM_OF_DEVICE).
        /// </summary>
        public int offsetOfDevStatusInFlash;

        /// <summary>
        /// 0 - 1349200 (380 * 3553) (380 is SIZE_OF_A_GW_STATUS_LOG and 3553 is NUM_OF_YFGW410 * HISTORY_RECORD_PER_GW).
        /// </summary>
        public int offsetOfGWStatusInFlash;

        /// <summary>
        /// A valid value ranges 0 - 564640 (40 * 3553) (40 is SIZE_OF_GW_OBJ_IN_SHARE_MEMORY and 3553 is NUM_OF_YFGW410 * GW_OBJ_NUM_PER_YFGW410).
        /// </summary>
        public int offsetOfGWObjInFlash;

        /// <summary>
        /// Indicates number of record.
        /// </summary>
        public ushort recordNum;

        /// <summary>
        /// Index of the first device.
        /// </summary>
        public ushort firstDeviceIndex;

        /// <summary>
        /// -40.0 - 87.5.
        /// </summary>
        public short lowAlertLimit;

        /// <summary>
        /// -40.0 - 87.5.
        /// </summary>
        public short highAlertLimit;

        /// <summary>
        /// Page index of GW technical log. 0 - 3553.
        /// </summary>
        public uint GWTechPageIndex;
    }
    #endregion AIOTCommonFN110Struct2

    #region AIOTCommonFN110Struct3
    /// <summary>
    /// Entity File DB struct.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EntityFileFromDB
    {
        /// <summary>
        /// Entity Buffer.
        /// </summary>
        public object entityBuffer;
    }

    /// <summary>
    /// CF File DB struct.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CfFileFromDB
    {
        /// <summary>
        /// Vendor ID.
        /// </summary>
        public uint nVendorID;

        /// <summary>
        /// Device Role Capability.
        /// </summary>
        public ushort nRoleCap;

        /// <summary>
        /// Model ID.
        /// </summary>
        public ushort nModelID;

        /// <summary>
        /// Device revision.
        /// </summary>
        public ushort nDevRev;

        /// <summary>
        /// Common Format Revision.
        /// </summary>
        public byte nCfRev;

        /// <summary>
        /// Device Name.
        /// </summary>
        public string deviceName;

        /// <summary>
        /// Vendor.
        /// </summary>
        public string vendor;

        /// <summary>
        /// Model.
        /// </summary>
        public string model;

        /// <summary>
        /// Soft Revision.
        /// </summary>
        public string softwareRev;

        /// <summary>
        /// The index for db insertion.
        /// </summary>
        public int indexForDB;
    }

    /// <summary>
    /// Common Format Object Structure.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CfObjsForDB
    {
        /// <summary>
        /// Common Format Revision of CF file.
        /// </summary>
        public byte nCfRev;

        /// <summary>
        /// Vendor ID.
        /// </summary>
        public uint nVendorID;

        /// <summary>
        /// Model ID.
        /// </summary>
        public ushort nModelID;

        /// <summary>
        /// Device revision.
        /// </summary>
        public ushort nDevRev;

        /// <summary>
        /// TSAP ID.
        /// </summary>
        public ushort nTSAPID;

        /// <summary>
        /// Object ID.
        /// </summary>
        public ushort nObjID;

        /// <summary>
        /// Object Type.
        /// </summary>
        public byte nObjtype;

        /// <summary>
        /// Object Name.
        /// </summary>
        public string objName;

        /// <summary>
        /// Block Descripter, 40 Bytes.
        /// </summary>
        public string blockDescrip;

        /// <summary>
        /// Raw Object Name(Object Tag Name of Object Type VFD).
        /// </summary>
        public string rawObjName;

        /// <summary>
        /// Attribute Name.
        /// </summary>
        public string Attrname;

        /// <summary>
        /// Attribute index.
        /// </summary>
        public ushort nAttrIndex;

        /// <summary>
        /// Attribute ID.
        /// </summary>
        public ushort nAttrID;

        /// <summary>
        /// Attribute size.
        /// </summary>
        public ushort nAttrSize;

        /// <summary>
        /// The index for db insertion.
        /// </summary>
        public int indexForDB;

        /// <summary>
        /// Working_Copy_Vendor.
        /// </summary>
        public string CF_Vendor;

        /// <summary>
        /// Working_Copy_Model.
        /// </summary>
        public string CF_Model;
    }

    /// <summary>
    /// Definition of parameters of "YFGW_FWM_CHederInfo" function.
    /// </summary>
    public struct YPIF_FWMCHederInfo
    {
        /// <summary>
        /// Revision of YFGW FWM.
        /// </summary>
        public byte bFMVer;

        /// <summary>
        /// FWM file revision(alphabetical characters).
        /// </summary>
        public byte bFMRev;

        /// <summary>
        /// FWM subversion.
        /// </summary>
        public byte bFMSubReb;

        /// <summary>
        /// Format revision of provisioning record.
        /// </summary>
        public byte bProvFormatRev;

        /// <summary>
        /// Algorithm of Encryption (bit0-2) Reserved(bit3-7).
        /// </summary>
        public byte bCyptoAPI;

        /// <summary>
        /// Output of provisioning record data size[byte(s)].
        /// </summary>
        public uint ProvSize;
    }

    /// <summary>
    /// Encryption Algorithm.
    /// </summary>
    public enum AES_TYPE : byte
    {
        /// <summary>
        /// Zero means no encryption, and it is the default of a zero-filled byte. The other values
        /// step with key size: 1 is 128, 2 is 192 and 3 is 256.
        /// </summary>
        None = 0,
        AES_128 = 1,
        AES_192 = 2,
        AES_256 = 3,
    }
    #endregion AIOTCommonFN110Struct3

    #region AIOTCommonFN110Struct4
    /// <summary>
    /// Provisioning data for download.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MntDownloadProvData
    {
        /// <summary>
        /// Device information display data.
        /// </summary>
        public Entity_F_ENT_DEVICE_n devData;
    }

    /// <summary>
    /// struct UlMonAllEntities.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MonUploadAllDevsInfo
    {
        /// <summary>
        /// device Join status(122 NUM_OF_DEVICE).
        /// </summary>
        public Entity_ENT_DEVICE_JOIN_STATUS devJoinStatus;

        /// <summary>
        /// device status.
        /// </summary>
        public Entity_ENT_DEVICE_STATUS devStatus;

        /// <summary>
        /// device uap status.
        /// </summary>
        public Entity_ENT_DEVICE_UAP_STATUS devUapStatus;

        /// <summary>
        /// Neighbor status.
        /// </summary>
        public Entity_ENT_NEIGHBOR_STATUS neighborStatus;

        /// <summary>
        /// establish topology .
        /// </summary>
        public Entity_ENT_ESTABLISHED_TOPOLOGY establishTopology;

        /// <summary>
        /// gw dispersion status.
        /// </summary>
        public Entity_ENT_GW_DISPERSION_STATUS gwDispersionStatus;

        /// <summary>
        /// yfgw410 status(MON_SHARE).
        /// </summary>
        public Entity_ENT_YFGW410_STATUS yfgw410Status;

        /// <summary>
        /// yfgw510 status(MON_SHARE).
        /// </summary>
        public Entity_ENT_YFGW510_STATUS yfgw510Status;

        /// <summary>
        /// Candidates status(rfd joint /-------CFG----).
        /// </summary>
        public Entity_ENT_CANDIDATES candidates;

        /// <summary>
        /// Global configuration.
        /// </summary>
        public Entity_F_ENT_CONFIG_GLOBAL configGlobal;

        /// <summary>
        /// Running (CTRL_SYSTEM_MODE).
        /// </summary>
        public Entity_L_CTRL_SYSTEM_MODE ctrlSystemMode;

        /// <summary>
        /// Daily report display.
        /// </summary>
        public Entity_ENT_DAILY_REPORT dailyreport;

        /// <summary>
        /// GUI only status to GUI from CFG.
        /// </summary>
        public Entity_ENT_GUI_STATUS guiStatus;
    }

    /// <summary>
    /// struct UlMonAllEntities.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MonUploadOneDevInfo
    {
        /// <summary>
        /// struct ENT_DEVICE_JOIN_STATUS.
        /// </summary>
        public Entity_ENT_DEVICE_JOIN_STATUS devJoinStatus;

        /// <summary>
        /// struct ENT_DEVICE_STATUS.
        /// </summary>
        public Entity_ENT_DEVICE_STATUS devStatus;

        /// <summary>
        /// struct ENT_DEVICE_UAP_STATUS.
        /// </summary>
        public Entity_ENT_DEVICE_UAP_STATUS devUapStatus;

        /// <summary>
        /// struct ENT_NEIGHBOR_STATUS.
        /// </summary>
        public Entity_ENT_NEIGHBOR_STATUS neighborStatus;

        /// <summary>
        /// struct ENT_ESTABLISHED_TOPOLOGY.
        /// </summary>
        public Entity_ENT_ESTABLISHED_TOPOLOGY establishTopology;

        /// <summary>
        /// struct ENT_GW_AVAILABLE_DISPERSION_STATUS.
        /// </summary>
        public Entity_ENT_GW_DISPERSION_STATUS gwDispersionStatus;
    }
    #endregion AIOTCommonFN110Struct4

    #region MntAIOTCommonStruct_1
    /// <summary>
    /// This structure is maintenance management information of each device. 
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Record
    {
        /// <summary>
        /// bit0-3=1:HART, All other: Ethernet.
        /// </summary>
        public byte enable;

        /// <summary>
        /// Alignment.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] reserved1;

        /// <summary>
        /// Device tag name(32 bytes).
        /// </summary>
        public DeviceTagFor410 deviceTag;

        /// <summary>
        /// Target revision of firmware/software.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] revision;

        /// <summary>
        /// Alignment.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] reserved2;

        /// <summary>
        /// Downloading status.
        /// </summary>
        public byte downStatus;

        /// <summary>
        /// Downloading progress.
        /// </summary>
        public byte downProgress;

        /// <summary>
        /// Log collecting status.
        /// </summary>
        public byte logCollectStatus;

        /// <summary>
        /// Alignment.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] reserved3;
    }
    #endregion MntAIOTCommonStruct_1

    #region MntAIOTCommonStruct_2
    /// <summary>
    /// struct MNTExecProhibitRadioStruct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MNTExecProhibitRadioStruct
    {
        /// <summary>
        /// RF type.
        /// </summary>
        public byte radioType;

        /// <summary>
        /// Command type.
        /// </summary>
        public byte cmdType;

        /// <summary>
        /// sbunet number list.
        /// </summary>
        public byte subnetNum;

        /// <summary>
        /// Network ID.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public ushort[] networkID;
    }

    /// <summary>
    /// struct MNTReadCurrOTANetIDStruct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MNTReadCurrOTANetIDStruct
    {
        /// <summary>
        /// CurrOTANetID.
        /// </summary>
        public ushort CurrOTANetID;
    }

    /// <summary>
    /// struct MNTReadReservedStruct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MNTReadReservedStruct
    {
        /// <summary>
        /// Reserved Data.
        /// </summary>
        public int reservedData;
    }

    /// <summary>
    /// struct MNTReadTrendCacheS.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MNTReadTrendCacheStruct
    {
        /// <summary>
        /// lastPTRofHourly.
        /// </summary>
        public uint lastPTRofHourly;

        /// <summary>
        /// lastSEQofHourly.
        /// </summary>
        public uint lastSEQofHourly;

        /// <summary>
        /// lastPTRofMinutely.
        /// </summary>
        public uint lastPTRofMinutely;

        /// <summary>
        /// lastSEQofMinutely.
        /// </summary>
        public uint lastSEQofMinutely;
    }

    /// <summary>
    /// struct MNTReadY410Version.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MNTReadY410VersionStruct
    {
        /// <summary>
        /// Required field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] versionText;
    }

    /// <summary>
    /// struct MNTWriteReservedStruct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MNTWriteReservedStruct
    {
        /// <summary>
        /// Reserved Data.
        /// </summary>
        public int reservedData;
    }
    #endregion MntAIOTCommonStruct_2

    #region MntAIOTCommonStruct_3
    /// <summary>
    /// Daily Report of one device.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MinutelyDeviceRecord
    {
        /// <summary>
        /// Reserved.
        /// </summary>
        public ushort trendDeviceID;

        /// <summary>
        /// Status.
        /// </summary>
        public ushort status;

        /// <summary>
        /// Alert.
        /// </summary>
        public ushort alert;

        /// <summary>
        /// Primary Packet Sent.
        /// </summary>
        public byte pri_dpdu_tx_u8;

        /// <summary>
        /// Primary Packet Error.
        /// </summary>
        public byte pri_dpdu_txerr_u8;

        /// <summary>
        /// Primary Link Device ID.
        /// </summary>
        public ushort pri_trend_dev_id;

        /// <summary>
        /// Primary (PER 0-255).
        /// </summary>
        public byte pri_PER;

        /// <summary>
        /// Primary RSSI.
        /// </summary>
        public sbyte pri_RSSI;

        /// <summary>
        /// Secondary Link Device ID.
        /// </summary>
        public ushort sec_trend_dev_id;

        /// <summary>
        /// Secondary (PER 0-255).
        /// </summary>
        public byte sec_PER;

        /// <summary>
        /// Secondary (RSSI) (RSSI):RSSI -127.5[dBm] / RSSI +127.5[dBm] 0.5dBm increment.
        /// </summary>
        public sbyte sec_RSSI;

        /// <summary>
        /// Publish latency Average.
        /// </summary>
        public byte pub_latency_avg;

        /// <summary>
        /// Publish latency Max.
        /// </summary>
        public byte pub_latency_max;

        /// <summary>
        /// Publish latency Min.
        /// </summary>
        public byte pub_latency_min;

        /// <summary>
        /// Secondary Packet Sent.
        /// </summary>
        public byte sec_dpdu_tx_u8;

        /// <summary>
        /// Publish interval Average.
        /// </summary>
        public byte pub_interval_avg;

        /// <summary>
        /// Publish interval Max.
        /// </summary>
        public byte pub_interval_max;

        /// <summary>
        /// Publish interval Min.
        /// </summary>
        public byte pub_interval_min;

        /// <summary>
        /// Secondary Packet Error.
        /// </summary>
        public byte sec_dpdu_txerr_u8;

        /// <summary>
        /// Reserved.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] reserved1;

        /// <summary>
        /// Received Count.
        /// </summary>
        public byte pub_rx_count_u8;

        /// <summary>
        /// Loss Count.
        /// </summary>
        public byte pub_loss_count_u8;
    }

    /// <summary>
    /// struct ReadYFGW410UTCTime.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YFGW410UTCTime
    {
        /// <summary>
        /// YFGW410System UTC time.
        /// </summary>
        public uint yfgw410UTCTime;
    }
    #endregion MntAIOTCommonStruct_3

    #region MntAIOTCommonStruct_4
    /// <summary>
    /// struct ReadImageBinaryPara.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadImageBinaryPara
    {
        /// <summary>
        /// Entity ID.
        /// </summary>
        public ushort imageEntityID;

        /// <summary>
        /// Had read binary size.
        /// </summary>
        public uint hadReadBinarySize;

        /// <summary>
        /// Require read binary size.
        /// </summary>
        public uint requireReadBinarySize;
    }

    /// <summary>
    /// struct ReadImageStatusPara.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadImageStatusPara
    {
        /// <summary>
        /// Entity ID.
        /// </summary>
        public ushort imageEntityID;
    }

    /// <summary>
    /// struct ReadImageStatusResponse.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadImageStatusResponse
    {
        /// <summary>
        /// Data header.
        /// </summary>
        public GWModuleOpDataDefine.HEADER head;

        /// <summary>
        /// The type of entity image.
        /// </summary>
        public byte imageType;

        /// <summary>
        /// Reserved,  Field alignment.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] reserved1;

        /// <summary>
        /// The size of entity image.
        /// </summary>
        public uint imageSize;

        /// <summary>
        /// Reserved.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] reserved2;
    }

    /// <summary>
    /// struct ReadObjectAttrData.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadObjectAttrData
    {
        /// <summary>
        /// Required field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] objAttr;
    }
    #endregion MntAIOTCommonStruct_4

    #region MntAIOTCommonStruct_5
    /// <summary>
    /// struct ReadTimeOffsetStruct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadTimeOffsetStruct
    {
        /// <summary>
        /// Time offset.
        /// </summary>
        public int offset;
    }

    /// <summary>
    /// struct RefreshedByHand.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RefreshedByHand
    {
        /// <summary>
        /// Indicates whether GUI pattern is clicked or not.
        /// </summary>
        public byte trigeredByHand;
    }

    /// <summary>
    /// struct TAI.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TAI
    {
        /// <summary>
        /// Required field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] tai;
    }

    /// <summary>
    /// struct TrendCacheHeader.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TrendCacheHeader
    {
        /// <summary>
        /// Max record.
        /// </summary>
        public ushort headUsedRecordMax;

        /// <summary>
        /// Read last ptr.
        /// </summary>
        public uint last_ptr;

        /// <summary>
        /// Read last update seq.
        /// </summary>
        public uint last_update_seq;

        /// <summary>
        /// Reserved.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] reserved1;
    }

    /// <summary>
    /// struct TrendRecordHeader.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TrendRecordHeader
    {
        /// <summary>
        /// Required field.
        /// </summary>
        public uint seq;

        /// <summary>
        /// Required field.
        /// </summary>
        public uint utc;

        /// <summary>
        /// Required field.
        /// </summary>
        public ushort deviceRecordNum;

        /// <summary>
        /// Required field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] reserved1;
    }

    /// <summary>
    /// struct UploadData.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UploadData
    {
        /// <summary>
        /// blockNum.
        /// </summary>
        public uint blockNum;

        /// <summary>
        /// size.
        /// </summary>
        public uint size;
    }

    /// <summary>
    /// struct UploadStart.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UploadStart
    {
        /// <summary>
        /// fileSize.
        /// </summary>
        public uint fileSize;

        /// <summary>
        /// blockSize.
        /// </summary>
        public uint blockSize;
    }
    #endregion MntAIOTCommonStruct_5

    #region CfgAIOTCommonStruct
    /// <summary>
    /// struct cfFiles.
    /// </summary>
    [Serializable]
    public struct cfFiles
    {
        /// <summary>
        /// Vendor ID.
        /// </summary>
        public uint nVendorID;

        /// <summary>
        /// Role capacity.
        /// </summary>
        public ushort nRoleCap;

        /// <summary>
        /// Model ID.
        /// </summary>
        public ushort nModelID;

        /// <summary>
        /// Device revision.
        /// </summary>
        public ushort nDevRev;

        /// <summary>
        /// Common Format Revision.
        /// </summary>
        public byte nCfRev;

        /// <summary>
        /// Device Name.
        /// </summary>
        public string deviceName;

        /// <summary>
        /// Vendor.
        /// </summary>
        public string vendor;

        /// <summary>
        /// Model.
        /// </summary>
        public string model;

        /// <summary>
        /// Soft Revision.
        /// </summary>
        public string softwareRev;

        /// <summary>
        /// The index for db insertion.
        /// </summary>
        public int indexForDB;
    }

    /// <summary>
    /// struct cfObjsForDB.
    /// </summary>
    [Serializable]
    public struct cfObjsForDB
    {
        /// <summary>
        /// Common Format Revision of CF file.
        /// </summary>
        public byte nCfRev;

        /// <summary>
        /// Vendor ID.
        /// </summary>
        public uint nVendorID;

        /// <summary>
        /// Model ID.
        /// </summary>
        public ushort nModelID;

        /// <summary>
        /// Device revision.
        /// </summary>
        public ushort nDevRev;

        /// <summary>
        /// TSAP ID.
        /// </summary>
        public ushort nTSAPID;

        /// <summary>
        /// Object ID.
        /// </summary>
        public ushort nObjID;

        /// <summary>
        /// Object Type.
        /// </summary>
        public byte nObjtype;

        /// <summary>
        /// Object Name.
        /// </summary>
        public string objName;

        /// <summary>
        /// Block Descripter, 40 Bytes.
        /// </summary>
        public string blockDescrip;

        /// <summary>
        /// Raw Object Name(Object Tag Name of Object Type VFD).
        /// </summary>
        public string rawObjName;

        /// <summary>
        /// Attribute Name.
        /// </summary>
        public string Attrname;

        /// <summary>
        /// Attribute index.
        /// </summary>
        public ushort nAttrIndex;

        /// <summary>
        /// Attribute ID.
        /// </summary>
        public ushort nAttrID;

        /// <summary>
        /// Attribute size.
        /// </summary>
        public ushort nAttrSize;

        /// <summary>
        /// The index for db insertion.
        /// </summary>
        public int indexForDB;

        /// <summary>
        /// Working_Copy_Vendor.
        /// </summary>
        public string CF_Vendor;

        /// <summary>
        /// Working_Copy_Model.
        /// </summary>
        public string CF_Model;
    }
    #endregion CfgAIOTCommonStruct

    #region MntGuiAIOTCommonStruct
    /// <summary>
    /// struct MNTAverageRadioInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MNTAverageRadioInfo
    {
        /// <summary>
        /// Average Radio Retry Rate.
        /// </summary>
        public byte averageRadioRetryRate;

        /// <summary>
        /// Average Radio Packet Utilization in percent.
        /// </summary>
        public byte averageRadioPacketUtilization;
    }
    #endregion MntGuiAIOTCommonStruct

    #region MntGuiAIOTCommonStruct_1
    /// <summary>
    /// Required field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Model
    {
        /// <summary>
        /// Required field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] model;
    }

    /// <summary>
    /// Required field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Revision
    {
        /// <summary>
        /// Required field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] revision;
    }

    /// <summary>
    /// Parameter struct for writing image.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WriteImageBinaryPara
    {
        /// <summary>
        /// Entity ID.
        /// </summary>
        public ushort imageEntityID;

        /// <summary>
        /// The binary size had written.
        /// </summary>
        public uint hadWriteBinarySize;

        /// <summary>
        /// Required write binary size.
        /// </summary>
        public uint requireWriteBinarySize;
    }

    /// <summary>
    /// Parameter struct for writing image.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WriteImageStatusPara
    {
        /// <summary>
        /// Entity ID.
        /// </summary>
        public ushort imageEntityID;

        /// <summary>
        /// Data header.
        /// </summary>
        public GWModuleOpDataDefine.HEADER head;

        /// <summary>
        /// The type of entity image.
        /// </summary>
        public byte imageType;

        /// <summary>
        /// Reserved for field alignment.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] reserved1;

        /// <summary>
        /// The size of entity image.
        /// </summary>
        public uint imageSize;

        /// <summary>
        /// Reserved.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] reserved2;
    }

    /// <summary>
    /// struct Vendor.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Vendor
    {
        /// <summary>
        /// Required field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] vendor;
    }
    #endregion MntGuiAIOTCommonStruct_1

    #region MntGuiAIOTCommonStruct_2
    /// <summary>
    /// Two byte value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TWO_BYTE
    {
        /// <summary>
        /// the lower value of TWO_BYTE.
        /// </summary>
        public byte byte1;

        /// <summary>
        /// higher value of TWO_BYTE.
        /// </summary>
        public byte byte2;
    }

    /// <summary>
    /// User accounts from DB.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserAccountsFromDB
    {
        /// <summary>
        /// User accounts.
        /// </summary>
        public Entity_F_ENT_USER_ACCOUNTS userAccounts;
    }

    /// <summary>
    /// login user or change user.
    /// </summary>
    public enum UserExclusiveOperations : byte
    {
        /// <summary>
        /// Zero means no exclusive operation is in progress, and it is also the default of a
        /// zero-initialized field.
        /// </summary>
        NoOperation = 0,
        DownloadingConf = 1,
        UploadingConf = 2,
        DownloadingFirm = 3,
        UploadingTechnicalInfo = 4,
    }

    /// <summary>
    /// User account management information is classified with user group.
    /// </summary>
    public enum UserGroup : byte
    {
        /// <summary>
        /// Zero means the account is disabled and belongs to no group.
        /// </summary>
        Disable = 0,
        /// <summary>
        /// Each group after Disable takes its own single bit (1, 2, 4, 8, 16), so group membership
        /// can be tested with a bitwise AND. The enum has no Flags attribute, so a combined value
        /// prints as a number.
        /// </summary>
        Administrator = 1,
        PowerUser = 2,
        /// <summary>
        /// Value 4 follows 2. The value 3 would be Administrator and PowerUser combined, not a
        /// separate group.
        /// </summary>
        RegularUser = 4,
        SuperUser = 8,
        DebugUser = 16
    }

    /// <summary>
    /// Data for adding user.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserAdd
    {
        /// <summary>
        /// User group.
        /// </summary>
        public byte groupID;

        /// <summary>
        /// User name.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] userName;

        /// <summary>
        /// SHA1 hash password.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] hashPwd;

        /// <summary>
        /// Description.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] description;
    }

    /// <summary>
    /// struct UserChangePwd.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserChangePwd
    {
        /// <summary>
        /// User name.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] userName;

        /// <summary>
        /// Old SHA1 hash password.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] oldHashPwd;

        /// <summary>
        /// New SHA1 hash password.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] newHashPwd;
    }

    /// <summary>
    /// struct UserDelete.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserDelete
    {
        /// <summary>
        /// User name.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] userName;
    }

    /// <summary>
    /// user login.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserLogin
    {
        /// <summary>
        /// CFG or MNT.
        /// </summary>
        public byte clientType;

        /// <summary>
        /// Revision of GUI client.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] revision;

        /// <summary>
        /// Client GUID.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] clientGUID;

        /// <summary>
        /// User name.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] userName;

        /// <summary>
        /// SHA1 hash password.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] hashPwd;
    }

    /// <summary>
    /// To reconnect.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserReLogin
    {
        /// <summary>
        /// GUID for reconnection.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] reLogGUID;
    }

    /// <summary>
    /// prepare for reconnection.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserReconnectToYFGW410
    {
        /// <summary>
        /// GUI's unique identifier.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] clientGUID;

        /// <summary>
        /// Common format revision.
        /// </summary>
        public byte version;
    }

    #endregion MntGuiAIOTCommonStruct_2

    /// <summary>
    /// NeighborDeviceInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NeighborDeviceInfo
    {
        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public ushort deviceUnique;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public ushort neighborDeviceUnique;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public byte reserved1;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public byte linkStatus;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] reserved2;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public sbyte rssi;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public byte rssiAlert;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public byte rsqi;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public byte perShort;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] reserved3;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public byte perLong;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public byte perAlert;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public uint dpduTx;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public uint dpduTxerr;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public uint dpduRx;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public uint dpduRxerr;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public int dpduTxAfterCounterReset;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public int dpduTxerrAfterCounterReset;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        public byte perAfterCounterReset;

        /// <summary>
        /// NeighborDeviceInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] reserved4;
    }

    /// <summary>
    /// RegItem.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RegItem
    {
        /// <summary>
        /// Required field.
        /// </summary>
        public byte dataSourceType;

        /// <summary>
        /// Required field.
        /// </summary>
        public byte reserved1;

        /// <summary>
        /// Required field.
        /// </summary>
        public ushort dataSourceID;

        /// <summary>
        /// Required field.
        /// </summary>
        public byte parameterID;

        /// <summary>
        /// Required field.
        /// </summary>
        public byte reserved2;

        /// <summary>
        /// Required field.
        /// </summary>
        public ushort modbusAddress;

        /// <summary>
        /// Required field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] reserved3;
    }
}
