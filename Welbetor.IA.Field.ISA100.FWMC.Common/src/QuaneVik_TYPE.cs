namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Zero is not a named member, so default(QuaneVik_TYPE) matches none of the values.
    /// </summary>
    public enum QuaneVik_TYPE : byte
    {
        QuaneVik_128 = 1,
        QuaneVik_192 = 2,
        QuaneVik_256 = 3,
    }
}
