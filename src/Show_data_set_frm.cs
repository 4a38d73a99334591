using System;
using System.Windows.Forms;
using Usb_can.entity;

namespace Usb_can
{
    public partial class Show_data_set_frm : Form
    {
        Form1 form1;

        public Show_data_set_frm(Form1 form1)
        {
            InitializeComponent();
            this.form1 = form1;
        }

        /// <summary>
        /// 载入当前显示设置
        /// </summary>
        public void set_init_param()
        {
            // Index 0 is hexadecimal and 1 decimal. A stored value outside 0..1 throws
            // ArgumentOutOfRangeException.
            cmb_show_id.SelectedIndex = ShowDgvSet.show_id_f;
            txt_show_num.Text = "" + UtilParam.dgv_show_num;
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            int show_num;
            // Rejects empty text, non-digits, values beyond int range, and zero.
            if (!int.TryParse(txt_show_num.Text, out show_num) || show_num <= 0)
            {
                MessageBox.Show("请输入正确的显示条数!");
                return;
            }
            ShowDgvSet.show_id_f = cmb_show_id.SelectedIndex;
            UtilParam.dgv_show_num = show_num;
            // Values are stored before the main form is told to refresh.
            form1.cmb_showdgvnum_SelectedIndexChanged();
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
