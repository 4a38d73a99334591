/*
 * Turns one CAN channel's settings into bytes. CAN writes its four flag bytes, then appends the
 * output of Serialize from its CAN_BAUD and from each CAN_filter, so each class owns only its own
 * field order. DEV.Serialize appends four of these channel images, and DEV.Deserialize reads them
 * back field by field.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Usb_can.can_py
{
    /// <summary>
    /// Per-channel config block. Serialize writes 4 flag bytes, the 12-byte baud block, then
    /// FILTER_NUM 8-byte filters, giving 16 + 8 * FILTER_NUM bytes. This order must match
    /// DEV.Deserialize.
    /// </summary>
    [Serializable]
    public class CAN
    {
        public byte cantype_filter = 0;  //can类型及过滤器是否有效标志
        public byte enable_flag_no;         //CANx 是否有效标志，方便以后扩展CAN路数
        public byte resv2;
        public byte resv3;
        /// <summary>
        /// The constructor leaves baud null, so it must be assigned before Serialize is called or
        /// baud.Serialize() throws NullReferenceException.
        /// </summary>
        public CAN_BAUD baud;
        public CAN_filter[] filter = new CAN_filter[UtilParam.FILTER_NUM];//波特率及过滤器

        /// <summary>
        /// Fills every filter slot so Serialize can call filter[ii].Serialize() without a null
        /// check; Serialize walks exactly UtilParam.FILTER_NUM entries.
        /// </summary>
        public CAN()
        {
            for (int ii = 0; ii < UtilParam.FILTER_NUM; ii++)
            {
                filter[ii] = new CAN_filter();
            }
        }

        public byte[] Serialize()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    writer.Write(cantype_filter);
                    writer.Write(enable_flag_no);
                    writer.Write(resv2);
                    writer.Write(resv3);
                    writer.Write(baud.Serialize());
                    for (int ii = 0; ii < UtilParam.FILTER_NUM; ii++)
                    {
                        writer.Write(filter[ii].Serialize());
                    }

                }
                // ToArray runs after the writer's using block has flushed and closed the stream;
                // MemoryStream.ToArray still returns the written bytes once closed.
                return ms.ToArray();
            }

        }
    }

    [Serializable]
    public class CAN_BAUD
    {
        public byte self_flag;                 //波特率是否使用自发自收
        public byte arbit_data;                //数据段波特率标志
        public byte arbit_SJW;                 //仲裁段波特率:再同步补偿宽度
        public byte arbit_TSEG1;                 //仲裁段波特率:相位缓冲段1
        public byte arbit_TSEG2;                 //仲裁段波特率:相位缓冲段2
        public byte data_SJW;                 //数据段波特率:再同步补偿宽度                
        public byte data_TSEG1;                 //数据段波特率:相位缓冲段1
        public byte data_TSEG2;                 //数据段波特率:相位缓冲段2

        /// <summary>
        /// BinaryWriter writes each Int16 as two little-endian bytes, so the baud block is 8 + 2 +
        /// 2 = 12 bytes; for example arbit_BRP 300 (0x012C) is written as 0x2C then 0x01.
        /// </summary>
        public Int16 arbit_BRP;                //仲裁段波特率:波特率预分频系数(1~1024)
        public Int16 data_BRP;                 //数据段波特率:波特率预分频系数(1~1024)
        public byte[] Serialize()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    writer.Write(self_flag);
                    writer.Write(arbit_data);
                    writer.Write(arbit_SJW);
                    writer.Write(arbit_TSEG1);
                    writer.Write(arbit_TSEG2);
                    writer.Write(data_SJW);
                    writer.Write(data_TSEG1);
                    writer.Write(data_TSEG2);
                    writer.Write(arbit_BRP);
                    writer.Write(data_BRP);

                }
                return ms.ToArray();
            }

        }
    }

    [Serializable]
    public class CAN_filter
    {
        public UInt32 en_frametype_maskid;         //0,11位ID ; 1,29位ID疑问验证码标识
        public UInt32 id;

        public byte[] Serialize()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    // BitConverter.GetBytes follows the machine's byte order, so each filter is 8
                    // bytes, en_frametype_maskid first and id second, in host order rather than
                    // the fixed little-endian order BinaryWriter gives the baud fields.
                    writer.Write(BitConverter.GetBytes(en_frametype_maskid));
                    writer.Write(BitConverter.GetBytes(id));
                }
                return ms.ToArray();
            }

        }
    }
}
