using System;
using System.Windows.Forms;

namespace Usb_can
{
    public partial class About_frm : Form
    {
        public About_frm()
        {
            // The labels exist only after InitializeComponent, so their texts are set after this
            // call.
            InitializeComponent();
            lb_title.Text = UtilParam.title_info + "  " + UtilParam.ver;
            lb_soft_ver.Text = "固件版本：" + UtilParam.soft_ver;
            lb_compile_time.Text = "编译时间：" + Util.GetLastCompileTime();
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
