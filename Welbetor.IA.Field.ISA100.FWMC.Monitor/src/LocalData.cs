using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// The data of local side.
    /// </summary>
    [System.Serializable]
    public class LocalData
    {
        /// <summary>
        /// All areas.
        /// </summary>
        public List<AreaData> AreaList;

        /// <summary>
        /// All YFGWs.
        /// </summary>
        public List<YFGWData> YFGWList;

        /// <summary>
        /// All BBRs.
        /// </summary>
        public List<BBRData> BBRList;

        /// <summary>
        /// All field devices.
        /// </summary>
        public List<FieldDevData> FieldDevList;

        /// <summary>
        /// All groups.
        /// </summary>
        public List<GroupDevData> GroupDevList;

        /// <summary>
        /// All log messages.
        /// </summary>
        public List<LogMsgData> LogViewerList;

        /// <summary>
        /// All devices of the network.
        /// </summary>
        public List<NetworkMgrData> NetworkList;

        public GeneralInforData GeneralInfor;

        public HistoryOverviewData HistOverviewInfo;

        /// <summary>
        /// Every list and record starts empty but non-null, so the filter and lookup methods can
        /// iterate without null checks.
        /// </summary>
        public LocalData()
        {
            this.AreaList = new List<AreaData>();
            this.YFGWList = new List<YFGWData>();
            this.BBRList = new List<BBRData>();
            this.FieldDevList = new List<FieldDevData>();
            this.GroupDevList = new List<GroupDevData>();
            this.LogViewerList = new List<LogMsgData>();
            this.NetworkList = new List<NetworkMgrData>();
            this.GeneralInfor = new GeneralInforData();
            this.HistOverviewInfo = new HistoryOverviewData();
        }

        /// <summary>
        /// Filter the devices on diagram but removed from local's field device list
        /// </summary>
        public void FilterIconOfNotOnlineDev()
        {
            //Filter the field devices in the group existing but removed from local
            for (int i = this.GroupDevList.Count - 1; i >= 0; --i)
            {
                // Both loops run backwards so that removing the current entry does not shift the
                // indexes still to be visited.
                GroupDevData curGr = this.GroupDevList[i];
                for (int j = curGr.FieldDevList.Count - 1; j >= 0; --j)
                {
                    // A device counts as present only when its tag is in FieldDevList, ignoring
                    // case.
                    if (!this.IsDevExistInLocalData(curGr.FieldDevList[j]))
                    {
                        curGr.FieldDevList.Remove(curGr.FieldDevList[j]);
                    }
                }
                // A group whose every member was dropped is removed too, before the area icons are
                // checked.
                if (curGr.FieldDevList.Count == 0)
                {
                    this.GroupDevList.Remove(this.GroupDevList[i]);
                }
            }

            //Filter the field devices/groups in the area and removed from local
            foreach (AreaData area in this.AreaList)
            {
                for (int i = area.FieldIconList.Count - 1; i >= 0; --i)
                {
                    // Field icons are matched by icon name against device tags.
                    if (!this.IsDevExistInLocalData(area.FieldIconList[i].iconName))
                    {
                        area.FieldIconList.Remove(area.FieldIconList[i]);
                    }
                }
                for (int i = area.GroupIconList.Count - 1; i >= 0; --i)
                {
                    if (!this.isGroupExistInLocalData(area.GroupIconList[i].iconName))
                    {
                        area.GroupIconList.Remove(area.GroupIconList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Check if the device is exist in Local data.
        /// </summary>
        /// <param name="devTag">The device tag.</param>
        /// <returns>the check result.</returns>
        public bool IsDevExistInLocalData(string devTag)
        {
            // Linear scan over every device per call, so the filter's cost grows with icons times
            // devices.
            foreach (FieldDevData dev in this.FieldDevList)
            {
                // Case-insensitive compare; a null tag on either side matches only another null.
                if (0 == string.Compare(devTag, dev.General.DevTag, true))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Group names are matched without regard to case.
        /// </summary>
        public bool isGroupExistInLocalData(string grTag)
        {
            foreach (GroupDevData grDev in this.GroupDevList)
            {
                if (0 == string.Compare(grTag, grDev.GroupName, true))
                {
                    return true;
                }
            }
            return false;
        }

        public HistOverviewDataForOne GetHistOverviewDataByTagName(string tagName)
        {
            // Stays null when no entry matches, so callers must check for null.
            HistOverviewDataForOne retData = null;
            foreach (HistOverviewDataForOne item in this.HistOverviewInfo.OverviewHistList)
            {
                // The first case-insensitive match wins; later entries with the same tag are never
                // returned.
                if (0 == string.Compare(item.TagName, tagName, true))
                {
                    retData = item;
                    break;
                }
            }
            return retData;
        }
    }
}
