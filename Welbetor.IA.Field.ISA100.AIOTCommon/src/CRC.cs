namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// CRC-16 (polynomial 0x8005 reflected as 0xA001, initial value 0xFFFF, the Modbus CRC). The
    /// planning file keeps it as a signed 16-bit checksum; a Modbus RTU frame sends it low byte first.
    /// </summary>
    public static class CRC
    {
        public static short GetCRC16(byte[] data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }
            return unchecked((short)crc);
        }
    }
}
