/*
 * Error counters: tx and rx counts for each of can0 to can3, plus one record's time, channel and
 * error type text with its own tx and rx counts; ints start at 0, strings at null.
 */
namespace Usb_can.entity.status_all
{
    public class Status_All
    {
        //can0错误
        public int can0_err_tx_cnt;
        public int can0_err_rx_cnt;

        //can1错误
        public int can1_err_tx_cnt;
        public int can1_err_rx_cnt;

        //can2错误
        public int can2_err_tx_cnt;
        public int can2_err_rx_cnt;

        //can3错误
        public int can3_err_tx_cnt;
        public int can3_err_rx_cnt;

        public string times;
        public string chl;
        public string err_type;
        public int tx_err_cnt;
        public int rx_err_cnt;
    }
}
