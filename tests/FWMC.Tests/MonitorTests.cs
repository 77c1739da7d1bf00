/*
 * Checks the Monitor's mapping, status judgement, access rights, exports, display texts and
 * firmware lists against gateway records built in memory, and drives its WinForms windows through
 * reflection. NewEntity and Allocate build records whose MarshalAs fixed arrays are already sized.
 * TwoSubnets, ActiveGateway and MapTwoSubnets fill a small plant of two subnets, which most tests
 * use either directly or through LoadedMainForm, where it is written to XML and the main form
 * loads it. Window tests reach private fields and handlers with Field and Call. Some tests change
 * static GlobalSysData or YFGWStr settings, and some of them put those settings back in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Entity;
using Welbetor.IA.Field.ISA100.AIOTCommon;
using Welbetor.IA.Field.ISA100.FWMC.Monitor;
using Xunit;
using Common = Welbetor.IA.Field.ISA100.FWMC.Common;

namespace FWMC.Tests
{
    /// <summary>
    /// The Monitor's jobs below its windows: gateway records to LocalData and to history, the
    /// status judgement, the access rights, the exports, the display texts and the firmware
    /// manager's device lists.
    /// </summary>
    public class MonitorTests
    {
        #region Gateway records built in the test
        /// <summary>
        /// A gateway record with every fixed-size array allocated (all zero), as a read would give.
        /// </summary>
        private static T NewEntity<T>()
        {
            // The cast always matches, since Allocate builds an instance of typeof(T). For a
            // struct T, the boxed result is unboxed here, so each caller gets its own copy.
            return (T)Allocate(typeof(T));
        }

        /// <summary>
        /// Builds an instance recursively. It starts from the default instance. Each public
        /// instance array field that carries MarshalAs gets an array of SizeConst elements, and
        /// each element is built recursively when it is a struct. Each nested struct field is built
        /// the same way. Array fields without MarshalAs stay null, and primitive fields stay zero.
        /// </summary>
        private static object Allocate(Type type)
        {
            // For a struct, CreateInstance returns a boxed default. FieldInfo.SetValue on that box
            // changes the box itself, which is why the whole build works on object rather than on
            // a typed local.
            object obj = Activator.CreateInstance(type);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                MarshalAsAttribute marshal = field.GetCustomAttribute<MarshalAsAttribute>();
                // A MarshalAs without SizeConst gives a zero-length array, because SizeConst
                // defaults to 0.
                if (field.FieldType.IsArray && marshal != null)
                {
                    Type elementType = field.FieldType.GetElementType();
                    Array array = Array.CreateInstance(elementType, marshal.SizeConst);
                    // The IsRecord test in the loop condition makes arrays of primitives, such as
                    // the byte tag buffers, skip the loop and stay all zero. Only arrays of
                    // structs get a fresh, recursively built element in every slot.
                    for (int i = 0; IsRecord(elementType) && i < array.Length; i++)
                    {
                        array.SetValue(Allocate(elementType), i);
                    }
                    field.SetValue(obj, array);
                }
                else if (IsRecord(field.FieldType))
                {
                    // Without this, a nested record's own arrays would stay null, and writes such
                    // as deviceTag.deviceTag in Tag would fail.
                    field.SetValue(obj, Allocate(field.FieldType));
                }
            }
            return obj;
        }

        private static bool IsRecord(Type type)
        {
            return type.IsValueType && !type.IsPrimitive && !type.IsEnum;
        }

        /// <summary>
        /// Copies the ASCII bytes to the start of the buffer, and the rest of the buffer keeps its
        /// zeros. A tag longer than the buffer makes CopyTo throw an ArgumentException.
        /// </summary>
        private static void Tag(byte[] destination, string tag)
        {
            Encoding.ASCII.GetBytes(tag).CopyTo(destination, 0);
        }

        /// <summary>
        /// Fills one row of the join list. The writes go through the record's array reference, so
        /// the caller's record sees them even when the record itself is passed by value.
        /// </summary>
        private static void Join(Entity_ENT_DEVICE_JOIN_STATUS join, int index, ushort unique, string tag, MNTDevRoles role, MNTDevJoinStatus status, ushort networkID)
        {
            join.joinDevices[index].deviceUnique = unique;
            Tag(join.joinDevices[index].deviceTag.deviceTag, tag);
            join.joinDevices[index].role = (ushort)role;
            join.joinDevices[index].joinStatus = (byte)status;
            join.joinDevices[index].networkID = networkID;
        }

        /// <summary>
        /// The gateway GW1 (active), the backbone router BBR1 in subnet 1, FD1 (subnet 1), FD2
        /// (router, subnet 2) and FD3 (subnet 2, not joined).
        /// </summary>
        private static Entity_ENT_DEVICE_JOIN_STATUS TwoSubnets()
        {
            // The uniques 1 to 5 given here are the keys the other records point back to: the
            // YFGW510 row (2), the candidates (3 to 4), the daily report (2 to 4), the device
            // status (4) and the download status (4).
            Entity_ENT_DEVICE_JOIN_STATUS join = NewEntity<Entity_ENT_DEVICE_JOIN_STATUS>();
            Join(join, 0, 1, "GW1", MNTDevRoles.YFGW410, MNTDevJoinStatus.FULL, 0);
            Join(join, 1, 2, "BBR1", MNTDevRoles.BBR, MNTDevJoinStatus.FULL, 1);
            Join(join, 2, 3, "FD1", MNTDevRoles.NormalPE, MNTDevJoinStatus.FULL, 1);
            Join(join, 3, 4, "FD2", MNTDevRoles.FieldRouter, MNTDevJoinStatus.FULL, 2);
            Join(join, 4, 5, "FD3", MNTDevRoles.NormalPE, MNTDevJoinStatus.NotJoined, 2);
            return join;
        }

        private static Entity_ENT_YFGW410_STATUS ActiveGateway()
        {
            Entity_ENT_YFGW410_STATUS yfgw410 = NewEntity<Entity_ENT_YFGW410_STATUS>();
            // The operation mode is set to Active, and the tag matches the gateway's row in the
            // join list.
            yfgw410.firstYFGW410.yfgw410Status = 2;
            yfgw410.firstYFGW410.yfgw410OperationMode = (byte)MNTYFGWWorkingModes.Active;
            Tag(yfgw410.firstYFGW410.deviceTag.deviceTag, "GW1");
            return yfgw410;
        }

        /// <summary>
        /// Builds the records that give the plant its areas, icons and neighbours, leaves every
        /// other record zeroed, and hands them all to DBdataMapToLocalData. The mapper fills data
        /// through ref. The arguments must keep the mapper's parameter order.
        /// </summary>
        internal static LocalData MapTwoSubnets()
        {
            Entity_ENT_YFGW510_STATUS yfgw510 = NewEntity<Entity_ENT_YFGW510_STATUS>();
            // Unique 2 is the BBR1 row of the join list.
            yfgw510.yfgw510s[0].deviceUnique = 2;
            Entity_F_ENT_ISA_NETWORKS_n networks = NewEntity<Entity_F_ENT_ISA_NETWORKS_n>();
            // These two IDs are the subnets used by the join rows, and the mapped NetworkList is
            // expected to hold exactly 1 and 2.
            networks.isaNetworkInfo[0].networkID = 1;
            networks.isaNetworkInfo[1].networkID = 2;
            // One area "Plant" on subnet 1 with the icons of BBR1 and FD1.
            Entity_F_ENT_AREA_n area = NewEntity<Entity_F_ENT_AREA_n>();
            area.areaInfos[0].areaEnable = 1;
            Tag(area.areaInfos[0].areaName, "Plant");
            Entity_F_ENT_BBR_n bbrConfig = NewEntity<Entity_F_ENT_BBR_n>();
            Tag(bbrConfig.BBRConfigInfos[0].deviceTag.deviceTag, "BBR1");
            Entity_F_ENT_AREA_BBR_OBJECTS_n bbrIcons = NewEntity<Entity_F_ENT_AREA_BBR_OBJECTS_n>();
            // The enabled BBR icon and the enabled device icon are the two items that the graphic
            // viewer test counts on the "Plant" page.
            bbrIcons.BBRObjects[0].bbrObjectEnable = 1;
            Entity_F_ENT_DEVICE_n devConfig = NewEntity<Entity_F_ENT_DEVICE_n>();
            Tag(devConfig.configDeviceInfos[0].deviceTag.deviceTag, "FD1");
            Entity_F_ENT_AREA_OBJECTS_n devIcons = NewEntity<Entity_F_ENT_AREA_OBJECTS_n>();
            devIcons.objectsInfo[0].objectEnable = 1;
            // FD1 hears FD2 as a candidate neighbour; the daily report covers BBR1, FD1 and FD2.
            Entity_ENT_CANDIDATES candidates = NewEntity<Entity_ENT_CANDIDATES>();
            // FD1 (unique 3) lists FD2 (unique 4) as its first candidate.
            candidates.devices[0].deviceUnique = 3;
            candidates.devices[0].candidates[0].candidateDeviceUnique = 4;
            Entity_ENT_DAILY_REPORT report = NewEntity<Entity_ENT_DAILY_REPORT>();
            // Gives uniques 2, 3 and 4, so BBR1, FD1 and FD2 have report rows, while GW1 (1) and
            // FD3 (5) have none.
            for (int i = 0; i < 3; i++)
            {
                report.reportList[i].deviceUnique = (ushort)(2 + i);
            }

            LocalData data = new LocalData();
            MNTDataMapper.DBdataMapToLocalData(ActiveGateway(), TwoSubnets(), NewEntity<Entity_ENT_DEVICE_STATUS>(), NewEntity<Entity_F_ENT_CONFIG_n>(),
                networks, area, bbrIcons, bbrConfig,
                devIcons, devConfig, NewEntity<Entity_F_ENT_AREA_GROUPS_n>(), NewEntity<Entity_F_ENT_AREA_GROUPMEMBER_n>(),
                NewEntity<Entity_F_ENT_AREA_COMMENTS_n>(), yfgw510, candidates, NewEntity<Entity_ENT_DEVICE_UAP_STATUS>(),
                NewEntity<Entity_ENT_ESTABLISHED_TOPOLOGY>(), NewEntity<Entity_ENT_NEIGHBOR_STATUS>(), NewEntity<Entity_ENT_GW_DISPERSION_STATUS>(), NewEntity<Entity_L_CTRL_SYSTEM_MODE>(),
                report, NewEntity<Entity_ENT_GUI_STATUS>(), NewEntity<Entity_F_ENT_CONCENTRATOR_OBJECTS_n>(), false, ref data);
            return data;
        }

        private static byte[] Bytes(object record)
        {
            // The buffer is sized from the record's marshalled size, so every fixed array field
            // must already be set before the call.
            byte[] bytes = new byte[Marshal.SizeOf(record)];
            Common.YFGW410IFCommonlAlgorithm.StructToBytes(record, ref bytes);
            return bytes;
        }

        /// <summary>
        /// One trend entry is a header followed by its device records, back to back.
        /// deviceRecordNum carries the count, so a reader knows how many records follow.
        /// Concatenating two entries, as the minutely test does, gives a buffer holding two
        /// entries.
        /// </summary>
        private static byte[] TrendEntry(uint seq, params object[] deviceRecords)
        {
            Common.TrendRecordHeader head = new Common.TrendRecordHeader();
            head.seq = seq;
            head.utc = 1700000000;
            head.deviceRecordNum = (ushort)deviceRecords.Length;
            // A struct made with new, unlike NewEntity, leaves its array fields null, so the
            // reserved bytes are set by hand here and in Minutely.
            head.reserved1 = new byte[6];
            return Bytes(head).Concat(deviceRecords.SelectMany(Bytes)).ToArray();
        }

        private static MinutelyDeviceRecord Minutely(ushort trendDeviceID, ushort status, byte primaryPER)
        {
            MinutelyDeviceRecord record = new MinutelyDeviceRecord();
            record.trendDeviceID = trendDeviceID;
            record.status = status;
            record.pri_PER = primaryPER;
            record.reserved1 = new byte[2];
            return record;
        }
        #endregion

        #region The offline main window with its debug data loaded
        private static object Field(object obj, string name)
        {
            // Finds private fields only on the runtime type itself, not on its base classes. A
            // wrong name gives a null FieldInfo, so the test fails with a NullReferenceException.
            return obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(obj);
        }

        internal static void Call(object obj, string handler, params object[] args)
        {
            // Finds only non-public instance methods. With no arguments, it passes (null,
            // EventArgs.Empty), which fits an event handler's (sender, e) signature. Any exception
            // thrown inside comes back wrapped in a TargetInvocationException.
            obj.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        private static LanguageTextData LanguageText()
        {
            // Reads the language file from the test's base directory, so the file must be copied
            // to the output folder.
            return (LanguageTextData)CommonFileIO.ImportValueFromXML(typeof(LanguageTextData),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MNTLanguageText.xml"));
        }

        /// <summary>
        /// The offline MainForm in debug mode (as Program starts it) after its local-data button
        /// loaded MNTData.xml and MNTHistDetailData.xml written from the mapped two subnets, a
        /// group and one log record. The files are put in the second folder the load looks in.
        /// </summary>
        private static MainForm LoadedMainForm()
        {
            LanguageTextData text = LanguageText();
            LocalData data = MapTwoSubnets();
            // FD1 is put in group G1 on subnet 1, so the topology view draws FD1 as G1.
            data.GroupDevList.Add(new GroupDevData { GroupName = "G1", SubnetID = 1, FieldDevList = new List<string> { "FD1" } });
            // This record is the one the log viewer test looks for.
            data.LogViewerList.Add(new LogMsgData { MessageID = 11, MessageText = "first", UpdateTime = new DateTime(2024, 1, 1), status = MNTLogMessageStatus.Info });
            string dataFile = Path.Combine("C:\\", "MNTData.xml");
            string histFile = Path.Combine("C:\\", "MNTHistDetailData.xml");
            // Creating a folder that already exists does nothing, so the call is harmless when the
            // drive root is the target.
            Directory.CreateDirectory(Path.GetDirectoryName(dataFile));
            CommonFileIO.ExportValueToXML(data, dataFile);
            // An empty history is written so that both files the load reads are present.
            CommonFileIO.ExportValueToXML(new HistoryDetailData(), histFile);
            // The files are deleted whether the form's construction or the load throws or
            // succeeds. The returned form therefore works only from what the load has already
            // taken in.
            try
            {
                MainForm form = new MainForm(text.menu, new Common.StartupSetting.MNTInitSetting { isDebugMode = true });
                // With no extra arguments, the handler gets a null sender and EventArgs.Empty,
                // just as when the button is clicked.
                Call(form, "LoadLocalData_Click");
                return form;
            }
            finally
            {
                File.Delete(dataFile);
                File.Delete(histFile);
            }
        }

        private static string[] Texts(ListView list)
        {
            // Flattens every item's sub-items. In WinForms, sub-item 0 is the item's own text, so
            // every column is searched, including the first.
            return list.Items.Cast<ListViewItem>().SelectMany(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(sub => sub.Text).ToArray();
        }
        #endregion

        [Fact]
        public void StatusRecordsOfTwoSubnetsMapToTheDeviceLists()
        {
            LocalData data = MapTwoSubnets();

            // Assert.Single both checks that there is exactly one gateway and returns it for the
            // tag check.
            Assert.Equal("GW1", Assert.Single(data.YFGWList).General.YFGWTag);
            Assert.Equal(MNTYFGWWorkingModes.Active, data.YFGWList[0].General.YFGWWorkingMode);
            BBRData bbr = Assert.Single(data.BBRList);
            Assert.Equal("BBR1", bbr.General.BBRTag);
            Assert.Equal(1, bbr.General.NetworkID);
            // The field device list follows the order of the join rows and leaves out the gateway
            // and the BBR. The three devices carry networks 1, 2 and 2.
            Assert.Equal(new[] { "FD1", "FD2", "FD3" }, data.FieldDevList.Select(d => d.General.DevTag));
            Assert.Equal(new ushort[] { 1, 2, 2 }, data.FieldDevList.Select(d => d.General.NetworkID));
            Assert.Equal(new ushort[] { 1, 2 }, data.NetworkList.Select(n => n.NetworkID));
        }

        [Fact]
        public void JoinStatusJudgesJoinedAndUnjoinedDevices()
        {
            LocalData data = MapTwoSubnets();
            // FieldDevList index 0 is FD1 (FULL), and index 2 is FD3 (NotJoined).
            FieldDevData joined = data.FieldDevList[0];
            FieldDevData unjoined = data.FieldDevList[2];

            Assert.Equal("Full join", StatusJudge.JoinStatusJudge(joined.General.JoinStatus));
            Assert.Equal("Disconnected", StatusJudge.JoinStatusJudge(unjoined.General.JoinStatus));
            // DevJudge takes the warning result from DevWarningStatusJudge, so the two are chained
            // here as the Monitor uses them.
            Assert.Equal(NodeStatus.Normal, StatusJudge.DevJudge(joined, StatusJudge.DevWarningStatusJudge(joined)));
            Assert.Equal(NodeStatus.OffLine, StatusJudge.DevJudge(unjoined, StatusJudge.DevWarningStatusJudge(unjoined)));
        }

        [Fact]
        public void AlertFlagMakesAJoinedDeviceAWarningAndItsLineAWarning()
        {
            FieldDevData dev = MapTwoSubnets().FieldDevList[0];
            // The router tag names the mapped BBR, and the PER alert turns the joined FD1 into a
            // warning.
            dev.PrimaryStatus.RouterTag = "BBR1";
            dev.PrimaryStatus.PERAlertFlag = MNTAlertTypes.Alert;

            Assert.True(StatusJudge.DevWarningStatusJudge(dev));
            Assert.Equal(NodeStatus.Warning, StatusJudge.DevJudge(dev, true));
            Assert.Equal(Common.ConnectionLineStatus.Warning, StatusJudge.DevConnectionStatusJudge(dev, true));
            // The line status follows the flag passed in: the same joined device gives Warning
            // with true and Disconnect with false.
            Assert.Equal(Common.ConnectionLineStatus.Disconnect, StatusJudge.DevConnectionStatusJudge(dev, false));
        }

        [Fact]
        public void MinutelyTrendRecordsInTheRangeMapToTheDeviceHistory()
        {
            Entity_F_ENT_TRENDTAG trendTag = NewEntity<Entity_F_ENT_TRENDTAG>();
            // Trend device ID 7 is tied to the tag FD1, and only records with trendDeviceID 7 land
            // on FD1.
            trendTag.trendTagRecList[0].trend_dev_id = 7;
            trendTag.trendTagRecList[0].device_type = (byte)MNTDevRoles.NormalPE;
            Tag(trendTag.trendTagRecList[0].tag_name.deviceTag, "FD1");
            // Two entries with sequences 100 and 300. Only the first must survive the range given
            // below.
            byte[] records = TrendEntry(100, Minutely(7, 0xC000, 5)).Concat(TrendEntry(300, Minutely(7, 0x8000, 9))).ToArray();
            HistoryDetailData history = new HistoryDetailData();

            // The lists hold 100 and 200, so the entry with sequence 300 is dropped. The single
            // minute that is left is the one with sequence 100.
            MNTDataMapper.DBDataMapToMinutelyHistDetailData(ActiveGateway(), trendTag, records, 890, 16,
                new List<uint> { 100 }, new List<uint> { 200 }, ref history);

            HistDetail_Dev_Minutely minute = Assert.Single(history.FindDevHistData("FD1").DevMinuHistDetailList);
            Assert.Equal(100u, minute.SequenceNo);
            Assert.Equal(HistoryJoinStatus.Joined, minute.JoinStatus);
            // PER 5 comes from the entry with sequence 100, not 9 from the dropped entry.
            Assert.Equal(5, minute.PrimaryPER);
        }

        [Fact]
        public void HourlyTrendRecordsAddTheCCABackOffToTheMinutelyEntry()
        {
            Entity_F_ENT_TRENDTAG trendTag = NewEntity<Entity_F_ENT_TRENDTAG>();
            trendTag.trendTagRecList[0].trend_dev_id = 7;
            trendTag.trendTagRecList[0].device_type = (byte)MNTDevRoles.NormalPE;
            Tag(trendTag.trendTagRecList[0].tag_name.deviceTag, "FD1");
            HistoryDetailData history = new HistoryDetailData();
            // The minutely entry for sequence 100 has to exist first, because the hourly data is
            // added to it, which FindDevMinutelyData then reads.
            MNTDataMapper.DBDataMapToMinutelyHistDetailData(ActiveGateway(), trendTag, TrendEntry(100, Minutely(7, 0xC000, 5)), 890, 16,
                new List<uint> { 100 }, new List<uint> { 100 }, ref history);
            // cca_err_max_rate -12 is expected to show as CCABackoff 12, and cca_err_max_ch 15 as
            // WorstChNo 15.
            HourlyDeviceRecord hour = new HourlyDeviceRecord { trendDeviceID = 7, cca_err_max_ch = 15, cca_err_max_rate = -12 };

            MNTDataMapper.DBDataMapToHourlyHistDetailData(trendTag, TrendEntry(100, hour), 891, 16, ref history);

            HistDetail_Dev_Minutely minute = history.FindDevMinutelyData("FD1", 100);
            Assert.Equal(12, minute.CCABackoff);
            Assert.Equal(15, minute.WorstChNo);
        }

        [Fact]
        public void DebugLoadShowsAPagePerAreaWithItsIconsInTheGraphicViewerAndHidesTheirTags()
        {
            // Disposing the form at the end of using also disposes its child windows.
            using (MainForm form = LoadedMainForm())
            {
                Call(form, "graphicViewerButton_Click");

                TabControl tabs = (TabControl)Field(Field(form, "cwGraphic"), "graphicTabControMapView");
                TabPage page = Assert.Single(tabs.TabPages.Cast<TabPage>());
                Assert.Equal("Plant(1)", page.Text);
                Common.ISA100GraphMapView map = page.Controls.OfType<Common.ISA100GraphMapView>().Single();
                // The two items are the BBR1 icon and the FD1 icon enabled in MapTwoSubnets.
                Assert.Equal(2, map.Document.Count());

                Button tagButton = (Button)page.Controls["buttonCtrlTagVisible"];
                // The handler sits on the graphic window, not on the form, and gets the real
                // button as sender.
                Call(Field(form, "cwGraphic"), "OnButtonCtrlTagVisible_Click", tagButton, EventArgs.Empty);
                // After one click the button offers "Show Tags", and every node label is hidden.
                Assert.Equal("Show Tags", tagButton.Text);
                Assert.All(map.Document.OfType<Common.ISA100GraphNode>(), node => Assert.False(node.Label.Visible));
            }
        }

        [Fact]
        public void TopologyViewerOffersEveryNetworkAndShowsTheChosenOne()
        {
            using (MainForm form = LoadedMainForm())
            {
                Call(form, "topologyViewerButton_Click");

                object topology = Field(form, "cwTopology");
                ComboBox networks = (ComboBox)Field(topology, "comboBoxSelectNetwork");
                // The combo box holds the network IDs as strings, one for each network in
                // NetworkList.
                Assert.Equal(new[] { "1", "2" }, networks.Items.Cast<string>());
                // Setting SelectedItem raises the combo box's selection change, and that redraws
                // the view for network 2.
                networks.SelectedItem = "2";
                Dictionary<string, Common.ISA100GraphNode> nodes = ((Common.ISA100GraphMapView)Field(topology, "GraphMapView")).Document
                    .OfType<Common.ISA100GraphNode>().ToDictionary(node => node.ISA100NodeName);
                // FD1 is drawn as its group G1.
                Assert.True(nodes["FD2"].Visible);
                // ToDictionary throws on duplicate node names. On network 2, FD2 is shown, while
                // G1 and BBR1, which belong to subnet 1, are hidden.
                Assert.False(nodes["G1"].Visible);
                Assert.False(nodes["BBR1"].Visible);

                // Choosing a network again draws its dividing lines in place of the old ones.
                Common.ISA100GraphMapView view = (Common.ISA100GraphMapView)Field(topology, "GraphMapView");
                // The count is taken on network 2. Switching to 1 and back must give the same
                // count, so old lines are replaced and never pile up.
                int lines = view.Document.OfType<Common.ISA100DevidingLine>().Count();
                networks.SelectedItem = "1";
                networks.SelectedItem = "2";
                Assert.Equal(lines, view.Document.OfType<Common.ISA100DevidingLine>().Count());
            }
        }

        [Fact]
        public void BackboneListShowsTheGatewayAndTheBBR()
        {
            using (MainForm form = LoadedMainForm())
            {
                Call(form, "backboneDeviceListButton_Click");

                object backbone = Field(form, "cwBbStatus");
                // Texts searches every column, so the tag is found wherever its column is.
                Assert.Contains("GW1", Texts((ListView)Field(backbone, "listViewYFGWS")));
                Assert.Contains("BBR1", Texts((ListView)Field(backbone, "listViewBBRS")));
            }
        }

        [Fact]
        public void FieldDeviceListLeavesOutTheUnjoinedDeviceAndFiltersByNetwork()
        {
            using (MainForm form = LoadedMainForm())
            {
                Call(form, "fieldDeviceListButton_Click");

                object devices = Field(form, "cwDevStatus");
                ListView list = (ListView)Field(devices, "listViewDevStatus");
                // Two rows, FD1 and FD2. The unjoined FD3 is left out.
                Assert.Equal(2, list.Items.Count);
                Assert.DoesNotContain("FD3", Texts(list));
                ((ComboBox)Field(devices, "comboBoxNWID")).SelectedItem = "2";
                // The tag cell is picked as the one starting with "FD", so the check does not
                // depend on column order.
                Assert.Equal("FD2", Assert.Single(list.Items.Cast<ListViewItem>()).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).Single(t => t.StartsWith("FD")));
            }
        }

        [Fact]
        public void MaintenanceUserOpensTheEngineeringListWithEveryJoinedDevice()
        {
            // The finally block clears the static super-user flag, so later tests in the same
            // process do not start as a super user.
            try
            {
                using (MainForm form = LoadedMainForm())
                {
                    // What the About window's switch to the maintenance user raises, then the
                    // field device list's detail view box ticked.
                    Call(form, "changeSuperUserStat", Common.UserGroup.MaintenanceUser);
                    // CreateACL takes no arguments, so it is invoked directly. Call would add a
                    // sender and EventArgs.
                    form.GetType().GetMethod("CreateACL", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    // UIData is the form's loaded LocalData, and changes made through it show up
                    // at the next list refresh.
                    FieldDevData fd1 = ((LocalData)Field(form, "UIData")).FieldDevList[0];
                    // CCABackOff 12 and ChannelNo 15 must come out as "12(CH15)" in the CCABackOff
                    // column.
                    fd1.General.CCABackOff = 12;
                    fd1.General.ChannelNo = 15;
                    Call(form, "fieldDeviceListButton_Click");
                    object devices = Field(form, "cwDevStatus");
                    ((CheckBox)Field(devices, "detailViewcheckBox")).Checked = true;
                    // The handler is also invoked by hand with (null, EventArgs.Empty), so the
                    // engineering list is opened.
                    Call(devices, "detailViewcheckBox_CheckedChanged");

                    object engineering = Field(form, "cwDevDetailStatus");
                    Assert.True((bool)Field(engineering, "isEngineer"));
                    TabControl subnets = (TabControl)Field(engineering, "tabCtrlSubnet");
                    Assert.Equal(new[] { "All", "1", "2" }, subnets.TabPages.Cast<TabPage>().Select(page => page.Text.Trim()));
                    DataGridView all = subnets.TabPages[0].Controls.Find("dataGridViewDev", true).OfType<DataGridView>().Single();
                    // Two rows, FD1 and FD2. The unjoined FD3 is again left out.
                    Assert.Equal(2, all.Rows.Count);
                    DataGridViewRow row = all.Rows[0];
                    Assert.Equal(new[] { "FD1", "1", "12(CH15)" }, new[] { "DeviceTag", "NetworkID", "CCABackOff" }.Select(column => Convert.ToString(row.Cells[column].Value)));
                    Assert.NotEqual(string.Empty, Convert.ToString(row.Cells["LastUpdate"].Value));

                    // A right-click on the second row makes it the row the menu acts on.
                    IntPtr shown = all.Handle;
                    // Reading Handle above creates the grid's window, so the row rectangle can be
                    // computed while the form is not shown.
                    System.Drawing.Rectangle second = all.GetRowDisplayRectangle(1, false);
                    // The click lands 5 pixels inside the second row. The handler belongs to the
                    // grid's parent, so it is called there.
                    Call(all.Parent, "dataGridViewDev_MouseUp", all, new MouseEventArgs(MouseButtons.Right, 1, second.X + 5, second.Y + 5, 0));
                    Assert.Equal("FD2", Convert.ToString(all.SelectedRows[0].Cells["DeviceTag"].Value));

                    // A refresh keeps the chosen subnet, and the router's warning mark goes once it clears.
                    subnets.SelectedIndex = 2;
                    BBRData bbr = ((LocalData)Field(form, "UIData")).BBRList[0];
                    // BBRStatus 1 puts the warning mark "*" on the tab of the router's subnet, so
                    // "1" becomes "*1". Setting it back to 0 removes the mark at the next refresh.
                    bbr.General.BBRStatus = 1;
                    Call(form, "fieldDeviceListButton_Click");
                    Assert.Equal(new[] { "All", "*1", "2" }, subnets.TabPages.Cast<TabPage>().Select(page => page.Text));
                    Assert.Equal("2", subnets.SelectedTab.Text);
                    bbr.General.BBRStatus = 0;
                    Call(form, "fieldDeviceListButton_Click");
                    Assert.Equal("1", subnets.TabPages[1].Text);
                }
            }
            finally
            {
                GlobalSysData.IsSuperUser = false;
            }
        }

        [Fact]
        public void LogViewerShowsTheLoadedLogRecords()
        {
            using (MainForm form = LoadedMainForm())
            {
                Call(form, "logViewerButton_Click");

                ListView list = (ListView)Field(Field(form, "cwLogViewer"), "listViewLog");
                // The log row shown for the loaded record is expected to end with "From first".
                Assert.Contains(Texts(list), text => text.EndsWith("From first"));
            }
        }

        [Fact]
        public void HistoryViewerListsTheDevicesOfTheChosenSubnet()
        {
            using (MainForm form = LoadedMainForm())
            {
                Call(form, "historyViewButton_Click");

                object history = Field(form, "cwHistViewer");
                TreeView subnets = (TreeView)Field(history, "treeViewSubnet");
                // The tree has "All" plus one node per subnet, the same as the tabs of the
                // engineering list.
                Assert.Equal(new[] { "All", "1", "2" }, subnets.Nodes.Cast<TreeNode>().Select(node => node.Text.Trim()));
                // Reading Handle creates the tree's window before a node is selected.
                IntPtr shown = subnets.Handle;
                // Choosing subnet 1 counts one BBR (BBR1) and one field device (FD1). FD2 and FD3
                // are on subnet 2 and are not counted.
                subnets.SelectedNode = subnets.Nodes[1];
                Assert.Equal("1", ((Label)Field(history, "labelBBRNum")).Text);
                Assert.Equal("1", ((Label)Field(history, "labelFDNum")).Text);
                DataGridView grid = (DataGridView)Field(history, "dataGridViewDev");
                string[] cells = grid.Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>()).Select(cell => Convert.ToString(cell.Value)).ToArray();
                Assert.Equal(2, grid.Rows.Count);
                Assert.Contains("BBR1", cells);
                Assert.Contains("FD1", cells);
            }
        }

        [Fact]
        public void GoingOfflineDisablesEveryCommandButExit()
        {
            // The using statement wraps the whole try statement, so the finally block runs before
            // the form is disposed.
            using (MainForm form = LoadedMainForm())
            try
            {
                form.SwitchGUIMode(false);

                MenuStrip menu = (MenuStrip)Field(form, "mainMenuStrip");
                // Only the drop-down items under each top-level menu are checked, not the
                // top-level menus themselves.
                ToolStripItem[] items = menu.Items.Cast<ToolStripMenuItem>().SelectMany(top => top.DropDownItems.Cast<ToolStripItem>()).ToArray();
                // The item name is passed as the failure message, so a failing item is named in
                // the test output.
                Assert.All(items.Where(item => item.Name != "Exit"), item => Assert.False(item.Enabled, item.Name));
                Assert.True(items.Single(item => item.Name == "Exit").Enabled);
                Assert.Equal("[Offline]", ((Label)Field(form, "LabeldeviceInfo")).Text);
                Assert.False(((Control)Field(form, "loginUserLabel")).Enabled);
            }
            finally
            {
                // Clears a static flag, so it does not carry over into other tests.
                GlobalSysData.isTrendDataNeedClear = false;
            }
        }

        [Fact]
        public void AFetchedResultBringsTheScreenOnlineAndJudgesTheStandbyGateway()
        {
            using (MainForm form = LoadedMainForm())
            try
            {
                YFGWData standby = new YFGWData();
                // A second gateway whose system manager and gateway parts are both joined FULL is
                // added to the loaded list before the refresh.
                standby.General.SystemManager.JoinStatus = MNTDevJoinStatus.FULL;
                standby.General.Gateway.JoinStatus = MNTDevJoinStatus.FULL;
                ((LocalData)Field(form, "UIData")).YFGWList.Add(standby);
                // An OK result, together with the request to update, is what the timer tick acts
                // on. Afterwards the result is expected to go back to NoData.
                GlobalSysData.lastCmdResult = (int)MNTResult.OK;
                GlobalSysData.isUIDataNeedUpdating = true;

                Call(form, "OnrefreshUItimer_Tick");

                Assert.True(GlobalSysData.isRD_Status_OK);
                Assert.True(GlobalSysData.isOnline);
                Assert.Equal((int)MNTResult.NoData, GlobalSysData.lastCmdResult);
                Assert.True(((ToolStripItem)Field(form, "ExportDevList")).Enabled);
            }
            finally
            {
                // Puts the static online flags back, so later tests start offline.
                GlobalSysData.isOnline = false;
                GlobalSysData.isRD_Status_OK = false;
            }
        }

        [Fact]
        public void BatteryListTakesEveryFieldDeviceWithItsJoinState()
        {
            using (MainForm form = LoadedMainForm())
            {
                Welbetor.IA.Field.ISA100.ReplaceBattery.FDDataForBattery battery = new Welbetor.IA.Field.ISA100.ReplaceBattery.FDDataForBattery();
                // The arguments are passed in an array: the form's LocalData and the list to fill.
                object[] args = { Field(form, "UIData"), battery };
                Call(form, "ConvertMNTDataToBattery", args);

                Assert.Equal(new[] { "FD1", "FD2", "FD3" }, battery.FieldDevList.Select(dev => dev.DeviceTag));
                // Only FD3 is marked not joined, matching its NotJoined row in TwoSubnets.
                Assert.Equal(new[] { false, false, true }, battery.FieldDevList.Select(dev => dev.IsNotJoined));
                Assert.Equal(Welbetor.IA.Field.ISA100.ReplaceBattery.DevJoinStatus.JOINED_AND_CONFIGURED, battery.FieldDevList[0].JoinStatus);
            }
        }

        [Fact]
        public void ProvisioningRecordsMapToFoundOperatingAndAvailableDevices()
        {
            Entity_ENT_PROVISIONING_NETWORK found = NewEntity<Entity_ENT_PROVISIONING_NETWORK>();
            // One record is in use, so the mapper reads only the first provisioning row.
            found.head.headUsedRecordMax = 1;
            found.provDevList[0].deviceRoleCapability = 1;
            found.provDevList[0].eui64[7] = 1;
            found.provDevList[0].foundCount = 3;
            Tag(found.provDevList[0].currentDeviceTag.deviceTag, "NEW1");
            Entity_ENT_DEVICE_JOIN_STATUS join = TwoSubnets();
            // All five join rows are in use.
            join.head.headUsedRecordMax = 5;
            Entity_F_ENT_DEVICE_n config = NewEntity<Entity_F_ENT_DEVICE_n>();
            // Four configured devices. FD4 has no join row at all.
            config.head.headUsedRecordMax = 4;
            string[] tags = { "FD1", "FD2", "FD3", "FD4" };
            for (int i = 0; i < tags.Length; i++)
            {
                Tag(config.configDeviceInfos[i].deviceTag.deviceTag, tags[i]);
                config.configDeviceInfos[i].role = 1;
            }
            // FD4 waits for its join key on subnet 2.
            config.configDeviceInfos[3].joinKeyType = 1;
            // networkRecID 1 picks isaNetworkInfo[1], whose ID 2 shows up in the expected tag
            // "FD4@2".
            config.configDeviceInfos[3].networkRecID = 1;
            Entity_F_ENT_ISA_NETWORKS_n networks = NewEntity<Entity_F_ENT_ISA_NETWORKS_n>();
            networks.isaNetworkInfo[0].networkID = 1;
            networks.isaNetworkInfo[1].networkID = 2;
            // The lists are created here because the mapper adds to them.
            ProvsioningData data = new ProvsioningData
            {
                AvailableTagList = new List<string>(),
                ProvNetList = new List<ProvsioningData.ProvNetwork>(),
                OperNetList = new List<ProvsioningData.OperNetwork>(),
            };

            MNTDataMapper.DBdataMapToProvData(found, config, join, networks, ref data);

            ProvsioningData.ProvNetwork newDevice = Assert.Single(data.ProvNetList);
            Assert.Equal("NEW1", newDevice.CurDevTag);
            Assert.Equal(3, newDevice.FoundCount);
            // Only the configured tags that also have join rows are operating. FD4, which waits
            // for its join key, is offered as an available tag instead.
            Assert.Equal(new[] { "FD1", "FD2", "FD3" }, data.OperNetList.Select(dev => dev.DeviceTag));
            Assert.Equal(new[] { "FD4@2" }, data.AvailableTagList);
        }

        [Fact]
        public void OneDeviceRecordsRefreshTheDevicePropertiesByTag()
        {
            Entity_ENT_DEVICE_STATUS status = NewEntity<Entity_ENT_DEVICE_STATUS>();
            // Unique 4 is FD2's join row, so FD2 gets a battery life of 30.
            status.devicesStatus[0].deviceUnique = 4;
            status.devicesStatus[0].batteryLife = 30;
            FieldDevData dev = new FieldDevData();
            // Only the tag is set. The mapper finds FD2's join row by tag and fills in network 2
            // and the FieldRouter role from it.
            dev.General.DevTag = "FD2";

            MNTDataMapper.DBdataMapToOneFieldDev(TwoSubnets(), status, NewEntity<Entity_ENT_DEVICE_UAP_STATUS>(), NewEntity<Entity_ENT_ESTABLISHED_TOPOLOGY>(),
                NewEntity<Entity_ENT_NEIGHBOR_STATUS>(), NewEntity<Entity_ENT_GW_DISPERSION_STATUS>(), ref dev);

            Assert.Equal("FD2", dev.General.DevTag);
            Assert.Equal(2, dev.General.NetworkID);
            Assert.Equal(MNTDevRoles.FieldRouter, dev.General.DevRole);
            Assert.Equal(30, dev.General.BatteryLife);
        }

        [Fact]
        public void ObserverMayWatchButNotCommandAdministratorMayManageAccounts()
        {
            AccessControlList observer = new AccessControlList(Common.UserGroup.Observer);
            AccessControlList administrator = new AccessControlList(Common.UserGroup.Administrator);

            Assert.True(observer.ACLJudge(OperatingItemsDefine.Watch_Graphic));
            Assert.True(observer.ACLJudge(OperatingItemsDefine.Export_DevListExport));
            Assert.False(observer.ACLJudge(OperatingItemsDefine.Cmd_DevReset));
            Assert.False(observer.ACLJudge(OperatingItemsDefine.UserMgr_UserMgr));
            // An observer may watch the graphic and export the device list, but may not watch the
            // local data.
            Assert.False(observer.ACLJudge(OperatingItemsDefine.Watch_LocalData));
            Assert.True(administrator.ACLJudge(OperatingItemsDefine.Cmd_DevReset));
            Assert.True(administrator.ACLJudge(OperatingItemsDefine.UserMgr_UserMgr));
            // Even an administrator may not reset counters.
            Assert.False(administrator.ACLJudge(OperatingItemsDefine.EngTool_CounterReset));
            // ACLJudge also takes a control's name as a string, besides the defined items.
            Assert.True(administrator.ACLJudge("mainTopPanel"));
        }

        [Fact]
        public void DeviceListExportWritesEveryDeviceUnderItsBlocksHeaders()
        {
            LocalData data = MapTwoSubnets();
            string file = Path.Combine(Path.GetTempPath(), "MonitorTests.DeviceList.csv");

            // The test expects the export to return 0 for the administrator.
            Assert.Equal(0, FileIOMgr.ExportDeviceList(file, Common.UserGroup.Administrator, data));

            // Each block is its title, its header line, then one row per device up to a " " line.
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            List<string> tags = new List<string>();
            foreach (string title in new[] { "YFGW410 Status", "Backbone Router Status", "Field Device Status", "Engineering Tool" })
            {
                // Each block is found by the exact line of its title.
                int at = Array.IndexOf(lines, title);
                string[] header = lines[at + 1].Split(',');
                foreach (string row in lines.Skip(at + 2).TakeWhile(line => line != " "))
                {
                    string[] cells = row.Split(',');
                    // Each row must have as many cells as its header, so no value may add or lose
                    // a comma.
                    Assert.Equal(header.Length, cells.Length);
                    tags.Add(cells[Array.IndexOf(header, "Device Tag")]);
                }
            }
            // GW1 and BBR1 appear once each. FD1 to FD3 appear twice: once in the field device
            // block and once in the engineering block.
            Assert.Equal(new[] { "GW1", "BBR1", "FD1", "FD2", "FD3", "FD1", "FD2", "FD3" }, tags);
        }

        [Fact]
        public void LogExportWritesTheNewestRecordFirstWithItsPriority()
        {
            List<LogMsgData> logs = new List<LogMsgData>
            {
                new LogMsgData { MessageID = 11, MessageText = "first", UpdateTime = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc), status = MNTLogMessageStatus.Info },
                new LogMsgData { MessageID = 12, MessageText = "second", UpdateTime = new DateTime(2024, 1, 2, 0, 0, 0, DateTimeKind.Utc), status = MNTLogMessageStatus.Error },
            };
            // With true, a title line is written and the flag is cleared, which the last assertion
            // checks.
            bool isWriteTitle = true;

            using (StreamWriter sw = new StreamWriter(new MemoryStream()))
            {
                MemoryStream stream = (MemoryStream)sw.BaseStream;
                FileIOMgr.ExportLog(sw, logs, ref isWriteTitle);
                // Lines are split on either CRLF or LF, and empty lines are dropped.
                string[] lines = Encoding.UTF8.GetString(stream.ToArray()).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                // One title line plus one line per record.
                Assert.Equal(3, lines.Length);
                // Record 12 (Jan 2, Error) comes before record 11 (Jan 1). Info is written as
                // "Information".
                Assert.Contains(",Error,12,second,", lines[1]);
                Assert.Contains(",Information,11,first,", lines[2]);
            }
            Assert.False(isWriteTitle);
        }

        [Fact]
        public void LanguageFileBesideTheExeHasTheMenuAndEveryMessageTheMonitorShows()
        {
            // Read as MNTLangReader reads it, without handing the list to the shared handlers.
            LanguageTextData text = LanguageText();
            // The ids are every MNTResult except NoData, every YFGW_ERR_CODE, DeviceTagUsed and a
            // few fixed codes.
            int[] shownIds = Enum.GetValues(typeof(MNTResult)).Cast<int>().Where(id => id != (int)MNTResult.NoData)
                .Concat(Enum.GetValues(typeof(YFGW_ERR_CODE)).Cast<int>())
                .Concat(new[] { (int)MNTProvApplyResult.DeviceTagUsed, 907, 1012, 1015, 1016, 1020, 1022 }).ToArray();

            Assert.Equal("Export Device List...", text.menu.File.ExportDeviceList);
            foreach (int id in shownIds)
            {
                // Every one of these ids must look up to a text that does not contain "FWMC
                // Error".
                Assert.DoesNotContain("FWMC Error", Common.YFGWErrorHandler.GetErrorStringFromCode(text.msgList, id));
            }
        }

        [Fact]
        public void DisplayTextsShowUnreportedValuesAsADash()
        {
            // Static settings: times are shown as UTC plus an offset of 3600 seconds. These
            // settings are not put back.
            YFGWStr.isLocalTime = false;
            YFGWStr.guiTimeOffset = 3600;

            // With that offset, midnight UTC is shown as 01:00:00.
            Assert.Equal("2024/01/01 01:00:00", new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToMNTStr(StrType.SysTime));
            // The start of 1970 counts as unreported and shows the dash text, as do a "/" vendor
            // model, a battery life of -1 and all-zero PER totals.
            Assert.Equal(PubTerms.DRANOTRODevNullTxt, new DateTime(1970, 1, 1).ToMNTStr(StrType.SysTime));
            Assert.Equal(PubTerms.DRANOTRODevNullTxt, YFGWStr.ToMNTStr("/", StrType.VendorModel));
            Assert.Equal(PubTerms.DRANOTRODevNullTxt, ((short)-1).ToMNTStr(StrType.BatteryLife));
            // A publication period of -4 is expected to show as "0.25".
            Assert.Equal("0.25", ((short)-4).ToMNTStr(StrType.PublicationPeriod));
            Assert.Equal(PubTerms.DRANOTRODevNullTxt, YFGWStr.ToMNTStrForTotalPER(0, 0, 0));
        }

        [Fact]
        public void FieldDeviceRowShowsTheDeviceAndItsRole()
        {
            FieldDevData dev = MapTwoSubnets().FieldDevList[1];

            // Row for FD2, index 1 of the mapped list.
            string[] row = DataConversionForDisplayFunc.buildLviDev(dev, Common.DataToStringType.Listview, Common.DevDisplayType.Normal);

            Assert.Contains("FD2", row);
            Assert.Contains(MNTStringFunc.GetStringByDevRole(MNTDevRoles.FieldRouter), row);
        }

        /// <summary>The firmware manager's device lists as GetDownloadDevList fills them for the active gateway and the joined devices.</summary>
        private static FwDownloadMgrData DownloadDevList(Entity_ENT_DEVICE_JOIN_STATUS join)
        {
            // The three lists are created here because GetDownloadDevList adds to them. Only the
            // gateway and the join list carry data; the other records are zeroed.
            FwDownloadMgrData fwData = new FwDownloadMgrData();
            fwData.ISARadioFwList = new List<FwDownloadMgrData.FwDownloadMgrDevInforData>();
            fwData.SensorBoardFwList = new List<FwDownloadMgrData.FwDownloadMgrDevInforData>();
            fwData.DranotroBbDevFwList = new List<FwDownloadMgrData.FwDownloadMgrDevInforData>();
            MNTDataMapper.GetDownloadDevList(ActiveGateway(), NewEntity<Entity_ENT_YFGW510_STATUS>(), join, NewEntity<Entity_ENT_DEVICE_STATUS>(),
                NewEntity<Entity_ENT_DEVICE_UAP_STATUS>(), ref fwData);
            return fwData;
        }

        [Fact]
        public void FirmwareManagerListsEachDeviceForItsFirmwareType()
        {
            FwDownloadMgrData fwData = DownloadDevList(TwoSubnets());

            // The radio and sensor lists each hold FD1 to FD3, including the unjoined FD3.
            Assert.Equal(new[] { "FD1", "FD2", "FD3" }, fwData.ISARadioFwList.Select(d => d.DevTag));
            Assert.Equal(new[] { "FD1", "FD2", "FD3" }, fwData.SensorBoardFwList.Select(d => d.DevTag));
            // The backbone list holds BBR1 first and the gateway second, which is why index 1 is
            // checked for the YFGW410 role.
            Assert.Equal(new[] { "BBR1", "GW1" }, fwData.DranotroBbDevFwList.Select(d => d.DevTag));
            Assert.Equal(MNTDevRoles.YFGW410, fwData.DranotroBbDevFwList[1].DevRole);
        }

        [Fact]
        public void FirmwareDownloadStateReachesOnlyTheDevicesOfItsType()
        {
            Entity_ENT_DEVICE_JOIN_STATUS join = TwoSubnets();
            FwDownloadMgrData fwData = DownloadDevList(join);
            Entity_L_ENT_DEVICE_DOWNLOAD_STATUS radio = NewEntity<Entity_L_ENT_DEVICE_DOWNLOAD_STATUS>();
            // Unique 4 is FD2, so only index 1 of the radio list turns ON_GOING with progress 40.
            radio.deviceDownloadStatus[0].devUniq = 4;
            radio.deviceDownloadStatus[0].downStatus = (byte)MNTFirmwareStatus.ON_GOING;
            radio.deviceDownloadStatus[0].downProgress = 40;
            Entity_L_ENT_DELIVERY_SERVICE backbone = NewEntity<Entity_L_ENT_DELIVERY_SERVICE>();
            backbone.records[0].enable = 1;
            // The backbone record matches BBR1 by tag, so BBR1 turns COMPLETE while GW1 stays
            // INIT.
            Tag(backbone.records[0].deviceTag.deviceTag, "BBR1");
            backbone.records[0].downStatus = (byte)MNTFirmwareStatus.COMPLETE;

            MNTDataMapper.DBdataMapToDownloadMgr_Radio(join, NewEntity<Entity_ENT_DEVICE_STATUS>(), radio, ref fwData);
            MNTDataMapper.DBdataMapToDownloadMgr_Backbone(join, NewEntity<Entity_ENT_DEVICE_STATUS>(), backbone, NewEntity<Entity_ENT_YFGW510_STATUS>(), ref fwData);

            Assert.Equal(new[] { MNTFirmwareStatus.INIT, MNTFirmwareStatus.ON_GOING, MNTFirmwareStatus.INIT }, fwData.ISARadioFwList.Select(d => d.FirmStatus).ToArray());
            Assert.Equal(40, fwData.ISARadioFwList[1].FwDLProgress);
            // The radio download status leaves the sensor board list untouched.
            Assert.All(fwData.SensorBoardFwList, d => Assert.Equal(MNTFirmwareStatus.INIT, d.FirmStatus));
            Assert.Equal(new[] { MNTFirmwareStatus.COMPLETE, MNTFirmwareStatus.INIT }, fwData.DranotroBbDevFwList.Select(d => d.FirmStatus).ToArray());
        }
    }
}
