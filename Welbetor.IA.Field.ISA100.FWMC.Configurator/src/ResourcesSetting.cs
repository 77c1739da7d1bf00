/*
 * Shows resource usage for an ISA100 network model in two tabs: per-subnet usage in a list view
 * and per-device rows in a grid. UpdateGUIFromData stores the model and runs
 * ResourceCalculator.calculate, which fills the shared output arrays. It then rebuilds the grid,
 * which also pulls the calculator's input arrays from the same model; route strings, route dialogs
 * and battery estimates index those two arrays by device index. The mode flag set by
 * SetResourcePage picks a nine-column offline layout with battery life or an eight-column online
 * layout, and the column renamer and every row builder branch on it the same way. The network ID
 * combo box filters the grid, while Export writes rows for every subnet to CSV.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Drawing;
using System.Linq;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Resource Setting Class
    /// </summary>
    public partial class ResourcesSetting : UserControl, IUCPage
    {
        #region Local Variable
        private ResourceCalculator calc;    //Call resource calculation function and method
        private RCArgs input;               //Resource calculation input data(User configuration)
        private RCResult output;            //Resource calculation output data
        private LocalData currentData;      //Local data for storing screen information
        /// <summary>
        /// True only while UpdateGUIFromData runs, so the SelectedIndexChanged event raised when
        /// UpdateNetIDComboBox refills the combo box does not rebuild the grid a second time.
        /// </summary>
        private bool isInit;                //Check Initialization
        /// <summary>
        /// Set only by SetResourcePage and read by the column layout, the row builders and the
        /// Coefficient button, so a change takes effect at the next refresh.
        /// </summary>
        private bool mode;                  //Online mode when true
        /// <summary>
        /// Return value of the last calculate call; while it is negative every device usage cell
        /// shows 100%.
        /// </summary>
        private int calcRet;                //Resource calculation result
        #endregion

        #region General Function
        /// <summary>
        /// Initialize ResourceSetting class
        /// </summary>
        public ResourcesSetting()
        {
            // InitializeComponent comes first because the list view sort set up at the end of the
            // constructor needs listViewResultView to exist.
            InitializeComponent();
            calc = new ResourceCalculator();
            input = new RCArgs();
            output = new RCResult();

            //Initialize temporary resource
            input.cf_device = new CF_DEVICE[500];
            // The calculation input arrays get fixed sizes here; GetRCArgFromLocalData receives
            // them by reference each time the grid is rebuilt, and RouterString and GetRouterList
            // index cf_device and cf_bbr with values taken from the route arrays.
            input.cf_network = new CF_NETWORK[20];
            input.cf_hpattern = new CF_HPATTERN[8];
            for (int i = 0; i < input.cf_hpattern.Length; ++i)
            {
                // Each hopping pattern entry gets its own 11-byte buffer, since a newly created
                // array leaves these fields null.
                input.cf_hpattern[i].pattern = new byte[11];
            }
            input.cf_bbr = new CF_BBR[40];
            input.cf_co = new CF_CO[1000];
            input.cf_dis = new CF_DIS[500];

            //Initialize result output
            output.subnet = new uint[20];
            // Per-network results: UpdateNetworkPageFromPage reads subnet[i] and usage[i] against
            // SubnetList[i] by position.
            output.usage = new uint[20];
            output.flag = new uint[20];
            // Per-device results are indexed by the value ResourceCalculator.GetDevIndex returns
            // for a tag, as BalePropertiesForFieldDev, BatteryConsumeCalc and the cell click
            // handler do.
            output.ib_slots_p = new uint[500];
            output.ib_slots_s = new uint[500];
            output.ob_slots_p = new uint[500];
            output.ob_slots_s = new uint[500];
            output.ib_latency = new uint[500];
            output.ob_latency = new uint[500];
            output.txc = new uint[500];
            output.tx_wackc = new uint[500];
            output.rxc = new uint[500];
            output.rx_fail = new uint[500];
            output.rx_wackc = new uint[500];
            output.sfp_num = new uint[500];
            output.ob_proute = new Route[500];
            // Every primary and secondary route gets a 7-entry hop array; readers stop at the
            // first 0xFFFF entry or after the seventh hop.
            for (int i = 0; i < 500; ++i)
            {
                output.ob_proute[i].route = new uint[7];
            }
            output.ob_sroute = new Route[500];
            for (int i = 0; i < 500; ++i)
            {
                output.ob_sroute[i].route = new uint[7];
            }
            output.dev_usage = new uint[500];

            // Sets up sorting of the network list on its first column, the network ID.
            int[] columnIndex = { 0 };
            bool[] isSorted = { true };
            ListViewFunc.SortByColumn(columnIndex, listViewResultView, isSorted);
        }

        /// <summary>
        /// Set resource display mode
        /// </summary>
        /// <param name="isOnlineMode">True: online ,False: Offline</param>
        public void SetResourcePage(bool isOnlineMode)
        {
            // Only stores the flag; the page is laid out for the new mode on the next
            // UpdateGUIFromData.
            mode = isOnlineMode;
        }

        /// <summary>
        /// Update data change from ModelXML
        /// </summary>
        /// <param name="data">ModelXML data</param>
        public void UpdateGUIFromData(LocalData data)
        {
            try
            {
                // The model is kept for the later event handlers (combo box, export, cell clicks,
                // battery estimates), which all read currentData.
                currentData = data;
                // Raised so that comboBoxNetID_SelectedIndexChanged ignores the selection changes
                // made while the combo box is refilled below.
                isInit = true;

                //Set default display page
                tabControlResource.SelectedIndex = 0;

                //Update information in each page
                UpdateNetworkPageFromPage();
                // Must follow the network page update, whose calculate call fills output and
                // calcRet that every device row reads.
                UpdateDevicePageFromPage();

                // Both calls above catch their own exceptions, so this reset is reached even when
                // one of them logs a failure.
                isInit = false;
            }
            catch (Exception ex)
            {
                // Failures are only logged; nothing is shown to the user here.
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Update the network ID list in the combobox.
        /// </summary>
        private void UpdateNetIDComboBox()
        {
            try
            {
                // The old position is saved before Clear, which resets SelectedIndex to -1.
                int selectIndex = comboBoxNetID.SelectedIndex;
                comboBoxNetID.Items.Clear();
                // Index 0 is always "All"; GetBBRPropertyList and GetDevPropertyList treat
                // SelectedIndex 0 as no filter.
                comboBoxNetID.Items.Add("All");
                List<ushort> netIDList = new List<ushort>();
                foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
                {
                    netIDList.Add(subnet.SubnetInfor.SubnetID);
                }
                // IDs are gathered as numbers and ordered by StringFunc.SortForNetworkID before
                // being turned into text, so the combo order follows that sort rather than
                // SubnetList order.
                StringFunc.SortForNetworkID(netIDList);
                foreach (ushort netID in netIDList)
                {
                    comboBoxNetID.Items.Add(netID.ToString());
                }
                // The old index is restored only if it still exists; it is a position, not an ID,
                // so the same index can name a different network after the list changes. Example:
                // with All, 1, 2 and index 2 selected, removing network 1 leaves All, 2, index 2
                // is out of range and All is chosen.
                if (selectIndex != -1 && comboBoxNetID.Items.Count > selectIndex)
                {
                    comboBoxNetID.SelectedIndex = selectIndex;
                }
                else
                {
                    comboBoxNetID.SelectedIndex = 0;
                }
            }
            catch (Exception exc)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(exc.Message, LogLevel.Error);
                Logger.Putlog(exc.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Update content in ListView(Network usage)
        /// </summary>
        private void UpdateNetworkPageFromPage()
        {
            try
            {
                // Stays 0 unless the calculation fails; CFGErrorHandler.handle is given it either
                // way.
                int ret = 0;

                //Execute calculation and check usage information
                calcRet = calc.calculate(currentData, ref output);
                // calculate fills output by reference and its return value stays in calcRet for
                // the device rows; a negative value skips the list update, leaving the previous
                // rows in place, and passes error code 727 on.
                if (calcRet < 0)
                {
                    ret = 727;
                }
                else
                {
                    //Set usage on ListView
                    listViewResultView.Items.Clear();
                    // One row per subnet, pairing SubnetList[i] with output.subnet[i] and
                    // output.usage[i] by index.
                    for (int i = 0; i < currentData.ISANetwork.SubnetList.Count; ++i)
                    {
                        string[] item = new string[2];
                        item[0] = currentData.ISANetwork.SubnetList[i].SubnetInfor.SubnetID.ToString();
                        // A row shows 100% when the calculator's subnet at the same index has a
                        // different ID or the usage is above 100. Examples: usage 0 shows "0" with
                        // no percent sign, 45 shows "45%", 130 shows "100%".
                        if (calcRet < 0 || currentData.ISANetwork.SubnetList[i].SubnetInfor.SubnetID != output.subnet[i] || output.usage[i] > 100)
                        {
                            item[1] = "100%";
                        }
                        else if (output.usage[i] == 0)
                        {
                            item[1] = output.usage[i].ToString();
                        }
                        else
                        {
                            item[1] = output.usage[i].ToString() + "%";
                        }

                        // The row is built from the two strings, network ID then usage text,
                        // matching the two list view columns.
                        ListViewItem addItem = ListViewFunc.CreateItem(item);
                        listViewResultView.Items.Add(addItem);
                    }
                }

                CFGErrorHandler.handle(ret);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Update content in DataGridView(Device usage)
        /// </summary>
        private void UpdateDevicePageFromPage()
        {
            try
            {
                // The combo box is refilled first because the row builders below filter on its
                // SelectedIndex and SelectedItem.
                UpdateNetIDComboBox();
                SetCoefficientButton();
                UpdateDeviceDataGridViewFromData();
            }
            catch (Exception exc)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(exc.Message, LogLevel.Error);
                Logger.Putlog(exc.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Set visibility of the coefficient button
        /// </summary>
        private void SetCoefficientButton()
        {
            // The Coefficient button only affects the battery estimate, and online mode has no
            // battery column, so it is hidden there.
            if (mode)
            {
                buttonCoefficient.Visible = false;
            }
            else
            {
                buttonCoefficient.Visible = true;
            }
        }

        /// <summary>
        /// Display information in DataGridView(Device usage)
        /// </summary>
        private void UpdateDeviceDataGridViewFromData()
        {
            // The grid is hidden while its columns and rows change and shown again at the end.
            dataGridViewDevice.Visible = false;

            // In online mode the BatteryLife column is removed so that column 7 becomes Usage,
            // matching the 8-element rows built in that mode; offline it is put back.
            if (mode && dataGridViewDevice.Columns.Contains("BatteryLife"))
            {
                dataGridViewDevice.Columns.Remove("BatteryLife");
            }
            else if (!mode && !dataGridViewDevice.Columns.Contains("BatteryLife"))
            {
                // Position 7 puts BatteryLife back between DLRoute2 and Usage, the order
                // SetColsNameForDataGridView expects.
                dataGridViewDevice.Columns.Insert(7, BatteryLife);
            }

            //Get original information for calculation
            calc.GetRCArgFromLocalData(currentData, ref input);

            //Save the current display position
            int displayedRow = dataGridViewDevice.FirstDisplayedScrollingRowIndex;

            //Set column name
            SetColsNameForDataGridView();
            // Rows are rebuilt from scratch after the input arrays have been refreshed from the
            // model, since RouterString reads tags through input.cf_device and input.cf_bbr.
            dataGridViewDevice.Rows.Clear();
            LoadItemsForDeviceResourceListGridView();

            // The saved scroll row is restored only if it still exists; it is -1 when no row was
            // shown, and the row count may shrink after a filter change.
            if (displayedRow >= 0 && displayedRow < dataGridViewDevice.RowCount)
            {
                dataGridViewDevice.FirstDisplayedScrollingRowIndex = displayedRow;
            }
            dataGridViewDevice.Visible = true;
            dataGridViewDevice.Cursor = Cursors.Default;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Set content to ModelXML (No action for this tab component)
        /// </summary>
        public void UpdateDataFromGUI(ref LocalData data)
        {
        }

        /// <summary>
        /// Error checking before saving model file(No action for this tab component)
        /// </summary>
        public bool ErrorCheck()
        {
            // Always passes, so this page never blocks saving the model.
            return true;
        }

        #region Calculate and set information from GUI to DataGridView
        /// <summary>
        /// Set column name in DataGridView
        /// </summary>
        private void SetColsNameForDataGridView()
        {
            // Columns are renamed by position so SetDataGridViewRow can address cells by name;
            // this relies on BatteryLife having been removed or restored first.
            dataGridViewDevice.Columns[0].Name = "ID";
            dataGridViewDevice.Columns[1].Name = "DeviceTag";
            dataGridViewDevice.Columns[2].Name = "DevRole";
            dataGridViewDevice.Columns[3].Name = "NetworkID";
            dataGridViewDevice.Columns[4].Name = "DLRedundant";
            dataGridViewDevice.Columns[5].Name = "DLRoute1";
            dataGridViewDevice.Columns[6].Name = "DLRoute2";
            // Offline there are nine columns with BatteryLife at 7 and Usage at 8; online there
            // are eight and Usage moves to 7.
            if (!mode)
            {
                dataGridViewDevice.Columns[7].Name = "BatteryLife";
                dataGridViewDevice.Columns[8].Name = "Usage";
            }
            else
            {
                dataGridViewDevice.Columns[7].Name = "Usage";
            }
        }

        /// <summary>
        /// Set content on each column of DataGridView
        /// </summary>
        /// <param name="properties">2D information content of DataGridView</param>
        /// <param name="dataRow">DataGridView dimension</param>
        private void SetDataGridViewRow(string[] properties, ref DataGridViewRow dataRow)
        {
            // properties must follow the order built by BalePropertiesForBBR and
            // BalePropertiesForFieldDev: 9 entries offline, 8 online, with entry 7 meaning battery
            // life or usage depending on mode.
            dataRow.Cells["ID"].Value = properties[0];
            dataRow.Cells["DeviceTag"].Value = properties[1];
            dataRow.Cells["DevRole"].Value = properties[2];
            dataRow.Cells["NetworkID"].Value = properties[3];
            dataRow.Cells["DLRedundant"].Value = properties[4];
            dataRow.Cells["DLRoute1"].Value = properties[5];
            dataRow.Cells["DLRoute2"].Value = properties[6];
            // Route cells are read-only, so a click on them only raises CellClick, which opens the
            // route dialog.
            dataRow.Cells["DLRoute1"].ReadOnly = true;
            dataRow.Cells["DLRoute2"].ReadOnly = true;
            if (!mode)
            {
                dataRow.Cells["BatteryLife"].Value = properties[7];
                dataRow.Cells["Usage"].Value = properties[8];
            }
            else
            {
                dataRow.Cells["Usage"].Value = properties[7];
            }
        }

        /// <summary>
        /// Access device resource information to display on DataGridView
        /// </summary>
        private void LoadItemsForDeviceResourceListGridView()
        {
            int i = 0;
            // false selects the displayed set, filtered by the combo box; export passes true to
            // take every subnet.
            List<string[]> resourceList = GetDeviceResourceList(false);
            foreach (string[] itemData in resourceList)
            {
                // Rows.Add() returns the new row's index, which is used to fetch the row and fill
                // its cells.
                i = dataGridViewDevice.Rows.Add();
                DataGridViewRow dataRow = dataGridViewDevice.Rows[i];
                SetDataGridViewRow(itemData, ref dataRow);
            }
        }

        /// <summary>
        /// Calculate all devices and distinguish BBR/device resource
        /// </summary>
        /// <param name="isSave">True: Export to CSV file , False: Display on DataGridView</param>
        /// <returns>Number2D of connected devices to subnet device/ resource list information</returns>
        private List<string[]> GetDeviceResourceList(bool isSave)
        {
            // Row IDs start at 1 and run through BBRs then devices, so a row's ID is its position
            // in the combined list plus one, which RouterString depends on.
            int i = 1;
            List<string[]> deviceResourceList = new List<string[]>();
            List<string[]> bbrList  = new List<string[]>();
            List<string[]> devList = new List<string[]>();

            //Register BBRs
            bbrList = GetBBRPropertyList(isSave);
            foreach (string[] item in bbrList)
            {
                // The ID overwrites the empty first entry left by the property builders, after
                // each group has been sorted by tag.
                item[0] = i.ToString();
                deviceResourceList.Add(item);
                ++i;
            }

            //Register devices
            devList = GetDevPropertyList(isSave);
            foreach (string[] item in devList)
            {
                item[0] = i.ToString();
                deviceResourceList.Add(item);
                ++i;
            }

            // Second pass: every non-BBR row still holds its device index in entries 5 and 6;
            // these are parsed and replaced by the primary and secondary route strings. It must
            // wait until all rows are numbered, because a route string lists the IDs of other
            // rows.
            for (int j = 0; j < deviceResourceList.Count; ++j)
            {
                if (deviceResourceList[j][2] !=
                    CFGDevType.BBR.ToString())
                {
                    // Example: a device with index 12 carries "12" in both entries, which become
                    // the strings built from ob_proute[12] and ob_sroute[12].
                    i = int.Parse(deviceResourceList[j][5]);
                    deviceResourceList[j][5] =
                        RouterString(output.ob_proute[i], deviceResourceList);
                    i = int.Parse(deviceResourceList[j][6]);
                    deviceResourceList[j][6] =
                        RouterString(output.ob_sroute[i], deviceResourceList);
                }
            }
            return deviceResourceList;
        }

        /// <summary>
        /// At registras the BBR element in resource list />
        /// </summary>
        /// <param name="isSave">True: Export to CSV file , False: Display on DataGridView</param>
        /// <returns>Number2D of connected devices to subnet device</returns>
        private List<string[]> GetBBRPropertyList(bool isSave)
        {
            string[] rowData = null;
            List<string[]> extractData = new List<string[]>();
            for (int i = 0; i < currentData.ISANetwork.SubnetList.Count; ++i)
            {
                // The subnet ID is compared as text with the selected item, the same strings
                // UpdateNetIDComboBox added; index 0 (All) matches every subnet.
                if (comboBoxNetID.SelectedIndex == 0 || currentData.ISANetwork.SubnetList[i].SubnetInfor.SubnetID.ToString() ==
                    comboBoxNetID.SelectedItem.ToString())
                {
                    if (isSave == false)
                    {
                        for (int j = 0; j < currentData.ISANetwork.SubnetList[i].BBRList.Count; ++j)
                        {
                            rowData = BalePropertiesForBBR(currentData.ISANetwork.SubnetList[i].BBRList[j],
                                                                currentData.ISANetwork.SubnetList[i].SubnetInfor);
                            extractData.Add(rowData);
                        }
                    }
                }
                // For export the filter is ignored and the BBRs of every subnet are added.
                if (isSave == true)
                {
                    for (int j = 0; j < currentData.ISANetwork.SubnetList[i].BBRList.Count; ++j)
                    {
                        extractData.Add(BalePropertiesForBBR(currentData.ISANetwork.SubnetList[i].BBRList[j],
                                                            currentData.ISANetwork.SubnetList[i].SubnetInfor));
                    }
                }
            }
            // Sorted by tag before GetDeviceResourceList assigns IDs.
            SortForResourceList(ref extractData);

            return extractData;
        }

        /// <summary>
        /// At registras the device element
        /// </summary>
        /// <param name="isSave">True: Export to CSV file , False: Display on DataGridView</param>
        /// <returns>Number2D of connected devices to subnet device/ resource list information</returns>
        private List<string[]> GetDevPropertyList(bool isSave)
        {
            string[] rowData = null;
            List<string[]> extractData = new List<string[]>();
            for (int i = 0; i < currentData.ISANetwork.SubnetList.Count; ++i)
            {
                if (comboBoxNetID.SelectedIndex == 0 || currentData.ISANetwork.SubnetList[i].SubnetInfor.SubnetID.ToString() ==
                    comboBoxNetID.SelectedItem.ToString())
                {
                    if (isSave == false)
                    {
                        for (int j = 0; j < currentData.ISANetwork.SubnetList[i].FieldDevList.Count; ++j)
                        {
                            rowData = BalePropertiesForFieldDev(i, j);
                            // Null rows, given for backbone-role and not-joined devices, are left
                            // out.
                            if (rowData != null)
                            {
                                extractData.Add(rowData);
                            }
                        }
                    }
                }
                // Export takes field devices from every subnet regardless of the combo box.
                if (isSave == true)
                {
                    for (int j = 0; j < currentData.ISANetwork.SubnetList[i].FieldDevList.Count; ++j)
                    {
                        rowData = BalePropertiesForFieldDev(i, j);
                        if (rowData != null)
                        {
                            extractData.Add(rowData);
                        }
                    }
                }
            }
            SortForResourceList(ref extractData);

            return extractData;
        }

        /// <summary>
        /// Resource index reset for sorted resource list
        /// </summary>
        /// <param name="PropertyList">BBR or device resource list</param>
        private void SortForResourceList(ref List<string[]> PropertyList)
        {
            // Swaps in any later entry whose tag (entry 1) compares lower, so after each outer
            // pass position i holds the smallest remaining tag. The comparison is ordinal,
            // character by character, so "D10" sorts before "D9" because '1' is below '9'.
            for (int i = 0; i < PropertyList.Count; ++i)
            {
                for (int j = i + 1; j < PropertyList.Count; ++j)
                {
                    //Sorted by device name
                    if (string.Compare(PropertyList[i][1], PropertyList[j][1], StringComparison.Ordinal) > 0)
                    {
                        string[] swap = PropertyList[i];
                        PropertyList[i] = PropertyList[j];
                        PropertyList[j] = swap;
                    }
                }
            }
        }

        /// <summary>
        /// Gather resource information for BBR
        /// </summary>
        /// <param name="bbr">Object of class BBR</param>
        /// <param name="subnetInfo">Instance of SubnetInfo class</param>
        /// <returns>Conversion information into BBR list</returns>
        private string[] BalePropertiesForBBR(Subnet.BBR bbr, Subnet.SubnetInforData subnetInfo)
        {
            // id is left empty for GetDeviceResourceList to fill; every other column is "-", and
            // the route cells keep it because the route pass skips BBR rows and CellClick ignores
            // a "-" button.
            string[] resource;
            string id = string.Empty;
            string deviceTag = bbr.BBRTag;
            string devRole = CFGDevType.BBR.ToString();
            string networkID = subnetInfo.SubnetID.ToString();
            string dlRedundant = "-";
            string DLRoute1 = "-";
            string DLRoute2 = "-";
            string batteryLife = "-";
            string usage = "-";
            // The array length must match the mode's column layout, 9 offline and 8 online.
            if (!mode)
            {
                resource = new string[] {
                                            id,
                                            deviceTag,
                                            devRole,
                                            networkID,
                                            dlRedundant,
                                            DLRoute1,
                                            DLRoute2,
                                            batteryLife,
                                            usage
                                        };
            }
            else
            {
                resource = new string[] {
                                            id,
                                            deviceTag,
                                            devRole,
                                            networkID,
                                            dlRedundant,
                                            DLRoute1,
                                            DLRoute2,
                                            usage
                                        };
            }
            return resource;
        }

        /// <summary>
        /// Gather resource information for Device
        /// </summary>
        /// <param name="subnetIndex">Subnet index</param>
        /// <param name="fieldDevIndex">Field device index</param>
        /// <returns>Conversion information into device resource list</returns>
        private string[] BalePropertiesForFieldDev(int subnetIndex, int fieldDevIndex)
        {
            string[] resource = null;
            Subnet.FieldDev fieldDev = currentData.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex];
            // devIndex addresses every per-device output array below and is also written into both
            // route columns as a placeholder that GetDeviceResourceList later replaces.
            ushort devIndex = ResourceCalculator.GetDevIndex(fieldDev.DevTag, currentData);
            // Backbone-role and not-joined devices give null, which the list builders drop.
            if ((CFGFieldDevRoles)fieldDev.DevRole == CFGFieldDevRoles.CFG_FD_BACKBONE
                || fieldDev.NotJoinFlag)
            {
                return resource;
            }
            string id = string.Empty;
            string deviceTag = fieldDev.DevTag;
            string devRole = StringFunc.GetStringFromFieldDevRole(fieldDev.DevRole).ToString();
            string networkID = currentData.ISANetwork.SubnetList[subnetIndex].SubnetInfor.SubnetID.ToString();
            string dlRedundant = string.Empty;
            // sfp_num of 1 gives "Yes", 2 or more gives "No", and 0 leaves the cell empty.
            if (output.sfp_num[devIndex] == 1)
            {
                dlRedundant = "Yes";
            }
            else if (output.sfp_num[devIndex] >= 2)
            {
                dlRedundant = "No";
            }
            string DLRoute1 = devIndex.ToString();
            string DLRoute2 = devIndex.ToString();
            string batteryLife = "-";
            // Battery life is worked out only offline; a negative result from BatteryConsumeCalc
            // shows "-", otherwise 633 shows as "633days".
            if (!mode)
            {
                int remainingLife = BatteryConsumeCalc(fieldDev.DevTag);
                if (remainingLife < 0)
                {
                    batteryLife = "-";
                }
                else
                {
                    batteryLife = remainingLife.ToString() + "days";
                }
            }
            string usage = string.Empty;
            // Same rule as the network list: a failed calculation, a subnet ID differing from
            // output.subnet at this subnet's index, or usage above 100 all show 100%; 0 shows "0"
            // and 37 shows "37%".
            if (calcRet < 0 ||
                currentData.ISANetwork.SubnetList[subnetIndex].SubnetInfor.SubnetID != output.subnet[subnetIndex] ||
                output.dev_usage[devIndex] > 100)
            {
                usage = "100%";
            }
            else if (output.dev_usage[devIndex] == 0)
            {
                usage = output.dev_usage[devIndex].ToString();
            }
            else
            {
                usage = output.dev_usage[devIndex].ToString() + "%";
            }
            if (!mode)
            {
                resource = new string[] {
                                            id,
                                            deviceTag,
                                            devRole,
                                            networkID,
                                            dlRedundant,
                                            DLRoute1,
                                            DLRoute2,
                                            batteryLife,
                                            usage
                                        };
            }
            else
            {
                resource = new string[] {
                                            id,
                                            deviceTag,
                                            devRole,
                                            networkID,
                                            dlRedundant,
                                            DLRoute1,
                                            DLRoute2,
                                            usage
                                        };
            }
            return resource;
        }

        /// <summary>
        /// Get device sequence from resource list and combine
        /// </summary>
        /// <param name="routeInfo">Device routing information</param>
        /// <param name="resourceList">Device resource list</param>
        /// <returns>Connection sequence</returns>
        private string RouterString(Route routeInfo, List<string[]> resourceList)
        {
            string deviceTag = string.Empty;
            List<string> consistList = new List<string>();
            // Hops are read in order until the 0xFFFF end marker; each hop becomes a tag and then
            // the 1-based ID of the first row with that tag.
            for (int i = 0; i < routeInfo.route.Length; ++i)
            {
                if (routeInfo.route[i] == 0xFFFF)
                {
                    break;
                }
                // Values at or above ResourceCalculator.BBRMask name a BBR and their low 15 bits
                // index input.cf_bbr; lower values index input.cf_device directly.
                if (routeInfo.route[i] >= ResourceCalculator.BBRMask)
                {
                    deviceTag = input.cf_bbr[(routeInfo.route[i] & 0x7FFF)].device_tag;
                    // A hop whose tag matches no row adds nothing, so the string can list fewer
                    // entries than the route has hops; with a network filter active only that
                    // network's rows can match.
                    for (int j = 0; j < resourceList.Count; ++j)
                    {
                        if (deviceTag == resourceList[j][1])
                        {
                            consistList.Add((j + 1).ToString());
                            break;
                        }
                    }
                }
                else
                {
                    deviceTag = input.cf_device[routeInfo.route[i]].device_tag;
                    for (int j = 0; j < resourceList.Count; ++j)
                    {
                        if (deviceTag == resourceList[j][1])
                        {
                            consistList.Add((j + 1).ToString());
                            break;
                        }
                    }
                }
            }

            // The collected row IDs are handed to FileIOMgr.CombineStrings with ">" as the
            // separator.
            return FileIOMgr.CombineStrings(consistList, ">");
        }

        #endregion Calculate and set information from GUI to DataGridView

        #region GUI event
        /// <summary>
        /// Redisplay content on DataGridView(Device usage) depending on network ID selection status on combobox
        /// </summary>
        private void comboBoxNetID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made by UpdateNetIDComboBox during UpdateGUIFromData are skipped here, since
            // that path rebuilds the grid itself.
            if (!isInit)
            {
                UpdateDeviceDataGridViewFromData();
            }
        }

        /// <summary>
        /// Set coefficient for commination and sensor data size
        /// </summary>
        private void buttonCoefficient_Click(object sender, EventArgs e)
        {
            // After OK the grid is rebuilt so BatteryConsumeCalc, which reads
            // CoefficientSettingData, runs again; any other result leaves the grid as it is.
            CoefficientSettings coefficientSettings = new CoefficientSettings();
            if (coefficientSettings.ShowDialog() == DialogResult.OK)
            {
                UpdateDeviceDataGridViewFromData();
            }
        }

        /// <summary>
        /// Display the button "-" when the cell is painted and not clickable
        /// </summary>
        private void dataGridViewDevice_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only button cells of data rows are custom drawn; header cells have RowIndex -1 and
            // keep default painting.
            if (e.ColumnIndex >= 0 && dataGridViewDevice.Columns[e.ColumnIndex].CellType == typeof(DataGridViewButtonCell))
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    var gridDataRow = dataGridViewDevice.Rows[e.RowIndex];
                    var buttonCell = (DataGridViewButtonCell)gridDataRow.Cells[e.ColumnIndex];
                    // BBR rows get a flat "-" instead of a button; setting Handled stops the grid
                    // from drawing the button over it.
                    if (gridDataRow.Cells["DevRole"].Value.ToString() == "BBR")
                    {
                        PaintButtonCellForDisable(buttonCell, e, "-");
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Expand method when the cell is painted and not clickable
        /// </summary>
        private void PaintButtonCellForDisable
            (DataGridViewButtonCell buttonCell, DataGridViewCellPaintingEventArgs e, string text)
        {
            // Paints the cell normally first, then covers its inside with a white rectangle inset
            // by one pixel and writes the text at that rectangle's top-left corner.
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            var rectangle = new Rectangle(
                e.CellBounds.Left + 1,
                e.CellBounds.Top + 1,
                e.CellBounds.Size.Width - 3,
                e.CellBounds.Size.Height - 3);

            Brush b = new SolidBrush(Color.White);
            e.Graphics.FillRectangle(b, rectangle);

            Font font = new Font("Segoe UI", 9, FontStyle.Regular);
            e.Graphics.DrawString(text, font, new SolidBrush(Color.Black), rectangle.Left, rectangle.Top);
        }

        /// <summary>
        /// Export device resource list to CSV file
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            try
            {
                // ret stays 0 if the dialog is cancelled, so no error is reported then.
                int ret = 0;
                List<string[]> saveDataList = new List<string[]>();
                YFGWSaveFileDialog saveFileDialog = new YFGWSaveFileDialog();
                saveFileDialog.Filter = ".csv|*.csv";
                saveFileDialog.FileName = "DeviceResource.csv";
                saveFileDialog.Title = string.Format("Save {0} File...", "csv");
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Rows are built the same way as the grid's, but over every subnet.
                    saveDataList = GetDeviceResourceList(true);
                    // mode is passed along with the rows, which have 9 entries offline and 8
                    // online.
                    ret = FileIOMgr.ExportResourceFile(saveFileDialog.FileName, saveDataList, mode);
                }
                // Only a nonzero code from ExportResourceFile goes to CFGErrorHandler.
                if (ret != 0)
                {
                    CFGErrorHandler.handle(ret);
                }
            }
            catch (Exception exc)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(exc.Message, LogLevel.Error);
                Logger.Putlog(exc.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Clickable cell in DataGridView for routing status display purposes
        /// </summary>
        private void dataGridViewDevice_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewColumn columnType = dataGridViewDevice.Columns[e.ColumnIndex];
                if (columnType.CellType == typeof(DataGridViewButtonCell)
                    && e.RowIndex >= 0
                    && e.ColumnIndex >= 0)
                {
                    var gridDataRow = dataGridViewDevice.Rows[e.RowIndex];
                    var buttonCell = (DataGridViewButtonCell)gridDataRow.Cells[e.ColumnIndex];
                    // A "-" in a route column marks a BBR row, which has no route to show.
                    if (columnType.Name == "DLRoute1" || columnType.Name == "DLRoute2")
                    {
                        if (buttonCell.Value.ToString() != "-")
                        {
                            List<DLRouteInfo> ob_proute = new List<DLRouteInfo>();
                            List<DLRouteInfo> ob_sroute = new List<DLRouteInfo>();

                            // The device index is looked up again from the row's tag, because the
                            // route cell now holds the row-ID string rather than the index.
                            ushort devIndex = ResourceCalculator.GetDevIndex(gridDataRow.Cells["DeviceTag"].Value.ToString(), currentData);

                            // Both routes are expanded into node lists and passed to
                            // DownlinkTopology, shown as a modal dialog.
                            GetRouterList(ref ob_proute, output.ob_proute[devIndex]);
                            GetRouterList(ref ob_sroute, output.ob_sroute[devIndex]);
                            var f = new DownlinkTopology(ob_proute, ob_sroute);
                            f.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(exc.Message, LogLevel.Error);
                Logger.Putlog(exc.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Get router device information
        /// </summary>
        private void GetRouterList(ref List<DLRouteInfo> routerList, Route routeInfo)
        {
            // Walks the hop array up to the 0xFFFF end marker, adding one DLRouteInfo per hop in
            // route order.
            for (int i = 0; i < routeInfo.route.Length; ++i)
            {
                if (routeInfo.route[i] == 0xFFFF)
                {
                    break;
                }
                if (routeInfo.route[i] >= ResourceCalculator.BBRMask)
                {
                    // BBR hops subtract BBRMask to get their input.cf_bbr index and are added with
                    // hop count 0.
                    uint bbrIndex = routeInfo.route[i] - ResourceCalculator.BBRMask;
                    string nodeTag = input.cf_bbr[bbrIndex].device_tag;
                    routerList.Add(new DLRouteInfo(nodeTag, NodeType.BBR, 0));
                }
                else
                {
                    int deviceIndex = (int)routeInfo.route[i];
                    NodeType nodeType = NodeType.FIELD_DEVICE;
                    // SecondaryAP and SM_ROUTER roles are shown as routers; AP, backbone and every
                    // other role as field devices.
                    switch ((CFGFieldDevRoles)input.cf_device[deviceIndex].role)
                    {
                        case CFGFieldDevRoles.CFG_FD_AP:
                            nodeType = NodeType.FIELD_DEVICE;
                            break;
                        case CFGFieldDevRoles.CFG_FD_BACKBONE:
                            nodeType = NodeType.FIELD_DEVICE;
                            break;
                        case CFGFieldDevRoles.CFG_FD_SecondaryAP:
                            nodeType = NodeType.ROUTER;
                            break;
                        case CFGFieldDevRoles.CFG_FD_SM_ROUTER:
                            nodeType = NodeType.ROUTER;
                            break;
                        default:
                            nodeType = NodeType.FIELD_DEVICE;
                            break;
                    }
                    bool Is_routerDev = false;
                    int SubnetIndex = 0, deviceIndex2 = 0;
                    // The hop's tag is looked up in the model to find its subnet and position,
                    // which SubnetFunc.GetHopsByDev needs; the search stops at the first match.
                    for (int j = 0; j < currentData.ISANetwork.SubnetList.Count; ++j)
                    {
                        for (int k = 0; k < currentData.ISANetwork.SubnetList[j].FieldDevList.Count; ++k)
                        {
                            if (input.cf_device[deviceIndex].device_tag == currentData.ISANetwork.SubnetList[j].FieldDevList[k].DevTag)
                            {
                                SubnetIndex = j;
                                deviceIndex2 = k;
                                Is_routerDev = true;
                                break;
                            }
                        }
                        if (Is_routerDev == true)
                        {
                            break;
                        }
                    }
                    int hop = SubnetFunc.GetHopsByDev(currentData.ISANetwork.SubnetList[SubnetIndex].FieldDevList[deviceIndex2], currentData.ISANetwork.SubnetList[SubnetIndex], currentData);
                    routerList.Add(new DLRouteInfo(input.cf_device[deviceIndex].device_tag, nodeType, hop));
                }
            }
        }
        #endregion GUI event

        #region Battery lifetime calculator
        /// <summary>
        /// Battery lifetime calculator
        /// </summary>
        /// <param name="deviceTag">Device Tag</param>
        /// <returns>Battery lifetime(Day)</returns>
        private int BatteryConsumeCalc(string deviceTag)
        {
            int ret = 0;
            short pubPeriodSens = 0;
            short pubPeriodAct = 0;
            // One base figure per power type, indexed by CFGbatteryPowerConsumeType; each is
            // scaled by a coefficient from CoefficientSettingData.
            double[] PowerTable = { 765, 983, 543, 692, 651, 1292 * 2, 1292 * 2, 500 };
            // The sensor and actuator entries stay 0 when the device has no matching setting
            // object.
            double[] PowerPeriod = new double[8];
            double PowerEachTypeSum;

            //Calculate power consumption according to constant mulitiplication for each condition
            PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_TX_ADV] = PowerTable[(int)CFGbatteryPowerConsumeType.CFG_PWR_TX_ADV] * CoefficientSettingData.TxAdv;
            // These traffic and base terms are the table value times its coefficient and do not
            // depend on the device.
            PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_TX] = PowerTable[(int)CFGbatteryPowerConsumeType.CFG_PWR_TX] * CoefficientSettingData.Tx;
            PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_RX_SCAN] = PowerTable[(int)CFGbatteryPowerConsumeType.CFG_PWR_RX_SCAN] * CoefficientSettingData.RxAdv;
            PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_RX_1] = PowerTable[(int)CFGbatteryPowerConsumeType.CFG_PWR_RX_1] * CoefficientSettingData.Rx1;
            PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_RX_2] = PowerTable[(int)CFGbatteryPowerConsumeType.CFG_PWR_RX_2] * CoefficientSettingData.Rx2;
            PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_BASE] = PowerTable[(int)CFGbatteryPowerConsumeType.CFG_PWR_BASE] * CoefficientSettingData.Base; 
            // Only setting objects with this device's tag change the sensor and actuator terms;
            // each matching object assigns them, so the last one decides, and an object of other
            // or unknown type resets both to 0.
            foreach (var settingObjectData in currentData.SamplingConfiguration.SettingObjectList)
            {
                if (settingObjectData.DevTag == deviceTag)
                {
                    cfObjsForDB confObj = SamplingDataFunc.GetObjectInfoFormSettingOBJ(settingObjectData, currentData);
                    switch (SamplingDataFunc.GetSamplingDataTypeByObjName(confObj.objName, confObj.Attrname, confObj.nObjtype))
                    {
                        case CFGSamplingDataType.CFG_T_OTHER:
                            PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_SENS] = 0;
                            PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_ACT] = 0;
                            break;
                        case CFGSamplingDataType.CFG_T_SENS:
                            pubPeriodSens = settingObjectData.PublicationPeriod;
                            // A publication period of 0 gives 0 instead of dividing by zero;
                            // otherwise the term is table value times coefficient divided by the
                            // period, so a period of 10 gives a tenth of the term for period 1.
                            if (pubPeriodSens != 0)
                            {
                                PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_SENS] = PowerTable[(int)CFGbatteryPowerConsumeType.CFG_PWR_SENS] * CoefficientSettingData.Sens / pubPeriodSens;
                            }
                            else
                            {
                                PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_SENS] = 0;
                            }
                            break;
                        case CFGSamplingDataType.CFG_T_ACT:
                            pubPeriodAct = settingObjectData.PublicationPeriod;
                            if (pubPeriodAct != 0)
                            {
                                PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_ACT] = PowerTable[(int)CFGbatteryPowerConsumeType.CFG_PWR_ACT] * CoefficientSettingData.Act / pubPeriodAct;
                            }
                            else
                            {
                                PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_ACT] = 0;
                            }
                            break;
                        default:
                            PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_SENS] = 0;
                            PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_ACT] = 0;
                            break;
                    }
                }
            }

            //Battery capacity
            double energy = 6.333333333333334E+08;

            //Retrieve the currently active device index value
            ushort devIndex = ResourceCalculator.GetDevIndex(deviceTag, currentData);

            //Battery consumption for completion of all standard setting
            PowerEachTypeSum = PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_TX_ADV] * output.txc[devIndex]
                               + PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_TX] * output.tx_wackc[devIndex]
                               + PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_RX_SCAN] * output.rxc[devIndex]
                               + PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_RX_1] * output.rx_wackc[devIndex]
                               + PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_RX_2] * output.rx_fail[devIndex];
            // The five traffic terms, each weighted by the calculator's per-device counts from
            // output, are summed and divided by 64 before the sensor, actuator and base terms are
            // added.
            PowerEachTypeSum /= 64;
            PowerEachTypeSum = PowerEachTypeSum
                               + PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_SENS]
                               + PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_ACT]
                               + PowerPeriod[(int)CFGbatteryPowerConsumeType.CFG_PWR_BASE];

            //Battery life calculation 
            if (PowerEachTypeSum <= 0)
            {
                //Output message "Battery quota calculation error"
                ret = -1;
                // A total of 0 or less returns -1, which the grid shows as "-".
                return ret;
            }
            else
            {
                //Remaining period = Capacity / Power
                ret = (int)(energy / PowerEachTypeSum);
                // Otherwise the life is the energy constant divided by the total, truncated to
                // whole days; a total of 1,000,000 gives 633.
                return ret;
            }
        }
        #endregion Battery lifetime calculator
        #endregion Private Method
    }
}
