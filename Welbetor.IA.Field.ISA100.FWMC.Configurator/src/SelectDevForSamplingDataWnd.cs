/*
 * Dialog that lists field devices, optionally filtered by network ID, and returns the tags of the
 * devices the user checks. Picking a network refills the list from the LocalData passed in,
 * skipping BalesAsst devices. A header check box and the item check boxes keep each other in step
 * through two lock flags, which stop each handler's changes from re-running the other. OK copies
 * the checked tags into SelectDevTagList and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Select Devs for Sampling Data Operation
    /// </summary>
    public partial class SelectDevForSamplingDataWnd : Form
    {
        /// <summary>
        /// Select Device Tag List
        /// </summary>
        public List<string> SelectDevTagList = new List<string>();

        /// <summary>
        /// Source of subnets and field devices; read on every network selection.
        /// </summary>
        private LocalData currentData;

        /// <summary>
        /// True while the header check box is setting every item, so ItemChecked does not recompute
        /// the header state mid-loop.
        /// </summary>
        private bool lockForCheckBoxAllDev;

        /// <summary>
        /// True while ItemChecked sets the header state, so CheckedChanged does not push it back to
        /// all items.
        /// </summary>
        private bool lockForCheckBoxSingleDev;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="currentData">LocalData</param>
        public SelectDevForSamplingDataWnd(LocalData currentData)
        {
            InitializeComponent();

            //sort by devtag
            ListViewFunc.SortByColumn(new[] { 3, 1 }, listViewDeviceInforView, new[] { true, false });

            // Must be set before LoadItemsForComboBoxNetworkID, because selecting index 0 there
            // fires the handler that reads it.
            this.currentData = currentData;
            LoadItemsForComboBoxNetworkID();
        }

        /// <summary>
        /// Load items for ComboBoxNetworkID
        /// </summary>
        private void LoadItemsForComboBoxNetworkID()
        {
            // "All" sits at index 0; the selection handler treats index 0 as every subnet.
            comboBoxNetworkID.Items.Add("All");

            List<UInt16> networkIDList = new List<ushort>();
            foreach (Subnet net in this.currentData.ISANetwork.SubnetList)
            {
                networkIDList.Add(net.SubnetInfor.SubnetID);
            }
            StringFunc.SortForNetworkID(networkIDList);

            foreach (UInt16 iNetworkID in networkIDList)
            {
                comboBoxNetworkID.Items.Add(iNetworkID.ToString());
            }
            // Raises SelectedIndexChanged, which fills the list with every subnet's devices.
            comboBoxNetworkID.SelectedIndex = 0;

            //sort by devtag
            ListViewFunc.SortByColumn(new[] { 3, 1 }, listViewDeviceInforView, new[] { true, false });
        }

        /// <summary>
        /// Event handler for ComboBoxNetworkID SelectedIndexChanged
        /// </summary>
        private void OnComboBoxNetworkID_SelectedIndexChanged(object sender, EventArgs e)
        {
            listViewDeviceInforView.Items.Clear();

            if (this.comboBoxNetworkID.SelectedIndex == 0)
            {
                //all selected
                foreach (Subnet net in this.currentData.ISANetwork.SubnetList)
                {
                    UpdateDevInforListViewItemBySubnet(net);
                }
            }
            else
            {
                foreach (Subnet net in this.currentData.ISANetwork.SubnetList)
                {
                    // Matches by comparing the subnet ID's text with the selected item and stops
                    // at the first match.
                    if (net.SubnetInfor.SubnetID.ToString() == (string)this.comboBoxNetworkID.SelectedItem)
                    {
                        this.UpdateDevInforListViewItemBySubnet(net);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Update Dev Infor List View Item By Subnet
        /// </summary>
        private void UpdateDevInforListViewItemBySubnet(Subnet net)
        {
            foreach (Subnet.FieldDev fieldDev in net.FieldDevList)
            {
                //check balesAsst
                if (fieldDev.DevRole == CFGFieldDevRoles.BalesAsst)
                {
                    continue;
                }

                //add item
                ListViewItem item = ListViewFunc.CreateItem(BalePropertiesForFieldDev(fieldDev, net.SubnetInfor.SubnetID));
                listViewDeviceInforView.Items.Add(item);
            }
        }

        /// <summary>
        /// Bale Properties for FieldDev
        /// </summary>
        private string[] BalePropertiesForFieldDev(Subnet.FieldDev fieldDev, UInt16 subnetID)
        {
            // Order matches the columns: an empty text under the check-box column, then tag,
            // EUI-64, network ID and role; OK reads the tag from index 1.
            string[] properties = { "",
                                    fieldDev.DevTag,
                                    StringFunc.GetStringFromEUI64(fieldDev.EUI64),
                                    subnetID.ToString(),
                                    StringFunc.GetStringFromFieldDevRole(fieldDev.DevRole)};

            return properties;
        }

        /// <summary>
        /// Event handler of the checkBox AllDev
        /// </summary>
        private void OnCheckBoxAllDev_CheckedChanged(object sender, EventArgs e)
        {
            lockForCheckBoxAllDev = true;
            if (!lockForCheckBoxSingleDev)
            {
                // Each item change fires ItemChecked, which returns early while
                // lockForCheckBoxAllDev is set.
                foreach (ListViewItem item in listViewDeviceInforView.Items)
                {
                    item.Checked = this.checkBoxAllDev.Checked;
                }
            }
            lockForCheckBoxAllDev = false;
        }

        /// <summary>
        /// Event handler for OK button
        /// </summary>
        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            // Only items in the current filtered list count; tags are appended to SelectDevTagList
            // without clearing it first.
            foreach (ListViewItem item in listViewDeviceInforView.CheckedItems)
            {
                string devTag = item.SubItems[1].Text;
                SelectDevTagList.Add(devTag);
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Event handler for ListViewDeviceInforView ItemChecked
        /// </summary>
        private void OnListViewDeviceInforView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            lockForCheckBoxSingleDev = true;
            if (!lockForCheckBoxAllDev)
            {
                // Example: with 3 listed items, 0 checked gives Unchecked, 2 gives Indeterminate,
                // 3 gives Checked.
                if (this.listViewDeviceInforView.CheckedItems.Count == 0)
                {
                    this.checkBoxAllDev.CheckState = CheckState.Unchecked;
                }
                else if (this.listViewDeviceInforView.CheckedItems.Count != this.listViewDeviceInforView.Items.Count)
                {
                    this.checkBoxAllDev.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    this.checkBoxAllDev.CheckState = CheckState.Checked;
                }  
            }
            lockForCheckBoxSingleDev = false;
        }

        /// <summary>
        /// Event handler for ListViewDeviceInforView ColumnWidthChanging
        /// </summary>
        private void OnListViewDeviceInforView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // The header check box lies over the check column; with its designer width of 15 the
            // column must be at least 22 wide for it to stay visible.
            if (this.columnHeaderCheck.Width < this.checkBoxAllDev.Width + 7)
            {
                this.checkBoxAllDev.Visible = false;
            }
            else
            {
                this.checkBoxAllDev.Visible = true;
            }
        }
    }
}
