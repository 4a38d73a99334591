namespace Usb_can
{
    partial class Dev_manage_frm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dev_manage_frm));
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_can_model = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_index = new System.Windows.Forms.ComboBox();
            this.btn_open_dev = new System.Windows.Forms.Button();
            this.btn_close_ser = new System.Windows.Forms.Button();
            this.btn_scan_set = new System.Windows.Forms.Button();
            this.txt_focus = new System.Windows.Forms.TextBox();
            this.p_con_dev = new System.Windows.Forms.Panel();
            this.p_can3_set = new System.Windows.Forms.Panel();
            this.lb_can3_t = new System.Windows.Forms.Label();
            this.btn_set_can3_stop = new System.Windows.Forms.Button();
            this.btn_set_can3_start = new System.Windows.Forms.Button();
            this.p_can2_set = new System.Windows.Forms.Panel();
            this.lb_can2_t = new System.Windows.Forms.Label();
            this.btn_set_can2_stop = new System.Windows.Forms.Button();
            this.btn_set_can2_start = new System.Windows.Forms.Button();
            this.p_can1_set = new System.Windows.Forms.Panel();
            this.lb_can1_t = new System.Windows.Forms.Label();
            this.btn_set_can1_stop = new System.Windows.Forms.Button();
            this.btn_set_can1_start = new System.Windows.Forms.Button();
            this.p_can0_set = new System.Windows.Forms.Panel();
            this.lb_can0_t = new System.Windows.Forms.Label();
            this.btn_set_can0_stop = new System.Windows.Forms.Button();
            this.btn_set_can0_start = new System.Windows.Forms.Button();
            this.btn_set_canall_stop = new System.Windows.Forms.Button();
            this.btn_set_canall_start = new System.Windows.Forms.Button();
            this.lb_model = new System.Windows.Forms.Label();
            this.btn_debug = new System.Windows.Forms.Button();
            this.btn_close_noinfo = new System.Windows.Forms.Button();
            this.lb_status = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.p_status = new System.Windows.Forms.Panel();
            this.btn_tcp_con_status = new System.Windows.Forms.Button();
            this.btn_usbcanfd_status = new System.Windows.Forms.Button();
            this.lb_about = new System.Windows.Forms.Label();
            this.p_con_dev.SuspendLayout();
            this.p_can3_set.SuspendLayout();
            this.p_can2_set.SuspendLayout();
            this.p_can1_set.SuspendLayout();
            this.p_can0_set.SuspendLayout();
            this.p_status.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "CAN卡型号";
            // 
            // cmb_can_model
            // 
            this.cmb_can_model.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmb_can_model.FormattingEnabled = true;
            this.cmb_can_model.Location = new System.Drawing.Point(80, 21);
            this.cmb_can_model.Name = "cmb_can_model";
            this.cmb_can_model.Size = new System.Drawing.Size(257, 25);
            this.cmb_can_model.TabIndex = 1;
            this.cmb_can_model.SelectedIndexChanged += new System.EventHandler(this.cmb_can_model_SelectedIndexChanged);
            this.cmb_can_model.Click += new System.EventHandler(this.cmb_can_model_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(346, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "索引";
            // 
            // cmb_index
            // 
            this.cmb_index.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmb_index.FormattingEnabled = true;
            this.cmb_index.Location = new System.Drawing.Point(381, 21);
            this.cmb_index.Name = "cmb_index";
            this.cmb_index.Size = new System.Drawing.Size(75, 25);
            this.cmb_index.TabIndex = 1;
            this.cmb_index.SelectedIndexChanged += new System.EventHandler(this.cmb_index_SelectedIndexChanged);
            this.cmb_index.Click += new System.EventHandler(this.cmb_index_Click);
            // 
            // btn_open_dev
            // 
            this.btn_open_dev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_open_dev.Location = new System.Drawing.Point(462, 20);
            this.btn_open_dev.Name = "btn_open_dev";
            this.btn_open_dev.Size = new System.Drawing.Size(45, 28);
            this.btn_open_dev.TabIndex = 2;
            this.btn_open_dev.Text = "打开";
            this.btn_open_dev.UseVisualStyleBackColor = true;
            this.btn_open_dev.Click += new System.EventHandler(this.btn_open_dev_Click);
            // 
            // btn_close_ser
            // 
            this.btn_close_ser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close_ser.Enabled = false;
            this.btn_close_ser.Location = new System.Drawing.Point(728, 21);
            this.btn_close_ser.Name = "btn_close_ser";
            this.btn_close_ser.Size = new System.Drawing.Size(45, 28);
            this.btn_close_ser.TabIndex = 2;
            this.btn_close_ser.Text = "关闭";
            this.btn_close_ser.UseVisualStyleBackColor = true;
            this.btn_close_ser.Click += new System.EventHandler(this.btn_close_ser_Click);
            // 
            // btn_scan_set
            // 
            this.btn_scan_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_scan_set.Location = new System.Drawing.Point(517, 20);
            this.btn_scan_set.Name = "btn_scan_set";
            this.btn_scan_set.Size = new System.Drawing.Size(45, 28);
            this.btn_scan_set.TabIndex = 2;
            this.btn_scan_set.Text = "扫描";
            this.btn_scan_set.UseVisualStyleBackColor = true;
            this.btn_scan_set.Click += new System.EventHandler(this.btn_scan_set_Click);
            // 
            // txt_focus
            // 
            this.txt_focus.Location = new System.Drawing.Point(834, 40);
            this.txt_focus.Name = "txt_focus";
            this.txt_focus.Size = new System.Drawing.Size(38, 23);
            this.txt_focus.TabIndex = 3;
            this.txt_focus.Visible = false;
            // 
            // p_con_dev
            // 
            this.p_con_dev.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.p_con_dev.Controls.Add(this.p_can3_set);
            this.p_con_dev.Controls.Add(this.p_can2_set);
            this.p_con_dev.Controls.Add(this.p_can1_set);
            this.p_con_dev.Controls.Add(this.p_can0_set);
            this.p_con_dev.Controls.Add(this.btn_set_canall_stop);
            this.p_con_dev.Controls.Add(this.btn_set_canall_start);
            this.p_con_dev.Controls.Add(this.lb_model);
            this.p_con_dev.Location = new System.Drawing.Point(3, 53);
            this.p_con_dev.Name = "p_con_dev";
            this.p_con_dev.Size = new System.Drawing.Size(642, 173);
            this.p_con_dev.TabIndex = 4;
            this.p_con_dev.Visible = false;
            // 
            // p_can3_set
            // 
            this.p_can3_set.Controls.Add(this.lb_can3_t);
            this.p_can3_set.Controls.Add(this.btn_set_can3_stop);
            this.p_can3_set.Controls.Add(this.btn_set_can3_start);
            this.p_can3_set.Location = new System.Drawing.Point(6, 136);
            this.p_can3_set.Name = "p_can3_set";
            this.p_can3_set.Size = new System.Drawing.Size(629, 30);
            this.p_can3_set.TabIndex = 3;
            // 
            // lb_can3_t
            // 
            this.lb_can3_t.Location = new System.Drawing.Point(1, 6);
            this.lb_can3_t.Name = "lb_can3_t";
            this.lb_can3_t.Size = new System.Drawing.Size(450, 17);
            this.lb_can3_t.TabIndex = 6;
            this.lb_can3_t.Text = "CAN3";
            this.lb_can3_t.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_set_can3_stop
            // 
            this.btn_set_can3_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can3_stop.Enabled = false;
            this.btn_set_can3_stop.Location = new System.Drawing.Point(508, 2);
            this.btn_set_can3_stop.Name = "btn_set_can3_stop";
            this.btn_set_can3_stop.Size = new System.Drawing.Size(45, 25);
            this.btn_set_can3_stop.TabIndex = 4;
            this.btn_set_can3_stop.Text = "停止";
            this.btn_set_can3_stop.UseVisualStyleBackColor = true;
            this.btn_set_can3_stop.Click += new System.EventHandler(this.btn_set_can3_stop_Click);
            // 
            // btn_set_can3_start
            // 
            this.btn_set_can3_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can3_start.Location = new System.Drawing.Point(454, 2);
            this.btn_set_can3_start.Name = "btn_set_can3_start";
            this.btn_set_can3_start.Size = new System.Drawing.Size(45, 25);
            this.btn_set_can3_start.TabIndex = 5;
            this.btn_set_can3_start.Text = "启动";
            this.btn_set_can3_start.UseVisualStyleBackColor = true;
            this.btn_set_can3_start.Click += new System.EventHandler(this.btn_set_can3_start_Click);
            // 
            // p_can2_set
            // 
            this.p_can2_set.Controls.Add(this.lb_can2_t);
            this.p_can2_set.Controls.Add(this.btn_set_can2_stop);
            this.p_can2_set.Controls.Add(this.btn_set_can2_start);
            this.p_can2_set.Location = new System.Drawing.Point(6, 102);
            this.p_can2_set.Name = "p_can2_set";
            this.p_can2_set.Size = new System.Drawing.Size(629, 30);
            this.p_can2_set.TabIndex = 3;
            // 
            // lb_can2_t
            // 
            this.lb_can2_t.Location = new System.Drawing.Point(1, 6);
            this.lb_can2_t.Name = "lb_can2_t";
            this.lb_can2_t.Size = new System.Drawing.Size(450, 17);
            this.lb_can2_t.TabIndex = 6;
            this.lb_can2_t.Text = "CAN2";
            this.lb_can2_t.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_set_can2_stop
            // 
            this.btn_set_can2_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can2_stop.Enabled = false;
            this.btn_set_can2_stop.Location = new System.Drawing.Point(508, 2);
            this.btn_set_can2_stop.Name = "btn_set_can2_stop";
            this.btn_set_can2_stop.Size = new System.Drawing.Size(45, 25);
            this.btn_set_can2_stop.TabIndex = 4;
            this.btn_set_can2_stop.Text = "停止";
            this.btn_set_can2_stop.UseVisualStyleBackColor = true;
            this.btn_set_can2_stop.Click += new System.EventHandler(this.btn_set_can2_stop_Click);
            // 
            // btn_set_can2_start
            // 
            this.btn_set_can2_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can2_start.Location = new System.Drawing.Point(454, 2);
            this.btn_set_can2_start.Name = "btn_set_can2_start";
            this.btn_set_can2_start.Size = new System.Drawing.Size(45, 25);
            this.btn_set_can2_start.TabIndex = 5;
            this.btn_set_can2_start.Text = "启动";
            this.btn_set_can2_start.UseVisualStyleBackColor = true;
            this.btn_set_can2_start.Click += new System.EventHandler(this.btn_set_can2_start_Click);
            // 
            // p_can1_set
            // 
            this.p_can1_set.Controls.Add(this.lb_can1_t);
            this.p_can1_set.Controls.Add(this.btn_set_can1_stop);
            this.p_can1_set.Controls.Add(this.btn_set_can1_start);
            this.p_can1_set.Location = new System.Drawing.Point(6, 69);
            this.p_can1_set.Name = "p_can1_set";
            this.p_can1_set.Size = new System.Drawing.Size(629, 30);
            this.p_can1_set.TabIndex = 3;
            // 
            // lb_can1_t
            // 
            this.lb_can1_t.Location = new System.Drawing.Point(1, 6);
            this.lb_can1_t.Name = "lb_can1_t";
            this.lb_can1_t.Size = new System.Drawing.Size(450, 17);
            this.lb_can1_t.TabIndex = 6;
            this.lb_can1_t.Text = "CAN1";
            this.lb_can1_t.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_set_can1_stop
            // 
            this.btn_set_can1_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can1_stop.Enabled = false;
            this.btn_set_can1_stop.Location = new System.Drawing.Point(508, 2);
            this.btn_set_can1_stop.Name = "btn_set_can1_stop";
            this.btn_set_can1_stop.Size = new System.Drawing.Size(45, 25);
            this.btn_set_can1_stop.TabIndex = 4;
            this.btn_set_can1_stop.Text = "停止";
            this.btn_set_can1_stop.UseVisualStyleBackColor = true;
            this.btn_set_can1_stop.Click += new System.EventHandler(this.btn_set_can1_stop_Click);
            // 
            // btn_set_can1_start
            // 
            this.btn_set_can1_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can1_start.Location = new System.Drawing.Point(454, 2);
            this.btn_set_can1_start.Name = "btn_set_can1_start";
            this.btn_set_can1_start.Size = new System.Drawing.Size(45, 25);
            this.btn_set_can1_start.TabIndex = 5;
            this.btn_set_can1_start.Text = "启动";
            this.btn_set_can1_start.UseVisualStyleBackColor = true;
            this.btn_set_can1_start.Click += new System.EventHandler(this.btn_set_can1_Click);
            // 
            // p_can0_set
            // 
            this.p_can0_set.Controls.Add(this.lb_can0_t);
            this.p_can0_set.Controls.Add(this.btn_set_can0_stop);
            this.p_can0_set.Controls.Add(this.btn_set_can0_start);
            this.p_can0_set.Location = new System.Drawing.Point(6, 36);
            this.p_can0_set.Name = "p_can0_set";
            this.p_can0_set.Size = new System.Drawing.Size(629, 30);
            this.p_can0_set.TabIndex = 3;
            // 
            // lb_can0_t
            // 
            this.lb_can0_t.Location = new System.Drawing.Point(1, 6);
            this.lb_can0_t.Name = "lb_can0_t";
            this.lb_can0_t.Size = new System.Drawing.Size(450, 17);
            this.lb_can0_t.TabIndex = 6;
            this.lb_can0_t.Text = "CAN0";
            this.lb_can0_t.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_set_can0_stop
            // 
            this.btn_set_can0_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can0_stop.Enabled = false;
            this.btn_set_can0_stop.Location = new System.Drawing.Point(508, 2);
            this.btn_set_can0_stop.Name = "btn_set_can0_stop";
            this.btn_set_can0_stop.Size = new System.Drawing.Size(45, 25);
            this.btn_set_can0_stop.TabIndex = 4;
            this.btn_set_can0_stop.Text = "停止";
            this.btn_set_can0_stop.UseVisualStyleBackColor = true;
            this.btn_set_can0_stop.Click += new System.EventHandler(this.btn_set_can0_stop_Click);
            // 
            // btn_set_can0_start
            // 
            this.btn_set_can0_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can0_start.Location = new System.Drawing.Point(454, 2);
            this.btn_set_can0_start.Name = "btn_set_can0_start";
            this.btn_set_can0_start.Size = new System.Drawing.Size(45, 25);
            this.btn_set_can0_start.TabIndex = 5;
            this.btn_set_can0_start.Text = "启动";
            this.btn_set_can0_start.UseVisualStyleBackColor = true;
            this.btn_set_can0_start.Click += new System.EventHandler(this.btn_set_can0_Click);
            // 
            // btn_set_canall_stop
            // 
            this.btn_set_canall_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_canall_stop.Enabled = false;
            this.btn_set_canall_stop.Location = new System.Drawing.Point(514, 5);
            this.btn_set_canall_stop.Name = "btn_set_canall_stop";
            this.btn_set_canall_stop.Size = new System.Drawing.Size(45, 25);
            this.btn_set_canall_stop.TabIndex = 1;
            this.btn_set_canall_stop.Text = "停止";
            this.btn_set_canall_stop.UseVisualStyleBackColor = true;
            this.btn_set_canall_stop.Click += new System.EventHandler(this.btn_set_canall_stop_Click);
            // 
            // btn_set_canall_start
            // 
            this.btn_set_canall_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_canall_start.Location = new System.Drawing.Point(460, 4);
            this.btn_set_canall_start.Name = "btn_set_canall_start";
            this.btn_set_canall_start.Size = new System.Drawing.Size(45, 25);
            this.btn_set_canall_start.TabIndex = 1;
            this.btn_set_canall_start.Text = "启动";
            this.btn_set_canall_start.UseVisualStyleBackColor = true;
            this.btn_set_canall_start.Click += new System.EventHandler(this.btn_set_canall_Click);
            // 
            // lb_model
            // 
            this.lb_model.Location = new System.Drawing.Point(7, 9);
            this.lb_model.Name = "lb_model";
            this.lb_model.Size = new System.Drawing.Size(429, 17);
            this.lb_model.TabIndex = 0;
            this.lb_model.Text = "设备型号";
            this.lb_model.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_debug
            // 
            this.btn_debug.Location = new System.Drawing.Point(10, 4);
            this.btn_debug.Name = "btn_debug";
            this.btn_debug.Size = new System.Drawing.Size(43, 23);
            this.btn_debug.TabIndex = 31;
            this.btn_debug.Text = "test";
            this.btn_debug.UseVisualStyleBackColor = true;
            this.btn_debug.Visible = false;
            this.btn_debug.Click += new System.EventHandler(this.btn_debug_Click);
            // 
            // btn_close_noinfo
            // 
            this.btn_close_noinfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close_noinfo.Enabled = false;
            this.btn_close_noinfo.Location = new System.Drawing.Point(728, 61);
            this.btn_close_noinfo.Name = "btn_close_noinfo";
            this.btn_close_noinfo.Size = new System.Drawing.Size(45, 28);
            this.btn_close_noinfo.TabIndex = 2;
            this.btn_close_noinfo.Text = "关闭";
            this.btn_close_noinfo.UseVisualStyleBackColor = true;
            this.btn_close_noinfo.Visible = false;
            this.btn_close_noinfo.Click += new System.EventHandler(this.btn_close_noinfo_Click);
            // 
            // lb_status
            // 
            this.lb_status.Location = new System.Drawing.Point(147, 7);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(262, 17);
            this.lb_status.TabIndex = 5;
            this.lb_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel1.Location = new System.Drawing.Point(-1, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(897, 10);
            this.panel1.TabIndex = 28;
            // 
            // p_status
            // 
            this.p_status.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.p_status.Controls.Add(this.lb_about);
            this.p_status.Controls.Add(this.btn_debug);
            this.p_status.Controls.Add(this.btn_tcp_con_status);
            this.p_status.Controls.Add(this.btn_usbcanfd_status);
            this.p_status.Controls.Add(this.lb_status);
            this.p_status.Location = new System.Drawing.Point(3, 229);
            this.p_status.Name = "p_status";
            this.p_status.Size = new System.Drawing.Size(565, 31);
            this.p_status.TabIndex = 30;
            // 
            // btn_tcp_con_status
            // 
            this.btn_tcp_con_status.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_tcp_con_status.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_tcp_con_status.FlatAppearance.BorderSize = 0;
            this.btn_tcp_con_status.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_tcp_con_status.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_tcp_con_status.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_tcp_con_status.Image = global::Usb_can.Properties.Resources.信号_black_s;
            this.btn_tcp_con_status.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_tcp_con_status.Location = new System.Drawing.Point(405, 3);
            this.btn_tcp_con_status.Name = "btn_tcp_con_status";
            this.btn_tcp_con_status.Size = new System.Drawing.Size(59, 23);
            this.btn_tcp_con_status.TabIndex = 29;
            this.btn_tcp_con_status.Text = "NET";
            this.btn_tcp_con_status.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_tcp_con_status.UseVisualStyleBackColor = true;
            // 
            // btn_usbcanfd_status
            // 
            this.btn_usbcanfd_status.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btn_usbcanfd_status.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_usbcanfd_status.FlatAppearance.BorderSize = 0;
            this.btn_usbcanfd_status.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_usbcanfd_status.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_usbcanfd_status.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_usbcanfd_status.Image = global::Usb_can.Properties.Resources.信号_black_s;
            this.btn_usbcanfd_status.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_usbcanfd_status.Location = new System.Drawing.Point(95, 3);
            this.btn_usbcanfd_status.Name = "btn_usbcanfd_status";
            this.btn_usbcanfd_status.Size = new System.Drawing.Size(55, 23);
            this.btn_usbcanfd_status.TabIndex = 29;
            this.btn_usbcanfd_status.Text = "USB";
            this.btn_usbcanfd_status.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_usbcanfd_status.UseVisualStyleBackColor = false;
            // 
            // lb_about
            // 
            this.lb_about.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_about.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_about.Location = new System.Drawing.Point(528, 3);
            this.lb_about.Name = "lb_about";
            this.lb_about.Size = new System.Drawing.Size(34, 22);
            this.lb_about.TabIndex = 32;
            this.lb_about.Text = "关于";
            this.lb_about.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_about.Click += new System.EventHandler(this.lb_about_Click);
            this.lb_about.MouseLeave += new System.EventHandler(this.lb_about_MouseLeave);
            this.lb_about.MouseHover += new System.EventHandler(this.lb_about_MouseHover);
            // 
            // Dev_manage_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(568, 262);
            this.Controls.Add(this.btn_close_noinfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.p_con_dev);
            this.Controls.Add(this.txt_focus);
            this.Controls.Add(this.btn_scan_set);
            this.Controls.Add(this.btn_open_dev);
            this.Controls.Add(this.cmb_index);
            this.Controls.Add(this.btn_close_ser);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_can_model);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.p_status);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Dev_manage_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UCANFD to CANFDNET Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dev_manage_frm_FormClosing);
            this.Load += new System.EventHandler(this.Dev_manage_frm_Load);
            this.p_con_dev.ResumeLayout(false);
            this.p_can3_set.ResumeLayout(false);
            this.p_can2_set.ResumeLayout(false);
            this.p_can1_set.ResumeLayout(false);
            this.p_can0_set.ResumeLayout(false);
            this.p_status.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_can_model;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_index;
        private System.Windows.Forms.Button btn_open_dev;
        private System.Windows.Forms.Button btn_close_ser;
        private System.Windows.Forms.Button btn_scan_set;
        private System.Windows.Forms.TextBox txt_focus;
        private System.Windows.Forms.Panel p_con_dev;
        private System.Windows.Forms.Label lb_model;
        private System.Windows.Forms.Button btn_set_canall_stop;
        private System.Windows.Forms.Button btn_set_canall_start;
        private System.Windows.Forms.Label lb_status;
        private System.Windows.Forms.Panel p_can1_set;
        private System.Windows.Forms.Label lb_can1_t;
        private System.Windows.Forms.Button btn_set_can1_stop;
        private System.Windows.Forms.Button btn_set_can1_start;
        private System.Windows.Forms.Panel p_can0_set;
        private System.Windows.Forms.Label lb_can0_t;
        private System.Windows.Forms.Button btn_set_can0_stop;
        private System.Windows.Forms.Button btn_set_can0_start;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_close_noinfo;
        private System.Windows.Forms.Panel p_can3_set;
        private System.Windows.Forms.Label lb_can3_t;
        private System.Windows.Forms.Button btn_set_can3_stop;
        private System.Windows.Forms.Button btn_set_can3_start;
        private System.Windows.Forms.Panel p_can2_set;
        private System.Windows.Forms.Label lb_can2_t;
        private System.Windows.Forms.Button btn_set_can2_stop;
        private System.Windows.Forms.Button btn_set_can2_start;
        private System.Windows.Forms.Button btn_usbcanfd_status;
        private System.Windows.Forms.Button btn_tcp_con_status;
        private System.Windows.Forms.Panel p_status;
        private System.Windows.Forms.Button btn_debug;
        private System.Windows.Forms.Label lb_about;
    }
}
