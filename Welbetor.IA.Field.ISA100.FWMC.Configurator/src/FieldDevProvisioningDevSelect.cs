/*
 * Lets the user pick which listed device tags to import, using two checkable lists for older and
 * newer devices and a warning message above them, then turns the checked tags into FieldDev
 * records. UpdateGUIFromDevList fills both lists and checks every newer item. GetInputDevTagList
 * later reads whichever items are checked and fills each record from matching provisioning rows.
 * Each list has a select-all checkbox. A flag per list keeps the ItemChecked handler from updating
 * that checkbox while a bulk loop sets the items; at other times the handler sets it to unchecked,
 * checked or indeterminate from the item counts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Welbetor.IA.Field.ISA100.FWMC.Configurator.Properties;
using static Welbetor.IA.Field.ISA100.FWMC.Configurator.Subnet;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class FieldDevProvisioningDevSelect : UserControl
    {
        /// <summary>
        /// When true, the list's ItemChecked handler updates its select-all checkbox; bulk loops
        /// set it false so a per-item change does not reset the checkbox while the loop is still
        /// running.
        /// </summary>
        private bool lockForListViewNewerDev = true;
        private bool lockForListViewOlderDev = true;
        public FieldDevProvisioningDevSelect()
        {
            InitializeComponent();
        }

        public void UpdateGUIFromDevList(List<string> olderDevList, List<string> newerDevList, string warningMsg)
        {
            labelWarningMsg.Text = warningMsg;
            // Items are appended to whatever the lists already hold.
            AddItemForDevListView(olderDevList, listViewOlderDev);
            AddItemForDevListView(newerDevList, listViewNewerDev);

            // The newer list starts fully checked, so its header is set to match by hand; older
            // items start unchecked.
            checkBoxNewerAll.Checked = true;
            lockForListViewNewerDev = false;
            foreach (ListViewItem item in listViewNewerDev.Items)
            {
                item.Checked = true;
            }
            lockForListViewNewerDev = true;
        }

        private void AddItemForDevListView(List<string> devList, ListView ctrl)
        {
            foreach (string devString in devList)
            {
                ListViewItem newItem = new ListViewItem(devString);
                ctrl.Items.Add(newItem);
            }
        }

        /// <summary>
        /// Older checked devices come first, then newer ones that Contains does not already find,
        /// so order follows the two lists. On any exception, such as a malformed hex field, the
        /// error is logged and null is returned instead of a partial list.
        /// </summary>
        public List<FieldDev> GetInputDevTagList(List<string[]> proDevInforList)
        {
            try
            {
                List<FieldDev> devTagListForProvisioning = new List<FieldDev>();
                List<FieldDev> olderDevInFiles = GetInputDevTagListByListView(proDevInforList, listViewOlderDev);
                List<FieldDev> newerDevInFiles = GetInputDevTagListByListView(proDevInforList, listViewNewerDev);

                foreach (FieldDev olderDev in olderDevInFiles)
                {
                    if (!devTagListForProvisioning.Contains(olderDev))
                    {
                        devTagListForProvisioning.Add(olderDev);
                    }
                }

                foreach (FieldDev newerDev in newerDevInFiles)
                {
                    if (!devTagListForProvisioning.Contains(newerDev))
                    {
                        devTagListForProvisioning.Add(newerDev);
                    }
                }

                return devTagListForProvisioning;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }

            return null;
        }

        private List<FieldDev> GetInputDevTagListByListView(List<string[]> proDevInforList, ListView ctrl)
        {
            List<FieldDev> ret = new List<FieldDev>();
            // Each checked item gives one FieldDev. Columns are used by index: 1 is EUI64 hex, 2
            // is the tag, 3 is join key hex, 4 is the time and 5 is the provisioner name. Only the
            // first row whose tag matches is used. A tag with no matching row is still added, with
            // only DevTag set.
            foreach (ListViewItem item in ctrl.Items)
            {
                if (item.Checked)
                {
                    FieldDev newDev = new FieldDev();
                    newDev.DevTag = GetDevTagFromItem(item);

                    foreach (string[] proDevInfor in proDevInforList)
                    {
                        if (proDevInfor[2] == newDev.DevTag)
                        {
                            newDev.EUI64 = GetEUI64FromProString(proDevInfor[1]);
                            newDev.Joinkey = GetJoinKeyFromProString(proDevInfor[3]);
                            newDev.ProvisioningTime = StringFunc.GetTimeFromString(proDevInfor[4]).ToString();
                            newDev.ProvisionerName = proDevInfor[5];

                            newDev.DevRole = CFGFieldDevRoles.RDHYSDeviceRole;
                            newDev.AlertEnabled = true;
                            newDev.IsOTADevorUniqueDev = false;
                            break;
                        }
                    }

                    ret.Add(newDev);
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads the first 16 characters as 8 bytes, two hex digits per byte, so "0A1B..." gives
        /// 0x0A, 0x1B and so on. Characters after the 16th are ignored, and a shorter string throws
        /// an IndexOutOfRangeException.
        /// </summary>
        private byte[] GetEUI64FromProString(string str)
        {
            string hexString = str.ToUpper();

            byte[] eui64 = new byte[8];
            byte byteOfHex;
            for (int i = 0; i < 8; i++)
            {
                byteOfHex = Convert.ToByte(hexString[2 * i].ToString() + hexString[2 * i + 1].ToString(), 16);
                eui64[i] = byteOfHex;
            }
            return eui64;
        }

        /// <summary>
        /// Same pairing as the EUI64 parser, but it needs 32 hex characters and returns 16 bytes.
        /// </summary>
        private byte[] GetJoinKeyFromProString(string str)
        {
            string hexString = str.ToUpper();

            byte[] joinkey = new byte[16];
            byte byteOfHex;
            for (int i = 0; i < 16; i++)
            {
                byteOfHex = Convert.ToByte(hexString[2 * i].ToString() + hexString[2 * i + 1].ToString(), 16);
                joinkey[i] = byteOfHex;
            }
            return joinkey;
        }

        /// <summary>
        /// A single trailing '*' is removed, so "TAG01*" gives "TAG01". An empty item text would
        /// index at -1 and throw.
        /// </summary>
        private string GetDevTagFromItem(ListViewItem item)
        {
            string tmpDevTag = "";
            if (item.Text[item.Text.Length - 1] == '*')
            {
                tmpDevTag = item.Text.Substring(0, item.Text.Length - 1);
            }
            else
            {
                tmpDevTag = item.Text;
            }
            return tmpDevTag;
        }

        /// <summary>
        /// By the time Click runs the box has already toggled, so its new Checked value is copied
        /// to every newer item. The flag stays false during the loop so the per-item events leave
        /// the header alone.
        /// </summary>
        private void OnCheckBoxNewerAll_Click(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox != null)
            {
                lockForListViewNewerDev = false;
                foreach (ListViewItem item in listViewNewerDev.Items)
                {
                    item.Checked = checkBox.Checked;
                }
                lockForListViewNewerDev = true;
            }
        }

        /// <summary>
        /// Derives the header state from counts: with 3 items, 0 checked gives Unchecked, 3 gives
        /// Checked and 2 gives Indeterminate.
        /// </summary>
        private void OnListViewNewerDev_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (lockForListViewNewerDev)
            {
                if (listViewNewerDev.CheckedItems.Count == 0)
                {
                    checkBoxNewerAll.CheckState = CheckState.Unchecked;
                }
                else if (listViewNewerDev.CheckedItems.Count == listViewNewerDev.Items.Count)
                {
                    checkBoxNewerAll.CheckState = CheckState.Checked;
                }
                else
                {
                    checkBoxNewerAll.CheckState = CheckState.Indeterminate;
                }
            }
        }

        /// <summary>
        /// Same as the newer-list handler, applied to the older list and its flag.
        /// </summary>
        private void OnCheckBoxOlderAll_Click(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox != null)
            {
                lockForListViewOlderDev = false;
                foreach (ListViewItem item in listViewOlderDev.Items)
                {
                    item.Checked = checkBox.Checked;
                }
                lockForListViewOlderDev = true;
            }
        }

        /// <summary>
        /// Same count rule as the newer list, for the older list's header checkbox.
        /// </summary>
        private void OnListViewOlderDev_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (lockForListViewOlderDev)
            {
                if (listViewOlderDev.CheckedItems.Count == 0)
                {
                    checkBoxOlderAll.CheckState = CheckState.Unchecked;
                }
                else if (listViewOlderDev.CheckedItems.Count == listViewOlderDev.Items.Count)
                {
                    checkBoxOlderAll.CheckState = CheckState.Checked;
                }
                else
                {
                    checkBoxOlderAll.CheckState = CheckState.Indeterminate;
                }
            }
        }
    }
}
