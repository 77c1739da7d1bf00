using System;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Results of a log in that LoginUI treats on its own (message ids of the language file).
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>The user name has a character the input rule rejects (or is empty).</summary>
        USER_NAME_ERROR = ErrCode.ErrCodeInvalidCharacter102,
        /// <summary>The default password is still in use and must be changed.</summary>
        DEFAULT_PASSWORD = ErrCode.WarningCodeChangeDefaultPW114,
        /// <summary>The gateway does not support the GUI interface version offered (gateway code 84).</summary>
        INCOMPATIBLE_GUIIF_VERSION = ErrCode.ErrCodeYFGW410VersionError901,
    }

    /// <summary>
    /// Socket results after which the link is taken as lost (CommunicationMgr's codes).
    /// </summary>
    public enum ErrorCodeOfOperationResult
    {
        SocketLinkException = ErrCode.Err_SetUpConnection,
        SocketSendDataFail = ErrCode.Err_SendDataToYFGW410,
        SocketSendDataPartially = ErrCode.Err_RecvDataFromYFGW410,
        SocketSendNoResponse = ErrCode.Err_RecvDataTimeOut,
    }

    /// <summary>
    /// Operation code of the log read: a command (OperationType.LogRead) with the code of
    /// "get log information".
    /// </summary>
    public enum OperationCodeLogRead : byte
    {
        LogReadData = 19,
    }
}
