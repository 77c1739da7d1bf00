/*
 * Shows and edits IP access lists for four groups on one settings page: the FWMC group, the
 * application interface group, the Modbus client group and the PROFINET controller group.
 * UpdateGUIFromData splits the nodes in LocalData's white list by list type and fills one list
 * view per group with text. Each item's text is the only record of its node between load and save:
 * a host is one address string and a subnet is "address / mask". Add, edit, delete and
 * double-click act on that text through a modal ACLNodeSettingWnd. UpdateDataFromGUI rebuilds the
 * white list by parsing the text back, so it should follow UpdateGUIFromData, because it clears
 * the white list and refills it from whatever the list views hold.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class AccessControlListSetting: UserControl, IUCPage
    {
        /// <summary>
        /// Holds the LocalData passed to the last UpdateGUIFromData call.
        /// </summary>
        private LocalData currentData;

        public AccessControlListSetting()
        {
            // Builds the four group boxes and wires the shared click, check and double-click
            // handlers, which compare the sender against these controls.
            InitializeComponent();
        }

        #region IUCPage メンバ

        public void UpdateGUIFromData(LocalData data)
        {
            try
            {
                // Any warning left from an earlier ErrorCheck is cleared before the new data is
                // shown.
                warningIconFWMC.Clear();

                // The PROFINET group is hidden without the option, but its list is still filled
                // below, saved by UpdateDataFromGUI and counted by CheckACLNum.
                if (CommonData.ProfinetOption)
                {
                    groupBoxProfinet.Visible = true;
                }
                else
                {
                    groupBoxProfinet.Visible = false;
                }

                currentData = data;

                checkBoxEnableAccessCtrlInFWMC.Checked = data.AccessConList.FWMCEnabled;
                checkBoxEnableAccessCtrlInAppIF.Checked = data.AccessConList.ApplicationIFEnabled;
                checkBoxEnableAccessCtrlInModbus.Checked = data.AccessConList.ModbusClientEnabled;
                checkBoxEnableAccessCtrlInProfinet.Checked = data.AccessConList.ProfinetControllerEnabled;

                // Setting Checked raises CheckedChanged only when the value changes, so each
                // handler is called directly to make sure every group's buttons and list match the
                // loaded flag.
                OnCheckBoxEnableAccessCtrl_CheckedChanged(
                    checkBoxEnableAccessCtrlInFWMC, new EventArgs());
                OnCheckBoxEnableAccessCtrl_CheckedChanged(
                    checkBoxEnableAccessCtrlInAppIF, new EventArgs());
                OnCheckBoxEnableAccessCtrl_CheckedChanged(
                    checkBoxEnableAccessCtrlInModbus, new EventArgs());
                OnCheckBoxEnableAccessCtrl_CheckedChanged(
                    checkBoxEnableAccessCtrlInProfinet, new EventArgs());

                List<AccessControlListSettingData.Node> addrListFWMC 
                    = new List<AccessControlListSettingData.Node>();
                List<AccessControlListSettingData.Node> addrListAppIF
                    = new List<AccessControlListSettingData.Node>();
                List<AccessControlListSettingData.Node> addrListModbus
                    = new List<AccessControlListSettingData.Node>();
                List<AccessControlListSettingData.Node> addrListProfinet
                    = new List<AccessControlListSettingData.Node>();

                // Splits the white list into one list per group; within each group the nodes keep
                // their order from the white list.
                foreach (AccessControlListSettingData.Node item in data.AccessConList.WhiteList)
                {
                    switch (item.NodeListTypeFlag)
                    {
                        case CFGALCNodeListType.FWMC:
                            addrListFWMC.Add(item);
                            break;
                        case CFGALCNodeListType.ApplicationIF:
                            addrListAppIF.Add(item);
                            break;
                        case CFGALCNodeListType.ModbusClient:
                            addrListModbus.Add(item);
                            break;
                        case CFGALCNodeListType.ProfinetController:
                            addrListProfinet.Add(item);
                            break;
                        // Nodes with any other list type are not shown on this page.
                        default:
                            break;
                    }
                }

                UpdateListViewFromData(addrListFWMC, ListofFWMC);
                UpdateListViewFromData(addrListAppIF, ListofAPP);
                UpdateListViewFromData(addrListModbus, ListofModbus);
                UpdateListViewFromData(addrListProfinet, ListofProfinet);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);

                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Replaces the contents of a list view with one text item per node. A host becomes its
        /// address string; a subnet becomes address, " / ", mask, the separator that
        /// GetNodeTypeFromString later looks for. Nodes of any other node type are skipped.
        /// </summary>
        private void UpdateListViewFromData(List<AccessControlListSettingData.Node> addrList, ListView ctrl)
        {
            ctrl.Items.Clear();
            string tmpAddr;

            foreach (AccessControlListSettingData.Node nodeData in addrList)
            {
                AccessControlListSettingData.Node tmpData = nodeData;

                if (tmpData.NodeTypeFlag == CFGACLNodeTypes.HOST)
                {
                    tmpAddr = CommonAlgorithm.GetStringFromUintIP(tmpData.Host.IPAddr);
                    ctrl.Items.Add(tmpAddr);
                }
                else if (tmpData.NodeTypeFlag == CFGACLNodeTypes.SUBNET)
                {
                    tmpAddr = CommonAlgorithm.GetStringFromUintIP(tmpData.Subnet.SubnetAddr);
                    tmpAddr += " / ";
                    tmpAddr += CommonAlgorithm.GetStringFromUintIP(tmpData.Subnet.SubnetMask);
                    ctrl.Items.Add(tmpAddr);
                }
            }
        }

        /// <summary>
        /// Same conversion as UpdateListViewFromData, but adds plain strings to a ListBox instead
        /// of ListView items.
        /// </summary>
        private void UpdadeListBoxFromData(List<AccessControlListSettingData.Node> addrList, ListBox ctrl)
        {
            ctrl.Items.Clear();
            string tmpAddr;

            foreach (AccessControlListSettingData.Node nodeData in addrList)
            {
                AccessControlListSettingData.Node tmpData = nodeData;

                if (tmpData.NodeTypeFlag == CFGACLNodeTypes.HOST)
                {
                    tmpAddr = CommonAlgorithm.GetStringFromUintIP(tmpData.Host.IPAddr);
                    ctrl.Items.Add(tmpAddr);
                }
                else if (tmpData.NodeTypeFlag == CFGACLNodeTypes.SUBNET)
                {
                    tmpAddr = CommonAlgorithm.GetStringFromUintIP(tmpData.Subnet.SubnetAddr);
                    tmpAddr += " / ";
                    tmpAddr += CommonAlgorithm.GetStringFromUintIP(tmpData.Subnet.SubnetMask);
                    ctrl.Items.Add(tmpAddr);
                }
            }
        }

        public void UpdateDataFromGUI(ref LocalData data)
        {
            try
            {
                // The four enable flags are saved as they are, whatever the list contents; only
                // ErrorCheck links a flag to its list.
                data.AccessConList.FWMCEnabled = checkBoxEnableAccessCtrlInFWMC.Checked;
                data.AccessConList.ApplicationIFEnabled = checkBoxEnableAccessCtrlInAppIF.Checked;
                data.AccessConList.ModbusClientEnabled = checkBoxEnableAccessCtrlInModbus.Checked;
                data.AccessConList.ProfinetControllerEnabled = checkBoxEnableAccessCtrlInProfinet.Checked;
                // The white list is cleared and rebuilt in the fixed order FWMC, application
                // interface, Modbus, PROFINET, so the saved order is by group and then by position
                // in each list view.
                data.AccessConList.WhiteList.Clear();

                UpdadeAddrsListFromListView(
                    data.AccessConList.WhiteList, ListofFWMC, CFGALCNodeListType.FWMC);
                UpdadeAddrsListFromListView(
                    data.AccessConList.WhiteList, ListofAPP, CFGALCNodeListType.ApplicationIF);
                UpdadeAddrsListFromListView(
                    data.AccessConList.WhiteList, ListofModbus, CFGALCNodeListType.ModbusClient);
                UpdadeAddrsListFromListView(
                    data.AccessConList.WhiteList, ListofProfinet, CFGALCNodeListType.ProfinetController);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);

                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Parses each string in a ListBox back into a node tagged with the given list type and
        /// appends it to addrList, which is not cleared here. A string without " / " is taken as a
        /// host.
        /// </summary>
        private void UpdadeAddrsListFromListBox(
            List<AccessControlListSettingData.Node> addrList, ListBox ctrl, CFGALCNodeListType listType)
        {
            foreach (string item in ctrl.Items)
            {
                AccessControlListSettingData.Node tmpLocal = new AccessControlListSettingData.Node();
                tmpLocal.NodeListTypeFlag = listType;
                tmpLocal.NodeTypeFlag = GetNodeTypeFromString(item);

                if (tmpLocal.NodeTypeFlag == CFGACLNodeTypes.HOST)
                {
                    tmpLocal.Host.IPAddr = CommonAlgorithm.GetUintIPFromString(item);
                }
                else if (tmpLocal.NodeTypeFlag == CFGACLNodeTypes.SUBNET)
                {
                    // The subnet fields are passed by ref so AnalysisAddrFromString can write both
                    // halves straight into the new node.
                    AnalysisAddrFromString(item, ref tmpLocal.Subnet.SubnetAddr,
                        ref tmpLocal.Subnet.SubnetMask);
                }

                addrList.Add(tmpLocal);
            }
        }

        /// <summary>
        /// ListView counterpart of UpdadeAddrsListFromListBox; only the first column of each item
        /// is read, which is the text written by UpdateListViewFromData or
        /// GetListBoxItemFromSettingWnd.
        /// </summary>
        private void UpdadeAddrsListFromListView(
            List<AccessControlListSettingData.Node> addrList, ListView ctrl, CFGALCNodeListType listType)
        {
            foreach (ListViewItem item in ctrl.Items)
            {
                string tmpStr = item.SubItems[0].Text;

                AccessControlListSettingData.Node tmpLocal 
                    = new AccessControlListSettingData.Node();
                tmpLocal.NodeListTypeFlag = listType;
                tmpLocal.NodeTypeFlag = GetNodeTypeFromString(tmpStr);

                if (tmpLocal.NodeTypeFlag == CFGACLNodeTypes.HOST)
                {
                    tmpLocal.Host.IPAddr = CommonAlgorithm.GetUintIPFromString(tmpStr);
                }
                else if (tmpLocal.NodeTypeFlag == CFGACLNodeTypes.SUBNET)
                {
                    AnalysisAddrFromString(tmpStr, ref tmpLocal.Subnet.SubnetAddr,
                        ref tmpLocal.Subnet.SubnetMask);
                }

                addrList.Add(tmpLocal);
            }
        }

        /// <summary>
        /// Tells a subnet from a host only by the " / " separator, spaces included; any other text,
        /// even an empty one, counts as a host.
        /// </summary>
        private CFGACLNodeTypes GetNodeTypeFromString(string item)
        {
            if (item.Contains(" / "))
            {
                return CFGACLNodeTypes.SUBNET;
            }

            return CFGACLNodeTypes.HOST;
        }

        /// <summary>
        /// Splits "address / mask" and converts both halves. When the text has no separator the ref
        /// arguments are left unchanged, so callers start them at a known value. Text must be
        /// present on both sides of the separator: with empty entries removed, a single remaining
        /// part makes the [1] index throw.
        /// </summary>
        private void AnalysisAddrFromString(string item, ref uint subnetAddr, ref uint subnetMask)
        {
            if (GetNodeTypeFromString(item) == CFGACLNodeTypes.SUBNET)
            {
                string[] split = { " / " };

                string[] tmpStrList = item.Split(split, System.StringSplitOptions.RemoveEmptyEntries);

                subnetAddr = CommonAlgorithm.GetUintIPFromString(tmpStrList[0]);
                subnetMask = CommonAlgorithm.GetUintIPFromString(tmpStrList[1]);
            }
        }

        #endregion


        /// <summary>
        /// Only the FWMC group is checked: enabled with an empty list sets warning 208 on its icon
        /// and fails; every other state clears the icon and passes, including the other three
        /// groups with empty lists.
        /// </summary>
        public bool ErrorCheck()
        {
            if (checkBoxEnableAccessCtrlInFWMC.Checked)
            {
                if (ListofFWMC.Items.Count == 0)
                {
                    warningIconFWMC.Set(208);
                    return false;
                }
            }

            warningIconFWMC.Clear();
            return true;
        }

        /// <summary>
        /// Shared CheckedChanged handler for all four check boxes; it picks the Add, Edit and
        /// Delete buttons and list of the sender's group and enables or disables them to match the
        /// box. A sender that is not a check box does nothing, and an unknown check box leaves the
        /// control list empty, so nothing changes.
        /// </summary>
        private void OnCheckBoxEnableAccessCtrl_CheckedChanged(object sender, EventArgs e)
        {
            List<Control> ctrls = new List<Control>();

            CheckBox checkbox = sender as CheckBox;

            if (checkbox != null)
            {
                if (checkbox == checkBoxEnableAccessCtrlInFWMC)
                {
                    ctrls.Add(buttonAddInFWMC);
                    ctrls.Add(buttonEditInFWMC);
                    ctrls.Add(buttonDeleteInFWMC);
                    ctrls.Add(ListofFWMC);
                }
                else if (checkbox == checkBoxEnableAccessCtrlInAppIF)
                {
                    ctrls.Add(buttonAddInAppIF);
                    ctrls.Add(buttonEditInAppIF);
                    ctrls.Add(buttonDeleteInAppIF);
                    ctrls.Add(ListofAPP);
                }
                else if (checkbox == checkBoxEnableAccessCtrlInModbus)
                {
                    ctrls.Add(buttonAddInModbus);
                    ctrls.Add(buttonEditInModbus);
                    ctrls.Add(buttonDeleteInModbus);
                    ctrls.Add(ListofModbus);
                }
                else if (checkbox == checkBoxEnableAccessCtrlInProfinet)
                {
                    ctrls.Add(buttonAddInProfinet);
                    ctrls.Add(buttonEditInProfinet);
                    ctrls.Add(buttonDeleteInProfinet);
                    ctrls.Add(ListofProfinet);
                }

                // Edit is enabled here whatever the current selection; the group's
                // SelectedIndexChanged handler only adjusts it when the selection next changes.
                ChangeCtrlEnabled(ctrls, checkbox.Checked);

                ctrls.Clear();
            }
        }

        private void ChangeCtrlEnabled(List<Control> ctrls, bool enabled)
        {
            foreach (Control ctrl in ctrls)
            {
                ctrl.Enabled = enabled;
            }
        }

        /// <summary>
        /// The total limit is checked before the button is matched, so a full table refuses Add in
        /// every group with error 210.
        /// </summary>
        private void OnButtonAdd_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;

            if (button != null && CheckACLNum())
            {
                if (button == buttonAddInFWMC)
                {
                    AddNode(ListofFWMC);
                    return;
                }

                if (button == buttonAddInAppIF)
                {
                    AddNode(ListofAPP);
                    return;
                }

                if (button == buttonAddInModbus)
                {
                    AddNode(ListofModbus);
                    return;
                }

                if (button == buttonAddInProfinet)
                {
                    AddNode(ListofProfinet);
                    return;
                }
            }
        }

        private void OnButtonEdit_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;

            if (button != null)
            {
                if (button == buttonEditInFWMC)
                {
                    EditNode(ListofFWMC);
                    return;
                }

                if (button == buttonEditInAppIF)
                {
                    EditNode(ListofAPP);
                    return;
                }

                if (button == buttonEditInModbus)
                {
                    EditNode(ListofModbus);
                    return;
                }

                if (button == buttonEditInProfinet)
                {
                    EditNode(ListofProfinet);
                    return;
                }
            }
        }

        private void OnButtonDelete_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;

            if (button != null)
            {
                if (button == buttonDeleteInFWMC)
                {
                    DeleteNode(ListofFWMC);
                    return;
                }

                if (button == buttonDeleteInAppIF)
                {
                    DeleteNode(ListofAPP);
                    return;
                }

                if (button == buttonDeleteInModbus)
                {
                    DeleteNode(ListofModbus);
                    return;
                }

                if (button == buttonDeleteInProfinet)
                {
                    DeleteNode(ListofProfinet);
                    return;
                }
            }
        }

        /// <summary>
        /// Shared by all four list views; the cast throws if it is ever wired to another control
        /// type. Only a left double-click that lands on an item opens the editor, so
        /// double-clicking empty space does nothing.
        /// </summary>
        void OnListBoxAddrs_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListView lv = (ListView)sender;

            if (lv.GetItemAt(e.X, e.Y) != null && e.Button == MouseButtons.Left)
            {
                EditNode((ListView)sender);
            }
        }

        /// <summary>
        /// Any list view other than the three named ones, including ListofFWMC, maps to the FWMC
        /// list type.
        /// </summary>
        private CFGALCNodeListType GetListTypeByListCtrl(ListView ctrl)
        {
            CFGALCNodeListType listType = CFGALCNodeListType.FWMC;

            if (ctrl == ListofAPP)
            {
                listType = CFGALCNodeListType.ApplicationIF;
            }
            else if (ctrl == ListofModbus)
            {
                listType = CFGALCNodeListType.ModbusClient;
            }
            else if (ctrl == ListofProfinet)
            {
                listType = CFGALCNodeListType.ProfinetController;
            }

            return listType;
        }

        /// <summary>
        /// Opens the dialog as a new host with address 0, together with the nodes already in this
        /// list. On OK the item text is built from the dialog; when the collection's Contains
        /// reports it as present the list is left unchanged, and on Cancel nothing happens.
        /// </summary>
        private void AddNode(ListView ctrl)
        {
            CFGALCNodeListType listType = GetListTypeByListCtrl(ctrl);
            ACLNodeSettingWnd nodeSetting = CreateNodeSettingWnd(0, ctrl, listType);

            if (nodeSetting.ShowDialog() == DialogResult.OK)
            {
                ListViewItem item = new ListViewItem(GetListBoxItemFromSettingWnd(nodeSetting));
                if (ctrl.Items.Contains(item))
                {
                    return;
                }
                ctrl.Items.Add(item);
            }
        }

        /// <summary>
        /// Runs only with exactly one selected item; with none or several it does nothing. The item
        /// text is parsed to choose the host or subnet form of the dialog and to prefill its
        /// address, and the node list passed to the dialog includes the item being edited.
        /// </summary>
        private void EditNode(ListView ctrl)
        {
            if (ctrl.SelectedItems.Count == 1)
            {
                var str = ctrl.SelectedItems[0].Text;
                if (str != null)
                {
                    ACLNodeSettingWnd nodeSetting;

                    if (GetNodeTypeFromString(str) == CFGACLNodeTypes.HOST)
                    {
                        uint addr = CommonAlgorithm.GetUintIPFromString(str);

                        CFGALCNodeListType listType = GetListTypeByListCtrl(ctrl);

                        nodeSetting = CreateNodeSettingWnd(addr, ctrl, listType);
                    }
                    else
                    {
                        // Both values start at 0 so they are defined even if
                        // AnalysisAddrFromString finds no separator.
                        uint addr = 0;
                        uint subnetMask = 0;
                        AnalysisAddrFromString(str, ref addr, ref subnetMask);

                        CFGALCNodeListType listType = GetListTypeByListCtrl(ctrl);

                        nodeSetting = CreateNodeSettingWnd(addr, subnetMask, ctrl, listType);
                    }

                    if (nodeSetting.ShowDialog() == DialogResult.OK)
                    {
                        ListViewItem item = new ListViewItem(GetListBoxItemFromSettingWnd(nodeSetting));
                        if (ctrl.Items.Contains(item))
                        {
                            return;
                        }
                        // Only the text is replaced, so the item keeps its position in the list
                        // and therefore in the saved white list.
                        ctrl.SelectedItems[0].Text = item.Text;
                    }

                    // The selection is cleared after OK or Cancel, but the early return above
                    // leaves it in place.
                    ctrl.SelectedItems.Clear();
                }
            }
        }

        /// <summary>
        /// Needs at least one selected item and a confirmation from CFGErrorHandler.handle(111,
        /// "Delete") that returns true; otherwise the list is unchanged.
        /// </summary>
        private void DeleteNode(ListView ctrl)
        {
            if (ctrl.SelectedItems.Count > 0 && CFGErrorHandler.handle(111, "Delete"))
            {
                foreach (var item in ctrl.SelectedItems)
                {
                    ((ListViewItem)item).Remove(); 
                }
                ctrl.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// Each overload snapshots the control's current items as nodes of the given list type and
        /// opens the dialog in host form (one address) or subnet form (address and mask) with that
        /// snapshot.
        /// </summary>
        private ACLNodeSettingWnd CreateNodeSettingWnd(uint ipAddr, ListBox ctrl, CFGALCNodeListType listType)
        {
            List<AccessControlListSettingData.Node> addrList
                = new List<AccessControlListSettingData.Node>();
            UpdadeAddrsListFromListBox(addrList, ctrl, listType);
            return new ACLNodeSettingWnd(CFGACLNodeTypes.HOST, ipAddr, addrList);
        }

        private ACLNodeSettingWnd CreateNodeSettingWnd(uint ipAddr, ListView ctrl, CFGALCNodeListType listType)
        {
            List<AccessControlListSettingData.Node> addrList
                = new List<AccessControlListSettingData.Node>();
            UpdadeAddrsListFromListView(addrList, ctrl, listType);
            return new ACLNodeSettingWnd(CFGACLNodeTypes.HOST, ipAddr, addrList);
        }

        private ACLNodeSettingWnd CreateNodeSettingWnd(uint ipAddr, uint maskAddr, 
            ListBox ctrl, CFGALCNodeListType listType)
        {
            List<AccessControlListSettingData.Node> addrList
                = new List<AccessControlListSettingData.Node>();
            UpdadeAddrsListFromListBox(addrList, ctrl, listType);
            return new ACLNodeSettingWnd(CFGACLNodeTypes.SUBNET, ipAddr, maskAddr, addrList);
        }

        private ACLNodeSettingWnd CreateNodeSettingWnd(uint ipAddr, uint maskAddr,
            ListView ctrl, CFGALCNodeListType listType)
        {
            List<AccessControlListSettingData.Node> addrList
                = new List<AccessControlListSettingData.Node>();
            UpdadeAddrsListFromListView(addrList, ctrl, listType);
            return new ACLNodeSettingWnd(CFGACLNodeTypes.SUBNET, ipAddr, maskAddr, addrList);
        }

        /// <summary>
        /// Builds item text in the same format as UpdateListViewFromData, so the result parses back
        /// through GetNodeTypeFromString and AnalysisAddrFromString. A node type other than host or
        /// subnet gives an empty string, which would later be read as a host.
        /// </summary>
        private string GetListBoxItemFromSettingWnd(ACLNodeSettingWnd settingWnd)
        {
            string str = "";

            if (settingWnd.nodeType == CFGACLNodeTypes.HOST)
            {
                str = CommonAlgorithm.GetStringFromUintIP(settingWnd.IPAddr);
            }
            else if (settingWnd.nodeType == CFGACLNodeTypes.SUBNET)
            {
                str = CommonAlgorithm.GetStringFromUintIP(settingWnd.SubnetAddr);
                str += " / ";
                str += CommonAlgorithm.GetStringFromUintIP(settingWnd.SubnetMask);
            }

            return str;
        }

        /// <summary>
        /// Caps the total across all four lists, hidden PROFINET list included, at 30. For example
        /// 10 FWMC, 10 application, 5 Modbus and 5 PROFINET entries make 30, so the next Add is
        /// refused with error 210 before any dialog opens.
        /// </summary>
        private bool CheckACLNum()
        {
            int tmpCount = 0;
            tmpCount += ListofModbus.Items.Count;
            tmpCount += ListofAPP.Items.Count;
            tmpCount += ListofFWMC.Items.Count;
            tmpCount += ListofProfinet.Items.Count;

            if (tmpCount >= 30)
            {
                CFGErrorHandler.handle(210);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Edit is disabled for a multiple selection because EditNode works on exactly one item;
        /// with zero or one selected it is enabled again, even though EditNode ignores an empty
        /// selection. The same rule is repeated for each group below.
        /// </summary>
        private void ListofModbus_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView ctrl = (ListView)sender;

            if (ctrl.SelectedItems.Count > 1)
            {
                buttonEditInModbus.Enabled = false;
            }
            else
            {
                buttonEditInModbus.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule as the Modbus handler, applied to the FWMC Edit button.
        /// </summary>
        private void ListofFWMC_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView ctrl = (ListView)sender;

            if (ctrl.SelectedItems.Count > 1)
            {
                buttonEditInFWMC.Enabled = false;
            }
            else
            {
                buttonEditInFWMC.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule as the Modbus handler, applied to the application interface Edit button.
        /// </summary>
        private void ListofAPP_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView ctrl = (ListView)sender;

            if (ctrl.SelectedItems.Count > 1)
            {
                buttonEditInAppIF.Enabled = false;
            }
            else
            {
                buttonEditInAppIF.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule as the Modbus handler, applied to the PROFINET Edit button; it does not look
        /// at whether access control is enabled for the group.
        /// </summary>
        private void ListofProfinet_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView ctrl = (ListView)sender;

            if (ctrl.SelectedItems.Count > 1)
            {
                buttonEditInProfinet.Enabled = false;
            }
            else
            {
                buttonEditInProfinet.Enabled = true;
            }
        }
    }
}
