/*
 * xUnit tests that drive the offline configurator's windows and its file, check and mapping
 * functions. NewProject builds a MainForm with activation info handed in, then answers the New
 * Project dialog. Tests change pages through private fields reached by reflection, then select
 * another tree page and read the form's LocalData to see what was kept. Modal dialogs and message
 * boxes block the calling click inside their own message loop, so a test must arm Answer or
 * AnswerMessage before that click. A timer then finds and answers the window from inside that
 * loop. The static timer list and CommonData.ProfinetOption are shared between tests and reset in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Welbetor.IA.Field.ISA100.FWMC.Configurator;
using Xunit;
using CommonAlgorithm = Welbetor.IA.Field.ISA100.AIOTCommon.CommonAlgorithm;
using CommonFileIO = Welbetor.IA.Field.ISA100.AIOTCommon.CommonFileIO;
using CfgDownUploadEntitySet = Welbetor.IA.Field.ISA100.AIOTCommon.CfgDownUploadEntitySet;
using CfgDownUploadInputReg = Welbetor.IA.Field.ISA100.AIOTCommon.CfgDownUploadInputReg;
using CfgDownUploadConcentratorObjects = Welbetor.IA.Field.ISA100.AIOTCommon.CfgDownUploadConcentratorObjects;
using CfgDownUploadDispersionAndCFObjects = Welbetor.IA.Field.ISA100.AIOTCommon.CfgDownUploadDispersionAndCFObjects;
using CfgDownUploadMonShareEntities = Welbetor.IA.Field.ISA100.AIOTCommon.CfgDownUploadMonShareEntities;

namespace FWMC.Tests
{
    /// <summary>
    /// xUnit creates a new instance of this class for each test and calls Dispose after it, so the
    /// opened list holds only one test's forms.
    /// </summary>
    public class ConfiguratorTests : IDisposable
    {
        /// <summary>
        /// Every MainForm a test creates through NewProject, disposed after the test so its windows
        /// do not stay in Application.OpenForms for the next test.
        /// </summary>
        readonly List<Form> opened = new List<Form>();
        /// <summary>
        /// Static because the static Answer helpers add to it. A timer armed for a window that
        /// never appears keeps polling until Dispose clears this list.
        /// </summary>
        static readonly List<Timer> answering = new List<Timer>();

        /// <summary>
        /// Timers go first, so no pending answer can fire while the forms are being disposed.
        /// ProfinetOption is static and the PROFINET choice in NewProject sets it, so it is put
        /// back to false for the next test.
        /// </summary>
        public void Dispose()
        {
            answering.ForEach(timer => timer.Dispose());
            answering.Clear();
            opened.ForEach(form => form.Dispose());
            CommonData.ProfinetOption = false;
        }

        /// <summary>
        /// Turns dotted text into the uint form in which LocalData stores addresses and masks, so
        /// assertions compare the same representation.
        /// </summary>
        static uint IP(string text) => CommonAlgorithm.GetUintIPFromString(text);

        /// <summary>
        /// Every subnet made here has one BBR at 192.168.200.111. Each field device is parented
        /// directly to that BBR, so any device tree deeper than one level must be rewired by the
        /// test itself.
        /// </summary>
        static Subnet NewSubnet(ushort id, string bbrTag, params string[] devTags)
        {
            Subnet subnet = new Subnet();
            subnet.SubnetInfor.SubnetID = id;
            subnet.BBRList.Add(new Subnet.BBR { BBRTag = bbrTag, ModelType = CFGModelTypes.EBBR, IPAddr = IP("192.168.200.111") });
            foreach (string tag in devTags)
            {
                subnet.FieldDevList.Add(new Subnet.FieldDev { DevTag = tag, PrimaryParentTag = bbrTag });
            }
            return subnet;
        }

        static LocalData NewData()
        {
            LocalData data = new LocalData();
            data.YFGW410Settings.DeviceTag = "GW01";
            data.Interface.BackboneIF.IPAddr.X = IP("192.168.200.101");
            data.Interface.BackboneIF.SubnetMask = IP("255.255.255.0");
            data.Interface.ControlIF1.IPAddr.X = IP("192.168.0.101");
            data.Interface.ControlIF1.SubnetMask = IP("255.255.255.0");
            return data;
        }

        #region The offline program, constructed behind its activation check
        /// <summary>
        /// NonPublic with Instance finds private instance members of the runtime type itself.
        /// Private members declared on a base class are not found this way.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Throws NullReferenceException when no such field exists, because GetField returns null,
        /// and InvalidCastException when T does not match the field's type.
        /// </summary>
        internal static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, Private).GetValue(owner);

        /// <summary>
        /// Exceptions thrown by the target method arrive wrapped in a TargetInvocationException.
        /// GetMethod throws AmbiguousMatchException when the name is overloaded.
        /// </summary>
        internal static object Call(object owner, string name, params object[] args) => owner.GetType().GetMethod(name, Private).Invoke(owner, args);

        /// <summary>
        /// Calls an event handler with a null sender and EventArgs.Empty. A handler that reads its
        /// sender needs Call with a real control instead, as the access control test does.
        /// </summary>
        internal static void Click(object owner, string handler) => Call(owner, handler, null, EventArgs.Empty);

        /// <summary>Answers the next modal window of type T from inside its own message loop.</summary>
        static void Answer<T>(Action<T> answer) where T : Form => Answer<T>(window => true, answer);

        /// <summary>
        /// A Windows Forms timer ticks only while a message loop runs. While the click that opened
        /// the modal window is blocked in ShowDialog, the window's own loop delivers the ticks, so
        /// the answer runs inside it.
        /// </summary>
        static void Answer<T>(Func<T, bool> match, Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 20 };
            answering.Add(timer);
            timer.Tick += (s, e) =>
            {
                // Only visible forms count, so a form that is created but not yet shown is
                // skipped, and so are earlier windows that are already hidden.
                T window = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && match(f));
                if (window != null)
                {
                    // The timer is disposed before answering, so the same window is answered only
                    // once. Without this, the next tick could answer it again while it is still
                    // closing.
                    timer.Dispose();
                    answer(window);
                }
            };
            // Started before the blocking call. Once the modal window is up, the test thread
            // cannot reach this line again.
            timer.Start();
        }

        /// <summary>Answers the next message box (Mono's MessageBoxForm) with the given button.</summary>
        static void AnswerMessage(DialogResult button, Action seen = null) =>
            Answer<Form>(box => box.GetType().Name == "MessageBoxForm", box => { seen?.Invoke(); box.DialogResult = button; });

        /// <summary>File > New Project on the offline MainForm (shown, as pages keep their edits only while
        /// visible), the version the dialog offers first.</summary>
        MainForm NewProject(bool profinet = false)
        {
            // Cleared before construction, so the second NewProject call in a test does not start
            // from the first project's PROFINET choice.
            CommonData.ProfinetOption = false;
            // The form receives a custom-mode license that expires a year from now, directly in
            // memory, so no activation file is read.
            var form = new MainForm(new CFGMenuText(), new StartupSetting.CFGInitSetting(), new ActInfo { LicenseMode = YFGW410LicenseMode.Custom, ExpTime = DateTime.UtcNow.AddYears(1) });
            // Armed before the click at the end, because OnNewProject_Click opens the NewProject
            // dialog modally and returns only after OK.
            Answer<NewProject>(dialog => { Get<CheckBox>(dialog, "checkBoxProfinet").Checked = profinet; Click(dialog, "OnButtonOK_Click"); });
            opened.Add(form);
            form.Show();
            Click(form, "OnNewProject_Click");
            return form;
        }

        /// <summary>
        /// The form's working copy of the project. Pages write their edits into it when another
        /// tree page is selected, so tests switch pages before reading it.
        /// </summary>
        static LocalData UIData(MainForm form) => Get<LocalData>(form, "UIData");

        static TreeView Tree(MainForm form) => Get<TreeView>(form, "treeViewSelectCFGItem");

        /// <summary>Selects a page in the tree as a click does; returns the page shown.</summary>
        static T Show<T>(MainForm form, string page) where T : Control
        {
            // Find with true searches every level by node name. Single throws when no node, or
            // more than one node, carries that name.
            Tree(form).SelectedNode = Tree(form).Nodes.Find(page, true).Single();
            // The page is a direct child of the form, keyed by the same name as its node. A
            // missing page comes back as null rather than throwing.
            return (T)form.Controls[page];
        }
        #endregion

        /// <summary>
        /// A new project opens on the gateway page with eight bands, and it has a top-level
        /// PROFINET node only when the dialog's box is ticked.
        /// </summary>
        [Fact]
        public void NewProjectOpensTheTreeOnTheDefaultsWithPROFINETOnlyWhenChosen()
        {
            MainForm form = NewProject();
            Assert.True(Tree(form).Visible);
            Assert.Equal("UCPageYFGW410Setting", Tree(form).SelectedNode.Name);
            Assert.Equal(8, UIData(form).HoppingPattern.BandList.Count);
            // Find with false looks only at top-level nodes, which is where the PROFINET page sits
            // when present.
            Assert.Empty(Tree(form).Nodes.Find("UCPageProfinetSetting", false));
            Assert.True(Get<ToolStripMenuItem>(form, "backupConfigurationToolStripMenuItem").Enabled);

            // A second form in the same test. Both are disposed at the end through the opened
            // list.
            form = NewProject(profinet: true);
            Assert.Single(Tree(form).Nodes.Find("UCPageProfinetSetting", false));
            // Ticking the box in the dialog also sets the static flag that Dispose resets.
            Assert.True(CommonData.ProfinetOption);
        }

        /// <summary>
        /// The PROFINET page starts with a port selected, and a port chosen there reaches the
        /// project once the page is left.
        /// </summary>
        [Fact]
        public void ProfinetPageShowsTheNewProjectsPortAndKeepsTheOneChosen()
        {
            MainForm form = NewProject(profinet: true);
            var page = Show<ProfinetSetting>(form, "UCPageProfinetSetting");
            ComboBox port = Get<ComboBox>(page, "comboBoxPort");
            Assert.NotNull(port.SelectedItem);

            port.SelectedItem = ProfinetPort.FN2_ENABLE;
            // Leaving the page is what commits the combo box's port into ProfinetSetting.
            Show<Control>(form, "UCPageYFGW410Setting");
            Assert.Equal(ProfinetPort.FN2_ENABLE, UIData(form).ProfinetSetting.Port);
        }

        /// <summary>
        /// Device and path lists built from a subnet by the graphic editor page are written as a
        /// planning file, read back, and keep their device count and subnet ID.
        /// </summary>
        [Fact]
        public void PlanningFileExportedFromTheGraphicEditorReadsBack()
        {
            LocalData data = NewData();
            data.ISANetwork.SubnetList.Add(NewSubnet(2, "BBR01", "FT-101", "FT-102"));
            var devices = new List<CommonFileIO.DevFileInfo>();
            var paths = new CommonFileIO.pPathFileInfo();
            paths.pVer.Ver = "01";
            object[] args = { data, devices, paths.pSubNetList, paths.pAreaList };
            // The private method fills its ref arguments. Invoke copies ref values back into args,
            // so the lists are read from args[1] and args[2] afterwards.
            Call(new GraphicEditorSetting(), "GetInfoFromLocalData", args);
            devices = (List<CommonFileIO.DevFileInfo>)args[1];
            paths.pSubNetList = (List<CommonFileIO.pSubNetInfo>)args[2];
            string file = Path.Combine(Path.GetTempPath(), "planningFile.zip");
            // The file has a fixed name, so a file left by an earlier run is removed first.
            // File.Delete does not throw when the file is missing.
            File.Delete(file);

            // Zero is the success code for both the write and the read.
            Assert.Equal(0, CommonFileIO.WritePlanningFile(file, devices, paths));
            var readDevices = new List<CommonFileIO.DevFileInfo>();
            var readPaths = new CommonFileIO.pPathFileInfo();
            Assert.Equal(0, CommonFileIO.ReadPlanningFile(file, ref readDevices, ref readPaths));
            Assert.Equal(devices.Count, readDevices.Count);
            Assert.Equal(2, readPaths.pSubNetList.Single().SubnetInfo.SubnetID);
        }

        /// <summary>
        /// SNTP source and server address, then expert mode, are each kept once another page is
        /// shown.
        /// </summary>
        [Fact]
        public void TimeSourceAndOperationModePagesKeepWhatIsTyped()
        {
            MainForm form = NewProject();
            var time = Show<TimeSourceSetting>(form, "UCPageTimeSourceSetting");
            Get<RadioButton>(time, "radioButtonSNTP").Checked = true;
            Get<YFGWIPAddrBox>(time, "ipAddrBoxSNTP").IPCode = IP("192.168.1.5");
            // Showing the mode page leaves the time source page, which commits its values before
            // the first assertions.
            var mode = Show<OperationModeSetting>(form, "UCPageOperationModeSetting");
            Assert.Equal(CFGTimeSourceServerTypes.SNTP, UIData(form).TimeSource.ServerTypeFlag);
            Assert.Equal(IP("192.168.1.5"), UIData(form).TimeSource.SNTPServerAddr);

            Get<RadioButton>(mode, "radioButtonExpertMode").Checked = true;
            Show<Control>(form, "UCPageYFGW410Setting");
            Assert.Equal(OperationModeTypes.ExpertMode, UIData(form).OperationMode.ModeTypeFlag);
        }

        /// <summary>
        /// With no activation file in the working directory, the program's private static check
        /// returns ACT_FILE_NOT_FOUND and leaves its second argument null.
        /// </summary>
        [Fact]
        public void OfflineStartIsRefusedWithoutTheActivationFile()
        {
            // Program is looked up by full name in the configurator's assembly, since the test
            // cannot name the type directly.
            Type program = typeof(MainForm).Assembly.GetType("Welbetor.IA.Field.ISA100.FWMC.Configurator.Program");
            object[] args = { null, null };
            Assert.Equal(CFGErrorCode.ACT_FILE_NOT_FOUND, program.GetMethod("GetActivationStatus", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args));
            Assert.Null(args[1]);
        }

        /// <summary>
        /// Exit first shows a message box: Cancel keeps the window, and OK hides it.
        /// </summary>
        [Fact]
        public void ExitAsksFirstAndStaysOpenWhenRefused()
        {
            MainForm form = NewProject();
            // Each exit click shows its own box, so a new answer is armed before each one.
            AnswerMessage(DialogResult.Cancel);
            Click(form, "OnExitToolStripMenuItem_Click");
            Assert.True(form.Visible);
            AnswerMessage(DialogResult.OK);
            Click(form, "OnExitToolStripMenuItem_Click");
            Assert.False(form.Visible);
        }

        /// <summary>
        /// The project error check passes the device tag check for a new project, but fails it once
        /// a BBR reuses the gateway's tag.
        /// </summary>
        [Fact]
        public void ErrorCheckOfTheProjectReportsEachItemAndFailsOnATagTakenTwice()
        {
            MainForm form = NewProject();
            // A fresh window is built on every call, so each check sees the current data and an
            // empty message list.
            List<string> Check()
            {
                var wnd = new ErrorCheckWnd(UIData(form));
                wnd.SilentErrorCheck();
                return Get<List<string>>(wnd, "msgList");
            }
            Assert.Contains("1. Device Tag Check : Pass", Check());
            // The new subnet's BBR tag is set to the gateway's tag, so the same tag appears twice
            // in the project.
            UIData(form).ISANetwork.SubnetList.Add(NewSubnet(100, UIData(form).YFGW410Settings.DeviceTag));
            Assert.Contains("1. Device Tag Check : Fail", Check());
            Assert.False((bool)Call(form, "TotalErrorCheck", false));
        }

        /// <summary>
        /// Load Default empties the subnet list and removes both the subnet's tree node and its
        /// page control.
        /// </summary>
        [Fact]
        public void DebugLoadDefaultReplacesTheProjectAndRebuildsTheTree()
        {
            MainForm form = NewProject();
            UIData(form).ISANetwork.SubnetList.Add(NewSubnet(7, "BBR01"));
            // Adding to the list does not touch the tree. This private rebuild creates node
            // UCPageNetwork7 from subnet ID 7.
            Call(form, "UpdateTreeViewFromData");
            Assert.Single(Tree(form).Nodes.Find("UCPageNetwork7", true));
            Click(form, "LoadDefaultData_Click");
            Assert.Empty(UIData(form).ISANetwork.SubnetList);
            Assert.Empty(Tree(form).Nodes.Find("UCPageNetwork7", true));
            Assert.Null(form.Controls["UCPageNetwork7"]);
        }

        /// <summary>
        /// Renaming the gateway also renames the tag prefix of its Modbus registers, from
        /// GW01.GW_STATUS to GWNEW.GW_STATUS.
        /// </summary>
        [Fact]
        public void GatewayTagTypedIsKeptAndFollowedIntoTheModbusMap()
        {
            MainForm form = NewProject();
            string oldTag = UIData(form).YFGW410Settings.DeviceTag;
            // A register named after the old tag, so the rename has something to follow.
            UIData(form).ModebusConfiguration.InputRegisterList.Add(new ModebusConfigurationSettingData.RegisterData { parameter = oldTag + ".GW_STATUS" });
            var page = Show<YFGW410Setting>(form, "UCPageYFGW410Setting");
            Get<TextBox>(page, "textBoxEditDeviceTag").Text = "GWNEW";
            Show<Control>(form, "UCPageOperationModeSetting");
            Assert.Equal("GWNEW", UIData(form).YFGW410Settings.DeviceTag);
            Assert.Equal("GWNEW.GW_STATUS", UIData(form).ModebusConfiguration.InputRegisterList.Single().parameter);
        }

        /// <summary>
        /// A subnet added through the dialog's defaults gets ID 100 with its node and page.
        /// Deleting it also removes every area whose SubnetID is 100.
        /// </summary>
        [Fact]
        public void SubnetAddedGetsItsTreeNodeAndPageAndDeletedTakesItsAreas()
        {
            MainForm form = NewProject();
            var page = Show<ISANetworkSetting>(form, "UCPageISANetworkSetting");
            Answer<SubnetAddWnd>(dialog => Click(dialog, "OnButtonOK_Click"));
            // AddSubnet opens SubnetAddWnd modally, which is why the answer is armed first.
            page.AddSubnet();
            Assert.Equal(100, UIData(form).ISANetwork.SubnetList.Single().SubnetInfor.SubnetID);
            Assert.Single(Tree(form).Nodes.Find("UCPageNetwork100", true));
            Assert.IsType<SingleSubnetSetting>(form.Controls["UCPageNetwork100"]);

            Area area = new Area();
            area.AreaInfor.AreaName = "AREA1";
            area.AreaInfor.SubnetID = 100;
            UIData(form).GraphicEditor.AreaList.Add(area);
            page.DeleteSubnet(100);
            Assert.Empty(UIData(form).ISANetwork.SubnetList);
            Assert.Empty(UIData(form).GraphicEditor.AreaList);
            Assert.Null(form.Controls["UCPageNetwork100"]);
        }

        /// <summary>
        /// An area added through the dialog's defaults is named Area001, and its page is found
        /// under UCPageArea plus that name.
        /// </summary>
        [Fact]
        public void AreaAddedGetsItsTreeNodeAndMapPage()
        {
            MainForm form = NewProject();
            // A subnet with ID 100 is in the project before the area dialog opens.
            UIData(form).ISANetwork.SubnetList.Add(NewSubnet(100, "BBR01"));
            var page = Show<GraphicEditorSetting>(form, "UCPageGraphicEditorSetting");
            Answer<AreaSettingWnd>(dialog => Click(dialog, "OnButtonOK_Click"));
            page.AddArea();
            Area area = UIData(form).GraphicEditor.AreaList.Single();
            Assert.Equal("Area001", area.AreaInfor.AreaName);
            Assert.Single(Tree(form).Nodes.Find("UCPageAreaArea001", true));
            Assert.IsType<SingleAreaSetting>(Show<Control>(form, "UCPageAreaArea001"));
        }

        /// <summary>
        /// Adding a BBR on a subnet page puts it in that subnet and records subnet 100 in
        /// ChangedSubnetIDList.
        /// </summary>
        [Fact]
        public void BBRAddedToASubnetPageJoinsItsListAndMarksTheSubnetChanged()
        {
            MainForm form = NewProject();
            // A bare subnet with only its ID, built with a nested object initializer.
            UIData(form).ISANetwork.SubnetList.Add(new Subnet { SubnetInfor = { SubnetID = 100 } });
            Call(form, "UpdateTreeViewFromData");
            var page = Show<SingleSubnetSetting>(form, "UCPageNetwork100");
            Answer<BBRSettingWnd>(dialog => Click(dialog, "OnButtonOK_Click"));
            Click(page, "OnButtonAddBBR_Click");
            Assert.Single(UIData(form).ISANetwork.SubnetList[0].BBRList);
            Assert.Contains((ushort)100, UIData(form).ParameterFor410Commond.ChangedSubnetIDList);
        }

        /// <summary>
        /// FT-101 is an IO router with TT-104 under it. Editing FT-101 on the subnet page changes
        /// its alert setting without moving TT-104 off it.
        /// </summary>
        [Fact]
        public void EditingAnIORouterOnTheSubnetPageKeepsItsChildrensParent()
        {
            MainForm form = NewProject();
            Subnet subnet = NewSubnet(100, "BBR01", "FT-101", "TT-104");
            subnet.FieldDevList[0].DevRole = CFGFieldDevRoles.RouterIO;
            subnet.FieldDevList[0].AlertEnabled = true;
            subnet.FieldDevList[1].PrimaryParentTag = "FT-101";
            UIData(form).ISANetwork.SubnetList.Add(subnet);
            Call(form, "UpdateTreeViewFromData");
            var page = Show<SingleSubnetSetting>(form, "UCPageNetwork100");
            // Tab 2 shows the field device list that the edit handler reads its selection from.
            Get<TabControl>(page, "tabControl1").SelectedIndex = 2;
            // The row is picked by the text of its second column, which holds the device tag.
            Get<ListView>(page, "listViewFieldDevView").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "FT-101").Selected = true;
            Answer<FieldDevSettingWnd>(dialog => { Get<CheckBox>(dialog, "checkBoxAlert").Checked = false; Click(dialog, "OnButtonOK_Click"); });
            Click(page, "OnButtonEditFieldDev_Click");
            Assert.False(UIData(form).ISANetwork.SubnetList[0].FieldDevList[0].AlertEnabled);
            Assert.Equal("FT-101", UIData(form).ISANetwork.SubnetList[0].FieldDevList[1].PrimaryParentTag);
        }

        /// <summary>
        /// The hopping calculation on its page turns error check 725 from failing to passing,
        /// without showing a message box.
        /// </summary>
        [Fact]
        public void HoppingPatternPageCalculatesThePatternsTheErrorCheckAsksFor()
        {
            MainForm form = NewProject();
            var messages = new List<string>();
            Assert.False(ErrorCheckFunc.CheckHoppingCalcFinished(messages, UIData(form), 725));
            var page = Show<HoppingPatternSetting>(form, "UCPageHoppingPattrenSetting");
            DataGridViewRow band = Get<DataGridView>(page, "dataGridViewBand").Rows[0];
            // Ticks cells 1 to 17 of the first band row. Cell 0 is left alone.
            for (int cell = 1; cell < 18; cell++) band.Cells[cell].Value = true;
            bool refused = false;
            // The flag is set only if a message box appears during the calculation. If none
            // appears, this timer keeps polling until Dispose.
            AnswerMessage(DialogResult.OK, () => refused = true);
            Click(page, "OnButtonCalculate_Click");
            Assert.False(refused);
            Assert.True(ErrorCheckFunc.CheckHoppingCalcFinished(messages, UIData(form), 725));
        }

        /// <summary>
        /// An IP host added from the Modbus list's Add button becomes one whitelist entry of type
        /// ModbusClient with that address.
        /// </summary>
        [Fact]
        public void AccessControlEntryAddedToTheModbusListIsKept()
        {
            MainForm form = NewProject();
            var page = Show<AccessControlListSetting>(form, "UCPageAccessControlListSetting");
            Answer<ACLNodeSettingWnd>(dialog =>
            {
                Get<RadioButton>(dialog, "radioButtonIP").Checked = true;
                Get<YFGWIPAddrBox>(dialog, "ipAddrBoxInIP").IPCode = IP("192.168.10.20");
                Click(dialog, "buttonOK_Click");
            });
            // The sender passed in is the Modbus list's Add button rather than null, and the
            // stored entry comes out typed ModbusClient.
            Call(page, "OnButtonAdd_Click", Get<Button>(page, "buttonAddInModbus"), EventArgs.Empty);
            Show<Control>(form, "UCPageYFGW410Setting");
            var node = UIData(form).AccessConList.WhiteList.Single();
            Assert.Equal(CFGALCNodeListType.ModbusClient, node.NodeListTypeFlag);
            Assert.Equal(IP("192.168.10.20"), node.Host.IPAddr);
        }

        /// <summary>
        /// A battery alert of 40000 keeps the alert page selected when leaving is tried. A value of
        /// 45 is accepted and stored.
        /// </summary>
        [Fact]
        public void AlertPageKeepsTheBatteryDaysAndHoldsOnABadValue()
        {
            MainForm form = NewProject();
            var page = Show<AlertConfigurationSetting_new>(form, "UCPageAlertConfigurationSetting");
            TextBox days = Get<TextBox>(page, "textBoxBatteryAlert");
            days.Text = "40000";
            Show<Control>(form, "UCPageYFGW410Setting");
            // The attempt to leave did not move the selection, so the bad value held the page.
            Assert.Equal("UCPageAlertConfigurationSetting", Tree(form).SelectedNode.Name);
            days.Text = "45";
            Show<Control>(form, "UCPageYFGW410Setting");
            Assert.Equal(45, UIData(form).AlertConfiguration.BatteryLife);
        }

        /// <summary>
        /// Changing the Modbus mapping type asks first. Cancel keeps the radio button and the map,
        /// and OK clears the registers and switches the type.
        /// </summary>
        [Fact]
        public void ModbusMappingTypeChangeClearsTheMapOnlyWhenConfirmed()
        {
            MainForm form = NewProject();
            UIData(form).ModebusConfiguration.InputRegisterList.Add(new ModebusConfigurationSettingData.RegisterData { parameter = "GW01.GW_STATUS" });
            var page = Show<ModBusConfigurationSetting>(form, "UCPageModBusConfigurationSetting");
            CFGModbusMappingType before = UIData(form).ModebusConfiguration.MappingType;
            RadioButton normal = Get<RadioButton>(page, "radioButtonNormalMapping"), typed = Get<RadioButton>(page, "radioButtonDataTypeMapping");
            // Whichever of the two radio buttons is not checked, so the test does not depend on
            // the default mapping type.
            RadioButton other = normal.Checked ? typed : normal;

            AnswerMessage(DialogResult.Cancel);
            other.Checked = true;
            Assert.False(other.Checked);
            Assert.Single(UIData(form).ModebusConfiguration.InputRegisterList);

            AnswerMessage(DialogResult.OK);
            other.Checked = true;
            Assert.Empty(UIData(form).ModebusConfiguration.InputRegisterList);
            Assert.NotEqual(before, UIData(form).ModebusConfiguration.MappingType);
        }

        /// <summary>
        /// The input register tree lists the gateway, then the BBRs in subnet order, then every
        /// device. Auto mapping then adds one register for each of these 7 objects.
        /// </summary>
        [Fact]
        public void InputRegisterPageListsTheGatewayBBRsAndDevicesAndAutoMapFillsIt()
        {
            MainForm form = NewProject();
            UIData(form).ISANetwork.SubnetList.Add(NewSubnet(100, "BBR01", "FT01", "FT02"));
            UIData(form).ISANetwork.SubnetList.Add(NewSubnet(101, "BBR02", "FT03", "FT04"));
            var page = Show<ModBusConfigurationSetting>(form, "UCPageModBusConfigurationSetting");
            Assert.True(Get<RadioButton>(page, "radioButtonInputReg").Checked);
            // Tab 1 is the data view that holds the input register view.
            Get<TabControl>(page, "tabControlDataView").SelectedIndex = 1;
            var view = Get<RegisterViewForModbus>(page, "InputRegisterView");
            string gateway = UIData(form).YFGW410Settings.DeviceTag;
            Assert.Equal(new[] { gateway, "BBR01", "BBR02", "FT01", "FT02", "FT03", "FT04" },
                Get<TreeView>(view, "treeViewSettingObjView").Nodes.Cast<TreeNode>().Select(node => node.Name));
            AnswerMessage(DialogResult.OK);
            Click(view, "OnButtonAutoMapping_Click");
            // 1 gateway + 2 BBRs + 4 devices = 7 registers.
            Assert.Equal(7, UIData(form).ModebusConfiguration.InputRegisterList.Count);
        }

        /// <summary>
        /// The About box's license text names the device tag and the new project's version, and has
        /// an Expiration line.
        /// </summary>
        [Fact]
        public void AboutShowsTheOfflineLicenseOfTheProjectVersion()
        {
            MainForm form = NewProject();
            string[] lines = null;
            // The box is closed from inside the answer, so the click that opened it returns.
            Answer<About>(about => { lines = Get<TextBox>(about, "textBoxLicense").Lines; about.Close(); });
            Click(form, "OnAboutToolStripMenuItem_Click");
            Assert.Contains("Device Tag : " + UIData(form).YFGW410Settings.DeviceTag, lines);
            Assert.Contains("Version : " + Get<CFGVersionType>(form, "newPjtVersion"), lines);
            Assert.Contains(lines, line => line.StartsWith("Expiration : "));
        }

        /// <summary>
        /// The super user box in About shows both trial mode boxes on the gateway page, and
        /// unticking it hides them again.
        /// </summary>
        [Fact]
        public void AboutSuperUserSwitchShowsTheTrialModeBoxesOfflineAndHidesThemAgain()
        {
            MainForm form = NewProject();
            var page = Show<YFGW410Setting>(form, "UCPageYFGW410Setting");
            void About(bool superUser)
            {
                Answer<About>(about => { Get<CheckBox>(about, "checkBoxSuperUser").Checked = superUser; about.Close(); });
                Click(form, "OnAboutToolStripMenuItem_Click");
            }
            About(true);
            Assert.True(GlobalSysData.IsSuperUser);
            Assert.True(Get<CheckBox>(page, "checkBoxEnableTrialMode").Visible && Get<CheckBox>(page, "checkBoxEnableTrialMode2").Visible);
            // IsSuperUser is static. Switching it back here leaves it false for later tests.
            About(false);
            Assert.False(GlobalSysData.IsSuperUser);
            Assert.False(Get<CheckBox>(page, "checkBoxEnableTrialMode").Visible || Get<CheckBox>(page, "checkBoxEnableTrialMode2").Visible);
        }

        /// <summary>
        /// Resource export writes a Battery Life header column when its last argument is false and
        /// none when it is true, even with no rows.
        /// </summary>
        [Fact]
        public void ResourceListExportsWithTheBatteryColumnOnlyOffline()
        {
            string file = Path.GetTempFileName();
            var row = new[] { "1", "FT01", "IO", "100", "No", "BBR01>FT01", "", "10", "5" };
            Assert.Equal(0, FileIOMgr.ExportResourceFile(file, new List<string[]> { row }, false));
            string[] lines = File.ReadAllLines(file);
            Assert.Contains("Battery Life", lines[0]);
            // Each row is written as its cells joined by commas, in the given order.
            Assert.Equal(string.Join(",", row), lines[1]);
            Assert.Equal(0, FileIOMgr.ExportResourceFile(file, new List<string[]>(), true));
            Assert.DoesNotContain("Battery Life", File.ReadAllLines(file)[0]);
            File.Delete(file);
        }

        /// <summary>
        /// An address typed into the backbone tab's first box is kept as BackboneIF.IPAddr.X.
        /// </summary>
        [Fact]
        public void InterfacesPageKeepsTheBackboneAddressTyped()
        {
            MainForm form = NewProject();
            var page = Show<InterfaceSetting>(form, "UCPageInterfaceSetting");
            Get<InterfaceData>(page, "tabBBRIF_RDOFF_Data").ipAddrBoxX.IPCode = IP("192.168.77.10");
            Show<Control>(form, "UCPageYFGW410Setting");
            Assert.Equal(IP("192.168.77.10"), UIData(form).Interface.BackboneIF.IPAddr.X);
        }

        /// <summary>
        /// The download comparison finds subnet 3 and BBR02 added, FT03 added and FT02 deleted
        /// between the uploaded and the edited project.
        /// </summary>
        [Fact]
        public void DownloadFindsTheSubnetsAndDevicesAddedAndDeletedSinceTheUpload()
        {
            LocalData uploaded = NewData();
            uploaded.ISANetwork.SubnetList.Add(NewSubnet(2, "BBR01", "FT01", "FT02"));
            LocalData edited = NewData();
            edited.ISANetwork.SubnetList.Add(NewSubnet(2, "BBR01", "FT01", "FT03"));
            edited.ISANetwork.SubnetList.Add(NewSubnet(3, "BBR02"));
            // A download follows a passing error check, so every subnet has chosen its band.
            uploaded.ISANetwork.SubnetList[0].SubnetInfor.CurrentBandIndex = edited.ISANetwork.SubnetList[0].SubnetInfor.CurrentBandIndex = 0;

            // The uploaded project comes first and the edited one second. Additions and deletions
            // are counted from the first to the second.
            var compare = new CompareMethodForDownload(uploaded, edited);
            // The lists start null, and the Get methods assign them through ref.
            List<ushort> addSubnets = null, deleteSubnets = null, changeSubnets = null;
            List<string> addBBRs = null, deleteBBRs = null, changeBBRs = null, addDevs = null, deleteDevs = null, changeDevs = null;
            compare.GetSubnetList(ref addSubnets, ref deleteSubnets, ref changeSubnets);
            compare.GetBBRList(ref addBBRs, ref deleteBBRs, ref changeBBRs);
            compare.GetDevList(ref addDevs, ref deleteDevs, ref changeDevs);
            Assert.Equal(new ushort[] { 3 }, addSubnets);
            Assert.Empty(deleteSubnets);
            Assert.Equal(new[] { "BBR02" }, addBBRs);
            Assert.Equal(new[] { "FT03" }, addDevs);
            Assert.Equal(new[] { "FT02" }, deleteDevs);
        }

        /// <summary>
        /// An object added through the sampling dialog for DEV1 shows in the page's virtual list
        /// and is kept in the project as DEV1's setting.
        /// </summary>
        [Fact]
        public void SamplingObjectAddedOnThePageIsListedAndKept()
        {
            MainForm form = NewProject();
            LocalData data = UIData(form);
            data.ISANetwork.SubnetList.Add(NewSubnet(100, "BBR01", "DEV1"));
            // One CF file with two objects. Their vendor, model and revisions match, so both
            // belong to the same file.
            data.SamplingConfiguration.CFFileInforList.Add(new cfFiles { vendor = "WELBETOR", model = "YTA", nDevRev = 1, nCfRev = 1, deviceName = "", softwareRev = "" });
            data.SamplingConfiguration.CFFileObjectList.Add(new cfObjsForDB { CF_Vendor = "WELBETOR", CF_Model = "YTA", nDevRev = 1, nCfRev = 1, nTSAPID = 1, nObjID = 10, nObjtype = 4, objName = "CO1", Attrname = "REVISION", nAttrID = 1 });
            data.SamplingConfiguration.CFFileObjectList.Add(new cfObjsForDB { CF_Vendor = "WELBETOR", CF_Model = "YTA", nDevRev = 1, nCfRev = 1, nTSAPID = 1, nObjID = 20, nObjtype = 2, objName = "AI1", Attrname = "PV", nAttrID = 3 });
            var page = Show<SamplingConfigurationSetting>(form, "UCPageSamplingConfigurationSetting");
            // DEV1 goes into the dialog's private tag list before OK, standing in for a pick made
            // in the dialog.
            Answer<SamplingDataSettingWnd>(dialog => { Get<List<string>>(dialog, "devTagList").Add("DEV1"); Click(dialog, "OnButtonOK_Click"); });
            Click(page, "OnButtonAdd_Click");
            Assert.NotEqual(0, Get<ListView>(page, "listViewDataView").VirtualListSize);
            Show<Control>(form, "UCPageYFGW410Setting");
            Assert.Equal("DEV1", UIData(form).SamplingConfiguration.SettingObjectList.Single().DevTag);
        }

        /// <summary>
        /// The Modbus client export writes a row per register. The device ID list numbers GW01 as 1
        /// and FT01 as 2, and both other exports use those numbers.
        /// </summary>
        [Fact]
        public void ModbusClientAndGA10ExportsListEveryMappedRegisterWithItsDevice()
        {
            LocalData data = NewData();
            data.ModebusConfiguration.InputRegisterList.Add(new ModebusConfigurationSettingData.RegisterData { parameter = "GW01.GW_STATUS", startAddr = 0 });
            data.ModebusConfiguration.HoldingRegisterList.Add(new ModebusConfigurationSettingData.RegisterData { parameter = "FT01.UAP1.AI_01.PV", startAddr = 10 });
            string file = Path.GetTempFileName();
            Assert.Equal(0, FileIOMgr.ExportMBClientFile(file, data));
            // A holding register row starts with its register kind and start address, here
            // Holding,10.
            Assert.Contains(File.ReadAllLines(file), line => line.StartsWith("Holding,10,") && line.Contains("FT01.UAP1.AI_01.PV"));

            var ids = new FileIOMgr.ModbusDeviceID();
            FileIOMgr.GetDevIDInfoList(ids, data);
            var device = new FileIOMgr.ModbusDevice { Type = "YFGW410" };
            FileIOMgr.GetModbusDeviceForGA10(device, data, ids);
            Assert.Equal(0, FileIOMgr.ExportMBClientFile_GA10(file, device));
            Assert.Contains("DeviceID=\"2\"", File.ReadAllText(file));
            Assert.Equal(0, FileIOMgr.ExportDeviceIDFile(file, ids));
            // FT01 gets an ID only because a register names it in its prefix.
            Assert.Equal(new[] { "DeviceID,DeviceTag", "1,GW01", "2,FT01" }, File.ReadAllLines(file));
            File.Delete(file);
        }

        /// <summary>
        /// Network ID 2 passes, and adding a subnet with ID 1 fails with one message.
        /// </summary>
        [Fact]
        public void ErrorCheckRejectsNetworkIdBelowTwo()
        {
            LocalData data = NewData();
            data.ISANetwork.SubnetList.Add(NewSubnet(2, "BBR01"));
            var messages = new List<string>();
            Assert.True(ErrorCheckFunc.CheckNetworkID(messages, data));
            data.ISANetwork.SubnetList.Add(NewSubnet(1, "BBR02"));
            Assert.False(ErrorCheckFunc.CheckNetworkID(messages, data));
            // The list is shared by both calls. The passing call added nothing, so the one message
            // comes from ID 1.
            Assert.Single(messages);
        }

        /// <summary>
        /// Check 719 passes a five-unit publication on FT01, which sits under a BBR. It fails the
        /// same publication on FT02, which sits under FT01, with one message ending in FT02.
        /// </summary>
        [Fact]
        public void ErrorCheck719PassesAFastPublicationUnderABBRAndFlagsOneUnderAFieldRouter()
        {
            LocalData data = NewData();
            Subnet subnet = NewSubnet(2, "BBR01", "FT01", "FT02");
            subnet.FieldDevList[1].PrimaryParentTag = "FT01";
            data.ISANetwork.SubnetList.Add(subnet);
            data.SamplingConfiguration.SettingObjectList.Add(new SamplingConfigurationSettingData.SettingObjectData { DevTag = "FT01", PublicationPeriod = 5 });
            var messages = new List<string>();
            Assert.True(ErrorCheckFunc.CheckPublicationAndConnection(messages, data, 719));
            data.SamplingConfiguration.SettingObjectList[0].DevTag = "FT02";
            Assert.False(ErrorCheckFunc.CheckPublicationAndConnection(messages, data, 719));
            Assert.EndsWith("FT02", Assert.Single(messages));
        }

        /// <summary>
        /// Check 205 passes when the BBR and backbone addresses differ, and gives two messages once
        /// the BBR takes the backbone's address.
        /// </summary>
        [Fact]
        public void ErrorCheckFindsABBRAddressThatClashesWithTheBackbone()
        {
            LocalData data = NewData();
            data.ISANetwork.SubnetList.Add(NewSubnet(2, "BBR01"));
            var messages = new List<string>();
            Assert.True(ErrorCheckFunc.CheckIPIsNotMultiForBBRAndInterface(messages, data, 205));
            data.ISANetwork.SubnetList[0].BBRList[0].IPAddr = data.Interface.BackboneIF.IPAddr.X;
            Assert.False(ErrorCheckFunc.CheckIPIsNotMultiForBBRAndInterface(messages, data, 205));
            Assert.Equal(2, messages.Count);
        }

        /// <summary>
        /// Each limit check returns 0 up to its limit and its own code one past it: 13 passes and
        /// 14 gives 368, and 2 passes and 3 gives 319.
        /// </summary>
        [Fact]
        public void ToolLimitsAcceptUpToTheLimitAndReportTheirCodeBeyond()
        {
            Assert.Equal(0, ToolAndSysNumCheckFunc.CheckUAPMOToolNumInSingleCF(13, 1));
            Assert.Equal(368, ToolAndSysNumCheckFunc.CheckUAPMOToolNumInSingleCF(14, 1));
            Assert.Equal(0, ToolAndSysNumCheckFunc.CheckHPSysNum(4, 2));
            Assert.Equal(319, ToolAndSysNumCheckFunc.CheckHPSysNum(4, 3));
        }

        /// <summary>
        /// The first free BBR address is .111. Once .111 is held by BBR01 and .112 by the backbone,
        /// the next one offered is .113.
        /// </summary>
        [Fact]
        public void BBRAddressSkipsTheBackboneAndAddressesInUse()
        {
            LocalData data = NewData();
            Assert.Equal(IP("192.168.200.111"), IPAndMaskFunc.GetIpAddrForBBR(data));
            data.ISANetwork.SubnetList.Add(NewSubnet(2, "BBR01"));
            data.Interface.BackboneIF.IPAddr.X = IP("192.168.200.112");
            Assert.Equal(IP("192.168.200.113"), IPAndMaskFunc.GetIpAddrForBBR(data));
        }

        /// <summary>
        /// A Modbus map exported as CSV imports back with its parameters and start addresses. It
        /// fails with ERR_MODBUS_PARAMETER_NOT_FOUND when the parameter list lacks a row's
        /// parameter.
        /// </summary>
        [Fact]
        public void ModbusMapExportedAsCsvImportsBack()
        {
            LocalData data = NewData();
            var parameters = new List<ModbusParameter>
            {
                new ModbusParameter { TagID = "GW01", Paratype = "GW_STATUS" },
                new ModbusParameter { TagID = "FT01", UapID = "UAP1.AI_01", ParaName = "PV", Paratype = "PUBLISH" },
            };
            data.ModebusConfiguration.InputRegisterList.Add(new ModebusConfigurationSettingData.RegisterData { parameter = "GW01.GW_STATUS", startAddr = 0 });
            data.ModebusConfiguration.HoldingRegisterList.Add(new ModebusConfigurationSettingData.RegisterData { parameter = "FT01.UAP1.AI_01.PV", startAddr = 10 });
            string file = Path.GetTempFileName();
            Assert.Equal(0, FileIOMgr.ExportMBCSVFile(file, parameters, data));

            LocalData imported = NewData();
            Assert.Equal(0, FileIOMgr.ImportMBCSVFile(file, parameters, ref imported));
            Assert.Equal("GW01.GW_STATUS", imported.ModebusConfiguration.InputRegisterList.Single().parameter);
            Assert.Equal(10, imported.ModebusConfiguration.HoldingRegisterList.Single().startAddr);

            // Only the gateway parameter is known, so the FT01 row cannot be matched.
            Assert.Equal(FileIOMgr.ERR_MODBUS_PARAMETER_NOT_FOUND, FileIOMgr.ImportMBCSVFile(file, parameters.Take(1).ToList(), ref imported));
            File.Delete(file);
        }

        /// <summary>
        /// Importing a PROFINET mapping file resets slot numbers and the mapped flag to the
        /// exported ones. It fails when a parameter in the file is no longer in the project.
        /// </summary>
        [Fact]
        public void ProfinetMappingExportedImportsBackAndUnlistedParametersBecomeUnmapped()
        {
            LocalData data = NewData();
            data.ProfinetSetting.ParameterList.Add(new ProfinetSettingData.ProfinetParamData { ParameterName = "FT01.UAP1.AI_01.PV", ParameterType = ProfinetParamType.DATA, Mapped = true, SlotNo = 3, SubSlotNo = 1 });
            data.ProfinetSetting.ParameterList.Add(new ProfinetSettingData.ProfinetParamData { ParameterName = "GW01", ParameterType = ProfinetParamType.CMD_STATUS });
            string file = Path.GetTempFileName();
            Assert.Equal(0, FileIOMgr.ExportProfinetMappingFile(file, data));

            // These changes are made after export, so the import has something to undo: slot 9
            // goes back to 3, and GW01 goes back to unmapped.
            data.ProfinetSetting.ParameterList[0].SlotNo = 9;
            data.ProfinetSetting.ParameterList[1].Mapped = true;
            Assert.Equal(0, FileIOMgr.ImportProfinetMappingFile(file, ref data));
            Assert.Equal(3, data.ProfinetSetting.ParameterList[0].SlotNo);
            Assert.False(data.ProfinetSetting.ParameterList[1].Mapped);

            data.ProfinetSetting.ParameterList.RemoveAt(0);
            Assert.Equal(FileIOMgr.ERR_PROFINET_PARAMETER_NOT_FOUND, FileIOMgr.ImportProfinetMappingFile(file, ref data));
            File.Delete(file);
        }

        [Fact]
        public void MapperTurnsASubnetWithABBRTwoDevicesAndAnAreaIntoRecordsAndBack()
        {
            // The download buffers as the accessor allocates them after log in; a second
            // accessor's empty buffers stand for the records read from the gateway.
            CFGAccessor accessor = new CFGAccessor(), gateway = new CFGAccessor();
            // The buffers are read only after log in has set them up, so each accessor is
            // initialised first.
            accessor.ReInitAfterLogin();
            gateway.ReInitAfterLogin();
            var entitySet = Get<CfgDownUploadEntitySet>(accessor, "dlCfgEntitySet");
            var inputReg = Get<CfgDownUploadInputReg>(accessor, "dlInputRegister");
            var concentrator = Get<CfgDownUploadConcentratorObjects>(accessor, "dlConcenObj");
            var dispersion = Get<CfgDownUploadDispersionAndCFObjects>(accessor, "dlDisAndCFObj");
            var share = Get<CfgDownUploadMonShareEntities>(accessor, "dlShareEntities");

            LocalData data = NewData();
            Subnet subnet = NewSubnet(5, "BBR01", "FT01", "FT02");
            subnet.FieldDevList[1].PrimaryParentTag = "FT01";
            subnet.BBRList.Add(new Subnet.BBR { BBRTag = "BBR02", ModelType = CFGModelTypes.YFGW510, IPAddr = IP("192.168.200.112") });
            data.ISANetwork.SubnetList.Add(subnet);
            // 257 mapped PROFINET parameters. The mapper numbers them 1 to 257 in indexForDB,
            // which is checked on the source data.
            data.ProfinetSetting.ParameterList.AddRange(Enumerable.Range(1, 257).Select(i => new ProfinetSettingData.ProfinetParamData { ParameterName = "GW01.S" + i, ParameterType = ProfinetParamType.ControlParamSnapshot, Mapped = true }));
            Area area = new Area();
            area.AreaInfor.AreaName = "AREA1";
            area.AreaInfor.SubnetID = 5;
            area.FieldDevList.Add(new Area.IconInfor { DevTag = "FT01", LocationX = 10, LocationY = 20 });
            data.GraphicEditor.AreaList.Add(area);
            string[] statusRegisters = { "GW01.GW_STATUS", "BBR01.BBR_STATUS", "FT02.DEV_STATUS" };
            // Status registers at start addresses 0, 1 and 2, in the order of the array.
            data.ModebusConfiguration.InputRegisterList.AddRange(statusRegisters.Select((parameter, i) => new ModebusConfigurationSettingData.RegisterData { parameter = parameter, startAddr = (ushort)i }));
            data.SamplingConfiguration.CFFileInforList.Add(new cfFiles { vendor = "V", model = "M", nDevRev = 1, nCfRev = 1, deviceName = "", softwareRev = "" });
            data.SamplingConfiguration.CFFileObjectList.AddRange(Enumerable.Range(1, 501).Select(i => new cfObjsForDB { CF_Vendor = "V", CF_Model = "M", nDevRev = 1, nCfRev = 1, nObjtype = 2, nObjID = (ushort)i, blockDescrip = "", rawObjName = "AI_01" }));

            // The gateway's buffers go in by value and the accessor's by ref. Data itself is
            // passed by ref, which is how the PROFINET indexes are written back into it.
            CFGDataMapper.LocalDataMapToDBData(ref data, Get<CfgDownUploadEntitySet>(gateway, "dlCfgEntitySet"), ref entitySet,
                Get<CfgDownUploadInputReg>(gateway, "dlInputRegister"), ref inputReg,
                Get<CfgDownUploadConcentratorObjects>(gateway, "dlConcenObj"), ref concentrator,
                Get<CfgDownUploadDispersionAndCFObjects>(gateway, "dlDisAndCFObj"), ref dispersion,
                Get<CfgDownUploadMonShareEntities>(gateway, "dlShareEntities"), ref share);
            LocalData back = new LocalData();
            CFGDataMapper.DBdataToLocalData(entitySet, inputReg, concentrator, dispersion, share, ref back);

            Subnet backSubnet = back.ISANetwork.SubnetList.Single();
            Assert.Equal(5, backSubnet.SubnetInfor.SubnetID);
            Assert.Equal(new[] { "BBR01", "BBR02" }, backSubnet.BBRList.Select(bbr => bbr.BBRTag));
            Assert.Equal(Enumerable.Range(1, 257), data.ProfinetSetting.ParameterList.Select(parameter => parameter.indexForDB));
            // Sorted before comparing, so only the tags are checked and not the order in which
            // devices come back.
            Assert.Equal(new[] { "FT01", "FT02" }, backSubnet.FieldDevList.Select(d => d.DevTag).OrderBy(t => t));
            Assert.Equal("FT01", backSubnet.FieldDevList.Single(d => d.DevTag == "FT02").PrimaryParentTag);
            Area backArea = back.GraphicEditor.AreaList.Single();
            Assert.Equal("AREA1", backArea.AreaInfor.AreaName);
            Assert.Equal("FT01", backArea.FieldDevList.Single().DevTag);
            Assert.Equal("GW01", back.YFGW410Settings.DeviceTag);
            Assert.Equal(statusRegisters, back.ModebusConfiguration.InputRegisterList.Select(register => register.parameter));
            Assert.Equal(501, back.SamplingConfiguration.CFFileObjectList.Count);
        }

        /// <summary>
        /// After being shown online and then offline, the resource grid has 9 columns again.
        /// </summary>
        [Fact]
        public void ResourcePageShownOfflineAfterOnlineGetsTheBatteryColumnBack()
        {
            var page = new ResourcesSetting();
            foreach (bool online in new[] { true, false })
            {
                page.SetResourcePage(online);
                // Armed on each pass, because each update shows a message box.
                AnswerMessage(DialogResult.OK);
                page.UpdateGUIFromData(NewData());
            }
            Assert.Equal(9, Get<DataGridView>(page, "dataGridViewDevice").Columns.Count);
        }

        /// <summary>
        /// Deleting the only connection line on an area map clears FT01's parent to an empty string
        /// and records subnet 100 as changed.
        /// </summary>
        [Fact]
        public void PathDeletedFromTheAreaMenuClearsTheParentAndMarksTheSubnetChanged()
        {
            LocalData data = NewData();
            data.ISANetwork.SubnetList.Add(NewSubnet(100, "BBR01", "FT01"));
            Area area = new Area();
            area.AreaInfor.SubnetID = 100;
            area.BBRList.Add(new Area.IconInfor { DevTag = "BBR01" });
            area.FieldDevList.Add(new Area.IconInfor { DevTag = "FT01" });
            var page = new SingleAreaSetting(area);
            // FT01's parent is BBR01 in the data, which is what gives the map its one connection
            // line.
            page.UpdateGUIFromData(data);
            var view = Get<ISA100GraphMapView>(page, "GraphMapView");
            view.Selection.Select(view.Document.OfType<ISA100ConnectionLine>().Single());
            Click(page, "DeleteMenuItemClick");
            Assert.Equal("", data.ISANetwork.SubnetList[0].FieldDevList[0].PrimaryParentTag);
            Assert.Contains((ushort)100, data.ParameterFor410Commond.ChangedSubnetIDList);
        }

        /// <summary>
        /// With 16 IO devices and two routers, auto path gives RT01 to 15 devices as primary parent
        /// and RT02 to 15 as secondary, never all 16.
        /// </summary>
        [Fact]
        public void AutoPathGivesARouterNoMoreThanFifteenDevices()
        {
            LocalData data = NewData();
            Subnet subnet = NewSubnet(100, "BBR01", Enumerable.Range(1, 16).Select(i => "IO" + i).ToArray());
            data.ISANetwork.SubnetList.Add(subnet);
            Area area = new Area();
            area.AreaInfor.SubnetID = 100;
            AreaInfo info = new AreaInfo();
            info.BBRDevList.Add(new DevIconInfo { DevTag = "BBR01", LocationX = 1000, LocationY = 1000 });
            // Both routers sit near the devices at y 10, while the BBR sits far away at 1000,1000.
            info.RTDevList.Add(new DevIconInfo { DevTag = "RT01", LocationX = 0, LocationY = 0 });
            info.RTDevList.Add(new DevIconInfo { DevTag = "RT02", LocationX = 50, LocationY = 0 });
            info.IODevList.AddRange(Enumerable.Range(1, 16).Select(i => new IODevInfo { DevTag = "IO" + i, LocationX = i, LocationY = 10, IncludedDevNum = 1 }));
            Click(new AutoPathSettingWnd(info, data, area), "OnButtonOK_Click");
            Assert.Equal(15, subnet.FieldDevList.Count(dev => dev.PrimaryParentTag == "RT01"));
            Assert.Equal(15, subnet.FieldDevList.Count(dev => dev.SecondaryParentTag == "RT02"));
        }

        /// <summary>
        /// A file whose text is a CSV header is refused by the header check and by a restore, both
        /// with ERR_BACKUP_HEADER_NG.
        /// </summary>
        [Fact]
        public void RestoreRefusesAFileThatIsNotABackup()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "Register,StartAddress,Parameter");
            bool encrypted = false;
            Assert.Equal(FileIOMgr.ERR_BACKUP_HEADER_NG, FileIOMgr.validHeader(file, ref encrypted));
            LocalData data = NewData();
            Assert.Equal(FileIOMgr.ERR_BACKUP_HEADER_NG, FileIOMgr.RestoreFile("pw", file, ref data));
            File.Delete(file);
        }
    }
}
