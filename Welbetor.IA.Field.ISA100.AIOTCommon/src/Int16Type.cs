/*
 * Holds a signed 16-bit register value in two forms, the text in StrValue and the number in
 * shortValue. ErrorCheck validates the text against minValue and maxValue, and for PubPeriod also
 * requires a positive power of two or the literal "0.5". ConvertToUshortList parses a non-empty
 * StrValue into shortValue and appends one register word. ConvertFromUshortList reads the first
 * word back and rebuilds StrValue. The two conversions swap the byte order as mirror images, so a
 * value written and then read back comes out unchanged.
 */
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// register data type which is short
    /// </summary>
    public class Int16Type : BasicVarType
    {
        #region field member
        /// <summary>
        /// Chooses the validation and text mapping: PubPeriod gets the power-of-two rule and the
        /// "0.5" mapping, and ErrorCheck treats every other value like Others.
        /// </summary>
        Int16Info info;

        /// <summary>
        /// used to convert in case to send data to device
        /// </summary>
        short shortValue;

        /// <summary>
        /// Inclusive bounds for the parsed text; the default constructor uses 0 to 32767, so
        /// negative text fails there.
        /// </summary>
        short minValue;

        short maxValue;
        #endregion field member

        #region property
        public short ShortValue { get { return shortValue; } set { shortValue = value; } }
        #endregion property

        #region constractor

        /// <summary>
        /// default constractor
        /// </summary>
        public Int16Type()
        {
            this.RegType = RegisterType.HoldingRegister;
            this.Offset = 0;
            this.Size = 0;
            info = Int16Info.Others;
            StrValue = string.Empty;
            this.shortValue = 0;
            this.minValue = 0;
            this.maxValue = 32767;
        }

        /// <summary>
        /// constractor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="strValue"></param>
        public Int16Type(RegisterType regType, int offset, byte size, Int16Info info, string strValue, short min, short max)
        {
            this.RegType = regType;
            this.Offset = offset;
            this.Size = size;
            this.info = info;
            StrValue = strValue;
            // The number starts at 0 and is filled from StrValue only during ConvertToUshortList.
            this.shortValue = 0;
            this.minValue = min;
            this.maxValue = max;
        }

        /// <summary>
        /// constractor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="shortValue"></param>
        public Int16Type(RegisterType regType, int offset, byte size, Int16Info info, short int16Value, short min, short max)
        {
            this.RegType = regType;
            this.Offset = offset;
            this.Size = size;
            this.info = info;
            shortValue = int16Value;
            // With StrValue empty, ConvertToUshortList sends int16Value as given instead of
            // parsing text.
            StrValue = string.Empty;
            this.minValue = min;
            this.maxValue = max;
        }
        #endregion constractor

        #region public member function

        /// <summary>
        /// do the valification check for the display value of the data
        /// </summary>
        /// <param name="rank"></param>
        public override int ErrorCheck(ref ErrcheckMsgRank rank)
        {
            // rank is written only when an error is found, so a passing check leaves the caller's
            // rank as it was.
            int errCode = (int)ErrcheckMsgCode.NONE;
            switch(info)
            {
                case Int16Info.PubPeriod:
                    errCode = CheckPubPeriod(ref rank);
                    break;
                case Int16Info.Others:
                default:
                    errCode = CheckStrValue(ref rank);
                    break;
            }
            return errCode;
        }

        /// <summary>
        /// do the valification check for the display value of the PubPeriod data
        /// </summary>
        /// <param name="rank"></param>
        private int CheckPubPeriod(ref ErrcheckMsgRank rank)
        {
            short tempValue = 0;
            int errCode = (int)ErrcheckMsgCode.NONE;
            // Text that does not parse as a short is rejected, except the half-second form "0.5",
            // which is accepted here.
            if (short.TryParse(StrValue, out tempValue))
            {
                // Zero and negative values fail before the range test, whatever minValue is.
                if (tempValue <= 0)
                {
                    errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                    rank = ErrcheckMsgRank.Error;
                }
                else if (tempValue < this.minValue || tempValue > this.maxValue || ((tempValue & (tempValue - 1)) != 0))
                {
                    // tempValue & (tempValue - 1) is zero only for powers of two: 8 & 7 = 0
                    // passes, while 6 & 5 = 4 fails.
                    errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                    rank = ErrcheckMsgRank.Error;
                }
            }
            else if (StrValue != "0.5")
            {
                // Empty, null or non-numeric text fails here, and so does a number outside the
                // short range.
                errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                rank = ErrcheckMsgRank.Error;
            }
            return errCode;
        }

        /// <summary>
        /// do the valification check for the display value of the type data
        /// </summary>
        /// <param name="rank"></param>
        private int CheckStrValue(ref ErrcheckMsgRank rank)
        {
            short tempValue = 0;
            int errCode = (int)ErrcheckMsgCode.NONE;
            if (short.TryParse(StrValue, out tempValue))
            {
                // Both bounds are inclusive.
                if ((tempValue < this.minValue) || (tempValue > this.maxValue))
                {
                    errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                    rank = ErrcheckMsgRank.Error;
                }
            }
            else
            {
                // Reached for empty, null or non-numeric text and for numbers beyond the short
                // range such as "40000".
                errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                rank = ErrcheckMsgRank.Error;
            }
            return errCode;
        }
        #endregion public member function

        #region override

        private void SetShortValueByStringValue()
        {
            
            switch (this.info)
            {
                case Int16Info.PubPeriod:
                    if (this.StrValue == "0.5")
                    {
                        // -2 is the register value used for the "0.5" text;
                        // SetStringValueByShortValue maps it back.
                        this.shortValue = -2;
                    }
                    else
                    {
                        // A failed parse leaves shortValue at 0.
                        short.TryParse(this.StrValue, out shortValue);
                    }
                    break;
                case Int16Info.Others:
                    short.TryParse(this.StrValue, out shortValue);
                    break;
            }
        }

        public override void ConvertToUshortList(ref List<ushort> ushortList)
        {
            // Empty or null text keeps the current shortValue, such as one set by the numeric
            // constructor or by ShortValue.
            if ((this.StrValue != null) && (this.StrValue != string.Empty))
            {
                SetShortValueByStringValue();
            }
            // The high byte is placed first in the array, so on a little-endian machine ToUInt16
            // swaps the bytes: 0x1234 is appended as 0x3412.
            ushort tempValue = BitConverter.ToUInt16(new byte[]
            {
                    (byte)(((ushort)this.shortValue & 0xFF00) >> 8),
                    (byte)((ushort)this.shortValue & 0x00FF)
            }, 0);
            // Exactly one word is appended after whatever the list already holds.
            ushortList.Add(tempValue);
        }

        private void SetStringValueByShortValue()
        {
            switch (this.info)
            {
                case Int16Info.PubPeriod:
                    if (this.shortValue == -2)
                    {
                        this.StrValue = "0.5";
                    }
                    else
                    {
                        this.StrValue = this.shortValue.ToString(CultureInfo.InvariantCulture);
                    }
                    break;
                case Int16Info.Others:
                    this.StrValue = this.shortValue.ToString(CultureInfo.InvariantCulture);
                    break;
            }
        }

        public override void ConvertFromUshortList(List<ushort> ushortList)
        {
            byte[] twoBytesArr = new byte[2];
            // Only the first word is read; an empty list makes the indexer throw.
            twoBytesArr = BitConverter.GetBytes(ushortList[0]);

            // Undoes the swap from ConvertToUshortList: on a little-endian machine 0x3412 yields
            // the bytes 0x12, 0x34, which rebuild 0x1234.
            this.shortValue = (short)((twoBytesArr[0] << 8) | twoBytesArr[1]);

            this.SetStringValueByShortValue();
        }
        #endregion override
    }
}
