/*
 * Holds the serial settings for reaching the gateway over Modbus RTU, using the Parity and
 * StopBits types from System.IO.Ports. The constructor stores each argument unchanged, with no
 * range or consistency checks.
 */
using System.IO.Ports;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class YFGWModbusRTUInfo
    {
        public string PortName { get; set; }
        public BaudRate BaudRate { get; set; }
        public byte ModbusDevAddr { get; set; }
        public string TransMissionMode { get; set; }
        public int DataLength { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }

        public YFGWModbusRTUInfo(string portName, BaudRate baudrate, byte modbusAddr,
            string transmissionMode, int dataLen,
            Parity parity, StopBits stopbits)
        {
            PortName = portName;
            BaudRate = baudrate;
            ModbusDevAddr = modbusAddr;
            TransMissionMode = transmissionMode;
            DataLength = dataLen;
            Parity = parity;
            StopBits = stopbits;
        }
    }
}
