/*
 * Defines the shared vocabulary for exchanges with the gateway. Packed, sequential structs marshal
 * byte for byte into request and response payloads. Serializable managed structs carry rows for
 * grids, databases and XML. Byte-backed enums name operation kinds, operation codes, statuses and
 * serial settings. Many enum members are aliases that reuse an earlier member's value, so parsing
 * accepts every spelling, but turning a value back into text may give any of its names. Every
 * fixed-size byte array must be allocated at its declared SizeConst length before its struct is
 * marshaled to unmanaged memory, or marshaling fails.
 */
using System;
using System.Runtime.InteropServices;


namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    #region struct
    /// <summary>
    /// Unlike its neighbours, this struct has no StructLayout attribute, so it gets the default
    /// sequential layout with natural alignment. The five bytes are followed by three padding
    /// bytes, so ProvSize starts at offset 8. Marshal.SizeOf is therefore 12, not the 9 a packed
    /// layout would give.
    /// </summary>
    public struct YPIF_FWMCHederInfo
    {
        public byte     bFMVer;
        public byte     bFMRev; 
        public byte     bFMSubReb; 		//YFGW410 FWMC Firmware Build Number
        public byte     bProvFormatRev; //Format revision of Provisioning data
        public byte     bCyptoAPI; 	    //YFGW410 Binary Encryption API
        public uint     ProvSize;	
    };

    /// <summary>
    /// Packed to 8 bytes: fileSize, then blockSize, both unsigned 32-bit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UploadStart
    {
        public uint fileSize;
        public uint blockSize;
    }

    /// <summary>
    /// Same 8-byte shape as UploadStart, with blockNum where fileSize is.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UploadData
    {
        public uint blockNum;
        public uint size;
    }

    /// <summary>
    /// Each group other than Disable is one distinct bit (1, 2, 4, 8, 16, 32). With no Flags
    /// attribute, a combined value such as 3 prints as a bare number. A shared value such as 2 may
    /// print as PowerUser or as Engineer.
    /// </summary>
    public enum UserGroup : byte
    {
        Disable = 0,
        Administrator = (1 << 0),
        PowerUser = (1 << 1),
        RegularUser = (1 << 2),
        SuperUser = (1 << 3),
        DebugUser = (1 << 4),
        // Spellings and values of the Configurator and the Monitor.
        Engineer = PowerUser,
        MaintenanceUser = SuperUser,
        /// <summary>The offline Monitor user: viewing only, no gateway account has it.</summary>
        Observer = (1 << 5),
    };

    /// <summary>
    /// Packed to 17 bytes: a 16-byte client GUID, then a one-byte version.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserReconnectToYFGW410
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] clientGUID;
        public byte version;
    }
    /// <summary>
    /// Packed to 71 bytes: 1 + 17 + 16 + 17 + 20. The name and hashed password are fixed-width byte
    /// fields, not strings, so shorter content must still fill an array of the full declared
    /// length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserLogin
    {
        public byte clientType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] revision;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] clientGUID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] userName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] hashPwd;
    }

    /// <summary>
    /// Packed to 16 bytes: the GUID alone.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserReLogin
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] reLogGUID;
    }

    /// <summary>
    /// Packed to 239 bytes: 1 + 17 + 20 + 201. groupID is one byte, the same width as UserGroup's
    /// underlying type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserAdd
    {
        public byte groupID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] userName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] hashPwd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 201)]
        public byte[] description;
    }
    /// <summary>
    /// Packed to 57 bytes. It uses the same 17-byte name and 20-byte hash widths as UserLogin, with
    /// the old hash before the new one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserChangePwd
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] userName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] oldHashPwd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] newHashPwd;
    }

    /// <summary>
    /// Packed to 17 bytes: only the name, at the same width as in the other account payloads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserDelete
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] userName;
    }

    /// <summary>
    /// Managed counterpart of the account payloads. It holds variable-length strings and a typed
    /// UserGroup, and is serializable but has no fixed marshaled layout.
    /// </summary>
    [Serializable]
    public struct UserData
    {
        public string UserName;
        public string Password;
        public UserGroup GroupName;
        public string Description;
    }

    /// <summary>
    /// Packed to 4 bytes, unsigned.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YFGW410UTCTime
    {
        public UInt32 yfgw410UTCTime;
    }

    /// <summary>
    /// Signed, unlike YFGW410UTCTime, so the offset can be negative.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadTimeOffsetStruct
    {
        public Int32 offset;
    }

    /// <summary>
    /// The XmlAttribute markings make XmlSerializer write MsgID and Msg as attributes of the
    /// element, not as child elements.
    /// </summary>
    public struct msgDef
    {
        [System.Xml.Serialization.XmlAttribute("MsgID")]
        public int MsgID;
        [System.Xml.Serialization.XmlAttribute("Msg")]
        public string Msg;
    }

    /// <summary>
    /// One row per attribute: device identification numbers and names, object identifiers and name
    /// forms, then attribute ID, index and size. Its strings have no fixed width, so it is
    /// serialized, not marshaled.
    /// </summary>
    [Serializable]
    public struct cfObjsForDB
    {
        public UInt16 nDevRev;
        public UInt16 nModelID;
        public UInt32 nVendorID;
        public string CF_Vendor;
        public string CF_Model;
        public UInt16 nTSAPID;
        public UInt16 nObjID;
        public Byte nObjtype;
        public Byte nCfRev;
        public string objName;
        public string blockDescrip;
        public string rawObjName;
        public string Attrname;
        public UInt16 nAttrID;
        public UInt16 nAttrIndex;
        public UInt16 nAttrSize;
        public int indexForDB;//used in main tab page's grid.
    };

    /// <summary>
    /// Serializable row type with string fields, so it has no fixed marshaled size.
    /// </summary>
    [Serializable]
    public struct cfFiles
    {
        public UInt16 nRoleCap;
        public UInt16 nDevRev;
        public Byte nCfRev;
        public string deviceName;
        public string vendor;
        public string model;
        public string softwareRev;
        public int indexForDB;//used in main tab page's grid.
    };

    /// <summary>
    /// Pairs a 32-bit sequence number with a DateTime. It is a plain managed struct with no layout
    /// attribute.
    /// </summary>
    public struct tagSeqNoTime
    {
        public UInt32 SequenceNo;
        public DateTime Time;
    }
    #endregion

    #region enum
    /// <summary>
    /// Values run 0 to 4 in order, and default(ProvisioningStatus) is NoProvisioning.
    /// </summary>
    public enum ProvisioningStatus : byte
    {
        NoProvisioning = 0,
        WaitingProvisioning = 1,
        NowInProvisioning = 2,
        SuccessfullyFinished = 3,
        FailedToProvision = 4,
    }

    /// <summary>
    /// Codes 0 to 7 come first. The aliases map Operating to 0 and Stopped to 2, and 8 to 11 add
    /// values that 0 to 7 do not cover. The YFGW_RF_ names chain through those aliases, so
    /// YFGW_RF_TRANING resolves through Separated to 8.
    /// </summary>
    public enum RFStatus : byte
    {
        Allowed = 0,
        Prohibiting = 1,
        Prohibited = 2,
        Allowing = 3,
        Failedtoprohibit = 4,
        Failedtoallow = 5,
        Unknown = 6,
        Waiting = 7,
        // Spellings and values of the Configurator and the Monitor.
        Operating = Allowed,
        Stopped = Prohibited,
        Separated = 8,
        Reduced = 9,
        OutOfService = 10,
        Invalid = 11,
        YFGW_RF_ALLOW = Operating,
        YFGW_RF_PROHIBIT = Stopped,
        YFGW_RF_RTS_SHALLOW = Reduced,
        YFGW_RF_TRANING = Separated,
        YFGW_RF_WAITING = Waiting,
    }

    /// <summary>
    /// Red (2) and Duo (3) are new values with no counterpart among the first two modes.
    /// </summary>
    public enum OperationModeTypes : byte
    {
        EasyMode = 0,
        ExpertMode = 1,
        // Spellings and values of the Configurator and the Monitor.
        Easy = EasyMode,
        STANDALONE = EasyMode,
        Expert = ExpertMode,
        Red = 2,
        Duo = 3,
    }
    #endregion

    #region enum
    /// <summary>
    /// Codes are not in speed order. 0x00 to 0x05 step down from 38400 to 1200 bps, and 0xFC to
    /// 0xFF hold the higher rates, with 0xFF meaning 57600 rather than the fastest. For example, a
    /// byte 0xFE casts to Bps115200.
    /// </summary>
    public enum RTUBaudRate : byte
    {
        Bps38400 = 0x00,
        Bps19200 = 0x01,
        Bps9600 = 0x02,
        Bps4800 = 0x03,
        Bps2400 = 0x04,
        Bps1200 = 0x05,
        Bps460800 = 0xFC,
        Bps230400 = 0xFD,
        Bps115200 = 0xFE,
        Bps57600 = 0xFF,
        // Spellings and values of the Configurator and the Monitor.
        BPS19200 = Bps19200,
        BPS9600 = Bps9600,
        BR9600 = Bps9600,
        BPS4800 = Bps4800,
        BPS2400 = Bps2400,
        BPS1200 = Bps1200,
        /// <summary>
        /// BPS600 and BPS300 continue the descending run at 0x06 and 0x07.
        /// </summary>
        BPS600 = 0x06,
        BPS300 = 0x07,
        baud1200 = Bps1200,
        baud2400 = Bps2400,
        baud4800 = Bps4800,
        baud9600 = Bps9600,
        baud19200 = Bps19200,
        baud38400 = Bps38400,
        baud57600 = Bps57600,
        baud115200 = Bps115200,
        baud230400 = Bps230400,
        baud460800 = Bps460800,
    };
    /// <summary>
    /// None is 0x02, not 0, so default(RTUParity) and a zeroed byte both mean Even.
    /// </summary>
    public enum RTUParity : byte
    {
        Even = 0x00,
        Odd = 0x01,
        None = 0x02,
        // Spellings and values of the Configurator and the Monitor.
        EVEN = Even,
        ODD = Odd,
        NONE = None,
    };
    /// <summary>
    /// 0 means 8 data bits, so a zeroed field selects 8 bits.
    /// </summary>
    public enum RTUDataLen : byte
    {
        DataLen8bits = 0x00,
        DataLen7bits = 0x01,
        // Spellings and values of the Configurator and the Monitor.
        Data8Bit = DataLen8bits,
        Bit8 = DataLen8bits,
        Data7Bit = DataLen7bits,
    };
    /// <summary>
    /// 0 means one stop bit, so a zeroed field selects one.
    /// </summary>
    public enum RTUStopBit : byte
    {
        Stop1bit = 0x00,
        Stop2bits = 0x01,
        // Spellings and values of the Configurator and the Monitor.
        Stop1Bit = Stop1bit,
        Bit1 = Stop1bit,
        Stop2Bit = Stop2bits,
        Bit2 = Stop2bits,
    };
    #endregion

    #region common functions
    /// <summary>
    /// Packed to 12 bytes: dataSourceType at 0, dataSourceID at 2, parameterID at 4, modbusAddress
    /// at 6 and reserved3 at 8 to 11. reserved1 and reserved2 keep both 16-bit fields on even
    /// offsets. The struct is both Serializable and marshalable, and reserved3 needs exactly 4
    /// elements before marshaling.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RegItem
    {
        public byte dataSourceType;
        public byte reserved1;
        public UInt16 dataSourceID;//deviceid or bridgeid or gatewayname
        public byte parameterID; //reserved for gateway now
        public byte reserved2;
        public UInt16 modbusAddress;
        //for reserved zone
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] reserved3;
    }
    #endregion

    #region enum
    /// <summary>
    /// Only 0 to 5 are distinct values; every later name is an alias. A lookup by any spelling
    /// therefore yields one of these six, and printing a value may give any name that shares it.
    /// </summary>
    public enum ProfinetParamType : byte
    {
        InputData = 0,
        OutputData = 1,
        GWStatus = 2,
        BBRStatus = 3,
        BatteryLife = 4,
        DevicePERRSSI = 5,
        // Spellings and values of the Configurator and the Monitor.
        Publish = InputData,
        ReadSampling = InputData,
        In = InputData,
        INPUT = InputData,
        DATA = InputData,
        PubDO_Out = OutputData,
        WriteSampling = OutputData,
        Out = OutputData,
        OUTPUT = OutputData,
        WRITE = OutputData,
        GW = GWStatus,
        GateWay = DevicePERRSSI,
        BBR = BBRStatus,
        Field_Device = BatteryLife,
        DevStatus = BatteryLife,
        PER_RSSI = DevicePERRSSI,
        DevPER = DevicePERRSSI,
        // The error check sizes these status types: they are the page's four status rows.
        CMD_STATUS = GWStatus,
        LATEST_TRENDS = DevicePERRSSI,
        SHORT_TREND = BBRStatus,
        LONG_TREND = BatteryLife,
        // The download's source lookups, as the upload reads them back: concentrator,
        // dispersion, none, BBR, device.
        AssetInfo = InputData,
        ISA100 = OutputData,
        ControlParamSnapshot = GWStatus,
        BackboneRouterDiagInfo = BBRStatus,
        DeviceDiagInfo = BatteryLife,
    }

    public enum ProfinetPort : byte
    {
        Disable = 0,
        F1 = 1,
        F2 = 2,
        F3 = 3,
        // Spellings and values of the Configurator and the Monitor.
        DISABLED = Disable,
        NONE = Disable,
        None = Disable,
        FN2_ENABLE = F2,
        FN3_ENABLE = F3,
        // The PROFINET page offers the ports under these names, in this order; none is Disable.
        IO = F1,
        I = F2,
        O = F3,
        I_Fail_Safe = 4,
    }
    #endregion

    #region Yokokit Unit test
    /// <summary>
    /// Kinds start at 0x02. LogRead and OT_WRITE_NO_RESPONSE both resolve to 0x05, the same value
    /// as CommandExecToYFGW410.
    /// </summary>
    public enum OperationType : byte
    {
        UserAccountManagement = 0x02,
        DataFromYFGW410 = 0x03,
        DataToYFGW410 = 0x04,
        CommandExecToYFGW410 = 0x05,
        FileDownUpload = 0x06,
        /// <summary>The log read is a command (OperationCodeLogRead).</summary>
        LogRead = CommandExecToYFGW410,
        // Spellings and values of the Configurator and the Monitor.
        OT_READ = DataFromYFGW410,
        OT_WRITE = DataToYFGW410,
        OT_WRITE_NO_RESPONSE = CommandExecToYFGW410,
    }

    /// <summary>
    /// Codes 0x01 to 0x05, one per account action.
    /// </summary>
    public enum OperationCodeUserAccountManage : byte
    {
        UsrActLogIn = 0x01,
        UsrActLogOut = 0x02,
        UsrActChangePassword = 0x03,
        UsrActDeleteUser = 0x04,
        UsrActAddUser = 0x05,
    }

    /// <summary>
    /// Read codes reuse the byte values of the write and account codes. For example, 0x01 is
    /// UlCfgCollectionEnts here and DlCfgSevenEntities among the write codes, so a code byte alone
    /// does not tell which enum it belongs to. 0x1B to 0x1E and 0x26 to 0x4F are unassigned, and
    /// the LT codes start at 0x50.
    /// </summary>
    public enum OperationCodeRead : byte
    {
        UlCfgCollectionEnts = 0x01,
        UlCfgInputRegister = 0x02,
        UlCfgConcentratorObjects = 0x03,
        UlCfgDispersionAndCFObjects = 0x04,
        UlCfgMonShareEntities = 0x05,
        UlMonOneDevInfoEnts = 0x06,
        UlMonAllDevsInfoEnts = 0x07,
        UlMonDownloadBFirmStatus = 0x08,
        UlMonDownloadSFirmStatus = 0x09,
        UlMonDownloadRFirmStatus = 0x0A,
        READ_MON_DS_DEV_VERSION = 0x0B,
        ReadAllApplyExecStage = 0xC,
        ReadImageStatus = 0x0D,
        ReadImageBinary = 0x0E,
        UlUserAccounts = 0x0F,
        ReadYFGW410Status = 0x10,
        MNTReadYFGW410Version = 0x11,
        CFGReadRedundantAndIndex = 0x12,
        CFGReadStageResults = 0x13,
        ReadYFGW410TimeOffset = 0x14,
        MNTReadRadioStatus = 0x15,
        CFGReadRDLicenseInfo = 0x16,
        CFGReadReserved = 0x17,
        MNTReadReserved = 0x18,
        ReadOTAProvInfo = 0x19,
        ReadCurrentOTANet = 0x1A,
        ReadTrendCache = 0x1F,
        ReadBigEntity = 0x20,
        ReadPartEntity = 0x21,
        ReadTrendTag = 0x22,
        ReadDailyReport = 0x23,
        ReadTrendFRAM = 0x24,
        Read410Tokuchu = 0x25,
        LTReadMac = 0x50,
        LTReadTypeCode = 0x51,
        LTReadKeyCode = 0x52,
        LTReadReserved = 0x53,
        // Spellings and values of the Configurator and the Monitor.
        ROCR_CFG_ENTITY_SET_DATA = UlCfgCollectionEnts,
        ROCR_INPUT_REG_DATA = UlCfgInputRegister,
        ROCR_CONCENTRATOR_OBJECTS = UlCfgConcentratorObjects,
        ROCR_DISPERSION_AND_CF_OBJECTS = UlCfgDispersionAndCFObjects,
        ROCN_SHARE_ENTITY_DATA = UlCfgMonShareEntities,
        ROCR_CFG_APPLY_STATUS = ReadAllApplyExecStage,
        ROCR_READ_GENERAL_INFO = CFGReadRedundantAndIndex,
        ROCR_READ_RD_LICENSE = CFGReadRDLicenseInfo,
        ROCR_CFG_READ_RESERVED = CFGReadReserved,
    }

    /// <summary>
    /// 0x14 is skipped between WriteYFGW410SystemTime and WriteMntProvData, and LTWriteLTReserved
    /// stands apart at 0x50.
    /// </summary>
    public enum OperationCodeWrite : byte
    {
        DlCfgSevenEntities = 0x01,
        DlCfgInputRegister = 0x02,
        DlCfgConcentratorObjects = 0x03,
        DlCfgDispersionAndCFObjects = 0x04,
        DlCfgMonShareEntities = 0x05,
        WriteImageStatus = 0x06,
        WriteImageBinary = 0x07,
        MNTWriteReserved = 0x08,
        CFGWriteReserved = 0x09,
        WriteJoinStatusUapAndTopo = 0x0A,
        WriteDevStatus = 0x0B,
        WriteYFGW410510Status = 0x0C,
        WriteDeliveryService = 0x0D,
        WriteDevDownStatus = 0x0E,
        WriteUapDownStatus = 0x0F,
        WriteNeighborStatus = 0x10,
        WriteGWDisperStatus = 0x11,
        WriteCandidate = 0x12,
        WriteYFGW410SystemTime = 0x13,
        WriteMntProvData = 0x15,
        LTWriteLTReserved = 0x50,
        // Spellings and values of the Configurator and the Monitor.
        WOCW_CFG_ENTITY_SET_DATA = DlCfgSevenEntities,
        WOCW_INPUT_REG_DATA = DlCfgInputRegister,
        WOCN_CONCENTRATOR_OBJECTS = DlCfgConcentratorObjects,
        WOCW_DISPERSION_AND_CF_OBJECTS = DlCfgDispersionAndCFObjects,
        WOCN_SHARE_ENTITY_DATA = DlCfgMonShareEntities,
        WOCN_YFGW410_UTC_TIME = WriteYFGW410SystemTime,
        WOCW_CFG_WRITE_RESERVED = CFGWriteReserved,
    }

    /// <summary>
    /// Packed, so its size is 2 bytes plus HEADER's marshaled size plus 16 (1 + 3 + 4 + 8). After
    /// the leading imageEntityID it matches ReadImageStatusResponse field for field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WriteImageStatusPara
    {
        public UInt16 imageEntityID;
        public HEADER head;
        public Byte imageType;    //1:FWMC binary; 2:wirelessCard binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] reserved1;
        public UInt32 imageSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] reserved2;
    };

    /// <summary>
    /// Packed to 2 bytes: the entity ID alone.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadImageStatusPara
    {
        public UInt16 imageEntityID;    //1:FWMC binary; 2:wirelessCard binary; 3:Fault Report information; 4:Log Dump;
    };

    /// <summary>
    /// Both reserved arrays must be at their full lengths of 3 and 8 before this struct is
    /// marshaled out.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadImageStatusResponse
    {
        public HEADER head;
        public Byte imageType;    //1:FWMC binary; 2:wirelessCard binary; 3:Fault Report information; 4:Log Dump;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] reserved1;
        public UInt32 imageSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] reserved2;
    };

    /// <summary>
    /// Packed to 10 bytes: the 16-bit ID, then the two 32-bit counts at offsets 2 and 6. Natural
    /// alignment would pad this to 12.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WriteImageBinaryPara
    {
        public UInt16 imageEntityID;    //1:FWMC binary; 2:wirelessCard binary; 3:Fault Report information; 4:Log Dump;
        public UInt32 hadWriteBinarySize;    //how many byte alread written to YFGW410
        public UInt32 requireWriteBinarySize;    //how many byte need be written to YFGW410 at this time
    };

    /// <summary>
    /// Same 10-byte shape as WriteImageBinaryPara, counting bytes read instead of bytes written.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadImageBinaryPara
    {
        public UInt16 imageEntityID;    //1:FWMC binary; 2:wirelessCard binary; 3:Fault Report information; 4:Log Dump;
        public UInt32 hadReadBinarySize;    //how many byte already read from YFGW410
        public UInt32 requireReadBinarySize;    //how many byte need be read from YFGW410 at this time
    };

    /// <summary>
    /// Packed to 100 bytes of raw attribute data. The array must hold exactly 100 elements when
    /// marshaled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadObjectAttrData
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] objAttr;
    };

    /// <summary>
    /// Packed to one byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RefreshedByHand
    {
        public byte trigeredByHand;
    };

    /// <summary>
    /// Standard is 0, so a zeroed byte reads as Standard.
    /// </summary>
    public enum YFGW410LicenseMode : byte
    {
        Standard = 0,
        Custom = 1,
    }
    #endregion
};
