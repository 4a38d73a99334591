using System.Windows.Forms;

namespace Usb_can
{
    public partial class Data_desc_frm : Form
    {
        /// <summary>
        /// 显示数据详情
        /// </summary>
        public Data_desc_frm(string content)
        {
            InitializeComponent();
            // Shown read-only in a multiline box that scrolls vertically.
            txt_content.Text = content;
        }
    }
}
