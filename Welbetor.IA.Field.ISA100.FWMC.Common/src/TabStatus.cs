namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// The values rise with severity, so a larger number means a worse state.
    /// </summary>
    public enum TabStatus : byte
    {
        Normal = 0,
        Warning = 1,
        Bad = 2,
        // Spellings and values of the Configurator and the Monitor.
        All = Normal,
        NORMAL = Normal,
        INFO = Warning,
        WARNONFIRST = Warning,
        WARN = Bad,
        ALARMONFIRST = Bad,
        Error = Bad,
        Disconnect = Bad,
    }
}
