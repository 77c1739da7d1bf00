/*
 * Runs a three-tab dialog that lists devices for radio, sensor-board and backbone firmware. On
 * each tab the user checks rows and then downloads, cancels or applies firmware, and each row's
 * status is kept current. Every refresh asks the accessor asynchronously for status into fwData,
 * then UpdateGUIByListView rebuilds that tab's rows, progress bars, status texts, restored checks
 * and button states in that order. Downloads, cancels, applies and status queries all take
 * YFGWLock.CommandSemaphore on the UI thread and release it in their async callbacks, while
 * FirmwareDataSemaphore keeps refreshes from overlapping. Row lookups follow
 * currentSelectListView, and checked tags live in caller-owned lists so selections survive each
 * rebuild; three bool flags stop the select-all checkboxes and per-row ItemChecked events from
 * re-triggering each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Threading;


namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// This class dipicts the UI and functions of firmware download for 
    /// ISA100 devices in monitor application.
    /// </summary>
    public partial class FwDownloadMgr : Form
    {
        /// <summary>
        /// Status text for backbone-router and gateway-type rows when the device counts as seen;
        /// used by GetStatusStringForInit and GetStatusStringForFinal.
        /// </summary>
        private const string ShowInforForBBRYfgwDetect = "Detected";
        /// <summary>
        /// Counterpart text used when the backbone router's join status is not JOINED_NO_PATH, or
        /// the gateway's YFGW entry is missing or reports a nonzero status.
        /// </summary>
        private const string ShowInforForBBRYfgwDisDetect = "Can't Detect";

        /// <summary>
        /// Exclusive size bounds for radio, sensor and backbone-router files: CheckFirmwareSize
        /// accepts only 0 &lt; length &lt; 1,048,576 bytes (1 MiB), so an empty file or a file of
        /// exactly 1 MiB is rejected.
        /// </summary>
        const long fileMinLengthForBBRSensorRadio = 0;
        const long fileMaxLengthForBBRSensorRadio = 1048576;

        /// <summary>
        /// Exclusive bounds used on the backbone tab when the first checked row is not a backbone
        /// router: the length must lie strictly between 15 MiB and 100 MiB.
        /// </summary>
        const long fileMinLengthFor410 = 15728640;
        const long fileMaxLengthFor410 = 104857600;


        /// <summary>
        /// True while branchCheck changes a master checkbox from code, so
        /// OnCheckBoxAllCheck_CheckedChanged ignores that change instead of re-checking every row.
        /// </summary>
        private bool lockLvItemCheck = false;
        /// <summary>
        /// True while the master checkbox handler runs, so the ItemChecked events raised by
        /// generalCheck for each row skip their per-row work; the handler does that work once
        /// afterwards.
        /// </summary>
        private bool lockCheckBoxAll = false;
        /// <summary>
        /// True while a tab is rebuilt, so the ItemChecked events from clearing rows and restoring
        /// checks neither rewrite the shared check lists nor recompute buttons.
        /// </summary>
        private bool lockUpdate = false;

        /// <summary>
        /// Source for YFGW lookups by tag (working mode, join and status) and for subnet IDs when
        /// grouping checked devices.
        /// </summary>
        private LocalData data;
        /// <summary>
        /// Performs the download, cancel, apply and status commands; its methods are called only
        /// through the async delegates declared at the end of the class.
        /// </summary>
        private MNTAccessor accessor;

        /// <summary>
        /// Holds one device list per tab; status callbacks overwrite this field from a worker
        /// thread through EndInvoke's ref argument.
        /// </summary>
        private FwDownloadMgrData fwData;

        /// <summary>
        /// Placeholder replaced in the constructor; this field decides which of fwData's lists
        /// every tag lookup reads.
        /// </summary>
        private ListView currentSelectListView = new ListView();
        /// <summary>
        /// These three lists are the caller's own objects, edited in place, holding the tags
        /// checked on each tab so checks can be restored after every rebuild.
        /// </summary>
        private List<String> devISARFwCheckStatus = new List<string>();
        private List<String> devSBFwCheckStatus = new List<string>();
        private List<String> devBbDevFwCheckStatus = new List<string>();

        public FwDownloadMgr(LocalData Data, List<String> DevISARFwCheckStatus, List<String> DevSBFwCheckStatus, List<String> DevBbDevFwCheckStatus, MNTAccessor mntAccessor)
        {
            // Must run first because everything below uses designer-created controls.
            InitializeComponent();

            try
            {
                // Matches tab index 0 and must be set before the first refresh, because
                // GetMgrListInLocalData picks the list from this field.
                currentSelectListView = listViewISARadioFw;

                data = Data;
                // Empty lists give tag lookups and row builds something to read until the first
                // status query replaces fwData.
                fwData = new FwDownloadMgrData();
                fwData.ISARadioFwList = new List<FwDownloadMgrData.FwDownloadMgrDevInforData>();
                fwData.SensorBoardFwList = new List<FwDownloadMgrData.FwDownloadMgrDevInforData>();
                fwData.DranotroBbDevFwList = new List<FwDownloadMgrData.FwDownloadMgrDevInforData>();

                accessor = mntAccessor;

                // References are kept, not copied, so checks changed here show up in the caller's
                // lists.
                devISARFwCheckStatus = DevISARFwCheckStatus;
                devSBFwCheckStatus = DevSBFwCheckStatus;
                devBbDevFwCheckStatus = DevBbDevFwCheckStatus;

                // Sorting is set up on the vendor/model column and then the device tag column,
                // with both flags false, identically for all three lists.
                int[] columnToSort = { 2, 1 };
                bool[] ascendingFlag = { false, false };
                ListViewFunc.SortByColumn(columnToSort, listViewISARadioFw, ascendingFlag);
                ListViewFunc.SortByColumn(columnToSort, listViewSensorBoardFw, ascendingFlag);
                ListViewFunc.SortByColumn(columnToSort, listViewDranotroBbDevFw, ascendingFlag);

                // Initial load of the radio tab: shows a wait window, blocks until the command
                // semaphore is free, queries status and rebuilds the tab.
                isaRadioFw_Handle(true, true);

                // Starts polling; the designer sets the interval to 10,000 ms, so
                // OnTimerFirmware_Tick refreshes the visible tab every 10 seconds.
                timerFirmware.Start();

            }
            catch (Exception e)
            {
                // Exceptions are only logged, so the form is still created even if setup stopped
                // partway.
                Logger.Putlog(String.Concat("Exception in ", MethodInfo.GetCurrentMethod()), LogLevel.ERROR);
                Logger.Putlog(e.Message, LogLevel.ERROR);
            }
        }

        #region Private Methods
        /// <summary>
        /// Update GUI according to listview.
        /// </summary>
        /// <param name="lv">Specify listview.</param>
        private void UpdateGUIByListView(ListView lv)
        {
            // The steps below depend on each other: rows must exist before progress bars are
            // placed, item.Tag must hold the bar before status texts are written, and checks must
            // be restored before button states are computed from CheckedItems.
            lockUpdate = true;
            lv.BeginUpdate();

            UpdateListView(lv);
            UpdateProgressBarByListView(lv);
            UpdateStatusInDBByListView(lv);
            UpdateCheckStatusByListView(lv);
            SetButtonONByListView(lv);

            lv.EndUpdate();
            lockUpdate = false;
        }

        /// <summary>
        /// Set button's ON/OFF.
        /// </summary>
        /// <param name="lv">Specify listview.</param>
        private void SetButtonONByListView(ListView lv)
        {
            // All three buttons start enabled and the rules below can only turn them off; the
            // final values are written at the end.
            bool downloadBtnOn = true;
            bool cancelBtnOn = true;
            bool applyBtnOn = true;
            Button btnDownload = null;
            Button btnCancel = null;
            Button btnApply = null;
            GetButtonByListView(lv, out btnDownload, out btnCancel, out btnApply);
            // With nothing checked every action is off, whatever the row states.
            if (lv.CheckedItems.Count == 0)
            {
                downloadBtnOn = false;
                cancelBtnOn = false;
                applyBtnOn = false;
            }
            else
            {
                #region Check DL ON/OFF
                // Each checked row can veto each button, and the loop stops early once all three
                // are off.
                foreach (ListViewItem item in lv.CheckedItems)
                {
                    if (item != null)
                    {
                        string devTag = GetDevTagByListViewItem(item);
                        FwDownloadMgrData.FwDownloadMgrDevInforData mgrData = GetMgrDevInforDataByDevTag(devTag);
                        bool isNotInitOrEndBtnDLNull = false;
                        // Download is allowed only from INIT or after a finished download
                        // (DL_FAIL_END or DL_SUCCESS_END); any row mid-download or COMPLETE blocks
                        // it.
                        if (mgrData.FirmStatus != MNTFirmwareStatus.INIT &&
                            mgrData.FirmStatus != MNTFirmwareStatus.DL_FAIL_END &&
                            mgrData.FirmStatus != MNTFirmwareStatus.DL_SUCCESS_END)
                        {//Check action STS isn't INIT or a finished download.
                            isNotInitOrEndBtnDLNull = true;
                        }
                        else
                        {
                            isNotInitOrEndBtnDLNull = false;
                        }
                        if (isNotInitOrEndBtnDLNull)
                        {
                            downloadBtnOn = false;
                        }

                        bool isNotDownloadingBtnCancelNull = false;
                        // Cancel rules differ by tab: on the backbone tab every checked row must
                        // be COMPLETE, while on the radio and sensor tabs each row must be
                        // DOWNLOAD_TO_YFGW_COMPLETE, ON_GOING or COMPLETE.
                        if (lv == listViewDranotroBbDevFw)
                        {//When current tab is "BB Device Firmware",Check action STS isn't COMPLETE.
                            if (mgrData.FirmStatus != MNTFirmwareStatus.COMPLETE)
                            {
                                isNotDownloadingBtnCancelNull = true;
                            }
                            else
                            {
                                isNotDownloadingBtnCancelNull = false;
                            }
                        }
                        else
                        {//In other tabs,Check action STS isn't DOWNLOAD_TO_YFGW_COMPLETE, ON_GOING or COMPLETE.
                            if ((mgrData.FirmStatus != MNTFirmwareStatus.DOWNLOAD_TO_YFGW_COMPLETE) &&
                                (mgrData.FirmStatus != MNTFirmwareStatus.ON_GOING) &&
                                (mgrData.FirmStatus != MNTFirmwareStatus.COMPLETE))
                            {
                                isNotDownloadingBtnCancelNull = true;
                            }
                            else
                            {
                                isNotDownloadingBtnCancelNull = false;
                            }
                        }
                        if (isNotDownloadingBtnCancelNull)
                        {
                            cancelBtnOn = false;
                        }

                        //Apply is only possible after the download has completed.
                        if (mgrData.FirmStatus != MNTFirmwareStatus.COMPLETE)
                        {
                            applyBtnOn = false;
                        }

                        //Unchecked backbone routers must not be in the middle of a download.
                        if (applyBtnOn || cancelBtnOn)
                        {
                            // Only checked backbone-router rows on the backbone tab trigger this
                            // scan; an unchecked backbone router in any state other than COMPLETE,
                            // INIT, DL_FAIL_END or DL_SUCCESS_END turns both cancel and apply off.
                            if (lv == listViewDranotroBbDevFw && mgrData.DevRole == MNTDevRoles.DEVICE_ROLE_NO_ROUTER_BACKBONE_ROUTER)
                            {
                                foreach (ListViewItem unCheckedItem in lv.Items)
                                {
                                    if (!lv.CheckedItems.Contains(unCheckedItem))
                                    {
                                        string tmpDevTag = GetDevTagByListViewItem(unCheckedItem);
                                        FwDownloadMgrData.FwDownloadMgrDevInforData devInforData = GetMgrDevInforDataByDevTag(tmpDevTag);

                                        if (devInforData.DevRole == MNTDevRoles.DEVICE_ROLE_NO_ROUTER_BACKBONE_ROUTER && (devInforData.FirmStatus != MNTFirmwareStatus.COMPLETE) &&
                                                (devInforData.FirmStatus != MNTFirmwareStatus.INIT) && (devInforData.FirmStatus != MNTFirmwareStatus.DL_FAIL_END) &&
                                                (devInforData.FirmStatus != MNTFirmwareStatus.DL_SUCCESS_END))
                                        {
                                            cancelBtnOn = false;
                                            applyBtnOn = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }



                        //check whether other devies' vendor and model are same.
                        if (downloadBtnOn)
                        {
                            // Pairwise comparison of raw vendor and model IDs among checked rows;
                            // for example, checked rows of vendor 1 model 2 and vendor 1 model 3
                            // turn download off, while all other buttons keep their state.
                            foreach (ListViewItem otherItem in lv.CheckedItems)
                            {
                                if (otherItem != item)
                                {
                                    string otherDevTag = GetDevTagByListViewItem(otherItem);
                                    FwDownloadMgrData.FwDownloadMgrDevInforData otherMgrData = GetMgrDevInforDataByDevTag(otherDevTag);
                                    if (mgrData.DevVendor != otherMgrData.DevVendor || mgrData.DevModelID != otherMgrData.DevModelID)
                                    {
                                        downloadBtnOn = false;
                                        break;
                                    }
                                }
                            }
                        }

                        if (downloadBtnOn || cancelBtnOn || applyBtnOn)
                        {
                            //The joined status of 410/420 device is taken over from GW, so check device join status of only other devices. 
                            if (lv == listViewDranotroBbDevFw && mgrData.DevRole != MNTDevRoles.DEVICE_ROLE_NO_ROUTER_BACKBONE_ROUTER)
                            {
                                // On the backbone tab, non-backbone-router rows are judged through
                                // their YFGW entry: all buttons go off only when both system
                                // manager and gateway are judged "Disconnected" and YFGWStatus is
                                // nonzero, and a missing YFGW entry vetoes nothing.
                                YFGWData yfgw = GraphicCommonMethod.GetYFGWByTag(mgrData.DevTag, data);
                                if (yfgw != null && StatusJudge.JoinStatusJudge(yfgw.General.SystemManager.JoinStatus) == "Disconnected" &&
                                     StatusJudge.JoinStatusJudge(yfgw.General.Gateway.JoinStatus) == "Disconnected" &&
                                     yfgw.General.YFGWStatus != 0)
                                {
                                    downloadBtnOn = false;
                                    cancelBtnOn = false;
                                    applyBtnOn = false;
                                }
                            }
                            else if (StatusJudge.JoinStatusJudge(mgrData.JoinStatus) == "Disconnected")
                            {
                                downloadBtnOn = false;
                                cancelBtnOn = false;
                                applyBtnOn = false;
                                break;
                            }
                        }
                    }
                    // Example: two checked radio rows in INIT and COMPLETE; the first leaves only
                    // download on, the second turns download off, all three are off and the loop
                    // stops.
                    if (!downloadBtnOn && !applyBtnOn && !cancelBtnOn)
                    {
                        break;
                    }
                }

                // Unlike the rules above, this scans every row on the backbone tab, checked or
                // not, so a single device that is ON_GOING, DOWNLOAD_TO_YFGW_COMPLETE or RESIP
                // blocks any new backbone download.
                if (lv == listViewDranotroBbDevFw & downloadBtnOn)
                {
                    foreach (ListViewItem item in lv.Items)
                    {
                        string devTag = GetDevTagByListViewItem(item);
                        FwDownloadMgrData.FwDownloadMgrDevInforData mgrData = GetMgrDevInforDataByDevTag(devTag);
                        if (mgrData.FirmStatus == MNTFirmwareStatus.ON_GOING || mgrData.FirmStatus == MNTFirmwareStatus.DOWNLOAD_TO_YFGW_COMPLETE ||
                            mgrData.FirmStatus == MNTFirmwareStatus.RESIP)
                        {
                            downloadBtnOn = false;
                            break;
                        }
                    }
                }
                #endregion
            }
            // Only these three assignments change the controls; every earlier step just lowers the
            // local flags.
            btnDownload.Enabled = downloadBtnOn;
            btnCancel.Enabled = cancelBtnOn;
            btnApply.Enabled = applyBtnOn;
        }

        /// <summary>
        /// Set download/apply button's ON/OFF by join status.
        /// </summary>
        /// <param name="lv">Specify listview.</param>
        /// <param name="downloadBtnOn">Download button's ON/OFF.</param>
        /// <param name="cancelBtnOn">Cancel button's ON/OFF.</param>
        /// <param name="applyBtnOn">Apply button's ON/OFF.</param>
        private void SetButtonOnByJoinStatus(ListView lv, ref bool downloadBtnOn, ref bool cancelBtnOn, ref bool applyBtnOn)
        {
            // Mirrors the join rule inside SetButtonONByListView on the backbone tab but returns
            // at the first veto; on the other tabs it is stricter and requires every checked row
            // to be judged exactly "Full join".
            if (lv == listViewDranotroBbDevFw)
            {
                foreach (ListViewItem item in lv.CheckedItems)
                {
                    string devTag = GetDevTagByListViewItem(item);
                    FwDownloadMgrData.FwDownloadMgrDevInforData mgrData = GetMgrDevInforDataByDevTag(devTag);
                    //The joined status of 410/420 device is taken over from GW, so check device join status of only other devices. 
                    if (mgrData.DevRole != MNTDevRoles.DEVICE_ROLE_NO_ROUTER_BACKBONE_ROUTER)
                    {
                        YFGWData yfgw = GraphicCommonMethod.GetYFGWByTag(mgrData.DevTag, data);
                        if (yfgw != null && StatusJudge.JoinStatusJudge(yfgw.General.SystemManager.JoinStatus) == "Disconnected" &&
                                 StatusJudge.JoinStatusJudge(yfgw.General.Gateway.JoinStatus) == "Disconnected" &&
                                 yfgw.General.YFGWStatus != 0)
                        {
                            downloadBtnOn = false;
                            cancelBtnOn = false;
                            applyBtnOn = false;
                            return;
                        }
                    }
                    else if (StatusJudge.JoinStatusJudge(mgrData.JoinStatus) == "Disconnected")
                    {
                        downloadBtnOn = false;
                        cancelBtnOn = false;
                        applyBtnOn = false;
                        return;
                    }
                }
            }
            else
            {
                foreach (ListViewItem item in lv.CheckedItems)
                {
                    string devTag = GetDevTagByListViewItem(item);
                    FwDownloadMgrData.FwDownloadMgrDevInforData mgrData = GetMgrDevInforDataByDevTag(devTag);

                    if (StatusJudge.JoinStatusJudge(mgrData.JoinStatus) != "Full join")
                    {
                        downloadBtnOn = false;
                        cancelBtnOn = false;
                        applyBtnOn = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Get Download/Cancel/Apply buttons.
        /// </summary>
        /// <param name="lv">Specify listview.</param>
        /// <param name="downloadBtn">Download button.</param>
        /// <param name="cancelBtn">Cancel button.</param>
        /// <param name="applyBtn">Apply button.</param>
        private void GetButtonByListView(ListView lv, out Button downloadBtn, out Button cancelBtn, out Button applyBtn)
        {
            // Maps a list view to its tab's buttons; any list view that is neither the radio nor
            // the sensor list gets the backbone buttons.
            if (lv == listViewISARadioFw)
            {
                downloadBtn = buttonDownloadFwI;
                cancelBtn = buttonCancelDownloadI;
                applyBtn = buttonApplyI;
                return;
            }

            if (lv == listViewSensorBoardFw)
            {
                downloadBtn = buttonDownloadFwS;
                cancelBtn = buttonCancelDownloadS;
                applyBtn = buttonApplyS;
                return;
            }

            downloadBtn = buttonDownloadFwY;
            cancelBtn = buttonCancelDownloadY;
            applyBtn = buttonApplyY;
        }

        /// <summary>
        /// Check tag exists in listview.
        /// </summary>
        /// <param name="tag">Device tag.</param>
        /// <param name="lv">Listview.</param>
        /// <returns>Return false if device tag not exist in listview.Otherwise return true.</returns>
        private bool IsTagExistInListView(string tag, ListView lv)
        {
            // Compares the full text of column 1, including any "(Active)" or "(Standby)" suffix,
            // using a case-sensitive culture comparison.
            for (int i = 0; i < lv.Items.Count; i++)
            {
                if (String.Compare(tag, lv.Items[i].SubItems[1].Text) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Get progress bar by tag.
        /// </summary>
        /// <param name="tag">Device tag.</param>
        /// <param name="controls">Control collection.</param>
        /// <returns>Return progress bar.</returns>
        private ProgressBar GetProgressBarFromTag(string tag, Control.ControlCollection controls)
        {
            // Scans from the end and returns the last control whose Tag string equals the tag; the
            // cast assumes the matching control is a ProgressBar, as every control this class adds
            // to the list views is.
            for (int i = controls.Count - 1; i >= 0; i--)
            {
                if (String.Compare(tag, (string)controls[i].Tag) == 0)
                {
                    return (ProgressBar)controls[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Update progress bar by listview.
        /// </summary>
        /// <param name="lv">Specify listview.</param>
        private void UpdateProgressBarByListView(ListView lv)
        {
            // Walks backwards so removing a control does not shift the indices still to be
            // visited; bars whose row tag has disappeared are dropped.
            for (int i = lv.Controls.Count - 1; i >= 0; i--)
            {
                if (!IsTagExistInListView((string)(lv.Controls[i].Tag), lv))
                {
                    lv.Controls.Remove(lv.Controls[i]);
                }
            }

            // Rows are rebuilt on every refresh, so each row is linked again to its bar, found by
            // tag or newly created.
            for (int i = 0; i < lv.Items.Count; i++)
            {
                ProgressBar pb = GetProgressBarFromTag(lv.Items[i].SubItems[1].Text, lv.Controls);
                if (null == pb)
                {
                    // New bars start hidden with a 0–100 range; UpdateStatusInDBByListView and
                    // SetProgressBarVisible decide when they show.
                    pb = new ProgressBar();
                    lv.Controls.Add(pb);
                    pb.BackColor = Color.Green;
                    pb.Maximum = 100;
                    // Fits the bar inside the status cell (subitem 5) with a 3-pixel side and
                    // 1-pixel top inset; for example a 220×17 cell at (475, 40) gives a 214×15 bar
                    // at (478, 41).
                    pb.Size = new Size(lv.Items[i].SubItems[5].Bounds.Size.Width - 6, lv.Items[i].SubItems[5].Bounds.Size.Height - 2);
                    pb.Visible = false;
                    pb.Tag = lv.Items[i].SubItems[1].Text;
                }
                // Repositioned on every refresh because rows may have moved after the rebuild or a
                // scroll.
                pb.Location = new Point(lv.Items[i].SubItems[5].Bounds.Location.X + 3, lv.Items[i].SubItems[5].Bounds.Location.Y + 1);
                // Other methods find a row's bar through item.Tag, so this link must be set before
                // status texts are written.
                lv.Items[i].Tag = pb;
            }
        }

        /// <summary>
        /// Update listview.
        /// </summary>
        /// <param name="lv">Listview to update.</param>
        private void UpdateListView(ListView lv)
        {
            // The scroll position is saved first because the per-tab rebuild clears every row; the
            // position is restored only when the saved index still exists in the new row count.
            int topIndex = 0;
            if (lv.TopItem != null)
            {
                topIndex = lv.TopItem.Index;
            }
            if (lv == listViewISARadioFw)
            {
                UpdateISARadioFwListView();
            }
            else if (lv == listViewSensorBoardFw)
            {
                UpdateSensorBoardFwListView();
            }
            else if (lv == listViewDranotroBbDevFw)
            {
                UpdateDranotroBbDevFwListView();
            }

            if (topIndex < lv.Items.Count)
            {
                lv.EnsureVisible(lv.Items.Count - 1);
                lv.TopItem = lv.Items[topIndex];
                lv.TopItem = lv.Items[topIndex];
            }
        }

        /// <summary>
        /// Update firmware infomation list view.
        /// </summary>
        private void UpdateISARadioFwListView()
        {
            // Rows are cleared and rebuilt from fwData.ISARadioFwList, so any row text changed
            // earlier is lost here.
            listViewISARadioFw.Items.Clear();
            listViewISARadioFw.BeginUpdate();
            if (fwData.ISARadioFwList != null)
            {
                foreach (FwDownloadMgrData.FwDownloadMgrDevInforData item in fwData.ISARadioFwList)
                {
                    string roleStr = MNTStringFunc.GetStringByDevRole(item.DevRole);
                    // Column order must match the designer headers: blank checkbox column, tag,
                    // vendor/model, role, version, and status, which starts as the enum name and
                    // is replaced by UpdateStatusInDBByListView for known states.
                    listViewISARadioFw.Items.Add(buildLvi(" ", item.DevTag, YFGWStr.ToMNTStr((item.DevVendor.ToString() + "/" + item.DevModelID.ToString()), StrType.VendorModel),
                        roleStr, item.DevVersion, item.FirmStatus.ToString()));
                }
            }
            listViewISARadioFw.EndUpdate();
        }

        /// <summary>
        /// Update sensor firmware information list view.
        /// </summary>
        private void UpdateSensorBoardFwListView()
        {
            listViewSensorBoardFw.Items.Clear();
            listViewSensorBoardFw.BeginUpdate();
            if (fwData.SensorBoardFwList != null)
            {
                foreach (FwDownloadMgrData.FwDownloadMgrDevInforData item in fwData.SensorBoardFwList)
                {
                    string roleStr = MNTStringFunc.GetStringByDevRole(item.DevRole);
                    listViewSensorBoardFw.Items.Add(buildLvi(" ", item.DevTag, YFGWStr.ToMNTStr((item.DevVendor.ToString() + "/" + item.DevModelID.ToString()), StrType.VendorModel),
                        roleStr, item.DevVersion, item.FirmStatus.ToString()));
                }
            }
            listViewSensorBoardFw.EndUpdate();
        }

        /// <summary>
        /// Update backbone firmware information list view.
        /// </summary>
        private void UpdateDranotroBbDevFwListView()
        {
            listViewDranotroBbDevFw.Items.Clear();
            listViewDranotroBbDevFw.BeginUpdate();
            if (fwData.DranotroBbDevFwList != null)
            {
                foreach (FwDownloadMgrData.FwDownloadMgrDevInforData item in fwData.DranotroBbDevFwList)
                {
                    string roleStr = MNTStringFunc.GetStringByDevRole(item.DevRole);
                    // Backbone rows show the tag with a working-mode suffix;
                    // GetDevTagByListViewItem strips it again for lookups.
                    string devTagAndDevRole = GetStringFor410Tag(item.DevTag);
                    listViewDranotroBbDevFw.Items.Add(buildLvi(" ", devTagAndDevRole, YFGWStr.ToMNTStr((item.DevVendor.ToString() + "/" + item.DevModelID.ToString()), StrType.VendorModel),
                        roleStr, item.DevVersion, item.FirmStatus.ToString()));
                }
            }
            listViewDranotroBbDevFw.EndUpdate();
        }

        /// <summary>
        /// Appends "(Active)" or "(Standby)" from the YFGW working mode, for example "GW01" in
        /// standby becomes "GW01(Standby)"; any other mode, or no YFGW entry, leaves the tag
        /// unchanged.
        /// </summary>
        private string GetStringFor410Tag(string devTag)
        {
            string stringFor410Tag = devTag;
            YFGWData yfgw = GraphicCommonMethod.GetYFGWByTag(devTag, data);
            if (null != yfgw)
            {
                switch (yfgw.General.YFGWWorkingMode)
                {
                    case MNTYFGWWorkingModes.YFGWWorkingMode_Current:
                        stringFor410Tag = devTag + "(Active)";
                        break;
                    case MNTYFGWWorkingModes.YFGWWorkingMode_Standby:
                        stringFor410Tag = devTag + "(Standby)";
                        break;
                }
            }
            return stringFor410Tag;
        }

        /// <summary>
        /// Update CheckBox onto the listview.
        /// </summary>
        /// <param name="lv">listview.</param>
        private void UpdateCheckStatusByListView(ListView lv)
        {
            // Picks the master checkbox and the shared check list that belong to the given list
            // view; an unknown list view leaves both null and nothing is done.
            CheckBox checkBox = null;
            List<String> checkStatusList = null;

            if (lv == listViewISARadioFw)
            {
                checkBox = checkBoxISARadioFw;
                checkStatusList = devISARFwCheckStatus;
            }
            else if (lv == listViewSensorBoardFw)
            {
                checkBox = checkBoxSensorBoardFw;
                checkStatusList = devSBFwCheckStatus;
            }
            else if (lv == listViewDranotroBbDevFw)
            {
                checkBox = checkBoxDranotroBbDevFw;
                checkStatusList = devBbDevFwCheckStatus;
            }
            if (checkBox != null && checkStatusList != null)
            {
                // Rebuilt rows start unchecked, so checks are re-applied from the shared list;
                // this runs under lockUpdate, so the resulting ItemChecked events are ignored.
                UpdateLVItemsCheckStatus(lv, checkBox, checkStatusList);
                // Stops the master checkbox's CheckedChanged handler from calling generalCheck
                // while its state is being synced to the rows.
                lockLvItemCheck = true;
                branchCheck(checkBox, lv);
                lockLvItemCheck = false;
            }
        }

        /// <summary>
        /// Create new ListViewItem according to column.
        /// </summary>
        /// <param name="checkbox">checkbox string.</param>
        /// <param name="tag">Device tag.</param>
        /// <param name="vendorAndmodel">Vendor and Model id.</param>
        /// <param name="role">Device role.</param>
        /// <param name="ver">Version.</param>
        /// <param name="stat">Status.</param>
        /// <returns>Return ListViewItem.</returns>
        private static ListViewItem buildLvi(string checkbox, string tag, string vendorAndmodel,
            string role, string ver, string stat)
        {
            // The array order gives subitem indices 0 to 5; code elsewhere reads index 1 as the
            // tag, 2 as vendor/model and 5 as the status cell.
            return ListViewFunc.CreateItem(new string[] { checkbox, tag, vendorAndmodel, role, ver, stat });
        }

        /// <summary>
        /// Update the items onto the listview according to the checkstatus list.
        /// </summary>
        /// <param name="lv">listview.</param>
        /// <param name="checkbox">checkbox.</param>
        /// <param name="CheckStatusstr">The status list of the checkstatus.</param>
        private void UpdateLVItemsCheckStatus(ListView lv, CheckBox checkbox, List<String> CheckStatusstr)
        {
            // Only ever checks rows and never unchecks them; that is enough because rebuilt rows
            // start unchecked. An empty list leaves every row unchecked.
            if (CheckStatusstr.Count > 0)
            {
                for (int index = 0; index < lv.Items.Count; index++)
                {
                    string tag = GetDevTagByListViewItem(lv.Items[index]);
                    if (CheckStatusstr.Contains(tag))
                    {
                        lv.Items[index].Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Check the main checkbox will also select all the items of listview.
        /// </summary>
        /// <param name="checkBox">The checkbox has been selected.</param>
        /// <param name="lv">All the items of the listview will also be selected.</param>
        private void generalCheck(CheckBox checkBox, ListView lv)
        {
            // Each assignment raises ItemChecked; the caller sets lockCheckBoxAll so those events
            // skip their own branchCheck and list updates.
            foreach (ListViewItem item in lv.Items)
            {
                item.Checked = checkBox.Checked;
            }
        }

        /// <summary>
        /// Check all the items of the listview, if there is any change, the main checkbox will also be changed.
        /// </summary>
        /// <param name="checkBox">The checkbox which have the concern of the listview.</param>
        /// <param name="lv">All the items of the listview will be checked.</param>
        private void branchCheck(CheckBox checkBox, ListView lv)
        {
            // Example with three rows: one checked gives Indeterminate, none gives Unchecked, all
            // three give Checked; an empty list has zero checked and becomes Unchecked.
            if (lv.CheckedItems.Count < lv.Items.Count && lv.CheckedItems.Count > 0)
            {
                checkBox.CheckState = CheckState.Indeterminate;
            }
            else if (lv.CheckedItems.Count == 0)
            {
                checkBox.CheckState = CheckState.Unchecked;
            }
            else
            {
                checkBox.CheckState = CheckState.Checked;
            }
        }

        /// <summary>
        /// Auto change the size of the main checkbox.
        /// </summary>
        /// <param name="lv">The listview, which has to be changed a little with checkbox.</param>
        /// <param name="checkbox">The main checkbox of the listview.</param>
        /// <param name="i">The size has be changed.</param>
        private void changewithColmWidthChanging(ListView lv, CheckBox checkbox, int i)
        {
            // Below 20 pixels the first column is too narrow for checkboxes, so the master
            // checkbox is hidden and row checkboxes are turned off; widening back to 20 or more
            // turns both on only if the master checkbox was hidden.
            if (i < 20)
            {
                checkbox.Visible = false;
                lv.CheckBoxes = false;
            }
            else
            {
                if (!checkbox.Visible)
                {
                    checkbox.Visible = true;
                    lv.CheckBoxes = true;
                }
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Handle event: Download firmware.
        /// </summary>
        /// <param name="sender">This object will contain reference to the object which raised the event.</param>
        /// <param name="e">This object will contain data related to the event.</param>
        private void OnButtonDownloadFwI_Click(object sender, EventArgs e)
        {
            // Devices are grouped by subnet before the dialog opens; with no checked rows the
            // click does nothing.
            List<CommonDef.ResetDevData> dlList = GetDownloadDevList(listViewISARadioFw);
            if (dlList.Count > 0)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "All files (*.*)|*.*";
                openFileDialog.Title = String.Format("Open {0} File...", "Firmware");
                // Falls back to the Personal folder only when the remembered path no longer
                // exists; otherwise InitialDirectory is left unset.
                if (!Directory.Exists(AppConst.lastOpenSavePath))
                {
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Remembers the chosen folder before the confirmation, so it is kept even if
                    // the user cancels the warning.
                    AppConst.lastOpenSavePath = Path.GetDirectoryName(openFileDialog.FileName);
                    string wMsg = MNTErrorHandler.GetErrorString((int)YFGW_ERR_CODE.YFGW_ERR_WMSG_WRITE_FIRMWARE_DANGEROUS);
                    if (YFGWMessageBox.Show(MessageType.QUESTION_OK_CANCEL, wMsg) == DialogResult.OK)
                    {
                        // The file is opened only to read its length for CheckFirmwareFile and is
                        // closed on both branches before any download starts.
                        Stream stream = openFileDialog.OpenFile();
                        if (CheckFirmwareFile(listViewISARadioFw, openFileDialog.FileName, stream.Length))
                        {
                            stream.Close();
                            // Radio downloads pass TSAP and object IDs of 0 and an empty backbone
                            // list; targets go only through the subnet-grouped list.
                            DownloadFirm_Invoke(MNTFirmType.FIRM_TYPE_ISA_RADIO, 0, 0, dlList, new List<String>(), openFileDialog.FileName);
                        }
                        else
                        {
                            stream.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Check firmware file.
        /// </summary>
        /// <param name="lvCtrl">Listview contains some controls.</param>
        /// <param name="fileName">File name.</param>
        /// <param name="fileLength">File length.</param>
        /// <returns>Return true or false.</returns>
        private bool CheckFirmwareFile(ListView lvCtrl, string fileName, long fileLength)
        {
            // The backbone tab also requires the extension to equal ".bin" under a case-sensitive
            // comparison, so ".BIN" is rejected.
            if (lvCtrl == listViewDranotroBbDevFw)
            {
                if (String.Compare(Path.GetExtension(fileName), ".bin") != 0)
                {
                    string showMsg = MNTErrorHandler.GetErrorString((int)YFGW_ERR_CODE.YFGW_ERR_FIRM_TYPE_IS_DIFFERENT);
                    YFGWMessageBox.Show(MessageType.ERROR, showMsg);
                    return false;
                }
            }

            // A size failure shows an error and stops before the vendor/model question is asked.
            bool checkSizeResult = CheckFirmwareSize(fileLength, lvCtrl);
            if (!checkSizeResult)
            {
				string showMsg = MNTErrorHandler.GetErrorString((int)YFGW_ERR_CODE.YFGW_ERR_FIRM_SIZE_IS_NOT_CORRECT);
				YFGWMessageBox.Show(MessageType.ERROR, showMsg);
				return false;
            }

            // Compares the vendor/model text of every checked row with the first; at the first
            // mismatch the user is asked once, Cancel rejects the file and OK accepts it without
            // checking further rows.
            for (int index = 1; index < lvCtrl.CheckedItems.Count; index++)
            {
                if (lvCtrl.CheckedItems[0].SubItems[2].Text != lvCtrl.CheckedItems[index].SubItems[2].Text)
                {
                    string showMsg = MNTErrorHandler.GetErrorString((int)YFGW_ERR_CODE.YFGW_ERR_WMSG_DIFFERENT_VENDOR_MODEL);
                    if (YFGWMessageBox.Show(MessageType.QUESTION_OK_CANCEL, showMsg) != DialogResult.OK)
                    {
                        return false;
                    }
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Check firmware size or check parameter.
        /// </summary>
        /// <param name="fileLength">File length.</param>
        /// <returns>Return true or false.</returns>
        private bool CheckFirmwareSize(long fileLength, ListView lv)
        {
            // Radio, sensor and backbone-router limits are the defaults.
            long fileMinLength = fileMinLengthForBBRSensorRadio;
            long fileMaxLength = fileMaxLengthForBBRSensorRadio;

            // Only the first checked row decides the limits; if it is not a backbone router the
            // larger 15–100 MiB window applies to the whole selection.
            if ((lv == listViewDranotroBbDevFw) && (lv.CheckedItems.Count > 0))
            {
                string devTag = GetDevTagByListViewItem(lv.CheckedItems[0]);
                FwDownloadMgrData.FwDownloadMgrDevInforData mgrData = GetMgrDevInforDataByDevTag(devTag);
                if (mgrData.DevRole != MNTDevRoles.DEVICE_ROLE_NO_ROUTER_BACKBONE_ROUTER)
                {
                    fileMinLength = fileMinLengthFor410;
                    fileMaxLength = fileMaxLengthFor410;
                }
            }

            // Both bounds are exclusive: with the default limits a 1,048,576-byte file fails
            // because it equals the maximum, and a 0-byte file fails because it equals the
            // minimum.
            if (fileLength >= fileMaxLength || fileLength <= fileMinLength)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get download device list.
        /// </summary>
        /// <param name="ctrl">The listview display some controls.</param>
        /// <returns>Return download device list.</returns>
        private List<CommonDef.ResetDevData> GetDownloadDevList(ListView ctrl)
        {
            // Result holds one entry per distinct subnet, each listing the checked tags in that
            // subnet.
            List<CommonDef.ResetDevData> dlList = new List<CommonDef.ResetDevData>();
            List<ushort> subnetIDList = new List<ushort>();

            // First pass collects distinct subnet IDs in the order they are first met among the
            // checked rows.
            foreach (ListViewItem item in ctrl.CheckedItems)
            {
                ushort subnetID = GUIMethod.GetSubnetIDByDevTag(GetDevTagByListViewItem(item), data);
                if (!subnetIDList.Contains(subnetID))
                {
                    subnetIDList.Add(subnetID);
                }
            }

            // Example: checked A (subnet 1), B (subnet 2), C (subnet 1) gives [{1: A, C}, {2: B}];
            // each tag's subnet is looked up again here rather than cached.
            foreach (ushort item in subnetIDList)
            {
                CommonDef.ResetDevData resetDev = new CommonDef.ResetDevData();
                resetDev.devTagList = new List<string>();
                resetDev.subnetID = item;

                foreach (ListViewItem devItem in ctrl.CheckedItems)
                {
                    string devTag = GetDevTagByListViewItem(devItem);
                    if (GUIMethod.GetSubnetIDByDevTag(devTag, data) == item)
                    {
                        resetDev.devTagList.Add(devTag);
                    }
                }

                dlList.Add(resetDev);
            }

            return dlList;
        }

        /// <summary>
        /// Get ushort list of device tag about download device.
        /// </summary>
        /// <param name="ctrl">Listview.</param>
        /// <returns>Return ushort list of device tag about download device.</returns>
        private List<string> GetDownloadBackboneList(ListView ctrl)
        {
            // Flat list of checked tags with any working-mode suffix removed, in CheckedItems
            // order; backbone commands use this instead of subnet grouping.
            List<string> dlList = new List<string>();

            foreach (ListViewItem item in ctrl.CheckedItems)
            {
                string devTag = GetDevTagByListViewItem(item);
                dlList.Add(devTag);
            }

            return dlList;
        }

        /// <summary>
        /// Handle event: Download Firmware
        /// </summary>
        /// <param name="sender">This object will contain reference to the object which raised the event.</param>
        /// <param name="e">This object will contain data related to the event.</param>
        private void OnbuttonDownloadFwS_Click(object sender, EventArgs e)
        {
            List<CommonDef.ResetDevData> dlList = GetDownloadDevList(listViewSensorBoardFw);
            if (dlList.Count > 0)
            {
                // The sensor window supplies the file path, its length, and the TSAP and object
                // IDs passed on to the download.
                UpdateSensorFirmwareWnd updateSensorFirmwareWnd = new UpdateSensorFirmwareWnd();
                if (updateSensorFirmwareWnd.ShowDialog() == DialogResult.OK)
                {
                    string wMsg = MNTErrorHandler.GetErrorString((int)YFGW_ERR_CODE.YFGW_ERR_WMSG_WRITE_FIRMWARE_DANGEROUS);
                    // CheckFirmwareFile runs only after the user confirms the warning, because &&
                    // skips it when the answer is not OK; the remembered folder is not updated on
                    // this tab.
                    if ((YFGWMessageBox.Show(MessageType.QUESTION_OK_CANCEL, wMsg) == DialogResult.OK) &&
                        (CheckFirmwareFile(listViewSensorBoardFw, updateSensorFirmwareWnd.filePath, updateSensorFirmwareWnd.fileLength)))
                    {
                        DownloadFirm_Invoke(MNTFirmType.FIRM_TYPE_SENSOR, updateSensorFirmwareWnd.tsapID, updateSensorFirmwareWnd.objectID, dlList, new List<String>(), updateSensorFirmwareWnd.filePath);
                    }
                }
            }
        }

        /// <summary>
        /// Handle event: Download Firmware backbone device
        /// </summary>
        /// <param name="sender">This object will contain reference to the object which raised the event.</param>
        /// <param name="e">This object will contain data related to the event.</param>
        private void OnbuttonDownloadFwY_Click(object sender, EventArgs e)
        {
            // The dialog is prepared before the checked list is read, and its FileName starts as
            // "*.bin"; no initial folder is set here.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = ".bin|*.bin";
            openFileDialog.Title = String.Format("Open {0} File...", "bin");
            openFileDialog.FileName = "*.bin";
            // Backbone downloads go by tag rather than subnet, so the subnet-grouped list passed
            // to DownloadFirm_Invoke is empty.
            List<string> dlList = GetDownloadBackboneList(listViewDranotroBbDevFw);
            if (dlList.Count > 0)
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    AppConst.lastOpenSavePath = Path.GetDirectoryName(openFileDialog.FileName);
                    string wMsg = MNTErrorHandler.GetErrorString((int)YFGW_ERR_CODE.YFGW_ERR_WMSG_WRITE_FIRMWARE_DANGEROUS);
                    if (YFGWMessageBox.Show(MessageType.QUESTION_OK_CANCEL, wMsg) == DialogResult.OK)
                    {
                        Stream stream = openFileDialog.OpenFile();
                        if (CheckFirmwareFile(listViewDranotroBbDevFw, openFileDialog.FileName, stream.Length))
                        {
                            stream.Close();
                            // TSAP and object IDs are 0 for backbone firmware; targets go only
                            // through dlList.
                            DownloadFirm_Invoke(MNTFirmType.FIRM_TYPE_BB, 0, 0, new List<CommonDef.ResetDevData>(), dlList, openFileDialog.FileName);
                        }
                        else
                        {
                            stream.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handle event: select the item.
        /// </summary>
        /// <param name="sender">This object will contain reference to the object which raised the event.</param>
        /// <param name="e">This object will contain data related to the event.</param>
        private void OnListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Rows checked during a rebuild are restorations, not user actions, so the shared
            // lists and buttons are left alone.
            if (lockUpdate)
            {
                return;
            }

            // Set before branchCheck so that changing the master checkbox state does not run
            // generalCheck back over the rows.
            lockLvItemCheck = true;
            // While the master checkbox is applying its state row by row, that handler updates the
            // shared list and buttons once at the end instead.
            if (!lockCheckBoxAll)
            {
                ListView lv = (ListView)sender;
                // Dispatch uses the designer Name strings, so renaming a list view in the designer
                // requires changing these cases.
                switch (lv.Name)
                {
                    case "listViewISARadioFw":
                        branchCheck(checkBoxISARadioFw, lv);
                        UpdateDevCheckStatusList(devISARFwCheckStatus, listViewISARadioFw);
                        break;
                    case "listViewSensorBoardFw":
                        branchCheck(checkBoxSensorBoardFw, lv);
                        UpdateDevCheckStatusList(devSBFwCheckStatus, listViewSensorBoardFw);
                        break;
                    case "listViewDranotroBbDevFw":
                        branchCheck(checkBoxDranotroBbDevFw, lv);
                        UpdateDevCheckStatusList(devBbDevFwCheckStatus, listViewDranotroBbDevFw);
                        break;
                }
                // Buttons are recomputed after every individual user check; tag lookups still use
                // the list of currentSelectListView.
                SetButtonONByListView(lv);
            }

            lockLvItemCheck = false;
        }

        /// <summary>
        /// when LvItem add or sub,if it is changed call this function.
        /// </summary>
        private void UpdateDevCheckStatusList(List<String> devCheckStatus, ListView ctrl)
        {
            // Skipped during rebuilds, so restored checks do not edit the list they came from.
            if (lockUpdate)
            {
                return;
            }

            // Only rows on screen are synced; tags already in the list for devices no longer shown
            // stay there, and duplicates are never added.
            for (int i = 0; i < ctrl.Items.Count; i++)
            {
                ListViewItem item = ctrl.Items[i];
                if (null != item)
                {
                    string devTag = GetDevTagByListViewItem(item);
                    if (item.Checked && !devCheckStatus.Contains(devTag))
                    {
                        devCheckStatus.Add(devTag);
                    }
                    else if (!item.Checked && devCheckStatus.Contains(devTag))
                    {
                        devCheckStatus.Remove(devTag);
                    }
                }
            }
        }

        /// <summary>
        /// Get device tag by ListViewItem.
        /// </summary>
        /// <param name="item">ListViewItem.</param>
        /// <returns>Return device tag.</returns>
        private string GetDevTagByListViewItem(ListViewItem item)
        {
            // Returns an empty string for a null item; otherwise strips everything from the first
            // '(', so "GW01(Active)" gives "GW01", and a tag that itself contains '(' would be cut
            // at that point.
            string devTag = "";
            if (null != item)
            {
                devTag = item.SubItems[1].Text;
                if (devTag.Contains("("))
                {
                    string[] devTagAry = devTag.Split(new char[] { '(' });
                    if (devTagAry.Length > 0)
                    {
                        devTag = devTagAry[0];
                    }
                }
            }
            return devTag;
        }

        /// <summary>
        /// Handle event: check device firmware or not.
        /// </summary>
        /// <param name="sender">This object will contain reference to the object which raised the event.</param>
        /// <param name="e">This object will contain data related to the event.</param>
        private void checkBoxISARadioFw_CheckStateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handle event: ColumnWidthChanging.
        /// </summary>
        /// <param name="sender">This object will contain reference to the object which raised the event.</param>
        /// <param name="e">This object will contain data related to the event.</param>
        private void listViewISARadioFw_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Only width changes of the first (checkbox) column affect checkbox visibility.
            if (e.ColumnIndex == 0)
            {
                changewithColmWidthChanging(listViewISARadioFw, checkBoxISARadioFw, e.NewWidth);
            }
        }

        /// <summary>
        /// Handle event: ColumnWidthChanging for sensor.
        /// </summary>
        /// <param name="sender">This object will contain reference to the object which raised the event.</param>
        /// <param name="e">This object will contain data related to the event.</param>
        private void listViewSensorBoardFw_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                changewithColmWidthChanging(listViewSensorBoardFw, checkBoxSensorBoardFw, e.NewWidth);
            }
        }

        /// <summary>
        /// Handle event: ColumnWidthChanging for DRANOTRO_BB_Dev.
        /// </summary>
        /// <param name="sender">This object will contain reference to the object which raised the event.</param>
        /// <param name="e">This object will contain data related to the event.</param>
        private void listViewDranotroBbDevFw_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                changewithColmWidthChanging(listViewDranotroBbDevFw, checkBoxDranotroBbDevFw, e.NewWidth);
            }
        }
        #endregion

        #region Internal function
        /// <summary>
        /// Add task to excecute the DownloadFirm with some parameter.
        /// </summary>
        /// <param name="firmType">The firm type.</param>
        /// <param name="tsap_id"></param>
        /// <param name="object_id"></param>
        /// <param name="devList">The resetdevData contains devTag list and subnetID.</param>
        /// <param name="BackBoneDevTag">String dev list.</param>
        /// <param name="LocalFirmFilePath">The path of the backbone.</param>
        private void DownloadFirm_Invoke(MNTFirmType firmType, ushort tsap_id, ushort object_id, List<CommonDef.ResetDevData> devList, List<string> BackBoneDevTag,
            string LocalFirmFilePath)
        {

            // Blocks the UI thread until no other command or status query holds the semaphore; it
            // is released in Download_GetResult on the callback thread, not here.
            YFGWLock.CommandSemaphore.WaitOne();

            DownloadFirmDelegate downloadFirm = new DownloadFirmDelegate(accessor.DownloadFirm);
            // Delegate BeginInvoke runs accessor.DownloadFirm on a thread-pool thread and calls
            // Download_GetResult when it returns, with the delegate passed as AsyncState so the
            // callback can call EndInvoke.
            IAsyncResult iarDownloadFirm = downloadFirm.BeginInvoke(firmType, tsap_id, object_id, devList, BackBoneDevTag, LocalFirmFilePath, new AsyncCallback(Download_GetResult), downloadFirm);

            // Set after the async call has started and cleared again in Download_GetResult.
            GlobalSysData.isUpdatingFirmware = true;

            // Modal, so the code after it runs only once this window closes.
            WaittingWndWithRealProgress wndWaittingWithRealProgress = new WaittingWndWithRealProgress(true);
            wndWaittingWithRealProgress.ShowDialog();
            // Requests a refresh without waiting for the lock; if the callback still holds the
            // semaphore (it sleeps 2 s before releasing), the refresh gives up after 10 ms and the
            // next timer tick picks the change up.
            SendGetStatusCommend(firmType);
        }

        /// <summary>
        /// Check the firmware is 410 or not.
        /// </summary>
        /// <param name="firmType">Firmware type.</param>
        /// <returns>Return true or false.</returns>
        private bool Is410Firmware(MNTFirmType firmType)
        {
            // True only for backbone firmware whose first checked row is not a backbone router,
            // the same test CheckFirmwareSize uses to choose the larger size window.
            if ((firmType == MNTFirmType.FIRM_TYPE_BB) && (listViewDranotroBbDevFw.CheckedItems.Count > 0))
            {
                string devTag = GetDevTagByListViewItem(listViewDranotroBbDevFw.CheckedItems[0]);
                FwDownloadMgrData.FwDownloadMgrDevInforData mgrData = GetMgrDevInforDataByDevTag(devTag);
                if (mgrData.DevRole != MNTDevRoles.DEVICE_ROLE_NO_ROUTER_BACKBONE_ROUTER)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Send the getstatus making the late respond correct after 20s of every 'Invoke'.
        /// </summary>
        /// <param name="firmType">Firmware type.</param>
        private void SendGetStatusCommend(MNTFirmType firmType)
        {
            // Follow-up refreshes pass waitLock false, so they never block waiting for the command
            // semaphore; firmware types other than these three do nothing.
            switch (firmType)
            {
                case MNTFirmType.FIRM_TYPE_BB:
                    yfgwBbDevFw_Handle(true, false);
                    break;
                case MNTFirmType.FIRM_TYPE_ISA_RADIO:
                    isaRadioFw_Handle(true, false);
                    break;
                case MNTFirmType.FIRM_TYPE_SENSOR:
                    sensorBoardFw_Handle(true, false);
                    break;

            }
        }

        /// <summary>
        /// Get the result of the 'Invoke'.
        /// </summary>
        /// <param name="iar">The IAsyncResult.</param>
        private void Download_GetResult(IAsyncResult iar)
        {
            // Runs on a worker thread, not the UI thread; EndInvoke returns the accessor's result
            // code.
            DownloadFirmDelegate downloadFirm = (DownloadFirmDelegate)iar.AsyncState;
            int result = downloadFirm.EndInvoke(iar);

            //wait end of install process of FwFileServer 
            Thread.Sleep(2000);
            // Released only after the 2-second pause, so no other command or status query can
            // start during it.
            YFGWLock.CommandSemaphore.Release();

            CommonData.isOperationDone = true;

            // Cleared before the error is handled; the result code goes to MNTErrorHandler.handle
            // with flags true and false.
            GlobalSysData.isUpdatingFirmware = false;
            MNTErrorHandler.handle(result, true, false);
        }

        /// <summary>
        /// Add task to excecute the ApplyFirm with some paramter.
        /// </summary>
        /// <param name="firmType">The firm type.</param>
        /// <param name="devList">The resetdevData contains devTag list and subnetID.</param>
        /// <param name="BackBoneDevTag">String dev list.</param>
        private void ApplyFirm_Invoke(MNTFirmType firmType, List<CommonDef.ResetDevData> devList, List<string> BackBoneDevTag)
        {
            // Same pattern as DownloadFirm_Invoke: take the semaphore here, release it in
            // ApplyFirm_GetResult, show a modal wait window, then refresh the affected tab.
            YFGWLock.CommandSemaphore.WaitOne();
            ApplyFirmDelegate applyFirm = new ApplyFirmDelegate(accessor.ApplyFirm);
            IAsyncResult iarApplyFirm = applyFirm.BeginInvoke(firmType, devList, BackBoneDevTag, new AsyncCallback(ApplyFirm_GetResult), applyFirm);
            WaittingWnd waittingWnd = new WaittingWnd();
            waittingWnd.ShowDialog();
            // Runs only after the wait window closes; it refreshes without blocking on the lock.
            SendGetStatusCommend(firmType);
        }

        /// <summary>
        /// Get the result of the 'Invoke'.
        /// </summary>
        /// <param name="iar">The IAsyncResult.</param>
        private void ApplyFirm_GetResult(IAsyncResult iar)
        {
            ApplyFirmDelegate applyFirm = (ApplyFirmDelegate)iar.AsyncState;
            int result = applyFirm.EndInvoke(iar);

            // Unlike the download callback there is no pause before releasing the command
            // semaphore.
            YFGWLock.CommandSemaphore.Release();
            MNTErrorHandler.handle(result, true, false);
        }

        /// <summary>
        /// Send Error and Event Reset instruction.
        /// </summary>
        /// <param name="firmType">
        /// The task to downloadFirm.
        /// </param>
        /// <param name="devList">
        /// The list of devices(Devtag and subnetID),after reseted  all of the devices will be updated status if an error is accurred.
        /// </param>
        /// <param name="BackBoneDevTag">
        /// The list of devices(Devtag),after reseted 410,420&amp;421 will be updated status if an error is accurred.
        /// </param>
        private void CancelDownloading_Invoke(MNTFirmType firmType, List<CommonDef.ResetDevData> devList, List<string> BackBoneDevTag)
        {
            // Takes the command semaphore for the cancel command; CancelDownloading_GetResult
            // releases it once the accessor returns.
            YFGWLock.CommandSemaphore.WaitOne();
            CancelDownloadingDelegate stopFirm = new CancelDownloadingDelegate(accessor.CancelDownloading);
            IAsyncResult iarRstError = stopFirm.BeginInvoke(firmType, devList, BackBoneDevTag, new AsyncCallback(CancelDownloading_GetResult), stopFirm);
            WaittingWnd waittingWnd = new WaittingWnd();
            waittingWnd.ShowDialog();
            SendGetStatusCommend(firmType);
        }

        /// <summary>
        /// Get the result of the 'Invoke'.
        /// </summary>
        /// <param name="iar">The IAsyncResult.</param>
        private void CancelDownloading_GetResult(IAsyncResult iar)
        {
            CancelDownloadingDelegate rstError = (CancelDownloadingDelegate)iar.AsyncState;
            int result = rstError.EndInvoke(iar);

            // Releasing here lets the next command or status query proceed; the result code goes
            // to MNTErrorHandler.handle.
            YFGWLock.CommandSemaphore.Release();
            MNTErrorHandler.handle(result, true, false);
        }

        /// <summary>
        /// Add task to excecute the GetFirmDownloadStatus.
        /// </summary>
        /// <param name="firmType">The task to GetFirmDownloadStatus of the Device.</param>
        /// <param name="fwData">It will contains ISARFwData or SBFwData or BbDevFwData .</param>
        private void GetFirmDownloadStatus_Invoke(MNTFirmType firmType, ref FwDownloadMgrData fwData)
        {
            // The caller already holds the command semaphore; whichever callback runs releases it.
            GetFirmDownloadStatusDelegate getFirmSts = new GetFirmDownloadStatusDelegate(accessor.GetFirmDownloadStatus);

            // The three callbacks do the same thing; each writes the returned data into the fwData
            // field and releases the semaphore. Any other firmware type starts nothing, and the
            // semaphore would stay held.
            switch (firmType)
            {
                case MNTFirmType.FIRM_TYPE_ISA_RADIO:
                    getFirmSts.BeginInvoke(firmType, ref fwData, new AsyncCallback(GetISAFirmDownloadStatus_GetResult), getFirmSts);
                    break;
                case MNTFirmType.FIRM_TYPE_SENSOR:
                    getFirmSts.BeginInvoke(firmType, ref fwData, new AsyncCallback(GetSBFirmDownloadStatus_GetResult), getFirmSts);
                    break;
                case MNTFirmType.FIRM_TYPE_BB:
                    getFirmSts.BeginInvoke(firmType, ref fwData, new AsyncCallback(GetBBRFirmDownloadStatus_GetResult), getFirmSts);
                    break;
            }
        }

        /// <summary>
        /// Get the result of the GetISAFirmDownloadStatus 'Invoke'.
        /// </summary>
        /// <param name="iar">The IAsyncResult.</param>
        private void GetISAFirmDownloadStatus_GetResult(IAsyncResult iar)
        {
            GetFirmDownloadStatusDelegate getFirmSts = (GetFirmDownloadStatusDelegate)iar.AsyncState;
            // EndInvoke assigns the ref argument's final value to the fwData field, replacing the
            // tab lists from this worker thread.
            int result = getFirmSts.EndInvoke(ref fwData, iar);

            // This release is what unblocks the WaitOne in the *_Handle methods when they refresh
            // without a wait window.
            YFGWLock.CommandSemaphore.Release();
            MNTErrorHandler.handle(result, false, false);
        }

        /// <summary>
        /// Get the result of the GetSBFirmDownloadStatus 'Invoke'.
        /// </summary>
        /// <param name="iar">The IAsyncResult.</param>
        private void GetSBFirmDownloadStatus_GetResult(IAsyncResult iar)
        {
            GetFirmDownloadStatusDelegate getFirmSts = (GetFirmDownloadStatusDelegate)iar.AsyncState;
            int result = getFirmSts.EndInvoke(ref fwData, iar);

            YFGWLock.CommandSemaphore.Release();
            MNTErrorHandler.handle(result, false, false);
        }

        /// <summary>
        /// Get the result of the GetBBRFirmDownloadStatus 'Invoke'.
        /// </summary>
        /// <param name="iar">The IAsyncResult.</param>
        private void GetBBRFirmDownloadStatus_GetResult(IAsyncResult iar)
        {
            GetFirmDownloadStatusDelegate getFirmSts = (GetFirmDownloadStatusDelegate)iar.AsyncState;
            int result = getFirmSts.EndInvoke(ref fwData, iar);

            YFGWLock.CommandSemaphore.Release();
            MNTErrorHandler.handle(result, false, false);
        }

        /// <summary>
        /// Update Status data To DataBase By ListView.
        /// </summary>
        /// <param name="lv">Listview</param>
        private void UpdateStatusInDBByListView(ListView lv)
        {
            // Despite its name this writes nothing to a database; it sets each row's status text,
            // background color and progress bar value from fwData.
            foreach (ListViewItem item in lv.Items)
            {
                ProgressBar pb = (ProgressBar)item.Tag;
                if (null != pb)
                {
                    // Every row is first reset to a hidden bar and white background, so a color or
                    // bar from an earlier state never lingers.
                    pb.Visible = false;
                    item.BackColor = Color.White;
                    string devTag = GetDevTagByListViewItem(item);
                    FwDownloadMgrData.FwDownloadMgrDevInforData mgrData = GetMgrDevInforDataByDevTag(devTag);
                    // Set for every row before the status switch; a progress value outside the
                    // bar's 0–100 range makes the ProgressBar throw.
                    pb.Value = (int)mgrData.FwDLProgress;
                    // States not listed keep the enum name that was written when the row was
                    // built.
                    switch (mgrData.FirmStatus)
                    {
                        case MNTFirmwareStatus.INIT:
                            item.SubItems[5].Text = GetStatusStringForInit(mgrData);
                            break;
                        case MNTFirmwareStatus.DOWNLOAD_TO_YFGW_COMPLETE:
                            item.SubItems[5].Text = "Waiting for download to complete";
                            break;
                        case MNTFirmwareStatus.ON_GOING:
                            // ON_GOING rows keep the enum name as text and show the bar over it,
                            // but only when the row lies in the visible area.
                            SetProgressBarVisible(pb, item);
                            break;
                        case MNTFirmwareStatus.COMPLETE:
                            item.SubItems[5].Text = "Download completed.";
                            item.BackColor = Color.Yellow;
                            break;
                        case MNTFirmwareStatus.RESIP:
                            item.SubItems[5].Text = "Waiting";
                            break;
                        case MNTFirmwareStatus.DL_FAIL_END:
                            item.SubItems[5].Text = GetStatusStringForFinal(mgrData, false);
                            // A failed end state is colored red only when the text is exactly
                            // "Download failed"; texts such as "Can't Detect" or a join summary
                            // stay white.
                            if (item.SubItems[5].Text == "Download failed")
                            {
                                item.BackColor = Color.Red;
                            }
                            break;
                        case MNTFirmwareStatus.DL_SUCCESS_END:
                            item.SubItems[5].Text = GetStatusStringForFinal(mgrData, true);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Get the join status string of the eixsting devices. 
        /// </summary>
        /// <param name="mgrData">Firmware management data.</param>
        /// <returns>Return the join status string.</returns>
        private string GetStatusStringForInit(FwDownloadMgrData.FwDownloadMgrDevInforData mgrData)
        {
            string statusString = "";

            // Backbone routers count as detected only when their join status is JOINED_NO_PATH.
            switch (mgrData.DevRole)
            {
                case MNTDevRoles.DEVICE_ROLE_NO_ROUTER_BACKBONE_ROUTER:
                    if (mgrData.JoinStatus == MNTDevJoinStatus.JOIN_STS_JOINED_NO_PATH)
                    {
                        statusString = ShowInforForBBRYfgwDetect;
                    }
                    else
                    {
                        statusString = ShowInforForBBRYfgwDisDetect;
                    }
                    break;
                case MNTDevRoles.DEVICE_ROLE_GATEWAY:
                case MNTDevRoles.DEVICE_ROLE_SYSTEM_MANAGER:
                case MNTDevRoles.DEVICE_ROLE_GATEWAY_SYSTEM_MANAGER:
                    // Gateway and system-manager roles count as detected only when a YFGW entry
                    // exists and its YFGWStatus is 0.
                    YFGWData yfgwData = GraphicCommonMethod.GetYFGWByTag(mgrData.DevTag, data);
                    if (null == yfgwData || yfgwData.General.YFGWStatus != 0)
                    {
                        statusString = ShowInforForBBRYfgwDisDetect;
                    }
                    else
                    {
                        statusString = ShowInforForBBRYfgwDetect;
                    }
                    break;
                default:
                    // All other roles show the judged join status with the join count, for example
                    // "Full join(3)".
                    statusString = String.Format("{0}({1})", StatusJudge.JoinStatusJudge(mgrData.JoinStatus), mgrData.JoinCount);
                    break;
            }
            return statusString;
        }

        /// <summary>
        /// Get the download result string of the exist device. 
        /// </summary>
        /// <param name="mgrData">Firmware management data.</param>
        /// <param name="dlResultFlag">Download result.</param>
        /// <returns>Return the download result string.</returns>
        private string GetStatusStringForFinal(FwDownloadMgrData.FwDownloadMgrDevInforData mgrData, bool dlResultFlag)
        {
            string statusString = "";

            // Failed or successful end states become "Download failed" or "Apply command was
            // sent." only when the device is reachable; otherwise the detection or join text
            // appears instead.
            switch (mgrData.DevRole)
            {
                case MNTDevRoles.DEVICE_ROLE_NO_ROUTER_BACKBONE_ROUTER:
                    if (mgrData.JoinStatus == MNTDevJoinStatus.JOIN_STS_JOINED_NO_PATH)
                    {
                        if (dlResultFlag)
                        {
                            statusString = "Apply command was sent.";
                        }
                        else
                        {
                            statusString = "Download failed";
                        }
                    }
                    else
                    {
                        statusString = ShowInforForBBRYfgwDisDetect;
                    }
                    break;
                case MNTDevRoles.DEVICE_ROLE_GATEWAY:
                case MNTDevRoles.DEVICE_ROLE_SYSTEM_MANAGER:
                case MNTDevRoles.DEVICE_ROLE_GATEWAY_SYSTEM_MANAGER:
                    YFGWData yfgwData = GraphicCommonMethod.GetYFGWByTag(mgrData.DevTag, data);
                    // Gateway-type roles need all three: a YFGW entry, YFGWStatus 0 and join
                    // status JOINED_NO_PATH; failing any one gives "Can't Detect".
                    if (null == yfgwData || yfgwData.General.YFGWStatus != 0 ||
                        mgrData.JoinStatus != MNTDevJoinStatus.JOIN_STS_JOINED_NO_PATH)
                    {
                        statusString = ShowInforForBBRYfgwDisDetect;
                    }
                    else if (dlResultFlag)
                    {
                        statusString = "Apply command was sent.";
                    }
                    else
                    {
                        statusString = "Download failed";
                    }
                    break;
                // IO and router roles report the result only at JOINED_NO_PATH; otherwise they
                // show the join summary, the same text as roles not listed.
                case MNTDevRoles.DEVICE_ROLE_IO:
                case MNTDevRoles.DEVICE_ROLE_ROUTER:
                case MNTDevRoles.DEVICE_ROLE_IO_ROUTER:
                    if (mgrData.JoinStatus == MNTDevJoinStatus.JOIN_STS_JOINED_NO_PATH)
                    {
                        if (dlResultFlag)
                        {
                            statusString = "Apply command was sent.";
                        }
                        else
                        {
                            statusString = "Download failed";
                        }
                    }
                    else
                    {
                        statusString = String.Format("{0}({1})", StatusJudge.JoinStatusJudge(mgrData.JoinStatus), mgrData.JoinCount);
                    }
                    break;
                default:
                    statusString = String.Format("{0}({1})", StatusJudge.JoinStatusJudge(mgrData.JoinStatus), mgrData.JoinCount);
                    break;
            }
            return statusString;
        }

        /// <summary>
        /// Get FwDownloadMgrDevInforData by device tag.
        /// </summary>
        /// <param name="devTag">Device tag.</param>
        /// <returns>Return FwDownloadMgrData.FwDownloadMgrDevInforData.</returns>
        private FwDownloadMgrData.FwDownloadMgrDevInforData GetMgrDevInforDataByDevTag(string devTag)
        {
            // Falls back to a freshly created entry when the list is null, the tag is not found or
            // an exception occurs, so callers always get an object to read.
            FwDownloadMgrData.FwDownloadMgrDevInforData mgrData = new FwDownloadMgrData.FwDownloadMgrDevInforData();

            try
            {
                // Searches the list of the tab in currentSelectListView, not necessarily the list
                // view the caller is working on.
                List<FwDownloadMgrData.FwDownloadMgrDevInforData> mgrList = GetMgrListInLocalData();
                if (mgrList != null)
                {
                    foreach (FwDownloadMgrData.FwDownloadMgrDevInforData item in mgrList)
                    {
                        // Exact, case-sensitive match on the bare tag; callers pass tags already
                        // stripped of any working-mode suffix, and the first match wins.
                        if (item.DevTag == devTag)
                        {
                            mgrData = item;
                            break;
                        }
                    }
                }
                return mgrData;
            }
            catch (Exception e)
            {
                // Exceptions are logged with a stack trace and the fallback entry is returned, so
                // a lookup never throws to its caller.
                Logger.Putlog(String.Concat("Exception in ", MethodInfo.GetCurrentMethod()), LogLevel.ERROR);
                Logger.Putlog(e.Message, LogLevel.ERROR);
                Logger.Putlog(e.StackTrace, LogLevel.ERROR);
                return mgrData;
            }
        }

        /// <summary>
        /// According to currentSelectedListView,return corresponding mgrList of LocalData
        /// </summary>
        /// <returns></returns>
        private List<FwDownloadMgrData.FwDownloadMgrDevInforData> GetMgrListInLocalData()
        {
            // Any list view other than the radio and sensor lists, including the placeholder set
            // before the constructor runs, maps to the backbone list.
            if (currentSelectListView == listViewISARadioFw)
            {
                return fwData.ISARadioFwList;
            }
            if (currentSelectListView == listViewSensorBoardFw)
            {
                return fwData.SensorBoardFwList;
            }
            else
            {
                return fwData.DranotroBbDevFwList;
            }
        }

        /// <summary>
        /// Radio cancel targets the checked devices grouped by subnet; with nothing checked no
        /// command is sent and the semaphore is not taken.
        /// </summary>
        private void OnButtonCancelDownloadI_Click(object sender, EventArgs e)
        {
            List<CommonDef.ResetDevData> dlList = GetDownloadDevList(listViewISARadioFw);
            if (dlList.Count > 0)
            {
                CancelDownloading_Invoke(MNTFirmType.FIRM_TYPE_ISA_RADIO, dlList, new List<String>());
            }
        }

        private void OnButtonCancelDownloadS_Click(object sender, EventArgs e)
        {
            List<CommonDef.ResetDevData> dlList = GetDownloadDevList(listViewSensorBoardFw);
            if (dlList.Count > 0)
            {
                CancelDownloading_Invoke(MNTFirmType.FIRM_TYPE_SENSOR, dlList, new List<String>());
            }
        }

        /// <summary>
        /// Backbone cancel sends tags only, with an empty subnet-grouped list.
        /// </summary>
        private void OnButtonCancelDownloadY_Click(object sender, EventArgs e)
        {
            List<string> dlList = GetDownloadBackboneList(listViewDranotroBbDevFw);
            if (dlList.Count > 0)
            {
                CancelDownloading_Invoke(MNTFirmType.FIRM_TYPE_BB, new List<CommonDef.ResetDevData>(), dlList);
            }
        }

        /// <summary>
        /// Radio apply uses the same subnet grouping as the download, built from the current
        /// checks.
        /// </summary>
        private void OnButtonApplyI_Click(object sender, EventArgs e)
        {
            List<CommonDef.ResetDevData> dlList = GetDownloadDevList(listViewISARadioFw);
            if (dlList.Count > 0)
            {
                ApplyFirm_Invoke(MNTFirmType.FIRM_TYPE_ISA_RADIO, dlList, new List<String>());
            }
        }

        private void OnButtonApplyS_Click(object sender, EventArgs e)
        {
            List<CommonDef.ResetDevData> dlList = GetDownloadDevList(listViewSensorBoardFw);
            if (dlList.Count > 0)
            {
                ApplyFirm_Invoke(MNTFirmType.FIRM_TYPE_SENSOR, dlList, new List<String>());
            }
        }

        /// <summary>
        /// Backbone apply may first show a warning that depends on each target YFGW's working mode.
        /// </summary>
        private void OnButtonApplyY_Click(object sender, EventArgs e)
        {
            List<string> dlList = GetDownloadBackboneList(listViewDranotroBbDevFw);
            if (dlList.Count > 0)
            {
                // A single space means "no warning"; GetWarMsgForApply410 replaces it only when a
                // target is active or on standby.
                string warMsg = " ";
                GetWarMsgForApply410(dlList, ref warMsg);
                if (warMsg != " ")
                {
                    if (YFGWMessageBox.Show(MessageType.QUESTION_OK_CANCEL, warMsg) == DialogResult.OK)
                    {
                        ApplyFirm_Invoke(MNTFirmType.FIRM_TYPE_BB, new List<CommonDef.ResetDevData>(), dlList);
                    }
                }
                else
                {
                    ApplyFirm_Invoke(MNTFirmType.FIRM_TYPE_BB, new List<CommonDef.ResetDevData>(), dlList);
                }
            }
        }

        /// <summary>
        /// Get the warning message when apply firmware to the 410 device.
        /// </summary>
        /// <param name="applyDevList">Firmware apply device.</param>
        /// <param name="warMsg">Warning message.</param>
        private void GetWarMsgForApply410(List<string> applyDevList, ref string warMsg)
        {
            // Devices without a YFGW entry, or in any other working mode, leave the message
            // unchanged.
            foreach (var item in applyDevList)
            {
                YFGWData yfgw = GraphicCommonMethod.GetYFGWByTag(item, data);
                if (null != yfgw)
                {
                    if (yfgw.General.YFGWWorkingMode == MNTYFGWWorkingModes.YFGWWorkingMode_Current)
                    {
                        // An active device wins and ends the scan; for example [standby, active]
                        // and [active, standby] both give the toggle-mode message.
                        warMsg = MNTErrorHandler.GetErrorString((int)YFGW_ERR_CODE.YFGW_ERR_WMSG_TOGGLE_GW_MODE);
                        break;
                    }
                    else if (yfgw.General.YFGWWorkingMode == MNTYFGWWorkingModes.YFGWWorkingMode_Standby)
                    {
                        // A standby device sets its message but the scan continues, so a later
                        // active device can still replace it.
                        warMsg = MNTErrorHandler.GetErrorString((int)YFGW_ERR_CODE.YFGW_ERR_WMSG_APPLY_FIRMWARE_410_420_STANDBY);
                    }
                }
            }
        }

        /// <summary>
        /// Draw listview about color. 
        /// </summary>
        /// <param name="sender">This object will contain reference to the object which raised the event.</param>
        /// <param name="e">This object will contain data related to the event.</param>
        private void OnListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Draw item edge
            e.DrawDefault = true;

            // Draws the row with default painting, then moves the progress bar to follow scrolling
            // and column resizing, because the bar is a child control and does not move with the
            // drawn cell.
            ListViewItem item = e.Item;

            // Null for rows drawn before UpdateProgressBarByListView has linked a bar to them.
            ProgressBar pb = (ProgressBar)item.Tag;
            if (null != pb)
            {
                // Uses the same 3-pixel and 1-pixel insets as UpdateProgressBarByListView, so both
                // place the bar in the same spot.
                pb.Size = new Size(item.SubItems[5].Bounds.Size.Width - 6, item.SubItems[5].Bounds.Size.Height - 2);
                pb.Location = new Point(item.SubItems[5].Bounds.Location.X + 3, item.SubItems[5].Bounds.Location.Y + 1);
                SetProgressBarVisible(pb, item);
            }
        }

        /// <summary>
        /// Check the progress bar is 'ON_GOING' or not.
        /// </summary>
        /// <param name="bar">Progress bar.</param>
        /// <param name="item">Device item.</param>
        private void SetProgressBarVisible(ProgressBar bar, ListViewItem item)
        {
            // Only ever shows a bar; hiding happens in UpdateStatusInDBByListView when the next
            // refresh resets every row.
            if (null != item && item.ListView.TopItem != null)
            {
                string devTag = GetDevTagByListViewItem(item);
                if (GetMgrDevInforDataByDevTag(devTag).FirmStatus == MNTFirmwareStatus.ON_GOING)
                {
                    int columnWidth = 0;
                    // The top edge of the first visible row marks the lowest Y a bar may have and
                    // still be shown; bars above it would sit over the column headers.
                    int rowHeight = item.ListView.TopItem.Bounds.Top;
                    int listViewHeight = item.ListView.Height;
                    // Example: the designer widths 40+120+160+115+120+220 add up to 775, less than
                    // the 800-pixel list, so no scrollbar height is subtracted; widening columns
                    // past 800 subtracts it.
                    foreach (ColumnHeader columnHeader in item.ListView.Columns)
                    {
                        columnWidth += columnHeader.Width;
                    }
                    if (columnWidth > item.ListView.Width)
                    {
                        listViewHeight -= SystemInformation.HorizontalScrollBarHeight;
                    }
                    // A bar is shown only if its top lies between the first visible row's top and
                    // the usable height; otherwise its visibility is left as it is.
                    if (bar.Location.Y >= rowHeight)
                    {
                        if (bar.Location.Y < listViewHeight)
                        {
                            bar.Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// OnListViewISARadioFw_DrawColumnHeader.
        /// </summary>
        /// <param name="sender">This object will contain reference to the object which raised the event.</param>
        /// <param name="e">This object will contain data related to the event.</param>
        private void OnListViewISARadioFw_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // The designer sets OwnerDraw on all three lists, so without DrawDefault the headers,
            // like the cells in the handler below, would not be painted.
            e.DrawDefault = true;
        }

        /// <summary>
        /// OnListViewISARadioFw_DrawSubItem.
        /// </summary>
        /// <param name="sender">This object will contain reference to the object which raised the event.</param>
        /// <param name="e">This object will contain data related to the event.</param>
        private void OnListViewISARadioFw_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }


        /// <summary>
        /// currentSelectListView is switched before refreshing, because every tag lookup during the
        /// rebuild reads the list it selects.
        /// </summary>
        private void OnTabControlFWDLM_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControlFWDLM.SelectedIndex)
            {
                case 0:
                    // Tab changes refresh with waitLock true, so they block until any running
                    // command finishes and show wait windows.
                    currentSelectListView = listViewISARadioFw;
                    isaRadioFw_Handle(true, true);
                    break;
                case 1:
                    currentSelectListView = listViewSensorBoardFw;
                    sensorBoardFw_Handle(true, true);
                    break;
                case 2:
                    currentSelectListView = listViewDranotroBbDevFw;
                    yfgwBbDevFw_Handle(true, true);
                    break;
            }
        }

        /// <summary>
        /// refresh of button and listview information
        /// </summary>
        private void isaRadioFw_Handle(bool dispWaitWnd, bool waitLock)
        {
            // Skips the whole refresh if another refresh still holds FirmwareDataSemaphore after
            // 100 ms, for example a timer tick arriving while a modal wait window is open.
            if (YFGWLock.FirmwareDataSemaphore.WaitOne(100, true))
            {
                try
                {
                    // With waitLock true a wait window is shown before the command semaphore is
                    // acquired.
                    if (waitLock)
                    {
                        WaittingWnd waittingWnd = new WaittingWnd();
                        waittingWnd.ShowDialog();
                    }
                    // With waitLock true this blocks until the command semaphore is free, and the
                    // 10 ms try is skipped by short-circuit; with false only the 10 ms try is
                    // made, and if it fails nothing is refreshed.
                    if ((waitLock && YFGWLock.CommandSemaphore.WaitOne()) || YFGWLock.CommandSemaphore.WaitOne(10, true))
                    {
                        // The acquired semaphore is passed on to the status query and released by
                        // its callback; when offline it is released below instead.
                        if (GlobalSysData.isOnline)
                        {
                            GetFirmDownloadStatus_Invoke(MNTFirmType.FIRM_TYPE_ISA_RADIO, ref fwData);
                            // With dispWaitWnd true a modal wait window is shown and the semaphore
                            // is not touched here.
                            if (dispWaitWnd)
                            {
                                WaittingWnd wndWaittingTime = new WaittingWnd();
                                wndWaittingTime.ShowDialog();
                            }
                            else
                            {
                                // Blocks the UI thread until the status callback releases the
                                // semaphore, then returns it at once, so the rebuild below reads
                                // the newly returned data.
                                if (YFGWLock.CommandSemaphore.WaitOne())
                                {
                                    YFGWLock.CommandSemaphore.Release();
                                }
                            }
                            // The rebuild runs only when online; offline refreshes leave the tab
                            // as it was.
                            UpdateGUIByListView(listViewISARadioFw);
                        }
                        else
                        {
                            // No query was started, so nothing else would release the semaphore
                            // taken above.
                            YFGWLock.CommandSemaphore.Release();
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Putlog(String.Concat("Exception in ", MethodInfo.GetCurrentMethod()), LogLevel.ERROR);
                    Logger.Putlog(e.Message, LogLevel.ERROR);
                    Logger.Putlog(e.StackTrace, LogLevel.ERROR);
                }
                finally
                {
                    // Released on every path, including after a logged exception, so later
                    // refreshes are not blocked for good.
                    YFGWLock.FirmwareDataSemaphore.Release();
                }
            }
        }
        /// <summary>
        /// refresh of button and listview information
        /// </summary>
        /// <param name="needWait"></param>
        private void sensorBoardFw_Handle(bool needWait, bool waitLock)
        {
            // Same steps as isaRadioFw_Handle for the sensor tab; needWait plays the role of
            // dispWaitWnd.
            if (YFGWLock.FirmwareDataSemaphore.WaitOne(100, true))
            {
                try
                {
                    if (waitLock)
                    {
                        WaittingWnd waittingWnd = new WaittingWnd();
                        waittingWnd.ShowDialog();
                    }
                    // && binds tighter than ||, so this condition behaves exactly like the
                    // parenthesized one in isaRadioFw_Handle.
                    if (waitLock && YFGWLock.CommandSemaphore.WaitOne() || YFGWLock.CommandSemaphore.WaitOne(10, true))
                    {
                        if (GlobalSysData.isOnline)
                        {
                            GetFirmDownloadStatus_Invoke(MNTFirmType.FIRM_TYPE_SENSOR, ref fwData);
                            if (needWait)
                            {
                                WaittingWnd wndWaittingTime = new WaittingWnd();
                                wndWaittingTime.ShowDialog();
                            }
                            else
                            {
                                if (YFGWLock.CommandSemaphore.WaitOne())
                                {
                                    YFGWLock.CommandSemaphore.Release();
                                }
                            }
                            UpdateGUIByListView(listViewSensorBoardFw);
                        }
                        else
                        {
                            YFGWLock.CommandSemaphore.Release();
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Putlog(String.Concat("Exception in ", MethodInfo.GetCurrentMethod()), LogLevel.ERROR);
                    Logger.Putlog(e.Message, LogLevel.ERROR);
                    Logger.Putlog(e.StackTrace, LogLevel.ERROR);
                }
                finally
                {
                    YFGWLock.FirmwareDataSemaphore.Release();
                }
            }
        }

        /// <summary>
        /// refresh of button and listview information
        /// </summary>
        /// <param name="needWait"></param>
        private void yfgwBbDevFw_Handle(bool needWait, bool waitLock)
        {
            // Same steps for the backbone tab; the rebuild adds the working-mode suffixes to tags
            // shown on this tab.
            if (YFGWLock.FirmwareDataSemaphore.WaitOne(100, true))
            {
                try
                {
                    if (waitLock)
                    {
                        WaittingWnd waittingWnd = new WaittingWnd();
                        waittingWnd.ShowDialog();
                    }
                    if (waitLock && YFGWLock.CommandSemaphore.WaitOne() || YFGWLock.CommandSemaphore.WaitOne(10, true))
                    {
                        if (GlobalSysData.isOnline)
                        {
                            GetFirmDownloadStatus_Invoke(MNTFirmType.FIRM_TYPE_BB, ref fwData);
                            if (needWait)
                            {
                                WaittingWnd wndWaittingTime = new WaittingWnd();
                                wndWaittingTime.ShowDialog();
                            }
                            else
                            {
                                if (YFGWLock.CommandSemaphore.WaitOne())
                                {
                                    YFGWLock.CommandSemaphore.Release();
                                }
                            }
                            UpdateGUIByListView(listViewDranotroBbDevFw);
                        }
                        else
                        {
                            YFGWLock.CommandSemaphore.Release();
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Putlog(String.Concat("Exception in ", MethodInfo.GetCurrentMethod()), LogLevel.ERROR);
                    Logger.Putlog(e.Message, LogLevel.ERROR);
                    Logger.Putlog(e.StackTrace, LogLevel.ERROR);
                }
                finally
                {
                    YFGWLock.FirmwareDataSemaphore.Release();
                }
            }
        }

        /// <summary>
        /// Send GetDownloadFirmStatus for refreshing the listview every 10s.
        /// </summary>
        /// <param name="sender">Reference to the timer.</param>
        /// <param name="e">Event params.</param>
        private void OnTimerFirmware_Tick(object sender, EventArgs e)
        {
            // Ticks do nothing while offline; online, only the visible tab is refreshed, without
            // wait windows and without blocking for the command semaphore.
            if (GlobalSysData.isOnline)
            {
                switch (tabControlFWDLM.SelectedIndex)
                {
                    case 0:
                        isaRadioFw_Handle(false, false);
                        break;
                    case 1:
                        sensorBoardFw_Handle(false, false);
                        break;
                    case 2:
                        yfgwBbDevFw_Handle(false, false);
                        break;
                }
            }
        }

        /// <summary>
        /// UI: SelectAll => All Radio checkbox in the listview.
        /// </summary>
        /// <param name="sender">Reference to the main checkbox.</param>
        /// <param name="e">All the checkbox of the listview will also trigger the event.</param>
        private void OnCheckBoxAllCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Set for the whole handler so the ItemChecked event raised for each row skips its own
            // work; the shared list and buttons are updated once below.
            lockCheckBoxAll = true;
            // Skips state changes made from code by branchCheck, so they are not pushed back onto
            // every row.
            if (!lockLvItemCheck)
            {
                CheckBox cb = (CheckBox)sender;
                // Matches by the checkbox's Name. Clicking a master that shows Indeterminate,
                // whose Checked is true, makes it Unchecked and so unchecks every row.
                if (cb.Name == checkBoxISARadioFw.Name)
                {
                    generalCheck(cb, listViewISARadioFw);
                    UpdateDevCheckStatusList(devISARFwCheckStatus, listViewISARadioFw);
                    SetButtonONByListView(listViewISARadioFw);
                }
                else if (cb.Name == checkBoxSensorBoardFw.Name)
                {
                    generalCheck(cb, listViewSensorBoardFw);
                    UpdateDevCheckStatusList(devSBFwCheckStatus, listViewSensorBoardFw);
                    SetButtonONByListView(listViewSensorBoardFw);
                }
                else if (cb.Name == checkBoxDranotroBbDevFw.Name)
                {
                    generalCheck(cb, listViewDranotroBbDevFw);
                    UpdateDevCheckStatusList(devBbDevFwCheckStatus, listViewDranotroBbDevFw);
                    SetButtonONByListView(listViewDranotroBbDevFw);
                }
            }
            lockCheckBoxAll = false;
        }



        private void OnFwDownloadMgr_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops polling so that no tick runs refreshes for a closed form.
            timerFirmware.Stop();
        }

        #endregion

        #region Delegates
        /// <summary>
        /// Asynchronous call of the firmware apply command.
        /// </summary>
        private delegate int ApplyFirmDelegate(MNTFirmType firmType, List<CommonDef.ResetDevData> devList, List<string> BackBoneDevTag);

        /// <summary>
        /// Asynchronous call of the download cancel command.
        /// </summary>
        private delegate int CancelDownloadingDelegate(MNTFirmType firmType, List<CommonDef.ResetDevData> devList, List<string> BackBoneDevTag);

        /// <summary>
        /// Asynchronous call of the firmware download command.
        /// </summary>
        private delegate int DownloadFirmDelegate(MNTFirmType firmType, ushort tsap_id, ushort object_id, List<CommonDef.ResetDevData> devList, List<string> BackBoneDevTag, string LocalFirmFilePath);

        /// <summary>
        /// Asynchronous call of the download status query.
        /// </summary>
        private delegate int GetFirmDownloadStatusDelegate(MNTFirmType firmType, ref FwDownloadMgrData fwData);
        #endregion

    }
}
