/*
 * Holds the device serial block: 4 date bytes and three 32-bit CPU id words. Serialize writes the
 * date array as it stands, then writes each word through BitConverter in host byte order, giving
 * 16 bytes while the arrays keep their sizes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Usb_can.can_py
{
    [Serializable]
    public class Serial_num
    {
        public byte[] date = new byte[4];        //生产日期,YY,MM,WW,VV,年月周版本，最后两字节为版本
        public uint[] cpu_id = new uint[3];        //STM32内置ID

        public byte[] Serialize()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {

                    writer.Write(date);
                    for (int ii = 0; ii < 3; ii++)
                    {
                        writer.Write(BitConverter.GetBytes(cpu_id[ii]));
                    }
                }
                return ms.ToArray();
            }
        }
    }
}
