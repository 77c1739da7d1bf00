/*
 * Edits the gateway's device tag, redundancy, Layer 2 switch and two trial-mode flags on one
 * settings page. UpdateGUIFromData copies a LocalData into the controls and keeps both that object
 * and its original tag. ErrorCheck and UpdateDataFromGUI depend on that kept state, so loading
 * must come first. On save, UpdateDataFromGUI rewrites the old tag prefix in Modbus register and
 * Profinet parameter names, then writes the control values into the kept object and returns it
 * through the ref parameter. The redundancy box decides whether the L2SW box is enabled; the
 * version type locks or unlocks both boxes, and online mode locks the redundancy box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class YFGW410Setting : UserControl, IUCPage
    {


        /// <summary>
        /// Holds the tag as last loaded and stays unchanged until the next UpdateGUIFromData. It is
        /// both the trigger for a rename and the prefix matched in parameter names.
        /// </summary>
        private string currentTagInData = "";
        /// <summary>
        /// Holds the object from the last UpdateGUIFromData and is null before that call. It is
        /// assigned after all control updates, so an exception earlier in loading leaves the
        /// previous object in place.
        /// </summary>
        private LocalData currentData;
        private bool isOnlineMode = false;
        private bool isEnableTrialModeVisible = false;
        private bool isEnableTrialMode2Visible = false;

        #region プロパティ

        /// <summary>
        /// Redundant有効フラグ取得
        /// </summary>
        public bool IsEnableRD
        {
            get { return this.checkBoxSetRDEnable.Checked; }
        }

        /// <summary>
        /// オンラインモードを伝えるメソッド
        /// </summary>
        public bool IsOnLineMode
        {
            set
            {
                this.isOnlineMode = value;
                // Online mode disables the redundancy box. SetCtrlByVerType can enable it again,
                // so whichever of the two runs last decides its state.
                this.checkBoxSetRDEnable.Enabled = !isOnlineMode;

            }
        }

        /// <summary>
        /// Enable Trial Modeの表示フラグ
        /// </summary>
        public bool IsEnableTrialModeVisible
        {
            set
            {
                this.isEnableTrialModeVisible = value;
                this.checkBoxEnableTrialMode.Visible = isEnableTrialModeVisible;
            }
        }

        /// <summary>
        /// Enable Trial Mode2の表示フラグ
        /// </summary>
        public bool IsEnableTrialMode2Visible
        {
            set
            {
                this.isEnableTrialMode2Visible = value;
                this.checkBoxEnableTrialMode2.Visible = isEnableTrialMode2Visible;
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public YFGW410Setting()
        {
            InitializeComponent();

            //右クリックメニュー設定
            this.textBoxEditDeviceTag.ContextMenuStrip = copypasteContex.GetCopyPasteMenu();

            // Handlers are bound by position: item 0 of the menu from copypasteContex is taken as
            // copy and item 1 as paste.
            this.textBoxEditDeviceTag.ContextMenuStrip.Items[0].Click += new
System.EventHandler(this.OnCopyMenuItem_Click);
            this.textBoxEditDeviceTag.ContextMenuStrip.Items[1].Click += new
System.EventHandler(this.OnPasteMenuItem_Click);
        }
        
        void OnCopyMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string text = this.textBoxEditDeviceTag.SelectedText;
                Clipboard.SetData(DataFormats.Text, text);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        void OnPasteMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (copypasteContex.checkClipBoard())
                {
                    // SendKeys types the clipboard text as keystrokes into the focused control.
                    // When the tag box has focus, each character passes through
                    // OnTextBoxEditDeviceTag_KeyPress, and the 16-character limit and upper casing
                    // also apply.
                    SendKeys.Send(Clipboard.GetText());
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }


        /// <summary>
        /// Ver.に合わせて使用不可能な箇所は無効にする
        /// 【内容】Ver.1なら、RDとL2SWだけ無効にする
        /// </summary>
        /// <param name="verType"></param>
        public void SetCtrlByVerType(CFGVersionType verType)
        {
            // Ver2G, Ver2G2, Ver3G and Ver3G2 enable both boxes and keep their checked state.
            // Ver210 and any other value clear and disable both. Enabling L2SW here does not look
            // at the redundancy state that SetCheckCtrlL2SWONByRD otherwise applies.
            switch (verType)
            {
                case CFGVersionType.Ver2G:
                case CFGVersionType.Ver2G2:
                case CFGVersionType.Ver3G:
                case CFGVersionType.Ver3G2:
                    this.checkBoxSetRDEnable.Enabled = true;
                    this.checkBoxSetL2SWEnabled.Enabled = true;
                    break;
                case CFGVersionType.Ver210:
                default:
                    // Clearing a checked redundancy box raises
                    // OnCheckBoxSetRDEnable_CheckedChanged, which disables the L2SW box before the
                    // explicit lines below run.
                    this.checkBoxSetRDEnable.Checked = false;
                    this.checkBoxSetL2SWEnabled.Checked = false;
                    this.checkBoxSetRDEnable.Enabled = false;
                    this.checkBoxSetL2SWEnabled.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// ローカルデータをGUIに表示する
        /// </summary>
        /// <param name="data"></param>
        public void UpdateGUIFromData(LocalData data)
        {
            try
            {
                warningIconDevTag.Clear();

                textBoxEditDeviceTag.Text = data.YFGW410Settings.DeviceTag;
                textBoxEditDeviceTag.Tag = data.YFGW410Settings.DeviceTag;
                checkBoxSetRDEnable.Checked = data.YFGW410Settings.RDEnabled;
                checkBoxSetL2SWEnabled.Checked = data.YFGW410Settings.L2SWEnabled;

                // Assigning Checked raises CheckedChanged only when the value actually changes.
                // The L2SW enabled state is therefore set explicitly here, so it also matches when
                // the loaded redundancy flag equals the box's current state.
                SetCheckCtrlL2SWONByRD(data.YFGW410Settings.RDEnabled);

                checkBoxEnableTrialMode.Checked = data.YFGW410Settings.TrialModeEnabled;
                // Loading false over a checked TrialMode2 box raises
                // OnCheckBoxEnableTrialMode2_CheckedChanged. That handler asks for confirmation
                // and writes to currentData before currentData is replaced below.
                checkBoxEnableTrialMode2.Checked = data.YFGW410Settings.TrialMode2Enabled;

                currentTagInData = data.YFGW410Settings.DeviceTag;
                currentData = data;

                
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// ローカルデータをGUIから設定する
        /// </summary>
        /// <param name="data"></param>
        public void UpdateDataFromGUI(ref LocalData data)
        {
            try
            {
                // The renames run first, while currentData still holds the loaded names and
                // currentTagInData holds the old tag. Each does nothing when the tag text is
                // unchanged.
                UpdataY410TagStringForModbusMapping();
                UpdateY410TagStringForProfinetSetting();

                //YFGW410設定
                data = currentData;
                data.YFGW410Settings.DeviceTag = textBoxEditDeviceTag.Text;
                data.YFGW410Settings.RDEnabled = checkBoxSetRDEnable.Checked;
                data.YFGW410Settings.L2SWEnabled = checkBoxSetL2SWEnabled.Checked;
                data.YFGW410Settings.TrialModeEnabled = checkBoxEnableTrialMode.Checked;
                data.YFGW410Settings.TrialMode2Enabled = checkBoxEnableTrialMode2.Checked;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        #region For ModebusMapping Setting
        private void UpdataY410TagStringForModbusMapping()
        {
            if (this.textBoxEditDeviceTag.Text != this.currentTagInData)
            {
                UpdateRegisterInfor(this.currentData.ModebusConfiguration.InputRegisterList);
                UpdateRegisterInfor(this.currentData.ModebusConfiguration.HoldingRegisterList);
            }
        }

        /// <summary>
        /// Finds a register whose parameter has the old tag as its first dot-separated part and
        /// puts the new tag in its place. Example: with old tag YFGW410 and new tag GW1,
        /// YFGW410.AI1.PV splits into three parts and is rebuilt as GW1.AI1.PV, while OTHER.YFGW410
        /// does not match. The scan ends after the first entry it rewrites.
        /// </summary>
        private void UpdateRegisterInfor(List<ModebusConfigurationSettingData.RegisterData> registerList)
        {
            for (int i = 0; i < registerList.Count; i++)
            {
                ModebusConfigurationSettingData.RegisterData registerData = registerList[i];
                string[] deviceTagArr = registerData.parameter.Split('.');
                // Split always returns at least one element, so the length test passes and the
                // last-index access below stays in range.
                if (deviceTagArr.Length > 0 && deviceTagArr[0] == this.currentTagInData)
                {
                    deviceTagArr[0] = this.textBoxEditDeviceTag.Text;
                    string strDeviceTag = "";
                    // Rejoins the parts with dots: every part except the last gets a trailing dot,
                    // then the last part is appended without one.
                    for (int index = 0; index < deviceTagArr.Length - 1; index++)
                    {
                        strDeviceTag = strDeviceTag + deviceTagArr[index];
                        strDeviceTag = strDeviceTag + ".";
                    }

                    strDeviceTag = strDeviceTag + deviceTagArr[deviceTagArr.Length - 1];
                    registerData.parameter = strDeviceTag;

                    // Stores the element back into the list. This is what keeps the change when
                    // RegisterData is a value type, because registerList[i] then returns a copy.
                    registerList[i] = registerData;
                    break;
                }
            }
        }
        #endregion

        #region For Profinet Setting

        private void UpdateY410TagStringForProfinetSetting()
        {
            if (this.textBoxEditDeviceTag.Text != this.currentTagInData)
            {
                UpdateProfinetParamInfo(this.currentData.ProfinetSetting.ParameterList);
            }
        }

        /// <summary>
        /// Applies the same prefix rewrite as UpdateRegisterInfor to ParameterName in the Profinet
        /// list, and it also stops after the first match. The element is not written back into the
        /// list.
        /// </summary>
        private void UpdateProfinetParamInfo(List<ProfinetSettingData.ProfinetParamData> paramList)
        {
            for (int i = 0; i < paramList.Count; i++)
            {
                ProfinetSettingData.ProfinetParamData paramData = paramList[i];
                string[] deviceTagArr = paramData.ParameterName.Split('.');
                
                if (deviceTagArr.Length > 0 && deviceTagArr[0] == this.currentTagInData)
                {
                    deviceTagArr[0] = this.textBoxEditDeviceTag.Text;
                    string strDeviceTag = string.Empty;
                    for (int index = 0; index < deviceTagArr.Length - 1; index++)
                    {
                        strDeviceTag = strDeviceTag + deviceTagArr[index];
                        strDeviceTag = strDeviceTag + ".";
                    }

                    strDeviceTag = strDeviceTag + deviceTagArr[deviceTagArr.Length - 1];
                    paramData.ParameterName = strDeviceTag;

                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// チェック
        /// </summary>
        /// <returns></returns>
        public bool ErrorCheck()
        {
            //①デバイスタグの空欄チェック
            if (this.textBoxEditDeviceTag.Text == "")
            {
                // Each check returns at the first failure it finds and shows its message on the
                // warning icon beside the tag box. An empty tag is checked first and reports
                // EM_MSG_ID_201.
                warningIconDevTag.Set(EM_MSG_ID.EM_MSG_ID_201);
                return false;
            }
            //②2バイト文字入力チェック(値の大小比較)
            if (this.textBoxEditDeviceTag.Text.Length < System.Text.Encoding.Default.GetByteCount(this.textBoxEditDeviceTag.Text))
            {
                // A byte count higher than the character count under the default encoding means
                // some character needs more than one byte. Example: GW1 is 3 characters and 3
                // bytes, so it passes. A tag with one character encoded in two bytes has fewer
                // characters than bytes, so it fails.
                warningIconDevTag.Set(EM_MSG_ID.EM_MSG_ID_202);
                return false;
            }
            //③サブネット内デバイスタグの重複チェック
            if (!CheckDevTagIsNotMulti())
            {
                warningIconDevTag.Set(EM_MSG_ID.EM_MSG_ID_404);
                return false;
            }
            return true;
        }

        /// <summary>
        /// YFGW内に一致するデバイスタグがあるかチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckDevTagIsNotMulti()
        {
            bool bRet = true;
            // Compares the tag with every BBR tag and field device tag in every subnet of
            // currentData, so a prior UpdateGUIFromData is needed. The comparison is exact and
            // case-sensitive string equality.
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbrData in subnet.BBRList)
                {
                    if (bbrData.BBRTag == this.textBoxEditDeviceTag.Text)
                    {
                        bRet = false;
                        break;
                    }
                }
                foreach (Subnet.FieldDev fldData in subnet.FieldDevList)
                {
                    if (fldData.DevTag == this.textBoxEditDeviceTag.Text)
                    {
                        bRet = false;
                        break;
                    }
                }
                // The inner breaks leave only their own loop, so this check ends the subnet scan
                // once a match is found.
                if (!bRet) break;
            }
            return bRet;
        }

        /// <summary>
        /// キー入力時の警告アイコン消去
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextBoxEditDeviceTag_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press clears the warning. A character that DevTagCheck rejects is marked
            // handled, so it never reaches the text.
            warningIconDevTag.Clear();
            if (!InputCheckFunc.DevTagCheck(sender,e))
            {
               //入力された文字を無効にする
               e.Handled = true;
               return;
            }
        }

        private void OnTextBoxEditDeviceTag_Leave(object sender, EventArgs e)
        {
            // Leaving the box also clears the warning, so an icon from a failed ErrorCheck stays
            // only until focus moves away.
            warningIconDevTag.Clear();
        }


        /// <summary>
        /// Redundant有効フラグを監視して、L2SW使用フラグをOnoffする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCheckBoxSetRDEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling redundancy only enables or disables the L2SW box. Its checked value is kept
            // and is still saved by UpdateDataFromGUI.
            SetCheckCtrlL2SWONByRD(checkBoxSetRDEnable.Checked);
        }

        /// <summary>
        /// L2SWをOnoffを変更するUI
        /// </summary>
        /// <param name="rdEnabled"></param>
        private void SetCheckCtrlL2SWONByRD(bool rdEnabled)
        {
            //RedundancyがEnableならば、L2SWもEnableにする。
            this.checkBoxSetL2SWEnabled.Enabled = rdEnabled;
        }

        #region For Changing TrialMode
        /// <summary>
        /// TrialMode2を変更するUI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCheckBoxEnableTrialMode2_CheckedChanged(object sender, EventArgs e)
        {
            // Only unchecking asks for confirmation, using EM_MSG_ID_117. OK sets the Modbus RTU
            // baud rate in currentData to BR9600. Cancel checks the box again, which raises this
            // handler once more, but the box is then checked, so no second dialog appears.
            if (!checkBoxEnableTrialMode2.Checked)
            {
                if (DialogResult.OK == YFGWMessageBox.Show(MessageType.confirm, CFGErrorHandler.GetErrorString(EM_MSG_ID.EM_MSG_ID_117)))
                {
                    this.currentData.Interface.ModbusRTU.BaudRate = RTUBaudRate.BR9600;
                }
                else
                {
                    checkBoxEnableTrialMode2.Checked = true;
                }
            }
        }
        #endregion
    }
}
