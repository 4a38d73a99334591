namespace Usb_can
{
    partial class Debug_Rec_Show_Frm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rtb_debug = new System.Windows.Forms.RichTextBox();
            this.lb_status = new System.Windows.Forms.Label();
            this.timer_show = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // rtb_debug
            // 
            this.rtb_debug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_debug.Name = "rtb_debug";
            this.rtb_debug.ReadOnly = true;
            // 
            // lb_status
            // 
            this.lb_status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(600, 23);
            // 
            // timer_show
            // 
            this.timer_show.Enabled = true;
            this.timer_show.Interval = 100;
            this.timer_show.Tick += new System.EventHandler(this.timer_show_Tick);
            // 
            // Debug_Rec_Show_Frm
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.rtb_debug);
            this.Controls.Add(this.lb_status);
            this.Name = "Debug_Rec_Show_Frm";
            this.Text = "调试记录";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Debug_Rec_Show_Frm_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RichTextBox rtb_debug;
        private System.Windows.Forms.Label lb_status;
        private System.Windows.Forms.Timer timer_show;
    }
}
