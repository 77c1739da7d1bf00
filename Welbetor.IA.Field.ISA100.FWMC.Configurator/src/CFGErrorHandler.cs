/*
 * Turns numeric error codes into configurator dialogs and a true/false outcome for the caller. The
 * message list is stored once through SetErrorMsgList and shared by every later lookup. Each
 * handle overload takes the text from GetErrorString, sorts the code with GetErrHandleType, and
 * shows the YFGWMessageBox that fits that class. The two overloads without a title first replace
 * codes that CommonAlgorithm.isNetworkError accepts with EM_MSG_ID_907; the titled overload uses
 * the code as given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Configurator用のエラーハンドラクラス
    /// </summary>
    public static class CFGErrorHandler
    {
        #region メンバ変数

        /// <summary>
        /// エラーメッセージリスト
        /// </summary>
        private static List<msgDef> msgList;

        /// <summary>
        /// ファイルインポート失敗
        /// </summary>
        public const int ERR_801_FILE_IMPORT_NG = 801;

        #endregion

        #region エラーハンドルのSTATIC関数

        /// <summary>
        /// エラーコードに応じて、エラーハンドルを行う。
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="mainForm"></param>
        /// <returns></returns>
        public static bool handle(int errorCode, MainForm mainForm, bool isNeedToPopMessageBox)
        {
            // Decides whether anything is shown at all. A network error gives false even when no
            // dialog is allowed. Any other code gives true silently unless isNeedToPopMessageBox
            // asks for the dialog. Example: a non-network code with isNeedToPopMessageBox false
            // returns true without looking the code up.
            bool bRet = true;
            if (CommonAlgorithm.isNetworkError(errorCode))
            {
                bRet = false;
                if (isNeedToPopMessageBox)
                {
                    // Every network error is routed to the single EM_MSG_ID_907 message, so the
                    // result depends on how that code is classified.
                    bRet = handle(EM_MSG_ID.EM_MSG_ID_907);
                }
            }
            else if (isNeedToPopMessageBox)
            {
                bRet = handle(errorCode);
            }

            return bRet;
        }

        /// <summary>
        /// エラーコードに応じて、エラーハンドルを行う。
        /// </summary>
        /// <param name="errorCode"></param>
        public static bool handle(int errorCode)
        {
            // Network errors are remapped here as well, so callers of this overload see the same
            // EM_MSG_ID_907 text as callers of the three-argument overload.
            if (CommonAlgorithm.isNetworkError(errorCode))
            {
                errorCode = EM_MSG_ID.EM_MSG_ID_907;
            }
            string errorString = CFGErrorHandler.GetErrorString(errorCode);
            bool bRet = true;

            // Info and Error both show an error-style box and return false. Confirm returns true
            // only when the user presses OK. None shows nothing and keeps the initial true.
            switch (GetErrHandleType(errorCode))
            {
                case CFGErrHandleType.Info:
                    YFGWMessageBox.Show(MessageType.error, errorString);
                    bRet = false;
                    break;
                case CFGErrHandleType.Confirm:
                    if (DialogResult.OK == YFGWMessageBox.Show(MessageType.confirm, errorString))
                    {
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                    break;
                case CFGErrHandleType.Error:
                    YFGWMessageBox.Show(MessageType.error, errorString);
                    bRet = false;
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// エラーコードに応じて、エラーハンドルを行う。
        /// </summary>
        /// <param name="errorCode"></param>
        public static bool handle(int errorCode, string title)
        {
            // Unlike the overload without a title, this one does no network-error remapping, so a
            // network code is looked up and classified as given. The title is passed through to
            // each dialog.
            string errorString = CFGErrorHandler.GetErrorString(errorCode);
            bool bRet = true;

            switch (GetErrHandleType(errorCode))
            {
                case CFGErrHandleType.Info:
                    YFGWMessageBox.Show(MessageType.error, errorString, title);
                    bRet = false;
                    break;
                case CFGErrHandleType.Confirm:
                    if (DialogResult.OK == YFGWMessageBox.Show(MessageType.confirm, errorString, title))
                    {
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                    break;
                case CFGErrHandleType.Error:
                    YFGWMessageBox.Show(MessageType.error, errorString, title);
                    bRet = false;
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// エラーコードから対象のハンドル方法取得
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        private static CFGErrHandleType GetErrHandleType(int errorCode)
        {
            //一般的に使われるエラーなので、処理の前に宣言する
            List<int> errorInfoList = new List<int>();  //Info表示のエラー群
            List<int> errorConfirmList = new List<int>();   //Confirm表示のエラー群
            // Both lists are rebuilt from EM_MSG_ID constants on every call. Only membership
            // decides the class; the order of the entries does not matter.
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_216);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_217);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_221);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_222);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_223);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_224);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_225);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_311);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_312);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_313);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_314);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_315);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_316);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_317);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_331);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_332);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_333);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_334);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_335);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_341);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_342);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_343);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_352);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_353);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_404);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_617);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_726);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_818);
            errorInfoList.Add(EM_MSG_ID.EM_MSG_ID_835);

            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_110);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_111);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_214);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_218);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_220);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_410);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_411);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_503);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_604);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_606);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_609);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_610);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_611);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_612);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_613);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_614);
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_620);
            // Adds every integer from EM_MSG_ID_804 through EM_MSG_ID_813, both ends included.
            for (int i = EM_MSG_ID.EM_MSG_ID_804; i <= EM_MSG_ID.EM_MSG_ID_813; i++)
            {
                errorConfirmList.Add(i);
            }
            errorConfirmList.Add(EM_MSG_ID.EM_MSG_ID_854);


            //①errorInfoListかerrorConfirmListに無いことをとりあえずチェック
            if (errorCode > 0)
            {
                // A positive code found in neither list is Info. A positive code that is in
                // errorInfoList skips this return and, unless it is also a confirm code, ends as
                // Error at the bottom. Both handle overloads treat Info and Error alike, so the
                // user sees the same box either way.
                if (!errorInfoList.Contains(errorCode) && !errorConfirmList.Contains(errorCode))
                {
                    return CFGErrHandleType.Info;
                }

            }
            //-501～-599
            if (errorCode >=-599 && errorCode <= -501)
            {
                // Negative codes from -599 to -501 inclusive are Info. For example, -550 returns
                // here, while -500 and -600 go on to the later checks.
                return CFGErrHandleType.Info;
            }
            
            //②選択式のチェック
            if (errorConfirmList.Contains(errorCode))
            {
                // A positive confirm code reaches this check because the first step skipped it.
                return CFGErrHandleType.Confirm;
            }
            //③一般的なチェック
            if (errorCode == 0 || errorCode == -99)
            {
                // None is returned only for 0 and -99. For None, handle shows no dialog and the
                // result stays true.
                return CFGErrHandleType.None;
            }
            //④まだ無いのはエラーダイアログで表示するに割り当てる
            return CFGErrHandleType.Error;
        }


        /// <summary>
        /// yfgw.msgファイルのエラー内容が書かれたエラーリストを設定
        /// </summary>
        /// <param name="list"></param>
        public static void SetErrorMsgList(List<msgDef> list)
        {
            // Keeps the caller's list reference, not a copy. GetErrorString and the handle
            // overloads read whatever list was set last, so this is set before any message is
            // looked up.
            msgList = list;
        }

        /// <summary>
        /// エラーコードに応じて、エラーリストからエラー内容を返却する。
        /// </summary>
        /// <param name="errorCode"></param>
        public static string GetErrorString(int errorCode)
        {
            // The stored list and the unchanged code go to YFGWErrorHandler, so a direct call here
            // does no network remapping.
            return YFGWErrorHandler.GetErrorStringFromCode(msgList, errorCode);
        }

        #endregion
    }
}
