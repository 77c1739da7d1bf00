/*
 * Static lookups and edits over a LocalData instance. Linear scans return the first area matching
 * a name, or the first field or group device matching a tag or ID across all subnets, or null when
 * nothing matches. Other helpers classify a device as primary or secondary, remove a tagged icon
 * from every area, and sort a string list in place.
 */
using System;
using System.Collections.Generic;


namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    class AreaFunc
    {
        public static Area GetAreaByName(string areaName, LocalData data) 
        {
            foreach (Area area in data.GraphicEditor.AreaList) 
            {
                if (area.AreaInfor.AreaName == areaName) return area;
            }
            return null;
        }

        /// <summary>
        /// Returns secondary as soon as any field device in any subnet has a DevTag equal to dev's
        /// PrimaryParentTag or SecondaryParentTag. Only when all subnets are scanned without a
        /// match does it fall through to primary.
        /// </summary>
        public static Common.CFGPrimaryOrSecondaryType GetPrimaryAndSecondaryType(Subnet.FieldDev dev, LocalData data)
        {
            foreach (Subnet subnet in data.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev ldev in subnet.FieldDevList)
                {
                    if ((ldev.DevTag == dev.PrimaryParentTag) || (ldev.DevTag == dev.SecondaryParentTag))
                    {
                        return Common.CFGPrimaryOrSecondaryType.secondary;
                    }
                }
            }
            return Common.CFGPrimaryOrSecondaryType.primary;
        }

        public static Subnet.FieldDev GetFieldDevByTag(string devTag, LocalData data)
        {
            foreach (Subnet subnet in data.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev ldev in subnet.FieldDevList)
                {
                    if (ldev.DevTag == devTag)
                    {
                        return ldev;
                    }
                }
            }
            return null;
        }

        public static Subnet.GroupDev GetGroupDevByID(byte groupID, LocalData data)
        {
            foreach (Subnet subnet in data.ISANetwork.SubnetList)
            {
                foreach (Subnet.GroupDev ldev in subnet.GroupDevList)
                {
                    if (ldev.GroupID == groupID)
                    {
                        return ldev;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Exchange sort in ordinal order, O(n²), done in place. Example: ["b","a","B"] becomes
        /// ["a","b","B"], then ["B","b","a"] at i=0, and ["B","a","b"] at i=1, because 'B' (66)
        /// sorts before 'a' (97).
        /// </summary>
        public static void SortForStringList(ref List<string> stringList) 
        {
            for (int i = 0; i < stringList.Count; i++) 
            {
                for (int j = i + 1; j < stringList.Count; j++) 
                {
                    if (string.Compare(stringList[i], stringList[j], StringComparison.Ordinal) > 0) 
                    {
                        string temp = stringList[i];
                        stringList[i] = stringList[j];
                        stringList[j] = temp;
                    }
                }
            }
        }

        public static void RemoveDevFromArea(string devTag, ref LocalData data)
        {
            foreach (Area area in data.GraphicEditor.AreaList)
            {
                foreach (Area.IconInfor bbrIcon in area.BBRList)
                {
                    if (bbrIcon.DevTag == devTag)
                    {
                        // Removing during foreach works here only because the break leaves the
                        // loop at once; for a List the next MoveNext would throw. At most one
                        // matching icon per list per area is removed.
                        area.BBRList.Remove(bbrIcon);
                        break;
                    }
                }
                foreach (Area.IconInfor bbrIcon in area.FieldDevList)
                {
                    if (bbrIcon.DevTag == devTag)
                    {
                        area.FieldDevList.Remove(bbrIcon);
                        break;
                    }
                }
            }
        }

    }
}
