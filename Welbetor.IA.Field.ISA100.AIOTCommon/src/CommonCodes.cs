using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Result of a gateway (GUIIF) exchange; Wu (0) is the success value.
    /// </summary>
    public enum ErrorCodes
    {
        Wu = 0,
    }

    /// <summary>
    /// Result of an accessor or algorithm call; NORMAL (0) is success.
    /// </summary>
    public enum ErrorType
    {
        NORMAL = 0,
    }

    /// <summary>
    /// Message ids compared by YFGWMessageBox: 907 net timeout, 912 gateway address not resolved,
    /// 921 session timeout.
    /// </summary>
    public static class ConstCode
    {
        public const int MsgID907 = 907;
        public const int MsgID912 = 912;
        public const int MsgID921 = 921;
    }

    /// <summary>
    /// Attribute data type, read from CFGAttrType by cast; NOTYPE is CFGAttrType.NoAttr.
    /// </summary>
    public enum DataTypes : byte
    {
        NOTYPE = CFGAttrType.NoAttr,
    }

    /// <summary>
    /// Return code of the FN110 API calls; OK (0) is success.
    /// </summary>
    public static class ApiControlErr
    {
        public const int OK = 0;
    }

    /// <summary>
    /// Socket transport result codes, in the gateway communication band of ErrCode
    /// (-200 set up connection, -201 send, -202 receive, -203 receive time out, -204 close;
    /// 912 the gateway host name did not resolve).
    /// </summary>
    public enum CommuicationErrorCode
    {
        AIOTCommon_COMMUNICATION_SUCCESS = 0,
        AIOTCommon_COMMUNICATION_DEVICE_NOT_CONNECTED_ERROR = -200,
        AIOTCommon_COMMUNICATION_SOCKET_IS_NOT_CONNECTED = AIOTCommon_COMMUNICATION_DEVICE_NOT_CONNECTED_ERROR,
        AIOTCommon_COMMUNICATION_SOCKET_TX_ERROR = -201,
        AIOTCommon_COMMUNICATION_RECV_DATA_ERROR = -202,
        AIOTCommon_COMMUNICATION_RECV_TIMEOUT = -203,
        AIOTCommon_COMMUNICATION_SOCKET_DISCONNECT_ERROR = -204,
        AIOTCommon_COMMUNICATION_FAILED_TO_RESOLVE_THE_GWIPADDR = 912,
    }

    /// <summary>
    /// Layout of a GUIIF payload: a request starts with transaction ID, operation type and
    /// operation code (3 bytes); a reply with transaction ID, result and a 4-byte data length (6 bytes).
    /// </summary>
    public enum LANREVOLayoutSize
    {
        LengthTransIDOpTypeOpCode = 3,
        LengthTransIDOpRslt = 6,
    }

    /// <summary>
    /// Layout of a socket frame: a 4-byte payload length precedes the payload.
    /// </summary>
    public enum YFGWIFCommonlDataOffsetAndSize
    {
        commonDataHeaderSize_Soc = 4,
    }

    /// <summary>
    /// ISA100 standard object types of the process objects (AI 99, AO 98, BI 97, BO 96), and the
    /// attribute type codes CFFunc gives the OP attribute of AO and BO.
    /// </summary>
    public enum OperationCode : byte
    {
        CSP_BO = 0x60,
        CSP_BI = 0x61,
        CSP_AO = 0x62,
        CSP_AI = 0x63,
        CSP_BO_ATTR_OP = 0xE0,
        CSP_AO_ATTR_OP = 0xE2,
    }

    /// <summary>
    /// Device role as the gateway reports it: ISA100 role bits (IO 0x01, router 0x02, backbone
    /// router 0x04, gateway 0x08, system manager 0x10, network manager 0x20) and their
    /// combinations; IOAuto as in CFGFieldDevRolesFor410.
    /// </summary>
    public enum MNTDevRoles : ushort
    {
        Unknown = 0x0000,
        IO = 0x0001,
        Router = 0x0002,
        RouterIO = 0x0003,
        BBR = 0x0004,
        GW = 0x0008,
        YFGW609 = 0x000C,
        SMgr = 0x0010,
        GWSM = 0x0018,
        YFGW410_AsPeerAP = 0x001C,
        NMgr = 0x0020,
        IOAuto = 0x8002,

        /// <summary>
        /// Second spellings of the roles above.
        /// </summary>
        NormalPE = IO,
        FIELD_DEVICE = IO,
        DEVICE_ROLE_IO = IO,
        PEAsPeerAP = Router,
        DEVICE_ROLE_ROUTER = Router,
        FieldRouter = RouterIO,
        fieldRouter = RouterIO,
        DEVICE_ROLE_IO_ROUTER = RouterIO,
        backbone = BBR,
        BR = BBR,
        DEVICE_ROLE_NO_ROUTER_BACKBONE_ROUTER = BBR,
        Gateway = GW,
        DEVICE_ROLE_GATEWAY = GW,
        SYSTEM_MANAGER = SMgr,
        DEVICE_ROLE_SYSTEM_MANAGER = SMgr,
        YFGW410 = GWSM,
        DEVICE_ROLE_GATEWAY_SYSTEM_MANAGER = GWSM,
    }

    /// <summary>
    /// User account management reply: the group of the logged-in user as stored in the gateway
    /// database (a UserGroup value).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Group
    {
        public byte usrGroupFromDB;
    }
}
