using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Area map: after an icon is dropped, picks the BBR, field device or group of the area's
    /// network that the icon stands for.
    /// </summary>
    public partial class SelectDevForGraphMapView : Form
    {
        /// <summary>
        /// Largest group ID; group names run from GROUP001.
        /// </summary>
        private const byte groupIDMax = 100;

        /// <summary>
        /// Tag (or group name) chosen with OK.
        /// </summary>
        public string SelectTag = "";

        private Subnet currentSubnet;

        private NodeType nodeType;

        /// <summary>
        /// Name of the group that does not exist yet, offered for a group icon.
        /// </summary>
        private string newGroupName = "";

        /// <param name="subnetID">network of the area</param>
        /// <param name="currentData">project data</param>
        /// <param name="nodeType">kind of icon dropped</param>
        /// <param name="existList">tags of this kind already on the map</param>
        public SelectDevForGraphMapView(ushort subnetID, LocalData currentData, NodeType nodeType, List<string> existList)
        {
            InitializeComponent();
            this.nodeType = nodeType;
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                if (subnet.SubnetInfor.SubnetID == subnetID)
                {
                    currentSubnet = subnet;
                    break;
                }
            }
            textBoxNetworkID.Text = subnetID.ToString();

            List<string> list = new List<string>();
            if (currentSubnet != null)
            {
                list = GetCandidates(existList);
            }
            foreach (string tag in list)
            {
                listBoxDevTag.Items.Add(tag);
            }
            if (listBoxDevTag.Items.Count > 0)
            {
                listBoxDevTag.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// BBRs for a BBR icon; IO devices not in a group for an IO icon; routing devices for a
        /// routing icon; the groups of the network plus one new group for a group icon. Tags
        /// already on the map are left out.
        /// </summary>
        private List<string> GetCandidates(List<string> existList)
        {
            List<string> list = new List<string>();
            switch (nodeType)
            {
                case NodeType.BackBoneRounting:
                    foreach (Subnet.BBR bbr in currentSubnet.BBRList)
                    {
                        list.Add(bbr.BBRTag);
                    }
                    break;
                case NodeType.IODevice:
                    foreach (Subnet.FieldDev dev in currentSubnet.FieldDevList)
                    {
                        if ((dev.DevRole == CFGFieldDevRoles.IO || dev.DevRole == CFGFieldDevRoles.IOAuto) && !dev.IsBelongToSomeGroup)
                        {
                            list.Add(dev.DevTag);
                        }
                    }
                    break;
                case NodeType.RoutingDevice:
                    foreach (Subnet.FieldDev dev in currentSubnet.FieldDevList)
                    {
                        if (dev.DevRole == CFGFieldDevRoles.Router || dev.DevRole == CFGFieldDevRoles.RouterIO)
                        {
                            list.Add(dev.DevTag);
                        }
                    }
                    break;
                case NodeType.GROUP:
                    foreach (Subnet.GroupDev group in currentSubnet.GroupDevList)
                    {
                        list.Add(CommonAlgorithm.GetGroupNameByGroupID(group.GroupID));
                    }
                    for (byte id = 1; id <= groupIDMax; id++)
                    {
                        if (GetGroupByID(id) == null)
                        {
                            newGroupName = CommonAlgorithm.GetGroupNameByGroupID(id);
                            list.Add(newGroupName);
                            break;
                        }
                    }
                    break;
                default:
                    break;
            }
            list.RemoveAll(tag => existList.Contains(tag));
            StringFunc.SortForStringList(ref list);
            return list;
        }

        private Subnet.GroupDev GetGroupByID(byte groupID)
        {
            foreach (Subnet.GroupDev group in currentSubnet.GroupDevList)
            {
                if (group.GroupID == groupID)
                {
                    return group;
                }
            }
            return null;
        }

        /// <summary>
        /// A new group is created in the network here, so that its settings can be edited next;
        /// it stays empty until members are chosen.
        /// </summary>
        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            if (listBoxDevTag.SelectedItem == null)
            {
                return;
            }
            SelectTag = (string)listBoxDevTag.SelectedItem;
            if (nodeType == NodeType.GROUP && SelectTag == newGroupName)
            {
                Subnet.GroupDev group = new Subnet.GroupDev();
                group.GroupID = CommonAlgorithm.GetGroupIDByGroupName(SelectTag);
                currentSubnet.GroupDevList.Add(group);
            }
            DialogResult = DialogResult.OK;
        }

        private void OnListBoxDevTag_DoubleClick(object sender, EventArgs e)
        {
            OnButtonOK_Click(sender, e);
        }
    }
}
