/*
 * Holds fixed-layout network frame records and turns two of them, Data_Pak and Net_Bus_Rate, into
 * byte arrays. Each Serialize writes the fields in declaration order through a BinaryWriter over a
 * MemoryStream, so the order of the Write calls is the byte order on the wire. Byte arrays go out
 * raw, with no length prefix. Neither method computes len or bcc; both are written exactly as the
 * caller set them. The CAN FD classes and Byte_type only carry data.
 */
using System.IO;
using System;

#pragma warning disable CS1591

namespace Usb_can.Net
{
    [Serializable]
    public class Data_Pak
    {
        /// <summary>
        /// Both serialized frames start with UtilParam.NET_FRAME_H1 as their first byte.
        /// </summary>
        public byte head = UtilParam.NET_FRAME_H1;
        public byte type = 0x00;
        public byte type_p = 0x00;
        public byte resv = 0x00;
        /// <summary>
        /// len, timestamp, id and info are written at whatever length the arrays have, so an array
        /// of another size shifts every later byte.
        /// </summary>
        public byte[] len = new byte[2];
        public byte[] timestamp = new byte[8];
        public byte[] id = new byte[4];
        public byte[] info = new byte[2];
        public byte chl = 0;
        public byte data_len;
        /// <summary>
        /// Must be set before Serialize, because BinaryWriter.Write(byte[]) throws
        /// ArgumentNullException on null. Its length is not checked against data_len.
        /// </summary>
        public byte[] datas;
        public byte bcc = 0x00;
        /// <summary>
        /// 22 bytes come before datas (1+1+1+1+2+8+4+2+1+1), then datas, then bcc; 8 data bytes
        /// give a 31-byte array.
        /// </summary>
        public byte[] Serialize()
        {
            using (MemoryStream m = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(m))
                {
                    writer.Write(head);
                    writer.Write(type);
                    writer.Write(type_p);
                    writer.Write(resv);
                    writer.Write(len);
                    writer.Write(timestamp);
                    writer.Write(id);
                    writer.Write(info);
                    writer.Write(chl);
                    writer.Write(data_len);
                    writer.Write(datas);
                    writer.Write(bcc);
                }
                return m.ToArray();
            }
        }
    }


    class CANFD_FRAME_typedef
    {
        uint id;
        byte channel;
        byte dlen;
        uint[] time_stamp = new uint[2];
        byte[] info = new byte[2];
        byte[] data = new byte[64];
    }

    class NET_CANFD_FRAME_typedef
    {
        public byte H1;
        public byte type;
        public byte type_para;
        public byte resvd;
        public UInt16 dlen;
        public CANFD_FRAME_typedef canfd;
        public byte bcc;
    }
    [Serializable]
    class Net_Bus_Rate
    {
        public byte head = UtilParam.NET_FRAME_H1;
        public byte type = 0x03;
        public byte type_p = 0x00;
        public byte resv = 0x00;
        /// <summary>
        /// 0x18 is 24, which equals the 8+8+1+1+2+4 bytes written between len and bcc.
        /// </summary>
        public byte[] len = new byte[2] { 0x00, 0x18};
        public byte[] start_timestamp = new byte[8];
        public byte[] stop_timestamp = new byte[8] { 00, 00, 00, 00, 00, 0x03, 0x0D, 0x40};
        public byte chl=0;
        public byte resv1=0;
        public byte[] bus_rate = new byte[2];
        public byte[] report_qty = new byte[4];
        public byte bcc = 0x00;
        /// <summary>
        /// With the default array sizes the result is 31 bytes.
        /// </summary>
        public byte[] Serialize()
        {
            using (MemoryStream m = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(m))
                {
                    writer.Write(head);
                    writer.Write(type);
                    writer.Write(type_p);
                    writer.Write(resv);
                    writer.Write(len);
                    writer.Write(start_timestamp);
                    writer.Write(stop_timestamp);
                    writer.Write(chl);
                    writer.Write(resv1);
                    writer.Write(bus_rate);
                    writer.Write(report_qty);
                    writer.Write(bcc);
                }
                return m.ToArray();
            }
        }
    }

    class Byte_type
    {
        public byte[] bytes;
    }

}
