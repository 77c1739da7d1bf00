using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Definitions the Monitor's accessor and windows share (reached with
    /// "using static ...CommonDef").
    /// </summary>
    public static class CommonDef
    {
        /// <summary>
        /// Devices of one subnet that a restart, firmware apply or cancel is sent to.
        /// </summary>
        public class ResetDevData
        {
            public ushort subnetID;
            public List<string> devTagList;
        }

        /// <summary>
        /// Body of the log read command (command 19): the record to start from (-1 = the newest)
        /// and how many records to read (at most 1000 a page).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LogReadStartPara
        {
            public Int32 startRecID;
            public UInt32 recordNum;
        }

        /// <summary>
        /// Body of the Monitor's reserved command (command 22).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MNTExecCmdReservedStruct
        {
            public int reservedData;
        }
    }
}
