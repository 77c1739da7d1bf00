namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    /// <summary>
    /// ReplaceBattery constant value define class
    /// </summary>
    public class BatConst
    {
        /// <summary>
        /// Nonsence character
        /// </summary>
        public const string NonsenseChar = "-";

        /// <summary>
        /// Welbetor Vendor
        /// </summary>
        public const string Vendor_Welbetor = "WELBETOR";
    }
}
