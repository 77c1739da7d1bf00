/*
 * Edits which gateway, backbone router, device status and sampling parameters are mapped for
 * PROFINET, with their custom flag and slot and subslot numbers. UpdateGUIFromData must run first.
 * It keeps the LocalData and rebuilds profinetDataList from the gateway tag, every BBR, every
 * field device and every sampling parameter. Any stored ProfinetParamData matched by name and type
 * is merged in, and the grid gets one row per list entry, with that entry as the row's Tag. The
 * grid and checkbox handlers then change those same entries in place and refresh the read and
 * write size labels, and UpdateDataFromGUI copies the entries back into the stored list, adds the
 * ones not found, sorts it and hands the data back. The eventLock flag keeps the Map all handler
 * from running while code itself sets that checkbox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class ProfinetSetting : UserControl, IUCPage
    {
        /// <summary>
        /// Largest read or write total; it appears only as the denominator of both size labels, as
        /// in "7/1440", and nothing in this class stops mapping past it.
        /// </summary>
        private const int rwDataMaxSize = 1440;
        /// <summary>
        /// Subtracted from a row's slot size when its custom flag is on, and added back when the
        /// flag is cleared; for example, a sampling attribute of size 7 shows a slot size of 4 once
        /// flagged.
        /// </summary>
        private const int customFlagSlotSize = 3;
        /// <summary>
        /// Added once to both the read and write totals in calcRWDataSize, so with nothing mapped
        /// each label reads 3/1440.
        /// </summary>
        private const int slotSizeForDINum = 3;

        /// <summary>
        /// The data last passed to UpdateGUIFromData. UpdateDataFromGUI edits this object's
        /// parameter list and returns it, so UpdateDataFromGUI fails on a null reference if
        /// UpdateGUIFromData has not run yet.
        /// </summary>
        private LocalData currentData;
        /// <summary>
        /// True while code itself changes the Map all checkbox, so checkBoxMapAll_CheckedChanged
        /// does not take that change as a user request to set every row.
        /// </summary>
        private bool eventLock;
        /// <summary>
        /// Last totals computed by calcRWDataSize; updateRWDataSizeLabel writes them through out
        /// parameters.
        /// </summary>
        private int readSize;
        private int writeSize;
        /// <summary>
        /// Set during UpdateGUIFromData so that updateDataGridViewByShowFlag only toggles the
        /// custom flag column and leaves column widths alone; without it, each refresh would widen
        /// or narrow the Parameter column again.
        /// </summary>
        private bool isUpdateGUIFromData;
        /// <summary>
        /// One entry per grid row, in grid order. Each row's Tag is the same object as its entry,
        /// so edits made through the Tag are what calcRWDataSize and UpdateDataFromGUI read.
        /// </summary>
        private List<ProfinetParamForDisplay> profinetDataList = new List<ProfinetParamForDisplay>();

        public ProfinetSetting()
        {
            InitializeComponent();
            // Item order matters: index 0, IO, is the fallback that UpdateGUIFromData selects when
            // the stored port is not among these items.
            comboBoxPort.Items.Add(ProfinetPort.IO);
            comboBoxPort.Items.Add(ProfinetPort.I);
            comboBoxPort.Items.Add(ProfinetPort.O);
            comboBoxPort.Items.Add(ProfinetPort.I_Fail_Safe);
        }

        /// <summary>
        /// Rebuilds the whole page from data, in a fixed order. The display list must exist before
        /// the grid is filled from it, and the columns need their short names before any cell is
        /// addressed by name. The Map all state and the size labels come last because both are
        /// derived from the filled grid and list.
        /// </summary>
        public void UpdateGUIFromData(LocalData data)
        {
            try
            {
                this.isUpdateGUIFromData = true;
                this.currentData = data;

                // Held for the whole rebuild because branchCheck below sets the Map all checkbox,
                // whose handler would otherwise overwrite every row's Map value with the new
                // checkbox state.
                eventLock = true;

                // Hides the direct children, here the tab control, while the rows are rebuilt; the
                // loop near the end shows them again.
                foreach (Control item in this.Controls)
                {
                    item.Visible = false;
                }

                //0--PROFINET Port
                comboBoxPort.SelectedItem = currentData.ProfinetSetting.Port;
                // A port not in the list (a new project's Disable) shows the first one, IO.
                if (comboBoxPort.SelectedIndex < 0) comboBoxPort.SelectedIndex = 0;

                //1--Profinet Data List
                updateProfinetDataListForDisplay();

                //2--Set Columns Name
                setColsNameForProfinetDataGridView();

                //3 --UPDATE PROFINET DATA GRID VIEW !
                updateProfinetDataGridView();

                // Sets the Map all tri-state from the freshly filled Map cells: none, some or all
                // mapped.
                branchCheck(checkBoxMapAll, dataGridPara);

                //5--Access Area Size
                updateRWDataSizeLabel();

                foreach (Control item in this.Controls)
                {
                    item.Visible = true;
                }

                eventLock = false;
                this.isUpdateGUIFromData = false;
            }
            catch (Exception exp)
            {
                // The exception is only logged; nothing is rethrown to the caller.
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(exp.Message, LogLevel.Error);
                Logger.Putlog(exp.StackTrace, LogLevel.Error);
            }
        }

        public void UpdateDataFromGUI(ref LocalData data)
        {
            // UpdateGUIFromData always leaves an item selected, and every item is a ProfinetPort
            // added in the constructor, so this cast gets a value.
            data.ProfinetSetting.Port = (ProfinetPort)comboBoxPort.SelectedItem;

            // Clearing the current cell ends any edit in progress. That raises CellEndEdit, which
            // copies the typed slot or subslot text into the row's display entry before the loop
            // below reads it.
            dataGridPara.CurrentCell = null;

            // step3
            foreach (ProfinetParamForDisplay DataParamForDisplay in profinetDataList)
            {
                // Matched on both name and type, as in the add methods, so each row finds the
                // entry it was loaded from.
                ProfinetSettingData.ProfinetParamData temDataParam = findDataParam(currentData.ProfinetSetting.ParameterList,
                    DataParamForDisplay.ParaName, DataParamForDisplay.ParaType);

                if (temDataParam != null)
                {
                    copyDisplayDataToSettingData(DataParamForDisplay, ref temDataParam);
                }
                else
                {
                    // A row with no stored entry gets a new entry appended to the list. Stored
                    // entries that no longer have a row, such as a removed device's, stay in the
                    // list unchanged.
                    temDataParam = new ProfinetSettingData.ProfinetParamData();
                    temDataParam.ParameterName = DataParamForDisplay.ParaName;
                    copyDisplayDataToSettingData(DataParamForDisplay, ref temDataParam);
                    currentData.ProfinetSetting.ParameterList.Add(temDataParam);
                }

            }

            // Regroups the list after the appends so it runs gateway entries, then BBR entries,
            // then all other types, each group ordered by name.
            sortDataParameterList(ref currentData.ProfinetSetting.ParameterList);
            data = currentData;
        }

        /// <summary>
        /// Splits the list three ways by ParameterType: GW, BBR and everything else. It sorts each
        /// part with compareForDataParameters and writes them back, in that order, into the same
        /// list object; List.Sort is not stable, so entries with equal names may swap places.
        /// </summary>
        private void sortDataParameterList(ref List<ProfinetSettingData.ProfinetParamData> dataParamList)
        {
            List<ProfinetSettingData.ProfinetParamData> YFGWParamList = new List<ProfinetSettingData.ProfinetParamData>();
            List<ProfinetSettingData.ProfinetParamData> BBRParamList = new List<ProfinetSettingData.ProfinetParamData>();
            List<ProfinetSettingData.ProfinetParamData> deviceParamList = new List<ProfinetSettingData.ProfinetParamData>();

            foreach (ProfinetSettingData.ProfinetParamData dataParam in dataParamList)
            {
                if (dataParam.ParameterType == ProfinetParamType.GW)
                {
                    YFGWParamList.Add(dataParam);
                }
                else if (dataParam.ParameterType == ProfinetParamType.BBR)
                {
                    BBRParamList.Add(dataParam);
                }
                else
                {
                    deviceParamList.Add(dataParam);
                }
            }

            Comparison<ProfinetSettingData.ProfinetParamData> comparison
                = new Comparison<ProfinetSettingData.ProfinetParamData>(compareForDataParameters);

            YFGWParamList.Sort(comparison);
            BBRParamList.Sort(comparison);
            deviceParamList.Sort(comparison);

            dataParamList.Clear();
            dataParamList.AddRange(YFGWParamList);
            dataParamList.AddRange(BBRParamList);
            dataParamList.AddRange(deviceParamList);
        }

        private int compareForDataParameters
            (ProfinetSettingData.ProfinetParamData param1, ProfinetSettingData.ProfinetParamData param2)
        {
            // Ordinal comparison goes by character codes, so "DEV10" sorts before "DEV2" and any
            // uppercase letter sorts before any lowercase one.
            return string.Compare(param1.ParameterName, param2.ParameterName, StringComparison.Ordinal);
        }

        /// <summary>
        /// Writes a display entry's editable state back into a stored entry. SlotSize is not
        /// written, so slot size is never stored and is rebuilt from the defaults and the custom
        /// flag on each load.
        /// </summary>
        private void copyDisplayDataToSettingData
            (ProfinetParamForDisplay paramDataForDisplay, ref ProfinetSettingData.ProfinetParamData paramData)
        {
            paramData.CustomFlag = paramDataForDisplay.CustomFlag;
            paramData.Mapped = paramDataForDisplay.Mapped;

            // An empty or null slot text means 0. CellEndEdit can store null here when the user
            // clears a cell.
            if (paramDataForDisplay.SlotNo == null ||
                paramDataForDisplay.SlotNo == string.Empty)
            {
                paramData.SlotNo = 0;
            }
            else
            {
                // A failed parse, such as text too large for a ushort, leaves 0 in SlotNo, because
                // TryParse sets its out value to 0 on failure. Typed input is limited to 3
                // characters by the column's MaxInputLength.
                ushort.TryParse(paramDataForDisplay.SlotNo, out paramData.SlotNo);
            }

            if (paramDataForDisplay.SubSlotNo == null ||
                paramDataForDisplay.SubSlotNo == string.Empty)
            {
                paramData.SubSlotNo = 0;
            }
            else
            {
                // The subslot column accepts one character, so values typed through the grid fall
                // between 0 and 9.
                ushort.TryParse(paramDataForDisplay.SubSlotNo, out paramData.SubSlotNo);
            }

            paramData.ParameterType = paramDataForDisplay.ParaType;

            // Unmapped entries have indexForDB reset to 0; mapped entries keep whatever value they
            // already hold.
            if (paramData.Mapped == false)
            {
                paramData.indexForDB = 0;
            }
        }

        /// <summary>
        /// Always returns true; this page does no validation of its own.
        /// </summary>
        public bool ErrorCheck()
        {
            return true;
        }

        /// <summary>
        /// Scans the whole list and returns the last entry whose name and type both match, or null
        /// when none matches. The name test uses culture-sensitive CompareTo rather than ordinal
        /// equality.
        /// </summary>
        private ProfinetSettingData.ProfinetParamData
          findDataParam(List<ProfinetSettingData.ProfinetParamData> paramList,
          string paramName, ProfinetParamType paramType)
        {
            ProfinetSettingData.ProfinetParamData resultObj = null;
            foreach (ProfinetSettingData.ProfinetParamData dataParam in paramList)
            {
                if (dataParam.ParameterName.CompareTo(paramName) == 0
                    && paramType == dataParam.ParameterType)
                {
                    resultObj = dataParam;
                }
            }
            return resultObj;
        }

        #region 1--lasy part:-for update from gui -utils func--#

        /// <summary>
        ///  set the cols' name used to access the cells
        /// </summary>
        private void setColsNameForProfinetDataGridView()
        {
            // Cells are addressed by these names and also by column index 0, 4, 5 and 6 in the
            // handlers. The order here must therefore follow the designer's column order: Map,
            // Parameter, R/W, Slot Size, Custom Flag, Slot No., Subslot No.
            dataGridPara.Columns[0].Name = "Map";
            dataGridPara.Columns[1].Name = "Parameter";
            dataGridPara.Columns[2].Name = "ReadWrite";
            dataGridPara.Columns[3].Name = "SlotSize";
            dataGridPara.Columns[4].Name = "CustomFlag";
            dataGridPara.Columns[5].Name = "SlotNo";
            dataGridPara.Columns[6].Name = "SubSlotNo";
        }

        private void updateRWDataSizeLabel()
        {
            // Writes the readSize and writeSize fields, then shows each one over rwDataMaxSize.
            calcRWDataSize(out readSize, out writeSize);
            labelRDataSize.Text = readSize.ToString() + "/" + rwDataMaxSize.ToString();
            labelWDataSize.Text = writeSize.ToString() + "/" + rwDataMaxSize.ToString();
        }

        private void updateProfinetDataListForDisplay()
        {
            // Entries are rebuilt from scratch; the resulting grid order is the gateway row, then
            // the BBR rows, then the device rows.
            profinetDataList.Clear();

            //Add YFGW--step 1
            addYFGWParam();
            //Add BBR--step 2
            addBBRParams();
            //Add Device Param--step 3
            addDeviceParams();
        }

        private void addYFGWParam()
        {
            // The values below are defaults for when no stored entry matches. A match overrides
            // Mapped, CustomFlag, the slot numbers and ParaType.
            ProfinetParamForDisplay YFGWDataParam = new ProfinetParamForDisplay();

            YFGWDataParam.Mapped = false;
            YFGWDataParam.ParaName = currentData.YFGW410Settings.DeviceTag + ".GW_STATUS";
            YFGWDataParam.DataType = CFGSamplingDataType.READ;
            YFGWDataParam.SlotSize = 2;
            YFGWDataParam.CustomFlag = false;
            YFGWDataParam.SlotNo = string.Empty;
            YFGWDataParam.SubSlotNo = string.Empty;
            YFGWDataParam.ParaType = ProfinetParamType.GW;

            //copy info from setting data
            ProfinetSettingData.ProfinetParamData DataParam = findDataParam(currentData.ProfinetSetting.ParameterList,
                YFGWDataParam.ParaName, ProfinetParamType.GW);

            if (DataParam != null)
            {
                copySettingDataToDisplayData(DataParam, ref YFGWDataParam);
            }

            // Applied after the copy so that a stored custom flag still takes 3 off the default
            // slot size, since the slot size itself is not stored.
            if (YFGWDataParam.CustomFlag)
            {
                YFGWDataParam.SlotSize -= customFlagSlotSize;
            }

            profinetDataList.Add(YFGWDataParam);
        }

        private void addBBRParams()
        {
            // Builds one status row per BBR across all subnets, then sorts them by name before
            // appending.
            List<ProfinetParamForDisplay> BBRDataParamList = new List<ProfinetParamForDisplay>();

            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbr in subnet.BBRList)
                {
                    ProfinetParamForDisplay BBRDataParam = new ProfinetParamForDisplay();
                    BBRDataParam.Mapped = false;
                    BBRDataParam.ParaName = bbr.BBRTag + ".BBR_STATUS";
                    BBRDataParam.DataType = CFGSamplingDataType.READ;
                    BBRDataParam.SlotSize = 2;
                    BBRDataParam.CustomFlag = false;
                    BBRDataParam.SlotNo = string.Empty;
                    BBRDataParam.SubSlotNo = string.Empty;
                    BBRDataParam.ParaType = ProfinetParamType.BBR;

                    //copy info from setting data
                    ProfinetSettingData.ProfinetParamData DataParam = findDataParam(currentData.ProfinetSetting.ParameterList,
                        BBRDataParam.ParaName, ProfinetParamType.BBR);

                    if (DataParam != null)
                    {
                        copySettingDataToDisplayData(DataParam, ref BBRDataParam);
                    }

                    if (BBRDataParam.CustomFlag)
                    {
                        BBRDataParam.SlotSize -= customFlagSlotSize;
                    }

                    BBRDataParamList.Add(BBRDataParam);
                }

            }

            //排序
            Comparison<ProfinetParamForDisplay> comparison = new Comparison<ProfinetParamForDisplay>(compareForDisplayParameters);

            // Only the BBR rows are sorted here, so they stay after the gateway row.
            BBRDataParamList.Sort(comparison);

            profinetDataList.AddRange(BBRDataParamList);
        }

        private void addDeviceParams()
        {
            List<ProfinetParamForDisplay> resultParamList = new List<ProfinetParamForDisplay>();

            //添加设备状态参数
            List<ProfinetParamForDisplay> deviceStatusParams = addDeviceStatusParams();

            //添加采样数据参数
            List<ProfinetParamForDisplay> samplingDataParams = addSamplingDataParams();

            resultParamList.AddRange(deviceStatusParams);
            resultParamList.AddRange(samplingDataParams);

            Comparison<ProfinetParamForDisplay> comparison = new Comparison<ProfinetParamForDisplay>(compareForDisplayParameters);

            // Status rows and sampling rows are sorted together by name, so rows that share a
            // device tag prefix end up next to each other.
            resultParamList.Sort(comparison);

            profinetDataList.AddRange(resultParamList);
        }

        private List<ProfinetParamForDisplay> addDeviceStatusParams()
        {
            List<ProfinetParamForDisplay> resultParamList = new List<ProfinetParamForDisplay>();
            // Every field device gets a BATTERY_LIFE row with slot size 2. A DEV_PER row with slot
            // size 4 is added only while CommonData.ModbusPERRSSIOption is set; otherwise stored
            // DEV_PER entries get no row.
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev fieldDev in subnet.FieldDevList)
                {
                    ProfinetParamForDisplay deviceStatusDataParam = new ProfinetParamForDisplay();
                    //BatteryLife
                    deviceStatusDataParam.Mapped = false;
                    deviceStatusDataParam.ParaName = fieldDev.DevTag + ".BATTERY_LIFE";
                    deviceStatusDataParam.DataType = CFGSamplingDataType.READ;
                    deviceStatusDataParam.SlotSize = 2;
                    deviceStatusDataParam.CustomFlag = false;
                    deviceStatusDataParam.SlotNo = string.Empty;
                    deviceStatusDataParam.SubSlotNo = string.Empty;
                    deviceStatusDataParam.ParaType = ProfinetParamType.DevStatus;

                    //copy info from setting data
                    ProfinetSettingData.ProfinetParamData DataParam = findDataParam(currentData.ProfinetSetting.ParameterList,
                        deviceStatusDataParam.ParaName, ProfinetParamType.DevStatus);

                    if (DataParam != null)
                    {
                        copySettingDataToDisplayData(DataParam, ref deviceStatusDataParam);
                    }

                    if (deviceStatusDataParam.CustomFlag)
                    {
                        deviceStatusDataParam.SlotSize -= customFlagSlotSize;
                    }

                    resultParamList.Add(deviceStatusDataParam);

                    //Device PER
                    if (CommonData.ModbusPERRSSIOption)
                    {
                        deviceStatusDataParam = new ProfinetParamForDisplay();

                        deviceStatusDataParam.Mapped = false;
                        deviceStatusDataParam.ParaName = fieldDev.DevTag + ".DEV_PER";
                        deviceStatusDataParam.DataType = CFGSamplingDataType.READ;
                        deviceStatusDataParam.SlotSize = 4;
                        deviceStatusDataParam.CustomFlag = false;
                        deviceStatusDataParam.SlotNo = string.Empty;
                        deviceStatusDataParam.SubSlotNo = string.Empty;
                        deviceStatusDataParam.ParaType = ProfinetParamType.DevPER;

                        //copy info from setting data
                        DataParam = findDataParam(currentData.ProfinetSetting.ParameterList,
                            deviceStatusDataParam.ParaName, ProfinetParamType.DevPER);

                        if (DataParam != null)
                        {
                            copySettingDataToDisplayData(DataParam, ref deviceStatusDataParam);
                        }

                        if (deviceStatusDataParam.CustomFlag)
                        {
                            deviceStatusDataParam.SlotSize -= customFlagSlotSize;
                        }

                        resultParamList.Add(deviceStatusDataParam);
                    }
                }
            }

            return resultParamList;
        }

        private List<ProfinetParamForDisplay> addSamplingDataParams()
        {
            List<ProfinetParamForDisplay> resultParamList = new List<ProfinetParamForDisplay>();

            // A sampling object's read or write direction is found once, from its object-level
            // info, and applies to all of its parameters.
            foreach (SamplingConfigurationSettingData.SettingObjectData settingOBJ in currentData.SamplingConfiguration.SettingObjectList)
            {
                cfObjsForDB cfObj = SamplingDataFunc.GetObjectInfoFormSettingOBJ(settingOBJ, currentData);
                CFGSamplingDataType dataType = SamplingDataFunc.GetSamplingDataTypeByObjName(cfObj.objName, cfObj.Attrname, cfObj.nObjtype);

                foreach (SamplingConfigurationSettingData.ParameterData parameter in settingOBJ.ParameterList)
                {
                    ProfinetParamForDisplay paramForDisplay = new ProfinetParamForDisplay();
                    // The per-parameter info supplies the name parts (TSAP, object and attribute)
                    // and the attribute size, which becomes the default slot size.
                    cfObj = SamplingDataFunc.GetObjectInfoFormPara(settingOBJ, parameter, currentData);
                    string tsapStr = CommonAlgorithm.GetStringFromTSAPID(cfObj.nTSAPID);
                    // For example, device tag D1, TSAP string T, object O and attribute A give the
                    // name "D1.T.O.A".
                    string paramName = settingOBJ.DevTag + "." + tsapStr + "." + cfObj.objName + "." + cfObj.Attrname;
                    ushort paraAttrSize = cfObj.nAttrSize;

                    paramForDisplay.Mapped = false;
                    paramForDisplay.ParaName = paramName;
                    paramForDisplay.DataType = dataType;
                    paramForDisplay.SlotSize = (short)paraAttrSize;
                    paramForDisplay.CustomFlag = false;

                    string identNumberStr = CFGStringFunc.GetIdentNumberFromCFInfo(cfObj.nVendorID, cfObj.nModelID, cfObj.nDevRev);

                    // For these four ident numbers, attributes 1 and 2 of object ID 5 start with
                    // the custom flag on; a stored entry can still override that below.
                    if (identNumberStr == "0147534300010001" || identNumberStr == "0147534300010002" ||
                        identNumberStr == "0147534300010003" || identNumberStr == "0147534300010004")
                    {
                        if (cfObj.nObjID == 5)
                        {
                            if (cfObj.nAttrID == 1 || cfObj.nAttrID == 2)
                            {
                                paramForDisplay.CustomFlag = true;
                            }
                        }
                    }

                    paramForDisplay.SlotNo = string.Empty;
                    paramForDisplay.SubSlotNo = string.Empty;

                    // Only READ and WRITE assign a ParaType here. That type is part of the
                    // stored-entry lookup, so a parameter whose direction has changed does not
                    // find its old entry.
                    if (paramForDisplay.DataType == CFGSamplingDataType.READ)
                    {
                        paramForDisplay.ParaType = ProfinetParamType.ReadSampling;
                    }
                    else if (paramForDisplay.DataType == CFGSamplingDataType.WRITE)
                    {
                        paramForDisplay.ParaType = ProfinetParamType.WriteSampling;
                    }

                    //copy info from setting data
                    ProfinetSettingData.ProfinetParamData DataParam = findDataParam(currentData.ProfinetSetting.ParameterList,
                        paramForDisplay.ParaName, paramForDisplay.ParaType);

                    if (DataParam != null)
                    {
                        copySettingDataToDisplayData(DataParam, ref paramForDisplay);
                    }

                    if (paramForDisplay.CustomFlag)
                    {
                        paramForDisplay.SlotSize -= customFlagSlotSize;
                    }

                    resultParamList.Add(paramForDisplay);

                }
            }

            return resultParamList;
        }

        /// <summary>
        /// Copies stored state onto a display entry. A stored slot or subslot of 0 shows as an
        /// empty cell, which reverses what copyDisplayDataToSettingData does.
        /// </summary>
        private void copySettingDataToDisplayData
            (ProfinetSettingData.ProfinetParamData paramData, ref ProfinetParamForDisplay paramDataForDisplay)
        {
            paramDataForDisplay.CustomFlag = paramData.CustomFlag;
            paramDataForDisplay.Mapped = paramData.Mapped;

            if (paramData.SlotNo == 0)
            {
                paramDataForDisplay.SlotNo = string.Empty;
            }
            else
            {
                paramDataForDisplay.SlotNo = paramData.SlotNo.ToString();
            }

            if (paramData.SubSlotNo == 0)
            {
                paramDataForDisplay.SubSlotNo = string.Empty;
            }
            else
            {
                paramDataForDisplay.SubSlotNo = paramData.SubSlotNo.ToString();
            }

            paramDataForDisplay.ParaType = paramData.ParameterType;
        }

        private int compareForDisplayParameters
            (ProfinetParamForDisplay param1, ProfinetParamForDisplay param2)
        {
            return string.Compare(param1.ParaName, param2.ParaName, StringComparison.Ordinal);
        }

        private void updateProfinetDataGridView()
        {
            // Old rows are dropped, and every row below is created fresh from profinetDataList.
            dataGridPara.Rows.Clear();
            dataGridPara.Visible = false; //禁止显示DataGridView从而可以显著地提高性能

            foreach (ProfinetParamForDisplay DataParam in profinetDataList)
            {
                int i = dataGridPara.Rows.Add();

                // The Tag links the row to its list entry, which the event handlers update in
                // place.
                dataGridPara.Rows[i].Tag = DataParam;
                dataGridPara.Rows[i].Cells["Map"].Value = DataParam.Mapped;
                dataGridPara.Rows[i].Cells["Parameter"].Value = DataParam.ParaName;
                dataGridPara.Rows[i].Cells["ReadWrite"].Value = DataParam.DataType.ToString();
                dataGridPara.Rows[i].Cells["SlotSize"].Value = DataParam.SlotSize.ToString();
                dataGridPara.Rows[i].Cells["CustomFlag"].Value = DataParam.CustomFlag;
                dataGridPara.Rows[i].Cells["SlotNo"].Value = DataParam.SlotNo;
                dataGridPara.Rows[i].Cells["SubSlotNo"].Value = DataParam.SubSlotNo;
            }

            //设置显示颜色和只读性
            for (int i = 0; i < dataGridPara.Rows.Count; i++)
            {
                DataGridViewRow theRowObject = dataGridPara.Rows[i];
                // Read from the cell just filled, so it equals the entry's Mapped value.
                bool mapped = (bool)theRowObject.Cells["Map"].EditedFormattedValue;
                setEnabledForOneRow(theRowObject, mapped);
                setColorForOneRow(theRowObject, mapped);
            }

            // Sets whether the custom flag column is visible; the widths stay as they are because
            // isUpdateGUIFromData is set during a full refresh.
            updateDataGridViewByShowFlag();

            dataGridPara.Visible = true; //容许显示DataGridView
            dataGridPara.CurrentCell = null; //清空列表初始化时的焦点
        }

        /// <summary>
        /// On mapped rows, the three info cells get one fill for status rows (GW, BBR, DevStatus,
        /// DevPER) and another for sampling rows, the editable cells are white and all text is
        /// black. On unmapped rows, every cell except Map is greyed. A row with no Tag is coloured
        /// as a sampling row.
        /// </summary>
        private void setColorForOneRow(DataGridViewRow row, bool mapped)
        {
            Color YFGWRowDataColor = Color.FromArgb(255, 182, 193);
            Color BBRRowDataColor = Color.FromArgb(173, 216, 230);
            Color MappedInfoColor = Color.Black;
            Color UnMappedRowDataBackColor = Color.FromArgb(223, 228, 232);
            Color UnMappedRowDataForeColor = Color.FromArgb(160, 176, 191);

            ProfinetParamType rowDataType = ProfinetParamType.ReadSampling;
            if (row.Tag != null)
            {
                rowDataType = ((ProfinetParamForDisplay)row.Tag).ParaType;
            }

            if (mapped)
            {
                if (rowDataType == ProfinetParamType.GW ||
                    rowDataType == ProfinetParamType.BBR ||
                    rowDataType == ProfinetParamType.DevStatus ||
                    rowDataType == ProfinetParamType.DevPER)
                {
                    row.Cells["Parameter"].Style.BackColor = YFGWRowDataColor;
                    row.Cells["ReadWrite"].Style.BackColor = YFGWRowDataColor;
                    row.Cells["SlotSize"].Style.BackColor = YFGWRowDataColor;
                    row.Cells["CustomFlag"].Style.BackColor = Color.White;
                    row.Cells["SlotNo"].Style.BackColor = Color.White;
                    row.Cells["SubSlotNo"].Style.BackColor = Color.White;
                }
                else
                {
                    row.Cells["Parameter"].Style.BackColor = BBRRowDataColor;
                    row.Cells["ReadWrite"].Style.BackColor = BBRRowDataColor;
                    row.Cells["SlotSize"].Style.BackColor = BBRRowDataColor;
                    row.Cells["CustomFlag"].Style.BackColor = Color.White;
                    row.Cells["SlotNo"].Style.BackColor = Color.White;
                    row.Cells["SubSlotNo"].Style.BackColor = Color.White;
                }

                row.Cells["Parameter"].Style.ForeColor = MappedInfoColor;
                row.Cells["ReadWrite"].Style.ForeColor = MappedInfoColor;
                row.Cells["SlotSize"].Style.ForeColor = MappedInfoColor;
                row.Cells["CustomFlag"].Style.ForeColor = MappedInfoColor;
                row.Cells["SlotNo"].Style.ForeColor = MappedInfoColor;
                row.Cells["SubSlotNo"].Style.ForeColor = MappedInfoColor;
            }
            else
            {
                row.Cells["Parameter"].Style.BackColor = UnMappedRowDataBackColor;
                row.Cells["ReadWrite"].Style.BackColor = UnMappedRowDataBackColor;
                row.Cells["SlotSize"].Style.BackColor = UnMappedRowDataBackColor;
                row.Cells["CustomFlag"].Style.BackColor = UnMappedRowDataBackColor;
                row.Cells["SlotNo"].Style.BackColor = UnMappedRowDataBackColor;
                row.Cells["SubSlotNo"].Style.BackColor = UnMappedRowDataBackColor;

                row.Cells["Parameter"].Style.ForeColor = UnMappedRowDataForeColor;
                row.Cells["ReadWrite"].Style.ForeColor = UnMappedRowDataForeColor;
                row.Cells["SlotSize"].Style.ForeColor = UnMappedRowDataForeColor;
                row.Cells["CustomFlag"].Style.ForeColor = UnMappedRowDataForeColor;
                row.Cells["SlotNo"].Style.ForeColor = UnMappedRowDataForeColor;
                row.Cells["SubSlotNo"].Style.ForeColor = UnMappedRowDataForeColor;
            }
        }

        /// <summary>
        /// Parameter, R/W and Slot Size are always read-only. The custom flag, slot and subslot
        /// cells can be edited only on mapped rows, and the Map cell is left untouched, so it stays
        /// editable.
        /// </summary>
        private void setEnabledForOneRow(DataGridViewRow row, bool mapped)
        {
            if (mapped)
            {
                row.Cells["Parameter"].ReadOnly = true;
                row.Cells["ReadWrite"].ReadOnly = true;
                row.Cells["SlotSize"].ReadOnly = true;
                row.Cells["CustomFlag"].ReadOnly = false;
                row.Cells["SlotNo"].ReadOnly = false;
                row.Cells["SubSlotNo"].ReadOnly = false;
            }
            else
            {
                row.Cells["Parameter"].ReadOnly = true;
                row.Cells["ReadWrite"].ReadOnly = true;
                row.Cells["SlotSize"].ReadOnly = true;
                row.Cells["CustomFlag"].ReadOnly = true;
                row.Cells["SlotNo"].ReadOnly = true;
                row.Cells["SubSlotNo"].ReadOnly = true;
            }
        }

        #endregion

        #region 3--lasy part 2:--click event handler,when parameter change--#

        /// <summary>
        /// Sets the checkbox tri-state from the Map cells. For example, 3 of 5 mapped gives
        /// Indeterminate, 0 of 5 or an empty grid gives Unchecked, and 5 of 5 gives Checked.
        /// Callers hold eventLock around this call so the Map all handler does not react to the
        /// change.
        /// </summary>
        private void branchCheck(CheckBox checkBox, DataGridView dv)
        {
            int count = 0;
            for (int i = 0; i < dv.Rows.Count; i++)
            {
                if ((bool)dv.Rows[i].Cells["Map"].EditedFormattedValue)
                {
                    count++;
                }
            }

            if (count < dv.Rows.Count && count > 0)
            {
                checkBox.CheckState = CheckState.Indeterminate;
            }
            else if (count == 0)
            {
                checkBox.CheckState = CheckState.Unchecked;
            }
            else
            {
                checkBox.CheckState = CheckState.Checked;
            }
        }

        /// <summary>
        /// 全局复选框事件
        /// </summary>
        /// <param name="checkBox"></param>
        /// <param name="dv"></param>
        private void generalCheck(CheckBox checkBox, DataGridView dv)
        {
            // Sets only the cell values; the caller must also update read-only state, colours and
            // the Tag entries. CheckBox.Checked is true for both the Checked and Indeterminate
            // states.
            for (int i = 0; i < dv.Rows.Count; i++)
            {
                dv.Rows[i].Cells["Map"].Value = checkBox.Checked;//cell's value is just bool
            }
        }

        /// <summary>
        /// With the designer widths of 405 and 120, showing the flag column narrows Parameter to
        /// 285 and hiding it widens Parameter back to 405. Narrowing is skipped when Parameter is
        /// not wider than the flag column.
        /// </summary>
        private void updateDataGridViewByShowFlag()
        {
            if (checkBoxShowFlag.Checked == false)
            {
                dataGridPara.Columns["CustomFlag"].Visible = false;

                if (isUpdateGUIFromData == false)
                {
                    int cusFlagColumnWidth = dataGridPara.Columns["CustomFlag"].Width;
                    dataGridPara.Columns["Parameter"].Width = dataGridPara.Columns["Parameter"].Width + cusFlagColumnWidth;
                }
            }
            else
            {
                dataGridPara.Columns["CustomFlag"].Visible = true;

                if (isUpdateGUIFromData == false)
                {
                    int paraColWidth = dataGridPara.Columns["Parameter"].Width;
                    int cusFlagColumnWidth = dataGridPara.Columns["CustomFlag"].Width;

                    if (paraColWidth > cusFlagColumnWidth)
                    {
                        dataGridPara.Columns["Parameter"].Width = paraColWidth - cusFlagColumnWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Each mapped row adds 1 to both totals, plus its slot size to the total for its
        /// direction, and 3 is then added to each total. For example, a mapped READ row of size 2
        /// and a mapped WRITE row of size 4 give read 1+2+1+3 = 7 and write 1+1+4+3 = 9.
        /// </summary>
        private void calcRWDataSize(out int readSize, out int writeSize)
        {
            readSize = 0;
            writeSize = 0;

            foreach (ProfinetParamForDisplay DataParam in profinetDataList)
            {
                if (DataParam.Mapped)
                {
                    //add count
                    readSize++; //increase one–count
                    writeSize++; //increase one–count

                    //add data size
                    if (DataParam.DataType == CFGSamplingDataType.READ)
                    {
                        readSize = readSize + DataParam.SlotSize;
                    }
                    else if (DataParam.DataType == CFGSamplingDataType.WRITE)
                    {
                        writeSize = writeSize + DataParam.SlotSize;
                    }
                }
            }

            writeSize = writeSize + slotSizeForDINum;
            readSize = readSize + slotSizeForDINum;
        }
        #endregion

        #region 4-event处理---#
        private void checkBoxMapAll_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while eventLock is set, that is, while UpdateGUIFromData or a Map cell click
            // is setting this checkbox.
            if (eventLock == false)
            {
                generalCheck(checkBoxMapAll, dataGridPara);

                for (int i = 0; i < dataGridPara.Rows.Count; i++)
                {
                    DataGridViewRow theRowObject = dataGridPara.Rows[i];
                    // Re-read from the cell so the read-only state, colour and Tag entry follow
                    // the value generalCheck just set.
                    bool mapped = (bool)theRowObject.Cells["Map"].EditedFormattedValue;
                    setEnabledForOneRow(theRowObject, mapped);
                    setColorForOneRow(theRowObject, mapped);

                    // The Tag entry must be updated as well, because calcRWDataSize reads Mapped
                    // from profinetDataList, not from the grid.
                    if (theRowObject.Tag != null)
                    {
                        ((ProfinetParamForDisplay)theRowObject.Tag).Mapped = mapped;
                    }
                }

                // The totals are recomputed only after every entry has been updated.
                updateRWDataSizeLabel();
            }
        }
        
        private void dataGridPara_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewRow theRowObject = dataGridPara.Rows[e.RowIndex];

                // Uses EditedFormattedValue because the clicked check box's new state is not yet
                // committed to Value when this event fires.
                if (e.ColumnIndex == 0)//Map
                {
                    if (eventLock == false)
                    {
                        // Locks events because branchCheck may change the Map all checkbox, whose
                        // handler would otherwise remap every row.
                        eventLock = true;
                        branchCheck(checkBoxMapAll, dataGridPara);

                        bool mapped = (bool)theRowObject.Cells["Map"].EditedFormattedValue;
                        setEnabledForOneRow(theRowObject, mapped);
                        setColorForOneRow(theRowObject, mapped);
                        if (theRowObject.Tag != null)
                        {
                            ((ProfinetParamForDisplay)theRowObject.Tag).Mapped = mapped;
                        }
                        updateRWDataSizeLabel();

                        eventLock = false;
                    }
                }
                else if (e.ColumnIndex == 4)//CustomFlag
                {
                    // This branch does not check eventLock, and it runs only for rows that carry a
                    // Tag.
                    bool customFlag = (bool)theRowObject.Cells["CustomFlag"].EditedFormattedValue;//Get Check Yes Or No!

                    if (theRowObject.Tag != null)
                    {
                        ProfinetParamForDisplay paramObj = (ProfinetParamForDisplay)theRowObject.Tag;

                        bool customFlagOriginal = paramObj.CustomFlag;

                        paramObj.CustomFlag = customFlag;

                        // The slot size changes only on a real toggle, so an event that repeats
                        // the same state does not subtract 3 twice; for example, 7 becomes 4 when
                        // flagged and 7 again when cleared.
                        if (customFlag == true && customFlagOriginal == false)
                        {
                            paramObj.SlotSize -= customFlagSlotSize;
                        }
                        else if (customFlag == false && customFlagOriginal == true)
                        {
                            paramObj.SlotSize += customFlagSlotSize;
                        }

                        // The Slot Size cell holds text, so it is rewritten from the entry after
                        // the change.
                        theRowObject.Cells["SlotSize"].Value = paramObj.SlotSize.ToString();

                        updateRWDataSizeLabel();
                    }
                }
            }
        }
        
        private void dataGridPara_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Routes double clicks through the same handling as single clicks, so a second click
            // that arrives as a double click still updates the row.
            dataGridPara_CellContentClick(sender, e);
        }
        
        private void checkBoxShowFlag_CheckedChanged(object sender, EventArgs e)
        {
            // Widths also change here, because isUpdateGUIFromData is false outside a full
            // refresh.
            updateDataGridViewByShowFlag();
        }

        //cell edit keypressed
        private void dataGridPara_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only the slot and subslot text cells get input filtering. Turning off
            // ShortcutsEnabled blocks shortcut keys and the context menu, so text cannot be pasted
            // past the key filter.
            if (dataGridPara.CurrentCell.OwningColumn.Name == "SlotNo" ||
                dataGridPara.CurrentCell.OwningColumn.Name == "SubSlotNo")
            {
                DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
                tb.ShortcutsEnabled = false;
                tb.KeyPress += new KeyPressEventHandler(cellEdit_KeyPress);
                tb.TextChanged += new EventHandler(cellEdit_TextChanged);
            }
        }

        private void cellEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputCheckFunc.NumberCheck(sender, e) == false)
            {
                // Setting Handled drops the key, so it never reaches the text.
                e.Handled = true;
            }
        }

        private void cellEdit_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;

            // Goes on only for non-empty text in which each character takes one byte in
            // Encoding.Default.
            if (tb != null && tb.Text.Length == Encoding.Default.GetByteCount(tb.Text) && tb.Text != "")
            {
                if (dataGridPara.CurrentCell.OwningColumn.Name == "SlotNo" ||
                    dataGridPara.CurrentCell.OwningColumn.Name == "SubSlotNo")
                {
                    // Zero is shown as an empty cell, matching how 0 is stored and loaded; typing
                    // "0" or "00" clears the text.
                    if (int.Parse(tb.Text) == 0)  //--> init
                    {
                        tb.Text = string.Empty;
                    }
                }
            }
        }

        //cell edit end
        private void dataGridPara_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Columns 5 and 6 are SlotNo and SubSlotNo. The cell value is copied to the Tag entry,
            // and a null from a cleared cell later becomes 0 in copyDisplayDataToSettingData.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow theRowObject = dataGridPara.Rows[e.RowIndex];

                if (e.ColumnIndex == 5)
                {
                    if (theRowObject.Tag != null)
                    {
                        ((ProfinetParamForDisplay)theRowObject.Tag).SlotNo = (string)theRowObject.Cells["SlotNo"].Value;
                    }
                }
                else if (e.ColumnIndex == 6)
                {
                    if (theRowObject.Tag != null)
                    {
                        ((ProfinetParamForDisplay)theRowObject.Tag).SubSlotNo = (string)theRowObject.Cells["SubSlotNo"].Value;
                    }
                }
            }
        }
        #endregion

    }

}
