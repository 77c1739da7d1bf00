/*
 * Shows each network's radio transmission status in a checkable list and lets the user prohibit or
 * allow transmission for the checked networks. The constructor runs Update_Handle once and then
 * starts a timer that repeats it. While online, Update_Handle saves the checked network IDs,
 * fetches fresh data through the accessor, rebuilds the rows and re-checks the saved IDs. The
 * header check box and the row checks mirror each other through two reentrancy flags, and check
 * changes recompute which action button is enabled from the status text in column 2. Accessor
 * calls start with delegate BeginInvoke under YFGWLock.CommandSemaphore, and each completion
 * callback releases the permit its caller took.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Threading;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <seealso cref="System.Windows.Forms.Form" />
    public partial class ProhibitRadioTransmission : Form
    {
        /// <summary>
        /// Signatures match the accessor's GetProhibitRadioTransmissionData and RadioSilenceSet, so
        /// those calls can be started with BeginInvoke and finished with EndInvoke in the
        /// callbacks.
        /// </summary>
        private delegate int GetRadioTransmissionDataDelegate(ref RadioTransmissionData rtData);
        private delegate int RadioSilenceSetDelegate(bool bProhibit, List<ushort> changedNetworkIDList);

        /// <summary>
        /// Source of BBRList, which CheckNetworkBBRIFType reads to classify each network's backbone
        /// routers before a prohibit.
        /// </summary>
        private LocalData localData;
        private MNTAccessor accessor;

        /// <summary>
        /// Written back by EndInvoke in GetProhibitStatus_GetResult and read by UpdateForm. The
        /// constructor gives it an empty list so UpdateForm has something to iterate before any
        /// fetch.
        /// </summary>
        private RadioTransmissionData radioTransData;
        
        /// <summary>
        /// Network IDs the user checked, kept across row rebuilds. BackupCheckStatus syncs it from
        /// the rows, and RestoreCheckStatus re-applies it after UpdateForm clears them.
        /// </summary>
        private List<ushort> checkedNetworkIDList = new List<ushort>();

        /// <summary>
        /// True only while the constructor runs. GetProhibitStatus_GetResult passes its value at
        /// callback time to MNTErrorHandler.handle.
        /// </summary>
        private bool isInitStage = true;

        /// <summary>
        /// Reentrancy flags. The _G flag is held while the header check box pushes its state to the
        /// rows, and the _B flag while a row change updates the header. The opposite-direction
        /// update returns early when a flag is set, so a change never echoes back to its source.
        /// </summary>
        private bool checkBoxLock_G;
        private bool checkBoxLock_B;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProhibitRadioTransmission" /> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="mntAccessor">The MNT accessor.</param>
        public ProhibitRadioTransmission(LocalData data, MNTAccessor mntAccessor)
        {
            InitializeComponent();

            try
            {
                // Set before the first refresh so that errors from the initial fetch are reported
                // with the init flag.
                this.isInitStage = true;
                this.localData = data;
                this.accessor = mntAccessor;

                this.radioTransData = new RadioTransmissionData();

                this.radioTransData.RadioTransmissionList = new List<RadioTransmissionData.RadioTransmissionNetworkData>();

                // Sorts on column 1, the Network ID column. The one-element flag array pairs with
                // that column in ListViewFunc.SortByColumn.
                int[] cols = {1};
                bool[] cokIntFlag = { true };
                ListViewFunc.SortByColumn(cols, this.listviewNetRadioTransmission, cokIntFlag);

                // The first refresh happens here, before the timer starts, so the list is already
                // filled when the dialog opens. The timer then repeats it at its 10000 ms
                // interval.
                this.Update_Handle();

                this.refreshTimer.Start();

                this.isInitStage = false;
            }
            catch (Exception exp)
            {
                // Any failure during setup is logged and swallowed, leaving the form open with
                // whatever state was reached.
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Updates the handle.
        /// </summary>
        private void Update_Handle()
        {
            try
            {
                // When offline nothing is touched, so the rows and checks from the last successful
                // refresh stay visible.
                if (GlobalSysData.isOnline)
                {
                    // The order matters. Checks are saved before UpdateForm clears the rows and
                    // re-applied afterwards; otherwise every refresh would drop the user's
                    // selection.
                    this.BackupCheckStatus();
                    this.GetProhibitStatus_Invoke();
                    this.UpdateForm();
                    this.RestoreCheckStatus();
                }
            }
            catch (Exception exp)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Gets the prohibit status asynchronous.
        /// </summary>
        private void GetProhibitStatus_Invoke()
        {
            // Takes a command permit, which GetProhibitStatus_GetResult returns once the accessor
            // call ends.
            if (true == YFGWLock.CommandSemaphore.WaitOne())
            {
                GetRadioTransmissionDataDelegate func = this.accessor.GetProhibitRadioTransmissionData;
                // The ref field is handed to BeginInvoke, but radioTransData only changes when
                // EndInvoke copies the result back in the callback.
                IAsyncResult iar = func.BeginInvoke(ref this.radioTransData, this.GetProhibitStatus_GetResult, func);
                // This second wait cannot be met by the permit this thread already holds. With a
                // single-permit semaphore it blocks until the callback releases, then hands the
                // permit straight back. That makes the fetch effectively synchronous, so
                // UpdateForm reads the new data.
                if (true == YFGWLock.CommandSemaphore.WaitOne())
                {
                    YFGWLock.CommandSemaphore.Release();
                }
            }
        }
        
        private void GetProhibitStatus_GetResult(IAsyncResult iar)
        {
            // Runs on the callback thread. EndInvoke stores the fetched data into radioTransData
            // and yields the accessor's error code.
            int errorCode = ((GetRadioTransmissionDataDelegate) iar.AsyncState).EndInvoke(ref this.radioTransData, iar);

            // Released before error handling, so the thread waiting in GetProhibitStatus_Invoke
            // wakes regardless of what the handler does.
            YFGWLock.CommandSemaphore.Release();

            MNTErrorHandler.handle(errorCode, this.isInitStage, false);
        }

        /// <summary>
        /// Updates the form.
        /// </summary>
        private void UpdateForm()
        {
            this.listviewNetRadioTransmission.BeginUpdate();

            // Saves the scroll position so the rebuild does not jump back to the top.
            int topItemIndex = 0;
            if (this.listviewNetRadioTransmission.TopItem != null)
            {
                topItemIndex = this.listviewNetRadioTransmission.TopItem.Index;
            }

            this.listviewNetRadioTransmission.Items.Clear();

            // Rebuilt rows start unchecked, so both buttons stay off until a check change runs
            // UpdateButtonState.
            this.buttonAllow.Enabled = false;
            this.buttonProhibit.Enabled = false;

            List<RadioTransmissionData.RadioTransmissionNetworkData> netData = this.radioTransData.RadioTransmissionList;
            if (netData != null)
            {
                try
                {
                    foreach (RadioTransmissionData.RadioTransmissionNetworkData item in netData)
                    {
                        // Column 0 holds only the check box. Column 1 holds the network ID as
                        // decimal text, which GetNetworkIDByListViewItem parses back. Column 2
                        // holds the status text that the IsButton…Enabled checks read back.
                        string[] tmpItem =
                        {
                            " ",
                            item.usNetworkID.ToString(),
                            MNTStringFunc.GetStringFromRFStatus(item.radioTransmission)
                        };

                        // An exception while building rows is logged, and the rows added so far
                        // are kept.
                        this.listviewNetRadioTransmission.Items.Add(ListViewFunc.CreateItem(tmpItem));
                    }
                }
                catch (Exception exp)
                {
                    Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                    Logger.Putlog(exp.Message, LogLevel.ERROR);
                    Logger.Putlog(exp.StackTrace, LogLevel.ERROR);
                }
            }

            // Restores the old top row only if it still exists. For example, with 40 rows and top
            // index 25, the code scrolls to row 39 and then sets TopItem to row 25. If the list
            // shrank to 20 rows, the view is left where the rebuild put it.
            if (topItemIndex < this.listviewNetRadioTransmission.Items.Count)
            {
                this.listviewNetRadioTransmission.EnsureVisible(this.listviewNetRadioTransmission.Items.Count - 1);
                this.listviewNetRadioTransmission.TopItem = this.listviewNetRadioTransmission.Items[topItemIndex];
                this.listviewNetRadioTransmission.TopItem = this.listviewNetRadioTransmission.Items[topItemIndex];
            }

            this.listviewNetRadioTransmission.EndUpdate();
        }

        /// <summary>
        /// Updates the state of the button.
        /// </summary>
        private void UpdateButtonState()
        {
            // Prohibit and Allow are judged separately, so with mixed statuses both can be off. A
            // checked row in RTS_SHALLOW satisfies both.
            this.buttonProhibit.Enabled = this.IsButtonProhibitEnabled();
            this.buttonAllow.Enabled = this.IsButtonAllowEnabled();
        }

        /// <summary>
        /// Determines whether [is button allow enabled].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is button allow enabled]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsButtonAllowEnabled()
        {
            // Starts true and is cleared when nothing is checked or when any checked row's status
            // is outside TRANING, RTS_SHALLOW and PROHIBIT. Example: with rows in PROHIBIT and
            // ALLOW checked, the result is false. If parsing throws, the exception is logged and
            // the value reached so far is returned.
            bool isOK = true;
            ListView listview = listviewNetRadioTransmission;

            try
            {
                if (listview.CheckedItems.Count > 0)
                {
                    foreach (ListViewItem item in listview.CheckedItems)
                    {
                        // The status comes from the row's displayed text, so rows that
                        // SetCheckedNetworkWaiting rewrote are judged by that text until the next
                        // refresh.
                        RFStatus enRfStatus = MNTStringFunc.GetRFStatusFromString(item.SubItems[2].Text);
                        if (RFStatus.YFGW_RF_TRANING != enRfStatus && RFStatus.YFGW_RF_RTS_SHALLOW != enRfStatus &&
                            RFStatus.YFGW_RF_PROHIBIT != enRfStatus)
                        {
                            isOK = false;
                            break;
                        }
                    }
                }
                else
                {
                    isOK = false;
                }
            }
            catch (Exception exp)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR);
            }

            return isOK;
        }

        /// <summary>
        /// Determines whether [is button prohibit enabled].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is button prohibit enabled]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsButtonProhibitEnabled()
        {
            // Same rule as IsButtonAllowEnabled, but the accepted set is ALLOW and RTS_SHALLOW. An
            // empty check set gives false.
            bool isOK = true;
            ListView listview = listviewNetRadioTransmission;

            try
            {
                if (listview.CheckedItems.Count > 0)
                {
                    foreach (ListViewItem item in listview.CheckedItems)
                    {
                        RFStatus enRfStatus = MNTStringFunc.GetRFStatusFromString(item.SubItems[2].Text);
                        if (RFStatus.YFGW_RF_ALLOW != enRfStatus && RFStatus.YFGW_RF_RTS_SHALLOW != enRfStatus)
                        {
                            isOK = false;
                            break;
                        }
                    }
                }
                else
                {
                    isOK = false;
                }
            }
            catch (Exception exp)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR);
            }
            return isOK;
        }

        #region - Events handle -
        private void OnCheckBoxGeneral_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxLock_G)
            {
                return;
            }
            // Held while the rows are updated. Each row change raises ItemChecked, whose handler
            // still refreshes the buttons, but its UpdateGeneralCheck returns at once, so the
            // header keeps the state the user set.
            this.checkBoxLock_G = true;

            this.UpdateBranchCheck();
            this.UpdateButtonState();

            this.checkBoxLock_G = false;
        }

        private void OnListview_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (this.checkBoxLock_B)
            {
                return;
            }
            // Held while the header is recomputed. If that changes the header's Checked value, its
            // CheckedChanged handler runs, but UpdateBranchCheck returns at once, so the header's
            // new state is not pushed back onto the rows.
            this.checkBoxLock_B = true;

            this.UpdateGeneralCheck();
            this.UpdateButtonState();

            this.checkBoxLock_B = false;
        }

        /// <summary>
        /// Handles the Click event of the OnButtonProhibit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnButtonProhibit_Click(object sender, EventArgs e)
        {
            // Validation comes first. The checked IDs are classified by their backbone routers,
            // and the command is sent only when isErrorCheckOK accepts the combined code.
            List<ushort> checkedNetIDList = new List<ushort>();

            this.GetCheckedNetworkIDList(ref checkedNetIDList);

            Dictionary<ushort, int> networkInfoDict = new Dictionary<ushort, int>();

            this.CheckBBRIFType(checkedNetIDList, ref networkInfoDict);

            // Combines the per-network codes into one, with wired ahead of wireless ahead of
            // other; see GetErrorCode.
            var errCode = this.GetErrorCode(networkInfoDict);

            if(this.isErrorCheckOK(errCode))
            {
                // Rows show waiting and the buttons are recomputed before the command is sent. A
                // later timer refresh replaces the text with the fetched status.
                this.SetCheckedNetworkWaiting();
                this.UpdateButtonState();

                //Set Prohibit
                if (true == YFGWLock.CommandSemaphore.WaitOne())
                {
                    // The permit taken here is released not in this method but in
                    // RadioSilenceSet_GetResult, so the click returns without waiting for the
                    // accessor.
                    RadioSilenceSetDelegate func = this.accessor.RadioSilenceSet;
                    IAsyncResult iar = func.BeginInvoke(true, checkedNetIDList, this.RadioSilenceSet_GetResult, func);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the OnButtonAllow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnButtonAllow_Click(object sender, EventArgs e)
        {
            // Allow only needs the user to confirm message 1022; it skips the backbone router
            // check that Prohibit performs.
            if (DialogResult.OK == YFGWMessageBox.Show(MessageType.OKCANCEL, MNTErrorHandler.GetErrorString(1022)))
            {
                // Here rows are marked waiting before the IDs are collected. This order is
                // harmless because only column 2 changes, while the IDs are read from column 1.
                this.SetCheckedNetworkWaiting();
                this.UpdateButtonState();

                List<ushort> checkedNetIDList = new List<ushort>();

                this.GetCheckedNetworkIDList(ref checkedNetIDList);

                //Set Allow
                if (true == YFGWLock.CommandSemaphore.WaitOne())
                {
                    RadioSilenceSetDelegate func = this.accessor.RadioSilenceSet;
                    // Passing false requests allow. The permit is returned in
                    // RadioSilenceSet_GetResult.
                    IAsyncResult iar = func.BeginInvoke(false, checkedNetIDList, this.RadioSilenceSet_GetResult, func);
                }
            }
        }

        private void RadioSilenceSet_GetResult(IAsyncResult iar)
        {
            // Shared by both buttons. It does not refresh the list, so the new status appears only
            // at the next timer tick.
            int errorCode = ((RadioSilenceSetDelegate) iar.AsyncState).EndInvoke(iar);

            YFGWLock.CommandSemaphore.Release();

            // Unlike the refresh callback, this always passes true as the second argument.
            MNTErrorHandler.handle(errorCode, true, false);
        }

        /// <summary>
        /// Handles the Tick event of the OnTimerUpdate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnTimerUpdate_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread on each timer tick while the timer is started.
            this.Update_Handle();
        }

        /// <summary>
        /// Handles the FormClosed event of the On_FormClosed control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs" /> instance containing the event data.</param>
        private void On_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Handles the FormClosing event of the On_FormClosing control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosingEventArgs"/> instance containing the event data.</param>
        private void On_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops refreshes so that no tick rebuilds the list during or after closing. An
            // accessor call already started still finishes through its callback.
            this.refreshTimer.Stop();
        }
        #endregion

        #region - Methods -
        private void UpdateGeneralCheck()
        {
            // Returns while the header is pushing its state to the rows; see
            // OnCheckBoxGeneral_CheckedChanged.
            if (this.checkBoxLock_G)
            {
                return;
            }

            CheckBox general = this.checkBoxProhibitRadio;
            ListView branch = this.listviewNetRadioTransmission;

            // Examples with 3 rows: 1 checked gives Indeterminate, 0 gives Unchecked, and 3 gives
            // Checked. An empty list has 0 checked rows and ends Unchecked.
            if (branch.CheckedItems.Count < branch.Items.Count && branch.CheckedItems.Count > 0)
            {
                general.CheckState = CheckState.Indeterminate;
            }
            else if (branch.CheckedItems.Count == 0)
            {
                general.CheckState = CheckState.Unchecked;
            }
            else if (branch.Items.Count == branch.CheckedItems.Count)
            {
                general.CheckState = CheckState.Checked;
            }
        }

        private void UpdateBranchCheck()
        {
            // Returns while a row change is updating the header, so the header's new state is not
            // pushed back onto the rows.
            if (this.checkBoxLock_B)
            {
                return;
            }

            CheckBox general = this.checkBoxProhibitRadio;
            foreach (ListViewItem item in this.listviewNetRadioTransmission.Items)
            {
                // Checked is true for both Checked and Indeterminate, so if this runs with the
                // header Indeterminate, every row gets checked. Only rows that differ are set,
                // which limits ItemChecked events to real changes.
                if (item.Checked != general.Checked)
                {
                    item.Checked = general.Checked;
                }
            }
        }

        private void BackupCheckStatus()
        {
            // Syncs the saved ID list with the current rows: checked rows add their ID, unchecked
            // rows remove it, and IDs with no row are kept. Example: saved {5, 7} with row 5
            // unchecked and row 9 checked gives {7, 9}, so network 7 is re-checked if it returns.
            List<ushort> lst = this.checkedNetworkIDList;
            ListView lv = this.listviewNetRadioTransmission;
            for (int i = 0; i < lv.Items.Count; i++)
            {
                ListViewItem item = lv.Items[i];
                if (item != null)
                {
                    ushort netID = this.GetNetworkIDByListViewItem(item);
                    if (item.Checked && !lst.Contains(netID))
                    {
                        lst.Add(netID);
                    }
                    if (!item.Checked && lst.Contains(netID))
                    {
                        lst.Remove(netID);
                    }
                }
            }
        }

        private void RestoreCheckStatus()
        {
            ListView lv = this.listviewNetRadioTransmission;
            List<ushort> lst = this.checkedNetworkIDList;
            // Only checks rows and never unchecks them, since UpdateForm has just recreated every
            // row unchecked. Each newly checked row goes through OnListview_ItemChecked, which
            // updates the header and the buttons.
            if (lst.Count > 0)
            {
                for (int i = 0; i < lv.Items.Count; i++)
                {
                    ushort netID = this.GetNetworkIDByListViewItem(lv.Items[i]);
                    if (lst.Contains(netID))
                    {
                        lv.Items[i].Checked = true;
                    }
                }
            }
        }

        private ushort GetNetworkIDByListViewItem(ListViewItem item)
        {
            ushort netID = 0;

            if (item != null)
            {
                // Missing or non-numeric ID text leaves netID at 0, so all such rows map to
                // network 0.
                ushort.TryParse(item.SubItems[1].Text, out netID);
            }

            return netID;
        }

        private void SetCheckedNetworkWaiting()
        {
            ListView listview = listviewNetRadioTransmission;

            try
            {
                // Column 2 gets the enum member's name rather than the output of
                // GetStringFromRFStatus.
                foreach (ListViewItem item in listview.CheckedItems)
                {
                    item.SubItems[2].Text = RFStatus.YFGW_RF_WAITING.ToString();
                }
            }
            catch (Exception exp)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR);
            }

        }

        private void GetCheckedNetworkIDList(ref List<ushort> checkedNetIDList)
        {
            ListView listview = listviewNetRadioTransmission;
            try
            {
                // Appends to the caller's list without clearing it and skips IDs already present,
                // so each network appears once.
                foreach (ListViewItem item in listview.CheckedItems)
                {
                    ushort netID = 0;
                    netID = this.GetNetworkIDByListViewItem(item);

                    if (!checkedNetIDList.Contains(netID))
                    {
                        checkedNetIDList.Add(netID);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR);
            }
        }

        private void CheckBBRIFType(List<ushort> networkIDList, ref Dictionary<ushort, int> networkInfoDict)
        {
            try
            {
                // The first code stored for an ID wins, and later duplicates are skipped.
                foreach (ushort usNetID in networkIDList)
                {
                    var errCode = this.CheckNetworkBBRIFType(usNetID);
                    if (!networkInfoDict.ContainsKey(usNetID))
                    {
                        networkInfoDict.Add(usNetID, errCode);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Returns 0 when no backbone router in localData.BBRList has this network ID.
        /// </summary>
        private int CheckNetworkBBRIFType(ushort usNetworkID)
        {
            int errorCode = 0;

            int wired = 0;
            int wless = 0;
            int other = 0;

            try
            {
                // Counts this network's routers by interface type. Other interface types fall
                // through the switch uncounted.
                foreach (BBRData item in this.localData.BBRList)
                {
                    if (item.General.NetworkID == usNetworkID)
                    {
                        switch (item.General.IFType)
                        {
                            case MNTBackboneIFType.WLESS:
                                wless++;
                                break;
                            case MNTBackboneIFType.WIRED:
                                wired++;
                                break;
                            case MNTBackboneIFType.OTHER:
                                other++;
                                break;
                        }
                    }
                }   
            }
            catch (Exception exp)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(exp.Message, LogLevel.ERROR);
                Logger.Putlog(exp.StackTrace, LogLevel.ERROR);
            }

            // The priority is wired, then wireless, then other. A network with one WLESS and two
            // OTHER routers yields 1024.
            if (wired > 0)
            {
                errorCode = 1023;
            }
            else if (wless > 0)
            {
                errorCode = 1024;
            }
            else if (other > 0)
            {
                errorCode = 1021;
            }

            return errorCode;
        }

        private int GetErrorCode(Dictionary<ushort, int> networkInfoDict)
        {
            int errorCode = 0;

            int wired = 0;
            int wless = 0;
            int other = 0;

            // An empty dictionary, meaning no networks, yields 0, which isErrorCheckOK accepts.
            if (networkInfoDict.Count() > 0)
            {
                try
                {
                    foreach (var keyval in networkInfoDict)
                    {
                        var errCode = 0;
                        errCode = keyval.Value;

                        // Codes other than 1023, 1024 and 1021, including 0, are not counted.
                        switch (errCode)
                        {

                            case 1023:
                                wired++;
                                break;
                            case 1024:
                                wless++;
                                break;
                            case 1021:
                                other++;
                                break;
                        }
                    }
                }
                catch (Exception exp)
                {
                    Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                    Logger.Putlog(exp.Message, LogLevel.ERROR);
                    Logger.Putlog(exp.StackTrace, LogLevel.ERROR);
                }

                // Same priority as CheckNetworkBBRIFType. Networks coded 1021 and 1024 give 1024,
                // and any network coded 1023 makes the whole request 1023.
                if (wired > 0)
                {
                    errorCode = 1023;
                }
                else if (wless > 0)
                {
                    errorCode = 1024;
                }
                else if (other > 0)
                {
                    errorCode = 1021;
                }
            }

            return errorCode;
        }

        private bool isErrorCheckOK(int iErrorCode)
        {
            // Codes 1023 and 1024 show an error and reject. Code 1021 asks OK/Cancel and rejects
            // unless the user picks OK. Any other code, including 0, passes without a prompt.
            bool retVal = true;

            if (retVal == true)
            {
                if (1023 == iErrorCode || 1024 == iErrorCode)
                {
                    YFGWMessageBox.Show(MessageType.ERROR, MNTErrorHandler.GetErrorString(iErrorCode));
                    retVal = false;
                }
            }

            if (retVal == true)
            {
                if (1021 == iErrorCode)
                {
                    if (DialogResult.OK != YFGWMessageBox.Show(MessageType.OKCANCEL, MNTErrorHandler.GetErrorString(iErrorCode)))
                    {
                        retVal = false;
                    }
                }
            }

            return retVal;
        }
        #endregion

    }
}
