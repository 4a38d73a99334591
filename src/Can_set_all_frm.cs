using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Usb_can.can_py;
using Usb_can.entity;
using Usb_can.tool;

namespace Usb_can
{
    public partial class Can_set_all_frm : Form
    {
        private Dev_manage_frm dev_manage_frm_all;
        private Form1 form_cur;
        private string port_name_all = "";
        /// <summary>
        /// 当前型号的通道数
        /// </summary>
        private int can_qty_all = 0;

        /// <summary>
        /// 全部通道使用同一组设置,确认后一次写入设备
        /// </summary>
        public Can_set_all_frm(int can_m, Dev_manage_frm dev_manage_frm, Form1 form, string port_name, int index_model)
        {
            InitializeComponent();
            lb_status.Text = "";
            this.dev_manage_frm_all = dev_manage_frm;
            this.form_cur = form;
            this.port_name_all = port_name;
            // Channel count of the selected model; it bounds the loops below. cans holds four
            // entries, so a count above 4 would throw at cans[chl].
            this.can_qty_all = Usb_info.usb_model_c.can_arr[index_model];
            IList<string> arb_int_lb = new List<string>();
            for (int i = 0; i < UtilParam.arb_int.Length; i++)
            {
                arb_int_lb.Add(UtilParam.arb_int[i] + "kbps " + UtilParam.arb_int_smp[i]);
            }
            cmb_arb_baud.DataSource = arb_int_lb;
            IList<string> data_int_lb = new List<string>();
            for (int i = 0; i < UtilParam.data_int.Length; i++)
            {
                data_int_lb.Add(UtilParam.data_int[i] + "kbps " + UtilParam.data_int_smp[i]);
            }
            cmb_data_baud.DataSource = data_int_lb;
            // 协议由型号决定
            if (Usb_info.usb_model_c.canfd_arr[index_model] == 1)
            {
                // Index 1 is CANFD, which sets bit 8 on confirm. For classic CAN the FD standard
                // and data rate boxes are disabled, but the data rate index is still packed into
                // arbit_data.
                cmb_protocol.SelectedIndex = 1;
            }
            else
            {
                cmb_protocol.SelectedIndex = 0;
                cmb_canfd_standard.Enabled = false;
                cmb_data_baud.Enabled = false;
            }
            cmb_canfd_standard.SelectedIndex = 0;
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            lb_status.Text = "";
            DEV para = Form1.dEV_S.dEV_CFG_UNION.para;
            para.use_dll_flag = 0;
            CAN[] cans = { para.can0, para.can1, para.can2, para.can3 };
            int num_item = cmb_arb_baud.SelectedIndex;
            int item = cmb_data_baud.SelectedIndex;
            for (int chl = 0; chl < can_qty_all; chl++)
            {
                // 与Can_set_frm相同的位: 8协议,5 ISO标准,4滤波;仲裁域序号在高4位,数据域在低4位
                cans[chl].enable_flag_no = 1;
                cans[chl].cantype_filter = Util.set_bit(cans[chl].cantype_filter, 8, cmb_protocol.SelectedIndex == 1);
                cans[chl].cantype_filter = Util.set_bit(cans[chl].cantype_filter, 5, cmb_canfd_standard.SelectedIndex == 1);
                cans[chl].cantype_filter = Util.set_bit(cans[chl].cantype_filter, 4, false);
                cans[chl].baud.self_flag = Util.set_bit(cans[chl].baud.self_flag, 1, false);
                // Example: arbitration index 3 and data index 2 give 0x32. An index above 15 loses
                // its upper bits.
                cans[chl].baud.arbit_data = (byte)(((num_item & 0x0f) << 4) + (item & 0x0f));
                dev_manage_frm_all.giveBaudSet(UtilParam.arb_int[num_item], UtilParam.data_int[item], chl, false, UtilParam.arb_int_smp[num_item], UtilParam.data_int_smp[item]);
            }
            // Sending is paused only while the configuration is written over the UART.
            UtilParam.is_pause_send = 1;
            Info info = form_cur.writeDevByUart(this.port_name_all);
            UtilParam.is_pause_send = 0;
            if (!info.iscomplete)
            {
                // On failure only the enable flags are rolled back; the protocol and baud bits set
                // above stay in para.
                for (int chl = 0; chl < can_qty_all; chl++)
                {
                    cans[chl].enable_flag_no = 0;
                }
                this.lb_status.Text = info.txt_tm;
                this.lb_status.ForeColor = Color.Red;
                return;
            }
            // Firing flags change only after the device accepted the configuration.
            UtilParam.is_firing_can0 = 1;
            UtilParam.is_firing_can1 = (byte)(can_qty_all > 1 ? 1 : 0);
            UtilParam.is_firing_can2 = (byte)(can_qty_all > 2 ? 1 : 0);
            UtilParam.is_firing_can3 = (byte)(can_qty_all > 2 ? 1 : 0);
            dev_manage_frm_all.changeStatus_all();
            dev_manage_frm_all.start_tcp_con_t();
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
