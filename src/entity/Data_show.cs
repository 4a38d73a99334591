/*
 * Plain data holders: Data_show is one row of text to show, FilterByDgv holds process-wide filter
 * settings, SendDataFrame groups the parts of a frame and Info carries a text line with a
 * completion flag and a color.
 */
using System.Windows.Forms;

namespace Usb_can.entity
{
    public class Data_show
    {
        //data to show on datagridview
        public string id;
        public string time_s;
        public string chl;
        public string z_id;
        public string z_type;
        public string z_stype;
        public string can_type;
        public string direction;
        public string len;
        public string data_str;
        public byte brs;
        public int len_s_kn;
        public uint z_id_dec;
        /// <summary>
        /// Properties wrap only the ten string fields; brs, len_s_kn and z_id_dec have none, so
        /// binding that reads public properties, as DataGridView does, does not see them.
        /// </summary>
        public string Id { get => id; set => id = value; }
        public string Time_s { get => time_s; set => time_s = value; }
        public string Chl { get => chl; set => chl = value; }
        public string Z_id { get => z_id; set => z_id = value; }
        public string Z_type { get => z_type; set => z_type = value; }
        public string Z_stype { get => z_stype; set => z_stype = value; }
        public string Can_type { get => can_type; set => can_type = value; }
        public string Direction { get => direction; set => direction = value; }
        public string Len { get => len; set => len = value; }
        public string Data_str { get => data_str; set => data_str = value; }
        public Data_show()
        {
        }
        /// <summary>
        /// Sets only id, time and channel; every other field stays null or 0.
        /// </summary>
        public Data_show(string _id, string _time_s, string _chl)
        {
            this.id = _id;
            this.time_s = _time_s;
            this.chl = _chl;
        }
    }
    class FilterByDgv
    {
        public FilterByDgv()
        {

        }
        /// <summary>
        /// Static, so one filter setting is shared by the whole process; the ints start at 0 and
        /// the strings empty.
        /// </summary>
        public static int chl_filter = 0;
        public static string id_filter = "";
        public static int tx_ft_filter = 0;
        public static int tx_ff_filter = 0;
        public static int can_type_filter = 0;
        public static int direct_filter = 0;
        public static int dlc_filter = 0;
        public static string data_search = "";
    }

    class SendDataFrame
    {
        public byte head;
        public byte can_type;
        /// <summary>
        /// ids, datas and report_tag start null and must be allocated by whoever fills the frame.
        /// </summary>
        public byte[] ids;
        public byte dlc = 0;
        public byte[] datas;
        public byte end;
        public byte[] report_tag;
    }
    public class Info
    {
        public string txt_tm = "";

        public bool iscomplete = false;

        public System.Drawing.Color color;
    }
}
