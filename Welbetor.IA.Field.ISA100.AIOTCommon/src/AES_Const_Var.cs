/*
 * Groups byte constants used for encryption handling; the support values are nested bit masks, so
 * each larger size also sets the bits of the smaller ones.
 */
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// 表示关于加密处理的一系列常量
    /// </summary>
    public class AES_Const_Var
    {
        public const byte AES_SUPPORT_128 = 0x01;
        public const byte AES_SUPPORT_192 = 0x03;
        public const byte AES_SUPPORT_256 = 0x07;
        public const byte AES_SUPPORT_ALL = 0x07;
        public const byte AES_SUPPORT_TYPE = 0x07;

        public const byte __NB = 4;
        public const byte __NK = 8;
        public const byte __NR = 14;
    }
}
