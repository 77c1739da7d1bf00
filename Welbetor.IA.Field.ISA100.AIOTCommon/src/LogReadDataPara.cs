using System;
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Log records of one log read (GUIIF command 5/19): the reply holds a LogReadResponsePara and
    /// then recordNum Log records, each marshalled byte for byte.
    /// </summary>
    public class LogReadDataPara
    {
        /// <summary>
        /// One page of records (up to 1000).
        /// </summary>
        public Log[] ulLogs;

        /// <summary>
        /// One log record: time in UTC seconds relative to LogReadResponsePara.logTimeOffset,
        /// message ID (0 is an unknown record), priority (an MNTLogMessageStatus value) and the
        /// 20-byte message text.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Log
        {
            public UInt32 time;
            public UInt16 messageID;
            public byte priority;
            public byte reserved1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] messageText;
        }
    }
}
