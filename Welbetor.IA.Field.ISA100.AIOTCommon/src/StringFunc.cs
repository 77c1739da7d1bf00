/*
 * Converts between display strings and the enum values, byte arrays and register code strings for
 * baud rates, EUI-64 identifiers, channel sequences, join keys, publish object types, band
 * letters, MAC addresses and roles. Most conversions come as a static method and its opposite. The
 * class holds no fields, so the methods share no state and may be called in any order. A few
 * methods read localized text through the project's resource manager or turn epoch seconds into
 * local time.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Welbetor.IA.Field.ISA100.AIOTCommon.Properties;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
  /// <summary>
  ///通用类：自定义类型字符串转换
  /// </summary>
  public class StringFunc
  {
    /// <summary>
    //波特率自定义类型转换
    /// </summary>
    /// <param name="strBaudRate"></param>
    /// <returns></returns>
    public static BaudRate GetBaudRateFromString(string strBaudRate)
    {
      // Matches the four lower rates case-insensitively and culture-invariantly. Any other text,
      // including null, falls through to bps115200, so the starting value is always overwritten.
      BaudRate baudRate = BaudRate.bps9600;

      if (string.Compare(strBaudRate, "9600bps", true, CultureInfo.InvariantCulture) == 0)
      {
        baudRate = BaudRate.bps9600;
      }
      else if (string.Compare(strBaudRate, "19200bps", true, CultureInfo.InvariantCulture) == 0)
      {
        baudRate = BaudRate.bps19200;
      }
      else if (string.Compare(strBaudRate, "38400bps", true, CultureInfo.InvariantCulture) == 0)
      {
        baudRate = BaudRate.bps38400;
      }
      else if (string.Compare(strBaudRate, "57600bps", true, CultureInfo.InvariantCulture) == 0)
      {
        baudRate = BaudRate.bps57600;
      }
      else
      {
        baudRate = BaudRate.bps115200;
      }

      return baudRate;
    }
    /// <summary>
    /// 波特率自定义类型转换
    /// </summary>
    /// <param name="br"></param>
    /// <returns></returns>
    public static string GetStringFromBaudRate(BaudRate br)
    {
      string strBaudRate = string.Empty;

      // Inverse of GetBaudRateFromString. An enum value with no case here yields an empty string.
      switch (br)
      {
        case BaudRate.bps9600:
          strBaudRate = "9600bps";
          break;
        case BaudRate.bps19200:
          strBaudRate = "19200bps";
          break;
        case BaudRate.bps38400:
          strBaudRate = "38400bps";
          break;
        case BaudRate.bps57600:
          strBaudRate = "57600bps";
          break;
        case BaudRate.bps115200:
          strBaudRate = "115200bps";
          break;
        default:
          break;
      }

      return strBaudRate;
    }
    /// <summary>
    /// 波特率自定义类型转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string ConvertBaudrateStrToRegValueStr(string value)
    {
      // Maps the bare numeric rate to its register index 0 to 4 as text, with no "bps" suffix and
      // an exact match, e.g. "38400" gives "2". Anything else yields an empty string.
      string strRegValue = string.Empty;

      if (value == "9600")
      {
        strRegValue = 0.ToString(CultureInfo.InvariantCulture);
      }
      else if (value == "19200")
      {
        strRegValue = 1.ToString(CultureInfo.InvariantCulture);
      }
      else if (value == "38400")
      {
        strRegValue = 2.ToString(CultureInfo.InvariantCulture);
      }
      else if (value == "57600")
      {
        strRegValue = 3.ToString(CultureInfo.InvariantCulture);
      }
      else if (value == "115200")
      {
        strRegValue = 4.ToString(CultureInfo.InvariantCulture);
      }

      return strRegValue;
    }
    /// <summary>
    /// 波特率自定义类型转换
    /// </summary>
    /// <param name="regValue"></param>
    /// <returns></returns>
    public static string ConvertRegValueStrToBaudrateStr(string regValue)
    {
      string str = string.Empty;

      // Inverse of ConvertBaudrateStrToRegValueStr: "0" through "4" map back to the rate text,
      // e.g. "3" gives "57600". Any other value, including null, yields an empty string.
      if (regValue == 0.ToString(CultureInfo.InvariantCulture))
      {
        str = "9600";
      }
      else if (regValue == 1.ToString(CultureInfo.InvariantCulture))
      {
        str = "19200";
      }
      else if (regValue == 2.ToString(CultureInfo.InvariantCulture))
      {
        str = "38400";
      }
      else if (regValue == 3.ToString(CultureInfo.InvariantCulture))
      {
        str = "57600";
      }
      else if (regValue == 4.ToString(CultureInfo.InvariantCulture))
      {
        str = "115200";
      }

      return str;
    }

    /// <summary>
    /// EUI64类型转换
    /// </summary>
    /// <param name="strEUI64"></param>
    /// <returns></returns>
    public static byte[] GetEUI64FromString(string strEUI64)
    {
      //if over 8uint8,the EUI string is 17byte
      byte[] EUI64Bytes = new byte[8];

      // Colons are removed by splitting and rejoining, and then each two consecutive characters
      // are read as one hex byte, e.g. "00:1A:2B" gives 00 1A 2B followed by five zero bytes. At
      // most 8 bytes are read and an odd trailing character is ignored. A pair that is not valid
      // hex leaves 0, and an empty string returns all zeros. Null is not checked and throws on
      // Split.
      string[] strInnerBytes;
      string strJoint = "";
      if (strEUI64 != "")
      {
        strInnerBytes = strEUI64.Split(':');

        foreach (string strInner in strInnerBytes)
        {
          strJoint += strInner;
        }

        // EUI id is from 0xff:ff..-->0xffffffffffffff
        for (int i = 0; i < 8 && i < strJoint.Count() / 2; i++)
        {
          byte.TryParse(strJoint[2 * i].ToString() + strJoint[2 * i + 1].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier, null, out EUI64Bytes[i]);
        }
      }

      return EUI64Bytes;
    }

    /// <summary>
    /// 代理EUI64类型转换
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static byte[] GetEUI64FromProString(string str)
    {
      //if over 8uint8,the EUI string is 17byte
      string strEUI64;
      // Expects hex digits with no separators. Characters past the 16th are ignored, and shorter
      // text leaves trailing zero bytes. Convert.ToByte throws FormatException on a non-hex pair
      // instead of leaving 0, and null throws on ToUpperInvariant.
      strEUI64 = str.ToUpperInvariant();

      byte[] EUI64Bytes = new byte[8];
      // EUI id is from 0xff:ff..-->0xffffffffffffff

      for (int i = 0; i < 8 && i < strEUI64.Count() / 2; i++)
      {
        byte byTemp = Convert.ToByte(strEUI64[2 * i].ToString() + strEUI64[2 * i + 1].ToString(), 16);
        EUI64Bytes[i] = byTemp;
      }

      return EUI64Bytes;
    }
    /// <summary>
    /// 卡格ID类型转换
    /// </summary>
    /// <param name="strChDataSeq"></param>
    /// <returns></returns>
    public static byte[] GetChDataSeqFromString(string strChDataSeq)
    {
      //if over 11uint8,the string is 23byte
      byte[] ChDataSeqBytes = new byte[11];

      // Uses the same split-and-join pattern as GetEUI64FromString, but on spaces and for up to 11
      // bytes. Each pair of characters is parsed as a decimal number, e.g. "12 34" gives 12 and 34
      // and then nine zeros. A pair that does not parse leaves 0.
      string[] strInnerBytes;

      string strJoint = "";

      if (strChDataSeq != "")
      {
        strInnerBytes = strChDataSeq.Split(' ');

        foreach (string strInner in strInnerBytes)
        {
          strJoint += strInner;
        }
        for (int i = 0; i < 11 && i < strJoint.Count() / 2; i++)
        {
          byte.TryParse(strJoint[2 * i].ToString() + strJoint[2 * i + 1].ToString(), out ChDataSeqBytes[i]);
        }
      }

      return ChDataSeqBytes;
    }
    /// <summary>
    /// 卡格ID类型转换
    /// </summary>
    /// <param name="ChDataSeq"></param>
    /// <returns></returns>
    public static string GetStringFromChDataSeq(byte[] ChDataSeq)
    {
      // Writes each byte as decimal text, separated by single spaces, e.g. {1, 200} gives "1 200".
      // An empty array gives an empty string.
      string strChDataSeq = "";

      for (int i = 0; i < ChDataSeq.Length; i++)
      {
        strChDataSeq += ChDataSeq[i].ToString(CultureInfo.InvariantCulture);
        if (i != ChDataSeq.Length - 1)
        {
          strChDataSeq += " ";
        }
      }

      return strChDataSeq;
    }
    /// <summary>
    /// 入网密码类型转换
    /// </summary>
    /// <param name="strJoinKey"></param>
    /// <returns></returns>
    public static byte[] GetJoinKeyFromString(string strJoinKey)
    {
      byte[] JoinKeyBytes = new byte[16];
      // A lone "0" gives 16 zero bytes. Other non-empty text is read two characters at a time as
      // hex from the start, up to 16 bytes. Separators are not stripped, and a pair that fails to
      // parse leaves 0. Null throws at Length.
      if (strJoinKey.Length == 1 && strJoinKey[0] == '0') //length=1, clear the current YTMU
      {
        for (int i = 0; i < 16; i++)
        {
          JoinKeyBytes[i] = 0;
        }
      }
      else if (strJoinKey != "")
      {
        for (int i = 0; i < 16 && i < strJoinKey.Count() / 2; i++)
        {
          byte.TryParse(strJoinKey[2 * i].ToString() + strJoinKey[2 * i + 1].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier, null, out JoinKeyBytes[i]);
        }
      }

      return JoinKeyBytes;
    }
    /// <summary>
    /// 入网密码类型转换
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static byte[] GetJoinKeyFromProString(string str)
    {
      string strJoinKey;
      // Reads the hex-only form with no separators, up to 16 bytes. As in GetEUI64FromProString, a
      // non-hex pair throws FormatException and short input leaves trailing zeros.
      strJoinKey = str.ToUpperInvariant();

      byte[] JoinKeyBytes = new byte[16];

      for (int i = 0; i < 16 && i < strJoinKey.Count() / 2; i++)
      {
        byte byTemp = Convert.ToByte(strJoinKey[2 * i].ToString() + strJoinKey[2 * i + 1].ToString(), 16);
        JoinKeyBytes[i] = byTemp;
      }

      return JoinKeyBytes;
    }
    /// <summary>
    /// 入网密码类型转换
    /// </summary>
    /// <param name="JoinKey"></param>
    /// <returns></returns>
    public static string GetStringFromJoinKey(byte[] JoinKey)
    {
      string strJoinKey = "";
      // Writes each byte as two uppercase hex digits separated by spaces, e.g. {0x0A, 0xFF} gives
      // "0A FF". The flag turns the result into an empty string when no byte is non-zero, which
      // also covers an empty array.
      bool isEmpty = true;
      for (int i = 0; i < JoinKey.Length; i++)
      {
        if (JoinKey[i] != 0)
        {
          isEmpty = false;
        }
        strJoinKey += JoinKey[i].ToString("X2", CultureInfo.InvariantCulture);

        if (i != JoinKey.Length - 1)
        {
          strJoinKey += " ";
        }
      }
      if (isEmpty)
      {
        strJoinKey = "";
      }

      return strJoinKey;
    }
    /// <summary>
    /// 发布类型转换
    /// </summary>
    /// <param name="strObjType"></param>
    /// <returns></returns>
    public static string ConvertSubObjTypeStrToRegValueStr(string strObjType)
    {
      string strRegValue = string.Empty;

      // Compares case-insensitively with the SubObjectType member names and returns the register
      // code "0" to "3" as text, e.g. "ai" gives "2". An unmatched name yields an empty string.
      if (string.Compare(strObjType, SubObjectType.Disable.ToString(), true, CultureInfo.InvariantCulture) == 0)
      {
        strRegValue = 0.ToString(CultureInfo.InvariantCulture);
      }
      else if (string.Compare(strObjType, SubObjectType.DIAG_STATUS.ToString(), true, CultureInfo.InvariantCulture) == 0)
      {
        strRegValue = 1.ToString(CultureInfo.InvariantCulture);
      }
      else if (string.Compare(strObjType, SubObjectType.AI.ToString(), true, CultureInfo.InvariantCulture) == 0)
      {
        strRegValue = 2.ToString(CultureInfo.InvariantCulture);
      }
      else if (string.Compare(strObjType, SubObjectType.BI.ToString(), true, CultureInfo.InvariantCulture) == 0)
      {
        strRegValue = 3.ToString(CultureInfo.InvariantCulture);
      }

      return strRegValue;
    }
    /// <summary>
    /// 发布类型转换
    /// </summary>
    /// <param name="strRegValue"></param>
    /// <returns></returns>
    public static string ConvertRegValueStrToSubObjTypeStr(string strRegValue)
    {
      string strObjType = string.Empty;

      // Needs an exact text match on "0" to "3". The result is the enum member name, which
      // ConvertSubObjTypeStrToRegValueStr accepts back. Other values yield an empty string.
      if (strRegValue == 0.ToString(CultureInfo.InvariantCulture))
      {
        strObjType = SubObjectType.Disable.ToString();
      }
      else if (strRegValue == 1.ToString(CultureInfo.InvariantCulture))
      {
        strObjType = SubObjectType.DIAG_STATUS.ToString();
      }
      else if (strRegValue == 2.ToString(CultureInfo.InvariantCulture))
      {
        strObjType = SubObjectType.AI.ToString();
      }
      else if (strRegValue == 3.ToString(CultureInfo.InvariantCulture))
      {
        strObjType = SubObjectType.BI.ToString();
      }

      return strObjType;
    }
    /// <summary>
    ///字符型自定义类型转换
    /// </summary>
    /// <param name="asciiCode"></param>
    /// <returns></returns>
    public static string GetStringFromByte(byte asciiCode)
    {
      string str = "";
      // Adds 64 to the value, so 1 gives "A" and 26 gives "Z". Inputs from 64 to 191 give codes
      // above 127, which ASCIIEncoding decodes as '?'. Larger inputs wrap around in the byte cast.
      if (asciiCode >= 0 && asciiCode <= 255)
      {

        ASCIIEncoding asciiEncoding = new ASCIIEncoding();
        byte[] byteArray = new byte[] { (byte)(64 + asciiCode) };
        str = asciiEncoding.GetString(byteArray);

      }

      return str;
    }
    /// <summary>
    /// 字符型自定义类型转换
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static byte GetByteFromString(string str)
    {
      // Inverse of GetStringFromByte, using only the first character: "A" gives 1. An empty string
      // throws IndexOutOfRangeException, and a character below '@' wraps around in the byte cast.
      ASCIIEncoding asciidEncoding = new ASCIIEncoding();
      byte[] byBuf = asciidEncoding.GetBytes(str.ToCharArray());
      return (byte)(byBuf[0] - 64);
    }
    /// <summary>
    /// 字符型自定义类型转换
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static char[] GetBytesFromString(string str)
    {
      ASCIIEncoding asciidEncoding = new ASCIIEncoding();
      // Each character is XORed with the fixed mask 0x33. Applying the same XOR again restores the
      // text, which is what GetStringFromBytes does.
      char[] chTempBuf = new char[str.Count()];
      for (int i = 0; i < chTempBuf.Count(); i++)
      {
        chTempBuf[i] = (char)(str[i] ^ 0x33);
      }
      return chTempBuf;
    }
    /// <summary>
    /// 字符型自定义类型转换
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string GetStringFromBytes(string str)
    {
      // Reverses GetBytesFromString by XORing each character with 0x33 again and keeping only the
      // low 8 bits. The bytes are then decoded as ASCII, so a result above 127 comes back as '?'.
      byte[] byBuf = new byte[str.Count()];
      for (int i = 0; i < str.Count(); i++)
      {
        byBuf[i] = (byte)(str[i] ^ 0x33);
      }
      ASCIIEncoding asciidEncoding = new ASCIIEncoding();
      return asciidEncoding.GetString(byBuf);
    }
    /// <summary>
    /// 字符型自定义类型转换
    /// </summary>
    /// <param name="strTime"></param>
    /// <returns></returns>
    public static DateTime GetTimeFromString(string strTime)
    {
      // The text is a whole number of seconds since the epoch, multiplied by 10,000,000 ticks per
      // second, e.g. "86400" gives exactly one day after the epoch before the local-time shift.
      // Non-numeric text throws FormatException.
      TimeSpan ts = TimeSpan.FromTicks(Convert.ToInt64(strTime, CultureInfo.InvariantCulture) * 10000000);  //将strTime转换为TimeSpan类型
      DateTime dt = new DateTime(1970, 1, 1).Add(ts);  //1970年1月1日（格林尼治时间）加上上面TimeSpan类型的时间
      return TimeZone.CurrentTimeZone.ToLocalTime(dt);
    }
    /// <summary>
    /// 字符型自定义类型转换
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static string GetStringFromResource(string key)
    {
      // A missing key yields an empty string rather than null.
      string result = Resources.ResourceManager.GetString(key);
      if (result == null)
      {
        result = "";
      }

      return result;
    }
    /// <summary>
    /// 字符型自定义类型转换
    /// </summary>
    /// <param name="errorCode"></param>
    /// <returns></returns>
    public static string GetErrorStringFromCode(int errorCode)
    {
      // Builds the resource key from the code, e.g. 907 gives "MsgID907".
      return GetStringFromResource(string.Format(CultureInfo.InvariantCulture, "MsgID{0}", errorCode));
    }
    /// <summary>
    /// 字符型自定义类型转换
    /// </summary>
    /// <param name="msgCode"></param>
    /// <returns></returns>
    public static string GetToolTipStringFromCode(int msgCode)
    {
      // Tooltip keys use the "D" prefix, e.g. 12 gives "D12".
      return GetStringFromResource(string.Format(CultureInfo.InvariantCulture, "D{0}", msgCode));
    }
    /// <summary>
    /// 字符型自定义类型转换
    /// </summary>
    /// <param name="strList"></param>
    /// <param name="strSeparator"></param>
    /// <returns></returns>
    public static string CombineStringsWithSeparator(System.Collections.Generic.List<string> strList, string strSeparator)
    {
      // Puts the separator only between items, e.g. ["a", "b", "c"] with ", " gives "a, b, c". An
      // empty list gives an empty string.
      string combinedString = "";
      int index = 0;
      foreach (string str in strList)
      {
        combinedString += str;
        if (index != strList.Count - 1)
        {
          combinedString += strSeparator;
        }
        index++;
      }
      return combinedString;
    }
    /// <summary>
    /// 字符型自定义类型转换
    /// </summary>
    /// <param name="byIndex"></param>
    /// <returns></returns>
    public static byte GetHPDepthFromIndex(byte byIndex)
    {
      // Index 0 to 3 maps to depth 1, 2, 4 or 8, which is two to the power of the index. Any other
      // index gives 0.
      switch (byIndex)
      {
        case 0:
          return 1;
        case 1:
          return 2;
        case 2:
          return 4;
        case 3:
          return 8;
        default:
          return 0;
      }
    }
    /// <summary>
    /// 字符型自定义类型转换
    /// </summary>
    /// <param name="byDepth"></param>
    /// <returns></returns>
    public static byte GetHPIndexFromDepth(byte byDepth)
    {
      // Inverse of GetHPDepthFromIndex. An unlisted depth also gives 0, the same as depth 1, so
      // the two cannot be told apart from the result.
      switch (byDepth)
      {
        case 1:
          return 0;
        case 2:
          return 1;
        case 4:
          return 2;
        case 8:
          return 3;
        default:
          return 0;
      }
    }
    /// <summary>
    /// 字符型自定义类型转换
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public static string GetBandTypeFromIndex(byte index)
    {
      string strBandType = "";
      // Index 100 gives a single space. Any other index is shifted by one before the letter
      // lookup, so 0 gives "A" and 1 gives "B".
      if (index == 100)
      {
        strBandType = " ";
      }
      else
      {
        strBandType = GetStringFromByte((byte)(index + 1));
      }

      return strBandType;
    }
    /// <summary>
    /// 字符型自定义类型转换
    /// </summary>
    /// <param name="macBuf"></param>
    /// <returns></returns>
    public static string GetStringFromMACAddr(byte[] macBuf)
    {
      string strBuf = string.Empty;
      int sum = 0;
      // Null or fewer than six bytes gives an empty string. Otherwise every byte, not just the
      // first six, is written as two uppercase hex digits with no separator, e.g. {0x00, 0x1A,
      // 0x2B, 0x3C, 0x4D, 0x5E} gives "001A2B3C4D5E".
      if (macBuf == null || macBuf.Length < 6)
      {
        return strBuf;
      }
      foreach (byte addr in macBuf)
      {
        strBuf += addr.ToString("X2", CultureInfo.InvariantCulture);
        sum++;
      }
      return strBuf;
    }
    /// <summary>
    /// 字符型自定义类型转换
    /// </summary>
    /// <param name="role"></param>
    /// <returns></returns>
    public static string GetStringByDevRole(MNTDevRoles role)
    {
      string strRole = "";
      // Combined roles get joined labels such as "SM+GW". A role with no case yields an empty
      // string.
      switch (role)
      {
        case MNTDevRoles.BBR:
          strRole = "BBR";
          break;
        case MNTDevRoles.GW:
          strRole = "GW";
          break;
        case MNTDevRoles.GWSM:
          strRole = "SM+GW";
          break;
        case MNTDevRoles.IO:
          strRole = "IO";
          break;
        case MNTDevRoles.Router:
          strRole = "Router";
          break;
        case MNTDevRoles.RouterIO:
          strRole = "IO+Router";
          break;
        case MNTDevRoles.IOAuto:
          strRole = "IO(Auto)";
          break;
        default:
          break;
      }

      return strRole;
    }

    /// <summary>
    /// FromIDType
    /// </summary>
    public enum IDType
    {
      /// <summary>
      /// DeviceID is 0, so PrimaryID and SecondaryID take 1 and 2 by implicit numbering.
      /// </summary>
      DeviceID = 0,
      PrimaryID,
      SecondaryID,
    }
  }//end class
}// end namespace 
