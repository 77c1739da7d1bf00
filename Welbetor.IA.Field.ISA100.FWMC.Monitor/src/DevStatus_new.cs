/*
 * Shows field device status as a tab control with one tab per subnet, plus a fixed "All" tab from
 * the designer. UpdateGUIFromData stores the latest data, accessor, user group and access list. It
 * then rebuilds the tabs: it drops pages whose subnet has left NetworkList, adds pages for new
 * subnets, sorts them with All first, recomputes each tab's icon and asterisk, and refreshes only
 * the selected tab's DevStatusForOneSubnet. Each page name encodes its subnet ID as the prefix
 * plus the ID, and GetSubnetIDByTabPageName parses it back. The form's scroll position is saved on
 * Scroll and restored after updates, activation and resizing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

//2021/02/27 AAA登録・解除 V1.2.0 Start 
//2021/02/17 AAA登録・解除 V1.2.0 End 

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class DevStatus_new : Form
    {
        /// <summary>
        /// Signature of OnDetailShow; ShowEngineer raises it only with true.
        /// </summary>
        public delegate void IsShow(object sender,bool temp);
        public event IsShow OnDetailShow; 

        /// <summary>
        /// Latest snapshot set by UpdateGUIFromData and read by every tab-building and status
        /// method.
        /// </summary>
        public LocalData DSData;
        /// <summary>
        /// Keeps the last non-null accessor passed to UpdateGUIFromData, so a null argument does
        /// not clear it.
        /// </summary>
        private MNTAccessor accessor;
        //2021/02/27 AAA登録・解除 V1.2.0 Start
        AccessControlList ACL;
        //2021/02/17 AAA登録・解除 V1.2.0 End
        //2021/10/15 v3.0.1 ISA100.11aマイルストン6 対応 Start
        UserGroup userGrp;
        //2021/10/15 v3.0.1 ISA100.11aマイルストン6 対応 End

        private string namePrefix = "tabPage_";
        /// <summary>
        /// Serves both as the suffix of the designer page name "tabPage_All" and as that tab's
        /// visible text; name parsing compares it case-insensitively.
        /// </summary>
        private string strAll = "All";

        /// <summary>
        /// Last value reported by a subnet control through ShowEngineer.
        /// </summary>
        public bool isEngineer;
        /// <summary>
        /// Last saved form scroll offsets; starts at (0,0), so a restore before any Scroll event
        /// scrolls to the top-left corner.
        /// </summary>
        private Point scrollPoint;

        public DevStatus_new()
        {
            InitializeComponent();
            // Shared icon list; ImageindexJudge returns indexes 1 to 3 into it.
            tabCtrlSubnet.ImageList = DevStatusFlagIconLib.IconList;

            // Only the designer's All page is wired here; pages built later subscribe in
            // CreateTabPage.
            foreach (Control ctrl in tabPage_All.Controls)
            {
                if (ctrl is DevStatusForOneSubnet)
                {
                    ((DevStatusForOneSubnet)ctrl).OnDetailShow += new DevStatusForOneSubnet.ShowEngineerDelegate(ShowEngineer);
                }
            }
        }

        /// <summary>
        /// A true value hides this form and forwards the request to OnDetailShow subscribers; false
        /// only records the flag.
        /// </summary>
        private void ShowEngineer(bool isEng)
        {
            isEngineer = isEng;

            if (isEng == true)
            {
                this.Visible = false;
                if (OnDetailShow != null)
                {
                    OnDetailShow(this,true);
                }
            }
        }

        //2021/10/15 v3.0.1 ISA100.11aマイルストン6 対応 Start
        public void UpdateGUIFromData(LocalData data, MNTAccessor accessor, UserGroup currGrp, AccessControlList acl)
        {
            // Exceptions are logged and swallowed, so a failure midway leaves the fields set but
            // the tabs, label or scroll only partly updated.
            try
            {
                DSData = data;
                ACL = acl;      //2021/02/27 AAA登録・解除 V1.2.0

                if (accessor != null)
                {
                    this.accessor = accessor;
                }

                userGrp = currGrp;
                // Tabs are rebuilt and the selected page refreshed first; the scroll restore runs
                // last so it applies after those layout changes.
                UpdateTabControlSubnet();
                UpdateLastUpdateTime();
                ResotreScrollValue();
            }
            catch (System.Exception e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(e.Message, LogLevel.ERROR);
                Logger.Putlog(e.StackTrace, LogLevel.ERROR);
            }
        }
        //2021/10/15 v3.0.1 ISA100.11aマイルストン6 対応 End

        private void UpdateLastUpdateTime()
        {
            // Formats the gateway system time from GeneralInfor with the SysTime format for the
            // bottom label.
            string YFGW410SysTime = YFGWStr.ToMNTStr(DSData.GeneralInfor.YFGW410SysTime, StrType.SysTime);
            labelLastUpdate.Text = string.Format("Last update:{0}", YFGW410SysTime);
        }
        /// <summary>
        /// Closing only hides the form and cancels the close, so this instance and its tabs
        /// survive; the close is allowed only when the MDI parent is closing.
        /// </summary>
        private void DevStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            //2021/10/30 v3.0.1 ISA100.11aマイルストン6 対応 Star
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
            //2021/10/30 v3.0.1 ISA100.11aマイルストン6 対応 End
                this.Visible = false;
                e.Cancel = true;
            }
            //2021/10/30 v3.0.1 ISA100.11aマイルストン6 対応 Star
        }
        //2021/10/30 v3.0.1 ISA100.11aマイルストン6 対応 End

        private Point PreserveScrollValue()
        {
            // Copies the current scroll bar values into scrollPoint for ResotreScrollValue to
            // reapply.
            scrollPoint.X = this.HorizontalScroll.Value;
            scrollPoint.Y = this.VerticalScroll.Value;

            return scrollPoint;
        }

        /// <summary>
        /// In MDI_Child Form(DevStatus.cs), when visible = false, dropdown list(such as SelectedIndexChanged) will make the Scrollbar back to the top position.
        /// This method will get current horizontal and vertical scroll value and also sliding to preserved position
        /// </summary>
        public void ResotreScrollValue()
        {
            //HorizontalScroll
            this.HorizontalScroll.Value = scrollPoint.X;//need sliding scrollbar 2 times
            this.HorizontalScroll.Value = scrollPoint.X;

            //VerticalScroll
            this.VerticalScroll.Value = scrollPoint.Y; //need sliding scrollbar 2 times
            this.VerticalScroll.Value = scrollPoint.Y;
        }

        /// <summary>
        /// Each user scroll saves the position that later restores reuse.
        /// </summary>
        private void DevStatus_Scroll(object sender, ScrollEventArgs e)
        {
            PreserveScrollValue();
        }

        /// <summary>
        /// Reactivation can leave the form at a different scroll position, so the saved one is
        /// reapplied.
        /// </summary>
        private void DevStatus_Activated(object sender, EventArgs e)
        {
            ResotreScrollValue();
        }

        //when size of devStatus window change, the vertical scrollbar will back to top
        private void DevStatus_SizeChanged(object sender, System.EventArgs e)
        {
            ResotreScrollValue();
        }
        /// <summary>
        /// Enables or disables each tab's context menu according to GlobalSysData.isOnline; tabs
        /// created after this call keep their default until it runs again.
        /// </summary>
        public void ChangeFieldDevMenuStatus()
        {
            foreach (TabPage page in tabCtrlSubnet.TabPages)
            {
                foreach (Control ctrl in page.Controls)
                {
                    if (ctrl is DevStatusForOneSubnet)
                    {
                        ((DevStatusForOneSubnet)ctrl).contextMenuStripDevS.Enabled = GlobalSysData.isOnline;
                    }
                }
            }
        }
        /// <summary>
        /// Maps a tab status to an icon index, e.g. WARNONFIRST gives 2; any other status gives -1,
        /// which TabPage treats as no image.
        /// </summary>
        private int ImageindexJudge(TabStatus status)
        {
            int ImageIndex;
            switch (status)
            {
                case TabStatus.NORMAL:
                    ImageIndex = 1;
                    break;
                case TabStatus.WARNONFIRST:
                    ImageIndex = 2;
                    break;
                case TabStatus.ALARMONFIRST:
                    ImageIndex = 3;
                    break;
                default:
                    ImageIndex = -1;
                    break;
            }
            return ImageIndex;
        }

        #region Update tabControlSubnet

        /// <summary>
        /// Pages are copied to a list, sorted, then cleared and re-added, because TabPages cannot
        /// be reordered in place.
        /// </summary>
        private void UpdateTabControlSubnet()
        {
            DeleteOldTabPages();
            AddNewTabPages();
            List<TabPage> listPages = new List<TabPage>();
            foreach (TabPage page in tabCtrlSubnet.TabPages)
            {
                listPages.Add(page);
            }
            SortTabPagesBySubnetID(ref listPages);
            // Read after deletions, so if the old selection was removed this is whatever page the
            // control selected instead; re-adding the same object lets it be reselected.
            TabPage selectedPage = tabCtrlSubnet.SelectedTab;
            tabCtrlSubnet.TabPages.Clear();
            foreach (TabPage page in listPages)
            {
                tabCtrlSubnet.TabPages.Add(page);
            }
            if (selectedPage != null)
            {
                tabCtrlSubnet.SelectedTab = selectedPage;
            }
            UpdateTabPagesImage();
            // Only the visible tab's control is refreshed here; other tabs refresh when selected.
            UpdateOneTabPage(tabCtrlSubnet.SelectedTab);
        }

        /// <summary>
        /// Pages are collected first and removed afterwards, because removing while enumerating
        /// TabPages would change the collection mid-loop.
        /// </summary>
        private void DeleteOldTabPages()
        {
            List<TabPage> oldPages = new List<TabPage>();

            foreach (TabPage page in tabCtrlSubnet.TabPages)
            {
                bool isAllPage = false;
                ushort subnetID = 0;
                GetSubnetIDByTabPageName(page.Name, out isAllPage, out subnetID);
                // The All page is never removed; a subnet page goes once its ID is missing from
                // NetworkList.
                if (!isAllPage && !IsSubnetDataExist(DSData, subnetID))
                {
                    oldPages.Add(page);
                }
            }

            foreach (TabPage page in oldPages)
            {
                tabCtrlSubnet.TabPages.Remove(page);
            }
        }

        /// <summary>
        /// Adds a tab for each network ID without one; the existence check also sees tabs added
        /// earlier in this loop, so duplicate IDs in NetworkList still yield one tab.
        /// </summary>
        private void AddNewTabPages()
        {
            foreach (NetworkMgrData netdata in DSData.NetworkList)
            {
                if (!IsSubnetTagPageExist(netdata.NetworkID))
                {
                    TabPage tPage = CreateTabPage(netdata.NetworkID);
                    tabCtrlSubnet.TabPages.Add(tPage);
                }
            }
        }

        /// <summary>
        /// Builds a page named from the prefix and ID (ID 5 gives "tabPage_5", text "5") with the
        /// All page's geometry, holding a new subnet control wired to ShowEngineer.
        /// </summary>
        private TabPage CreateTabPage(ushort subnetID)
        {
            TabPage tPage = new TabPage()
            {
                Name = namePrefix + subnetID.ToString(),
                Text = subnetID.ToString(),
                Location = new Point(4, 24),
                Padding = new Padding(3),
                Size = new System.Drawing.Size(1206, 463),
                UseVisualStyleBackColor = true
            };

            DevStatusForOneSubnet oneSubnet = new DevStatusForOneSubnet();
            oneSubnet.AutoScroll = true;
            oneSubnet.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            oneSubnet.Location = new System.Drawing.Point(4, 3);
            oneSubnet.Size = new System.Drawing.Size(1199, 460);
            oneSubnet.TabIndex = 0;
            oneSubnet.OnDetailShow += new DevStatusForOneSubnet.ShowEngineerDelegate(ShowEngineer);
            tPage.Controls.Add(oneSubnet);

            return tPage;
        }

        /// <summary>
        /// Moves the All page to the front. For each start index it scans later pages and moves any
        /// with a smaller ID into the start slot. Trace for IDs 3,1,2: 1 moves before 3 giving
        /// 1,3,2, then 2 moves before 3 giving 1,2,3.
        /// </summary>
        private void SortTabPagesBySubnetID(ref List<TabPage> pageList)
        {
            for (int startIndex = 0; startIndex < pageList.Count; startIndex++)
            {
                TabPage startPage = pageList[startIndex];
                if (startPage == tabPage_All)
                {
                    pageList.RemoveAt(startIndex);
                    pageList.Insert(0, startPage);
                }
                else
                {
                    for (int secondIndex = startIndex + 1; secondIndex < pageList.Count; secondIndex++)
                    {
                        string nameStart = pageList[startIndex].Name;
                        string nameSecond = pageList[secondIndex].Name;
                        bool startIsSubAll = false;
                        bool secondIsSubAll = false;
                        UInt16 startSubnetID = 0;
                        UInt16 secondSubnetID = 0;
                        GetSubnetIDByTabPageName(nameStart, out startIsSubAll, out startSubnetID);
                        GetSubnetIDByTabPageName(nameSecond, out secondIsSubAll, out secondSubnetID);

                        // Comparisons skip pages parsed as All, so only subnet pages are
                        // reordered.
                        if (startIsSubAll == false && secondIsSubAll == false)
                        {
                            if (startSubnetID > secondSubnetID)
                            {
                                startPage = pageList[secondIndex];
                                pageList.RemoveAt(secondIndex);
                                pageList.Insert(startIndex, startPage);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts at index 1 because sorting puts All at index 0. Subnet statuses are collected in
        /// tab order and then folded into the All tab.
        /// </summary>
        private void UpdateTabPagesImage()
        {
            List<TabStatus> oSubTabShowSts = new List<TabStatus>();

            for (int index = 1; index < tabCtrlSubnet.TabPages.Count; index++)
            {
                TabPage page = tabCtrlSubnet.TabPages[index];
                bool isAllPage = false;
                ushort subnetID = 0;
                GetSubnetIDByTabPageName(page.Name, out isAllPage, out subnetID);
                if (!isAllPage)
                {
                    UpdateOneSubnetTabPageImage(subnetID, ref page, ref oSubTabShowSts);
                }
            }

            UpdateAllTabPageImage(oSubTabShowSts, ref tabPage_All);
        }

        /// <summary>
        /// Starts at NORMAL and folds the statuses of this subnet's BBRs through JudgeTabStat. The
        /// asterisk is decided from BBRs alone, before field devices are folded in, so a field
        /// device warning on its own changes the icon but not the text.
        /// </summary>
        private void UpdateOneSubnetTabPageImage(ushort networkID, ref TabPage page, ref List<TabStatus> subnetTabStsList)
        {
            TabStatus tb_status = TabStatus.NORMAL;
            NodeStatus dvs = NodeStatus.NORMAL;
            bool isDevWarn = false;

            foreach (BBRData bbr in DSData.BBRList)
            {
                if (bbr.General.NetworkID == networkID)
                {
                    isDevWarn = StatusJudge.BBRWarningStatusJudge(bbr);
                    dvs = StatusJudge.BBRJudge(bbr, isDevWarn);
                    tb_status = StatusJudge.JudgeTabStat(tb_status, dvs);
                }
            }
            if (tb_status == TabStatus.WARNONFIRST || tb_status == TabStatus.ALARMONFIRST)
            {
                page.Text = '*' + networkID.ToString();
            }
            else
            {
                page.Text = networkID.ToString();
            }

            foreach (FieldDevData dd in DSData.FieldDevList)
            {
                if (dd.General.NetworkID == networkID)
                {
                    isDevWarn = StatusJudge.DevWarningStatusJudge(dd);
                    dvs = StatusJudge.DevJudge(dd, isDevWarn);
                    tb_status = StatusJudge.JudgeTabStat(tb_status, dvs);
                }
            }
            page.ImageIndex = ImageindexJudge(tb_status);
            // One entry per subnet tab, consumed by UpdateAllTabPageImage.
            subnetTabStsList.Add(tb_status);
        }
        /// <summary>
        /// The asterisk on All reflects only the gateways in YFGWList; the icon also folds in every
        /// subnet status through JudgeAllTabStat.
        /// </summary>
        private void UpdateAllTabPageImage(List<TabStatus> subnetStusList, ref TabPage page)
        {
            TabStatus tb_status = TabStatus.NORMAL;
            NodeStatus dvs = NodeStatus.NORMAL;
            bool isDevWarn = false;
            foreach (YFGWData yd in DSData.YFGWList)
            {
                isDevWarn = StatusJudge.YFGWWarningStatusJudge(yd);
                dvs = StatusJudge.YFGWJudge(yd, isDevWarn);
                tb_status = StatusJudge.JudgeTabStat(tb_status, dvs);
            }
            if (tb_status == TabStatus.WARNONFIRST || tb_status == TabStatus.ALARMONFIRST)
            {
                page.Text = '*' + strAll;
            }
            else
            {
                page.Text = strAll;
            }
            foreach (TabStatus sts in subnetStusList)
            {
                tb_status = StatusJudge.JudgeAllTabStat(tb_status, sts);
            }
            page.ImageIndex = ImageindexJudge(tb_status);
        }

        /// <summary>
        /// Matches by parsed ID across all pages, including the All page, which parses as ID 0.
        /// </summary>
        private bool IsSubnetTagPageExist(UInt16 targetSubID)
        {
            bool isExist = false;
            foreach (TabPage page in tabCtrlSubnet.TabPages)
            {
                bool isAllPage = false;
                ushort subnetID = 0;
                GetSubnetIDByTabPageName(page.Name, out isAllPage, out subnetID);
                if (targetSubID == subnetID)
                {
                    isExist = true;
                    break;
                }
            }
            return isExist;
        }

        /// <summary>
        /// Linear search of NetworkList for the given network ID.
        /// </summary>
        private bool IsSubnetDataExist(LocalData data, UInt16 targetSubID)
        {
            bool isExist = false;
            foreach (NetworkMgrData netdata in data.NetworkList)
            {
                if (netdata.NetworkID == targetSubID)
                {
                    isExist = true;
                    break;
                }
            }
            return isExist;
        }

        /// <summary>
        /// Returns quietly when no tab is selected; otherwise passes the parsed ID and the All flag
        /// so the subnet control can choose what to show, with ID 0 for All.
        /// </summary>
        private void UpdateOneTabPage(TabPage page)
        {
            try
            {
                if (page == null)
                {
                    return;
                }

                bool isAllPage = false;
                ushort subnetID = 0;
                GetSubnetIDByTabPageName(page.Name, out isAllPage, out subnetID);
                foreach (Control ctrl in page.Controls)
                {
                    if (ctrl is DevStatusForOneSubnet)
                    {
                        //2021/10/15 v3.0.1 ISA100.11aマイルストン6 対応 Start
                        ((DevStatusForOneSubnet)ctrl).UpdateGUIFromData(DSData, accessor, subnetID, isAllPage, userGrp, ACL);  //2021/02/27 AAA登録・解除 V1.2.0
                        //2021/10/15 v3.0.1 ISA100.11aマイルストン6 対応 End
                    }
                }
            }
            catch (System.Exception e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(e.Message, LogLevel.ERROR);
                Logger.Putlog(e.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Strips as many leading characters as the prefix has, whether or not the prefix is
        /// present; a name shorter than the prefix makes Remove throw. "tabPage_12" gives 12;
        /// "tabPage_All" sets the flag and leaves 0; text that does not parse or exceeds 65535
        /// leaves 0, because TryParse writes 0 on failure.
        /// </summary>
        private void GetSubnetIDByTabPageName(string name, out bool isAllTabPage, out UInt16 networkID)
        {
            isAllTabPage = false;
            networkID = 0;
            string subnetIdStr = name.Remove(0, namePrefix.Length);
            if (string.Compare(subnetIdStr, strAll, true) == 0)
            {
                isAllTabPage = true;
            }
            else
            {
                UInt16.TryParse(subnetIdStr, out networkID);
            }
        }

        /// <summary>
        /// The newly selected tab gets fresh data, since updates refresh only the selected page.
        /// </summary>
        private void tabCtrlSubnet_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOneTabPage(tabCtrlSubnet.SelectedTab);
        }

        #endregion
    }
}
