/*
 * Static helpers that convert byte arrays to and from a uint, ASCII strings and marshaled
 * structures, test or set single bits of a ushort, and compare byte arrays. The methods share no
 * state and do not call each other. BytesToUint, BytesToString and BytesToStruct log failures
 * through Logger and hand back 0, an unchanged destination or null instead of throwing.
 * StringToBytes zero-pads fixed-size fields, and BytesToString stops at the first NUL, so text
 * written by one is read back by the other.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    #region クラス
    public class YFGW410IFCommonlAlgorithm
    {
        /// <summary>
        ///     バイト配列 → uint
        /// </summary>
        /// <param name="temp">変換するもと</param>
        /// <param name="offset">最初のGetバイト位置</param>
        /// <returns>変換後の uint</returns>
        public static uint BytesToUint(byte[] temp, int offset)
        {
            try
            {
                // Four bytes must remain from offset to the end. For a 4-byte array, offset 0
                // passes (3 <= 3) but offset 1 fails and is logged. A negative offset passes this
                // test, throws on indexing, and is caught below.
                if (offset + 3 <= temp.Length - 1)
                {
                    // Little-endian: the lowest address holds the lowest byte, so bytes 0x78 0x56
                    // 0x34 0x12 give 0x12345678.
                    return ((uint)(temp[offset + 3])) << 24 |
                           ((uint)(temp[offset + 2])) << 16 |
                           ((uint)(temp[offset + 1])) << 8 |
                           ((uint)(temp[offset + 0]));
                }
                else
                {
                    Logger.Putlog("BytesToUint function parameter not suitable in GeneralAlgorithm.cs", LogLevel.ERROR);
                    return 0;
                }
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(e.Message, LogLevel.ERROR);
                Logger.Putlog(e.StackTrace, LogLevel.ERROR);
                return 0;
            }
            finally
            {
            }
        }

        /// <summary>
        ///     ushort 型 のビットに対して、１であるかどうかを判断する
        /// </summary>
        /// <param name="resource">元の resource</param>
        /// <param name="index"> ビットのインデックス(0~15) </param>
        /// <returns> result </returns>
        public static bool GetUShortBitValue(ushort resource, int index)
        {
            // Shifts the chosen bit down to position 0 and masks it. For example, resource 0x0004
            // with index 2 returns true.
            if (((resource >> index) & 0x01) == 1)
                return true;
            return false;
        }

        /// <summary>
        ///     ushort 型 のビットに対して、値を設定する
        /// </summary>
        /// <param name="resource">  </param>
        /// <param name="index"> ビットのインデックス(0~15) </param>
        /// <param name="flag"> 値（True/False）</param>
        public static void SetUshortBitValue(ref ushort resource, ushort index, bool flag)
        {
            // Setting ORs in a one-bit mask, and clearing ANDs with its complement. For example,
            // 0x0000 with index 3 and true becomes 0x0008.
            if (flag) resource |= (ushort)(0x01 << index);
            else resource &= (ushort)~(0x01 << index);
        }

        /// <summary>
        ///     文字列 → バイト配列</summary>
        /// <param name="source">文字列</param>
        /// <param name="destination">文字列バイト配列</param>
        public static void StringToBytes(string source, ref byte[] destination)
        {
            // A null source leaves destination untouched, including any old contents.
            if (source != null)
            {
                // A string that fits is copied and the remaining bytes stay zero, so "AB" into 4
                // bytes gives 41 42 00 00. A longer string is cut to destination.Length with no
                // trailing zero.
                if (source.Length <= destination.Length && source.Length >= 0)
                {
                    // Clearing first supplies the zero padding that BytesToString treats as the
                    // end of the text.
                    Array.Clear(destination, 0, destination.Length);
                    Array.Copy(Encoding.ASCII.GetBytes(source), destination, source.Length);
                }
                else
                {
                    Array.Clear(destination, 0, destination.Length);
                    Array.Copy(Encoding.ASCII.GetBytes(source), destination, destination.Length);
                }
            }
        }
        /// <summary>
        ///     文字列
        /// </summary>
        /// <param name="source">文字列バイト配列</param>
        /// <param name="destination">文字列</param>
        public static void BytesToString(byte[] source, ref string destination)
        {
            try
            {
                if (source != null)
                {
                    string str = Encoding.ASCII.GetString(source);
                    // Text ends at the first NUL, so the padding and anything after it are
                    // dropped. Without a NUL, the whole array becomes the string.
                    int index = str.IndexOf('\0');
                    if (index != -1)
                    {
                        destination = str.Substring(0, index);
                    }
                    else
                    {
                        destination = str;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(e.Message, LogLevel.ERROR);
                Logger.Putlog(e.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        ///     二つバイト配列は同じであるかどうかを判定する
        /// </summary>
        /// <param name="sourceOne">一つ目のバイト配列</param>
        /// <param name="sourceTwo">二つ目のバイト配列</param>
        public static bool BytesEqual(byte[] sourceOne, byte[] sourceTwo)
        {
            // Arrays of different lengths are unequal without a byte scan. Both arguments must be
            // non-null.
            if (sourceOne.Length != sourceTwo.Length)
                return false;
            for (int i = 0; i < sourceOne.Length; i++)
            {
                if (sourceOne[i] != sourceTwo[i])
                    return false;
            }
            return true;
        }
        /// <summary>
        ///     構造体 → バイト配列
        /// </summary>
        /// <param name="srcStruct">目的の構造体</param>
        /// <param name="destination">変換後のバイト配列</param>
        public static void StructToBytes(object srcStruct, ref byte[] destination)
        {
            // destination must already hold at least Marshal.SizeOf bytes. The temporary unmanaged
            // buffer is freed once its bytes are copied out.
            var size = Marshal.SizeOf(srcStruct);
            var structPtr = Marshal.AllocHGlobal(size);

            Marshal.StructureToPtr(srcStruct, structPtr, false);
            Marshal.Copy(structPtr, destination, 0, size);
            Marshal.FreeHGlobal(structPtr);
        }
        /// <summary>
        ///     構造体 ← バイト配列
        /// </summary>
        /// <param name="bytes">変換もと</param>
        /// <param name="type">結果の構造体</param>
        public static object BytesToStruct(byte[] bytes, Type type)
        {
            var structSize = Marshal.SizeOf(type);
            // Bytes past the structure size are ignored. A shorter array is logged and yields
            // null, so callers must check before casting.
            if (bytes.Length >= structSize)
            {
                var buffer = Marshal.AllocHGlobal(structSize);
                Marshal.Copy(bytes, 0, buffer, structSize);
                var structure = Marshal.PtrToStructure(buffer, type);
                Marshal.FreeHGlobal(buffer);
                return structure;
            }
            else
            {
                Logger.Putlog("BytesToStruct function failed.", LogLevel.ERROR);
                return null;
            }
        }
    }
    #endregion
}
