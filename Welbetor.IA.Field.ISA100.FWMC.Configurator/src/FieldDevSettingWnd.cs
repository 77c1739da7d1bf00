using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Adds or edits one field device of a subnet: tag, EUI64, join key, role, parent routers
    /// and flags. The device object handed in is changed only by OK; a new device is added to
    /// the subnet by the caller.
    /// </summary>
    public partial class FieldDevSettingWnd : Form
    {
        private Subnet.FieldDev currentDev;

        private LocalData currentData;

        private Subnet currentSubnet;

        private bool isNewFieldDev;

        /// <param name="fieldDev">device to edit (for a new one, with its default values)</param>
        /// <param name="currentData">project data</param>
        /// <param name="net">subnet of the device</param>
        /// <param name="isNewFieldDev">true when the device is being added</param>
        /// <param name="isUseInArea">true when opened from an area map; the tag, EUI64 and join
        /// key are then shown only</param>
        public FieldDevSettingWnd(Subnet.FieldDev fieldDev, LocalData currentData, Subnet net, bool isNewFieldDev, bool isUseInArea)
        {
            InitializeComponent();
            this.currentDev = fieldDev;
            this.currentData = currentData;
            this.currentSubnet = net;
            this.isNewFieldDev = isNewFieldDev;

            comboBoxDevRole.Items.Add(StringFunc.GetStringFromFieldDevRole(CFGFieldDevRoles.IO));
            comboBoxDevRole.Items.Add(StringFunc.GetStringFromFieldDevRole(CFGFieldDevRoles.IOAuto));
            comboBoxDevRole.Items.Add(StringFunc.GetStringFromFieldDevRole(CFGFieldDevRoles.Router));
            comboBoxDevRole.Items.Add(StringFunc.GetStringFromFieldDevRole(CFGFieldDevRoles.RouterIO));
            SetItemsForPrimaryAndSecondary();

            textBoxNetworkID.Text = currentSubnet.SubnetInfor.SubnetID.ToString();
            textBoxDevTag.Text = fieldDev.DevTag;
            textBoxEUI64.Text = StringFunc.GetStringFromEUI64(fieldDev.EUI64).Replace(":", "");
            textBoxJoinKey.Text = StringFunc.GetStringFromJoinKey(fieldDev.Joinkey).Replace(" ", "");
            comboBoxDevRole.SelectedItem = StringFunc.GetStringFromFieldDevRole(fieldDev.DevRole);
            if (comboBoxDevRole.SelectedIndex < 0)
            {
                comboBoxDevRole.SelectedIndex = 0;
            }
            comboBoxPrimary.SelectedItem = GetItemForTag(fieldDev.PrimaryParentTag);
            comboBoxSecondary.SelectedItem = GetItemForTag(fieldDev.SecondaryParentTag);
            checkBoxDuocast.Checked = fieldDev.DuocastEnabled;
            checkBoxAlert.Checked = fieldDev.AlertEnabled;
            checkBoxNotJoin.Checked = fieldDev.NotJoinFlag;

            // An existing device keeps its tag, like a BBR.
            textBoxDevTag.ReadOnly = !isNewFieldDev;
            if (isUseInArea)
            {
                textBoxDevTag.ReadOnly = true;
                textBoxEUI64.ReadOnly = true;
                textBoxJoinKey.ReadOnly = true;
            }
        }

        /// <summary>
        /// Parent candidates: a blank entry (no router), the subnet's BBRs and its routing field
        /// devices other than this one.
        /// </summary>
        private void SetItemsForPrimaryAndSecondary()
        {
            List<string> list = new List<string>();
            foreach (Subnet.BBR bbr in currentSubnet.BBRList)
            {
                list.Add(bbr.BBRTag);
            }
            foreach (Subnet.FieldDev dev in currentSubnet.FieldDevList)
            {
                if (dev != currentDev && IsRouterRole(dev.DevRole))
                {
                    list.Add(dev.DevTag);
                }
            }
            StringFunc.SortForStringList(ref list);
            list.Insert(0, "");
            foreach (string tag in list)
            {
                comboBoxPrimary.Items.Add(tag);
                comboBoxSecondary.Items.Add(tag);
            }
        }

        /// <summary>
        /// The item for a parent tag; a tag not in the list gives the blank item.
        /// </summary>
        private string GetItemForTag(string tag)
        {
            foreach (object item in comboBoxPrimary.Items)
            {
                if ((string)item == tag)
                {
                    return (string)item;
                }
            }
            return "";
        }

        private static bool IsRouterRole(CFGFieldDevRoles role)
        {
            return (role == CFGFieldDevRoles.Router) || (role == CFGFieldDevRoles.RouterIO);
        }

        /// <summary>
        /// The device is written only when every check passes; otherwise the dialog stays open
        /// with the warning shown.
        /// </summary>
        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            if (!ErrorCheck())
            {
                return;
            }

            CFGFieldDevRoles newRole = StringFunc.GetFieldDevRoleFromString((string)comboBoxDevRole.SelectedItem);
            string primary = (string)comboBoxPrimary.SelectedItem ?? "";
            string secondary = (string)comboBoxSecondary.SelectedItem ?? "";
            // A change of role or parent changes the subnet's routes.
            if (isNewFieldDev || newRole != currentDev.DevRole || primary != currentDev.PrimaryParentTag || secondary != currentDev.SecondaryParentTag)
            {
                if (!currentData.ParameterFor410Commond.ChangedSubnetIDList.Contains(currentSubnet.SubnetInfor.SubnetID))
                {
                    currentData.ParameterFor410Commond.ChangedSubnetIDList.Add(currentSubnet.SubnetInfor.SubnetID);
                }
            }

            currentDev.DevTag = textBoxDevTag.Text;
            currentDev.EUI64 = StringFunc.GetEUI64FromString(textBoxEUI64.Text);
            currentDev.Joinkey = StringFunc.GetJoinKeyFromString(textBoxJoinKey.Text);
            currentDev.DevRole = newRole;
            currentDev.PrimaryParentTag = primary;
            currentDev.SecondaryParentTag = secondary;
            currentDev.DuocastEnabled = checkBoxDuocast.Checked;
            currentDev.AlertEnabled = checkBoxAlert.Checked;
            currentDev.NotJoinFlag = checkBoxNotJoin.Checked;
            DialogResult = DialogResult.OK;
        }

        private bool ErrorCheck()
        {
            return CheckDevTag() && CheckEUI64AndJoinKey() && CheckPrimaryAndSecondary() && CheckFieldDevNum();
        }

        /// <summary>
        /// Empty (201), multibyte (102), not upper-case letters, digits, '-' and '_' up to 16
        /// characters (202), or the tag of the gateway, a BBR or another field device (404).
        /// </summary>
        private bool CheckDevTag()
        {
            string tag = textBoxDevTag.Text;
            if (tag == "")
            {
                warningIconDevTag.Set(EM_MSG_ID.EM_MSG_ID_201);
                return false;
            }
            if (tag.Length < Encoding.Default.GetByteCount(tag))
            {
                warningIconDevTag.Set(102);
                return false;
            }
            if (!ErrorCheckFunc.CheckTagIsValid(tag))
            {
                warningIconDevTag.Set(EM_MSG_ID.EM_MSG_ID_202);
                return false;
            }
            if (tag == currentData.YFGW410Settings.DeviceTag)
            {
                warningIconDevTag.Set(EM_MSG_ID.EM_MSG_ID_404);
                return false;
            }
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbr in subnet.BBRList)
                {
                    if (bbr.BBRTag == tag)
                    {
                        warningIconDevTag.Set(EM_MSG_ID.EM_MSG_ID_404);
                        return false;
                    }
                }
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    if (dev != currentDev && dev.DevTag == tag)
                    {
                        warningIconDevTag.Set(EM_MSG_ID.EM_MSG_ID_404);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// EUI64 and join key may stay empty; when given they must be 16 and 32 hex digits (844).
        /// </summary>
        private bool CheckEUI64AndJoinKey()
        {
            if (textBoxEUI64.Text != "" && !ErrorCheckFunc.CheckEUI64IsValid(textBoxEUI64.Text))
            {
                warningIconEUI64.Set(844);
                return false;
            }
            if (textBoxJoinKey.Text != "" && !ErrorCheckFunc.CheckJoinKeyIsValid(textBoxJoinKey.Text))
            {
                warningIconJoinKey.Set(844);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The same router can't be both parents (409).
        /// </summary>
        private bool CheckPrimaryAndSecondary()
        {
            if (comboBoxPrimary.Text != "" && comboBoxPrimary.Text == comboBoxSecondary.Text)
            {
                warningIconSecondary.Set(409);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tool limits for field devices in the whole configuration and in the subnet (a new
        /// device), and for routers in the subnet (a device becoming a router).
        /// </summary>
        private bool CheckFieldDevNum()
        {
            int addNum = isNewFieldDev ? 1 : 0;
            int errorCode = ToolAndSysNumCheckFunc.CheckFieldDevToolNumIn410(currentData.GetFieldDevNum(), addNum);
            if (errorCode == 0)
            {
                errorCode = ToolAndSysNumCheckFunc.CheckFieldDevToolNumInSubnet(currentSubnet.FieldDevList.Count, addNum);
            }
            CFGFieldDevRoles newRole = StringFunc.GetFieldDevRoleFromString((string)comboBoxDevRole.SelectedItem);
            if (errorCode == 0 && IsRouterRole(newRole) && (isNewFieldDev || !IsRouterRole(currentDev.DevRole)))
            {
                int routerNum = 0;
                foreach (Subnet.FieldDev dev in currentSubnet.FieldDevList)
                {
                    if (IsRouterRole(dev.DevRole))
                    {
                        routerNum++;
                    }
                }
                errorCode = ToolAndSysNumCheckFunc.CheckRTToolNumInSubnet(routerNum, 1);
            }
            if (errorCode != 0)
            {
                YFGWMessageBox.Show(MessageType.Warning, CFGErrorHandler.GetErrorString(errorCode));
                return false;
            }
            return true;
        }

        private void OnTextBoxDevTag_TextChanged(object sender, EventArgs e)
        {
            warningIconDevTag.Clear();
        }

        private void OnTextBoxDevTag_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!textBoxDevTag.ReadOnly && !InputCheckFunc.DevTagCheck(sender, e))
            {
                e.Handled = true;
            }
        }

        private void OnTextBoxEUI64_TextChanged(object sender, EventArgs e)
        {
            warningIconEUI64.Clear();
        }

        private void OnTextBoxJoinKey_TextChanged(object sender, EventArgs e)
        {
            warningIconJoinKey.Clear();
        }

        private void OnComboBoxParent_SelectedIndexChanged(object sender, EventArgs e)
        {
            warningIconSecondary.Clear();
        }

        /// <summary>
        /// An IO(Auto) device chooses its parents itself, so both are cleared and locked.
        /// </summary>
        private void OnComboBoxDevRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isAuto = (StringFunc.GetFieldDevRoleFromString((string)comboBoxDevRole.SelectedItem) == CFGFieldDevRoles.IOAuto);
            if (isAuto)
            {
                comboBoxPrimary.SelectedIndex = 0;
                comboBoxSecondary.SelectedIndex = 0;
            }
            comboBoxPrimary.Enabled = !isAuto;
            comboBoxSecondary.Enabled = !isAuto;
        }
    }
}
