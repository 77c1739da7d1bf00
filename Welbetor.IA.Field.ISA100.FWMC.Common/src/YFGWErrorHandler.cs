using System.Collections.Generic;
using System.Globalization;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Turns a message id (an error or result code) into the text of the language file's
    /// message list. Each program hands its list over once at start (SetErrorMsgList).
    /// </summary>
    public static class YFGWErrorHandler
    {
        private static List<msgDef> msgList;

        public static void SetErrorMsgList(List<msgDef> list)
        {
            msgList = list;
        }

        public static string GetErrorStringFromCode(int errorCode)
        {
            return GetErrorStringFromCode(msgList, errorCode);
        }

        public static string GetErrorStringFromCode(uint errorCode)
        {
            return GetErrorStringFromCode(msgList, (int)errorCode);
        }

        /// <summary>
        /// The text of the first entry with this id; an id the list lacks (or no list) gives a
        /// text naming the code, so a message box never comes up empty.
        /// </summary>
        public static string GetErrorStringFromCode(List<msgDef> list, int errorCode)
        {
            if (list != null)
            {
                foreach (msgDef msg in list)
                {
                    if (msg.MsgID == errorCode)
                    {
                        return msg.Msg;
                    }
                }
            }

            return string.Format(CultureInfo.InvariantCulture, "FWMC Error  {0}", errorCode);
        }
    }
}
