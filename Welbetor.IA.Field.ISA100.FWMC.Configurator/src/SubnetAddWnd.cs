/*
 * Dialog for adding a network ID. On load it proposes the lowest ID from 100 to 124 that is not in
 * the list passed to the constructor. The OK handler checks the typed value for range, duplication
 * and the allowed network count, and sets DialogResult to OK only when every check passes. The
 * accepted value is left in the public subnetID field for the caller. Cancel closes the dialog
 * through the button's own DialogResult.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// SubnetID 追加用フォームクラス
    /// </summary>
    public partial class SubnetAddWnd : Form
    {
        /// <summary>
        /// Default SubnetID Base value. 
        /// </summary>
        const ushort defaultSubnetIDBaseValue = 100;

        /// <summary>
        /// SubnetIDリスト
        /// </summary>
        private List<ushort> subnetIDList;

        /// <summary>
        /// UI結果　SubnetID
        /// </summary>
        public ushort subnetID;

        /// <summary>
        /// 現在表示時データ情報
        /// </summary>
        private LocalData currentData;

        /// <summary>
        /// 追加用フォームのコンストラクタ
        /// </summary>
        /// <param name="subnetIDList">既存のNetworkID一覧</param>
        /// <param name="data">現在表示時データ情報</param>
        public SubnetAddWnd(List<ushort> subnetIDList, LocalData data)
        {
            this.InitializeComponent();

            this.subnetIDList = subnetIDList;

            // Five digits are enough for the largest ushort value, 65535, which the OK handler
            // tests for at exactly this length.
            this.yfgwDigiTextBoxSubnetID.TextMaxLength = 5;

            this.currentData = data;

        }

        /// <summary>
        /// 画面読み込み事後処理
        /// </summary>
        /// <param name="sender">
        /// イベントソース
        /// </param>
        /// <param name="e">
        /// イベントデータ
        /// </param>
        private void SubnetAddWnd_Load(object sender, EventArgs e)
        {
            try
            {
                //未使用の最小SubnetIDをデフォルト値として設定する
                for (ushort i = defaultSubnetIDBaseValue; i <= 124; i++)
                {
                    // Example: with 100 and 101 already used, 102 is the first miss and is shown.
                    // If every ID from 100 to 124 is used, the loop ends with the text left as it
                    // was.
                    if (!subnetIDList.Contains(i))
                    {
                        yfgwDigiTextBoxSubnetID.Text = i.ToString();
                        break;
                    }
                }
            }
            #region catch
            catch (Exception exc)
            {
                // A failure while proposing a default is logged and swallowed, so loading the form
                // carries on.
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.FATAL);
                Logger.Putlog(exc.Message, LogLevel.FATAL);
                Logger.Putlog(exc.StackTrace, LogLevel.FATAL);
            }
            #endregion
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender">
        /// イベントソース
        /// </param>
        /// <param name="e">
        /// イベントデータ
        /// </param>
        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            //Subnet IDをチェックする.byアプリケーション制限値
            if (yfgwDigiTextBoxSubnetID.Text.Length <
                Encoding.Default.GetByteCount(yfgwDigiTextBoxSubnetID.Text) ||
                (yfgwDigiTextBoxSubnetID.Text.Length == 5 &&
                (String.Compare(yfgwDigiTextBoxSubnetID.Text, "65535") > 0)) ||
                (yfgwDigiTextBoxSubnetID.Text.Length == 0 ||
                (ushort.Parse(yfgwDigiTextBoxSubnetID.Text) < 2)))
            {

                //範囲外の警告
                yfgwDigiTextBoxSubnetID.setWarning(403);
                // The value is rejected when any character takes more than one byte in
                // Encoding.Default, when a five-character value sorts above "65535" (for example
                // "70000"), when the box is empty, or when the value is 0 or 1. The empty test
                // comes before Parse, so Parse is never given an empty string. Returning here
                // keeps the dialog open.
                return;
            }

            //Subnet IDをチェックする.入力SubnetIDの変数格納
            subnetID = ushort.Parse(yfgwDigiTextBoxSubnetID.Text);

            //Subnet IDがロードしたファイルの中で重複であるかをチェックし、
            //不正であれば、警告を出す。そしてフォームを強制終了しないようにする。
            if (!CheckSubnetID())
            {
                // subnetID was assigned just above, so the duplicate test sees the typed value. On
                // a duplicate the warning has already been shown and the dialog stays open.
                return;
            }

            //ネットワーク数をチェック
            int chkRet = ToolAndSysNumCheckFunc.CheckSubnetToolNum(currentData.ISANetwork.SubnetList.Count, 1);
            // The current subnet count and 1 are passed in. Any nonzero code is treated as an
            // error, turned into a message and shown.
            if (chkRet != 0)
            {
                string stMess = CFGErrorHandler.GetErrorString(chkRet);
                YFGWMessageBox.Show(MessageType.ERROR, stMess);
                return;
            }

            // Setting DialogResult closes a modally shown form. Only input that passed every check
            // above gets here.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// subnetIDが重複であることをチェックする
        /// </summary>
        /// <returns>
        /// true - subnetIDが重複しない場合
        /// false - subnetIDが重複の場合
        /// </returns>
        private bool CheckSubnetID()
        {
            // subnetID must be set before this is called; it is compared against the list given to
            // the constructor.
            if (this.subnetIDList.Contains(this.subnetID))
            {
                //subnetIDを重複Warning表示させる
                yfgwDigiTextBoxSubnetID.setWarning(402);
                return false;
            }
            return true;
        }

    }
}
