/*
 * Holds two Data_show rows, a 72-byte frame buffer and a length starting at 0.
 */
namespace Usb_can.entity
{
    public class SendData
    {
        public Data_show data_show_rev;
        public Data_show data_show;
        public byte[] frame = new byte[72];
        public uint len = 0;
    }
}
