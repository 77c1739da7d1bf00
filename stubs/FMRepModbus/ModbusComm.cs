// Stand-in for the FMRepModbus library (FMRepModbus.ModbusComm), which AIOTCommon's CommunicationModbus
// uses and no registry serves: a small working Modbus RTU/TCP client, with only the members it calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace FMRepModbus.ModbusComm
{
    /// <summary>
    /// Error codes of the Modbus client, carried by ModbusException and returned (as int) by
    /// CommunicationModbus. ResponseError (0x0100) means the slave answered with an exception reply.
    /// </summary>
    public enum ErrorCode
    {
        ResponseError = 0x0100,
        PortConnectError = 0x0101,
        PortDisconnectError = 0x0102,
        PortRecvError = 0x0103,
        ReceiveTimeOut = 0x0104,
    }

    /// <summary>
    /// Exception thrown by the Modbus client for a broken, mismatched or exception reply.
    /// </summary>
    public class ModbusException : Exception
    {
        public ErrorCode ErrorCode { get; private set; }

        public ModbusException(ErrorCode errorCode, string message)
            : base(message)
        {
            this.ErrorCode = errorCode;
        }
    }

    /// <summary>
    /// A Modbus link: it carries one request PDU (function code and data) to the slave and returns
    /// the reply PDU.
    /// </summary>
    public abstract class ModbusPort
    {
        /// <summary>
        /// The byte stream of the open link (serial port or socket).
        /// </summary>
        internal Stream stream;

        internal abstract bool Open();

        internal abstract bool Close();

        /// <summary>
        /// Sends the request PDU and returns the reply PDU; throws ModbusException for an
        /// exception reply or a broken frame, TimeoutException when no reply comes.
        /// </summary>
        internal abstract byte[] Request(byte[] pdu);

        /// <summary>
        /// Reads exactly count bytes from the link.
        /// </summary>
        internal byte[] ReadExact(int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n;
                try
                {
                    n = stream.Read(buffer, done, count - done);
                }
                catch (IOException e)
                {
                    SocketException se = e.InnerException as SocketException;
                    if (se != null && se.SocketErrorCode == SocketError.TimedOut)
                    {
                        throw new TimeoutException(e.Message, e);
                    }
                    throw new ModbusException(ErrorCode.PortRecvError, e.Message);
                }
                if (n <= 0)
                {
                    throw new ModbusException(ErrorCode.PortRecvError, "Connection closed");
                }
                done += n;
            }
            return buffer;
        }
    }

    /// <summary>
    /// Modbus RTU over a serial port: slave address, PDU, CRC-16 (low byte first).
    /// </summary>
    public class ModbusSerialPort : ModbusPort
    {
        private readonly SerialPort serialPort;

        public byte SlaveAddress { get; set; }

        /// <summary>
        /// The last exception reply received, whole frame (address, function code, exception code, CRC).
        /// </summary>
        public byte[] errorPkt = new byte[0];

        public ModbusSerialPort(byte slaveAddr, string portName, int baudRate, Parity parity, int dataLength, StopBits stopBits, int timeoutMs)
        {
            this.SlaveAddress = slaveAddr;
            this.serialPort = new SerialPort(portName, baudRate, parity, dataLength, stopBits);
            this.serialPort.ReadTimeout = timeoutMs;
            this.serialPort.WriteTimeout = timeoutMs;
        }

        internal override bool Open()
        {
            try
            {
                if (!serialPort.IsOpen)
                {
                    serialPort.Open();
                }
                stream = serialPort.BaseStream;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal override bool Close()
        {
            try
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }
                stream = null;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the RTU frame of a request PDU.
        /// </summary>
        internal byte[] BuildFrame(byte[] pdu)
        {
            byte[] frame = new byte[pdu.Length + 3];
            frame[0] = SlaveAddress;
            Array.Copy(pdu, 0, frame, 1, pdu.Length);
            ushort crc = FrameCRC(frame);
            frame[frame.Length - 2] = (byte)(crc & 0xFF);
            frame[frame.Length - 1] = (byte)(crc >> 8);
            return frame;
        }

        /// <summary>
        /// CRC-16 of a frame without its last two bytes (the CRC field).
        /// </summary>
        private static ushort FrameCRC(byte[] frame)
        {
            ushort crc = 0xFFFF;
            for (int k = 0; k < frame.Length - 2; k++)
            {
                crc ^= frame[k];
                for (int i = 0; i < 8; i++)
                {
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
                }
            }
            return crc;
        }

        internal override byte[] Request(byte[] pdu)
        {
            if (stream == null)
            {
                throw new ModbusException(ErrorCode.PortConnectError, "Port is not open");
            }
            if (serialPort.IsOpen)
            {
                serialPort.DiscardInBuffer();
            }
            byte[] request = BuildFrame(pdu);
            stream.Write(request, 0, request.Length);

            // Address and function code tell the length of the rest of the frame.
            byte[] head = ReadExact(2);
            byte functionCode = head[1];
            int restLength;
            if ((functionCode & 0x80) != 0)
            {
                restLength = 1 + 2;
            }
            else if (functionCode == 0x03 || functionCode == 0x04)
            {
                restLength = ReadExact(1)[0] + 2;
                head = new byte[] { head[0], head[1], (byte)(restLength - 2) };
            }
            else
            {
                restLength = 4 + 2;
            }
            byte[] rest = ReadExact(restLength);
            byte[] frame = new byte[head.Length + rest.Length];
            Array.Copy(head, frame, head.Length);
            Array.Copy(rest, 0, frame, head.Length, rest.Length);

            ushort crc = FrameCRC(frame);
            if (frame[frame.Length - 2] != (byte)(crc & 0xFF) || frame[frame.Length - 1] != (byte)(crc >> 8))
            {
                throw new ModbusException(ErrorCode.PortRecvError, "CRC error in reply");
            }
            if (frame[0] != SlaveAddress)
            {
                throw new ModbusException(ErrorCode.PortRecvError, "Reply from another slave address");
            }
            if ((functionCode & 0x80) != 0)
            {
                errorPkt = frame;
                throw new ModbusException(ErrorCode.ResponseError, "Exception reply, code " + frame[2]);
            }
            byte[] replyPdu = new byte[frame.Length - 3];
            Array.Copy(frame, 1, replyPdu, 0, replyPdu.Length);
            return replyPdu;
        }
    }

    /// <summary>
    /// Modbus TCP over a socket: MBAP header (transaction ID, protocol 0, length, unit ID), PDU.
    /// </summary>
    public class ModbusSocketPort : ModbusPort
    {
        /// <summary>
        /// Modbus TCP reply wait, in milliseconds.
        /// </summary>
        private const int TimeoutMs = 3000;

        private readonly string ipAddress;
        private readonly int port;
        private readonly byte unitId;
        private TcpClient client;
        private ushort transactionId;

        public ModbusSocketPort(string ipAddress, int port, byte unitId)
        {
            this.ipAddress = ipAddress;
            this.port = port;
            this.unitId = unitId;
        }

        internal override bool Open()
        {
            try
            {
                client = new TcpClient();
                client.Connect(ipAddress, port);
                client.ReceiveTimeout = TimeoutMs;
                client.SendTimeout = TimeoutMs;
                stream = client.GetStream();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal override bool Close()
        {
            try
            {
                if (client != null)
                {
                    client.Close();
                    client = null;
                }
                stream = null;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal override byte[] Request(byte[] pdu)
        {
            if (stream == null)
            {
                throw new ModbusException(ErrorCode.PortConnectError, "Socket is not open");
            }
            transactionId++;
            byte[] request = new byte[7 + pdu.Length];
            request[0] = (byte)(transactionId >> 8);
            request[1] = (byte)(transactionId & 0xFF);
            request[4] = (byte)((pdu.Length + 1) >> 8);
            request[5] = (byte)((pdu.Length + 1) & 0xFF);
            request[6] = unitId;
            Array.Copy(pdu, 0, request, 7, pdu.Length);
            stream.Write(request, 0, request.Length);

            byte[] header = ReadExact(7);
            int length = (header[4] << 8) | header[5];
            if (header[0] != request[0] || header[1] != request[1] || header[2] != 0 || header[3] != 0 || length < 2)
            {
                throw new ModbusException(ErrorCode.PortRecvError, "Bad MBAP header in reply");
            }
            byte[] replyPdu = ReadExact(length - 1);
            if ((replyPdu[0] & 0x80) != 0)
            {
                throw new ModbusException(ErrorCode.ResponseError, "Exception reply, code " + (replyPdu.Length > 1 ? replyPdu[1] : 0));
            }
            return replyPdu;
        }
    }

    /// <summary>
    /// Modbus master: function codes 3 (read holding registers), 4 (read input registers) and 16
    /// (write multiple registers). Register numbers are 1-based; the PDU carries number - 1.
    /// </summary>
    public class Modbus
    {
        private readonly ModbusPort port;

        public Modbus(ModbusSerialPort serialPort)
        {
            this.port = serialPort;
        }

        public Modbus(ModbusSocketPort socketPort)
        {
            this.port = socketPort;
        }

        public bool OpenCommPort()
        {
            return port.Open();
        }

        public bool CloseCommPort()
        {
            return port.Close();
        }

        public bool ReadHoldingRegisters(ushort start, ushort quantity, List<ushort> outData)
        {
            return ReadRegisters(0x03, start, quantity, outData);
        }

        public bool ReadInputRegisters(ushort start, ushort quantity, List<ushort> outData)
        {
            return ReadRegisters(0x04, start, quantity, outData);
        }

        public bool WriteHoldingRegisters(ushort start, ushort quantity, List<ushort> data, ref ushort numWritten)
        {
            if (quantity == 0 || quantity > 123 || data == null || data.Count < quantity)
            {
                return false;
            }
            ushort address = (ushort)(start - 1);
            byte[] pdu = new byte[6 + quantity * 2];
            pdu[0] = 0x10;
            pdu[1] = (byte)(address >> 8);
            pdu[2] = (byte)(address & 0xFF);
            pdu[3] = (byte)(quantity >> 8);
            pdu[4] = (byte)(quantity & 0xFF);
            pdu[5] = (byte)(quantity * 2);
            for (int i = 0; i < quantity; i++)
            {
                pdu[6 + i * 2] = (byte)(data[i] >> 8);
                pdu[7 + i * 2] = (byte)(data[i] & 0xFF);
            }
            byte[] reply = port.Request(pdu);
            if (reply.Length < 5 || reply[0] != 0x10 || reply[1] != pdu[1] || reply[2] != pdu[2])
            {
                throw new ModbusException(ErrorCode.PortRecvError, "Mismatched write reply");
            }
            numWritten = (ushort)((reply[3] << 8) | reply[4]);
            return true;
        }

        private bool ReadRegisters(byte functionCode, ushort start, ushort quantity, List<ushort> outData)
        {
            if (quantity == 0 || quantity > 125 || outData == null)
            {
                return false;
            }
            ushort address = (ushort)(start - 1);
            byte[] pdu = new byte[]
            {
                functionCode,
                (byte)(address >> 8), (byte)(address & 0xFF),
                (byte)(quantity >> 8), (byte)(quantity & 0xFF)
            };
            byte[] reply = port.Request(pdu);
            if (reply.Length < 2 || reply[0] != functionCode || reply[1] != quantity * 2 || reply.Length != 2 + quantity * 2)
            {
                throw new ModbusException(ErrorCode.PortRecvError, "Mismatched read reply");
            }
            for (int i = 0; i < quantity; i++)
            {
                outData.Add((ushort)((reply[2 + i * 2] << 8) | reply[3 + i * 2]));
            }
            return true;
        }
    }
}
