/*
 * Records each command result in GlobalSysData and can show its message. The public handle first
 * maps any network error to 907, then returns true for 901 after storing only that code. Otherwise
 * it can flag UI data for updating, stores the code, and, if asked, shows the message through the
 * private handle. Message text comes from the list set by SetErrorMsgList.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    using System.Collections.Generic;
    using Welbetor.IA.Field.ISA100.FWMC.Common;
    using YFC = Welbetor.IA.Field.ISA100.FWMC.Common;

    public static class MNTErrorHandler
    {
        private static List<YFC.msgDef> msgList;

        public static bool handle(int errorCode, bool isPopMsgBox, bool updateUIData)
        {
            bool ret = false;

            //client net work error
            if(CommonAlgorithm.isNetworkError(errorCode))
            {
                errorCode = 907; //RESPONSE_ERROR_NETWORK
            }

            //901=RESPONSE_MH_OPERATION_CONFLICT
            if (errorCode == 901)
            {
                GlobalSysData.lastCmdResult = errorCode;
                return true;
            }

            if(updateUIData == true)
                GlobalSysData.isUIDataNeedUpdating = true;

            GlobalSysData.lastCmdResult = errorCode;

            if (isPopMsgBox == true)
            {
                ret = handle(errorCode);
            }

            return ret;
        }

        private static bool handle(int errorCode)
        {
            string errMsg = GetErrorString(errorCode);

            // No box is shown for -99 or 0, yet this method still returns true, so the public
            // handle returns true whenever isPopMsgBox is set.
            if(errorCode != -99 &&
                errorCode != 0)//0(success)
            {
                YFGWMessageBox.Show(MessageType.Information, errMsg);
            }

            return true;
        }

        public static void SetErrorMsgList(List<YFC.msgDef> list)
        {
            msgList = list;
        }

        public static string GetErrorString(int errorCode)
        {
            return YFC.YFGWErrorHandler.GetErrorStringFromCode(msgList, errorCode);
        }
    }
}
