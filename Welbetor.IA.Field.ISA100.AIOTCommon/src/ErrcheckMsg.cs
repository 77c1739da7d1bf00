namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Severity that BasicVarType.ErrorCheck reports for a value it finds a problem with.
    /// </summary>
    public enum ErrcheckMsgRank
    {
        Error = 0,
        Warning = 1,
    }

    /// <summary>
    /// Result code of BasicVarType.ErrorCheck, returned as an int; NONE means the value passed.
    /// </summary>
    public enum ErrcheckMsgCode
    {
        NONE = 0,
        FORMAT_INVALID = 1,
        FORMAT_MODIFIED = 2,
        STRING_TOO_LONG = 3,
    }

    /// <summary>
    /// Selects the check and string form of an Int16Type value.
    /// </summary>
    public enum Int16Info : byte
    {
        PubPeriod = 0,
        Others = 1,
    }
}
