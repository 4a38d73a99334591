namespace Usb_can
{
    partial class Send_group_Frm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Send_group_Frm));
            this.p_send = new System.Windows.Forms.Panel();
            this.btn_stop = new System.Windows.Forms.Button();
            this.btn_send = new System.Windows.Forms.Button();
            this.cmb_send_type = new System.Windows.Forms.ComboBox();
            this.cmb_chl = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_send_cnt = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_int_tm = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_brs = new System.Windows.Forms.ComboBox();
            this.cmb_can_type = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btn_clear = new System.Windows.Forms.Button();
            this.btn_modify = new System.Windows.Forms.Button();
            this.dgv_group_data = new System.Windows.Forms.DataGridView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.p_opera = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_send_chl = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btn_del = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.txt_data_z = new System.Windows.Forms.TextBox();
            this.txt_g_c_delay = new System.Windows.Forms.TextBox();
            this.txt_zid = new System.Windows.Forms.TextBox();
            this.cmb_dlc = new System.Windows.Forms.ComboBox();
            this.cmb_tx_ft = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_tx_ff = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.p_t = new System.Windows.Forms.Panel();
            this.lb_repeater_prompt = new System.Windows.Forms.Label();
            this.p_send.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_group_data)).BeginInit();
            this.p_opera.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_send
            // 
            this.p_send.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_send.Controls.Add(this.lb_repeater_prompt);
            this.p_send.Controls.Add(this.btn_stop);
            this.p_send.Controls.Add(this.btn_send);
            this.p_send.Controls.Add(this.cmb_send_type);
            this.p_send.Controls.Add(this.cmb_chl);
            this.p_send.Controls.Add(this.label13);
            this.p_send.Controls.Add(this.label14);
            this.p_send.Controls.Add(this.label9);
            this.p_send.Controls.Add(this.txt_send_cnt);
            this.p_send.Controls.Add(this.label10);
            this.p_send.Controls.Add(this.txt_int_tm);
            this.p_send.Controls.Add(this.label8);
            this.p_send.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.p_send.Location = new System.Drawing.Point(10, 500);
            this.p_send.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.p_send.Name = "p_send";
            this.p_send.Size = new System.Drawing.Size(1114, 86);
            this.p_send.TabIndex = 12;
            // 
            // btn_stop
            // 
            this.btn_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_stop.Location = new System.Drawing.Point(677, 14);
            this.btn_stop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Size = new System.Drawing.Size(75, 28);
            this.btn_stop.TabIndex = 14;
            this.btn_stop.Text = "停止";
            this.btn_stop.UseVisualStyleBackColor = true;
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // btn_send
            // 
            this.btn_send.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_send.Location = new System.Drawing.Point(583, 14);
            this.btn_send.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_send.Name = "btn_send";
            this.btn_send.Size = new System.Drawing.Size(75, 28);
            this.btn_send.TabIndex = 14;
            this.btn_send.Text = "发送";
            this.btn_send.UseVisualStyleBackColor = true;
            this.btn_send.Click += new System.EventHandler(this.btn_send_Click);
            // 
            // cmb_send_type
            // 
            this.cmb_send_type.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_send_type.FormattingEnabled = true;
            this.cmb_send_type.Items.AddRange(new object[] {
            "正常发送",
            "单次发送",
            "自发自收",
            "单次自发自收"});
            this.cmb_send_type.Location = new System.Drawing.Point(71, 44);
            this.cmb_send_type.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_send_type.Name = "cmb_send_type";
            this.cmb_send_type.Size = new System.Drawing.Size(102, 25);
            this.cmb_send_type.TabIndex = 12;
            this.cmb_send_type.Text = "正常发送";
            this.cmb_send_type.Click += new System.EventHandler(this.cmb_send_type_Click);
            // 
            // cmb_chl
            // 
            this.cmb_chl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_chl.FormattingEnabled = true;
            this.cmb_chl.Items.AddRange(new object[] {
            "CAN0",
            "CAN1"});
            this.cmb_chl.Location = new System.Drawing.Point(301, 44);
            this.cmb_chl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_chl.Name = "cmb_chl";
            this.cmb_chl.Size = new System.Drawing.Size(83, 25);
            this.cmb_chl.TabIndex = 13;
            this.cmb_chl.Text = "CAN0";
            this.cmb_chl.Visible = false;
            this.cmb_chl.Click += new System.EventHandler(this.cmb_chl_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(5, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 17);
            this.label13.TabIndex = 8;
            this.label13.Text = "发送方式";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(233, 44);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 17);
            this.label14.TabIndex = 9;
            this.label14.Text = "通道选择";
            this.label14.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(137, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 17);
            this.label9.TabIndex = 5;
            this.label9.Text = "ms";
            // 
            // txt_send_cnt
            // 
            this.txt_send_cnt.Location = new System.Drawing.Point(301, 10);
            this.txt_send_cnt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_send_cnt.MaxLength = 9;
            this.txt_send_cnt.Name = "txt_send_cnt";
            this.txt_send_cnt.Size = new System.Drawing.Size(102, 23);
            this.txt_send_cnt.TabIndex = 3;
            this.txt_send_cnt.Text = "1";
            this.txt_send_cnt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_send_cnt_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(181, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(109, 17);
            this.label10.TabIndex = 1;
            this.label10.Text = "发送次数(-1=持续)";
            // 
            // txt_int_tm
            // 
            this.txt_int_tm.Location = new System.Drawing.Point(71, 8);
            this.txt_int_tm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_int_tm.MaxLength = 7;
            this.txt_int_tm.Name = "txt_int_tm";
            this.txt_int_tm.Size = new System.Drawing.Size(60, 23);
            this.txt_int_tm.TabIndex = 3;
            this.txt_int_tm.Text = "1000";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 17);
            this.label8.TabIndex = 1;
            this.label8.Text = "发送周期";
            // 
            // cmb_brs
            // 
            this.cmb_brs.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_brs.FormattingEnabled = true;
            this.cmb_brs.Items.AddRange(new object[] {
            "不加速",
            "加速"});
            this.cmb_brs.Location = new System.Drawing.Point(568, 57);
            this.cmb_brs.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_brs.Name = "cmb_brs";
            this.cmb_brs.Size = new System.Drawing.Size(96, 25);
            this.cmb_brs.TabIndex = 10;
            this.cmb_brs.Text = "不加速";
            this.cmb_brs.Click += new System.EventHandler(this.cmb_brs_Click);
            // 
            // cmb_can_type
            // 
            this.cmb_can_type.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_can_type.FormattingEnabled = true;
            this.cmb_can_type.Items.AddRange(new object[] {
            "CAN",
            "CANFD"});
            this.cmb_can_type.Location = new System.Drawing.Point(400, 57);
            this.cmb_can_type.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_can_type.Name = "cmb_can_type";
            this.cmb_can_type.Size = new System.Drawing.Size(89, 25);
            this.cmb_can_type.TabIndex = 11;
            this.cmb_can_type.Text = "CAN";
            this.cmb_can_type.SelectedIndexChanged += new System.EventHandler(this.cmb_can_type_SelectedIndexChanged);
            this.cmb_can_type.Click += new System.EventHandler(this.cmb_can_type_Click);
            this.cmb_can_type.QueryAccessibilityHelp += new System.Windows.Forms.QueryAccessibilityHelpEventHandler(this.cmb_can_type_QueryAccessibilityHelp);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(497, 61);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 17);
            this.label11.TabIndex = 6;
            this.label11.Text = "CANFD加速";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(360, 59);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 17);
            this.label12.TabIndex = 7;
            this.label12.Text = "协议";
            // 
            // btn_clear
            // 
            this.btn_clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_clear.Location = new System.Drawing.Point(1023, 52);
            this.btn_clear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(75, 28);
            this.btn_clear.TabIndex = 9;
            this.btn_clear.Text = "删除全部";
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // btn_modify
            // 
            this.btn_modify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_modify.Location = new System.Drawing.Point(824, 53);
            this.btn_modify.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_modify.Name = "btn_modify";
            this.btn_modify.Size = new System.Drawing.Size(75, 28);
            this.btn_modify.TabIndex = 10;
            this.btn_modify.Text = "修改选中";
            this.btn_modify.UseVisualStyleBackColor = true;
            this.btn_modify.Click += new System.EventHandler(this.btn_modify_Click);
            // 
            // dgv_group_data
            // 
            this.dgv_group_data.AllowUserToAddRows = false;
            this.dgv_group_data.AllowUserToDeleteRows = false;
            this.dgv_group_data.AllowUserToResizeRows = false;
            this.dgv_group_data.BackgroundColor = System.Drawing.SystemColors.InactiveBorder;
            this.dgv_group_data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_group_data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column2,
            this.Column1,
            this.Column3,
            this.Column4,
            this.Column7,
            this.Column6,
            this.Column5});
            this.dgv_group_data.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dgv_group_data.GridColor = System.Drawing.SystemColors.ButtonShadow;
            this.dgv_group_data.Location = new System.Drawing.Point(14, 24);
            this.dgv_group_data.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgv_group_data.Name = "dgv_group_data";
            this.dgv_group_data.ReadOnly = true;
            this.dgv_group_data.RowHeadersVisible = false;
            this.dgv_group_data.RowTemplate.Height = 23;
            this.dgv_group_data.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_group_data.Size = new System.Drawing.Size(1110, 329);
            this.dgv_group_data.TabIndex = 8;
            this.dgv_group_data.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_group_data_CellClick);
            // 
            // Column8
            // 
            this.Column8.HeaderText = "发送通道";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 80;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "帧类型";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "帧格式";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "帧ID(0x)";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "长度";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 60;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "协议";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 80;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "延时(ms)";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 80;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "数据";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 490;
            // 
            // p_opera
            // 
            this.p_opera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_opera.Controls.Add(this.label15);
            this.p_opera.Controls.Add(this.label7);
            this.p_opera.Controls.Add(this.btn_clear);
            this.p_opera.Controls.Add(this.cmb_send_chl);
            this.p_opera.Controls.Add(this.btn_modify);
            this.p_opera.Controls.Add(this.label16);
            this.p_opera.Controls.Add(this.cmb_brs);
            this.p_opera.Controls.Add(this.label11);
            this.p_opera.Controls.Add(this.btn_del);
            this.p_opera.Controls.Add(this.cmb_can_type);
            this.p_opera.Controls.Add(this.btn_add);
            this.p_opera.Controls.Add(this.label12);
            this.p_opera.Controls.Add(this.txt_data_z);
            this.p_opera.Controls.Add(this.txt_g_c_delay);
            this.p_opera.Controls.Add(this.txt_zid);
            this.p_opera.Controls.Add(this.cmb_dlc);
            this.p_opera.Controls.Add(this.cmb_tx_ft);
            this.p_opera.Controls.Add(this.label2);
            this.p_opera.Controls.Add(this.cmb_tx_ff);
            this.p_opera.Controls.Add(this.label5);
            this.p_opera.Controls.Add(this.label6);
            this.p_opera.Controls.Add(this.label4);
            this.p_opera.Controls.Add(this.label3);
            this.p_opera.Controls.Add(this.label1);
            this.p_opera.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_opera.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.p_opera.Location = new System.Drawing.Point(9, 361);
            this.p_opera.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.p_opera.Name = "p_opera";
            this.p_opera.Size = new System.Drawing.Size(1115, 131);
            this.p_opera.TabIndex = 11;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(189, 60);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 17);
            this.label15.TabIndex = 6;
            this.label15.Text = "帧长度";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(140, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 17);
            this.label7.TabIndex = 5;
            this.label7.Text = "ms";
            // 
            // cmb_send_chl
            // 
            this.cmb_send_chl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_send_chl.FormattingEnabled = true;
            this.cmb_send_chl.Items.AddRange(new object[] {
            "CAN0",
            "CAN1"});
            this.cmb_send_chl.Location = new System.Drawing.Point(70, 93);
            this.cmb_send_chl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_send_chl.Name = "cmb_send_chl";
            this.cmb_send_chl.Size = new System.Drawing.Size(83, 25);
            this.cmb_send_chl.TabIndex = 13;
            this.cmb_send_chl.Text = "CAN0";
            this.cmb_send_chl.Click += new System.EventHandler(this.cmb_send_chl_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(2, 93);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 17);
            this.label16.TabIndex = 9;
            this.label16.Text = "发送通道";
            // 
            // btn_del
            // 
            this.btn_del.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_del.Location = new System.Drawing.Point(925, 52);
            this.btn_del.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_del.Name = "btn_del";
            this.btn_del.Size = new System.Drawing.Size(75, 28);
            this.btn_del.TabIndex = 4;
            this.btn_del.Text = "删除选中";
            this.btn_del.UseVisualStyleBackColor = true;
            this.btn_del.Click += new System.EventHandler(this.btn_del_Click);
            // 
            // btn_add
            // 
            this.btn_add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_add.Location = new System.Drawing.Point(722, 54);
            this.btn_add.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(75, 28);
            this.btn_add.TabIndex = 4;
            this.btn_add.Text = "添加";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // txt_data_z
            // 
            this.txt_data_z.Location = new System.Drawing.Point(568, 13);
            this.txt_data_z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_data_z.Multiline = true;
            this.txt_data_z.Name = "txt_data_z";
            this.txt_data_z.Size = new System.Drawing.Size(536, 26);
            this.txt_data_z.TabIndex = 3;
            this.txt_data_z.Text = "01 02 03 04 05 06 07 08";
            this.txt_data_z.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_data_z_KeyPress);
            // 
            // txt_g_c_delay
            // 
            this.txt_g_c_delay.Location = new System.Drawing.Point(70, 57);
            this.txt_g_c_delay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_g_c_delay.MaxLength = 7;
            this.txt_g_c_delay.Name = "txt_g_c_delay";
            this.txt_g_c_delay.Size = new System.Drawing.Size(62, 23);
            this.txt_g_c_delay.TabIndex = 3;
            this.txt_g_c_delay.Text = "100";
            this.txt_g_c_delay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_g_c_delay_KeyPress);
            this.txt_g_c_delay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_g_c_delay_KeyUp);
            // 
            // txt_zid
            // 
            this.txt_zid.Location = new System.Drawing.Point(400, 13);
            this.txt_zid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_zid.Name = "txt_zid";
            this.txt_zid.Size = new System.Drawing.Size(89, 23);
            this.txt_zid.TabIndex = 3;
            this.txt_zid.Text = "1";
            this.txt_zid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_zid_KeyPress);
            // 
            // cmb_dlc
            // 
            this.cmb_dlc.FormattingEnabled = true;
            this.cmb_dlc.Items.AddRange(new object[] {
            "0",
            "8"});
            this.cmb_dlc.Location = new System.Drawing.Point(244, 57);
            this.cmb_dlc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_dlc.Name = "cmb_dlc";
            this.cmb_dlc.Size = new System.Drawing.Size(80, 25);
            this.cmb_dlc.TabIndex = 2;
            this.cmb_dlc.Text = "8";
            this.cmb_dlc.Click += new System.EventHandler(this.cmb_dlc_Click);
            this.cmb_dlc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_dlc_KeyPress);
            // 
            // cmb_tx_ft
            // 
            this.cmb_tx_ft.FormattingEnabled = true;
            this.cmb_tx_ft.Items.AddRange(new object[] {
            "数据帧",
            "远程帧"});
            this.cmb_tx_ft.Location = new System.Drawing.Point(70, 13);
            this.cmb_tx_ft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_tx_ft.Name = "cmb_tx_ft";
            this.cmb_tx_ft.Size = new System.Drawing.Size(80, 25);
            this.cmb_tx_ft.TabIndex = 2;
            this.cmb_tx_ft.Text = "数据帧";
            this.cmb_tx_ft.Click += new System.EventHandler(this.cmb_tx_ft_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "帧类型";
            // 
            // cmb_tx_ff
            // 
            this.cmb_tx_ff.FormattingEnabled = true;
            this.cmb_tx_ff.Items.AddRange(new object[] {
            "标准帧",
            "扩展帧"});
            this.cmb_tx_ff.Location = new System.Drawing.Point(244, 13);
            this.cmb_tx_ff.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_tx_ff.Name = "cmb_tx_ff";
            this.cmb_tx_ff.Size = new System.Drawing.Size(80, 25);
            this.cmb_tx_ff.TabIndex = 2;
            this.cmb_tx_ff.Text = "标准帧";
            this.cmb_tx_ff.Click += new System.EventHandler(this.cmb_tx_ff_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(524, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 17);
            this.label5.TabIndex = 1;
            this.label5.Text = "帧数据";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 17);
            this.label6.TabIndex = 1;
            this.label6.Text = "延时";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(373, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 17);
            this.label4.TabIndex = 1;
            this.label4.Text = "0x";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(335, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "帧ID：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(177, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "帧格式";
            // 
            // p_t
            // 
            this.p_t.BackColor = System.Drawing.Color.LightSkyBlue;
            this.p_t.Location = new System.Drawing.Point(-3, -1);
            this.p_t.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.p_t.Name = "p_t";
            this.p_t.Size = new System.Drawing.Size(1322, 14);
            this.p_t.TabIndex = 29;
            // 
            // lb_repeater_prompt
            // 
            this.lb_repeater_prompt.AutoSize = true;
            this.lb_repeater_prompt.ForeColor = System.Drawing.Color.Red;
            this.lb_repeater_prompt.Location = new System.Drawing.Point(780, 20);
            this.lb_repeater_prompt.Name = "lb_repeater_prompt";
            this.lb_repeater_prompt.Size = new System.Drawing.Size(176, 17);
            this.lb_repeater_prompt.TabIndex = 15;
            this.lb_repeater_prompt.Text = "中继功能已开启，发送不可用！";
            this.lb_repeater_prompt.Visible = false;
            // 
            // Send_group_Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1139, 590);
            this.Controls.Add(this.p_t);
            this.Controls.Add(this.p_send);
            this.Controls.Add(this.dgv_group_data);
            this.Controls.Add(this.p_opera);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Send_group_Frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "组发送";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Send_group_Frm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Send_group_Frm_FormClosed);
            this.Load += new System.EventHandler(this.Send_group_Frm_Load);
            this.p_send.ResumeLayout(false);
            this.p_send.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_group_data)).EndInit();
            this.p_opera.ResumeLayout(false);
            this.p_opera.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel p_send;
        private System.Windows.Forms.Button btn_stop;
        private System.Windows.Forms.Button btn_send;
        private System.Windows.Forms.ComboBox cmb_brs;
        private System.Windows.Forms.ComboBox cmb_can_type;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmb_send_type;
        private System.Windows.Forms.ComboBox cmb_chl;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_send_cnt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_int_tm;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.Button btn_modify;
        private System.Windows.Forms.DataGridView dgv_group_data;
        private System.Windows.Forms.Panel p_opera;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_del;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.TextBox txt_data_z;
        private System.Windows.Forms.TextBox txt_g_c_delay;
        private System.Windows.Forms.TextBox txt_zid;
        private System.Windows.Forms.ComboBox cmb_tx_ft;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_tx_ff;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel p_t;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmb_dlc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.ComboBox cmb_send_chl;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lb_repeater_prompt;
    }
}
