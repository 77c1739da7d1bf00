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
