using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Usb_can.entity;
using static Usb_can.UtilParam;
using Usb_can.Net;


namespace Usb_can
{
    partial class Send_data_frm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Send_data_frm));
            this.gb_t = new System.Windows.Forms.GroupBox();
            this.txt_send_cnt_c = new System.Windows.Forms.TextBox();
            this.btn_clear_cnt = new System.Windows.Forms.Button();
            this.btn_clear = new System.Windows.Forms.Button();
            this.btn_stop = new System.Windows.Forms.Button();
            this.btn_send = new System.Windows.Forms.Button();
            this.cb_data_increment = new System.Windows.Forms.CheckBox();
            this.cb_id_increment = new System.Windows.Forms.CheckBox();
            this.txt_int_tm = new System.Windows.Forms.TextBox();
            this.txt_send_cnt = new System.Windows.Forms.TextBox();
            this.txt_send_data = new System.Windows.Forms.TextBox();
            this.txt_send_id = new System.Windows.Forms.TextBox();
            this.cmb_brs = new System.Windows.Forms.ComboBox();
            this.cmb_can_type = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_dlc = new System.Windows.Forms.ComboBox();
            this.cmb_tx_ff = new System.Windows.Forms.ComboBox();
            this.lb_style = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_send_type = new System.Windows.Forms.ComboBox();
            this.cmb_chl = new System.Windows.Forms.ComboBox();
            this.cmb_tx_ft = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lb_type = new System.Windows.Forms.Label();
            this.p_t = new System.Windows.Forms.Panel();
            this.timer_cnt = new System.Windows.Forms.Timer(this.components);
            this.lb_repeater_prompt = new System.Windows.Forms.Label();
            this.gb_t.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_t
            // 
            this.gb_t.Controls.Add(this.lb_repeater_prompt);
            this.gb_t.Controls.Add(this.txt_send_cnt_c);
            this.gb_t.Controls.Add(this.btn_clear_cnt);
            this.gb_t.Controls.Add(this.btn_clear);
            this.gb_t.Controls.Add(this.btn_stop);
            this.gb_t.Controls.Add(this.btn_send);
            this.gb_t.Controls.Add(this.cb_data_increment);
            this.gb_t.Controls.Add(this.cb_id_increment);
            this.gb_t.Controls.Add(this.txt_int_tm);
            this.gb_t.Controls.Add(this.txt_send_cnt);
            this.gb_t.Controls.Add(this.txt_send_data);
            this.gb_t.Controls.Add(this.txt_send_id);
            this.gb_t.Controls.Add(this.cmb_brs);
            this.gb_t.Controls.Add(this.cmb_can_type);
            this.gb_t.Controls.Add(this.label11);
            this.gb_t.Controls.Add(this.label9);
            this.gb_t.Controls.Add(this.cmb_dlc);
            this.gb_t.Controls.Add(this.cmb_tx_ff);
            this.gb_t.Controls.Add(this.lb_style);
            this.gb_t.Controls.Add(this.label13);
            this.gb_t.Controls.Add(this.label12);
            this.gb_t.Controls.Add(this.label6);
            this.gb_t.Controls.Add(this.cmb_send_type);
            this.gb_t.Controls.Add(this.cmb_chl);
            this.gb_t.Controls.Add(this.cmb_tx_ft);
            this.gb_t.Controls.Add(this.label5);
            this.gb_t.Controls.Add(this.label2);
            this.gb_t.Controls.Add(this.label10);
            this.gb_t.Controls.Add(this.label4);
            this.gb_t.Controls.Add(this.label1);
            this.gb_t.Controls.Add(this.label7);
            this.gb_t.Controls.Add(this.label3);
            this.gb_t.Controls.Add(this.lb_type);
            this.gb_t.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb_t.Location = new System.Drawing.Point(18, 14);
            this.gb_t.Name = "gb_t";
            this.gb_t.Size = new System.Drawing.Size(850, 236);
            this.gb_t.TabIndex = 0;
            this.gb_t.TabStop = false;
            // 
            // txt_send_cnt_c
            // 
            this.txt_send_cnt_c.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_send_cnt_c.Location = new System.Drawing.Point(575, 182);
            this.txt_send_cnt_c.Name = "txt_send_cnt_c";
            this.txt_send_cnt_c.Size = new System.Drawing.Size(113, 23);
            this.txt_send_cnt_c.TabIndex = 7;
            this.txt_send_cnt_c.Text = "0";
            // 
            // btn_clear_cnt
            // 
            this.btn_clear_cnt.BackColor = System.Drawing.Color.Gainsboro;
            this.btn_clear_cnt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_clear_cnt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_clear_cnt.Location = new System.Drawing.Point(643, 155);
            this.btn_clear_cnt.Name = "btn_clear_cnt";
            this.btn_clear_cnt.Size = new System.Drawing.Size(45, 24);
            this.btn_clear_cnt.TabIndex = 5;
            this.btn_clear_cnt.Text = "清零";
            this.btn_clear_cnt.UseVisualStyleBackColor = false;
            this.btn_clear_cnt.Click += new System.EventHandler(this.btn_clear_cnt_Click);
            // 
            // btn_clear
            // 
            this.btn_clear.BackColor = System.Drawing.Color.Gainsboro;
            this.btn_clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_clear.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_clear.Location = new System.Drawing.Point(584, 243);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(68, 32);
            this.btn_clear.TabIndex = 5;
            this.btn_clear.Text = "清空显示";
            this.btn_clear.UseVisualStyleBackColor = false;
            this.btn_clear.Visible = false;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // btn_stop
            // 
            this.btn_stop.BackColor = System.Drawing.Color.Gainsboro;
            this.btn_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_stop.Enabled = false;
            this.btn_stop.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_stop.Location = new System.Drawing.Point(770, 179);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Size = new System.Drawing.Size(70, 26);
            this.btn_stop.TabIndex = 5;
            this.btn_stop.Text = "停止";
            this.btn_stop.UseVisualStyleBackColor = false;
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // btn_send
            // 
            this.btn_send.BackColor = System.Drawing.Color.Gainsboro;
            this.btn_send.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_send.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_send.Location = new System.Drawing.Point(694, 179);
            this.btn_send.Name = "btn_send";
            this.btn_send.Size = new System.Drawing.Size(70, 26);
            this.btn_send.TabIndex = 5;
            this.btn_send.Text = "发送";
            this.btn_send.UseVisualStyleBackColor = false;
            this.btn_send.Click += new System.EventHandler(this.btn_send_Click);
            // 
            // cb_data_increment
            // 
            this.cb_data_increment.AutoSize = true;
            this.cb_data_increment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_data_increment.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_data_increment.Location = new System.Drawing.Point(465, 185);
            this.cb_data_increment.Name = "cb_data_increment";
            this.cb_data_increment.Size = new System.Drawing.Size(15, 14);
            this.cb_data_increment.TabIndex = 4;
            this.cb_data_increment.UseVisualStyleBackColor = true;
            this.cb_data_increment.CheckedChanged += new System.EventHandler(this.cb_data_increment_CheckedChanged);
            // 
            // cb_id_increment
            // 
            this.cb_id_increment.AutoSize = true;
            this.cb_id_increment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_id_increment.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_id_increment.Location = new System.Drawing.Point(323, 185);
            this.cb_id_increment.Name = "cb_id_increment";
            this.cb_id_increment.Size = new System.Drawing.Size(15, 14);
            this.cb_id_increment.TabIndex = 4;
            this.cb_id_increment.UseVisualStyleBackColor = true;
            this.cb_id_increment.CheckedChanged += new System.EventHandler(this.cb_id_increment_CheckedChanged);
            // 
            // txt_int_tm
            // 
            this.txt_int_tm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_int_tm.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_int_tm.Location = new System.Drawing.Point(178, 183);
            this.txt_int_tm.MaxLength = 7;
            this.txt_int_tm.Name = "txt_int_tm";
            this.txt_int_tm.Size = new System.Drawing.Size(93, 23);
            this.txt_int_tm.TabIndex = 3;
            this.txt_int_tm.Text = "1";
            this.txt_int_tm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_int_tm_KeyPress);
            // 
            // txt_send_cnt
            // 
            this.txt_send_cnt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_send_cnt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_send_cnt.Location = new System.Drawing.Point(20, 183);
            this.txt_send_cnt.MaxLength = 9;
            this.txt_send_cnt.Name = "txt_send_cnt";
            this.txt_send_cnt.Size = new System.Drawing.Size(123, 23);
            this.txt_send_cnt.TabIndex = 3;
            this.txt_send_cnt.Text = "-1";
            this.txt_send_cnt.TextChanged += new System.EventHandler(this.txt_send_cnt_TextChanged);
            this.txt_send_cnt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_send_cnt_KeyPress);
            // 
            // txt_send_data
            // 
            this.txt_send_data.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_send_data.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_send_data.Location = new System.Drawing.Point(465, 113);
            this.txt_send_data.MaxLength = 200;
            this.txt_send_data.Name = "txt_send_data";
            this.txt_send_data.Size = new System.Drawing.Size(379, 23);
            this.txt_send_data.TabIndex = 2;
            this.txt_send_data.Text = "55 55 55 55 55 55 55 55";
            this.txt_send_data.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_send_data_KeyPress);
            // 
            // txt_send_id
            // 
            this.txt_send_id.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_send_id.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_send_id.Location = new System.Drawing.Point(19, 113);
            this.txt_send_id.MaxLength = 8;
            this.txt_send_id.Name = "txt_send_id";
            this.txt_send_id.Size = new System.Drawing.Size(252, 23);
            this.txt_send_id.TabIndex = 2;
            this.txt_send_id.Text = "55";
            this.txt_send_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_send_id_KeyPress);
            // 
            // cmb_brs
            // 
            this.cmb_brs.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_brs.FormattingEnabled = true;
            this.cmb_brs.Items.AddRange(new object[] {
            "不加速",
            "加速"});
            this.cmb_brs.Location = new System.Drawing.Point(698, 44);
            this.cmb_brs.Name = "cmb_brs";
            this.cmb_brs.Size = new System.Drawing.Size(83, 25);
            this.cmb_brs.TabIndex = 1;
            this.cmb_brs.Text = "不加速";
            this.cmb_brs.SelectedIndexChanged += new System.EventHandler(this.cmb_brs_SelectedIndexChanged);
            this.cmb_brs.Click += new System.EventHandler(this.cmb_brs_Click);
            // 
            // cmb_can_type
            // 
            this.cmb_can_type.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_can_type.FormattingEnabled = true;
            this.cmb_can_type.Items.AddRange(new object[] {
            "CAN",
            "CANFD"});
            this.cmb_can_type.Location = new System.Drawing.Point(575, 44);
            this.cmb_can_type.Name = "cmb_can_type";
            this.cmb_can_type.Size = new System.Drawing.Size(85, 25);
            this.cmb_can_type.TabIndex = 1;
            this.cmb_can_type.Text = "CAN";
            this.cmb_can_type.SelectedIndexChanged += new System.EventHandler(this.cmb_can_type_SelectedIndexChanged);
            this.cmb_can_type.Click += new System.EventHandler(this.cmb_can_type_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(697, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 17);
            this.label11.TabIndex = 0;
            this.label11.Text = "CANFD加速";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(581, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 17);
            this.label9.TabIndex = 0;
            this.label9.Text = "协议";
            // 
            // cmb_dlc
            // 
            this.cmb_dlc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_dlc.FormattingEnabled = true;
            this.cmb_dlc.Items.AddRange(new object[] {
            "0",
            "8"});
            this.cmb_dlc.Location = new System.Drawing.Point(323, 111);
            this.cmb_dlc.Name = "cmb_dlc";
            this.cmb_dlc.Size = new System.Drawing.Size(85, 25);
            this.cmb_dlc.TabIndex = 1;
            this.cmb_dlc.Text = "8";
            this.cmb_dlc.Click += new System.EventHandler(this.cmb_dlc_Click);
            this.cmb_dlc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_dlc_KeyPress);
            // 
            // cmb_tx_ff
            // 
            this.cmb_tx_ff.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_tx_ff.FormattingEnabled = true;
            this.cmb_tx_ff.Items.AddRange(new object[] {
            "标准帧",
            "扩展帧"});
            this.cmb_tx_ff.Location = new System.Drawing.Point(465, 44);
            this.cmb_tx_ff.Name = "cmb_tx_ff";
            this.cmb_tx_ff.Size = new System.Drawing.Size(85, 25);
            this.cmb_tx_ff.TabIndex = 1;
            this.cmb_tx_ff.Text = "标准帧";
            this.cmb_tx_ff.SelectedIndexChanged += new System.EventHandler(this.cmb_tx_ff_SelectedIndexChanged);
            this.cmb_tx_ff.Click += new System.EventHandler(this.cmb_tx_ff_Click);
            // 
            // lb_style
            // 
            this.lb_style.AutoSize = true;
            this.lb_style.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_style.Location = new System.Drawing.Point(462, 22);
            this.lb_style.Name = "lb_style";
            this.lb_style.Size = new System.Drawing.Size(44, 17);
            this.lb_style.TabIndex = 0;
            this.lb_style.Text = "帧格式";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(462, 162);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 17);
            this.label13.TabIndex = 0;
            this.label13.Text = "数据递增";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(320, 162);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 17);
            this.label12.TabIndex = 0;
            this.label12.Text = "ID递增";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(175, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 17);
            this.label6.TabIndex = 0;
            this.label6.Text = "发送周期(ms)";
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
            this.cmb_send_type.Location = new System.Drawing.Point(178, 44);
            this.cmb_send_type.Name = "cmb_send_type";
            this.cmb_send_type.Size = new System.Drawing.Size(93, 25);
            this.cmb_send_type.TabIndex = 1;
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
            this.cmb_chl.Location = new System.Drawing.Point(19, 44);
            this.cmb_chl.Name = "cmb_chl";
            this.cmb_chl.Size = new System.Drawing.Size(124, 25);
            this.cmb_chl.TabIndex = 1;
            this.cmb_chl.Text = "CAN0";
            this.cmb_chl.Click += new System.EventHandler(this.cmb_chl_Click);
            // 
            // cmb_tx_ft
            // 
            this.cmb_tx_ft.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_tx_ft.FormattingEnabled = true;
            this.cmb_tx_ft.Items.AddRange(new object[] {
            "数据帧",
            "远程帧"});
            this.cmb_tx_ft.Location = new System.Drawing.Point(323, 44);
            this.cmb_tx_ft.Name = "cmb_tx_ft";
            this.cmb_tx_ft.Size = new System.Drawing.Size(100, 25);
            this.cmb_tx_ft.TabIndex = 1;
            this.cmb_tx_ft.Text = "数据帧";
            this.cmb_tx_ft.SelectedIndexChanged += new System.EventHandler(this.cmb_tx_ft_SelectedIndexChanged);
            this.cmb_tx_ft.Click += new System.EventHandler(this.cmb_tx_ft_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(17, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "发送次数(-1=持续)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(581, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "发送计数";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(175, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 17);
            this.label10.TabIndex = 0;
            this.label10.Text = "发送方式";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(462, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "数据(0x)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(320, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "长度";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(17, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "通道选择";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(17, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "ID(0x)";
            // 
            // lb_type
            // 
            this.lb_type.AutoSize = true;
            this.lb_type.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_type.Location = new System.Drawing.Point(320, 22);
            this.lb_type.Name = "lb_type";
            this.lb_type.Size = new System.Drawing.Size(44, 17);
            this.lb_type.TabIndex = 0;
            this.lb_type.Text = "帧类型";
            this.lb_type.Click += new System.EventHandler(this.lb_type_Click);
            // 
            // p_t
            // 
            this.p_t.BackColor = System.Drawing.Color.LightSkyBlue;
            this.p_t.Location = new System.Drawing.Point(-3, -2);
            this.p_t.Name = "p_t";
            this.p_t.Size = new System.Drawing.Size(1133, 10);
            this.p_t.TabIndex = 28;
            // 
            // timer_cnt
            // 
            this.timer_cnt.Enabled = true;
            this.timer_cnt.Interval = 400;
            this.timer_cnt.Tick += new System.EventHandler(this.timer_cnt_Tick);
            // 
            // lb_repeater_prompt
            // 
            this.lb_repeater_prompt.AutoSize = true;
            this.lb_repeater_prompt.ForeColor = System.Drawing.Color.Red;
            this.lb_repeater_prompt.Location = new System.Drawing.Point(572, 212);
            this.lb_repeater_prompt.Name = "lb_repeater_prompt";
            this.lb_repeater_prompt.Size = new System.Drawing.Size(176, 17);
            this.lb_repeater_prompt.TabIndex = 16;
            this.lb_repeater_prompt.Text = "中继功能已开启，发送不可用！";
            this.lb_repeater_prompt.Visible = false;
            // 
            // Send_data_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(880, 256);
            this.Controls.Add(this.p_t);
            this.Controls.Add(this.gb_t);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Send_data_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "发送数据";
            this.Activated += new System.EventHandler(this.Send_data_frm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Send_data_frm_FormClosing);
            this.Load += new System.EventHandler(this.Send_data_frm_Load);
            this.ResizeEnd += new System.EventHandler(this.Send_data_frm_ResizeEnd);
            this.gb_t.ResumeLayout(false);
            this.gb_t.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        
    }
}
