using System;
using System.Windows.Forms;
using Usb_can.entity.status_all;

namespace Usb_can
{
    public partial class Status_All_Frm : Form
    {
        Form1 form1;
        /// <summary>
        /// 总线状态码(0~3)对应文字
        /// </summary>
        string[] bus_status_str = { "正常", "错误警告", "错误被动", "总线关闭" };

        public Status_All_Frm(Form1 form1)
        {
            InitializeComponent();
            this.form1 = form1;
            // Filled once here so the grid is not empty before the first 500 ms tick.
            show_status();
        }

        /// <summary>
        /// 由心跳字段刷新各通道状态及错误计数
        /// </summary>
        void show_status()
        {
            // Status_All only carries the counters into the arrays below.
            Status_All status_All = new Status_All();
            status_All.can0_err_tx_cnt = UtilParam.can0_send_err_num;
            status_All.can0_err_rx_cnt = UtilParam.can0_recv_err_num;
            status_All.can1_err_tx_cnt = UtilParam.can1_send_err_num;
            status_All.can1_err_rx_cnt = UtilParam.can1_recv_err_num;
            status_All.can2_err_tx_cnt = UtilParam.can2_send_err_num;
            status_All.can2_err_rx_cnt = UtilParam.can2_recv_err_num;
            status_All.can3_err_tx_cnt = UtilParam.can3_send_err_num;
            status_All.can3_err_rx_cnt = UtilParam.can3_recv_err_num;
            // CAN0/CAN2在bit2-3,CAN1/CAN3在bit0-1
            int[] status_arr = { (UtilParam.status_bus >> 2) & 0x03, UtilParam.status_bus & 0x03, (UtilParam.can2_3_status_bus >> 2) & 0x03, UtilParam.can2_3_status_bus & 0x03 };
            int[] tx_arr = { status_All.can0_err_tx_cnt, status_All.can1_err_tx_cnt, status_All.can2_err_tx_cnt, status_All.can3_err_tx_cnt };
            int[] rx_arr = { status_All.can0_err_rx_cnt, status_All.can1_err_rx_cnt, status_All.can2_err_rx_cnt, status_All.can3_err_rx_cnt };
            // The grid is rebuilt on every tick.
            dgv_status.Rows.Clear();
            // At most four rows, whatever can_qty holds.
            for (int chl = 0; chl < UtilParam.can_qty && chl < 4; chl++)
            {
                // Status codes are masked to two bits, so the index always falls within the four
                // texts.
                dgv_status.Rows.Add("CAN" + chl, bus_status_str[status_arr[chl]], tx_arr[chl], rx_arr[chl]);
            }
        }

        private void timer_status_Tick(object sender, EventArgs e)
        {
            show_status();
        }

        private void Status_All_Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window clears the flag that enables the status display.
            UtilParam.can_status_show_en = 0;
        }
    }
}
