using System;
using System.Security.Cryptography;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// The 16-byte block cipher under LanrevoCustom_Algorithm (its CCM mode calls only the forward
    /// direction). Block of __NB words, key of 128, 192 or 256 bits (up to __NK words, __NR rounds),
    /// as AES_Const_Var gives; the rounds run in the framework's Rijndael transform.
    /// </summary>
    public class AESInterface
    {
        /// <summary>
        /// Block size in bytes.
        /// </summary>
        private const int BlockSize = AES_Const_Var.__NB * 4;

        private ICryptoTransform encryptor;

        /// <summary>
        /// Sets the key; its length must match the type (16, 24 or 32 bytes).
        /// </summary>
        public void AESInit(AES_TYPE type, byte[] key)
        {
            int keyLength;
            switch (type)
            {
                case AES_TYPE.AES_128:
                    keyLength = 16;
                    break;
                case AES_TYPE.AES_192:
                    keyLength = 24;
                    break;
                case AES_TYPE.AES_256:
                    keyLength = AES_Const_Var.__NK * 4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
            if (key == null || key.Length != keyLength)
            {
                throw new ArgumentException("Key length does not match the type", "key");
            }

            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                aes.KeySize = keyLength * 8;
                aes.Key = key;
                encryptor = aes.CreateEncryptor();
            }
        }

        /// <summary>
        /// Encrypts one 16-byte block from input into output (they may be the same array).
        /// </summary>
        public void Cipher(byte[] input, byte[] output)
        {
            if (encryptor == null)
            {
                throw new InvalidOperationException("AESInit has not been called");
            }
            byte[] block = new byte[BlockSize];
            encryptor.TransformBlock(input, 0, BlockSize, block, 0);
            Array.Copy(block, output, BlockSize);
        }
    }
}
