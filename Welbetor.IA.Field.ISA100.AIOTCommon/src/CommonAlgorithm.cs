/*
 * Static helpers for the gateway tools: grouping numeric error codes, packing dotted IP text into
 * a uint and back, hashing a password through a type loaded by reflection, naming groups and UAP
 * nodes, wrapping long text lines, ordering tree nodes and struct members, marshalling structs to
 * and from bytes, and reading fields out of an 8-byte identity number. The methods are independent
 * of each other except the line-wrapping pair. InsertReturnInString and breakString share the
 * three static wrap limits, which nothing else reads.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Globalization;
using System.Text;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class CommonAlgorithm
    {
        /// <summary>
        /// Wrap limits: breakString looks for a space in the window [start, end) and otherwise
        /// breaks hard at mid, while InsertReturnInString only breaks lines longer than end.
        /// </summary>
        private static int start = 70;
        private static int end = 90;
        private static int mid = 80;

        #region Utility
        /// <summary>
        /// True only for -300, a code that isNetworkError and isModbusNetworkError also accept.
        /// </summary>
        public static bool CannotOpen(int errorCode)
        {
            if (errorCode == -300)
            {
                return true;
            }

            return false;
        }

        public static bool isNetworkError(int errorCode)
        {
            // The accepted set is exactly the union of the codes in isGUIIFNetworkError (-200 to
            // -204) and isModbusNetworkError (-300 to -304).
            if ((errorCode == -201) || (errorCode == -203) || 
                (errorCode == -202) || (errorCode == -200) || 
                (errorCode == -204) || (errorCode == -300) || 
                (errorCode == -301) || (errorCode == -302) || 
                (errorCode == -303) || (errorCode == -304))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool isGUIIFNetworkError(int errorCode)
        {
            if ((errorCode == -201) || (errorCode == -203) ||
                (errorCode == -202) || (errorCode == -200) ||
                (errorCode == -204))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool isModbusNetworkError(int errorCode)
        {
            if (errorCode == -300 ||
                errorCode == -301 ||
                errorCode == -302 ||
                errorCode == -303 ||
                errorCode == -304)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Packs four dot-separated decimal parts big-endian, with the first part in the top byte,
        /// so parts 1, 2, 3 and 4 give 0x01020304. Parts after the fourth are ignored. A null
        /// string, fewer than four parts, non-numeric text or a last part above 255 throws inside
        /// the try, and the method returns 0.
        /// </summary>
        public static uint GetUintIPFromString(string str)
        {
            try
            {
                string[] ipArray = str.Split(new char[1] {
                    '.'
                });
                return (uint)(((int)byte.Parse(ipArray[3], CultureInfo.InvariantCulture) + ((int)uint.Parse(ipArray[2], CultureInfo.InvariantCulture) << 8)) + ((int)uint.Parse(ipArray[1], CultureInfo.InvariantCulture) << 16) + ((int)uint.Parse(ipArray[0], CultureInfo.InvariantCulture) << 24));
            }
            catch (Exception)
            {
            }

            return 0;
        }

        public static string GetStringFromUintIP(uint ipCode)
        {
            // Reverses GetUintIPFromString by masking and shifting out one byte at a time, top
            // byte first, so 0x01020304 prints its parts 1, 2, 3 and 4 joined by dots.
            byte ip0 = (byte)((ipCode & (uint)0xFF000000L) >> 24);
            byte ip1 = (byte)((ipCode & 0x00FF0000L) >> 16);
            byte ip2 = (byte)((ipCode & 0x0000FF00L) >> 8);
            byte ip3 = (byte)(ipCode & 0X000000FFL);

            return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}", ip0, ip1, ip2, ip3);
        }

        //Make a hash value for password
        public static byte[] GetHashValueFromString(string str)
        {
            // The zero-filled buffer, as long as the encoded string, is what the caller gets back
            // if loading the hash type or invoking it fails.
            byte[] returnByte = new byte[Encoding.Default.GetByteCount(str)];

            try
            {
                byte[] b = Encoding.Default.GetBytes(str);
                // The hash type is resolved by name at run time, and throwOnError makes an unknown
                // name throw into the catch. It is built with its parameterless constructor, and
                // ComputeHash(byte[]) is invoked by reflection, so the result length comes from
                // that type rather than from the input.
                Type type = Type.GetType(LANREVOFunMgr.Value12, true);
                object instanced = Activator.CreateInstance(type);
                if (type != null && instanced != null)
                {
                    returnByte = (byte[])type.GetMethod("ComputeHash", new Type[] { typeof(byte[]) }).Invoke(instanced, new object[] { b });
                }
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(e.Message, LogLevel.Debug);
                Logger.Putlog(e.StackTrace, LogLevel.Debug);
            }

            return returnByte;
        }

        public static string GetGroupNameByGroupID(byte groupID)
        {
            // Zero-padded to three digits, so ID 7 gives "GROUP007", which GetGroupIDByGroupName
            // reads back.
            return "GROUP" + groupID.ToString("d3", CultureInfo.InvariantCulture);
        }
        public static byte GetGroupIDByGroupName(string groupName)
        {
            byte iret = 0;
            // Reads the three characters after the five-letter prefix, so "GROUP007" gives 7. A
            // name shorter than eight characters makes Substring throw. Digits that are not a
            // valid byte leave the result at 0.
            byte.TryParse(groupName.Substring(5, 3), out iret);

            return iret;
        }

        public static string GetStringFromTSAPID(ushort id)
        {
            // IDs up to 100 are padded to at least two digits, so 5 gives "UAP05". Larger IDs
            // print as they are, so 101 gives "UAP101". The numeric UAP node sort handles both
            // forms.
            if (id <= 100)
            {
                return "UAP" + id.ToString("d2", CultureInfo.InvariantCulture);
            }
            else
            {
                return "UAP" + id.ToString(CultureInfo.InvariantCulture);
            }
        }
        
        private static string NormalizeNewLines(string str)
        {
            // First turns the literal text backslash-r-backslash-n into a newline, then real CR LF
            // pairs, both into Environment.NewLine.
            return str.Replace(@"\r\n", Environment.NewLine).Replace("\r\n", Environment.NewLine);
        }

        /// <summary>
        /// Wraps text so that no line is longer than end (90) characters. Each pass splits the
        /// text, rejoins it with Environment.NewLine and breaks every over-long line once. Passes
        /// repeat until a pass breaks nothing. A 200-character line with no spaces becomes 80 + 120
        /// after pass one and 80 + 80 + 40 after pass two, and pass three changes nothing.
        /// </summary>
        public static string InsertReturnInString(string str)
        {
            bool hasReturn = true;
            string returnStr = NormalizeNewLines(str);
            while (hasReturn)
            {
                hasReturn = false;
                // Splitting on each newline character and removing empty entries handles CR LF
                // without leaving empty pieces, but it also drops any blank lines in the input.
                string[] strArr = returnStr.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                returnStr = string.Empty;
                foreach (string temp in strArr)
                {
                    if (temp.Length > end)
                    {
                        if (returnStr != string.Empty)
                        {
                            returnStr += Environment.NewLine;
                        }
                        returnStr += breakString(temp);
                        // The remainder after a break can still be longer than end, so another
                        // pass is forced.
                        hasReturn = true;
                    }
                    else
                    {
                        if (returnStr != string.Empty)
                        {
                            returnStr += Environment.NewLine;
                        }
                        returnStr += temp;
                    }
                }
            }

            return returnStr;
        }

        /// <summary>
        /// Inserts a single newline: before the first space at index 70 to 89 if there is one,
        /// otherwise at index 80. A space at index 75 gives a 75-character first line, and that
        /// space then starts the next line. Strings shorter than mid come back unchanged.
        /// </summary>
        private static string breakString(string str)
        {
            if (str.Length < mid)
            {
                return str;
            }

            // The window is 20 characters, indexes start through end - 1, and stays in range
            // because the only caller passes lines longer than end.
            string partStr = str.Substring(start, end - start);
            if (partStr.Contains(" "))
            {
                int index = partStr.IndexOf(" ", StringComparison.OrdinalIgnoreCase);
                index += start;
                str = str.Insert(index, Environment.NewLine);
                return str;
            }

            str = str.Insert(mid, Environment.NewLine);
            return str;
        }
        #endregion
        /// <summary>
        /// Sorts tree nodes in place by their text (ordinal order).
        /// </summary>
        public static void SortTreeView(List<System.Windows.Forms.TreeNode> nodeList)
        {
            nodeList.Sort((a, b) => string.CompareOrdinal(a.Text, b.Text));
        }

        /// <summary>
        /// Sorts network nodes ("Network ID: 5") in place by the number in their text.
        /// </summary>
        public static void SortTreeViewForNetworkIDNode(List<System.Windows.Forms.TreeNode> nodeList)
        {
            nodeList.Sort((a, b) => GetNumberInText(a.Text).CompareTo(GetNumberInText(b.Text)));
        }

        /// <summary>
        /// Sorts UAP nodes ("UAP05", "UAP101") in place by their TSAP number.
        /// </summary>
        public static void SortTreeViewForUAPNode(List<System.Windows.Forms.TreeNode> nodeList)
        {
            nodeList.Sort((a, b) => GetNumberInText(a.Text).CompareTo(GetNumberInText(b.Text)));
        }

        /// <summary>
        /// Sorts Modbus object nodes ("AI01.PV") in place by their text; object numbers are two digits.
        /// </summary>
        public static void SortTreeViewForModbusObjNode(List<System.Windows.Forms.TreeNode> nodeList)
        {
            nodeList.Sort((a, b) => string.CompareOrdinal(a.Text, b.Text));
        }

        /// <summary>
        /// The first run of digits in the text as a number; -1 when there is none.
        /// </summary>
        private static long GetNumberInText(string text)
        {
            // Skips to the first digit and takes the run of digits, so "Network ID: 12" yields
            // "12". NumberStyles.None rejects signs, and a run too long for a long fails TryParse
            // and gives -1, so such nodes sort before numbered ones.
            string digits = new string((text ?? string.Empty).SkipWhile(c => !char.IsDigit(c)).TakeWhile(char.IsDigit).ToArray());
            long number;
            return long.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out number) ? number : -1;
        }


        #region for StructType
        /// <summary>
        /// Sorts by Offset ascending, in place. When a later element has a smaller Offset than the
        /// one at position i, it is removed and reinserted at i, shifting the elements in between
        /// right by one. Position i therefore ends up holding the smallest Offset among the rest.
        /// Equal offsets are never moved, and the work is quadratic in the count.
        /// </summary>
        public static void SortVarListByOffset(ref List<BasicVarType> varList)
        {
            for (int i = 0; i < varList.Count; i++)
            {
                for (int j = i + 1; j < varList.Count; j++)
                {
                    if (varList[i].Offset > varList[j].Offset)
                    {
                        BasicVarType temp = varList[j];
                        varList.RemoveAt(j);
                        varList.Insert(i, temp);
                    }
                }
            }
        }

        /// <summary>
        /// Creates an instance of the type named by structureType, then overwrites it by copying
        /// arrayValue into unmanaged memory and marshalling it back into a structure. The byte
        /// count must equal Marshal.SizeOf exactly, for example 8 bytes for an 8-byte layout.
        /// Otherwise -202 is returned, and data keeps the freshly created default instance.
        /// </summary>
        public static int GetStructureData(string structureType, ref object data, byte[] arrayValue)
        {
            int result = (int)ErrorType.NORMAL;
            try
            {
                // Type.GetType resolves only names it can find from here, so types in other
                // assemblies need an assembly-qualified name.
                Type valueType = Type.GetType(structureType);
                data = Activator.CreateInstance(valueType);

                int valueSize = Marshal.SizeOf(data);
                int arrayLength = arrayValue.Count();
                if (valueSize == arrayLength)
                {
                    IntPtr arrayPtr = Marshal.AllocHGlobal(valueSize);
                    // The finally frees the unmanaged buffer even when the copy or the marshalling
                    // throws.
                    try
                    {
                        //从byte数据得到结构本体
                        Marshal.Copy(arrayValue, 0, arrayPtr, valueSize);
                        data = Marshal.PtrToStructure(arrayPtr, valueType);
                    }
                    finally
                    {
                        //释放非托管内存
                        Marshal.FreeHGlobal(arrayPtr);
                    }
                }
                else
                {
                    result = -202;
                }
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(e.Message, LogLevel.Debug);
                Logger.Putlog(e.StackTrace, LogLevel.Debug);
            }
            return result;
        }

        /// <summary>
        /// The inverse of GetStructureData: marshals data into an unmanaged buffer of
        /// Marshal.SizeOf bytes and copies that buffer out, so the array length always equals the
        /// marshalled size. Returns null when sizing or marshalling throws, for example for a type
        /// without a marshallable layout.
        /// </summary>
        public static byte[] GetByteArray(object data)
        {
            try
            {
                //生成接受变量的空间
                int typeSize = Marshal.SizeOf(data);
                byte[] returnBytes = new byte[typeSize];

                //分配非托管内存
                IntPtr arrayPtr = Marshal.AllocHGlobal(typeSize);
                //将结构转为指针
                Marshal.StructureToPtr(data, arrayPtr, false);

                //上传指针内容到返回变量
                Marshal.Copy(arrayPtr, returnBytes, 0, typeSize);
                //释放非托管内存
                Marshal.FreeHGlobal(arrayPtr);

                return returnBytes;
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(e.Message, LogLevel.Debug);
                Logger.Putlog(e.StackTrace, LogLevel.Debug);
            }

            return null;
        }
        #endregion

        #region Operation id identity
        /// <summary>
        /// These three methods read one 8-byte identity layout: bytes 0-3 hold the vendor ID, 4-5
        /// the model ID and 6-7 the device revision, each big-endian. A null array or one shorter
        /// than 8 bytes gives 0. Leading bytes 00 00 01 02 give vendor 258.
        /// </summary>
        public static uint GetVendorIDFromIdentNumber(byte[] identNumber)
        {
            uint ret = 0;
            if (identNumber != null)
            {
                if (identNumber.Length >= 8)
                {
                    ret = ((uint)identNumber[0] << 24) + ((uint)identNumber[1] << 16) + ((uint)identNumber[2] << 8) + ((uint)identNumber[3]);
                }
            }

            return ret;
        }

        public static ushort GetModelIDFromIdentNumber(byte[] identNumber)
        {
            ushort ret = 0;
            if (identNumber != null)
            {
                if (identNumber.Length >= 8)
                {
                    // Bytes 4 and 5, high byte first, so 0x12 then 0x34 gives 0x1234.
                    ret = (ushort)(((ushort)(identNumber[4]) << 8) + (ushort)(identNumber[5]));
                }
            }

            return ret;
        }

        public static ushort GetDevRevFromIdentNumber(byte[] identNumber)
        {
            ushort ret = 0;
            if (identNumber != null)
            {
                if (identNumber.Length >= 8)
                {
                    ret = (ushort)(((ushort)(identNumber[6]) << 8) + (ushort)(identNumber[7]));
                }
            }

            return ret;
        }
        #endregion
    }
}
