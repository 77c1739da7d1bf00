/*
 * Declares a plain value type carrying one Modbus parameter's tag, UapID, name and type as
 * strings, plus an IsInput flag.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    #region CFGComClass

    public struct ModbusParameter
    {
        public bool IsInput;
        public string TagID;
        public string UapID;
        public string ParaName;
        public string Paratype;
    }

    #endregion // CFGComClass
}
