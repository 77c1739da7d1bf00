using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Area map: edits the router at the end of a primary or secondary path. OK stores it as
    /// the start device's (or group's, and its members') parent.
    /// </summary>
    public partial class AreaPathSettingWnd : Form
    {
        private Subnet.DevCommonData currentDev;

        private Subnet currentSubnet;

        private ConnectionLineType lineType;

        private NodeType startNodeType;

        private LocalData currentData;

        /// <param name="dev">field device or group the path starts at</param>
        /// <param name="subnet">network of the area</param>
        /// <param name="startTag">tag (or group name) of the start</param>
        /// <param name="endTag">router the path now ends at</param>
        /// <param name="lineType">primary or secondary path</param>
        /// <param name="startNodeType">kind of the start icon</param>
        /// <param name="currentData">project data</param>
        public AreaPathSettingWnd(Subnet.DevCommonData dev, Subnet subnet, string startTag, string endTag, ConnectionLineType lineType, NodeType startNodeType, LocalData currentData)
        {
            InitializeComponent();
            this.currentDev = dev;
            this.currentSubnet = subnet;
            this.lineType = lineType;
            this.startNodeType = startNodeType;
            this.currentData = currentData;

            textBoxStart.Text = startTag;
            textBoxPathType.Text = (lineType == ConnectionLineType.PrimaryRoute) ? "Primary" : "Secondary";

            // Paths end on a BBR or a routing device, never on the start itself.
            List<string> list = new List<string>();
            foreach (Subnet.BBR bbr in subnet.BBRList)
            {
                list.Add(bbr.BBRTag);
            }
            foreach (Subnet.FieldDev fieldDev in subnet.FieldDevList)
            {
                if ((fieldDev.DevRole == CFGFieldDevRoles.Router || fieldDev.DevRole == CFGFieldDevRoles.RouterIO) && fieldDev.DevTag != startTag)
                {
                    list.Add(fieldDev.DevTag);
                }
            }
            StringFunc.SortForStringList(ref list);
            foreach (string tag in list)
            {
                comboBoxEnd.Items.Add(tag);
            }
            comboBoxEnd.SelectedItem = endTag;
        }

        /// <summary>
        /// The end can't be the router of the other path (409).
        /// </summary>
        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            if (comboBoxEnd.SelectedItem == null || currentDev == null)
            {
                return;
            }
            string endTag = (string)comboBoxEnd.SelectedItem;
            string otherTag = (lineType == ConnectionLineType.PrimaryRoute) ? currentDev.SecondaryParentTag : currentDev.PrimaryParentTag;
            if (endTag == otherTag)
            {
                warningIconEnd.Set(409);
                return;
            }

            SetParent(currentDev, endTag);
            // A group's route is also written to each member field device.
            Subnet.GroupDev group = currentDev as Subnet.GroupDev;
            if (startNodeType == NodeType.GROUP && group != null)
            {
                foreach (Subnet.FieldDevDataForGroup member in group.FieldDevList)
                {
                    foreach (Subnet.FieldDev fieldDev in currentSubnet.FieldDevList)
                    {
                        if (fieldDev.DevTag == member.DevTag)
                        {
                            SetParent(fieldDev, endTag);
                        }
                    }
                }
            }
            if (!currentData.ParameterFor410Commond.ChangedSubnetIDList.Contains(currentSubnet.SubnetInfor.SubnetID))
            {
                currentData.ParameterFor410Commond.ChangedSubnetIDList.Add(currentSubnet.SubnetInfor.SubnetID);
            }
            DialogResult = DialogResult.OK;
        }

        private void SetParent(Subnet.DevCommonData dev, string endTag)
        {
            if (lineType == ConnectionLineType.PrimaryRoute)
            {
                dev.PrimaryParentTag = endTag;
            }
            else if (lineType == ConnectionLineType.SecondaryRoute)
            {
                dev.SecondaryParentTag = endTag;
            }
        }

        private void OnComboBoxEnd_SelectedIndexChanged(object sender, EventArgs e)
        {
            warningIconEnd.Clear();
        }
    }
}
