/*
 * Lists the file's networks and areas as checked items, all checked at first, and on OK merges the
 * checked ones into currentData. Each check box item is matched to pathInfo.pSubNetList or
 * pathInfo.pAreaList by index. OnButtonOK_Click first counts the checked items that have no match
 * in the project. If a tool limit would be passed, it warns and returns before ImportSubnet or
 * ImportArea runs, so the project is left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Graphic Editor, "Import": chooses which networks and areas of a planning file are taken
    /// into the project. OK writes them into the data handed in: a network of the file with
    /// the ID of an existing one updates it (devices by tag, groups replaced), otherwise it is
    /// added; an area replaces the area of the same name or is added.
    /// </summary>
    public partial class ImportPlanningData : Form
    {
        private List<CommonFileIO.DevFileInfo> devList;

        /// <summary>
        /// Source of the networks and areas; the order of its lists fixes which check box item
        /// stands for which entry.
        /// </summary>
        private CommonFileIO.pPathFileInfo pathInfo;

        /// <summary>
        /// Project data that the import edits in place. It is also read to find existing networks
        /// and areas, to check the tool limits and to assign BBR IP addresses.
        /// </summary>
        private LocalData currentData;

        /// <param name="devList">device list of the file (tags already applied to pathInfo)</param>
        /// <param name="pathInfo">networks and areas of the file</param>
        /// <param name="data">project data</param>
        public ImportPlanningData(List<CommonFileIO.DevFileInfo> devList, CommonFileIO.pPathFileInfo pathInfo, ref LocalData data)
        {
            InitializeComponent();
            this.devList = devList;
            this.pathInfo = pathInfo;
            this.currentData = data;

            // Items are added in list order, so item i stands for pSubNetList[i]. The text shows
            // the ID with the BBR and field device counts, e.g. "3 (BBR 2, Field Device 40)".
            foreach (CommonFileIO.pSubNetInfo net in pathInfo.pSubNetList)
            {
                checkedListBoxNetwork.Items.Add(string.Format("{0} (BBR {1}, Field Device {2})",
                    net.SubnetInfo.SubnetID, net.BBRList.Count, net.FieldDevList.Count), true);
            }
            // Same scheme for areas: item i stands for pAreaList[i] and shows the area name with
            // its network ID.
            foreach (CommonFileIO.pAreaInfo area in pathInfo.pAreaList)
            {
                checkedListBoxArea.Items.Add(string.Format("{0} (Network ID {1})",
                    area.AreaInfor.AreaName, area.AreaInfor.SubnetID), true);
            }
            labelDevNum.Text = string.Format("Devices in file: {0}", devList.Count);
        }

        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            // Tool limits for the networks and areas that would be added.
            int newSubnetNum = 0;
            int newAreaNum = 0;
            // A checked network counts as new only if no project network has its ID. E.g. with
            // project networks 1 and 2 and checked file networks 2 and 5, newSubnetNum is 1,
            // because network 2 is updated rather than added.
            for (int i = 0; i < pathInfo.pSubNetList.Count; i++)
            {
                if (checkedListBoxNetwork.GetItemChecked(i) && GetSubnet(pathInfo.pSubNetList[i].SubnetInfo.SubnetID) == null)
                {
                    newSubnetNum++;
                }
            }
            // Areas are matched by name, so a checked area whose name already exists replaces that
            // area and does not count against the limit.
            for (int i = 0; i < pathInfo.pAreaList.Count; i++)
            {
                if (checkedListBoxArea.GetItemChecked(i) && AreaFunc.GetAreaByName(pathInfo.pAreaList[i].AreaInfor.AreaName, currentData) == null)
                {
                    newAreaNum++;
                }
            }
            int errorCode = ToolAndSysNumCheckFunc.CheckSubnetToolNum(currentData.ISANetwork.SubnetList.Count, newSubnetNum);
            // The area limit is checked only when the network limit passed, so the warning names
            // the first limit broken.
            if (errorCode == 0)
            {
                errorCode = ToolAndSysNumCheckFunc.CheckAreaToolNum(currentData.GraphicEditor.AreaList.Count, newAreaNum);
            }
            if (errorCode != 0)
            {
                // DialogResult stays unset, so the dialog stays open and the user can uncheck
                // items and press OK again.
                YFGWMessageBox.Show(MessageType.Warning, CFGErrorHandler.GetErrorString(errorCode));
                return;
            }

            // Checked networks and then checked areas are written in file order. A second file
            // network with the same ID merges into the network the first one added or updated.
            for (int i = 0; i < pathInfo.pSubNetList.Count; i++)
            {
                if (checkedListBoxNetwork.GetItemChecked(i))
                {
                    ImportSubnet(pathInfo.pSubNetList[i]);
                }
            }
            for (int i = 0; i < pathInfo.pAreaList.Count; i++)
            {
                if (checkedListBoxArea.GetItemChecked(i))
                {
                    ImportArea(pathInfo.pAreaList[i]);
                }
            }
            // Reached only after every checked item was imported, so OK always means the import
            // ran.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Linear search by network ID that returns the first match, or null, which the callers
        /// read as "not in the project".
        /// </summary>
        private Subnet GetSubnet(ushort subnetID)
        {
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                if (subnet.SubnetInfor.SubnetID == subnetID)
                {
                    return subnet;
                }
            }
            return null;
        }

        private void ImportSubnet(CommonFileIO.pSubNetInfo net)
        {
            Subnet subnet = GetSubnet(net.SubnetInfo.SubnetID);
            // An unknown ID becomes a new network that takes only the ID and current band index
            // from the file; its other settings keep the values new Subnet() gives them.
            if (subnet == null)
            {
                subnet = new Subnet();
                subnet.SubnetInfor.SubnetID = net.SubnetInfo.SubnetID;
                subnet.SubnetInfor.CurrentBandIndex = net.SubnetInfo.CurrentBandIndex;
                currentData.ISANetwork.SubnetList.Add(subnet);
            }

            // BBRs are matched by tag, and existing ones are left untouched. A new BBR takes its
            // model from the file, but its IP address comes from IPAndMaskFunc working on
            // currentData, not from the file.
            foreach (CommonFileIO.pSubNetInfo.BBR pBBR in net.BBRList)
            {
                if (subnet.BBRList.Exists(b => b.BBRTag == pBBR.BBRTag))
                {
                    continue;
                }
                Subnet.BBR bbr = new Subnet.BBR();
                bbr.BBRTag = pBBR.BBRTag;
                bbr.ModelType = (CFGModelTypes)pBBR.ModelType;
                bbr.IPAddr = IPAndMaskFunc.GetIpAddrForBBR(currentData);
                subnet.BBRList.Add(bbr);
            }

            foreach (CommonFileIO.pSubNetInfo.FieldDev pDev in net.FieldDevList)
            {
                // Field devices are matched by tag. An existing device keeps its object and gets
                // its role, group flag and parent tags overwritten. Devices that are in the
                // project but not in the file stay.
                Subnet.FieldDev dev = subnet.FieldDevList.Find(d => d.DevTag == pDev.DevTag);
                if (dev == null)
                {
                    dev = new Subnet.FieldDev();
                    dev.DevTag = pDev.DevTag;
                    subnet.FieldDevList.Add(dev);
                }
                dev.DevRole = (CFGFieldDevRoles)pDev.DevRole;
                dev.IsBelongToSomeGroup = pDev.IsBelongToSomeGroup;
                dev.PrimaryParentTag = pDev.PrimaryParentTag;
                dev.SecondaryParentTag = pDev.SecondaryParentTag;
            }

            // Groups are not merged: this network's group list is emptied and rebuilt from the
            // file, and members are carried by tag only.
            subnet.GroupDevList.Clear();
            foreach (CommonFileIO.pSubNetInfo.GroupDev pGroup in net.GroupDevList)
            {
                Subnet.GroupDev group = new Subnet.GroupDev();
                group.GroupID = pGroup.GroupID;
                group.PrimaryParentTag = pGroup.PrimaryParentTag;
                group.SecondaryParentTag = pGroup.SecondaryParentTag;
                foreach (CommonFileIO.pSubNetInfo.FieldDevDataForGroup pMember in pGroup.FieldDevList)
                {
                    Subnet.FieldDevDataForGroup member = new Subnet.FieldDevDataForGroup();
                    member.DevTag = pMember.DevTag;
                    group.FieldDevList.Add(member);
                }
                subnet.GroupDevList.Add(group);
            }

            // The network ID is recorded once, whether the network was added or updated. The
            // Contains check keeps repeated imports from adding it twice.
            if (!currentData.ParameterFor410Commond.ChangedSubnetIDList.Contains(subnet.SubnetInfor.SubnetID))
            {
                currentData.ParameterFor410Commond.ChangedSubnetIDList.Add(subnet.SubnetInfor.SubnetID);
            }
        }

        private void ImportArea(CommonFileIO.pAreaInfo pArea)
        {
            // An existing area keeps its object but has its icon and comment lists emptied, so
            // afterwards it holds only what the file has. A new area is appended to AreaList.
            Area area = AreaFunc.GetAreaByName(pArea.AreaInfor.AreaName, currentData);
            if (area == null)
            {
                area = new Area();
                currentData.GraphicEditor.AreaList.Add(area);
            }
            else
            {
                area.BBRList.Clear();
                area.FieldDevList.Clear();
                area.GroupDevList.Clear();
                area.CommentList.Clear();
            }
            area.AreaInfor.AreaName = pArea.AreaInfor.AreaName;
            area.AreaInfor.SubnetID = pArea.AreaInfor.SubnetID;
            area.AreaInfor.Description = pArea.AreaInfor.Description;
            area.AreaInfor.BackgroundImageName = pArea.AreaInfor.BackgroundImageName;
            area.AreaInfor.ByteArrayForBackgroundImage = pArea.AreaInfor.ImageByteBuf;

            CopyIcons(pArea.BBRList, area.BBRList);
            CopyIcons(pArea.FieldDevList, area.FieldDevList);
            CopyIcons(pArea.GroupDevList, area.GroupDevList);
            foreach (CommonFileIO.pAreaInfo.pComment pComment in pArea.CommentList)
            {
                Area.Comment comment = new Area.Comment();
                comment.LocationX = pComment.LocationX;
                comment.LocationY = pComment.LocationY;
                // The cast keeps only the low 8 bits in an unchecked context, e.g. 300 becomes 44.
                comment.FontSize = (byte)pComment.FontSize;
                comment.FontColorIndex = pComment.FontColorIndex;
                comment.Text = pComment.Text;
                area.CommentList.Add(comment);
            }
        }

        /// <summary>
        /// Appends one new icon per file icon, copying the tag and position. ImportArea clears the
        /// target list of an existing area first, so icons are not doubled.
        /// </summary>
        private static void CopyIcons(List<CommonFileIO.pAreaInfo.pIconInfor> from, List<Area.IconInfor> to)
        {
            foreach (CommonFileIO.pAreaInfo.pIconInfor pIcon in from)
            {
                Area.IconInfor icon = new Area.IconInfor();
                icon.DevTag = pIcon.DevTag;
                icon.LocationX = pIcon.LocationX;
                icon.LocationY = pIcon.LocationY;
                to.Add(icon);
            }
        }
    }
}
