using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Usb_can
{
    public partial class Baud_test_frm : Form
    {
        Form1 form1;

        public Baud_test_frm(Form1 form1)
        {
            InitializeComponent();
            this.form1 = form1;
            IList<string> chl_list = new List<string>();
            for (int i = 0; i < UtilParam.can_qty; i++)
            {
                chl_list.Add("CAN" + i);
            }
            cmb_chl.DataSource = chl_list;
            lb_status.Text = "";
        }

        /// <summary>
        /// 波特率探测命令: 49 3B 30 通道 波特率序号 00... 45 2E
        /// </summary>
        public static byte[] baud_dect_cmd(int chl, int index)
        {
            // Bytes between index 4 and the two end markers stay zero; chl and index are cast to
            // byte.
            byte[] sendbf = new byte[UtilParam.CFG_CMD_BAUD_DECT_LEN];
            sendbf[0] = UtilParam.CFG_H1;
            sendbf[1] = UtilParam.CFG_H2;
            sendbf[2] = UtilParam.CFG_BAUD;
            sendbf[3] = (byte)chl;
            sendbf[4] = (byte)index;
            sendbf[sendbf.Length - 2] = UtilParam.CFG_E1;
            sendbf[sendbf.Length - 1] = UtilParam.CFG_E2;
            return sendbf;
        }

        /// <summary>
        /// 按arb_int逐个探测,返回探测到的序号,都未探测到返回-1
        /// </summary>
        public static int baud_test(int chl)
        {
            for (int index = 0; index < UtilParam.arb_int.Length; index++)
            {
                // Both flags are cleared before each send so a value left from the previous index
                // is not taken as this reply.
                UtilParam.can_baud_dect_recv_flag = 0;
                UtilParam.can_baud_dect_flag = 0;
                byte[] sendbf = baud_dect_cmd(chl, index);
                Form1.serial_.Write(sendbf, 0, sendbf.Length);
                // 最多等待500ms回复
                for (int i = 0; i < 500 && UtilParam.can_baud_dect_recv_flag == 0; i++)
                {
                    Thread.Sleep(1);
                }
                // A reply without the success flag moves on to the next index; the whole probe can
                // take about 500 ms per entry of arb_int.
                if (UtilParam.can_baud_dect_recv_flag == 1 && UtilParam.can_baud_dect_flag == 1)
                {
                    return index;
                }
            }
            return -1;
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            int chl = cmb_chl.SelectedIndex;
            // Stays disabled until the worker reports back, so a second probe cannot start
            // meanwhile.
            btn_start.Enabled = false;
            lb_status.Text = "探测中...";
            lb_status.ForeColor = Color.Blue;
            new Thread(() =>
            {
                // Stays -1 if baud_test throws, so the label then reports that nothing was
                // detected.
                int index = -1;
                try
                {
                    index = baud_test(chl);
                }
                catch (Exception ex)
                {
                    form1.debug_Frm.show_debug_datac("baud_test:" + ex.Message, 1);
                }
                this.Invoke(new EventHandler(delegate
                {
                    btn_start.Enabled = true;
                    lb_status.Text = index < 0 ? "未探测到波特率" : "探测到波特率:" + UtilParam.arb_int[index] + "kbps";
                    lb_status.ForeColor = index < 0 ? Color.Red : Color.Green;
                }));
            }).Start();
        }
    }
}
