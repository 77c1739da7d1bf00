/*
 * Shows the field device list in a sortable list view, filtered by the network ID chosen in the
 * combo box. The owner calls UpdateGUIFromData with each new LocalData snapshot; it applies
 * access-control visibility, rebuilds the combo box and then the rows, refreshes the time label
 * and restores the form's scroll position. The isInit flag, DSData, accessor and scrollPoint are
 * shared by the update path and the event handlers. The context menu and double click find the
 * selected row's device by its Device Tag text and open modal dialogs. Closing only hides the form
 * unless the MDI parent is closing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class DevStatus_old : Form
    {
        /// <summary>
        /// Snapshot from the last UpdateGUIFromData call; row filtering and every tag lookup in the
        /// menu handlers search its FieldDevList.
        /// </summary>
        public LocalData DSData;
        /// <summary>
        /// Replaced only when UpdateGUIFromData receives a non-null accessor, so a null argument
        /// keeps the previous one for the dialogs.
        /// </summary>
        private MNTAccessor accessor;
        public FDev_Detail detailForm;
        private AccessControlList ACL;
        /// <summary>
        /// True while UpdateGUIFromData runs, so the SelectedIndexChanged raised by UpdatecomboBox
        /// does not rebuild the list a second time before UpdateListView(true) runs.
        /// </summary>
        private bool isInit;
        /// <summary>
        /// Form scroll position saved on every Scroll event and put back after updates, activation
        /// and resizing.
        /// </summary>
        private System.Drawing.Point scrollPoint;
        /// <summary>
        /// 各列是否按数值排序
        /// 从0开始，0列表示"ListView左上角的图标列"，依次往右为1,2,3……
        /// </summary>
        private bool[] sortByDigit = new bool[] { false, false, true, false, false, false, false, false, true, true, false, true, true, true, true};


        /// <summary>
        /// The combo box starts with no selection; UpdatecomboBox must run before UpdateListView
        /// reads SelectedIndex and SelectedItem.
        /// </summary>
        public DevStatus_old()
        {
            InitializeComponent();
            // Set after InitializeComponent because the list view is created there;
            // ImageindexJudge returns indices 0 to 3 into this list.
            listViewDevStatus.SmallImageList = DevStatusFlagIconLib.IconList;
        }

        /// <summary>
        /// Order matters: ACL is stored before SetVisibleByPriority reads it, and the combo box is
        /// rebuilt before the rows so the filter uses the current network list. Any exception is
        /// logged and swallowed.
        /// </summary>
        public void UpdateGUIFromData(LocalData data, MNTAccessor accessor, UserGroup currGrp, AccessControlList acl)
        {

            try
            {
                isInit = true;
                // Closes a menu that may still be open for a row that is about to be replaced.
                contextMenuStripDevS.Close();
                DSData = data;
                ACL = acl;
                SetVisibleByPriority(currGrp);//菜单动态设置

                if (accessor != null)
                {
                    this.accessor = accessor;
                }

                UpdatecomboBox();
                UpdateListView(true);
                UpdateLastUpdateTime();
                // Runs last so the scroll position is reapplied after the list has been refilled.
                ResotreScrollValue();
                isInit = false;
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// The currGrp argument is not read; visibility depends only on ACLJudge applied to each
        /// control's Name, so the designer names act as the access keys.
        /// </summary>
        private void SetVisibleByPriority(Welbetor.IA.Field.ISA100.FWMC.Common.UserGroup type) {
            if (!ACL.ACLJudge(this.detailViewcheckBox.Name))
            {
                this.detailViewcheckBox.Visible = false;
            }
            else
            {
                this.detailViewcheckBox.Visible = true;
            }

            //菜单设置
            foreach (ToolStripMenuItem item in contextMenuStripDevS.Items)
            {
                // The foreach casts every entry to ToolStripMenuItem, which holds while the menu
                // contains only the four menu items.
                if (!ACL.ACLJudge(item.Name))
                {
                    item.Visible = false;
                }
                else
                {
                    item.Visible = true;
                }
            }
        }
        private void UpdateLastUpdateTime()
        {
            
            string updatetime;

            // The label shows the gateway system time from GeneralInfor, not the local time of the
            // refresh.
            updatetime = YFGWStr.ToMNTStr(DSData.GeneralInfor.YFGW410SysTime, StrType.SysTime);
            labelLastUpdate.Text = string.Format("Last update:{0}", updatetime);
        }

        /// <summary>
        /// Rebuilds every row from DSData, re-sorts and, when called from the main form, tries to
        /// keep the same row at the top of the view.
        /// </summary>
        private void UpdateListView(bool isUpdateByMainform)
        {
            ListViewItem lvi = new ListViewItem();
            bool isStatusWarningOrHigher;
            int topIndex = 0;

            // The top row index is captured before Items.Clear, which would otherwise lose it.
            if (listViewDevStatus.TopItem != null)
            {
                topIndex = listViewDevStatus.TopItem.Index;
            }
            try
            {
                listViewDevStatus.Items.Clear();
                listViewDevStatus.BeginUpdate();

                // Index 0 of the combo box is "All"; any other selection keeps only devices whose
                // NetworkID text equals the selected text.
                foreach (FieldDevData dev in DSData.FieldDevList)
                {
                    //选择下拉列表中的NWID，与currentItem值不一样不添加listview
                    if (comboBoxNWID.SelectedIndex != 0 && dev.General.NetworkID.ToString() != comboBoxNWID.SelectedItem.ToString())
                        continue;
                    //Bypass Dev do not display.
                    if (ImageindexJudge(dev, false) == -1)
                        continue;


                    // The string array yields one cell per DevCol column, and
                    // SetForeColorWhenWarnningValue indexes these cells by position.
                    lvi = buildLvi(DataConversionForDisplayFunc.buildLviDev(dev, DataToStringType.Up50, DevDisplayType.StreamlineDevStatus));
                    SetForeColorWhenWarnningValue(lvi, dev);
                    // The first ImageindexJudge call, with false, only decides whether the device
                    // is listed; the icon itself uses the real warning status.
                    isStatusWarningOrHigher = StatusJudge.DevWarningStatusJudge(dev);
                    lvi.ImageIndex = ImageindexJudge(dev, isStatusWarningOrHigher);

                    listViewDevStatus.Items.Add(lvi);
                }

                int itemCount = listViewDevStatus.Items.Count;
                // With no user sort active, the rows fall back to Network ID ascending, and
                // IsSorting (false) is passed as isShowIcon, so the default order shows no sort
                // icon.
                int realSortingCol = listViewDevStatus.IsSorting ? listViewDevStatus.SortingCol : (int)DevCol.NetworkID;
                bool realIsAsc = listViewDevStatus.IsSorting ? listViewDevStatus.IsAsc : true;
                // Column 0 holds the status icon and is never a sort key.
                if (0 < realSortingCol && realSortingCol < (int)DevCol.DevColCount)
                {
                    SortDevStatus(realSortingCol, realIsAsc, listViewDevStatus.IsSorting);
                }

                listViewDevStatus.EndUpdate();

                // Only done for main-form updates and only while the old top index still exists;
                // e.g. with topIndex 20 and 15 rows nothing is restored. Scrolling to the last row
                // first, then setting TopItem, puts row 20 at the top.
                if (isUpdateByMainform && topIndex < listViewDevStatus.Items.Count)
                {
                    listViewDevStatus.EnsureVisible(listViewDevStatus.Items.Count - 1);
                    listViewDevStatus.TopItem = listViewDevStatus.Items[topIndex];
                    listViewDevStatus.TopItem = listViewDevStatus.Items[topIndex];
                }
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Rebuilds the network ID list and keeps the previous selection by position, not by value.
        /// </summary>
        private void UpdatecomboBox()
        {
            try
            {
                int oldSelectedIndex = comboBoxNWID.SelectedIndex;
                comboBoxNWID.Items.Clear();
                comboBoxNWID.Items.Add("All");

                List<UInt16> NWIDList = new List<UInt16>();

                foreach (NetworkMgrData netT in DSData.NetworkList)
                {
                    NWIDList.Add(netT.NetworkID);
                }

                // Sorted with StringFunc.SortForNetworkID so the entries after "All" appear in its
                // order rather than the order of DSData.NetworkList.
                StringFunc.SortForNetworkID(NWIDList);

                foreach (UInt16 temp in NWIDList)
                {
                    comboBoxNWID.Items.Add(temp.ToString());
                }

                // For example, old index 3 with two networks now (three entries) falls back to 0,
                // "All"; if IDs change, the same index may name a different network.
                if (oldSelectedIndex != -1 && comboBoxNWID.Items.Count > oldSelectedIndex)
                {
                    comboBoxNWID.SelectedIndex = oldSelectedIndex;
                }
                else
                {
                    comboBoxNWID.SelectedIndex = 0;
                }



            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);

            }

        }
        /// <summary>
        /// 对于预警等级状态的字段变红
        /// </summary>
        /// <param name="lvi"></param>
        /// <param name="dev"></param>
        private void SetForeColorWhenWarnningValue(ListViewItem lvi, FieldDevData dev)
        {
            // Cell indices follow DevCol: 5 Join Status, 8 and 9 primary RSSI/PER, 11 and 12
            // secondary RSSI/PER, 13 Battery Life, 14 Power Supply Status. A cell showing "-"
            // stays normal even when its flag is set.
            if (dev.General.JoinStatus == MNTDevJoinStatus.OFFLINE && lvi.SubItems[5].Text != "-")
            {
                lvi.SubItems[5].ForeColor = Color.Red;
                lvi.SubItems[5].Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                lvi.SubItems[5].ForeColor = Color.Black;
                lvi.SubItems[5].Font = DRANOTROFontStyle.NormalFont;
            }

            if (dev.PrimaryStatus.RSSIAlertFlag == MNTAlertTypes.Alert && lvi.SubItems[8].Text != "-")
            {
                lvi.SubItems[8].ForeColor = Color.Red;
                lvi.SubItems[8].Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                lvi.SubItems[8].ForeColor = Color.Black;
                lvi.SubItems[8].Font = DRANOTROFontStyle.NormalFont;
            }

            if (dev.PrimaryStatus.PERAlertFlag == MNTAlertTypes.Alert && lvi.SubItems[9].Text != "-")
            {
                lvi.SubItems[9].ForeColor = Color.Red;
                lvi.SubItems[9].Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                lvi.SubItems[9].ForeColor = Color.Black;
                lvi.SubItems[9].Font = DRANOTROFontStyle.NormalFont;
            }

            if (dev.SecondaryStatus.RSSIAlertFlag == MNTAlertTypes.Alert && lvi.SubItems[11].Text != "-")
            {
                lvi.SubItems[11].ForeColor = Color.Red;
                lvi.SubItems[11].Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                lvi.SubItems[11].ForeColor = Color.Black;
                lvi.SubItems[11].Font = DRANOTROFontStyle.NormalFont;
            }

            if (dev.SecondaryStatus.PERAlertFlag == MNTAlertTypes.Alert && lvi.SubItems[12].Text != "-")
            {
                lvi.SubItems[12].ForeColor = Color.Red;
                lvi.SubItems[12].Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                lvi.SubItems[12].ForeColor = Color.Black;
                lvi.SubItems[12].Font = DRANOTROFontStyle.NormalFont;
            }

            if (dev.General.BatteryLifeAlertFlag == MNTAlertTypes.Alert && lvi.SubItems[13].Text != "-")
            {
                lvi.SubItems[13].ForeColor = Color.Red;
                lvi.SubItems[13].Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                lvi.SubItems[13].ForeColor = Color.Black;
                lvi.SubItems[13].Font = DRANOTROFontStyle.NormalFont;
            }

            if (dev.General.PowerSupplyStatusAlertFlag == MNTAlertTypes.Alert && lvi.SubItems[14].Text != "-")
            {
                lvi.SubItems[14].ForeColor = Color.Red;
                lvi.SubItems[14].Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                lvi.SubItems[14].ForeColor = Color.Black;
                lvi.SubItems[14].Font = DRANOTROFontStyle.NormalFont;
            }
        }
        /// <summary>
        /// 根据设备状态判断图标
        /// </summary>
        /// <param name="data">设备</param>
        /// <param name="status">设备报警状态</param>
        /// <returns>返回图标index</returns>
        private int ImageindexJudge(FieldDevData data, bool status)
        {
            // StatusJudge.DevJudge decides the status; this only maps it to an icon index.
            int ImageJudge;
            NodeStatus judgeRes = StatusJudge.DevJudge(data, status);

            switch (judgeRes)
            {
                case NodeStatus.Normal:
                    ImageJudge = 0;
                    break;
                case NodeStatus.Information:
                    ImageJudge = 1;
                    break;
                case NodeStatus.Warning:
                    ImageJudge = 2;
                    break;
                case NodeStatus.Alert:
                    ImageJudge = 3;
                    
                    break;
                default:
                    // UpdateListView skips any device that gets -1 here.
                    ImageJudge = -1;//for no upload and un connected device which in dev list now,but should not in dev list.
                    break;
            }
            return ImageJudge;
        }

        /// <summary>
        /// Cancelling the close keeps this instance alive for later updates; only an MDI parent
        /// shutdown closes it. The sort state is reset while the form is hidden.
        /// </summary>
        private void DevStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                this.Visible = false;
                this.WindowState = FormWindowState.Normal;
                e.Cancel = true;
                listViewDevStatus.InitSortStatus();
            }
        }

        /// <summary>
        /// Wraps ListViewFunc.CreateItem so UpdateListView builds rows the same way as that helper.
        /// </summary>
        private static ListViewItem buildLvi(string[] Str)
        {
            return ListViewFunc.CreateItem(Str);
        }

        /// <summary>
        /// First string becomes the item text, each later string a subitem, then the item is
        /// appended to the given list.
        /// </summary>
        private void listview_load(string[] str, ListView controlName)
        {
            ListViewItem lvi = new ListViewItem(str[0]);

            for (int i = 1; i < str.Length; i++)
            {
                ListViewItem.ListViewSubItem subItem = new System.Windows.Forms.ListViewItem.ListViewSubItem(lvi, str[i]);
                lvi.SubItems.Add(subItem);
            }

            controlName.Items.Add(lvi);

        }
        /// <summary>
        /// Raised with true when the checkbox is clicked so a subscriber can show the detailed view
        /// in place of this form.
        /// </summary>
        public delegate void IsShow(object sender, bool temp);
        public event IsShow OnDetailShow;

        /// <summary>
        /// Wired to the checkbox's Click event; the form hides itself before notifying, and nothing
        /// happens beyond hiding if there is no subscriber.
        /// </summary>
        private void detailViewcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.Visible = false;
            this.WindowState = FormWindowState.Normal;
            if (OnDetailShow != null)
            {
                OnDetailShow(this, true);
            }
        }

        private void restartDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewDevStatus.SelectedItems.Count > 0)
            {
                // The Network ID cell text is parsed as the UInt16 value handed to RestartDev;
                // UInt16.Parse throws on text that is not a number in its range.
                UInt16 shortAddr = UInt16.Parse(listViewDevStatus.SelectedItems[0].SubItems[(int)DevCol.NetworkID].Text);
                RestartDev restartDev = new RestartDev(listViewDevStatus.SelectedItems[0].SubItems[(int)DevCol.DevTag].Text, accessor, shortAddr, false);
                restartDev.ShowDialog();
            }
        }

        private void candidateNeighborsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewDevStatus.SelectedItems.Count > 0)
            {
                // The search stops at the first device with a matching tag; if none matches, an
                // empty FieldDevData is passed to the dialog.
                FieldDevData selDev = new FieldDevData();
                foreach (FieldDevData dev in DSData.FieldDevList)
                {
                    if (dev.General.DevTag == listViewDevStatus.SelectedItems[0].SubItems[(int)DevCol.DevTag].Text)
                    {
                        selDev = dev;
                        break;
                    }
                }
                string currentDevTag = listViewDevStatus.SelectedItems[0].SubItems[(int)DevCol.DevTag].Text;
                Neighbors deviceNeighbors = new Neighbors(selDev, currentDevTag);
                deviceNeighbors.ShowDialog();
            }
        }

        private void readObjectAttributetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewDevStatus.SelectedItems.Count > 0)
            {
                ReadObjAttribute instObjAttr = new ReadObjAttribute(listViewDevStatus.SelectedItems[0].SubItems[(int)DevCol.DevTag].Text, accessor);
                instObjAttr.ShowDialog();
            }
        }

        /// <summary>
        /// Selection changes made by UpdatecomboBox during an update are ignored; user changes
        /// rebuild the list without restoring the top row.
        /// </summary>
        private void comboBoxNWID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                UpdateListView(false);
            }
        }

        /// <summary>
        /// OwnerDraw is enabled on the list view, so these handlers must set DrawDefault or headers
        /// and cells would not be painted.
        /// </summary>
        private void listViewDevStatus_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void listViewDevStatus_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Same tag lookup as the neighbors menu; detailForm keeps a reference to the most recently
        /// opened properties dialog.
        /// </summary>
        private void ShowDevProperties()
        {
            if (listViewDevStatus.SelectedItems.Count > 0)
            {
                FieldDevData selDev = new FieldDevData();
                foreach (FieldDevData dev in DSData.FieldDevList)
                {
                    if (dev.General.DevTag == listViewDevStatus.SelectedItems[0].SubItems[(int)DevCol.DevTag].Text)
                    {
                        selDev = dev;
                        break;
                    }
                }
                detailForm = new FDev_Detail(selDev, DSData, accessor);
                detailForm.ShowDialog();
            }
        }

        /// <summary>
        /// Only a left double click opens the properties dialog.
        /// </summary>
        private void OnListViewDevStatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            ShowDevProperties();
        }

        private void OnDevicePropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {

            ShowDevProperties();
        }

        /// <summary>
        /// 鼠标右击弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnListViewDevStatus_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu appears only when the right click lands on a row; the point is converted
            // from list view coordinates through screen coordinates into form coordinates because
            // the menu is shown relative to the form.
            if (e.Button == MouseButtons.Right)
            {
                
                        ListViewItem selItem = listViewDevStatus.GetItemAt(e.X, e.Y);
                        if (selItem != null)
                        {
                            Point relativePoint = this.PointToClient(listViewDevStatus.PointToScreen(new System.Drawing.Point(e.X, e.Y)));
                            contextMenuStripDevS.Show(this, relativePoint);
                        }
                   
            }
        }

        /// <summary>
        /// Records the form's own scroll bars, not the list view's.
        /// </summary>
        private Point PreserveScrollValue()
        {
            scrollPoint.X = this.HorizontalScroll.Value;
            scrollPoint.Y = this.VerticalScroll.Value;

            return scrollPoint;
        }

        /// <summary>
        /// Reapplies the values saved by PreserveScrollValue; before any scroll event both are
        /// zero.
        /// </summary>
        public void ResotreScrollValue()
        {
            this.HorizontalScroll.Value = scrollPoint.X;
            this.HorizontalScroll.Value = scrollPoint.X;
            this.VerticalScroll.Value = scrollPoint.Y;
            this.VerticalScroll.Value = scrollPoint.Y;
        }

        private void DevStatus_Scroll(object sender, ScrollEventArgs e)
        {
            PreserveScrollValue();
        }

        private void DevStatus_Activated(object sender, EventArgs e)
        {
            ResotreScrollValue();
        }

        /// <summary>
        /// The bottom-anchored time label moves up when the form shrinks, so its visibility is
        /// rechecked after each resize.
        /// </summary>
        private void DevStatus_SizeChanged(object sender, EventArgs e)
        {
            ResotreScrollValue();
            SetControlsVisible();
        }

        private void SetControlsVisible()
        {
            if (IsTimeLabelNeedToHide(labelLastUpdate))
            {
                labelLastUpdate.Visible = false;
            }
            else
            {
                labelLastUpdate.Visible = true;
            }

        }

        /// <summary>
        /// Two controls overlap vertically when their centers are closer than the sum of their half
        /// heights; X is not compared. E.g. label at Y 522, height 15 (center 529) against the
        /// checkbox at Y 21, height 19 (center 30): 499 is not below 7 + 9, so it stays visible;
        /// moved to Y 20 (center 27), 3 is below 16 and it hides.
        /// </summary>
        private bool IsTimeLabelNeedToHide(Label label)
        {
            bool res = false;
            Point labelCenter = new Point(label.Location.X + label.Width / 2, label.Location.Y + label.Height / 2);
            Point checkBoxCenter = new Point(detailViewcheckBox.Location.X + detailViewcheckBox.Width / 2, detailViewcheckBox.Location.Y + detailViewcheckBox.Height / 2);
            Point NWIDFilterlabelCenter = new Point(NWIDFilterlabel.Location.X + NWIDFilterlabel.Width / 2, NWIDFilterlabel.Location.Y + NWIDFilterlabel.Height / 2);
            Point ComboBoxCenter = new Point(comboBoxNWID.Location.X + comboBoxNWID.Width / 2, comboBoxNWID.Location.Y + comboBoxNWID.Height / 2);
            // The checkbox counts only while visible, since SetVisibleByPriority may hide it.
            if (
                (detailViewcheckBox.Visible && Math.Abs(labelCenter.Y - checkBoxCenter.Y) < label.Height / 2 + detailViewcheckBox.Height / 2)
                || Math.Abs(labelCenter.Y - NWIDFilterlabelCenter.Y) < label.Height / 2 + NWIDFilterlabel.Height / 2
                || Math.Abs(labelCenter.Y - ComboBoxCenter.Y) < label.Height / 2 + comboBoxNWID.Height / 2
                )
            {
                res = true;
            }
            return res;
        }

        /// <summary>
        /// Clicking the current sort column flips the direction, any other column starts ascending;
        /// e.g. two clicks on RSSI(P) give ascending then descending. SortingCol is updated after
        /// sorting, so the comparison sees the previous column.
        /// </summary>
        private void listViewDevStatus_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (0 < e.Column && e.Column < (int)DevCol.DevColCount)
            {
                bool newIsAsc = (e.Column == listViewDevStatus.SortingCol) ? !listViewDevStatus.IsAsc : true;

                SortDevStatus(e.Column, newIsAsc);
                listViewDevStatus.SortingCol = e.Column;
                listViewDevStatus.IsAsc = newIsAsc;
            }
        }

        /// <summary>
        /// 以Dev Tag为二级排序标准。
        /// 各列根据sortByDigit按数值型或字符串型进行排序。
        /// </summary>
        /// <param name="column"></param>
        /// <param name="isAsc"></param>
        private void SortDevStatus(int column, bool isAsc, bool isShowIcon = true)
        {
            // Sorts by Device Tag ascending first, then by the requested column; the tag pass acts
            // as a tie-break only if SortByColumn keeps the existing order of equal keys. The tag
            // pass never shows an icon.
            if (column != (int)DevCol.DevTag)
            {
                listViewDevStatus.SortByColumn((int)DevCol.DevTag, isAsc: true, isDigitCol: sortByDigit[(int)DevCol.DevTag], isShowIcon: false);
            }
            // sortByDigit is indexed by column, so it needs an entry for every column below
            // DevColCount.
            listViewDevStatus.SortByColumn(column, isAsc, isDigitCol: sortByDigit[column], isShowIcon: isShowIcon);
        }
    }
}
