/*
 * Looks up log message text and rank by numeric log ID in one static list, set through
 * SetErrorMsgList. The public methods pass that list to private overloads, and the first entry
 * whose LogID matches wins. With no list or no match, they fall back to an "Unknown LogID" text
 * and logRank.Unknown.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    using System.Collections.Generic;

    public static class LogHandler
    {
        private static List<logDefination> logList;

        /// <summary>
        /// Only the reference is stored, so later changes the caller makes to the list are seen by
        /// every lookup.
        /// </summary>
        public static void SetErrorMsgList(List<logDefination> list)
        {
            logList = list;
        }

        public static string GetLogStringFromId(int errorCode, string textMsg, bool isFormat = true)
        {
            return GetLogStringFromId(logList, errorCode, textMsg, isFormat);
        }

        public static logRank GetLogRankFromId(int errorCode)
        {
            return GetLogRankFromId(logList, errorCode);
        }

        /// <summary>
        /// The fallback text for ID 12 with textMsg "Poll" is "Unknown LogID: 12 From Poll"; an
        /// empty textMsg drops the " From" part. On a match with isFormat set, string.Format puts
        /// textMsg into the {0} placeholder of LogMsg.
        /// </summary>
        private static string GetLogStringFromId(List<logDefination> logList, int errorCode, string textMsg, bool isFormat)
        {
            string errMsg = "Unknown LogID: " + errorCode;

            if (textMsg != "")
                errMsg = errMsg + " From " + textMsg;

            if (logList != null)
            {
                foreach (logDefination def in logList)
                {
                    if (def.LogID == errorCode)
                    {
                        if (isFormat)
                            errMsg = string.Format(def.LogMsg, textMsg);
                        else
                            errMsg = def.LogMsg;
                        break;
                    }
                }
            }
            return errMsg;
        }

        private static logRank GetLogRankFromId(List<logDefination> logList, int errorCode)
        {
            logRank logRank = logRank.Unknown;
            if (logList != null)
            {
                foreach (logDefination def in logList)
                {
                    if (def.LogID == errorCode)
                    {
                        logRank = def.Rank;
                        break;
                    }
                }
            }
            return logRank;
        }

    }
}
