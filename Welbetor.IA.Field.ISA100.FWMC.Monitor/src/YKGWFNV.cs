namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// Flag values of the gateway's status entities.
    /// </summary>
    public static class YKGWFNV
    {
        /// <summary>
        /// Alert flag of a status value (the same codes as MNTAlertTypes).
        /// </summary>
        public enum AlertFlag : byte
        {
            AlertWarning = 1,
        }
    }
}
