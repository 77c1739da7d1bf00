using System;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Message ids of the language file (CFGLanguageText.xml msgList) that the code names.
    /// Each constant is the id itself.
    /// </summary>
    public static class EM_MSG_ID
    {
        public const int EM_MSG_ID_110 = 110;
        public const int EM_MSG_ID_111 = 111;
        public const int EM_MSG_ID_117 = 117;
        public const int EM_MSG_ID_201 = 201;
        public const int EM_MSG_ID_202 = 202;
        public const int EM_MSG_ID_214 = 214;
        public const int EM_MSG_ID_216 = 216;
        public const int EM_MSG_ID_217 = 217;
        public const int EM_MSG_ID_218 = 218;
        public const int EM_MSG_ID_220 = 220;
        public const int EM_MSG_ID_221 = 221;
        public const int EM_MSG_ID_222 = 222;
        public const int EM_MSG_ID_223 = 223;
        public const int EM_MSG_ID_224 = 224;
        public const int EM_MSG_ID_225 = 225;
        public const int EM_MSG_ID_311 = 311;
        public const int EM_MSG_ID_312 = 312;
        public const int EM_MSG_ID_313 = 313;
        public const int EM_MSG_ID_314 = 314;
        public const int EM_MSG_ID_315 = 315;
        public const int EM_MSG_ID_316 = 316;
        public const int EM_MSG_ID_317 = 317;
        public const int EM_MSG_ID_331 = 331;
        public const int EM_MSG_ID_332 = 332;
        public const int EM_MSG_ID_333 = 333;
        public const int EM_MSG_ID_334 = 334;
        public const int EM_MSG_ID_335 = 335;
        public const int EM_MSG_ID_341 = 341;
        public const int EM_MSG_ID_342 = 342;
        public const int EM_MSG_ID_343 = 343;
        public const int EM_MSG_ID_352 = 352;
        public const int EM_MSG_ID_353 = 353;
        public const int EM_MSG_ID_404 = 404;
        public const int EM_MSG_ID_410 = 410;
        public const int EM_MSG_ID_411 = 411;
        public const int EM_MSG_ID_503 = 503;
        public const int EM_MSG_ID_604 = 604;
        public const int EM_MSG_ID_606 = 606;
        public const int EM_MSG_ID_609 = 609;
        public const int EM_MSG_ID_610 = 610;
        public const int EM_MSG_ID_611 = 611;
        public const int EM_MSG_ID_612 = 612;
        public const int EM_MSG_ID_613 = 613;
        public const int EM_MSG_ID_614 = 614;
        public const int EM_MSG_ID_617 = 617;
        public const int EM_MSG_ID_620 = 620;
        public const int EM_MSG_ID_726 = 726;
        public const int EM_MSG_ID_804 = 804;
        public const int EM_MSG_ID_813 = 813;
        public const int EM_MSG_ID_818 = 818;
        public const int EM_MSG_ID_835 = 835;
        public const int EM_MSG_ID_854 = 854;
        public const int EM_MSG_ID_907 = 907;
    }

    /// <summary>
    /// Result codes of the activation check in Program.GetActivationStatus. They are message ids,
    /// so CFGErrorHandler.GetErrorString shows the matching text. ActFileMgr.ReadActFile returns
    /// 830 when the file cannot be read.
    /// </summary>
    public static class CFGErrorCode
    {
        public const int NO_ERROR = 0;
        public const int ACT_FILE_NOT_FOUND = 831;
        public const int ACT_FILE_NOT_ACTIVED = 832;
        public const int ACT_FWMC_VER_INVALID = 833;
        public const int FWMC_EXPIRED = 834;
        public const int NEAR_THE_EXPIRATION = 836;
    }

    /// <summary>
    /// Constants of the Configurator program.
    /// </summary>
    public static class CommonConst
    {
        /// <summary>
        /// Activation file, looked for beside the exe.
        /// </summary>
        public const string ACTIVATION_FILE = "FWMCConfigurator.act";
    }

    /// <summary>
    /// Message ids of the licence errors shown for the master and the standby gateway.
    /// </summary>
    public static class CFGErrorID
    {
        public const int CONFIGURATION_201_1_ERROR = 2011;
        public const int CONFIGURATION_201_2_ERROR = 2012;
    }

    /// <summary>
    /// Lengths of the CF vendor and model strings in the CF file records (the buffers are one longer).
    /// </summary>
    public static class CFDA
    {
        public const int CF_VENDOR_LEN = 16;
        public const int CF_MODEL_LEN = 16;
    }

    /// <summary>
    /// Values shared by the database records.
    /// </summary>
    public static class ConstValue
    {
        /// <summary>
        /// enable/role/modelMode value of an unused record.
        /// </summary>
        public const byte RECORD_DISABLE = 0;
        /// <summary>
        /// A tag buffer is DEVICE_TAG_LEN + 1 bytes, the 20 bytes of a record's tag (DeviceTagFor410).
        /// </summary>
        public const int DEVICE_TAG_LEN = 19;
    }

    /// <summary>
    /// Message ids the interface page shows on its address boxes.
    /// </summary>
    public static class DIALOG
    {
        public static class GetConfigArgument
        {
            public const int ERRORCODE_204 = 204;
            public const int ERRORCODE_213 = 213;
            public const int ERRORCODE_218 = 218;
        }
    }

    /// <summary>
    /// Publication periods below one second, as the gateway codes them (negative: parts of a second).
    /// </summary>
    public static class SAMPLING_PUBLICATIONPERIOD
    {
        /// <summary>0.25 s</summary>
        public const Int16 LOW4 = -4;
        /// <summary>0.5 s</summary>
        public const Int16 LOW2 = -2;
    }

    /// <summary>
    /// Coefficients of the battery power estimate on the Resource page. CoefficientSettings edits
    /// them; restoring a configuration sets them back to the defaults.
    /// </summary>
    public static class CoefficientSettingData
    {
        public static double Tx = 1.0;
        public static double TxAdv = 1.0;
        public static double Rx1 = 1.0;
        public static double Rx2 = 1.0;
        public static double RxAdv = 1.0;
        public static double Base = 1.0;
        public static double Sens = 1.0;
        public static double Act = 1.0;

        public static void SetDefaultCoefficientSettingData()
        {
            Tx = 1.0;
            TxAdv = 1.0;
            Rx1 = 1.0;
            Rx2 = 1.0;
            RxAdv = 1.0;
            Base = 1.0;
            Sens = 1.0;
            Act = 1.0;
        }
    }

    /// <summary>
    /// Message ids used by the subnet page (cast to int). CANCEL is handled silently.
    /// </summary>
    public enum CFGErrorKind
    {
        CANCEL = -99,
        WARNING_DELETE_CONFIRM = 111,
        SUBNET_DESCRIPTION_FAILED_CHECK = 405,
        WARNING_PROVISIONING_DEVICES_SUCCESSFULLY = 419
    }

    /// <summary>
    /// Log level numbers cast to LogLevel by the mapper.
    /// </summary>
    public enum CFGLogLevel
    {
        ERR = 1,
        ACT = 2
    }

    /// <summary>
    /// Index of each kind of power consumption in the battery power tables.
    /// </summary>
    public enum CFGbatteryPowerConsumeType
    {
        CFG_PWR_TX_ADV = 0,
        CFG_PWR_TX,
        CFG_PWR_RX_SCAN,
        CFG_PWR_RX_1,
        CFG_PWR_RX_2,
        CFG_PWR_BASE,
        CFG_PWR_SENS,
        CFG_PWR_ACT
    }

    /// <summary>
    /// Columns of the BBR list on the subnet page.
    /// </summary>
    public enum ColNum_BBR
    {
        NO = 0,
        TAG
    }

    /// <summary>
    /// Columns of the field device list on the subnet page.
    /// </summary>
    public enum ColNum_FieldDev
    {
        NO = 0,
        TAG
    }

    /// <summary>
    /// Tab pages of the subnet page.
    /// </summary>
    public enum SingleSubnePageIndex
    {
        BBR_PAGE = 1,
        FIELD_DEVICE_PAGE
    }

    public enum ErrorCheckCode
    {
        OK = 0
    }

    /// <summary>
    /// ISA100 object types of the UAP (CO: concentrator object), as ObjType numbers them.
    /// </summary>
    public enum ISA100DevObjType
    {
        CO = ObjType.CO
    }

    public enum SAMPLING_OBJECTTYPE
    {
        CONCENTRATOR = ObjType.CO,
        DISPERSION = ObjType.DO
    }

    /// <summary>
    /// CF object types and the dispersion data attribute as the CF object records hold them.
    /// </summary>
    public enum ObjectTypeM
    {
        MO_OT_NONE = 0,
        MO_OT_DISPERSION_RO = ObjType.DO,
        MO_OT_DISPERSION_WO = ObjType.DO + 1,
        MO_OI_DISPERSION_DATA = 1
    }

    /// <summary>
    /// Data source of a Modbus register record.
    /// </summary>
    public enum E_MODEBUS_DATA_SORCE_TYPE
    {
        FWMC_MODEBUS_DS_TYPE_MANAGER = 1,
        FWMC_MODEBUS_DS_TYPE_GW_STAT,
        FWMC_MODEBUS_DS_TYPE_BBR_STAT,
        FWMC_MODEBUS_DS_TYPE_DEV_STAT
    }

    /// <summary>
    /// useOnlyHoldingReg of the Modbus global record: read parameters assigned to input and
    /// holding registers.
    /// </summary>
    public enum E_MODEBUS_READ_PARAM_ASSIGNMENT
    {
        FWMC_MODEBUS_ASSIGN_INOUT = 0
    }

    /// <summary>
    /// Role of a gateway of a redundant pair.
    /// </summary>
    public enum YGFW410Type
    {
        UNKNOWN = 0,
        MASTER,
        STANDBY
    }

    /// <summary>
    /// Result of one error check item, by rising severity.
    /// </summary>
    public enum ErrcheckMsgTile
    {
        Pass = 0,
        Warning,
        Fail
    }

    /// <summary>
    /// Primary or secondary parent of a field device.
    /// </summary>
    public enum MNTPriSecStatus
    {
        PRIMARY = 0,
        SECONDARY
    }
}
