/*
 * Shows a configuration's sampling settings as a flat, sorted, virtual list view, with one row per
 * parameter, and lets the user add, edit or delete them. UpdateGUIFromData keeps a reference to
 * the shared LocalData and rebuilds a string cache from its setting objects. The list view's
 * virtual mode then pulls each row from that cache by index. Add, edit and delete change LocalData
 * in place, through a dialog or by direct removal, then rebuild the cache, resize the view and
 * re-run the publication limit checks that drive the warning label. Mouse handlers widen any
 * selection so that it covers whole groups of rows sharing one device tag, the text before the
 * first dot of the row name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator {
    public class SamplingConfigurationSetting : UserControl, IUCPage {
        /// <summary>
        /// Shared configuration passed in by UpdateGUIFromData; the edit dialog and the delete
        /// handler change it in place, and every other method reads from it, so it must be set
        /// before any handler runs.
        /// </summary>
        private LocalData currentData = null;
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Button buttonDelete;
        private Button buttonEdit;
        private Button buttonAdd;
        private MultiSelectListView listViewDataView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader4;
        private Label labelWarningMsg;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        /// <summary>
        /// Row cache for the virtual list view: one entry per parameter of every setting object,
        /// sorted by row name. A row index in the view is an index into this list, so the list must
        /// be rebuilt and VirtualListSize reset together.
        /// </summary>
        private System.Collections.Generic.List<SamplingDataForVirtualMode> samplingDataList = new List<SamplingDataForVirtualMode>();
        public SamplingConfigurationSetting() {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the cache is rebuilt before the view is resized, so that
        /// RetrieveVirtualItem never indexes past the list. Exceptions are logged and not rethrown,
        /// so a failure leaves the page partly refreshed.
        /// </summary>
        public void UpdateGUIFromData(LocalData data) {
            try {
                currentData = data;
                UpdateSamplingDataListForVirtualMode();
                UpdateSamplingDataListView();
                SetWarningMsgVisible();
                listViewDataView.SelectedIndices.Clear();
            } catch (Exception e) {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(e.Message, LogLevel.ERROR);
                Logger.Putlog(e.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Flattens every setting object into its per-parameter rows, then sorts them. Sorting is
        /// what makes rows of one device tag contiguous, which the selection helpers depend on.
        /// </summary>
        private void UpdateSamplingDataListForVirtualMode() {
            samplingDataList.Clear();
            foreach (SamplingConfigurationSettingData.SettingObjectData settingData in currentData.SamplingConfiguration.SettingObjectList) {
                foreach (SamplingDataForVirtualMode virtualData in GetVirtualDataFromSettingData(settingData)) {
                    samplingDataList.Add(virtualData);
                }
            }
            SortForSamplingList();
        }

        /// <summary>
        /// Setting VirtualListSize to the cache count and invalidating makes the control request
        /// rows again through OnListViewDataView_RetrieveVirtualItem; call it only after the cache
        /// is rebuilt.
        /// </summary>
        public void UpdateSamplingDataListView() {
            listViewDataView.VirtualListSize = samplingDataList.Count;
            listViewDataView.Invalidate();
        }

        /// <summary>
        /// Hands back the same LocalData reference that was received, because all edits were
        /// already made on that object.
        /// </summary>
        public void UpdateDataFromGUI(ref LocalData data) {
            try {
                data = currentData;

            } catch (Exception e) {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(e.Message, LogLevel.ERROR);
                Logger.Putlog(e.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Always passes; the limit checks in SetWarningMsgVisible only show a warning and never
        /// block.
        /// </summary>
        public bool ErrorCheck() {
            return true;
        }

        /// <summary>
        /// Runs the limit checks in a fixed order and shows the message for the first failing code.
        /// The order is CO count, DO count, total publications, the Profinet-enabled publication
        /// limit (only when the port is not DISABLED) and then each subnet. The subnet loop stops
        /// at the first failing subnet. When every check passes, the label is hidden.
        /// </summary>
        private void SetWarningMsgVisible() {
            int ret = (int)ErrorCheckCode.OK;
            float num = ErrorCheckFunc.GetPublicationNumIn410(currentData.SamplingConfiguration.SettingObjectList);
            int CONum = 0, DONum = 0;
            // Both counters start at zero here because GetCOAndDONumIn410 adds to the values
            // passed in rather than resetting them.
            GetCOAndDONumIn410(ref CONum, ref DONum);

            ret = ToolAndSysNumCheckFunc.CheckCOSysNumIn410(CONum, 0);
            if (ret == (int)ErrorCheckCode.OK) {
                ret = ToolAndSysNumCheckFunc.CheckDOSysNumIn410(DONum, 0);
            }
            if (ret == (int)ErrorCheckCode.OK) {
                ret = ToolAndSysNumCheckFunc.CheckPublishSysNumIn410(num, 0.0f, ErrorCheckFunc.GetCOAndDoNum(currentData));
            }
            if ((ret == (int)ErrorCheckCode.OK) && (currentData.ProfinetSetting.Port != ProfinetPort.DISABLED)) {
                ret = ToolAndSysNumCheckFunc.CheckPublishNumIn410WhenProfinetEnabled(num, 0.0f);
            }
            if (ret == (int)ErrorCheckCode.OK) {
                foreach (Subnet subnet in currentData.ISANetwork.SubnetList) {
                    ret = ToolAndSysNumCheckFunc.CheckPublishSysNumInSubnet(ErrorCheckFunc.GetPublicationNumInSubnet(subnet.SubnetInfor.SubnetID, currentData.SamplingConfiguration.SettingObjectList, currentData), 0.0f);
                    if (ret != (int)ErrorCheckCode.OK) {
                        break;
                    }
                }
            }

            if (ret != (int)ErrorCheckCode.OK) {
                string message = CFGErrorHandler.GetErrorString(ret);
                labelWarningMsg.Text = message;
                labelWarningMsg.Visible = true;
            } else {
                labelWarningMsg.Visible = false;
            }
        }

        /// <summary>
        /// Counts setting objects by the object type that SamplingDataFunc resolves. Type 0x0004
        /// adds to CONum and 0x0005 adds to DONum, and any other type is ignored. For example,
        /// types 4, 5 and 4 give CONum 2 and DONum 1.
        /// </summary>
        private void GetCOAndDONumIn410(ref int CONum, ref int DONum) {
            foreach (SamplingConfigurationSettingData.SettingObjectData settingObject in currentData.SamplingConfiguration.SettingObjectList) {
                cfObjsForDB objFromSettingOBJ = SamplingDataFunc.GetObjectInfoFormSettingOBJ(settingObject, currentData);
                if (objFromSettingOBJ.nObjtype == 0x0004) {
                    CONum = CONum + 1;
                } else if (objFromSettingOBJ.nObjtype == 0x0005) {
                    DONum = DONum + 1;
                }
            }
        }

        private void OnButtonAdd_Click(object sender, EventArgs e) {
            try {

                // A new empty list for the dialog to fill; this local shadows the cache field of
                // the same name.
                List<SamplingConfigurationSettingData.SettingObjectData> samplingDataList = new List<SamplingConfigurationSettingData.SettingObjectData>();
                // Opens the dialog in new-data mode with fixed identifier values and revision 1/1;
                // its result is not checked.
                EditSingleSamplingData(samplingDataList, true, "WELBETOR", "YTA", 0x0001, 0x01);
                // The view is rebuilt whether the dialog was confirmed or cancelled, so it
                // reflects whatever the dialog left in currentData.
                UpdateSamplingDataListForVirtualMode();
                UpdateSamplingDataListView();
                SetWarningMsgVisible();
            } catch (OutOfMemoryException ex) {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
            // Deselects every row after the action so that no stale multi-row selection remains.
            for (int i = 0; i < listViewDataView.Items.Count; i++) {
                listViewDataView.Items[i].Selected = false;
            }
        }

        private void OnButtonEdit_Click(object sender, EventArgs e) {
            // Only the first selected row is passed on; EditSingleSamplingDataByItem finds the
            // rest of its device group itself.
            if (listViewDataView.SelectedIndices.Count > 0) {
                EditSingleSamplingDataByItem(listViewDataView.Items[listViewDataView.SelectedIndices[0]]);
            }
            for (int i = 0; i < listViewDataView.Items.Count; i++) {
                listViewDataView.Items[i].Selected = false;
            }
        }

        private void OnButtonDelete_Click(object sender, EventArgs e) {
            // Proceeds only when rows are selected and the confirmation for code 606 returns true.
            if ((listViewDataView.SelectedIndices.Count > 0) &&
                (CFGErrorHandler.handle(606)))
            {
                // Distinct device tags of the selected rows; these decide which setting objects
                // are removed.
                List<string> usedDevTag = new List<string>();
                for (int i = listViewDataView.SelectedIndices.Count - 1; i >= 0; i--) {
                    ListViewItem item = listViewDataView.Items[listViewDataView.SelectedIndices[i]];
                    string devTag = item.SubItems[0].Text.Split('.')[0];
                    if (!usedDevTag.Contains(devTag)) {
                        usedDevTag.Add(devTag);
                    }

                    // Removes Modbus input and holding registers, and Profinet parameters, that
                    // refer to exactly this row name, so that no other page keeps pointing at
                    // deleted sampling data.
                    UpdateModbusPage(item.SubItems[0].Text, currentData.ModebusConfiguration.InputRegisterList);
                    UpdateModbusPage(item.SubItems[0].Text, currentData.ModebusConfiguration.HoldingRegisterList);
                    UpdateProfinetPage(item.SubItems[0].Text, item.SubItems[1].Text, currentData.ProfinetSetting.ParameterList);
                }

                // Removes every setting object whose tag was collected, so deleting one row
                // deletes all rows of that device. Walking backwards keeps RemoveAt from shifting
                // entries that have not been checked yet.
                for (int i = currentData.SamplingConfiguration.SettingObjectList.Count - 1; i >= 0; i--) {
                    if (usedDevTag.Contains(currentData.SamplingConfiguration.SettingObjectList[i].DevTag)) {
                        currentData.SamplingConfiguration.SettingObjectList.RemoveAt(i);
                    }
                }


                // Rebuilds the cache and view from the reduced list before checking limits again.
                UpdateSamplingDataListForVirtualMode();
                UpdateSamplingDataListView();
                SetWarningMsgVisible();

                listViewDataView.SelectedIndices.Clear();
            }

            for (int i = 0; i < listViewDataView.Items.Count; i++) {
                listViewDataView.Items[i].Selected = false;
            }
        }

        /// <summary>
        /// Removes every register whose parameter text equals the row name exactly, using an
        /// ordinal, case-sensitive compare. The walk runs backwards so that removals do not skip
        /// entries.
        /// </summary>
        private void UpdateModbusPage(string parameter, List<ModebusConfigurationSettingData.RegisterData> registerList) {
            for (int i = registerList.Count - 1; i >= 0; i--) {
                if (string.Compare(registerList[i].parameter, parameter) == 0) {
                    registerList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Removes a matching parameter only when the row direction fits the Profinet type: WRITE
        /// rows remove OUTPUT parameters and READ rows remove INPUT ones. A name match with the
        /// other type is kept. The direction is compared by enum name, as it was rendered into the
        /// row text.
        /// </summary>
        private void UpdateProfinetPage(string parameter, string rwType, List<ProfinetSettingData.ProfinetParamData> paramList) {
            for (int i = paramList.Count - 1; i >= 0; i--) {
                if (string.Compare(paramList[i].ParameterName, parameter) == 0) {
                    if ((rwType == CFGSamplingDataType.WRITE.ToString()) && (paramList[i].ParameterType == ProfinetParamType.OUTPUT)) {
                        paramList.RemoveAt(i);
                    } else if ((rwType == CFGSamplingDataType.READ.ToString()) && (paramList[i].ParameterType == ProfinetParamType.INPUT)) {
                        paramList.RemoveAt(i);
                    }
                }
            }
        }
        //Edit Clicked Item in the Sampling Data List
        private void OnListViewDataView_MouseDoubleClick(object sender, MouseEventArgs e) {
            // A double-click edits only when the current selection lies within one device tag; the
            // row under the pointer, not the selection, is then edited.
            if (e.Button == MouseButtons.Left && isEditAllowed()) {
                ListViewItem item = ((ListView)sender).GetItemAt(e.X, e.Y);
                if (item != null) {
                    EditSingleSamplingDataByItem(item);
                }
            }
        }

        /// <summary>
        /// Rebuilds the setting objects behind a row from its visible text. It takes the tag from
        /// column 0 and the vendor, model and revisions from columns 5 to 8, then matches each
        /// setting object on tag and CF identity. The revisions must parse as numbers; otherwise
        /// Parse throws. The result has no repeated objects, and null is returned only for a null
        /// item.
        /// </summary>
        private List<SamplingConfigurationSettingData.SettingObjectData> GetSettingDataByItem(ListViewItem item) {
            if (null != item) {
                List<SamplingConfigurationSettingData.SettingObjectData> ret = new List<SamplingConfigurationSettingData.SettingObjectData>();
                string devTag = item.SubItems[0].Text.Split('.')[0];
                string vendor = item.SubItems[5].Text;
                string model = item.SubItems[6].Text;
                ushort nDevRev = ushort.Parse(item.SubItems[7].Text);
                byte ncfRev = byte.Parse(item.SubItems[8].Text);

                foreach (var settingObject in currentData.SamplingConfiguration.SettingObjectList) {
                    if (SamplingDataFunc.IsSettingObjBelongToCF(settingObject, vendor, model, nDevRev, ncfRev) &&
                        settingObject.DevTag == devTag)
                    {
                        if (!ret.Contains(settingObject)) {
                            ret.Add(settingObject);
                        }
                    }
                }
                return ret;
            }
            return null;
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK. Only OutOfMemoryException is caught,
        /// so other exceptions reach the caller.
        /// </summary>
        private bool EditSingleSamplingData(List<SamplingConfigurationSettingData.SettingObjectData> sampDataList, bool isNewData, string vendor, string model, ushort nDevRev, byte ncfRev) {
            try {
                SamplingDataSettingWnd sampSetWnd = new SamplingDataSettingWnd(currentData, sampDataList, isNewData, vendor, model, nDevRev, ncfRev);
                if ((null != sampSetWnd) && (sampSetWnd.ShowDialog() == DialogResult.OK)) {
                    return true;
                }
            } catch (OutOfMemoryException ex) {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
            return false;
        }

        // Edit Selected Sampling Data
        private void EditSingleSamplingDataByItem(ListViewItem item) {
            if (null != item) {
                int startIndex = -1;
                int endIndex = -1;
                // The group's row range is taken before the edit, because the rebuild afterwards
                // can reorder or resize the cache.
                GetStartAndEndIndexForSameDevTag(item, ref startIndex, ref endIndex);
                string devTag = GetDevTagFromString(item.SubItems[0].Text);

                List<SamplingConfigurationSettingData.SettingObjectData> sampDataList = GetSettingDataByItem(item);
                if (null != sampDataList) {
                    ushort nDevRev = ushort.Parse(item.SubItems[7].Text);
                    byte ncfRev = byte.Parse(item.SubItems[8].Text);
                    if (EditSingleSamplingData(sampDataList, false, item.SubItems[5].Text, item.SubItems[6].Text, nDevRev, ncfRev)) {
                        UpdateSamplingDataListForVirtualMode();
                        UpdateSamplingDataListView();
                        // The range stays -1 when the group reaches the last row, and reselection
                        // is then skipped.
                        if (startIndex != -1 && endIndex != -1) {
                            SelectItemBySameDevTag(devTag, startIndex, endIndex);
                        }
                    }
                }
                // Runs even when the dialog was cancelled.
                SetWarningMsgVisible();
            }
        }

        private void LoadSingleItemForSamplingDataListView(SamplingConfigurationSettingData.SettingObjectData settingData, bool isTagExist) {
            cfFiles cf = SamplingDataFunc.GetCFFileFromSettingOBJ(settingData, currentData);
            cfObjsForDB objInfo = SamplingDataFunc.GetObjectInfoFormSettingOBJ(settingData, currentData);
            CFGSamplingDataType type = SamplingDataFunc.GetSamplingDataTypeByObjName(objInfo.objName, objInfo.Attrname, objInfo.nObjtype);
            foreach (SamplingConfigurationSettingData.ParameterData param in settingData.ParameterList) {
                cfObjsForDB samplingObj = SamplingDataFunc.GetObjectInfoFormPara(settingData, param, currentData);
                string tapid = CommonAlgorithm.GetStringFromTSAPID(samplingObj.nTSAPID);
                string name = settingData.DevTag + "." + tapid + "." + samplingObj.objName + "." + samplingObj.Attrname;
                string retryMode = "x1";
                if (settingData.RetryMode == CFGSamplingDataRetryMode.ONCE) {
                    retryMode = "x2";
                } else if (settingData.RetryMode == CFGSamplingDataRetryMode.THREE) {
                    retryMode = "x4";
                } else if (settingData.RetryMode == CFGSamplingDataRetryMode.SEVEN) {
                    retryMode = "x8";
                }

                float ShowPublicationPeriod = settingData.PublicationPeriod;
                if (settingData.PublicationPeriod == -4) {
                    ShowPublicationPeriod = 0.25f;
                } else if (settingData.PublicationPeriod == -2) {
                    ShowPublicationPeriod = 0.5f;
                }

                ListViewItem newItem = ListViewFunc.CreateItem(BalePropertiesForData(name,
                                                                                     type.ToString(),
                                                                                     ShowPublicationPeriod.ToString(),
                                                                                     settingData.StaleLimit.ToString(),
                                                                                     retryMode,
                                                                                     cf.vendor,
                                                                                     cf.model,
                                                                                     cf.nDevRev.ToString(),
                                                                                     cf.nCfRev.ToString()));
                if (false == isTagExist) {
                    newItem.Font = new System.Drawing.Font(newItem.Font, FontStyle.Bold);
                    newItem.ForeColor = Color.Red;
                }
                listViewDataView.Items.Add(newItem);
            }
        }

        /// <summary>
        /// The array order here fixes the column order, and GetSettingDataByItem reads columns 5 to
        /// 8 by position, so both must change together.
        /// </summary>
        private string[] BalePropertiesForData(string dataName, string dataType, string period, string staleLimit, string retryMode, string vendor, string model, string devRev, string cfRev) {
            return new string[] { dataName, dataType, period, staleLimit, retryMode, vendor, model, devRev, cfRev };
        }

        /// <summary>
        /// Virtual mode requests each visible row here; ItemIndex is within VirtualListSize, which
        /// equals the cache count. Rows whose device tag fails CheckDevTagIsValidForSamplingDataGUI
        /// are drawn bold and red.
        /// </summary>
        private void OnListViewDataView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
            int i = e.ItemIndex;
            SamplingDataForVirtualMode samplingData = samplingDataList[i];
            ListViewItem item = ListViewFunc.CreateItem(BalePropertiesForData(samplingData.samplingData,
                                                                              samplingData.dateType,
                                                                              samplingData.period,
                                                                              samplingData.staleLimit,
                                                                              samplingData.retryMode,
                                                                              samplingData.vendor,
                                                                              samplingData.model,
                                                                              samplingData.devRev,
                                                                              samplingData.cfRev));
            if (false == SamplingDataFunc.CheckDevTagIsValidForSamplingDataGUI(samplingData.samplingData.Split('.')[0], currentData)) {
                item.Font = new System.Drawing.Font(item.Font, FontStyle.Bold);
                item.ForeColor = Color.Red;
            }
            e.Item = item;
        }


        /// <summary>
        /// Produces one row per parameter of a setting object. The CF file, object info and
        /// read/write type are resolved once, and the row name is built per parameter as
        /// tag.TSAPID.object.attribute.
        /// </summary>
        private List<SamplingDataForVirtualMode> GetVirtualDataFromSettingData(SamplingConfigurationSettingData.SettingObjectData settingData) {
            List<SamplingDataForVirtualMode> ret = new List<SamplingDataForVirtualMode>();

            cfFiles cf = SamplingDataFunc.GetCFFileFromSettingOBJ(settingData, currentData);
            cfObjsForDB objInfo = SamplingDataFunc.GetObjectInfoFormSettingOBJ(settingData, currentData);
            CFGSamplingDataType type = SamplingDataFunc.GetSamplingDataTypeByObjName(objInfo.objName, objInfo.Attrname, objInfo.nObjtype);
            foreach (SamplingConfigurationSettingData.ParameterData param in settingData.ParameterList) {
                SamplingDataForVirtualMode virtualData = new SamplingDataForVirtualMode();

                cfObjsForDB samplingObj = SamplingDataFunc.GetObjectInfoFormPara(settingData, param, currentData);
                string tapid = CommonAlgorithm.GetStringFromTSAPID(samplingObj.nTSAPID);
                string name = settingData.DevTag + "." + tapid + "." + samplingObj.objName + "." + samplingObj.Attrname;
                // RetryMode is shown as a multiplier of attempts: ONCE gives x2, THREE x4 and
                // SEVEN x8, and any other value x1.
                string retryMode = "x1";
                if (settingData.RetryMode == CFGSamplingDataRetryMode.ONCE) {
                    retryMode = "x2";
                } else if (settingData.RetryMode == CFGSamplingDataRetryMode.THREE) {
                    retryMode = "x4";
                } else if (settingData.RetryMode == CFGSamplingDataRetryMode.SEVEN) {
                    retryMode = "x8";
                }

                // Only -2 maps to a fraction, 0.5. Values from 0 to 3600 are shown as they are,
                // and anything else, including -4, is shown as 0. For example, -2 gives "0.5", 10
                // gives "10" and -4 gives "0".
                float period = 0;
                if (settingData.PublicationPeriod == -2) {
                    period = 0.5f;
                } else if ((settingData.PublicationPeriod >= 0) && (settingData.PublicationPeriod <= 3600)) {
                    period = settingData.PublicationPeriod;
                } else {
                    period = 0;
                }

                virtualData.samplingData = name;
                virtualData.dateType = type.ToString();
                virtualData.period = period.ToString();
                virtualData.staleLimit = settingData.StaleLimit.ToString();
                virtualData.retryMode = retryMode;
                virtualData.vendor = cf.vendor;
                virtualData.model = cf.model;
                virtualData.devRev = cf.nDevRev.ToString();
                virtualData.cfRev = cf.nCfRev.ToString();

                ret.Add(virtualData);
            }
            return ret;
        }

        /// <summary>
        /// Returns the text before the first dot, or the whole string if there is none.
        /// </summary>
        private string GetDevTagFromString(string str) {
            return str.Split('.')[0];
        }

        /// <summary>
        /// An exchange sort with an ordinal compare on row names. All names starting with "A." sort
        /// next to each other, so every device group ends up contiguous. For example, "A-x", "A.y",
        /// "A1.z" sort as "A-x", "A.y", "A1.z", because '-' &lt; '.' &lt; '1'.
        /// </summary>
        private void SortForSamplingList() {
            for (int i = 0; i < samplingDataList.Count; i++) {
                for (int j = i + 1; j < samplingDataList.Count; j++) {
                    if (string.Compare(samplingDataList[i].samplingData, samplingDataList[j].samplingData, StringComparison.Ordinal) > 0) {
                        SamplingDataForVirtualMode temp = samplingDataList[i];
                        samplingDataList[i] = samplingDataList[j];
                        samplingDataList[j] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the clicked row's selection state to its neighbours, first downward and then
        /// upward. Each walk stops at the first row with another tag or one already in that state.
        /// For example, with tags A,A,B,B and row 2 selected, row 3 becomes selected and the upward
        /// walk stops at row 1.
        /// </summary>
        private void SelectItemBySameDevTag(ListViewItem item) {
            if (null != item) {
                string devTag = GetDevTagFromString(item.SubItems[0].Text);
                for (int i = item.Index + 1; i < samplingDataList.Count; i++) {
                    string tempDevTag = GetDevTagFromString(samplingDataList[i].samplingData);
                    if (devTag == tempDevTag && listViewDataView.Items[i].Selected != item.Selected) {
                        listViewDataView.Items[i].Selected = item.Selected;
                    } else {
                        break;
                    }
                }
                for (int i = item.Index - 1; i >= 0; i--) {
                    string tempDevTag = GetDevTagFromString(samplingDataList[i].samplingData);
                    if (devTag == tempDevTag && listViewDataView.Items[i].Selected != item.Selected) {
                        listViewDataView.Items[i].Selected = item.Selected;
                    } else {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Walks forward from the first selected row and widens each selected row to its whole
        /// device group, then jumps past that group. An end of -1 means the group runs to the last
        /// row. For example, with tags A,A,B,B,B and row 3 selected, rows 2 to 4 become selected.
        /// </summary>
        private void SelectItemByCurrentClickSelection() {
            if (listViewDataView.SelectedIndices.Count > 0) {
                int index = listViewDataView.SelectedIndices[0];
                while (index < listViewDataView.Items.Count) {
                    if (listViewDataView.Items[index].Selected) {
                        int startIndex = -1;
                        int endIndex = -1;
                        GetStartAndEndIndexForSameDevTag(listViewDataView.Items[index], ref startIndex, ref endIndex);
                        if (startIndex == -1) {
                            startIndex = index;
                        }
                        if (endIndex == -1) {
                            endIndex = listViewDataView.Items.Count - 1;
                        }

                        for (int j = startIndex; j <= endIndex; j++) {
                            if (!listViewDataView.Items[j].Selected) {
                                listViewDataView.Items[j].Selected = true;
                            }
                        }

                        index = endIndex + 1;
                    } else {
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// During a drag, rows from the top down to the first selected row are selected only if
        /// they share its tag, and all other rows there are cleared. Rows from the last selected
        /// row to the end are handled the same way. Rows between first and last are left as they
        /// are. The list is read from both the view and the cache, which share indices.
        /// </summary>
        private void SelectItemByCurrentDragSelection() {
            if (listViewDataView.SelectedIndices.Count > 0) {
                int first = listViewDataView.SelectedIndices[0];
                int last = listViewDataView.SelectedIndices[listViewDataView.SelectedIndices.Count - 1];
                Logger.Putlog("First " + first + " lastindex " + last, LogLevel.ERROR);

                string firstDevTag = GetDevTagFromString(listViewDataView.Items[first].SubItems[0].Text);
                for (int i = first; i >= 0; i--) {
                    string tempDevTag = GetDevTagFromString(samplingDataList[i].samplingData);
                    if (firstDevTag == tempDevTag) {
                        listViewDataView.Items[i].Selected = true;
                    } else {
                        listViewDataView.Items[i].Selected = false;
                    }
                }
                string lastDevTag = GetDevTagFromString(listViewDataView.Items[last].SubItems[0].Text);
                for (int i = last; i < samplingDataList.Count; i++) {
                    string tempDevTag = GetDevTagFromString(samplingDataList[i].samplingData);
                    if (lastDevTag == tempDevTag) {
                        listViewDataView.Items[i].Selected = true;
                    } else {
                        listViewDataView.Items[i].Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// True only when the first and last selected rows share a tag; because groups are
        /// contiguous, the selection then covers a single device.
        /// </summary>
        private bool isEditAllowed() {
            if (listViewDataView.SelectedIndices.Count > 0) {
                int first = listViewDataView.SelectedIndices[0];
                int last = listViewDataView.SelectedIndices[listViewDataView.SelectedIndices.Count - 1];
                if (GetDevTagFromString(listViewDataView.Items[first].SubItems[0].Text) != GetDevTagFromString(listViewDataView.Items[last].SubItems[0].Text)) {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces the selection with the rows of devTag inside the range. The bound check against
        /// the cache count covers a list that shrank during the edit.
        /// </summary>
        private void SelectItemBySameDevTag(string devTag, int startIndex, int endIndex) {
            listViewDataView.SelectedIndices.Clear();
            for (int i = startIndex; i <= endIndex; i++) {
                if (i < samplingDataList.Count) {
                    string tempDevTag = GetDevTagFromString(samplingDataList[i].samplingData);
                    if (devTag == tempDevTag) {
                        listViewDataView.Items[i].Selected = true;
                        listViewDataView.SelectedIndices.Add(i);
                    } else {
                        listViewDataView.Items[i].Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the row range of the item's device group by scanning down for the first different
        /// tag and up for the previous one. For example, with tags A,B,B,C and item 1, end is 2 and
        /// start is 1. End stays -1 when the group reaches the last row.
        /// </summary>
        private void GetStartAndEndIndexForSameDevTag(ListViewItem item, ref int startIndex, ref int endIndex) {
            startIndex = -1;
            endIndex = -1;

            string devTag = GetDevTagFromString(item.SubItems[0].Text);
            for (int i = item.Index; i < samplingDataList.Count; i++) {
                string tempDevTag = GetDevTagFromString(samplingDataList[i].samplingData);
                if (devTag != tempDevTag) {
                    endIndex = i - 1;
                    break;
                }
            }
            // Reaching row 0 with the same tag makes start 0.
            for (int i = item.Index; i >= 0; i--) {
                string tempDevTag = GetDevTagFromString(samplingDataList[i].samplingData);
                if (devTag != tempDevTag) {
                    startIndex = i + 1;
                    break;
                } else if (i == 0 && devTag == tempDevTag) {
                    startIndex = 0;
                    break;
                }
            }
        }

        private void OnListViewDataView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
        }

        private void listViewDataView_MouseMove(object sender, MouseEventArgs e) {
            // During a left-button drag, the selection is snapped to whole device groups on every
            // move.
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left) {
                SelectItemByCurrentDragSelection();
            }
        }

        private void listViewDataView_MouseClick(object sender, MouseEventArgs e) {
            Logger.Putlog("event in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
            // A left click first spreads the clicked row's state to its group, then widens every
            // other selected row to its group.
            if (e.Button == MouseButtons.Left) {
                ListViewItem item = ((ListView)sender).GetItemAt(e.X, e.Y);
                if (item != null) {
                    SelectItemBySameDevTag(item);
                    SelectItemByCurrentClickSelection();
                }
            }
        }

        /// <summary>
        /// Edit is enabled only for a single-device selection; with nothing selected, Enabled keeps
        /// its last value.
        /// </summary>
        private void listViewDataView_SelectedIndexChanged(object sender, EventArgs e) {
            if (listViewDataView.SelectedIndices.Count > 0) {
                buttonEdit.Enabled = isEditAllowed();
            }
        }

        private void listViewDataView_MouseDown(object sender, MouseEventArgs e) {

        }

        /// <summary>
        /// Disposes the designer component container when disposing; the controls go through
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The list view is in virtual mode, so rows exist only through
        /// RetrieveVirtualItem. Its columns are added in the order of the row arrays: name,
        /// read/write, period, stale limit, retry, vendor, model, DEV_REV and CFREV.
        /// </summary>
        private void InitializeComponent() {
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.labelWarningMsg = new Label();
            this.buttonDelete = new Button();
            this.buttonEdit = new Button();
            this.buttonAdd = new Button();
            this.listViewDataView = new MultiSelectListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Margin = new Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1030, 660);
            this.tabControl1.TabIndex = 0;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.labelWarningMsg);
            this.tabPage1.Controls.Add(this.listViewDataView);
            this.tabPage1.Controls.Add(this.buttonDelete);
            this.tabPage1.Controls.Add(this.buttonEdit);
            this.tabPage1.Controls.Add(this.buttonAdd);
            this.tabPage1.Location = new Point(4, 24);
            this.tabPage1.Margin = new Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3, 4, 3, 4);
            this.tabPage1.Size = new Size(1022, 632);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Sampling Data";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // labelWarningMsg
            //
            this.labelWarningMsg.AutoSize = true;
            this.labelWarningMsg.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelWarningMsg.ForeColor = Color.Red;
            this.labelWarningMsg.Location = new Point(93, 552);
            this.labelWarningMsg.Name = "labelWarningMsg";
            this.labelWarningMsg.Size = new Size(271, 15);
            this.labelWarningMsg.TabIndex = 4;
            this.labelWarningMsg.Text = "Can't set up 201 or more publications / second !";
            this.labelWarningMsg.Visible = false;
            //
            // buttonDelete
            //
            this.buttonDelete.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonDelete.Location = new Point(330, 76);
            this.buttonDelete.Margin = new Padding(3, 4, 3, 4);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(100, 38);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.OnButtonDelete_Click);
            //
            // buttonEdit
            //
            this.buttonEdit.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonEdit.Location = new Point(208, 76);
            this.buttonEdit.Margin = new Padding(3, 4, 3, 4);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new Size(100, 38);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new EventHandler(this.OnButtonEdit_Click);
            //
            // buttonAdd
            //
            this.buttonAdd.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Location = new Point(86, 76);
            this.buttonAdd.Margin = new Padding(3, 4, 3, 4);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(100, 38);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.OnButtonAdd_Click);
            //
            // listViewDataView
            //
            this.listViewDataView.BorderStyle = BorderStyle.FixedSingle;
            this.listViewDataView.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader5,
                this.columnHeader6,
                this.columnHeader7,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader8,
                this.columnHeader9});
            this.listViewDataView.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listViewDataView.ForeColor = Color.Black;
            this.listViewDataView.FullRowSelect = true;
            this.listViewDataView.GridLines = true;
            this.listViewDataView.Location = new Point(86, 138);
            this.listViewDataView.Margin = new Padding(3, 4, 3, 4);
            this.listViewDataView.Name = "listViewDataView";
            this.listViewDataView.Size = new Size(918, 389);
            this.listViewDataView.TabIndex = 3;
            this.listViewDataView.UseCompatibleStateImageBehavior = false;
            this.listViewDataView.View = View.Details;
            this.listViewDataView.VirtualMode = true;
            this.listViewDataView.MouseDoubleClick += new MouseEventHandler(this.OnListViewDataView_MouseDoubleClick);
            this.listViewDataView.MouseClick += new MouseEventHandler(this.listViewDataView_MouseClick);
            this.listViewDataView.SelectedIndexChanged += new EventHandler(this.listViewDataView_SelectedIndexChanged);
            this.listViewDataView.MouseMove += new MouseEventHandler(this.listViewDataView_MouseMove);
            this.listViewDataView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.OnListViewDataView_RetrieveVirtualItem);
            this.listViewDataView.MouseDown += new MouseEventHandler(this.listViewDataView_MouseDown);
            this.listViewDataView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.OnListViewDataView_ItemSelectionChanged);
            //
            // columnHeader1
            //
            this.columnHeader1.Text = "Sampling Data";
            this.columnHeader1.Width = 250;
            //
            // columnHeader5
            //
            this.columnHeader5.Text = "Read / Write";
            this.columnHeader5.Width = 90;
            //
            // columnHeader6
            //
            this.columnHeader6.Text = "Period";
            //
            // columnHeader7
            //
            this.columnHeader7.Text = "Stale Limit";
            this.columnHeader7.Width = 75;
            //
            // columnHeader2
            //
            this.columnHeader2.Text = "Retry";
            this.columnHeader2.Width = 70;
            //
            // columnHeader3
            //
            this.columnHeader3.Text = "Vendor ID";
            this.columnHeader3.Width = 120;
            //
            // columnHeader4
            //
            this.columnHeader4.Text = "Model ID";
            this.columnHeader4.Width = 120;
            //
            // columnHeader8
            //
            this.columnHeader8.Text = "DEV_REV";
            this.columnHeader8.Width = 70;
            //
            // columnHeader9
            //
            this.columnHeader9.Text = "CFREV";
            //
            // SamplingConfigurationSetting
            //
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.Black;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "SamplingConfigurationSetting";
            this.Size = new Size(1030, 700);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
