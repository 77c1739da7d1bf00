/*
 * Shows the field devices of one network, or of all networks, as rows of a read-only grid with a
 * status icon, and lets the user open per-device dialogs from it. A host passes device data, an
 * accessor and an access list to UpdateGUIFromData, which stores them and rebuilds the grid.
 * UpdateDataGridView renames the columns, filters devices by network and status, and fills each
 * row through BuildDataGridViewRow. Column visibility comes from four group flags that the Display
 * Items dialog edits, and context menu items are shown or hidden by the access list. Menu and
 * double-click handlers find the selected device by its tag cell and open modal dialogs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Collections.Generic;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{

    /// <summary>
    /// DevStatusForOneSubnetクラス
    /// </summary>
    public class DevStatusForOneSubnet : UserControl
    {
        /// <summary>
        /// 列名リスト
        /// </summary>
        private List<String> colNameList = new List<String>();

        /// <summary>
        /// 機器データ
        /// </summary>
        public LocalData DSData;

        /// <summary>
        /// 全ネットワークのDevice表示フラグ
        /// <para>true ： 全て表示</para>
        /// <para>false ： 現在のネットワークのみ</para>
        /// </summary>
        private bool isShowAllFDev;

        /// <summary>
        /// Accessor handed to the detail, restart and read-attribute dialogs. UpdateGUIFromData
        /// skips null arguments, so it keeps its last non-null value and stays null until a
        /// non-null one arrives.
        /// </summary>
        private MNTAccessor accessor;

        /// <summary>
        /// Device詳細画面インスタンス
        /// </summary>
        public FDev_Detail detailForm;

        /// <summary>
        /// ACL
        /// </summary>
        private AccessControlList ACL;

        /// <summary>
        /// ネットワークＩＤ
        /// </summary>
        private ushort currentNetID;

        /// <summary>
        /// isDevInfoShow:Device info項目の表示フラグ
        /// </summary>
        private bool isDevInfoShow = true;

        /// <summary>
        /// isCommInfoShow:Communication項目の表示フラグ
        /// </summary>
        private bool isCommInfoShow = true;

        /// <summary>
        /// isPowerInfoShow:Power Supply項目の表示フラグ
        /// </summary>
        private bool isPowerInfoShow = true;

        /// <summary>
        /// isAdvInfoShow:Advanced項目の表示フラグ
        /// </summary>
        private bool isAdvInfoShow = false;

        /// <summary>
        /// Status icons indexed by ImageindexJudge. The ImageList created here is replaced in the
        /// constructor by the shared DevStatusFlagIconLib.IconList.
        /// </summary>
        private ImageList imgList = new ImageList();

        /// <summary>
        /// Container for components created with it, such as the context menu; Dispose releases it.
        /// </summary>
        private IContainer components;
        private Button buttonDisplayItems;
        public ContextMenuStrip contextMenuStripDevS;
        private ToolStripMenuItem devicePropertyToolStripMenuItem;
        private ToolStripMenuItem candidateNeighborsToolStripMenuItem;
        private ToolStripMenuItem restartDeviceToolStripMenuItem;
        private ToolStripMenuItem readObjectAttributetoolStripMenuItem;
        /// <summary>
        /// Grid with 18 columns. Their order in InitializeComponent lines up by index with the
        /// names from InitializeColNameList and with the display strings written in
        /// BuildDataGridViewRow.
        /// </summary>
        private DataGridView dataGridViewDev;
        private DataGridViewImageColumn DevImage;
        private DataGridViewTextBoxColumn DevTag;
        private DataGridViewTextBoxColumn NetworkID;
        private DataGridViewTextBoxColumn VendorModel;
        private DataGridViewTextBoxColumn DevRole;
        private DataGridViewTextBoxColumn JoinSts;
        private DataGridViewTextBoxColumn OperSts;
        private DataGridViewTextBoxColumn Interval;
        private DataGridViewTextBoxColumn Latency;
        private DataGridViewTextBoxColumn PRouter;
        private DataGridViewTextBoxColumn PRSSI;
        private DataGridViewTextBoxColumn PPER;
        private DataGridViewTextBoxColumn SRouter;
        private DataGridViewTextBoxColumn SRSSI;
        private DataGridViewTextBoxColumn SPER;
        private DataGridViewTextBoxColumn CCABackoff;
        private DataGridViewTextBoxColumn BatLife;
        private DataGridViewTextBoxColumn PowerSupplySts;

        /// <summary>
        /// Builds the designer controls first, then swaps in the shared icon list so that indexes 0
        /// to 3 from ImageindexJudge select its images.
        /// </summary>
        public DevStatusForOneSubnet()
        {
            InitializeComponent();
            imgList = DevStatusFlagIconLib.IconList;
        }

        /// <summary>
        /// Entry point for a refresh. It records the network, filter mode, data and access list,
        /// and closes any open context menu so it cannot act on rows about to be replaced. It then
        /// updates menu visibility and rebuilds the grid. An exception can leave state partly
        /// updated: a null acl, for example, throws in SetVisibleByPriority after the data is
        /// stored but before the grid is rebuilt.
        /// </summary>
        public void UpdateGUIFromData(LocalData data, MNTAccessor accessor, ushort networkID ,bool showAllDev, UserGroup currGrp, AccessControlList acl)
        {
            try
            {
                this.currentNetID = networkID;
                this.isShowAllFDev = showAllDev;
                this.contextMenuStripDevS.Close();
                this.DSData = data;
                this.ACL = acl;
                SetVisibleByPriority(currGrp);

                // A null accessor keeps the previous one, so callers can refresh data without
                // supplying it again.
                if (accessor != null)
                {
                    this.accessor = accessor;
                }

                this.UpdateDataGridView(true);
            }
            catch (Exception e)
            {
                // Logs the method, message and stack trace at error level and returns normally, so
                // callers never see the exception.
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
            }
        }


        /// <summary>
        /// Initializes the name of the col.
        /// </summary>
        private void InitializeColNameList()
        {
            // Reads the string value of every public field of DevListColNameDefine by reflection
            // and gives the i-th value to the i-th grid column as its name. This is what lets the
            // DevListColNameDefine constants used elsewhere to index Columns and Cells resolve. It
            // needs at least 18 string fields, returned in column order; a non-string field makes
            // the cast throw.
            DevListColNameDefine colName = new DevListColNameDefine();
            Type colNameType = colName.GetType();
            System.Reflection.FieldInfo[] arrFld = colNameType.GetFields();
            // Cleared so the list holds one entry per field, even though this runs on every grid
            // rebuild.
            colNameList.Clear();
            foreach (System.Reflection.FieldInfo field in arrFld)
            {
                string tmp = (string)field.GetValue(colName);
                colNameList.Add(tmp);
            }

            for (int i = 0; i < this.dataGridViewDev.Columns.Count; i++)
            {
                this.dataGridViewDev.Columns[i].Name = colNameList[i];
            }
        }

        /// <summary>
        /// Set Visible By Priority
        /// </summary>
        /// <param name="type">User Type</param>
        private void SetVisibleByPriority(UserGroup type)
        {
            // Visibility depends only on ACL.ACLJudge applied to each item's Name, such as
            // "restartDeviceToolStripMenuItem". The foreach cast needs every item in the strip to
            // be a ToolStripMenuItem, which holds for the four items added in InitializeComponent.
            foreach (ToolStripMenuItem itemTmp in this.contextMenuStripDevS.Items)
            {
                if (!this.ACL.ACLJudge(itemTmp.Name))
                {
                    itemTmp.Visible = false;
                }
                else
                {
                    itemTmp.Visible = true;
                }
            }
        }

        /// <summary>
        /// グリッド表示列属性（Visible/Invisible）の更新（ダイアログからの確定を反映する）
        /// </summary>
        /// <param name="isDevInfoVisible"></param>
        /// <param name="isCommInfoVisible"></param>
        /// <param name="isPowerInfoVisible"></param>
        /// <param name="isAdvInfoVisible"></param>
        private void SetColsVisibleByFlags(bool isDevInfoVisible, bool isCommInfoVisible, bool isPowerInfoVisible, bool isAdvInfoVisible)
        {
            // Each flag toggles a fixed group. Device info covers network ID, vendor/model and
            // role; communication covers both routers, both RSSI cells and CCA backoff; power
            // covers battery life and power supply status; advanced covers interval and latency.
            // Device tag, join status, operation status, both PER columns and the icon column
            // belong to no group and keep their designer visibility.
            if (isDevInfoVisible == true)
            {
                this.dataGridViewDev.Columns[DevListColNameDefine.Col2_NetworkID].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col3_VendorModel].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col4_DeviceRole].Visible = true;
            }
            else
            {
                this.dataGridViewDev.Columns[DevListColNameDefine.Col2_NetworkID].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col3_VendorModel].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col4_DeviceRole].Visible = false;
            }

            if (isCommInfoVisible == true)
            {
                this.dataGridViewDev.Columns[DevListColNameDefine.Col9_PrimRouter].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col10_PrimRSSI].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col12_SecRouter].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col13_SecRSSI].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col15_CCABackOff].Visible = true;
            }
            else
            {
                this.dataGridViewDev.Columns[DevListColNameDefine.Col9_PrimRouter].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col10_PrimRSSI].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col12_SecRouter].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col13_SecRSSI].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col15_CCABackOff].Visible = false;
            }

            if (isPowerInfoVisible == true)
            {
                this.dataGridViewDev.Columns[DevListColNameDefine.Col16_BatteryLife].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col17_PowerSupplySts].Visible = true;
            }
            else
            {
                this.dataGridViewDev.Columns[DevListColNameDefine.Col16_BatteryLife].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col17_PowerSupplySts].Visible = false;
            }

            if (isAdvInfoVisible == true)
            {
                this.dataGridViewDev.Columns[DevListColNameDefine.Col7_Interval].Visible = true;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col8_Latency].Visible = true;
            }
            else
            {
                this.dataGridViewDev.Columns[DevListColNameDefine.Col7_Interval].Visible = false;
                this.dataGridViewDev.Columns[DevListColNameDefine.Col8_Latency].Visible = false;
            }
        }

        /// <summary>
        /// Update Data Grid View
        /// </summary>
        /// <param name="isUpdateByMainform"></param>
        private void UpdateDataGridView(bool isUpdateByMainform)
        {
            // Rows are cleared outside the try, so an exception here reaches the caller instead of
            // being logged here.
            this.dataGridViewDev.Rows.Clear();
            try
            {
                // The grid is hidden while rows are rebuilt and shown again only at the end of the
                // try. An exception part way through leaves it hidden until a later refresh
                // succeeds.
                this.dataGridViewDev.Visible = false;
                // Column names are reapplied before any row is built, because
                // SetForeColorWhenWarnningValue and SetColsVisibleByFlags look up cells and
                // columns by these names.
                this.InitializeColNameList();
                foreach (FieldDevData dev in this.DSData.FieldDevList)
                {
                    // With isShowAllFDev false, only devices whose NetworkID equals currentNetID
                    // pass. For example, with currentNetID 2 a device on network 3 is skipped.
                    if (this.isShowAllFDev == false && dev.General.NetworkID != currentNetID)
                    {
                        continue;
                    }

                    // ステータスが判定できない場合は次へ
                    int imageindex = ImageindexJudge(dev, false);
                    // This check passes a warning status of false and decides only whether the
                    // device is listed. BuildDataGridViewRow judges the icon again using the
                    // device's real warning status.
                    if (imageindex == -1)
                    {
                        continue;
                    }

                    // 行追加
                    int newIndex = dataGridViewDev.Rows.Add();
                    // The row is fetched by the index Add returned and filled in place, so
                    // BuildDataGridViewRow works on the same grid row.
                    DataGridViewRow row = this.dataGridViewDev.Rows[newIndex];
                    // buildLviDev must yield display strings in column order starting at the
                    // device tag, because BuildDataGridViewRow writes them to cells 1 onward.
                    BuildDataGridViewRow(dev, DataConversionForDisplayFunc.buildLviDev(dev, DataToStringType.ForMainForm, DevDisplayType.Normal), ref row);
                }

                // Applied on every rebuild, so flags confirmed in the Display Items dialog take
                // effect here.
                this.SetColsVisibleByFlags(this.isDevInfoShow, this.isCommInfoShow, this.isPowerInfoShow, this.isAdvInfoShow);
                this.dataGridViewDev.Visible = true;
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// DataGridView ROW
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="Str"></param>
        /// <param name="row"></param>
        private void BuildDataGridViewRow(FieldDevData dev, String[] Str, ref DataGridViewRow row)
        {
            try
            {
                // The warning status from StatusJudge feeds ImageindexJudge, so the icon can
                // differ from the result of the inclusion check made with false. If this judgement
                // gives -1, the icon cell is not set, but the text cells are still filled.
                bool IsWarnningStatus = StatusJudge.DevWarningStatusJudge(dev);
                int imageindex = ImageindexJudge(dev, IsWarnningStatus);
                if (imageindex >= 0)
                {
                    ((DataGridViewImageCell)row.Cells["Sequence"]).Value = imgList.Images[imageindex];
                }

                // cell[0]はdevice画像用のため-1
                for (int i = 1; i < row.Cells.Count; i++)
                {
                    // Cell i gets Str[i - 1]: with 18 columns, Str[0] goes to the device tag cell
                    // and Str[16] to the power supply status cell. Str needs at least 17 entries;
                    // otherwise the loop throws, the exception is logged, and the later cells are
                    // left unset.
                    row.Cells[i].Value = Str[i - 1];
                }

                // Colouring runs after the text is written because it compares each cell's text
                // with "-".
                SetForeColorWhenWarnningValue(ref row, dev);
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Status icon image index
        /// </summary>
        /// <param name="data"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        private int ImageindexJudge(FieldDevData data, bool status)
        {
            int imageindex;

            // Maps the judged NodeStatus to an icon index: healthy 0, alert 1, unbind 2, undefined
            // 3, and any other status -1, which UpdateDataGridView treats as a device not to list.
            // This order must match the images in DevStatusFlagIconLib.IconList.
            switch (StatusJudge.DevJudge(data, status))
            {
                case NodeStatus.OPERATING_HEALTY:
                    imageindex = 0;
                    break;
                case NodeStatus.OPERATING_ALERT:
                    imageindex = 1;
                    break;
                case NodeStatus.OPERATING_UNBIND:
                    imageindex = 2;
                    break;
                case NodeStatus.OPERATING_UNDEFINED:
                    imageindex = 3;
                    break;
                default:
                    imageindex = -1;
                    break;
            }

            return imageindex;
        }

        /// <summary>
        /// DataGridView 文字色修正(Warning)
        /// </summary>
        /// <param name="row"></param>
        /// <param name="dev"></param>
        private void SetForeColorWhenWarnningValue(ref DataGridViewRow row, FieldDevData dev)
        {
            // Six checks follow. Each paints its cell red with the warning font when the device's
            // flag is set and the cell text is not "-"; otherwise it sets black with the normal
            // font. A flagged cell showing "-" therefore stays black. Join status is judged by
            // NOT_JOINED rather than by an alert flag. The (String) casts need the text values
            // that BuildDataGridViewRow writes from Str.
            if (dev.General.JoinStatus == MNTDevJoinStatus.NOT_JOINED
                && (String)row.Cells[DevListColNameDefine.Col5_JoinStatus].Value != "-")
            {
                row.Cells[DevListColNameDefine.Col5_JoinStatus].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine.Col5_JoinStatus].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                row.Cells[DevListColNameDefine.Col5_JoinStatus].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine.Col5_JoinStatus].Style.Font = DRANOTROFontStyle.NormalFont;
            }

            if (dev.PrimaryStatus.RSSIAlertFlag == MNTAlertTypes.TRUE
                && (String)row.Cells[DevListColNameDefine.Col10_PrimRSSI].Value != "-")
            {
                row.Cells[DevListColNameDefine.Col10_PrimRSSI].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine.Col10_PrimRSSI].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                row.Cells[DevListColNameDefine.Col10_PrimRSSI].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine.Col10_PrimRSSI].Style.Font = DRANOTROFontStyle.NormalFont;
            }

            if (dev.PrimaryStatus.PERAlertFlag == MNTAlertTypes.TRUE
                && (String)row.Cells[DevListColNameDefine.Col11_PrimPER].Value != "-")
            {
                row.Cells[DevListColNameDefine.Col11_PrimPER].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine.Col11_PrimPER].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                row.Cells[DevListColNameDefine.Col11_PrimPER].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine.Col11_PrimPER].Style.Font = DRANOTROFontStyle.NormalFont;
            }

            if (dev.SecondaryStatus.RSSIAlertFlag == MNTAlertTypes.TRUE
                && (String)row.Cells[DevListColNameDefine.Col13_SecRSSI].Value != "-")
            {
                row.Cells[DevListColNameDefine.Col13_SecRSSI].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine.Col13_SecRSSI].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                row.Cells[DevListColNameDefine.Col13_SecRSSI].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine.Col13_SecRSSI].Style.Font = DRANOTROFontStyle.NormalFont;
            }

            if (dev.SecondaryStatus.PERAlertFlag == MNTAlertTypes.TRUE
                && (String)row.Cells[DevListColNameDefine.Col14_SecPER].Value != "-")
            {
                row.Cells[DevListColNameDefine.Col14_SecPER].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine.Col14_SecPER].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                row.Cells[DevListColNameDefine.Col14_SecPER].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine.Col14_SecPER].Style.Font = DRANOTROFontStyle.NormalFont;
            }

            if (dev.General.BatteryLifeAlertFlag == MNTAlertTypes.TRUE
                && (String)row.Cells[DevListColNameDefine.Col16_BatteryLife].Value != "-")
            {
                row.Cells[DevListColNameDefine.Col16_BatteryLife].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine.Col16_BatteryLife].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                row.Cells[DevListColNameDefine.Col16_BatteryLife].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine.Col16_BatteryLife].Style.Font = DRANOTROFontStyle.NormalFont;
            }

            if (dev.General.PowerSupplyStatusAlertFlag == MNTAlertTypes.TRUE
                && (String)row.Cells[DevListColNameDefine.Col17_PowerSupplySts].Value != "-")
            {
                row.Cells[DevListColNameDefine.Col17_PowerSupplySts].Style.ForeColor = Color.Red;
                row.Cells[DevListColNameDefine.Col17_PowerSupplySts].Style.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                row.Cells[DevListColNameDefine.Col17_PowerSupplySts].Style.ForeColor = Color.Black;
                row.Cells[DevListColNameDefine.Col17_PowerSupplySts].Style.Font = DRANOTROFontStyle.NormalFont;
            }
        }


        /// <summary>
        /// Delegate to Show Engineer Items
        /// </summary>
        /// <param name="isEng">is Engineer</param>
        public delegate void ShowEngineerDelegate(bool isEng);

        /// <summary>
        /// Event:display items confirmed (engineer info flag)
        /// </summary>
        public event ShowEngineerDelegate OnDetailShow;


        /// <summary>
        /// Data Gridview Mouse Double Click
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void dataGridViewDev_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double-click opens properties. It acts on the selected row, wherever in
            // the grid the click landed.
            if (e.Button == MouseButtons.Left)
            {
                this.ShowDevProperties();
            }
        }

        /// <summary>
        /// ShowDevProperties
        /// </summary>
        private void ShowDevProperties()
        {
            // The selected row's tag is matched case-insensitively against FieldDevList, and the
            // first match wins. If nothing matches, a new empty FieldDevData goes to the dialog.
            // The dialog is modal, and its instance stays in the public detailForm field.
            if (this.dataGridViewDev.SelectedRows.Count > 0)
            {
                DataGridViewTextBoxCell tmp = (DataGridViewTextBoxCell)this.dataGridViewDev.SelectedRows[0].Cells[DevListColNameDefine.Col1_DeviceTag];
                FieldDevData fdev = new FieldDevData();
                foreach (FieldDevData fdevTmp in this.DSData.FieldDevList)
                {
                    if (String.Compare(fdevTmp.General.DevTag, (String)tmp.Value, true) == 0)
                    {
                        fdev = fdevTmp;
                        break;
                    }
                }

                detailForm = new FDev_Detail(fdev, this.DSData, accessor);
                detailForm.ShowDialog();
            }
        }

        /// <summary>
        /// Data Gridview Mouse Up
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void dataGridViewDev_MouseUp(object sender, MouseEventArgs e)
        {
            // 右クリックの場合に、メニュー表示
            if (e.Button == MouseButtons.Right)
            {
                // The menu opens only over a data cell: a column-header hit has RowIndex -1 and a
                // row-header hit has ColumnIndex -1, so both are ignored.
                DataGridView.HitTestInfo Hit = dataGridViewDev.HitTest(e.X, e.Y);
                if ((Hit.ColumnIndex >= 0) && (Hit.RowIndex >= 0))
                {
                    if ((dataGridViewDev.Rows[Hit.RowIndex].Cells[Hit.ColumnIndex] != null))
                    {
                        // The clicked row is selected first because the menu handlers act on
                        // SelectedRows[0]; with MultiSelect off, it is the only selected row.
                        dataGridViewDev.ClearSelection();
                        dataGridViewDev.Rows[Hit.RowIndex].Selected = true;
                        // Converts the grid-relative mouse point to screen coordinates and back
                        // into this control's coordinates, because the menu is shown relative to
                        // this control, not the grid.
                        Point pt = this.PointToClient(this.dataGridViewDev.PointToScreen(new Point(e.X, e.Y)));
                        this.contextMenuStripDevS.Show(this, pt);
                    }
                }
            }
        }


        /// <summary>
        /// Display Items Button Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonDisplayItems_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the current four flags, and false is passed as the fifth
            // argument. Only OK copies the new flags back, raises OnDetailShow with the dialog's
            // engineer-info choice, and rebuilds the grid; Cancel changes nothing.
            DisplayItemsWnd dispWnd = new DisplayItemsWnd(this.isDevInfoShow, this.isCommInfoShow, this.isPowerInfoShow, this.isAdvInfoShow, false);

            if (DialogResult.OK == dispWnd.ShowDialog())
            {
                this.isDevInfoShow = dispWnd.ShowDevInfo;
                this.isCommInfoShow = dispWnd.ShowCommInfo;
                this.isPowerInfoShow = dispWnd.ShowPowerInfo;
                this.isAdvInfoShow = dispWnd.ShowAdvInfo;

                // The null check skips raising the event when no handler is subscribed.
                if (this.OnDetailShow != null)
                {
                    this.OnDetailShow(dispWnd.ShowEngineerInfo);
                }

                // ダイアログのOKボタンが押された場合は更新する
                this.UpdateDataGridView(false);
            }
        }

        /// <summary>
        /// Device Property Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDevicePropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowDevProperties();
        }

        /// <summary>
        /// Restart Device Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRestartDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The network ID is parsed from the row's displayed text, so that cell must hold a
            // plain decimal number from 0 to 65535 for UInt16.Parse to succeed. The tag and the
            // last stored accessor go to the modal restart dialog.
            if (this.dataGridViewDev.SelectedRows.Count > 0)
            {
                ushort netID = UInt16.Parse((string)dataGridViewDev.SelectedRows[0].Cells[DevListColNameDefine.Col2_NetworkID].Value);
                RestartDev restartWindow = new RestartDev((String)dataGridViewDev.SelectedRows[0].Cells[DevListColNameDefine.Col1_DeviceTag].Value, this.accessor, netID, false);
                restartWindow.ShowDialog();
            }
        }

        /// <summary>
        /// OnCandidateNeighborsToolStripMenuItem_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCandidateNeighborsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewDev.SelectedRows.Count > 0)
            {
                // Uses the same case-insensitive first-match tag lookup as ShowDevProperties. The
                // dialog receives both the matched device, or an empty one when none matches, and
                // the raw tag text.
                String devTag = (String)dataGridViewDev.SelectedRows[0].Cells[DevListColNameDefine.Col1_DeviceTag].Value;
                FieldDevData dev = new FieldDevData();

                foreach (FieldDevData devath in this.DSData.FieldDevList)
                {
                    if (String.Compare(devath.General.DevTag, devTag, true) == 0)
                    {
                        dev = devath;
                        break;
                    }
                }

                Neighbors neibs = new Neighbors(dev, devTag);
                neibs.ShowDialog();
            }
        }

        /// <summary>
        /// Read Object Attribute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReadObjectAttributetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewDev.SelectedRows.Count > 0)
            {
                // Only the tag text and the accessor are passed; this dialog does not receive the
                // device record.
                ReadObjAttribute readObjAttribWindow = new ReadObjAttribute((String)dataGridViewDev.SelectedRows[0].Cells[DevListColNameDefine.Col1_DeviceTag].Value, this.accessor);
                readObjAttribWindow.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components such as the context menu are released only on explicit disposal, not from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the button, the context menu with its four items, and the grid. The column order
        /// in AddRange sets the indexes that InitializeColNameList and BuildDataGridViewRow rely
        /// on, and the column names set here are overwritten on each rebuild. Layout is suspended
        /// during setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonDisplayItems = new System.Windows.Forms.Button();
            this.contextMenuStripDevS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.devicePropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.candidateNeighborsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readObjectAttributetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewDev = new System.Windows.Forms.DataGridView();
            this.DevImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.DevTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetworkID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VendorModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevRole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JoinSts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OperSts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Interval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Latency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRouter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRSSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SRouter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SRSSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CCABackoff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BatLife = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PowerSupplySts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripDevS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDev)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonDisplayItems
            // 
            this.buttonDisplayItems.Location = new System.Drawing.Point(28, 8);
            this.buttonDisplayItems.Name = "buttonDisplayItems";
            this.buttonDisplayItems.Size = new System.Drawing.Size(98, 30);
            this.buttonDisplayItems.TabIndex = 4;
            this.buttonDisplayItems.Text = "Display Items";
            this.buttonDisplayItems.UseVisualStyleBackColor = true;
            this.buttonDisplayItems.Click += new System.EventHandler(this.OnButtonDisplayItems_Click);
            // 
            // contextMenuStripDevS
            // 
            this.contextMenuStripDevS.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripDevS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.devicePropertyToolStripMenuItem,
            this.candidateNeighborsToolStripMenuItem,
            this.restartDeviceToolStripMenuItem,
            this.readObjectAttributetoolStripMenuItem});
            this.contextMenuStripDevS.Name = "contextMenuStripDevS";
            this.contextMenuStripDevS.Size = new System.Drawing.Size(189, 92);
            // 
            // devicePropertyToolStripMenuItem
            // 
            this.devicePropertyToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.devicePropertyToolStripMenuItem.Name = "devicePropertyToolStripMenuItem";
            this.devicePropertyToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.devicePropertyToolStripMenuItem.Text = "Device Properties";
            this.devicePropertyToolStripMenuItem.Click += new System.EventHandler(this.OnDevicePropertyToolStripMenuItem_Click);
            // 
            // candidateNeighborsToolStripMenuItem
            // 
            this.candidateNeighborsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.candidateNeighborsToolStripMenuItem.Name = "candidateNeighborsToolStripMenuItem";
            this.candidateNeighborsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.candidateNeighborsToolStripMenuItem.Text = "Candidate Neighbors";
            this.candidateNeighborsToolStripMenuItem.Click += new System.EventHandler(this.OnCandidateNeighborsToolStripMenuItem_Click);
            // 
            // restartDeviceToolStripMenuItem
            // 
            this.restartDeviceToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.restartDeviceToolStripMenuItem.Name = "restartDeviceToolStripMenuItem";
            this.restartDeviceToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.restartDeviceToolStripMenuItem.Text = "Restart Device";
            this.restartDeviceToolStripMenuItem.Click += new System.EventHandler(this.OnRestartDeviceToolStripMenuItem_Click);
            // 
            // readObjectAttributetoolStripMenuItem
            // 
            this.readObjectAttributetoolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.readObjectAttributetoolStripMenuItem.Name = "readObjectAttributetoolStripMenuItem";
            this.readObjectAttributetoolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.readObjectAttributetoolStripMenuItem.Text = "Read Object Attribute";
            this.readObjectAttributetoolStripMenuItem.Click += new System.EventHandler(this.OnReadObjectAttributetoolStripMenuItem_Click);
            // 
            // dataGridViewDev
            // 
            this.dataGridViewDev.AllowUserToAddRows = false;
            this.dataGridViewDev.AllowUserToDeleteRows = false;
            this.dataGridViewDev.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDev.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewDev.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DevImage,
            this.DevTag,
            this.NetworkID,
            this.VendorModel,
            this.DevRole,
            this.JoinSts,
            this.OperSts,
            this.Interval,
            this.Latency,
            this.PRouter,
            this.PRSSI,
            this.PPER,
            this.SRouter,
            this.SRSSI,
            this.SPER,
            this.CCABackoff,
            this.BatLife,
            this.PowerSupplySts});
            this.dataGridViewDev.Location = new System.Drawing.Point(10, 46);
            this.dataGridViewDev.MultiSelect = false;
            this.dataGridViewDev.Name = "dataGridViewDev";
            this.dataGridViewDev.ReadOnly = true;
            this.dataGridViewDev.RowHeadersVisible = false;
            this.dataGridViewDev.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDev.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDev.Size = new System.Drawing.Size(1180, 396);
            this.dataGridViewDev.TabIndex = 5;
            this.dataGridViewDev.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewDev_MouseDoubleClick);
            this.dataGridViewDev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridViewDev_MouseUp);
            // 
            // DevImage
            // 
            this.DevImage.HeaderText = "";
            this.DevImage.Name = "DevImage";
            this.DevImage.ReadOnly = true;
            this.DevImage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DevImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.DevImage.Width = 30;
            // 
            // DevTag
            // 
            this.DevTag.HeaderText = "Device Tag";
            this.DevTag.Name = "DevTag";
            this.DevTag.ReadOnly = true;
            this.DevTag.Width = 90;
            // 
            // NetworkID
            // 
            this.NetworkID.HeaderText = "Network ID";
            this.NetworkID.Name = "NetworkID";
            this.NetworkID.ReadOnly = true;
            this.NetworkID.Width = 80;
            // 
            // VendorModel
            // 
            this.VendorModel.HeaderText = "Vendor/Model";
            this.VendorModel.Name = "VendorModel";
            this.VendorModel.ReadOnly = true;
            this.VendorModel.Width = 95;
            // 
            // DevRole
            // 
            this.DevRole.HeaderText = "Device Role";
            this.DevRole.Name = "DevRole";
            this.DevRole.ReadOnly = true;
            this.DevRole.Width = 80;
            // 
            // JoinSts
            // 
            this.JoinSts.HeaderText = "Join Status";
            this.JoinSts.Name = "JoinSts";
            this.JoinSts.ReadOnly = true;
            // 
            // OperSts
            // 
            this.OperSts.HeaderText = "Operation Status";
            this.OperSts.Name = "OperSts";
            this.OperSts.ReadOnly = true;
            this.OperSts.Width = 110;
            // 
            // Interval
            // 
            this.Interval.HeaderText = "Interval";
            this.Interval.Name = "Interval";
            this.Interval.ReadOnly = true;
            this.Interval.Width = 60;
            // 
            // Latency
            // 
            this.Latency.HeaderText = "Latency";
            this.Latency.Name = "Latency";
            this.Latency.ReadOnly = true;
            this.Latency.Width = 60;
            // 
            // PRouter
            // 
            this.PRouter.HeaderText = "Primary Router";
            this.PRouter.Name = "PRouter";
            this.PRouter.ReadOnly = true;
            this.PRouter.Width = 95;
            // 
            // PRSSI
            // 
            this.PRSSI.HeaderText = "RSSI(P)";
            this.PRSSI.Name = "PRSSI";
            this.PRSSI.ReadOnly = true;
            this.PRSSI.Width = 60;
            // 
            // PPER
            // 
            this.PPER.HeaderText = "PER(P)";
            this.PPER.Name = "PPER";
            this.PPER.ReadOnly = true;
            this.PPER.Width = 55;
            // 
            // SRouter
            // 
            this.SRouter.HeaderText = "Secondary Router";
            this.SRouter.Name = "SRouter";
            this.SRouter.ReadOnly = true;
            this.SRouter.Width = 110;
            // 
            // SRSSI
            // 
            this.SRSSI.HeaderText = "RSSI(S)";
            this.SRSSI.Name = "SRSSI";
            this.SRSSI.ReadOnly = true;
            this.SRSSI.Width = 60;
            // 
            // SPER
            // 
            this.SPER.HeaderText = "PER(S)";
            this.SPER.Name = "SPER";
            this.SPER.ReadOnly = true;
            this.SPER.Width = 55;
            // 
            // CCABackoff
            // 
            this.CCABackoff.HeaderText = "CCA Back off";
            this.CCABackoff.Name = "CCABackoff";
            this.CCABackoff.ReadOnly = true;
            this.CCABackoff.Width = 90;
            // 
            // BatLife
            // 
            this.BatLife.HeaderText = "Battery Life";
            this.BatLife.Name = "BatLife";
            this.BatLife.ReadOnly = true;
            this.BatLife.Width = 80;
            // 
            // PowerSupplySts
            // 
            this.PowerSupplySts.HeaderText = "Power Supply Status";
            this.PowerSupplySts.Name = "PowerSupplySts";
            this.PowerSupplySts.ReadOnly = true;
            this.PowerSupplySts.Width = 120;
            // 
            // DevStatusForOneSubnet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.dataGridViewDev);
            this.Controls.Add(this.buttonDisplayItems);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DevStatusForOneSubnet";
            this.Size = new System.Drawing.Size(1199, 460);
            this.contextMenuStripDevS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDev)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
