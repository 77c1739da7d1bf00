/*
 * Transforms a byte buffer in place with AES in counter mode. Each 16-byte block of the payload is
 * XORed with the AES-ECB encryption of a counter block, in the CCM counter-block layout: a flags
 * byte, a fixed 13-byte nonce and a 2-byte block counter. SetOrGetPayload creates the cipher
 * object by reflection and, for each block, calls GetAi, encrypts the result, combines it with the
 * zero-padded payload block from GetPayloadBi through XORBlock, and copies back only the payload's
 * own bytes. Because the step is a plain XOR with a keystream, a second call with the same key and
 * nonce restores the original bytes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class AESAlgorithm_new
    {
        public AESAlgorithm_new()
        {
        }
        /// <summary>
        /// Block size in bits; 128 gives the 16-byte blocks that every hard-coded 16 in this class
        /// assumes.
        /// </summary>
        private static readonly int algoBlockSize = 128;
        #region New LANREVO proj's CCMAlgorithm
        private readonly static byte[] LanrevoCustom_n = LANREVOFunMgr.Value0;
        /// <summary>
        /// Nonce length used by GetAi; 15 minus 13 leaves two bytes of each counter block for the
        /// counter.
        /// </summary>
        private readonly static byte n_Len = 13;
        private readonly static byte[] LanrevoCustom_k = LANREVOFunMgr.Value1;

        /// <summary>
        /// Always 0, so the first payload block is paired with counter value 1.
        /// </summary>
        private readonly static UInt32 counter = 0;

        public void SetOrGetPayload(byte[] payload, UInt32 nPayload)
        {
            byte[] Ai = new byte[16];
            byte[] SiBlock = new byte[16];
            byte[] PayloadBlock = new byte[16];
            UInt32 fillerBlockNum = 16;

            // Rounds up: 20 bytes give 2 blocks, 16 give 1, and 0 give none, in which case the
            // loop is skipped and the payload is left as it was.
            UInt32 blocksNum = GetPayloadBlocksNum(nPayload);
            try
            {
                Type aesType = null;
                object aesObj = CommonFileIO.CreateObjectByTypeName(AppConst.SystemCore,
                        LANREVOFunMgr.Value13, ref aesType);
                // If either the returned type or the object is null, the method returns without
                // changing the payload and without logging anything.
                if ((aesType != null) && (aesObj != null))
                {
                    aesType.GetProperty(CommonFileIO.modeProperty).SetValue(aesObj, CipherMode.ECB);
                    aesType.GetProperty(CommonFileIO.paddingProperty).SetValue(aesObj, PaddingMode.None);
                    aesType.GetProperty(CommonFileIO.blockSizeProperty).SetValue(aesObj, algoBlockSize);
                    byte[] iv = new byte[16];
                    iv.Initialize();
                    // ECB mode ignores the IV, so the all-zero array has no effect on the
                    // keystream.
                    ICryptoTransform transform = (ICryptoTransform)aesType.GetMethod(CommonFileIO.createEncMethod,
                         new Type[] { typeof(byte[]), typeof(byte[]) }).Invoke(aesObj, new object[] { LanrevoCustom_k, iv });
                    for (UInt32 i = 1; i <= blocksNum; i++)
                    {
                        MemoryStream ms = new MemoryStream();
                        using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                        {
                            GetAi(counter + i, ref Ai);
                            cs.Write(Ai, 0, 16);
                            // SiBlock receives the 16 encrypted bytes of the counter block, which
                            // are the keystream for this payload block.
                            SiBlock = ms.ToArray();
                        }
                        //Padding
                        GetPayloadBi(i - 1, payload, nPayload, ref PayloadBlock);
                        XORBlock(SiBlock, PayloadBlock, ref SiBlock);
                        //Filling
                        if (i < blocksNum)
                        {
                            fillerBlockNum = 16;
                        }
                        else
                        {
                            // The last block copies only the remaining bytes: for nPayload 20,
                            // block 2 copies 20 - 16 = 4 bytes, so the zero padding from
                            // GetPayloadBi never reaches the caller's array.
                            fillerBlockNum = nPayload - (i - 1) * 16;
                        }
                        Array.Copy(SiBlock, 0, payload, (i - 1) * 16, fillerBlockNum);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; blocks written before the failure stay
                // transformed.
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }
        private UInt32 GetPayloadBlocksNum(UInt32 nPayload)
        {
            return (nPayload + 15) / 16;
        }
        /// <summary>
        /// Fills Ai with the flags byte, the 13 nonce bytes and the counter in big-endian order:
        /// for Counter 300 (0x012C) the last two bytes are 0x01 and 0x2C.
        /// </summary>
        private void GetAi(UInt32 Counter, ref byte[] Ai)
        {
            int i;
            uint n;
            byte s = 0;
            UInt32 index = 0;
            n = (uint)(15 - n_Len);
            // Subtraction binds tighter than &, so this is (2 - 1) & 7 = 1, the flags byte.
            s = (byte)(s | (n - (uint)1 & (byte)7));
            Ai[index++] = s;
            for (i = 0; i < n_Len; i++)
            {
                Ai[index++] = LanrevoCustom_n[i];
            }
            for (i = n_Len; i < 15; i++)
            {
                // i takes the values 13 and 14, giving shifts of 8 and 0, so only the low 16 bits
                // of Counter are written.
                Ai[index++] = (byte)((Counter >> (15 - i - 1) * 8) & 0xFF);
            }
        }
        /// <summary>
        /// Copies zero-based block i of the payload into Block and pads with zeros past nPayload;
        /// for i = 1 and nPayload 20, Block gets bytes 16..19 followed by twelve zeros.
        /// </summary>
        private void GetPayloadBi(UInt32 i, byte[] Payload, UInt32 nPayload, ref byte[] Block)
        {
            UInt32 n, j;
            UInt32 index = 0;
            n = i * 16;
            for (j = 0; j < 16; j++)
            {
                if (j + n < nPayload)
                {
                    Block[index++] = Payload[j + n];
                }
                else
                {
                    Block[index++] = 0;
                }
            }
        }
        /// <summary>
        /// result may be the same array as blocksA, as it is in SetOrGetPayload, because each byte
        /// is read before it is written.
        /// </summary>
        private void XORBlock(byte[] blocksA, byte[] blocksB, ref byte[] result)
        {
            for (UInt32 i = 0; i < 16; i++)
            {
                result[i] = (byte)(blocksA[i] ^ blocksB[i]);
            }
        }
        #endregion
    }
}
