/*
 * Derives a 16-byte key from an EUI-64 string and two other strings. The strings are interleaved
 * into an ASCII message, the message is hashed by a type loaded through reflection from the name
 * in LANREVOFunMgr.Value11, and each key byte is formed by XOR-ing two hash bytes with a MAGIC
 * entry. The two-argument overload supplies PW_TEXT as the middle string. Any failure is logged,
 * and the key array is returned anyway.
 */
using System;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class LanrevoKey
    {
        private static int[] MAGIC = new int[] { 0x000, 0x000, 0x000, 0x000, 0x000, 0x000, 0x000, 0x000, 0x000, 
            0x000, 0x000, 0x000, 0x000, 0x000, 0x000, 0x000 };
        private static string PW_TEXT = LANREVOFunMgr.Value10;

        public static byte[] calc_lanrevo_key(string str1, string str2)
        {
            return calc_lanrevo_key(str1, PW_TEXT, str2);
        }

        /// <summary>
        /// str1 goes through GetEUI64FromString, which always returns 8 bytes, so bstr[0] to
        /// bstr[7] exist. Those bytes are placed in the message as decimal numbers, out of order.
        /// </summary>
        public static byte[] calc_lanrevo_key(string str1, string str2, string str3)
        {
            byte[] key = new byte[16];

            try
            {
                byte[] bstr = StringFunc.GetEUI64FromString(str1);
                byte[] bstr2 = new byte[64];
                string message = "This " + bstr[3] + " software " + str3 + " is " + bstr[0] + " licenced " + bstr[2] + " by " + bstr[1] + " " + str2 + "." + bstr[4]
                    + "." + bstr[5] + "." + bstr[6] + "." + bstr[7];
                // The second argument makes GetType throw if the named type cannot be found, and
                // that exception lands in the catch block below.
                Type typeSHAMD5 = Type.GetType(LANREVOFunMgr.Value11, true);
                Object shaObj = Activator.CreateInstance(typeSHAMD5);
                if (typeSHAMD5 != null && shaObj != null)
                    bstr2 = (byte[])typeSHAMD5.GetMethod("ComputeHash", 
                        new Type[] { typeof(byte[]), typeof(int), typeof(int)}).Invoke(shaObj,
                        new Object[] { System.Text.Encoding.ASCII.GetBytes(message), 0, System.Text.Encoding.ASCII.GetByteCount(message) });

                // Together the sixteen lines read each hash index from 0 to 31 exactly once, so
                // the hash must return at least 32 bytes. A shorter result throws, the exception
                // is logged, and any key bytes not yet set keep their default value.
                key[0] = (byte)(bstr2[10] ^ bstr2[15] ^ MAGIC[0]);
                key[1] = (byte)(bstr2[9] ^ bstr2[4] ^ MAGIC[1]);
                key[2] = (byte)(bstr2[19] ^ bstr2[24] ^ MAGIC[2]);
                key[3] = (byte)(bstr2[29] ^ bstr2[6] ^ MAGIC[3]);
                key[4] = (byte)(bstr2[2] ^ bstr2[27] ^ MAGIC[4]);
                key[5] = (byte)(bstr2[31] ^ bstr2[21] ^ MAGIC[5]);
                key[6] = (byte)(bstr2[0] ^ bstr2[5] ^ MAGIC[6]);
                key[7] = (byte)(bstr2[16] ^ bstr2[12] ^ MAGIC[7]);
                key[8] = (byte)(bstr2[23] ^ bstr2[18] ^ MAGIC[8]);
                key[9] = (byte)(bstr2[13] ^ bstr2[26] ^ MAGIC[9]);
                key[10] = (byte)(bstr2[7] ^ bstr2[11] ^ MAGIC[10]);
                key[11] = (byte)(bstr2[28] ^ bstr2[30] ^ MAGIC[11]);
                key[12] = (byte)(bstr2[22] ^ bstr2[25] ^ MAGIC[12]);
                key[13] = (byte)(bstr2[20] ^ bstr2[3] ^ MAGIC[13]);
                key[14] = (byte)(bstr2[14] ^ bstr2[17] ^ MAGIC[14]);
                key[15] = (byte)(bstr2[8] ^ bstr2[1] ^ MAGIC[15]);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
            return key;
        }
    }
}
