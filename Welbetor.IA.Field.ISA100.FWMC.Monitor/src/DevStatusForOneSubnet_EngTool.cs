/*
 * Shows the field devices of one subnet, or of all subnets, as rows in a read-only grid with a
 * status icon per row, and offers per-device actions from a right-click menu. A caller passes in
 * data, the accessor and access rules through UpdateGUIFromData, which stores them and rebuilds
 * the grid. The rebuild names the grid columns by reflection, then adds one row per device whose
 * status maps to an icon. Red warning styling is then applied to flagged cells, and column groups
 * are hidden according to the Display Items choices. The counter reset takes a shared command
 * semaphore, runs the accessor call asynchronously and releases the semaphore in the completion
 * callback.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// Device status of one subnet
    /// </summary>
    public partial class DevStatusForOneSubnet_EngTool : UserControl
    {
        #region Fields

        /// <summary>
        /// Data from the most recent UpdateGUIFromData call; the grid rebuild and the device
        /// lookups by tag read this list.
        /// </summary>
        public LocalData DSData;
        /// <summary>
        /// Kept from the last non-null accessor passed to UpdateGUIFromData and handed to the
        /// detail, restart and read-attribute dialogs and to the counter reset.
        /// </summary>
        private MNTAccessor accessor;
        public FDev_Detail detailForm;
        /// <summary>
        /// Filled by InitializeColNameList with the string values of the public fields of
        /// DevListColNameDefine_EngTool, in the order reflection returns them.
        /// </summary>
        private List<string> colNameList = new List<string>();
        /// <summary>
        /// Decides which context menu items are shown, using each item's Name as the key.
        /// </summary>
        private AccessControlList ACL;
        /// <summary>
        /// Rows are kept only for devices with this network ID, unless isShowAllFDev is set.
        /// </summary>
        private ushort currentNetID;
        private bool isShowAllFDev;
        /// <summary>
        /// Visibility flags for the column groups, set by the Display Items dialog; advanced info
        /// starts hidden, so Interval and Latency are not shown until the user turns them on.
        /// </summary>
        private bool isDevInfoShow = true;
        private bool isCommInfoShow = true;
        private bool isPowerInfoShow = true;
        private bool isAdvInfoShow = false;
        private bool isEngInfoShow = true;
        public event ShowEngineerDelegate OnDetailShow;
        public event UpdateResetCounterTime UpdateResetCntTime;

        /// <summary>
        /// Replaced in the constructor by the shared status icon list; ImageindexJudge returns
        /// indices into it.
        /// </summary>
        private ImageList imgList = new ImageList();

        #endregion Fields


        #region Constructors

        /// <summary>
        /// Builds the designer controls, then takes the shared status icons used for the first
        /// column.
        /// </summary>
        public DevStatusForOneSubnet_EngTool()
        {
            InitializeComponent();
            imgList = DevStatusFlagIconLib.IconList;
        }

        #endregion Constructors


        #region Methods

        /// <summary>
        /// Entry point for refreshing the control: closes any open context menu, stores the new
        /// data, filter and access list, applies menu visibility, and rebuilds the grid; any
        /// exception is logged rather than raised to the caller.
        /// </summary>
        public void UpdateGUIFromData(LocalData data, MNTAccessor accessor, UInt16 networkID, bool showAllDev, UserGroup currGrp, AccessControlList acl)
        {
            try
            {
                this.currentNetID = networkID;
                this.isShowAllFDev = showAllDev;

                // Closes a menu that may still be open from before the refresh, so no action runs
                // against a row that is about to be replaced.
                this.contextMenuStripDevSD.Close();

                this.DSData = data;
                this.ACL = acl;

                SetVisibleByPriority(currGrp);

                // A null accessor leaves the previously stored one in place.
                if (accessor != null)
                {
                    this.accessor = accessor;
                }

                this.UpdateDataGridView(true);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Ex);
                Logger.Putlog(ex.Message, LogLevel.Ex);
                Logger.Putlog(ex.StackTrace, LogLevel.Ex);
            }
        }

        /// <summary>
        /// Get the string from <see cref="DevListColNameDefine_EngTool"/>
        /// and set them as the column names.
        /// </summary>
        private void InitializeColNameList()
        {
            // Reads the public fields of a new instance by reflection; each value must be a
            // string, or the cast throws.
            DevListColNameDefine_EngTool define = new DevListColNameDefine_EngTool();
            Type type = define.GetType();

            FieldInfo[] fields = type.GetFields();
            foreach (FieldInfo info in fields)
            {
                string strvalue = (string)info.GetValue(define);
                this.colNameList.Add(strvalue);
            }

            // set colname
            for (int i = 0; i < dataGridViewDev.Columns.Count; i++)
            {
                this.dataGridViewDev.Columns[i].Name = this.colNameList[i];
            }
        }

        /// <summary>
        /// The group parameter is not read; each item is shown only when ACL.ACLJudge accepts its
        /// Name. Every item in the menu is cast to ToolStripMenuItem here.
        /// </summary>
        private void SetVisibleByPriority(UserGroup type)
        {
            foreach (ToolStripMenuItem menu in contextMenuStripDevSD.Items)
            {
                if (!ACL.ACLJudge(menu.Name))
                {
                    menu.Visible = false;
                }
                else
                {
                    menu.Visible = true;
                }
            }
        }

        /// <summary>
        /// Toggles only the columns of the four groups listed below; every other column keeps its
        /// current visibility.
        /// </summary>
        private void SetColsVisibleByFlags(bool isDevInfoVisible, bool isCommInfoVisible, bool isPowerInfoVisible, bool isAdvInfoVisible)
        {
            // Device Info Visible
            if (isDevInfoVisible)
            {
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col2_NetworkID].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col3_VendorModel].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col4_DeviceRole].Visible = true;
            }
            else
            {
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col2_NetworkID].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col3_VendorModel].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col4_DeviceRole].Visible = false;
            }

            // Communication Info Visible
            if (isCommInfoVisible)
            {
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col11_PrimRouter].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col12_PrimRSSI].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col15_SecRouter].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col16_SecRSSI].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col19_CCABackOff].Visible = true;
            }
            else
            {
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col11_PrimRouter].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col12_PrimRSSI].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col15_SecRouter].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col16_SecRSSI].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col19_CCABackOff].Visible = false;
            }

            // Power Info Visible
            if (isPowerInfoVisible)
            {
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col20_BatteryLife].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col21_PowerSupplySts].Visible = true;
            }
            else
            {
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col20_BatteryLife].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col21_PowerSupplySts].Visible = false;
            }
            // Adv Info Visible
            if (isAdvInfoVisible)
            {
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col7_Interval].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col8_Latency].Visible = true;
            }
            else
            {
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col7_Interval].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine_EngTool.Col8_Latency].Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds every row from DSData; the grid is hidden while rows are added and shown again
        /// after column visibility is applied.
        /// </summary>
        private void UpdateDataGridView(bool isUpdateByMainform)
        {
            dataGridViewDev.Rows.Clear();

            try
            {
                this.dataGridViewDev.Visible = false;

                // Column names are reassigned before any row is built, because styling and cell
                // lookups below address columns by these names.
                InitializeColNameList();

                // Add one line each field device.
                foreach (FieldDevData dev in DSData.FieldDevList)
                {
                    // Device filter: with showAllDev false and currentNetID 3, only devices whose
                    // General.NetworkID is 3 get a row.
                    if (isShowAllFDev || (dev.General.NetworkID == currentNetID))
                    {
                        // Called without the warning status only to filter: a device whose state
                        // maps to no icon (index -1) gets no row.
                        int index = ImageindexJudge(dev, false);
                        if (index != -1)
                        {
                            int rowNum = this.dataGridViewDev.Rows.Add();
                            DataGridViewRow row = this.dataGridViewDev.Rows[rowNum];

                            // Cell texts in display order, starting with the column after the
                            // image column.
                            string[] Str = DataConversionForDisplayFunc.buildLviDev(dev, DataToStringType.Log, DevDisplayType.Engineer);
                            BuildDataGridViewRow(dev, Str, ref row);
                        }
                    }
                }

                SetColsVisibleByFlags(this.isDevInfoShow, this.isCommInfoShow, this.isPowerInfoShow, this.isAdvInfoShow);
                this.dataGridViewDev.Visible = true;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Ex);
                Logger.Putlog(ex.Message, LogLevel.Ex);
                Logger.Putlog(ex.StackTrace, LogLevel.Ex);
            }
        }

        /// <summary>
        /// Fills one row: picks the icon from the device's full status including warnings, copies
        /// the text values, then applies warning colours; an exception is logged and the row stays
        /// partly filled.
        /// </summary>
        private void BuildDataGridViewRow(FieldDevData dev, string[] Str, ref DataGridViewRow row)
        {
            try
            {
                // The warning result feeds StatusJudge.DevJudge through ImageindexJudge, so the
                // icon can differ from the one used to filter in UpdateDataGridView.
                bool devWarningStatus = StatusJudge.DevWarningStatusJudge(dev);
                int index = ImageindexJudge(dev, devWarningStatus);

                if (index >= 0)
                {
                    ((DataGridViewImageCell)row.Cells["Sequence"]).Value = imgList.Images[index];
                }

                // Cell 0 holds the image, so text is shifted by one: cell 1 gets Str[0], cell 2
                // gets Str[1], and so on up to the last cell.
                for (int i = 1; i < row.Cells.Count; i++)
                {
                    row.Cells[i].Value = Str[i - 1];
                }

                SetForeColorWhenWarnningValue(ref row, dev);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Ex);
                Logger.Putlog(ex.Message, LogLevel.Ex);
                Logger.Putlog(ex.StackTrace, LogLevel.Ex);
            }
        }

        /// <summary>
        /// Maps the judged node state to an icon index: Normal 0, CommErr 1, PowerErr 2, BothErr 3,
        /// and any other state -1.
        /// </summary>
        private Int32 ImageindexJudge(FieldDevData data, bool status)
        {
            int index;

            NodeStatus nodeState = StatusJudge.DevJudge(data, status);
            
            switch (nodeState)
            {
                case NodeStatus.Normal:
                    index = 0;
                    break;
                case NodeStatus.CommErr:
                    index = 1;
                    break;
                case NodeStatus.PowerErr:
                    index = 2;
                    break;
                case NodeStatus.BothErr:
                    index = 3;
                    break;
                default:
                    index = -1;
                    break;
            }

            return index;
        }

        /// <summary>
        /// If display contents is warning,Display for Color and Font as necessary.
        /// </summary>
        private void SetForeColorWhenWarnningValue(ref DataGridViewRow row, FieldDevData dev)
        {
            // Join Status
            if ((dev.General.JoinStatus == MNTDevJoinStatus.Not_Joined) && ((string)row.Cells[DevListColNameDefine_EngTool.Col5_JoinStatus].Value != "-"))
            {
                // Red and the warning font are used only when the alert flag is set and the cell
                // holds a real value; a "-" cell stays black.
                row.Cells[DevListColNameDefine_EngTool.Col5_JoinStatus].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine_EngTool.Col5_JoinStatus].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                // Black and the normal font are set explicitly in the else branches, so every
                // styled cell gets a defined look whether or not its alert flag is set.
                row.Cells[DevListColNameDefine_EngTool.Col5_JoinStatus].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine_EngTool.Col5_JoinStatus].Style.Font = DRANOTROFontStyle.NormalFont;
            }

            // RSSI of Primary Router
            if ((dev.PrimaryStatus.RSSIAlertFlag == MNTAlertTypes.AlertState) && ((string)row.Cells[DevListColNameDefine_EngTool.Col12_PrimRSSI].Value != "-"))
            {
                row.Cells[DevListColNameDefine_EngTool.Col12_PrimRSSI].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine_EngTool.Col12_PrimRSSI].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                row.Cells[DevListColNameDefine_EngTool.Col12_PrimRSSI].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine_EngTool.Col12_PrimRSSI].Style.Font = DRANOTROFontStyle.NormalFont;
            }

            // PER of Primary Router
            if ((dev.PrimaryStatus.PERAlertFlag == MNTAlertTypes.AlertState) && ((string)row.Cells[DevListColNameDefine_EngTool.Col13_PrimPER].Value != "-"))
            {
                row.Cells[DevListColNameDefine_EngTool.Col13_PrimPER].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine_EngTool.Col13_PrimPER].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                row.Cells[DevListColNameDefine_EngTool.Col13_PrimPER].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine_EngTool.Col13_PrimPER].Style.Font = DRANOTROFontStyle.NormalFont;
            }

            // RSSI of Secondary Router
            if ((dev.SecondaryStatus.RSSIAlertFlag == MNTAlertTypes.AlertState) && ((string)row.Cells[DevListColNameDefine_EngTool.Col16_SecRSSI].Value != "-"))
            {
                row.Cells[DevListColNameDefine_EngTool.Col16_SecRSSI].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine_EngTool.Col16_SecRSSI].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                row.Cells[DevListColNameDefine_EngTool.Col16_SecRSSI].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine_EngTool.Col16_SecRSSI].Style.Font = DRANOTROFontStyle.NormalFont;
            }

            // PER of Secondary Router
            if ((dev.SecondaryStatus.PERAlertFlag == MNTAlertTypes.AlertState) && ((string)row.Cells[DevListColNameDefine_EngTool.Col17_SecPER].Value != "-"))
            {
                row.Cells[DevListColNameDefine_EngTool.Col17_SecPER].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine_EngTool.Col17_SecPER].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                row.Cells[DevListColNameDefine_EngTool.Col17_SecPER].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine_EngTool.Col17_SecPER].Style.Font = DRANOTROFontStyle.NormalFont;
            }

            // Battry Life
            if ((dev.General.BatteryLifeAlertFlag == MNTAlertTypes.AlertState) && ((string)row.Cells[DevListColNameDefine_EngTool.Col20_BatteryLife].Value != "-"))
            {
                row.Cells[DevListColNameDefine_EngTool.Col20_BatteryLife].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine_EngTool.Col20_BatteryLife].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                row.Cells[DevListColNameDefine_EngTool.Col20_BatteryLife].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine_EngTool.Col20_BatteryLife].Style.Font = DRANOTROFontStyle.NormalFont;
            }

            // Power Supply Status
            if ((dev.General.PowerSupplyStatusAlertFlag == MNTAlertTypes.AlertState) && ((string)row.Cells[DevListColNameDefine_EngTool.Col21_PowerSupplySts].Value != "-"))
            {
                // The styling here addresses the cell through the DevListColNameDefine constant,
                // while the condition above reads it through the DevListColNameDefine_EngTool
                // constant.
                row.Cells[DevListColNameDefine.Col17_PowerSupplySts].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine.Col17_PowerSupplySts].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                row.Cells[DevListColNameDefine.Col17_PowerSupplySts].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine.Col17_PowerSupplySts].Style.Font = DRANOTROFontStyle.NormalFont;
            }
        }


        private void dataGridViewDev_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double-click opens the properties; other buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                ShowDevProperties();
            }
        }

        /// <summary>
        /// Opens the detail dialog for the selected row; the device is found by comparing tags
        /// without regard to case.
        /// </summary>
        private void ShowDevProperties()
        {
            if (dataGridViewDev.SelectedRows.Count > 0)
            {
                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dataGridViewDev.SelectedRows[0].Cells[DevListColNameDefine.Col1_DeviceTag];
                // Stays an empty FieldDevData if no device in DSData matches the tag, and that
                // empty object is passed to the dialog.
                FieldDevData dev = new FieldDevData();

                foreach (FieldDevData data in this.DSData.FieldDevList)
                {
                    if (string.Compare(data.General.DevTag, (string)cell.Value, true) == 0)
                    {
                        dev = data;
                        break;
                    }
                }

                this.detailForm = new FDev_Detail(dev, this.DSData, accessor);
                // Modal, so this control waits here until the detail form is closed.
                this.detailForm.ShowDialog();
            }
        }

        private void dataGridViewDev_MouseUp(object sender, MouseEventArgs e)
        {
            // Right button clicked，Display "contextMenuStripDevSD".
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = dataGridViewDev.HitTest(e.X, e.Y);

                // Acts only when the click hits a real cell; clicks on headers or empty space give
                // a negative index and show no menu.
                if (info.ColumnIndex >= 0 && info.RowIndex >= 0 && dataGridViewDev.Rows[info.RowIndex].Cells[info.ColumnIndex] != null)
                {
                    // Selects the clicked row alone first, because the menu handlers act on
                    // SelectedRows[0].
                    dataGridViewDev.ClearSelection();
                    dataGridViewDev.Rows[info.RowIndex].Selected = true;
                    // The point is converted from grid coordinates to screen and back to this
                    // control's coordinates, since the menu is shown relative to this control
                    // rather than the grid.
                    Point point = this.PointToClient(dataGridViewDev.PointToScreen(new Point(e.X, e.Y)));
                    this.contextMenuStripDevSD.Show(this, point);
                }
            }
        }

        private void OnButtonDisplayItems_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current group flags as its initial choices.
            DisplayItemsWnd wnd = new DisplayItemsWnd(this.isDevInfoShow, this.isCommInfoShow, this.isPowerInfoShow, this.isAdvInfoShow, true);

            // On OK the four flags are copied back, subscribers learn the engineer choice, and the
            // grid is rebuilt so the new visibility takes effect; Cancel changes nothing.
            if (DialogResult.OK == wnd.ShowDialog())
            {
                this.isDevInfoShow = wnd.ShowDevInfo;
                this.isCommInfoShow = wnd.ShowCommInfo;
                this.isPowerInfoShow = wnd.ShowPowerInfo;
                this.isAdvInfoShow = wnd.ShowAdvInfo;

                if (OnDetailShow != null)
                {
                    OnDetailShow(wnd.ShowEngineerInfo);
                }

                UpdateDataGridView(false);
            }
        }
        
        private void OnButtonResetCnt_Click(object sender, EventArgs e)
        {
            // The reset runs only after the user confirms the warning message.
            if (YFGWMessageBox.Show(MessageType.Confirm, YFGWErrorHandler.GetErrorStringFromCode(Common.ErrCode.WarningWhenRestartCounter1015)) == DialogResult.OK)
            {
                this.ResetCounter_Invoke();

                UpdateResetCntTime();
            }
        }

        /// <summary>
        /// Acquires the shared command semaphore before starting the reset; it is released in
        /// ResetCounter_GetResult, not here, so it stays held for the whole asynchronous call.
        /// </summary>
        private void ResetCounter_Invoke()
        {
            YFGWLock.CommandSemaphore.WaitOne();

            ResetCounterDelegate hanlder = new ResetCounterDelegate(this.accessor.ResetCounter);
            // The delegate itself is passed as the async state, so the callback can retrieve it
            // and call EndInvoke on it.
            hanlder.BeginInvoke(this.ResetCounter_GetResult, hanlder);
            
            // Shown modally, so this method does not return until the waiting window is closed.
            WaittingWnd wnd = new WaittingWnd();
            wnd.ShowDialog();
        }
        private void ResetCounter_GetResult(IAsyncResult iar)
        {
            ResetCounterDelegate handler = (ResetCounterDelegate)iar.AsyncState;
            // EndInvoke runs on the pool thread and returns the status code from
            // MNTAccessor.ResetCounter. Any exception thrown by the call is raised again here and
            // logged.
            int status;
            try
            {
                status = handler.EndInvoke(iar);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Ex);
                Logger.Putlog(ex.Message, LogLevel.Ex);
                Logger.Putlog(ex.StackTrace, LogLevel.Ex);
                return;
            }
            finally
            {
                // Released whether EndInvoke succeeds or throws, so a failed reset does not leave
                // the command semaphore held.
                YFGWLock.CommandSemaphore.Release();
            }

            // Reached only when EndInvoke returned a status; after an exception the method has
            // already returned and no status is handled.
            MNTErrorHandler.handle(status, true, false);
        }

        private void OnDevicePropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowDevProperties();
        }

        /// <summary>
        /// Opens the restart dialog for the selected device, reading its network ID and tag from
        /// the row's cells.
        /// </summary>
        private void OnRestartDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewDev.SelectedRows.Count > 0)
            {

                // The cell text must parse as a decimal number from 0 to 65535, or UInt16.Parse
                // throws.
                UInt16 networkID = UInt16.Parse((string)dataGridViewDev.SelectedRows[0].Cells[DevListColNameDefine.Col2_NetworkID].Value);
                string devTag = (string)dataGridViewDev.SelectedRows[0].Cells[DevListColNameDefine.Col1_DeviceTag].Value;

                RestartDev wnd = new RestartDev(devTag, this.accessor, networkID, false);
                wnd.ShowDialog();
            }
        }

        private void OnCandidateNeighborsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewDev.SelectedRows.Count > 0)
            {
                string tag = (string)dataGridViewDev.SelectedRows[0].Cells[DevListColNameDefine.Col1_DeviceTag].Value;

                // As in ShowDevProperties, an unmatched tag leaves an empty FieldDevData, which is
                // passed to the dialog along with the row's tag text.
                FieldDevData dev = new FieldDevData();

                foreach (FieldDevData data in this.DSData.FieldDevList)
                {
                    if (string.Compare(data.General.DevTag, tag, true) == 0)
                    {
                        dev = data;
                        break;
                    }
                }

                Neighbors wnd = new Neighbors(dev, tag);
                wnd.ShowDialog();
            }
        }

        private void OnReadObjectAttributetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewDev.SelectedRows.Count > 0)
            {
                // Only the tag text and the accessor are handed to the dialog; no device lookup is
                // made here.
                string devTag = (string)dataGridViewDev.SelectedRows[0].Cells[DevListColNameDefine.Col1_DeviceTag].Value;

                ReadObjAttribute wnd = new ReadObjAttribute(devTag, this.accessor);
                wnd.ShowDialog();
            }
        }

        /// <summary>
        /// Raised after Display Items is confirmed, carrying the dialog's engineer info choice.
        /// </summary>
        public delegate void ShowEngineerDelegate(bool isEng);

        public delegate void UpdateResetCounterTime();

        /// <summary>
        /// Matches MNTAccessor.ResetCounter so it can be run through BeginInvoke; the int result is
        /// the status passed to MNTErrorHandler.handle.
        /// </summary>
        public delegate int ResetCounterDelegate();


        #endregion Methods
    }
}
