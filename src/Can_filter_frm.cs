using System;
using System.Windows.Forms;
using Usb_can.can_py;

namespace Usb_can
{
    public partial class Can_filter_frm : Form
    {
        /// <summary>
        /// 所编辑通道的参数
        /// </summary>
        CAN can_cur;

        public Can_filter_frm(int chl)
        {
            InitializeComponent();
            DEV para = Form1.dEV_S.dEV_CFG_UNION.para;
            // chl selects one of four channels; any value outside 0 to 3 throws.
            can_cur = new CAN[] { para.can0, para.can1, para.can2, para.can3 }[chl];
            this.Text = "CAN" + chl + " 滤波设置";
            for (int i = 0; i < UtilParam.FILTER_NUM; i++)
            {
                dgv_filter.Rows.Add("" + i, can_cur.filter[i].en_frametype_maskid.ToString("X8"), can_cur.filter[i].id.ToString("X8"));
            }
        }

        /// <summary>
        /// 十六进制写回通道滤波器,确认启动时随配置写入设备
        /// </summary>
        private void btn_confirm_Click(object sender, EventArgs e)
        {
            // All rows are parsed before any filter is written, so one bad row leaves every filter
            // unchanged.
            uint[] mask_arr = new uint[UtilParam.FILTER_NUM];
            uint[] id_arr = new uint[UtilParam.FILTER_NUM];
            for (int i = 0; i < UtilParam.FILTER_NUM; i++)
            {
                string mask_str = "" + dgv_filter.Rows[i].Cells[1].Value;
                string id_str = "" + dgv_filter.Rows[i].Cells[2].Value;
                // Eight hex digits or fewer always fit a uint, so the conversions below cannot
                // overflow.
                if (mask_str.Length > 8 || id_str.Length > 8 || !Util.IsHexString(mask_str) || !Util.IsHexString(id_str))
                {
                    lb_status.Text = "第" + i + "组格式错误,请输入8位以内十六进制!";
                    return;
                }
                mask_arr[i] = Convert.ToUInt32(mask_str, 16);
                id_arr[i] = Convert.ToUInt32(id_str, 16);
            }
            for (int i = 0; i < UtilParam.FILTER_NUM; i++)
            {
                can_cur.filter[i].en_frametype_maskid = mask_arr[i];
                can_cur.filter[i].id = id_arr[i];
            }
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Cancel closes without writing, so edits made in the grid are dropped.
            this.Close();
        }
    }
}
