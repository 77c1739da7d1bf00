/*
 * Runs the configurator's main window. It keeps one working configuration in UIData, shows it
 * through a tree of setting pages, and moves it between the gateway, local files and those pages.
 * Online, the constructor uploads the configuration and licence data through the accessor under
 * the shared command semaphore, and a timer then polls gateway status; offline, no data exists
 * until New Project creates it. Pages hold edits in their own controls, so before any
 * whole-configuration action the current page is checked with ErrorCheck and copied back with
 * UpdateDataFromGUI. After UIData is replaced, the subnet and area branches are rebuilt and the
 * visible page is refilled with UpdateGUIFromData. Subnet and area pages are created at run time,
 * and each tree node's Name equals the Name of the control it opens, which is how a selection
 * finds its page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Globalization;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// 
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 
        /// </summary>
        new private LocalData UIData;
        /// <summary>
        /// 
        /// </summary>
        private CFGAccessor accessor;
        /// <summary>
        /// 
        /// </summary>
        private IUCPage currentPage;
        /// <summary>
        /// 
        /// </summary>
        private LanguageTextData LanguageText;
        /// <summary>
        /// 
        /// </summary>
        private StartupSetting.CFGInitSetting startupSetting;
        /// <summary>
        /// 
        /// </summary>
        private bool isErrorCheckOK = false;
        /// <summary>
        /// 
        /// </summary>
        private bool isDebugMode;
        /// <summary>
        /// 
        /// </summary>
        public bool isOnlineMode;
        /// <summary>
        /// 
        /// </summary>
        public static LocalData UIDataCopy;
        /// <summary>
        /// 
        /// </summary>
        private int ret_uploadConfig;
        /// <summary>
        /// 
        /// </summary>
        private UserGroup currentUserGr;
        /// <summary>
        /// 
        /// </summary>
        private string currentUser;
        /// <summary>
        /// 
        /// </summary>
        public bool isVersionDisagree = false;
        /// <summary>
        /// 
        /// </summary>
        public bool isGettingStatus = false;

        /// <summary>
        /// 
        /// </summary>
        private LicenseInfo YFGW_1_License;
        /// <summary>
        /// 
        /// </summary>
        private LicenseInfo YFGW_2_License;
        /// <summary>
        /// Tokuchu Code
        /// </summary>
        private ushort tokuchuCode;
        /// <summary>
        /// 
        /// </summary>
        private ActInfo activationInfo;
        /// <summary>
        /// 
        /// </summary>
        private CFGVersionType newPjtVersion;
        /// <summary>
        /// 
        /// </summary>
        private string serverIP;
        
        /// <summary>
        /// 
        /// </summary>
        private bool isEmptyProject = true;

        #region Contructor
        /// <summary>
        /// 
        /// </summary>
        /// <param name="menu"></param>
        /// <param name="initData"></param>
        /// <param name="actInfo"></param>
        public MainForm(CFGMenuText menu, StartupSetting.CFGInitSetting initData, ActInfo actInfo)
        {
            // The offline constructor rejects a null initData because the debug flag is read from
            // it a few lines below.
            if (initData == null)
            {
                throw new System.ArgumentNullException();
            }
            // InitializeComponent must run first, because every later step sets properties on the
            // controls the designer creates.
            InitializeComponent();
            // Offline sessions always start in the Engineer group and are marked as not online.
            currentUserGr = UserGroup.Engineer;
            isOnlineMode = false;

            startupSetting = initData;
            isDebugMode = startupSetting.isDebugMode;
            Logger.Putlog("FWMC(Configurator) MainForm Init", LogLevel.Info);
            // Offline, InitFrame reads nothing from UIData, so it can run before the tree is set
            // up. InitTreeAndPage(false) only disables the project actions and hides the tree and
            // the first page until OnNewProject creates a project.
            InitFrame(false, menu);
            InitTreeAndPage(false);

            // Status polling stays off offline, because it goes through accessor and this
            // constructor never sets one.
            this.timerGetStatus.Enabled = false;
            activationInfo = actInfo;      
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="RmtAccessor"></param>
        /// <param name="currUser"></param>
        /// <param name="menu"></param>
        /// <param name="initData"></param>
        public MainForm(CFGAccessor RmtAccessor, string currUser, CFGMenuText menu, StartupSetting initData)
        {
            InitializeComponent();

            // The online constructor receives an accessor that is already logged in, so the user
            // group is taken from it instead of being fixed to Engineer.
            accessor = RmtAccessor;
            currentUserGr = accessor.usrGrp;
            currentUser = currUser;
            serverIP = initData.YFGW410LoginSetting.serverIP;
            // isOnlineMode must be true before InitTreeAndPage, which uploads from the gateway
            // only when this flag is set.
            isOnlineMode = true;

            startupSetting = initData.CFGSetting;
            isDebugMode = startupSetting.isDebugMode;

            Logger.Putlog("FWMC(Configurator) MainForm Init", LogLevel.Info);
            // The order is the reverse of the offline constructor: InitFrame builds the window
            // title from UIData's device tag, so the upload in InitTreeAndPage must fill UIData
            // first.
            InitTreeAndPage(true);
            InitFrame(true, menu);
            // The designer sets the timer interval to 60000 ms, so ValidYFGW410Status runs about
            // once a minute from here on.
            this.timerGetStatus.Enabled = true;
        }
        #endregion

        #region private MothodSet

        /// <summary>
        /// 
        /// </summary>
        /// <param name="visible"></param>
        private void InitTreeAndPage(bool visible)
        {
            // With visible false nothing is loaded; only the project actions, the tree and the
            // first page are disabled or hidden. With true, data is loaded (uploaded online,
            // built-in defaults offline), the tree is named and filled, and the first page is
            // shown.
            if (visible)
            {
                // A fresh LocalData is needed even when defaults follow, because
                // LoadDefaultDataForUIData deserialises into UIData.GetType() and so needs a
                // non-null instance.
                UIData = new LocalData();
                if (isOnlineMode)
                {
                    // ret_uploadConfig is shared with the upload callback; it is reset so that a
                    // value left by an earlier call is not read as this upload's result.
                    ret_uploadConfig = 0;
                    // Blocks in a modal waiting window while the upload runs on another thread;
                    // the callback stores the result code and the uploaded data.
                    UploadConfig_Invoke(ref UIData);
                    if (ret_uploadConfig == 0)
                    {
                        // Each gateway command is wrapped in the command semaphore so it cannot
                        // overlap the status poll or another command; the finally releases it even
                        // if the accessor throws.
                        YFGWLock.CommandSemaphore.WaitOne();
                        try
                        {
                            ret_uploadConfig = accessor.ReadTokuchuCode(ref tokuchuCode);
                            if (ret_uploadConfig == 0)
                            {
                                // The code read from the gateway sets the shared options. These
                                // are then copied into the PROFINET settings and the hop-count
                                // setting before any page reads them.
                                CommonData.SetOptionsByTokuchuCode(tokuchuCode);
                                UIData.ProfinetSetting.ProfinetOption = CommonData.ProfinetOption;
                                AppConst.CFGSubnetSetting.SetHopsNum(CommonData.SixHopsOption);
                            }
                        }
                        finally
                        {
                            YFGWLock.CommandSemaphore.Release();
                        }
                    }
                    // Each step runs only if every earlier step returned 0, so the first nonzero
                    // code is the one handled below.
                    if (ret_uploadConfig == 0)
                    {
                        YFGWLock.CommandSemaphore.WaitOne();
                        try
                        {
                            // Both licence records get the uploaded device tag before the read,
                            // which then fills them by reference.
                            YFGW_1_License.tag = UIData.YFGW410Settings.DeviceTag;
                            YFGW_2_License.tag = UIData.YFGW410Settings.DeviceTag;
                            ret_uploadConfig = accessor.CFGReadRDLicense(ref YFGW_1_License, ref YFGW_2_License);
                        }
                        finally
                        {
                            YFGWLock.CommandSemaphore.Release();
                        }
                    }
                    if (ret_uploadConfig != 0)
                    {
                        // Every nonzero code is reported first; the branch below then decides
                        // whether the session continues.
                        CFGErrorHandler.handle(ret_uploadConfig);
                        // With code 906 the session continues on defaults: the redundancy flag
                        // received from the gateway is saved before the reload and written back
                        // after it.
                        if (ret_uploadConfig == 906)
                        {
                            bool temp_rd = UIData.YFGW410Settings.RDEnabled;
                            LoadDefaultDataForUIData();
                            UIData.YFGW410Settings.RDEnabled = temp_rd;
                        }
                        else
                        {
                            // Any other code ends the session: the user is logged out, a new
                            // instance of this executable is started, and this process exits
                            // without running any later code.
                            accessor.UserLogout();
                            Process.Start(System.Windows.Forms.Application.ExecutablePath);
                            System.Environment.Exit(0);
                        }
                    }
                    // UIDataCopy holds a deep copy of what came from the gateway. DownloadDataToDB
                    // hands it to the download window as the baseline and replaces it after a
                    // successful download.
                    UIDataCopy = (LocalData)CommonFileIO.ObjDeepCopy(UIData);
                }
                else
                {
                    LoadDefaultDataForUIData();
                }

                // Node names must be set before UpdateTreeViewFromData, which reaches the subnet
                // and area parents by index, and before any selection, which finds pages by node
                // name.
                InitTreeViewNodesName();
                InitUCPage();
                UpdateTreeViewFromData();

                // The first page is filled from UIData before it is selected. When the selection
                // changes, BeforeSelect runs ErrorCheck on currentPage and AfterSelect copies the
                // visible page back into UIData, so the data copied back is the loaded data.
                currentPage = UCPageYFGW410Setting;
                currentPage.UpdateGUIFromData(UIData);
                treeViewSelectCFGItem.SelectedNode = treeViewSelectCFGItem.Nodes[0];
            }
            // Runs in both branches, so the project actions and the visibility of the tree and the
            // first page always follow the visible argument.
            SetProjectMenuAndButton(visible);
            this.treeViewSelectCFGItem.Visible = visible;
            this.UCPageYFGW410Setting.Visible = visible;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="data"></param>
        private void UploadConfig_Invoke(ref LocalData data)
        {
            // The semaphore is taken here and released in UploadConfig_GetResult on the callback
            // thread, so the two methods must stay paired.
            YFGWLock.CommandSemaphore.WaitOne();
            UploadConfigDelegate callback = accessor.UploadConfig;
            // BeginInvoke runs accessor.UploadConfig on a thread-pool thread. The delegate is
            // passed as the state object so that the callback can call EndInvoke on it.
            callback.BeginInvoke(ref data, new AsyncCallback(UploadConfig_GetResult), callback);
            WaittingWnd wnd = new WaittingWnd();
            // ShowDialog blocks this method, and the constructor that called it, while the upload
            // runs; control returns only when the waiting window closes.
            wnd.ShowDialog();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="result"></param>
        private void UploadConfig_GetResult(IAsyncResult result)
        {
            // Runs on the worker thread. EndInvoke returns the accessor's result code and writes
            // the uploaded configuration into the UIData field through the ref parameter.
            UploadConfigDelegate callback = (UploadConfigDelegate)result.AsyncState;
            ret_uploadConfig = callback.EndInvoke(ref UIData, result);
            // Releases the semaphore taken in UploadConfig_Invoke, after the result and data have
            // been stored.
            YFGWLock.CommandSemaphore.Release();
        }

        /// <summary>
        /// 
        /// </summary>
        private void LoadDefaultDataForUIData()
        {
            try
            {
                // The default configuration is XML text stored in the resources.
                // ASCIIEncoding.Default refers to Encoding.Default, which turns that text into
                // bytes for the importer.
                Stream stream = new MemoryStream(ASCIIEncoding.Default.GetBytes(Properties.Resources.CFGData));
                // Deserialises into UIData's runtime type, so UIData must not be null when this
                // method is called.
                UIData = (LocalData)CommonFileIO.ImportValueFromStream(UIData.GetType(), stream);
                stream.Close();
            }
            catch (Exception err)
            {
                // Failures are only logged, and UIData then keeps whatever it held before the
                // call.
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(err.Message, LogLevel.Error);
                Logger.Putlog(err.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="isOnlineMode"></param>
        /// <param name="menu"></param>
        private void InitFrame(bool isOnlineMode, CFGMenuText menu)
        {
            // Offline, a suffix is added to the designer title. Online, the title is rebuilt from
            // the format constant with the server IP and the device tag, so UIData must already be
            // loaded.
            if (!isOnlineMode)
            {
                this.Text += " Offline Edition";
            }
            else
            {
                Text = string.Format(CultureInfo.InvariantCulture, AppConst.mainFormTitleFormat, AppConst.CFGMainFormTitle, serverIP, UIData.YFGW410Settings.DeviceTag);
            }

            // Menu captions come from the language text passed in. Items not set in
            // ApplyApplicationText keep their designer captions, such as New Project, Export
            // Configuration Data and Time Settings.
            ApplyApplicationText(menu);
            // The resources page is told the mode before it is first shown.
            UCPageResourcesSetting.SetResourcePage(isOnlineMode);

            // New Project is offered only offline. The PROFINET items follow the shared option,
            // which the online upload has just set from the gateway code.
            newProjectToolStripMenuItem.Visible = !isOnlineMode;
            SetProfinetMenuItemVisible(CommonData.ProfinetOption);
            switchDownloadButton(false);

            // Account, password and time settings all go through the gateway, so they are enabled
            // only online; EnableMenuItem keeps this rule each time a menu opens.
            userAccToolStripMenuItem.Enabled = isOnlineMode;
            changePasswordToolStripMenuItem.Enabled = isOnlineMode;
            TimepropertyToolStripMenuItem.Enabled = isOnlineMode;

            //LabelLocalData
            LabelLocalData.Visible = isDebugMode;
            // The debug group on the toolbar (labels, load and dump buttons, separators) is shown
            // only when the startup setting turns on debug mode.
            LabelLang.Visible = isDebugMode;
            LoadDefaultData.Visible = isDebugMode;
            LoadCustomerData.Visible = isDebugMode;
            DumpLocalData.Visible = isDebugMode;
            LoadLanguageTextData.Visible = isDebugMode;
            DumpLanguageTextData.Visible = isDebugMode;
            toolStripSeparator1.Visible = isDebugMode;
            toolStripSeparator2.Visible = isDebugMode;
            toolStripSeparator3.Visible = isDebugMode;
            toolStripSeparator4.Visible = isDebugMode;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="flag"></param>
        private void SetProjectMenuAndButton(bool flag) 
        {
            // Turns on or off the actions that need project data. The download items are set
            // separately in switchDownloadButton, and New Project is not touched here.
            this.backupConfigurationToolStripMenuItem.Enabled = flag;
            this.restoreConfigurationToolStripMenuItem.Enabled = flag;
            this.exportModbusRegistersToolStripMenuItem.Enabled = flag;
            this.importModbusRegistersToolStripMenuItem.Enabled = flag;
            this.exportPROFINETSettingsToolStripMenuItem.Enabled = flag;
            this.importPROFINETSettingsToolStripMenuItem.Enabled = flag;
            this.errorCheckToolStripMenuItem.Enabled = flag;
            this.btErrorCheck.Enabled = flag;
            this.exportConfigurationDataToolStripMenuItem.Enabled = flag;
            this.LoadCustomerData.Enabled = flag;
            this.DumpLocalData.Enabled = flag;
        }
        
        /// <summary>
        /// 
        /// </summary>
        /// <param name="menu"></param>
        private void ApplyApplicationText(CFGMenuText menu)
        {
            // The top-level captions and the listed items are replaced with the text from the menu
            // data.
            this.fileToolStripMenuItem.Text = menu.FileText;
            this.backupConfigurationToolStripMenuItem.Text = menu.File.BackupConfiguration;
            this.restoreConfigurationToolStripMenuItem.Text = menu.File.RestoreConfiguration;
            this.exportModbusRegistersToolStripMenuItem.Text = menu.File.ExportModbusRegisters;
            this.importModbusRegistersToolStripMenuItem.Text = menu.File.ImportModbusRegisters;
            this.exportPROFINETSettingsToolStripMenuItem.Text = menu.File.ExportProfinetSettings;
            this.importPROFINETSettingsToolStripMenuItem.Text = menu.File.ImportProfinetSettings;
            this.exitToolStripMenuItem.Text = menu.File.Exit;

            this.toolToolStripMenuItem.Text = menu.ToolsText;
            this.errorCheckToolStripMenuItem.Text = menu.Tools.ErrorCheck;
            this.downloadToolStripMenuItem.Text = menu.Tools.Download;
            this.changePasswordToolStripMenuItem.Text = menu.Tools.ChangePassword;
            this.userAccToolStripMenuItem.Text = menu.Tools.UserAccountManager;

            this.helpToolStripMenuItem.Text = menu.HelpText;
            this.aboutToolStripMenuItem.Text = menu.Help.About;
        }

        /// <summary>
        /// 
        /// </summary>
        private void InitTreeViewNodesName()
        {
            // Each node's Name is set to the Name of the control it opens, so AfterSelect can find
            // the page with Controls[node.Name]. Renaming a page control needs the same change
            // here.
            this.treeViewSelectCFGItem.Nodes[0].Name = "UCPageYFGW410Setting";
            // The children of the gateway settings node open the interface, access control list
            // and time source pages.
            this.treeViewSelectCFGItem.Nodes[0].Nodes[0].Name = "UCPageInterfaceSetting";
            this.treeViewSelectCFGItem.Nodes[0].Nodes[1].Name = "UCPageAccessControlListSetting";
            this.treeViewSelectCFGItem.Nodes[0].Nodes[2].Name = "UCPageTimeSourceSetting";

            // These top-level indexes are fixed: index 3 is the parent of the subnet nodes and
            // index 4 the parent of the area nodes. UpdateTreeViewFromData, SortTreeView and the
            // add, delete and edit helpers use those numbers directly.
            this.treeViewSelectCFGItem.Nodes[1].Name = "UCPageOperationModeSetting";
            this.treeViewSelectCFGItem.Nodes[2].Name = "UCPageHoppingPattrenSetting";
            this.treeViewSelectCFGItem.Nodes[3].Name = "UCPageISANetworkSetting";
            this.treeViewSelectCFGItem.Nodes[4].Name = "UCPageGraphicEditorSetting";
            this.treeViewSelectCFGItem.Nodes[5].Name = "UCPageAlertConfigurationSetting";
            this.treeViewSelectCFGItem.Nodes[6].Name = "UCPageSamplingConfigurationSetting";
            this.treeViewSelectCFGItem.Nodes[7].Name = "UCPageModBusConfigurationSetting";
            this.treeViewSelectCFGItem.Nodes[8].Name = "UCPageProfinetSetting";
            this.treeViewSelectCFGItem.Nodes[9].Name = "UCPageResourcesSetting";

            // Without the PROFINET option its node is removed by key, and Resources moves from
            // index 9 to 8. Nothing here addresses an index above 4, so the other nodes are still
            // found.
            if (!CommonData.ProfinetOption)
            {
                this.treeViewSelectCFGItem.Nodes.RemoveByKey("UCPageProfinetSetting");
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void UpdateTreeViewFromData()
        {
            //remove TreeView Form
            List<Control> UControlList = new List<Control>();
            // Subnet pages are found by the name prefix that AddSubnet gives them; none of the
            // fixed page names contains "UCPageNetwork".
            foreach (Control ctr in this.Controls)
            {
                if (ctr.Name.Contains("UCPageNetwork"))
                {
                    UControlList.Add(ctr);
                }
            }

            // Area pages are found through the area nodes now under index 4, since each node's
            // Name equals its page control's Name.
            foreach (TreeNode onenode in this.treeViewSelectCFGItem.Nodes[4].Nodes)
            {
                string selectNodeName = onenode.Name;
                foreach (Control ctr in this.Controls)
                {
                    if (ctr.Name == selectNodeName)
                    {
                        UControlList.Add(ctr);
                    }
                }
            }

            // Removal happens after both scans, because removing from Controls while enumerating
            // it would change the collection under the loop.
            foreach (Control ctr in UControlList)
            {
                this.Controls.Remove(ctr);
            }

            // With the old nodes and pages gone, both dynamic branches are rebuilt from UIData.
            // AddSubnet and AddArea each add one node, re-sort the tree and create the matching
            // page.
            this.treeViewSelectCFGItem.Nodes[3].Nodes.Clear();
            this.treeViewSelectCFGItem.Nodes[4].Nodes.Clear();

            foreach (Subnet subnet in UIData.ISANetwork.SubnetList)
            {
                AddSubnet(subnet);
            }

            foreach (Area area in UIData.GraphicEditor.AreaList)
            {
                AddArea(area);
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewSelectCFGItem_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Before leaving a page, its input must pass ErrorCheck; if it fails, the move is
            // cancelled and the user stays on the page.
            if (currentPage != null)
            {
                if (!currentPage.ErrorCheck())
                {
                    e.Cancel = true;
                    return;
                }

                // Moving to Resources also runs a silent check of the whole configuration. The
                // current page's input is copied into UIData first so the check can see it; if the
                // check fails, the move is cancelled and message 735 is shown.
                if (e.Node.Name == "UCPageResourcesSetting")
                {
                    currentPage.UpdateDataFromGUI(ref UIData);
                    if (!TotalErrorCheck(false))
                    {
                        e.Cancel = true;
                        YFGWMessageBox.Show(MessageType.Error, CFGErrorHandler.GetErrorString(735));
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeViewCFGItemSelect_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // SetUserControlInvisible runs before the new page is shown, because it copies the
            // visible page's input into UIData; the new page is then filled from that updated
            // data.
            SetTreeFont();

            SetUserControlInvisible();
            string selUserCtr = this.treeViewSelectCFGItem.SelectedNode.Name;
            if (selUserCtr != null)
            {
                this.Controls[selUserCtr].Visible = true;
                // currentPage becomes the page just shown. A control that does not implement
                // IUCPage leaves it null, and the error-check, download and menu handlers treat
                // null as "no page".
                currentPage = this.Controls[selUserCtr] as IUCPage;
                if (currentPage != null)
                {
                    currentPage.UpdateGUIFromData(UIData);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void SetUserControlInvisible()
        {
            // Hides every control whose name contains "UCPage", including the subnet and area
            // pages made at run time.
            foreach (Control ctr in this.Controls)
            {
                if (ctr.Name.Contains("UCPage"))
                {
                    // Only the visible page can hold unsaved input, so only that page is copied
                    // into UIData; this also points currentPage at it as a side effect.
                    if (ctr.Visible)
                    {
                        currentPage = ctr as IUCPage;
                        if (currentPage != null)
                        {
                            currentPage.UpdateDataFromGUI(ref UIData);
                        }
                    }
                    ctr.Visible = false;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void SetTreeFont()
        {
            // The tree has two levels, so resetting the top-level nodes and their children clears
            // the bold from the previous selection before the new one is set to bold.
            Font firstFont = new Font(treeViewSelectCFGItem.Font, FontStyle.Regular);
            foreach (TreeNode node in treeViewSelectCFGItem.Nodes)
            {
                node.NodeFont = firstFont;
                foreach (TreeNode subNode in node.Nodes)
                {
                    subNode.NodeFont = firstFont;
                }
            }

            Font selectFont = new Font(treeViewSelectCFGItem.Font, FontStyle.Bold);
            treeViewSelectCFGItem.SelectedNode.NodeFont = selectFont;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="nodeText"></param>
        /// <returns></returns>
        private TreeNode CreateTreeViewNode(string nodeName, string nodeText)
        {
            // Returns null and logs the error if the node cannot be allocated.
            try
            {
                TreeNode node = new TreeNode(nodeText);
                if (node != null)
                {
                    node.Name = nodeName;
                }
                return node;
            }
            catch (OutOfMemoryException err)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(err.Message, LogLevel.Error);
                Logger.Putlog(err.StackTrace, LogLevel.Error);
                return null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void SortTreeView()
        {
            // Subnet nodes (index 3) are sorted with the network-ID sort and area nodes (index 4)
            // with the general tree sort. Each branch is emptied and then refilled in the sorted
            // order.
            List<TreeNode> nodelist = new List<TreeNode>();
            foreach (TreeNode node in this.treeViewSelectCFGItem.Nodes[3].Nodes)
            {
                nodelist.Add(node);
            }
            CommonAlgorithm.SortTreeViewForNetworkIDNode(nodelist);

            this.treeViewSelectCFGItem.Nodes[3].Nodes.Clear();

            foreach (TreeNode node in nodelist)
            {
                this.treeViewSelectCFGItem.Nodes[3].Nodes.Add(node);
            }

            nodelist.Clear();

            foreach (TreeNode node in this.treeViewSelectCFGItem.Nodes[4].Nodes)
            {
                nodelist.Add(node);
            }
            CommonAlgorithm.SortTreeView(nodelist);

            this.treeViewSelectCFGItem.Nodes[4].Nodes.Clear();

            foreach (TreeNode node in nodelist)
            {
                this.treeViewSelectCFGItem.Nodes[4].Nodes.Add(node);
            }

            // All branches are expanded so that newly added subnet and area nodes can be seen.
            this.treeViewSelectCFGItem.ExpandAll();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private ushort GetSubnetIDFromTreeNode(TreeNode node)
        {
            // Removes the "UCPageNetwork" prefix from a subnet node name and parses the rest, so
            // "UCPageNetwork12" gives 12. ushort.Parse throws for a name that is not in that form
            // or is above 65535.
            return ushort.Parse(node.Name.Substring("UCPageNetwork".Length));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadLocalData_Click(object sender, EventArgs e)
        {
            // Debug action: loads a LocalData XML file picked by the user, with the dialog
            // starting at CFGData.xml in the program folder.
            string fname = Path.Combine(Application.StartupPath, "CFGData.xml");
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.FileName = fname;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Path.Combine returns dlg.FileName unchanged when it is already an absolute path.
                string fpath = Path.Combine(Application.StartupPath, dlg.FileName);
                // UIData is replaced as a whole, so the dynamic tree branches are rebuilt and the
                // current page is refilled to match.
                UIData = (LocalData)CommonFileIO.ImportValueFromXML(UIData.GetType(), fpath);

                UpdateTreeViewFromData();

                if (currentPage != null)
                {
                    currentPage.UpdateGUIFromData(UIData);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadDefaultData_Click(object sender, EventArgs e)
        {
            // Reloads the built-in defaults in the same way as LoadDefaultDataForUIData but
            // without its exception handler, then rebuilds the tree and refreshes the page.
            Stream stream = new MemoryStream(ASCIIEncoding.Default.GetBytes(Properties.Resources.CFGData));
            UIData = (LocalData)CommonFileIO.ImportValueFromStream(UIData.GetType(), stream);
            stream.Close();

            UpdateTreeViewFromData();

            if (currentPage != null)
            {
                currentPage.UpdateGUIFromData(UIData);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DumpLocalData_Click(object sender, EventArgs e)
        {
            string fname = Path.Combine(Application.StartupPath, "CFGData.xml");
            YFGWSaveFileDialog dlg = new YFGWSaveFileDialog();
            dlg.FileName = fname;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The visible page's input is included only if it passes ErrorCheck; otherwise
                // UIData is written as last saved, without that page's pending edits.
                if (currentPage != null)
                {
                    if (currentPage.ErrorCheck())
                    {
                        currentPage.UpdateDataFromGUI(ref UIData);
                    }
                }
                CommonFileIO.ExportValueToXML(UIData, dlg.FileName);
            }
        }
       
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadLanguageTextData_Click(object sender, EventArgs e)
        {
            // Reads the language text file from the program folder into LanguageText.
            LanguageText = (LanguageTextData)CommonFileIO.ImportValueFromXML(typeof(LanguageTextData), Path.Combine(Application.StartupPath, "CFGLanguageText.xml"));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DumpLanguageTextData_Click(object sender, EventArgs e)
        {
            Generate20Nets();
        }

        /// <summary>
        /// 
        /// </summary>
        private void Generate20Nets()
        {
        }

        #region GetInitialUCPage
        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private SingleSubnetSetting CreateSubnetUCPage(string name, ushort id)
        {
            try
            {
                // The page is bound to the Subnet found in UIData by ID; if no subnet has that ID,
                // null is returned and no page is created.
                Subnet subnet = SubnetFunc.GetSubnetByID(id, UIData);
                if (subnet != null)
                {
                    SingleSubnetSetting subnetUC = new SingleSubnetSetting(subnet);
                    if (subnetUC != null)
                    {
                        // The control gets the node's name so AfterSelect can find it. It starts
                        // hidden and is placed just right of the tree, below the toolbars.
                        subnetUC.Name = name;
                        subnetUC.Visible = false;
                        subnetUC.Location = new Point(234, 49);
                    }
                    return subnetUC;
                }
                return null;
            }
            catch (OutOfMemoryException err)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(err.Message, LogLevel.Error);
                Logger.Putlog(err.StackTrace, LogLevel.Error);
                return null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="UCname"></param>
        /// <param name="areaName"></param>
        /// <returns></returns>
        private SingleAreaSetting CreateAreaUCPage(string UCname, string areaName)
        {
            try
            {
                // Same pattern for areas, looked up in UIData by area name.
                Area area = AreaFunc.GetAreaByName(areaName, UIData);
                if (area != null)
                {
                    SingleAreaSetting areaUC = new SingleAreaSetting(area);
                    if (areaUC != null)
                    {
                        areaUC.Name = UCname;
                        areaUC.Visible = false;
                        areaUC.Location = new Point(234, 49);
                    }
                    return areaUC;
                }
                return null;
            }
            catch (OutOfMemoryException err)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(err.Message, LogLevel.Error);
                Logger.Putlog(err.StackTrace, LogLevel.Error);
                return null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void InitUCPage()
        {
            // Subnet and area additions, deletions, edits and imports on these two pages are
            // reported back to this form, so the tree and the run-time pages stay in step with
            // UIData. Each call adds one more subscription; InitTreeAndPage(true) reaches this
            // method once per form, from the online constructor or from the first New Project.
            this.UCPageISANetworkSetting.OnSubnetAdded += new ISANetworkSetting.SunbnetAdded(UCPageISANetwork_OnSubnetAdded);
            this.UCPageISANetworkSetting.OnSubnetDeleted += new ISANetworkSetting.SubnetDeleted(UCPageISANetwork_OnSubnetDeleted);
            this.UCPageGraphicEditorSetting.OnAreaAdded += new GraphicEditorSetting.AreaAdded(UCPageGraphicEditor_OnAreaAdded);
            this.UCPageGraphicEditorSetting.OnAreaEdited += new GraphicEditorSetting.AreaEdited(UCPageGraphicEditor_OnAreaEdited);
            this.UCPageGraphicEditorSetting.OnImported += new GraphicEditorSetting.InfoImported(UCPageGraphicEditor_OnImport);
            this.UCPageGraphicEditorSetting.OnAreaDeleted += new GraphicEditorSetting.AreaDeleted(UCPageGraphicEditor_OnAreaDeleted);

            UCPageGraphicEditorSetting.IsOnLineMode = this.isOnlineMode;
            this.UCPageYFGW410Setting.IsOnLineMode = this.isOnlineMode;
            // The trial-mode controls on the gateway page are shown only offline and only to a
            // super user; OnAboutToolStripMenuItem updates them when the user changes.
            this.UCPageYFGW410Setting.IsEnableTrialModeVisible = !isOnlineMode && GlobalSysData.IsSuperUser;
            this.UCPageYFGW410Setting.IsEnableTrialMode2Visible = !isOnlineMode && GlobalSysData.IsSuperUser;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="net"></param>
        private void UCPageISANetwork_OnSubnetAdded(Subnet net)
        {
            AddSubnet(net);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="net"></param>
        private void AddSubnet(Subnet net)
        {
            // The subnet ID forms both the node key and the node text. For ID 5 these are
            // "UCPageNetwork5" and "Network ID: 5     ", and UCPageGraphicEditor_OnImport compares
            // the third space-separated word of that text with subnet IDs.
            ushort netID = net.SubnetInfor.SubnetID;

            string nodeName = "UCPageNetwork" + netID;
            string nodeText = "Network ID: " + netID + "     ";

            TreeNode newNode = CreateTreeViewNode(nodeName, nodeText);
            // The node is added and the branch re-sorted before the page is created; the page then
            // gets the same name as the node.
            treeViewSelectCFGItem.Nodes[3].Nodes.Add(newNode);
            SortTreeView();

            SingleSubnetSetting subnetUC = CreateSubnetUCPage(nodeName, netID);
            this.Controls.Add(subnetUC);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="net"></param>
        private void UCPageISANetwork_OnSubnetDeleted(Subnet net)
        {
            DeleteSubnet(net);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="net"></param>
        private void DeleteSubnet(Subnet net)
        {
            ushort netID = net.SubnetInfor.SubnetID;

            // The node and the page are found by the same name AddSubnet built from the ID. Each
            // loop stops at the first match, so enumeration does not go on after a removal.
            string nodeName = "UCPageNetwork" + netID;

            foreach (TreeNode node in treeViewSelectCFGItem.Nodes[3].Nodes)
            {
                if (node.Name == nodeName)
                {
                    node.Remove();
                    break;
                }
            }

            foreach (Control ctr in this.Controls)
            {
                if (ctr.Name == nodeName)
                {
                    this.Controls.Remove(ctr);
                    break;
                }
            }

            // Areas tied to the deleted subnet are then removed from UIData and from the tree.
            DeleteAreaWhenSubnetDeleted(net);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="net"></param>
        private void DeleteAreaWhenSubnetDeleted(Subnet net)
        {
            // Matching areas are collected first and removed in a second loop, because removing
            // from AreaList while enumerating it would throw.
            List<Area> areaToDelete = new List<Area>();
            foreach (Area area in UIData.GraphicEditor.AreaList)
            {
                if (area.AreaInfor.SubnetID == net.SubnetInfor.SubnetID)
                {
                    areaToDelete.Add(area);
                }
            }
            foreach (Area area in areaToDelete)
            {
                // Each area is removed from the data first, and then its node and page are removed
                // through DeleteArea.
                UIData.GraphicEditor.AreaList.Remove(area);
                DeleteArea(area);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="area"></param>
        private void UCPageGraphicEditor_OnAreaAdded(Area area)
        {
            AddArea(area);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="area"></param>
        private void AddArea(Area area)
        {
            // The area name keys both the node and the page. An area "Tank" on subnet 3 gets the
            // name "UCPageArea" + "Tank" and the text "Tank(3)     "; the import check compares
            // the part before the first "(" with area names.
            string areaName = area.AreaInfor.AreaName;

            string nodeName = "UCPageArea" + areaName;
            string nodeText = areaName + "(" + area.AreaInfor.SubnetID.ToString() + ")     ";

            TreeNode newNode = CreateTreeViewNode(nodeName, nodeText);
            treeViewSelectCFGItem.Nodes[4].Nodes.Add(newNode);
            SortTreeView();

            SingleAreaSetting areaUC = CreateAreaUCPage(nodeName, areaName);
            this.Controls.Add(areaUC);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="area"></param>
        private void UCPageGraphicEditor_OnAreaDeleted(Area area)
        {
            DeleteArea(area);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="area"></param>
        private void DeleteArea(Area area)
        {
            // Matches the name AddArea built. Only the tree and Controls are changed here; UIData
            // is not touched.
            string nodeName = "UCPageArea" + area.AreaInfor.AreaName;

            foreach (TreeNode node in treeViewSelectCFGItem.Nodes[4].Nodes)
            {
                if (node.Name == nodeName)
                {
                    node.Remove();
                    break;
                }
            }

            foreach (Control ctr in this.Controls)
            {
                if (ctr.Name == nodeName)
                {
                    this.Controls.Remove(ctr);
                    break;
                }
            }
        }

        private void UCPageGraphicEditor_OnAreaEdited(Area area, string oldName)
        {
            // Passes an area rename on to EditArea together with the name the area had before the
            // change.
            EditArea(area, oldName);
        }

        private void UCPageGraphicEditor_OnImport()
        {
            // After an import, every subnet and area in UIData without a tree node gets a node and
            // a page; ones already present are left as they are.
            foreach (Subnet net in UIData.ISANetwork.SubnetList)
            {
                bool found = false;
                foreach (TreeNode node in treeViewSelectCFGItem.Nodes[3].Nodes)
                {
                    // A subnet node's text is "Network ID: <id>     ", so splitting it on spaces
                    // puts the ID at index 2.
                    if (node.Text.Split(' ')[2] == net.SubnetInfor.SubnetID.ToString())
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    AddSubnet(net);
                }
            }

            foreach (Area area in UIData.GraphicEditor.AreaList)
            {
                bool found = false;
                foreach (TreeNode node in treeViewSelectCFGItem.Nodes[4].Nodes)
                {
                    // An area node's text starts with the area name followed by "(", so the part
                    // before it is the name.
                    if (node.Text.Split('(')[0] == area.AreaInfor.AreaName)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    AddArea(area);
                }
            }
        }
        
        /// <summary>
        /// 
        /// </summary>
        /// <param name="area"></param>
        /// <param name="oldName"></param>
        private void EditArea(Area area, string oldName)
        {
            // The node and the page are found under the old name and both renamed, which keeps
            // node name and control name equal; the text is rebuilt from the new name and subnet
            // ID.
            string nodeName = "UCPageArea" + oldName;
            foreach (TreeNode node in treeViewSelectCFGItem.Nodes[4].Nodes)
            {
                if (node.Name == nodeName)
                {
                    node.Name = "UCPageArea" + area.AreaInfor.AreaName;
                    node.Text = area.AreaInfor.AreaName + "(" + area.AreaInfor.SubnetID.ToString() + ")     ";
                    break;
                }
            }

            foreach (Control ctr in this.Controls)
            {
                if (ctr.Name == nodeName)
                {
                    ctr.Name = "UCPageArea" + area.AreaInfor.AreaName;
                    break;
                }
            }
            // The branch is re-sorted because the new name can change the node's position.
            SortTreeView();
        }
        
        #endregion
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Online, the dialog shows the licences read from the gateway at startup. Offline,
            // they are built from the version chosen in New Project, and the expiry comes from the
            // activation info.
            LicenseInfo YFGW_1_License4About;
            LicenseInfo YFGW_2_License4About;

            // expTime stays at the current time online; only the offline branch takes it from
            // activationInfo.
            DateTime expTime = DateTime.Now;
            About wnd;

            if (isOnlineMode)
            {
                YFGW_1_License4About = YFGW_1_License;
                YFGW_2_License4About = YFGW_2_License;
            }
            else
            {
                expTime = activationInfo.ExpTime;
                YFGW_1_License.ver = newPjtVersion;
                // SetMaxNumByVer fills the licence's limit fields for the chosen version through
                // its ref arguments.
                GlobalSysData.SetMaxNumByVer(YFGW_1_License.ver, ref YFGW_1_License.sNum, ref YFGW_1_License.bNum, ref YFGW_1_License.fNum, ref YFGW_1_License.rd);
                // A second licence is shown only for these four versions and only when the gateway
                // page's IsEnableRD is true. The two units get the device tag plus "-1" and "-2",
                // so tag GW gives GW-1 and GW-2.
                if (((newPjtVersion == CFGVersionType.Engineering_Pro) || (newPjtVersion == CFGVersionType.Safety_Pro) || (newPjtVersion == CFGVersionType.Engineering) || (newPjtVersion == CFGVersionType.Safety))
                    && UCPageYFGW410Setting.IsEnableRD)
                {
                    YFGW_2_License.ver = newPjtVersion;
                    YFGW_1_License.tag = UIData.YFGW410Settings.DeviceTag + "-1";
                    YFGW_2_License.tag = UIData.YFGW410Settings.DeviceTag + "-2";
                    GlobalSysData.SetMaxNumByVer(YFGW_2_License.ver, ref YFGW_2_License.sNum, ref YFGW_2_License.bNum, ref YFGW_2_License.fNum, ref YFGW_2_License.rd);
                }
                else
                {
                    // Otherwise the first licence has no redundancy, and before any project exists
                    // its tag is shown as "-".
                    YFGW_1_License.rd = false;
                    if (isEmptyProject)
                    {
                        YFGW_1_License.tag = "-";
                    }
                    else
                    {
                        YFGW_1_License.tag = UIData.YFGW410Settings.DeviceTag;
                    }
                }

                YFGW_1_License4About = YFGW_1_License;
                YFGW_2_License4About = YFGW_2_License;
            }



            // The comment text gets a line break at each of its two placeholders.
            wnd = new About(currentUserGr, isOnlineMode,
                string.Format(AppConst.CFGAboutComment, Environment.NewLine, Environment.NewLine),
                YFGW_1_License4About,
                YFGW_2_License4About,
                expTime,
                tokuchuCode);
            wnd.ShowDialog();
            
            // The dialog can change the user group. Super-user status is stored globally and,
            // offline, shows or hides the trial-mode controls on the gateway page.
            if (wnd.CurrentUserGroup == UserGroup.SuperUser)
            {
                GlobalSysData.IsSuperUser = true;
                if (!isOnlineMode)
                {
                    UCPageYFGW410Setting.IsEnableTrialModeVisible = true;
                }
                if (!isOnlineMode)
                {
                    UCPageYFGW410Setting.IsEnableTrialMode2Visible = true;
                }
            }
            else
            {
                GlobalSysData.IsSuperUser = false;
                if (!isOnlineMode)
                {
                    UCPageYFGW410Setting.IsEnableTrialModeVisible = false;
                }
                if (!isOnlineMode)
                {
                    UCPageYFGW410Setting.IsEnableTrialMode2Visible = false;
                }
            }

            if (UIData != null)
            {
                // When the group has changed and a project exists, the first page is selected
                // again. currentPage is pointed at that page first, so BeforeSelect checks it.
                if (currentUserGr != wnd.CurrentUserGroup)
                {
                    currentPage = UCPageYFGW410Setting;
                    treeViewSelectCFGItem.SelectedNode = treeViewSelectCFGItem.Nodes[0];
                }
            }

            currentUserGr = wnd.CurrentUserGroup;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUserAccToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the account manager with the logged-in accessor; this menu item is enabled
            // only online.
            UserAccountManager wnd = new UserAccountManager(accessor);
            wnd.ShowDialog();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBackupConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BackConfiguration();
        }

        /// <summary>
        /// 
        /// </summary>
        private void BackConfiguration()
        {
            // ret stays 0 if either dialog is cancelled, so nothing is reported then; only a
            // failing BackupFile reaches the error handler.
            int ret = 0;
            EncrypForm encWnd = null;
            YFGWSaveFileDialog dlg = new YFGWSaveFileDialog();
            dlg.Filter = ".bkup|*.bkup";
            dlg.Title = string.Format("Save {0} File...", "bkup");
            dlg.FileName = "YFGW410.bkup";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                encWnd = new EncrypForm();
                if (encWnd.ShowDialog() == DialogResult.OK)
                {
                    // The backup file is written from UIData using the password from the
                    // encryption dialog.
                    ret = FileIOMgr.BackupFile(encWnd.GetPasswdString(), UIData, dlg.FileName);
                    if (ret != 0)
                    {
                        CFGErrorHandler.handle(ret);
                    }
                }
            }
        }
        
        /// <summary>
        /// 
        /// </summary>
        private void RestoreConfiguration()
        {
            // ret carries each stage's result. -99 marks a cancelled dialog and skips the later
            // stages, and the final handle call receives whatever code ended the chain.
            LocalData tmpData = new LocalData();
            String fname = "";
            bool encrypted = false;
            int ret = 0;
            // passwd starts from this value. It is used unchanged when the header check sets
            // encrypted to true, and replaced by the typed password otherwise.
            string passwd = LANREVOFunMgr.Value4;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = ".bkup|*.bkup";
            dlg.Title = string.Format("Open {0} File...", "bkup");
            dlg.FileName = "*.bkup";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                AppConst.lastOpenSavePath = Path.GetDirectoryName(dlg.FileName);
                fname = dlg.FileName;
            }
            else
            {
                ret = -99;
            }

            if (ret == 0)
            {
                // validHeader checks the file and reports through the ref flag which password path
                // is taken below.
                ret = FileIOMgr.validHeader(fname, ref encrypted);
            }

            if (ret == 0)
            {
                if (!encrypted)
                {
                    // The password prompt repeats while RestoreFile returns 802, and on a repeat
                    // the dialog receives the last password and that code. Cancelling sets -99,
                    // which ends the loop.
                    do
                    {
                        DecrypForm decWnd;
                        if (ret == 802)
                        {
                            decWnd = new DecrypForm(passwd, ret);
                        }
                        else
                        {
                            decWnd = new DecrypForm();
                        }

                        if (decWnd.ShowDialog() == DialogResult.OK)
                        {
                            ret = 0;
                            passwd = decWnd.Getpw();
                        }
                        else
                        {
                            ret = -99;
                        }

                        if (ret == 0)
                        {
                            // A waiting window is shown while RestoreFile runs, and the main form
                            // is activated again before that window is removed.
                            CFGWaitWnd.AddWaitingWnd();
                            ret = FileIOMgr.RestoreFile(passwd, fname, ref tmpData);
                            Activate();
                            CFGWaitWnd.DeleteWaitingWnd();
                        }
                    }
                    while (ret == 802);
                }
                else
                {
                    if (ret == 0)
                    {
                        CFGWaitWnd.AddWaitingWnd();
                        ret = FileIOMgr.RestoreFile(passwd, fname, ref tmpData);
                        Activate();
                        CFGWaitWnd.DeleteWaitingWnd();
                    }
                }
            }

            if (ret == 0)
            {
                // The restore dialog is given both the file's data and UIData. The working data is
                // replaced only if the dialog returns OK and its check passed.
                RestoreConfiguration wnd = new RestoreConfiguration(tmpData, UIData);
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    if (wnd.CheckResultBeforeRestore)
                    {
                        UIData = wnd.GetRestoredData();
                        if (wnd.IsNeetToAutoAllocIpAddr)
                        {
                            // Addresses are assigned automatically when the restore dialog asks
                            // for it.
                            UCPageInterfaceSetting.AutoAllocAddr(UIData);
                        }

                        // The tree rebuild runs under the waiting window. Any exception is
                        // discarded, and the finally still reactivates the form and removes the
                        // window.
                        try
                        {
                            CFGWaitWnd.AddWaitingWnd();
                            UpdateTreeViewFromData();
                        }
                        catch
                        {
                        }
                        finally
                        {
                            Activate();
                            CFGWaitWnd.DeleteWaitingWnd();
                        }

                        if (currentPage != null)
                        {
                            // Subnet and area pages have just been removed and recreated, so a
                            // currentPage that points at one of them is dropped instead of being
                            // refreshed.
                            if ((currentPage.GetType() == typeof(SingleSubnetSetting)) || (currentPage.GetType() == typeof(SingleAreaSetting)))
                            {
                                currentPage = null;
                            }
                            else
                            {
                                currentPage.UpdateGUIFromData(UIData);
                            }
                        }
                        // After that the first page is selected and filled from the restored data.
                        if (treeViewSelectCFGItem.Nodes.Count > 0) 
                        {
                            currentPage = UCPageYFGW410Setting;
                            currentPage.UpdateGUIFromData(UIData);
                            treeViewSelectCFGItem.SelectedNode = treeViewSelectCFGItem.Nodes[0];
                        }
                        
                    }
                }
            }

            CFGErrorHandler.handle(ret);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRestoreConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.RestoreConfiguration();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExportModbusRegistersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportModbusRegisters();
        }

        /// <summary>
        /// 
        /// </summary>
        private void ExportModbusRegisters()
        {
            // The format chosen in the export form sets the default file name and filter, and each
            // format has its own writer.
            int ret = 0;
            DialogResult dlgResult;
            ModbusExportForm modbusExportForm = new ModbusExportForm();
            if (modbusExportForm.ShowDialog() == DialogResult.OK)
            {
                YFGWSaveFileDialog dlg = new YFGWSaveFileDialog();
                ModbusFileType fileType = modbusExportForm.GetModbusFileType();

                if (fileType == ModbusFileType.CentumVP)
                {
                    dlg.FileName = "Modbus-client.csv";
                    dlg.Title = string.Format(CultureInfo.InvariantCulture, "Save {0} File...", "csv");
                    dlg.Filter = ".csv|*.csv";
                }
                else if (fileType == ModbusFileType.CSV)
                {
                    dlg.FileName = "Modbus-csvmap.csv";
                    dlg.Title = string.Format(CultureInfo.InvariantCulture, "Save {0} File...", "csv");
                    dlg.Filter = ".csv|*.csv";
                }
                else if (fileType == ModbusFileType.GA10)
                {
                    dlg.FileName = "YFGW410.xml";
                    dlg.Title = string.Format(CultureInfo.InvariantCulture, "Save {0} File...", "xml");
                    dlg.Filter = ".xml|*.xml";
                }
                dlgResult = dlg.ShowDialog();

                if (dlgResult == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // For CSV, the Modbus page first rebuilds its parameter list from UIData, and
                    // then the full list is written together with the data.
                    if (fileType == ModbusFileType.CSV)
                    {
                        this.UCPageModBusConfigurationSetting.RefreshParaList(UIData);

                        List<ModbusParameter> AllParaList = new List<ModbusParameter>();
                        AllParaList = this.UCPageModBusConfigurationSetting.GetAllParameters(UIData);

                        ret = FileIOMgr.ExportMBCSVFile(dlg.FileName, AllParaList, UIData);
                    }
                    else if (fileType == ModbusFileType.CentumVP)
                    {
                        ret = FileIOMgr.ExportMBClientFile(dlg.FileName, UIData);
                    }
                    else if (fileType == ModbusFileType.GA10)
                    {
                        //check file name
                        while (dlgResult == DialogResult.OK && !CheckFileNameForGA10(Path.GetFileNameWithoutExtension(dlg.FileName)))
                        {
                            // The save dialog is shown again after error 856 until the name
                            // without extension passes CheckFileNameForGA10 or the user cancels;
                            // that name becomes the device type below.
                            CFGErrorHandler.handle(856, this, true);
                            dlgResult = dlg.ShowDialog();
                        }

                        if (dlgResult == DialogResult.OK)
                        {
                            // Device IDs are gathered from UIData first and used to build the GA10
                            // device. The XML is written only if XmlFileForGA10Check accepts the
                            // device.
                            FileIOMgr.ModbusDeviceID DevIDList = new FileIOMgr.ModbusDeviceID();
                            FileIOMgr.GetDevIDInfoList(DevIDList, UIData);

                            FileIOMgr.ModbusDevice device = new FileIOMgr.ModbusDevice();
                            device.Type = Path.GetFileNameWithoutExtension(dlg.FileName);
                            FileIOMgr.GetModbusDeviceForGA10(device, UIData, DevIDList);

                            if (FileIOMgr.XmlFileForGA10Check(device, this))
                            {
                                ret = FileIOMgr.ExportMBClientFile_GA10(dlg.FileName, device);

                                // After a successful XML export the user can also save the
                                // device-ID list as CSV; cancelling that dialog keeps ret at 0.
                                if (ret == 0)
                                {
                                    YFGWSaveFileDialog devIDdlg = new YFGWSaveFileDialog();
                                    devIDdlg.Filter = ".csv|*.csv";
                                    devIDdlg.FileName = FileIOMgr.DeviceIDFileName;
                                    devIDdlg.Title = string.Format(CultureInfo.InvariantCulture, "Save {0} File...", "csv");

                                    if (devIDdlg.ShowDialog() == DialogResult.OK)
                                    {
                                        ret = FileIOMgr.ExportDeviceIDFile(devIDdlg.FileName, DevIDList);
                                    }
                                }
                            }
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
            }

            // Cancelling the first dialogs leaves ret at 0, so only writer failures are reported.
            if (ret != 0)
            {
                CFGErrorHandler.handle(ret);
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool CheckFileNameForGA10(string fileName)
        {
            // Accepts 1 to 15 ASCII letters, digits or underscores and nothing else: "GW_01"
            // passes, while "GW-01" or any 16-character name fails.
            return System.Text.RegularExpressions.Regex.IsMatch(fileName, "^[a-zA-Z0-9_]{1,15}$");
        }


        private void exportConfigurationDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes a router-information XML built from the current UIData.
            ExportConfigData();
        }

        private void ExportConfigData()
        {
            YFGWSaveFileDialog dlg = new YFGWSaveFileDialog();
            dlg.Filter = ".xml|*.xml";
            dlg.Title = string.Format("Save {0} File...", "xml");
            dlg.FileName = "ConfigData.xml";

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The structure is filled by setRouterData and written only after the user
                // confirms a file name.
                CommonFileIO.ConfigData data = new CommonFileIO.ConfigData();
                setRouterData(UIData,ref data);
                CommonFileIO.WriteRouterInfoFile(dlg.FileName, data);
            }
        }

        private void setRouterData(LocalData UIData, ref CommonFileIO.ConfigData routerData)
        {
            // tagCnt numbers each tag in the order it is added: the gateway gets 0, then each
            // subnet's BBRs, then its field devices. A first subnet with two BBRs and three field
            // devices gives BBRs 1 and 2 and devices 3 to 5.
            UInt16 tagCnt = 0;
            CommonFileIO.Tag tag = new CommonFileIO.Tag();

            //YFGW410 setting
            routerData.YFGW410Settings = new CommonFileIO.strc410Setting();
            routerData.YFGW410Settings.tagID = tagCnt;
            routerData.YFGW410Settings.Redundancy = UIData.YFGW410Settings.RDEnabled;
            tag.DevTag = UIData.YFGW410Settings.DeviceTag;
            // tagCnt++ stores the current count and then increments it, so this entry gets 0 and
            // the next one gets 1.
            tag.tagID = tagCnt++;
            routerData.TagList.Add(tag);

            CommonFileIO.strc410Setting.EtherPort f1;
            f1 = new CommonFileIO.strc410Setting.EtherPort();
            CommonFileIO.strc410Setting.EtherPort f2;
            f2 = new CommonFileIO.strc410Setting.EtherPort();
            CommonFileIO.strc410Setting.EtherPort f3;
            f3 = new CommonFileIO.strc410Setting.EtherPort();

            // F1 is always enabled and is the only port given a gateway address; F2 and F3 follow
            // their Enabled flags and get an empty gateway.
            f1.Enable = true;
            f1.PortName = "F1";
            f1.IPaddress = CommonAlgorithm.GetStringFromUintIP(UIData.Interface.ControlIF1.IPAddr.X);
            // IPAddr.X is the port's main address. With redundancy on, Y and Z fill the two unit
            // fields; otherwise those fields are empty strings.
            if (UIData.YFGW410Settings.RDEnabled)
            {
                f1.RIPUnit1 = CommonAlgorithm.GetStringFromUintIP(UIData.Interface.ControlIF1.IPAddr.Y);
                f1.RIPUnit2 = CommonAlgorithm.GetStringFromUintIP(UIData.Interface.ControlIF1.IPAddr.Z);
            }
            else
            {
                f1.RIPUnit1 = "";
                f1.RIPUnit2 = "";
            }
            f1.GWAddress = CommonAlgorithm.GetStringFromUintIP(UIData.Interface.ControlIF1.GatewayAddr);
            f1.SubnetMask = CommonAlgorithm.GetStringFromUintIP(UIData.Interface.ControlIF1.SubnetMask);

            f2.Enable = UIData.Interface.ControlIF2.Enabled;
            f2.PortName = "F2";
            f2.IPaddress = CommonAlgorithm.GetStringFromUintIP(UIData.Interface.ControlIF2.IPAddr.X);
            if (UIData.YFGW410Settings.RDEnabled)
            {
                f2.RIPUnit1 = CommonAlgorithm.GetStringFromUintIP(UIData.Interface.ControlIF2.IPAddr.Y);
                f2.RIPUnit2 = CommonAlgorithm.GetStringFromUintIP(UIData.Interface.ControlIF2.IPAddr.Z);
            }
            else
            {
                f2.RIPUnit1 = "";
                f2.RIPUnit2 = "";
            }
            f2.GWAddress = "";
            f2.SubnetMask = CommonAlgorithm.GetStringFromUintIP(UIData.Interface.ControlIF2.SubnetMask);

            f3.Enable = UIData.Interface.ControlIF3.Enabled;
            f3.PortName = "F3";
            f3.IPaddress = CommonAlgorithm.GetStringFromUintIP(UIData.Interface.ControlIF3.IPAddr.X);
            if (UIData.YFGW410Settings.RDEnabled)
            {
                f3.RIPUnit1 = CommonAlgorithm.GetStringFromUintIP(UIData.Interface.ControlIF3.IPAddr.Y);
                f3.RIPUnit2 = CommonAlgorithm.GetStringFromUintIP(UIData.Interface.ControlIF3.IPAddr.Z);
            }
            else
            {
                f3.RIPUnit1 = "";
                f3.RIPUnit2 = "";
            }
            f3.GWAddress = "";
            f3.SubnetMask = CommonAlgorithm.GetStringFromUintIP(UIData.Interface.ControlIF3.SubnetMask);

            routerData.YFGW410Settings.Interface.Add(f1);
            routerData.YFGW410Settings.Interface.Add(f2);
            routerData.YFGW410Settings.Interface.Add(f3);

            foreach (Subnet subnet in UIData.ISANetwork.SubnetList)
            {
                CommonFileIO.Subnet newSubnetConfig = new CommonFileIO.Subnet();
                newSubnetConfig.NetworkInfo.NetworkID = subnet.SubnetInfor.SubnetID;
                // A CurrentBandIndex of 100 is written as hop pattern 255; any other value is
                // passed through unchanged.
                if (subnet.SubnetInfor.CurrentBandIndex != 100)
                {
                    newSubnetConfig.NetworkInfo.HopPatternID = subnet.SubnetInfor.CurrentBandIndex;
                }
                else
                {
                    newSubnetConfig.NetworkInfo.HopPatternID = 255;
                }

                foreach (Subnet.BBR bbr in subnet.BBRList)
                {
                    CommonFileIO.Subnet.BBR newBBR;
                    newBBR = new CommonFileIO.Subnet.BBR();

                    newBBR.ModelType = (Welbetor.IA.Field.ISA100.AIOTCommon.CFGModelTypes)bbr.ModelType;
                    newBBR.DuocastID = bbr.DuocastGroupIndex;
                    // Each BBR entry and its tag share one ID, taken before tagCnt is incremented.
                    newBBR.tagID = tagCnt;
                    newSubnetConfig.BBRList.Add(newBBR);

                    tag.DevTag = bbr.BBRTag;
                    tag.tagID = tagCnt++;
                    routerData.TagList.Add(tag);
                }

                // All field-device tags of the subnet are added in a first pass, so that a parent
                // tag naming another device in the same subnet can be resolved in the second pass.
                foreach (Subnet.FieldDev fieldDev in subnet.FieldDevList)
                {
                    tag.DevTag = fieldDev.DevTag;
                    tag.tagID = tagCnt++;
                    routerData.TagList.Add(tag);
                }

                foreach (Subnet.FieldDev fieldDev in subnet.FieldDevList)
                {
                    CommonFileIO.Subnet.FieldDev field;
                    field = new CommonFileIO.Subnet.FieldDev();
                    field.tagID = this.getTagID(routerData.TagList, fieldDev.DevTag);
                    field.DevRole = (Welbetor.IA.Field.ISA100.AIOTCommon.CFGFieldDevRolesFor410)fieldDev.DevRole;
                    // An empty parent tag becomes 0xFFFF; otherwise the parent's tag ID is looked
                    // up, ignoring case, in the list built so far.
                    if (fieldDev.PrimaryParentTag != "")
                    {
                        field.ParentID1 = this.getTagID(routerData.TagList, fieldDev.PrimaryParentTag);
                    }
                    else
                    {
                        field.ParentID1 = 0xFFFF;
                    }
                    if (fieldDev.SecondaryParentTag != "")
                    {
                        field.ParentID2 = this.getTagID(routerData.TagList, fieldDev.SecondaryParentTag);
                    }
                    else
                    {
                        field.ParentID2 = 0xFFFF;
                    }
                    newSubnetConfig.FieldDevList.Add(field);
                }

                routerData.SubnetList.Add(newSubnetConfig);
            }

            // Each section key is an MD5 string of that section's K-value. HeaderKey is emptied
            // before the header is hashed, so the stored header key covers a header with an empty
            // HeaderKey, which checkRouterData reproduces.
            routerData.Header.version = 2;
            routerData.Header.CheckKey.YFGWKey = StringFunc.GetStringFromMD5Code(CommonFileIO.GetKvalueFromObj(routerData.YFGW410Settings));
            routerData.Header.CheckKey.TagKey = StringFunc.GetStringFromMD5Code(CommonFileIO.GetKvalueFromObj(routerData.TagList));
            routerData.Header.CheckKey.SubnetKey = StringFunc.GetStringFromMD5Code(CommonFileIO.GetKvalueFromObj(routerData.SubnetList));
            routerData.Header.CheckKey.HeaderKey = "";
            routerData.Header.CheckKey.HeaderKey = StringFunc.GetStringFromMD5Code(CommonFileIO.GetKvalueFromObj(routerData.Header));
        }

        private UInt16 getTagID(List<CommonFileIO.Tag> list, String devTag)
        {
            // Returns the ID of the first tag whose DevTag matches, ignoring case; with no match
            // it returns 0, the ID that setRouterData gives the gateway entry.
            UInt16 tagID = 0;
            foreach (CommonFileIO.Tag tag in list)
            {
                if(string.Compare(devTag, tag.DevTag,true) == 0)
                {
                    tagID = tag.tagID;
                    break;
                }
            }
            return tagID;
        }
        private void testConfigurationFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Debug action for checking a router-information file.
            importConfigData();
        }

        private void importConfigData()
        {
            // Reads a router-information file, reports in message boxes whether its keys still
            // match, and writes it back next to the original with "_Test" added before the
            // extension.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = ".xml|*.xml";
            dlg.Title = string.Format("Open {0} File...", "xml");
            dlg.FileName = "ConfigData.xml";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CommonFileIO.ConfigData data = (CommonFileIO.ConfigData)CommonFileIO.ImportValueFromXML(typeof(CommonFileIO.ConfigData), dlg.FileName);

                checkRouterData(data);
                string fpath = Path.GetFullPath(dlg.FileName);
                // The last four characters, the ".xml" the dialog filter selects, are replaced, so
                // ConfigData.xml becomes ConfigData_Test.xml.
                fpath = fpath.Substring(0, fpath.Length - 4);
                fpath += "_Test.xml";
                // The written file holds the header key recomputed by checkRouterData, and
                // recomputed section keys too when the header did not match.
                CommonFileIO.WriteRouterInfoFile(fpath, data);
            }
        }

        private void checkRouterData(CommonFileIO.ConfigData data)
        {
            // The header key is recomputed exactly as setRouterData did, with HeaderKey emptied
            // first. A match means the header, including the section keys stored in it, is
            // unchanged.
            string xmlHeaderKey = data.Header.CheckKey.HeaderKey;
            data.Header.CheckKey.HeaderKey = "";
            data.Header.CheckKey.HeaderKey = StringFunc.GetStringFromMD5Code(CommonFileIO.GetKvalueFromObj(data.Header));
            if (data.Header.CheckKey.HeaderKey == xmlHeaderKey)
            {
                MessageBox.Show("file NOT changed");
            }
            else
            {
                // Otherwise each section is hashed again and compared with the key stored in the
                // file, and each changed section is reported separately.
                string yfgwKey = data.Header.CheckKey.YFGWKey;
                string tagKey = data.Header.CheckKey.TagKey;
                string subnetKey = data.Header.CheckKey.SubnetKey;

                data.Header.CheckKey.YFGWKey = StringFunc.GetStringFromMD5Code(CommonFileIO.GetKvalueFromObj(data.YFGW410Settings));
                data.Header.CheckKey.TagKey = StringFunc.GetStringFromMD5Code(CommonFileIO.GetKvalueFromObj(data.TagList));
                data.Header.CheckKey.SubnetKey = StringFunc.GetStringFromMD5Code(CommonFileIO.GetKvalueFromObj(data.SubnetList));

                if (data.Header.CheckKey.TagKey != tagKey)
                    MessageBox.Show("tagList info changed");
                if (data.Header.CheckKey.YFGWKey != yfgwKey)
                    MessageBox.Show("yfgw410 info changed");
                if (data.Header.CheckKey.SubnetKey != subnetKey)
                    MessageBox.Show("subnet info changed");

            }

            // setRouterData numbers tags from 0 in list order, so each tag's ID must equal its
            // index; each mismatch shows its own message.
            for (int i = 0; i < data.TagList.Count; i++)
            {
                if (data.TagList[i].tagID != i)
                {
                    MessageBox.Show("tagList info changed");
                }
            }
            
        }

        private void OnImportModbusRegistersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hands the CSV import to ImportModbusRegisters.
            ImportModbusRegisters();
        }

        /// <summary>
        /// 
        /// </summary>
        private void ImportModbusRegisters()
        {
            // The Modbus page first rebuilds its parameter list from UIData, so the CSV is matched
            // against the current configuration; ImportMBCSVFile then writes into UIData by
            // reference.
            int ret = 0;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = ".csv|*.csv";
            dlg.FileName = "*.csv";
            dlg.Title = string.Format("Open {0} File...", "csv");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                AppConst.lastOpenSavePath = Path.GetDirectoryName(dlg.FileName);
                this.Cursor = Cursors.WaitCursor;
                this.UCPageModBusConfigurationSetting.RefreshParaList(UIData);

                List<ModbusParameter> AllParaList = new List<ModbusParameter>();
                AllParaList = this.UCPageModBusConfigurationSetting.GetAllParameters(UIData);

                ret = FileIOMgr.ImportMBCSVFile(dlg.FileName, AllParaList, ref UIData);
                this.Cursor = Cursors.Default;
            }
            else
            {
                ret = -99;
            }

            // On success only the Modbus page is refilled. Cancelling sets -99, which goes to the
            // error handler just like a failed import.
            if (ret == 0)
            {
                this.UCPageModBusConfigurationSetting.UpdateGUIFromData(UIData);
            }
            else
            {
                CFGErrorHandler.handle(ret);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExportPROFINETSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ret stays 0 on cancel, so nothing is reported then.
            int ret = 0;
            YFGWSaveFileDialog dlg = new YFGWSaveFileDialog();
            dlg.Filter = ".csv|*.csv";
            dlg.FileName = "YFGW_ProSafe-RS.csv";
            dlg.Title = string.Format("Save {0} File...", "csv");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;

                #region Data sync before export
                // When another page is current, the PROFINET page is filled from UIData and read
                // back, so UIData holds the values that page derives before the file is written.
                // When it is current, opening the File menu has already copied its input in
                // MainToolStripMenuItem_DropDownOpening.
                if (this.currentPage != this.UCPageProfinetSetting)
                {
                    this.UCPageProfinetSetting.UpdateGUIFromData(UIData);
                    this.UCPageProfinetSetting.UpdateDataFromGUI(ref UIData);
                }
                #endregion

                ret = FileIOMgr.ExportProfinetMappingFile(dlg.FileName, UIData);
                this.Cursor = Cursors.Default;
            }

            if (ret != 0)
            {
                CFGErrorHandler.handle(ret);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnImportPROFINETSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int ret = 0;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = ".csv|*.csv";
            dlg.FileName = "*.csv";
            dlg.Title = string.Format("Open {0} File...", "csv");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                AppConst.lastOpenSavePath = Path.GetDirectoryName(dlg.FileName);
                this.Cursor = Cursors.WaitCursor;

                #region Data sync before import
                // Same sync as for export, so the import starts from the values the PROFINET page
                // derives.
                if (this.currentPage != this.UCPageProfinetSetting)
                {
                    this.UCPageProfinetSetting.UpdateGUIFromData(UIData);
                    this.UCPageProfinetSetting.UpdateDataFromGUI(ref UIData);
                }
                #endregion

                ret = FileIOMgr.ImportProfinetMappingFile(dlg.FileName, ref UIData);
                this.Cursor = Cursors.Default;
            }
            else
            {
                ret = -99;
            }

            if (ret == 0)
            {
                // Only a visible PROFINET page is refreshed here; any other page is filled by
                // AfterSelect the next time it is selected.
                if (this.currentPage == this.UCPageProfinetSetting)
                {
                    this.UCPageProfinetSetting.UpdateGUIFromData(UIData);
                }
            }
            else
            {
                CFGErrorHandler.handle(ret);
            }
        }

        private void OnNewProject_Click(object sender, EventArgs e)
        {
            // NewProject offers versions according to the licence mode. On OK the chosen version
            // becomes the current version pair, and the dialog's PROFINET option replaces the
            // shared one; the old value is kept to detect a change.
            NewProject wnd = new NewProject(activationInfo.LicenseMode);
            if (DialogResult.OK == wnd.ShowDialog())
            {
                newPjtVersion = wnd.VersionType;
                GlobalSysData.SetCurrVerByPairVers(newPjtVersion, newPjtVersion);
                bool oldProfinetOption = CommonData.ProfinetOption;
                CommonData.ProfinetOption = wnd.ProfinetOption;

                // The first project builds the tree and pages. InitTreeAndPage reads the PROFINET
                // option when it names the nodes, so the option has to be set before this call.
                if (isEmptyProject)//For first time
                {
                    UIData = new LocalData();
                    InitTreeAndPage(true);
                    SetProfinetMenuItemVisible(CommonData.ProfinetOption);
                    // Version limits are applied to the data and to the gateway page after
                    // loading, so the defaults cannot switch on features the version lacks.
                    SetUIDataByVerType(newPjtVersion, ref UIData);
                    this.UCPageYFGW410Setting.SetCtrlByVerType(newPjtVersion);
                    isEmptyProject = false;
                }
                else
                {
                    // Later projects reuse the existing tree, and the first page is selected
                    // before anything is reloaded.
                    currentPage = UCPageYFGW410Setting;
                    treeViewSelectCFGItem.SelectedNode = treeViewSelectCFGItem.Nodes[0];

                    // The PROFINET node is inserted just before Resources when the option is
                    // turned on, and removed with its page hidden when it is turned off; its key
                    // matches the page control's name.
                    if (!oldProfinetOption && CommonData.ProfinetOption)
                    {
                        treeViewSelectCFGItem.Nodes.Insert(treeViewSelectCFGItem.Nodes["UCPageResourcesSetting"].Index, "UCPageProfinetSetting", "PROFINET Settings");
                    }
                    else if (oldProfinetOption && !CommonData.ProfinetOption)
                    {
                        UCPageProfinetSetting.Visible = false;
                        treeViewSelectCFGItem.Nodes.RemoveByKey("UCPageProfinetSetting");
                    }
                    SetProfinetMenuItemVisible(CommonData.ProfinetOption);

                    // Defaults replace the previous project's data and the dynamic branches are
                    // rebuilt from them. The error-check result and super-user status are reset
                    // for the new project.
                    LoadDefaultDataForUIData();
                    UpdateTreeViewFromData();
                    SetUIDataByVerType(newPjtVersion, ref UIData);
                    this.UCPageYFGW410Setting.SetCtrlByVerType(newPjtVersion);

                    currentPage.UpdateGUIFromData(UIData);
                    isErrorCheckOK = false;
                    GlobalSysData.IsSuperUser = false;
                }
            }
        }

        private void SetProfinetMenuItemVisible(bool visible)
        {
            // Both PROFINET file items are shown or hidden together.
            exportPROFINETSettingsToolStripMenuItem.Visible = visible;
            importPROFINETSettingsToolStripMenuItem.Visible = visible;
        }

        public void SetUIDataByVerType(CFGVersionType verType, ref LocalData uiData)
        {
             // Only the four listed versions keep their redundancy and L2 switch settings; any
             // other version forces both off.
             switch (verType)
            {
                case CFGVersionType.Engineering:
                case CFGVersionType.Engineering_Pro:
                case CFGVersionType.Safety_Pro:
                case CFGVersionType.Safety:
                    break;
                default:
                    uiData.YFGW410Settings.RDEnabled = false;
                    uiData.YFGW410Settings.L2SWEnabled = false;
                    break;
            }
        }

        private void OnTimepropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Time settings work through the gateway; this menu item is enabled only online.
            TimeProperty wnd = new TimeProperty(accessor, UIData);
            wnd.ShowDialog();
        }
        
        private void OnExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing goes through MainForm_FormClosing, which can still cancel it.
            this.Close();
        }

        private void OnErrorCheck_Click(object sender, EventArgs e)
        {
            // With no current page, only the whole-configuration check runs. Otherwise the page
            // must pass its own check and be copied into UIData first, or nothing happens.
            if (currentPage == null)
            {
                TotalErrorCheck(true);
            }
            else
            {
                if (currentPage.ErrorCheck())
                {
                    currentPage.UpdateDataFromGUI(ref UIData);
                    TotalErrorCheck(true);
                }
            }

        }

        private bool TotalErrorCheck(bool isShowWnd)
        {
            // With the window shown, the result is stored in isErrorCheckOK. The silent check used
            // by BeforeSelect returns its result without storing it.
            ErrorCheckWnd wnd = new ErrorCheckWnd(UIData);
            if (isShowWnd)
            {
                wnd.ShowDialog();
                isErrorCheckOK = wnd.CheckRusult;
                return isErrorCheckOK;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                bool result = wnd.SilentErrorCheck();
                this.Cursor = Cursors.Default;
                return result;
            }
        }

        private void switchDownloadButton(bool flag)
        {
            // Download items are enabled exactly when the form is online.
            this.downloadToolStripMenuItem.Enabled = isOnlineMode;
            this.btDownload.Enabled = isOnlineMode;
        }

        /// <summary>
        /// change password
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChangePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog changes the logged-in user's password through the accessor.
            ChangePwd wnd = new ChangePwd(accessor);
            wnd.name = currentUser;
            wnd.ShowDialog();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After a version mismatch the window closes without calling handle(110). Otherwise
            // its result decides: true logs out and lets the form close, false cancels the close.
            if (isVersionDisagree)
            {
                CloseForm();
            }
            else
            {
                if (CFGErrorHandler.handle(110))
                {
                    CloseForm();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        
        private void CloseForm()
        {
            // Offline there is no accessor, so there is nothing to log out.
            if (this.accessor != null)
            {
                accessor.UserLogout();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDownload_Click(object sender, EventArgs e)
        {
            // A download needs both the current page's check and the full check in its window to
            // pass.
            if (currentPage != null)
            {
                if (currentPage.ErrorCheck())
                {
                    currentPage.UpdateDataFromGUI(ref UIData);
                    if (TotalErrorCheck(true))
                    {
                        DownloadDataToDB();
                    }
                }
            }
            else
            {
                if (TotalErrorCheck(true))
                {
                    DownloadDataToDB();
                }
            }
        }
        private void HandleVersionDisagree()
        {
            // The status timer is stopped first so no new poll starts while the message is shown.
            // isVersionDisagree is already true on both paths that reach here, so FormClosing
            // skips its prompt.
            timerGetStatus.Stop();

            string Err = CFGErrorHandler.GetErrorString(901); //Version not match
            YFGWMessageBox.Show(MessageType.Error, Err);
            Close();
        }
        /// <summary>
        /// 
        /// </summary>
        private void DownloadDataToDB()
        {
            // Each stage runs only if the previous one succeeded: the download window, then the
            // progress window, then the result window.
            bool tmpRes = true;
            ulong stageResult = 0;

            //Start downloading
            DownLoadWnd wnd01 = new DownLoadWnd(ref UIData, UIDataCopy, accessor, this);
            // The download window receives UIData by reference and UIDataCopy as the last state
            // known to be on the gateway.
            wnd01.ShowDialog();

            tmpRes = wnd01.DownLoadResult;


            // A version mismatch reported by the download window closes the main form through
            // HandleVersionDisagree.
            if (wnd01.isVersionDisagree)
            {
                isVersionDisagree = true;
                HandleVersionDisagree();
            }
            //Show Completion
            if (tmpRes)
            {
                switchDownloadButton(false);
                //Write all data Completion
                DownloadProgress wnd02 = new DownloadProgress(wnd01.is410NeedToRestart,accessor);
                // The progress window is told whether the gateway needs a restart; its stage
                // result is then passed to the result window.
                wnd02.ShowDialog();
                stageResult = wnd02.stageResult;
                tmpRes = wnd02.getStageFinish;
            }

            if (tmpRes)
            {
                DownloadResult wnd = new DownloadResult(stageResult);
                wnd.ShowDialog();
            }

            if (tmpRes)
            {
                // After success UIDataCopy is replaced with a deep copy of the downloaded data,
                // and the title is rebuilt because the device tag may have changed.
                UIDataCopy = (LocalData)CommonFileIO.ObjDeepCopy(UIData);
                Text = string.Format(CultureInfo.InvariantCulture, AppConst.mainFormTitleFormat, AppConst.CFGMainFormTitle, serverIP, UIData.YFGW410Settings.DeviceTag);
            }


        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // When a main menu opens, the current page is checked and, if valid, copied into
            // UIData, so menu commands act on current data; an invalid page disables the
            // data-dependent items. With no current page, the items keep the state
            // SetProjectMenuAndButton gave them.
            if (currentPage != null)
            {
                if (currentPage.ErrorCheck())
                {
                    currentPage.UpdateDataFromGUI(ref UIData);
                    EnableMenuItem((ToolStripMenuItem)sender, true);
                }
                else
                {
                    EnableMenuItem((ToolStripMenuItem)sender, false);
                }
            }
        }

        private void EnableMenuItem(ToolStripMenuItem menu, bool enabled)
        {
            // Each drop-down item is cast to ToolStripMenuItem, so the File, Tools and Help menus
            // must contain only menu items; a separator would make the cast throw.
            foreach (ToolStripMenuItem item in menu.DropDownItems)
            {
                // Exit, Download, Error Check and New Project are never changed here. The account,
                // password and time items also need online mode, and every other item follows
                // enabled.
                if (item != exitToolStripMenuItem &&
                    item != downloadToolStripMenuItem &&
                    item != errorCheckToolStripMenuItem &&
                    item != userAccToolStripMenuItem &&
                    item != changePasswordToolStripMenuItem &&
                    item != TimepropertyToolStripMenuItem &&
                    item != newProjectToolStripMenuItem
                    )
                {
                    item.Enabled = enabled;
                }
                else if (item == userAccToolStripMenuItem || item == changePasswordToolStripMenuItem || item == TimepropertyToolStripMenuItem)
                {
                    item.Enabled = enabled && isOnlineMode;
                }
            }
        }

        private void ValidYFGW410Status()
        {
            // Runs on the UI thread from the timer. The semaphore wait gives up after 100 ms, so a
            // tick is skipped while another gateway command holds the semaphore.
            if (this.isOnlineMode)
            {
                if (YFGWLock.CommandSemaphore.WaitOne(100, true))
                {
                    if (this.isOnlineMode)
                    {
                        // isGettingStatus is cleared by GetYFGW410Status_GetResult. Until then
                        // this loop sleeps in 100 ms steps on the UI thread, which processes no
                        // window messages during the poll.
                        isGettingStatus = true;
                        GetYFGW410Status_Invoke();
                        while (isGettingStatus)
                        {
                            Thread.Sleep(100);
                        }

                        // The callback sets isVersionDisagree for code 901, and that closes the
                        // form.
                        if (isVersionDisagree)
                        {
                            HandleVersionDisagree();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerGetStatus_Tick(object sender, EventArgs e)
        {
            // Each timer tick runs one status check.
            ValidYFGW410Status();
        }

        /// <summary>
        /// 
        /// </summary>
        private void GetYFGW410Status_Invoke()
        {
            // Starts the status query on a thread-pool thread; the delegate is passed as the state
            // object for EndInvoke.
            GetYFGW410StatusDelegate callback = accessor.GetYFGW410Status;
            callback.BeginInvoke(new AsyncCallback(GetYFGW410Status_GetResult), callback);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="result"></param>
        private void GetYFGW410Status_GetResult(IAsyncResult result)
        {
            // Runs on the worker thread. Code 901 sets isVersionDisagree. The semaphore is
            // released before isGettingStatus is cleared, so the waiting loop ends only after the
            // semaphore is free.
            GetYFGW410StatusDelegate callback = (GetYFGW410StatusDelegate)result.AsyncState;
            int ret = callback.EndInvoke(result);
            if (ret != 0)
            {
                if (ret == 901)
                {
                    isVersionDisagree = true;
                }
            }

            YFGWLock.CommandSemaphore.Release();
            isGettingStatus = false;
            // The result, 0 included, is passed to the error handler from this worker thread.
            CFGErrorHandler.handle(ret, this, false);
        }
        #endregion
        #region ResizeUserCtrl

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Every resize of the form resizes all pages.
            ResizeUserControl();
        }

        private void ResizeUserControl()
        {
            // Pages fill the area to the right of the tree: width is the form width less the tree
            // width and 15, height is the form height less three toolbar heights and 12. A 1290 by
            // 760 form with a 233-wide tree and a 25-high toolbar gives pages of 1042 by 673.
            int width = this.Size.Width - this.treeViewSelectCFGItem.Width - 15;
            int height = this.Size.Height - this.ToolMenu.Height * 3 - 12;

            foreach (Control ctr in this.Controls)
            {
                // Every control with "UCPage" in its name is resized; pages created later keep
                // their creation size until the next Resize.
                if (ctr.Name.Contains("UCPage"))
                {
                    ctr.Size = new Size(width, height);
                }
            }
        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private delegate int GetYFGW410StatusDelegate();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private delegate int UploadConfigDelegate(ref LocalData data);
    }
}
