/*
 * Serializable sampling configuration. It holds lists of CF file records, CF objects and setting
 * objects. Each setting object identifies a device by tag, vendor, model and revisions and carries
 * publication, stale-limit, update-policy and retry settings plus its own list of object/attribute
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    [Serializable]
    public class SamplingConfigurationSettingData
    {
        #region DataStructure

        [Serializable]
        public class ParameterData
        {
            public UInt16 ObjectID;
            public UInt16 nAttrID;

            /// <summary>
            /// 当前数据对应数据库中的Index
            /// </summary>
            public int indexForDB = 0;
        }

        [Serializable]
        public class SettingObjectData
        {
            public string DevTag;
            public string CF_Vendor;
            public string CF_Model;
            public UInt16 nDevRev;
            public byte nCfRev;
            public UInt16 nTSAPID;
            public UInt16 ObjectID;
            /// <summary>
            /// New setting objects start with PublicationPeriod 10, a signed 16-bit value, and
            /// StaleLimit 100.
            /// </summary>
            public Int16 PublicationPeriod = 10;
            public byte StaleLimit = 100;

            public CFGSamplingDataUpdatePolicy UpdatePolicy;
            public CFGSamplingDataRetryMode RetryMode;

            /// <summary>
            /// Each setting object owns its own parameter list, created empty with the object.
            /// </summary>
            public List<ParameterData> ParameterList = new List<ParameterData>();

            /// <summary>
            /// 当前数据对应数据库中的Index
            /// </summary>
            public int indexForDB = 0;
        }
        #endregion
        #region Propertys
        public List<cfFiles> CFFileInforList = new List<cfFiles>();
        public List<cfObjsForDB> CFFileObjectList = new List<cfObjsForDB>();
        public List<SettingObjectData> SettingObjectList = new List<SettingObjectData>();
        #endregion
    }
}
