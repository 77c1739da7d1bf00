/*
 * Drives the Configurator's settings dialogs against a small in-memory project, calling each
 * dialog's handlers by name through the Get and Click helpers, then checks DialogResult and the
 * project data the handler changed. Every test except the coefficient one builds its own project
 * through Project, so one test's changes do not reach another; the coefficient test works on
 * static state instead. A refused OK leaves DialogResult at something other than OK and, where
 * checked, leaves the edited object as it was. An accepted OK writes the dialog's values into the
 * same objects the project holds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Welbetor.IA.Field.ISA100.FWMC.Configurator;
using Xunit;
using static FWMC.Tests.ConfiguratorTests;
using NodeType = Welbetor.IA.Field.ISA100.AIOTCommon.NodeType;

namespace FWMC.Tests
{
    /// <summary>
    /// The Configurator's dialogs, driven through their own OK handlers without being shown.
    /// </summary>
    public class ConfiguratorDialogTests
    {
        /// <summary>
        /// Builds gateway GW01 with subnet 100, which holds BBR1, router RT1, DEV1 (IO, primary
        /// parent BBR1) and DEV2 (IO, no parent). The subnet is handed back through out so that
        /// tests can edit and inspect the very object stored in data.ISANetwork.SubnetList.
        /// </summary>
        static LocalData Project(out Subnet subnet)
        {
            var data = new LocalData();
            data.YFGW410Settings.DeviceTag = "GW01";
            subnet = new Subnet();
            subnet.SubnetInfor.SubnetID = 100;
            subnet.BBRList.Add(new Subnet.BBR { BBRTag = "BBR1" });
            subnet.FieldDevList.Add(new Subnet.FieldDev { DevTag = "RT1", DevRole = CFGFieldDevRoles.Router });
            subnet.FieldDevList.Add(new Subnet.FieldDev { DevTag = "DEV1", DevRole = CFGFieldDevRoles.IO, PrimaryParentTag = "BBR1" });
            subnet.FieldDevList.Add(new Subnet.FieldDev { DevTag = "DEV2", DevRole = CFGFieldDevRoles.IO });
            data.ISANetwork.SubnetList.Add(subnet);
            return data;
        }

        [Fact]
        public void FieldDeviceWithBadOrTakenTagIsRejected()
        {
            var data = Project(out var subnet);
            var dev = new Subnet.FieldDev { DevTag = "DEV003" };
            var wnd = new FieldDevSettingWnd(dev, data, subnet, true, false);
            var tag = Get<TextBox>(wnd, "textBoxDevTag");

            // "DEV#3" fails on its character, and "BBR1" fails because it is the tag of the
            // subnet's BBR. Tags therefore must be unique across BBRs as well as field devices.
            tag.Text = "DEV#3";
            Click(wnd, "OnButtonOK_Click");
            Assert.NotEqual(DialogResult.OK, wnd.DialogResult);
            tag.Text = "BBR1";
            Click(wnd, "OnButtonOK_Click");
            Assert.NotEqual(DialogResult.OK, wnd.DialogResult);
            // Both refusals left dev.DevTag at its starting value, so the dialog writes the tag
            // back only when OK succeeds.
            Assert.Equal("DEV003", dev.DevTag);

            tag.Text = "DEV3";
            Click(wnd, "OnButtonOK_Click");
            Assert.Equal(DialogResult.OK, wnd.DialogResult);
            Assert.Equal("DEV3", dev.DevTag);
        }

        [Fact]
        public void AreaIsCreatedAndRenamedButNotToATakenName()
        {
            var data = Project(out _);
            var area = new Area();
            area.AreaInfor.AreaName = "Area001";
            // The name list holds names already taken, here Area002, and the subnet list offers
            // only 100. In add mode the unchanged name Area001 is accepted and the area gets
            // subnet 100.
            var add = new AreaSettingWnd(new List<string> { "Area002" }, area, new List<ushort> { 100 }, data, true);
            Click(add, "OnButtonOK_Click");
            Assert.Equal(DialogResult.OK, add.DialogResult);
            Assert.Equal(100, area.AreaInfor.SubnetID);

            var edit = new AreaSettingWnd(new List<string> { "Area002" }, area, new List<ushort> { 100 }, data, false);
            var name = Get<TextBox>(edit, "textBoxAreaName");
            // Renaming to a name in the taken list is refused, while a free name such as TANK1 is
            // stored on OK.
            name.Text = "Area002";
            Click(edit, "OnButtonOK_Click");
            Assert.NotEqual(DialogResult.OK, edit.DialogResult);
            name.Text = "TANK1";
            Click(edit, "OnButtonOK_Click");
            Assert.Equal(DialogResult.OK, edit.DialogResult);
            Assert.Equal("TANK1", area.AreaInfor.AreaName);
        }

        [Fact]
        public void PathBetweenTwoDevicesSetsTheParent()
        {
            var data = Project(out var subnet);
            // Index 1 is DEV1, whose primary parent starts as BBR1. The dialog opens on the route
            // from DEV1 to BBR1.
            var dev = subnet.FieldDevList[1];
            var wnd = new AreaPathSettingWnd(dev, subnet, "DEV1", "BBR1", ConnectionLineType.PrimaryRoute, NodeType.IODevice, data);
            Get<ComboBox>(wnd, "comboBoxEnd").SelectedItem = "RT1";
            Click(wnd, "OnButtonOK_Click");
            Assert.Equal(DialogResult.OK, wnd.DialogResult);
            // Choosing RT1 as the end of a primary route makes RT1 DEV1's primary parent, and
            // subnet 100 is recorded in the changed-subnet list.
            Assert.Equal("RT1", dev.PrimaryParentTag);
            Assert.Contains((ushort)100, data.ParameterFor410Commond.ChangedSubnetIDList);
        }

        [Fact]
        public void AreaDeviceUnderAGroupedBBRKeepsItsParentAfterARoleRoundTrip()
        {
            var data = Project(out var subnet);
            // BBR1 is put into a duocast group before the dialog opens.
            subnet.BBRList[0].DuocastGroupIndex = 1;
            var dev = subnet.FieldDevList[1];
            var wnd = new AreaFieldDevSettingWnd(dev, subnet, data);
            var role = Get<ComboBox>(wnd, "comboBoxDevRole");
            // The role goes to IO(Auto) and back to IO before OK, and the device must still have
            // BBR1 as its primary parent afterwards.
            role.SelectedItem = "IO(Auto)";
            role.SelectedItem = "IO";
            Click(wnd, "OnButtonOK_Click");
            Assert.Equal(DialogResult.OK, wnd.DialogResult);
            Assert.Equal("BBR1", dev.PrimaryParentTag);
        }

        [Fact]
        public void GroupGetsTwoMembersThatFollowItsParent()
        {
            var data = Project(out var subnet);
            // OK on the selection dialog for a GROUP node in subnet 100 creates the first group,
            // named GROUP001, in subnet.GroupDevList.
            var select = new SelectDevForGraphMapView(100, data, NodeType.GROUP, new List<string>());
            Click(select, "OnButtonOK_Click");
            Assert.Equal("GROUP001", select.SelectTag);
            var group = subnet.GroupDevList[0];

            var wnd = new AreaGroupDevSettingWnd(group, subnet, data);
            var members = Get<CheckedListBox>(wnd, "checkedListBoxMember");
            // Items are found by their text, so the member list shows the devices by tag.
            members.SetItemChecked(members.Items.IndexOf("DEV1"), true);
            members.SetItemChecked(members.Items.IndexOf("DEV2"), true);
            Get<ComboBox>(wnd, "comboBoxPrimary").SelectedItem = "RT1";
            Click(wnd, "OnButtonOK_Click");

            Assert.Equal(DialogResult.OK, wnd.DialogResult);
            Assert.Equal(2, group.FieldDevList.Count);
            Assert.Equal("RT1", group.PrimaryParentTag);
            // Both IO devices are marked as group members and take RT1 as primary parent, so DEV1
            // loses its earlier parent BBR1.
            Assert.All(subnet.FieldDevList.FindAll(d => d.DevRole == CFGFieldDevRoles.IO),
                d => { Assert.True(d.IsBelongToSomeGroup); Assert.Equal("RT1", d.PrimaryParentTag); });
        }

        [Fact]
        public void SamplingObjectsAreWrittenForTheChosenDevice()
        {
            var data = Project(out _);
            // Adds one CF file V/M with device and CF revision 1, plus two of its objects: CO1
            // (object 10, type 4) and AI1 (object 20, type 2, attribute PV with ID 3).
            data.SamplingConfiguration.CFFileInforList.Add(new cfFiles { vendor = "V", model = "M", nDevRev = 1, nCfRev = 1, deviceName = "", softwareRev = "" });
            data.SamplingConfiguration.CFFileObjectList.Add(new cfObjsForDB { CF_Vendor = "V", CF_Model = "M", nDevRev = 1, nCfRev = 1, nTSAPID = 1, nObjID = 10, nObjtype = 4, objName = "CO1", Attrname = "REVISION", nAttrID = 1 });
            data.SamplingConfiguration.CFFileObjectList.Add(new cfObjsForDB { CF_Vendor = "V", CF_Model = "M", nDevRev = 1, nCfRev = 1, nTSAPID = 1, nObjID = 20, nObjtype = 2, objName = "AI1", Attrname = "PV", nAttrID = 3 });

            var wnd = new SamplingDataSettingWnd(data, new List<SamplingConfigurationSettingData.SettingObjectData>(), true, "V", "M", 1, 1);
            Click(wnd, "OnButtonOK_Click");
            // With no device chosen, OK is refused.
            Assert.NotEqual(DialogResult.OK, wnd.DialogResult);

            // devTagList is a private field reached through Get. Adding DEV1 to it picks the
            // device without going through the device selection UI.
            Get<List<string>>(wnd, "devTagList").Add("DEV1");
            Click(wnd, "OnButtonOK_Click");
            Assert.Equal(DialogResult.OK, wnd.DialogResult);
            // One setting object for DEV1 is written from CO1 (ID 10), and AI1's PV (object 20,
            // attribute 3) becomes its only parameter.
            var obj = Assert.Single(data.SamplingConfiguration.SettingObjectList);
            Assert.Equal("DEV1", obj.DevTag);
            Assert.Equal(10, obj.ObjectID);
            var param = Assert.Single(obj.ParameterList);
            Assert.Equal(20, param.ObjectID);
            Assert.Equal(3, param.nAttrID);

            // Taking the parameter out again also takes it out of the Modbus registers.
            data.ModebusConfiguration.InputRegisterList.Add(new ModebusConfigurationSettingData.RegisterData { parameter = "DEV1.UAP01.AI1.PV" });
            // Edit mode opens on the object just written. Removing all parameters from the read
            // view and pressing OK deletes the object.
            var edit = new SamplingDataSettingWnd(data, new List<SamplingConfigurationSettingData.SettingObjectData> { obj }, false, "V", "M", 1, 1);
            var view = Get<SamplingDataView>(edit, "samplingDataViewRead");
            Click(view, "OnButtonAllRemove_Click");
            Click(edit, "OnButtonOK_Click");
            Assert.Empty(data.SamplingConfiguration.SettingObjectList);
            // The register names DEV1, AI1 and PV, the same parameter that was removed, so it goes
            // as well.
            Assert.Empty(data.ModebusConfiguration.InputRegisterList);
        }

        [Fact]
        public void AlertTargetsAreAddedForCheckedDevicesOnly()
        {
            var data = Project(out _);
            // DEV1 already has an alert entry before the dialog opens.
            data.AlertConfiguration.DevAlertList.Add(new AlertConfigurationSettingData.DevAlertInfo { DevTag = "DEV1" });
            var wnd = new AlertTargetSettings("30", ref data);
            var list = Get<ListView>(wnd, "listViewDev");
            // Column 1 holds the device tag, and a device that already has an alert is not offered
            // again.
            Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "DEV1");
            list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "DEV2").Checked = true;
            Get<ComboBox>(wnd, "comboBoxCommAlert").SelectedIndex = 1;
            Click(wnd, "OnButtonOK_Click");

            // The new entry is appended after the existing DEV1 entry, and index 1 of the
            // communication alert combo box maps to Advanced.
            Assert.Equal(2, data.AlertConfiguration.DevAlertList.Count);
            var added = data.AlertConfiguration.DevAlertList[1];
            Assert.Equal("DEV2", added.DevTag);
            Assert.Equal(CommunicationAlertType.Advanced, added.CommAlertType);
        }

        [Fact]
        public void ProfinetPageDefaultPortIsCheckedAndSlotZeroRefused()
        {
            var data = Project(out _);
            data.ProfinetSetting.ParameterList.Add(new ProfinetSettingData.ProfinetParamData { ParameterName = "DEV1.UAP1.AI_01.PV", ParameterType = ProfinetParamType.DATA, Mapped = true, SubSlotNo = 1 });
            var page = new ProfinetSetting();
            page.UpdateGUIFromData(data);
            // The data is loaded into the page and saved straight back with no port ever set,
            // which gives the default port IO.
            page.UpdateDataFromGUI(ref data);
            Assert.Equal(ProfinetPort.IO, data.ProfinetSetting.Port);

            var wnd = new ErrorCheckWnd(data);
            // SilentErrorCheck runs the checks without showing them, and its lines collect in the
            // private msgList. Item 14 there reports the PROFINET page as failed for this data.
            wnd.SilentErrorCheck();
            Assert.Contains("14. PROFINET Settings : Fail", Get<List<string>>(wnd, "msgList"));
        }

        [Fact]
        public void CoefficientsGoBackToDefaults()
        {
            // CoefficientSettingData is static and shared by the whole test assembly, so it is
            // first put back to its defaults. Tests run one after another, so no other test
            // changes it meanwhile.
            CoefficientSettingData.SetDefaultCoefficientSettingData();
            double defaultTx = CoefficientSettingData.Tx;
            CoefficientSettingData.Tx = defaultTx + 1;

            var wnd = new CoefficientSettings();
            // The form loads the current static value, so the spin box shows the changed Tx.
            Assert.Equal((decimal)(defaultTx + 1), Get<NumericUpDown>(wnd, "numericUpDownTx").Value);
            Click(wnd, "OnButtonDefault_Click");
            // The Default button only changes the form. The static value keeps the changed Tx
            // until OK copies the form back.
            Assert.Equal(defaultTx + 1, CoefficientSettingData.Tx);
            Click(wnd, "OnButtonOK_Click");
            Assert.Equal(defaultTx, CoefficientSettingData.Tx);
        }
    }
}
