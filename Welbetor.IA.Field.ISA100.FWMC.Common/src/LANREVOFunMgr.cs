/*
 * Exposes values produced by the native CommonLib3.dll through static properties. Value0 and
 * Value1 refill a shared static byte array, 13 and 16 bytes long, on every read and return that
 * same array instance. Each string property from Value2 onward asks getKString for its own type
 * code, passing a length equal to the capacity of the buffer it creates. Each stores the result in
 * its own static field, so later reads skip the native call.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// All members are static, so the class holds no instance state, and cached strings stay for as
    /// long as the type is loaded.
    /// </summary>
    public class LANREVOFunMgr
    {


        //KString DLL
        [DllImport(@".\CommonLib3.dll", CharSet = CharSet.Unicode, EntryPoint = "getKvalue", SetLastError = false)]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int getKString(int typeCode, StringBuilder strOut, int len);

        /// <summary>
        /// Each entry point is bound when first called, and the .\ prefix makes Windows resolve
        /// CommonLib3.dll against the process's current directory at that moment. CharSet.Unicode
        /// affects only the StringBuilder of getKString, which is marshaled as UTF-16. The byte
        /// arrays are blittable and are passed as pointers to their first element, so bytes the
        /// native code writes land directly in the managed array.
        /// </summary>
        [DllImport(@".\CommonLib3.dll", CharSet = CharSet.Unicode, EntryPoint = "getGUIIFNonceBytes", SetLastError = false)]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int getNonce([MarshalAs(UnmanagedType.LPArray)] byte[] byNvalue, int len);

        /// <summary>
        /// Binding goes by EntryPoint, so renaming this C# method does not change which export is
        /// called.
        /// </summary>
        [DllImport(@".\CommonLib3.dll", CharSet = CharSet.Unicode, EntryPoint = "getGUIIFKvalueBytes", SetLastError = false)]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int getQuaneVikKvalue([MarshalAs(UnmanagedType.LPArray)] byte[] byKvalue, int len);



        /// <summary>
        /// The 13 passed to getNonce matches this array's length. Each get calls getNonce again and
        /// returns this one shared array, so a reference kept from an earlier read shows whatever
        /// the latest read wrote into it.
        /// </summary>
        private static byte[] value0 = new byte[13];        // N:Nonce
        public static byte[] Value0
        {
            get
            {
                getNonce(value0, 13);
                return (value0);
            }
        }

        /// <summary>
        /// Works like Value0 with a 16-byte array; each get repeats the native call and returns the
        /// field itself rather than a copy.
        /// </summary>
        private static byte[] value1 = new byte[16];        // LanrevoAlogorithm
        public static byte[] Value1
        {
            get
            {
                getQuaneVikKvalue(value1, 16);
                return value1;
            }

        }

        /// <summary>
        /// value2 through value99 start as String.Empty, and only that state triggers a native
        /// call. Once a read stores a non-empty string, that string is returned from then on. A
        /// call that leaves the builder empty keeps the field empty, so the next read calls again.
        /// </summary>
        private static string value2 = String.Empty;        // DCSDevice
        public static string Value2
        {
            get
            {
                if (value2 == String.Empty)
                {
                    // Capacity 16 equals the len passed to getKString, and the maximum of 18 lets
                    // the builder hold at most two more characters. Every property below follows
                    // this capacity-plus-two pattern with its own length.
                    StringBuilder strBuff = new StringBuilder(16, 16 + 2);
                    getKString(2, strBuff, 16);
                    value2 = strBuff.ToString();
                }
                return value2;
            }
        }

        private static string value3 = String.Empty;      // DCSModule
        public static string Value3
        {
            get
            {
                if (value3 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(11, 11 + 2);
                    getKString(3, strBuff, 11);
                    value3 = strBuff.ToString();
                }
                return value3;
            }
        }

        private static string value4 = String.Empty;      // UpdateVPD
        public static string Value4
        {
            get
            {
                if (value4 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(17, 17 + 2);
                    getKString(4, strBuff, 17);
                    value4 = strBuff.ToString();
                }
                return value4;
            }
        }

        private static string value5 = String.Empty;      // ChangeDevice
        public static string Value5
        {
            get
            {
                if (value5 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(17, 17 + 2);
                    getKString(5, strBuff, 17);
                    value5 = strBuff.ToString();
                }
                return value5;
            }
        }

        private static string value6 = String.Empty;      // EtherDevice
        public static string Value6
        {
            get
            {
                if (value6 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(16, 16 + 2);
                    getKString(6, strBuff, 16);
                    value6 = strBuff.ToString();
                }
                return value6;
            }
        }

        private static string value7 = String.Empty;      // PlantDevice
        public static string Value7
        {
            get
            {
                if (value7 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(15, 15 + 2);
                    getKString(7, strBuff, 15);
                    value7 = strBuff.ToString();
                }
                return value7;
            }
        }

        private static string value8 = String.Empty;      // SMDevice
        public static string Value8
        {
            get
            {
                if (value8 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(12, 12 + 2);
                    getKString(8, strBuff, 12);
                    value8 = strBuff.ToString();
                }
                return value8;
            }
        }

        private static string value9 = String.Empty;      // SampleGW
        public static string Value9
        {
            get
            {
                if (value9 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(13, 13 + 2);
                    getKString(9, strBuff, 13);
                    value9 = strBuff.ToString();
                }
                return value9;
            }
        }

        private static string value10 = String.Empty;     // SensiNet
        public static string Value10
        {
            get
            {
                if (value10 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(10, 10 + 2);
                    getKString(10, strBuff, 10);
                    value10 = strBuff.ToString();
                }
                return value10;
            }
        }

        private static string value11 = String.Empty;    // EngineeringPC
        public static string Value11
        {
            get
            {
                if (value11 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(42, 42 + 2);
                    // Value11 to Value14 use the larger lengths 42, 54, 53 and 53; Value13 and
                    // Value14 share a length but request different type codes.
                    getKString(11, strBuff, 42);
                    value11 = strBuff.ToString();
                }
                return value11;
            }
        }

        private static string value12 = String.Empty;    // FieldAdviser
        public static string Value12
        {
            get
            {
                if (value12 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(54, 54 + 2);
                    getKString(12, strBuff, 54);
                    value12 = strBuff.ToString();
                }
                return value12;
            }
        }

        private static string value13 = String.Empty;    // ExaquantumSOE
        public static string Value13
        {
            get
            {
                if (value13 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(53, 53 + 2);
                    getKString(13, strBuff, 53);
                    value13 = strBuff.ToString();
                }
                return value13;
            }
        }

        private static string value14 = String.Empty;    // ExaquantumTimestamp
        public static string Value14
        {
            get
            {
                if (value14 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(53, 53 + 2);
                    getKString(14, strBuff, 53);
                    value14 = strBuff.ToString();
                }
                return value14;
            }
        }

        /// <summary>
        /// Type codes jump from 14 to 98, so this class never asks getKString for codes 0, 1 or 15
        /// through 97.
        /// </summary>
        private static string value98 = String.Empty;     // SensiLogGW
        public static string Value98
        {
            get
            {
                if (value98 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(16, 16 + 2);
                    getKString(98, strBuff, 16);
                    value98 = strBuff.ToString();
                }
                return value98;
            }
        }

        /// <summary>
        /// As with the other string properties, the first non-empty result is kept for every later
        /// read.
        /// </summary>
        private static string value99 = String.Empty;     // Invalid
        public static string Value99
        {
            get
            {
                if (value99 == String.Empty)
                {
                    StringBuilder strBuff = new StringBuilder(32, 32 + 2);
                    getKString(99, strBuff, 32);
                    value99 = strBuff.ToString();
                }
                return value99;
            }
        }

    }




}
