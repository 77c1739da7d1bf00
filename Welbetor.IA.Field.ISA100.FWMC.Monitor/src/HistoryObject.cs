/*
 * Serializable settings for a history overview: a begin and end time, a publication-quality flag,
 * default and advanced alert thresholds, and per-entry overview data in a list that starts empty.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    [Serializable]
    public class HistoryOverviewData
    {
        public DateTime BeginTime;
        public DateTime EndTime;
        public Boolean IsMntPubQuality;
        public AlertThreshold DefaultAlert = new AlertThreshold();
        public AlertThreshold AdvancedAlert = new AlertThreshold();
        public List<HistOverviewDataForOne> OverviewHistList = new List<HistOverviewDataForOne>();
    }

    /// <summary>
    /// Each limit is paired with a Boolean that switches it on; RSSI is signed, the other limits
    /// unsigned.
    /// </summary>
    [Serializable]
    public class AlertThreshold
    {
        public Boolean PublicationLossEnabled;
        public UInt16 PublicationLoss;
        public Boolean IntervalEnabled;
        public Byte Interval;
        public Boolean LatencyEnabled;
        public Byte Latency;
        public Boolean PEREnabled;
        public Byte PER;
        public Boolean RSSIEnabled;
        public Int16 RSSI;
    }
}
