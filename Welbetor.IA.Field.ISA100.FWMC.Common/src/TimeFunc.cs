/*
 * Static helpers that convert between DateTime values and second counts. They relabel and convert
 * a DateTime between UTC and local time, turn seconds since 1970-01-01 into a DateTime and back
 * into a 32-bit count, and read a big-endian 4-byte second count from 1958-01-01. The two methods
 * that add seconds catch argument errors, log the method, message and stack trace at
 * LogLevel.Error, and return AppConst.TimeSetting_Min instead of a result.
 */
using System;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// 時刻操作クラス
    /// </summary>
    public class TimeFunc
    {
        #region 時刻変換系関数

        /// <summary>
        /// Coordinated Universal Time(UTC)とLocalTime相互の変換を行う。
        /// </summary>
        /// <param name="inTime">入力する時刻</param>
        /// <param name="inputTimeKind">入力する時刻タイプ</param>
        /// <param name="outputTimeKind">出力時刻のタイプ</param>
        /// <returns>インプットに対応するタイムタイプの値</returns>
        public static DateTime ConvertTime(DateTime inTime, DateTimeKind inputTimeKind, DateTimeKind outputTimeKind)
        {
            DateTime retTime;

            // SpecifyKind only relabels the ticks as inputTimeKind. The conversion below then
            // treats the value as that kind, so Utc in with Utc out, or Local in with Local out,
            // comes back unchanged.
            DateTime inputTime = DateTime.SpecifyKind(inTime, inputTimeKind);

            if (outputTimeKind == DateTimeKind.Utc)
            {
                retTime = inputTime.ToUniversalTime();
            }
            else if (outputTimeKind == DateTimeKind.Local)
            {
                retTime = inputTime.ToLocalTime();
            }
            else
            {
                // Any other requested kind, that is Unspecified, is treated the same as UTC.
                retTime = inputTime.ToUniversalTime();
            }

            return retTime;
        }

        /// <summary>
        /// 基準日からの秒数からDateTime型へ変換する。
        /// </summary>
        /// <param name="utcTime">UTC秒数(UTC基準)</param>
        /// <returns>指定UTC秒数に対応するDateTime型の時刻</returns>
        public static DateTime UTCSecondsToUTCTime(double utcTime)
        {
            // The 1970-01-01 base has Kind Unspecified, and so does the result; 86400.0 gives
            // 1970-01-02 00:00:00.
            DateTime UTCReferenceTime = new DateTime(1970, 1, 1, 0, 0, 0);

            try
            {
                return UTCReferenceTime.AddSeconds(utcTime);

            }
            catch (ArgumentOutOfRangeException ae)
            {
                // ArgumentOutOfRangeException derives from ArgumentException, so its handler has
                // to come before the general one. Both handlers log and return the same fallback.
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ae.Message, LogLevel.Error);
                Logger.Putlog(ae.StackTrace, LogLevel.Error);
                return AppConst.TimeSetting_Min;

            }
            catch (ArgumentException e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
                return AppConst.TimeSetting_Min;
            }
        }

        /// <summary>
        /// DateTimeをUTC秒数に変換する。
        /// </summary>
        /// <param name="dateTime">UTC秒数に変換する時刻(ToUniversalTime済み)</param>
        /// <param name="needUTCConvert">UTCにコンバートする・しないどちらかを設定</param>
        public static UInt32 GetUTCSecond(DateTime dateTime, bool needUTCConvert)
        {
            if (needUTCConvert)
            {
                // TimeZoneInfo.ConvertTime treats a value of Kind Unspecified as local time and
                // leaves a Utc value as it is.
                dateTime = TimeZoneInfo.ConvertTime(dateTime, TimeZoneInfo.Utc);
            }

            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0);

            // Subtract ignores Kind, and the cast drops fractional seconds, so 1970-01-01
            // 00:01:30.7 gives 90.
            return (UInt32)dateTime.Subtract(startTime).TotalSeconds;
        }

        /// <summary>
        /// TAI値からUTC変換済み時刻を取得する
        /// </summary>
        /// <param name="time">TAI秒数(先頭4バイト)</param>
        /// <returns>変換後の時刻</returns>
        public static DateTime SwitchToUTCTimeFromTAI(byte[] time)
        {
            long _utcTime = 0;
            long tmp_utcTime = 0;
            DateTime startTime = new DateTime(1958, 1, 1, 0, 0, 0);

            // Bytes 0 to 3 are read big-endian, with byte 0 most significant. Bytes past index 3
            // are ignored, and an array shorter than four bytes throws IndexOutOfRangeException,
            // which these handlers do not catch.
            for (int i = 0; i < 4; i++)
            {
                tmp_utcTime = time[i];
                // Shifting a long keeps a high byte of 0xFF moved left by 24 from turning
                // negative. For example, {0,0,1,0} gives 256, which is 1958-01-01 00:04:16.
                _utcTime += tmp_utcTime << (8 * (3 - i));
            }

            try
            {
                return startTime.AddSeconds(_utcTime);
            }
            catch (ArgumentOutOfRangeException ae)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ae.Message, LogLevel.Error);
                Logger.Putlog(ae.StackTrace, LogLevel.Error);
                return AppConst.TimeSetting_Min;
            }
            catch (ArgumentException e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
                return AppConst.TimeSetting_Min;
            }
        }
        #endregion
    }
}
