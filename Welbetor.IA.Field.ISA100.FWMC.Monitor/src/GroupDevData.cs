/*
 * Serializable group of field devices: a name, a subnet ID, two parent tags and the member devices
 * listed by tag string.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    [Serializable]
    public class GroupDevData
    {
        public System.String GroupName;
        public UInt16 SubnetID;
        public String PrimaryParentTag;
        public String SecondaryParentTag;
        public List<String> FieldDevList = new List<String>();
    }
}
