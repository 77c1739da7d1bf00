/*
 * Holds one byte that fills either the low or the high half of a 16-bit register word, with its
 * text in StrValue. ErrorCheck first maps BaudRate and SubObjType text to a register value string
 * through StringFunc. It then accepts decimal text or hex text with a "0X" prefix and tests the
 * number against minValue and maxValue. For holding registers, ConvertToUshortList parses StrValue
 * into byteValue and appends one word with the byte in the half chosen by bytePos.
 * ConvertFromUshortList takes that half of the first word, writes decimal text, and maps it back
 * for BaudRate and SubObjType.
 */
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// The register data type which can store int unit
    /// </summary>
    public class Uint8Type : BasicVarType
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public Uint8Type()
        {
            this.RegType = RegisterType.HoldingRegister;
            this.Offset = 0;
            this.Size = 0;
            // The default places the byte in the low half of the word.
            bytePos = BytePosInRegister.LowByte;
            this.info = Uint8Info.Others;
            StrValue = string.Empty;
            this.byteValue = 0;
            this.minValue = 0;
            this.maxValue = 255;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="strValue"></param>
        public Uint8Type(RegisterType regType, int offset, byte size, BytePosInRegister pos, Uint8Info info, string strValue, byte min, byte max)
        {
            this.RegType = regType;
            this.Offset = offset;
            this.Size = size;
            this.bytePos = pos;
            this.info = info;
            StrValue = strValue;
            this.byteValue = 0;
            this.minValue = min;
            this.maxValue = max;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="byValue"></param>
        public Uint8Type(RegisterType regType, int offset, byte size, BytePosInRegister pos, Uint8Info info, byte byValue, byte min, byte max)
        {
            this.RegType = regType;
            this.Offset = offset;
            this.Size = size;
            this.bytePos = pos;
            this.info = info;
            byteValue = byValue;
            StrValue = string.Empty;
            this.minValue = min;
            this.maxValue = max;
        }

        /// <summary>
        /// do the valification check for the display value of the data
        /// </summary>
        /// <param name="rank"></param>
        public override int ErrorCheck(ref ErrcheckMsgRank rank)
        {
            int errCode = (int)ErrcheckMsgCode.NONE;
            byte tempValue = 0;

            // StrValue is replaced by the converted text, so after this check it holds the
            // register value form; ConvertToUshortList calls no converter and parses StrValue as
            // it stands.
            switch (this.info)
            {
                case Uint8Info.BaudRate:
                    StrValue = StringFunc.ConvertBaudrateStrToRegValueStr(StrValue);
                    break;
                case Uint8Info.SubObjType:
                    StrValue = StringFunc.ConvertSubObjTypeStrToRegValueStr(StrValue);
                    break;
                default:
                    break;
            }

            // An empty StrValue at this point fails, whether it was entered that way or came from
            // the mapping above.
            if (StrValue == string.Empty)
            {
                errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                rank = ErrcheckMsgRank.Error;
            }
            if (errCode == (int)ErrcheckMsgCode.NONE)
            {
                StrValue = StrValue.ToUpperInvariant();
                if (StrValue.StartsWith("0X", StringComparison.OrdinalIgnoreCase))
                {
                    string tempStr = StrValue.Substring(2, StrValue.Length - 2);

                    // Two hex digits fill a byte, so "0X100" is too long.
                    if (tempStr.Length > 2)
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
                        byte.TryParse(tempStr, NumberStyles.HexNumber, null, out tempValue);
                    }
                }
                else
                {
                    string maxValueStr;
					maxValueStr = Byte.MaxValue.ToString(CultureInfo.InvariantCulture);
					// Decimal text longer than the three characters of "255" is too long.
					if ((StrValue.Length > maxValueStr.Length))
					{
						errCode = (int) ErrcheckMsgCode.STRING_TOO_LONG;
                        rank = ErrcheckMsgRank.Error;
                    }
					else if ((StrValue.Length == maxValueStr.Length) && (String.Compare(StrValue, maxValueStr, StringComparison.OrdinalIgnoreCase) > 0))
					{
						// Digit strings of equal length compare in numeric order, so "256" is
						// rejected while "099" passes.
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
						byte.TryParse(StrValue, out tempValue);
					}
				}
	     }

			if (errCode == (int) ErrcheckMsgCode.NONE)
			{
				// Bounds are inclusive and apply to hex and decimal input alike.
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
                // Case is ignored for the prefix; a failed parse sets byteValue to 0.
                if (StrValue.StartsWith("0X", StringComparison.OrdinalIgnoreCase))
                {
                    byte.TryParse(StrValue.Substring(2, StrValue.Length - 2), NumberStyles.HexNumber, null, out this.byteValue);
                }
                else
                {
                    byte.TryParse(StrValue, out this.byteValue);
                }
            }
            if (RegType == RegisterType.HoldingRegister)
            {
                byte[] twoBytesArr = new byte[2];
                // On a little-endian machine index 0 is the low half of the word, so for 0x2A
                // LowByte gives 0x002A and HighByte gives 0x2A00.
                if (bytePos == BytePosInRegister.LowByte)
                {
                    twoBytesArr[0] = byteValue;
                    twoBytesArr[1] = 0;
                }
                else
                {
                    twoBytesArr[0] = 0;
                    twoBytesArr[1] = byteValue;
                }
                ushort tempValue = BitConverter.ToUInt16(twoBytesArr, 0);
                ushortList.Add(tempValue);
            }
            else
            {
                // Other register types append nothing and only log an error.
                Logger.Putlog("Uint8Type.ConvertToUshortList couldn't be called if input register", LogLevel.Error);
            }
        }

        public override void ConvertFromUshortList(List<ushort> ushortList)
        {
            byte[] twoBytesArr = new byte[2];
            // Only the first word is read; on a little-endian machine GetBytes puts the low half
            // at index 0, which matches ConvertToUshortList.
            twoBytesArr = BitConverter.GetBytes(ushortList[0]);
            if (RegType == RegisterType.HoldingRegister)
            {
                //for "r" register, high 8 bits is always 0, so just reset byteValue variable is OK.
                if (bytePos == BytePosInRegister.LowByte)
                {
                    this.byteValue = twoBytesArr[0];
                }
                else
                {
                    this.byteValue = twoBytesArr[1];
                }
            }
            else
            {
                // Input registers choose the byte the same way as holding registers.
                if (bytePos == BytePosInRegister.LowByte)
                {
                    this.byteValue = twoBytesArr[0];
                }
                else
                {
                    this.byteValue = twoBytesArr[1];
                }
            }

            // The text is rebuilt in decimal, even for a value entered in hex: 0x2A gives "42".
            StrValue = byteValue.ToString(CultureInfo.InvariantCulture);
            // BaudRate and SubObjType turn the number back into display text, reversing the
            // mapping done in ErrorCheck.
            switch (info)
            {
                case Uint8Info.BaudRate:
                    StrValue = StringFunc.ConvertRegValueStrToBaudrateStr(StrValue);
                    break;
                case Uint8Info.SubObjType:
                    StrValue = StringFunc.ConvertRegValueStrToSubObjTypeStr(StrValue);
                    break;
                default:
                    break;
            }
        }
        #region Member Field

        /// <summary>
        /// Chooses which half of the register word holds the byte.
        /// </summary>
        BytePosInRegister bytePos;

        Uint8Info info;

        byte minValue;

        byte maxValue;

        /// <summary>
        /// Sent as it is when StrValue is empty; otherwise ConvertToUshortList overwrites it with
        /// the parsed text.
        /// </summary>
        byte byteValue;
        #endregion Member Field

        #region Property
        public byte ByteValue { get { return byteValue; } set { byteValue = value; } }
        #endregion Property
    }
}
