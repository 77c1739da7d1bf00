/*
 * Looks up a network ID by tag in a LocalData instance, for either a field device or a backbone
 * router, scanning its list and returning the first match's ID.
 */
using System;


namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public class GUIMethod
    {
        public static UInt16 GetSubnetIDByDevTag(string devTag, LocalData data)
        {
            foreach (FieldDevData dev in data.FieldDevList)
            {
                if (dev.General.DevTag == devTag)
                    return dev.General.NetworkID;
            }
            // Returns 0 when no tag matches, so a missing tag reads the same as a NetworkID of 0.
            return 0;
        }

        public static UInt16 GetSubnetIDByBbrTag(string bbrTag, LocalData data)
        {
            foreach (BBRData data1 in data.BBRList)
            {
                if (data1.General.BBRTag == bbrTag)
                    return data1.General.NetworkID;
            }
            return 0;
        }

    }
}
