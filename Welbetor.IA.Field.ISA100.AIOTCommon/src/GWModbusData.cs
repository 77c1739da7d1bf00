/*
 * Holds the settings for reaching the gateway server. A host-and-port pair is kept as two strings.
 * The Modbus TCP endpoint defaults to port 502, the standard Modbus TCP port, and to unit ID 0xFF.
 * YFGWServerInfo carries any mix of the RTU, TCP and socket settings.
 */
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class YFGWIPPortInfo
    {
        public string IPorHostname { get; set; }
        public string Port { get; set; }
        public YFGWIPPortInfo(string strIPorHostname, string strPort)
        {
            IPorHostname = strIPorHostname;
            Port = strPort;
        }
    }

    public class YFGWModbusTCPInfo
    {
        public string IPAddress { get; set; }
        public int Port { get; set; }
        public byte UnitID { get; set; }
        public YFGWModbusTCPInfo(string strIP,
            int port = 502, byte unitID = 0xFF)
        {
            IPAddress = strIP;
            Port = port;
            UnitID = unitID;
        }
    }

    public class YFGWServerInfo
    {
        public YFGWModbusRTUInfo ModbusRTUInfo { get; set; }
        public YFGWIPPortInfo IPPortInfo { get; set; }
        public YFGWModbusTCPInfo ModbusTCPInfo { get; set; }

        public YFGWServerInfo() { }
        public YFGWServerInfo(YFGWIPPortInfo IPPortInfo)
        {
            this.IPPortInfo = IPPortInfo;
        }

        public YFGWServerInfo(YFGWModbusRTUInfo modbusInfo)
        {
            ModbusRTUInfo = modbusInfo;
        }

        /// <summary>
        /// Each of the three settings may be left null, and the constructor stores exactly what it
        /// receives, so a caller that passes only one setting leaves the other two null.
        /// </summary>
        public YFGWServerInfo(YFGWModbusRTUInfo modbusRTUInfo = null,
            YFGWModbusTCPInfo modbusTCPInfo = null,
            YFGWIPPortInfo socketInfo = null)
        {
            this.ModbusRTUInfo = modbusRTUInfo;
            this.ModbusTCPInfo = modbusTCPInfo;
            this.IPPortInfo = socketInfo;
        }
    }
}
