using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class GraphicCommonMethod
    {
        /// <summary>
        /// Statuses of the lines from a field device, field router or device group node to its
        /// primary and secondary parent router. Other nodes, and nodes with no data, keep the
        /// statuses passed in.
        /// </summary>
        private static void GetPrimaryAndSecondaryConnectionLineStatus(ISA100GraphNode node, LocalData currentData, ref ConnectionLineStatus primaryStat, ref ConnectionLineStatus secondaryStat)
        {
            if (node.ISA100NodeType == NodeType.FieldDev || node.ISA100NodeType == NodeType.FieldRouter)
            {
                FieldDevData dev = GetFieldDevByTag(node.ISA100NodeName, currentData);
                if (dev != null)
                {
                    primaryStat = StatusJudge.DevConnectionStatusJudge(dev, true);
                    secondaryStat = StatusJudge.DevConnectionStatusJudge(dev, false);
                }
            }
            else if (node.ISA100NodeType == NodeType.GroupDev)
            {
                GroupDevData groupDev = GetGroupDevByTag(node.ISA100NodeName, currentData);
                if (groupDev != null)
                {
                    primaryStat = StatusJudge.GroupConnectionStatusJudge(groupDev, true, currentData);
                    secondaryStat = StatusJudge.GroupConnectionStatusJudge(groupDev, false, currentData);
                }
            }
        }

        /// <summary>
        /// Status of a backbone router's time-sync line to its sync master: Warning when the sync
        /// RSSI or PER is in alert, otherwise Normal.
        /// </summary>
        private static void GetBBRTimeSyneLineStatus(BBRData bbrData, ref ConnectionLineStatus stat)
        {
            if (bbrData.General.SyncRSSIAlertFlag == MNTAlertTypes.Alert || bbrData.General.SyncPERAlertFlag == MNTAlertTypes.Alert)
            {
                stat = ConnectionLineStatus.Warning;
            }
            else
            {
                stat = ConnectionLineStatus.Normal;
            }
        }
    }
}
