namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Log level. A message is written when its level is not greater than Logger.CurrentLevel, so
    /// OFF is the lowest value, and ToolError is the highest level Logger accepts as current.
    /// </summary>
    public enum LogLevel
    {
        OFF = 0,
        UserOperation = 1,
        Debug = 2,
        ToolError = 3,

        /// <summary>
        /// Second spellings of the levels above.
        /// </summary>
        DEBUG = Debug,
        DebugInfo = Debug,
        Error = ToolError,
        ERROR = ToolError,
        Info = UserOperation,
        INFO = UserOperation,
        INFORMATION = UserOperation,
        Notice = UserOperation,
        ACT = UserOperation,
        Trace = Debug,
        TRACE = Debug,
        VERBOSE = Debug,
        ERR = ToolError,
        Ex = ToolError,
        Warn = ToolError,
        WARN = ToolError,
        Warning = ToolError,
        Critical = ToolError,
        FATAL = ToolError,
        FATALERROR = ToolError,
        CLINT_FAULT = ToolError,
        CLINT_CRITI = ToolError,
        NONE = OFF,

        /// <summary>
        /// As a current level: the highest one Logger accepts, which writes every message.
        /// </summary>
        LogAll = ToolError,
    }

    /// <summary>
    /// Form of the log file: Ciphertext writes the scrambled .bin file, Plaintext the .txt file.
    /// </summary>
    public enum LogOutType
    {
        Ciphertext = 0,
        Plaintext = 1,
    }
}
