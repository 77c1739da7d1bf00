/*
 * Shows one page of log records in a details list view with severity icons, lets the user page
 * through them or delete every stored log, and restores scroll and control positions when the form
 * is reactivated. UpdateGUIFromData redraws from a list already held in LocalData, while the
 * paging buttons call GetLogByPage_InLogviewer_Invoke, which starts accessor.GetLog through a
 * delegate's BeginInvoke. The completion callback writes LogBufList, logTotal and isInvokeOK and
 * releases CommandSemaphore, and the UI thread reads them after the wait ends. UpdatepgCurrent
 * then recomputes the page count, button states and time-range label before rebuilding the list.
 * Closing hides the form, so one instance and its state are reused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class LogViewer : Form
    {
        /// <summary>
        /// Records of the page on show, newest first. It is replaced by the LocalData list or by
        /// the ref output of GetLog's EndInvoke, and is walked backwards when filling the list
        /// view.
        /// </summary>
        public List<LogMsgData> LogBufList;

        /// <summary>
        /// One-based page number, held as a byte like the page argument passed to GetLog.
        /// </summary>
        public byte pgCurrent;
        /// <summary>
        /// Total record count reported by GetLog; pgTotal is derived from it at 1000 records per
        /// page.
        /// </summary>
        public uint logTotal;
        uint pgTotal = 0;
        /// <summary>
        /// Record count captured by UpdatepgCurrent; updateControlsStatus uses it to skip the
        /// time-range label when no records are held.
        /// </summary>
        int itemEnd;

        /// <summary>
        /// Delegates used only for BeginInvoke and EndInvoke; the ref outputs are written back only
        /// when EndInvoke runs in the callback.
        /// </summary>
        private delegate int GetLogDelegate(byte pageNum, ref List<LogMsgData> LogBufList, ref uint totalLogNum);
        private delegate int ClearAllDBLogDelegate();

        AccessControlList ACL;
        LocalData currentData;
        MNTAccessor accessor;

        /// <summary>
        /// Cleared before each async call and set by the callback only when the error code is 0;
        /// read after the wait to decide whether to redraw.
        /// </summary>
        bool isInvokeOK;

        /// <summary>
        /// Last recorded form scroll offsets, written on Scroll and reapplied by
        /// ResotreScrollValue.
        /// </summary>
        private Point scrollPoint;

        public LogViewer()
        {
            // RecordAllCtrlPos must follow InitializeComponent so every control's Tag holds its
            // designer position for restoreAllCtrlPos.
            InitializeComponent();
            pgCurrent = 1;
            pgTotal = 0;
            logTotal = 0;
            LogBufList = new List<LogMsgData>();

            RecordAllCtrlPos();
        }

        public void UpdateGUIFromData(LocalData data, MNTAccessor accessor, UserGroup currGrp, AccessControlList acl)
        {
            UpdateGUIFromData(data, accessor, currGrp, acl, false);
        }

        /// <summary>
        /// Redraws from data already in LocalData without calling the accessor; any exception is
        /// logged and swallowed.
        /// </summary>
        public void UpdateGUIFromData(LocalData data, MNTAccessor accessor, UserGroup currGrp, AccessControlList acl, bool popMsgBox)
        {
            try
            {
                Logger.Putlog("==Logviewer TmpLog1==, >>>>>jump in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Trace);
                currentData = data;
                ACL = acl;
                // ACL is assigned first because SetVisibleByPriority reads it.
                SetVisibleByPriority(currGrp);

                //Update MntAccessor when launch Log Viewer directly from Maintenance menu
                if (accessor != null)
                {
                    // A null accessor keeps the one set earlier.
                    this.accessor = accessor;
                }

                // Takes the same list object held by LocalData, so later changes to either are
                // seen by both.
                LogBufList = data.LogViewerList;
                Logger.Putlog("==Logviewer TmpLog2==, Get LogBufList, Number: " + LogBufList.Count, LogLevel.Trace);
                // Passing true keeps the list view's top visible item across the redraw.
                UpdatepgCurrent(pgCurrent, true);
                Logger.Putlog("==Logviewer TmpLog8==, UpdatepgCurrent done", LogLevel.Trace);
                ResotreScrollValue();
                Logger.Putlog("==Logviewer TmpLog9==, <<<<<jump Out", LogLevel.Trace);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Trace);
                Logger.Putlog(ex.Message, LogLevel.Trace);
                Logger.Putlog(ex.StackTrace, LogLevel.Trace);
            }
        }

        private Point RecordScrollValue()
        {
            scrollPoint.X = HorizontalScroll.Value;
            scrollPoint.Y = VerticalScroll.Value;

            return scrollPoint;
        }

        public void ResotreScrollValue()
        {
            HorizontalScroll.Value = scrollPoint.X;
            HorizontalScroll.Value = scrollPoint.X;
            VerticalScroll.Value = scrollPoint.Y;
            VerticalScroll.Value = scrollPoint.Y;
        }
        /// <summary>
        /// Update the current page, the controls' state and the list view.
        /// </summary>
        private void UpdatepgCurrent(byte pageNum, bool mainFormRefresh)
        {
            try
            {
                // Captured before updateControlsStatus, which reads itemEnd to decide on the time
                // label.
                itemEnd = LogBufList.Count;

                pgCurrent = pageNum;

                updateControlsStatus();

                // True comes from a refresh of the main data and keeps the scroll position; paging
                // and deletion pass false and leave the list at its start.
                if (mainFormRefresh)
                {
                    UpdateListView(true);
                }
                else
                {
                    UpdateListView(false);
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Trace);
                Logger.Putlog(ex.Message, LogLevel.Trace);
                Logger.Putlog(ex.StackTrace, LogLevel.Trace);
            }
        }
        /// <summary>
        /// Record Log list view scroll position before BBM, and reset it to original Position
        /// </summary>
        private void UpdateListView(bool needRecordScrollPosition)
        {
            ListViewItem lvi = new ListViewItem();
            Logger.Putlog("==Logviewer TmpLog3==, jump in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Trace);
            // Taken before Items.Clear, which drops the current top item.
            int topItemIndex = 0;
            if (listViewLog.TopItem != null)
                topItemIndex = listViewLog.TopItem.Index;

            Logger.Putlog("==Logviewer TmpLog4==, TopItem Index " + topItemIndex, LogLevel.Trace);

            try
            {
                listViewLog.Items.Clear();
                // Suppresses repainting while each row is added.
                listViewLog.BeginUpdate();
                Logger.Putlog("==Logviewer TmpLog5==, Listview BeginUpdate", LogLevel.Trace);
                //After refresh TH, the latest log will be send to front of 'LogBufList',so add item to listView start from last,to make the item based on time sort
                for (int i = LogBufList.Count - 1; i >= 0; i--)
                {
                    // Column 0 stays blank and carries only the icon; the message text is resolved
                    // from the record's ID.
                    lvi = buildLvi(" ",
                                   YFGWStr.ToMNTStr((LogBufList)[i].UpdateTime, StrType.GUITime),
                                   LogHandler.GetLogStringFromId(LogBufList[i].MessageID, LogBufList[i].MessageText, true));

                    // Unknown ranks give -1, which leaves the row without an icon.
                    lvi.ImageIndex = ImageindexJudge(LogHandler.GetLogRankFromId(LogBufList[i].MessageID));
                    listViewLog.Items.Add(lvi);
                }
                listViewLog.EndUpdate();
                Logger.Putlog("==Logviewer TmpLog6==, Listview EndUpdate", LogLevel.Trace);

                // The old index is reused only if the new list still has that many rows; for
                // example a top index of 40 against 30 rows is skipped.
                if (needRecordScrollPosition && topItemIndex < listViewLog.Items.Count)
                {
                    //The topItemIndex is Index order again based on Item time,so have to show in listview again
                    listViewLog.EnsureVisible(listViewLog.Items.Count - 1);
                    // Scrolling to the last row first lets the assigned top item be moved to the
                    // top of the view.
                    listViewLog.TopItem = listViewLog.Items[topItemIndex];
                    listViewLog.TopItem = listViewLog.Items[topItemIndex];
                    Logger.Putlog(string.Format("==Logviewer TmpLog7==, Reset TopItem Index to {0}: {1} {2}", topItemIndex, listViewLog.TopItem.SubItems[1].Text, listViewLog.TopItem.SubItems[2].Text), LogLevel.Trace);
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Trace);
                Logger.Putlog(ex.Message, LogLevel.Trace);
                Logger.Putlog(ex.StackTrace, LogLevel.Trace);
            }
        }

        private void updateControlsStatus()
        {
            try
            {
                // Rounds up to whole pages of 1000: 2500 gives 2 plus 1 = 3, 2000 gives 2, 0 gives
                // 0.
                pgTotal = logTotal % 1000 == 0 ? logTotal / 1000 : logTotal / 1000 + 1;
                textBoxPg.Text = pgCurrent.ToString();
                labelPgTotal.Text = pgTotal.ToString();
                // Disabled after the text assignment above, whose TextChanged handler may have
                // enabled it; only a later valid edit turns it back on.
                buttonView.Enabled = false;
                if (pgCurrent == 1)
                {
                    buttonFirstPg.Enabled = false;
                    buttonPrevPg.Enabled = false;
                }
                else
                {
                    buttonFirstPg.Enabled = true;
                    buttonPrevPg.Enabled = true;
                }
                // With pgTotal 0 (no logs) Next and Last stay disabled.
                if (pgCurrent < pgTotal)
                {
                    buttonNextPg.Enabled = true;
                    buttonLastPg.Enabled = true;
                }
                else
                {
                    buttonNextPg.Enabled = false;
                    buttonLastPg.Enabled = false;
                }

                // On an empty list the label keeps its previous text.
                if (itemEnd > 0)
                {
                    int min = 0, max = 0;
                    // Both indexes start at 0, which stands when no later record is earlier or
                    // later than the first.
                    GetMaxMinLogTime(ref min, ref max, LogBufList);
                    labelTime.Text = string.Format("{0}--{1}"
                        , YFGWStr.ToMNTStr(LogBufList[min].UpdateTime, StrType.GUITime)
                        , YFGWStr.ToMNTStr(LogBufList[max].UpdateTime, StrType.GUITime));
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Trace);
                Logger.Putlog(ex.Message, LogLevel.Trace);
                Logger.Putlog(ex.StackTrace, LogLevel.Trace);
            }
        }

        /// <summary>
        /// Linear scan with strict comparisons, so ties keep the first index. For times 10:00,
        /// 09:00, 11:00 it yields min 1 and max 2. An empty list throws at index 0 and is logged;
        /// the caller guards with itemEnd.
        /// </summary>
        private void GetMaxMinLogTime(ref int min, ref int max, List<LogMsgData> LogList)
        {
            try
            {
                DateTime tempmin = LogList[0].UpdateTime, tempmax = LogList[0].UpdateTime;
                for (int i = 0; i < LogList.Count; i++)
                {
                    if (LogList[i].UpdateTime > tempmax)
                    {
                        tempmax = LogList[i].UpdateTime;
                        max = i;
                    }
                    if (LogList[i].UpdateTime < tempmin)
                    {
                        tempmin = LogList[i].UpdateTime;
                        min = i;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Trace);
                Logger.Putlog(ex.Message, LogLevel.Trace);
                Logger.Putlog(ex.StackTrace, LogLevel.Trace);
            }
        }

        /// <summary>
        /// Show or hide controls by user priority
        /// </summary>
        private void SetVisibleByPriority(UserGroup type)
        {
            // The delete button is shown only when the ACL grants the "buttonDel" entry.
            if (!ACL.ACLJudge("buttonDel"))
                buttonDel.Visible = false;
            else
                buttonDel.Visible = true;

            return;
        }

        /// <summary>
        /// Maps a rank to the image list slots keyed in the designer: 0 Info, 1 Warn, 2 Err; any
        /// other rank gives -1.
        /// </summary>
        private int ImageindexJudge(logRank rank)
        {
            //Normal Log Rank:Information,Warning,Error 
            switch (rank)
            {
                case logRank.Information:
                    {
                        return 0;
                    }
                case logRank.Warning:
                    {
                        return 1;
                    }
                case logRank.Error:
                    {
                        return 2;
                    }
                case logRank.Unknown:
                    break;
                default:
                    break;
            }
            return (-1);
        }

        private static ListViewItem buildLvi(string status, string UpdateTime, string Content)
        {
            // Array order matches the three column headers: icon, time, message.
            return ListViewFunc.CreateItem(new string[] { status, UpdateTime, Content });
        }

        private void LogViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than the MDI parent closing is cancelled and the form is only
            // hidden, with its window state reset to Normal.
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                Visible = false;
                WindowState = FormWindowState.Normal;
                e.Cancel = true;
            }
        }
        private void buttonDel_Click(object sender, EventArgs e)
        {
            // Asks for confirmation before deleting every stored log.
            string msg = MNTErrorHandler.GetErrorString(Common.ErrCode.ErrorDeleteLogAffirm1020);
            if (YFGWMessageBox.Show(MessageType.Alert, msg) == DialogResult.OK)
            {
                ClearAllDBLog_Invoke();
            }
        }
        private void buttonView_Click(object sender, EventArgs e)
        {
            // The text was checked by textBoxPg_TextChanged to lie between 1 and pgTotal before
            // View was enabled.
            byte pgNum = Convert.ToByte(textBoxPg.Text);
            GetLogByPage_InLogviewer_Invoke(pgNum, true);
        }
        private void buttonFirstPg_Click(object sender, EventArgs e)
        {
            GetLogByPage_InLogviewer_Invoke(1, true);
        }
        private void buttonLastPg_Click(object sender, EventArgs e)
        {
            // With no logs pgTotal is 0, so page 1 is requested instead.
            if (pgTotal != 0)
                GetLogByPage_InLogviewer_Invoke((byte)pgTotal, true);
            else
                GetLogByPage_InLogviewer_Invoke(1, true);
        }
        private void buttonPrevPg_Click(object sender, EventArgs e)
        {
            // Depends on Prev being disabled on page 1 by updateControlsStatus.
            GetLogByPage_InLogviewer_Invoke((byte)(pgCurrent - 1), true);
        }
        private void buttonNextPg_Click(object sender, EventArgs e)
        {
            // Depends on Next being disabled on the last page by updateControlsStatus.
            GetLogByPage_InLogviewer_Invoke((byte)(pgCurrent + 1), true);
        }
        private void textBoxPg_TextChanged(object sender, EventArgs e)
        {
            // The pattern needs digits with at least one nonzero digit, so "", "0" and "12a" fail
            // while "007" passes as 7. The value must also lie within 1..pgTotal.
            if (!Regex.IsMatch(textBoxPg.Text, "^[0-9]*[1-9][0-9]*$") || Convert.ToInt32(textBoxPg.Text) < 1 || Convert.ToInt32(textBoxPg.Text) > pgTotal)
            {
                // Reverting the text re-enters this handler; the line after it runs last and
                // leaves View disabled.
                textBoxPg.Text = pgCurrent.ToString();
                buttonView.Enabled = false;
            }
            else
            {
                buttonView.Enabled = true;
            }
        }

        #region User defined function

        public void SetMNTAccessor(MNTAccessor mntAccessor)
        {
            if (mntAccessor != null)
            {
                accessor = mntAccessor;
            }
        }

        /// <summary>
        /// Holds UIDataSemaphore for the whole call and takes CommandSemaphore, which the callback
        /// releases. With popMsgBox the modal waiting window blocks the UI thread; without it the
        /// thread blocks on a second wait of CommandSemaphore. isUpdateCurPg false fetches without
        /// redrawing.
        /// </summary>
        public void GetLogByPage_InLogviewer_Invoke(byte pageNum, bool popMsgBox, bool isUpdateCurPg = true)
        {
            try
            {
                GetLogDelegate ref1 = new GetLogDelegate(accessor.GetLog);
                isInvokeOK = false;
                // UIDataSemaphore is always taken before CommandSemaphore.
                YFGWLock.UIDataSemaphore.WaitOne();
                YFGWLock.CommandSemaphore.WaitOne();

                if (popMsgBox)
                {
                    ref1.BeginInvoke(pageNum, ref LogBufList, ref logTotal, GetLog_GetResult_PopMsgBox, ref1);
                    WaittingWnd wWnd = new WaittingWnd();
                    wWnd.ShowDialog();
                }
                else
                {
                    ref1.BeginInvoke(pageNum, ref LogBufList, ref logTotal, GetLog_GetResult_NotPopMsgBox, ref1);

                    // This second wait succeeds only after the callback releases the semaphore;
                    // releasing it again here returns it to its free state.
                    if (YFGWLock.CommandSemaphore.WaitOne())
                    {
                        YFGWLock.CommandSemaphore.Release();
                    }
                }

                try
                {
                    // A failed fetch leaves the displayed page and its controls unchanged.
                    if (isUpdateCurPg && isInvokeOK)
                    {
                        UpdatepgCurrent(pageNum, false);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Trace);
                    Logger.Putlog(ex.Message, LogLevel.Trace);
                    Logger.Putlog(ex.StackTrace, LogLevel.Trace);
                }
                finally
                {
                    // Released even when the redraw throws.
                    YFGWLock.UIDataSemaphore.Release();
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Trace);
                Logger.Putlog(ex.Message, LogLevel.Trace);
                Logger.Putlog(ex.StackTrace, LogLevel.Trace);
            }

        }

        /// <summary>
        /// show error msg box
        /// </summary>
        private void GetLog_GetResult_PopMsgBox(IAsyncResult iar)
        {
            GetLog_GetResult(iar, true);
        }

        /// <summary>
        /// don't show error msg box
        /// </summary>
        private void GetLog_GetResult_NotPopMsgBox(IAsyncResult iar)
        {
            GetLog_GetResult(iar, false);
        }

        /// <summary>
        /// Runs on the thread completing the async call. EndInvoke writes the fetched list and
        /// total straight into LogBufList and logTotal, and LocalData receives the list only when
        /// it already holds one.
        /// </summary>
        private void GetLog_GetResult(IAsyncResult iar, bool popMsgBox)
        {
            try
            {
                GetLogDelegate ref1 = (GetLogDelegate)iar.AsyncState;
                int errorCode = ref1.EndInvoke(ref LogBufList, ref logTotal, iar);
                if (errorCode == 0)
                {
                    #region updata to ts memory
                    if (currentData != null && currentData.LogViewerList != null)
                    {
                        currentData.LogViewerList = LogBufList;
                    }
                    // Set before the semaphore release, so the waiting UI thread sees the result.
                    isInvokeOK = true;
                    #endregion
                }
                // Released before error handling so the waiting thread can continue;
                // MNTErrorHandler.handle is called for every code, including 0.
                YFGWLock.CommandSemaphore.Release();

                MNTErrorHandler.handle(errorCode, popMsgBox, false);
            }
            catch (Exception ex)
            {
                // The failure path also releases, so a waiter is not left blocked.
                YFGWLock.CommandSemaphore.Release();
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Trace);
                Logger.Putlog(ex.Message, LogLevel.Trace);
                Logger.Putlog(ex.StackTrace, LogLevel.Trace);
            }
        }
        /// <summary>
        /// send the code of deleting all logs in db to refresh, wait result,local data updated.
        /// </summary>
        private void ClearAllDBLog_Invoke()
        {
            // Follows the fetch pattern but takes only CommandSemaphore and always waits behind
            // the modal waiting window.
            try
            {
                ClearAllDBLogDelegate daRef = new ClearAllDBLogDelegate(accessor.ClearAllDBLog);
                isInvokeOK = false;
                YFGWLock.CommandSemaphore.WaitOne();
                daRef.BeginInvoke(ClearAllDBLog_GetResult, daRef);
                WaittingWnd wWnd = new WaittingWnd();
                wWnd.ShowDialog();

                if (isInvokeOK)
                {
                    // When LogBufList is the same object as LocalData's list, this empties that
                    // one too.
                    LogBufList.Clear();
                    logTotal = 0;
                    pgTotal = 0;

                    //Update current page only
                    UpdatepgCurrent(1, false);
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Trace);
                Logger.Putlog(ex.Message, LogLevel.Trace);
                Logger.Putlog(ex.StackTrace, LogLevel.Trace);
            }
        }
        /// <summary>
        /// make the loginfo as the data in ts-controller
        /// </summary>
        private void ClearAllDBLog_GetResult(IAsyncResult iar)
        {
            try
            {
                ClearAllDBLogDelegate daRef = (ClearAllDBLogDelegate)iar.AsyncState;
                int errorCode = daRef.EndInvoke(iar);
                if (errorCode == 0)
                {
                    isInvokeOK = true;
                }
                YFGWLock.CommandSemaphore.Release();

                // Errors from deletion always raise a message box.
                MNTErrorHandler.handle(errorCode, true, false);
            }
            catch (Exception ex)
            {
                YFGWLock.CommandSemaphore.Release();
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Trace);
                Logger.Putlog(ex.Message, LogLevel.Trace);
                Logger.Putlog(ex.StackTrace, LogLevel.Trace);
            }
        }
        #endregion

        private void LogViewer_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps scrollPoint current so later restores return to where the user last scrolled.
            RecordScrollValue();
        }

        private void LogViewer_Activated(object sender, EventArgs e)
        {
            // Positions were recorded with no scroll offset, so scrolling is zeroed before they
            // are reapplied and the saved offsets restored.
            HorizontalScroll.Value = 0;
            VerticalScroll.Value = 0;
            restoreAllCtrlPos();
            ResotreScrollValue();
        }

        private void LogViewer_SizeChanged(object sender, EventArgs e)
        {
            ResotreScrollValue();
        }

        private void listViewLog_Enter(object sender, EventArgs e)
        {
            ResotreScrollValue();
        }

        private void RecordAllCtrlPos()
        {
            foreach (Control ctrl in Controls)
            {
                // Stores "top left" in Tag, for example "73 17" for the list view at its designer
                // position.
                ctrl.Tag = ctrl.Top + " " + ctrl.Left;
            }
        }

        private void restoreAllCtrlPos()
        {
            // Any parse failure, such as a control whose Tag was never set, stops the loop and is
            // silently ignored, leaving the remaining controls unchanged.
            try
            {
                foreach (Control ctrl in Controls)
                {
                    string[] tempstr = { " " };
                    string[] temp = ((string)ctrl.Tag).Split(tempstr, StringSplitOptions.RemoveEmptyEntries);

                    ctrl.Top = Convert.ToInt32(temp[0]);
                    ctrl.Left = Convert.ToInt32(temp[1]);
                }
            }
            catch { }
        }
    }
}
