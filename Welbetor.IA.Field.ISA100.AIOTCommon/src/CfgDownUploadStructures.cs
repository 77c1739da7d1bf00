/*
 * Groups the gateway database tables into sequential Pack = 1 containers, one per download or
 * upload set. Each set marshals as one contiguous block, with its tables back to back in
 * declaration order and no padding between them.
 */
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    // Moved from FWMC.Common's ClassCommon.cs: the configuration sets stand once, here, since this
    // library's socket processor marshals them too.

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CfgDownUploadConcentratorObjects
    {
        public Entity_F_ENT_CONCENTRATOR_OBJECTS_n concentratorObject;
    }

    /// <summary>
    /// The dispersion table comes first in the block, then the CF objects table; swapping the two
    /// fields moves the second table's offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CfgDownUploadDispersionAndCFObjects
    {
        public Entity_F_ENT_DISPERSION_OBJECTS_n dispersionObject;
        public Entity_F_ENT_CF_OBJECTS_n cfObject;
    }

    /// <summary>
    /// The block size is the sum of the seven tables' marshaled sizes, each fixed by its ByValArray
    /// counts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CfgDownUploadEntitySet
    {
        public Entity_F_ENT_ACl_n acl;
        public Entity_F_ENT_HOPPING_PATTERN_n hoppingPattern;
        public Entity_F_ENT_MODBUS_GLOBAL_n modbusGlobal;
        public Entity_F_ENT_HOLDING_REGISTER_n holdingRegister;
        public Entity_F_ENT_CF_FILES_n cfFiles;
        public Entity_F_ENT_PROFI_CONFIG_n profinetConfig;
        public Entity_F_ENT_PROFI_MAPPING_n profinetMapping;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CfgDownUploadInputReg
    {
        public Entity_F_ENT_INPUT_REGISTER_n inputRegister;
    }

    /// <summary>
    /// Reordering these fields changes the offset of every table after the moved one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CfgDownUploadMonShareEntities
    {
        /// <summary>
        /// This table has no HEADER; its record count is its own first field.
        /// </summary>
        public Entity_F_ENT_CONFIG_n config;
        public Entity_F_ENT_ISA_NETWORKS_n isaNetworks;
        public Entity_F_ENT_BBR_n bbr;
        public Entity_F_ENT_DEVICE_n device;
        public Entity_F_ENT_AREA_n area;
        public Entity_F_ENT_AREA_BBR_OBJECTS_n areaBBRObjects;
        public Entity_F_ENT_AREA_OBJECTS_n areaObjects;
        public Entity_F_ENT_AREA_COMMENTS_n areaComments;
        public Entity_F_ENT_AREA_GROUPS_n areaGroup;
        public Entity_F_ENT_AREA_GROUPMEMBER_n areaGroupMember;
    }
}
