/*
 * Holds the whole device configuration and converts it to and from a flat byte image. Serialize
 * writes header bytes, the Serial_num block, more header bytes and then the four channel blocks
 * through each part's own Serialize. Deserialize walks a byte array in that same order and builds
 * a fresh DEV. A change to any field's size or position therefore has to be made in the matching
 * Serialize method and in all four channel blocks of Deserialize. Clone makes a deep copy by
 * round-tripping an object through DataContractSerializer.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

namespace Usb_can.can_py
{
    [Serializable]
    public class DEV
    {
        /// <summary>
        /// These arrays are written at whatever length they hold, while Deserialize always reads 4,
        /// 12 and 4 bytes, so replacing one with an array of another length shifts every later
        /// field in the image.
        /// </summary>
        public byte[] soft_ver = new byte[4];           //软件版本
        public byte[] model = new byte[12];             //设备型号
        public Serial_num serial_num = new Serial_num();     //设备序列号@< 此值为出厂准备，用户只读
        public byte[] boot_ver = new byte[4];           //boot版本（字符串转字节数组）
        public byte update_flag;            //更新标记，联机状态时为手动退出时写入此值，让BOOT再次获得控制权。
        public byte can_repeater_dir;       //中继方向，当工作于中继模式时用于设置转发方向。必须配合CFG_T：EN_CAN_REPEATER
        public byte use_dll_flag;           //使用DLL标记
        public byte protocol_ver;           //设备固件驱动协议版本
        /// <summary>
        /// The four channel fields start null; Serialize calls Serialize on each, so all four must
        /// be assigned first, while Deserialize creates all four.
        /// </summary>
        public CAN can0;
        public CAN can1;
        public CAN can2;
        public CAN can3;




        /// <summary>
        /// Produces a 40-byte header (4 + 12 + 16 serial bytes + 4 + four single flag bytes)
        /// followed by can0 to can3, each 16 + 8 * UtilParam.FILTER_NUM bytes.
        /// </summary>
        public byte[] Serialize()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    writer.Write(soft_ver);
                    writer.Write(model);
                    writer.Write(serial_num.Serialize());
                    writer.Write(boot_ver);

                    writer.Write(update_flag);
                    writer.Write(can_repeater_dir);
                    writer.Write(use_dll_flag);
                    writer.Write(protocol_ver);
                    // Channels go out in the fixed order can0 to can3, the same order Deserialize
                    // reads them.
                    writer.Write(can0.Serialize());
                    writer.Write(can1.Serialize());
                    writer.Write(can2.Serialize());
                    writer.Write(can3.Serialize());

                }
                // ToArray is taken after the writer has been disposed, which flushes it; the
                // closed MemoryStream still returns its contents.
                return ms.ToArray();


            }





        }







        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="RealObject"></param>
        /// <returns></returns>
        public static T Clone<T>(T RealObject)
        {
            // Deep-copies any object DataContractSerializer can handle; [Serializable] types such
            // as DEV are written field by field, so the copy shares no arrays or CAN objects with
            // RealObject.
            using (Stream objectStream = new MemoryStream())
            {
                //利用 System.Runtime.Serialization序列化与反序列化完成引用对象的复制  
                DataContractSerializer formatter = new DataContractSerializer(typeof(T));
                formatter.WriteObject(objectStream, RealObject);
                // WriteObject leaves the stream position at the end, so it is rewound before
                // ReadObject, or the read would start with no data left.
                objectStream.Seek(0, SeekOrigin.Begin);
                // The cast holds because the stream was written from typeof(T) just above.
                return (T)formatter.ReadObject(objectStream);
            }
        }
        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public DEV Deserialize(byte[] data)
        {
            // Builds and returns a new DEV and never touches the instance it is called on. The
            // array must hold the full image: ReadByte throws EndOfStreamException when data runs
            // out, ReadBytes returns a shorter array, and any bytes after can3's last filter are
            // ignored.
            DEV dev = new DEV();
            using (MemoryStream ms = new MemoryStream(data))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    byte[] Buffer;

                    dev.soft_ver = br.ReadBytes(4);
                    dev.model = br.ReadBytes(12);
                    // Only date is read here; the cpu_id array of the freshly created Serial_num
                    // is filled in place below.
                    dev.serial_num.date = br.ReadBytes(4);
                    for (int i = 0; i < 3; i++)
                    {
                        Buffer = new byte[4];

                        // Each 32-bit word is stored in reverse of stream order: stream bytes 0x11
                        // 0x22 0x33 0x44 give Buffer {0x44, 0x33, 0x22, 0x11} before
                        // Util.bytesTouInt2 converts it.
                        Buffer[3] = br.ReadByte();
                        Buffer[2] = br.ReadByte();
                        Buffer[1] = br.ReadByte();
                        Buffer[0] = br.ReadByte();
                        dev.serial_num.cpu_id[i] = Util.bytesTouInt2(Buffer, 0); //new UInt32字节转化，高低要倒
                    }
                    dev.boot_ver = br.ReadBytes(4);
                    // The four single bytes after boot_ver, in the order Serialize writes them:
                    // update_flag, can_repeater_dir, use_dll_flag, protocol_ver.
                    dev.update_flag = br.ReadByte();
                    dev.can_repeater_dir = br.ReadByte();
                    dev.use_dll_flag = br.ReadByte();
                    dev.protocol_ver = br.ReadByte();
                    // new CAN() leaves baud null, so a CAN_BAUD is created next; the filter array
                    // the constructor builds is replaced once the filters are read.
                    dev.can0 = new CAN();
                    dev.can0.baud = new CAN_BAUD();
                    dev.can0.cantype_filter = br.ReadByte();
                    dev.can0.enable_flag_no = br.ReadByte();
                    dev.can0.resv2 = br.ReadByte();
                    dev.can0.resv3 = br.ReadByte();
                    dev.can0.baud.self_flag = br.ReadByte();
                    dev.can0.baud.arbit_data = br.ReadByte();
                    dev.can0.baud.arbit_SJW = br.ReadByte();
                    dev.can0.baud.arbit_TSEG1 = br.ReadByte();
                    dev.can0.baud.arbit_TSEG2 = br.ReadByte();
                    dev.can0.baud.data_SJW = br.ReadByte();
                    dev.can0.baud.data_TSEG1 = br.ReadByte();
                    dev.can0.baud.data_TSEG2 = br.ReadByte();
                    // The 2-byte prescaler goes into Buffer[3] and Buffer[2] in reverse order,
                    // with the other two slots zeroed: stream bytes 0x2C 0x01 give Buffer {0x00,
                    // 0x00, 0x01, 0x2C}.
                    Buffer = new byte[4];
                    Buffer[3] = br.ReadByte();
                    Buffer[2] = br.ReadByte();
                    Buffer[1] = 0;
                    Buffer[0] = 0;
                    // The converted value is cast to Int16 to fit arbit_BRP; data_BRP below is
                    // read the same way.
                    dev.can0.baud.arbit_BRP = (Int16)Util.bytesTouInt2(Buffer, 0);
                    Buffer = new byte[4];
                    Buffer[3] = br.ReadByte();
                    Buffer[2] = br.ReadByte();
                    Buffer[1] = 0;
                    Buffer[0] = 0;
                    dev.can0.baud.data_BRP = (Int16)Util.bytesTouInt2(Buffer, 0);
                    // Each filter is two 4-byte words, en_frametype_maskid then id, reversed the
                    // same way as cpu_id, so this loop consumes 8 * UtilParam.FILTER_NUM bytes.
                    CAN_filter[] cAN_Filters0 = new CAN_filter[UtilParam.FILTER_NUM];
                    for (int ii = 0; ii < UtilParam.FILTER_NUM; ii++)
                    {
                        cAN_Filters0[ii] = new CAN_filter();
                        Buffer = new byte[4];
                        Buffer[3] = br.ReadByte();
                        Buffer[2] = br.ReadByte();
                        Buffer[1] = br.ReadByte();
                        Buffer[0] = br.ReadByte();
                        cAN_Filters0[ii].en_frametype_maskid = Util.bytesTouInt2(Buffer, 0);
                        Buffer = new byte[4];
                        Buffer[3] = br.ReadByte();
                        Buffer[2] = br.ReadByte();
                        Buffer[1] = br.ReadByte();
                        Buffer[0] = br.ReadByte();
                        cAN_Filters0[ii].id = Util.bytesTouInt2(Buffer, 0);
                    }
                    // Installs the freshly read array in place of the one the CAN constructor
                    // made.
                    dev.can0.filter = cAN_Filters0;
                    // can1, can2 and can3 repeat the can0 sequence field for field, so a layout
                    // change in CAN, CAN_BAUD or CAN_filter has to be mirrored in all four blocks.
                    dev.can1 = new CAN();
                    dev.can1.baud = new CAN_BAUD();
                    dev.can1.cantype_filter = br.ReadByte();
                    dev.can1.enable_flag_no = br.ReadByte();
                    dev.can1.resv2 = br.ReadByte();
                    dev.can1.resv3 = br.ReadByte();
                    dev.can1.baud.self_flag = br.ReadByte();
                    dev.can1.baud.arbit_data = br.ReadByte();
                    dev.can1.baud.arbit_SJW = br.ReadByte();
                    dev.can1.baud.arbit_TSEG1 = br.ReadByte();
                    dev.can1.baud.arbit_TSEG2 = br.ReadByte();
                    dev.can1.baud.data_SJW = br.ReadByte();
                    dev.can1.baud.data_TSEG1 = br.ReadByte();
                    dev.can1.baud.data_TSEG2 = br.ReadByte();
                    Buffer = new byte[4];
                    Buffer[3] = br.ReadByte();
                    Buffer[2] = br.ReadByte();
                    Buffer[1] = 0;
                    Buffer[0] = 0;
                    dev.can1.baud.arbit_BRP = (Int16)Util.bytesTouInt2(Buffer, 0);
                    Buffer = new byte[4];
                    Buffer[3] = br.ReadByte();
                    Buffer[2] = br.ReadByte();
                    Buffer[1] = 0;
                    Buffer[0] = 0;
                    dev.can1.baud.data_BRP = (Int16)Util.bytesTouInt2(Buffer, 0);
                    CAN_filter[] cAN_Filters1 = new CAN_filter[UtilParam.FILTER_NUM];
                    for (int ii = 0; ii < UtilParam.FILTER_NUM; ii++)
                    {
                        cAN_Filters1[ii] = new CAN_filter();
                        Buffer = new byte[4];
                        Buffer[3] = br.ReadByte();
                        Buffer[2] = br.ReadByte();
                        Buffer[1] = br.ReadByte();
                        Buffer[0] = br.ReadByte();
                        cAN_Filters1[ii].en_frametype_maskid = Util.bytesTouInt2(Buffer, 0);
                        Buffer = new byte[4];
                        Buffer[3] = br.ReadByte();
                        Buffer[2] = br.ReadByte();
                        Buffer[1] = br.ReadByte();
                        Buffer[0] = br.ReadByte();
                        cAN_Filters1[ii].id = Util.bytesTouInt2(Buffer, 0);
                    }
                    dev.can1.filter = cAN_Filters1;
                    dev.can2 = new CAN();
                    dev.can2.baud = new CAN_BAUD();
                    dev.can2.cantype_filter = br.ReadByte();
                    dev.can2.enable_flag_no = br.ReadByte();
                    dev.can2.resv2 = br.ReadByte();
                    dev.can2.resv3 = br.ReadByte();
                    dev.can2.baud.self_flag = br.ReadByte();
                    dev.can2.baud.arbit_data = br.ReadByte();
                    dev.can2.baud.arbit_SJW = br.ReadByte();
                    dev.can2.baud.arbit_TSEG1 = br.ReadByte();
                    dev.can2.baud.arbit_TSEG2 = br.ReadByte();
                    dev.can2.baud.data_SJW = br.ReadByte();
                    dev.can2.baud.data_TSEG1 = br.ReadByte();
                    dev.can2.baud.data_TSEG2 = br.ReadByte();
                    Buffer = new byte[4];
                    Buffer[3] = br.ReadByte();
                    Buffer[2] = br.ReadByte();
                    Buffer[1] = 0;
                    Buffer[0] = 0;
                    dev.can2.baud.arbit_BRP = (Int16)Util.bytesTouInt2(Buffer, 0);
                    Buffer = new byte[4];
                    Buffer[3] = br.ReadByte();
                    Buffer[2] = br.ReadByte();
                    Buffer[1] = 0;
                    Buffer[0] = 0;
                    dev.can2.baud.data_BRP = (Int16)Util.bytesTouInt2(Buffer, 0);
                    CAN_filter[] cAN_Filters2 = new CAN_filter[UtilParam.FILTER_NUM];
                    for (int ii = 0; ii < UtilParam.FILTER_NUM; ii++)
                    {
                        cAN_Filters2[ii] = new CAN_filter();
                        Buffer = new byte[4];
                        Buffer[3] = br.ReadByte();
                        Buffer[2] = br.ReadByte();
                        Buffer[1] = br.ReadByte();
                        Buffer[0] = br.ReadByte();
                        cAN_Filters2[ii].en_frametype_maskid = Util.bytesTouInt2(Buffer, 0);
                        Buffer = new byte[4];
                        Buffer[3] = br.ReadByte();
                        Buffer[2] = br.ReadByte();
                        Buffer[1] = br.ReadByte();
                        Buffer[0] = br.ReadByte();
                        cAN_Filters2[ii].id = Util.bytesTouInt2(Buffer, 0);
                    }
                    dev.can2.filter = cAN_Filters2;
                    dev.can3 = new CAN();
                    dev.can3.baud = new CAN_BAUD();
                    dev.can3.cantype_filter = br.ReadByte();
                    dev.can3.enable_flag_no = br.ReadByte();
                    dev.can3.resv2 = br.ReadByte();
                    dev.can3.resv3 = br.ReadByte();
                    dev.can3.baud.self_flag = br.ReadByte();
                    dev.can3.baud.arbit_data = br.ReadByte();
                    dev.can3.baud.arbit_SJW = br.ReadByte();
                    dev.can3.baud.arbit_TSEG1 = br.ReadByte();
                    dev.can3.baud.arbit_TSEG2 = br.ReadByte();
                    dev.can3.baud.data_SJW = br.ReadByte();
                    dev.can3.baud.data_TSEG1 = br.ReadByte();
                    dev.can3.baud.data_TSEG2 = br.ReadByte();
                    Buffer = new byte[4];
                    Buffer[3] = br.ReadByte();
                    Buffer[2] = br.ReadByte();
                    Buffer[1] = 0;
                    Buffer[0] = 0;
                    dev.can3.baud.arbit_BRP = (Int16)Util.bytesTouInt2(Buffer, 0);
                    Buffer = new byte[4];
                    Buffer[3] = br.ReadByte();
                    Buffer[2] = br.ReadByte();
                    Buffer[1] = 0;
                    Buffer[0] = 0;
                    dev.can3.baud.data_BRP = (Int16)Util.bytesTouInt2(Buffer, 0);
                    CAN_filter[] cAN_Filters3 = new CAN_filter[UtilParam.FILTER_NUM];
                    for (int ii = 0; ii < UtilParam.FILTER_NUM; ii++)
                    {
                        cAN_Filters3[ii] = new CAN_filter();
                        Buffer = new byte[4];
                        Buffer[3] = br.ReadByte();
                        Buffer[2] = br.ReadByte();
                        Buffer[1] = br.ReadByte();
                        Buffer[0] = br.ReadByte();
                        cAN_Filters3[ii].en_frametype_maskid = Util.bytesTouInt2(Buffer, 0);
                        Buffer = new byte[4];
                        Buffer[3] = br.ReadByte();
                        Buffer[2] = br.ReadByte();
                        Buffer[1] = br.ReadByte();
                        Buffer[0] = br.ReadByte();
                        cAN_Filters3[ii].id = Util.bytesTouInt2(Buffer, 0);
                    }
                    dev.can3.filter = cAN_Filters3;
                }
            }
            return dev;
        }
    }
}
