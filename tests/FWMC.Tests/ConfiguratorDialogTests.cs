using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Welbetor.IA.Field.ISA100.FWMC.Configurator;
using Xunit;

namespace FWMC.Tests
{
    /// <summary>
    /// The Configurator's dialogs, driven through their own OK handlers without being shown.
    /// </summary>
    public class ConfiguratorDialogTests
    {
        static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        static void Press(Form form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, System.EventArgs.Empty });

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
        public void GroupGetsTwoMembersThatFollowItsParent()
        {
            var data = Project(out var subnet);
            var group = new Subnet.GroupDev { GroupID = 1 };
            subnet.GroupDevList.Add(group);

            var wnd = new AreaGroupDevSettingWnd(group, subnet, data);
            var members = Field<CheckedListBox>(wnd, "checkedListBoxMember");
            members.SetItemChecked(members.Items.IndexOf("DEV1"), true);
            members.SetItemChecked(members.Items.IndexOf("DEV2"), true);
            Field<ComboBox>(wnd, "comboBoxPrimary").SelectedItem = "RT1";
            Press(wnd, "OnButtonOK_Click");

            Assert.Equal(DialogResult.OK, wnd.DialogResult);
            Assert.Equal(2, group.FieldDevList.Count);
            Assert.Equal("RT1", group.PrimaryParentTag);
            Assert.All(subnet.FieldDevList.FindAll(d => d.DevRole == CFGFieldDevRoles.IO),
                d => { Assert.True(d.IsBelongToSomeGroup); Assert.Equal("RT1", d.PrimaryParentTag); });
        }

        [Fact]
        public void AlertTargetsAreAddedForCheckedDevicesOnly()
        {
            var data = Project(out _);
            data.AlertConfiguration.DevAlertList.Add(new AlertConfigurationSettingData.DevAlertInfo { DevTag = "DEV1" });
            var wnd = new AlertTargetSettings("30", ref data);
            var list = Field<ListView>(wnd, "listViewDev");
            Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "DEV1");
            list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "DEV2").Checked = true;
            Field<ComboBox>(wnd, "comboBoxCommAlert").SelectedIndex = 1;
            Press(wnd, "OnButtonOK_Click");

            Assert.Equal(2, data.AlertConfiguration.DevAlertList.Count);
            var added = data.AlertConfiguration.DevAlertList[1];
            Assert.Equal("DEV2", added.DevTag);
            Assert.Equal(CommunicationAlertType.Advanced, added.CommAlertType);
        }

        [Fact]
        public void CoefficientsGoBackToDefaults()
        {
            CoefficientSettingData.SetDefaultCoefficientSettingData();
            double defaultTx = CoefficientSettingData.Tx;
            CoefficientSettingData.Tx = defaultTx + 1;

            var wnd = new CoefficientSettings();
            Assert.Equal((decimal)(defaultTx + 1), Field<NumericUpDown>(wnd, "numericUpDownTx").Value);
            Press(wnd, "OnButtonDefault_Click");
            Assert.Equal(defaultTx + 1, CoefficientSettingData.Tx);
            Press(wnd, "OnButtonOK_Click");
            Assert.Equal(defaultTx, CoefficientSettingData.Tx);
        }
    }
}
