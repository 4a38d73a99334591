using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Usb_can.entity;
using Usb_can.lang;

namespace Usb_can
{
    public partial class CalForm : Form
    {
        List<Baud_Show> arb_list = new List<Baud_Show>();
        List<Baud_Show> data_list = new List<Baud_Show>();

        public CalForm(int arb_index, int data_index)
        {
            InitializeComponent();
            lb_tip.Text = Lang_Param_Common.cal_tm_02;
            // arb_index and data_index must be valid indexes into arb_int and data_int.
            txt_arb_baud.Text = "" + UtilParam.arb_int[arb_index];
            txt_data_baud.Text = "" + UtilParam.data_int[data_index];
        }

        /// <summary>
        /// 60MHz时钟下,列出得到指定波特率(kbps)的BRP/TSEG1/TSEG2/SJW组合,各段为个数
        /// </summary>
        public static List<Baud_Show> cal_baud(int baud_kbps)
        {
            List<Baud_Show> list = new List<Baud_Show>();
            int sjw = 1;
            // A baud of zero or less returns an empty list; BRP stays within 10 bits because
            // timing_hex packs only its bits 8 and 9 beyond the low byte.
            for (int brp = 1; brp <= 1023 && baud_kbps > 0; brp++)
            {
                // Only prescalers that divide the clock exactly are kept, so every row hits the
                // requested rate with no error.
                if (60000000 % (brp * baud_kbps * 1000L) != 0)
                {
                    continue;
                }
                int qty = (int)(60000000 / (brp * baud_kbps * 1000L));
                // 采样点取80%附近
                int tseg2 = qty - (int)Math.Round(qty * 0.8);
                int tseg1 = qty - sjw - tseg2;
                if (qty < 3 || tseg1 < 1 || tseg1 > 256 || tseg2 < 1 || tseg2 > 128)
                {
                    continue;
                }
                Baud_Show baud_Show = new Baud_Show();
                // Floored to whole bps before showing kbps; exact division makes it equal the
                // requested value.
                baud_Show.baud = Math.Floor(60000000d / brp / qty) / 1000 + "kbps";
                baud_Show.status = Math.Round((double)(sjw + tseg1) / qty * 100, 2) + "%";
                baud_Show.brp = "" + brp;
                baud_Show.tseg1 = "" + tseg1;
                baud_Show.tseg2 = "" + tseg2;
                baud_Show.sjw = "" + sjw;
                list.Add(baud_Show);
            }
            return list;
        }

        /// <summary>
        /// 按Can_set_frm解析的格式组成一组: BRP低字节,BRP高两位+SJW倒序,TSEG1,TSEG2
        /// </summary>
        public static string timing_hex(Baud_Show baud_Show)
        {
            int brp = int.Parse(baud_Show.brp);
            int sjw = int.Parse(baud_Show.sjw);
            // Bits 0-1 carry BRP bits 8-9; SJW bits tested at bit_get[i] land at bit_get[7 - i].
            int cp = (brp >> 8) & 0x03;
            for (int i = 0; i < 6; i++)
            {
                if ((sjw & UtilParam.bit_get[i]) != 0)
                {
                    cp |= UtilParam.bit_get[7 - i];
                }
            }
            byte[] b = { (byte)brp, (byte)cp, (byte)int.Parse(baud_Show.tseg1), (byte)int.Parse(baud_Show.tseg2) };
            return FormatConvert.ByteToHexStr(b, b.Length);
        }

        /// <summary>
        /// 复制到剪贴板的文字,由Can_set_frm粘贴
        /// </summary>
        public static string timing_text(Baud_Show arb, Baud_Show data)
        {
            return arb.baud + "(" + arb.status + ")," + data.baud + "(" + data.status + "),(60," + timing_hex(arb) + "," + timing_hex(data) + ")";
        }

        private void btn_cal_Click(object sender, EventArgs e)
        {
            int arb_baud, data_baud;
            // Both fields must be whole numbers; otherwise the previous lists and grids stay as
            // they are.
            if (!int.TryParse(txt_arb_baud.Text, out arb_baud) || !int.TryParse(txt_data_baud.Text, out data_baud))
            {
                MessageBox.Show(Lang_Param_Common.cal_tm_01);
                return;
            }
            arb_list = cal_baud(arb_baud);
            data_list = cal_baud(data_baud);
            show_list(dgv_arb, arb_list);
            show_list(dgv_data, data_list);
        }

        void show_list(DataGridView dgv, List<Baud_Show> list)
        {
            dgv.Rows.Clear();
            foreach (Baud_Show baud_Show in list)
            {
                dgv.Rows.Add(baud_Show.baud, baud_Show.status, baud_Show.brp, baud_Show.tseg1, baud_Show.tseg2, baud_Show.sjw);
            }
        }

        private void btn_copy_Click(object sender, EventArgs e)
        {
            if (dgv_arb.CurrentRow == null || dgv_data.CurrentRow == null || arb_list.Count == 0 || data_list.Count == 0)
            {
                MessageBox.Show(Lang_Param_Common.cal_tm_01);
                return;
            }
            // Row index equals list index because show_list adds rows in list order.
            Clipboard.SetText(timing_text(arb_list[dgv_arb.CurrentRow.Index], data_list[dgv_data.CurrentRow.Index]));
            lb_tip.Text = "已复制到剪贴板";
        }
    }
}
