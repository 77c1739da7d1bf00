using System;

using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Define Profinet input or output paramter for display
    /// </summary>
    public class ProfinetParamForDisplay
    {
        /// <summary>
        /// whether this parameter is mapped
        /// </summary>
        public bool Mapped;
        /// <summary>
        /// profinet parameter name
        /// </summary>
        public string ParaName;
        /// <summary>
        /// paramter type
        /// </summary>
        public CFGSamplingDataType DataType;
        /// <summary>
        /// the data length
        /// </summary>
        public Int16 SlotSize;
        /// <summary>
        /// whether it is a user-defined parameter
        /// </summary>
        public Boolean CustomFlag;
        /// <summary>
        /// slot number
        /// </summary>
        public String SlotNo;
        /// <summary>
        /// subslot number
        /// </summary>
        public String SubSlotNo;
        /// <summary>
        /// profinet para type
        /// </summary>
        public ProfinetParamType ParaType;

    }
}
