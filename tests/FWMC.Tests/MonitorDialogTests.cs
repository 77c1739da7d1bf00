/*
 * Checks the Monitor's detail and history windows by building them from hand-made gateway, BBR and
 * field device data and reading their controls' text by name. Several tests take their data from
 * MonitorTests.MapTwoSubnets and reach private members by reflection or through MonitorTests.Call.
 * Values a window cannot show, such as those of a disabled or disconnected device, are expected as
 * "-". Only the graphic viewer test needs a running message loop, because it opens a properties
 * window by double-click and reads it from a timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Welbetor.IA.Field.ISA100.FWMC.Monitor;
using Xunit;
using MNTInterfaceStatus = Welbetor.IA.Field.ISA100.AIOTCommon.MNTInterfaceStatus;
using NodeStatus = Welbetor.IA.Field.ISA100.AIOTCommon.NodeStatus;
using NodeType = Welbetor.IA.Field.ISA100.AIOTCommon.NodeType;

namespace FWMC.Tests
{
    public class MonitorDialogTests
    {
        /// <summary>
        /// Finds the named control anywhere below form and returns the text of the first match. A
        /// missing name throws, because the result array is then empty.
        /// </summary>
        static string Text(Control form, string name) => form.Controls.Find(name, true)[0].Text;

        [Fact]
        public void GatewayPropertiesShowTheGatewayAndDashADisconnectedOne()
        {
            var gw = new YFGWData();
            gw.General.YFGWTag = "GW1";
            // The asserted "Warning" is the text the window shows for this status value.
            gw.General.YFGWStatus = 0x10;
            gw.General.SystemManager.JoinStatus = MNTDevJoinStatus.FULL;
            gw.IFStatus.SyncInterface.S2Status = (MNTInterfaceStatus)1;
            using (var wnd = new YFGW_Detail(gw))
            {
                Assert.Equal("GW1", Text(wnd, "textBoxDeviceTag"));
                Assert.Equal("Warning", Text(wnd, "textBoxDeviceStatus"));
                Assert.Equal("Full join(0)", Text(wnd, "textBoxSMJoinStatus"));
                // S2Status is shown as the enum's own name.
                Assert.Equal(((MNTInterfaceStatus)1).ToString(), Text(wnd, "textBoxS2Status"));
            }

            // With the System Manager disabled, the same data shows "-" for EUI-64 and S2 status.
            gw.General.SystemManager.JoinStatus = MNTDevJoinStatus.DISABLED;
            using (var wnd = new YFGW_Detail(gw))
            {
                Assert.Equal("-", Text(wnd, "textBoxEUI64"));
                Assert.Equal("-", Text(wnd, "textBoxS2Status"));
            }
        }

        [Fact]
        public void BBRPropertiesShowSyncValuesAndTheOperationMode()
        {
            var bbr = new BBRData();
            bbr.General.BBRTag = "BBR1";
            bbr.General.NetworkID = 2;
            bbr.General.JoinStatus = MNTDevJoinStatus.FULL;
            bbr.General.IFType = MNTBackboneIFType.Ethernet;
            bbr.General.SyncMasterTag = "BBR0";
            bbr.General.SyncRSSI = -192;
            bbr.General.SyncPER = 5;
            using (var wnd = new BBR_Detail(bbr, OperationModeTypes.ExpertMode))
            {
                Assert.Equal("BBR1", Text(wnd, "textBoxDeviceTag"));
                Assert.Equal("2", Text(wnd, "textBoxNetworkID"));
                // With an Ethernet backbone interface, the Wi-Fi RSSI is shown as "-". The sync
                // RSSI of -192 is also expected as "-".
                Assert.Equal("-", Text(wnd, "textBoxWiFi1RSSI"));
                Assert.Equal("BBR0", Text(wnd, "textBoxSyncMasterTag"));
                Assert.Equal("-", Text(wnd, "textBoxSyncRSSI"));
                // The PER is formatted by the same YFGWStr helper the window uses.
                Assert.Equal(YFGWStr.ToMNTStr((byte)5, StrType.PER), Text(wnd, "textBoxSyncPER"));
                Assert.Equal("ExpertMode", Text(wnd, "textBoxOperationMode"));
            }
        }

        [Fact]
        public void RouteLinePropertiesShowTheDeviceRouteToThatRouter()
        {
            var dev = new FieldDevData();
            dev.General.DevTag = "FD1";
            dev.General.JoinStatus = MNTDevJoinStatus.FULL;
            // The primary router is RT0 and the secondary is RT1. The line drawn is the secondary
            // one to RT1, so the row shows the secondary status.
            dev.PrimaryStatus.RouterTag = "RT0";
            dev.SecondaryStatus.RouterTag = "RT1";
            dev.SecondaryStatus.RSSI = -60;
            dev.SecondaryStatus.PER = 255;
            dev.SecondaryStatus.RSQI = 7;
            var data = new LocalData();
            data.FieldDevList.Add(dev);
            var start = new ISA100GraphNode("FD1", NodeType.FieldDev, NodeStatus.Normal, new PointF(0, 0));
            var end = new ISA100GraphNode("RT1", NodeType.FieldRouter, NodeStatus.Normal, new PointF(50, 50));
            var line = new ISA100ConnectionLine(start, end, ConnectionLineType.Secondary, ConnectionLineStatus.Normal);
            using (var wnd = new Router_Detail(line, data))
            {
                Assert.Equal("RT1", Text(wnd, "textBoxRouterTag"));
                ListViewItem row = ((ListView)wnd.Controls.Find("listViewRoute", true)[0]).Items[0];
                Assert.Equal("FD1", row.SubItems[0].Text);
                Assert.Equal(YFGWStr.ToMNTStr((short)-60, StrType.RSSI), row.SubItems[1].Text);
                // A PER of 255 is shown as "-".
                Assert.Equal("-", row.SubItems[2].Text);
                Assert.Equal("7", row.SubItems[3].Text);
            }
        }

        [Fact]
        public void FieldDeviceHistoryShowsTheDeviceAndChartsTheChosenItem()
        {
            var dev = new FieldDevData();
            dev.General.DevTag = "FD1";
            dev.General.DevModelID = "M1";
            var data = new LocalData();
            data.FieldDevList.Add(dev);
            var devHist = new DevHistDetailData();
            devHist.DevTag = "FD1";
            // Three minutely records with sequence numbers 1 to 3, where the secondary PER is
            // always one above the primary.
            for (uint i = 1; i <= 3; i++)
            {
                devHist.DevMinuHistDetailList.Add(new HistDetail_Dev_Minutely { SequenceNo = i, PrimaryPER = (byte)i, SecondaryPER = (byte)(i + 1) });
            }
            var hist = new HistoryDetailData();
            hist.DevHistDetailList.Add(devHist);
            // Asking for SecondaryPER checks the PER button and charts two series, primary and
            // secondary, with one point per record.
            using (var wnd = new FDevHistoryDetailWnd(data, hist, "FD1", HistoryItemType.SecondaryPER, null))
            {
                Assert.Equal("FD1", Text(wnd, "labelDevTag"));
                Assert.Equal("M1", Text(wnd, "labelModel"));
                Assert.True(((RadioButton)wnd.Controls.Find("radioBtnPER", true)[0]).Checked);
                Chart chart = (Chart)wnd.Controls.Find("chartDetail", true)[0];
                Assert.Equal(2, chart.Series.Count);
                Assert.Equal("Secondary", chart.Series[1].Name);
                Assert.Equal(3, chart.Series[1].Points.Count);
            }
        }

        /// <summary>
        /// BuildResetRequest is private, so it is invoked by reflection. It appends to the two
        /// lists passed in and returns a byte that the tests compare.
        /// </summary>
        static byte BuildResetRequest(RestartDev wnd, bool isBackboneDev, List<string> fieldDevList, List<string> backboneDevList)
        {
            MethodInfo build = typeof(RestartDev).GetMethod("BuildResetRequest", BindingFlags.NonPublic | BindingFlags.Instance);
            return (byte)build.Invoke(wnd, new object[] { isBackboneDev, fieldDevList, backboneDevList });
        }

        [Fact]
        public void RestartRequestPutsAFieldDeviceAndAGatewayInTheirLists()
        {
            var fieldDevList = new List<string>();
            var backboneDevList = new List<string>();
            using (var wnd = new RestartDev("FD1", null, 3, false))
            {
                // A field device returns 0 and goes into fieldDevList only.
                Assert.Equal(0, BuildResetRequest(wnd, false, fieldDevList, backboneDevList));
                Assert.Equal(new[] { "FD1" }, fieldDevList);
                Assert.Empty(backboneDevList);
            }

            // Only fieldDevList is cleared; backboneDevList is reused, since it was left empty by
            // the first case.
            fieldDevList.Clear();
            using (var wnd = new RestartDev("GW1", null, 0, true))
            {
                // A backbone device returns 1 and lands in backboneDevList.
                Assert.Equal(1, BuildResetRequest(wnd, true, fieldDevList, backboneDevList));
                Assert.Empty(fieldDevList);
                Assert.Equal(new[] { "GW1" }, backboneDevList);
            }
        }

        [Fact]
        public void SensorFirmwareWindowRejectsAMissingFileAndKeepsTheFieldsOfAGoodOne()
        {
            // CheckInput is private. It returns null when the input is accepted and something
            // non-null when it is refused.
            MethodInfo check = typeof(UpdateSensorFirmwareWnd).GetMethod("CheckInput", BindingFlags.NonPublic | BindingFlags.Instance);
            // GetTempFileName creates an empty file, which is filled with ten bytes so that
            // fileLength has a known value.
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[10]);
            try
            {
                using (var wnd = new UpdateSensorFirmwareWnd())
                {
                    wnd.Controls.Find("textBoxTSAPID", true)[0].Text = "1";
                    wnd.Controls.Find("textBoxObjectID", true)[0].Text = "2";
                    wnd.Controls.Find("textBoxFilePath", true)[0].Text = file + ".missing";
                    // The path with ".missing" appended does not exist, so the check refuses it
                    // and filePath stays empty.
                    Assert.NotNull(check.Invoke(wnd, null));
                    Assert.Equal("", wnd.filePath);

                    wnd.Controls.Find("textBoxFilePath", true)[0].Text = file;
                    Assert.Null(check.Invoke(wnd, null));
                    Assert.Equal(file, wnd.filePath);
                    // On success the window keeps the path, the file's ten-byte length and the two
                    // IDs parsed from the text boxes.
                    Assert.Equal(10, wnd.fileLength);
                    Assert.Equal(1, wnd.tsapID);
                    Assert.Equal(2, wnd.objectID);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
            /// <summary>
            /// Lists the texts of all sub-items in order, where sub-item 0 is the item's own text.
            /// </summary>
            static string[] Row(ListViewItem item) => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray();

        [Fact]
        public void CandidateNeighboursListTheDeviceTheFieldDeviceHears()
        {
            LocalData data = MonitorTests.MapTwoSubnets();
            using (var wnd = new Neighbors(data.FieldDevList[0], "FD1"))
            {
                Assert.Equal("FD1", Text(wnd, "textBoxDeviceTag"));
                // Single throws unless the list has exactly one row.
                string[] row = Row(((ListView)wnd.Controls.Find("listViewNeighbors", true)[0]).Items.Cast<ListViewItem>().Single());
                Assert.Equal("FD2", row[0]);
                // Column 2 holds the role text, built by the same helper the window uses.
                Assert.Equal(MNTStringFunc.GetStringByDevRole(Welbetor.IA.Field.ISA100.AIOTCommon.MNTDevRoles.FieldRouter), row[2]);
                Assert.Equal("-", row[4]);
            }
        }

        [Fact]
        public void FieldDevicePropertiesShowTheDevice()
        {
            LocalData data = MonitorTests.MapTwoSubnets();
            using (var wnd = new FDev_Detail(data.FieldDevList[1], data, null))
            {
                Assert.Equal("FD2", Text(wnd, "textBoxDeviceTag"));
                // Index 1 of the two-subnet map is FD2, on network 2.
                Assert.Equal("2", Text(wnd, "textBoxNetworkID"));
                Assert.Equal(MNTStringFunc.GetStringByDevRole(Welbetor.IA.Field.ISA100.AIOTCommon.MNTDevRoles.FieldRouter), Text(wnd, "textBoxDeviceRole"));
                Assert.Equal("Full join(0)", Text(wnd, "textBoxJoinStatus"));
            }
        }

        [Fact]
        public void GroupListShowsEveryMemberAndDashesTheValuesOfADisconnectedOne()
        {
            LocalData data = MonitorTests.MapTwoSubnets();
            var group = new GroupDevData { GroupName = "G1", SubnetID = 1, FieldDevList = new List<string> { "FD1", "FD3" } };
            using (var wnd = new Group_Detail(group, data, null))
            {
                Assert.Equal("G1", wnd.Text);
                ListViewItem[] rows = ((ListView)wnd.Controls.Find("listViewDevList", true)[0]).Items.Cast<ListViewItem>().ToArray();
                // The first two columns hold the running row number and the member tag, in the
                // order of group.FieldDevList.
                Assert.Equal(new[] { "1", "FD1" }, Row(rows[0]).Take(2));
                Assert.Equal(new[] { "2", "FD3" }, Row(rows[1]).Take(2));
                // FD3 is shown as disconnected, and every cell from column 6 on holds "-".
                Assert.Equal("Disconnected(0)", Row(rows[1])[4]);
                Assert.All(Row(rows[1]).Skip(6), cell => Assert.Equal("-", cell));
            }
        }

        [Fact]
        public void GraphicViewerDrawsABBRTimeSyncLineToItsMasterAndADoubleClickOpensItsProperties()
        {
            var data = new LocalData();
            var area = new AreaData();
            foreach (string tag in new[] { "BBR1", "BBR2" })
            {
                var bbr = new BBRData();
                bbr.General.BBRTag = tag;
                bbr.General.NetworkID = 3;
                bbr.General.JoinStatus = MNTDevJoinStatus.FULL;
                data.BBRList.Add(bbr);
                // Count is read after each Add, so the icons sit at x 300 and x 500, both at y
                // 200.
                area.BBRIconList.Add(new AreaData.IconInfoData { iconName = tag, x = 100 + 200 * data.BBRList.Count, y = 200 });
            }
            // Only BBR1 names a sync master, so the view draws exactly one line, from BBR1 to
            // BBR2.
            data.BBRList[0].General.SyncMasterTag = "BBR2";
            data.BBRList[0].General.SyncPER = 5;
            data.AreaList.Add(area);
            string[] shown = null;
            using (var view = new GraphicView())
            using (var timer = new Timer { Interval = 20 })
            {
                view.UpdateGUIFromData(data, null, UserGroup.Observer, new AccessControlList(UserGroup.Observer));
                var map = (ISA100GraphMapView)view.Controls.Find("MapView", true)[0];
                ISA100ConnectionLine line = map.Document.OfType<ISA100ConnectionLine>().Single();
                Assert.Equal(new[] { "BBR1", "BBR2" }, new[] { line.StartNode.ISA100NodeName, line.EndNode.ISA100NodeName });
                // Polls every 20 ms for a visible properties window, copies its four text fields
                // into shown and closes it. It does nothing while no such window is visible.
                timer.Tick += (s, e) =>
                {
                    TimeSyncLine_Detail wnd = Application.OpenForms.OfType<TimeSyncLine_Detail>().FirstOrDefault(f => f.Visible);
                    if (wnd == null) return;
                    timer.Stop();
                    shown = new[] { "textBoxBBRTag", "textBoxNetworkID", "textBoxSyncMasterTag", "textBoxSyncPER" }.Select(name => Text(wnd, name)).ToArray();
                    wnd.Close();
                };
                // The timer starts before the double-click. The assert after the using block needs
                // shown filled by the time the click call returns, and only the tick handler fills
                // it.
                timer.Start();
                // OnMouseDown is protected on Control, so it is invoked by reflection with a click
                // count of 2 at the centre of the line's bounds.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(map, new object[] { new MouseEventArgs(MouseButtons.Left, 2, (int)(line.Bounds.X + line.Bounds.Width / 2), (int)(line.Bounds.Y + line.Bounds.Height / 2), 0) });
            }
            Assert.Equal(new[] { "BBR1", "3", "BBR2", YFGWStr.ToMNTStr((byte)5, StrType.PER) }, shown);
        }

        [Fact]
        public void BackboneHistoryMarksAnUnjoinedMinuteInItsAlertColour()
        {
            var bbr = new BBRData();
            bbr.General.BBRTag = "BBR1";
            bbr.General.BBRModel = "M2";
            var data = new LocalData();
            data.BBRList.Add(bbr);
            var bbrHist = new BBRHistDetailData { BBRTag = "BBR1" };
            // Three minutes: joined, unjoined, joined. SequenceNo is the count before each Add
            // plus one, giving 1, 2 and 3.
            foreach (HistoryJoinStatus join in new[] { HistoryJoinStatus.Joined, HistoryJoinStatus.Unjoin, HistoryJoinStatus.Joined })
            {
                bbrHist.BBRMinuHistDetailList.Add(new HistDetail_BBR_Minutely { SequenceNo = (uint)bbrHist.BBRMinuHistDetailList.Count + 1, JoinStatus = join });
            }
            var hist = new HistoryDetailData();
            hist.BBRHistDetailList.Add(bbrHist);
            using (var wnd = new BBDevHistoryDetailWnd(data, hist, "BBR1", HistoryItemType.Status, false, null))
            {
                Assert.Equal("BBR1", Text(wnd, "labelDevTag"));
                Assert.Equal("M2", Text(wnd, "labelModel"));
                Chart chart = (Chart)wnd.Controls.Find("chartStatus", true)[0];
                Color[] join = chart.Series[0].Points.Select(point => point.MarkerColor).ToArray();
                Assert.Equal(HistoryCommonMethod.GetColorByAlertType(HistoryViewerAlerTypes.Normal), join[0]);
                // The unjoined minute's marker takes the colour of the alert type its join status
                // maps to, and that colour must differ from the normal one.
                Assert.Equal(HistoryCommonMethod.GetColorByAlertType(HistoryCommonMethod.GetJoinAlertTypeByStatus(HistoryJoinStatus.Unjoin)), join[1]);
                Assert.NotEqual(join[0], join[1]);
            }
        }

        [Fact]
        public void AboutSwitchesAnAdministratorToTheMaintenanceUserAndBack()
        {
            var raised = new List<UserGroup>();
            using (var wnd = new About(UserGroup.Administrator, ""))
            {
                // Each raise of SwitAnSU appends its user group to raised.
                wnd.SwitAnSU += raised.Add;
                CheckBox maintenance = (CheckBox)wnd.Controls.Find("checkBoxMaintenanceUser", true)[0];
                maintenance.Checked = true;
                // Checking the box raises MaintenanceUser, then unchecking it raises
                // Administrator, in that order.
                maintenance.Checked = false;
            }
            Assert.Equal(new List<UserGroup> { UserGroup.MaintenanceUser, UserGroup.Administrator }, raised);
        }

        [Fact]
        public void RestartSelectionOfASubnetTakesItsDevicesAndItsBBRAsBackbone()
        {
            using (var wnd = new SelectRestartDev(MonitorTests.MapTwoSubnets(), null))
            {
                // The load handler is called directly because the window is never shown, and it
                // builds the tree of restart candidates.
                MonitorTests.Call(wnd, "OnSelectRestartDev_Load", null, EventArgs.Empty);
                TreeView tree = (TreeView)wnd.Controls.Find("treeViewRestartItem", true)[0];
                // subnet1 is the node of network 1 under Field Wireless Networks, which is the
                // last child of the root.
                TreeNode subnet1 = tree.Nodes[0].LastNode.Nodes[0];
                Assert.Equal(new[] { "GW1", "Field Wireless Networks" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text));
                Assert.Equal(new[] { "Netwok ID: 1", "Netwok ID: 2" }, tree.Nodes[0].LastNode.Nodes.Cast<TreeNode>().Select(node => node.Text));
                // Each tree node has a check box placed on the tree with the node in its Tag, and
                // this picks out the box for network 1.
                CheckBox box = tree.Controls.OfType<CheckBox>().Single(check => check.Tag == subnet1);
                box.Checked = true;
                // The click handler is called after Checked is set, the same order in which a
                // user's click changes the box.
                MonitorTests.Call(wnd, "OnCheckBox_Click", box, EventArgs.Empty);

                var devList = new List<string>();
                var backboneDevList = new List<string>();
                object[] lists = { devList, backboneDevList };
                // NoteCheckedNodes fills both lists from the checked nodes: network 1 gives FD1 as
                // a device and BBR1 as a backbone device.
                MonitorTests.Call(wnd, "NoteCheckedNodes", lists);
                Assert.Equal(new[] { "FD1" }, devList);
                Assert.Equal(new[] { "BBR1" }, backboneDevList);
            }
        }
    }
}
