/*
 * Edits one group of a network on the area map. The constructor fills the member list and the two
 * parent router lists from the subnet, and OK writes the choices back. OK replaces the group's
 * member list, copies the group's parents onto each member device, sets or clears each listed
 * device's group flag, and marks the network as changed in ParameterFor410Commond. Closing without
 * OK drops a group that still has no members. The warning icons show why OK was refused, and they
 * clear as soon as a check or a parent choice changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Area map: chooses the IO devices of a group and the group's parent routers. The members
    /// take the group's parents.
    /// </summary>
    public partial class AreaGroupDevSettingWnd : Form
    {
        /// <summary>
        /// OK changes this object in place, so the caller sees the new members and parents through
        /// the same reference.
        /// </summary>
        private Subnet.GroupDev currentGroup;

        private Subnet currentSubnet;

        private LocalData currentData;

        /// <param name="groupDev">group to edit</param>
        /// <param name="subnet">network of the group</param>
        /// <param name="currentData">project data</param>
        public AreaGroupDevSettingWnd(Subnet.GroupDev groupDev, Subnet subnet, LocalData currentData)
        {
            InitializeComponent();
            this.currentGroup = groupDev;
            this.currentSubnet = subnet;
            this.currentData = currentData;

            textBoxGroupName.Text = CommonAlgorithm.GetGroupNameByGroupID(groupDev.GroupID);

            // Members are IO devices that are in no other group.
            foreach (Subnet.FieldDev dev in subnet.FieldDevList)
            {
                bool isMember = IsMember(dev.DevTag);
                // A device starts checked only when it is already a member, so devices that belong
                // to other groups never appear here.
                if (dev.DevRole == CFGFieldDevRoles.IO && (isMember || !dev.IsBelongToSomeGroup))
                {
                    checkedListBoxMember.Items.Add(dev.DevTag, isMember);
                }
            }

            List<string> routers = new List<string>();
            foreach (Subnet.BBR bbr in subnet.BBRList)
            {
                routers.Add(bbr.BBRTag);
            }
            foreach (Subnet.FieldDev dev in subnet.FieldDevList)
            {
                if (dev.DevRole == CFGFieldDevRoles.Router || dev.DevRole == CFGFieldDevRoles.RouterIO)
                {
                    routers.Add(dev.DevTag);
                }
            }
            StringFunc.SortForStringList(ref routers);
            // The blank entry at index 0 means no parent. A stored parent tag that is not among
            // the routers falls back to it below.
            routers.Insert(0, "");
            foreach (string tag in routers)
            {
                comboBoxPrimary.Items.Add(tag);
                comboBoxSecondary.Items.Add(tag);
            }
            comboBoxPrimary.SelectedItem = routers.Contains(groupDev.PrimaryParentTag) ? groupDev.PrimaryParentTag : "";
            comboBoxSecondary.SelectedItem = routers.Contains(groupDev.SecondaryParentTag) ? groupDev.SecondaryParentTag : "";
        }

        private bool IsMember(string devTag)
        {
            foreach (Subnet.FieldDevDataForGroup member in currentGroup.FieldDevList)
            {
                // Tags are compared with ==, so the case must match. After OK replaces the list,
                // this reads the new members.
                if (member.DevTag == devTag)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A group needs a member (201), and the same router can't be both parents (409).
        /// </summary>
        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            if (checkedListBoxMember.CheckedItems.Count == 0)
            {
                warningIconMember.Set(EM_MSG_ID.EM_MSG_ID_201);
                return;
            }
            string primary = (string)comboBoxPrimary.SelectedItem ?? "";
            string secondary = (string)comboBoxSecondary.SelectedItem ?? "";
            // Two blank parents are allowed. For example, R1 and R1 is refused, while R1 and blank
            // passes.
            if (primary != "" && primary == secondary)
            {
                warningIconSecondary.Set(409);
                return;
            }

            List<Subnet.FieldDevDataForGroup> members = new List<Subnet.FieldDevDataForGroup>();
            foreach (object item in checkedListBoxMember.CheckedItems)
            {
                string tag = (string)item;
                // An existing member entry is reused so the other data it holds is kept; only
                // newly checked tags get a fresh entry.
                Subnet.FieldDevDataForGroup member = currentGroup.FieldDevList.Find(m => m.DevTag == tag);
                if (member == null)
                {
                    member = new Subnet.FieldDevDataForGroup();
                    member.DevTag = tag;
                }
                members.Add(member);
            }
            // This must come before the device loop, which calls IsMember and so reads this new
            // list.
            currentGroup.FieldDevList = members;
            currentGroup.PrimaryParentTag = primary;
            currentGroup.SecondaryParentTag = secondary;

            // Members lose their own icon and follow the group's parents; devices taken out of
            // the group are single devices again.
            foreach (Subnet.FieldDev dev in currentSubnet.FieldDevList)
            {
                if (IsMember(dev.DevTag))
                {
                    dev.IsBelongToSomeGroup = true;
                    dev.PrimaryParentTag = primary;
                    dev.SecondaryParentTag = secondary;
                }
                else if (checkedListBoxMember.Items.Contains(dev.DevTag))
                {
                    dev.IsBelongToSomeGroup = false;
                }
            }
            // Each network ID is recorded once, however often its groups are edited.
            if (!currentData.ParameterFor410Commond.ChangedSubnetIDList.Contains(currentSubnet.SubnetInfor.SubnetID))
            {
                currentData.ParameterFor410Commond.ChangedSubnetIDList.Add(currentSubnet.SubnetInfor.SubnetID);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A group left without members is not kept (as when its last device is deleted).
        /// </summary>
        private void AreaGroupDevSettingWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            // OK sets DialogResult before the form closes, so only Cancel or the close box reaches
            // this. The group's list is then unchanged, so only a group that never had members is
            // removed.
            if (DialogResult != DialogResult.OK && currentGroup.FieldDevList.Count == 0)
            {
                currentSubnet.GroupDevList.Remove(currentGroup);
            }
        }

        private void OnCheckedListBoxMember_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            warningIconMember.Clear();
        }

        private void OnComboBoxParent_SelectedIndexChanged(object sender, EventArgs e)
        {
            warningIconSecondary.Clear();
        }
    }
}
