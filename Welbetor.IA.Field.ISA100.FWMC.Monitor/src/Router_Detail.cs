using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

/// <summary>
/// Properties window of a primary or secondary route line of the graphic viewer. The line runs
/// from a field device or a device group (start node) to its parent router (end node). The list
/// shows the route values of each device on the line: the device itself, or every member of the
/// group.
/// </summary>
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class Router_Detail : Form
    {
        private ISA100ConnectionLine line;
        private LocalData currentData;

        public Router_Detail(ISA100ConnectionLine line, LocalData currentData)
        {
            InitializeComponent();
            this.line = line;
            this.currentData = currentData;
            Update(this.line, this.currentData);
        }

        private void Update(ISA100ConnectionLine line, LocalData currentData)
        {
            textBoxDeviceTag.Text = line.StartNode.ISA100NodeName;
            textBoxRouterTag.Text = line.EndNode.ISA100NodeName;
            textBoxRoute.Text = line.ConnectionLineType.ToString();

            List<string> devTagList = new List<string>();
            if (line.StartNode.ISA100NodeType == NodeType.GroupDev)
            {
                GroupDevData group = GraphicCommonMethod.GetGroupDevByTag(line.StartNode.ISA100NodeName, currentData);
                if (group != null)
                {
                    devTagList.AddRange(group.FieldDevList);
                }
            }
            else
            {
                devTagList.Add(line.StartNode.ISA100NodeName);
            }

            listViewRoute.BeginUpdate();
            listViewRoute.Items.Clear();
            foreach (string devTag in devTagList)
            {
                FieldDevData dev = GraphicCommonMethod.GetFieldDevByTag(devTag, currentData);
                if (dev == null)
                {
                    continue;
                }
                FieldDevData.RouteInfoData route = dev.PrimaryStatus;
                if (line.ConnectionLineType == ConnectionLineType.Secondary)
                {
                    route = dev.SecondaryStatus;
                }
                listViewRoute.Items.Add(new ListViewItem(GetRouteTexts(dev, route)));
            }
            listViewRoute.EndUpdate();
        }

        /// <summary>
        /// Device tag, RSSI, PER and RSQI of one route. Values are dashed as in the field device
        /// properties: all of them when the device is disconnected or the route has no router,
        /// RSSI -192 and PER 255 when not measurable.
        /// </summary>
        private static string[] GetRouteTexts(FieldDevData dev, FieldDevData.RouteInfoData route)
        {
            string rssi = YFGWStr.ToMNTStr(route.RSSI, StrType.RSSI);
            string per = YFGWStr.ToMNTStr(route.PER, StrType.PER);
            string rsqi = route.RSQI.ToString();
            if ((StatusJudge.JoinStatusJudge(dev.General.JoinStatus) == "Disconnected") || (route.RouterTag == ""))
            {
                rssi = "-";
                per = "-";
                rsqi = "-";
            }
            if (route.RSSI == AppConst.UnmeasurableRSSIValue)
            {
                rssi = "-";
            }
            if (route.PER == AppConst.UnmeasurablePERValue)
            {
                per = "-";
            }
            return new string[] { dev.General.DevTag, rssi, per, rsqi };
        }
    }
}
