/*
 * Shows two status tables, one row per YFGW device and one row per BBR device, filled from the
 * LocalData snapshot that the caller passes to UpdateGUIFromData. Each refresh closes any open
 * context menu, sets menu-item visibility from the ACL, rebuilds both lists, colors warning cells
 * red and re-sorts by the remembered column. Devices whose judged status is none of the four icon
 * states get no row. Double-clicks and right-click menus find the selected row's device in
 * BbDSData by its tag and open detail, neighbor, restart or active/standby dialogs using the
 * stored MNTAccessor. Closing only hides the form and resets sorting, so the same instance is
 * reused, and the form's scroll position is saved on Scroll and re-applied after refreshes, focus
 * and size changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class BbDStatus : Form
    {
        /// <summary>
        /// Column indices of listViewYFGWS. Each value must match that column's position in the
        /// designer's Columns list and in the string array from
        /// DataConversionForDisplayFunc.buildLviYFGW, because sub-items are read and colored by
        /// these numbers. YFGWColCount (8) is the exclusive upper bound used when sorting.
        /// </summary>
        enum YFGWCol
        {
            StatusIcon = 0,
            YFGWTag = 1,
            VendorModel = 2,
            Role = 3,
            SMJoinStatus = 4,
            GMJoinStatus = 5,
            DevStatus = 6,
            YFGWWorkingMode = 7,
            YFGWColCount,
        }

        /// <summary>
        /// Column indices of listViewBBRS, kept in the same order as the designer columns and the
        /// strings from DataConversionForDisplayFunc.buildLviBBR. BBRColCount (12) bounds the
        /// sortable columns and the sortByDigitBBR array.
        /// </summary>
        enum BBRCol
        {
            StatusIcon = 0,
            BBRTag = 1,
            NetworkID = 2,
            VendorModel = 3,
            Role = 4,
            IFType = 5,
            JoinStatus = 6,
            WiFi1SSID = 7,
            WiFi1RSSI = 8,
            WiFi2SSID = 9,
            WiFi2RSSI = 10,
            DevStatus = 11,
            BBRColCount,
        }

        // Data for the Backbone Device Screen
        public LocalData BbDSData;
        /// <summary>
        /// Replaced on every UpdateGUIFromData call. It must be set before SetVisibleByPriority
        /// runs, because that method reads it.
        /// </summary>
        AccessControlList ACL;
        /// <summary>
        /// Kept across refreshes and only replaced when a non-null accessor is passed. The restart
        /// and active/standby dialogs use it.
        /// </summary>
        MNTAccessor accessor;
        // Point for mouse scroll
        private Point scrollPoint = new Point();

        /// <summary>
        /// Passed as the digit flag of SortByColumn and indexed by YFGWCol. Its 8 entries match
        /// YFGWColCount, and all of them are false.
        /// </summary>
        bool[] sortByDigitYFGW = new bool[8];
        /// <summary>
        /// Indexed by BBRCol with 12 entries. Only NetworkID (2), WiFi1RSSI (8) and WiFi2RSSI (10)
        /// are true. A new column needs a new entry here, or indexing by that column throws
        /// IndexOutOfRangeException.
        /// </summary>
        bool[] sortByDigitBBR = new bool[] { false, false, true, false, false, false, false, false, true, false, true, false };

        public BbDStatus()
        {
            InitializeComponent();
            // Both lists share this icon list. ImageindexYFGWJudge and ImageindexBBRJudge return
            // indexes 0 to 3 into it.
            this.listViewYFGWS.SmallImageList = DevStatusFlagIconLib.IconList;
            this.listViewBBRS.SmallImageList = DevStatusFlagIconLib.IconList;
        }

        public void UpdateGUIFromData(LocalData data, MNTAccessor accessor, Common.UserGroup currGrp, AccessControlList acl)
        {
            try
            {
                // Both lists are about to be cleared and rebuilt, so a menu left open would act on
                // a selection that no longer exists.
                this.contextMenuStripYFGWS.Close();
                this.contextMenuStripBBRS.Close();

                BbDSData = data;
                ACL = acl;

                // Runs after ACL is assigned, so menu visibility always reflects the list passed
                // in this call.
                SetVisibleByPriority(currGrp);

                // -- keep the current accessor when none is passed
                if (accessor != null)
                {
                 this.accessor = accessor;
                }

                // YFGW list first, then BBR list, then the time label. The scroll position is
                // restored last, after the list rebuilds have changed the layout.
                UpdateYFGWListView();
                UpdateBBRListView();
                UpdateLastUpdateTime();
                ResotreScrollValue();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown. Any step after the failing one is
                // skipped for this refresh.
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        private void SetVisibleByPriority(UserGroup type)
        {
            // Visibility depends only on ACL.ACLJudge applied to each item's Name. Renaming a menu
            // item in the designer therefore changes which ACL entry governs it.
            foreach (ToolStripMenuItem item in contextMenuStripYFGWS.Items)
            {
                if (ACL.ACLJudge(item.Name) == false)
                {
                    item.Visible = false;
                    continue;
                }
                item.Visible = true;
            }

            foreach (ToolStripMenuItem item in contextMenuStripBBRS.Items)
            {
                if (ACL.ACLJudge(item.Name) == false)
                {
                    item.Visible = false;
                    continue;
                }
                item.Visible = true;
            }
        }

        private void UpdateLastUpdateTime()
        {
            // The time shown is the YFGW410 system time from GeneralInfor, formatted as
            // StrType.SysTime, not the local clock.
            string dateTime = YFGWStr.ToMNTStr(BbDSData.GeneralInfor.YFGW410SysTime,StrType.SysTime);
            labelLastUpdate.Text = string.Format("Last update:{0}", dateTime);
        }

        private void UpdateYFGWListView()
        {
            ListViewItem item = new ListViewItem();
            try
            {
                // Rows are rebuilt from scratch on each refresh, so per-row colors and icons come
                // only from the current data.
                this.listViewYFGWS.Items.Clear();

                this.listViewYFGWS.BeginUpdate();

                foreach (YFGWData data in BbDSData.YFGWList)
                {
                    // This first call, with status false, only filters. A device whose NodeStatus
                    // is not one of the four known states maps to -1 and is skipped.
                    if (ImageindexYFGWJudge(data, false) == -1)
                    {
                        continue;
                    }

                    // The string array's order defines the sub-item indices, which YFGWCol then
                    // addresses.
                    item = buildLviYFGW(DataConversionForDisplayFunc.buildLviYFGW(data, DataToStringType.ForDispStatusInformation));

                    SetYFWGForeColorWhenWarnningValue(item, data);

                    bool status = StatusJudge.YFGWWarningStatusJudge(data);

                    // The icon is judged a second time, now with the warning status, so a device
                    // can show the warning icon instead of the plain one.
                    item.ImageIndex = ImageindexYFGWJudge(data, status);

                    this.listViewYFGWS.Items.Add(item);
                }
                
                // If the user has not picked a sort column, the list defaults to tag ascending.
                // Passing IsSorting as isShowIcon means this default sort shows no sort indicator.
                int sortingCol = this.listViewYFGWS.IsSorting ? this.listViewYFGWS.SortingCol : (int)YFGWCol.YFGWTag;
                bool isAsc = this.listViewYFGWS.IsSorting ? this.listViewYFGWS.IsAsc : true;

                // The lower bound excludes column 0, the status icon column, so it is never
                // sorted.
                if ((0 < sortingCol) && (sortingCol < (int)YFGWCol.YFGWColCount))
                {
                    SortYFGWStatus(sortingCol, isAsc, this.listViewYFGWS.IsSorting);    
                }

                this.listViewYFGWS.EndUpdate(); 
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        private void UpdateBBRListView()
        {
            ListViewItem item = new ListViewItem();

            // -- store the current TopItem for being restored after updating
            int preTopIndex = 0;
            if (this.listViewBBRS.TopItem != null)
            {
                preTopIndex = this.listViewBBRS.TopItem.Index;
            }

            try
            {
                this.listViewBBRS.Items.Clear();
                this.listViewBBRS.BeginUpdate();

                foreach (BBRData data in BbDSData.BBRList)
                {
                    if (ImageindexBBRJudge(data, false) == -1)
                    {
                        continue;
                    }

                    item = buildLviBBR(DataConversionForDisplayFunc.buildLviBBR(data, DataToStringType.ForDispStatusInformation));

                    SetBBRForeColorWhenWarnningValue(item, data);

                    bool status = StatusJudge.BBRWarningStatusJudge(data);

                    // Applied after the warning colors, so non-WiFi rows get gray WiFi cells
                    // regardless of their RSSI text.
                    SetLVSIBackColor(item, data.General.IFType);

                    item.ImageIndex = ImageindexBBRJudge(data, status);

                    this.listViewBBRS.Items.Add(item);
                }

                // The default order for the BBR list is Network ID ascending, which uses the digit
                // flag for column 2.
                int sortingCol = this.listViewBBRS.IsSorting ? this.listViewBBRS.SortingCol : (int)BBRCol.NetworkID;
                bool isAsc = this.listViewBBRS.IsSorting ? this.listViewBBRS.IsAsc : true;

                if ((0 < sortingCol) && (sortingCol < (int)BBRCol.BBRColCount))
                {
                    SortBBRStatus(sortingCol, isAsc, this.listViewBBRS.IsSorting);    
                }

                this.listViewBBRS.EndUpdate();

                // -- restore TopItem position and visibility
                if (preTopIndex < this.listViewBBRS.Items.Count)
                {
                    // Runs only when the saved index still exists. For example, a saved index of 5
                    // with only 3 new rows skips the restore. The list first scrolls to its last
                    // item and then sets the saved row as TopItem.
                    this.listViewBBRS.EnsureVisible(this.listViewBBRS.Items.Count - 1);
                    this.listViewBBRS.TopItem = this.listViewBBRS.Items[preTopIndex];
                    this.listViewBBRS.TopItem = this.listViewBBRS.Items[preTopIndex];
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        private void SetLVSIBackColor(ListViewItem lvi, MNTBackboneIFType IFType)
        {
            // For any interface type other than WiFi, cells 7 to 10 (both SSIDs and both RSSIs)
            // turn gray. The loop stops before DevStatus (11), so the status cell keeps its normal
            // background.
            if (IFType != MNTBackboneIFType.WiFi)
            {
                for (int i = (int)BBRCol.WiFi1SSID; i < (int)BBRCol.DevStatus; i++)
                {
                    lvi.SubItems[i].BackColor = Color.Gray;
                }
            }
        }

        private void SetYFWGForeColorWhenWarnningValue(ListViewItem lvi, YFGWData dev)
        {
            // A join status equal to the enum's default value counts as a warning. A cell that
            // shows PubTerms.DRANOTRODevNullTxt is never marked red, so placeholder cells always
            // stay black.
            if ((dev.General.SystemManager.JoinStatus == default(MNTDevJoinStatus)) && (lvi.SubItems[(int)YFGWCol.SMJoinStatus].Text != PubTerms.DRANOTRODevNullTxt))
            {
                lvi.SubItems[(int)YFGWCol.SMJoinStatus].ForeColor = Color.Red;
                lvi.SubItems[(int)YFGWCol.SMJoinStatus].Font = DRANOTROFontStyle.WarningFont;
            }  
            else
            {
                lvi.SubItems[(int)YFGWCol.SMJoinStatus].ForeColor = Color.Black;
                lvi.SubItems[(int)YFGWCol.SMJoinStatus].Font = DRANOTROFontStyle.NormalFont;
            }

            if ((dev.General.Gateway.JoinStatus == default(MNTDevJoinStatus)) && (lvi.SubItems[(int)YFGWCol.GMJoinStatus].Text != PubTerms.DRANOTRODevNullTxt))
            {
                lvi.SubItems[(int)YFGWCol.GMJoinStatus].ForeColor = Color.Red;
                lvi.SubItems[(int)YFGWCol.GMJoinStatus].Font = DRANOTROFontStyle.WarningFont;
            }            
            else
            {
                lvi.SubItems[(int)YFGWCol.GMJoinStatus].ForeColor = Color.Black; 
                lvi.SubItems[(int)YFGWCol.GMJoinStatus].Font = DRANOTROFontStyle.NormalFont; 
            }

            // Any value other than DEVICE_OK marks the Device Status cell, unless the cell holds
            // the placeholder text.
            if ((dev.General.YFGWStatus != (Byte)YFGWStatusKind.DEVICE_OK) && (lvi.SubItems[(int)YFGWCol.DevStatus].Text != PubTerms.DRANOTRODevNullTxt))
            {
                lvi.SubItems[(int)YFGWCol.DevStatus].ForeColor = Color.Red; 
                lvi.SubItems[(int)YFGWCol.DevStatus].Font = DRANOTROFontStyle.WarningFont; 
            }
            else
            {
                lvi.SubItems[(int)YFGWCol.DevStatus].ForeColor = Color.Black; 
                lvi.SubItems[(int)YFGWCol.DevStatus].Font = DRANOTROFontStyle.NormalFont; 
            }
        }

        /// <summary>
        /// Uses the same red-plus-warning-font or black-plus-normal-font pattern as the YFGW
        /// method. Each of the four checked cells is set explicitly in both branches.
        /// </summary>
        private void SetBBRForeColorWhenWarnningValue(ListViewItem lvi, BBRData dev)
        {
            if ((dev.General.JoinStatus == default(MNTDevJoinStatus)) && (lvi.SubItems[(int)BBRCol.JoinStatus].Text != PubTerms.DRANOTRODevNullTxt))
            {
                lvi.SubItems[(int)BBRCol.JoinStatus].ForeColor = Color.Red;
                lvi.SubItems[(int)BBRCol.JoinStatus].Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                lvi.SubItems[(int)BBRCol.JoinStatus].ForeColor = Color.Black;
                lvi.SubItems[(int)BBRCol.JoinStatus].Font = DRANOTROFontStyle.NormalFont;
            }

            // An RSSI cell is red only when its alert flag equals WarningWiFiSelected. Any other
            // flag value leaves it black.
            if ((dev.WiFi1Status.RSSIAlertFlag == (MNTAlertTypes)MNTAlertType.WarningWiFiSelected) && (lvi.SubItems[(int)BBRCol.WiFi1RSSI].Text != PubTerms.DRANOTRODevNullTxt))
            {
                lvi.SubItems[(int)BBRCol.WiFi1RSSI].ForeColor = Color.Red;
                lvi.SubItems[(int)BBRCol.WiFi1RSSI].Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                lvi.SubItems[(int)BBRCol.WiFi1RSSI].ForeColor = Color.Black;
                lvi.SubItems[(int)BBRCol.WiFi1RSSI].Font = DRANOTROFontStyle.NormalFont;
            }

            if ((dev.WiFi2Status.RSSIAlertFlag == (MNTAlertTypes)MNTAlertType.WarningWiFiSelected) && (lvi.SubItems[(int)BBRCol.WiFi2RSSI].Text != PubTerms.DRANOTRODevNullTxt))
            {
                lvi.SubItems[(int)BBRCol.WiFi2RSSI].ForeColor = Color.Red;
                lvi.SubItems[(int)BBRCol.WiFi2RSSI].Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                lvi.SubItems[(int)BBRCol.WiFi2RSSI].ForeColor = Color.Black;
                lvi.SubItems[(int)BBRCol.WiFi2RSSI].Font = DRANOTROFontStyle.NormalFont;
            }

            // The status cell is red if either the BBR status or the heartbeat status is not
            // DEV_STATUS_OK.
            if (((dev.General.BBRStatus != (Byte)MNTDevStatusKind.DEV_STATUS_OK) || (dev.General.BBRHeartBeatStatus != (Byte)MNTDevStatusKind.DEV_STATUS_OK))
                && (lvi.SubItems[(int)BBRCol.DevStatus].Text != PubTerms.DRANOTRODevNullTxt))
            {
                lvi.SubItems[(int)BBRCol.DevStatus].ForeColor = Color.Red;
                lvi.SubItems[(int)BBRCol.DevStatus].Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                lvi.SubItems[(int)BBRCol.DevStatus].ForeColor = Color.Black;
                lvi.SubItems[(int)BBRCol.DevStatus].Font = DRANOTROFontStyle.NormalFont;
            }
        }

        /// <summary>
        /// Maps NodeStatus to icon indexes: Normal 0, Warn 1, Abnormal 2, Absence 3. Every other
        /// value returns -1, which the refresh loops treat as "do not show this device".
        /// </summary>
        private int ImageindexYFGWJudge(YFGWData data,bool status)
        {
            NodeStatus Ns;
            Ns = StatusJudge.YFGWJudge(data,status);
            switch (Ns)
            {
                case NodeStatus.Normal:
                    return 0;
                case NodeStatus.Warn:
                    return 1;
                case NodeStatus.Abnormal:
                    return 2;
                case NodeStatus.Absence:
                    return 3;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Uses the same mapping as the YFGW version, with StatusJudge.BBRJudge deciding the
        /// NodeStatus.
        /// </summary>
        private int ImageindexBBRJudge(BBRData data, bool status)
        {
            NodeStatus Ns;
            Ns = StatusJudge.BBRJudge(data, status);
            switch (Ns)
            {
                case NodeStatus.Normal:
                    return 0;
                case NodeStatus.Warn:
                    return 1;
                case NodeStatus.Abnormal:
                    return 2;
                case NodeStatus.Absence:
                    return 3;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// The two builders differ only in name; both pass the string array straight to
        /// ListViewFunc.CreateItem.
        /// </summary>
        private static ListViewItem buildLviYFGW(String[] Str)
        {
            return ListViewFunc.CreateItem(Str);
        }

        private static ListViewItem buildLviBBR(String[] Str)
        {
            return ListViewFunc.CreateItem(Str);
        }

        #region Event Process

        private void listViewBBRS_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void listViewYFGWS_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void BbDStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unless the MDI parent is closing, the close is canceled and the form is only hidden.
            // The window state returns to Normal, and both sort states are reset so the next
            // refresh uses the default order.
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                Visible = false;
                this.WindowState = FormWindowState.Normal;
                e.Cancel = true;
                listViewYFGWS.InitSortStatus();
                listViewBBRS.InitSortStatus();
            }
        }

        private void restartDeviceBBRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listViewBBRS.SelectedItems.Count > 0)
            {
                UInt16.Parse(this.listViewBBRS.SelectedItems[0].SubItems[(int)BBRCol.NetworkID].Text);
                // The tag comes from column 1 (BBRTag). The final false here, versus true in the
                // YFGW handler, is the only difference between the two restart requests.
                RestartDev RD = new RestartDev(this.listViewBBRS.SelectedItems[0].SubItems[1].Text,accessor,0,false);
                RD.ResetDev(MNTDevResetMode.ControllerResetDev);
            }
        }

        private void restartDeviceYFGWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listViewYFGWS.SelectedItems.Count > 0)
            {
                // Uses the same RestartDev call as the BBR handler, but with the last argument
                // true.
                RestartDev RD = new RestartDev(this.listViewYFGWS.SelectedItems[0].SubItems[1].Text, accessor, 0, true);
                RD.ResetDev(MNTDevResetMode.ControllerResetDev);
            }
        }

        private void candidateNeighborsBBRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listViewBBRS.SelectedItems.Count > 0)
            {
                BBRData Dev=new BBRData();
                // Matches the selected row's tag against BbDSData. If no device matches, the
                // dialog receives a newly constructed BBRData instead.
                foreach (BBRData data in BbDSData.BBRList)
                {
                    if (data.General. BBRTag == this.listViewBBRS.SelectedItems[0].SubItems[(int)BBRCol.BBRTag].Text)
                    {
                        Dev = data;
                        break;
                    }
                }
                string targettag = this.listViewBBRS.SelectedItems[0].SubItems[(int)BBRCol.BBRTag].Text;
                Neighbors NB = new Neighbors(Dev,targettag);
                NB.ShowDialog();
            }
        }

        private void changeActiveStandbyYFGWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string activeYFGWTag = "";
            string standbyYFGWTag = "";
            // The dialog opens only if both the active and the standby tag are found; otherwise
            // the click does nothing.
            MNTStringFunc.GetYFGWTagFromData(BbDSData, ref activeYFGWTag, ref standbyYFGWTag);

            if ((activeYFGWTag != "") && (standbyYFGWTag != ""))
            {
                ChangeAnS CANS = new ChangeAnS(accessor, activeYFGWTag, standbyYFGWTag);
                CANS.ShowDialog();
            }
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // OwnerDraw is on for both lists in the designer, but this handler and the header
            // handler let the system draw every cell and header normally.
            e.DrawDefault = true;
        }

        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void OnListViewYFGWS_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ShowYFGWProperties();
            }
        }

        private void ShowYFGWProperties()
        {
            try
            {
                if (this.listViewYFGWS.SelectedItems.Count > 0)
                {
                    YFGWData data = new YFGWData();
                    // Finds the device by tag in the current snapshot, falling back to an empty
                    // YFGWData. Exceptions from the lookup or the dialog are logged, not rethrown.
                    foreach (YFGWData tmp in BbDSData.YFGWList)
                    {
                        if (tmp.General.YFGWTag == this.listViewYFGWS.SelectedItems[0].SubItems[(int)YFGWCol.YFGWTag].Text)
                        {
                            data = tmp;
                            break;
                        }
                    }

                    YFGW_Detail tmpwin = new YFGW_Detail(data);
                    tmpwin.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        private void OnDevicePropertyYFGWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowYFGWProperties();
        }   

        private void OnListViewBBRS_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ShowBBRProperties();
            }
        }

        private void ShowBBRProperties()
        {
            try
            {
                if (this.listViewBBRS.SelectedItems.Count > 0)
                {
                    BBRData data = new BBRData();
                    foreach (BBRData tmp in BbDSData.BBRList)
                    {
                        if (tmp.General.BBRTag == this.listViewBBRS.SelectedItems[0].SubItems[(int)BBRCol.BBRTag].Text)
                        {
                            data = tmp;
                            break;
                        }
                    }

                    // Besides the device, the detail dialog also receives the gateway-wide
                    // OperationMode from GeneralInfor.
                    BBR_Detail tmpwin = new BBR_Detail(data, BbDSData.GeneralInfor.OperationMode);
                    tmpwin.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        private void OnDevicePropertyBBRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowBBRProperties();
        }       

        private void OnListViewYFGWS_MouseUp(object sender, MouseEventArgs e)
        {
            // The menus are not attached to the lists, so they open only on a right-button release
            // over a row. The click point is converted from list coordinates to form coordinates
            // through screen coordinates, because Show(this, point) is relative to the form.
            if (e.Button == MouseButtons.Right)
            {
                if (this.listViewYFGWS.GetItemAt(e.X, e.Y) != null)
                {
                    Point point = this.PointToClient(this.listViewYFGWS.PointToScreen(new Point(e.X, e.Y)));
                    // Enabled state is read from GlobalSysData.isRD_Status_OK each time the menu
                    // opens, while visibility comes from the ACL at refresh time.
                    changeActiveStandbyYFGWToolStripMenuItem.Enabled = GlobalSysData.isRD_Status_OK;
                    contextMenuStripYFGWS.Show(this, point);
                }
            }
        }

        private void OnListViewBBRS_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (this.listViewBBRS.GetItemAt(e.X, e.Y) != null)
                {
                    Point point = this.PointToClient(this.listViewBBRS.PointToScreen(new Point(e.X, e.Y)));

                    contextMenuStripBBRS.Show(this, point);
                }
            }
        }

        #endregion

        #region --------- Preserve scroll position when refreshing display data -----------

        Point PreserveScrollValue()
        {
            // scrollPoint changes only here, on the form's Scroll event. Every restore re-applies
            // the last position the user scrolled to.
            scrollPoint.X = this.HorizontalScroll.Value;
            scrollPoint.Y = this.VerticalScroll.Value;
            return scrollPoint;
        }

        /// <summary>
        /// Restore the scroll value which has been preserved in "scrollPoint"
        /// 
        /// In order to preserve the default value, need to reset HorizontalScroll.Value and VerticalScroll.Value 2 times, otherwise it will be reset to zero
        /// </summary>
        public void ResotreScrollValue()
        {
            this.HorizontalScroll.Value = scrollPoint.X;
            this.HorizontalScroll.Value = scrollPoint.X;
            this.VerticalScroll.Value = scrollPoint.Y;
            this.VerticalScroll.Value = scrollPoint.Y;
        }

        private void BbDStatus_Scroll(object sender, ScrollEventArgs e)
        {
            // Saving on each Scroll event keeps scrollPoint equal to the form's latest scroll
            // position.
            PreserveScrollValue();
        }

        private void BbDStatus_Activated(object sender, EventArgs e)
        {
            ResotreScrollValue();
        }

        private void BbDStatus_SizeChanged(object sender, EventArgs e)
        {
            // After a resize, the saved scroll position is re-applied and the time label's
            // visibility is rechecked against the new layout.
            ResotreScrollValue();
            SetControlsVisible();
        }

        private void listViewYFGWS_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking a list can scroll the AutoScroll form as focus changes. Re-applying the
            // saved point undoes that movement, and the key and mouse handlers below do the same.
            ResotreScrollValue();
        }

        private void listViewBBRS_MouseDown(object sender, MouseEventArgs e)
        {
            ResotreScrollValue();
        }

        private void listViewYFGWS_KeyUp(object sender, KeyEventArgs e)
        {
            ResotreScrollValue();
        }

        private void listViewBBRS_KeyUp(object sender, KeyEventArgs e)
        {
            ResotreScrollValue();
        }
        #endregion

        private void SetControlsVisible()
        {
            if (IsTimeLabelNeedToHide(this.labelLastUpdate))
            {
                this.labelLastUpdate.Visible = false;
            }
            else
            {
                this.labelLastUpdate.Visible = true;
            }
        }

        /// <summary>
        /// Compares center points. The time label is hidden if its vertical band overlaps labelBBR
        /// or listViewBBRS, or if its center is above labelBBR's center. With the designer sizes,
        /// the label center is 522+7=529 and the list center is 155+181=336; the distance of 193 is
        /// not below 7+181=188, so the label stays visible.
        /// </summary>
        private Boolean IsTimeLabelNeedToHide(Label label)
        {
            Boolean isHide = false;
            Point timeLblPoint = new Point(label.Location.X + label.Width / 2, label.Location.Y + label.Height / 2);
            Point ybrLblPoint = new Point(labelBBR.Location.X + labelBBR.Width / 2, labelBBR.Location.Y + labelBBR.Height / 2);
            Point ybrlisPoint = new Point(this.listViewBBRS.Location.X + this.listViewBBRS.Width / 2, this.listViewBBRS.Location.Y + this.listViewBBRS.Height / 2);

            if ((Math.Abs(timeLblPoint.Y - ybrLblPoint.Y) < (label.Height / 2 + labelBBR.Height / 2))
                || (Math.Abs(timeLblPoint.Y - ybrlisPoint.Y) < (label.Height / 2 + this.listViewBBRS.Height / 2))
                || (timeLblPoint.Y < ybrLblPoint.Y))
            {
                isHide = true;
            }

            return isHide;
        }

        #region ---------------- Status List View Sort Process -------------------
        private void listViewYFGWS_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column > (int)YFGWCol.StatusIcon && e.Column < (int)YFGWCol.YFGWColCount)
            {
                // A newly clicked column starts ascending, and a repeat click toggles direction.
                // Clicking column 3 twice gives ascending, then descending.
                bool isAsc = (e.Column != this.listViewYFGWS.SortingCol) ? true : !this.listViewYFGWS.IsAsc;

                SortYFGWStatus(e.Column, isAsc);

                // Stored after sorting. The next refresh reads SortingCol and IsAsc when IsSorting
                // is set, so the user's choice survives data updates.
                this.listViewYFGWS.SortingCol = e.Column;
                this.listViewYFGWS.IsAsc = isAsc;
            }
        }

        private void listViewBBRS_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column > (int)BBRCol.StatusIcon && e.Column < (int)BBRCol.BBRColCount)
            {
                // Follows the same toggle rule as the YFGW list. The icon column 0 and
                // out-of-range columns are ignored.
                bool isAsc = (e.Column != this.listViewBBRS.SortingCol) ? true : !this.listViewBBRS.IsAsc;

                SortBBRStatus(e.Column, isAsc);

                this.listViewBBRS.SortingCol = e.Column;
                this.listViewBBRS.IsAsc = isAsc;
            }
        }         

        private void SortYFGWStatus(int column, bool isAsc, bool isShowIcon = true)
        {
            // For any column other than the tag, the rows are first sorted by tag ascending
            // without an indicator, and then by the requested column, so the requested column
            // decides the final order.
            if (column != (int)YFGWCol.YFGWTag)
            {
                listViewYFGWS.SortByColumn((int)YFGWCol.YFGWTag, true, sortByDigitYFGW[(int)YFGWCol.YFGWTag],false);
            }
            listViewYFGWS.SortByColumn(column, isAsc, sortByDigitYFGW[column], isShowIcon);          
        }

        private void SortBBRStatus(int column, bool isAsc, bool isShowIcon = true)
        {
            if (column != (int)BBRCol.BBRTag)
            {
                // The BBR list is presorted by BBRTag ascending in the same way before the
                // requested column's sort is applied.
                listViewBBRS.SortByColumn((int)BBRCol.BBRTag, true, sortByDigitBBR[(int)BBRCol.BBRTag],false);
            }
            listViewBBRS.SortByColumn(column, isAsc, sortByDigitBBR[column], isShowIcon);
        }
                      
        #endregion Status List View Sort Process
    }
}
