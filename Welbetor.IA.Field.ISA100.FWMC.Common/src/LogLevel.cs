namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Log output level. Logger writes a message when its level is not above the current level,
    /// so OFF (0, also the value of an unset LogOutputLevel) writes nothing and Debug writes
    /// everything. The callers' other spellings are aliases of the four levels that Logger
    /// knows: errors and warnings are written as tool errors, information as user operations,
    /// traces as debug output.
    /// </summary>
    public enum LogLevel
    {
        OFF = 0,
        ToolError = 1,
        UserOperation = 2,
        Debug = 3,

        NONE = OFF,

        Error = ToolError,
        ERROR = ToolError,
        ERR = ToolError,
        Critical = ToolError,
        FATAL = ToolError,
        FATALERROR = ToolError,
        CLINT_FAULT = ToolError,
        CLINT_CRITI = ToolError,
        Ex = ToolError,
        Warn = ToolError,
        WARN = ToolError,
        Warning = ToolError,

        Info = UserOperation,
        INFO = UserOperation,
        INFORMATION = UserOperation,
        Notice = UserOperation,

        DEBUG = Debug,
        Trace = Debug,
        TRACE = Debug,
        VERBOSE = Debug,
        LogAll = Debug,
    }
}
