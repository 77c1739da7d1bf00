/*
 * Base for a typed value kept in Modbus registers: subclasses hold its text in StrValue, check
 * that text with ErrorCheck, and convert the value to and from a list of 16-bit register words.
 */
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    using System.Collections.Generic;

    /// <summary>
    /// basic register data type of ModbusMessage
    /// </summary>
    public abstract class BasicVarType
    {
        #region property

        public RegisterType RegType { get; set; }

        public int Offset { get; set; }

        public byte Size { get; set; }

        public string StrValue { get; set; }
        #endregion

        #region member function

        public abstract int ErrorCheck(ref ErrcheckMsgRank rank);

        public abstract void ConvertToUshortList(ref List<ushort> ushortList);

        public abstract void ConvertFromUshortList(List<ushort> ushortList);
        #endregion
    }
}
