/*
 * Turns battery life, join status and operation status values into display text. Battery life
 * becomes a plain number string or "-". The two status methods look up localized strings in the
 * project resources, each with a fallback branch for values that match no case.
 */
namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    using System;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// String converter Class
    /// </summary>
    public class StringConverter
    {
        /// <summary>
        /// Invariantculture
        /// </summary>
        private static CultureInfo invariantCulture = CultureInfo.InvariantCulture;

        /// <summary>
        /// Battery life to string.
        /// </summary>
        /// <param name="obj">battery life</param>
        /// <returns>battery life string</returns>
        public static string BatteryLifeToStr(object obj)
        {
            // "-" is the result for null input, for the short maximum, and for any input that
            // fails the cast below.
            string ret = BatConst.NonsenseChar;
            try
            {
                if (obj != null)
                {
                    // Unboxing needs a boxed short; a boxed int or any other type throws, and the
                    // catch returns "-".
                    short value = (short)obj;
                    // The largest short value is shown as "-" instead of a number.
                    if (value != short.MaxValue)
                    {
                        // Negative values are clamped to zero, so -5 shows as "0", while 120 shows
                        // as "120".
                        if (value < 0)
                        {
                            value = 0;
                        }

                        ret = value.ToString(invariantCulture);
                    }
                }
            }
            catch (Exception)
            {
                return BatConst.NonsenseChar;
            }

            return ret;
        }

        /// <summary>
        /// Join status to string.
        /// </summary>
        /// <param name="status">join status</param>
        /// <returns>Joint status</returns>
        public static string JoinStatusToStr(DevJoinStatus status)
        {
            string ret = string.Empty;
            // Only JOINED_AND_CONFIGURED and JOINED get their own texts; every other status,
            // including values outside the enum, falls into the last branch.
            if (status == DevJoinStatus.JOINED_AND_CONFIGURED)
            {
                ret = Properties.Resources.ResourceManager.GetString("TextID1012_FullJoin");
            }
            else if (status == DevJoinStatus.JOINED)
            {
                ret = Properties.Resources.ResourceManager.GetString("TextID1014_Disconnected");
            }
            else
            {
                ret = Properties.Resources.ResourceManager.GetString("TextID1013_NowConnecting");
            }

            return ret;
        }

        /// <summary>
        /// Operation Status to String.
        /// </summary>
        /// <param name="status">operation status</param>
        /// <returns>operation status</returns>
        public static string OpStatusToStr(OpStatus status)
        {
            string ret;
            // Each of the three listed statuses maps to its own resource string; any other value
            // shows "-".
            switch (status)
            {
                case OpStatus.Notpublished:
                    {
                        ret = Properties.Resources.ResourceManager.GetString("TextID1015_NotPublished");
                        break;
                    }

                case OpStatus.Published:
                    {
                        ret = Properties.Resources.ResourceManager.GetString("TextID1016_Published");
                        break;
                    }

                case OpStatus.Timeout:
                    {
                        ret = Properties.Resources.ResourceManager.GetString("TextID1017_SessionTimeout");
                        break;
                    }

                default:
                    {
                        ret = BatConst.NonsenseChar;
                        break;
                    }
            }

            return ret;
        }
    }
}
