namespace Usb_can
{
    partial class About_frm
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
            this.pb_logo = new System.Windows.Forms.PictureBox();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_soft_ver = new System.Windows.Forms.Label();
            this.lb_compile_time = new System.Windows.Forms.Label();
            this.btn_confirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pb_logo
            // 
            this.pb_logo.Image = global::Usb_can.Properties.Resources.zaldetec;
            this.pb_logo.Location = new System.Drawing.Point(20, 20);
            this.pb_logo.Name = "pb_logo";
            this.pb_logo.Size = new System.Drawing.Size(64, 64);
            this.pb_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lb_title
            // 
            this.lb_title.Location = new System.Drawing.Point(100, 20);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(280, 23);
            // 
            // lb_soft_ver
            // 
            this.lb_soft_ver.Location = new System.Drawing.Point(100, 45);
            this.lb_soft_ver.Name = "lb_soft_ver";
            this.lb_soft_ver.Size = new System.Drawing.Size(280, 23);
            // 
            // lb_compile_time
            // 
            this.lb_compile_time.Location = new System.Drawing.Point(100, 70);
            this.lb_compile_time.Name = "lb_compile_time";
            this.lb_compile_time.Size = new System.Drawing.Size(280, 23);
            // 
            // btn_confirm
            // 
            this.btn_confirm.Location = new System.Drawing.Point(300, 105);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.Size = new System.Drawing.Size(75, 28);
            this.btn_confirm.Text = "确定";
            this.btn_confirm.Click += new System.EventHandler(this.btn_confirm_Click);
            // 
            // About_frm
            // 
            this.ClientSize = new System.Drawing.Size(400, 145);
            this.Controls.Add(this.pb_logo);
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.lb_soft_ver);
            this.Controls.Add(this.lb_compile_time);
            this.Controls.Add(this.btn_confirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pb_logo;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Label lb_soft_ver;
        private System.Windows.Forms.Label lb_compile_time;
        private System.Windows.Forms.Button btn_confirm;
    }
}
