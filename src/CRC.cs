namespace Usb_can
{
    /// <summary>
    /// CRC校验
    /// </summary>
    public static class CRC
    {
        /// <summary>
        /// CRC-16/MODBUS,返回低字节在前
        /// </summary>
        public static byte[] CRC16(byte[] data)
        {
            // Reflected polynomial 0xA001 with start value 0xFFFF; an empty array returns FF FF.
            ushort crc = 0xFFFF;
            for (int i = 0; i < data.Length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }
            }
            // Low byte first: a result of 0x1234 gives { 0x34, 0x12 }.
            return new byte[] { (byte)(crc & 0xFF), (byte)(crc >> 8) };
        }
    }
}
