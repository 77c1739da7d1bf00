namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// Where the gateway's trend data ended at one read: for the minutely and the hourly trend,
    /// the last trend entity file written, the write pointer in that entity and the write pointer
    /// in the cache entity (890 minutely, 891 hourly).
    /// </summary>
    public class TrendInfo
    {
        public ushort LastFileOfMinuEnts;
        public ushort LastFileOfHourEnts;
        public uint LastPtrOfMinuCache;
        public uint LastPtrOfHourCache;
        public uint LastPtrOfMinuEnts;
        public uint LastPtrOfHourEnts;

        public TrendInfo()
        {
            InitTrendInfo();
        }

        public void InitTrendInfo()
        {
            this.LastFileOfMinuEnts = 0;
            this.LastFileOfHourEnts = 0;
            this.LastPtrOfMinuCache = 0;
            this.LastPtrOfHourCache = 0;
            this.LastPtrOfMinuEnts = 0;
            this.LastPtrOfHourEnts = 0;
        }
    }
}
