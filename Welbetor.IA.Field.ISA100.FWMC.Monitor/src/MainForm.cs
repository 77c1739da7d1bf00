/*
 * Hosts the monitor's MDI main window, which owns seven child viewers, the toolbar and the menus,
 * and keeps them filled from data fetched through MNTAccessor. A fetch starts on the UI thread
 * (one-minute timer, refresh button, form load, OTA menu) with both YFGWLock semaphores held. It
 * runs on a thread-pool thread through an asynchronous delegate, and its callback writes back
 * UIData and releases both semaphores. The fast refreshUItimer polls GlobalSysData.lastCmdResult
 * and isUIDataNeedUpdating on the UI thread and, for each result code, redraws views, switches
 * between online and offline, and clears the busy state. Trend data, log export and uploads use
 * the same BeginInvoke-and-callback pattern, with modal waiting windows or a private window
 * message bringing results back to the UI. Menu items and toolbar buttons are shown according to
 * an AccessControlList built for the current user group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Welbetor.IA.Field.ISA100.FWMC.Monitor.Properties;
using Welbetor.IA.Field.ISA100.ReplaceBattery;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// MainForm Class
    /// </summary>
    public class MainForm : Form, IMessageFilter
    {
        #region private variable
        /// <summary>
        /// Every gateway command and fetch goes through this object. The offline constructor leaves
        /// it null; the online constructor also takes the user group from it.
        /// </summary>
        private MNTAccessor accessor = null;

        /// <summary>
        /// MNT Data sotred in GUI
        /// </summary>
        private LocalData UIData = null;

        /// <summary>
        /// Trend Data for History Viewer
        /// </summary>
        private HistoryDetailData histDetailData = null;

        /// <summary>
        /// Localized menu captions and tooltip hints: ApplyApplicationText copies the captions onto
        /// the menu items, and the MouseHover handlers read the hints.
        /// </summary>
        private MNTMenuText menuText;

        /// <summary>
        /// Rebuilt by CreateACL from currentUserGr whenever the user group changes; every ACLJudge
        /// call takes a control or menu item Name.
        /// </summary>
        private AccessControlList ACL = null;

        /// <summary>
        /// Control the debug function
        /// </summary>
        private bool isDebugMode = false;

        /// <summary>
        /// YFGW-410 Server IP
        /// </summary>
        private string serverIP = null;

        /// <summary>
        /// Save the current user group
        /// </summary>
        private UserGroup currentUserGr;

        /// <summary>
        /// Save the current user
        /// </summary>
        private string currentUser = null;

        /// <summary>
        /// GraphicView window instance
        /// </summary>
        private GraphicView cwGraphic;

        /// <summary>
        /// Topology window instance
        /// </summary>
        private Topology cwTopology;

        /// <summary>
        /// Backbone device status window instance
        /// </summary>
        private BbDStatus cwBbStatus;

        /// <summary>
        /// Device Status window instance
        /// </summary>
        private DevStatus_old cwDevStatus;

        /// <summary>
        /// Device Status Detail window instance
        /// </summary>
        private DevStatus_EngTool_new cwDevDetailStatus;

        /// <summary>
        /// Log Viewer instance
        /// </summary>
        private LogViewer cwLogViewer;

        /// <summary>
        /// History Viewer instance
        /// </summary>
        private HistoryViewer cwHistViewer;

        /// <summary>
        /// MNT LoginUI setting
        /// </summary>
        private StartupSetting.MNTInitSetting startupSetting = null;

        /// <summary>
        /// Control whether child windows are in updating.
        /// To avoid changing order of MdiChild when doing UpdateChildWnd.
        /// </summary>
        private bool isChildWndInUpdating = false;

        /// <summary>
        /// Receives the log total by reference from each GetMNT_AllInfo call.
        /// GetAllDevInfo_GetResult copies it to cwLogViewer.logTotal, which GetTotalLog uses to
        /// count export pages.
        /// </summary>
        private uint tmpTotalLogNum = 0;

        /// <summary>
        /// user32 SendMessage blocks the caller until the target window's WndProc has handled the
        /// message, so SendUpdateHistoryButton returns only after the button has been updated.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Windows leaves message numbers from WM_USER upward for a window's private use, so
        /// WM_UPDATEHISTBTN does not clash with the system messages WndProc passes on.
        /// </summary>
        private const int WM_USER = 0x400;
        // User-defined message used to update the History Viewer button in main form
        private const int WM_UPDATEHISTBTN = WM_USER + 101;
        // Window handle of the main form
        IntPtr wndHandle;
        // Flag that indicated the version of app and device don't agree
        private bool isVersionDisagree = false;
        // A List to store ISAR Firmware Version Check status
        private List<string> TagISARFwCheckStatus = new List<string> { };
        // A List to store ISA100 Wireless Device Firmware Version Check status
        private List<string> TagSBFwCheckStatus = new List<string> { };
        // A List to store Backbone Device Firmware Version Check status
        private List<string> TagBbDevFwCheckStatus = new List<string> { };
        // Record the order of opened child windows
        private List<Form> ChildFormOrderList = new List<Form>();
        // as the UIDataSemaphore first occurring timeout,won't popWnd again until refresh and can operater 
        private bool ErrorWndON = true; 
        /// <summary>
        /// Result code of the latest GetMNT_AllInfo, written on the pool thread in
        /// GetAllDevInfo_GetResult. MainForm_Load reads it after waiting for the first fetch and
        /// reads the Tokuchu code only when it is OK.
        /// </summary>
        private int ret_uploadConfig = (int)MNTResult.NoData; //first uploadConfig result, check tech for com
        #endregion

        #region battery replacement
        /// <summary>
        /// One instance reused for every conversion: ConvertMNTDataToBattery empties its
        /// FieldDevList and refills it from UIData each time.
        /// </summary>
        FDDataForBattery batteryData = new FDDataForBattery();
        // Held as object so that MainForm loads where WPF is absent; it is a ReplaceBatteryWindow.
        object batteryWindow;
        /// <summary>
        /// Set by the refresh button and by every successful fetch. RefreshBatteryWindow clears it
        /// only after it has refreshed an open window, so a request stays pending while no window
        /// is open.
        /// </summary>
        bool isRefreshBatWin = false; // Indicate whether the battery Window need refresh 
        #endregion

        #region UI Event processors
        #region constructor
        /// <summary>
        /// Offline constructor: no accessor or server IP, a fixed user name, the Observer group and
        /// GlobalSysData.isOnline false, so the ACL and the views start in the offline state.
        /// </summary>
        public MainForm(MNTMenuText menu, StartupSetting.MNTInitSetting initData)
        {
            if (initData == null)
            {
                // Thrown before InitializeComponent, so a null setting creates no controls or
                // timers.
                throw new ArgumentNullException();
            }
            // init NOC Control
            InitializeComponent();

            Logger.Putlog("FWMC(Monitor) MainForm Init", LogLevel.Info);
            this.startupSetting = initData;
            this.menuText = menu;
            this.isDebugMode = this.startupSetting.isDebugMode;
            this.UIData = new LocalData();
            this.histDetailData = new HistoryDetailData();

            this.currentUser = "Tester";
            this.currentUserGr = UserGroup.Observer;

            //Init GlobalSysData
            GlobalSysData.isOnline = false;

            this.Init(menu);
            // Init starts timeronemin, so the timer is turned off only after Init returns; this
            // keeps periodic fetches from running on a form that has no accessor.
            this.timeronemin.Enabled = false;
        }

        /// <summary>
        /// constructor
        /// </summary>
        public MainForm(MNTAccessor SMAccessor, string currUser, MNTMenuText menu,
                        StartupSetting initData)
        {
            // init NOC Control
            InitializeComponent();

            Logger.Putlog("FWMC(Monitor) MainForm Init", LogLevel.Info);
            // The online constructor takes the monitor settings and the server IP from the
            // combined StartupSetting, and the user group from the accessor, so the ACL built in
            // Init matches the logged-in account.
            this.startupSetting = initData.MNTSetting;
            this.menuText = menu;
            this.isDebugMode = startupSetting.isDebugMode;
            this.accessor = SMAccessor;
            this.UIData = new LocalData();
            this.histDetailData = new HistoryDetailData();

            // serverIP is set only online; it goes into the window title and is handed to the
            // battery window.
            this.serverIP = initData.YFGW410LoginSetting.serverIP;
            this.currentUser = currUser;
            this.currentUserGr = accessor.usrGrp;


            //Init GlobalSysData
            GlobalSysData.isOnline = true;

            this.Init(menu);
            // Init has already started the timer, so this keeps it running and the first periodic
            // fetch comes one minute later.
            this.timeronemin.Enabled = true;
        }

        /// <summary>
        /// Shared by both constructors. It builds the ACL first, because toolbar visibility and
        /// every UpdateGUIFromData call need it. It then creates each child window once; the
        /// toolbar handlers later hide and show these same instances.
        /// </summary>
        private void Init(MNTMenuText menu)
        {
            // Create ACL List
            CreateACL();
            // Init Child Window
            this.cwGraphic = new GraphicView();
            this.cwTopology = new Topology();
            this.cwBbStatus = new BbDStatus();
            this.cwDevStatus = new DevStatus_old();
            this.cwDevDetailStatus = new DevStatus_EngTool_new();
            this.cwLogViewer = new LogViewer();
            this.cwHistViewer = new HistoryViewer();

            // As MDI children the viewers stay inside this form, and each activation raises
            // MdiChildActivate, which records the stacking order.
            this.cwGraphic.MdiParent = this;
            this.cwTopology.MdiParent = this;
            this.cwBbStatus.MdiParent = this;
            this.cwDevStatus.MdiParent = this;
            this.cwDevDetailStatus.MdiParent = this;
            this.cwLogViewer.MdiParent = this;
            this.cwHistViewer.MdiParent = this;

            //// Update Tool infor
            UpdateToolbarInfo();

            ////Update History Trial infor 
            UpdateTrialModeInfo();

            //// Initial GUI
            UpdateChildWnd();

            // Enables the one-minute timer; the offline constructor turns it off again afterwards.
            this.timeronemin.Start();

            // Both device-status views raise OnDetailShow to switch between the simple and the
            // detailed list. One handler serves both and tells them apart by sender.
            this.cwDevStatus.OnDetailShow += new DevStatus_old.IsShow(OnDetailShow);
            this.cwDevDetailStatus.OnDetailShow += new DevStatus_EngTool_new.IsShow(OnDetailShow);

            // Runs after the ACL pass in CreateACL, so at start the debug flag, not the ACL,
            // decides whether the local-data button shows.
            this.LoadLocalData.Visible = isDebugMode;

            ApplyApplicationText(menu);

            // Reading Handle forces the native window to exist now, so the stored handle is valid
            // when pool-thread callbacks send WM_UPDATEHISTBTN to it.
            wndHandle = this.Handle; // Get the window handle
        }


        /// <summary>
        /// Must run again whenever currentUserGr changes, since both the ACL object and the menu
        /// and button visibility come from it.
        /// </summary>
        private void CreateACL()
        {
            this.ACL = new AccessControlList(this.currentUserGr);
            this.SetVisibleByPriority(this.currentUserGr);
        }

        /// <summary>
        /// SixHopsOption hides the topology button whatever the ACL allows; otherwise the ACL
        /// decides. Callers run this after CreateACL or after CommonData.SetOptionsByTokuchuCode,
        /// so it has the last word over the ACL pass.
        /// </summary>
        private void UpdateTopologyViewerButton()
        {

            if (Welbetor.IA.Field.ISA100.FWMC.Common.CommonData.SixHopsOption)
            {
                this.topologyViewerButton.Visible = false;
            }
            else
            {
                this.topologyViewerButton.Visible = this.ACL.ACLJudge(this.topologyViewerButton.Name);
            }
        }
        #endregion

        #region Local Function
        /// <summary>
        /// When User do the offline/online action,Update the main form function button.
        /// </summary>
        private void UpdateTrialModeInfo()
        {
            // The button shows only in trial mode or for a super user, and even then only if the
            // ACL allows it. Leaving that state also closes an open History Viewer.
            if (this.UIData != null)
            {
                if (this.UIData.GeneralInfor.TrialModeEnabled || GlobalSysData.IsSuperUser)
                {
                    this.historyViewerButton.Visible = this.ACL.ACLJudge(this.historyViewerButton.Name);
                }
                else
                {
                    this.historyViewerButton.Visible = false;
                    if (this.cwHistViewer != null && this.cwHistViewer.Visible)
                    {
                        this.cwHistViewer.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Enablement follows trend data, not permissions: with trend data the colored image shows
        /// and the button works; with none it is grayed out and an open History Viewer is closed.
        /// It runs on the UI thread, through WndProc or Invoke from SendUpdateHistoryButton, or
        /// directly after local data is loaded.
        /// </summary>
        private void UpdateHistoryViewerButton()
        {
            if (!this.histDetailData.IsEmpty())
            {
                this.historyViewerButton.BackgroundImage = Resources._10_History_trial01;
                this.historyViewerButton.Enabled = true;
            }
            else
            {
                this.historyViewerButton.BackgroundImage = Resources.HistoryViewer_gray;
                this.historyViewerButton.Enabled = false;
                if (this.cwHistViewer != null && this.cwHistViewer.Visible)
                {
                    this.cwHistViewer.Close();
                }
            }
        }

        /// <summary>
        /// Refreshes the time, the online label, the clock, the user name and the extended-mode
        /// label from UIData. Any exception is logged and swallowed, so a half-updated toolbar
        /// stays as it is and callers carry on.
        /// </summary>
        private void UpdateToolbarInfo()
        {
            try
            {
                // Must come before the clock label: UpdateSystemTime refreshes YFGW410SysTime and
                // the YFGWStr time settings that ToMNTStr formats with.
                this.UpdateSystemTime();

                this.SetLabelToolInforText(LabeldeviceInfo);

                this.Labeltime.Text = YFGWStr.ToMNTStr(this.UIData.GeneralInfor.YFGW410SysTime, StrType.SysTime);

                this.loginUserLabel.Text = "User:" + this.currentUser;

                // The Extended Mode label mirrors the SSH port state held in UIData, which the
                // About dialog can change through setSSHPort.
                if (this.UIData.GeneralInfor.SSHPortEnabled)
                {
                    labelExtendedMode.Visible = true;
                }
                else
                {
                    labelExtendedMode.Visible = false;
                }
            }
            catch (Exception ex)
            {
                //console trace Change logic 
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Fills AppConst.mainFormTitleFormat with the fixed title, serverIP and the device tag
        /// from configuration, in that order. InvariantCulture keeps the result independent of the
        /// user's locale, and a null serverIP, as offline, formats as empty.
        /// </summary>
        private void UpdateMainFormTitle()
        {
            this.Text = string.Format(CultureInfo.InvariantCulture,
                                      AppConst.mainFormTitleFormat,
                                      AppConst.MNTMainFormTitle,
                                      this.serverIP,
                                      this.UIData.GeneralInfor.DeviceTagInConf);
        }

        /// <summary>
        /// Online only: copies the local-time choice and the time offset into YFGWStr's static
        /// settings, and converts the accessor's latest UTC seconds into YFGW410SysTime. Offline,
        /// the time already in UIData is kept.
        /// </summary>
        private void UpdateSystemTime()
        {
            if (GlobalSysData.isOnline)
            {
                YFGWStr.isLocalTime = this.UIData.GeneralInfor.isLocalTime;
                YFGWStr.guiTimeOffset = this.accessor.currTimeOffset;
                this.UIData.GeneralInfor.YFGW410SysTime
                        = TimeFunc.UTCSecondsToUTCTime(this.accessor.currYFGW410Time);
            }
        }

        /// <summary>
        /// Setting tool infor text
        /// </summary>
        /// <param name="ctrl"> label that shows Online or offline</param>
        private void SetLabelToolInforText(Label ctrl)
        {
            // Offline takes precedence over maintenance mode. With an active tag GW1: offline
            // gives [Offline], maintenance on gives GW1[Maintenance Mode], anything else gives
            // GW1[Online]. With no active entry the tag part is empty, e.g. [Online].
            string MaintenanceMode = "";
            string TagInRunning = GetActiveYFGWTag();

            if (GlobalSysData.isOnline == false)
            {
                ctrl.Text = "[Offline]";
                return;
            }
            else if (UIData.GeneralInfor.MaintenanceMode == MNTMTMode.On)
            {
                MaintenanceMode = "Maintenance Mode";
                ctrl.Text = string.Format("{0}[{1}]", TagInRunning, MaintenanceMode);
                return;
            }

            MaintenanceMode = "Online";
            ctrl.Text = string.Format("{0}[{1}]", TagInRunning, MaintenanceMode);
        }

        /// <summary>
        /// Returns the tag of the first YFGWList entry whose working mode is Active, or an empty
        /// string when the list is empty or no entry is active.
        /// </summary>
        private string GetActiveYFGWTag()
        {
            string yfgwTag = "";

            foreach (YFGWData yfgw in this.UIData.YFGWList)
            {
                if (yfgw.General.YFGWWorkingMode == MNTYFGWWorkingModes.Active)
                {
                    yfgwTag = yfgw.General.YFGWTag;
                    break;
                }
            }
            return yfgwTag;
        }



        /// <summary>
        /// based on ACL to adjust the button and menu stripe.
        /// </summary>
        /// <param name="type"></param>
        private void SetVisibleByPriority(UserGroup type)
        {
            // Each drop-down item is shown or hidden by ACLJudge on its Name alone; the top-level
            // File, Tools and Help items are not checked.
            foreach (ToolStripMenuItem tsmi in mainMenuStrip.Items)
            {
                foreach (ToolStripItem toolS in tsmi.DropDownItems)
                {
                    if (ACL.ACLJudge(toolS.Name) == false)
                    {
                        toolS.Visible = false;
                    }
                    else
                    {
                        toolS.Visible = true;
                    }
                }
            }

            //////mainTopPanel/////
            foreach (Control tb in this.mainTopPanel.Controls)
            {
                // Compares the exact runtime type name, so labels, panels and any class derived
                // from Button keep their visibility; only plain Buttons are judged by the ACL.
                string str3 = tb.GetType().ToString();

                //macth Button
                if (str3 == "System.Windows.Forms.Button")   //panel1 ~3 not contorl 
                {
                    if (ACL.ACLJudge(tb.Name) == false) //ACL
                    {
                        tb.Visible = false;
                    }
                    else
                    {
                        tb.Visible = true;
                    }
                }
            }
        }

        //Because original code set app the text via sub. function : SetApplicationText
        //that will cause sub.function don't know what's language it really is.
        //ex. that will cause it can't get right info from reasource file.
        private void ApplyApplicationText(MNTMenuText menu)
        {
            // All captions come from the MNTMenuText given to the constructor, so the whole menu
            // is in that object's language.
            this.File.Text = menu.FileText;
            this.ExportDevList.Text = menu.File.ExportDeviceList;
            this.ExportLogViewerText.Text = menu.File.ExportLogViewerText;
            this.Exit.Text = menu.File.Exit;

            this.Tools.Text = menu.ToolsText;
            this.ChangePasswd.Text = menu.Tools.ChangePasswd;
            this.UserAccountMgr.Text = menu.Tools.UserAccountMgr;
            this.UploadTechInfo.Text = menu.Tools.UploadTechInfo;
            this.FirmDownloadMgr.Text = menu.Tools.FirmDownloadMgr;
            this.SelectRestartDev.Text = menu.Tools.SelectRestartDev;
            this.MaintenanceMode.Text = menu.Tools.MaintenanceMode;
            this.OTAProvisioningMgr.Text = menu.Tools.OTAProvisioning;
            this.BatteryReplaceManager.Text = menu.Tools.BatteryReplaceManager;
            this.prohibitRadioTransmission.Text = menu.Tools.ProhibitRadioTransmission;
            this.UploadTrendData.Text = menu.Tools.UploadTechInfoDetail;

            this.Help.Text = menu.HelpText;
            this.About.Text = menu.Help.About;

            // Every top-level item and each of its drop-down items gets a new 9-point font,
            // replacing the fonts set in InitializeComponent.
            foreach (ToolStripMenuItem subToolMenu in this.mainMenuStrip.Items)
            {
                subToolMenu.Font = new Font("Segoe UI", 9);
                foreach (var item in subToolMenu.DropDownItems)
                {
                    if (item is ToolStripItem)
                    {
                        ((ToolStripItem)item).Font = new Font("Segoe UI", 9);
                    }
                }
            }
        }

        /// <summary>
        /// Get MNT Data every 1 min
        /// </summary>
        private void OnTimeronemin_Tick(object sender, EventArgs e)
        {
            // No periodic fetch starts while GlobalSysData.isUpdatingFirmware is set.
            if (GlobalSysData.isUpdatingFirmware)
            {
                return;
            }
            // Gives up for this tick if UIData is not free within 100 ms, for example while a
            // manual fetch still holds it. Once both semaphores are taken they are not released
            // here; GetAllDevInfo_GetResult releases them when the fetch completes.
            if (YFGWLock.UIDataSemaphore.WaitOne(100, true))
            {
                if (YFGWLock.CommandSemaphore.WaitOne())
                {
                    GetMNT_AllInfo_Invoke(false, ref UIData);
                    Thread.Sleep(100);
                }
                else
                {
                    YFGWLock.UIDataSemaphore.Release();
                }
            }
        }

        /// <summary>
        /// Update the GUI
        /// </summary>
        private void UpdateChildWnd()
        {
            // While this is set, OnMainForm_MdiChildActivate ignores activations, so the
            // BringToFront replay below cannot reorder ChildFormOrderList while the loop walks it.
            isChildWndInUpdating = true;

            // debugType names the child being updated when an exception is logged. It stays
            // typeof(bool) if the failure comes before any visible child is reached.
            Type debugType = typeof(bool);
            try
            {
                // Only visible children are refreshed; hidden ones get UpdateGUIFromData from
                // their toolbar handler when they are shown. All share one try, so a child that
                // throws stops the updates after it.
                if (this.cwLogViewer.Visible == true)
                {
                    debugType = this.cwLogViewer.GetType();
                    this.cwLogViewer.UpdateGUIFromData(this.UIData, this.accessor, currentUserGr, ACL, false);
                }

                if (this.cwGraphic.Visible == true)
                {
                    debugType = this.cwGraphic.GetType();
                    this.cwGraphic.UpdateGUIFromData(this.UIData, this.accessor, currentUserGr, ACL);
                }

                if (this.cwTopology.Visible == true)
                {
                    debugType = this.cwTopology.GetType();
                    this.cwTopology.UpdateGUIFromData(this.UIData, this.accessor, currentUserGr, ACL);
                }

                if (this.cwBbStatus.Visible == true)
                {
                    debugType = this.cwBbStatus.GetType();
                    this.cwBbStatus.UpdateGUIFromData(this.UIData, this.accessor, currentUserGr, ACL);
                }

                if (this.cwDevDetailStatus.Visible == true)
                {
                    debugType = this.cwDevDetailStatus.GetType();
                    this.cwDevDetailStatus.UpdateGUIFromData(this.UIData, this.accessor, currentUserGr,
                                                             ACL);
                }

                if (this.cwDevStatus.Visible == true)
                {
                    debugType = this.cwDevStatus.GetType();
                    this.cwDevStatus.UpdateGUIFromData(this.UIData, this.accessor, currentUserGr, ACL);
                }

                if (this.cwHistViewer.Visible == true)
                {
                    debugType = this.cwHistViewer.GetType();
                    this.cwHistViewer.UpdateGUIFromData(this.UIData, this.histDetailData, this.accessor,
                                                        currentUserGr, ACL);
                }

                // Replays activation order, oldest first, so the most recently activated child
                // ends on top. Example: activating Graphic, then Topology, then Graphic again
                // leaves the list as Topology, Graphic, and the loop brings Topology forward
                // before Graphic.
                for (int i = 0; i < this.ChildFormOrderList.Count; ++i)
                {
                    if (this.ChildFormOrderList[i].Visible)
                    {
                        this.ChildFormOrderList[i].BringToFront();
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(debugType.ToString(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
            finally
            {
                // Cleared in finally so an exception cannot leave MDI activation tracking switched
                // off.
                this.isChildWndInUpdating = false;
            }
        }


        #endregion
        #region UIEvent Processer Function Header
        /// <summary>
        /// This timer handle what kind of data should update by UI.
        /// </summary>
        private void OnrefreshUItimer_Tick(object sender, EventArgs e)
        {
            // NoData means no new result since the last tick, so nothing is done. refreshUItimer
            // keeps its default 100 ms interval, so this check runs ten times a second.
            int cmdCode = GlobalSysData.lastCmdResult;
            if (cmdCode == (int)MNTResult.NoData)
            {
                return;
            }

            // Both flags are read and reset before the semaphore wait. If UIData stays busy for
            // more than 100 ms, this result is not seen again on a later tick.
            bool isAllInfoNeedUpdating = GlobalSysData.isUIDataNeedUpdating;

            // Reset CmdResult set by GetMNT_AllInfo_GetResult as 65535
            GlobalSysData.lastCmdResult = (int)MNTResult.NoData;
            // Reset isUIDataNeedUpdating set by GetMNT_AllInfo_GetResult as 65535
            GlobalSysData.isUIDataNeedUpdating = false;

            // Held for the whole switch so no fetch callback can replace UIData while the views
            // read it. Taking and releasing it are logged at Error level.
            if (YFGWLock.UIDataSemaphore.WaitOne(100, true))
            {
                Logger.Putlog("UIDataSemaphore.WaitOne by: " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                try
                {
                    switch (cmdCode)
                    {
                        case (int)MNTResult.OK:
                            {
                                try
                                {
                                    #region RD_status
                                    // A successful result turns error pop-ups back on for timer
                                    // fetches; GetAllDevInfo_GetResult turns them off after a
                                    // failure it has shown.
                                    this.ErrorWndON = true;
                                    // RD status is OK only when a second YFGWList entry exists and
                                    // both its system manager and its gateway have a join status
                                    // judged as Full join. With fewer than two entries it is NG.
                                    if ((this.UIData.YFGWList.Count > 1)
                                        && (StatusJudge.JoinStatusJudge(this.UIData.YFGWList[1].General.SystemManager.JoinStatus)
                                        == "Full join") && (StatusJudge.JoinStatusJudge(this.UIData.YFGWList[1].General.Gateway.JoinStatus)
                                        == "Full join"))
                                    {
                                        // Set RD Equipment status as OK
                                        GlobalSysData.isRD_Status_OK = true;
                                    }
                                    else
                                    {
                                        // Set RD Equipment status as NG
                                        GlobalSysData.isRD_Status_OK = false;
                                    }
                                    #endregion
                                    //Offline restore when get data successfully
                                    if (GlobalSysData.isOnline == false) this.SwitchGUIMode(true);

                                    // A successful result while marked offline first switches back
                                    // online. Views are redrawn only when isUIDataNeedUpdating was
                                    // set: device icons are filtered first, then the toolbar, the
                                    // trial-mode button, the children and the title are updated.
                                    if (isAllInfoNeedUpdating)
                                    {
                                        // Filter the correct IconType according Op Mode and Comm Status
                                        UIData.FilterIconOfNotOnlineDev();

                                        this.UpdateToolbarInfo();
                                        this.UpdateTrialModeInfo();
                                        this.UpdateChildWnd();
                                        this.UpdateMainFormTitle();
                                    }

                                    // Refresh battery window (only once it was opened: the WPF window
                                    // is named only in the battery methods)
                                    if (isRefreshBatWin && batteryWindow != null)
                                    {
                                        RefreshBatteryWindow();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                                    Logger.Putlog(ex.Message, LogLevel.Error);
                                    Logger.Putlog(ex.StackTrace, LogLevel.Error);
                                }

                                // Clears the busy state set when the fetch started, after the
                                // views are updated; this also removes the input-blocking message
                                // filter.
                                this.setFormBusying(false);
                                break;
                            }
                        // A status error switches the GUI offline, refreshes the toolbar, clears
                        // the busy state and then calls HandleVersionDisagree, which stops the
                        // timer and closes the form. This happens for every GetYFGW410StatusError
                        // result.
                        case (int)MNTResult.GetYFGW410StatusError:
                            {
                                try
                                {
                                    //Keep doing the data deal if worning is occured
                                    //But while the yfgw is offline,turn the screen into offline		
                                    if (GlobalSysData.isOnline) this.SwitchGUIMode(false);
                                    this.UpdateToolbarInfo();
                                }
                                catch (Exception ex)
                                {
                                    Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                                    Logger.Putlog(ex.Message, LogLevel.Error);
                                    Logger.Putlog(ex.StackTrace, LogLevel.Error);
                                }

                                this.setFormBusying(false);
                                this.HandleVersionDisagree();

                                break;
                            }
                        // An invalid time offset also switches the GUI offline but leaves the
                        // timer running, so a later successful fetch can bring it back online.
                        case (int)MNTResult.InvalidTimeoffsetInfo:
                            {
                                try
                                {
                                    //Keep doing the data deal if TimeOffsetInfo exception is occured
                                    //But while the yfgw is offline,turn the screen into offline
                                    if (GlobalSysData.isOnline) this.SwitchGUIMode(false);
                                    this.UpdateToolbarInfo();
                                }
                                catch (Exception ex)
                                {
                                    Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                                    Logger.Putlog(ex.Message, LogLevel.Error);
                                    Logger.Putlog(ex.StackTrace, LogLevel.Error);
                                }

                                this.setFormBusying(false);
                                break;
                            }
                        case (int)MNTResult.NoData:
                            {
                                break;
                            }
                        // Any other code refreshes only the toolbar and clears the busy state; the
                        // child views keep their previous data.
                        default:
                            {
                                this.UpdateToolbarInfo();

                                this.setFormBusying(false);
                                break;
                            }
                    }
                }
                finally
                {
                    Logger.Putlog("UIDataSemaphore.Release by: " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                    // Released in finally so an exception in any case cannot leave UIData locked
                    // for fetches and toolbar handlers.
                    YFGWLock.UIDataSemaphore.Release();
                }
            }
        }

        /// <summary>
        /// Event to load local debug data
        /// </summary>
        private void LoadLocalData_Click(object sender, EventArgs e)
        {
            // Both XML files must be in the startup folder, or else both in the root of drive C;
            // one file in each place is not accepted.
            String strdir = Path.Combine(Application.StartupPath, "MNTData.xml");
            String histDataFilePathDir = Path.Combine(Application.StartupPath,
                                                      "MNTHistDetailData.xml");

            String strdirForPack = Path.Combine("C:\\", "MNTData.xml");
            String strdirForHistDataPack = Path.Combine("C:\\",
                                                        "MNTHistDetailData.xml");

            if (System.IO.File.Exists(strdir) && System.IO.File.Exists(histDataFilePathDir))
            {
                // The current objects supply only the runtime type for deserialization. The
                // results replace UIData and histDetailData without taking UIDataSemaphore.
                this.UIData = (LocalData)CommonFileIO.ImportValueFromXML(this.UIData.GetType(),
                                                                         strdir);

                this.histDetailData = (HistoryDetailData)CommonFileIO.ImportValueFromXML(this.histDetailData.GetType(),
                                                                                         histDataFilePathDir);
            }
            else if (System.IO.File.Exists(strdirForPack) && System.IO.File.Exists(strdirForHistDataPack))
            {
                this.UIData = (LocalData)CommonFileIO.ImportValueFromXML(this.UIData.GetType(),
                                                                         strdirForPack);

                this.histDetailData = (HistoryDetailData)CommonFileIO.ImportValueFromXML(this.histDetailData.GetType(),
                                                                                         strdirForHistDataPack);
            }
            else
            {
                // When neither pair is found, the views below are still refreshed from the data
                // already held.
                MessageBox.Show("Can't find debug files!");
            }

            // The toolbar and the open windows follow the loaded data as they do after a refresh.
            this.UpdateTrialModeInfo();
            this.UpdateHistoryViewerButton();
            this.UpdateChildWnd();
        }

        /// <summary>
        /// UIhandle that called in after form is shown
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Nothing happens here offline. Online, it starts the first fetch with both semaphores
            // held, then waits a second time on CommandSemaphore. That blocks the UI thread until
            // the fetch callback releases it, so ret_uploadConfig is known by the next step.
            if (GlobalSysData.isOnline)
            {
                YFGWLock.UIDataSemaphore.WaitOne();
                YFGWLock.CommandSemaphore.WaitOne();
                this.GetMNT_AllInfo_Invoke(true, ref this.UIData);
                YFGWLock.CommandSemaphore.WaitOne();
                try
                {
                    // The Tokuchu code is read only after a successful first fetch, while
                    // CommandSemaphore is still held so no other command runs alongside. The
                    // options it sets then decide the topology button and the title, and finally
                    // releases that second hold.
                    if (ret_uploadConfig == (int)MNTResult.OK)
                    {
                        ushort tokuchuCode = 0;
                        // Read Tokuchu code when closing socket safely
                        if (accessor.ReadTokuchuCode(ref tokuchuCode) == (int)MNTResult.OK)
                        {
                            // Parse and set the options base on Tokuchu code
                            CommonData.SetOptionsByTokuchuCode(tokuchuCode);

                            // Update Topology Viewer Button status on main frame
                            UpdateTopologyViewerButton();

                            // Update Main From Title
                            UpdateMainFormTitle();
                        }
                    }
                }
                finally
                {
                    YFGWLock.CommandSemaphore.Release();
                }
                Thread.Sleep(100);
            }
        }


        /// <summary>
        /// This function is called when MdiChild window activate,
        /// Using to update the display order in ChildFormOrderList 
        /// </summary>
        private void OnMainForm_MdiChildActivate(object sender, EventArgs e)
        {
            // Activations caused by UpdateChildWnd's own BringToFront calls are ignored, so its
            // replay leaves the list unchanged.
            if (this.isChildWndInUpdating)
            {
                return;
            }

            if (this.ActiveMdiChild == null)
            {
                return;
            }

            // Moves the activated child to the end, so each child appears at most once and the
            // list runs from least to most recently activated.
            if (this.ChildFormOrderList.Contains(this.ActiveMdiChild))
            {
                this.ChildFormOrderList.Remove(this.ActiveMdiChild);
            }
            this.ChildFormOrderList.Add(this.ActiveMdiChild);
        }

        /// <summary>
        /// Handle Close/dispose after clicking X button
        /// </summary>
        private void OnMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After a version disagreement the form closes without asking. Otherwise closing needs
            // OK in the confirmation box, and any other answer cancels the close. Both closing
            // paths log the user out through CloseForm.
            if (this.isVersionDisagree)
            {
                CloseForm();
                return;
            }
            if (YFGWMessageBox.Show(MessageType.Information,
                                    YFGWErrorHandler.GetErrorStringFromCode((uint)MNTResult.ConfirmClose))
                == DialogResult.OK)
            {
                CloseForm();

            }
            else
            {
                e.Cancel = true;
            }
        }

        private void mainMenuStrip_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            // Hides any menu item added with empty text. The handler is attached after the three
            // top menus are added in InitializeComponent, so it does not fire for them.
            if (e.Item.Text.Length == 0)
            {
                e.Item.Visible = false;
            }
        }
        
        private void OnExportDevList_Click(object sender, EventArgs e)
        {
            // The default name is DeviceList followed by a two-digit year, month and day. The
            // export's result code goes to MNTErrorHandler with pop-ups enabled.
            YFGWSaveFileDialog ofd = new YFGWSaveFileDialog();
            ofd.Filter = ".csv|*.csv";
            ofd.Title = String.Format("Save {0} File...", "csv");
            ofd.FileName = "DeviceList" + DateTime.Now.ToString("yyMMdd");

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                MNTErrorHandler.handle(FileIOMgr.ExportDeviceList(ofd.FileName, this.currentUserGr, UIData), true, false);
            }
        }

        /// <summary>
        /// Export the log viewer text.
        /// </summary>
        private void OnExportLog_Click(object sender, EventArgs e)
        {
            //create file.
            YFGWSaveFileDialog ofd = new YFGWSaveFileDialog();
            ofd.Filter = ".csv|*.csv";
            ofd.Title = String.Format(CultureInfo.InvariantCulture, "Save {0} File...", "csv");
            ofd.FileName = "LogViewer" + DateTime.Now.ToString("yyMMdd", CultureInfo.InvariantCulture);

            //click save button.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The export runs on a pool thread in GetTotalLog while the modal progress window
                // holds this handler; GetTotalLog_GetResult sets isOperationDone when it ends.
                // SetMNTAccessor is called first so the log viewer fetches pages through the
                // current accessor.
                bool debugFlg = true;
                cwLogViewer.SetMNTAccessor(this.accessor);
                GetTotalLogDelegate dgt = new GetTotalLogDelegate(GetTotalLog);
                dgt.BeginInvoke(debugFlg, ofd.FileName, new AsyncCallback(GetTotalLog_GetResult), dgt);

                //waiting for a response.
                WaittingWndWithRealProgress waiting = new WaittingWndWithRealProgress(true, null);
                waiting.ShowDialog();
            }
        }

        
        /// <summary>
        /// Get TotalLog callback
        /// </summary>
        private void GetTotalLog_GetResult(IAsyncResult iar)
        {
            // Adajsted to avoid socket close related exception -> keep progress dialog for 1s
            Thread.Sleep(1000);

            // The one-second pause comes before EndInvoke, so the done flag and any result message
            // appear at least a second after the export finishes.
            GetTotalLogDelegate dgt = (GetTotalLogDelegate)iar.AsyncState;
            int cmdCode = dgt.EndInvoke(iar);
            CommonData.isOperationDone = true;

            MNTErrorHandler.handle(cmdCode, true, false);

        }

        /// <summary>
        /// Writes the whole log to a CSV file in pages of 1000, with the page count rounded up.
        /// With 2500 logs the remainder of 500 gives 2 + 1 = 3 pages; with 0 logs the loop does not
        /// run and an empty file is created.
        /// </summary>
        private int GetTotalLog(bool isWriteTitle, string fileName)
        {
            int result = (int)MNTResult.OK;

            //number of pages, 1000 logs per page.
            uint thousand = (cwLogViewer.logTotal % 1000u == 0) ? cwLogViewer.logTotal / 1000u : cwLogViewer.logTotal / 1000u + 1;
            FileStream fStreamForExport = null;

            try
            {
                fStreamForExport = new FileStream(fileName, FileMode.Create, FileAccess.Write);

                using (StreamWriter sWriterForExport = new StreamWriter(fStreamForExport))
                {
                    // Ownership passes to the StreamWriter, whose using block disposes the stream.
                    // Nulling the local keeps finally from disposing it again, while a failure
                    // before this point leaves finally to dispose it.
                    fStreamForExport = null;

                    //separated by 1000per.
                    for (uint pageNum = 1; pageNum <= thousand; pageNum++)
                    {
                        // Each page is first loaded into cwLogViewer.LogBufList and then appended
                        // to the file; the page number is passed as a byte.
                        cwLogViewer.GetLogByPage_InLogviewer_Invoke((byte)pageNum, false, false);
                        FileIOMgr.ExportLog(sWriterForExport, cwLogViewer.LogBufList, ref isWriteTitle);
                        // Progress runs on a 0 to 10000 scale in equal integer steps. With 3 pages
                        // the step is 10000 / 3 = 3333, giving 3333, 6666 and 9999.
                        CommonData.operProgressValue = (int)(pageNum * (10000u / thousand));
                    }
                }
            }
            catch
            {
                // Any exception, whether opening the file or fetching a page, becomes
                // LogDownloadFailed. Pages already written are flushed to the file when the writer
                // is disposed.
                result = (int)MNTResult.LogDownloadFailed;
            }
            finally
            {
                if (fStreamForExport != null)
                {
                    fStreamForExport.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Event to upload technical information
        /// </summary>
        private void OnUploadTechInfo_Click(object sender, EventArgs e)
        {
            // The default name is YFGW410log plus the date digits. UploadTechnicalInfo_Invoke
            // shows a modal progress window, so this handler returns only after that window
            // closes.
            YFGWSaveFileDialog ofd = new YFGWSaveFileDialog();
            ofd.Filter = ".ytia|*.ytia";
            ofd.Title = String.Format(CultureInfo.InvariantCulture, "Save {0} File...", "ytia");
            ofd.FileName = "YFGW410log" + DateTime.Now.ToString("yyMMdd");

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                UploadTechnicalInfo_Invoke(ofd.FileName, this.UIData);
            }
        }


        /// <summary>
        /// Event To Refresh GUI
        /// </summary>
        private void OnRefreshBt_Click(object sender, EventArgs e)
        {
            // Takes both semaphores on the UI thread with no timeout, so a click during another
            // fetch waits until that fetch's callback releases them. This fetch's callback then
            // releases them again.
            YFGWLock.UIDataSemaphore.WaitOne();
            YFGWLock.CommandSemaphore.WaitOne();

            this.GetMNT_AllInfo_Invoke(true, ref this.UIData);

            // Converts the battery data from UIData as it stands when the fetch starts.
            // isRefreshBatWin asks the refresh timer to push the data to an open battery window.
            ConvertMNTDataToBattery(this.UIData, ref batteryData);
            isRefreshBatWin = true;
            Thread.Sleep(100);
        }

        private void OnloginUserLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click runs login again. After a successful login, a change of user group
            // hides all child windows first. The user name, the ACL, the topology button and the
            // History Viewer button then follow the new account.
            if (e.Button == MouseButtons.Left)
            {
                //Login
                LoginUI loginUi = new LoginUI(this.accessor, ConsoleType.Monitor, true, GlobalSysData.IsSuperUser);

                if (loginUi.ShowDialog() == DialogResult.OK && loginUi.LoginSuccess)
                {

                    if (this.accessor.usrGrp != currentUserGr)
                    {
                        SubwinClose();
                    }
                    UpdateUserInforWhenChangeUser(loginUi.GetCurrentUser(), accessor.usrGrp);
                    CreateACL();
                    UpdateTopologyViewerButton();
                    // Update Trial Mode Info
                    UpdateTrialModeInfo();

                    // Cleared after every successful login whatever the new account is; only the
                    // About dialog's super-user event sets it again.
                    GlobalSysData.IsSuperUser = false;
                }
            }
        }

        private void OnFirmDownloadMgr_Click(object sender, EventArgs e)
        {
            // Fixed order: a short pause, a modal waiting window, then the firmware manager. The
            // manager gets the same three status list instances on every opening.
            Thread.Sleep(100);
            WaittingWnd waittingWnd = new WaittingWnd();
            waittingWnd.ShowDialog();
            FwDownloadMgr mw2 = new FwDownloadMgr(this.UIData, this.TagISARFwCheckStatus, this.TagSBFwCheckStatus, this.TagBbDevFwCheckStatus, this.accessor);
            mw2.ShowDialog();
        }

        /// <summary>
        /// The dialog starts from the maintenance mode that UIData held after the last fetch.
        /// </summary>
        private void OnMaintenanceMode_Click(object sender, EventArgs e)
        {
            // Dialog for Maintenance mode setting
            MaintenanceMode mw = new MaintenanceMode(UIData.GeneralInfor.MaintenanceMode, this.accessor);
            mw.ShowDialog();
        }

        /// <summary>
        /// About MessageBox
        /// </summary>
        private void OnAbout_Click(object sender, EventArgs e)
        {
            // MNTAboutComment is filled with two line breaks. The dialog reports user changes
            // through events: SwitAnSU updates the super-user flag and the group, and
            // SwitAdminSUser runs SubwinClose, CreateACL, UpdateTopologyViewerButton and
            // UpdateTrialModeInfo in that order.
            About MBOSBox = new About(this.currentUserGr, string.Format(AppConst.MNTAboutComment, Environment.NewLine, Environment.NewLine));
            MBOSBox.SwitAnSU += changeSuperUserStat;
            MBOSBox.SwitAdminSUser += SubwinClose;
            MBOSBox.SwitAdminSUser += CreateACL;
            MBOSBox.SwitAdminSUser += UpdateTopologyViewerButton;
            MBOSBox.SwitAdminSUser += this.UpdateTrialModeInfo;
            // The SSH port control is wired only online, since setting it sends a command through
            // the accessor.
            if (GlobalSysData.isOnline)
            {
                MBOSBox.SetSSHPort += setSSHPort;
            }
            MBOSBox.ShowDialog();
        }

        /// <summary>
        /// Only MaintenanceUser counts as a super user; any other group clears the flag. The new
        /// group also replaces currentUserGr, which CreateACL reads.
        /// </summary>
        private void changeSuperUserStat(UserGroup Gr)
        {
            if (UserGroup.MaintenanceUser == Gr)
            {
                GlobalSysData.IsSuperUser = true;
            }
            else
            {
                GlobalSysData.IsSuperUser = false;
            }
            currentUserGr = Gr;
        }

        /// <summary>
        /// Set SSH port enable or disable
        /// </summary>
        /// <param name="enabled">control SSH Port</param>
        private void setSSHPort(bool enabled)
        {
            //false :disable ,true: enable

            SetSSHPort_Invoke(enabled);
        }
        /// <summary>
        /// Exit the APP
        /// </summary>
        private void OnExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so exiting from the menu goes through the same
            // confirmation and logout as the window's close button.
            Close();
        }

        /// <summary>
        /// Showing the Login User's data.
        /// </summary>
        private void OnUserAccountMgr_Click(object sender, EventArgs e)
        {
            UserAccountManager UAMBox = new UserAccountManager(this.accessor);
            UAMBox.ShowDialog();
        }

        /// <summary>
        /// Event to change password
        /// </summary>
        private void OnChangePasswd_Click(object sender, EventArgs e)
        {
            ChangePwd cpBox = new ChangePwd(this.accessor);
            cpBox.name = this.currentUser;
            cpBox.ShowDialog();
        }

        private void OnSelectRestartDev_Click(object sender, EventArgs e)
        {
            SelectRestartDev sr = new SelectRestartDev(this.UIData, this.accessor);
            sr.ShowDialog();
        }

        private void OnProhibitRadioTransmission_Click(object sender, EventArgs e)
        {
            // Same pause and waiting window as the firmware manager before the dialog opens with
            // UIData and the accessor.
            Thread.Sleep(100);
            WaittingWnd waittingWnd = new WaittingWnd(); // Wait to close waiting window
            waittingWnd.ShowDialog();
            ProhibitRadioTransmission pr = new ProhibitRadioTransmission(this.UIData, this.accessor);
            pr.ShowDialog();
        }

        /// <summary>
        /// Both save locations are asked for first, then tech info and trend data are uploaded in
        /// that order. Either dialog can be cancelled on its own.
        /// </summary>
        private void uploadTrendDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // User picks the file path to upload technical information file
            string tag = DateTime.Now.ToString("yyMMdd", CultureInfo.InvariantCulture);

            YFGWSaveFileDialog dialog1 = new YFGWSaveFileDialog();
            dialog1.Filter = ".ytia|*.ytia";
            dialog1.Title = String.Format(CultureInfo.InvariantCulture, "Save {0} File...", "ytia");
            dialog1.FileName = "YFGW410log" + tag;
            DialogResult reuslt1 = dialog1.ShowDialog();

            // User picks the file path to upload trend data
            YFGWSaveFileDialog dialog2 = new YFGWSaveFileDialog();
            dialog2.Filter = ".ytda|*.ytda";
            dialog2.Title = String.Format(CultureInfo.InvariantCulture, "Save {0} File...", "ytda");
            dialog2.FileName = "YFGW410_" + tag;
            DialogResult reuslt2 = dialog2.ShowDialog();

            if (reuslt1 == DialogResult.OK)
            {
                String trendFileNameWitoutExt = Path.GetFullPath(dialog1.FileName);
                UploadTechnicalInfo_Invoke(trendFileNameWitoutExt, this.UIData);
            }

            // Need to wait until tech. inf. has done. If not do that, incomplete tech. inf. will be uploaded.
            if ((reuslt1 == DialogResult.OK) && (reuslt2 == DialogResult.OK))
            {
                Thread.Sleep(2000);
            }

            if (reuslt2 == DialogResult.OK)
            {
                // Builds the base path without an extension. Example: choosing C:\data\trend.ytda
                // passes C:\data\trend, and GetTrend_Invoke adds .ytda only to the progress title.
                string filePath = Path.GetDirectoryName(dialog2.FileName) + "\\" + Path.GetFileNameWithoutExtension(dialog2.FileName);
                GetTrend_Invoke(filePath);
            }
        }
        #endregion

        #region ToolStrip Hint Function Header
        private void OngraphicViewerButton_MouseHover(object sender, EventArgs e)
        {
            this.toolTip.SetToolTip(this.graphicViewerButton, this.menuText.Hint.GraphicViewer);
        }

        private void OntopologyViewerButton_MouseHover(object sender, EventArgs e)
        {
            this.toolTip.SetToolTip(this.topologyViewerButton, this.menuText.Hint.TopologyViewer);
        }

        private void OnbackboneDeviceListButton_MouseHover(object sender, EventArgs e)
        {
            this.toolTip.SetToolTip(this.backboneDeviceListButton, this.menuText.Hint.BackBoneViewer);
        }

        private void OnfieldDeviceListButton_MouseHover(object sender, EventArgs e)
        {
            this.toolTip.SetToolTip(this.fieldDeviceListButton, this.menuText.Hint.FieldDevViewer);
        }

        private void OnlogViewerButton_MouseHover(object sender, EventArgs e)
        {
            this.toolTip.SetToolTip(this.logViewerButton, this.menuText.Hint.LogViewer);
        }

        private void OnrefreshButton_MouseHover(object sender, EventArgs e)
        {
            this.toolTip.SetToolTip(this.refreshButton, this.menuText.Hint.Refresh);
        }

        /// <summary>
        /// Hint it's on/offline while mouse is hover, ex. "On/OffLine : MaintenanceUser" 
        /// </summary>
        private void OnLabeldeviceInfo_MouseHover(object sender, EventArgs e)
        {
            // Same precedence as SetLabelToolInforText: offline first, then maintenance mode, then
            // online.
            if (GlobalSysData.isOnline == false)
            {
                this.toolTip.SetToolTip(this.LabeldeviceInfo, "Offline");
                return;
            }
            else if (this.UIData.GeneralInfor.MaintenanceMode == MNTMTMode.On)
            {
                this.toolTip.SetToolTip(this.LabeldeviceInfo, "Maintenance Mode");
                return;
            }

            this.toolTip.SetToolTip(this.LabeldeviceInfo, "Online");
        }

        private void OnhistoryViewerButton_MouseHover(object sender, EventArgs e)
        {
            this.toolTip.SetToolTip(this.historyViewerButton, this.menuText.Hint.HistoryViewer);
        }
        #endregion

        #region sub Window Function Header
        /// <summary>
        /// Close All subwindow
        /// </summary>
        private void SubwinClose()
        {
            // Hides rather than closes, so the same child instances and their state are reused
            // when their buttons show them again.
            this.cwGraphic.Visible = false;
            this.cwTopology.Visible = false;
            this.cwBbStatus.Visible = false;
            this.cwDevStatus.Visible = false;
            this.cwDevDetailStatus.Visible = false;
            this.cwLogViewer.Visible = false;
            this.cwHistViewer.Visible = false;
        }

        /// <summary>
        /// Open graphic viewer
        /// </summary>
        private void graphicViewerButton_Click(object sender, EventArgs e)
        {
            // Each viewer button blocks the UI thread until UIData is free; during a fetch that
            // means until its callback releases the semaphore. It then shows the viewer on top and
            // fills it from UIData.
            YFGWLock.UIDataSemaphore.WaitOne();
            try
            {
                this.cwGraphic.Visible = true;
                this.cwGraphic.BringToFront();
                this.cwGraphic.UpdateGUIFromData(this.UIData, this.accessor, currentUserGr, ACL);
            }
            finally
            {
                YFGWLock.UIDataSemaphore.Release();
            }
        }

        /// <summary>
        /// Open topology viewer
        /// </summary>
        private void topologyViewerButton_Click(object sender, EventArgs e)
        {
            YFGWLock.UIDataSemaphore.WaitOne();
            try
            {
                this.cwTopology.Visible = true;
                this.cwTopology.BringToFront();
                this.cwTopology.UpdateGUIFromData(this.UIData, this.accessor, currentUserGr, ACL);
            }
            finally
            {
                YFGWLock.UIDataSemaphore.Release();
            }
        }

        /// <summary>
        /// Open backbone device list
        /// </summary>
        private void backboneDeviceListButton_Click(object sender, EventArgs e)
        {
            YFGWLock.UIDataSemaphore.WaitOne();
            try
            {
                this.cwBbStatus.Visible = true;
                this.cwBbStatus.BringToFront();
                this.cwBbStatus.UpdateGUIFromData(this.UIData, this.accessor, currentUserGr, ACL);
            }
            finally
            {
                YFGWLock.UIDataSemaphore.Release();
            }
        }

        /// <summary>
        /// Open field device list
        /// </summary>
        private void fieldDeviceListButton_Click(object sender, EventArgs e)
        {
            YFGWLock.UIDataSemaphore.WaitOne();
            try
            {
                // The detailed list shows only when its checkbox is ticked and the user is a super
                // user; otherwise the box is cleared and the simple list shown. Exactly one of the
                // two is visible afterwards.
                if (this.cwDevStatus.detailViewcheckBox.Checked && GlobalSysData.IsSuperUser)
                {
                    this.cwDevDetailStatus.isEngineer = true;
                    this.cwDevDetailStatus.Visible = true;
                    this.cwDevStatus.Visible = false;
                    this.cwDevDetailStatus.BringToFront();
                    this.cwDevDetailStatus.UpdateGUIFromData(this.UIData, this.accessor,
                                                                   currentUserGr, ACL);
                }
                else
                {
                    this.cwDevStatus.detailViewcheckBox.Checked = false;
                    this.cwDevStatus.Visible = true;
                    this.cwDevDetailStatus.Visible = false;
                    this.cwDevStatus.BringToFront();
                    this.cwDevStatus.UpdateGUIFromData(this.UIData, this.accessor, currentUserGr, ACL);
                }
            }
            finally
            {
                YFGWLock.UIDataSemaphore.Release();
            }
        }

        private void OnDetailShow(object sender, bool IsShow)
        {
            YFGWLock.UIDataSemaphore.WaitOne();
            try
            {
                // A request from the simple list shows or hides the detailed one. A request from
                // any other sender shows or hides the simple list with its checkbox cleared.
                if (this.cwDevStatus == (Form)sender)     //Open  Detail windows from !Detail Window
                {
                    this.cwDevDetailStatus.isEngineer = true;
                    this.cwDevDetailStatus.Visible = IsShow;
                    this.cwDevDetailStatus.BringToFront();
                    this.cwDevDetailStatus.UpdateGUIFromData(this.UIData, this.accessor,
                                                                   currentUserGr, ACL);
                }
                else     //Open  !Detail windows from Detail Window
                {
                    this.cwDevStatus.detailViewcheckBox.Checked = false;
                    this.cwDevStatus.Visible = IsShow;
                    this.cwDevStatus.BringToFront();
                    this.cwDevStatus.UpdateGUIFromData(this.UIData, this.accessor, currentUserGr, ACL);
                }
            }
            finally
            {
                YFGWLock.UIDataSemaphore.Release();
            }
        }

        /// <summary>
        /// Open Log viewer
        /// </summary>
        private void logViewerButton_Click(object sender, EventArgs e)
        {
            YFGWLock.UIDataSemaphore.WaitOne();
            try
            {
                // Unlike the other viewers, the log viewer is filled before it is made visible,
                // and its last argument is true where UpdateChildWnd passes false.
                this.cwLogViewer.UpdateGUIFromData(this.UIData, this.accessor, currentUserGr, ACL, true);
                this.cwLogViewer.Visible = true;
                this.cwLogViewer.BringToFront();
            }
            finally
            {
                YFGWLock.UIDataSemaphore.Release();
            }
        }

        /// <summary>
        /// Open History Viewer
        /// </summary>
        private void historyViewButton_Click(object sender, EventArgs e)
        {
            YFGWLock.UIDataSemaphore.WaitOne();
            try
            {
                // The History Viewer also gets histDetailData, the trend data kept apart from
                // UIData.
                this.cwHistViewer.UpdateGUIFromData(this.UIData, this.histDetailData, this.accessor,
                                                          currentUserGr, ACL);
                this.cwHistViewer.Visible = true;
                this.cwHistViewer.BringToFront();
            }
            finally
            {
                YFGWLock.UIDataSemaphore.Release();
            }
        }

        private void mainTopPanel_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion

        #region Communicate with accessor Function Header

        /// <summary>
        /// Async invoker of GetMNT_AllInfo
        /// </summary>
        private void GetMNT_AllInfo_Invoke(bool isTriggeredByHand, ref LocalData data)
        {
            // Change Mouse Cursor to wait type
            setFormBusying(true);

            // Callers must hold both semaphores, because the chosen callback releases them. The
            // current log page goes along and the log total comes back in tmpTotalLogNum. Ref
            // arguments given to BeginInvoke are written back only when the callback calls
            // EndInvoke.
            GetMNT_AllInfoDelegate dlgt
                      = new GetMNT_AllInfoDelegate(this.accessor.GetMNT_AllInfo);

            // Manual fetches always allow error pop-ups; timer fetches allow them only while
            // ErrorWndON is true.
            if (isTriggeredByHand == true)
            {
                dlgt.BeginInvoke(isTriggeredByHand, ref this.UIData, cwLogViewer.pgCurrent,
                                 ref this.tmpTotalLogNum,
                                 new AsyncCallback(GetAllDevInfo_GetResultForRefreshClick), dlgt);
            }
            else
            {
                dlgt.BeginInvoke(isTriggeredByHand, ref this.UIData, cwLogViewer.pgCurrent, 
                                 ref this.tmpTotalLogNum, new AsyncCallback(GetAllDevInfo_GetResultForTimer), dlgt);
            }
        }

        /// <summary>
        /// Callback of GetMNT_AllInfo invoked by timer
        /// </summary>
        private void GetAllDevInfo_GetResultForTimer(IAsyncResult iar)
        {
            // After a failed timer fetch has shown its message, ErrorWndON stays false and later
            // failures stay silent until refreshUItimer sees an OK result.
            if (this.ErrorWndON == true)
            {
                GetAllDevInfo_GetResult(iar, true);
            }
            else
            {
                GetAllDevInfo_GetResult(iar, false);
            }
        }

        /// <summary>
        /// Callback of GetMNT_AllInfo invoked by refresh button click
        /// </summary>
        private void GetAllDevInfo_GetResultForRefreshClick(IAsyncResult iar)
        {
            GetAllDevInfo_GetResult(iar, true);
        }

        private void GetAllDevInfo_GetResult(IAsyncResult iar, bool popMsgBox)
        {
            try
            {
                GetMNT_AllInfoDelegate DGT = (GetMNT_AllInfoDelegate)iar.AsyncState;
                // Runs on a pool thread. EndInvoke writes the new UIData and log total into the
                // fields before the semaphores are released, so threads waiting on them see the
                // new data. Both semaphores are released before the error handler runs, so nothing
                // it shows holds either lock.
                int cmdCode = DGT.EndInvoke(ref UIData, ref tmpTotalLogNum, iar);
                this.ret_uploadConfig = cmdCode;  //first uploadConfig , check tech. inf.
                cwLogViewer.logTotal = tmpTotalLogNum;
                YFGWLock.CommandSemaphore.Release();
                YFGWLock.UIDataSemaphore.Release();
                if (cmdCode != (int)MNTResult.OK && popMsgBox)
                {
                    // Cleared only when this failure was allowed to show a pop-up.
                    this.ErrorWndON = false;    //if popup msgbox for error already , no displayed again until ok
                }

                //  Call History Viewer update after GetMNT_AllInfo done
                //  Solve sequence cannot guarantee issue
                if (cmdCode == (int)MNTResult.OK)
                {
                    // Trend data is requested only after a successful fetch, so it follows the
                    // device data; the battery window is flagged for refresh at the same point.
                    UpdateHistoryDetail_Invoke(popMsgBox, ref histDetailData);
                    isRefreshBatWin = true;
                }

                MNTErrorHandler.handle(cmdCode, popMsgBox, true);
            }
            catch (Exception ex)
            {
                // On an exception both semaphores are still released, so a failed callback does
                // not block later fetches or the viewer buttons.
                YFGWLock.CommandSemaphore.Release();
                YFGWLock.UIDataSemaphore.Release();
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Async invoker of UpdateHistoryDetailData
        /// </summary>
        private void UpdateHistoryDetail_Invoke(bool isTriggeredByHand, ref HistoryDetailData data)
        {
            // Don't update trend data when uploading file
            if (GlobalSysData.isUploadingTrendData)
            {
                // Guard order: no trend update while a trend file upload runs, and none while
                // isTrendDataUpdateDone is false.
                Logger.Putlog("Don't update trend data when uploading trend file...", LogLevel.Error);
                return;
            }

            // Don't update trend data if last time done doesn't end
            if (GlobalSysData.isTrendDataUpdateDone == false)
            {
                Logger.Putlog("Don't update trend data, last time update doesn't end...", LogLevel.Error);
                return;
            }

            // Don't update trend data if Trial mode is disable or super user is false
            if (UIData.GeneralInfor.TrialModeEnabled == false && GlobalSysData.IsSuperUser == false)
            {
                Logger.Putlog("Clear trend data if trial mode disable and not super user...", LogLevel.Error);

                // Outside trial mode for a non-super user, the trend data is emptied locally and
                // in the accessor. The History Viewer button is then updated synchronously and
                // turns gray because histDetailData is now empty.
                ClearTrendData();

                SendUpdateHistoryButton(); // Sync-ly

                Logger.Putlog("Don't update trend data if trial mode disable and not super user...", LogLevel.Error);

                return;
	        }

            // Reached only when no guard applied. The accessor reads trend data on a pool thread,
            // and the callback writes it back into histDetailData through EndInvoke.
            UpdateHistDetailDelegate dlgt 
                      = new UpdateHistDetailDelegate(this.accessor.UpdateHistoryDetailData);

            // Update trend data from YFGW
            dlgt.BeginInvoke(ref this.histDetailData, 
                             new AsyncCallback(UpdateHistoryDetail_GetResult), dlgt);
        }

        /// <summary>
        /// Callback of UpdateHistoryDetailData
        /// </summary>
        private void UpdateHistoryDetail_GetResult(IAsyncResult iar)
        {
            try
            {
                UpdateHistDetailDelegate dlgt =
                    (UpdateHistDetailDelegate)iar.AsyncState;

                // Runs on a pool thread. Only an OK result updates the History Viewer button,
                // through SendUpdateHistoryButton, which waits for the UI thread to finish. A
                // non-OK code is ignored and an exception is logged.
                int cmdCode = dlgt.EndInvoke(ref this.histDetailData, iar);

                if (cmdCode == (int)MNTResult.OK)
                {
                    SendUpdateHistoryButton(); // Sync-ly
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Async invoker of UploadTechnicalInfo
        /// </summary>
        private void UploadTechnicalInfo_Invoke(string filePath, LocalData data)
        {
            // The upload runs on a pool thread while the modal progress window keeps this method
            // from returning; UploadTechnicalInfo_GetResult sets isOperationDone when the upload
            // ends.
            UploadTechnicalInfoDelegate dlgt
                      = new UploadTechnicalInfoDelegate(this.accessor.UploadTechnicalInfo);
            dlgt.BeginInvoke(filePath, data, new AsyncCallback(UploadTechnicalInfo_GetResult), dlgt);

            string dialogTitle = string.Format(CultureInfo.InvariantCulture,
                                               "Uploading {0}",
                                               Path.GetFileName(filePath));

            WaittingWndWithRealProgress waiting = new WaittingWndWithRealProgress(true, dialogTitle);
            waiting.ShowDialog();
        }

        /// <summary>
        /// Callback of UploadTechnicalInfo
        /// </summary>
        private void UploadTechnicalInfo_GetResult(IAsyncResult iar)
        {
            UploadTechnicalInfoDelegate dlgt =
                (UploadTechnicalInfoDelegate)iar.AsyncState;

            // EndInvoke rethrows an exception from the upload here on the pool thread. It is
            // logged and isOperationDone is still set so the waiting window closes.
            try
            {
                int cmdCode = dlgt.EndInvoke(iar);

                CommonData.isOperationDone = true;

                // Adajsted to avoid socket close related exception
                Thread.Sleep(200);

                MNTErrorHandler.handle(cmdCode, true, false);
            }
            catch (Exception ex)
            {
                CommonData.isOperationDone = true;
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }

        }

        private void GetTrend_Invoke(string path)
        {
            UploadTrendInfoDelegate dlgt
                      = new UploadTrendInfoDelegate(this.accessor.MNTReadAllTrendData);
            dlgt.BeginInvoke(path,
                             new AsyncCallback(GetTrend_GetResult), dlgt);

            // isUploadingTrendData stops UpdateHistoryDetail_Invoke from refreshing trend data
            // until GetTrend_GetResult clears the flag.
            GlobalSysData.isUploadingTrendData = true;

            string dialogTitle = string.Format(CultureInfo.InvariantCulture,
                                               "Uploading {0}",
                                               Path.GetFileName(path) + ".ytda");

            WaittingWndWithRealProgress waiting = new WaittingWndWithRealProgress(true, dialogTitle);
            waiting.ShowDialog();
        }

        /// <summary>
        /// Callback of UploadTrendInfo
        /// </summary>
        private void GetTrend_GetResult(IAsyncResult iar)
        {
            UploadTrendInfoDelegate dlgt =
                (UploadTrendInfoDelegate)iar.AsyncState;
            try
            {
                // Both the done flag and the upload flag are reset on either path, so a failed
                // upload neither leaves isOperationDone unset nor blocks later trend refreshes.
                int cmdCode = dlgt.EndInvoke(iar);

                CommonData.isOperationDone = true;

                GlobalSysData.isUploadingTrendData = false;

                // Adajsted to avoid socket close related exception
                Thread.Sleep(200);

                MNTErrorHandler.handle(cmdCode, true, false);
            }
            catch (Exception ex)
            {
                CommonData.isOperationDone = true;
                GlobalSysData.isUploadingTrendData = false;
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Async setting of SSHPortsettign.
        /// </summary>
        /// <param name="enabled"></param>
        private void SetSSHPort_Invoke(bool enabled)
        {
            // Takes CommandSemaphore on the calling thread, waiting with no timeout while a fetch
            // or another command holds it; SetSSHPort_GetResult releases it once the command has
            // completed.
            YFGWLock.CommandSemaphore.WaitOne();

            SetSSHPortEnabledDelegate dlgt
                      = new SetSSHPortEnabledDelegate(this.accessor.SetSSHPortEnabled);
            dlgt.BeginInvoke(enabled, new AsyncCallback(SetSSHPort_GetResult), dlgt);
        }

        /// <summary>
        /// Callback of SetSSHPortSetting
        /// </summary>
        private void SetSSHPort_GetResult(IAsyncResult iar)
        {
            SetSSHPortEnabledDelegate dlgt =
                (SetSSHPortEnabledDelegate)iar.AsyncState;
            // If EndInvoke throws, the exception is logged and the release below still runs.
            try
            {
                dlgt.EndInvoke(iar);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }

            YFGWLock.CommandSemaphore.Release();
        }
        #endregion

        /// <summary>
        /// Stops periodic fetches, shows the status error and closes the form. isVersionDisagree
        /// makes OnMainForm_FormClosing skip its confirmation and only log out.
        /// </summary>
        private void HandleVersionDisagree()
        {
            // Add mechanism to retry login according version does not agree with YFGW adapter version
            timeronemin.Stop();
            string errMsgMNT101 = MNTErrorHandler.GetErrorString((int)MNTResult.GetYFGW410StatusError);
            YFGWMessageBox.Show(MessageType.Error, errMsgMNT101);

            this.isVersionDisagree = true;
            Close();
        }

        /// <summary>
        /// PreFilterMessage is used to ignore keyboard and mouse events when exec refresh command.
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool PreFilterMessage(ref Message m)
        {
            // Installed only while setFormBusying marks the form busy. Returning true drops the
            // message for the whole application, not just this form; messages outside the listed
            // ranges are dispatched normally.
            if ((m.Msg >= 0x201 && m.Msg <= 0x20a) || (m.Msg == 0x100
                || (m.Msg >= 0xa1 && m.Msg <= 0xa3)))
            {
                // The message should be ignored, return true.
                return true;
            }
            // The message is passed to the form.
            return false;
        }

        /// <summary>
        /// This function is used to change the cursor and add/remove a message filter.
        /// </summary>
        /// <param name="isBusying"></param>
        private void setFormBusying(bool isBusying)
        {
            // refreshingButton's visibility is the busy flag: it sits over refreshButton and shows
            // the gray icon while busy. A repeat call with the same state returns early, so the
            // message filter is added and removed once per busy period.
            if (this.refreshingButton.Visible == isBusying)
            {
                return;
            }

            this.refreshingButton.Visible = isBusying;

            if (isBusying)
            {
                this.Cursor = Cursors.WaitCursor;
                // The graphic and topology viewers have their own GraphCursor, so it is switched
                // along with the form's cursor.
                this.cwGraphic.GraphCursor = Cursors.WaitCursor;
                this.cwTopology.GraphCursor = Cursors.WaitCursor;

                //ignore event.
                Application.AddMessageFilter(this);
            }
            else
            {
                this.Cursor = Cursors.Default;
                this.cwGraphic.GraphCursor = Cursors.Default;
                this.cwTopology.GraphCursor = Cursors.Default;

                Application.RemoveMessageFilter(this);
            }
        }

        /// <summary>
        /// Has UpdateHistoryViewerButton run on the UI thread and waits for it: through user32's
        /// SendMessage, or under Mono, whose user32 SendMessage is a stub that never reaches
        /// WndProc, through Invoke.
        /// </summary>
        private void SendUpdateHistoryButton()
        {
            // Type.GetType returns null for Mono.Runtime outside Mono, which selects the native
            // SendMessage path. Both paths block the calling pool thread until
            // UpdateHistoryViewerButton has run on the UI thread.
            if (Type.GetType("Mono.Runtime") == null)
            {
                SendMessage(wndHandle, WM_UPDATEHISTBTN, IntPtr.Zero, IntPtr.Zero);
            }
            else
            {
                this.Invoke(new MethodInvoker(UpdateHistoryViewerButton));
            }
        }

        protected override void WndProc(ref Message m)
        {
            // WM_UPDATEHISTBTN is handled here and not passed to the base WndProc; every other
            // message takes the normal path.
            if (m.Msg == WM_UPDATEHISTBTN)
            {
                UpdateHistoryViewerButton();
                return;
            }
            base.WndProc(ref m);
        }

        private void ClearTrendData()
        {
            // Called when trial mode is off for a non-super user and after a reconnect. Callers
            // then update the History Viewer button, which grays out because histDetailData is
            // empty.
            histDetailData.Clear();
            accessor.ClearTrendInfo();
        }

        /// <summary>
        /// Change the onlie/offline state.
        /// </summary>
        /// <param name="OnLineMode"> control var. for the onlie/offline state. It's true while this screen into the onlie</param>
        public void SwitchGUIMode(bool OnLineMode)
        {
            try
            {
                // Going offline only marks trend data for clearing. The clear happens once, on the
                // next return online, before the button is updated.
                GlobalSysData.isOnline = OnLineMode;

                if (!GlobalSysData.isOnline)
                {
                    GlobalSysData.isTrendDataNeedClear = true;
                }
                else
                {
                    if (GlobalSysData.isTrendDataNeedClear)
                    {
                        Logger.Putlog("Clear trend data after reconnected...", LogLevel.Error);
            
                        ClearTrendData();

                        SendUpdateHistoryButton(); // Sync-ly

                        GlobalSysData.isTrendDataNeedClear = false;
                    }
                }

                // The device label, the menus, the login label, the backbone and field-device
                // context menus and six log-viewer buttons then take their enabled state from the
                // new isOnline value.
                this.ChangeInforForOFFLine(this.LabeldeviceInfo, new EventArgs());
                this.ChangeToolStripMenuStatus(this.mainMenuStrip, new EventArgs());
                this.ChangeCtrlStatus(this.loginUserLabel, new EventArgs());

                this.ChangeBBRWndMenuStatus(this.cwBbStatus, new EventArgs());
                this.ChangeFieldDevMenuStatus(this.cwDevDetailStatus, new EventArgs());

                this.ChangeCtrlStatus(this.cwLogViewer.buttonDel, new EventArgs());
                this.ChangeCtrlStatus(this.cwLogViewer.buttonView, new EventArgs());
                this.ChangeCtrlStatus(this.cwLogViewer.buttonFirstPg, new EventArgs());
                this.ChangeCtrlStatus(this.cwLogViewer.buttonPrevPg, new EventArgs());
                this.ChangeCtrlStatus(this.cwLogViewer.buttonNextPg, new EventArgs());
                this.ChangeCtrlStatus(this.cwLogViewer.buttonLastPg, new EventArgs());
                // SwitchGUIMode is called from refreshUItimer on the UI thread, so this 500 ms
                // pause also holds the UIDataSemaphore taken there.
                Thread.Sleep(500);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Change BBRsWindow menu status while offline/online happen 
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void ChangeBBRWndMenuStatus(object o, EventArgs e)
        {
            this.cwBbStatus.contextMenuStripYFGWS.Enabled = GlobalSysData.isOnline;
            this.cwBbStatus.contextMenuStripBBRS.Enabled = GlobalSysData.isOnline;
        }

        /// <summary>
        /// Change Field Device Menu Status while offline/online happen 
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void ChangeFieldDevMenuStatus(object o, EventArgs e)
        {
            this.cwDevStatus.contextMenuStripDevS.Enabled = GlobalSysData.isOnline;
            this.cwDevDetailStatus.ChangeFieldDevMenuStatus();
        }

        /// <summary>
        /// Change UI content according to online/offline status
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void ChangeInforForOFFLine(object o, EventArgs e)
        {
            Label lb = o as Label;
            if (lb != null)
            {
                this.SetLabelToolInforText(lb);
            }
        }

        private void ChangeCtrlStatus(object o, EventArgs e)
        {
            Control ctrl = o as Control;
            if (ctrl != null)
            {
                ctrl.Enabled = GlobalSysData.isOnline;
            }
        }
        /// <summary>
        /// Change menu strip status while offline/online 
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void ChangeToolStripMenuStatus(object o, EventArgs e)
        {
            MenuStrip ms = o as MenuStrip;
            if (ms != null)
            {
                foreach (ToolStripMenuItem tsmi in ms.Items)
                {
                    foreach (ToolStripItem menuItems in tsmi.DropDownItems)
                    {
                        // Exit is skipped so the application can still be closed from the menu
                        // while offline.
                        if (menuItems != Exit)
                        {
                            menuItems.Enabled = GlobalSysData.isOnline;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Close the main form
        /// </summary>
        private void CloseForm()
        {
            // Logs out only when there is an accessor; the offline form has none.
            if (this.accessor != null)
            {
                this.accessor.UserLogout();
            }
        }

        /// <summary>
        /// BeginInvoke on these delegates runs the target on a thread-pool thread and calls the
        /// AsyncCallback there when it ends. Ref results reach the caller only through the matching
        /// EndInvoke, which also rethrows any exception from the target.
        /// </summary>
        private delegate int GetMNT_AllInfoDelegate(bool isTriggeredByHand,
                                                    ref LocalData data, byte logPage, ref uint logTotal);

        private delegate int GetYFGW410StatusDelegate();

        private delegate int SetSSHPortEnabledDelegate(bool enabled);

        private delegate int UploadTechnicalInfoDelegate(string filePath, LocalData data);

        private delegate int UploadTrendInfoDelegate(string path);

        private delegate int UpdateHistDetailDelegate(ref HistoryDetailData data);

        private delegate int GetTotalLogDelegate(bool isWriteTitle, string fileName);

        /// <summary>
        /// Update GUI (user): Method to update user name on GUI
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="uGroup"></param>
        private void UpdateUserInforWhenChangeUser(string userName, UserGroup uGroup)
        {
            // Update current user
            this.currentUser = userName;
            // Show the current user
            this.loginUserLabel.Text = "User:" + this.currentUser;

            // Update current user group
            this.currentUserGr = uGroup;
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
            // Each activation of the main form restores saved scroll positions in the graphic,
            // backbone and log viewers. The graphic viewer also gets the caller's name and the
            // current thread id.
            cwGraphic.ResotreScrollValue("MainForm_Activated", Thread.CurrentThread.ManagedThreadId.ToString());
            cwBbStatus.ResotreScrollValue();
            cwLogViewer.ResotreScrollValue();
        }
        /// <summary>
        /// Refreshes UIData before opening OTA. The order is: a waiting window, a manual fetch
        /// holding both semaphores, a second waiting window, and then the OTA dialog with the
        /// accessor, UIData and the user name.
        /// </summary>
        private void OTAProvisioningManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread.Sleep(100);
            WaittingWnd waittingWnd = new WaittingWnd(); // Wait to close waiting window
            waittingWnd.ShowDialog();

            YFGWLock.UIDataSemaphore.WaitOne();
            YFGWLock.CommandSemaphore.WaitOne();

            this.GetMNT_AllInfo_Invoke(true, ref this.UIData);

            Thread.Sleep(100);

            WaittingWnd waittingWnd2 = new WaittingWnd(); // Wait to close waiting window
            waittingWnd2.ShowDialog();

            OTAWnd otaWnd = new OTAWnd(this.accessor, this.UIData, this.currentUser);
            otaWnd.ShowDialog();

        }

        #region Battery replacement
        private void OnBatteryReplaceManager_Click(object sender, EventArgs e)
        {

            // A new battery window is built from freshly converted data on each opening. It is
            // stored in batteryWindow so RefreshBatteryWindow can reach it, and it gets
            // WarmRestart and IsConnected to call back into this form.
            ConvertMNTDataToBattery(this.UIData, ref batteryData);

            ReplaceBatteryWindow replaceBatteryWindow = new ReplaceBatteryWindow(serverIP, batteryData);
            batteryWindow = replaceBatteryWindow;
            replaceBatteryWindow.SetWarmRestartFunc(WarmRestart);
            replaceBatteryWindow.SetIsConnectedFunc(IsConnected);
            replaceBatteryWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            replaceBatteryWindow.ShowDialog();

        }

        private void RefreshBatteryWindow()
        {
            // Refreshes only while ReplaceBatteryWindow reports an open window; otherwise
            // isRefreshBatWin stays set.
            if (ReplaceBatteryWindow.IsOpening)
            {
                ConvertMNTDataToBattery(this.UIData, ref batteryData);
                ((ReplaceBatteryWindow)batteryWindow).Refresh(batteryData);
                isRefreshBatWin = false;
            }
        }

        private bool IsConnected()
        {
            return this.accessor.msgProcessor.isConnectionOK;
        }

        /// <summary>
        /// Blocks until CommandSemaphore is free, so the restart does not overlap a fetch, which
        /// holds the same semaphore. ResetDev then runs synchronously on the caller's thread; the
        /// per-device results in cmdResult are discarded and only the overall code is returned.
        /// </summary>
        private int WarmRestart(List<string> fieldDevList)
        {
            int result = 0;
            if (YFGWLock.CommandSemaphore.WaitOne())
            {
                List<string> cmdResult = new List<string>();
                result = this.accessor.ResetDev(MNTDevResetMode.WarmRestart, fieldDevList, cmdResult, 0);
                YFGWLock.CommandSemaphore.Release();
            }
            return result;
        }

        private void ConvertMNTDataToBattery(LocalData src, ref FDDataForBattery dst)
        {
            // Emptied first so a repeated conversion replaces the list instead of appending to it.
            // One entry is then added per field device in UIData, in the same order.
            if (dst.FieldDevList.Count > 0)
            {
                dst.FieldDevList.Clear();
            }

            foreach (FieldDevData fd in src.FieldDevList)
            {
                FDDataForBattery.FieldDevData fddata = new FDDataForBattery.FieldDevData();
                fddata.DeviceTag = fd.General.DevTag;
                fddata.Vendor = fd.General.DevVendor;
                fddata.Model = fd.General.DevModelID;
                fddata.IsNotJoined = (fd.General.JoinStatus == MNTDevJoinStatus.Notjoined) ? true : false;
                // These enum casts map by numeric value, so the battery library's enums must keep
                // the same numbers as the MNT ones. IsNotJoined is true only for Notjoined.
                fddata.JoinStatus = (DevJoinStatus)fd.General.JoinStatus;
                fddata.JoinCount = fd.General.JoinCount;
                fddata.OpStatus = (OpStatus)fd.General.OpStatus;
                fddata.BatteryLife = fd.General.BatteryLife;
                fddata.BatteryLifeAlertFlag = (AlertTypes)fd.General.BatteryLifeAlertFlag;
                fddata.PowerSupplyStatus = (PowerSupplyStatus)fd.General.PowerSupplyStatus;
                dst.FieldDevList.Add(fddata);
            }
        }
        #endregion
        #endregion

        #region Windows Form Designer generated code
        private IContainer components = null;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem File;
        private ToolStripMenuItem ExportDevList;
        private ToolStripMenuItem Exit;
        private ToolStripMenuItem Tools;
        private ToolStripMenuItem FirmDownloadMgr;
        private ToolStripMenuItem ChangePasswd;
        private ToolStripMenuItem UserAccountMgr;
        private ToolStripMenuItem Help;
        private ToolStripMenuItem About;
        private ToolStripMenuItem SelectRestartDev;
        private ToolStripMenuItem MaintenanceMode;
        private ToolStripMenuItem UploadTechInfo;
        private Button graphicViewerButton;
        private Button topologyViewerButton;
        private Button backboneDeviceListButton;
        private Button fieldDeviceListButton;
        private Label LabeldeviceInfo;
        private Label loginUserLabel;
        private Button logViewerButton;
        private Label Labeltime;
        private Button LoadLocalData;
        private Panel mainTopPanel;
        /// <summary>
        /// Ticks every 60000 ms, once a minute, to start a periodic fetch; each constructor decides
        /// whether it runs.
        /// </summary>
        private System.Windows.Forms.Timer timeronemin;
        private Button refreshButton;
        /// <summary>
        /// Shares refreshButton's location and size and is added to mainTopPanel before it, so when
        /// visible it covers refreshButton; setFormBusying toggles it to show the busy state.
        /// </summary>
        private Button refreshingButton;
        private ToolTip toolTip;
        /// <summary>
        /// Enabled from construction with no Interval set, so it ticks at the default 100 ms and
        /// polls for fetch results.
        /// </summary>
        private System.Windows.Forms.Timer refreshUItimer;
        private ToolStripMenuItem prohibitRadioTransmission;
        private ToolStripMenuItem OTAProvisioningMgr;
        private Button historyViewerButton;
        private ToolStripMenuItem UploadTrendData;
        private Label labelExtendedMode;
        private ToolStripMenuItem ExportLogViewerText;
        private ToolStripMenuItem BatteryReplaceManager;

        /// <summary>
        /// Disposing the designer's components container also disposes the two timers and the
        /// tooltip it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the menus, toolbar buttons, timers and form events are wired to this
        /// class's handlers here, and the form is made an MDI container for the child viewers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.mainMenuStrip = new MenuStrip();
            this.File = new ToolStripMenuItem();
            this.ExportDevList = new ToolStripMenuItem();
            this.ExportLogViewerText = new ToolStripMenuItem();
            this.Exit = new ToolStripMenuItem();
            this.Tools = new ToolStripMenuItem();
            this.ChangePasswd = new ToolStripMenuItem();
            this.UserAccountMgr = new ToolStripMenuItem();
            this.SelectRestartDev = new ToolStripMenuItem();
            this.OTAProvisioningMgr = new ToolStripMenuItem();
            this.BatteryReplaceManager = new ToolStripMenuItem();
            this.prohibitRadioTransmission = new ToolStripMenuItem();
            this.FirmDownloadMgr = new ToolStripMenuItem();
            this.MaintenanceMode = new ToolStripMenuItem();
            this.UploadTechInfo = new ToolStripMenuItem();
            this.UploadTrendData = new ToolStripMenuItem();
            this.Help = new ToolStripMenuItem();
            this.About = new ToolStripMenuItem();
            this.LabeldeviceInfo = new Label();
            this.loginUserLabel = new Label();
            this.Labeltime = new Label();
            this.mainTopPanel = new Panel();
            this.labelExtendedMode = new Label();
            this.historyViewerButton = new Button();
            this.LoadLocalData = new Button();
            this.logViewerButton = new Button();
            this.fieldDeviceListButton = new Button();
            this.backboneDeviceListButton = new Button();
            this.topologyViewerButton = new Button();
            this.graphicViewerButton = new Button();
            this.refreshingButton = new Button();
            this.refreshButton = new Button();
            this.timeronemin = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new ToolTip(this.components);
            this.refreshUItimer = new System.Windows.Forms.Timer(this.components);
            this.mainMenuStrip.SuspendLayout();
            this.mainTopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mainMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.File,
            this.Tools,
            this.Help});
            this.mainMenuStrip.Location = new Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Padding = new Padding(7, 2, 0, 2);
            this.mainMenuStrip.Size = new Size(1274, 24);
            this.mainMenuStrip.TabIndex = 0;
            this.mainMenuStrip.Text = "menuStripMain";
            this.mainMenuStrip.ItemAdded += new ToolStripItemEventHandler(this.mainMenuStrip_ItemAdded);
            // 
            // File
            // 
            this.File.DropDownItems.AddRange(new ToolStripItem[] {
            this.ExportDevList,
            this.ExportLogViewerText,
            this.Exit});
            this.File.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.File.Name = "File";
            this.File.Size = new Size(37, 20);
            this.File.Text = "File";
            // 
            // ExportDevList
            // 
            this.ExportDevList.ForeColor = Color.Black;
            this.ExportDevList.Name = "ExportDevList";
            this.ExportDevList.Size = new Size(192, 22);
            this.ExportDevList.Text = "Export Device Lists ";
            this.ExportDevList.Click += new EventHandler(this.OnExportDevList_Click);
            // 
            // ExportLogViewerText
            // 
            this.ExportLogViewerText.Name = "ExportLogViewerText";
            this.ExportLogViewerText.Size = new Size(192, 22);
            this.ExportLogViewerText.Text = "Export Log Viewer Text";
            this.ExportLogViewerText.Click += new EventHandler(this.OnExportLog_Click);
            // 
            // Exit
            // 
            this.Exit.ForeColor = Color.Black;
            this.Exit.Name = "Exit";
            this.Exit.Size = new Size(192, 22);
            this.Exit.Text = "Exit ";
            this.Exit.Click += new EventHandler(this.OnExit_Click);
            // 
            // Tools
            // 
            this.Tools.DropDownItems.AddRange(new ToolStripItem[] {
            this.ChangePasswd,
            this.UserAccountMgr,
            this.SelectRestartDev,
            this.OTAProvisioningMgr,
            this.BatteryReplaceManager,
            this.prohibitRadioTransmission,
            this.FirmDownloadMgr,
            this.MaintenanceMode,
            this.UploadTechInfo,
            this.UploadTrendData});
            this.Tools.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Tools.Name = "Tools";
            this.Tools.Size = new Size(48, 20);
            this.Tools.Text = "Tools";
            // 
            // ChangePasswd
            // 
            this.ChangePasswd.ForeColor = Color.Black;
            this.ChangePasswd.Name = "ChangePasswd";
            this.ChangePasswd.Size = new Size(265, 22);
            this.ChangePasswd.Text = "Change Password ";
            this.ChangePasswd.Click += new EventHandler(this.OnChangePasswd_Click);
            // 
            // UserAccountMgr
            // 
            this.UserAccountMgr.ForeColor = Color.Black;
            this.UserAccountMgr.Name = "UserAccountMgr";
            this.UserAccountMgr.Size = new Size(265, 22);
            this.UserAccountMgr.Text = "User Account Manager ";
            this.UserAccountMgr.Click += new EventHandler(this.OnUserAccountMgr_Click);
            // 
            // SelectRestartDev
            // 
            this.SelectRestartDev.ForeColor = Color.Black;
            this.SelectRestartDev.Name = "SelectRestartDev";
            this.SelectRestartDev.Size = new Size(265, 22);
            this.SelectRestartDev.Text = "Select Restart Devices ";
            this.SelectRestartDev.Click += new EventHandler(this.OnSelectRestartDev_Click);
            // 
            // OTAProvisioningMgr
            // 
            this.OTAProvisioningMgr.Name = "OTAProvisioningMgr";
            this.OTAProvisioningMgr.Size = new Size(265, 22);
            this.OTAProvisioningMgr.Text = "OTA Provisioning Manager";
            this.OTAProvisioningMgr.Click += new EventHandler(this.OTAProvisioningManagerToolStripMenuItem_Click);
            // 
            // BatteryReplaceManager
            // 
            this.BatteryReplaceManager.Name = "BatteryReplaceManager";
            this.BatteryReplaceManager.Size = new Size(264, 22);
            this.BatteryReplaceManager.Text = "Battery Replacement Manager";
            this.BatteryReplaceManager.Click += new EventHandler(this.OnBatteryReplaceManager_Click);
            // 
            // prohibitRadioTransmission
            // 
            this.prohibitRadioTransmission.Name = "prohibitRadioTransmission";
            this.prohibitRadioTransmission.Size = new Size(265, 22);
            this.prohibitRadioTransmission.Text = "Prohibit Radio Transmission";
            this.prohibitRadioTransmission.Click += new EventHandler(this.OnProhibitRadioTransmission_Click);
            // 
            // FirmDownloadMgr
            // 
            this.FirmDownloadMgr.ForeColor = Color.Black;
            this.FirmDownloadMgr.Name = "FirmDownloadMgr";
            this.FirmDownloadMgr.Size = new Size(265, 22);
            this.FirmDownloadMgr.Text = "Firmware Download Manager ";
            this.FirmDownloadMgr.Click += new EventHandler(this.OnFirmDownloadMgr_Click);
            // 
            // MaintenanceMode
            // 
            this.MaintenanceMode.ForeColor = Color.Black;
            this.MaintenanceMode.Name = "MaintenanceMode";
            this.MaintenanceMode.Size = new Size(265, 22);
            this.MaintenanceMode.Text = "Maintenance Mode ";
            this.MaintenanceMode.Click += new EventHandler(this.OnMaintenanceMode_Click);
            // 
            // UploadTechInfo
            // 
            this.UploadTechInfo.ForeColor = Color.Black;
            this.UploadTechInfo.Name = "UploadTechInfo";
            this.UploadTechInfo.Size = new Size(265, 22);
            this.UploadTechInfo.Text = "Upload Technical Information ";
            this.UploadTechInfo.Click += new EventHandler(this.OnUploadTechInfo_Click);
            // 
            // UploadTrendData
            // 
            this.UploadTrendData.Name = "UploadTrendData";
            this.UploadTrendData.Size = new Size(265, 22);
            this.UploadTrendData.Text = "Upload Technical Information Detail";
            this.UploadTrendData.Click += new EventHandler(this.uploadTrendDataToolStripMenuItem_Click);
            // 
            // Help
            // 
            this.Help.DropDownItems.AddRange(new ToolStripItem[] {
            this.About});
            this.Help.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Help.Name = "Help";
            this.Help.Size = new Size(44, 20);
            this.Help.Text = "Help";
            // 
            // About
            // 
            this.About.ForeColor = Color.Black;
            this.About.Name = "About";
            this.About.Size = new Size(110, 22);
            this.About.Text = "About ";
            this.About.Click += new EventHandler(this.OnAbout_Click);
            // 
            // LabeldeviceInfo
            // 
            this.LabeldeviceInfo.AutoSize = true;
            this.LabeldeviceInfo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LabeldeviceInfo.Location = new Point(927, 4);
            this.LabeldeviceInfo.Name = "LabeldeviceInfo";
            this.LabeldeviceInfo.Size = new Size(0, 15);
            this.LabeldeviceInfo.TabIndex = 4;
            this.LabeldeviceInfo.MouseHover += new EventHandler(this.OnLabeldeviceInfo_MouseHover);
            // 
            // loginUserLabel
            // 
            this.loginUserLabel.AutoSize = true;
            this.loginUserLabel.BorderStyle = BorderStyle.FixedSingle;
            this.loginUserLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.loginUserLabel.Location = new Point(985, 71);
            this.loginUserLabel.Name = "loginUserLabel";
            this.loginUserLabel.Size = new Size(2, 17);
            this.loginUserLabel.TabIndex = 4;
            this.loginUserLabel.MouseClick += new MouseEventHandler(this.OnloginUserLabel_MouseClick);
            // 
            // Labeltime
            // 
            this.Labeltime.AutoSize = true;
            this.Labeltime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Labeltime.Location = new Point(927, 25);
            this.Labeltime.Name = "Labeltime";
            this.Labeltime.Size = new Size(0, 15);
            this.Labeltime.TabIndex = 7;
            // 
            // mainTopPanel
            // 
            this.mainTopPanel.BackColor = SystemColors.Window;
            this.mainTopPanel.BorderStyle = BorderStyle.FixedSingle;
            this.mainTopPanel.Controls.Add(this.labelExtendedMode);
            this.mainTopPanel.Controls.Add(this.historyViewerButton);
            this.mainTopPanel.Controls.Add(this.LoadLocalData);
            this.mainTopPanel.Controls.Add(this.Labeltime);
            this.mainTopPanel.Controls.Add(this.logViewerButton);
            this.mainTopPanel.Controls.Add(this.loginUserLabel);
            this.mainTopPanel.Controls.Add(this.LabeldeviceInfo);
            this.mainTopPanel.Controls.Add(this.fieldDeviceListButton);
            this.mainTopPanel.Controls.Add(this.backboneDeviceListButton);
            this.mainTopPanel.Controls.Add(this.topologyViewerButton);
            this.mainTopPanel.Controls.Add(this.graphicViewerButton);
            this.mainTopPanel.Controls.Add(this.refreshingButton);
            this.mainTopPanel.Controls.Add(this.refreshButton);
            this.mainTopPanel.Dock = DockStyle.Top;
            this.mainTopPanel.Location = new Point(0, 24);
            this.mainTopPanel.Margin = new Padding(3, 4, 3, 4);
            this.mainTopPanel.Name = "mainTopPanel";
            this.mainTopPanel.Size = new Size(1274, 100);
            this.mainTopPanel.TabIndex = 10;
            this.mainTopPanel.Paint += new PaintEventHandler(this.mainTopPanel_Paint);
            // 
            // labelExtendedMode
            // 
            this.labelExtendedMode.AutoSize = true;
            this.labelExtendedMode.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelExtendedMode.ForeColor = Color.Red;
            this.labelExtendedMode.Location = new Point(981, 48);
            this.labelExtendedMode.Name = "labelExtendedMode";
            this.labelExtendedMode.Size = new Size(95, 15);
            this.labelExtendedMode.TabIndex = 12;
            this.labelExtendedMode.Text = "Extended Mode";
            this.labelExtendedMode.Visible = false;
            // 
            // historyViewerButton
            // 
            this.historyViewerButton.BackColor = Color.White;
            this.historyViewerButton.BackgroundImage = Resources.HistoryViewer_gray;
            this.historyViewerButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.historyViewerButton.Enabled = false;
            this.historyViewerButton.Location = new Point(392, 11);
            this.historyViewerButton.Margin = new Padding(3, 4, 3, 4);
            this.historyViewerButton.Name = "historyViewerButton";
            this.historyViewerButton.Size = new Size(76, 76);
            this.historyViewerButton.TabIndex = 11;
            this.historyViewerButton.UseVisualStyleBackColor = false;
            this.historyViewerButton.Click += new EventHandler(this.historyViewButton_Click);
            this.historyViewerButton.MouseHover += new EventHandler(this.OnhistoryViewerButton_MouseHover);
            // 
            // LoadLocalData
            // 
            this.LoadLocalData.Image = Resources.FINDCOMP_00;
            this.LoadLocalData.Location = new Point(469, 11);
            this.LoadLocalData.Margin = new Padding(3, 4, 3, 4);
            this.LoadLocalData.Name = "LoadLocalData";
            this.LoadLocalData.Size = new Size(76, 76);
            this.LoadLocalData.TabIndex = 8;
            this.LoadLocalData.Text = "LoadLocalData";
            this.LoadLocalData.UseVisualStyleBackColor = true;
            this.LoadLocalData.Click += new EventHandler(this.LoadLocalData_Click);
            // 
            // logViewerButton
            // 
            this.logViewerButton.BackColor = Color.White;
            this.logViewerButton.BackgroundImage = Resources.LogViewer_01;
            this.logViewerButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.logViewerButton.Location = new Point(315, 11);
            this.logViewerButton.Margin = new Padding(3, 4, 3, 4);
            this.logViewerButton.Name = "logViewerButton";
            this.logViewerButton.Size = new Size(76, 76);
            this.logViewerButton.TabIndex = 4;
            this.logViewerButton.UseVisualStyleBackColor = false;
            this.logViewerButton.Click += new EventHandler(this.logViewerButton_Click);
            this.logViewerButton.MouseHover += new EventHandler(this.OnlogViewerButton_MouseHover);
            // 
            // fieldDeviceListButton
            // 
            this.fieldDeviceListButton.BackColor = Color.White;
            this.fieldDeviceListButton.BackgroundImage = Resources.Field_Device;
            this.fieldDeviceListButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.fieldDeviceListButton.Location = new Point(238, 11);
            this.fieldDeviceListButton.Margin = new Padding(3, 4, 3, 4);
            this.fieldDeviceListButton.Name = "fieldDeviceListButton";
            this.fieldDeviceListButton.Size = new Size(76, 76);
            this.fieldDeviceListButton.TabIndex = 3;
            this.fieldDeviceListButton.UseVisualStyleBackColor = false;
            this.fieldDeviceListButton.Click += new EventHandler(this.fieldDeviceListButton_Click);
            this.fieldDeviceListButton.MouseHover += new EventHandler(this.OnfieldDeviceListButton_MouseHover);
            // 
            // backboneDeviceListButton
            // 
            this.backboneDeviceListButton.BackColor = Color.White;
            this.backboneDeviceListButton.BackgroundImage = Resources.Backbone_Device;
            this.backboneDeviceListButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.backboneDeviceListButton.ImageAlign = ContentAlignment.TopCenter;
            this.backboneDeviceListButton.Location = new Point(161, 11);
            this.backboneDeviceListButton.Margin = new Padding(3, 4, 3, 4);
            this.backboneDeviceListButton.Name = "backboneDeviceListButton";
            this.backboneDeviceListButton.Size = new Size(76, 76);
            this.backboneDeviceListButton.TabIndex = 2;
            this.backboneDeviceListButton.UseVisualStyleBackColor = false;
            this.backboneDeviceListButton.Click += new EventHandler(this.backboneDeviceListButton_Click);
            this.backboneDeviceListButton.MouseHover += new EventHandler(this.OnbackboneDeviceListButton_MouseHover);
            // 
            // topologyViewerButton
            // 
            this.topologyViewerButton.BackColor = Color.White;
            this.topologyViewerButton.BackgroundImage = Resources.Topology_Viewer;
            this.topologyViewerButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.topologyViewerButton.Location = new Point(84, 11);
            this.topologyViewerButton.Margin = new Padding(3, 4, 3, 4);
            this.topologyViewerButton.Name = "topologyViewerButton";
            this.topologyViewerButton.Size = new Size(76, 76);
            this.topologyViewerButton.TabIndex = 1;
            this.topologyViewerButton.UseVisualStyleBackColor = false;
            this.topologyViewerButton.Click += new EventHandler(this.topologyViewerButton_Click);
            this.topologyViewerButton.MouseHover += new EventHandler(this.OntopologyViewerButton_MouseHover);
            // 
            // graphicViewerButton
            // 
            this.graphicViewerButton.BackColor = Color.White;
            this.graphicViewerButton.BackgroundImage = Resources.Graphic_Viewer;
            this.graphicViewerButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.graphicViewerButton.Location = new Point(7, 11);
            this.graphicViewerButton.Margin = new Padding(3, 4, 3, 4);
            this.graphicViewerButton.Name = "graphicViewerButton";
            this.graphicViewerButton.Size = new Size(76, 76);
            this.graphicViewerButton.TabIndex = 0;
            this.graphicViewerButton.UseVisualStyleBackColor = false;
            this.graphicViewerButton.Click += new EventHandler(this.graphicViewerButton_Click);
            this.graphicViewerButton.MouseHover += new EventHandler(this.OngraphicViewerButton_MouseHover);
            // 
            // refreshingButton
            // 
            this.refreshingButton.BackgroundImage = Resources.Reflesh_gray_01b3;
            this.refreshingButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.refreshingButton.Cursor = Cursors.WaitCursor;
            this.refreshingButton.Enabled = false;
            this.refreshingButton.Location = new Point(931, 48);
            this.refreshingButton.Margin = new Padding(3, 4, 3, 4);
            this.refreshingButton.Name = "refreshingButton";
            this.refreshingButton.Size = new Size(45, 45);
            this.refreshingButton.TabIndex = 5;
            this.refreshingButton.UseVisualStyleBackColor = true;
            // 
            // refreshButton
            // 
            this.refreshButton.BackgroundImage = Resources.Reflesh_blue;
            this.refreshButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.refreshButton.Location = new Point(931, 48);
            this.refreshButton.Margin = new Padding(3, 4, 3, 4);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new Size(45, 45);
            this.refreshButton.TabIndex = 10;
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new EventHandler(this.OnRefreshBt_Click);
            this.refreshButton.MouseHover += new EventHandler(this.OnrefreshButton_MouseHover);
            // 
            // timeronemin
            // 
            this.timeronemin.Interval = 60000;
            this.timeronemin.Tick += new EventHandler(this.OnTimeronemin_Tick);
            // 
            // refreshUItimer
            // 
            this.refreshUItimer.Enabled = true;
            this.refreshUItimer.Tick += new EventHandler(this.OnrefreshUItimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1274, 720);
            this.Controls.Add(this.mainTopPanel);
            this.Controls.Add(this.mainMenuStrip);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenuStrip;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximumSize = new Size(1920, 1200);
            this.MinimumSize = new Size(924, 668);
            this.Name = "MainForm";
            this.Tag = "";
            this.Text = "Monitor";
            this.Activated += new EventHandler(this.MainForm_Activated);
            this.FormClosing += new FormClosingEventHandler(this.OnMainForm_FormClosing);
            this.Load += new EventHandler(this.MainForm_Load);
            this.MdiChildActivate += new EventHandler(this.OnMainForm_MdiChildActivate);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.mainTopPanel.ResumeLayout(false);
            this.mainTopPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
