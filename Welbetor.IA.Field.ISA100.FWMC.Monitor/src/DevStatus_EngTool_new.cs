/*
 * Shows field-device status for each subnet in a tab control: a fixed "All" tab plus one tab per
 * network ID in the supplied data, each holding a DevStatusForOneSubnet_EngTool view.
 * UpdateGUIFromData stores the data, accessor, user group and ACL, then rebuilds the tabs: it
 * removes tabs whose subnet is gone, adds missing ones and sorts them by ID with "All" first. It
 * then recomputes each tab's icon and "*" marker from BBR, device and YFGW status and refreshes
 * only the selected tab's view; other tabs refresh when they are selected. The scroll position is
 * saved on Scroll and written back after updates, activation and resizing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class DevStatus_EngTool_new : Form
    {
        public ContextMenuStrip contextMenuStripDevSD;
        private ToolStripMenuItem devicePropertyToolStripMenuItem;
        private ToolStripMenuItem candidateNeighborsToolStripMenuItem;
        private ToolStripMenuItem restartDeviceToolStripMenuItem;
        private ToolStripMenuItem readObjectAttributetoolStripMenuItem;

        /// <summary>
        /// Raised with true after this form hides itself because a subnet view reported a
        /// non-engineer mode.
        /// </summary>
        public delegate void IsShow(object sender, bool temp);
        public event IsShow OnDetailShow;

        /// <summary>
        /// Set by UpdateGUIFromData; the tab rebuild, status icons, time labels and subnet views
        /// all read from it.
        /// </summary>
        public LocalData DSData;
        /// <summary>
        /// Replaced only when UpdateGUIFromData receives a non-null accessor, so passing null keeps
        /// the previous one.
        /// </summary>
        MNTAccessor accessor;
        private AccessControlList ACL;
        UserGroup userGrp;

        /// <summary>
        /// Tab page names are this prefix plus either a subnet ID or "All", as in "tabPage_12" or
        /// the designer's "tabPage_All"; GetSubnetIDByTabPageName relies on this format.
        /// </summary>
        const string namePrefix = "tabPage_";
        const string strAll = "All";

        /// <summary>
        /// Holds the last position saved by PreserveScrollValue; ResotreScrollValue writes it back.
        /// </summary>
        Point scrollPoint = new Point();

        public bool isEngineer = true;

        /// <summary>
        /// Assigns the shared icon list so that the ImageIndex values from ImageindexJudge refer to
        /// it. Only the designer-created All view is subscribed here; views created later are
        /// subscribed in CreateTabPage.
        /// </summary>
        public DevStatus_EngTool_new()
        {
            InitializeComponent();
            tabCtrlSubnet.ImageList = DevStatusFlagIconLib.IconList;

            foreach (Control ctrl in tabPage_All.Controls)
            {
                if (ctrl is DevStatusForOneSubnet_EngTool)
                {
                    ((DevStatusForOneSubnet_EngTool)ctrl).OnDetailShow += new DevStatusForOneSubnet_EngTool.ShowEngineerDelegate(ShowEngineer);
                }
            }
        }

        /// <summary>
        /// Handler for a subnet view's OnDetailShow. It records the mode, and when isEng is false
        /// it hides this form and raises this form's OnDetailShow with true. When isEng is true it
        /// only updates isEngineer.
        /// </summary>
        private void ShowEngineer(bool isEng)
        {
            isEngineer = isEng;
            if (isEng==false)
            {
                this.Visible = false ;
                if (OnDetailShow != null)
                {
                    OnDetailShow(this, true);
                }
            }
        }

        #region UpdateGUIFromData
        /// <summary>
        /// The stored fields are assigned before the tab rebuild because every later step reads
        /// them. The scroll position is restored last, after the tabs and labels change. Any
        /// exception is logged and swallowed, so a failure partway leaves the form partly
        /// refreshed.
        /// </summary>
        public void UpdateGUIFromData(LocalData data, MNTAccessor accessor, UserGroup currGrp, AccessControlList acl)
        {
            try
            {
                DSData = data;
                ACL = acl;
                if (accessor != null)
                    this.accessor = accessor;
                userGrp = currGrp;
                UpdateTabControlSubnet();
                UpdateLastUpdateTime();
                ResotreScrollValue();
            }
            catch (Exception exception)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(exception.Message, LogLevel.Error);
                Logger.Putlog(exception.StackTrace, LogLevel.Error);
            }
        }

        private void UpdateLastUpdateTime()
        {
            // Formats the gateway system time held in the current data's general information.
            String timeString = YFGWStr.ToMNTStr(DSData.GeneralInfor.YFGW410SysTime, StrType.SysTime);
            labelLastUpdate.Text = String.Format("Last update:{0}", timeString);
        }
        #endregion

        #region Form
        /// <summary>
        /// Any close other than the MDI parent closing is cancelled and the form is only hidden, so
        /// the same instance and its tabs stay available to be shown again.
        /// </summary>
        private void DevStatus_EngTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                this.Visible = false;
                e.Cancel = true;
            }
        }
       
        /// <summary>
        /// Called on every Scroll event, so scrollPoint follows the user's latest position.
        /// </summary>
        Point PreserveScrollValue()
        {
            scrollPoint.X = HorizontalScroll.Value;
            scrollPoint.Y = VerticalScroll.Value;
            return scrollPoint;
        }

        /// <summary>
        /// Writes the saved position into both scroll bars after data updates, activation and
        /// resizing.
        /// </summary>
        public void ResotreScrollValue()
        {
            HorizontalScroll.Value = scrollPoint.X;
            HorizontalScroll.Value = scrollPoint.X;
            VerticalScroll.Value = scrollPoint.Y;
            VerticalScroll.Value = scrollPoint.Y;
        }

        private void DevStatus_EngTool_Scroll(object sender, ScrollEventArgs e)
        {
            PreserveScrollValue();
        }

        private void DevStatus_EngTool_Activated(object sender, EventArgs e)
        {
            ResotreScrollValue();
        }

        private void DevStatus_EngTool_SizeChanged(object sender, EventArgs e)
        {
            ResotreScrollValue();
        }
       
        /// <summary>
        /// The context menu and the counter reset button of each subnet view are enabled only while
        /// the system is online.
        /// </summary>
        public void ChangeFieldDevMenuStatus()
        {
            // Walks every tab, including All. The menus toggled here belong to the subnet views,
            // not the menu declared on this form.
            foreach (TabPage page in tabCtrlSubnet.TabPages)
            {
                foreach (Control ctrl in page.Controls)
                {
                    if (ctrl is DevStatusForOneSubnet_EngTool)
                    {
                        ((DevStatusForOneSubnet_EngTool)ctrl).contextMenuStripDevSD.Enabled = GlobalSysData.isOnline;
                        ((DevStatusForOneSubnet_EngTool)ctrl).buttonResetCnt.Enabled = GlobalSysData.isOnline;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Maps a tab status to an icon index equal to the enum value plus one. Any other value
        /// gives -1, which a TabPage treats as no image.
        /// </summary>
        int ImageindexJudge(TabStatus status)
        {
            int index;
            switch (status)
            {
                case TabStatus.Normal:
                    index = (int)TabStatus.Normal + 1;
                    break;
                case TabStatus.Warning:
                    index = (int)TabStatus.Warning + 1;
                    break;
                case TabStatus.Error:
                    index = (int)TabStatus.Error + 1;
                    break;
                default:
                    index = -1;
                    break;
            }
            return index;
        }

        #region Status UI Update
        /// <summary>
        /// Tabs are sorted by copying them to a list, clearing the control and re-adding them in
        /// order. The selected tab is captured before Clear and reselected afterwards so the user's
        /// choice survives the reorder. Icons are computed after sorting because
        /// UpdateTabPagesImage expects All at index 0. Only the selected tab's view receives new
        /// data here.
        /// </summary>
        private void UpdateTabControlSubnet()
        {
            // Check if delete old TabPage
            DeleteOldTabPages();
            // Check if add new TabPage
            AddNewTabPages();
            // Sort TabPages by Subnet ID
            List<TabPage> pageList = new List<TabPage>();
            foreach (TabPage page in tabCtrlSubnet.TabPages)
            {
                pageList.Add(page);
            }
            SortTabPagesBySubnetID(ref pageList);
            TabPage selectedPage = tabCtrlSubnet.SelectedTab;
            tabCtrlSubnet.TabPages.Clear();
            foreach (TabPage page in pageList)
            {
                tabCtrlSubnet.TabPages.Add(page);
            }
            if (selectedPage != null)
                tabCtrlSubnet.SelectedTab = selectedPage;
            // Update TabPages Image
            UpdateTabPagesImage();
            // Update Selected TabPage
            UpdateOneTabPage(tabCtrlSubnet.SelectedTab);
        }

        /// <summary>
        /// Pages are gathered first and removed afterwards, because removing inside the foreach
        /// would change the collection being enumerated. The All tab is never removed.
        /// </summary>
        private void DeleteOldTabPages()
        {
            List<TabPage> removeTabList = new List<TabPage>();

            // Get the list of delete
            foreach (TabPage page in tabCtrlSubnet.TabPages)
            {
                bool isAllTabPage = false;
                UInt16 networkId = 0;
                GetSubnetIDByTabPageName(page.Name, out isAllTabPage, out networkId);
                if (!isAllTabPage)
                    if (!IsSubnetDataExist(DSData, networkId))
                        removeTabList.Add(page);
            }
            // Remove
            foreach (TabPage page in removeTabList)
            {
                tabCtrlSubnet.TabPages.Remove(page);
            }
        }

        /// <summary>
        /// New tabs are appended at the end, and UpdateTabControlSubnet sorts them afterwards. A
        /// network ID listed twice gets one tab, because the second pass finds the tab already
        /// present.
        /// </summary>
        private void AddNewTabPages()
        {
            foreach (NetworkMgrData networkMgrData in DSData.NetworkList)
            {
                if (!IsSubnetTagPageExist(networkMgrData.NetworkID))
                {
                    TabPage newTabPage = CreateTabPage(networkMgrData.NetworkID);
                    tabCtrlSubnet.TabPages.Add(newTabPage);
                }
            }
        }

        /// <summary>
        /// Builds a tab with the same layout as the designer's All tab. For subnet 5 the Name is
        /// "tabPage_5", so the ID can be parsed back, and the Text is "5". Both view events are
        /// wired here because such pages are not created in the constructor.
        /// </summary>
        private TabPage CreateTabPage(ushort subnetID)
        {
            TabPage page = new TabPage();
            DevStatusForOneSubnet_EngTool dsOneSubnet = new DevStatusForOneSubnet_EngTool();
            dsOneSubnet.OnDetailShow += new DevStatusForOneSubnet_EngTool.ShowEngineerDelegate(ShowEngineer);
            dsOneSubnet.UpdateResetCntTime+=new DevStatusForOneSubnet_EngTool.UpdateResetCounterTime(UpdateResetCounterTime);

            page.Name = namePrefix + subnetID.ToString();
            page.Text = subnetID.ToString();
            page.Location = new Point(4, 24);
            page.Padding = new Padding(3);
            page.Size = new Size(1206, 463);
            page.UseVisualStyleBackColor = true;

            dsOneSubnet.AutoScroll = true;
            dsOneSubnet.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dsOneSubnet.Location = new Point(4, 3);
            dsOneSubnet.Size = new Size(1199, 460);
            dsOneSubnet.TabIndex = 0;

            page.Controls.Add(dsOneSubnet);
            return page;
        }

        /// <summary>
        /// The All page is moved to the front. Then, for each position n, any later page with a
        /// smaller ID is moved into position n, which pushes the previous page one place back.
        /// Trace [All,7,3,5]: at n=1, 3 moves ahead of 7 giving [All,3,7,5]; at n=2, 5 moves ahead
        /// of 7 giving [All,3,5,7]. Pages are compared only when neither one is the All tab.
        /// </summary>
        private void SortTabPagesBySubnetID(ref List<TabPage> pageList)
        {
            for (int n = 0; n < pageList.Count; n++)
            {
                TabPage temp = pageList[n];
                if (temp == tabPage_All)
                {
                    pageList.RemoveAt(n);
                    pageList.Insert(0, temp);
                    continue;
                }
                for (int m = n + 1; m < pageList.Count; m++)
                {
                    string strName1 = pageList[n].Name;
                    string strName2 = pageList[m].Name;
                    bool isAllTabPage1 = false;
                    bool isAllTabPage2 = false;
                    UInt16 subnetID1 = 0;
                    UInt16 subnetID2 = 0;
                    GetSubnetIDByTabPageName(strName1, out isAllTabPage1, out subnetID1);
                    GetSubnetIDByTabPageName(strName2, out isAllTabPage2, out subnetID2);

                    if (!isAllTabPage1 && !isAllTabPage2)
                    {
                        if (subnetID1 > subnetID2)
                        {
                            #region change
                            temp = pageList[m];
                            pageList.RemoveAt(m);
                            pageList.Insert(n, temp);
                            #endregion
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts at index 1 because the sort has placed All at index 0. Each subnet's status is
        /// collected in tab order, and the All tab's icon is then derived from that list.
        /// </summary>
        private void UpdateTabPagesImage()
        {
            List<TabStatus> subnetTabStsList = new List<TabStatus>();
            for (int n = 1; n < tabCtrlSubnet.TabPages.Count; n++)
            {
                TabPage page = tabCtrlSubnet.TabPages[n];
                bool isAllTabPage = false;
                UInt16 networkId = 0;
                GetSubnetIDByTabPageName(page.Name, out isAllTabPage, out networkId);
                if (!isAllTabPage)
                    UpdateOneSubnetTabPageImage(networkId, ref page, ref subnetTabStsList);
            }
            UpdateAllTabPageImage(subnetTabStsList, ref tabPage_All);
        }

        /// <summary>
        /// BBR status is folded in first and alone decides the "*" prefix on the tab text. Device
        /// status is folded in afterwards, so it changes the icon but never the "*". The subnet
        /// starts as Normal, so a subnet with no BBRs or devices shows the Normal icon. Its final
        /// status is appended for use by the All tab.
        /// </summary>
        private void UpdateOneSubnetTabPageImage(UInt16 networkID, ref TabPage page, ref List<TabStatus> subnetTabStsList)
        {
            TabStatus oneSubnetStatus = TabStatus.Normal;
            NodeStatus tmpNodeSts = NodeStatus.Undefined;
            bool isWarning = false;

            // 1. Check BBR status
            foreach (BBRData bbr in DSData.BBRList)
            {
                if (bbr.General.NetworkID == networkID)
                {
                    isWarning = StatusJudge.BBRWarningStatusJudge(bbr);
                    tmpNodeSts = StatusJudge.BBRJudge(bbr, isWarning);
                    oneSubnetStatus = StatusJudge.JudgeTabStat(oneSubnetStatus, tmpNodeSts);
                }
            }
            // If the BBR status is not normal, display symble
            if (oneSubnetStatus == TabStatus.Error || oneSubnetStatus == TabStatus.Warning)
            {
                page.Text = "*" + networkID.ToString();
            }
            else
            {
                page.Text = networkID.ToString();
            }

            // 2. Check Device status
            foreach (FieldDevData dev in DSData.FieldDevList)
            {
                if (dev.General.NetworkID == networkID)
                {
                    isWarning = StatusJudge.DevWarningStatusJudge(dev);
                    tmpNodeSts = StatusJudge.DevJudge(dev, isWarning);
                    oneSubnetStatus = StatusJudge.JudgeTabStat(oneSubnetStatus, tmpNodeSts);
                }
            }

            page.ImageIndex = ImageindexJudge(oneSubnetStatus);

            subnetTabStsList.Add(oneSubnetStatus);
        }

        /// <summary>
        /// YFGW status alone decides the "*" on the All tab. The subnet statuses collected earlier
        /// are folded in afterwards and affect only the icon. With no gateways and no subnets, the
        /// status stays Normal.
        /// </summary>
        private void UpdateAllTabPageImage(List<TabStatus> subnetStusList, ref TabPage page)
        {
            TabStatus allSubnetStatus = TabStatus.Normal;
            NodeStatus tmpNodeSts = NodeStatus.Undefined;
            bool isWarning = false;

            // 1. Check YFGW status
            foreach (YFGWData yfgw in DSData.YFGWList)
            {
                isWarning = StatusJudge.YFGWWarningStatusJudge(yfgw);
                tmpNodeSts = StatusJudge.YFGWJudge(yfgw, isWarning);
                allSubnetStatus = StatusJudge.JudgeTabStat(allSubnetStatus, tmpNodeSts);
            }
            // If the YFGW status is not normal, display symble
            if (allSubnetStatus == TabStatus.Error || allSubnetStatus == TabStatus.Warning)
            {
                page.Text = "*" + strAll;
            }
            else
            {
                page.Text = strAll;
            }

            // 2. Check Subnet status
            foreach (TabStatus subSts in subnetStusList)
            {
                allSubnetStatus = StatusJudge.JudgeAllTabStat(allSubnetStatus, subSts);
            }

            page.ImageIndex = ImageindexJudge(allSubnetStatus);
        }

        #endregion

        #region Tools
        /// <summary>
        /// Compares the ID parsed from each tab name. The All tab parses as ID 0, so a target ID of
        /// 0 counts as already having a tab.
        /// </summary>
        private bool IsSubnetTagPageExist(UInt16 targetSubID)
        {
            bool isExist = false;
            foreach (TabPage page in tabCtrlSubnet.TabPages)
            {
                bool isAllTabPage = false;
                UInt16 subnetID = 0;
                GetSubnetIDByTabPageName(page.Name, out isAllTabPage, out subnetID);
                if (targetSubID == subnetID)
                {
                    isExist = true;
                    break;
                }
            }
            return isExist;
        }

        /// <summary>
        /// Linear search of the network list for the ID; an empty list gives false.
        /// </summary>
        private bool IsSubnetDataExist(LocalData data, UInt16 targetSubID)
        {
            bool isExist = false;
            foreach (NetworkMgrData subnet in data.NetworkList)
            {
                if (subnet.NetworkID == targetSubID)
                {
                    isExist = true;
                    break;
                }
            }
            return isExist;
        }

        /// <summary>
        /// SelectedTab is null when no tab is selected, and the method then does nothing. The All
        /// view receives ID 0 together with isAllTabPage true. Exceptions from the view's update
        /// are logged and swallowed.
        /// </summary>
        private void UpdateOneTabPage(TabPage page)
        {
            try
            {
                if (page == null)
                {
                    return;
                }
                bool isAllTabPage = false;
                UInt16 networkId = 0;
                GetSubnetIDByTabPageName(page.Name, out isAllTabPage, out networkId);
                foreach (Control ctrl in page.Controls)
                {
                    if (ctrl is DevStatusForOneSubnet_EngTool)
                        ((DevStatusForOneSubnet_EngTool)ctrl).UpdateGUIFromData(DSData, accessor, networkId, isAllTabPage, userGrp, ACL);
                }
            }
            catch (Exception exception)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(exception.Message, LogLevel.Error);
                Logger.Putlog(exception.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Assumes every tab name starts with namePrefix; a shorter name makes Remove throw. "All"
        /// is matched ignoring case. Otherwise the suffix is parsed, and a suffix that is not a
        /// number leaves networkID as 0; for example, "tabPage_12" gives 12.
        /// </summary>
        private void GetSubnetIDByTabPageName(string name, out bool isAllTabPage, out UInt16 networkID)
        {
            string subStr = name.Remove(0, namePrefix.Length);

            if (string.Compare(subStr, strAll, true) == 0)
            {
                isAllTabPage = true;
                networkID = 0;
                return;
            }
            else
            {
                isAllTabPage = false;
                UInt16.TryParse(subStr, out networkID);
            }
        }

        /// <summary>
        /// Refreshes the newly selected tab's view, because a data update refreshes only the tab
        /// that was selected at that time.
        /// </summary>
        private void tabCtrlSubnet_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOneTabPage(tabCtrlSubnet.SelectedTab);
        }
        #endregion

        #region Reset Counter
        /// <summary>
        /// Handler for a subnet view's UpdateResetCntTime event; it shows the counter clear date
        /// from the current data.
        /// </summary>
        private void UpdateResetCounterTime()
        {
            labelResetCounter.Text = "Last counter reset: " + YFGWStr.ToMNTStr(DSData.GeneralInfor.CounterClearDate, StrType.SysTime);
        }
        #endregion


    }
}
