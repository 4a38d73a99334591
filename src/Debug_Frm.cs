using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Usb_can
{
    public partial class Debug_Frm : Form
    {
        /// <summary>
        /// 调试信息,各线程共用
        /// </summary>
        List<string> debug_lines = new List<string>();

        public Debug_Frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 添加一行带时间的调试信息,任意线程可调用
        /// </summary>
        public void show_debug_datac(string text, int type)
        {
            // Any thread may add lines, so the list is locked here and while it is copied to the
            // box.
            lock (debug_lines)
            {
                debug_lines.Add(Util.getTime() + "  " + text);
            }
            // Before the handle exists BeginInvoke would throw. Lines stay in the list and Load
            // shows them.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(show_lines));
            }
        }

        void show_lines()
        {
            lock (debug_lines)
            {
                // The whole list is reassigned on every update.
                txt_debug.Lines = debug_lines.ToArray();
            }
        }

        private void Debug_Frm_Load(object sender, EventArgs e)
        {
            show_lines();
        }

        private void Debug_Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Form1只创建一次,关闭时隐藏以便再次显示
            e.Cancel = true;
            this.Hide();
        }
    }
}
