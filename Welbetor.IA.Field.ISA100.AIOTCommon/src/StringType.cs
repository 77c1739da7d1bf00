/*
 * Holds a text value packed into registers at one byte per character, Size bytes in all.
 * ErrorCheck limits the length to Size - 1 and allows only letters, digits, '-', '_' and space.
 * Text that passes is converted to upper case. For holding registers, ConvertToUshortList packs
 * the text into Size / 2 words, or into (Size + 1) / 2 words with a leading zero byte when Size is
 * odd. ConvertFromUshortList unpacks the same layout.
 */
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///register data type which is string
    /// </summary>
    public class StringType : BasicVarType
    {
        #region constractor
        /// <summary>
        /// constractor
        /// </summary>
        public StringType()
        {
            this.RegType = RegisterType.HoldingRegister;
            this.Offset = 0;
            this.Size = 0;
            StrValue = string.Empty;
        }

        /// <summary>
        /// constractor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="strValue"></param>
        public StringType(RegisterType regType, int offset, byte size, string value)
        {
            this.RegType = regType;
            this.Offset = offset;
            this.Size = size;
            StrValue = value;
        }
        #endregion constractor

        #region member function

        /// <summary>
        /// do the valification check for the display value of the data
        /// </summary>
        /// <param name="rank"></param>
        public override int ErrorCheck(ref ErrcheckMsgRank rank)
        {
            int errCode = (int)ErrcheckMsgCode.NONE;
            // One byte of Size is left over, so Size 8 allows at most 7 characters, and Size 0
            // rejects even empty text.
            if (StrValue.Length + 1 > Size)
            {
                errCode = (int) ErrcheckMsgCode.STRING_TOO_LONG;
                rank = ErrcheckMsgRank.Error;
            }
            if (errCode == (int)ErrcheckMsgCode.NONE)
            {
                // A lower-case letter raises only a warning and the loop continues, so a later
                // invalid character still replaces the warning with FORMAT_INVALID.
                for (int i = 0; i < StrValue.Length; i++)
                {
                    Char iValue = StrValue[i];
                    if (((iValue >= 'a') && (iValue <= 'z')) ||
                        ((iValue >= 'A') && (iValue <= 'Z')) ||
                        ((iValue >= '0') && (iValue <= '9')) ||
                        (iValue == '-') ||
                        (iValue == '_') ||
                        (iValue == ' '))
                    {}
                    else
                    {
                        errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                        rank = ErrcheckMsgRank.Error;
                        break;
                    }

                    //Caution - Upper case only, Lower case input allowed but modified to upper case, and record as Warning
                    if ((iValue >= 'a') && (iValue <= 'z'))
                    {
                        errCode = (int) ErrcheckMsgCode.FORMAT_MODIFIED;
                        rank = ErrcheckMsgRank.Warning;
                    }
                }
            }

            // Only accepted text is upper-cased, and StrValue itself is changed: "ab-1" becomes
            // "AB-1".
            if ((errCode == (int)ErrcheckMsgCode.NONE) || (errCode == (int)ErrcheckMsgCode.FORMAT_MODIFIED))
            {
                StrValue = StrValue.ToUpperInvariant();
            }
            return errCode;
        }

        public override void ConvertToUshortList(ref List<ushort> ushortList)
        {
            if (RegType == RegisterType.HoldingRegister)
            {
                byte[] buffer;
                int tempValue;
                // An odd Size cannot fill whole words, so a zero byte goes in front: Size 5 gives
                // a 6-byte buffer and 3 words.
                if ((Size % 2) != 0)//odd
                {
                    buffer = new byte[Size + 1];
                    buffer[0] = 0; //The first byte is always 0
                    byte[] strBuffer =new byte[Size];
                    // The helper gets a Size-byte buffer, and the copy below takes exactly Size
                    // bytes from it, after the zero byte.
                    YFGWIFCommonlAlgorithm.StringToBytes(StrValue, ref strBuffer);
                    Array.Copy(strBuffer, 0, buffer, 1, Size);
                    for (int i = 0; i < (Size + 1) / 2; i++)
                    {
                        // ToUInt16 reads each byte pair in machine order, so on a little-endian
                        // machine the leading zero becomes the low byte of the first word.
                        tempValue = BitConverter.ToUInt16(buffer, i * 2);
                        ushortList.Add((ushort)tempValue);
                    }
                }
                else
                {
                    byte[] strBuffer = new byte[Size];
                    YFGWIFCommonlAlgorithm.StringToBytes(StrValue, ref strBuffer);
                    // An even Size maps straight onto Size / 2 words with no padding.
                    for (int i = 0; i < Size / 2; i++)
                    {
                        tempValue = BitConverter.ToUInt16(strBuffer, i * 2);
                        ushortList.Add((ushort)tempValue);
                    }
                }
            }
            else
            {
                // Other register types append nothing and only log an error.
                Logger.Putlog("StringType.ConvertToUshortList couldn't be called if input register", LogLevel.Error);
            }
        }

        public override void ConvertFromUshortList(List<ushort> ushortList)
        {
            // The list must hold at least as many words as ConvertToUshortList writes for this
            // Size, or the indexer throws.
            if (Size % 2 != 0)//odd
            {
                byte[] buffer = new byte[Size + 1];
                for (int i = 0; i < (Size + 1) / 2; i++)
                {
                    byte[] tempBuffer = new byte[2];
                    tempBuffer = BitConverter.GetBytes(ushortList[i]);
                    buffer[i * 2] = tempBuffer[0];
                    buffer[i * 2 + 1] = tempBuffer[1];
                }

                if (RegType == RegisterType.HoldingRegister) //nonzero first byte
                {
                    //cut the first byte and order by the second byte
                    byte[] dataTemp = new byte[Size];
                    // Skips the zero byte that ConvertToUshortList puts in front, which leaves the
                    // Size text bytes.
                    Array.Copy(buffer, 1, dataTemp, 0, Size);
                    string strValue = string.Empty;
                    YFGWIFCommonlAlgorithm.BytesToString(dataTemp, ref strValue);
                    StrValue = strValue;
                }
                else    //zero first byte
                {
                    //cut the second byte and order by the first byte and the third byte
                    byte[] dataTemp = new byte[Size];
                    // Other register types keep the first Size bytes of the buffer and drop its
                    // last byte.
                    Array.Copy(buffer, 0, dataTemp, 0, Size);
                    string strValue = string.Empty;
                    YFGWIFCommonlAlgorithm.BytesToString(dataTemp, ref strValue);
                    StrValue = strValue;
                }
            }
            else //even
            {
                // With an even Size, each word gives back two bytes in machine order, undoing the
                // packing in ConvertToUshortList.
                byte[] buffer = new byte[Size];
                for (int i = 0; i < Size / 2; i++)
                {
                    byte[] tempBuffer = new byte[2];
                    tempBuffer = BitConverter.GetBytes(ushortList[i]);
                    buffer[i * 2] = tempBuffer[0];
                    buffer[i * 2 + 1] = tempBuffer[1];
                }
                string strValue = string.Empty;
                YFGWIFCommonlAlgorithm.BytesToString(buffer, ref strValue);
                StrValue = strValue;
            }
        }
        #endregion member function
    }
}
