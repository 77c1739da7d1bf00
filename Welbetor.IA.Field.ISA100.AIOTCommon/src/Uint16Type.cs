/*
 * Holds an unsigned 16-bit register value, entered as decimal text or as hex text with a "0X"
 * prefix. ErrorCheck checks the digits and length of the text, upper-casing StrValue as it goes,
 * then parses it and tests the number against minValue and maxValue. ConvertToUshortList parses a
 * non-empty StrValue into ushortValue and appends one byte-swapped word. ConvertFromUshortList
 * reverses the swap and always writes StrValue back in hex form.
 */
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Register data type in case of the high byte or low byte is 0 and the other byte is value
    /// </summary>
    public class Uint16Type : BasicVarType
    {
        /// <summary>
        /// Inclusive bounds; the default constructor allows the full range 0 to 65535.
        /// </summary>
        ushort minValue;

        ushort maxValue;

        #region Constructor
        /// <summary>
        /// default constructor
        /// </summary>
        public Uint16Type()
        {
            this.RegType = RegisterType.HoldingRegister;
            this.Offset = 0;
            this.Size = 0;
            StrValue = string.Empty;
            this.ushortValue = 0;
            this.minValue = 0;
            this.maxValue = UInt16.MaxValue;
        }

        /// <summary>
        /// constractor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="strValue"></param>
        public Uint16Type(RegisterType regType, int offset, byte size, string strValue, ushort min, ushort max)
        {
            this.RegType = regType;
            this.Offset = offset;
            this.Size = size;
            StrValue = strValue;
            this.ushortValue = 0;
            this.minValue = min;
            this.maxValue = max;
        }

        /// <summary>
        /// constractor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="ushortValue"></param>
        public Uint16Type(RegisterType regType, int offset, byte size, ushort uint16Value, ushort min, ushort max)
        {
            this.RegType = regType;
            this.Offset = offset;
            this.Size = size;
            this.ushortValue = uint16Value ;
            StrValue = string.Empty;
            this.minValue = min;
            this.maxValue = max;
        }
        #endregion constractor

        #region member field
        /// <summary>
        /// Sent as it is when StrValue is empty; otherwise ConvertToUshortList overwrites it from
        /// the text.
        /// </summary>
        ushort ushortValue;
        #endregion member field

        #region property
        public ushort UshortValue { get { return ushortValue; } set { ushortValue = value; } }
        #endregion property

        #region member function
        /// <summary>
        /// do the valification check for the display value of the data
        /// </summary>
        /// <param name="rank"></param>
        public override int ErrorCheck(ref ErrcheckMsgRank rank)
        {
            int errCode = (int)ErrcheckMsgCode.NONE;
            ushort tempValue = 0;
            // Only empty text is caught here; every other failure comes from the checks below.
            if (StrValue == string.Empty)
            {
                errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                rank = ErrcheckMsgRank.Error;
            }
            if (errCode == (int)ErrcheckMsgCode.NONE)
            {
                // Upper-casing lets the hex digit test accept "0xff" as "0XFF", and the upper-case
                // text stays in StrValue.
                StrValue = StrValue.ToUpperInvariant();
                if (StrValue.StartsWith("0X", StringComparison.OrdinalIgnoreCase))
                {
                    string tempStr = StrValue.Substring(2, StrValue.Length - 2);
                    // Four hex digits fill 16 bits, so "0X12345" is too long.
                    if (tempStr.Length > 4)
                    {
                        errCode = (int) ErrcheckMsgCode.STRING_TOO_LONG;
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
                                errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                                rank = ErrcheckMsgRank.Error;
                                break;
                            }
                        }
                    }

                    if (errCode == (int)ErrcheckMsgCode.NONE)
                    {
                        // The checks above allow at most four hex digits, so the parsed value
                        // always fits in a ushort.
                        ushort.TryParse(tempStr, NumberStyles.HexNumber, null, out tempValue);
                    }
                }
                else
                {
                    string maxValueStr;
					maxValueStr = UInt16.MaxValue.ToString(CultureInfo.InvariantCulture);
					// Decimal text longer than the five characters of "65535" is too long.
					if ((StrValue.Length > maxValueStr.Length))
					{
						errCode = (int) ErrcheckMsgCode.STRING_TOO_LONG;
                        rank = ErrcheckMsgRank.Error;
                    }
					else if ((StrValue.Length == maxValueStr.Length) && (String.Compare(StrValue, maxValueStr, StringComparison.OrdinalIgnoreCase) > 0))
					{
						// For digit strings of equal length, ordinal order matches numeric order,
						// so "70000" is greater than "65535" and is rejected, while "09999"
						// passes.
						errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                        rank = ErrcheckMsgRank.Error;
                    }
					else
					{
						for (int i = 0; i < StrValue.Length; i++)
						{
							Char iValue = StrValue[i];
							if ((iValue >= '0') && (iValue <= '9'))
							{ }
							else
							{
								errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
								rank = ErrcheckMsgRank.Error;
								break;
							}
						}
					}

					if (errCode == (int)ErrcheckMsgCode.NONE)
					{
						ushort.TryParse(StrValue, out tempValue);
					}
				}
	     }

			// The range test runs on the parsed number for both hex and decimal input.
			if (errCode == (int) ErrcheckMsgCode.NONE)
			{
				if(tempValue < this.minValue || tempValue > this.maxValue)
				{
					errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
					rank = ErrcheckMsgRank.Error;
				}
			}
			return errCode;
        }

        public override void ConvertToUshortList(ref List<ushort> ushortList)
        {
            if ((StrValue != null) && (StrValue != string.Empty))
            {
                // The prefix is matched without regard to case, so text that never went through
                // ErrorCheck may still use "0x".
                if (StrValue.StartsWith("0X", StringComparison.OrdinalIgnoreCase))
                {
                    // A failed parse sets ushortValue to 0.
                    ushort.TryParse(StrValue.Substring(2, StrValue.Length - 2), NumberStyles.HexNumber, null, out this.ushortValue);
                }
                else
                {
                    // A failed parse sets ushortValue to 0 here too.
                    ushort.TryParse(StrValue, out this.ushortValue);
                }
            }
            // The high byte is placed first in the array, so on a little-endian machine 0x1234 is
            // appended as 0x3412.
            ushort tempValue = BitConverter.ToUInt16(new byte[]
            {
                    (byte)((ushortValue & 0xFF00)>>8),
                    (byte)(ushortValue & 0x00FF)
            }, 0);
            ushortList.Add(tempValue);
        }

        public override void ConvertFromUshortList(List<ushort> ushortList)
        {
            byte[] twoBytesArr = new byte[2];
            twoBytesArr = BitConverter.GetBytes(ushortList[0]);
            // Reverses that swap: on a little-endian machine 0x3412 gives back 0x1234.
            ushortValue = (ushort)((twoBytesArr[0] << 8) | twoBytesArr[1]);
            // The text always comes back as "0X" plus four upper-case hex digits, even for a value
            // entered in decimal: 255 gives "0X00FF".
            StrValue = "0X" + ushortValue.ToString("X4", CultureInfo.InvariantCulture);
        }
        #endregion member function
    }
}
