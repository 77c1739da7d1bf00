using System;
using System.Security.Cryptography;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// The 16-byte block cipher under LanrevoCustom_Algorithm's counter mode: a Rijndael block
    /// cipher with 128, 192 or 256-bit keys (QuaneVik_TYPE), run by the framework's AES
    /// implementation one block at a time.
    /// </summary>
    public class QuaneVikInterface
    {
        private ICryptoTransform encryptor;

        /// <summary>
        /// Sets the key. The key must be 16, 24 or 32 bytes as the type says.
        /// </summary>
        public void QuaneVikInit(QuaneVik_TYPE type, byte[] key)
        {
            int keyLength;
            switch (type)
            {
                case QuaneVik_TYPE.QuaneVik_192:
                    keyLength = 24;
                    break;
                case QuaneVik_TYPE.QuaneVik_256:
                    keyLength = 32;
                    break;
                default:
                    keyLength = 16;
                    break;
            }

            byte[] keyBytes = new byte[keyLength];
            Array.Copy(key, keyBytes, Math.Min(key.Length, keyLength));

            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                aes.Key = keyBytes;
                encryptor = aes.CreateEncryptor();
            }
        }

        /// <summary>
        /// Enciphers one 16-byte block; input and output may be the same array.
        /// </summary>
        public void Cipher(byte[] input, byte[] output)
        {
            byte[] block = new byte[16];
            encryptor.TransformBlock(input, 0, 16, block, 0);
            Array.Copy(block, output, 16);
        }
    }
}
