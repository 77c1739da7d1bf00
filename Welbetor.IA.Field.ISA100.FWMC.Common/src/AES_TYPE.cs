namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Zero is not a named member, so default(AES_TYPE) matches none of the values.
    /// </summary>
    public enum AES_TYPE : byte
    {
        AES_128 = 1,
        AES_192 = 2,
        AES_256 = 3,
    }
}
