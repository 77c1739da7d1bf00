namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// Join status of a device as the gateway's join status entity gives it (the same codes as the
    /// battery window's DevJoinStatus). FULL is joined and configured, DISABLED no join sequence.
    /// </summary>
    public enum MNTDevJoinStatus : byte
    {
        DISABLED = 0,
        Notjoined = DISABLED,
        NotJoined = DISABLED,
        Not_Joined = DISABLED,
        NOT_JOINED = DISABLED,
        OFFLINE = DISABLED,
        DisconnectedByOwner = DISABLED,
        FULL = 20,
        FullJoin = FULL,
        JOIN_STS_JOINED_NO_PATH = FULL,
        /// <summary>
        /// The gateway and system manager of the gateway itself do not join.
        /// </summary>
        NotRequired = 0xFF,
    }

    /// <summary>
    /// Alert flag of a status value: 0 no alert, 1 alert.
    /// </summary>
    public enum MNTAlertTypes : byte
    {
        Normal = 0,
        Alert = 1,
        AlertState = Alert,
        ON = Alert,
        TRUE = Alert,
    }

    /// <summary>
    /// Alert kinds of the backbone router's Wi-Fi values.
    /// </summary>
    public enum MNTAlertType : byte
    {
        WarningWiFiSelected = 1,
    }

    /// <summary>
    /// Device status code of a backbone router.
    /// </summary>
    public enum MNTDevStatusKind : byte
    {
        DEV_STATUS_OK = 0,
    }

    /// <summary>
    /// Device status code of a gateway.
    /// </summary>
    public enum YFGWStatusKind : byte
    {
        DEVICE_OK = 0,
    }

    /// <summary>
    /// Restart kinds the reset command carries.
    /// </summary>
    public enum MNTDevResetMode : ushort
    {
        WarmRestart = 1,
        standardRestart = WarmRestart,
        Reboot = WarmRestart,
        BYMON = WarmRestart,
        ControllerResetDev = WarmRestart,
    }

    /// <summary>
    /// Firmware download state of a device, in the order the download manager shows them.
    /// </summary>
    public enum MNTFirmwareStatus : byte
    {
        INIT = 0,
        DOWNLOAD_TO_YFGW_COMPLETE = 1,
        ON_GOING = 2,
        COMPLETE = 3,
        RESIP = 4,
        DL_FAIL_END = 5,
        DL_SUCCESS_END = 6,
    }

    /// <summary>
    /// Backbone interface of a backbone router.
    /// </summary>
    public enum MNTBackboneIFType : byte
    {
        Ethernet = 0,
        WIRED = Ethernet,
        WiFi = 1,
        WLESS = WiFi,
        OTHER = 2,
    }

    /// <summary>
    /// OTA provisioning state of a device.
    /// </summary>
    public enum MNTDevOTAStatus : byte
    {
        None = 0,
        Armed = 1,
        Started = 2,
        Guarded = 3,
    }

    /// <summary>
    /// Results of the Monitor's own operations; the values are message ids of the language file
    /// (ErrCode's where it names them). NoData marks that no result is waiting for the UI.
    /// GetYFGW410StatusError is the gateway version error, which MNTErrorHandler passes straight
    /// to the UI and which closes the Monitor.
    /// 1021 and 1023 are not used here: the radio transmission window shows those messages.
    /// </summary>
    public enum MNTResult
    {
        OK = 0,
        GetYFGW410StatusError = Common.ErrCode.ErrCodeYFGW410VersionError901,
        ConfirmClose = Common.ErrCode.ErrorCloseNMTAffirm1002,
        InvalidTimeoffsetInfo = 1008,
        LogDownloadFailed = 1009,
        NoData = Common.ErrCode.Ret_NoUpdate,
    }

    /// <summary>
    /// Warning and error message ids of the firmware download manager (language file ids;
    /// ErrCode's where it names them).
    /// </summary>
    public enum YFGW_ERR_CODE
    {
        YFGW_ERR_WMSG_WRITE_FIRMWARE_DANGEROUS = Common.ErrCode.War_MsgWhenDownloadFirmware1013,
        YFGW_ERR_WMSG_TOGGLE_GW_MODE = 1014,
        YFGW_ERR_WMSG_APPLY_FIRMWARE_410_420_STANDBY = 1017,
        YFGW_ERR_WMSG_DIFFERENT_VENDOR_MODEL = 1018,
        YFGW_ERR_FIRM_TYPE_IS_DIFFERENT = AIOTCommon.ErrCode.ErrCodeNotSupportedValue1205,
        YFGW_ERR_FIRM_SIZE_IS_NOT_CORRECT = AIOTCommon.ErrCode.ErrCodeDataSizeOver1204,
    }

    /// <summary>
    /// Result of applying provisioning data (language file ids).
    /// </summary>
    public enum MNTProvApplyResult
    {
        DeviceTagUsed = AIOTCommon.ErrCode.ErrCodeDuplicateDeviceTag422,
    }

    /// <summary>
    /// Why a device's join key was changed.
    /// </summary>
    public enum MNTJoinKeyModificationReason : byte
    {
        Reinitialize = 1,
    }

    /// <summary>
    /// States of the history viewer. Normal 0, Device Unreachable 2 and Device Alert 5 are the
    /// values the daily report mapping names; the other names are the same states as the icons
    /// and the judgement read them (Error/Critical/Unreachable red, Warn/Alert yellow).
    /// </summary>
    public enum HistoryViewerAlerTypes : byte
    {
        Normal = 0,
        Bad = 2,
        Error = Bad,
        Critical = Bad,
        Unreachable = Bad,
        Unknown = 3,
        NA = 4,
        Warning = 5,
        Warn = Warning,
        Alert = Warning,
        DeviceAlert = Warning,
        CommunicationAlert = Warning,
        IntervalAlert = Warning,
        LatencyAlert = Warning,
        MediumPERAlert = Warning,
        MediumRSSIAlert = Warning,
        BatteryAlert = Warning,
        None = 6,
        Normal_critical = 7,
        Initilized = 8,
        Sentinel = 9,
        ALERTTYPE_NOT_COLLECT = 10,
        Unavailable = 11,
        NotSupported = 12,
        NoData = 13,
        Unconfigured = 14,
        UnknownIndication = 15,
        PowerUnknown = Unknown,
    }

    /// <summary>
    /// The history items (chart tabs) a history window shows.
    /// </summary>
    public enum HistoryItemType
    {
        Status = 0,
        PublicationLoss,
        Interval,
        Latency,
        PER,
        RSSI,
        CCABackOff,
        CCABackoff = CCABackOff,
        SecondaryPER,
        SecondaryRSSI,
        IntegratedWindow,
    }

    /// <summary>
    /// Join bit (0x4000) of a trend status word.
    /// </summary>
    public enum HistoryJoinStatus : byte
    {
        Unjoin = 0,
        Joined = 1,
        Established = Joined,
    }

    /// <summary>
    /// Hardware bit (0x8000) of a trend status word.
    /// </summary>
    public enum HistoryHWStatus : byte
    {
        Error = 0,
        Ok = 1,
        Operational = Ok,
    }

    /// <summary>
    /// Active bit (0x0020) of a gateway's trend status word.
    /// </summary>
    public enum History410Active : byte
    {
        Idle = 0,
        Active = 1,
    }

    /// <summary>
    /// Read (inbound) path bits (0x0C00) of a trend status word.
    /// </summary>
    public enum HistoryIBPublishStatus : byte
    {
        No_CommPath = 0,
        IB_Pending = 1,
        Backbone_Traffic = 2,
        PublishingNormally = Backbone_Traffic,
    }

    /// <summary>
    /// Read publish configured bit (0x2000) of a trend status word.
    /// </summary>
    public enum HistoryIBPublishConfig : byte
    {
        Idle = 0,
        Disabled = Idle,
        Configured = 1,
    }

    /// <summary>
    /// Write (outbound) path bits (0x0300) of a trend status word.
    /// </summary>
    public enum HistoryOBPublishStatus : byte
    {
        No_CommPath = 0,
        OB_Pending = 1,
        Backbone_Traffic = 2,
        PublishingNormally = Backbone_Traffic,
    }

    /// <summary>
    /// Write publish configured bit (0x1000) of a trend status word.
    /// </summary>
    public enum HistoryOBPublishConfig : byte
    {
        Idle = 0,
        Disabled = Idle,
        Configured = 1,
    }
}
