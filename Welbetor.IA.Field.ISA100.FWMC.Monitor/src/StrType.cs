/*
 * Names the kinds of GUI strings, such as times, signal quality figures, statistics and result
 * texts; values are implicit, numbered from zero in declaration order.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// GUI文字列のタイプ
    /// </summary>
    public enum StrType
    {
        SysTime,
        GUITime,
        RSSI,
        PER,
        RSQI,
        VendorModel,
        Channel,
        Error,
        Success,
        StaticsLatency,
        StaticsInterval,
        S1Status,
        BatteryLife,
        Interval,
        Latency,
        CCABackOff,
        PublicationPeriod,
        PublicationLoss,
        ISA100Version,
        others,
    }
}
