using System;
using System.Drawing;
using System.Windows.Forms;
using Usb_can.debug;

namespace Usb_can
{
    public partial class Debug_Rec_Show_Frm : Form
    {
        public Debug_Rec_Show_Frm()
        {
            InitializeComponent();
            lb_status.Text = "";
        }

        /// <summary>
        /// 状态栏
        /// </summary>
        public void show_status(string text, Color color)
        {
            // Invoke blocks the caller until the UI thread has run the update, and throws if the
            // handle is not yet created.
            this.Invoke(new EventHandler(delegate
            {
                lb_status.Text = text;
                lb_status.ForeColor = color;
            }));
        }

        /// <summary>
        /// 取出调试记录队列显示
        /// </summary>
        private void timer_show_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread every 100 ms and drains the whole queue each tick.
            while (UtilParam.queue_debug.Count > 0)
            {
                Debug_rec debug_Rec = UtilParam.queue_debug.Dequeue();
                // The color is set before AppendText so that the appended line takes the record's
                // color.
                rtb_debug.SelectionColor = debug_Rec.color_by;
                rtb_debug.AppendText(debug_Rec.RTime + "  " + debug_Rec.Content + "\n");
            }
        }

        private void Debug_Rec_Show_Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            UtilParam.is_debug_open = false;
        }
    }
}
