/*
 * Serializable model of one subnet: its settings record, the BBRs it contains, its field devices
 * and its device groups, all kept in lists created empty with the object. Field and group devices
 * share DevCommonData for the database index and the tags of their primary and secondary parents.
 * A group lists its members by device tag through FieldDevDataForGroup rather than holding
 * FieldDev objects.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    [Serializable]
    public class Subnet
    {
        #region Data Structure

        /// <summary>
        /// 子网数据
        /// </summary>
        [Serializable]
        public class SubnetInforData
        {
            public ushort SubnetID;
            /// <summary>
            /// 当前子网对应数据库中的Index
            /// </summary>
            public int indexForDB = 0;

            public bool PresetJoinkeyEnabled = false;
            public byte ISA100Version;//1:特化子网格式 2:通用子网格式 3:internet 完全兼容通用子网格式 4:我是保留字
            /// <summary>
            /// A new subnet starts with band index 100.
            /// </summary>
            public byte CurrentBandIndex = 100;
            public string Description = "";
        }

        /// <summary>
        /// 子网里BBR数据
        /// </summary>
        [Serializable]
        public class BBR
        {
            /// <summary>
            /// 当前BBR对应数据库中的Index
            /// </summary>
            public int indexForDB = 0;

            public string BBRTag;
            public CFGModelTypes ModelType;
            public byte DuocastGroupIndex = 0;
            /// <summary>
            /// Compared as a uint by GetIpAddrForBBR when it chooses a free address for a new BBR.
            /// </summary>
            public uint IPAddr;
            /// <summary>
            /// A new BBR starts with the default-password flag set.
            /// </summary>
            public bool DefaultPasswordEnabled = true;
            public string Password = "";
        }

        /// <summary>
        /// 现场设备
        /// </summary>
        [Serializable]
        public class DevCommonData
        {
            /// <summary>
            /// 当前设备对应数据库中的Index
            /// </summary>
            public int indexForDB = 0;

            /// <summary>
            /// Both parent tags start as empty strings rather than null, so they can be compared on
            /// freshly created devices.
            /// </summary>
            public string PrimaryParentTag = "";

            public string SecondaryParentTag = "";
        }

        /// <summary>
        /// 现场设备
        /// </summary>
        [Serializable]
        public class FieldDev : DevCommonData
        {
            public string DevTag;

            public bool DuocastEnabled = false;
            public bool NotJoinFlag = false;
            public bool AlertEnabled = false;
            public bool IsBelongToSomeGroup = false;
            public bool IsOTADevorUniqueDev = false;

            /// <summary>
            /// EUI64 and Joinkey are allocated at 8 and 16 bytes for every new FieldDev.
            /// </summary>
            public byte[] EUI64 = new byte[8];
            public byte[] Joinkey = new byte[16];
            public CFGFieldDevRoles DevRole = CFGFieldDevRoles.CFG_FIELDDEVROLE_MVENODE;

            public string ProvisionerName = "";
            public string ProvisioningTime = "";
            public byte StackVersion = 1;//1:ISA100.11a版本 240 2:ISA100.11a版本 255 3:ISA100.11a版本 30000以上
        }

        /// <summary>
        /// 组中现场设备
        /// </summary>
        [Serializable]
        public class GroupDev : DevCommonData
        {
            public byte GroupID = 0;
            /// <summary>
            /// Members are referenced by DevTag, each with its own database index.
            /// </summary>
            public List<FieldDevDataForGroup> FieldDevList = new List<FieldDevDataForGroup>();
        }
        [Serializable]
        public class FieldDevDataForGroup
        {
            /// <summary>
            /// 现场设备Tag
            /// </summary>
            public string DevTag;
            
            /// <summary>
            /// 当前Devfula对应数据库中的Index
            /// </summary>
            public int indexForDB = 0;
        }
         #endregion
        
        #region Propertys

        public SubnetInforData SubnetInfor = new SubnetInforData();

        /// <summary>
        /// 子网里BBR列表
        /// </summary>
        public List<BBR> BBRList = new List<BBR>();

        /// <summary>
        /// 子网里现场设备列表
        /// </summary>
        public List<FieldDev> FieldDevList = new List<FieldDev>();

        /// <summary>
        /// 子网里组中现场设备列表
        /// </summary>
        public List<GroupDev> GroupDevList = new List<GroupDev>();

        #endregion
    }
}
