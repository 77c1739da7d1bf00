/*
 * Converts between DateTime values and integer second counts from fixed epochs, and relabels or
 * shifts a DateTime between UTC and local time. Out-of-range conversions are logged through Logger
 * and return AppConst.TimeSetting_Min instead of throwing.
 */
using System;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
  /// <summary>
  /// 时间相关通用类
  /// </summary>
  public class TimeFunc
  {
    /// <summary>
    /// 时间转换
    /// </summary>
    /// <param name="inTime"></param>
    /// <param name="inputTimeKind"></param>
    /// <param name="outputTimeKind"></param>
    /// <returns></returns>
    public static DateTime ConvertTime(DateTime inTime, DateTimeKind inputTimeKind, DateTimeKind outputTimeKind)
    {
      DateTime newTime;
      // SpecifyKind only relabels the value without shifting it, and the conversion below then
      // shifts it, e.g. 09:00 labelled Local on a UTC+8 machine becomes 01:00 UTC. Any output kind
      // other than Local, including Unspecified, yields UTC.
      DateTime specifyKindLocalTime = DateTime.SpecifyKind(inTime, inputTimeKind);
      if (outputTimeKind == DateTimeKind.Utc)
      {
        newTime = specifyKindLocalTime.ToUniversalTime();
      }
      else if (outputTimeKind == DateTimeKind.Local)
      {
        newTime = specifyKindLocalTime.ToLocalTime();
      }
      else  //the other kinds
      {
        newTime = specifyKindLocalTime.ToUniversalTime();
      }
      return newTime;
    }
    /// <summary>
    /// convert seconds to UTCTime
    /// </summary>
    /// <param name="utcTime"></param>
    public static DateTime UTCSecondsToUTCTime(double utcTime)
    {
      // The epoch value has Kind Unspecified, so the result is not marked as UTC.
      DateTime Time = new DateTime(1970, 1, 1, 0, 0, 0);
      try
      {
        Time = Time.AddSeconds(utcTime);
        return Time;
      }
      catch (ArgumentOutOfRangeException ex)
      {
        Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
        Logger.Putlog(ex.Message, LogLevel.ERROR);
        Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
        return AppConst.TimeSetting_Min;
      }
      catch (ArgumentException ex)
      {
        Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
        Logger.Putlog(ex.Message, LogLevel.ERROR);
        Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
        return AppConst.TimeSetting_Min;
      }
    }


    /// <summary>
    /// convert from LocalTime to UTCSeconds
    /// </summary>
    /// <param name="dateTime"></param>
    /// <param name="needUTCConvert"></param>

    public static uint GetUTCSecond(DateTime dateTime, bool needUTCConvert)
    {
      // use UTC time as the time counting base
      if (needUTCConvert)
      {
        // TimeZoneInfo.ConvertTime treats an Unspecified value as local time. Without the flag,
        // the value is used as it is.
        dateTime = TimeZoneInfo.ConvertTime(dateTime, TimeZoneInfo.Utc);
      }

      // calculate the seconds from 1970/01/01
      DateTime utcStandardTime = new DateTime(1970, 1, 1, 0, 0, 0);
      // The cast drops fractional seconds, e.g. one day and 1.5 seconds after the epoch gives
      // 86401.
      return (uint)((dateTime.Subtract(utcStandardTime)).TotalSeconds);
    }
    /// <summary>
    /// 将TAI协议转换为UTC
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static DateTime SwitchToUTCTimeFromTAI(byte[] time)
    {
      Int64 seconds = 0;
      Int64 temp = 0;
      DateTime TAI = new DateTime(1958, 1, 1, 0, 0, 0);
      // The first four bytes form a big-endian unsigned count of seconds after the TAI epoch
      // value, e.g. {0, 0, 1, 0} gives 256. Further bytes are ignored. An array shorter than four
      // throws here, before the try block.
      for (int i = 0; i < 4; i++)
      {
        temp = (Int64)time[i];
        seconds += temp << (8 * (3 - i));
      }

      try
      {
        return TAI.AddSeconds(seconds);
      }
      catch (ArgumentOutOfRangeException ex)
      {
        Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
        Logger.Putlog(ex.Message, LogLevel.ERROR);
        Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
        return AppConst.TimeSetting_Min;
      }
      catch (ArgumentException ex)
      {
        Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
        Logger.Putlog(ex.Message, LogLevel.ERROR);
        Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
        return AppConst.TimeSetting_Min;
      }
    }
  }
}
