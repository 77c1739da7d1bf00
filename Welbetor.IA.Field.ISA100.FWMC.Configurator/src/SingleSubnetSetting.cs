/*
 * Backs a three-tab settings page for one Subnet: network information, backbone routers (BBRs) and
 * field devices, read against the shared LocalData. UpdateGUIFromData must run before any handler,
 * because it stores the LocalData that the band, tag, count and removal logic all read, and then
 * fills each tab from the subnet. Add, edit, delete and import handlers change the subnet's BBR
 * and field device lists in place, rebuild the affected list view and refresh its count warning.
 * UpdateDataFromGUI writes back only the information tab's fields. Deleting a device also removes
 * its tag from parent references, group membership, areas, Modbus and Profinet settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Drawing;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class SingleSubnetSetting : UserControl, IUCPage
    {
        /// <summary>
        /// Mask shown in the Join Key column in place of any stored key. A device with no key shows
        /// an empty cell instead.
        /// </summary>
        static string joinkeyInListView = "********";

        /// <summary>
        /// Shared configuration, assigned in UpdateGUIFromData. It is null until then, so any
        /// handler that reads it fails if it runs before the first UpdateGUIFromData call.
        /// </summary>
        private LocalData currentData;
        /// <summary>
        /// Subnet edited by this page, fixed at construction. Every list change on the BBR and
        /// field device tabs is applied straight to this object.
        /// </summary>
        private Subnet currentSubNet;

        // to generate default device tag
        int defaultBBRBaseID = 1;
        /// <summary>
        /// Starting numbers for default tag generation: the BBR search tries BBR001 upward, and the
        /// field device search tries DEV001 upward.
        /// </summary>
        int defaultFieldDevBaseID = 1;

        public SingleSubnetSetting(Subnet currentSubnet)
        {
            // The designer controls must exist before the channel list, sort settings and protocol
            // items below are set on them.
            InitializeComponent();
            this.currentSubNet = currentSubnet;

            UCChannelList.IsUsedInSubnetInfor = true;

            int[] sortColumn = { (int)ColNum_BBR.TAG };
            bool[] order = { false };

            // Both lists sort on the tag column with the same order array. The field device list
            // also passes reverse = true, so its sort setup differs from the BBR list's.
            ListViewFunc.SortByColumn(sortColumn, listViewBBRView, order);

            bool reverse = true;
            ListViewFunc.SortByColumn(sortColumn, listViewFieldDevView, order, reverse);

            // add item to comboBoxProVersion
            foreach (string item in AppConst.Protocols)
            {
                // Items go in the order of AppConst.Protocols. The subnet's ISA100Version byte is
                // used directly as an index into this list, both when loading and when saving.
                comboBoxProVersion.Items.Add(item);
            }
        }

        /// <summary>
        /// Update Gui from Data
        /// </summary>
        /// <param name="data"></param>
        public void UpdateGUIFromData(LocalData data)
        {
            // Each reload goes back to the first tab, so a later tab switch raises
            // OnTabControl_SelectedIndexChanged and renumbers the lists.
            tabControl1.SelectedIndex = 0;

            // Must be stored before the information page is filled. Selecting a band there raises
            // comboBoxSelectBand_SelectedIndexChanged, which reads currentData.HoppingPattern
            // through SetChannelList.
            this.currentData = data;

            UpdateSubnetInforPageFromData();
            UpdateBBRPageFromData();
            UpdateFieldDevPageFromData();
        }

        /// <summary>
        /// Update "Subnet Information Page" Gui From Data
        /// </summary>
        private void UpdateSubnetInforPageFromData()
        {
            // The combo lists only enabled bands, so a combo position is not a band index. Items
            // are matched by their band-type string in both directions.
            comboBoxSelectBand.Items.Clear();
            // A byte counter is enough while BandList holds fewer than 256 entries. Disabled bands
            // are skipped, so with bands 0 and 2 enabled the combo holds two items.
            for (byte i = 0; i < currentData.HoppingPattern.BandList.Count; i++)
            {
                if (currentData.HoppingPattern.BandList[i].Enabled)
                {
                    string item = CFGStringFunc.GetBandTypeFromIndex(i);
                    comboBoxSelectBand.Items.Add(item);
                }
            }

            textBoxSubnetID.Text = currentSubNet.SubnetInfor.SubnetID.ToString();
            textBoxDescription.Text = currentSubNet.SubnetInfor.Description;
            checkBoxPresetJoinkeyON.Checked = currentSubNet.SubnetInfor.PresetJoinkeyEnabled;

            // A stored band index of 100 is treated as no band selected, so the combo shows
            // nothing.
            if (currentSubNet.SubnetInfor.CurrentBandIndex == 100)
            {
                comboBoxSelectBand.SelectedIndex = -1;
            }
            else
            {
                // Selection is made by string, because the combo position differs from
                // CurrentBandIndex whenever an earlier band is disabled.
                comboBoxSelectBand.SelectedItem = CFGStringFunc.GetBandTypeFromIndex(currentSubNet.SubnetInfor.CurrentBandIndex);
            }

            // For Protocol
            comboBoxProVersion.SelectedIndex = currentSubNet.SubnetInfor.ISA100Version;
        }

        /// <summary>
        /// Update "BBR Page" Gui From Data
        /// </summary>
        private void UpdateBBRPageFromData()
        {
            // The rows are rebuilt from currentSubNet.BBRList on every call, so any earlier row
            // selection or numbering is discarded.
            listViewBBRView.Items.Clear();

            // BBR List
            foreach (Subnet.BBR bbr in currentSubNet.BBRList)
            {
                LoadSingleItemForBBRListView(bbr);
            }

            // The NO column is reset to 1..n in display order once all rows are added.
            UpdateNOForListView(listViewBBRView);
            SetBBRWarningMsgVisible();
        }

        /// <summary>
        /// Rebuilds the field device rows from currentSubNet.FieldDevList, renumbers them and
        /// updates the router/device count warning. Add, edit, delete and import all call it after
        /// they change the list.
        /// </summary>
        private void UpdateFieldDevPageFromData()
        {
            listViewFieldDevView.Items.Clear();

            // FieldDev List
            foreach (Subnet.FieldDev dev in currentSubNet.FieldDevList)
            {
                LoadSingleItemForFieldDevListView(dev);
            }

            UpdateNOForListView(listViewFieldDevView);
            SetFieldDevWarningMsgVisible();
        }

        /// <summary>
        /// Update Data from Gui
        /// </summary>
        /// <param name="data"></param>
        public void UpdateDataFromGUI(ref LocalData data)
        {
            try
            {
                // Only the information tab needs copying here, because BBR and field device edits
                // were already applied to currentSubNet when they were made.
                UpdateSubnetInforDataFromGUI();

                // Hands the caller the LocalData stored by UpdateGUIFromData. If an exception is
                // raised, this line is skipped and data keeps whatever the caller passed in.
                data = this.currentData;
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller gets no sign that saving
                // failed.
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Update "Subnet Infor Page" Data From Gui
        /// </summary>
        private void UpdateSubnetInforDataFromGUI()
        {
            // Writes the description, preset join key flag, band and protocol back to the subnet.
            currentSubNet.SubnetInfor.Description = textBoxDescription.Text;
            currentSubNet.SubnetInfor.PresetJoinkeyEnabled = checkBoxPresetJoinkeyON.Checked;
            // Band Index
            if(comboBoxSelectBand.SelectedIndex != -1)
            {
                // If no band is selected, CurrentBandIndex keeps its previous value, including
                // 100.
                currentSubNet.SubnetInfor.CurrentBandIndex = CFGStringFunc.GetBandIndexFromString((string)comboBoxSelectBand.SelectedItem);
            }
            // For Protocol
            currentSubNet.SubnetInfor.ISA100Version = (byte)comboBoxProVersion.SelectedIndex;
        }

        /// <summary>
        /// When click Apply button, called by parent node
        /// </summary>
        public bool ErrorCheck()
        {
            // check description
            if (textBoxDescription.Text.Length < System.Text.Encoding.Default.GetByteCount(textBoxDescription.Text))
            {
                // Passes when the text's length in characters equals its byte count under
                // Encoding.Default. For example, "Pump A" has 6 characters and 6 bytes under a
                // single-byte code page, so it passes. A character that encodes to two bytes makes
                // the byte count larger and fails the check.
                warningIconDescription.Set((int)CFGErrorKind.SUBNET_DESCRIPTION_FAILED_CHECK);
                return false;
            }

            // An empty description gives a length and byte count of 0, so it passes.
            return true;
        }

        /// <summary>
        /// Keeps the channel list in step with the chosen band. It fires both on user selection and
        /// when UpdateSubnetInforPageFromData sets the selection.
        /// </summary>
        private void comboBoxSelectBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // obtain selectIndex
            if (comboBoxSelectBand.SelectedIndex == -1)
            {
                // With no band selected, the channel list is cleared so it shows no channels.
                UCChannelList.Clear();
                return;
            }

            // The selected string is mapped back to a BandList index, because combo positions skip
            // disabled bands.
            byte selectIndex = CFGStringFunc.GetBandIndexFromString((string)comboBoxSelectBand.SelectedItem);

            SetChannelList(selectIndex);
        }

        /// <summary>
        /// SetChannelList
        /// </summary>
        /// <param name="index"></param>
        private void SetChannelList(int index)
        {
            // Shows the ChannelList of the chosen band from currentData.HoppingPattern.BandList.
            // The index must be a valid BandList position.
            UCChannelList.ChannelList = currentData.HoppingPattern.BandList[index].ChannelList;
        }

        private void OnTextBoxDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.DescriptionCheck(sender, e))
            {
                // Setting Handled drops the keystroke, so a character rejected by DescriptionCheck
                // never reaches the box.
                e.Handled = true;
            }
        }

        ////////////////////////////
        /// BBR config
        ////////////////////////////
        /// <summary>
        /// OnButtonAddBBR_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonAddBBR_Click(object sender, EventArgs e)
        {
            // Only OutOfMemoryException is caught here. Any other exception from the dialog or the
            // list update propagates to the caller.
            try
            {
                // Set default values for new BBR
                Subnet.BBR newBBR = new Subnet.BBR();

                // Defaults (model, duocast index, unused tag, IP address) are filled in before the
                // dialog opens, so it starts from them.
                SetDefaultValuesForBBR(newBBR);

                // edit new BBR
                if (EditBBR(newBBR, true))
                {
                    // add to list and refresh listview
                    currentSubNet.BBRList.Add(newBBR);

                    // The subnet ID is recorded once in ChangedSubnetIDList whenever a BBR is
                    // added. The Contains check keeps repeated additions from duplicating it.
                    if (!currentData.ParameterFor410Commond.ChangedSubnetIDList.Contains(this.currentSubNet.SubnetInfor.SubnetID))
                    {
                        currentData.ParameterFor410Commond.ChangedSubnetIDList.Add(this.currentSubNet.SubnetInfor.SubnetID);
                    }

                    LoadSingleItemForBBRListView(newBBR);
                    UpdateBBRPageFromData();
                }

                // The warning is refreshed even after a cancelled dialog.
                SetBBRWarningMsgVisible();
            }
            catch (OutOfMemoryException ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Shows the first failing BBR count check: the total across all subnets first, then this
        /// subnet's count under the current operation mode. The second argument 0 means no pending
        /// additions, unlike the import check, which passes the number of devices about to be
        /// added.
        /// </summary>
        private void SetBBRWarningMsgVisible()
        {
            int errorCode = 0;

            //check BBR num for 410
            errorCode = ToolAndSysNumCheckFunc.CheckBBRSysNumIn410(GetBBRTotalNum(), 0);

            // The per-subnet check runs only if the overall check returned 0. Whichever non-zero
            // code appears first decides the message.
            if (errorCode == 0)
            {
                //check BBR num for Subnet
                errorCode = ToolAndSysNumCheckFunc.CheckBBRSysNumInSubnet(currentSubNet.BBRList.Count, 0, currentData.OperationMode.ModeTypeFlag);
            }

            if (errorCode == 0)
            {
                labelWarMsgForBBR.Visible = false;
            }
            else
            {
                // The label text is replaced by the message for the error code, so the designer's
                // default text shows only until the first warning.
                string errString = CFGErrorHandler.GetErrorString(errorCode);
                labelWarMsgForBBR.Text = errString;
                labelWarMsgForBBR.Visible = true;
            }
        }

        /// <summary>
        /// SetDefaultValuesForBBR
        /// </summary>
        /// <param name="bbr"></param>
        private void SetDefaultValuesForBBR(Subnet.BBR bbr)
        {
            // A new BBR starts as model EBBR with duocast group index 0.
            bbr.ModelType = CFGModelTypes.EBBR;
            bbr.DuocastGroupIndex = 0;

            // The tag is chosen before the IP address. Both steps read currentData, so it must
            // already be set.
            SetDefaultTagForBBR(bbr);

            // Default values for ip address 
            bbr.IPAddr = IPAndMaskFunc.GetIpAddrForBBR(currentData);
        }

        /// <summary>
        /// Set default tag for BBR
        /// </summary>
        /// <param name="bbr"></param>
        private void SetDefaultTagForBBR(Subnet.BBR bbr)
        {
            // Tries up to 49 tags, numbers defaultBBRBaseID to defaultBBRBaseID + 48. With the
            // base at 1 that is BBR001 to BBR049; "d3" pads the number, so 7 becomes BBR007.
            for (int i = defaultBBRBaseID; i < defaultBBRBaseID + 48 + 1; i++)
            {
                string tempTag = "BBR" + i.ToString("d3");
                bool isUsed = false;

                // A tag counts as used if any BBR in any subnet has it, not only in this subnet.
                foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
                {
                    // Stops scanning further subnets once a match is found.
                    if (isUsed)
                    {
                        break;
                    }
                    foreach (Subnet.BBR tempbbr in subnet.BBRList)
                    {
                        if (tempbbr.BBRTag == tempTag)
                        {
                            isUsed = true;
                            break;
                        }
                    }
                }

                // The first unused tag is taken. If all 49 are used, BBRTag is not set here.
                if (false == isUsed)
                {
                    bbr.BBRTag = tempTag;
                    break;
                }
            }
        }

        private void OnButtonEditBBR_Click(object sender, EventArgs e)
        {
            // Works only with exactly one selected row. The selection handler disables Edit when
            // more than one row is selected.
            if (listViewBBRView.SelectedItems.Count == 1)
            {
                EditBBRByItem(listViewBBRView.SelectedItems[0]);
                // Clears the selection that EditBBRByItem just restored.
                listViewBBRView.SelectedItems.Clear();
            }
        }

        private void OnButtonDeleteBBR_Click(object sender, EventArgs e)
        {
            // CFGErrorHandler.handle's return value is used as the user's answer to the delete
            // confirmation. Nothing is removed unless it returns true.
            if (listViewBBRView.SelectedItems.Count > 0 && CFGErrorHandler.handle((int)CFGErrorKind.WARNING_DELETE_CONFIRM))
            {
                foreach (ListViewItem item in listViewBBRView.SelectedItems)
                {
                    // The tag is read before item.Remove() so it stays available for the area,
                    // Modbus and Profinet removals below.
                    string bbrTag = item.SubItems[(int)ColNum_BBR.TAG].Text;
                    Subnet.BBR targetBBR = GetBBRFromTag(bbrTag);

                    // A row whose tag matches no BBR in this subnet is skipped.
                    if (targetBBR == null)
                    {
                        continue;
                    }

                    // reset primary / secondary parent tag
                    currentSubNet.BBRList.Remove(targetBBR);

                    // Clears this BBR's tag from field and group devices that name it as a parent.
                    // UpdateFieldDevPageFromData then redraws the Primary and Secondary Router
                    // columns with the cleared values.
                    UpdateDateForPrimaryAndSecondary(targetBBR.BBRTag);
                    UpdateFieldDevPageFromData();

                    item.Remove();

                    // Removes the tag from the graphic editor areas and passes currentData by
                    // reference.
                    AreaFunc.RemoveDevFromArea(bbrTag, ref currentData);

                    // Removes parameters registered under this tag from the Modbus and Profinet
                    // settings, since the device no longer exists.
                    RemoveParameterFromModbusSetting(bbrTag);
                    RemoveParameterFromProfinetSetting(bbrTag);
                    // Rebuilds the BBR rows so the NO column and remaining rows match BBRList
                    // after each removal.
                    UpdateBBRPageFromData();
                }
                listViewBBRView.SelectedItems.Clear();
            }
            // The warning is refreshed even if nothing was deleted or the confirmation was
            // declined.
            SetBBRWarningMsgVisible();
        }

        /// <summary>
        /// UpdateDateForPrimaryAndSecondary
        /// </summary>
        /// <param name="tag"></param>
        private void UpdateDateForPrimaryAndSecondary(string tag)
        {
            // For each device, at most one reference is cleared: the secondary parent is checked
            // only when the primary did not match.
            foreach(var devInfor in currentSubNet.FieldDevList)
            {
                if (devInfor.PrimaryParentTag == tag)
                {
                    devInfor.PrimaryParentTag = "";
                }
                else if (devInfor.SecondaryParentTag == tag)
                {
                    devInfor.SecondaryParentTag = "";
                }
            }

            // Group devices get the same treatment as field devices, because they also hold
            // primary and secondary parent tags.
            foreach (var GroupDevInfor in currentSubNet.GroupDevList)
            {
                if (GroupDevInfor.PrimaryParentTag == tag)
                {
                    GroupDevInfor.PrimaryParentTag = "";
                }
                else if (GroupDevInfor.SecondaryParentTag == tag)
                {
                    GroupDevInfor.SecondaryParentTag = "";
                }
            }
        }

        private void OnListViewBBRView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // GetItemAt returns null when the click is not on a row, and such clicks are ignored.
            ListViewItem item = ((ListView)sender).GetItemAt(e.X, e.Y);

            // Only a left-button double click on a row opens the editor.
            if (item != null && e.Button == MouseButtons.Left)
            {
                EditBBRByItem(item);
            }
        }

        /// <summary>
        /// EditBBRByItem
        /// </summary>
        /// <param name="item"></param>
        private void EditBBRByItem(ListViewItem item)
        {
            // The row position is saved because the edit rebuilds the list, which replaces every
            // row object.
            int index = item.Index;
            string tag = item.SubItems[(int)ColNum_BBR.TAG].Text;
            Subnet.BBR targetBBR = GetBBRFromTag(tag);

            if (targetBBR != null)
            {
                // The dialog's result is not needed here, since a cancelled edit leaves the list
                // unchanged.
                EditBBR(targetBBR, false);
            }

            // restore view
            if (index < listViewBBRView.Items.Count)
            {
                // Reselects the same position after the rebuild, if it still exists, and scrolls
                // it into view.
                listViewBBRView.Items[index].Selected = true;
                listViewBBRView.Items[index].EnsureVisible();
            }
        }

        /// <summary>
        /// EditBBR
        /// </summary>
        /// <param name="bbr"></param>
        /// <param name="isNewBBR"></param>
        private bool EditBBR(Subnet.BBR bbr, bool isNewBBR)
        {
            try
            {
                // The dialog edits the passed BBR object directly, together with the current data
                // and subnet. isNewBBR tells it whether the BBR is new.
                BBRSettingWnd wnd = new BBRSettingWnd(bbr, currentData, currentSubNet, isNewBBR, false);

                // cancel or apply
                if ((wnd != null) && (wnd.ShowDialog() == DialogResult.OK))
                {
                    // For an existing BBR the list is rebuilt here. For a new one,
                    // OnButtonAddBBR_Click first adds it to BBRList and then refreshes.
                    if (!isNewBBR)
                    {
                        UpdateBBRPageFromData();
                    }
                    // Returns true only when the dialog closes with OK.
                    return true;
                }
            }
            catch (OutOfMemoryException ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }

            // Reached when the dialog is cancelled or an out-of-memory error was logged.
            return false;
        }

        /// <summary>
        /// GetBBRTotalNum
        /// </summary>
        /// <returns></returns>
        private int GetBBRTotalNum()
        {
            // Counts BBRs across all subnets in currentData, including this one, for the overall
            // limit check.
            int totalNum = 0;

            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                totalNum += subnet.BBRList.Count;
            }

            return totalNum;
        }

        /// <summary>
        /// 检查设备数量
        /// </summary>
        /// <param name="comparedNum"></param>
        /// <param name="warningNum"></param>
        /// <param name="errorNum"></param>
        /// <param name="warningCode"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        private bool CheckNum(int comparedNum, int warningNum, int errorNum, int warningCode, int errorCode)
        {
            // The same message string is used for both the question and the error.
            string msg = CFGErrorHandler.GetErrorString(warningCode);

            // Counts from warningNum up to, but not including, errorNum ask the user; errorNum and
            // above are refused. For example, with warningNum 18 and errorNum 20: 17 returns true,
            // 18 and 19 depend on the answer, and 20 shows the error and returns false.
            if ((comparedNum >= warningNum) && (comparedNum < errorNum))
            {
                // Only an OK answer accepts the count; any other result refuses it.
                if (YFGWMessageBox.Show(MessageType.QUESTION, msg) == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (comparedNum >= errorNum)
            {
                YFGWMessageBox.Show(MessageType.ERROR, msg);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Get  BBR by Tag
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        private Subnet.BBR GetBBRFromTag(string tag)
        {
            // Searches only this subnet's BBRs and returns the first one whose tag matches.
            foreach (Subnet.BBR bbr in currentSubNet.BBRList)
            {
                if (bbr.BBRTag == tag)
                {
                    return bbr;
                }
            }

            // Null means no BBR in this subnet carries the tag.
            return null;
        }

        /// <summary>
        /// 添加具体行到listViewBBRView
        /// </summary>
        /// <param name="bbr"></param>
        private void LoadSingleItemForBBRListView(Subnet.BBR bbr)
        {
            // The default password flag is shown as text and the uint IP address as its string
            // form.
            string defaultPassword = StringFunc.GetStringFromBool(bbr.DefaultPasswordEnabled);
            string ip = CommonAlgorithm.GetStringFromUintIP(bbr.IPAddr);

            // The password column always shows the fixed mask, never the stored value. The NO
            // column starts as a blank placeholder.
            ListViewItem item = ListViewFunc.CreateItem(BalePropertiesForBBR(
                 " ",
                 bbr.BBRTag,
                 bbr.ModelType.ToString(),
                 StringFunc.GetDuocastGroupIDFromIndex(bbr.DuocastGroupIndex),
                 ip,
                 defaultPassword,
                 "********"
                 ));
            
            listViewBBRView.Items.Add(item);

            // The number is set after Add, because Index is only known once the row is in the
            // list. For example, the third row added gets "3".
            item.SubItems[(int)ColNum_BBR.NO].Text = (item.Index + 1).ToString();
        }

        /// <summary>
        /// Orders the values to match the BBR list's column order: NO, tag, model, duocast ID, IP,
        /// default password, password.
        /// </summary>
        private string[] BalePropertiesForBBR(string NO, string tag, string model, string groupID, string ipAddr, string defaultKeyON, string password)
        {
            return new string[] { NO, tag, model, groupID, ipAddr, defaultKeyON, password };
        }

        /// <summary>
        /// Click on btnAdd
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonAddFieldDev_Click(object sender, EventArgs e)
        {
            // Same flow as adding a BBR: set defaults, open the dialog, and add the device to the
            // subnet only on OK.
            try
            {
                // Set default values for new FieldDev
                Subnet.FieldDev newFieldDev = new Subnet.FieldDev();

                SetDefaultValuesForFieldDev(newFieldDev);

                // edit new FieldDev
                if (EditFieldDev(newFieldDev, true))
                {
                    // add to list and refresh listview
                    currentSubNet.FieldDevList.Add(newFieldDev);

                    // A new device starts as ENDDEVICE, so the subnet is marked changed only if
                    // the dialog set its role to ROUTER or ISA100_GW.
                    if ((newFieldDev.DevRole == CFGFieldDevRoles.ROUTER)
                    || (newFieldDev.DevRole == CFGFieldDevRoles.ISA100_GW))
                    {
                        if (!this.currentData.ParameterFor410Commond.ChangedSubnetIDList.Contains(this.currentSubNet.SubnetInfor.SubnetID))
                        {
                            this.currentData.ParameterFor410Commond.ChangedSubnetIDList.Add(this.currentSubNet.SubnetInfor.SubnetID);
                        }
                    }

                    // Rebuilds the rows so the new device appears with its number and any group
                    // suffix.
                    UpdateFieldDevPageFromData();
                }

                SetFieldDevWarningMsgVisible();
            }
            catch (OutOfMemoryException ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Checks, in order, the field device total across all subnets, this subnet's device count
        /// and this subnet's router count. The first non-zero code is shown in the warning label.
        /// </summary>
        private void SetFieldDevWarningMsgVisible()
        {
            int errorCode = 0;

            //check field dev num for 410
            errorCode = ToolAndSysNumCheckFunc.CheckFieldDevSysNumIn410(GetFieldDevTotalNum(), 0);

            if (errorCode == 0)
            {
                //check field dev num for Subnet
                errorCode = ToolAndSysNumCheckFunc.CheckFieldDevSysNumInSubnet(currentSubNet.FieldDevList.Count, 0);
            }
            // The router check counts both ROUTER and ISA100_GW roles, through GetRoutersNum.
            if (errorCode == 0)
            {
                //check RTnum for subnet
                errorCode = ToolAndSysNumCheckFunc.CheckRTSysNumInSubnet(GetRoutersNum(), 0);
            }

            if (errorCode == 0)
            {
                labelWarMsgForFieldDev.Visible = false;
            }
            else
            {
                string errString = CFGErrorHandler.GetErrorString(errorCode);
                labelWarMsgForFieldDev.Text = errString;
                labelWarMsgForFieldDev.Visible = true;
            }
        }

        private void OnButtonEditFieldDev_Click(object sender, EventArgs e)
        {
            // Edits only a single selection; Edit is disabled in the selection handler when more
            // than one row is selected.
            if (listViewFieldDevView.SelectedItems.Count == 1)
            {
                EditFieldDevByItem(listViewFieldDevView.SelectedItems[0]);
                listViewFieldDevView.SelectedItems.Clear();
            }
        }

        private void OnButtonDeleteFieldDev_Click(object sender, EventArgs e)
        {
            // Deletion goes ahead only when the confirmation through CFGErrorHandler.handle
            // returns true.
            if (listViewFieldDevView.SelectedItems.Count > 0 && CFGErrorHandler.handle((int)CFGErrorKind.WARNING_DELETE_CONFIRM))
            {
                // keep toptItem index
                int topItemIndex = listViewFieldDevView.TopItem.Index;

                foreach (ListViewItem item in listViewFieldDevView.SelectedItems)
                {
                    // The tag from the row may carry a "(group)" suffix, which
                    // GetFieldDevTagFromItem strips before the lookup.
                    string fieldDevTag = GetFieldDevTagFromItem(item);
                    Subnet.FieldDev targetFieldDev = GetFieldDevFromTag(fieldDevTag);

                    if (targetFieldDev == null)
                    {
                        continue;
                    }

                    // delete form fieldDevInfors
                    currentSubNet.FieldDevList.Remove(targetFieldDev);
                    // Clears references to the removed device in other devices' primary or
                    // secondary parent tags.
                    UpdateDateForPrimaryAndSecondary(targetFieldDev.DevTag);

                    item.Remove();
                    UpdateFieldDevPageFromData();

                    //标准版删除device时，需要在GroupDeviceList删除对应关系.
                    //需要判断device属于哪个group，然后把对应关系删除掉.
                    RemoveIODevFromGroupDev(targetFieldDev);

                    // The device's tag is then removed from areas, Modbus registers and Profinet
                    // parameters, as for a BBR.
                    AreaFunc.RemoveDevFromArea(fieldDevTag, ref currentData);

                    RemoveParameterFromModbusSetting(fieldDevTag);
                    RemoveParameterFromProfinetSetting(fieldDevTag);
                }
                // restore top index
                if (listViewFieldDevView.Items.Count > 0)
                {
                    // Scrolling to the last row first, then setting TopItem, brings the saved top
                    // row back when it still exists.
                    if (topItemIndex < listViewFieldDevView.Items.Count)
                    {
                        listViewFieldDevView.EnsureVisible(listViewFieldDevView.Items.Count - 1);
                        listViewFieldDevView.TopItem = listViewFieldDevView.Items[topItemIndex];
                        listViewFieldDevView.TopItem = listViewFieldDevView.Items[topItemIndex];
                    }
                }

                listViewFieldDevView.SelectedItems.Clear();
            }

            SetFieldDevWarningMsgVisible();
        }

        /// <summary>
        /// Removes the device's entry from the first group that lists its tag. The emptiness check
        /// runs after each group's scan, and the first empty group met is removed from the subnet,
        /// its icon is removed from every area, and the loop ends there.
        /// </summary>
        private void RemoveIODevFromGroupDev(Subnet.FieldDev dev)
        {
            bool isFind = false;
            foreach (Subnet.GroupDev groupDev in currentSubNet.GroupDevList)
            {
                if (isFind)
                {
                    break;
                }

                // The loop breaks right after Remove, so the list is not enumerated again after it
                // changes.
                foreach (Subnet.FieldDevDataForGroup fieldDev in groupDev.FieldDevList)
                {
                    if (dev.DevTag == fieldDev.DevTag)
                    {
                        isFind = true;
                        groupDev.FieldDevList.Remove(fieldDev);
                        break;
                    }
                }

                if (groupDev.FieldDevList.Count == 0)
                {
                    //如果一个group中的设备全部删除了
                    //此group也应当删除掉.
                    currentSubNet.GroupDevList.Remove(groupDev);
                    // An area's group icon is matched by the group name built from GroupID, and at
                    // most one icon per area is removed.
                    foreach (Area targetArea in currentData.GraphicEditor.AreaList)
                    {
                        foreach (Area.IconInfor icon in targetArea.GroupDevList)
                        {
                            if (icon.DevTag == CommonAlgorithm.GetGroupNameByGroupID(groupDev.GroupID))
                            {
                                targetArea.GroupDevList.Remove(icon);
                                break;
                            }
                        }
                    }
                    // Stops at once, because GroupDevList changed inside its own foreach.
                    break;
                }
            }
        }

        /// <summary>
        /// Remove parameter from modbus setting when delete BBR or Field device 
        /// </summary>
        /// <param name="devTag"></param>
        private void RemoveParameterFromModbusSetting(string devTag)
        {
            // Entries for the tag are removed from both the input register and the holding
            // register lists.
            SamplingDataFunc.DeleteModbusPageInfoByDevTag(devTag, this.currentData.ModebusConfiguration.InputRegisterList, false);
            SamplingDataFunc.DeleteModbusPageInfoByDevTag(devTag, this.currentData.ModebusConfiguration.HoldingRegisterList, false);
        }

        private void RemoveParameterFromProfinetSetting(string devTag)
        {
            // Removes Profinet parameter entries registered under the tag.
            SamplingDataFunc.DeleteProfinetSettingInfoByDevTag(devTag, this.currentData.ProfinetSetting.ParameterList, false);
        }

        private void OnListViewFieldDevView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same as the BBR list: a left double click on a row opens that device's editor, and
            // clicks on blank space are ignored.
            ListViewItem item = ((ListView)sender).GetItemAt(e.X, e.Y);

            if (item != null && e.Button == MouseButtons.Left)
            {
                EditFieldDevByItem(item);
            }
        }

        /// <summary>
        /// EditFieldDev
        /// </summary>
        /// <param name="fieldDev"></param>
        /// <param name="isNewFieldDev"></param>
        private bool EditFieldDev(Subnet.FieldDev fieldDev, bool isNewFieldDev)
        {
            try
            {
                // The dialog edits the passed device object directly. isNewFieldDev tells it
                // whether the device is new.
                FieldDevSettingWnd wnd = new FieldDevSettingWnd(fieldDev, currentData, currentSubNet, isNewFieldDev, false);

                // cancel or apply
                if ((wnd != null) && (wnd.ShowDialog() == DialogResult.OK))
                {
                    if (!isNewFieldDev)
                    {
                        // change primary/secondary device tag
                        if ((fieldDev.DevRole == CFGFieldDevRoles.GATEWAY)
                            || (fieldDev.DevRole == CFGFieldDevRoles.ENDDEVICE))
                        {
                            // When the edited device ends up as GATEWAY or ENDDEVICE, other
                            // devices that named it as primary or secondary parent have that
                            // reference cleared.
                            UpdateDateForPrimaryAndSecondary(fieldDev.DevTag);
                        }

                        UpdateFieldDevPageFromData();
                    }
                    // Returns true only when the dialog closes with OK. A new device is added to
                    // the list by the caller.
                    return true;
                }
            }
            catch (OutOfMemoryException ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }

            // Returned after a cancel or a logged out-of-memory error.
            return false;
        }

        /// <summary>
        /// EditFieldDevByItem
        /// </summary>
        /// <param name="item"></param>
        private void EditFieldDevByItem(ListViewItem item)
        {
            // The position is kept because the rebuild during the edit replaces all row objects.
            int index = item.Index;
            string tag = GetFieldDevTagFromItem(item);
            Subnet.FieldDev targetFieldDev = GetFieldDevFromTag(tag);

            if (targetFieldDev != null)
            {
                EditFieldDev(targetFieldDev, false);
            }

            // A role change can change the router count, so the warning is recomputed after every
            // edit, including cancelled ones.
            SetFieldDevWarningMsgVisible();

            // restore view
            if (index < listViewFieldDevView.Items.Count)
            {
                listViewFieldDevView.Items[index].Selected = true;
                listViewFieldDevView.Items[index].EnsureVisible();
            }
        }

        private string GetFieldDevTagFromItem(ListViewItem item)
        {
            // Rows of grouped devices show "tag(groupID)", and only the part before "(" is the
            // real tag. For example, "DEV004(3)" gives "DEV004".
            string tag = item.SubItems[(int)ColNum_FieldDev.TAG].Text;

            if (tag.Contains("(") && tag.Contains(")"))
            {
                return tag.Split('(')[0];
            }
            else
            {
                // A tag without both parentheses is returned as shown.
                return item.SubItems[(int)ColNum_FieldDev.TAG].Text;
            }
        }

        /// <summary>
        /// SetDefaultValuesForFieldDev
        /// </summary>
        /// <param name="fieldDev"></param>
        private void SetDefaultValuesForFieldDev(Subnet.FieldDev fieldDev)
        {
            // New devices get stack version 1, role ENDDEVICE, joining allowed, alerts on and
            // duocast off.
            const int defaultStackRev = 1;

            SetDefaultTagForFieldDev(fieldDev);

            fieldDev.DevRole = CFGFieldDevRoles.ENDDEVICE;
            fieldDev.StackVersion = defaultStackRev;
            fieldDev.NotJoinFlag = false;
            fieldDev.AlertEnabled = true;
            fieldDev.DuocastEnabled = false;
        }

        /// <summary>
        /// Set default tag for FieldDev
        /// </summary>
        /// <param name="fieldDev"></param>
        private void SetDefaultTagForFieldDev(Subnet.FieldDev fieldDev)
        {
            // Tries up to 600 tags, DEV001 to DEV600 with the base at 1, and checks every subnet.
            // If all are used, DevTag is not set here.
            for (int i = defaultFieldDevBaseID; i < defaultFieldDevBaseID + 600; i++)
            {
                string tempTag = "DEV" + i.ToString("d3");
                bool isUsed = false;

                foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
                {
                    if (isUsed)
                    {
                        break;
                    }

                    foreach (Subnet.FieldDev item in subnet.FieldDevList)
                    {
                        if (item.DevTag == tempTag)
                        {
                            isUsed = true;
                            break;
                        }
                    }
                }

                // The first tag not used in any subnet is assigned.
                if (false == isUsed)
                {
                    fieldDev.DevTag = tempTag;
                    break;
                }
            }
        }

        private int GetFieldDevTotalNum()
        {
            // Counts devices across all subnets, for the overall limit check.
            int totalNum = 0;

            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                totalNum += subnet.FieldDevList.Count;
            }

            return totalNum;
        }

        private int GetRoutersNum()
        {
            int num = 0;

            // Only this subnet's ROUTER and ISA100_GW devices are counted.
            foreach (Subnet.FieldDev dev in currentSubNet.FieldDevList)
            {
                if ((dev.DevRole == CFGFieldDevRoles.ROUTER)
                    || (dev.DevRole == CFGFieldDevRoles.ISA100_GW))
                {
                    num++;
                }
            }

            return num;
        }

        /// <summary>
        /// GetGroupIDForFieldDev
        /// </summary>
        /// <param name="devTag"></param>
        /// <returns></returns>
        private byte GetGroupIDForFieldDev(string devTag)
        {
            // Returns the ID of the first group in this subnet that lists the tag.
            foreach (Subnet.GroupDev groupDev in currentSubNet.GroupDevList)
            {
                foreach (Subnet.FieldDevDataForGroup dev in groupDev.FieldDevList)
                {
                    if (dev.DevTag == devTag)
                    {
                        return groupDev.GroupID;
                    }
                }
            }

            // 255 is returned when no group lists the tag, so a device marked as grouped but
            // listed in no group shows as "DEV004(255)".
            return 255;
        }

        /// <summary>
        /// 添加具体行到listViewFieldDevView
        /// </summary>
        /// <param name="fieldDev"></param>
        private void LoadSingleItemForFieldDevListView(Subnet.FieldDev fieldDev)
        {
            // Grouped devices show their group ID after the tag, and GetFieldDevTagFromItem strips
            // it off again on lookup.
            string tag = fieldDev.DevTag;

            // check join group or not
            if (fieldDev.IsBelongToSomeGroup == true)
            {
                tag += "(" + GetGroupIDForFieldDev(fieldDev.DevTag).ToString() + ")";
            }

            string eui64 = StringFunc.GetStringFromEUI64(fieldDev.EUI64);
            string devRole = StringFunc.GetStringFromFieldDevRole(fieldDev.DevRole);
            // The join key is masked, or shown blank when its string form is empty.
            string joinKey = SingleSubnetSetting.joinkeyInListView;

            if (StringFunc.GetStringFromJoinKey(fieldDev.Joinkey) == "")
            {
                joinKey = "";
            }
            
            ListViewItem item = ListViewFunc.CreateItem(BalePropertiesForFieldDev(
                " ",
                tag,
                eui64,
                joinKey,
                devRole,
                fieldDev.PrimaryParentTag,
                fieldDev.SecondaryParentTag
                ));

            // Devices flagged NotJoinFlag are drawn with a muted background and text so they stand
            // out from joining devices.
            if (fieldDev.NotJoinFlag)
            {
                item.BackColor = Color.FromArgb(223, 228, 232);
                item.ForeColor = Color.FromArgb(160, 176, 191);
            }

            // add item list
            listViewFieldDevView.Items.Add(item);

            // The row number can only be set once the row is in the list and has an index.
            item.SubItems[(int)ColNum_FieldDev.NO].Text = (item.Index + 1).ToString();
        }

        /// <summary>
        /// Orders the values to match the field device columns: NO, tag, EUI-64, join key, role,
        /// primary router, secondary router.
        /// </summary>
        private string[] BalePropertiesForFieldDev(string NO, string tag, string EUI64, string joinKey, string devRole, string primaryTag, string secondaryTag)
        {
            return new string[] { NO, tag, EUI64, joinKey, devRole, primaryTag, secondaryTag };
        }

        /// <summary>
        /// GetFieldDevFromTag
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        private Subnet.FieldDev GetFieldDevFromTag(string tag)
        {
            // Matches the plain tag without any group suffix, searching only this subnet.
            foreach (Subnet.FieldDev dev in currentSubNet.FieldDevList)
            {
                if (dev.DevTag == tag)
                {
                    return dev;
                }
            }

            return null;
        }
        /// <summary>
        /// OnButtonImportFile_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonImportFile_Click(object sender, EventArgs e)
        {
            // check
            int errorCode = 0;

            // file
            List<string> readInFileDevInfor = new List<string>();
            // target
            List<Subnet.FieldDev> inputList = new List<Subnet.FieldDev>();

            // step1 : select file
            OpenFileDialog openFile = new OpenFileDialog();
            // Only .ypif files are offered. The chosen folder is saved to
            // AppConst.lastOpenSavePath before the file is read.
            openFile.Filter = ".ypif|*.ypif";
            openFile.FileName = "*.ypif";
            openFile.Title = string.Format("Open {0} File...", "ypif");

            if (openFile.ShowDialog() == DialogResult.OK)
            {
                AppConst.lastOpenSavePath = Path.GetDirectoryName(openFile.FileName);
                // Read infor from file
                YPIF_FWMCHederInfo headerInfor = new YPIF_FWMCHederInfo();
                // A non-zero return from the file read skips the device dialog and the update
                // steps that follow, and is reported at the end.
                errorCode = FileIOMgr.ReadProvisioningFile(openFile.FileName,  ref headerInfor, ref readInFileDevInfor);
            }
            else
            {
                // Closing the file dialog without OK is recorded as CANCEL.
                errorCode = (int)CFGErrorKind.CANCEL;
            }

            // step2 : select and update target device
            if (errorCode == 0)
            {
                // The dialog takes the raw lines read from the file, and on OK gives back the
                // devices to apply through inputDevList.
                FieldDevProvisioningDevSettingWnd wnd = new FieldDevProvisioningDevSettingWnd(currentSubNet, readInFileDevInfor, currentData);

                // cancel or apply
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    inputList = wnd.inputDevList;
                }
                else
                {
                    errorCode = (int)CFGErrorKind.CANCEL;
                }
            }

            // step3 : modify target device
            if ((errorCode == 0) && (false == CheckProvisionintDevNum(inputList)))
            {
                // The count check shows its own error message when it fails, so the import is then
                // marked CANCEL.
                errorCode = (int)CFGErrorKind.CANCEL;
            }
            if (errorCode == 0)
            {
                // check
                int updateDevNum = 0;
                int addDevNum = 0;

                // Devices are matched by tag. For a device already in the subnet only EUI-64, join
                // key, provisioner name and time are copied, so its role and parents stay. Any
                // other device is added whole.
                foreach (Subnet.FieldDev inputDev in inputList)
                {
                    // Modify
                    bool isFind = false;
                    for (int i = 0; i < currentSubNet.FieldDevList.Count; i++)
                    {
                        if (currentSubNet.FieldDevList[i].DevTag == inputDev.DevTag)
                        {
                            currentSubNet.FieldDevList[i].EUI64 = inputDev.EUI64;
                            currentSubNet.FieldDevList[i].Joinkey = inputDev.Joinkey;
                            currentSubNet.FieldDevList[i].ProvisionerName = inputDev.ProvisionerName;
                            currentSubNet.FieldDevList[i].ProvisioningTime = inputDev.ProvisioningTime;
                            isFind = true;
                            updateDevNum++;
                            break;
                        }
                    }
                    // Add
                    if (!isFind)
                    {
                        currentSubNet.FieldDevList.Add(inputDev);
                        addDevNum++;

                        // As with manual adds, a new ROUTER or ISA100_GW device marks the subnet
                        // as changed, once per subnet ID.
                        if ((inputDev.DevRole == CFGFieldDevRoles.ROUTER)
                ||(inputDev.DevRole == CFGFieldDevRoles.ISA100_GW))
                        {
                            if (!this.currentData.ParameterFor410Commond.ChangedSubnetIDList.Contains(this.currentSubNet.SubnetInfor.SubnetID))
                            {
                                this.currentData.ParameterFor410Commond.ChangedSubnetIDList.Add(this.currentSubNet.SubnetInfor.SubnetID);
                            }
                        }
                    }
                }

                // Both counts go into the result message: for example, importing five devices of
                // which two tags already exist gives 2 updated and 3 added.
                UpdateFieldDevPageFromData();

                // show info
                YFGWMessageBox.Show(MessageType.INFORMATION, string.Format(CFGErrorHandler.GetErrorString((int)CFGErrorKind.WARNING_PROVISIONING_DEVICES_SUCCESSFULLY), updateDevNum, addDevNum) , "Import Result");
            }

            // Every path ends here with the final code: 0 after a successful import, CANCEL after
            // an abort, or the error from the file read.
            CFGErrorHandler.handle(errorCode);

            SetFieldDevWarningMsgVisible();

            // Clears any selection left from before the import.
            listViewFieldDevView.SelectedItems.Clear();
        }

        private bool CheckProvisionintDevNum(List<Subnet.FieldDev> inputList)
        {
            // Only devices whose tags are not yet in this subnet count as additions, since matched
            // tags are updated in place. For example, five imported devices of which two exist
            // count as 3 added; any routers among those 3 are also counted separately.
            bool retValue = true;
            // caculate redundancy
            int redundancyDevNumForAll = 0;
            int redundancyRouterNumForAll = 0;

            foreach (Subnet.FieldDev inputDev in inputList)
            {
                // caculate redundancy
                bool isFind = false;
                for (int i = 0; i < currentSubNet.FieldDevList.Count; i++)
                {
                    if (currentSubNet.FieldDevList[i].DevTag == inputDev.DevTag)
                    {
                         isFind = true;
                         break;
                    }
                }
                // Add
                if (!isFind)
                {
                    redundancyDevNumForAll ++;
                    if((inputDev.DevRole == CFGFieldDevRoles.ROUTER)
                        ||(inputDev.DevRole == CFGFieldDevRoles.ISA100_GW))
                    {
                        redundancyRouterNumForAll ++;
                    }
                }
            }
            // check dev num
            int errorNum = 0;

            //check dev num for 410
            errorNum = ToolAndSysNumCheckFunc.CheckFieldDevToolNumIn410(GetFieldDevTotalNum(), redundancyDevNumForAll);
            // Checks the overall device total, then this subnet's device count, then its router
            // count, each with the pending additions. The first failure stops the checks.
            if (errorNum == 0)
            {
                //check dev num for subnet
                errorNum = ToolAndSysNumCheckFunc.CheckFieldDevToolNumInSubnet(currentSubNet.FieldDevList.Count, redundancyDevNumForAll);
            }
            if (errorNum == 0)
            {
                // check subnet router num
                errorNum = ToolAndSysNumCheckFunc.CheckRTToolNumInSubnet(GetRoutersNum(), redundancyRouterNumForAll);
            }
            if (errorNum != 0)
            {
                // show error msg
                string errString = CFGErrorHandler.GetErrorString(errorNum);
                // The error message appears here, and the caller only sees false.
                YFGWMessageBox.Show(MessageType.ERROR, errString);

                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// UpdateNOForListView
        /// </summary>
        /// <param name="ctrlLv"></param>
        private void UpdateNOForListView(ListView ctrlLv)
        {
            // Renumbers the NO column 1..n in the current order. For example, after the second of
            // four rows is deleted, the rest read 1, 2, 3.
            for (int i = 0; i < ctrlLv.Items.Count; i++)
            {
                // update index
                ctrlLv.Items[i].SubItems[(int)ColNum_BBR.NO].Text = (i + 1).ToString();
            }
        }

        private void OnTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entering the BBR or Field Devices tab renumbers its rows and clears any selection;
            // other tabs need nothing.
            switch (tabControl1.SelectedIndex)
            {
                case (int)SingleSubnePageIndex.BBR_PAGE:
                    {
                        // refresh list items sort sequence
                        this.UpdateNOForListView(listViewBBRView);
                        this.listViewBBRView.SelectedItems.Clear();
                        break;
                    }
                case (int)SingleSubnePageIndex.FIELD_DEVICE_PAGE:
                    {
                        // refresh list items sort sequence
                        this.UpdateNOForListView(listViewFieldDevView);
                        this.listViewFieldDevView.SelectedItems.Clear();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// listViewFieldDevView_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewFieldDevView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit is enabled for zero or one selected row and disabled for more. The Edit click
            // still acts only on exactly one row.
            if (listViewFieldDevView.SelectedItems.Count > 1)
            {
                buttonEditFieldDev.Enabled = false;
            }
            else
            {
                buttonEditFieldDev.Enabled = true;
            }
        }

        /// <summary>
        /// listViewBBRView_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewBBRView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for the BBR list: more than one selected row disables Edit.
            if (listViewBBRView.SelectedItems.Count > 1)
            {
                buttonEditBBR.Enabled = false;
            }
            else
            {
                buttonEditBBR.Enabled = true;
            }
        }
    }
}
