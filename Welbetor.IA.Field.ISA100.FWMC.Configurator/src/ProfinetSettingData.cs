/*
 * Serializable PROFINET settings: an option flag, a port, and a list of parameter entries, each
 * with a name, type, slot and subslot, a custom flag, a mapped flag and a database index.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    [Serializable]
    public class ProfinetSettingData
    {
        #region DataStructure

        [Serializable]
        public class ProfinetParamData
        {
            public string ParameterName;
            public ProfinetParamType ParameterType;
            public bool CustomFlag;
            public UInt16 SlotNo;
            public UInt16 SubSlotNo;

            public bool Mapped;
            /// <summary>
            /// 当前数据对应数据库中的Index
            /// </summary>
            public int indexForDB = 0;
        }
        #endregion
        #region Propertys
        public bool ProfinetOption;
        public ProfinetPort Port;

        /// <summary>
        /// Created empty rather than null, so callers can add entries directly.
        /// </summary>
        public List<ProfinetParamData> ParameterList = new List<ProfinetParamData>();
        #endregion
    }
}
