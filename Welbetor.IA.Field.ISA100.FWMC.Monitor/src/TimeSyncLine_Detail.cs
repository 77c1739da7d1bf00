using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

/// <summary>
/// Properties window of a time synchronization line of the graphic viewer. The line runs from a
/// BBR (start node) to the BBR it takes its time from (end node); the values shown are the
/// start BBR's synchronization values.
/// </summary>
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class TimeSyncLine_Detail : Form
    {
        private ISA100ConnectionLine line;
        private LocalData currentData;

        public TimeSyncLine_Detail(ISA100ConnectionLine line, LocalData currentData)
        {
            InitializeComponent();
            this.line = line;
            this.currentData = currentData;
            Update(this.line, this.currentData);
        }

        private void Update(ISA100ConnectionLine line, LocalData currentData)
        {
            textBoxBBRTag.Text = line.StartNode.ISA100NodeName;
            textBoxSyncMasterTag.Text = line.EndNode.ISA100NodeName;

            // A BBR that has left the data since the map was drawn leaves the values empty.
            BBRData bbr = GraphicCommonMethod.GetBBRByTag(line.StartNode.ISA100NodeName, currentData);
            if (bbr != null)
            {
                textBoxNetworkID.Text = bbr.General.NetworkID.ToString();
                SetSyncTexts(bbr, textBoxSyncMasterTag, textBoxSyncRSSI, textBoxSyncPER);
            }
        }

        /// <summary>
        /// Writes a BBR's time synchronization master, RSSI and PER. They are dashed when the BBR
        /// is disconnected or has no master, and RSSI -192 and PER 255 (not measurable) are dashed
        /// as in the field device properties.
        /// </summary>
        public static void SetSyncTexts(BBRData bbr, TextBox masterTag, TextBox rssi, TextBox per)
        {
            if ((StatusJudge.JoinStatusJudge(bbr.General.JoinStatus) == "Disconnected") || (bbr.General.SyncMasterTag == ""))
            {
                masterTag.Text = "-";
                rssi.Text = "-";
                per.Text = "-";
                return;
            }

            masterTag.Text = bbr.General.SyncMasterTag;
            rssi.Text = YFGWStr.ToMNTStr(bbr.General.SyncRSSI, StrType.RSSI);
            per.Text = YFGWStr.ToMNTStr(bbr.General.SyncPER, StrType.PER);
            if (bbr.General.SyncRSSI == AppConst.UnmeasurableRSSIValue)
            {
                rssi.Text = "-";
            }
            if (bbr.General.SyncPER == AppConst.UnmeasurablePERValue)
            {
                per.Text = "-";
            }
        }
    }
}
