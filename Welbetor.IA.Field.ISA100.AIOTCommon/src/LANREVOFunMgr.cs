/*
 * Exposes values read from the native CommonLib3.dll through static properties. Value0 and Value1
 * refill a fixed-size static byte array on every read. Value2 through Value16, Value98 and Value99
 * each fetch one string by type code on first read and cache it. Every property calls its own
 * extern function, so no call order is needed. All results live in shared static fields, so every
 * caller sees the same array or string.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Only static members are used, so the class carries no per-instance state.
    /// </summary>
    public class LANREVOFunMgr
    {

        /// <summary>取得一个固定的随机数</summary>    
        private static byte[] value0 = new byte[13];        
        /// <summary>
        /// Each read calls getNonce again on the one static 13-byte array and returns that same
        /// array object, so all callers share it. A caller that must keep a value across reads
        /// should copy it first.
        /// </summary>
        public static byte[] Value0
        {
            get
            {
                // The length 13 equals the array size, telling the native side how large the
                // buffer it receives is.
                getNonce(value0, 13);            
                return value0;
           }
        }

   
        /// <summary>取得Kvalue</summary>     
        private static byte[] value1 = new byte[16];
        /// <summary>
        /// Works like Value0, but with the 16-byte value1 array and getQuaneVikKvalue. Every read
        /// again refetches into the shared array and returns it.
        /// </summary>
        public static byte[] Value1
        {
            get
            {
                getQuaneVikKvalue(value1, 16);
                return value1;
            }
        }

   
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[2]</returns>
        private static string value2 = String.Empty;
        /// <summary>
        /// Fetched lazily: the first read calls getKString with type code 2, and later reads return
        /// the cached string.
        /// </summary>
        public static string Value2
        {
            get {
                // String.Empty marks "not fetched yet". If the builder comes back empty, the cache
                // stays empty and the next read calls getKString again.
                if (value2 == String.Empty)
                {
                    // The builder's buffer is what getKString receives. Here the capacity of 16
                    // matches the len of 16 passed next, and the maximum of 18 leaves two spare
                    // characters.
                    StringBuilder strOut = new StringBuilder(16, 16 + 2);                   
                    getKString(2, strOut, 16);
                    // The string is stored only after the native call, so the cache field never
                    // holds a partial value from this getter.
                    value2 = strOut.ToString();
                }
                return value2;
            }
        }


        /// <summary>取得Kvalue-char</summary>
        /// <returns>[3]</returns>
        private static string value3 = String.Empty;
        /// <summary>
        /// Same pattern as Value2, with type code 3 and an 11-character buffer (capacity 11,
        /// maximum 13).
        /// </summary>
        public static string Value3
        {
            get
            {
                if (value3 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(11, 11 + 2);                   
                    getKString(3, strOut, 11);
                    value3 = strOut.ToString();
                }
                return value3;
            }
        }
   
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[4]</returns>
        private static string value4 = String.Empty;
        /// <summary>
        /// Type code 4 with 17 characters. In every string getter here, the builder capacity and
        /// the len argument are kept equal, and the maximum is two more.
        /// </summary>
        public static string Value4
        {
            get
            {
                if (value4 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(17, 17 + 2);                   
                    getKString(4, strOut, 17);
                    value4 = strOut.ToString();
                }
                return value4;
            }
        }

   
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[5]</returns>
        private static string value5 = String.Empty;
        /// <summary>
        /// Type code 5, again 17 characters.
        /// </summary>
        public static string Value5
        {
            get
            {
                if (value5 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(17, 17 + 2);                   
                    getKString(5, strOut, 17);
                    value5 = strOut.ToString();
                }
                return value5;
            }
        }
  
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[6]</returns>
        private static string value6 = String.Empty;
        /// <summary>
        /// Type code 6, 16 characters.
        /// </summary>
        public static string Value6
        {
            get
            {
                if (value6 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(16, 16 + 2);                   
                    getKString(6, strOut, 16);
                    value6 = strOut.ToString();
                }
                return value6;
            }
        }

   
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[7]</returns>
        private static string value7 = String.Empty;
        /// <summary>
        /// Type code 7, 15 characters.
        /// </summary>
        public static string Value7
        {
            get
            {
                if (value7 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(15, 15 + 2);                   
                    getKString(7, strOut, 15);
                    value7 = strOut.ToString();
                }
                return value7;
            }
        }
  
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[8]</returns>
        private static string value8 = String.Empty;
        /// <summary>
        /// Type code 8, 12 characters.
        /// </summary>
        public static string Value8
        {
            get
            {
                if (value8 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(12, 12 + 2);                   
                    getKString(8, strOut, 12);
                    value8 = strOut.ToString();
                }
                return value8;
            }
        }

   
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[9]</returns>
        private static string value9 = String.Empty;
        /// <summary>
        /// Type code 9, 13 characters.
        /// </summary>
        public static string Value9
        {
            get
            {
                if (value9 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(13, 13 + 2);                  
                    getKString(9, strOut, 13);
                    value9 = strOut.ToString();
                }
                return value9;
            }
        }
 
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[10]</returns>
        private static string value10 = String.Empty;
        /// <summary>
        /// Type code 10, 10 characters.
        /// </summary>
        public static string Value10
        {
            get
            {
                if (value10 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(10, 10 + 2);                 
                    getKString(10, strOut, 10);
                    value10 = strOut.ToString();
                }
                return value10;
            }
        }

   
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[11]</returns>
        private static string value11 = String.Empty;
        /// <summary>
        /// Type code 11 uses a longer 42-character buffer (maximum 44).
        /// </summary>
        public static string Value11
        {
            get
            {
                if (value11 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(42, 42 + 2);                   
                    getKString(11, strOut, 42);
                    value11 = strOut.ToString();
                }
                return value11;
            }
        }
        
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[12]</returns>
        private static string value12 = String.Empty;
        /// <summary>
        /// Type code 12 uses 54 characters, the largest string buffer in this class.
        /// </summary>
        public static string Value12
        {
            get
            {
                if (value12 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(54, 54 + 2);                   
                    getKString(12, strOut, 54);
                    value12 = strOut.ToString();
                }
                return value12;
            }
        }

   
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[13]</returns>
        private static string value13 = String.Empty;
        /// <summary>
        /// Type code 13 with 53 characters.
        /// </summary>
        public static string Value13
        {
            get
            {
                if (value13 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(53, 53 + 2);                   
                    getKString(13, strOut, 53);
                    value13 = strOut.ToString();
                }
                return value13;
            }
        }

   
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[14]</returns>
        private static string value14 = String.Empty;
        /// <summary>
        /// Same length as Value13, but with its own cache field and type code 14.
        /// </summary>
        public static string Value14
        {
            get
            {
                if (value14 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(53, 53 + 2);                   
                    getKString(14, strOut, 53);
                    value14 = strOut.ToString();
                }
                return value14;
            }
        }

  
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[15]</returns>
        private static string value15 = String.Empty;
        /// <summary>
        /// Type code 15, 16 characters.
        /// </summary>
        public static string Value15
        {
            get
            {
                if (value15 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(16, 16 + 2); 
                    getKString(15, strOut, 16);
                    value15 = strOut.ToString();
                }
                return value15;
            }
        }

   
        /// <summary>取得Kvalue-char</summary>
        /// <returns>[16]</returns>
        private static string value16 = String.Empty;
        /// <summary>
        /// Type code 16, 16 characters.
        /// </summary>
        public static string Value16
        {
            get
            {
                if (value16 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(16, 16 + 2);                   
                    getKString(16, strOut, 16);
                    value16 = strOut.ToString();
                }
                return value16;
            }
        }

        /// <summary>取得Kvalue-char</summary>        
        private static string value98 = String.Empty;
        /// <summary>
        /// The type code jumps from 16 to 98 here; the getter is otherwise the same, with 16
        /// characters.
        /// </summary>
        public static string Value98

        {
            get
            {
                if (value98 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(16, 16 + 2);           
                    getKString(98, strOut, 16);
                    value98 = strOut.ToString();
                }
                return value98;
            }
        }

        /// <summary>取得Kvalue-char</summary>        
        private static string value99 = String.Empty;
        /// <summary>
        /// Type code 99 with a 32-character buffer (maximum 34).
        /// </summary>
        public static string Value99
        {
            get
            {
                if (value99 == String.Empty)
                {
                    StringBuilder strOut = new StringBuilder(32, 32 + 2);                                                                  
                    getKString(99, strOut, 32);
                    value99 = strOut.ToString();
                }
                return value99;
            }
        }

#region 函数引入

   /// <summary>
   /// getKvalue is bound from CommonLib3.dll by a path relative to the current directory.
   /// CharSet.Unicode marshals the StringBuilder as UTF-16, and len gives the buffer size in
   /// characters.
   /// </summary>
   [DllImport(".\\\\CommonLib3.dll", CharSet = CharSet.Unicode, EntryPoint = "getKvalue")]
       public static extern int getKString(int typeCode, StringBuilder strOut, int len);

   /// <summary>
   /// getGUIIFNonceBytes receives the byte array together with its length, as used by Value0.
   /// </summary>
   [DllImport(".\\\\CommonLib3.dll", CharSet = CharSet.Unicode, EntryPoint = "getGUIIFNonceBytes")]
       public static extern int getNonce(byte[] byNvalue, int len);

   /// <summary>
   /// getGUIIFKvalueBytes is called the same way, for the 16-byte array behind Value1.
   /// </summary>
   [DllImport(".\\\\CommonLib3.dll", CharSet = CharSet.Unicode, EntryPoint = "getGUIIFKvalueBytes")]
       public static extern int getQuaneVikKvalue(byte[] byKvalue, int len);


#endregion
    }
}
