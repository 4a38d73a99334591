/*
 * One group-send entry: channel and frame settings, ID and data as hex text plus a numeric id, a
 * delay, a send_ok_flag starting at 0, and a 72-byte frame buffer.
 */
namespace Usb_can.entity.group
{
    public class Group_Send_Data
    {
        public int chl = 0;
        public int tx_ff = 0;
        public int tx_ft = 0;
        public int can_type = 0;
        public int send_qty = 0; 
        public string id_hex;
        public uint id;
        public string data_hex;
        public int brs;
        public int send_type = 0;
        public int delay_time = 0;
        public byte dlc;
        public byte send_ok_flag = 0;
        public byte[] frame = new byte[72];
    }
}
