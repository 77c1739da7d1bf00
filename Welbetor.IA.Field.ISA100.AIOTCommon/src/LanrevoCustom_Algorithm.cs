namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Welbetor Custom Algorithm description class.
    /// </summary>
    public class LanrevoCustom_Algorithm
    {
        /// <summary>
        /// Welbetor algorithm object.
        /// </summary>
        private static AESInterface aes_obj = new AESInterface();

        /// <summary>
        /// Welbetor custom encryption key.
        /// </summary>
        private static byte[] LanrevoCustom_n = LANREVOFunMgr.Value0;

        /// <summary>
        /// Welbetor custom encryption initial value.
        /// </summary>
        private static byte[] LanrevoCustom_k = LANREVOFunMgr.Value1;

        /// <summary>
        /// Welbetor custom algorithm constructor.
        /// </summary>
        public LanrevoCustom_Algorithm()
        {
            LanrevoCustomInit(LanrevoCustom_k);
        }

        /// <summary>
        /// Set B0[block0].
        /// </summary>
        /// <param name="nMAC">number of the AES-CCM mac.</param>
        /// <param name="nAdata">number of the Adata.</param>
        /// <param name="nPayload">number of the payload.</param>
        /// <param name="Nonce">AES-CCM nonce value.</param>
        /// <param name="nNonce">AES-CCM nonce length.</param>
        /// <param name="Block">AES-CCM block.</param>
        private void GetB0(uint nMAC, uint nAdata, uint nPayload, byte[] Nonce, uint nNonce, byte[] Block)
        {
            int i;
            uint t, q;
            byte f = 0;
            uint index = 0;

            if (nAdata > 0)
            {
                /* Adata > 0 */
                f |= 0x40;
            }

            /* set authentication field length */
            q = (nMAC - 2) / 2;
            f |= (byte)((q & 0x7) << 3);

            /* set size length */
            t = 15 - nNonce;
            f |= (byte)(((t - 1) & 0x7) << 0);

            /* step1-0 */
            /* set flags */
            Block[index++] = f;

            /* step1-1 */
            /* set nonce */
            for (i = 0; i < nNonce; i++)
            {
                Block[index++] = Nonce[i];
            }

            /* set payload length */
            for (i = 15 - (int)nNonce; i > 0; i--)
            {
                Block[index++] = (byte)((nPayload >> (8 * (i - 1))) & 0xFF);
            }
        }

        /// <summary>
        /// Get the number of Adata blocks.
        /// </summary>
        /// <param name="nAdata">number of the Adata.</param>
        /// <returns>number of Adata blocks.</returns>
        private uint GetAdataBlocksNum(uint nAdata)
        {
            uint nDataSize = nAdata;

            if (nAdata == 0)
            {
                return 0;
            }

            if (nAdata < 65279)
            {
                /* data block size 2byte */
                nDataSize += 2;
            }
            else
            {
                /* data block size 6byte */
                nDataSize += 6;
            }

            return (nDataSize + 15) / 16;
        }

        /// <summary>
        /// Get the number of payload blocks.
        /// </summary>
        /// <param name="nPayload">number of the payload.</param>
        /// <returns>number of payload blocks.</returns>
        private uint GetPayloadBlocksNum(uint nPayload)
        {
            return (nPayload + 15) / 16;
        }

        /// <summary>
        /// Set Ai[block data1-B0 to Bi].
        /// </summary>
        /// <param name="i">data block number.</param>
        /// <param name="Adata">Adata value.</param>
        /// <param name="nAdata">Adata length.</param>
        /// <param name="Block">data block.</param>
        private void GetAdataBi(uint i, byte[] Adata, uint nAdata, byte[] Block)
        {
            uint n, c;
            uint index = 0;

            if (nAdata < 65279)
            {
                /* data block size 2byte */
                n = 2;
            }
            else
            {
                /* data block size 6byte */
                n = 6;
            }

            if (i == 0)
            {
                if (nAdata < 65279)
                {
                    /* block0 */
                    Block[index++] = (byte)((nAdata >> 8) & 0xFF);
                    Block[index++] = (byte)((nAdata >> 0) & 0xFF);
                }
                else
                {
                    /* block0 */
                    Block[index++] = 0xFF;
                    Block[index++] = 0xFE;
                    Block[index++] = (byte)((nAdata >> 24) & 0xFF);
                    Block[index++] = (byte)((nAdata >> 16) & 0xFF);
                    Block[index++] = (byte)((nAdata >> 8) & 0xFF);
                    Block[index++] = (byte)((nAdata >> 0) & 0xFF);
                }

                for (i = 0; i < 16 - n; i++)
                {
                    if (i < nAdata)
                    {
                        /* Adata */
                        Block[index++] = Adata[i];
                    }
                    else
                    {
                        /* pad */
                        Block[index++] = 0x00;
                    }
                }
            }
            else
            {
                c = i * 16 - n;
                {
                    for (i = 0; i < 16; i++)
                    {
                        if (i + c < nAdata)
                        {
                            Block[index++] = Adata[i + c];
                        }
                        else
                        {
                            /* pad */
                            Block[index++] = 0x00;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set Bi[block payload1-B1 to BN].
        /// </summary>
        /// <param name="i">payload block number.</param>
        /// <param name="Payload">payload value.</param>
        /// <param name="nPayload">payload length.</param>
        /// <param name="Block">data block.</param>
        private void GetPayloadBi(uint i, byte[] Payload, uint nPayload, byte[] Block)
        {
            uint c, index = 0;

            c = i * 16;
            {
                for (i = 0; i < 16; i++)
                {
                    if (i + c < nPayload)
                    {
                        Block[index++] = Payload[i + c];
                    }
                    else
                    {
                        /* pad */
                        Block[index++] = 0x00;
                    }
                }
            }
        }

        /// <summary>
        /// Set Ai[block flag-A-Block0 to AN].
        /// </summary>
        /// <param name="Nonce">nonce value.</param>
        /// <param name="nNonce">nonce length.</param>
        /// <param name="Counter">counter value.</param>
        /// <param name="Ai">result value Ai.</param>
        private void GetAi(byte[] Nonce, uint nNonce, uint Counter, byte[] Ai)
        {
            int i;
            uint t;
            byte f = 0;
            uint index = 0;

            /* set size length */
            t = 15 - nNonce;
            f |= (byte)(((t - 1) & 0x7) << 0);

            /* set flags */
            Ai[index++] = f;

            /* set nonce */
            for (i = 0; i < nNonce; i++)
            {
                Ai[index++] = Nonce[i];
            }

            /* set counter*/
            for (i = (int)nNonce; i < 15; i++)
            {
                Ai[index++] = (byte)((Counter >> (8 * (15 - i - 1))) & 0xFF);
            }
        }

        /// <summary>
        /// Result = BlocksA XOR BlocksB.
        /// </summary>
        /// <param name="blocksA">blocksA value.</param>
        /// <param name="blocksB">blocksB value.</param>
        /// <param name="result">calculation result value.</param>
        private void XORBlock(byte[] blocksA, byte[] blocksB, byte[] result)
        {
            uint i;
            for (i = 0; i < 16; i++)
            {
                result[i] = (byte)(blocksA[i] ^ blocksB[i]);
            }
        }

        /// <summary>
        /// Encrypt plaintext to ciphertext.
        /// </summary>
        /// <param name="Adata">Adata payload value.</param>
        /// <param name="nAdata">Adata payload length.</param>
        /// <param name="Payload">plaintext value.</param>
        /// <param name="nPayload">plaintext length.</param>
        /// <param name="Nonce">nonce value.</param>
        /// <param name="nNonce">nonce length.</param>
        /// <param name="Counter">counter value.</param>
        /// <param name="nMAC">MAC length.</param>
        /// <param name="CipherText">ciphertext value.</param>
        /// <param name="MAC">MAC.</param>
        private void LanrevoCustomSet(byte[] Adata, uint nAdata,
                                   byte[] Payload, uint nPayload,
                                   byte[] Nonce, uint nNonce, uint Counter,
                                   uint nMAC,
                                   byte[] CipherText, byte[] MAC)
        {
            uint j, i, index;
            uint nAdataBlocks, nPayloadBlocks;
            byte[] yResult = new byte[16];
            byte[] tempArray = new byte[16];

            nAdataBlocks = GetAdataBlocksNum(nAdata);
            nPayloadBlocks = GetPayloadBlocksNum(nPayload);

            /* MAC */
            if (nMAC > 0)
            {
                /* step1 */
                GetB0(nMAC, nAdata, nPayload, Nonce, nNonce, yResult);
                {
                    /* Y0 = AES(yResult) */
                    aes_obj.Cipher(yResult, yResult);
                }

                /* step2 */
                for (i = 0; i < nAdataBlocks; i++)
                {
                    GetAdataBi(i, Adata, nAdata, tempArray);
                    {
                        /* yResult = yResult XOR tempArray */
                        XORBlock(yResult, tempArray, yResult);
                    }
                    {
                        /* Y1 = AES(yResult) */
                        aes_obj.Cipher(yResult, yResult);
                    }
                }

                /* step3 */
                for (i = 0; i < nPayloadBlocks; i++)
                {
                    GetPayloadBi(i, Payload, nPayload, tempArray);
                    {
                        /* yResult = yResult XOR tempArray */
                        XORBlock(yResult, tempArray, yResult);
                    }
                    {
                        /* Yn = AES(yResult) */
                        aes_obj.Cipher(yResult, yResult);
                    }
                }

                /* step4 */
                GetAi(Nonce, nNonce, Counter, tempArray);
                {
                    /* Yn = AES(tempArray) */
                    aes_obj.Cipher(tempArray, tempArray);
                }
                {
                    /* yResult = yResult XOR tempArray */
                    XORBlock(yResult, tempArray, yResult);
                }

                for (i = 0; i < nMAC; i++)
                {
                    MAC[i] = yResult[i];
                }
            } /* MAC */

            /* CipherText */
            index = 0;
            for (i = 1; i <= nPayloadBlocks; i++)
            {
                /* step5-1 */
                GetAi(Nonce, nNonce, Counter + i, tempArray);
                {
                    /* Yn = AES(tempArray) */
                    aes_obj.Cipher(tempArray, yResult);
                }

                /* step5-2 */
                GetPayloadBi((uint)(i - 1), Payload, nPayload, tempArray);
                {
                    /* yResult = yResult XOR tempArray */
                    XORBlock(yResult, tempArray, yResult);
                }

                for (j = 0; (j < 16) && (index < nPayload); j++)
                {
                    CipherText[index++] = yResult[j];
                }
            }
        }

        /// <summary>
        /// Decrypt ciphertext to plaintext.
        /// </summary>
        /// <param name="Adata">Adata payload value.</param>
        /// <param name="nAdata">Adata payload length.</param>
        /// <param name="CipherText">ciphertext value.</param>
        /// <param name="nCipherText">ciphertext length.</param>
        /// <param name="MAC">MAC.</param>
        /// <param name="nMAC">MAC length.</param>
        /// <param name="Nonce">nonce value.</param>
        /// <param name="nNonce">nonce length.</param>
        /// <param name="Counter">counter value.</param>
        /// <param name="Payload">plaintext value.</param>
        /// <returns>decryption authentication result.</returns> 
        private int LanrevoCustomGet(byte[] Adata, uint nAdata,
                                     byte[] CipherText, uint nCipherText,
                                     byte[] MAC, uint nMAC,
                                     byte[] Nonce, uint nNonce, uint Counter,
                                     byte[] Payload)
        {
            int ret = 0;
            uint j, i, index;
            uint nAdataBlocks, nCipherTextBlocks;
            byte[] yResult = new byte[16];
            byte[] tempArray = new byte[16];

            nAdataBlocks = GetAdataBlocksNum(nAdata);
            nCipherTextBlocks = GetPayloadBlocksNum(nCipherText);

            /* step5 */
            /* payload */
            index = 0;
            for (i = 1; i <= nCipherTextBlocks; i++)
            {
                /* step5-1 */
                GetAi(Nonce, nNonce, Counter + i, tempArray);
                {
                    /* Yn = AES(tempArray) */
                    aes_obj.Cipher(tempArray, yResult);
                }

                /* step5-2 */
                GetPayloadBi((uint)(i - 1), CipherText, nCipherText, tempArray);
                {
                    /* yResult = yResult XOR tempArray */
                    XORBlock(yResult, tempArray, yResult);
                }

                for (j = 0; (j < 16) && (index < nCipherText); j++)
                {
                    Payload[index++] = yResult[j];
                }
            }
            /* payload */

            /* MAC */
            if (nMAC > 0)
            {
                /* step1 */
                GetB0(nMAC, nAdata, index, Nonce, nNonce, yResult);
                {
                    /* Y0 = AES(yResult) */
                    aes_obj.Cipher(yResult, yResult);
                }

                /* step2 */
                for (i = 0; i < nAdataBlocks; i++)
                {
                    GetAdataBi(i, Adata, nAdata, tempArray);
                    {
                        /* yResult = yResult XOR tempArray */
                        XORBlock(yResult, tempArray, yResult);
                    }
                    {
                        /* Y1 = AES(yResult) */
                        aes_obj.Cipher(yResult, yResult);
                    }
                }

                /* step3 */
                for (i = 0; i < nCipherTextBlocks; i++)
                {
                    GetPayloadBi(i, Payload, index, tempArray);
                    {
                        /* yResult = yResult XOR tempArray */
                        XORBlock(yResult, tempArray, yResult);
                    }
                    {
                        /* Yn = AES(yResult) */
                        aes_obj.Cipher(yResult, yResult);
                    }
                }

                /* step4 */
                GetAi(Nonce, nNonce, Counter, tempArray);
                {
                    /* Yn = AES(tempArray) */
                    aes_obj.Cipher(tempArray, tempArray);
                }
                {
                    /* yResult = yResult XOR tempArray */
                    XORBlock(yResult, tempArray, yResult);
                }

                for (i = 0; i < nMAC; i++)
                {
                    if (MAC[i] != yResult[i])
                    {
                        ret = -1;
                        break;
                    }
                }
            } /* MAC */

            return ret;
        }

        /// <summary>
        /// Initialize Welbetor algorithm mode.
        /// </summary>
        /// <param name="key">Encryption key value.</param>
        private void LanrevoCustomInit(byte[] key)
        {
            aes_obj.AESInit(AES_TYPE.AES_128, key);
        }

        /// <summary>
        /// Set Payload.
        /// </summary>
        /// <param name="payload">The Payload value should be encrypted.</param>
        /// <param name="nPayload">Setting length.</param>
        public void SetPayload(byte[] payload, uint nPayload)
        {
            LanrevoCustomSet(null, 0,
                          payload, nPayload,
                          LanrevoCustom_n, (uint)(LanrevoCustom_n.Length),
                          0,
                          0,
                          payload, null);
        }

        /// <summary>
        /// Get Payload.
        /// </summary>
        /// <param name="cipherText">The ciphertext value should be decrypted.</param>
        /// <param name="nCipherText">Setting length.</param>
        public void GetPayload(byte[] cipherText, uint nCipherText)
        {

            LanrevoCustomGet(null, 0,
                          cipherText, nCipherText,
                          null, 0,
                          LanrevoCustom_n, (uint)(LanrevoCustom_n.Length),
                          0,
                          cipherText);
        }
    }
}
