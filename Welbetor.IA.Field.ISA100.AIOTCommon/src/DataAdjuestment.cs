/*
 * Rearranges the bytes of 16- and 32-bit numbers between the host's byte order and a device layout
 * chosen by EdianType. AdjuestBigLittleEdian walks an object's public fields by reflection and
 * sends each float, Int32, UInt32, Int16 and UInt16 value to the matching Adjuest method. That
 * method takes the value's bytes with BitConverter, reorders them with AdjuestFourBytes or
 * AdjuestTwoBytes and reads them back as the same type. For the value 0x11223344 the four-byte
 * layouts are ABCD 11 22 33 44, CDAB 33 44 11 22, BADC 22 11 44 33, and 44 33 22 11 for any other
 * type, on either kind of host. Each reordering undoes itself, so one call converts in both
 * directions.
 */
using System;
using System.Reflection;
using System.Text;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class DataAdjuestment
    {
        /// <summary>
        /// Adjust the data depend on the edian type of PC
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static object AdjuestBigLittleEdian(object data, EdianType edianType)
        {
            //reflect the data
            FieldInfo[] fi = data.GetType().GetFields();
            // GetFields with no arguments returns public fields only, so private fields and
            // properties keep their bytes. data.GetType() runs before this try, so a null data
            // throws to the caller instead of being logged.
            try
            {
                foreach (FieldInfo info in fi)
                {
                    //convert float
                    if (info.FieldType == typeof(float))
                    {
                        // SetValue writes into data itself. When data is a boxed struct, only the
                        // returned box holds the new values.
                        info.SetValue(data, AdjuestFloat((float)info.GetValue(data), edianType));
                    }
                    //convert UInt32
                    else if (info.FieldType == typeof(UInt32))
                    {
                        info.SetValue(data, AdjuestUInt32((UInt32)info.GetValue(data), edianType));
                    }
                    //convert Int32
                    else if (info.FieldType == typeof(Int32))
                    {
                        info.SetValue(data, AdjuestInt32((Int32)info.GetValue(data), edianType));
                    }
                    //convert UInt16
                    else if (info.FieldType == typeof(UInt16))
                    {
                        info.SetValue(data, AdjuestUInt16((UInt16)info.GetValue(data), edianType));
                    }
                    //convert Int16
                    else if (info.FieldType == typeof(Int16))
                    {
                        info.SetValue(data, AdjuestInt16((Int16)info.GetValue(data), edianType));
                    }
                    //convert UInt16
                    else if (info.FieldType == typeof(ushort))
                    {
                        info.SetValue(data, AdjuestUInt16((ushort)info.GetValue(data), edianType));
                    }
                    //convert Int16
                    else if (info.FieldType == typeof(short))
                    {
                        info.SetValue(data, AdjuestInt16((short)info.GetValue(data), edianType));
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure on one field ends the loop: fields already handled stay converted,
                // later ones keep their old bytes, and data is still returned.
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.ToolError);
                Logger.Putlog(ex.Message, LogLevel.ToolError);
                Logger.Putlog(ex.StackTrace, LogLevel.ToolError);
            }

            return data;
        }

        /// <summary>
        /// Convert float for little and big edian
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static float AdjuestFloat(float data, EdianType edianType = EdianType.ABCD)
        {
            // Example on a little-endian host with ABCD: 1.0f has the bit pattern 0x3F800000 and
            // GetBytes gives 00 00 80 3F. The reversal gives 3F 80 00 00, which ToSingle reads
            // back as the float whose bits are 0x0000803F.
            float convertData = 0;
            //convert float
            convertData = BitConverter.ToSingle(AdjuestFourBytes(BitConverter.GetBytes(data), edianType), 0);
            return convertData;
        }

        /// <summary>
        /// Convert UInt32 for little and big edian
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static UInt32 AdjuestUInt32(UInt32 data, EdianType edianType = EdianType.ABCD)
        {
            UInt32 convertData = 0;
            //convert UInt32
            convertData = BitConverter.ToUInt32(AdjuestFourBytes(BitConverter.GetBytes(data), edianType), 0);
            return convertData;
        }

        /// <summary>
        /// Convert Int32 for little and big edian
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Int32 AdjuestInt32(Int32 data, EdianType edianType = EdianType.ABCD)
        {
            Int32 convertData = 0;
            //convert Int32
            convertData = BitConverter.ToInt32(AdjuestFourBytes(BitConverter.GetBytes(data), edianType), 0);
            return convertData;
        }

        /// <summary>
        /// Convert UInt16 for little and big edian
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static UInt16 AdjuestUInt16(UInt16 data, EdianType edianType = EdianType.ABCD)
        {
            // Two-byte values go through AdjuestTwoBytes, where CDAB gives the same result as
            // ABCD.
            UInt16 convertData = 0;
            //convert UInt16
            convertData = BitConverter.ToUInt16(AdjuestTwoBytes(BitConverter.GetBytes(data), edianType), 0);
            return convertData;
        }

        /// <summary>
        /// Convert Int16 for little and big edian
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Int16 AdjuestInt16(Int16 data, EdianType edianType = EdianType.ABCD)
        {
            Int16 convertData = 0;
            //convert Int16
            convertData = BitConverter.ToInt16(AdjuestTwoBytes(BitConverter.GetBytes(data), edianType), 0);
            return convertData;
        }

        /// <summary>
        /// Adjust four bytes depend on the edian type of the pc
        /// </summary>
        /// <param name="before"></param>
        /// <returns></returns>
        public static byte[] AdjuestFourBytes(byte[] before, EdianType edianType = EdianType.ABCD)
        {
            // Only the first four bytes of before are read, so it must hold at least four. A new
            // array is always returned and before is left unchanged.
            byte[] after = new byte[4];
            // The host's order decides which permutation is used, so a given EdianType yields the
            // same byte layout on little- and big-endian machines.
            if (BitConverter.IsLittleEndian)
            {
                // PC INTEL X86 little endian
                if (edianType == EdianType.ABCD)
                {
                    // GetBytes on a little-endian host puts the lowest byte first, so reversing
                    // puts the most significant byte first.
                    after[0] = before[3];
                    after[1] = before[2];
                    after[2] = before[1];
                    after[3] = before[0];
                }
                else if (edianType == EdianType.CDAB)
                {
                    after[0] = before[1];
                    after[1] = before[0];
                    after[2] = before[3];
                    after[3] = before[2];
                }
                else if (edianType == EdianType.BADC)
                {
                    after[0] = before[2];
                    after[1] = before[3];
                    after[2] = before[0];
                    after[3] = before[1];
                }
                else
                {
                    // Any EdianType other than the three above keeps the host's
                    // least-significant-first order.
                    after[0] = before[0];
                    after[1] = before[1];
                    after[2] = before[2];
                    after[3] = before[3];
                }

            }
            else
            {
                // PC big endian
                if (edianType == EdianType.ABCD)
                {
                    after[0] = before[0];
                    after[1] = before[1];
                    after[2] = before[2];
                    after[3] = before[3];
                }
                else if (edianType == EdianType.CDAB)
                {
                    after[0] = before[2];
                    after[1] = before[3];
                    after[2] = before[0];
                    after[3] = before[1];
                }
                else if (edianType == EdianType.BADC)
                {
                    after[0] = before[1];
                    after[1] = before[0];
                    after[2] = before[3];
                    after[3] = before[2];
                }
                else
                {
                    // On a big-endian host the fall-back case reverses the bytes, giving the same
                    // least-significant-first result as the little-endian branch.
                    after[0] = before[3];
                    after[1] = before[2];
                    after[2] = before[1];
                    after[3] = before[0];
                }
            }

            return after;
        }

        /// <summary>
        /// Adjust two bytes depend on the edian type of the pc
        /// </summary>
        /// <param name="before"></param>
        /// <returns></returns>
        public static byte[] AdjuestTwoBytes(byte[] before, EdianType edianType = EdianType.ABCD)
        {
            // ABCD and CDAB mean most significant byte first for two-byte values; BADC and every
            // other type mean least significant first. Example: 0x1234 gives 12 34 with ABCD and
            // 34 12 with BADC.
            byte[] after = new byte[2];
            bool isLittleEnding;
            if ((edianType == EdianType.ABCD)|| (edianType == EdianType.CDAB))
            {
                isLittleEnding = false;
            }
            else
            {
                isLittleEnding = true;
            }
            // If the wanted order already matches the host the bytes are copied; otherwise they
            // are swapped.
            if (isLittleEnding == BitConverter.IsLittleEndian)
            {
                after[0] = before[0];
                after[1] = before[1];
            }
            else
            {
                after[0] = before[1];
                after[1] = before[0];
            }
            return after;
        }
    }
}
