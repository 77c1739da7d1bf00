namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Values shared by the forms of one program: the option flags the gateway's tokuchu code
    /// switches on, and the progress of a long operation.
    /// </summary>
    public static class CommonData
    {
        /// <summary>Modbus registers for PER/RSSI (tokuchu code bit CFGTokuchucode.PERRSSICode).</summary>
        public static bool ModbusPERRSSIOption = false;

        /// <summary>Six hops in a subnet (tokuchu code bit CFGTokuchucode.SixHopsCode).</summary>
        public static bool SixHopsOption = false;

        /// <summary>PROFINET (tokuchu code bit CFGTokuchucode.ProfinetCode).</summary>
        public static bool ProfinetOption = false;

        /// <summary>Progress of the running operation, 0 to 10000.</summary>
        public static int operProgressValue = 0;

        /// <summary>Set when the running operation has finished, so its progress window closes.</summary>
        public static bool isOperationDone = false;

        public static void SetOptionsByTokuchuCode(ushort tokuchuCode)
        {
            ModbusPERRSSIOption = (tokuchuCode & (ushort)CFGTokuchucode.PERRSSICode) != 0;
            SixHopsOption = (tokuchuCode & (ushort)CFGTokuchucode.SixHopsCode) != 0;
            ProfinetOption = (tokuchuCode & (ushort)CFGTokuchucode.ProfinetCode) != 0;
        }
    }
}
