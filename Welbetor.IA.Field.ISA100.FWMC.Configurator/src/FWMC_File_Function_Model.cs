/*
 * Assigns each selected IO device a primary and a secondary parent, chosen among routers and
 * backbone routers by Manhattan distance on the area layout, while capping how many IO devices a
 * router carries. GenerateRouteForIODev drives the work: Initialize copies the area's routers into
 * RouterDevInfo entries and counts the load already on them, CalculateDistance builds one
 * DevDistanceInfo per device with its distance lists sorted nearest first, and SetParentRouter
 * picks the parents and adds the device to those routers' counts. Devices farthest from their
 * nearest backbone router are handled first, so they get first claim on router capacity. The two
 * IComparable classes exist so List.Sort can order entries by distance.
 */
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Working copy of a router that also holds its load, the summed IncludedDevNum of the IO
    /// devices that use it as primary or secondary parent.
    /// </summary>
    public class RouterDevInfo : DevIconInfo
    {
        private int linkedIODevNum;
        public int LinkedIODevNum
        {
            get { return linkedIODevNum; }
            set { linkedIODevNum = value; }
        }

        public RouterDevInfo()
            : base()
        {
            LinkedIODevNum = 0;
        }

        public RouterDevInfo(int num)
            : base()
        {
            LinkedIODevNum = num;
        }
    }

    /// <summary>
    /// One candidate parent for an IO device and its Manhattan distance from that device.
    /// </summary>
    public class DestDevDistance : System.IComparable
    {
        private string destDevTag;
        public string DestDevTag
        {
            get { return destDevTag; }
            set { destDevTag = value; }
        }

        private float distance;
        public float Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        public DestDevDistance()
        {
            distance = 0;
        }

        /// <summary>
        /// Orders by distance only, so equal distances compare as 0. If obj is null or of another
        /// type, the cast or field access throws, the exception is caught, and 0 is returned.
        /// </summary>
        public int CompareTo(object obj)
        {
            int rtnVal = 0;
            try
            {
                DestDevDistance temp = (DestDevDistance)obj;
                if (this.distance > temp.distance)
                {
                    rtnVal = 1;
                }
                else if (this.distance < temp.distance)
                {
                    rtnVal = -1;
                }
            }
            catch { }

            return rtnVal;
        }
    }

    /// <summary>
    /// Distances from one IO device to every backbone router and router, plus a copy of the nearest
    /// backbone router entry.
    /// </summary>
    public class DevDistanceInfo : System.IComparable
    {
        private string devTag;
        public string DevTag
        {
            get { return devTag; }
            set { devTag = value; }
        }

        /// <summary>
        /// Keeps distance 0 and a null tag when the area has no backbone router, so such devices
        /// sort first and are routed last.
        /// </summary>
        private DestDevDistance BBRShortestDist = new DestDevDistance();
        public DestDevDistance ShortestDist
        {
            get { return BBRShortestDist; }
            set { BBRShortestDist = value; }
        }

        /// <summary>
        /// After CalculateDistance both lists are in ascending distance order, and SetParentRouter
        /// relies on that order.
        /// </summary>
        public List<DestDevDistance> BBRDisList = new List<DestDevDistance>();
        public List<DestDevDistance> RTDisList = new List<DestDevDistance>();

        public DevDistanceInfo()
        {

        }

        /// <summary>
        /// Sorts devices by nearest backbone router distance and handles a bad argument the same
        /// way DestDevDistance.CompareTo does.
        /// </summary>
        public int CompareTo(object obj)
        {
            int rtnVal = 0;
            try
            {
                DevDistanceInfo temp = (DevDistanceInfo)obj;
                if (this.BBRShortestDist.Distance > temp.BBRShortestDist.Distance)
                {
                    rtnVal = 1;
                }
                else if (this.BBRShortestDist.Distance < temp.BBRShortestDist.Distance)
                {
                    rtnVal = -1;
                }
            }
            catch { }

            return rtnVal;
        }
    }

    public class AutoPath
    {
        /// <summary>
        /// Rebuilt by Initialize on every run, so results from an earlier area never carry over.
        /// </summary>
        private List<DevDistanceInfo> DevDistList = new List<DevDistanceInfo>();
        /// <summary>
        /// Built in the same order as area.RTDevList, which lets InitRouterLinkedIONum index it by
        /// a router's position in that list.
        /// </summary>
        private List<RouterDevInfo> RtDevList = new List<RouterDevInfo>();
        /// <summary>
        /// A router takes a new device only while its count is below 15. The whole IncludedDevNum
        /// is added afterwards, so a router at 14 that gets a device with IncludedDevNum 3 ends at
        /// 17.
        /// </summary>
        private static int MaxLinkedDevNum = 15;

        /// <summary>
        /// Returns false as soon as one device gets no parent at all. Devices already handled keep
        /// their new parents and counts, and later devices are left untouched.
        /// </summary>
        public bool GenerateRouteForIODev(ref AreaInfo area)
        {
            bool rtnVal = true;

            int index = 0;
            Initialize(ref area);
            CalculateDistance(ref area);

            // Runs from the end of the ascending list, so the device farthest from a backbone
            // router is routed first.
            for (int i = DevDistList.Count - 1; i > -1; i--)
            {
                index = GetIndex(DevDistList[i].DevTag, ref area.SelectedIODevList);
                rtnVal = SetParentRouter(DevDistList[i], ref area.SelectedIODevList, index);
                if (!rtnVal)
                {
                    break;
                }
            }

            return rtnVal;
        }

        private void CalculateDistance(ref AreaInfo area)
        {
            DestDevDistance RTDis;
            foreach (IODevInfo IODev in area.SelectedIODevList)
            {
                DevDistanceInfo DevDis = new DevDistanceInfo();
                DevDis.DevTag = IODev.DevTag;

                foreach (DevIconInfo BBR in area.BBRDevList)
                {
                    RTDis = new DestDevDistance();
                    RTDis.DestDevTag = BBR.DevTag;
                    // Manhattan distance: an IO device at (10,10) and a backbone router at (40,14)
                    // are 30 + 4 = 34 apart.
                    RTDis.Distance = System.Math.Abs(IODev.LocationX - BBR.LocationX) + System.Math.Abs(IODev.LocationY - BBR.LocationY);
                    DevDis.BBRDisList.Add(RTDis);
                }

                foreach (DevIconInfo RT in area.RTDevList)
                {
                    RTDis = new DestDevDistance();
                    RTDis.DestDevTag = RT.DevTag;
                    RTDis.Distance = System.Math.Abs(IODev.LocationX - RT.LocationX) + System.Math.Abs(IODev.LocationY - RT.LocationY);
                    DevDis.RTDisList.Add(RTDis);
                }
                DevDistList.Add(DevDis);
            }

            foreach (DevDistanceInfo DevDis in DevDistList)
            {
                DevDis.RTDisList.Sort();
                DevDis.BBRDisList.Sort();

                // With no backbone routers, ShortestDist keeps its default distance of 0.
                if (0 < DevDis.BBRDisList.Count)
                {
                    DevDis.ShortestDist.DestDevTag = DevDis.BBRDisList[0].DestDevTag;
                    DevDis.ShortestDist.Distance = DevDis.BBRDisList[0].Distance;
                }
            }

            DevDistList.Sort();
        }

        /// <summary>
        /// Takes the nearest router that still has room, then lets the nearest backbone router
        /// replace it only when strictly closer. The secondary parent is chosen the same way while
        /// skipping the primary's tag. Example: routers at 6 and 20 and a backbone router at 30
        /// give primary 6 and secondary 20. With the backbone router at 5 instead, the primary
        /// becomes the backbone router and the secondary the router at 6.
        /// </summary>
        private bool SetParentRouter(DevDistanceInfo devDisInfo, ref List<IODevInfo> SelectedIODevList, int index)
        {
            bool rtnVal = false;
            DestDevDistance RTDis = null;

            // Set Primary device.
            SelectedIODevList[index].PrimaryDevTag = "";
            // Both tags are cleared first, so a device that finds no candidate ends with empty
            // tags and the method returns false.
            SelectedIODevList[index].SecondlyDevTag = "";
            foreach (DestDevDistance RTShort in devDisInfo.RTDisList)
            {
                // A tag that is not in RtDevList returns -1 here, which is below the cap, so it
                // counts as having room.
                if (GetRTLinkedDevNum(RTShort.DestDevTag, ref RtDevList) < MaxLinkedDevNum)
                {
                    SelectedIODevList[index].PrimaryDevTag = RTShort.DestDevTag;
                    RTDis = RTShort;
                    break;
                }
            }

            foreach (DestDevDistance BBRShort in devDisInfo.BBRDisList)
            {
                if ((null == RTDis) || (BBRShort.Distance < RTDis.Distance))
                {
                    SelectedIODevList[index].PrimaryDevTag = BBRShort.DestDevTag;
                }
                // Breaks unconditionally, so only the nearest backbone router is ever weighed
                // against the chosen router.
                break;
            }

            // Set Secondly device.
            RTDis = null;
            foreach (DestDevDistance RTShort in devDisInfo.RTDisList)
            {
                if ((SelectedIODevList[index].PrimaryDevTag != RTShort.DestDevTag) &&
                    (GetRTLinkedDevNum(RTShort.DestDevTag, ref RtDevList) < MaxLinkedDevNum))
                {
                    SelectedIODevList[index].SecondlyDevTag = RTShort.DestDevTag;
                    RTDis = RTShort;
                    break;
                }
            }

            // Skips a backbone router that is already the primary, then weighs only the first
            // other one.
            foreach (DestDevDistance BBRShort in devDisInfo.BBRDisList)
            {
                if (SelectedIODevList[index].PrimaryDevTag != BBRShort.DestDevTag)
                {
                    if ((null == RTDis) || (BBRShort.Distance < RTDis.Distance))
                    {
                        SelectedIODevList[index].SecondlyDevTag = BBRShort.DestDevTag;
                    }
                    break;
                }
            }

            // The routers chosen count this device, as InitRouterLinkedIONum counts the others.
            foreach (RouterDevInfo rtInfo in RtDevList)
            {
                // Only routers are counted, so backbone routers chosen as parents carry no load
                // limit.
                if ((rtInfo.DevTag == SelectedIODevList[index].PrimaryDevTag) || (rtInfo.DevTag == SelectedIODevList[index].SecondlyDevTag))
                {
                    rtInfo.LinkedIODevNum += SelectedIODevList[index].IncludedDevNum;
                }
            }

            if ((SelectedIODevList[index].PrimaryDevTag != "") || (SelectedIODevList[index].SecondlyDevTag != ""))
            {
                rtnVal = true;
            }

            return rtnVal;
        }

        private int GetIndex(string devTag, ref List<IODevInfo> devInfoList)
        {
            int index = -1;
            for (int i = 0; i < devInfoList.Count; i++)
            {
                if (devInfoList[i].DevTag == devTag)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Returns the current load of the router with this tag, or -1 when no router has it.
        /// </summary>
        private int GetRTLinkedDevNum(string devTag, ref List<RouterDevInfo> RtDevList)
        {
            int linkedDevNum = -1;
            foreach (RouterDevInfo rtInfo in RtDevList)
            {
                if (rtInfo.DevTag == devTag)
                {
                    linkedDevNum = rtInfo.LinkedIODevNum;
                    break;
                }
            }

            return linkedDevNum;
        }

        /// <summary>
        /// Counts every device in area.IODevList already linked to a router as primary or
        /// secondary. A device linked both ways to the same router is added once.
        /// </summary>
        private void InitRouterLinkedIONum(ref AreaInfo area)
        {
            foreach (IODevInfo IODev in area.IODevList)
            {
                foreach (DevIconInfo RT in area.RTDevList)
                {
                    if ((IODev.PrimaryDevTag == RT.DevTag) || (IODev.SecondlyDevTag == RT.DevTag))
                    {
                        // Count IO dev number
                        RtDevList[area.RTDevList.IndexOf(RT)].LinkedIODevNum += IODev.IncludedDevNum;
                    }
                }
            }
        }

        /// <summary>
        /// Must run before CalculateDistance and SetParentRouter, because both lists are cleared
        /// here and the load counts are rebuilt.
        /// </summary>
        private void Initialize(ref AreaInfo area)
        {
            DevDistList.Clear();
            RtDevList.Clear();

            RouterDevInfo rtInfo;
            foreach (DevIconInfo DevIcon in area.RTDevList)
            {
                rtInfo = new RouterDevInfo();
                rtInfo.DevTag = DevIcon.DevTag;
                rtInfo.LocationX = DevIcon.LocationX;
                rtInfo.LocationY = DevIcon.LocationY;
                rtInfo.PrimaryDevTag = DevIcon.PrimaryDevTag;
                rtInfo.SecondlyDevTag = DevIcon.SecondlyDevTag;

                RtDevList.Add(rtInfo);
            }

            InitRouterLinkedIONum(ref area);
        }
    }

}
