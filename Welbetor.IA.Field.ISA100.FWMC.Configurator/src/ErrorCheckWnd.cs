/*
 * Runs a fixed sequence of configuration checks against one LocalData object and reports each
 * check item as Pass, Warning or Fail, either in a dialog list box or silently. In window mode,
 * the Load handler starts ErrorCheck_Invoke on a background thread through an asynchronous
 * delegate. Each CheckNN method runs its ErrorCheckFunc sub-checks, collects their messages in the
 * shared singleItemMsgList, merges them into msgList and queues a list box refresh on the UI
 * thread. When the run ends, the completion callback enables OK and disables Stop, and FormClosing
 * refuses to close until then. SilentErrorCheck runs the same sequence synchronously with no UI
 * updates and returns the overall result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// This class is for Error Check
    /// </summary>
    public partial class ErrorCheckWnd : Form
    {

        /// <summary>
        /// The configuration under check. It is set once by the constructor and read through this
        /// field by every CheckNN method and by SilentErrorCheck.
        /// </summary>
        private LocalData currentData = null;

        /// <summary>
        /// Its signature matches ErrorCheck_Invoke, so the Load handler can start the whole check
        /// run with BeginInvoke and finish it with EndInvoke in the completion callback.
        /// </summary>
        delegate void ErrorCheckDelegate(LocalData data);

        /// <summary>
        /// Kept in a field because ErrorCheck_GetResult must call EndInvoke on the same delegate
        /// instance that started the run.
        /// </summary>
        ErrorCheckDelegate d_errorCheck;


        // msg list for all checkitems 
        List<string> msgList = new List<string>();
        // msg list for single checkitem
        List<string> singleItemMsgList = new List<string>();

        /// <summary>
        /// These count check items, not messages. Each item adds at most one, to errNum when its
        /// title is Fail or to warNum when it is Warning, in UpdateNumAndAddTitleMsgAndUpdateView.
        /// </summary>
        int errNum = 0;
        int warNum = 0;

        /// <summary>
        /// The Stop button clears this on the UI thread, and the worker reads it before each
        /// sub-check. Once it is false, the remaining sub-checks, item titles, counts and the final
        /// summary line are all skipped.
        /// </summary>
        bool allowCheck = true;
        /// <summary>
        /// Starts true and is only ever set to false, by ErrorCheck_Invoke whenever a CheckNN
        /// returns false. Items that end as Warning leave it true.
        /// </summary>
        bool checkResult = true;
        /// <summary>
        /// Set to true only at the end of a window-mode run that was not stopped.
        /// </summary>
        bool checkFinish = false;
        public bool CheckRusult
        {
            get
            {
                // Reads false while a windowed run is still in progress and after a stopped run,
                // even if no item has failed so far. It reads true only when the run reached its
                // end unstopped and no item failed.
                return checkResult && checkFinish;
            }
        }

        /// <summary>
        /// Decides whether results are pushed to the list box. The constructor sets it true and
        /// SilentErrorCheck sets it false before running.
        /// </summary>
        bool isWndMode = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data"></param>
        public ErrorCheckWnd(LocalData data)
        {
            InitializeComponent();
            currentData = data;
            isWndMode = true;
        }

        /// <summary>
        /// Silent Error Check
        /// </summary>
        /// <returns>check result</returns>
        public bool SilentErrorCheck()
        {
            // Turning window mode off first means no list box refresh and no summary line are
            // queued with BeginInvoke during this run.
            isWndMode = false;
            // Runs synchronously on the caller's thread. checkFinish is not set in this mode, so
            // the returned checkResult, not CheckRusult, carries the outcome.
            ErrorCheck_Invoke(currentData);
            return checkResult;
        }

        /// <summary>
        /// On Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnErrorCheckWnd_Load(object sender, EventArgs e)
        {
            d_errorCheck = new ErrorCheckDelegate(ErrorCheck_Invoke);
            // BeginInvoke runs ErrorCheck_Invoke on a thread-pool thread, so the dialog keeps
            // processing messages. ErrorCheck_GetResult is called on that thread when the run
            // returns, and the delegate itself is passed as the state object.
            d_errorCheck.BeginInvoke(currentData, new AsyncCallback(ErrorCheck_GetResult), d_errorCheck);
        }

        /// <summary>
        /// execute check
        /// </summary>
        /// <param name="data"></param>
        private void ErrorCheck_Invoke(LocalData data)
        {
            #region item checks, if error checked, checkRet must set to false

            // Every item runs even after an earlier one failed, so the list shows messages for all
            // items. A failing item writes false into checkResult, and nothing here sets it back
            // to true.
            if (Check01() == false)
            {
                checkResult = false;
            }
            if (Check02() == false)
            {
                checkResult = false;
            }
            if (Check03() == false)
            {
                checkResult = false;
            }
            if (Check04() == false)
            {
                checkResult = false;
            } 
            if (Check05() == false)
            {
                checkResult = false;
            }
            if (Check06() == false)
            {
                checkResult = false;
            }
            if (Check07() == false)
            {
                checkResult = false;
            }
            if (Check08() == false)
            {
                checkResult = false;
            }
            if (Check09() == false)
            {
                checkResult = false;
            }
            if (Check10() == false)
            {
                checkResult = false;
            }
            if (Check11() == false)
            {
                checkResult = false;
            }
            if (Check13() == false)
            {
                checkResult = false;
            }
            if (Check14() == false)
            {
                checkResult = false;
            }
            if (Check15() == false)
            {
                checkResult = false;
            }
            if (Check16() == false)
            {
                checkResult = false;
            }

            // The summary line is added only for a complete windowed run. Control.BeginInvoke
            // calls run in the order they were queued, and this one is queued after every per-item
            // refresh. So the refresh that clears and refills the list box runs first, and the
            // summary line appended afterwards stays at the bottom.
            if (allowCheck == true && isWndMode == true)
            {
                listBoxMsgView.BeginInvoke(new EventHandler(AddCheckResult));
                // Setting this after the last item is what lets CheckRusult report true.
                checkFinish = true;
            }


            #endregion
        }//end ErrorCheck_Invoke

        /// <summary>
        /// Get Result
        /// </summary>
        /// <param name="iar"></param>
        private void ErrorCheck_GetResult(IAsyncResult iar)
        {
            // EndInvoke completes the asynchronous call and rethrows, on this callback thread, any
            // exception raised inside ErrorCheck_Invoke.
            d_errorCheck.EndInvoke(iar);

            // This callback runs on the worker thread, so the button changes are marshalled to the
            // UI thread. Enabling OK is what lets OnErrorCheckWnd_FormClosing allow the form to
            // close.
            if (buttonClose.Enabled == false)
            {
                buttonClose.BeginInvoke(new EventHandler(EnableButtonClose));
            }

            if (buttonStop.Enabled == true)
            {
                // Once the run has returned there is nothing left for Stop to interrupt, so it is
                // turned off on the UI thread.
                buttonStop.BeginInvoke(new EventHandler(DisableButtonStop));
            }
        }

        #region item Check func

        private bool Check01()
        {
            // This is the item's own pass or fail answer, returned to ErrorCheck_Invoke. Only
            // sub-checks that lead to Fail set it to false.
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            // Every CheckNN starts by emptying the shared list, so it holds only this item's
            // messages. Items must therefore run one after another on the same thread.
            singleItemMsgList.Clear();
            // Testing allowCheck first means that after Stop the ErrorCheckFunc call is not made
            // at all. The number is the error code passed to the check function.
            if (allowCheck == true && ErrorCheckFunc.CheckDevTag(singleItemMsgList, currentData, 701) == false)
            {
                checkRet = false;
                // SetTitleType only raises severity, so the item's title ends at the worst outcome
                // seen across its sub-checks.
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }

            // Skipped after Stop, so an interrupted item adds no title line and is not counted in
            // errNum or warNum.
            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 1, "Device Tag Check", titleType);
            }

            return checkRet;
        }

        private bool Check02()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();
            // Same shape as Check01 with a single sub-check: a false result makes the item Fail.
            if (allowCheck == true && ErrorCheckFunc.CheckEUI64(singleItemMsgList, currentData, 702) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }

            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 2, "EUI-64 Check", titleType);
            }

            return checkRet;
        }

        private bool Check03()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();
            // All seven sub-checks run in turn unless Stop intervenes. Each one appends its own
            // messages to singleItemMsgList, so several problems in this item are listed together
            // under one title.
            if (allowCheck == true && ErrorCheckFunc.CheckIPIsNotMultiForBBRAndInterface(singleItemMsgList, currentData, 205) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckBBRIPIsNotEqualNetAddrAndBroadAddr(singleItemMsgList, currentData, 204) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckAllIPIsNotEqualSubCPUAddr(singleItemMsgList, currentData, 213) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckInterfaceNetworkIsNotMulti(singleItemMsgList, currentData, 721) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckBBRIPIsInSameSubnet(singleItemMsgList, currentData, 704) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckFieldNetworkPortForProfinet(singleItemMsgList, currentData, 233) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            // This sub-check only raises the title to Warning and leaves checkRet true. Trace: if
            // it is the only one returning false, titleType is Warning, warNum grows by one and
            // Check03 returns true. If CheckBBRIPIsInSameSubnet also failed, titleType stays Fail,
            // because SetTitleType never lowers Fail.
            if (allowCheck == true && ErrorCheckFunc.CheckNO6(singleItemMsgList, currentData, 705) == false)
            {
                SetTitleType(ref titleType, ErrcheckMsgTile.Warning);
            }

            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 3, "IP Network Check", titleType);
            }

            return checkRet;
        }

        private bool Check04()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();

            // The single time source sub-check; a false result fails the item.
            if (allowCheck == true && ErrorCheckFunc.CheckTimeSource(singleItemMsgList, currentData, 707) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }

            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 4, "Time Source", titleType);
            }

            return checkRet;
        }

        private bool Check05()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();
            if (allowCheck == true && ErrorCheckFunc.CheckHoppingPattern(singleItemMsgList, currentData, 708) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            // CheckHoppingPatternNum takes no code number. As with the others, any false result
            // marks the item Fail.
            if (allowCheck == true && ErrorCheckFunc.CheckHoppingPatternNum(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckHoppingCalcFinished(singleItemMsgList, currentData, 725) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }


            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 5, "Hopping Patterns", titleType);
            }

            return checkRet;
        }

        private bool Check06()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();
            // Network ID, network count and per-network hopping pattern are checked in order, and
            // any of them failing fails the item.
            if (allowCheck == true && ErrorCheckFunc.CheckNetworkID(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckNetworkNum(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckNetworkHoppingPattern(singleItemMsgList, currentData, 709) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }

            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 6, "NetworkID", titleType);
            }

            return checkRet;
        }

        private bool Check07()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();
            if (allowCheck == true && ErrorCheckFunc.CheckAllBBRNum(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckBBRNumInSubnet(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            // The total router count, the per-subnet router count and CheckNO40 all fail the item
            // when false.
            if (allowCheck == true && ErrorCheckFunc.CheckNO40(singleItemMsgList, currentData, 724) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }

            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 7, "Backbone Routers", titleType);
            }

            return checkRet;
        }

        private bool Check08()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();
            if (allowCheck == true)
            {
                // Starts false, so it reads as "no warning" unless CheckFieldDevTotalNum sets it
                // through the ref parameter.
                bool isWarning = false;
                // Three outcomes: a false return is a failure, true with isWarning set is a
                // warning, and true with isWarning clear is a pass.
                if (ErrorCheckFunc.CheckFieldDevTotalNum(singleItemMsgList, currentData, ref isWarning))
                {
                    if (isWarning == true)
                    {
                        SetTitleType(ref titleType, ErrcheckMsgTile.Warning);
                    }
                }
                else
                {
                    checkRet = false;
                    SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
                }

            }
            if (allowCheck == true && ErrorCheckFunc.CheckFieldDevNumInSubnet(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckRoutingDevNumInSubnet(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckPrimary(singleItemMsgList, currentData, 713) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckIONumLinkToRT(singleItemMsgList, currentData, 711) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckRTNumLinkToRT(singleItemMsgList, currentData, 712) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckDevHopsNum(singleItemMsgList, currentData, 713) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            // The primary and secondary hop check only raises the title to Warning; checkRet stays
            // true.
            if (allowCheck == true && ErrorCheckFunc.CheckPrimayrAndSecondaryHops(singleItemMsgList, currentData, 714) == false)
            {
                SetTitleType(ref titleType, ErrcheckMsgTile.Warning);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckDuocastID_PrimaryAndSecondary(singleItemMsgList, currentData, 729) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckAllHopsNum(singleItemMsgList, currentData, 716) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckNO41(singleItemMsgList, currentData, 713) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckNO42(singleItemMsgList, currentData, 713) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            // Also warning-only: a false result from the duocast and auto IO check never fails the
            // item.
            if (allowCheck == true && ErrorCheckFunc.CheckDuocastAndAutoIO(singleItemMsgList, currentData, 733) == false)
            {
                SetTitleType(ref titleType, ErrcheckMsgTile.Warning);
            }
            // CheckOnline runs twice with different codes, once for PRIMARY status and once for
            // SECONDARY. Either one failing fails the item.
            if (allowCheck==true && ErrorCheckFunc.CheckOnline(singleItemMsgList, currentData, 736, MNTPriSecStatus.PRIMARY) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckOnline(singleItemMsgList, currentData, 737, MNTPriSecStatus.SECONDARY) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }

            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 8, "Field Devices", titleType);
            }


            return checkRet;
        }

        private bool Check09()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();
            // Five count checks on the graphic editor data, for areas, routers, field devices,
            // groups and comments; any false result fails the item.
            if (allowCheck == true && ErrorCheckFunc.CheckAreaNum(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckBBRIconNum(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckFieldDevIconNum(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckGroupDevIconNum(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckCommentIconNum(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }

            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 9, "Graphic Editor", titleType);
            }

            return checkRet;
        }

        private bool Check10()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();
            if (allowCheck == true && ErrorCheckFunc.CheckDevTagInSamplingConfig(singleItemMsgList, currentData, 717) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            // The device role check is warning-only. The other three sampling sub-checks fail the
            // item.
            if (allowCheck == true && ErrorCheckFunc.CheckDevRoleInSamplingConfig(singleItemMsgList, currentData, 718) == false)
            {
                SetTitleType(ref titleType, ErrcheckMsgTile.Warning);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckCOObjNumInSamplingConfig(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckDOObjNumInSamplingConfig(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }

            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 10, "Sampling Data", titleType);
            }

            return checkRet;
        }


        private bool Check11()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();

            if (allowCheck == true)
            {
                bool isWarning = false;
                // Same three-way result as in Check08: false is a failure, true with isWarning set
                // is a warning.
                if (ErrorCheckFunc.CheckPublications(singleItemMsgList, currentData, ref isWarning))
                {
                    if (isWarning == true)
                    {
                        SetTitleType(ref titleType, ErrcheckMsgTile.Warning);
                    }
                }
                else
                {
                    checkRet = false;
                    SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
                }
            }
           
            // The per-subnet publication check is warning-only. So when CheckPublications passes
            // cleanly, the item can at most become a Warning and still return true.
            if (allowCheck == true && ErrorCheckFunc.CheckPublicationsInSubnet(singleItemMsgList, currentData) == false)
            {
                SetTitleType(ref titleType, ErrcheckMsgTile.Warning);
            }

            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 11, "Publications /second", titleType);
            }

            return checkRet;
        }

        private bool Check12()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();
            // The only sub-check here can raise the title to Warning, so checkRet stays true and
            // this method always returns true.
            if (allowCheck == true && ErrorCheckFunc.CheckPublicationAndConnection(singleItemMsgList, currentData, 719) == false)
            {
                SetTitleType(ref titleType, ErrcheckMsgTile.Warning);
            }

            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 12, "Publication Period and Connection", titleType);
            }

            return checkRet;
        }

        private bool Check13()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();
            // Modbus input and holding register counts are checked separately; either failing
            // fails the item.
            if (allowCheck == true && ErrorCheckFunc.CheckModbusInputRegisterNum(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && ErrorCheckFunc.CheckModbusHoldingRegisterNum(singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }

            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 13, "Modbus Settings", titleType);
            }

            return checkRet;
        }

        private bool Check14()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();
            // if CPU modul use_port is None, don't check
            if (allowCheck == true && currentData.ProfinetSetting.Port != ProfinetPort.None && ErrorCheckFunc.CheckWriteSlotNoAndSubSlotNoSame(ref singleItemMsgList, currentData) == false)
            {
                // When the port is None, every PROFINET sub-check is skipped and the item reports
                // Pass.
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }

            // These sub-checks take singleItemMsgList by ref. A callee that assigns a new list
            // therefore replaces the field itself for the rest of the run.
            if (allowCheck == true && currentData.ProfinetSetting.Port != ProfinetPort.None && ErrorCheckFunc.CheckReadSlotNoAndSubSlotNoSame(ref singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && currentData.ProfinetSetting.Port != ProfinetPort.None && ErrorCheckFunc.CheckProfinetSettingSlotNoRangeOver(ref singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && currentData.ProfinetSetting.Port != ProfinetPort.None && ErrorCheckFunc.CheckProfinetSettingSubSlotNoRangeOver(ref singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && currentData.ProfinetSetting.Port != ProfinetPort.None && ErrorCheckFunc.CheckProfinetSettingTotalWriteDataLength(ref singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && currentData.ProfinetSetting.Port != ProfinetPort.None && ErrorCheckFunc.CheckProfinetSettingTotalReadDataLength(ref singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && currentData.ProfinetSetting.Port != ProfinetPort.None && ErrorCheckFunc.CheckProfinetSettingSlotSize(ref singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }
            if (allowCheck == true && currentData.ProfinetSetting.Port != ProfinetPort.None && ErrorCheckFunc.CheckProfinetSettingCustomFlag(ref singleItemMsgList, currentData) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }

            if (allowCheck == true )
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 14, "PROFINET Settings", titleType);
            }

            return checkRet;
        }

        private bool Check15()
        {
            bool checkRet = true;
            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;
            // check fundamental point
            singleItemMsgList.Clear();
            if(allowCheck == true)
            {
                bool bNO39Warning = false;
                // Same three-way result as Check08, through the ref flag. This is the item's only
                // sub-check.
                if (ErrorCheckFunc.CheckNO39(singleItemMsgList, currentData, ref bNO39Warning))
                {
                    if(bNO39Warning)
                    {
                        SetTitleType(ref titleType, ErrcheckMsgTile.Warning);
                    }
                }
                else
                {
                    checkRet = false;
                    SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
                }
            }

            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 15, "Resource Check", titleType);
            }

            return checkRet;
        }

        private bool Check16()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();
            // The license consistency check also takes the list by ref; a false result fails the
            // item.
            if (allowCheck == true && ErrorCheckFunc.CheckLicenseConsistent(ref singleItemMsgList, currentData, 738) == false)
            {
                checkRet = false;
                SetTitleType(ref titleType, ErrcheckMsgTile.Fail);
            }


            if (allowCheck == true)
            {
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 16, "License", titleType);
            }

            return checkRet;
        }

        private bool Check99()
        {
            bool checkRet = true;

            ErrcheckMsgTile titleType = ErrcheckMsgTile.Pass;

            singleItemMsgList.Clear();

            // Factory Preset Key for All Device check
            if (GlobalSysData.IsSuperUser == false && allowCheck == true && ErrorCheckFunc.CheckFactoryPresetJoinkeyInNetwork(singleItemMsgList, currentData, 720) == false)
            {
                // Super users skip the factory preset join key check entirely. For others it can
                // only raise the title to Warning, so checkRet stays true.
                SetTitleType(ref titleType, ErrcheckMsgTile.Warning);
            }



            if (allowCheck == true)
            {
                // Reported under item number 99 with its own title.
                UpdateNumAndAddTitleMsgAndUpdateView(checkRet, 99, "Network Information", titleType);
            }

            return checkRet;
        }
        #endregion

        #region Event Proc

        private void AddCheckResult(object o, EventArgs e)
        {
            // Runs on the UI thread through BeginInvoke. Because the counts are per item, two
            // failed items and one warning item give "Total Errors:2, Warnings:1". The line goes
            // only to the list box, not to msgList.
            string title = string.Format("Total Errors:{0}, Warnings:{1}", errNum.ToString(), warNum.ToString());
            listBoxMsgView.Items.Add(title);
        }

        private void InitInfor(ref bool checkRet, ref string titleType)
        {
            // Resets the caller's result flag to true and its title text to Warning through ref,
            // and empties the shared item message list.
            checkRet = true;
            titleType = "Warning";
            singleItemMsgList.Clear();
        }

        private void AddTitleMsgAndUpdateListBoxMsgView(bool checkRet, int checkNum, string checkItem, ErrcheckMsgTile errType)
        {
            // ErrorCheckFunc.AddTitleMsg adds this item's title, built from the result, number,
            // name and severity, to singleItemMsgList. The list is then merged into msgList, so
            // messages still build up in silent mode even though the list box is not touched.
            ErrorCheckFunc.AddTitleMsg(singleItemMsgList, checkRet, checkNum, checkItem, errType.ToString());
            UpdateMsgList();
            if (isWndMode == true)
            {
                // The worker thread cannot touch the list box directly, so the rebuild is queued
                // to the UI thread.
                listBoxMsgView.BeginInvoke(new EventHandler(UpdateListBoxMsgView));
            }
        }

        /// <summary>
        /// proc when click Stop button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonStop_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread. The worker sees the cleared flag at its next guard, so a
            // sub-check already running still completes.
            allowCheck = false;


            // add Stop message to listview
            System.Threading.Thread.Sleep(500);

            //   check Results display added msg
            string errWarnMsg = string.Format("Total Errors:{0}, Warnings:{1}", errNum.ToString(), warNum.ToString());
            // After the half-second pause, if the summary line is already present, the run
            // completed before Stop took effect and no stop message is added. Otherwise the text
            // for code 726 from CFGErrorHandler is added, and the Contains test keeps repeated
            // clicks from adding it twice.
            if (listBoxMsgView.Items.Contains(errWarnMsg) == false)
            {
                //   Stop message
                string stopMsg = CFGErrorHandler.GetErrorString(726);
                if (listBoxMsgView.Items.Contains(stopMsg) == false)
                {
                    listBoxMsgView.Items.Add(stopMsg);
                }
            }
        }

        /// <summary>
        /// Enable Close Button
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void EnableButtonClose(object o, EventArgs e)
        {
            // Once enabled, OK is also the form's AcceptButton and carries DialogResult.Cancel
            // from the designer, and FormClosing no longer cancels.
            buttonClose.Enabled = true;
        }

        /// <summary>
        /// Disable Stop Button
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void DisableButtonStop(object o, EventArgs e)
        {
            buttonStop.Enabled = false;
        }

        /// <summary>
        /// Update ListBox Msg View
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void UpdateListBoxMsgView(object o, EventArgs e)
        {
            // Locked because the worker thread adds to msgList in UpdateMsgList while this runs on
            // the UI thread. The box is cleared and refilled each time, so it mirrors msgList as
            // it is at that moment.
            lock (msgList)
            {
                listBoxMsgView.Items.Clear();

                foreach (string msg in msgList)
                {
                    listBoxMsgView.Items.Add(msg);
                }
            }
        }

        #endregion

        #region Common Private Func

        /// <summary>
        /// update the msg list
        /// add the new single title msg list into to msg list
        /// </summary>
        private void UpdateMsgList()
        {
            // Locks the same object as UpdateListBoxMsgView. Duplicates are dropped across the
            // whole run: if items 3 and 7 emit the same message text, it appears once, at the
            // position where item 3 added it.
            lock (msgList)
            {
                foreach (string msg in singleItemMsgList)
                {
                    if (msgList.Contains(msg) == false)
                    {
                        msgList.Add(msg);
                    }
                }
            }
        }

        /// <summary>
        /// set Error Check Title msg type
        /// </summary>
        /// <param name="currentTitle"></param>
        /// <param name="newTitle"></param>
        private void SetTitleType(ref ErrcheckMsgTile currentTitle, ErrcheckMsgTile newTitle)
        {
            // Severity only ever rises. Pass takes any new value, Warning moves only to Fail, and
            // Fail never changes. Trace: Pass plus Warning gives Warning, then plus Fail gives
            // Fail, then plus Warning stays Fail.
            switch (currentTitle)
            {
                case ErrcheckMsgTile.Pass:
                    currentTitle = newTitle;
                    break;
                case ErrcheckMsgTile.Warning:
                    if (newTitle == ErrcheckMsgTile.Fail)
                    {
                        currentTitle = ErrcheckMsgTile.Fail;
                    }
                    break;
                case ErrcheckMsgTile.Fail:
                    //none
                    break;
                default:    //none
                    break;
            }
        }

        /// <summary>
        /// update errNum and warNum then add title msg and update ListBox Msg View
        /// </summary>
        /// <param name="bCheckRet"></param>
        /// <param name="iCheckNum"></param>
        /// <param name="strCheckItem"></param>
        /// <param name="errType"></param>
        private void UpdateNumAndAddTitleMsgAndUpdateView(bool bCheckRet, int iCheckNum, string strCheckItem, ErrcheckMsgTile errType)
        {
            // Pass items add to neither counter. Each call counts one item, whatever number of
            // messages it produced.
            if (ErrcheckMsgTile.Fail == errType)
            {
                errNum++;
            }
            else if (ErrcheckMsgTile.Warning == errType)
            {
                warNum++;
            }
            AddTitleMsgAndUpdateListBoxMsgView(bCheckRet, iCheckNum, strCheckItem, errType);
        }
        #endregion

        // Check Stop
        private void OnErrorCheckWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK stays disabled until ErrorCheck_GetResult runs after the check thread returns.
            // Until then every close attempt, including the title bar close box, is cancelled.
            if (buttonClose.Enabled == false)
            {
                e.Cancel = true;
                return;
            }
        }
    }
}
