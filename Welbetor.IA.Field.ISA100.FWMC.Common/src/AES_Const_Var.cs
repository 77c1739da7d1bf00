/*
 * Holds AES key-size support masks and the block, key and round counts of the 256-bit cipher.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// AES constant and variable
    /// </summary>
    public class AES_Const_Var
    {
        public const byte AES_SUPPORT_128 = 0x01;
        public const byte AES_SUPPORT_192 = 0x03;
        public const byte AES_SUPPORT_256 = 0x07;
        /// <summary>
        /// Each mask contains the smaller ones, so the OR is 0x07, the same as AES_SUPPORT_256.
        /// </summary>
        public const byte AES_SUPPORT_ALL = AES_SUPPORT_128 | AES_SUPPORT_192 | AES_SUPPORT_256;
        public const byte AES_SUPPORT_TYPE = AES_SUPPORT_ALL;

        public const byte __NB = 4;
        public const byte __NK = 8;
        public const byte __NR = 14;
    }
}
