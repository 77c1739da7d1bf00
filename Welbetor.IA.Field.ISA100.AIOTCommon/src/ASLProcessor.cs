/*
 * Builds request frames that read or write a single attribute and parses the reply frames. Both
 * builders emit the same three-byte header, and the write builder adds a length byte and the
 * parameter bytes. Both result methods go through GetValidDataOfSDURcv, which takes the status
 * code at offset 2. On 0x00 or 0x22 it copies the length-prefixed payload that starts at offset 3.
 * Only the read path hands that payload back to the caller.
 */
using System;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// 此类包括ASL层sdu的读写和返回数据处理。
    /// </summary>
    public class ASLProcessor
    {
        /// <summary>
        /// 制造ASL层读取数据的sdu
        /// </summary>
        /// <param name="attributeID">数据点</param>
        /// <returns>完整的sdu</returns>
        public static byte[] CreateReadSDUSend(byte attributeID)
        {
            byte[] readSdu = new byte[0x100];
            int i = 0;

            //读取数据的首地址
            readSdu[i++] = 0x00;//首个偏移量
            // Byte 1 is still zero in the fresh array, so the mask and OR steps below leave it at
            // 0xC0; attributeID 0x05 gives the frame {0x00, 0xC0, 0x05}.
            readSdu[i] &= 0x0f;
            byte tempOID = 0xc0;
            readSdu[i] |= tempOID;

            byte tempObjectIDAttributeID = 0x00;
            //重要的属性ID
            byte objectAttributeID = attributeID;

            //属性ID过滤（固定值）
            readSdu[i] &= 0xf0;
            readSdu[i++] |= tempObjectIDAttributeID;
            readSdu[i++] = objectAttributeID;

            // Only the first i bytes, three here, are copied out of the 256-byte scratch buffer.
            byte[] data = new byte[i];

            Array.Copy(readSdu, 0, data, 0, i);

            return data;
        }

        /// <summary>
        /// 制造写入数据的sdu
        /// </summary>
        /// <param name="attributeID">数据点</param>
        /// <param name="writeParam">参数</param>
        /// <param name="writeParamLength">参数长度</param>
        /// <returns>完整的sdu</returns>
        public static byte[] CreateWriteSDUSend(byte attributeID, byte[] writeParam, int writeParamLength)
        {
            byte[] writeSdu = new byte[0x100];

            //写入的sdu的指针位置
            byte writeIndex = 0;

            //写入数据的首地址
            writeSdu[writeIndex++] = 0x00;
            writeSdu[writeIndex] &= 0x0f;
            byte tempOID = 0xc0;
            writeSdu[writeIndex] |= tempOID;

            byte tempObjectIDAttributeID = 0x00;
            byte objectAttributeID = attributeID;

            writeSdu[writeIndex] &= 0xf0;
            writeSdu[writeIndex++] |= tempObjectIDAttributeID;
            writeSdu[writeIndex++] = objectAttributeID;

            // The length byte is writeParamLength masked to seven bits; four parameter bytes give
            // {0x00, 0xC0, id, 0x04, p0, p1, p2, p3}, eight bytes in all.
            writeSdu[writeIndex++] = (byte)(writeParamLength & ASLConst.ASLParamValueLengthMask);
            // writeParam must hold at least writeParamLength bytes, and the frame must fit the
            // 256-byte buffer after the four header bytes, or Array.Copy throws.
            Array.Copy(writeParam, 0, writeSdu, writeIndex, writeParamLength);

            writeIndex += (byte)writeParamLength;
            byte[] data = new byte[writeIndex];

            Array.Copy(writeSdu, 0, data, 0, writeIndex);

            return data;
        }

        /// <summary>
        ///     返回时解析 接收互联系统返回的ASL层的sdu数据（读取）。
        /// </summary>
        /// <param name="srcData"></param>
        /// <param name="validData"></param>
        /// <returns></returns>
        public static bool GetResultOfReadSDURcv(byte[] srcData, ref byte[] validData)
        {
            bool rt = false;
            byte SFC = 0;
            // validData is replaced only when the code is a success code; otherwise the caller's
            // array is left as passed.
            GetValidDataOfSDURcv(srcData, ref SFC, ref validData);
            if (SFC == 0x00
                || SFC == 0x22)
            {
                rt = true;
            }
            return rt;
        }

        /// <summary>
        /// 返回时解析 接收互联系统返回的ASL层的sdu数据（写入）。
        /// </summary>
        /// <param name="srcData"></param>
        /// <returns></returns>
        public static bool GetResultOfWriteSDURcv(byte[] srcData)
        {
            bool rt = false;
            byte SFC = 0;
            // The payload is parsed only so the shared parser can be reused, and then it is
            // discarded.
            byte[] validData = new byte[0];
            GetValidDataOfSDURcv(srcData, ref SFC, ref validData);
            if (SFC == 0x00
                || SFC == 0x22)
            {
                rt = true;
            }
            return rt;
        }

        /// <summary>
        /// 解析ASL返回数据并返回有效数据
        /// </summary>
        /// <param name="srcData">接收到的原始数据流</param>
        /// <param name="SFC">服务代码</param>
        /// <param name="validData">有效数据</param>
        public static void GetValidDataOfSDURcv(byte[] srcData, ref byte SFC, ref byte[] validData)
        {
            // A frame that is too short or malformed is caught and logged; SFC is then set to a
            // non-success value and validData keeps whatever value it had been given.
            try
            {
                //读取Service Function Codes.
                SFC = srcData[2];

                //如果正常则解析数据。
                if (SFC == 0x00
                    || SFC == 0x22)
                {
                    int rcvValuedataIndex = 3;
                    // The length byte sits at offset 3 and the payload follows at offset 4; {a, b,
                    // 0x00, 0x02, 0x11, 0x22} yields validData {0x11, 0x22}.
                    int tempParamValueLength = srcData[rcvValuedataIndex] & ASLConst.ASLParamValueLengthMask;
                    // validData is assigned before the copy, so if the frame is shorter than its
                    // length byte claims, the new zero-filled array stays in validData when the
                    // catch runs.
                    validData = new byte[tempParamValueLength];
                    Array.Copy(srcData, rcvValuedataIndex + 1, validData, 0, tempParamValueLength);
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog(ex.Message.ToString() + ex.StackTrace.ToString(), LogLevel.Error);
                // 0xFF is not a success code, so both result methods return false after any
                // exception.
                SFC = 0xFF;
            }
        }
    }
}
