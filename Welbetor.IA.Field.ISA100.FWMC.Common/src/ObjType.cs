namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// ISA100 object types of a field device's objects (the object type byte of a CF file's
    /// object): UAP management, concentrator and dispersion objects, and the analog/binary
    /// input and output objects of the process control profile.
    /// </summary>
    public static class ObjType
    {
        public const byte UAPMO = 1;
        public const byte CO = 4;
        public const byte DO = 5;
        public const byte BO = 96;
        public const byte BI = 97;
        public const byte AO = 98;
        public const byte AI = 99;
    }
}
