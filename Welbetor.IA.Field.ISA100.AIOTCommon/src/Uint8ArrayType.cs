/*
 * Holds a byte array of Size bytes together with its display text, in one of the formats
 * ChDataSeq, EUI64 or Joinkey chosen by arrayInfo. ErrorCheck checks the text layout for that
 * format. ConvertToUshortList first turns non-empty text into bytes through StringFunc, then packs
 * the bytes into register words. ConvertFromUshortList unpacks words into ArrayValue and rebuilds
 * the text. Any other arrayInfo value passes every check and skips the text mapping, so only
 * ArrayValue is packed and unpacked.
 */
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The register data type which can store int unit array
    /// </summary>
    public class Uint8ArrayType : BasicVarType
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public Uint8ArrayType()
        {
            this.RegType = RegisterType.HoldingRegister;
            this.Offset = 0;
            this.Size = 0;
            arrayInfo = Uint8ArrayInfo.Others;
            StrValue = string.Empty;
            ArrayValue = null;
            this.minValue = 0;
            this.maxValue = 255;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="strValue"></param>
        public Uint8ArrayType(RegisterType regType, int offset, byte size, Uint8ArrayInfo info, string value, byte min, byte max)
        {
            this.RegType = regType;
            this.Offset = offset;
            this.Size = size;
            this.arrayInfo = info;
            StrValue = value;
            // The array goes through the setter, which stores null instead when Size is 0.
            ArrayValue = new byte[Size];
            this.minValue = min;
            this.maxValue = max;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="arrValue"></param>
        public Uint8ArrayType(RegisterType regType, int offset, byte size, Uint8ArrayInfo info, byte[] arrValue, byte min, byte max)
        {
            this.RegType = regType;
            this.Offset = offset;
            this.Size = size;
            this.arrayInfo = info;
            // The setter keeps a copy, so later changes to arrValue do not reach this object; an
            // empty or null array is stored as null.
            ArrayValue = arrValue;
            StrValue = string.Empty;
            this.minValue = min;
            this.maxValue = max;
        }

        #region Member Field
        Uint8ArrayInfo arrayInfo;

        /// <summary>
        /// Null stands for no bytes; the setter never stores an empty array.
        /// </summary>
        byte[] arrayValue;

        byte minValue;

        byte maxValue;
        #endregion Member Field

        #region Property
        public byte[] ArrayValue
        {
            get { return arrayValue; }
            // The setter copies the incoming array, but the getter returns the stored array
            // itself, so writes through the getter change this object.
            set
            {
                if ((value != null) && (value.Length > 0))
                {
                    arrayValue = new byte[value.Length];
                    Array.Copy(value, arrayValue, arrayValue.Length);
                }
                else
                {
                    arrayValue = null;
                }
            }
        }
        #endregion Property

        #region member function
        /// <summary>
        /// do the valification check for the display value of the data
        /// </summary>
        /// <param name="rank"></param>
        public override int ErrorCheck(ref ErrcheckMsgRank rank)
        {
            // For formats other than the three below nothing is checked, NONE is returned and rank
            // is left as it was.
            int errCode = (int)ErrcheckMsgCode.NONE;
            
            switch (arrayInfo)
            {
                case Uint8ArrayInfo.ChDataSeq:
                    errCode = CheckChDataSeq(ref rank);
                    break;
                case Uint8ArrayInfo.EUI64:
                    errCode = CheckEUI64(ref rank);
                    break;
                case Uint8ArrayInfo.Joinkey:
                    errCode = CheckJoinKey(ref rank);
                    break;
                default:
                    break;
            }
            return errCode;
        }

        /// <summary>
        /// check the format of the value of ChDataSeq in string format
        /// </summary>
        /// <param name="rank"></param>
        /// <returns></returns>
        private int CheckChDataSeq(ref ErrcheckMsgRank rank)
        {
            int errCode = (int)ErrcheckMsgCode.NONE;

            //length check
            if (StrValue.Length != 32)
            {
                // Anything but 32 characters fails; 32 characters are eleven two-digit numbers
                // with single spaces between them, 11 × 2 + 10 = 32.
                errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                rank = ErrcheckMsgRank.Error;
            }

            //char check
            if (errCode == (int)ErrcheckMsgCode.NONE)
            {
                StrValue = StrValue.ToUpperInvariant();
                for (int i = 0; i < StrValue.Length; i++)
                {
                    // The characters at indexes 2, 5, 8 and so on must be spaces; all the others
                    // must be decimal digits.
                    if (((i % 3) == 2) && (StrValue[i] != ' '))
                    {
                        errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                        rank = ErrcheckMsgRank.Error;
                        break;
                    }
                    else if ((i % 3) != 2)
                    {
                        if ((StrValue[i] >= '0') && (StrValue[i] <= '9'))
                        { }
                        else
                        {
                            errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                            rank = ErrcheckMsgRank.Error;
                            break;
                        }
                    }
                }
            }

            //value check
            if (errCode == (int)ErrcheckMsgCode.NONE)
            {
                // Only this format is range-checked: each number parsed from the text must lie
                // between minValue and maxValue inclusive.
                byte[] tempArr = StringFunc.GetChDataSeqFromString(StrValue);
                foreach (byte data in tempArr)
                {
                    if (data < minValue || data > maxValue)
                    {
                        errCode = (int)ErrcheckMsgCode.FORMAT_INVALID;
                        rank = ErrcheckMsgRank.Error;
                        break;
                    }
                }
            }

            return errCode;
        }

        /// <summary>
        /// check the format of the value of EUI64 in string format
        /// </summary>
        /// <param name="rank"></param>
        /// <returns></returns>
        private int CheckEUI64(ref ErrcheckMsgRank rank)
        {
            int errCode = (int)ErrcheckMsgCode.NONE;

            //length check
            if (StrValue.Length != 19)
            {
                // Anything but 19 characters fails; 19 characters are four groups of four hex
                // digits joined by three colons, e.g. "0123:4567:89AB:CDEF".
                errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                rank = ErrcheckMsgRank.Error;
            }

            //char check
            if (errCode == (int)ErrcheckMsgCode.NONE)
            {
                // Upper-casing first lets lower-case hex digits pass, and the upper-case text
                // stays in StrValue.
                StrValue = StrValue.ToUpperInvariant();
                for (int i = 0; i < StrValue.Length; i++)
                {
                    if (((i % 5) == 4) && (StrValue[i] != ':'))
                    {
                        errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                        rank = ErrcheckMsgRank.Error;
                        break;
                    }
                    else if ((i % 5) != 4)
                    {
                        if (((StrValue[i] >= '0') && (StrValue[i] <= '9')) ||
                            ((StrValue[i] >= 'A') && (StrValue[i] <= 'F')))
                        { }
                        else
                        {
                            errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                            rank = ErrcheckMsgRank.Error;
                            break;
                        }
                    }
                }
            }

            return errCode;
        }

        /// <summary>
        /// check the format of the value of joinkey in string format
        /// </summary>
        /// <param name="rank"></param>
        /// <returns></returns>
        private int CheckJoinKey(ref ErrcheckMsgRank rank)
        {
            int errCode = (int)ErrcheckMsgCode.NONE;

            //when it is Empty, it is not Error
            if ((StrValue.Length == 1) && (StrValue[0] == '0'))
            {
                // The single character "0" counts as an empty key, so it passes without the checks
                // below and StrValue is left as it is.
                return errCode;
            }

            //length check
            if (StrValue.Length != 32)
            {
                // Any other key must be exactly 32 hex digits with no separators.
                errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                rank = ErrcheckMsgRank.Error;
            }

            //char check
            if (errCode == (int)ErrcheckMsgCode.NONE)
            {
                StrValue = StrValue.ToUpperInvariant();
                for (int i = 0; i < StrValue.Length; i++)
                {
                    if (((StrValue[i] >= '0') && (StrValue[i] <= '9')) ||
                        ((StrValue[i] >= 'A') && (StrValue[i] <= 'F')))
                    { }
                    else
                    {
                        errCode = (int) ErrcheckMsgCode.FORMAT_INVALID;
                        rank = ErrcheckMsgRank.Error;
                        break;
                    }
                }
            }

            return errCode;
        }

        /// <summary>
        /// change the stringvalue to arrayvalue
        /// </summary>
        private void SetArrayValueByStringValue()
        {
            switch (this.arrayInfo)
            {
                case Uint8ArrayInfo.ChDataSeq:
                    // The parsed bytes reach arrayValue through the setter, which copies them.
                    ArrayValue = StringFunc.GetChDataSeqFromString(StrValue);
                    break;
                case Uint8ArrayInfo.EUI64:
                    ArrayValue = StringFunc.GetEUI64FromString(StrValue);
                    break;
                case Uint8ArrayInfo.Joinkey:
                    ArrayValue = StringFunc.GetJoinKeyFromString(StrValue);
                    break;
                default:
                    break;
            }
        }

        public override void ConvertToUshortList(ref List<ushort> ushortList)
        {
            // Empty or null text keeps the current ArrayValue, such as one given to the array
            // constructor.
            if ((StrValue != null) && (StrValue != string.Empty))
            {
                SetArrayValueByStringValue();
            }
            if (RegType == RegisterType.HoldingRegister)
            {
                // An odd Size gets one zero byte in front, so Size 5 packs that zero and the five
                // array bytes into 3 words.
                if ((Size % 2) != 0)//odd
                {
                    byte[] buffer = new byte[Size + 1];
                    buffer[0] = 0; //The first byte is always 0
                    // Requires ArrayValue to hold at least Size bytes.
                    Array.Copy(ArrayValue, 0, buffer, 1, Size);
                    for (int i = 0; i < (Size + 1) / 2; i++)
                    {
                        // Each byte pair is read in machine order, so on a little-endian machine
                        // the zero pad becomes the low byte of the first word.
                        ushort tempValue = BitConverter.ToUInt16(buffer, i * 2);
                        ushortList.Add(tempValue);
                    }
                }
                else
                {
                    for (int i = 0; i < Size / 2; i++)
                    {
                        // An even Size reads the array directly as Size / 2 words, which also
                        // needs at least Size bytes in it.
                        ushort tempValue = BitConverter.ToUInt16(ArrayValue, i * 2);
                        ushortList.Add(tempValue);
                    }
                }
            }
            else
            {
                // Other register types append nothing and only log an error.
                Logger.Putlog("Uint8ArrayType.ConvertToUshortList couldn't be called if input register", LogLevel.Error);
            }
        }

        /// <summary>
        /// Change the array value to the the display value and put it into the strValue
        /// </summary>
        private void SetStringValueByArrayValue()
        {
            switch (this.arrayInfo)
            {
                case Uint8ArrayInfo.ChDataSeq:
                    StrValue = StringFunc.GetStringFromChDataSeq(ArrayValue);
                    break;
                case Uint8ArrayInfo.EUI64:
                    StrValue = StringFuncForFN110.GetStringFromEUI64(ArrayValue);
                    break;
                case Uint8ArrayInfo.Joinkey:
                    StrValue = StringFunc.GetStringFromJoinKey(ArrayValue);
                    break;
                default:
                    break;
            }
        }

        public override void ConvertFromUshortList(List<ushort> ushortList)
        {
            // A missing array is allocated at Size bytes so that the copies below have a target.
            if (ArrayValue == null)
            {
                ArrayValue = new byte[Size];
            }
            if (Size % 2 != 0)//odd
            {
                byte[] buffer = new byte[Size + 1];
                for (int i = 0; i < (Size + 1) / 2; i++)
                {
                    byte[] tempBuffer = new byte[2];
                    // The list must hold (Size + 1) / 2 words for an odd Size, or Size / 2 words
                    // for an even Size, or the indexer throws.
                    tempBuffer = BitConverter.GetBytes(ushortList[i]);
                    buffer[i * 2] = tempBuffer[0];
                    buffer[i * 2 + 1] = tempBuffer[1];
                }

                // Both copies write straight into the stored array returned by the getter, without
                // the setter's copy: a holding register drops the leading zero pad, and any other
                // register type keeps the first Size bytes and drops the last one.
                if (RegType == RegisterType.HoldingRegister) //nonzero first byte
                {
                    //cut the first byte and order by the second byte
                    Array.Copy(buffer, 1, ArrayValue, 0, Size);
                }
                else    //zero first byte
                {
                    //cut the second byte and order by the first byte and the third byte
                    Array.Copy(buffer, 0, ArrayValue, 0, Size);
                }
            }
            else //even
            {
                // Each word's two bytes go back in machine order, undoing the packing in
                // ConvertToUshortList.
                for (int i = 0; i < Size / 2; i++)
                {
                    byte[] twoBytesArr = new byte[2];
                    twoBytesArr = BitConverter.GetBytes(ushortList[i]);
                    ArrayValue[i * 2] = twoBytesArr[0];
                    ArrayValue[i * 2 + 1] = twoBytesArr[1];
                }
            }

            // The text is rebuilt last so that it matches the bytes just read.
            SetStringValueByArrayValue();
        }
        #endregion member function
    }
}
