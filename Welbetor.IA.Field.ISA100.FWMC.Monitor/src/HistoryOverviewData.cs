/*
 * Serializable records carry one device's history overview: its tag, publication period,
 * communication alert, status and power state, plus one record per metric with maximum, average
 * and minimum values and an alert state.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// The data of a device.
    /// </summary>
    [System.Serializable]
    public class HistOverviewDataForOne
    {
        /// <summary>
        /// LocalData.GetHistOverviewDataByTagName finds an entry by comparing this value while
        /// ignoring case, and returns the first match or null.
        /// </summary>
        public string TagName;

        public short PublicationPeriod;

        public CommunicationAlertType CommAlertType;

        public HistoryViewerAlerTypes Status;

        public HistoryViewerAlerTypes PowerState;

        /// <summary>
        /// Each metric record is created along with the object, so a newly constructed instance has
        /// no null sub-records to check before use.
        /// </summary>
        public PubLossInfoDef PubLossInfo = new PubLossInfoDef();

        public IntervalInfoDef IntervalInfo = new IntervalInfoDef();

        public LatencyInfoDef LatencyInfo = new LatencyInfoDef();

        /// <summary>
        /// Primary and secondary use the same record type, so each keeps its own maximum, average,
        /// minimum and state.
        /// </summary>
        public PERInfoDef PrimaryPERInfo = new PERInfoDef();

        public PERInfoDef SecondaryPERInfo = new PERInfoDef();

        public RSSIInfoDef PrimaryRSSIInfo = new RSSIInfoDef();

        public RSSIInfoDef SecondaryRSSIInfo = new RSSIInfoDef();

        public CCABackoffInfoDef CCABackoffInfo = new CCABackoffInfoDef();
    }

    [System.Serializable]
    public class PubLossInfoDef
    {
        public uint PublicationLoss;
        public HistoryViewerAlerTypes PublicationLossState;
    }

    [System.Serializable]
    public class IntervalInfoDef
    {
        public byte MaxInterval;
        public byte AvgInterval;
        public byte MinInterval;
        public HistoryViewerAlerTypes IntervalState;
        public byte StaleLimit;
    }

    [System.Serializable]
    public class LatencyInfoDef
    {
        public byte MaxLatency;
        public byte AvgLatency;
        public byte MinLatency;
        public HistoryViewerAlerTypes LatencyState;
    }

    [System.Serializable]
    public class PERInfoDef
    {
        public byte MaxPER;
        public byte AvgPER;
        public byte MinPER;
        public HistoryViewerAlerTypes PERState;
    }

    [System.Serializable]
    public class RSSIInfoDef
    {
        /// <summary>
        /// Unlike the byte fields of the other metric records, short lets RSSI values be negative.
        /// </summary>
        public short MaxRSSI;
        public short AvgRSSI;
        public short MinRSSI;
        public HistoryViewerAlerTypes RSSIState;
    }

    [System.Serializable]
    public class CCABackoffInfoDef
    {
        public byte MaxCCABackoff;
        public byte AvgCCABackoff;
        public byte MinCCABackoff;
        public HistoryViewerAlerTypes CCABackoffState;
    }
}
