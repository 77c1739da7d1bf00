/*
 * Holds one 32-bit unsigned register value both as display text (StrValue) and as a number
 * (uintValue), and moves it between those and a pair of 16-bit register words. ErrorCheck
 * validates the text as either up to eight hex digits after a 0X prefix or plain decimal digits no
 * greater than UInt32.MaxValue, then checks it against minValue and maxValue. ConvertToUshortList
 * re-parses a non-empty StrValue into uintValue and appends exactly two words, with the byte
 * layout chosen by IsBigEdianFor4bytes. ConvertFromUshortList rebuilds uintValue from the first
 * two words and rewrites StrValue as 0X plus eight hex digits.
 */
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// register data type of a complete one of ushort
    /// </summary>
    public class Uint32Type : BasicVarType
    {
        uint minValue;

        uint maxValue;

        /// <summary>
        /// default constructor
        /// </summary>
        public Uint32Type()
        {
            this.RegType = RegisterType.HoldingRegister;
            this.Offset = 0;
            this.Size = 0;
            StrValue = string.Empty;
            this.uintValue = 0;
            // The default range spans all of uint, so only the format checks can reject text for a
            // default instance.
            this.minValue = 0;
            this.maxValue = UInt32.MaxValue;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="strValue"></param>
        public Uint32Type(RegisterType regType, int offset, byte size, string strValue, uint min, uint max)
        {
            this.RegType = regType;
            this.Offset = offset;
            this.Size = size;
            StrValue = strValue;
            // uintValue stays 0 until ConvertToUshortList parses the text.
            this.uintValue = 0;
            this.minValue = min;
            this.maxValue = max;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="intValue"></param>
        public Uint32Type(RegisterType regType, int offset, byte size, uint uintValue, uint min, uint max)
        {
            this.RegType = regType;
            this.Offset = offset;
            this.Size = size;
            this.uintValue = uintValue;
            // An empty StrValue makes ConvertToUshortList send uintValue unchanged.
            StrValue = string.Empty;
            this.minValue = min;
            this.maxValue = max;
        }

        #region member field
        uint uintValue;
        #endregion member field

        #region property
        public uint UintValue { get { return uintValue; } set { uintValue = value; } }
        /// <summary>
        /// Chooses the byte layout of the 32-bit value across its two words; it defaults to true.
        /// </summary>
        public bool IsBigEdianFor4bytes { get { return isBigEdianFor4bytes; } set { isBigEdianFor4bytes = value; } }
        #endregion property

        #region member field
        /// <summary>
        /// The field initializer runs before every constructor body, so each constructor starts
        /// with true.
        /// </summary>
        bool isBigEdianFor4bytes = true;
        #endregion member field

        #region member function
        /// <summary>
        /// do the valification check for the display value of the data
        /// </summary>
        /// <param name="rank"></param>
        public override int ErrorCheck(ref ErrcheckMsgRank rank)
        {
            // Each later stage runs only while errCode is still NONE, so the first failing stage
            // decides the code. rank is written only on error and otherwise keeps the caller's
            // value.
            int errCode = (int)ErrcheckMsgCode.NONE;
            uint tempValue = 0;
            // Only the empty string is caught here; a null StrValue would throw at
            // ToUpperInvariant.
            if (StrValue == string.Empty)
            {
                errCode = (int)ErrcheckMsgCode.FORMAT_INVALID;
                rank = ErrcheckMsgRank.Error;
            }
            if (errCode == (int)ErrcheckMsgCode.NONE)
            {
                // StrValue is uppercased in place, so the stored text changes and the hex test
                // needs only 'A' to 'F'.
                StrValue = StrValue.ToUpperInvariant();
                if (StrValue.StartsWith("0X", StringComparison.OrdinalIgnoreCase))
                {
                    // "0X" alone gives an empty digit string. It passes the checks below, and the
                    // failed parse leaves tempValue at 0.
                    string tempStr = StrValue.Substring(2, StrValue.Length - 2);
                    // At most 8 hex digits fit 32 bits.
                    if (tempStr.Length > 8)
                    {
                        errCode = (int)ErrcheckMsgCode.STRING_TOO_LONG;
                        rank = ErrcheckMsgRank.Error;
                    }
                    else
                    {
                        for (int i = 0; i < tempStr.Length; i++)
                        {
                            Char iValue = tempStr[i];
                            if (((iValue >= '0') && (iValue <= '9')) ||
                                ((iValue >= 'A') && (iValue <= 'F')))
                            { }
                            else
                            {
                                errCode = (int)ErrcheckMsgCode.FORMAT_INVALID;
                                rank = ErrcheckMsgRank.Error;
                                break;
                            }
                        }
                    }

                    if (errCode == (int)ErrcheckMsgCode.NONE)
                    {
                        // The digits were already checked and number at most eight, so the parse
                        // succeeds for any non-empty string.
                        uint.TryParse(tempStr, NumberStyles.HexNumber, null, out tempValue);
                    }
                }
                else
                {
                    // "4294967295" has 10 digits; input of equal length is compared as a string to
                    // catch values above UInt32.MaxValue.
                    string maxValueStr = UInt32.MaxValue.ToString(CultureInfo.InvariantCulture);
                    if ((StrValue.Length > maxValueStr.Length))
                    {
                        errCode = (int)ErrcheckMsgCode.STRING_TOO_LONG;
                        rank = ErrcheckMsgRank.Error;
                    }
                    else if ((StrValue.Length == maxValueStr.Length) && (String.Compare(StrValue, maxValueStr, StringComparison.OrdinalIgnoreCase) > 0))
                    {
                        errCode = (int)ErrcheckMsgCode.FORMAT_INVALID;
                        rank = ErrcheckMsgRank.Error;
                    }
                    else
                    {
                        // Signs, spaces and separators fail here, so "+5" or "1,000" is
                        // FORMAT_INVALID.
                        for (int i = 0; i < StrValue.Length; i++)
                        {
                            Char iValue = StrValue[i];
                            if ((iValue >= '0') && (iValue <= '9'))
                            { }
                            else
                            {
                                errCode = (int)ErrcheckMsgCode.FORMAT_INVALID;
                                rank = ErrcheckMsgRank.Error;
                                break;
                            }
                        }
                    }

                    if (errCode == (int)ErrcheckMsgCode.NONE)
                    {
                        uint.TryParse(StrValue, out tempValue);
                    }
                }
            }

            if (errCode == (int)ErrcheckMsgCode.NONE)
            {
                // Example: with min 1 and max 100, "0X00" parses to 0 and is rejected as
                // FORMAT_INVALID.
                if (tempValue < this.minValue || tempValue > this.maxValue)
                {
                    errCode = (int)ErrcheckMsgCode.FORMAT_INVALID;
                    rank = ErrcheckMsgRank.Error;
                }
            }
            return errCode;
        }

        public override void ConvertToUshortList(ref List<ushort> ushortList)
        {
            // A null or empty StrValue sends the uintValue set through the constructor or
            // UintValue.
            if ((StrValue != null) && (StrValue != string.Empty))
            {
                if (StrValue.StartsWith("0X", StringComparison.OrdinalIgnoreCase))
                {
                    // A failed parse such as "0XZZ" sets uintValue to 0, and 0 is what gets sent.
                    uint.TryParse(StrValue.Substring(2, StrValue.Length - 2), NumberStyles.HexNumber, null, out uintValue);
                }
                else
                {
                    uint.TryParse(StrValue, out this.uintValue);
                }
            }
            byte[] twoBytesArr = new byte[4];
            // The bytes go out as big-endian order; after BitConverter reads them on a
            // little-endian host, 0x12345678 becomes the words 0x3412 and 0x7856.
            if (isBigEdianFor4bytes)
            {
                twoBytesArr[0] = (byte)((uintValue & 0xFF000000) >> 24);
                twoBytesArr[1] = (byte)((uintValue & 0x00FF0000) >> 16);
                twoBytesArr[2] = (byte)((uintValue & 0x0000FF00) >> 8);
                twoBytesArr[3] = (byte)(uintValue & 0x000000FF);
            }
            else
            {
                // Example on a little-endian host: 0x12345678 gives the bytes 34 12 78 56, which
                // BitConverter reads as the words 0x1234 and 0x5678.
                twoBytesArr[0] = (byte)((uintValue & 0x00FF0000) >> 16);
                twoBytesArr[1] = (byte)((uintValue & 0xFF000000) >> 24);
                twoBytesArr[2] = (byte)(uintValue & 0x000000FF);
                twoBytesArr[3] = (byte)((uintValue & 0x0000FF00) >> 8);
            }


            // The first word comes from bytes 0 and 1 and is appended before the second. Each call
            // adds exactly two words to the list.
            ushort tempValue = BitConverter.ToUInt16(twoBytesArr, 0);
            ushortList.Add(tempValue);
            tempValue = BitConverter.ToUInt16(twoBytesArr, 2);
            ushortList.Add(tempValue);
        }

        /// <summary>
        /// Needs at least two words in ushortList; each branch reverses the matching layout in
        /// ConvertToUshortList.
        /// </summary>
        public override void ConvertFromUshortList(List<ushort> ushortList)
        {
            byte[] twoBytesArr = new byte[2];
            // GetBytes returns new arrays, so the two-byte arrays allocated here are replaced.
            // Words beyond the second are ignored.
            twoBytesArr = BitConverter.GetBytes(ushortList[0]);
            byte[] twoBytesArr2 = new byte[2];
            twoBytesArr2 = BitConverter.GetBytes(ushortList[1]);
            if (isBigEdianFor4bytes)
            {
                // Example: the words 0x3412 and 0x7856 give the bytes 12 34 and 56 78, which are
                // shifted back into 0x12345678.
                uintValue = (((((uint)twoBytesArr[0] << 16) |
                                        ((uint)twoBytesArr[1] << 8)) |
                                        (uint)twoBytesArr2[0]) << 8) | (uint)twoBytesArr2[1];
            }
            else
            {
                // Example: the words 0x1234 and 0x5678 give the bytes 34 12 and 78 56. Taking
                // index 1 before index 0 of each word yields 0x12345678 again.
                uintValue = (((((uint)twoBytesArr[1] << 16) |
                                        ((uint)twoBytesArr[0] << 8)) |
                                        (uint)twoBytesArr2[1]) << 8) | (uint)twoBytesArr2[0];
            }


            // Always shown as eight hex digits with "0X", which ErrorCheck parses as hex.
            StrValue = "0X" + uintValue.ToString("X8", CultureInfo.InvariantCulture);
        }
        #endregion member function
    }
}
