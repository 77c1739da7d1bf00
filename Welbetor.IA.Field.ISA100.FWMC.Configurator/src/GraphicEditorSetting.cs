using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel.Design;

using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Usercontrol of configuration settings for the GraphicEditor.
    /// </summary>
    public partial class GraphicEditorSetting : UserControl, IUCPage
    {
        /// <summary>
        /// Called by this class after an new Area was added to the Area database.
        /// 
        /// Receiver should be the Configurator.
        /// </summary>
        public delegate void AreaAdded(Area area);

        /// <summary>
        /// Called by this class after an Area was to be deleted from the Area database.
        /// 
        /// Receiver should be the Configurator.
        /// </summary>
        public delegate void AreaDeleted(Area area);

        /// <summary>
        /// Called by this class after an Area was edited in the Area database.
        /// 
        /// Receiver should be the Configurator.
        /// </summary>
        public delegate void AreaEdited(Area area, string oldName);

        /// <summary>
        /// Called by this class after new ISA100 networks and devices information was imported.
        /// 
        /// Receiver should be the Configurator.
        /// </summary>
        public delegate void InfoImported();

        /// <summary>
        /// Called by this class after an new Area was added to the Area database.
        /// 
        /// Receiver should be the Configurator.
        /// </summary>
        public event AreaAdded OnAreaAdded;

        /// <summary>
        /// Called by this class after new ISA100 networks and devices information was imported.
        /// 
        /// Receiver should be the Configurator.
        /// </summary>
        public event InfoImported OnImported;

        /// <summary>
        /// Called by this class after an Area was edited in the Area database.
        /// 
        /// Receiver should be the Configurator.
        /// </summary>
        public event AreaEdited OnAreaEdited;

        /// <summary>
        /// Called by this class after an Area was to be deleted from the Area database.
        /// 
        /// Receiver should be the Configurator.
        /// </summary>
        public event AreaDeleted OnAreaDeleted;

        /// <summary>
        /// Save the local configuration data.
        /// </summary>
        private LocalData currentData;

        bool isOnlineMode = false;

        /// <summary>
        /// Integration Tool Mode
        /// </summary>
        public bool IsOnLineMode
        {
            set { this.isOnlineMode = value; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public GraphicEditorSetting()
        {
            InitializeComponent();

            // Init column sorting for areaListView
            int[] columnOrders = { 0, 1 };
            bool[] ascendingness = { false, true };
            // Same sort as clicking the Area Name header: column 0 first, then column 1.
            ListViewFunc.SortByColumn(columnOrders, this.listViewAreaView, ascendingness);
        }
        
        /// <summary>
        /// Update the GUI data from local configuration data.
        /// </summary>
        /// <param name="data">local configuration data</param>
        public void UpdateGUIFromData(LocalData data)
        {
            try
            {
                // The reference is kept, not a copy, so edits on this page change the caller's
                // LocalData directly.
                currentData = data;
                UpdateAreaListViewFromData();
                SetWarningMsgVisible();
            }
            catch (Exception exp)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Update the AreaListView with all Areas in the current configuration data.
        /// </summary>
        private void UpdateAreaListViewFromData()
        {
            // Clear the ListView
            listViewAreaView.Items.Clear();

            // Add corresponding Area list items
            foreach (Area area in currentData.GraphicEditor.AreaList)
            {
                LoadSingleItemForAreaListView(area);
            }
        }

        /// <summary>
        /// Update the local configuration data from the GUI data to the local data.
        /// </summary>
        /// <param name="data">local configuration data</param>
        public void UpdateDataFromGUI(ref LocalData data)
        {
            try
            {
                // Hands back the same object received in UpdateGUIFromData, which already holds
                // every edit made on this page.
                data = currentData;
            }
            catch (Exception exp)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR); 
            }
        }

        /// <summary>
        /// Check that data is valid, when switch to other tabPages.
        /// </summary>
        /// <returns>valid result - true : no error, false : has error.</returns>
        public bool ErrorCheck()
        {
            // Always true. Too many areas only shows the warning label and never blocks switching
            // pages.
            return true;
        }

        private void SetWarningMsgVisible()
        {
            int errorcode = 0;
            // A nonzero code means the area count is outside the system limits. The message for
            // that code replaces the designer's default label text.
            errorcode = ToolAndSysNumCheckFunc.CheckAreaSysNum(currentData.GraphicEditor.AreaList.Count, 0);
            if (errorcode == 0)
            {
                this.labelWarningMsg.Visible = false;
                return;
            }

            string msg = CFGErrorHandler.GetErrorString(errorcode);
            labelWarningMsg.Text = msg;
            this.labelWarningMsg.Visible = true;
        }

        /// <summary>
        /// Called when this tab page's "Add" button is clicked.
        /// </summary>
        private void OnButtonAdd_Click(object sender, EventArgs e)
        {
            AddArea();
        }

        /// <summary>
        /// Prompt the user for new Area settings.
        /// 
        /// If valid are entered, add the Area to the Area database.
        /// </summary>
        public void AddArea()
        {
            try
            {
                Area areaToBeAdded = new Area();

                // Loop for each possible positive number
                for (int counter = 1; counter < 50; counter++)
                {
                    bool isAreaNameSame = false;
                    areaToBeAdded.AreaInfor.AreaName = "Area" + counter.ToString("d3");

                    // Loop for each existing Area in the collection
                    foreach (Area area in currentData.GraphicEditor.AreaList)
                    {
                        // If the generated name match the existing one, declare them are not OK
                        if (area.AreaInfor.AreaName == areaToBeAdded.AreaInfor.AreaName)
                        {
                            isAreaNameSame = true;
                            break;
                        }
                    }

                    // If all existing names doesn't match the generated name, use it
                    if (!isAreaNameSame)
                    {
                        break;
                    }
                }
                // The area is added to the data and list only when the dialog returns OK, so
                // cancelling leaves the configuration unchanged.
                if (EditArea(areaToBeAdded, true))
                {
                    // Add new Area to the data and the ListView
                    AddAreaToData(areaToBeAdded);
                    AddAreaToAreaListView(areaToBeAdded);

                    // Trigger the event
                    if (OnAreaAdded != null)
                    {
                        OnAreaAdded(areaToBeAdded);
                    }
                }
            }
            catch (OutOfMemoryException exp)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR); 
            }

            // Runs even on cancel, and refreshes the area-count warning after an add.
            SetWarningMsgVisible();
        }

        /// <summary>
        /// Prompt the user for the new AreaInfo settings.
        /// 
        /// If OK, update the AreaInfo in the AreaInfo database.
        /// </summary>
        /// <param name="area">area to be settings</param>
        /// <param name="isNewArea">boolean whether target area is new area</param>
        /// <returns>setting state</returns>
        /// true  : edited area's parameters are valid.
        /// false : invalid parameters were set.
        private bool EditArea(Area area, bool isNewArea)
        {
            // Obtain all possible for editing Area
            List<string> validAreaNameList = GetAllAreaName(); ;

            // Remove the Area's existing name to avoid false duplication
            validAreaNameList.Remove(area.AreaInfor.AreaName);

            // Obtain all possible network ID for setting Area.
            List<UInt16> validSubnetIDList = GetAllSubnetID(); ;

            try
            {
                // The dialog receives the Area object itself, the names it must not reuse, and the
                // subnet IDs it can choose from.
                AreaSettingWnd areaSettingWnd = new AreaSettingWnd(validAreaNameList, area, validSubnetIDList, currentData, isNewArea);

                // Prompt the user, return the result from setting box
                if (areaSettingWnd != null && areaSettingWnd.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }
            catch (OutOfMemoryException exp)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR); 
            }
            // Also reached when the dialog is cancelled, so callers treat false as "nothing
            // changed".
            return false;
        }

        /// <summary>
        /// Called when the user clicks the "Edit" button.
        /// 
        /// If one area is selected, open the area config window.
        /// </summary>
        private void OnButtonEdit_Click(object sender, EventArgs e)
        {
            // If an area is selected, dispaly the edit window
            if (listViewAreaView.SelectedItems.Count == 1)
            {
                EditAreaByItem(listViewAreaView.SelectedItems[0]);
                this.listViewAreaView.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// Called when user double click on a Area item's label.
        /// 
        /// Calls up config window and allows user to modify Area associates in this item.
        /// </summary>
        private void OnListViewAreaView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Calcultate the item index from the mouse positon
            ListViewItem item = listViewAreaView.GetItemAt(e.X, e.Y);

            // If the double click happened on a valid item's label
            if (item != null && e.Button == MouseButtons.Left)
            {
                EditAreaByItem(item);
            }
        }

        /// <summary>
        /// Edit the selected area in the list.
        /// </summary>
        /// <param name="item">area list item</param>
        private void EditAreaByItem(ListViewItem item)
        {
            // The first column holds the area name and serves as the lookup key, so area names
            // must be unique.
            Area areaToBeEdited = AreaFunc.GetAreaByName(item.SubItems[0].Text, currentData);
            if (areaToBeEdited != null)
            {
                // backup OLD name
                string oldAreaName = areaToBeEdited.AreaInfor.AreaName;

                // Prompt the user for changes
                if (EditArea(areaToBeEdited, false))
                {
                    // Update the ListView
                    UpdateAreaListViewFromData();
                    // oldAreaName was read before the dialog ran, because the dialog may have
                    // renamed the same Area object.
                    if (OnAreaEdited != null)
                    {
                        OnAreaEdited(areaToBeEdited, oldAreaName);
                    }                   
                }

                // Search again, cause result won't back until apply button is clicked.
                string tempName = areaToBeEdited.AreaInfor.AreaName;
                // The list was rebuilt, which drops the selection. The current name is read after
                // the dialog, so a renamed area is still found and reselected; this also runs when
                // the dialog was cancelled.
                foreach (ListViewItem itemTemp in listViewAreaView.Items)
                {
                    if (tempName == itemTemp.SubItems[0].Text)
                    {
                        itemTemp.Selected = true;
                        itemTemp.EnsureVisible();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Called when user click "Delete" button.
        /// </summary>
        private void OnButtonDelete_Click(object sender, EventArgs e)
        {
            // Deletion continues only if the confirmation returns true.
            if (listViewAreaView.SelectedItems.Count > 0 &&
            CFGErrorHandler.handle(111) == true)
            {
                foreach (Object item in listViewAreaView.SelectedItems)
                {
                    ListViewItem area = (ListViewItem)item;
                    string areaname = listViewAreaView.SelectedItems[0].SubItems[0].Text;
                    DeleteArea(areaname);
                }
                this.listViewAreaView.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// Delete selected items.
        /// </summary>
        /// <param name="areaName">areaName to be deleted</param>
        private void DeleteArea(string areaName)
        {
            // Delete the corresponding data with the current item
            Area deletedArea = DeleteAreaFromData(areaName);

            // Delete the item from the ListView
            DeleteAreaFromAreaListView(areaName);

            // Trigger the event
            if (OnAreaDeleted != null)
            {
                // If no area has that name, deletedArea is null and subscribers receive null.
                OnAreaDeleted(deletedArea);
            }

            SetWarningMsgVisible();
        }

        /// <summary>
        /// Delete Area from data.
        /// </summary>
        /// <param name="areaName">areaName to be updated</param>
        /// <returns>Deleted area</returns>
        private Area DeleteAreaFromData(string areaName)
        {
            // Returns null when no area has that name; the list is then left as it was.
            Area deletedArea = AreaFunc.GetAreaByName(areaName, currentData);
            if (deletedArea != null)
            {
                currentData.GraphicEditor.AreaList.Remove(deletedArea);
            }
            return deletedArea;
        }

        /// <summary>
        /// Delete item from listview.
        /// </summary>
        /// <param name="areaName">areaName to be deleted</param>
        private void DeleteAreaFromAreaListView(string areaName)
        {
            foreach (ListViewItem itemTemp in listViewAreaView.Items)
            {
                if (areaName == itemTemp.SubItems[0].Text)
                {
                    itemTemp.Remove();
                    break;
                }
            }
        }

        /// <summary>
        /// Get all Area's name in configuration database.
        /// </summary>
        /// <returns>All areas name list</returns>
        private List<string> GetAllAreaName()
        {
            try
            {
                List<string> allAreaNameList = new List<string>();

                if (allAreaNameList != null)
                {
                    // Add each Area name to the list
                    foreach (Area area in currentData.GraphicEditor.AreaList)
                    {
                        string areaName = area.AreaInfor.AreaName;
                        allAreaNameList.Add(areaName);
                    }

                    return allAreaNameList;
                }
            }
            catch (OutOfMemoryException exp)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR);
            }
            return null;
        }

        /// <summary>
        /// Get all network id from configuration database.
        /// </summary>
        /// <returns>List of all network id</returns>
        private List<UInt16> GetAllSubnetID()
        {
            try
            {
                List<UInt16> allSubnetIDList = new List<UInt16>();

                if (allSubnetIDList != null)
                {
                    // Add each Subnet ID to the list
                    foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
                    {
                        UInt16 subnetID = subnet.SubnetInfor.SubnetID;
                        allSubnetIDList.Add(subnetID);
                    }

                    return allSubnetIDList;
                }
            }
            catch (OutOfMemoryException exp)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR);
            }
            return null;
        }
      
        /// <summary>
        /// Add Area to the data.
        /// </summary>
        /// <param name="area">area to be added</param>
        private void AddAreaToData(Area area)
        {
            currentData.GraphicEditor.AreaList.Add(area);
        }

        /// <summary>
        /// Add AreaList information item to the AreaListView.
        /// </summary>
        /// <param name="area">area to be added item</param>
        private void AddAreaToAreaListView(Area area)
        {
            LoadSingleItemForAreaListView(area);
        }

        /// <summary>
        /// Add AreaListView item.
        /// </summary>
        /// <param name="area">area to be added</param>
        private void LoadSingleItemForAreaListView(Area area)
        {
            // The column order (name, network ID, description) must match the designer's columns,
            // because SubItems[0] is read back as the area name.
            ListViewItem item = ListViewFunc.CreateItem
                                (
                                BalePropertiesForSingleItem
                                (
                                area.AreaInfor.AreaName,
                                area.AreaInfor.SubnetID.ToString(),
                                area.AreaInfor.Description
                                )
                                );
            listViewAreaView.Items.Add(item);
        }

        /// <summary>
        /// Make ListView item.
        /// </summary>
        /// <param name="areaName">areaName to be added for ListView item</param>
        /// <param name="networkID">networkID to be added for ListView item</param>
        /// <param name="description">description to be added for ListView item</param>
        /// <returns>string array of items</returns>
        private string[] BalePropertiesForSingleItem(string areaName, string networkID, string description)
        {
            string[] results = { areaName, networkID, description };
            return results;
        }

        /// <summary>
        /// Sort items when clicked item columns.
        /// </summary>
        private void OnListViewAreaView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            bool[] ascendingness = new bool[2];

            // Only the Area Name and Network ID headers sort; clicking Description does nothing.
            switch (e.Column)
            {
                case 0:
                    int[] columnOrders = { 0, 1 };
                    ascendingness[1] = true;
                    ascendingness[0] = false;
                    ListViewFunc.SortByColumn(columnOrders, this.listViewAreaView, ascendingness);
                    break;
                case 1:
                    // Network ID becomes the primary key, with Area Name as the tie-breaker.
                    int[] columnOrders2 = { 1, 0 };
                    ascendingness[0] = true;
                    ascendingness[1] = false;
                    ListViewFunc.SortByColumn(columnOrders2, this.listViewAreaView, ascendingness);
                    break;
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = ".zip|*.zip";
            openFileDialog1.Title = string.Format("Open {0} File...", "zip");
            openFileDialog1.FileName = "*.zip";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                int error = 0;
                List<CommonFileIO.DevFileInfo> devList = new List<CommonFileIO.DevFileInfo>();
                CommonFileIO.pPathFileInfo pInfo = new CommonFileIO.pPathFileInfo();
                // Each step runs only if the previous one returned 0, and only the first nonzero
                // code is reported.
                error = CommonFileIO.ReadPlanningFile(openFileDialog1.FileName, ref devList, ref pInfo);
                if (error == 0)
                {
                    error = updateTagName(devList, ref pInfo);
                }
                if (error == 0)
                {
                    // The import form gets currentData by ref, so on OK the imported networks and
                    // areas are already in this page's data and only the list needs rebuilding.
                    ImportPlanningData importform = new ImportPlanningData(devList, pInfo, ref currentData);
                    if (importform.ShowDialog() == DialogResult.OK)
                    {
                        UpdateAreaListViewFromData();
                        this.OnImported();
                    }
                }
                if (error != 0)
                {
                    CFGErrorHandler.handle(error);
                }
                this.listViewAreaView.SelectedItems.Clear();
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            YFGWSaveFileDialog saveFileDialog2 = new YFGWSaveFileDialog();

            saveFileDialog2.Filter = ".zip|*.zip";

            saveFileDialog2.FileName = "planningFile.zip";
            saveFileDialog2.Title = string.Format("Save {0} File...", "zip");

            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
            {
                // Get Information from configure data
                List<CommonFileIO.DevFileInfo> DevInfoList = new List<CommonFileIO.DevFileInfo>();
                CommonFileIO.pPathFileInfo pInfo = new CommonFileIO.pPathFileInfo();
                // Version string written with the exported planning file.
                pInfo.pVer.Ver = "01";
                // Fills the three lists in place; pInfo itself is what gets written to the file.
                GetInfoFromLocalData(currentData, ref DevInfoList, ref pInfo.pSubNetList, ref pInfo.pAreaList);

                // Make File
                int err = CommonFileIO.WritePlanningFile(saveFileDialog2.FileName, DevInfoList, pInfo);
                if (err != 0)
                {
                    CFGErrorHandler.handle(err);
                }

                this.listViewAreaView.SelectedItems.Clear();
            }
        }

        private int updateTagName(List<CommonFileIO.DevFileInfo> devList, ref CommonFileIO.pPathFileInfo pathInfo)
        {
            int error = 0;

            // Check File Import NG Package
            int devListNum = 0;

            foreach (CommonFileIO.pSubNetInfo net in pathInfo.pSubNetList)
            {
                devListNum += net.BBRList.Count;
                devListNum += net.FieldDevList.Count;
            }

            // The device list is flat: for each subnet in order, its BBRs and then its field
            // devices. If the counts differ, the positional matching below would pair tags with
            // the wrong devices or run past the end, so the import is rejected.
            if (devList.Count != devListNum)
            {
                error = CFGErrorHandler.ERR_801_FILE_IMPORT_NG;
            }

            if (error == 0)
            {
                // Start of the current subnet's block in devList. Example: subnet A has 2 BBRs and
                // 3 field devices, so it uses indices 0–4 (BBRs at 0–1, field devices at 2–4), and
                // subnet B starts at 5.
                int devListIndex_temp = 0;

                foreach (CommonFileIO.pSubNetInfo net in pathInfo.pSubNetList)
                {
                    // set BBR Tag Name
                    int bbrIndex;

                    for (bbrIndex = 0; bbrIndex < net.BBRList.Count; bbrIndex++)
                    {
                        CommonFileIO.pSubNetInfo.BBR bbr = net.BBRList[bbrIndex];
                        // Tag names in devList override the tags in the network layout. The same
                        // position in each list refers to the same device.
                        if (bbr.BBRTag != devList[bbrIndex + devListIndex_temp].tagName)
                        {
                            bbr.BBRTag = devList[bbrIndex + devListIndex_temp].tagName;
                        }
                    }

                    // After the loop, bbrIndex equals BBRList.Count, so this moves past the
                    // subnet's BBRs to its first field device.
                    devListIndex_temp += bbrIndex;

                    // set FieldDev Tag Name
                    int fieldIndex;

                    for (fieldIndex = 0; fieldIndex < net.FieldDevList.Count; fieldIndex++)
                    {
                        CommonFileIO.pSubNetInfo.FieldDev field = net.FieldDevList[fieldIndex];
                        if (field.DevTag != devList[devListIndex_temp + fieldIndex].tagName)
                        {
                            // Group members are matched by the field device's old tag, so they
                            // must be renamed before field.DevTag is overwritten below. In the
                            // other order, no group member would match.
                            foreach (CommonFileIO.pSubNetInfo.GroupDev group in net.GroupDevList)
                            {
                                foreach (CommonFileIO.pSubNetInfo.FieldDevDataForGroup groupDev in group.FieldDevList)
                                {
                                    if (groupDev.DevTag == field.DevTag)
                                    {
                                        groupDev.DevTag = devList[devListIndex_temp + fieldIndex].tagName;
                                    }
                                }
                            }
                            field.DevTag = devList[devListIndex_temp + fieldIndex].tagName;
                        }
                    }

                    // Moves past this subnet's field devices, to where the next subnet's first BBR
                    // starts.
                    devListIndex_temp += fieldIndex;
                }
            }
            return error;
        }

        private void UpdateDevAndGroup(string orgTag, string newTag, ref CommonFileIO.pPathFileInfo pathInfo)
        {
            orgTag = newTag;
            
            foreach (CommonFileIO.pSubNetInfo net in pathInfo.pSubNetList)
            {
            }
        }

        private int GetInfoFromLocalData(LocalData data, ref List<CommonFileIO.DevFileInfo> devInfoList, ref List<CommonFileIO.pSubNetInfo> subNetList, ref List<CommonFileIO.pAreaInfo> areaList)
        {
            // Tag IDs run from 1 across every subnet and are never reset per subnet. Example: two
            // subnets, each with 1 BBR and 2 field devices, get IDs 1–3 and 4–6.
            uint tagID = 1;

            // Device section
            CommonFileIO.DevFileInfo BBRInfo = new CommonFileIO.DevFileInfo();
            CommonFileIO.DevFileInfo FieldDevInfo = new CommonFileIO.DevFileInfo();

            // Writes each subnet's BBRs and then its field devices, in the order that
            // updateTagName walks on import.
            foreach (Subnet net in data.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbr in net.BBRList)
                {
                    BBRInfo.tagID = tagID++;
                    BBRInfo.networkID = net.SubnetInfor.SubnetID;
                    BBRInfo.role = Welbetor.IA.Field.ISA100.AIOTCommon.CFGDevType.BBR;
                    // The checksum covers only tagID, networkID and role, not the tag name.
                    BBRInfo.checkSum = CRC.GetCRC16(CommonFileIO.GetByteBuf(BBRInfo.tagID, BBRInfo.networkID, BBRInfo.role));
                    BBRInfo.tagName = bbr.BBRTag;
                    devInfoList.Add(BBRInfo);
                }
                foreach (Subnet.FieldDev field in net.FieldDevList)
                {
                    FieldDevInfo.tagID = tagID++;
                    FieldDevInfo.networkID = net.SubnetInfor.SubnetID;
                    FieldDevInfo.role = (Welbetor.IA.Field.ISA100.AIOTCommon.CFGDevType)field.DevRole;
                    FieldDevInfo.checkSum = CRC.GetCRC16(CommonFileIO.GetByteBuf(FieldDevInfo.tagID, FieldDevInfo.networkID, FieldDevInfo.role));
                    FieldDevInfo.tagName = field.DevTag;
                    devInfoList.Add(FieldDevInfo);
                }
            }

            foreach (Subnet net_tmp in data.ISANetwork.SubnetList)
            {
                CommonFileIO.pSubNetInfo net = new CommonFileIO.pSubNetInfo();
                // Copies the full layout of the subnet, so the file carries tags, parent tags and
                // group membership as well as the device list.
                copyNetInfoToPlanNet(net_tmp, ref net);
                subNetList.Add(net);
            }

            foreach (Area area_tmp in data.GraphicEditor.AreaList)
            {
                CommonFileIO.pAreaInfo area = new CommonFileIO.pAreaInfo();
                copyAreaInfoToPlanArea(area_tmp, ref area);
                areaList.Add(area);
            }

            return 0;
        }

        private void copyNetInfoToPlanNet(Subnet net, ref CommonFileIO.pSubNetInfo pNet)
        {
            pNet.SubnetInfo.SubnetID = net.SubnetInfor.SubnetID;
            pNet.SubnetInfo.CurrentBandIndex = net.SubnetInfor.CurrentBandIndex;

            foreach (Subnet.BBR bbr in net.BBRList)
            {
                CommonFileIO.pSubNetInfo.BBR BBRInfo = new CommonFileIO.pSubNetInfo.BBR();
                BBRInfo.BBRTag = bbr.BBRTag;
                BBRInfo.ModelType = (Welbetor.IA.Field.ISA100.AIOTCommon.CFGModelTypes)bbr.ModelType;
                pNet.BBRList.Add(BBRInfo);
            }

            foreach (Subnet.FieldDev field in net.FieldDevList)
            {
                CommonFileIO.pSubNetInfo.FieldDev FieldDevInfo = new CommonFileIO.pSubNetInfo.FieldDev();
                FieldDevInfo.DevTag = field.DevTag;
                FieldDevInfo.DevRole = (Welbetor.IA.Field.ISA100.AIOTCommon.CFGFieldDevRolesFor410)field.DevRole;
                FieldDevInfo.IsBelongToSomeGroup = field.IsBelongToSomeGroup;
                FieldDevInfo.PrimaryParentTag = field.PrimaryParentTag;
                FieldDevInfo.SecondaryParentTag = field.SecondaryParentTag;
                pNet.FieldDevList.Add(FieldDevInfo);
            }

            foreach (Subnet.GroupDev group in net.GroupDevList)
            {
                CommonFileIO.pSubNetInfo.GroupDev GroupDevInfo = new CommonFileIO.pSubNetInfo.GroupDev();
                GroupDevInfo.GroupID = group.GroupID;
                GroupDevInfo.PrimaryParentTag = group.PrimaryParentTag;
                GroupDevInfo.SecondaryParentTag = group.SecondaryParentTag;

                foreach (Subnet.FieldDevDataForGroup field in group.FieldDevList)
                {
                    CommonFileIO.pSubNetInfo.FieldDevDataForGroup FieldDevForGroupInfo = new CommonFileIO.pSubNetInfo.FieldDevDataForGroup();
                    // Only the tag is kept for each group member, and it must match a field device
                    // tag in the same subnet.
                    FieldDevForGroupInfo.DevTag = field.DevTag;

                    GroupDevInfo.FieldDevList.Add(FieldDevForGroupInfo);
                }

                pNet.GroupDevList.Add(GroupDevInfo);
            }
        }

        private void copyAreaInfoToPlanArea(Area ar, ref CommonFileIO.pAreaInfo pArea)
        {
            pArea.AreaInfor.AreaName = ar.AreaInfor.AreaName;
            pArea.AreaInfor.SubnetID = ar.AreaInfor.SubnetID;
            pArea.AreaInfor.BackgroundImageName = ar.AreaInfor.BackgroundImageName;
            pArea.AreaInfor.Description = ar.AreaInfor.Description;

            // Get image byte array from area
            if (ar.AreaInfor.BackgroundImageName != "")
            {
                pArea.AreaInfor.ImageByteBuf = ar.AreaInfor.ByteArrayForBackgroundImage;
            }
            else
            {
                pArea.AreaInfor.ImageByteBuf = null;
            }

            foreach (Area.IconInfor bbr in ar.BBRList)
            {
                CommonFileIO.pAreaInfo.pIconInfor BBRInfo = new CommonFileIO.pAreaInfo.pIconInfor();
                BBRInfo.DevTag = bbr.DevTag;
                BBRInfo.LocationX = bbr.LocationX;
                BBRInfo.LocationY = bbr.LocationY;
                pArea.BBRList.Add(BBRInfo);
            }

            foreach (Area.IconInfor field in ar.FieldDevList)
            {
                CommonFileIO.pAreaInfo.pIconInfor FieldDevInfo = new CommonFileIO.pAreaInfo.pIconInfor();
                FieldDevInfo.DevTag = field.DevTag;
                FieldDevInfo.LocationX = field.LocationX;
                FieldDevInfo.LocationY = field.LocationY;

                pArea.FieldDevList.Add(FieldDevInfo);
            }

            foreach (Area.IconInfor group in ar.GroupDevList)
            {
                CommonFileIO.pAreaInfo.pIconInfor GroupDevInfo = new CommonFileIO.pAreaInfo.pIconInfor();
                GroupDevInfo.DevTag = group.DevTag;
                GroupDevInfo.LocationX = group.LocationX;
                GroupDevInfo.LocationY = group.LocationY;

                pArea.GroupDevList.Add(GroupDevInfo);
            }

            foreach (Area.Comment comment in ar.CommentList)
            {
                CommonFileIO.pAreaInfo.pComment commentInfo = new CommonFileIO.pAreaInfo.pComment();
                commentInfo.LocationX = comment.LocationX;
                commentInfo.LocationY = comment.LocationY;
                commentInfo.FontSize = comment.FontSize;
                commentInfo.FontColorIndex = comment.FontColorIndex;
                commentInfo.Text = comment.Text;
                pArea.CommentList.Add(commentInfo);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the tab control the same size as this control whenever the tab changes.
            tabControl1.Size = this.Size;
        }

        private void listViewAreaView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit stays enabled with nothing selected; the click handler then does nothing
            // because it requires exactly one selection.
            if (listViewAreaView.SelectedItems.Count <= 1)
            {
                this.buttonEdit.Enabled = true;
            }
            else
            {
                this.buttonEdit.Enabled = false;
            }
        }
    }
}
