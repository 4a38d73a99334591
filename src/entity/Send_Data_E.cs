/*
 * Settings for one send job plus a 72-byte frame buffer; send_qty starts at -1, cycle and
 * send_type at 0, and id_hex and data_hex at null.
 */
namespace Usb_can.entity
{
    public class Send_Data_E
    {
        public int chl = 0;
        public int tx_ff = 0;
        public int tx_ft = 0;
        public int can_type = 0;
        public string id_hex;
        public uint id;
        public string data_hex;
        public int send_qty = -1;
        public int cycle = 0;
        public bool id_increment;
        public bool data_increment;
        public int brs;
        public int send_type =0;
        public byte dlc;
        public byte[] frame = new byte[72];
    }
}
