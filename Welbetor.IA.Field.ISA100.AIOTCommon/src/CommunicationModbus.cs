/*
 * Reads and writes Modbus registers over RTU serial or TCP for callers that describe data as
 * BasicVarType variables with a byte Offset and Size. A ConnectToServer overload has to run first,
 * because it builds the port and the shared modbus object that every read and write call uses.
 * Byte offsets become 1-based register addresses (Offset / 2 + 1), and byte sizes become register
 * counts rounded up. The Single/Multi methods repeat the plain read or write up to
 * NumOfRetransmission extra times. The Monoblock methods split a large byte range into chunks of
 * at most 250 bytes read or 246 bytes written and pass each chunk through those retrying methods.
 * Each int-returning method gives 0 on success or an ErrorCode value, and the read/write methods
 * pass a ModbusException's code out through errCode.
 */
using FMRepModbus.ModbusComm;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Modbus RTU communication management class.
    /// </summary>
    public class CommunicationModbus : CommunicationMgr
    {
        #region Private Fields
        /// <summary>
        /// Replaced by each ConnectToServer call and used by every register read and write. Until a
        /// connect has run it is null, and ShutdownConnectToServer then does nothing and returns 0.
        /// </summary>
        private Modbus modbus;
        /// <summary>
        /// Only the RTU ConnectToServer overload assigns this; the TCP overload leaves it as it
        /// was. ModbusDevAddr and the error-packet logging in ReadFromHoldingRegisters act only
        /// when it is non-null.
        /// </summary>
        private ModbusSerialPort serialPort;
        #endregion

        #region Public Constant Fields
        /// <summary>
        /// 250 bytes is 125 16-bit registers, the largest block ReadMonoblockOfRegister asks for in
        /// one request.
        /// </summary>
        public const int MaxSizeOfReadRegister = 250;
        /// <summary>
        /// 246 bytes is 123 16-bit registers, the largest block WriteMonoblockToRegister sends in
        /// one request.
        /// </summary>
        public const int MaxSizeOfWriteRegister = 246;
        #endregion

        #region Public Properties
        /// <summary>
        /// Goes straight to the serial port. Without one, the getter reports 1 and the setter is
        /// ignored, so on a TCP link the UnitID given at connect stays in effect.
        /// </summary>
        public byte ModbusDevAddr
        {
            get
            {
                if (serialPort != null)
                {
                    return serialPort.SlaveAddress;
                }
                return 0x01;
            }
            set
            {
                if (serialPort != null)
                {
                    serialPort.SlaveAddress = value;
                }
            }
        }
        /// <summary>
        /// Counts retries after the first attempt, so the default of 3 allows up to 4 attempts and
        /// 0 allows exactly one.
        /// </summary>
        public int NumOfRetransmission
        {
            get { return this.numOfRetransmission; }
            set { this.numOfRetransmission = value; }
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Passed only to the ModbusSerialPort constructor. There is no setter, so every RTU
        /// connection gets this value.
        /// </summary>
        private int timeOut = 1000;
        private int numOfRetransmission = 3;
        #endregion

        #region Constructor
        /// <summary>
        /// Nothing is opened here; a ConnectToServer overload must be called before any read or
        /// write.
        /// </summary>
        public CommunicationModbus()
        {   /* nothing */ }
        #endregion

        #region Public Methods
        /// <summary>
        /// Set Long ReceiveTimeOut, user should not care.
        /// </summary>
        /// <param name="longTimeOut">receive timeout flag.</param>
        public override void SetLongReceiveTimeOut(bool longTimeOut)
        {   /* nothing */ }

        /// <summary>
        /// Set Extreme Long Receive TimeOut, user should not care.
        /// </summary>
        public override void SetExtremeLongTimeOut()
        {   /* nothing */ }
        /// <summary>
        /// open ModbusMaster Protocol.
        /// </summary>
        /// <param name="serialPortInfo">serialPortInfo</param>
        /// <returns>0:success</returns>
        /// <returns>ErrorCode:failured</returns>
        public int ConnectToServer(YFGWModbusRTUInfo serialPortInfo)
        {
            Logger.Putlog("Modbus " + MethodBase.GetCurrentMethod().Name, LogLevel.DebugInfo);
            int result = 0;

            // The text before "bps" is parsed as the rate, so a string such as "19200bps" gives
            // 19200.
            String strBaudrate = StringFunc.GetStringFromBaudRate(serialPortInfo.BaudRate);
            int baudrateValue = 9600;
            string temp;
            /* Parse baudrate */
            temp = strBaudrate.Substring(0, strBaudrate.IndexOf("bps", StringComparison.OrdinalIgnoreCase));
            // TryParse sets the out value to 0 when it fails, so the 9600 default has to be
            // assigned again here.
            if (! Int32.TryParse(temp, out baudrateValue))
            {
                baudrateValue = 9600;
            }

            /* initialize ModbusSerialPort */
            serialPort = new ModbusSerialPort(serialPortInfo.ModbusDevAddr,
                                      serialPortInfo.PortName,
                                      baudrateValue,
                                      serialPortInfo.Parity,
                                      serialPortInfo.DataLength,
                                      serialPortInfo.StopBits,
                                      this.timeOut);

            /* initialize FMRepModbus   */
            modbus = new Modbus(serialPort);

            // Only the open is guarded; exceptions thrown while building the port and the Modbus
            // object reach the caller.
            try
            {
                // A false return maps to PortConnectError, a TimeoutException to ReceiveTimeOut,
                // and a ModbusException to PortConnectError with logging. Any other exception
                // propagates.
                if (!modbus.OpenCommPort())
                {
                    result = (int)ErrorCode.PortConnectError;
                }
            }
            catch (TimeoutException)
            {
                result = (int)ErrorCode.ReceiveTimeOut;
            }
            catch (ModbusException e)
            {
                result = (int)ErrorCode.PortConnectError;
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.DebugInfo);
                Logger.Putlog("ErrCode: " + e.Message, LogLevel.DebugInfo);
                Logger.Putlog(e.StackTrace, LogLevel.DebugInfo);
            }
            return result;
        }

        /// <summary>
        /// open ModbusMaster Protocol.
        /// </summary>
        /// <param name="modbusTCPInfo">modbusTCPInfo</param>
        /// <returns>0:success</returns>
        /// <returns>ErrorCode:failured</returns>
        public int ConnectToServer(YFGWModbusTCPInfo modbusTCPInfo)
        {
            // This overload does not touch serialPort, so ModbusDevAddr has no effect on the
            // socket port built here.
            Logger.Putlog("Modbus " + MethodBase.GetCurrentMethod().Name, LogLevel.DebugInfo);
            int result = 0;

            /* initialize SocketPort   */
            ModbusSocketPort socketPort = new ModbusSocketPort(modbusTCPInfo.IPAddress,
                                                               modbusTCPInfo.Port,
                                                               modbusTCPInfo.UnitID);
            /* initialize FMRepModbus   */
            modbus = new Modbus(socketPort);

            try
            {
                if (!modbus.OpenCommPort())
                {
                    result = (int)ErrorCode.PortConnectError;
                }
            }
            catch (TimeoutException)
            {
                result = (int)ErrorCode.ReceiveTimeOut;
            }
            catch (ModbusException e)
            {
                result = (int)ErrorCode.PortConnectError;
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.DebugInfo);
                Logger.Putlog("ErrCode: " + e.Message, LogLevel.DebugInfo);
                Logger.Putlog(e.StackTrace, LogLevel.DebugInfo);
            }
            return result;
        }

        /// <summary>
        /// Close serial port.
        /// </summary>
        /// <returns>0:success</returns>
        /// <returns>ErrorCode:failured</returns>
        public override int ShutdownConnectToServer()
        {
            // Returns 0 when no connection was ever made, because modbus is still null.
            Logger.Putlog("Modbus " + MethodBase.GetCurrentMethod().Name, LogLevel.DebugInfo);

            int result = 0;
            if (modbus != null)
            {
                if (!modbus.CloseCommPort())
                {
                    result = (int)ErrorCode.PortDisconnectError;
                }
            }

            return result;
        }

        /// <summary>
        /// Write Multi Vars to HoldingRegisters.
        /// </summary>
        /// <param name="varList">varList</param>
        /// <param name="errCode">errCode</param>
        /// <returns>0:success</returns>
        /// <returns>ErrorCode:failured</returns>
        public int WriteToHoldingRegisters(List<BasicVarType> varList, ref int errCode)
        {
            // The data is sent as one contiguous block that starts at the lowest-offset variable.
            // The variables are therefore expected to cover adjacent registers, because a gap
            // would shift every later value onto the wrong register.
            int result = 0;

            // An empty list throws at varList[0]. Neither catch below handles that exception, so
            // it reaches the caller.
            try
            {
                /* sort vars */
                CommonAlgorithm.SortVarListByOffset(ref varList);

                /* write variables to modbus */
                List<ushort> writeData = new List<ushort>();
                // Each variable adds its own register words in sorted-offset order, which gives
                // writeData the same layout as the address range being written.
                foreach (var var in varList)
                {
                    var tempList = new List<ushort>();
                    var.ConvertToUshortList(ref tempList);
                    writeData.AddRange(tempList);
                }

                /* arguments for WriteHoldingRegisters */
                ushort writeStartAddress = (ushort)(varList[0].Offset / 2 + 1);
                ushort writeQuentity = 0;
                foreach (var var in varList)
                {
                    // Rounds the byte size up to whole registers, so 4 bytes take 2 registers and
                    // 5 bytes take 3.
                    ushort tempQuentity = (var.Size % 2 == 0) ? (ushort)(var.Size / 2) : (ushort)((var.Size + 1) / 2);
                    writeQuentity += tempQuentity;
                }

                /* write registers */
                ushort numOfBytesWritten = 0;
                // A call that reports success but wrote 0 bytes is still counted as a timeout.
                if (modbus.WriteHoldingRegisters(writeStartAddress, writeQuentity, writeData, ref numOfBytesWritten))
                {
                    if (numOfBytesWritten == 0)
                    {
                        result = (int)ErrorCode.ReceiveTimeOut;
                    }
                }
                else
                {
                    result = (int)ErrorCode.ReceiveTimeOut;
                    Logger.Putlog(string.Format(CultureInfo.InvariantCulture,"Result: {0}",result), LogLevel.DebugInfo);
                }

            }
            catch (TimeoutException)
            {
                result = (int)ErrorCode.ReceiveTimeOut;
            }
            catch (ModbusException e)
            {
                // errCode is written only on this path. On any other outcome it keeps whatever
                // value the caller passed in.
                result = (int)ErrorCode.PortRecvError;
                errCode = (int)(e.ErrorCode);
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.DebugInfo);
                Logger.Putlog("ErrCode: " + e.Message, LogLevel.DebugInfo);
                Logger.Putlog(e.StackTrace, LogLevel.DebugInfo);
            }
            return result;
        }

        /// <summary>
        /// Read Multi Vars from HoldingRegisters.
        /// </summary>
        /// <param name="var">var</param>
        /// <param name="errCode">errCode</param>
        /// <returns>0:success</returns>
        /// <returns>ErrorCode:failured</returns>
        public int ReadFromHoldingRegisters(ref BasicVarType var, ref int errCode)
        {
            int result = 0;

            try
            {

                /* arguments for ReadHoldingRegisters */
                ushort readStartAddress = (ushort)(var.Offset / 2 + 1);
                ushort readQuentity = (var.Size % 2 == 0) ? (ushort)(var.Size / 2) : (ushort)((var.Size + 1) / 2);

                /* read registers */
                List<ushort> readData = new List<ushort>();
                if (modbus.ReadHoldingRegisters(readStartAddress,
                                                readQuentity,
                                                readData))
                {
                    // readData holds the raw register words, and the variable decodes its own
                    // value from them.
                    var.ConvertFromUshortList(readData);
                }
                else
                {
                    result = (int)ErrorCode.ReceiveTimeOut;
                    Logger.Putlog(string.Format(CultureInfo.InvariantCulture,"Result: {0}",result), LogLevel.DebugInfo);
                }
            }
            catch (TimeoutException)
            {
                Logger.Putlog(string.Format(CultureInfo.InvariantCulture, $"TimeoutException"), LogLevel.DebugInfo);
                result = (int)ErrorCode.ReceiveTimeOut;
            }
            catch (ModbusException e)
            {
                result = (int)ErrorCode.PortRecvError;
                errCode = (int)(e.ErrorCode);
                // The raw error packet is kept by the serial (RTU) port only; a Modbus TCP link has none.
                if (errCode == 0x0100 && serialPort != null)
                {
                    // response has error
                    string tempMessage = string.Empty;

                    tempMessage += "0X";
                    // Writes "0X" and then each byte as two uppercase hex digits followed by a
                    // space, so the bytes 0x0A and 0xFF log as "0X0A FF ".
                    foreach (byte temp in serialPort.errorPkt)
                    {
                        tempMessage += temp.ToString("X2", CultureInfo.InvariantCulture);
                        tempMessage += " ";
                    }
                    Logger.Putlog(string.Format(CultureInfo.InvariantCulture,"ErrorPkt: {0}", tempMessage), LogLevel.DebugInfo);

                }
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.DebugInfo);
                Logger.Putlog("ErrCode: " + e.Message, LogLevel.DebugInfo);
                Logger.Putlog(e.StackTrace, LogLevel.DebugInfo);
            }

            return result;
        }

        /// <summary>
        /// Read Multi Vars from InputRegisters.
        /// </summary>
        /// <param name="var">var</param>
        /// <param name="errCode">errCode</param>
        /// <returns>0:success</returns>
        /// <returns>ErrorCode:failured</returns>
        public int ReadFromInputRegisters(ref BasicVarType var, ref int errCode)
        {
            int result = 0;

            try
            {

                /* arguments for ReadInputRegisters */
                ushort readStartAddress = (ushort)(var.Offset / 2 + 1);
                // Uses the same address and count mapping as the holding-register read; only the
                // Modbus function differs.
                ushort readQuentity = (var.Size % 2 == 0) ? (ushort)(var.Size / 2) : (ushort)((var.Size + 1) / 2);

                /* read registers */
                List<ushort> readData = new List<ushort>();
                if (modbus.ReadInputRegisters(readStartAddress,
                                                readQuentity,
                                                readData))
                {
                    var.ConvertFromUshortList(readData);
                }
                else
                {
                    result = (int)ErrorCode.ReceiveTimeOut;
                    Logger.Putlog(string.Format(CultureInfo.InvariantCulture,"Result: {0}",result), LogLevel.DebugInfo);
                }
            }
            catch (TimeoutException)
            {
                result = (int)ErrorCode.ReceiveTimeOut;
            }
            catch (ModbusException e)
            {
                result = (int)ErrorCode.PortRecvError;
                errCode = (int)(e.ErrorCode);
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.DebugInfo);
                Logger.Putlog("ErrCode: " + e.Message, LogLevel.DebugInfo);
                Logger.Putlog(e.StackTrace, LogLevel.DebugInfo);
            }
            return result;
        }

        /// <summary>
        /// Write Single Var to HoldingRegisters.
        /// </summary>
        /// <param name="var">var</param>
        /// <param name="errCode">errCode</param>
        /// <returns>0:success</returns>
        /// <returns>ErrorCode:failured</returns>
        public int WriteSingleVarToHoldingRegisters(BasicVarType var, ref int errCode)
        {
            // A single variable is wrapped in a list so it goes through the retrying write path.
            var varList = new List<BasicVarType>();
            varList.Add(var);
            return WriteMultiVarsToHoldingRegisters(varList, ref errCode);
        }

        /// <summary>
        /// Write Multi Vars to HoldingRegisters.
        /// </summary>
        /// <param name="varList">varList</param>
        /// <param name="errCode">errCode</param>
        /// <returns>0:success</returns>
        /// <returns>ErrorCode:failured</returns>
        public int WriteMultiVarsToHoldingRegisters(List<BasicVarType> varList, ref int errCode)
        {
            int result = 0;
            // The bound is inclusive, so the loop makes numOfRetransmission + 1 attempts and
            // returns the code of the last failed one. errCode changes only on ModbusException, so
            // after a final timeout it can still hold the code from an earlier attempt.
            for (int i = 0; i <= numOfRetransmission; i++)
            {
                // Each attempt sorts the list and rebuilds the register data again, so the retries
                // all send the same block.
                result = WriteToHoldingRegisters(varList, ref errCode);
                if(result == 0)
                {
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Read Single Var from InputRegisters.
        /// if the error, NumOfRetransmission affect only the method.
        /// </summary>
        /// <param name="var">var</param>
        /// <param name="errCode">errCode</param>
        /// <returns>0:success</returns>
        /// <returns>ErrorCode:failured</returns>
        public int ReadSingleVarFromInputRegisters(ref BasicVarType var, ref int errCode)
        {
            int result = 0;
            // Retries on any non-zero result, timeouts included, up to numOfRetransmission + 1
            // attempts.
            for (int i = 0; i <= numOfRetransmission; i++)
            {
                result = ReadFromInputRegisters(ref var, ref errCode);
                if (result == 0)
                {
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Read Single Var from HoldingRegisters.
        /// if the error, NumOfRetransmission affect only the method.
        /// </summary>
        /// <param name="var">var</param>
        /// <param name="errCode">errCode</param>
        /// <returns>0:success</returns>
        /// <returns>ErrorCode:failured</returns>
        public int ReadSingleVarFromHoldingRegisters(ref BasicVarType var, ref int errCode)
        {
            int result = 0;
            // Uses the same retry rule as the input-register version; the variable is refilled on
            // the first attempt that succeeds.
            for (int i = 0; i <= numOfRetransmission; i++)
            {
                result = ReadFromHoldingRegisters(ref var, ref errCode);
                if (result == 0)
                {
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// ReadMonoblockOfRegister
        /// </summary>
        /// <param name="modbusDevAddr">modbusDevAddr</param>
        /// <param name="type">RegisterType</param>
        /// <param name="offset">offset</param>
        /// <param name="size">size</param>
        /// <param name="arrayValue">arrayValue</param>
        /// <param name="errCode">errCode</param>
        /// <returns>0:success</returns>
        /// <returns>ErrorCode:failured</returns>
        public int ReadMonoblockOfRegister(byte modbusDevAddr, RegisterType type,
                                           int offset, int size,
                                           ref byte[] arrayValue,
                                           ref int errCode)
        {
            // For offset 0 and size 600, three chunks are read: 250 bytes at 0, 250 at 250 and 100
            // at 500. readOffset then ends at 600, which stops the loop.
            int result = 0;
            int readOffset = 0;
            // A size of zero or less skips the loop, returns 0 and leaves arrayValue unchanged.
            var readSize = (size < MaxSizeOfReadRegister) ? size : MaxSizeOfReadRegister;

            // Sets the target on the serial port before the loop; on a TCP link this assignment is
            // ignored.
            ModbusDevAddr = modbusDevAddr;
            try
            {
                while (readOffset < size)
                {
                    BasicVarType temp_uint8Array = new Uint8ArrayType(type,
                                                             offset + readOffset,
                                                             (byte)(readSize),
                                                             (Uint8ArrayInfo)(byte)3,
                                                             "",
                                                             0x00,
                                                             0xFF);

                    // Any register type other than InputRegister is read as holding registers.
                    if (type == ISA100.AIOTCommon.RegisterType.InputRegister)
                    {
                        result = ReadSingleVarFromInputRegisters(ref temp_uint8Array, ref errCode);
                    }
                    else
                    {
                        result = ReadSingleVarFromHoldingRegisters(ref temp_uint8Array, ref errCode);
                    }

                    // The loop stops at the first failed chunk, so arrayValue keeps the chunks
                    // already read. On success each chunk is appended to whatever arrayValue
                    // already holds, so a caller that passes an empty array gets only this range.
                    // A null array makes Concat throw, and the catch below turns that into
                    // PortRecvError.
                    if (result != 0)
                    {
                        break;
                    }
                    else
                    {
                        /* get array value */
                        arrayValue = arrayValue.Concat(((Uint8ArrayType)temp_uint8Array).ArrayValue).ToArray();
                    }
                    readOffset += readSize;

                    // Picks the next chunk size. In the 600-byte example, 350 bytes remain after
                    // the first chunk, giving 250; after the second chunk 100 remain, giving 100.
                    if ((size - readOffset) < MaxSizeOfReadRegister)
                    {
                        readSize = (byte)(size - readOffset);
                    }
                    else
                    {
                        readSize = MaxSizeOfReadRegister;
                    }
                }
            }
            catch (Exception e)
            {
                result = (int)ErrorCode.PortRecvError;
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.DebugInfo);
                Logger.Putlog(e.Message, LogLevel.DebugInfo);
                Logger.Putlog(e.StackTrace, LogLevel.DebugInfo);
            }
            return result;
        }

        /// <summary>
        /// WriteMonoblockToRegister
        /// </summary>
        /// <param name="modbusDevAddr">modbusDevAddr</param>
        /// <param name="type">RegisterType</param>
        /// <param name="offset">offset</param>
        /// <param name="size">size</param>
        /// <param name="arrayValue">arrayValue</param>
        /// <param name="errCode">errCode</param>
        /// <returns>0:success</returns>
        /// <returns>ErrorCode:failured</returns>
        public int WriteMonoblockToRegister(byte modbusDevAddr, RegisterType type,
                                           int offset, int size,
                                           byte[] arrayValue,
                                           ref int errCode)
        {
            // For size 500, three chunks are written: 246 bytes, 246 bytes and then 8 bytes at
            // offset 492. There is no try block here, so exceptions reach the caller.
            int result = 0;
            int writeOffset = 0;
            var writeSize = (size < MaxSizeOfWriteRegister) ? size : MaxSizeOfWriteRegister;


            ModbusDevAddr = modbusDevAddr;
            while (writeOffset < size)
            {
                // Copies the current slice. arrayValue must hold at least size bytes, or
                // Array.Copy throws.
                byte[] tempValue = new byte[writeSize];
                Array.Copy(arrayValue, writeOffset, tempValue, 0, writeSize);

                var temp_uint8Array = new Uint8ArrayType(type,
                                                         offset + writeOffset,
                                                         (byte)(writeSize),
                                                         (Uint8ArrayInfo)(byte)3,
                                                         tempValue,
                                                         0x00,
                                                         0xFF);

                // The register type is only passed into the variable; the write itself always goes
                // through the holding-register path, with its retries.
                result = WriteSingleVarToHoldingRegisters(temp_uint8Array, ref errCode);
                if (result != 0)
                {
                    break;
                }
                writeOffset += writeSize;

                // In the 500-byte example, 254 bytes remain after the first chunk, giving 246;
                // after the second chunk 8 remain, giving 8.
                if ((size - writeOffset) >= MaxSizeOfWriteRegister)
                {
                    writeSize = MaxSizeOfWriteRegister;
                }
                else
                {
                    writeSize = (byte)(size - writeOffset);
                }
            }
            return result;
        }

        #endregion
    }
}
