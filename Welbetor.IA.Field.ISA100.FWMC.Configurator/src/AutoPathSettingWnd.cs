using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Area map, "Auto Path": the chosen IO devices and groups get the nearest routers on the
    /// map as parents (AutoPath). AutoPathSeccess tells the caller to redraw the paths.
    /// </summary>
    public partial class AutoPathSettingWnd : Form
    {
        /// <summary>
        /// True once routes were generated and stored.
        /// </summary>
        public bool AutoPathSeccess = false;

        private AreaInfo currentAreaInfo;

        private LocalData currentData;

        private Area currentArea;

        /// <param name="areaInfo">icons of the map: BBRs, routing devices, IO devices and groups</param>
        /// <param name="currentData">project data</param>
        /// <param name="area">area of the map</param>
        public AutoPathSettingWnd(AreaInfo areaInfo, LocalData currentData, Area area)
        {
            InitializeComponent();
            this.currentAreaInfo = areaInfo;
            this.currentData = currentData;
            this.currentArea = area;

            foreach (IODevInfo ioDev in areaInfo.IODevList)
            {
                checkedListBoxDev.Items.Add(ioDev.DevTag, true);
            }
            checkBoxAllDev.Checked = true;
        }

        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            currentAreaInfo.SelectedIODevList.Clear();
            foreach (IODevInfo ioDev in currentAreaInfo.IODevList)
            {
                if (checkedListBoxDev.CheckedItems.Contains(ioDev.DevTag))
                {
                    currentAreaInfo.SelectedIODevList.Add(ioDev);
                }
            }
            if (currentAreaInfo.SelectedIODevList.Count == 0)
            {
                return;
            }

            AutoPath autoPath = new AutoPath();
            if (!autoPath.GenerateRouteForIODev(ref currentAreaInfo))
            {
                // Some device has no router or BBR within reach; nothing is stored.
                YFGWMessageBox.Show(MessageType.Warning, "No route could be found for every selected device.");
                return;
            }

            Subnet subnet = GetSubnet();
            if (subnet != null)
            {
                foreach (IODevInfo ioDev in currentAreaInfo.SelectedIODevList)
                {
                    StoreRoute(subnet, ioDev);
                }
                if (!currentData.ParameterFor410Commond.ChangedSubnetIDList.Contains(subnet.SubnetInfor.SubnetID))
                {
                    currentData.ParameterFor410Commond.ChangedSubnetIDList.Add(subnet.SubnetInfor.SubnetID);
                }
            }
            AutoPathSeccess = true;
            DialogResult = DialogResult.OK;
        }

        private Subnet GetSubnet()
        {
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                if (subnet.SubnetInfor.SubnetID == currentArea.AreaInfor.SubnetID)
                {
                    return subnet;
                }
            }
            return null;
        }

        /// <summary>
        /// Writes the found parents to the field device, or to the group and each of its members.
        /// </summary>
        private static void StoreRoute(Subnet subnet, IODevInfo ioDev)
        {
            foreach (Subnet.GroupDev group in subnet.GroupDevList)
            {
                if (CommonAlgorithm.GetGroupNameByGroupID(group.GroupID) == ioDev.DevTag)
                {
                    group.PrimaryParentTag = ioDev.PrimaryDevTag;
                    group.SecondaryParentTag = ioDev.SecondlyDevTag;
                    foreach (Subnet.FieldDevDataForGroup member in group.FieldDevList)
                    {
                        SetFieldDevRoute(subnet, member.DevTag, ioDev);
                    }
                    return;
                }
            }
            SetFieldDevRoute(subnet, ioDev.DevTag, ioDev);
        }

        private static void SetFieldDevRoute(Subnet subnet, string devTag, IODevInfo ioDev)
        {
            foreach (Subnet.FieldDev dev in subnet.FieldDevList)
            {
                if (dev.DevTag == devTag)
                {
                    dev.PrimaryParentTag = ioDev.PrimaryDevTag;
                    dev.SecondaryParentTag = ioDev.SecondlyDevTag;
                    return;
                }
            }
        }

        private void OnCheckBoxAllDev_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxDev.Items.Count; i++)
            {
                checkedListBoxDev.SetItemChecked(i, checkBoxAllDev.Checked);
            }
        }
    }
}
