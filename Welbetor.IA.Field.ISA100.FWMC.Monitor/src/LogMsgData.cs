using System;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// One gateway log record as the log viewer shows and exports it.
    /// </summary>
    public class LogMsgData
    {
        public int MessageID;
        public string MessageText = string.Empty;
        public DateTime UpdateTime;
        public MNTLogMessageStatus status;
    }
}
