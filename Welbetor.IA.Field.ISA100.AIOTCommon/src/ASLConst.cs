/*
 * Pairs bit masks with shift offsets for pulling fields out of ASL header bytes: a field is read
 * as (b & Mask) >> Offset, so 0xC0 & 0x60 = 0x40, shifted right by 5, gives 2. The last three
 * constants are fixed identifier values rather than mask and offset pairs.
 */
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// 描述字节偏移量和位偏移量（用于按位取值）
    /// </summary>
    public class ASLConst
    {
        public const byte ASLPrimitiveMask = 0x80;
        public const byte ASLPrimitiveOffset = 7;

        public const byte ASLObjectIDAddrModeMask = 0x60;
        public const byte ASLObjectIDAddrModeOffset = 5;

        public const byte ASLServiceTypeMask = 0x1f;
        public const byte ASLServiceTypeOffset = 0;

        public const byte ASLAttributeIDModeMask_SixBits = 0xc0;
        public const byte ASLAttributeIDModeOffset_SixBits = 6;

        public const byte ASLAttributeIDModeMask_TwelveBits = 0xf0;
        public const byte ASLAttributeIDModeOffset_TwelveBits = 4;

        public const byte ASLAttributeIndexModeMask_SevenBits = 0x00;

        public const byte ASLAttributeIndexModeMask_FifteenBits = 0x80;
        public const byte ASLAttributeIndexModeOffset = 7;

        /// <summary>
        /// ASLProcessor keeps only the low seven bits of a parameter length with this mask, both
        /// when writing and when parsing, so a length of 200 becomes 72.
        /// </summary>
        public const byte ASLParamValueLengthMask = 0x7f;

        public const byte ASLExecuteParamsLengthModeMask = 0x80;
        public const byte ASLExecuteParamsLengthModeOffset = 7;

        public const byte TSAPID_Default = 0x02;
        public const byte ObjectID_UAPMO = 0x01;
        public const int AttrID_ResetEnergyLeft = 0x0068;
    }
}
