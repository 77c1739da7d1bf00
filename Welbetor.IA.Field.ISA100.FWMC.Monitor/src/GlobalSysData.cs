/*
 * Process-wide settings and status flags held in public static fields that any code may read or
 * change; the defaults are full logging, online, no data for the last command result, and trend
 * update done.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public static class GlobalSysData
    {
        public static LogLevel logLevel = LogLevel.LogAll;
        public static bool IsSuperUser = false;
        public static int lastCmdResult = (int)MNTResult.NoData;
        public static bool isUIDataNeedUpdating = false;
        public static bool isOnline = true;
        public static bool isRD_Status_OK = false;
        public static bool isTrendDataUpdateDone = true;
        public static bool isUploadingTrendData = false;
        public static bool isUpdatingFirmware = false;
        public static bool isTrendDataNeedClear = false;
    }
}
