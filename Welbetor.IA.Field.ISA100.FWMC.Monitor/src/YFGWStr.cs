using System;
using System.Globalization;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// Texts of status values as the Monitor's windows show them. A value with no meaning (a time
    /// before 1970, an empty vendor/model) is shown as PubTerms.DRANOTRODevNullTxt.
    /// </summary>
    public static class YFGWStr
    {
        /// <summary>
        /// True: times are shown in the PC's local time; false: gateway time plus guiTimeOffset.
        /// </summary>
        public static bool isLocalTime = false;

        /// <summary>
        /// The gateway's time offset in seconds, added to UTC times when isLocalTime is false.
        /// </summary>
        public static int guiTimeOffset = 0;

        private const string TimeFormat = "yyyy/MM/dd HH:mm:ss";

        public static string ToMNTStr(this DateTime time, StrType type)
        {
            if (time.Year < 1970 || time == new DateTime(1970, 1, 1, 0, 0, 0))
            {
                return PubTerms.DRANOTRODevNullTxt;
            }

            DateTime shown = isLocalTime ? time.ToLocalTime() : time.AddSeconds(guiTimeOffset);
            return shown.ToString(TimeFormat, CultureInfo.InvariantCulture);
        }

        public static string ToMNTStr(string text, StrType type)
        {
            if (type == StrType.VendorModel && (string.IsNullOrEmpty(text) || text.Trim() == "/"))
            {
                return PubTerms.DRANOTRODevNullTxt;
            }

            return text;
        }

        public static string ToMNTStr(this byte value, StrType type)
        {
            return ToMNTStr((long)value, type);
        }

        public static string ToMNTStr(this short value, StrType type)
        {
            return ToMNTStr((long)value, type);
        }

        public static string ToMNTStr(this ushort value, StrType type)
        {
            return ToMNTStr((long)value, type);
        }

        public static string ToMNTStr(this int value, StrType type)
        {
            return ToMNTStr((long)value, type);
        }

        public static string ToMNTStr(this uint value, StrType type)
        {
            return ToMNTStr((long)value, type);
        }

        private static string ToMNTStr(long value, StrType type)
        {
            switch (type)
            {
                case StrType.BatteryLife:
                    // A negative battery life is not reported (line powered or unknown).
                    if (value < 0)
                    {
                        return PubTerms.DRANOTRODevNullTxt;
                    }
                    break;
                case StrType.PublicationPeriod:
                    // A negative period is a fraction of a second: -4 is 1/4 s.
                    if (value < 0)
                    {
                        return (1.0 / -value).ToString("0.###", CultureInfo.InvariantCulture);
                    }
                    break;
                default:
                    break;
            }

            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// CCA back-off rate with the channel it was worst on, e.g. "12(CH15)".
        /// </summary>
        public static string CCABackOffToMNTStr(byte ccaBackOff, byte channelNo)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}(CH{1})", ccaBackOff, channelNo);
        }

        /// <summary>
        /// The total PER has no meaning before any packet was counted.
        /// </summary>
        public static string ToMNTStrForTotalPER(byte totalPER, int error, int success)
        {
            if (error + success == 0)
            {
                return PubTerms.DRANOTRODevNullTxt;
            }

            return totalPER.ToString(CultureInfo.InvariantCulture);
        }
    }
}
