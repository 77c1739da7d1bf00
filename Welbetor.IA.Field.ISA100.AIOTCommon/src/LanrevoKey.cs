/*
 * Derives a 16-byte key from an EUI-64 identifier string and three more strings. The identifier's
 * eight bytes, as decimal numbers, and the strings are woven into a fixed English sentence. That
 * sentence's ASCII bytes are hashed by a type loaded by name from LANREVOFunMgr.Value11. Sixteen
 * pairs of hash bytes are then XORed together and with the MAGIC table. The three-argument
 * overload passes PW_TEXT as the second string, and any exception is logged at debug level rather
 * than thrown.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class LanrevoKey
    {
        private static int[] MAGIC = new int[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// Read once, when the class is initialized; the short overload passes it through as str2.
        /// </summary>
        private static String PW_TEXT = LANREVOFunMgr.Value10;

        public static byte[] calc_lanrevo_key(string str1, string str2, string str3)
        {
            // The caller's second and third strings shift to str3 and str4 here, so PW_TEXT lands
            // in the str2 slot near the end of the sentence.
            return calc_lanrevo_key(str1, PW_TEXT, str2, str3);
        }

        public static byte[] calc_lanrevo_key( string str1, string str2, string str3, string str4)
        {
            // Returned even when an exception is caught, holding whatever bytes were set before
            // the failure, or all zeros if it came before the mixing.
            byte[] retVal = new byte[16];
            try
            {
                // Replaced by the hash output. The mixing below reads indexes up to 31, so a hash
                // shorter than 32 bytes throws IndexOutOfRangeException into the catch.
                Byte[] bKey = new byte[64];
                // Indexes 0 to 7 are read below, so a result shorter than eight bytes also ends in
                // the catch.
                byte[] bStr1 = StringFunc.GetEUI64FromString(str1);

                // Bytes are appended as decimal text, so 0x1A appears as "26". Bytes 3, 0, 2 and 1
                // sit inside the sentence, and bytes 4 to 7 are dot-separated at its end.
                String strContents = "This " + bStr1[3]
                                             + " software "
                                             + str3
                                             + " is "
                                             + bStr1[0]
                                             + " licenced "
                                             + bStr1[2]
                                             + " by "
                                             + bStr1[1]
                                             + " "
                                             + str4
                                             + " "
                                             + str2
                                             + "." + bStr1[4] 
                                             + "." + bStr1[5]
                                             + "." + bStr1[6]
                                             + "." + bStr1[7]
                              ;

                // With throwOnError true, an unresolvable name throws here and goes straight to
                // the catch.
                Type type = Type.GetType(LANREVOFunMgr.Value11, true);
                object cryptoClass = Activator.CreateInstance(type);

                if (type != null && cryptoClass != null)
                {
                    // Reflection selects the ComputeHash(byte[], int, int) overload and hashes the
                    // whole encoded sentence; Encoding.ASCII turns any non-ASCII character into
                    // '?'.
                    bKey = (Byte[])type.GetMethod("ComputeHash", new Type[] { typeof(Byte[]), typeof(int), typeof(int) }).Invoke(cryptoClass, new object[] { Encoding.ASCII.GetBytes(strContents), 0, Encoding.ASCII.GetByteCount(strContents) });
                }

                // Each output byte combines two different hash bytes, and across all sixteen lines
                // every index from 0 to 31 is used exactly once.
                retVal[0] = (Byte)((bKey[10] ^ bKey[15]) ^ MAGIC[0]);
                retVal[1] = (Byte)((bKey[9] ^ bKey[4]) ^ MAGIC[1]);
                retVal[2] = (Byte)((bKey[19] ^ bKey[24]) ^ MAGIC[2]);
                retVal[3] = (Byte)((bKey[29] ^ bKey[6]) ^ MAGIC[3]);
                retVal[4] = (Byte)((bKey[2] ^ bKey[27]) ^ MAGIC[4]);
                retVal[5] = (Byte)((bKey[31] ^ bKey[21]) ^ MAGIC[5]);
                retVal[6] = (Byte)((bKey[0] ^ bKey[5]) ^ MAGIC[6]);
                retVal[7] = (Byte)((bKey[16] ^ bKey[12]) ^ MAGIC[7]);

                retVal[8] = (Byte)((bKey[23] ^ bKey[18]) ^ MAGIC[8]);
                retVal[9] = (Byte)((bKey[13] ^ bKey[26]) ^ MAGIC[9]);
                retVal[10] = (Byte)((bKey[7] ^ bKey[11]) ^ MAGIC[10]);
                retVal[11] = (Byte)((bKey[28] ^ bKey[30]) ^ MAGIC[11]);
                retVal[12] = (Byte)((bKey[22] ^ bKey[25]) ^ MAGIC[12]);
                retVal[13] = (Byte)((bKey[20] ^ bKey[3]) ^ MAGIC[13]);
                retVal[14] = (Byte)((bKey[14] ^ bKey[17]) ^ MAGIC[14]);
                retVal[15] = (Byte)((bKey[8] ^ bKey[1]) ^ MAGIC[15]);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
                Logger.Putlog(ex.Message, LogLevel.DEBUG);
                Logger.Putlog(ex.StackTrace, LogLevel.DEBUG);
            }
            return retVal;
        }
    }
}
