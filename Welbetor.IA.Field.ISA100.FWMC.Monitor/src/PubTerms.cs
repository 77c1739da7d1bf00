namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// Terms shared by the Monitor's windows.
    /// </summary>
    public static class PubTerms
    {
        /// <summary>
        /// Text of a value the gateway has not reported.
        /// </summary>
        public const string DRANOTRODevNullTxt = "-";
    }
}
