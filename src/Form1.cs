using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Usb_can.debug;
using Usb_can.entity;
using System.Threading;
using Usb_can.lang;
using System.Drawing;
using System.Text;
using Usb_can.can_py;
using Usb_can.tool;
using Usb_can.Net;
using Usb_can.entity.group;
using System.IO.Ports;
using Usb_can.enum_;
using System.Net.Sockets;

namespace Usb_can
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 是否自动滚动
        /// </summary>
        bool is_auto_scroll = true;
        /// <summary>
        /// CAN_BUS回复发送参数线程
        /// </summary>
        int send_work = 0;
        /// <summary>
        /// 硬件串口
        /// </summary>
        public static SerialPort serial_ = new SerialPort();
        /// <summary>
        /// 设备参数
        /// </summary>
        public static DEV_S dEV_S = new DEV_S();
        /// <summary>
        /// 设备参数（发送及设置的副本）
        /// </summary>
        public static DEV_S dEV_S_local = new DEV_S();
        /// <summary>
        /// 网络缓冲区大小
        /// </summary>
        private static int buf_size = 24576;
        /// <summary>
        /// 各通道网络缓冲区
        /// </summary>
        public static RingBuffer_NET[] ringbuffer_net_arr = new RingBuffer_NET[] { new RingBuffer_NET(buf_size), new RingBuffer_NET(buf_size), new RingBuffer_NET(buf_size), new RingBuffer_NET(buf_size) };
        /// <summary>
        /// 设备管理窗口
        /// </summary>
        public Dev_manage_frm dev_Manage_Frm;
        /// <summary>
        /// 发送超时时间
        /// </summary>
        long init_t;
        /// <summary>
        /// 发送控制/CAN_BUS数据帧线程
        /// </summary>
        Thread check_send_timeout;
        /// <summary>
        /// 接收串口数据线程
        /// </summary>
        Thread rev_thread;
       
        Usb_can.tool.RingBuffer_C ringBufferC = new Usb_can.tool.RingBuffer_C(80000);
        /// <summary>
        /// 接收缓冲区
        /// </summary>
        public Usb_can.tool.RingBuffer_C usb_recv_q = new Usb_can.tool.RingBuffer_C(UtilParam.USB_RECV_Q_MAX);
        /// <summary>
        /// 接收缓冲区
        /// </summary>
        Usb_can.tool.RingBuffer_C_list ringBuffer_List = new Usb_can.tool.RingBuffer_C_list(240000);
        Usb_can.tool.RingBuffer_C_list ringBuffer_C_List = new Usb_can.tool.RingBuffer_C_list(240000);
        Usb_can.tool.RingBuffer_list_show ringbuffer_list_show = new Usb_can.tool.RingBuffer_list_show(240000);
        Usb_can.tool.RingBuffer_list_show ringbuffer_send_list_show = new Usb_can.tool.RingBuffer_list_show(240000);
        Usb_can.tool.RingBuffer_SendData ringBuffer_Send = new Usb_can.tool.RingBuffer_SendData(80000);
        /// <summary>
        /// 升级标识
        /// </summary>
        public int upg_flag = 0;

        /// <summary>
        /// 发送总数
        /// </summary>
        uint data_num_send = 0;
        /// <summary>
        /// 实时保存文件句柄
        /// </summary>
        FileStream fs;
        /// <summary>
        /// 实时保存文件读写
        /// </summary>
        StreamWriter sr;
        /// <summary>
        /// 实时保存头
        /// </summary>
        long cnt_real_head = 0;
        long cnt_real_head_c = 0;
        long cnt_head_1 = 0;
        /// <summary>
        /// 接收数据处理
        /// </summary>
        byte[] usb_recv_frame = new byte[UtilParam.USB_RECV_FRAME_MAX_LEN];
        /// <summary>
        /// 接收数据处理
        /// </summary>
        byte[] usb_temp_recv_frame = new byte[UtilParam.USB_RECV_FRAME_MAX_LEN];
        /// <summary>
        /// Reassembly state shared by the CAN-batch path and the configuration-reply path.
        /// </summary>
        int usb_recv_len = 0;
        int split_offset = 0;
        byte split_flag = 0;
        int usb_recv_q_left = 0;
        int serv_cnt = 0;
        /// <summary>
        /// 发送窗口
        /// </summary>
        public Send_data_frm send_Data_Frm;
        /// <summary>
        /// 转换发送CAN_SET数据
        /// </summary>
        NetProject netProject = new NetProject();
        /// <summary>
        /// Number of usb_is_lost calls without serial bytes before the link counts as lost.
        /// </summary>
        int USB_HEART_TIME_MAX_tcp = 3;
        /// <summary>
        /// Set by net_info_handle_m when a channel buffer is at least half full.
        /// </summary>
        byte q_full_flag = 0;
        /// <summary>
        /// 0 until net_info_handle_m latches the first heartbeat time.
        /// </summary>
        long time_start = 0;
        long bus_time_start = 0;
        byte[] hear_beat_b_arr = new byte[0];
        /// <summary>
        /// Records packed per TCP packet by CANQUE_Poll; 18 x 80 = 1440 bytes fits the 1500-byte
        /// packet buffer.
        /// </summary>
        uint frame_num_max = 18;
        byte[] send_frame_tcp = new byte[1500];
        /// <summary>
        /// 显示设置
        /// </summary>
        Show_data_set_frm show_data_set_frm;
        /// <summary>
        /// 临时变量
        /// </summary>
        byte temp_status_bus = 0,temp_enable;
        Thread threadss;
        Thread write_t;

        /// <summary>
        /// 组发送
        /// </summary>
        public Send_group_Frm send_Group_Frm;
        /// <summary>
        /// 总线状态
        /// </summary>
        Status_All_Frm status_All_Frm;
        /// <summary>
        /// 发送数据
        /// </summary>
        Data_show tx_data_show = new Data_show();

        List<byte[]> listc_all = new List<byte[]>();
        List<byte[]> temp_b_list_data_all = new List<byte[]>();
        byte[] temp_b_arr = new byte[1024 * 1024];
        int t_cnt = 0;

        int save_row = 0;
        string real_file_url = "";
        int cnt_file_save_create = 0;
        List<Data_show> save_data_s_list = new List<Data_show>();
        int err_write = 0;

        int pointc = 0;
        bool is_show_dev_m_first = true;

        /// <summary>
        /// 显示编号
        /// </summary>
        int count_index = 0;
        /// <summary>
        /// dgv显示中转数据列表
        /// </summary>
        List<Data_show> data_show_best_list = new List<Data_show>();
        /// <summary>
        /// dgv显示最大数量
        /// </summary>
        int data_show_best_qty = 0;
        /// <summary>
        /// 前id
        /// </summary>
        uint last_id_show = 0;
        /// <summary>
        /// 前ID重复发送和实时发送编号
        /// </summary>
        uint re_cnt_show = 0;
        /// <summary>
        /// can_id的总和
        /// </summary>
        ulong can_total_num = 0;
        /// <summary>
        /// 定时器累加ms时间
        /// </summary>
        int tim_ms = 0;
        /// <summary>
        /// 自动显示标识
        /// </summary>
        byte show_flag = 0;
        /// <summary>
        /// 全显示数据标识
        /// </summary>
        byte show_all_update_flag = 0;
        /// <summary>
        /// 上下满刷新时间
        /// </summary>
        int SHOU_TIME = UtilParam.dgv_show_full_time / UtilParam.TIMER_OUT;
        /// <summary>
        /// 状态栏
        /// </summary>
        byte can0_sta = 0;
        byte can1_sta = 0;
        byte can2_sta = 0;
        byte can3_sta = 0;
        byte usb_sta = 0;
        /// <summary>
        /// USB心跳时间设置
        /// </summary>
        int USB_HEART_TIME_MAX = 1000 / UtilParam.dgv_show_full_time * 3;
        int max_data_len = 0;
        /// <summary>
        /// USB是否显示断开过
        /// </summary>
        int usb_is_show = 0;
       /// <summary>
       /// Debug窗口
       /// </summary>
        public Debug_Frm debug_Frm = new Debug_Frm();
        int show_test_click_cnt = 0;





        /// <summary>
        /// Loads UI and sender settings from two key:value text files, creating each one empty if
        /// it is missing. A parse error stops the loading and shows a message box; settings applied
        /// before the error stay in effect.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint
   | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // DoubleBuffered is protected on DataGridView, so reflection is used to switch it on
            // from outside and cut flicker while rows redraw.
            Type dgvtype = dgv_data_info.GetType();
            PropertyInfo dgvPropertyInfo = dgvtype.GetProperty("DoubleBuffered",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            dgvPropertyInfo.SetValue(dgv_data_info, true, null);

            dgv_data_info.RowHeadersVisible = false;

            lb_status.Text = "";
            // Defaults set before the files are read; the files override them when they hold the
            // keys.
            UtilParam.lang_user = "0";

            UtilParam.repeater_mode = Repeater_Mode.online;
            UtilParam.repeater_tag_local = 0;

            string param_url = "C:\\dalvavik\\can_set_usbby4.txt";
            if (!Directory.Exists("C:\\dalvavik"))
            { // 判断配置文件是否存在

                Directory.CreateDirectory("C:\\dalvavik");//目录不存在，创建目录
            }
            if (!File.Exists(param_url))
            { // 判断配置文件是否存在

                FileStream fs = new FileStream(param_url, FileMode.Create, FileAccess.Write);//配置文件不存在，创建配置文件
                fs.Flush();//清空缓存区，确定没有问题
                fs.Close();//定义文件流关闭
            }
            string param_url_add_1 = "C:\\dalvavik\\can_set_usbby4_add_1.txt";
            if (!File.Exists(param_url_add_1))
            { // 判断配置文件是否存在

                FileStream fs = new FileStream(param_url_add_1, FileMode.Create, FileAccess.Write);//配置文件不存在，创建配置文件
                fs.Flush();//清空缓存区，确定没有问题
                fs.Close();//定义文件流关闭
            }
            string str = "";
       
            Dictionary<string, string> para_dictionary = new Dictionary<string, string>();
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(param_url, Encoding.UTF8);
                String textl;
                // Each line is split at its first ':' only, so values may contain colons:
                // "real_time_addr:D:\logs" gives key "real_time_addr" and value "D:\logs". A line
                // with no colon throws, since IndexOf returns -1. Dictionary.Add throws on a key
                // seen twice, including a key present in both files.
                while ((textl = sr.ReadLine()) != null)
                {
                    str = textl;
                    para_dictionary.Add(str.Substring(0, str.IndexOf(":")), str.Substring(str.IndexOf(":") + 1, str.Length - str.IndexOf(":") - 1));//得到两个标志符之间的字符
                }
                sr.Close();

                // The second file holds the repeater settings and fills the same dictionary.
                sr = new StreamReader(param_url_add_1, Encoding.UTF8);
                while ((textl = sr.ReadLine()) != null)
                {
                    str = textl;
                    para_dictionary.Add(str.Substring(0, str.IndexOf(":")), str.Substring(str.IndexOf(":") + 1, str.Length - str.IndexOf(":") - 1));//得到两个标志符之间的字符
                }
                sr.Close();

                //参数数据处理
                if (!str.Equals(""))
                {
                    string export_folder_url;
                    para_dictionary.TryGetValue("export_folder_url", out export_folder_url);
                    //导出文件地址

                    string lang_user;
                    para_dictionary.TryGetValue("lang_user", out lang_user);

                    string real_time_addr;
                    para_dictionary.TryGetValue("real_time_addr", out real_time_addr);
                    //实时保存地址

                    string show_id_f;
                    para_dictionary.TryGetValue("show_id_f", out show_id_f);

                    UtilParam.export_folder_url = export_folder_url;
                    UtilParam.lang_user = lang_user;
                    if (real_time_addr == null)
                    {
                        UtilParam.real_time_addr = "";
                    }
                    else
                    {
                        UtilParam.real_time_addr = real_time_addr;
                    }
                    if (show_id_f != null)
                    {
                        ShowDgvSet.show_id_f = int.Parse(show_id_f);
                    }

                    //发送数据
                    string chl;
                    para_dictionary.TryGetValue("chl", out chl);
                    string type;
                    para_dictionary.TryGetValue("type", out type);
                    string stype;
                    para_dictionary.TryGetValue("stype", out stype);
                    string can_type;
                    para_dictionary.TryGetValue("can_type", out can_type);
                    string id_hex;
                    para_dictionary.TryGetValue("id_hex", out id_hex);
                    string data_hex;
                    para_dictionary.TryGetValue("data_hex", out data_hex);
                    string send_qty;
                    para_dictionary.TryGetValue("send_qty", out send_qty);
                    string cycle;
                    para_dictionary.TryGetValue("cycle", out cycle);
                    string id_increment;
                    para_dictionary.TryGetValue("id_increment", out id_increment);
                    string data_increment;
                    para_dictionary.TryGetValue("data_increment", out data_increment);
                    string brs;
                    para_dictionary.TryGetValue("brs", out brs);
                    string send_type;
                    para_dictionary.TryGetValue("send_type", out send_type);
                    string send_dlc;
                    para_dictionary.TryGetValue("send_dlc", out send_dlc);

                    //组发送数据
                    string group_chl;
                    para_dictionary.TryGetValue("group_chl", out group_chl);
                    string group_type;
                    para_dictionary.TryGetValue("group_type", out group_type);
                    string group_stype;
                    para_dictionary.TryGetValue("group_stype", out group_stype);
                    string group_can_type;
                    para_dictionary.TryGetValue("group_can_type", out group_can_type);
                    string group_id_hex;
                    para_dictionary.TryGetValue("group_id_hex", out group_id_hex);
                    string group_data_hex;
                    para_dictionary.TryGetValue("group_data_hex", out group_data_hex);
                    string group_send_qty;
                    para_dictionary.TryGetValue("group_send_qty", out group_send_qty);
                    string group_cycle;
                    para_dictionary.TryGetValue("group_cycle", out group_cycle);
                    string group_brs;
                    para_dictionary.TryGetValue("group_brs", out group_brs);
                    string group_send_type;
                    para_dictionary.TryGetValue("group_send_type", out group_send_type);
                    string group_send_dlc;
                    para_dictionary.TryGetValue("group_send_dlc", out group_send_dlc);
                    string group_param;
                    para_dictionary.TryGetValue("group_param_all", out group_param);

                    //dgv显示数量
                    string dgv_show_num;
                    para_dictionary.TryGetValue("dgv_show_num", out dgv_show_num);
                    //是否ID合并
                    string COMBINE_ID_IS;
                    para_dictionary.TryGetValue("COMBINE_ID_IS", out COMBINE_ID_IS);
                    //掉线重连
                    string is_lcon_use;
                    para_dictionary.TryGetValue("is_lcon_use", out is_lcon_use);

                    string repeater_mode_add_1;
                    para_dictionary.TryGetValue("repeater_mode_add_1", out repeater_mode_add_1);

                    string old_repeater_byOffToOnlineTag_add_1;
                    para_dictionary.TryGetValue("old_repeater_byOffToOnlineTag_add_1", out old_repeater_byOffToOnlineTag_add_1);

                    string repeater_tag_local_add_1;
                    para_dictionary.TryGetValue("repeater_tag_local_add_1", out repeater_tag_local_add_1);

                    
                    if (repeater_mode_add_1!= null)
                    {
                        if (!repeater_mode_add_1.Trim().Equals(""))
                        {
                            // Matched by enum name, which is how FormClosing writes repeater_mode.
                            if (repeater_mode_add_1.Equals(Repeater_Mode.online.ToString()))
                            {
                                UtilParam.repeater_mode = Repeater_Mode.online;
                            }
                            else if (repeater_mode_add_1.Equals(Repeater_Mode.offline.ToString()))
                            {
                                UtilParam.repeater_mode = Repeater_Mode.offline;

                            }
                        }
                    }
                    
                    if (old_repeater_byOffToOnlineTag_add_1 != null)
                    {
                        if (!old_repeater_byOffToOnlineTag_add_1.Equals(""))
                        {
                            UtilParam.old_repeater_byOffToOnlineTag = Convert.ToInt32(old_repeater_byOffToOnlineTag_add_1);
                        }
                    }
                    if (repeater_tag_local_add_1 != null)
                    {
                        if (!repeater_tag_local_add_1.Trim().Equals(""))
                        {
                            UtilParam.repeater_tag_local = Convert.ToInt32(repeater_tag_local_add_1);
                        }
                    }
                    
                    
                    // Reconnect defaults to on when the key is missing or empty.
                    UtilParam.is_lcon_use = 1;
                    if (is_lcon_use != null)
                    {
                        if (!is_lcon_use.Equals(""))
                        {
                            UtilParam.is_lcon_use = (byte)Convert.ToInt16(is_lcon_use);
                            if (UtilParam.is_lcon_use == 1)
                            {
                                tsl_l_conn.Text = "✔掉线重连";
                            }
                            else
                            {
                                tsl_l_conn.Text = "掉线重连";
                            }
                        }
                    }

                    if(COMBINE_ID_IS != null)
                    {
                        // Compared with "True", the text bool.ToString gives when FormClosing
                        // saves it.
                        if (COMBINE_ID_IS.Equals("True"))
                        {
                            UtilParam.COMBINE_ID_IS = true;
                            cb_combine_id.Checked = true;
                        }
                        else
                        {
                            UtilParam.COMBINE_ID_IS = false;
                            cb_combine_id.Checked = false;
                        }
                    }
                    
                    if (dgv_show_num!= null)
                    {
                        UtilParam.dgv_show_num = Convert.ToInt32(dgv_show_num);
                    }

                    // FormClosing writes all single-send keys together, so when chl is present the
                    // rest are expected; a missing one makes int.Parse throw.
                    if (chl != null)
                    {
                        Send_Data_E_all.chl = int.Parse(chl);
                        Send_Data_E_all.type = int.Parse(type);
                        Send_Data_E_all.stype = int.Parse(stype);
                        Send_Data_E_all.can_type = int.Parse(can_type);
                        Send_Data_E_all.id_hex = id_hex;
                        Send_Data_E_all.data_hex = data_hex;
                        Send_Data_E_all.send_qty = send_qty;
                        Send_Data_E_all.cycle = int.Parse(cycle);
                        Send_Data_E_all.id_increment = id_increment.Equals("True");
                        Send_Data_E_all.data_increment = data_increment.Equals("True");
                        Send_Data_E_all.brs = int.Parse(brs);
                        Send_Data_E_all.send_type = int.Parse(send_type);
                        Send_Data_E_all.send_dlc = int.Parse(send_dlc);
                    }

                    //group info
                    if (group_chl != null)
                    {
                        Send_Data_E_group_all.chl = int.Parse(group_chl);
                        Send_Data_E_group_all.type = int.Parse(group_type);
                        Send_Data_E_group_all.stype = int.Parse(group_stype);
                        Send_Data_E_group_all.can_type = int.Parse(group_can_type);
                        Send_Data_E_group_all.id_hex = group_id_hex;
                        Send_Data_E_group_all.data_hex = group_data_hex;
                        Send_Data_E_group_all.send_qty = group_send_qty;
                        Send_Data_E_group_all.cycle = int.Parse(group_cycle);
                        Send_Data_E_group_all.brs = int.Parse(group_brs);
                        Send_Data_E_group_all.send_type = int.Parse(group_send_type);
                        Send_Data_E_group_all.send_dlc = int.Parse(group_send_dlc);
                    }

                    if (group_param != null)
                    {
                        // group_param_all holds records separated by '-', each field followed by
                        // ','. The string ends with '-', so the last piece is empty and the loop
                        // stops before it. "10,123,0,0,01 02,2,0,0,1,-" splits into ten pieces,
                        // the last one empty, so chl is read from arr[8]. A record without a
                        // channel field has nine pieces and keeps the default chl. Field values
                        // must not contain ',' or '-'.
                        string[] group_split = group_param.Split('-');
                        Group_Send_Data t;
                        string[] arr;
                        for (int j=0;j< group_split.Length-1 ;j++)
                        {
                            arr = group_split[j].Split(',');
                            t = new Group_Send_Data();
                            // Records fill group_Send_Datas from index 0 in the order saved.
                            Group_Send.group_Send_Datas[j] = t;
                            Group_Send.group_Send_Datas[j].delay_time = Convert.ToInt32(arr[0]);
                            Group_Send.group_Send_Datas[j].id_hex = arr[1];
                            Group_Send.group_Send_Datas[j].tx_ft = Convert.ToInt16(arr[2]);
                            Group_Send.group_Send_Datas[j].tx_ff = Convert.ToInt16(arr[3]);
                            Group_Send.group_Send_Datas[j].data_hex = arr[4];
                            Group_Send.group_Send_Datas[j].dlc =(byte) Convert.ToInt16(arr[5]);
                            Group_Send.group_Send_Datas[j].can_type = Convert.ToInt16(arr[6]);
                            Group_Send.group_Send_Datas[j].brs = Convert.ToInt16(arr[7]);
                            if (arr.Length == 10)
                            {
                                Group_Send.group_Send_Datas[j].chl = Convert.ToInt16(arr[8]);
                            }
                        }
                    }
                }
            
                if (UtilParam.lang_user.Equals("0"))
                {
                    tsm_lang_sim_cn_Click(null,null);
                }
                else if(UtilParam.lang_user.Equals("1"))
                {
                    tsm_lang_en_Click(null,null);
                }
                
            }
            catch (Exception ex)
            {
                // A bad line leaves the reader open; it is closed so the file can be saved at exit.
                if (sr != null)
                {
                    sr.Close();
                }
                MessageBox.Show(ex.Message);
            }
            can0_status.Text = "";
            can1_status.Text = "";
            can2_status.Text = "";
            can3_status.Text = "";
            lb_can_repeater_dir.Text = "";
            lb_office_status.Text = "";
            lb_repeater_mode.Text = "";

            if (dev_Manage_Frm != null) dev_Manage_Frm.Show();
        }
        /// <summary>
        /// 窗口尺寸调整
        /// </summary>
        public void resize_by(object sender, EventArgs e)
        {
            // Keeps the window at least show_win_size_w by show_win_size_h. The grid and panel
            // grow by the same amount the window grows beyond that minimum.
            if (UtilParam.show_win_size_h > this.Size.Height)
            {
                this.Size = new Size(this.Size.Width, UtilParam.show_win_size_h);
            }

            if (UtilParam.show_win_size_w > this.Size.Width)
            {
                this.Size = new Size(UtilParam.show_win_size_w, this.Size.Height);
            }



            int h1 = 355 + (this.Size.Height - UtilParam.show_win_size_h);
            if (h1 < 355)
            {
                h1 = 355;
            }

            int w1 = 1260 + (this.Size.Width - UtilParam.show_win_size_w);
            if (w1 < 1260)
            {
                w1 = 1260;
            }

            int w2 = 476 + (w1 - UtilParam.show_win_size_w);
            if (w2 < 476)
            {
                w2 = 476;
            }

            // Rows that fit at 25 pixels each: 355 / 25 = 14, and a window 100 pixels taller gives
            // 455 / 25 = 18.
            UtilParam.show_row_size = h1 / 25;
            dgv_data_info.Size = new Size(w1, h1);
            p_control.Size = new Size(w1, 266);
            txt_data_search.Size = new Size(w2, txt_data_search.Height);
            
            lb_office_status.Location = new Point(this.Width / 2 - 40, this.Height - 60);
            lb_status.Location = new Point(10, this.Height - 60);
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Builds both device parameter trees, loads the local channel copy from the .dc hex
            // file, then hides this form and shows the device manager.
            if (dev_Manage_Frm == null)
            {
                dev_Manage_Frm = new Dev_manage_frm(this);
            }
            //初始化设备参数
            dEV_S.dEV_CFG_UNION = new DEV_CFG_UNION();

            dEV_S.dEV_CFG_UNION.para = new DEV();
            dEV_S.dEV_CFG_UNION.para.can0 = new CAN();
            dEV_S.dEV_CFG_UNION.para.can1 = new CAN();
            dEV_S.dEV_CFG_UNION.para.can2 = new CAN();
            dEV_S.dEV_CFG_UNION.para.can3 = new CAN();
            dEV_S.dEV_CFG_UNION.para.serial_num = new Serial_num();
            dEV_S.dEV_CFG_UNION.para.can0.baud = new CAN_BAUD();
            dEV_S.dEV_CFG_UNION.para.can1.baud = new CAN_BAUD();
            dEV_S.dEV_CFG_UNION.para.can2.baud = new CAN_BAUD();
            dEV_S.dEV_CFG_UNION.para.can3.baud = new CAN_BAUD();
            dgv_data_info.ClearSelection();
            //初始化设备参数
            dEV_S_local.dEV_CFG_UNION = new DEV_CFG_UNION();

            dEV_S_local.dEV_CFG_UNION.para = new DEV();
            dEV_S_local.dEV_CFG_UNION.para.can0 = new CAN();
            dEV_S_local.dEV_CFG_UNION.para.can1 = new CAN();
            dEV_S_local.dEV_CFG_UNION.para.can2 = new CAN();
            dEV_S_local.dEV_CFG_UNION.para.can3 = new CAN();
            dEV_S_local.dEV_CFG_UNION.para.serial_num = new Serial_num();
            dEV_S_local.dEV_CFG_UNION.para.can0.baud = new CAN_BAUD();
            dEV_S_local.dEV_CFG_UNION.para.can1.baud = new CAN_BAUD();
            dEV_S_local.dEV_CFG_UNION.para.can2.baud = new CAN_BAUD();
            dEV_S_local.dEV_CFG_UNION.para.can3.baud = new CAN_BAUD();
            //读取本地参数
            try
            {
                string param_ser_url = "C:\\dalvavik\\can_set_usbby4.dc";
                string str = "";
                if (File.Exists(param_ser_url))
                { // 判断配置文件是否存在
                    StreamReader sr = new StreamReader(param_ser_url, Encoding.UTF8);
                    String textl;
                    while ((textl = sr.ReadLine()) != null)
                    {
                        str += textl.ToString();
                    }
                    sr.Close();
                    byte[] reb1 = dEV_S_local.dEV_CFG_UNION.para.Serialize();
                    // The file holds two hex characters per byte, with its lines joined: "0A1F"
                    // gives 0x0A 0x1F. Its length must match the current serialized size. On a
                    // mismatch the file is not read, and the defaults stay.
                    if (reb1.Length == str.Length / 2)
                    {
                        byte[] reb2 = new byte[reb1.Length];
                        string[] str_b_a_tm = Util.SplitByLen(str, 2);
                        for (int u = 0; u < reb1.Length; u++)
                        {
                            byte[] by1 = FormatConvert.StrToHexByte(str_b_a_tm[u]);
                            reb2[u] = by1[0];
                        }
                        dEV_S_local.dEV_CFG_UNION.para = dEV_S_local.dEV_CFG_UNION.para.Deserialize(reb2);
                    }
                }
            }
            catch (Exception )
            {
                MessageBox.Show("errbyLoading");
            }
            show_title();
            
            add_dgv_default_row();

            // Minimised here, then hidden by start_devFrm_m, so the device manager is the first
            // window seen.
            this.WindowState = FormWindowState.Minimized;

            // The worker thread Invokes back onto the UI thread. Under Mono that call can run
            // while Load is still pumping messages, so the thread starts only once the form is
            // shown and the Hide comes after the first Show.
            Thread t = new Thread(start_devFrm_m);
            this.Shown += delegate { t.Start(); };

            send_Data_Frm = new Send_data_frm(this);
        }
        public void start_devFrm_m()
        {
            this.Invoke(new EventHandler(delegate
            {
                this.Hide();
                dev_Manage_Frm.Show();
            }));
        }
        /// <summary>
        /// 窗口标题
        /// </summary>
        public void show_title()
        {
            this.Text = UtilParam.title_info + "    " + UtilParam.ver + "    " + UtilParam.title_con_info;
        }

        /// <summary>
        /// dgv固定行
        /// </summary>
        public void add_dgv_default_row()
        {
            // Binds dgv_show_num blank rows and clears all 10 cells of each. The grid has exactly
            // 10 columns.
            dgv_data_info.ScrollBars = ScrollBars.Vertical;

            List<Data_show> data_shows = new List<Data_show>();
            for (int j = 0; j < UtilParam.dgv_show_num; j++)
            {
                data_shows.Add(new Data_show());
            }
            //绑定数据源
            dgv_data_info.DataSource = data_shows;
            //清除表格所有样式
            for (int k = 0; k < UtilParam.dgv_show_num; k++)
            {
                dgv_data_info.Rows[k].Cells[0].Value = null;
                dgv_data_info.Rows[k].Cells[1].Value = null;
                dgv_data_info.Rows[k].Cells[2].Value = null;
                dgv_data_info.Rows[k].Cells[3].Value = null;
                dgv_data_info.Rows[k].Cells[4].Value = null;
                dgv_data_info.Rows[k].Cells[5].Value = null;
                dgv_data_info.Rows[k].Cells[6].Value = null;
                dgv_data_info.Rows[k].Cells[7].Value = null;
                dgv_data_info.Rows[k].Cells[8].Value = null;
                dgv_data_info.Rows[k].Cells[9].Value = null;
            }
            dgv_data_info.ScrollBars = ScrollBars.Both;

        }


        /// <summary>
        /// 连接硬件
        /// </summary>
        public void con_ser(string back_str)
        {
            // Opens the port without reading or writing the device configuration. Reads time out
            // after 5 ms and writes after 100 ms.
            try
            {
                serial_.PortName = back_str;
                serial_.BaudRate = UtilParam.USB_BAUD;
                serial_.DataBits = 8;
                serial_.StopBits = StopBits.One;
                serial_.Parity = Parity.None;
                
                serial_.ReadTimeout = 5;
                serial_.WriteTimeout = 100;

                serial_.ReadBufferSize = UtilParam.USB_RECV_BUFF_MAX_LEN;
                serial_.WriteBufferSize = UtilParam.USB_WRITE_BUFF_MAX_LEN;
                if (UtilParam.can_qty == 1)
                {
                    // Single-channel devices get a much larger write buffer, 7,200,000 bytes.
                    serial_.WriteBufferSize = 7200000;
                }
                serial_.Open();
                UtilParam.is_con_serial = true;
                UtilParam.is_con_zc_serial = true;

                if (rev_thread != null)
                {
                    if (rev_thread.IsAlive == true)
                    {
                        // The old thread is told to stop and then aborted. After a 20 ms pause
                        // exit_recv goes back to 0, before the new thread starts, so the new
                        // thread does not stop on its first pass.
                        UtilParam.exit_recv = 1;
                        rev_thread.Abort();
                    }
                }

                Thread.Sleep(20);
                UtilParam.exit_recv = 0;
                rev_thread = new Thread(Thread_usb_recv);
                rev_thread.Start();
                lb_office_status.Text = "";
            }
            catch (Exception)
            {
            }
        }
        public void close_rev_thread()
        {
            if (rev_thread != null)
            {
                if (rev_thread.IsAlive == true)
                {
                    rev_thread.Abort();
                }
            }
        }
        /// <summary>
        /// Restarts the receive thread in the same way as con_ser, without touching the port.
        /// </summary>
        public void open_rev_thread()
        {
            try
            {
                if (rev_thread != null)
                {
                    if (rev_thread.IsAlive == true)
                    {
                        UtilParam.exit_recv = 1;
                        rev_thread.Abort();
                    }
                }
                Thread.Sleep(20);
                UtilParam.exit_recv = 0;
                rev_thread = new Thread(Thread_usb_recv);
                rev_thread.Start();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 连接硬件并读写设备参数
        /// </summary>
        public int con_ser_c(string back_str)
        {
            // Opens the port, reads the device configuration and writes DEV_S_USED back. Returns 1
            // only when both the read and the write complete; any failure or exception returns 0.
            try
            {
                if (serial_.IsOpen)
                {
                    close_serial();
                }
                serial_.PortName = back_str;
                serial_.BaudRate = UtilParam.USB_BAUD;
                serial_.DataBits = 8;
                serial_.StopBits = StopBits.One;
                serial_.Parity = Parity.None;

                serial_.ReadTimeout = 5;
                serial_.WriteTimeout = 100;
                serial_.ReadBufferSize = UtilParam.USB_RECV_BUFF_MAX_LEN;
                serial_.WriteBufferSize = UtilParam.USB_WRITE_BUFF_MAX_LEN;

                if (UtilParam.can_qty == 1)
                {
                    serial_.WriteBufferSize = 7200000;
                }
                serial_.Open();
                if (!serial_.IsOpen)
                {
                    return 0;
                }
                //USB接收线程
                open_rev_thread();

                //获取设备信息
                Info info = this.getReadDevByUart(true);

                if (!info.iscomplete)
                {
                    return 0;
                }

                //老版本兼容
                dEV_S.dEV_CFG_UNION.para.protocol_ver = 1;
                dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = UtilParam.can0_en_old;
                dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = UtilParam.can1_en_old;
                dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = UtilParam.can2_en_old;
                dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = UtilParam.can3_en_old;
                //写入当前参数
                dEV_S.dEV_CFG_UNION.para = UtilParam.DEV_S_USED;
                Info info1 = this.writeDevByUart(back_str);
                if (!info1.iscomplete)
                {
                    return 0;
                }
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
           
        }
        /// <summary>
        /// 清除串口缓冲区
        /// </summary>
        public void clearSerialData()
        {
            // Throws away up to 1024 waiting bytes. If nothing arrives within the 5 ms read
            // timeout, Read throws and the exception is swallowed.
            try
            {
                if (serial_ == null) return;
                if (serial_.IsOpen)
                {
                    byte[] recv_data = new byte[1024];
                    serial_.Read(recv_data, 0, 1024);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 断开硬件
        /// </summary>
        public void close_serial()
        {
            try
            {
                UtilParam.is_con_zc_serial = false;
                serial_.Close();
                UtilParam.is_con_serial = false;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 数据处理,用处数据帧长度变化
        /// </summary>
        /// <param name="data"></param>
        /// <param name="len"></param>
        byte Usb_Data_process(byte[] data, int len)
        {

           
            // Splits each serial chunk by its first byte. A chunk that starts with
            // CAN_QUEUE_FRAM_H1 and ends with CAN_QUEUE_FRAM_E1 is a whole batch of CAN records
            // and goes straight into usb_recv_q. One that starts with the head byte but lacks the
            // end byte is held until the next chunk arrives. Anything else is taken as a
            // configuration reply. The return value is always 0.
            int index = 0, left_size = 0, i = 0;
            // A configuration reply still being joined takes the next chunks, whatever their
            // first byte, until its tail arrives.
            if (split_flag == 1 && usb_temp_recv_frame[0] == UtilParam.CFG_H1)
            {
                ONE_CH_CFG_Data_Process(data, len);
                return 0;
            }
            if (data[0] == UtilParam.CAN_QUEUE_FRAM_H1)
            {
                if (data[len - 1] == UtilParam.CAN_QUEUE_FRAM_E1)  //完整的
                {
                    // The batch is copied only if the queue has strictly more free bytes than the
                    // chunk holds. Otherwise the whole chunk is dropped; it is never partly
                    // written.
                    usb_recv_q_left = usb_recv_q.get_queue_left_size();
                    if (usb_recv_q_left > len)
                    {
                        // Bytes go straight into _buffer starting at _nTail, and the tail is
                        // stored only once at the end. CANQUE_Poll reads by Count, so it never
                        // sees half a batch.
                        index = usb_recv_q._nTail;
                        i = 0;
                        while (i < len)
                        {
                            // Heartbeat frames can sit anywhere inside a batch. They are looked
                            // for only while at least HEART_FRAME_LEN bytes remain from i. When
                            // one is found it is consumed here and never reaches usb_recv_q.
                            if (len >= (i + UtilParam.HEART_FRAME_LEN))
                            {
                                // Four-channel devices send the longer heartbeat, marked 0xFE at
                                // offset 1. Every other channel count uses the short one, marked
                                // 0xFF.
                                if(UtilParam.can_qty != 4)//心跳
                                {
                                    var heart_frame_len_t = UtilParam.HEART_FRAME_LEN;
                                    byte bcc = 0;
                                    // PROTOCOL_V1_1 puts one BCC byte just before the end byte, so
                                    // the heartbeat is one byte longer than the base length.
                                    if (dEV_S.dEV_CFG_UNION.para.protocol_ver == UtilParam.PROTOCOL_V1_1)
                                    {
                                        //加上校验位
                                        heart_frame_len_t++; 
                                    }
                                    if (data[i] == UtilParam.CAN_QUEUE_FRAM_H1 && data[i + 1] == 0XFF && data[i + heart_frame_len_t - 1] == UtilParam.CAN_QUEUE_FRAM_E1)
                                    {
                                        if (dEV_S.dEV_CFG_UNION.para.protocol_ver == UtilParam.PROTOCOL_V1_1)
                                        {
                                            // The BCC is the XOR of every byte from the head up
                                            // to, but not including, the BCC itself. With a length
                                            // of 20, bytes 0 to 17 are XORed and compared with
                                            // byte 18, and byte 19 is the end marker.
                                            bcc = data[i];
                                            for (int c = 1; c < heart_frame_len_t -2; c++)
                                            {
                                                bcc ^= data[i + c];
                                            }
                                            if (bcc != data[i + heart_frame_len_t - 2])
                                            {
                                                // A heartbeat with a bad BCC is still skipped as a
                                                // whole, so its bytes are not copied into the CAN
                                                // queue as data.
                                                i += heart_frame_len_t;
                                                continue;
                                            }
                                        }

                                        // Rates are 16-bit values, high byte first: bytes 0x01 and
                                        // 0xF4 give 500.
                                        UtilParam.can0_send_rate = (data[i + 2] << 8) + data[i + 3];
                                        UtilParam.can0_recv_rate = (data[i + 4] << 8) + data[i + 5];
                                        UtilParam.can1_send_rate = (data[i + 6] << 8) + data[i + 7];
                                        UtilParam.can1_recv_rate = (data[i + 8] << 8) + data[i + 9];
                                        // status_bus packs the error state of two channels.
                                        // bus_err_method reads CAN0 from bits 2-3 and CAN1 from
                                        // bits 0-1.
                                        UtilParam.status_bus = data[i + 10];
                                        UtilParam.buf_status = data[i + 11];
                                        UtilParam.can0_send_err_num = data[i + 12];
                                        UtilParam.can0_recv_err_num = data[i + 13];
                                        UtilParam.can1_send_err_num = data[i + 14];
                                        UtilParam.can1_recv_err_num = data[i + 15];
                                        if (dEV_S.dEV_CFG_UNION.para.protocol_ver == UtilParam.PROTOCOL_V1_1)
                                        {
                                            // Under V1_1 the two rate fields of each channel carry
                                            // the bus rate and the load rate. They are copied here
                                            // for send_jump_net, and net_info_handle_m zeroes them
                                            // again after each report.
                                            UtilParam.can0_bus_rate = UtilParam.can0_send_rate;
                                            UtilParam.can0_bus_load_rate = UtilParam.can0_recv_rate;
                                            UtilParam.can1_bus_rate = UtilParam.can1_send_rate;
                                            UtilParam.can1_bus_load_rate = UtilParam.can1_recv_rate;
                                        }
                                        
                                        i = i + heart_frame_len_t;
                                        UtilParam.heart_recv_flag = 1;
                                        continue;
                                    }
                                }
                                else
                                {
                                    byte bcc = 0;
                                    var heart_frame_len_t =UtilParam.HEART_FRAME2_LEN;
                                    if (dEV_S.dEV_CFG_UNION.para.protocol_ver == UtilParam.PROTOCOL_V1_1)
                                    {
                                        heart_frame_len_t++;
                                    }
                                    if (data[i] == UtilParam.CAN_QUEUE_FRAM_H1 && data[i + 1] == 0XFE && data[i + heart_frame_len_t - 1] == UtilParam.CAN_QUEUE_FRAM_E1)
                                    {
                                        if (dEV_S.dEV_CFG_UNION.para.protocol_ver == UtilParam.PROTOCOL_V1_1)
                                        {
                                            bcc = data[i];
                                            for (int c = 1; c < heart_frame_len_t-2; c++)
                                            {
                                                bcc ^= data[i + c];
                                            }
                                            if (bcc != data[i + heart_frame_len_t-2])
                                            {
                                                i += heart_frame_len_t;
                                                continue;
                                            }
                                        }
                                        UtilParam.can0_send_rate = (data[i + 2] << 8) + data[i + 3];
                                        UtilParam.can0_recv_rate = (data[i + 4] << 8) + data[i + 5];
                                        UtilParam.can1_send_rate = (data[i + 6] << 8) + data[i + 7];
                                        UtilParam.can1_recv_rate = (data[i + 8] << 8) + data[i + 9];
                                        UtilParam.can2_send_rate = (data[i + 10] << 8) + data[i + 11];
                                        UtilParam.can2_recv_rate = (data[i + 12] << 8) + data[i + 13];
                                        UtilParam.can3_send_rate = (data[i + 14] << 8) + data[i + 15];
                                        UtilParam.can3_recv_rate = (data[i + 16] << 8) + data[i + 17];
                                        // The four-channel heartbeat adds a second status byte and
                                        // a second buffer byte for CAN2 and CAN3, packed the same
                                        // way as the first pair.
                                        UtilParam.status_bus = data[i + 18];
                                        UtilParam.can2_3_status_bus = data[i + 19];
                                        UtilParam.buf_status = data[i + 20];
                                        UtilParam.can2_3_buf_status = data[i + 21];
                                        UtilParam.can0_send_err_num = data[i + 22];
                                        UtilParam.can0_recv_err_num = data[i + 23];
                                        UtilParam.can1_send_err_num = data[i + 24];
                                        UtilParam.can1_recv_err_num = data[i + 25];
                                        UtilParam.can2_send_err_num = data[i + 26];
                                        UtilParam.can2_recv_err_num = data[i + 27];
                                        UtilParam.can3_send_err_num = data[i + 28];
                                        UtilParam.can3_recv_err_num = data[i + 29];
                                        if (dEV_S.dEV_CFG_UNION.para.protocol_ver == UtilParam.PROTOCOL_V1_1)
                                        {
                                            UtilParam.can0_bus_rate = UtilParam.can0_send_rate;
                                            UtilParam.can0_bus_load_rate = UtilParam.can0_recv_rate;
                                            UtilParam.can1_bus_rate = UtilParam.can1_send_rate;
                                            UtilParam.can1_bus_load_rate = UtilParam.can1_recv_rate;
                                            UtilParam.can2_bus_rate = UtilParam.can2_send_rate;
                                            UtilParam.can2_bus_load_rate = UtilParam.can2_recv_rate;
                                            UtilParam.can3_bus_rate = UtilParam.can3_send_rate;
                                            UtilParam.can3_bus_load_rate = UtilParam.can3_recv_rate;
                                        }
                                        
                                        i = i + heart_frame_len_t;
                                        UtilParam.heart_recv_flag = 1;
                                        continue;
                                    }
                                }

                            }
                            // Any byte that is not part of a heartbeat is copied unchanged, and
                            // the write index wraps at _nSize.
                            usb_recv_q._buffer[index] = data[i];
                            index = (index + 1) % usb_recv_q._nSize;
                            i++;
                        }
                        usb_recv_q._nTail = index;
                       
                    }
                    else
                    {
                        Console.WriteLine("Usb_Data_process0:no space");
                    }
                    // A complete batch also cancels any half-joined chunk left over from before.
                    split_flag = 0;
                    split_offset = 0;
                    return 0;
                }
                else
                {
                    // The head byte arrived but the end byte did not. The whole chunk is kept in
                    // usb_temp_recv_frame, and split_offset records its length so the next chunk
                    // can be joined behind it.
                    split_flag = 1;
                    for (i = 0; i < len; i++)
                    {
                        usb_temp_recv_frame[i] = data[i];
                    }
                    split_offset = i;
                    return 0;
                }
            }
            else
            {
                // A chunk without the head byte counts as a continuation only when a split is
                // pending. split_flag is cleared first, so if this second part also lacks the end
                // byte, both halves are dropped.
                if (split_flag == 1)
                {
                    split_flag = 0;
                    if (data[len - 1] == UtilParam.CAN_QUEUE_FRAM_E1)
                    {
                        // The held part and the new part are written together, under the same
                        // strictly-greater free-space rule. Joined chunks are copied as they are,
                        // with no search for heartbeat frames.
                        if (usb_recv_q.get_queue_left_size() > len + split_offset)
                        {
                            index = usb_recv_q._nTail;
                            for (i = 0; i < split_offset; i++)
                            {
                                usb_recv_q._buffer[index] = usb_temp_recv_frame[i];
                                index = (index + 1) % usb_recv_q._nSize;
                            }

                            for (i = 0; i < len; i++)
                            {
                                usb_recv_q._buffer[index] = data[i];
                                index = (index + 1) % usb_recv_q._nSize;
                            }
                            usb_recv_q._nTail = index;
                        }
                        else
                        {
                            Console.WriteLine("Usb_Data_process1:no space");
                        }
                        return 0;
                    }
                }
                else
                {
                    // With no split pending, a chunk that does not start with CAN_QUEUE_FRAM_H1 is
                    // handed to the configuration-reply parser.
                    ONE_CH_CFG_Data_Process(data, len);
                }
                return 0;
            }
        }
        /// <summary>
        /// Rebuilds a configuration reply framed by CFG_H1 CFG_H2 at the front and CFG_E1 CFG_E2 at
        /// the back. split_flag and split_offset are the same fields Usb_Data_process uses for CAN
        /// batches, so only one partial frame of either kind can be pending at a time.
        /// </summary>
        private void ONE_CH_CFG_Data_Process(byte[] data, int len)
        {
            int i = 0;
            if (data[0] == UtilParam.CFG_H1 && data[1] == UtilParam.CFG_H2)
            {
                for (i = 0; i < len; i++)
                {
                    usb_temp_recv_frame[i] = data[i];
                }
                split_offset = len;
                // A reply that starts correctly but does not end with the two tail bytes is held,
                // and the method returns without publishing anything.
                if (data[len - 2] != UtilParam.CFG_E1 || data[len - 1] != UtilParam.CFG_E2)
                {
                    split_flag = 1;
                    split_offset = len;
                    return;
                }
            }
            else if (split_flag == 1)
            {
                // A reply finished across several chunks must total exactly CFG_DATA_FRAME_LEN
                // bytes, a configuration page. More is thrown away, and so is a shorter total at
                // the tail.
                if (split_offset + len > UtilParam.CFG_DATA_FRAME_LEN)
                {
                    split_offset = 0;
                    split_flag = 0;
                    return;
                }
                for (i = 0; i < len; i++)
                {
                    usb_temp_recv_frame[i + split_offset] = data[i];
                }
                split_offset += len;
                if (usb_temp_recv_frame[split_offset - 2] == UtilParam.CFG_E1 && usb_temp_recv_frame[split_offset - 1] == UtilParam.CFG_E2)
                {
                    if (split_offset != UtilParam.CFG_DATA_FRAME_LEN)
                    {
                        split_offset = 0;
                        split_flag = 0;
                        return;
                    }
                }
                else
                {
                    // The tail has not arrived yet: keep waiting for the next chunk.
                    return;
                }
            }
            // The length is stored before cfg_recv_data_flag is raised at the end, so a reader
            // that sees the flag finds the length of this reply and not an earlier one.
            UtilParam.cfg_recv_data_len = split_offset;
            split_offset = 0;
            split_flag = 0;
            // Byte 2 is the command byte. A baud-detection reply only updates the detect flags and
            // never raises cfg_recv_data_flag, so getReadDevByUart and writeDevByUart keep waiting
            // through it.
            if (usb_temp_recv_frame[2] == UtilParam.CFG_BAUD)
            {
                // Only bit 0 of byte 4 is kept.
                UtilParam.can_baud_dect_flag = (byte)(usb_temp_recv_frame[4] & 0x01);
                UtilParam.can_baud_dect_recv_flag = 1;
            }
            else
            {
                for (i = 0; i < UtilParam.cfg_recv_data_len; i++)
                {
                    UtilParam.cfg_recv_data[i] = usb_temp_recv_frame[i];//记录配置数据
                }
                UtilParam.cfg_recv_data_flag = 1;
            }
        }


        /// <summary>
        /// 接收串口数据线程
        /// </summary>
        public void Thread_usb_recv()
        {
            // Receive thread body. Each pass reads what the port holds, parses it, forwards queued
            // CAN records to TCP, pushes pending sends, then services the network side. The loop
            // has no sleep; its pace is set by the calls inside it.
            while (true)
            {
                // Stop handshake with con_ser and open_rev_thread. They set exit_recv to 1, and
                // the thread sets it back to 0 as it leaves, so the next thread started does not
                // stop at once.
                if (UtilParam.exit_recv == 1)
                {
                    UtilParam.exit_recv = 0;
                    break;
                }
                try
                {
                    if (serial_ != null && serial_.IsOpen)
                    {
                        // serv_cnt counts passes with the port closed and is reset while the port
                        // is open.
                        serv_cnt = 0;
                        usb_recv_len = serial_.BytesToRead;
                        if (usb_recv_len > 0)
                        {
                            serial_.Read(usb_recv_frame, 0, usb_recv_len);
                            Usb_Data_process(usb_recv_frame, usb_recv_len);
                            // Any bytes at all from the adapter reset the counter usb_is_lost uses
                            // to decide the link is lost.
                            UtilParam.usb_heart_counter = 0;
                        }

                        CANQUE_Poll();//主动上传数据

                        // reset_c raises enable_flag_send_prio while it writes its command, so
                        // queued CAN sends are not written to the port at the same moment.
                        if (UtilParam.enable_flag_send_prio == 0)
                        {

                            if (UtilParam.can_qty == 1)
                            {
                                send_Data_Frm.usb_One_ch_send_data1();
                            }
                            else
                            {
                                send_Data_Frm.usb_send_data_net();
                            }
                        }
                    }
                    else
                    {
                        // close_serial runs once, on the second pass in a row that finds the port
                        // closed or null.
                        if (serv_cnt == 1)
                        {
                            close_serial();
                        }
                        serv_cnt++;
                    }
                    // The network side is serviced on every pass, whether or not the serial port
                    // is open.
                    net_info_handle_m();
                }
                catch (Exception)
                {
                    Console.WriteLine(2);
                }
            }
        }
        public void net_info_handle_thread()
        {

            
        }
        /// <summary>
        /// Sends one channel's bus load and frame count to the TCP client. chl must be 0 to 3, the
        /// size of these arrays. Returns 1 and raises is_con_tcp_reset when the send fails, 0
        /// otherwise.
        /// </summary>
        public int send_jump_net(int chl)
        {
                int[] bus_rate_arr = { UtilParam.can0_bus_rate, UtilParam.can1_bus_rate, UtilParam.can2_bus_rate, UtilParam.can3_bus_rate };
                int[] load_percent = { UtilParam.can0_bus_load_rate, UtilParam.can1_bus_load_rate, UtilParam.can2_bus_load_rate, UtilParam.can3_bus_load_rate };
                Int32 data_timestamp_qty = 200;
                Net_Bus_Rate net_Bus_Rate = new Net_Bus_Rate();
                net_Bus_Rate.chl = (byte)chl;
                // The load value goes out as 16 bits, high byte first.
                net_Bus_Rate.bus_rate[0] =(byte)(load_percent[chl]>>8);
                net_Bus_Rate.bus_rate[1] = (byte)(load_percent[chl]);
                // Frames in one 200-unit window, the same 200 as the heartbeat period in
                // net_info_handle_m: rate x 200 / 1000, so a rate of 1500 gives 300.
                Int32 bus_num = (Int32)(bus_rate_arr[chl] *(data_timestamp_qty*1.0/1000));
                net_Bus_Rate.report_qty[0] = (byte)(bus_num >> 28);
                net_Bus_Rate.report_qty[1] = (byte)(bus_num >> 16);
                net_Bus_Rate.report_qty[2] = (byte)(bus_num >> 8);
                net_Bus_Rate.report_qty[3] = (byte)(bus_num);
                byte[] b_arr_send = net_Bus_Rate.Serialize();//datap
                // The last byte is replaced with Util.Bcc of all the bytes before it.
                b_arr_send[b_arr_send.Length - 1] = Util.Bcc(b_arr_send, b_arr_send.Length - 1);
                try
                {
                    // On timeout Send throws, and the catch marks the connection for reset instead
                    // of retrying.
                    UtilParam.tcpClient.Client.SendTimeout = 50;
                    UtilParam.tcpClient.Client.Send(b_arr_send);
                }
                catch (Exception)
                {
                    UtilParam.is_con_tcp_reset = true;
                    return 1;
                }
                return 0;


        }
        /// <summary>
        /// Sends a bus-error record for channel chl. err_code 1 to 3 set datas[0] to 0xE2 to 0xE4.
        /// Codes 4 to 9 keep 0xE1 and set one bit in datas[1]. Any other code leaves 0xE1 with
        /// datas[1] at 0. The record is always marked 80 bytes long.
        /// </summary>
        public void send_err_data(Data_Pak data_Pak, int err_code,int chl)
        {
            data_Pak.datas[0] = 0;
            data_Pak.datas[1] = 0;
            // Codes 2 and 3 also throw away the channel's pending network data before reporting.
            if (err_code ==2 || err_code ==3)
            {
                ringbuffer_net_arr[chl].Clear();
            }
            data_Pak.datas[0] = 0xE1;
            switch (err_code)
            {
                case 1:
                    {
                        data_Pak.datas[0] = 0xE2;
                        break;
                    }
                case 2:
                    {
                        data_Pak.datas[0] = 0xE3;
                        break;
                    }
                case 3:
                    {
                        data_Pak.datas[0] = 0xE4;
                        break;
                    }
                case 4:
                    {
                        data_Pak.datas[1] = 0X10;
                        break;
                    }
                case 5:
                    {
                        data_Pak.datas[1] = 0X08;
                        break;
                    }
                case 6:
                    {
                        data_Pak.datas[1] = 0X02;
                        break;
                    }
                case 7:
                    {
                        data_Pak.datas[1] = 0X01;
                        break;
                    }
                case 8:
                    {
                        data_Pak.datas[1] = 0X01;
                        break;
                    }
                case 9:
                    {
                        data_Pak.datas[1] = 0X04;
                        break;
                    }
            }

            // Host time, high byte first, as in the CAN records.
            Int64 t_temp = Util.DateTimeToTimestampUs(System.DateTime.UtcNow);
            data_Pak.timestamp[0] = (byte)(t_temp >> 56);
            data_Pak.timestamp[1] = (byte)(t_temp >> 48);
            data_Pak.timestamp[2] = (byte)(t_temp >> 40);
            data_Pak.timestamp[3] = (byte)(t_temp >> 32);
            data_Pak.timestamp[4] = (byte)(t_temp >> 24);
            data_Pak.timestamp[5] = (byte)(t_temp >> 16);
            data_Pak.timestamp[6] = (byte)(t_temp >> 8);
            data_Pak.timestamp[7] = (byte)(t_temp);

            int data_len_t = 80;
            data_Pak.len[0] = (byte)((data_len_t >> 8));
            data_Pak.len[1] = (byte)(data_len_t);
            byte[] b_arr_send = data_Pak.Serialize();//datap
            b_arr_send[b_arr_send.Length - 1] = Util.Bcc(b_arr_send, b_arr_send.Length - 1);
            try
            {
                UtilParam.tcpClient.Client.SendTimeout = 500;
                UtilParam.tcpClient.Client.Send(b_arr_send);
            }
            catch (Exception)
            {
                UtilParam.is_con_tcp_reset = true;
                return ;
            }
        }

        //===err
        public void bus_err_method()
        {
            // Sends one error record for every channel whose 2-bit code in the packed status bytes
            // is non-zero, so codes from here are only 1 to 3. One Data_Pak is reused;
            // send_err_data overwrites datas[0..1] and the timestamp each time. status_bus = 0x09
            // gives CAN0 code 2 and CAN1 code 1.
            Data_Pak data_Pak = new Data_Pak();

            data_Pak.datas = new byte[64];
            data_Pak.type = 1;
            data_Pak.info[1] = Util.set_bit(data_Pak.info[1], 8, true);
            data_Pak.data_len = 8;
            int err_code = 0;
            if ((UtilParam.status_bus & 0x0c) != 0)
            {
                //CAN0
                data_Pak.chl = 0;
                err_code = (UtilParam.status_bus >> 2) & 0x03;
                data_Pak.datas[2] = 0;
                data_Pak.datas[3] = UtilParam.can0_recv_err_num;
                data_Pak.datas[4] = UtilParam.can0_send_err_num;
                send_err_data(data_Pak, err_code, data_Pak.chl);

            }

            if ((UtilParam.status_bus & 0x03) != 0)
            {
                //CAN1
                data_Pak.chl = 1;
                err_code = UtilParam.status_bus & 0x03;
                data_Pak.datas[2] = 0;
                data_Pak.datas[3] = UtilParam.can1_recv_err_num;
                data_Pak.datas[4] = UtilParam.can1_send_err_num;
                send_err_data(data_Pak, err_code, data_Pak.chl);
            }


            if ((UtilParam.can2_3_status_bus & 0x0c) != 0)
            {
                //CAN2
                data_Pak.chl = 2;
                err_code = (UtilParam.can2_3_status_bus >> 2) & 0x03;
                data_Pak.datas[2] = 0;
                data_Pak.datas[3] = UtilParam.can2_recv_err_num;
                data_Pak.datas[4] = UtilParam.can2_send_err_num;
                send_err_data(data_Pak, err_code, data_Pak.chl);
            }

            if ((UtilParam.can2_3_status_bus & 0x03) != 0)
            {
                //CAN3
                data_Pak.chl = 3;
                err_code = UtilParam.can2_3_status_bus & 0x03;
                data_Pak.datas[2] = 0;
                data_Pak.datas[3] = UtilParam.can3_recv_err_num;
                data_Pak.datas[4] = UtilParam.can3_send_err_num;
                send_err_data(data_Pak, err_code, data_Pak.chl);
            }
        }


        /// <summary>
        /// 检测是否还连接
        /// </summary>
        /// <returns></returns>
        public bool usb_is_lost()
        {
            // Each call adds one to a counter that the receive thread clears whenever serial bytes
            // arrive. After USB_HEART_TIME_MAX_tcp silent calls while any channel is firing, the
            // link counts as lost: usb_off_flag is set and the counter restarts. A null or closed
            // port while firing also returns true.
            UtilParam.usb_heart_counter++;
            if (UtilParam.usb_heart_counter >= USB_HEART_TIME_MAX_tcp && (UtilParam.is_firing_can0 == 1
                || UtilParam.is_firing_can1 == 1 || UtilParam.is_firing_can2 == 1 || UtilParam.is_firing_can3 == 1))
            {
                UtilParam.usb_heart_counter = 0;
                UtilParam.usb_off_flag = 1;
                return true;
            }
            else if (serial_ == null && (UtilParam.is_firing_can0 == 1
                || UtilParam.is_firing_can1 == 1 || UtilParam.is_firing_can1 == 2 || UtilParam.is_firing_can1 == 3))
            {
                return true;
            }
            else if (!serial_.IsOpen && (UtilParam.is_firing_can0 == 1
                || UtilParam.is_firing_can1 == 1 || UtilParam.is_firing_can2 == 1 || UtilParam.is_firing_can3 == 1))
            {
                return true;
            }

            return false;
        }

        
        /// <summary>
        /// 发送心跳/心跳超时处理
        /// </summary>
        public void net_info_handle_m()
        {
            // Called on every pass of the receive thread, and does nothing without a live TCP
            // connection. A pass either sends the periodic heartbeat or reads one packet from the
            // client and answers or forwards it.
            int rt = -1;
            if (UtilParam.tcpClient != null && UtilParam.is_tcp_con_suc == 1)
            {
                var time_cnt = Util.DateTimeToTimestamp(DateTime.Now);
                // The period is 200 units of Util.DateTimeToTimestamp. time_start is 0 until the
                // first call latches it, so the first heartbeat goes out one period after
                // connecting.
                if (time_cnt - time_start >= 200 && time_start != 0)
                {
                    time_start = Util.DateTimeToTimestamp(DateTime.Now);
                    // V1_1 clients get a rate packet for each channel. Older clients get a single
                    // zero byte.
                    if (dEV_S.dEV_CFG_UNION.para.protocol_ver == UtilParam.PROTOCOL_V1_1)
                    {
                        for (int chl_h = 0; chl_h < UtilParam.can_qty; chl_h++)
                        {
                            rt = send_jump_net(chl_h);
                        }
                    }
                    else
                    {
                        byte[] heart_pac = new byte[1];
                        try
                        {
                            UtilParam.tcpClient.Client.SendTimeout = 20;
                            UtilParam.tcpClient.Client.Send(heart_pac);
                        }
                        catch (Exception)
                        {
                            UtilParam.is_con_tcp_reset = true;
                            return;
                        }
                    }

                    // Bus errors are reported on the same period. The rates are zeroed afterwards
                    // so each report carries only values from a fresh heartbeat; a period with no
                    // heartbeat reports 0.
                    bus_err_method();
                    UtilParam.can0_bus_rate = 0;
                    UtilParam.can1_bus_rate = 0;
                    UtilParam.can2_bus_rate = 0;
                    UtilParam.can3_bus_rate = 0;
                    UtilParam.can0_bus_load_rate = 0;
                    UtilParam.can1_bus_load_rate = 0;
                    UtilParam.can2_bus_load_rate = 0;
                    UtilParam.can3_bus_load_rate = 0;
                    // The pass that sends the heartbeat does not read from the socket.
                    return;
                }
                else
                {
                    //锁存检测时间
                    if (time_start == 0)
                    {
                        time_start = Util.DateTimeToTimestamp(DateTime.Now);
                    }
                }


               
            }
            else
            {
                return;
            }
            //缓冲区过半时暂不接收网络数据
            for (int chl = 0; chl < UtilParam.can_qty; chl++)
            {
                // While any channel's ring buffer is at least half full, nothing is read from the
                // client, so its data waits in the socket.
                if(ringbuffer_net_arr[chl].Count >= ringbuffer_net_arr[chl]._nSize / 2.0)
                {
                    q_full_flag = 1;
                    //串口断开后清空
                    if (!serial_.IsOpen)
                    {
                        ringbuffer_net_arr[chl].Clear();
                    }
                    return;
                }

            }
            
            int recv_num = 0;
            
            
            try
            {
                if (UtilParam.tcpClient != null && UtilParam.is_tcp_con_suc == 1)
                {

                    // One read takes at most 1500 bytes. TCP is a byte stream, so a read can hold
                    // part of a request or several requests. The exact-length tests below match
                    // only a request that arrives alone.
                    byte[] recv_frame = new byte[1500];
                    NetworkStream stream = UtilParam.tcpClient.GetStream();
                    if (stream.DataAvailable)
                    {
                        recv_num = stream.Read(recv_frame, 0, recv_frame.Length);
                        if (recv_num > 0)
                        {
                            byte bcc_t = Util.Bcc(recv_frame,recv_num-1);
                            //读取硬件工作参数
                            if(recv_num==UtilParam.read_h_dlc && recv_frame[0] == UtilParam.tcp_head_cmd && recv_frame[1] == UtilParam.read_h_cmd && recv_frame[UtilParam.read_h_dlc-1] == bcc_t)
                            {
                                UtilParam.read_h_third_cmd = recv_frame[2];
                                String str = "55 50 03 00 00 A2 01 01 7B 22 44 65 76 54 79 70 65 22 3A 39 36 2C 22 4D 6F 64 65 6C 22 3A 22 43 41 4E 46 44 4E 45 54 2D 32 30 30 55 22 2C 22 46 69 72 6D 77 61 72 65 22 3A 22 56 31 2E 30 35 2E 30 36 22 2C 22 48 61 72 64 77 61 72 65 22 3A 22 56 32 2E 30 30 2E 30 30 22 2C 20 22 53 4E 22 3A 22 46 42 43 33 33 41 36 31 44 37 41 39 31 45 32 42 22 2C 22 43 6C 6F 75 64 53 4E 22 3A 22 38 32 36 30 32 42 31 45 41 39 44 37 36 31 33 41 43 33 46 42 22 2C 22 50 72 6F 74 6F 56 65 72 22 3A 22 56 31 2E 31 39 22 7D 00 C8";
                                byte[] by2_t = FormatConvert.StrToHexByte(str);
                                // The reply's third byte is the request's third byte plus one, and
                                // the BCC is recomputed after that change.
                                by2_t[2] = (byte)(UtilParam.read_h_third_cmd+1);
                                byte bccl = Util.Bcc(by2_t, by2_t.Length - 1);
                                by2_t[by2_t.Length - 1] = bccl;
                                UtilParam.tcpClient.Client.SendTimeout = 50;
                                UtilParam.tcpClient.Client.Send(by2_t);
                                // The reply is sent twice, with Util.delayMs(1000) between the two
                                // sends.
                                Util.delayMs(1000);
                                UtilParam.tcpClient.Client.Send(by2_t);
                                return;
                            }
                            // This request is echoed back with its command byte raised by one and
                            // a new BCC.
                            if (recv_num == UtilParam.read_h_encry_dlc && recv_frame[0] == UtilParam.tcp_head_cmd && recv_frame[1] == UtilParam.read_h_encry_cmd && recv_frame[UtilParam.read_h_encry_dlc - 1] == bcc_t)
                            {
                                recv_frame[1] = (byte)(recv_frame[1] + 1);
                                recv_frame[recv_num-1] = Util.Bcc(recv_frame, recv_num - 1);
                                UtilParam.tcpClient.Client.SendTimeout = 50;
                                UtilParam.tcpClient.Client.Send(recv_frame, recv_num, SocketFlags.None);
                                return;
                            }


                            // Any other packet goes to NetProject only while the serial port is
                            // open; otherwise it is dropped.
                            if (serial_.IsOpen)
                            {
                                netProject.NET_Recv_Process(recv_frame, (uint)recv_num); //发送数据
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message+">>>>>>"+recv_num);
            }
        }

        /// <summary>
        /// One-record version of CANQUE_Poll that builds a Data_Pak for each frame. The queue head
        /// moves only after the packet has been handed to the socket.
        /// </summary>
        public void CANQUE_Poll_single()
        {
            byte h1 = 0;
            byte frame_num = 1;
            byte len = 0;
            int index = 0, i = 0;
            byte[] msg = new byte[UtilParam.CAN_QUEUE_FRAM_LEN_MAX];    //消息指针
            for (len = 0; len < frame_num; len++)
            {
                Data_Pak data_Pak = new Data_Pak();

                if (usb_recv_q.Count < UtilParam.CAN_QUEUE_FRAM_LEN_MIN)//长度不足退出
                {
                    return;
                }
                try
                {
                    index = usb_recv_q._nHead;


                    h1 = usb_recv_q._buffer[index];
                    index = (index + 1) % usb_recv_q._nSize;
                    if (h1 != UtilParam.CAN_QUEUE_FRAM_H1)
                    {
                        usb_recv_q._nHead = usb_recv_q._nTail;//丢掉
                        return;
                    }


                    h1 = usb_recv_q._buffer[index];
                    index = (index + 1) % usb_recv_q._nSize;
                    byte can_dlc = (byte)(h1 & (0x7f));
                    // The fixed part of a record, including the end byte, is added to the data
                    // count to give the bytes read after the two header bytes.
                    byte msg_len = (byte)(can_dlc + UtilParam.CAN_QUEUE_FRAM_BRS_ID_E1_LEN);//正确长度

                    for (i = 0; i < msg_len; i++)
                    {
                        msg[i] = usb_recv_q._buffer[index];
                        index = (index + 1) % usb_recv_q._nSize;
                    }

                    if (msg[i - 1] != UtilParam.CAN_QUEUE_FRAM_E1)//如果结束遇到不对，重新判定
                    {
                        usb_recv_q._nHead = usb_recv_q._nTail;//丢掉
                        return;
                    }
                    can_dlc = (byte)(h1 & 0x7f);
                    // Same channel rule as CANQUE_Poll: bit 7 of the length byte plus bits 3-4 of
                    // the next byte.
                    byte chl = (byte)(((h1 >> 7) & 0x01) + ((msg[0] >> 2) & 0x06));//计算数据通道

                    data_Pak.chl = chl;
                    // info[1] bits as set here: 0x20 remote, 0x40 extended, 0x10 CANFD, with 0x01
                    // set and 0x02 cleared for a received frame. Each bit is cleared before it is
                    // conditionally set.
                    data_Pak.info[1] = (byte)(data_Pak.info[1] & 0xdf);
                    if ((msg[0] & UtilParam.CAN_FT_REMOTE) == UtilParam.CAN_FT_REMOTE)//if远程帧
                    {
                        data_Pak.info[1] = (byte)(data_Pak.info[1] | 0x20);
                    }
                    data_Pak.info[1] = (byte)(data_Pak.info[1] & 0xbf);
                    if ((msg[0] & UtilParam.CAN_FF_EXTENDED) == UtilParam.CAN_FF_EXTENDED)
                    {
                        data_Pak.info[1] = (byte)(data_Pak.info[1] | 0x40);
                    }


                    data_Pak.info[0] = Util.set_bit(data_Pak.info[0], 1, (msg[0] & 1) == 1);
                    data_Pak.type = 0;
                    // Record length is 24 for CAN and 80 for CANFD, the same sizes CANQUE_Poll
                    // packs.
                    int temp_len = 24;

                    data_Pak.datas = new byte[8] ;//默认CAN

                    //canfd
                    data_Pak.info[1] = (byte)(data_Pak.info[1] & 0xEF);

                    if ((msg[1] & 0x80) == 0x80)
                    {
                        data_Pak.type = 1;
                        temp_len = 80;
                        data_Pak.datas = new byte[64];//设置为CANFD
                        data_Pak.info[1] = (byte)(data_Pak.info[1] | 0x10);
                    }
                    data_Pak.len[0] = (byte)((temp_len >> 8));
                    data_Pak.len[1] = (byte)(temp_len);
                    data_Pak.id[0] = (byte)(msg[1]&0x7f);
                    data_Pak.id[1] = msg[2];
                    data_Pak.id[2] = msg[3];
                    data_Pak.id[3] = msg[4];
                    for (i = 0; i < can_dlc; i++)
                    {
                        data_Pak.datas[i] = msg[5 + i];
                    }
                    data_Pak.data_len = can_dlc;

                    data_Pak.info[1] = (byte)(data_Pak.info[1] | 0x01);//接收数据帧
                    data_Pak.info[1] = (byte)(data_Pak.info[1] & 0xfd);//接收数据帧

                    Int64 t_temp = Util.DateTimeToTimestampUs(System.DateTime.UtcNow);
                    data_Pak.timestamp[0] = (byte)(t_temp >> 56);
                    data_Pak.timestamp[1] = (byte)(t_temp >> 48);
                    data_Pak.timestamp[2] = (byte)(t_temp >> 40);
                    data_Pak.timestamp[3] = (byte)(t_temp >> 32);
                    data_Pak.timestamp[4] = (byte)(t_temp >> 24);
                    data_Pak.timestamp[5] = (byte)(t_temp >> 16);
                    data_Pak.timestamp[6] = (byte)(t_temp >> 8);
                    data_Pak.timestamp[7] = (byte)(t_temp);



                    if (UtilParam.tcpClient != null && UtilParam.is_tcp_con_suc == 1)
                    {
                        byte[] b_arr_send = data_Pak.Serialize();//datap
                        

                        b_arr_send[b_arr_send.Length - 1] = Util.Bcc(b_arr_send, b_arr_send.Length - 1);
                        // A SendTimeout of 0 means no timeout, so Send waits until the socket
                        // takes the whole packet before the head is moved.
                        UtilParam.tcpClient.Client.SendTimeout = 0;
                        UtilParam.tcpClient.Client.Send(b_arr_send);

                        usb_recv_q._nHead = index;//当等到tcp成功才出队列
                    }




                }
                catch (Exception ex)
                {
                    Console.WriteLine(">>>" + ex.Message);
                }
            }
        }
        /// <summary>
        /// 主动发送
        /// </summary>
        /// <returns></returns>
        public uint CANQUE_Poll()
        {
            // Packs up to frame_num_max CAN records from usb_recv_q into one TCP packet. The
            // packet starts with 0x55, a CAN/CANFD type byte, a port byte and 0 for an unrequested
            // upload. A 2-byte payload length, high byte first, ends at head_len. Then come the
            // records and a trailing BCC. Each record holds an 8-byte timestamp, 4 ID bytes, bit 0
            // of byte2, a flags byte, the channel, the DLC and the data padded to msg_len. That is
            // 16 + 8 = 24 bytes for CAN and 16 + 64 = 80 for CANFD. The method always returns 0.
            byte[] msg_s = new byte[UtilParam.NET_SEND_BUFF_SIZE];
            // With no ZCANPro connected the records stay queued until it is.
            if (UtilParam.tcpClient == null)
            {
                return 0;
            }
            int offset = 0;                                 //读索引移动偏移量
            int index;                                   //消息引用数组下标标索引
            byte h1, byte2, byte3;
            byte msg_len = 8;
            int head_len = UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN;
            msg_s[0] = UtilParam.NET_FRAME_H1;//固定头
            msg_s[1] = 0;//固定头
            msg_s[2] = 0;//通讯端口：CAN通道
            msg_s[3] = 0;//主动发送
            // In CANFD mode every record reserves 64 data bytes. 18 records then take 18 x 80 =
            // 1440 bytes of the 1500-byte buffer, leaving 60 bytes for the header and BCC.
            if (UtilParam.is_canfd == UtilParam.NET_FRAME_TYPE_CANFD)
            {
                msg_len = 64;
                msg_s[1] = 1;
            }
            for (byte frame_num = 0; frame_num < frame_num_max; frame_num++)
            {
                // Only Count is checked before a whole record is read. This depends on
                // Usb_Data_process storing the tail only after whole batches.
                if (usb_recv_q.Count != 0)
                {
                    index = usb_recv_q._nHead;
                    h1 = usb_recv_q._buffer[index];
                    index = (index + 1) % usb_recv_q._nSize;
                    // A wrong head byte means the queue has lost its place. Everything in it is
                    // dropped, and records already packed during this call are not sent either.
                    if (h1 != UtilParam.CAN_QUEUE_FRAM_H1)
                    {
                        usb_recv_q._nHead = usb_recv_q._nTail;    //丢掉
                        Console.WriteLine("H1 err %x" + h1);
                        return 0;
                    }
                    // The timestamp is host time at the moment the record is forwarded, written
                    // high byte first. It is not a time supplied by the adapter.
                    Int64 t_temp = Util.DateTimeToTimestampUs(System.DateTime.UtcNow);
                    msg_s[head_len + (offset++)] = (byte)(t_temp >> 56);
                    msg_s[head_len + (offset++)] = (byte)(t_temp >> 48);
                    msg_s[head_len + (offset++)] = (byte)(t_temp >> 40);
                    msg_s[head_len + (offset++)] = (byte)(t_temp >> 32);
                    msg_s[head_len + (offset++)] = (byte)(t_temp >> 24);
                    msg_s[head_len + (offset++)] = (byte)(t_temp >> 16);
                    msg_s[head_len + (offset++)] = (byte)(t_temp >> 8);
                    msg_s[head_len + (offset++)] = (byte)(t_temp);


                    h1 = usb_recv_q._buffer[index];
                    index = (index + 1) % usb_recv_q._nSize;
                    byte2 = usb_recv_q._buffer[index];
                    index = (index + 1) % usb_recv_q._nSize;
                    // The low 7 bits of h1 are the data byte count. Bit 7 is the low bit of the
                    // channel number.
                    byte can_dlc = (byte)(h1 & (0x7f));
                    byte3 = usb_recv_q._buffer[index];
                    index = (index + 1) % usb_recv_q._nSize;
                    // Bit 7 of byte3 is the CANFD flag, so it is masked out of the first ID byte.
                    msg_s[head_len + (offset++)] = (byte)(byte3 & 0x7f);//ID
                    msg_s[head_len + (offset++)] = usb_recv_q._buffer[index];
                    index = (index + 1) % usb_recv_q._nSize;
                    msg_s[head_len + (offset++)] = usb_recv_q._buffer[index];
                    index = (index + 1) % usb_recv_q._nSize;
                    msg_s[head_len + (offset++)] = usb_recv_q._buffer[index];
                    index = (index + 1) % usb_recv_q._nSize;
                    // The flags byte takes byte2 bit 2 into bit 6, byte2 bit 1 into bit 5 and the
                    // CANFD flag into bit 4. byte2 = 0x06 with byte3 = 0x80 gives 0x40 + 0x20 +
                    // 0x10 = 0x70.
                    byte ext_flag = (byte)((byte2 >> 2) & 0x01);
                    byte rtr_flag = (byte)((byte2 >> 1) & 0x01);
                    byte canfd_flag = (byte)((byte3 >> 7) & 0x01);
                    if (UtilParam.is_canfd == UtilParam.NET_FRAME_TYPE_CAN && canfd_flag == UtilParam.NET_FRAME_TYPE_CANFD)
                    {
                        //CAN通道不处理CANFD: 跳过这一帧
                        usb_recv_q._nHead = (index + can_dlc + 1) % usb_recv_q._nSize;
                        offset -= UtilParam.TIME_STAMP_LEN + 4;
                        continue;
                    }

                    msg_s[head_len + (offset++)] = (byte)(byte2 & 0x01);
                    msg_s[head_len + (offset++)] = (byte)((ext_flag << 6) + (rtr_flag << 5) + (canfd_flag << 4));

                    // Channel = h1 bit 7 plus byte2 bits 3-4 moved down to bits 1-2. h1 = 0x88
                    // with byte2 = 0x08 gives 1 + 2 = 3, which is CAN3 with 8 data bytes.
                    byte chl = (byte)(((h1 >> 7) & 0x01) + ((byte2 >> 2) & 0x06));//计算数据通道
                    msg_s[head_len + (offset++)] = chl;
                    msg_s[head_len + (offset++)] = can_dlc;//DLC

                    for (int i = 0; i < can_dlc; i++)
                    {
                        msg_s[head_len + (offset++)] = usb_recv_q._buffer[index];
                        index = (index + 1) % usb_recv_q._nSize;
                    }

                    // Unused data bytes are skipped, not written, so every record keeps its fixed
                    // length. The skipped bytes stay 0 because msg_s is allocated fresh on each
                    // call.
                    offset = offset + msg_len - can_dlc;
                    h1 = usb_recv_q._buffer[index];
                    index = (index + 1) % usb_recv_q._nSize;
                    // The head moves past the record before the end byte is checked. A bad end
                    // byte then drops the rest of the queue too.
                    usb_recv_q._nHead = index;
                    if (h1 != UtilParam.CAN_QUEUE_FRAM_E1)//如果结束遇到不对，重新判定
                    {
                        usb_recv_q._nHead = usb_recv_q._nTail;//丢掉
                        offset = 0;
                        return 0;
                    }
                    if (offset >= UtilParam.NET_SEND_BUFF_SIZE)
                    {
                        return 0;
                    }

                }
                else { break; }

            }

            if (offset == 0)
            {
                return 0;
            }
            // The length covers the records only. Three CAN records give 72, written as 0x00 0x48,
            // and the packet sent is 72 + head_len + 1 bytes including the BCC.
            msg_s[head_len - 2] = (byte)((offset) >> 8);//DLC
            msg_s[head_len - 1] = (byte)(offset);//DLC
            int msg_s_len = offset + head_len + 1;
            msg_s[msg_s_len - 1] = Util.Bcc(msg_s, msg_s_len - 1);

            // This send uses whatever SendTimeout the last caller set on the socket; other methods
            // set 0, 20, 50 or 500.
            UtilParam.tcpClient.Client.Send(msg_s, msg_s_len, SocketFlags.None);
            return 0;
        }



        public void giveBaudSet(double c_arb_baud, double c_data_baud, int can, bool filter, string smp_arb, string smp_data)
        {
            // With is_canfd at 1 both arbitration and data rates are shown. CAN1 is updated only
            // when can_qty is not 1, and CAN2 and CAN3 only when can_qty is above 2.
            if (UtilParam.is_canfd == 1)
            {
                if (can == 0)
                {
                    gb_can0_info.Text = "CAN0信息(仲裁域:" + c_arb_baud + "kbps " + smp_arb + "   数据域:" + c_data_baud + "kbps " + smp_data;
                    if (filter)
                    {
                        gb_can0_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can0_info.Text += ",滤波未开启)";
                    }
                }
                else if (can == 1 & UtilParam.can_qty != 1)
                {
                    gb_can1_info.Text = "CAN1信息(仲裁域:" + c_arb_baud + "kbps " + smp_arb + "   数据域:" + c_data_baud + "kbps " + smp_data;
                    if (filter)
                    {
                        gb_can1_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can1_info.Text += ",滤波未开启)";
                    }
                }
                else if (can == 2 & UtilParam.can_qty > 2)
                {
                    gb_can2_info.Text = "CAN2信息(仲裁域:" + c_arb_baud + "kbps " + smp_arb + "   数据域:" + c_data_baud + "kbps " + smp_data;
                    if (filter)
                    {
                        gb_can2_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can2_info.Text += ",滤波未开启)";
                    }
                }
                else if (can == 3 & UtilParam.can_qty > 2)
                {
                    gb_can3_info.Text = "CAN3信息(仲裁域:" + c_arb_baud + "kbps " + smp_arb + "   数据域:" + c_data_baud + "kbps " + smp_data;
                    if (filter)
                    {
                        gb_can3_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can3_info.Text += ",滤波未开启)";
                    }
                }
            }
            else
            {
                if (can == 0)
                {
                    gb_can0_info.Text = "CAN0信息(波特率:" + c_arb_baud + "kbps " + smp_arb;
                    if (filter)
                    {
                        gb_can0_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can0_info.Text += ",滤波未开启)";
                    }
                }
                else if (can == 1 & UtilParam.can_qty != 1)
                {
                    gb_can1_info.Text = "CAN1信息(波特率:" + c_arb_baud + "kbps " + smp_arb;
                    if (filter)
                    {
                        gb_can1_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can1_info.Text += ",滤波未开启)";
                    }
                }
                else if (can == 2 & UtilParam.can_qty > 2)
                {
                    gb_can2_info.Text = "CAN2信息(波特率:" + c_arb_baud + "kbps " + smp_arb;
                    if (filter)
                    {
                        gb_can2_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can2_info.Text += ",滤波未开启)";
                    }
                }
                else if (can == 3 & UtilParam.can_qty > 2)
                {
                    gb_can3_info.Text = "CAN3信息(波特率:" + c_arb_baud + "kbps " + smp_arb;
                    if (filter)
                    {
                        gb_can3_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can3_info.Text += ",滤波未开启)";
                    }
                }
            }

        }

        public void write_can_repeater_dir(string str)
        {
            lb_can_repeater_dir.Text = str;
        }
        public void write_can_repeater_dir_mode(string str)
        {
            lb_repeater_mode.Text = str;
        }

        public void stopBaud(int can)
        {
            if (UtilParam.is_canfd == 1)
            {
                if (can == 0)
                {
                    gb_can0_info.Text = "CAN0信息";
                }
                else if (can == 1 & UtilParam.can_qty != 1)
                {
                    gb_can1_info.Text = "CAN1信息";
                }
                else if (can == 2 & UtilParam.can_qty > 2)
                {
                    gb_can2_info.Text = "CAN2信息";
                }
                else if (can == 3 & UtilParam.can_qty > 2)
                {
                    gb_can3_info.Text = "CAN3信息";
                }
            }
            else
            {
                if (can == 0)
                {
                    gb_can0_info.Text = "CAN0信息";
                }
                else if (can == 1 & UtilParam.can_qty != 1)
                {
                    gb_can1_info.Text = "CAN1信息";
                }
                else if (can == 2 & UtilParam.can_qty > 2)
                {
                    gb_can2_info.Text = "CAN2信息";
                }
                else if (can == 3 & UtilParam.can_qty > 2)
                {
                    gb_can3_info.Text = "CAN3信息";
                }
            }

        }
      
        /// <summary>
        /// 包数据发送显示,仅需显示发送的内容
        /// </summary>
        public Data_show Tx_Init_show(byte[] frame, int len)
        {
            // Builds the Tx grid row from an outgoing frame. In frame[1] the low 7 bits are the
            // data length and bit 7 is the low channel bit. frame[2] holds the remote and extended
            // flags, BRS in bit 0 and the high channel bits in bits 3-4. frame[3] bit 7 is the
            // CANFD flag, frame[3..6] is the ID high byte first, and the data starts at frame[7].
            // The shared tx_data_show field is filled and a copy is returned, so later calls do
            // not change rows already queued. id and time_s are left for Tx_list_show to set.
            Data_show data_show_r = new Data_show();
            byte l_can = (byte)(frame[1] & 0x7f);
            // Same channel rule as the receive path. Results above 3 keep the "CAN0" label.
            byte chl = (byte)(((frame[1] >> 7) & 0x01) + ((frame[2] >> 2) & 0x06));//计算数据通道
            tx_data_show.chl = "CAN0";

            if (chl == 1)
            {
                tx_data_show.chl = "CAN1";
            }
            else if (chl == 2)
            {
                tx_data_show.chl = "CAN2";
            }
            else if (chl == 3)
            {
                tx_data_show.chl = "CAN3";
            }
            tx_data_show.z_type = "数据帧";
            if ((frame[2] & UtilParam.CAN_FT_REMOTE) == UtilParam.CAN_FT_REMOTE)//远程帧
            {
                tx_data_show.z_type = "远程帧";
            }
            tx_data_show.z_stype = "标准帧";
            tx_data_show.z_id = "0x";
            // An extended ID shows eight hex digits. A standard ID shows only the four taken from
            // frame[5] and frame[6].
            if ((frame[2] & UtilParam.CAN_FF_EXTENDED) == UtilParam.CAN_FF_EXTENDED)//扩展帧
            {
                tx_data_show.z_stype = "扩展帧";
                tx_data_show.z_id += UtilParam.str_table[(((frame[3]&0x7f) & 0xf0) >> 4)].ToString();
                tx_data_show.z_id += UtilParam.str_table[(frame[3] & 0x0f)].ToString();
                tx_data_show.z_id += UtilParam.str_table[(((frame[4]) & 0xf0) >> 4)].ToString();
                tx_data_show.z_id += UtilParam.str_table[(frame[4] & 0x0f)].ToString();
            }
            tx_data_show.brs = (byte)(frame[2] & 0x01);
            tx_data_show.can_type = "CAN";
            if ((frame[3] & 0x80) == 0x80)
            {
                tx_data_show.can_type = "CANFD";
                if (tx_data_show.brs == 1)
                {
                    tx_data_show.can_type = "CANFD加速";
                }  
            }
            // frame[3..6] = 0x80 0x12 0x34 0x56 is a CANFD frame with ID 0x00123456, which is
            // 1193046.
            tx_data_show.z_id_dec = (((uint)(frame[3] & 0x7f) << 24) + ((uint)(frame[4]) << 16) + ((uint)(frame[5]) << 8) + ((uint)(frame[6])));
            // Seeds the ID counter that Tx_list_show advances for multi-frame sends.
            UtilParam.can_id_increment = tx_data_show.z_id_dec;//自增需要

            tx_data_show.z_id += UtilParam.str_table[((frame[5] & 0xf0) >> 4)].ToString();
            tx_data_show.z_id += UtilParam.str_table[(frame[5] & 0x0f)].ToString();
            tx_data_show.z_id += UtilParam.str_table[((frame[6] & 0xf0) >> 4)].ToString();
            tx_data_show.z_id += UtilParam.str_table[(frame[6] & 0x0f)].ToString();

            tx_data_show.data_str = "";
            ulong itemp = 0;
            // Seeds the data counter from up to the first 8 data bytes, first byte least
            // significant: data 01 02 gives 0x0201.
            UtilParam.data_increment = 0;
            for (int i = 0; i < l_can; i++)
            {
                tx_data_show.data_str += UtilParam.str_table[(frame[7 + i] >> 4) & 0x0f].ToString();
                tx_data_show.data_str += UtilParam.str_table[(frame[7 + i]) & 0x0f].ToString();
                tx_data_show.data_str += " ";
                if (i < 8)
                {
                    itemp = frame[7 + i];
                    UtilParam.data_increment += (itemp << (i * 8));
                }
            }
            

            tx_data_show.len =""+ l_can;
            tx_data_show.direction = "Tx";
            data_show_r.id = tx_data_show.id;
            data_show_r.chl = tx_data_show.chl;
            data_show_r.z_id = tx_data_show.z_id;
            data_show_r.z_type = tx_data_show.z_type;
            data_show_r.z_stype = tx_data_show.z_stype;
            data_show_r.can_type = tx_data_show.can_type;
            data_show_r.direction = tx_data_show.direction;
            data_show_r.len = tx_data_show.len;
            data_show_r.data_str = tx_data_show.data_str;
            data_show_r.z_id_dec = tx_data_show.z_id_dec;
            return data_show_r;
        }
        
        /// <summary>
        /// 输入数据列表
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public byte Tx_list_show(byte[] frame, int len)
        {
            // Queues a Tx row for the grid. Group sends decode every frame. Single sends reuse the
            // template from the last Tx_Init_show and apply the auto-increments when more than one
            // frame is requested. Returns 1 when the row is queued and 0 when the show queue is
            // full.
            int i = 0;
            Data_show tx_data_show_ = new Data_show();
            
            if (UtilParam.send_group_enable_flag == 1)
            {
                tx_data_show_ = this.Tx_Init_show(frame, len);

            }
            else
            {
                tx_data_show_.id = tx_data_show.id;
                tx_data_show_.chl = tx_data_show.chl;
                tx_data_show_.z_id = tx_data_show.z_id;
                tx_data_show_.z_type = tx_data_show.z_type;
                tx_data_show_.z_stype = tx_data_show.z_stype;
                tx_data_show_.can_type = tx_data_show.can_type;
                tx_data_show_.direction = tx_data_show.direction;
                tx_data_show_.len = tx_data_show.len;
                tx_data_show_.data_str = tx_data_show.data_str;
                tx_data_show_.z_id_dec = tx_data_show.z_id_dec;
                if(UtilParam.SEND_CNT_TOTAL != 1)//单帧不用处理
                {
                    if (UtilParam.data_is_auto_increment)
                    {
                        tx_data_show_.data_str = "";
                        for (i = 0; i < Convert.ToInt32(tx_data_show.len); i++)
                        {
                            if (i < 8)
                            {
                                // Writes the counter back into the caller's frame, first byte
                                // least significant. Bytes from index 8 onwards are left as they
                                // are.
                                frame[7 + i] = (byte)(UtilParam.data_increment >> (i * 8));
                                tx_data_show_.data_str += UtilParam.str_table[(frame[7 + i] >> 4) & 0x0f].ToString();
                                tx_data_show_.data_str += UtilParam.str_table[(frame[7 + i]) & 0x0f].ToString();
                                tx_data_show_.data_str += " ";
                            }
                            else
                            {
                                tx_data_show_.data_str += UtilParam.str_table[(frame[7 + i] >> 4) & 0x0f].ToString();
                                tx_data_show_.data_str += UtilParam.str_table[(frame[7 + i]) & 0x0f].ToString();
                                tx_data_show_.data_str += " ";
                            }
                        }

                        // The counter advances after it has been written, so the first frame
                        // carries the seed value.
                        UtilParam.data_increment++;
                    }
                    if (UtilParam.id_is_auto_increment)
                    {
                        // OR keeps the CANFD flag in bit 7 of frame[3].
                        frame[3] = (byte)((UtilParam.can_id_increment >> 24) | (frame[3] & 0x80u));
                        frame[4] = (byte)(UtilParam.can_id_increment >> 16);
                        frame[5] = (byte)(UtilParam.can_id_increment >> 8);
                        frame[6] = (byte)(UtilParam.can_id_increment);
                        tx_data_show_.z_id_dec = UtilParam.can_id_increment;
                        UtilParam.can_id_increment++;

                        tx_data_show_.z_id = "0x";
                        if ((frame[2] & UtilParam.CAN_FF_EXTENDED) == UtilParam.CAN_FF_EXTENDED)//扩展帧
                        {
                            // The wrap is checked after the increment. Past 0x1FFFFFFF (29 bits)
                            // for extended or 0x7FF (11 bits) for standard, the next frame
                            // restarts at 0.
                            if (UtilParam.can_id_increment > 0x1FFFFFFF)
                            {
                                UtilParam.can_id_increment = 0;
                                
                                
                            }
                            tx_data_show_.z_id += UtilParam.str_table[(((frame[3] & 0x7f) & 0xf0) >> 4)].ToString();
                            tx_data_show_.z_id += UtilParam.str_table[(frame[3] & 0x0f)].ToString();
                            tx_data_show_.z_id += UtilParam.str_table[(((frame[4]) & 0xf0) >> 4)].ToString();
                            tx_data_show_.z_id += UtilParam.str_table[(frame[4] & 0x0f)].ToString();
                        }
                        else
                        {
                            if (UtilParam.can_id_increment > 0x7FF)
                            {
                                UtilParam.can_id_increment = 0;
                            }
                        }
                        tx_data_show_.z_id += UtilParam.str_table[((frame[5] & 0xf0) >> 4)].ToString();
                        tx_data_show_.z_id += UtilParam.str_table[(frame[5] & 0x0f)].ToString();
                        tx_data_show_.z_id += UtilParam.str_table[((frame[6] & 0xf0) >> 4)].ToString();
                        tx_data_show_.z_id += UtilParam.str_table[(frame[6] & 0x0f)].ToString();
                    }
                }

                
            }
            tx_data_show_.id = ""+UtilParam.can_num_total;
            tx_data_show_.time_s = Util.getTime();

            // A full show queue drops the row, and none of the counters below advance.
            if (ringbuffer_list_show.EnQueue(tx_data_show_) != 0)
            {
                MessageBox.Show("list_show full");
                return 0;
            }
            UtilParam.can_num_total++;
            
            UtilParam.can_send_total++;
            // Rows reach the CSV writer only while real-time saving is on.
            if (UtilParam.is_rtime_use)
            {
                ringBuffer_C_List.Enqueue(tx_data_show_);
            }
            
            return 1;



        }

        public void clearBufSer()
        {
            try
            {

                // Reads exactly the bytes already waiting, so pending input is discarded without
                // waiting for more.
                int t = serial_.BytesToRead;
                byte[] l_t = new byte[t];
                serial_.Read(l_t, 0, t);
            }
            catch (Exception)
            {
            }
        }
        

        public void stop_send_by_repeater_set()
        {
            // Senders are stopped only when the local repeater tag is non-zero.
            if (UtilParam.repeater_tag_local == 0)
            {
                return;
            }
            if (send_Data_Frm != null)
            {
                send_Data_Frm.stop_m();
                send_Data_Frm.set_stop_by_repeater();
            }
            if (send_Group_Frm != null)
            {
                send_Group_Frm.stop_m();
                send_Group_Frm.set_stop_by_repeater();
            }
        }

        /// <summary>
        /// 检测时间
        /// </summary>
        public void check_timeout()
        {
            try
            {
                // Spins until init_t + 4, counting seconds since 1970 in local time, then clears
                // send_work. Returns at once when send_work is 0.
                System.DateTime time = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                long timed;
                int send_timeout = 4;
                if (send_work != 0)
                {
                    while (true)
                    {
                        timed = (long)(DateTime.Now - time).TotalSeconds;
                        if (timed > init_t + send_timeout)
                        {
                            send_work = 0;
                            if (check_send_timeout.IsAlive)
                            {
                                check_send_timeout.Abort();
                            }
                            if (check_send_timeout != null)
                            {
                                check_send_timeout.Abort();
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="send_data">发送数据</param>
        /// <param name="send_pg_cnt">发送长度</param>
        /// <returns></returns>
        public int send_data(byte[] send_data,int send_pg_cnt)
        {
            try
            {
                // Returns 1 when the write fails, including a write timeout of 100 ms, and 0
                // otherwise.
                serial_.Write(send_data, 0, send_pg_cnt);
            }
            catch (Exception)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// 数据写入文件（csv）
        /// </summary>
        public void writeCsvRTimeData(Data_show datac_Show)
        {
            // Appends one row to the real-time CSV. A new file is opened first when none is open
            // (save_row 0) or the current one has passed 1,100,000 rows. The file is written in
            // GB2312.
            try
            {
                if (datac_Show == null)
                {
                    err_write++;
                    return;
                }
                if (cb_rtime_save_file.Checked) //实时保存
                {
                    if (UtilParam.real_time_addr.Equals(""))
                    {
                        return;
                    }
                    if (ShowDgvSet.show_id_f == 1)
                    {
                        // This changes the passed object, so later users of it see the decimal ID.
                        datac_Show.z_id = "" + datac_Show.z_id_dec;
                    }
                    if (save_row == 0 || save_row > 1100000)
                    {
                        if (sr != null)
                        {
                            sr.Close();
                        }
                        if (fs != null)
                        {
                            fs.Close();
                        }
                        string title = "序号,时间标识,源通道,帧ID,帧类型,帧格式,CAN类型,方向,长度,数据";
                        // The counter keeps file names apart when two files are created within the
                        // same time stamp.
                        real_file_url = UtilParam.real_time_addr + "\\export_file" + Util.getTimeFile() + "_" + (cnt_file_save_create++) + ".csv";
                        fs = new FileStream(real_file_url, FileMode.Create, FileAccess.Write);
                        sr = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                        sr.WriteLine(title);
                        save_row = 0;
                        save_data_s_list.Clear();
                    }

                    string stradds = datac_Show.id + "," + datac_Show.time_s + "," + datac_Show.chl + "," + datac_Show.z_id + "," + datac_Show.z_type + ","
                                    + datac_Show.z_stype + "," + datac_Show.can_type + "," + datac_Show.direction + "," + datac_Show.len + "," + datac_Show.data_str;

                    sr.WriteLine(stradds);
                    save_row++;
                }
            }
            catch (Exception ex)//如果报错了关闭上一个文件，创建下一个文件
            {
                // Only a file held by another process, matched by HRESULT or by the message text,
                // makes the writer open a new file. The row that failed is not written again.
                // Other errors are only logged.
                if (-2147024864 == ex.HResult || ex.Message.IndexOf("正由另一进程使用") != -1)
                {
                    if (sr != null)
                    {
                        sr.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    string title = "序号,时间标识,源通道,帧ID,帧类型,帧格式,CAN类型,方向,长度,数据";
                    real_file_url = UtilParam.real_time_addr + "\\export_file" + Util.getTimeFile() + "_" + (cnt_file_save_create++) + ".csv";
                    fs = new FileStream(real_file_url, FileMode.Create, FileAccess.Write);
                    sr = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                    sr.WriteLine(title);
                    save_row = 0;
                    save_data_s_list.Clear();
                }

                debug_Frm.show_debug_datac("writeCsvRTimeData>写入实时文件异常" + ex.Message, 1);
            }
        }




        /// <summary>
        /// 获取设备信息
        /// </summary>
        public Info getReadDevByUart(bool give_val)
        {
            //设备信息
            Info info = new Info();
            // Reads the device configuration in 512-byte pages over serial and, when give_val is
            // true, merges it into dEV_S. The receive thread must already be running, because it
            // parses the replies and raises the cfg_recv_data_flag this method waits on.
            byte[] reb1 = dEV_S.dEV_CFG_UNION.para.Serialize();

            int curt = (int)Math.Ceiling(reb1.Length / (double)512);
            curt--;
            if (curt < 0)
            {
                curt = 0;
            }

            pointc = 0;
            
            byte[] buffer = new byte[4];
            byte[] buffer_t = new byte[4];

            // reb2 holds up to four 512-byte pages.
            byte[] reb2 = new byte[2048];
            // The page count depends on the channel count, not the serialized size: 1 or 2
            // channels read 1 page, 4 read 2 pages and 8 read 4 pages.
            if(UtilParam.can_qty == 1|| UtilParam.can_qty == 2)
            {
                curt = 0;
            }
            if (UtilParam.can_qty == 4)
            {
                curt = 1;
            }
            if (UtilParam.can_qty == 8)
            {
                curt = 3;
            }
            for (int t = 0; t < curt + 1; t++)
            {

                // BitConverter is little-endian on this platform, so taking [1] and then [0] sends
                // the page index high byte first: page 1 goes out as 00 01.
                buffer_t = BitConverter.GetBytes(t);
                buffer[0] = buffer_t[1];
                buffer[1] = buffer_t[0];
                buffer[2] = 0;
                buffer[3] = 0;

                //给设备发工作命令
                try
                {
                    // 11-byte read command framed by 0x49 0x3B and 0x45 0x2E. Byte 2 is 0 for
                    // read, where writeDevByUart sends 1.
                    byte[] sendbf = { UtilParam.CFG_H1, UtilParam.CFG_H2, 0x00, buffer[0], buffer[1], 0X01, 0X00, 0X00, 0X00, UtilParam.CFG_E1, UtilParam.CFG_E2 };
                    // Cleared before the command is written, so a reply to an earlier command is
                    // not taken as this one.
                    UtilParam.cfg_recv_data_flag = 0;
                    if (!serial_.IsOpen)
                    {
                        serial_.Open();
                    }
                    if (serial_.IsOpen)
                    {
                        serial_.Write(sendbf, 0, sendbf.Length);
                    }

                    int i = 0;
                    // Waits at most 1000 polls of Util.delayMs(1) for the reply flag.
                    while (true)
                    {
                        if (UtilParam.cfg_recv_data_flag == 1)
                        {
                            break;
                        }
                        i++;
                        if (i >= 1000)
                        {
                            break;
                        }
                        Util.delayMs(1);
                    }
                    //计算
                    if (UtilParam.cfg_recv_data_flag == 0 || UtilParam.cfg_recv_data_len != UtilParam.CFG_DATA_FRAME_LEN)
                    {
                        info.txt_tm = "打开设备失败!";
                        info.color = Color.Red;
                        info.iscomplete = false;
                        return info;
                    }
                    //读取数据
                    byte[] rebuffer = new byte[UtilParam.cfg_recv_data_len - 11 - 10];
                    for (int j = 0; j < UtilParam.cfg_recv_data_len - 11 - 10; j++)
                    {
                        rebuffer[j] = UtilParam.cfg_recv_data[j + 7];
                    }

                    for (int i1 = 0; i1 < rebuffer.Length; i1++)
                    {
                        reb2[pointc++] = rebuffer[i1];
                    }
                }
                catch (Exception)
                {
                    info.txt_tm = "打开设备失败!  ";
                    info.color = Color.Red;
                    info.iscomplete = false;
                    return info;
                }
            }
            // With give_val false the method only checks that the device answers; dEV_S is not
            // touched.
            if (!give_val) {
                    return info;
            }
            try
            {
                dEV_S.dEV_CFG_UNION.para = dEV_S.dEV_CFG_UNION.para.Deserialize(reb2);
                dEV_S.dEV_CFG_UNION.para.can0.filter = new CAN_filter[UtilParam.FILTER_NUM];
                dEV_S.dEV_CFG_UNION.para.can1.filter = new CAN_filter[UtilParam.FILTER_NUM];
                dEV_S.dEV_CFG_UNION.para.can2.filter = new CAN_filter[UtilParam.FILTER_NUM];
                dEV_S.dEV_CFG_UNION.para.can3.filter = new CAN_filter[UtilParam.FILTER_NUM];
                //数据交换
                dEV_S.dEV_CFG_UNION.para.can0 = dEV_S_local.dEV_CFG_UNION.para.can0;
                dEV_S.dEV_CFG_UNION.para.can1 = dEV_S_local.dEV_CFG_UNION.para.can1;
                dEV_S.dEV_CFG_UNION.para.can2 = dEV_S_local.dEV_CFG_UNION.para.can2;
                dEV_S.dEV_CFG_UNION.para.can3 = dEV_S_local.dEV_CFG_UNION.para.can3;
                dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
                dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
                dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 0;
                dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 0;
                info.txt_tm = "读取完成!";
                info.color = Color.Green;
                info.iscomplete = true;
                return info;
            }
            catch (Exception)
            {
                info.txt_tm = "转换异常!";
                info.color = Color.Red;
                info.iscomplete = false;
                return info;
            }
        }


        /// <summary>
        /// 写入设备信息返回写入状态
        /// </summary>
        public Info writeDevByUart(string portName)
        {
            // Writes the dEV_S parameters to the device in 533-byte pages and waits for a reply
            // after each one. info.iscomplete is true only once the last page gets a reply. The
            // first timeout stops the write and returns failure. Only the arrival of a reply is
            // checked, not its content.
            Info info = new Info();

            byte[] reb2 = dEV_S.dEV_CFG_UNION.para.Serialize();


            int curt = (int)Math.Ceiling(reb2.Length / (double)512);
            if (curt < 0)
            {
                curt = 0;
            }

            byte[] buffer = new byte[4];
            byte[] buffer_t = new byte[4];

            // The datap field is the fixed pair 0x20 0x00 on every page.
            buffer[0] = 0x20;
            buffer[1] = 0x00;
            //组装CAN设备参数发送命令和数据

            
            try
            {

                int i = 0, j = 0, cnt = 0, data_index = 0;
                byte[] t_b_va;
                int k = 0, l = 0;
                byte[] s_arr;
                if (UtilParam.can_qty == 1 || UtilParam.can_qty == 2)
                {
                    curt = 0;
                }
                if (UtilParam.can_qty == 4)
                {
                    curt = 1;
                }
                // Eight-channel devices are written in 3 pages.
                if (UtilParam.can_qty == 8)
                {
                    curt = 2;
                }
                for (cnt = 0; cnt < curt + 1; cnt++)
                {
                    i = 0;
                    t_b_va = FormatConvert.intToBytes(cnt);
                    
                    buffer_t[0] = t_b_va[1];
                    buffer_t[1] = t_b_va[0];

                    byte[] sendbf = new byte[UtilParam.CFG_DATA_FRAME_LEN];

                    //帧头
                    sendbf[i++] = UtilParam.CFG_H1;
                    sendbf[i++] = UtilParam.CFG_H2;
                    //写
                    sendbf[i++] = 0x01;
                    //offset
                    sendbf[i++] = buffer_t[0];
                    //offset
                    sendbf[i++] = buffer_t[1];
                    //datap
                    sendbf[i++] = buffer[0];
                    sendbf[i++] = buffer[1];
                    //datan
                    for (j = 0; j < 512; j++)
                    {
                        // Page bytes beyond the end of the serialized data are filled with zeros.
                        if (data_index >= reb2.Length)
                        {
                            sendbf[i++] = 0x00;
                        }
                        else
                        {
                            sendbf[i++] = reb2[data_index++];
                        }
                    }

                    // Ten reserved zero bytes follow the data. The CRC then covers the first 7 +
                    // 512 + 10 = 529 bytes, and the CRC and tail bring the page to 533.
                    for (k = 0; k < 10; k++)
                    {
                        sendbf[i++] = 0x00;
                    }

                    byte[] ck_arr_t = new byte[i];
                    for (l = 0; l < i; l++)
                    {
                        ck_arr_t[l] = sendbf[l];
                    }
                    s_arr = CRC.CRC16(ck_arr_t);
                    sendbf[i++] = s_arr[0];
                    sendbf[i++] = s_arr[1];

                    //帧尾
                    sendbf[i++] = UtilParam.CFG_E1;
                    sendbf[i++] = UtilParam.CFG_E2;
                    // Cleared just before the write, so a reply that came earlier does not count
                    // for this page.
                    UtilParam.cfg_recv_data_flag = 0;
                    serial_.Write(sendbf, 0, sendbf.Length);
                

                //接收反馈
               
                    int nj = 0;
                    while (true)
                    {
                        if (UtilParam.cfg_recv_data_flag == 1)
                        {
                            break;
                        }
                        nj++;
                        // Waits at most 600 polls of Util.delayMs(1).
                        if (nj >= 600)//超时
                        {
                            break;
                        }
                        Util.delayMs(1);
                    }
                    //判断写命令是否成功

                    if (UtilParam.cfg_recv_data_flag == 0)
                    {
                        // info is filled through Invoke on the UI thread. Invoke blocks until the
                        // delegate has run, so info is already set when it is returned.
                        this.Invoke(new Action(() =>
                        {
                            try
                            {
                                info.txt_tm = "超时";
                                info.color = Color.Red;
                                info.iscomplete = false;
                            }
                            catch (Exception)
                            {
                            }

                        }));
                        return info;
                    }
                    else
                    {
                        if (cnt == curt)
                        {
                            this.Invoke(new Action(() =>
                            {
                                info.txt_tm = "已生效到设备";
                                info.color = Color.Green;
                                info.iscomplete = true;
                            }));
                            return info;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(serial_);
                this.Invoke(new Action(() =>
                {
                    info.txt_tm = "写入异常!" + ex.Message;
                    info.color = Color.Red;
                    info.iscomplete = false;

                }));

                return info;
            }
            return info;
        }



        /// <summary>
        /// 打开设备
        /// </summary>
        public Info reset_c(int model)
        {
            // Builds the 19-byte command 0x32: head 49 3B, the command byte, five flag bytes
            // chosen by model, nine zero bytes and the tail 45 2E (2 + 1 + 5 + 9 + 2 = 19). model
            // must be 0 to 5 for the frame to keep this layout. The method always returns null.
            try
            {
                int i = 0;
                byte[] sendbf = new byte[19];
                //帧头
                sendbf[i++] = UtilParam.CFG_H1;
                sendbf[i++] = UtilParam.CFG_H2;
                sendbf[i++] = 0x32;
                if (model == 0)
                {
                    sendbf[i++] = 0x01;
                    sendbf[i++] = 0x01;
                    sendbf[i++] = 0x01;
                    sendbf[i++] = 0x01;
                    sendbf[i++] = 0x01;
                }
                else if(model == 1)
                {
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x01;
                    sendbf[i++] = 0x01;
                    sendbf[i++] = 0x01;
                    sendbf[i++] = 0x01;
                }
                else if (model == 2)
                {
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x01;
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x00;
                }
                else if (model == 3)
                {
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x01;
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x00;
                }
                else if (model == 4)
                {
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x01;
                    sendbf[i++] = 0x00;
                }
                else if (model == 5)
                {
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x00;
                    sendbf[i++] = 0x01;
                }
                //no
                sendbf[i++] = 0x00;
                sendbf[i++] = 0x00;
                sendbf[i++] = 0x00;
                sendbf[i++] = 0x00;
                sendbf[i++] = 0x00;
                sendbf[i++] = 0x00;
                sendbf[i++] = 0x00;
                sendbf[i++] = 0x00;
                sendbf[i++] = 0x00;

                //帧尾
                sendbf[i++] = UtilParam.CFG_E1;
                sendbf[i++] = UtilParam.CFG_E2;
                // The flag is held only for the length of the write, so the receive thread does
                // not push queued CAN sends into the port in the middle of this command.
                UtilParam.enable_flag_send_prio = 1;
                serial_.Write(sendbf, 0, sendbf.Length);
                UtilParam.enable_flag_send_prio = 0;
                return null;
            }
            catch (Exception ex)
            {
                debug_Frm.show_debug_datac("form1>reset_c:ex" + ex.Message, 1);
                UtilParam.enable_flag_send_prio = 0;
                return null;
            }
        }

        /// <summary>
        /// 固件升级窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void upg_close(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// USB固件升级窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsm_upg_Click(object sender, EventArgs e)
        {
            
        }
        public void set_lcon_use_old()
        {
            UtilParam.is_lcon_use = UtilParam.is_lcon_use_old;
            if (dev_Manage_Frm != null)
            {
                dev_Manage_Frm.open_con_port(UtilParam.cur_uart, 1);
            }
        }
        /// <summary>
        /// 波特率探测窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsm_baud_test_Click(object sender, EventArgs e)
        {
            // CAN0 and CAN1 firing flags are cleared before the detection dialog opens.
            UtilParam.is_firing_can0 = 0;
            UtilParam.is_firing_can1 = 0;
            if (UtilParam.cur_uart.Trim().Equals(""))
            {
                MessageBox.Show("请先进行设备连接！");
                return;
            }
            Baud_test_frm baud_Test_Frm = new Baud_test_frm(this);
            baud_Test_Frm.ShowDialog();
            
            
        }

        public void open_con_port(string portname)
        {
            if (UtilParam.is_con_serial)
            {
                dev_Manage_Frm.open_con_port(portname, 0);
            }
        }
        /// <summary>
        /// 设备管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_dev_manage_Click(object sender, EventArgs e)
        {
            try
            {
                if (dev_Manage_Frm == null)
                {
                    dev_Manage_Frm = new Dev_manage_frm(this);
                }
                else
                {
                    // Hide then Show brings an existing window to the front. It is placed beside
                    // the main form only the first time.
                    dev_Manage_Frm.Hide();
                }

                dev_Manage_Frm.Show();
                int x = this.Location.X;
                int y = this.Location.Y;
                if (is_show_dev_m_first)
                {
                    dev_Manage_Frm.setPosFrm(x, y);
                }
                is_show_dev_m_first = false;
            }
            catch (Exception)
            {
                MessageBox.Show("打开失败");
            }
        }
        /// <summary>
        /// 发送窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_send_data_Click(object sender, EventArgs e)
        {
            try
            {
                if (UtilParam.is_con_serial)
                {
                    if (send_Data_Frm == null || send_Data_Frm.IsDisposed)
                    {
                        send_Data_Frm = new Send_data_frm(this);
                        send_Data_Frm.Show();
                    }
                    else
                    {
                        send_Data_Frm.Hide();
                        send_Data_Frm.Show();
                    }

                    // Single and group sending do not run together: opening the single-send window
                    // closes the group window and unticks its box.
                    if(send_Group_Frm!=null)
                    {
                        cb_group_send.Checked = false;
                        send_Group_Frm.Close();
                    }
                    UtilParam.send_group_start = 0;
                }
                else
                {
                    if (!serial_.IsOpen)
                    {
                        MessageBox.Show("请先连接设备!");
                        return;
                    }
                    // The port is open but the connected flag is not set. The flag is set and the
                    // method runs once more.
                    UtilParam.is_con_serial = true;
                    btn_send_data_Click(null, null);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 显示设置界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsm_show_set_Click(object sender, EventArgs e)
        {
            
            if (show_data_set_frm == null)
            {
                show_data_set_frm = new Show_data_set_frm(this);
            }

            show_data_set_frm.set_init_param();
            show_data_set_frm.ShowDialog();
        }
        /// <summary>
        /// 清空增量数据
        /// </summary>
        public void clearDGV()
        {
            // Resets the counters and the grid. When logging is on, a new file is started with
            // save_row at 1, because writeCsvRTimeData opens another file whenever it finds 0.
            UtilParam.can_num_total = 0;
            data_num_send = 0;
            cnt_file_save_create = 0;

            add_dgv_default_row();
            dgv_data_info.ClearSelection();
            count_index = 0;
            if (cb_rtime_save_file.Checked)
            {
                string title = "序号,时间标识,源通道,帧ID,帧类型,帧格式,CAN类型,方向,长度,数据";
                if (sr != null)
                {
                    sr.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
                real_file_url = UtilParam.real_time_addr + "\\export_file" + Util.getTimeFile() + "_" + (cnt_file_save_create++) + ".csv";
                fs = new FileStream(real_file_url, FileMode.Create, FileAccess.Write);
                sr = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                sr.WriteLine(title);
                save_row = 1;
            }
            save_data_s_list.Clear();
            cnt_real_head = 0;
            cnt_real_head_c = 0;
            UtilParam.rev_err_cnt = 0;
            data_show_best_list.Clear();
            data_show_best_qty = 0;
            cnt_head_1 = 0;
            Debug_util.rev_rel_len = 0;
            Debug_util.rev_len = 0;
            can_total_num = 0;
            UtilParam.can_send_total = 0;
            max_data_len = 0;
        }
        private void btn_clear_Click(object sender, EventArgs e)
        {
            clearDGV();
        }



        /// <summary>
        /// 自动滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void data_cnt_auto_scroll_CheckedChanged(object sender, EventArgs e)
        {
            if (data_cnt_auto_scroll.Checked)
            {
                is_auto_scroll = true;
            }
            else
            {
                is_auto_scroll = false;
            }
        }



        /// <summary>
        /// 双击单元格查看详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_data_info_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dgv_data_info.SelectedRows)
                {
                    int selectedrowindex = row.Index;      //取选中行索引

                    // Column 9 is the data column. A blank row has a null value, which throws and
                    // is swallowed, so nothing opens.
                    string content = dgv_data_info.Rows[selectedrowindex].Cells[9].Value.ToString();

                    Data_desc_frm provisioning_list_frm = new Data_desc_frm(content);
                    provisioning_list_frm.ShowDialog();
                }
            }
            catch (Exception)
            {
            }

        }

        private void tsm_lang_sim_cn_Click(object sender, EventArgs e)
        {
            tsm_lang_sim_cn.Text = "✔ 简体中文(Chinese-Simplified)";
            tsm_lang_en.Text = "     English";
            Lang_Param_Common.cal_tm_01 = "请输入内容";
            Lang_Param_Common.cal_tm_02 = "点击计算*";
            UtilParam.lang_user = "0";
        }

        private void tsm_lang_en_Click(object sender, EventArgs e)
        {
            tsm_lang_sim_cn.Text = "     简体中文(Chinese-Simplified)";
            tsm_lang_en.Text = "✔ English";
            Lang_Param_Common.cal_tm_01 = "Please enter content.";
            Lang_Param_Common.cal_tm_02 = "Click to calculate*";
            UtilParam.lang_user = "1";
        }


        /// <summary>
        /// 导出excel
        /// </summary>
        /// <param name="dgv"></param>
        public void DataGridViewToExcel(DataGridView dgv)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Execl files (*.csv)|*.csv";
            dialog.FilterIndex = 0;
            dialog.RestoreDirectory = true;
            dialog.CreatePrompt = true;
            dialog.Title = "保存为csv文件";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Stream myStream = dialog.OpenFile();
                // GetEncoding(0) is the system's default ANSI code page. Only the rows bound to
                // the grid are exported, blank rows included.
                StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));
                string str = "";

                try
                {
                    for (int i = 0; i < dgv.ColumnCount; i++)
                    {
                        if (i > 0)
                        {
                            str += ",";
                        }
                        str += dgv.Columns[i].HeaderText;
                    }
                    sw.WriteLine(str);

                    for (int j = 0; j < dgv.Rows.Count; j++)
                    {
                        string rowStr = "";
                        for (int k = 0; k < dgv.Columns.Count; k++)
                        {
                            if (k > 0)
                            {
                                rowStr += ",";
                            }
                            if (dgv.Rows[j].Cells[k].Value == null)
                                rowStr += "";
                            else if (dgv.Rows[j].Cells[k].Value.ToString().Contains(","))
                            {
                                rowStr += "\"" + dgv.Rows[j].Cells[k].Value.ToString().Trim() + "\"";
                            }
                            else
                            {
                                rowStr += dgv.Rows[j].Cells[k].Value.ToString().Trim() + "\t";
                            }
                        }
                        sw.WriteLine(rowStr);
                    }
                    sw.Close();
                    myStream.Close();
                    MessageBox.Show("导出表格成功！");
                }
                catch (Exception)
                {
                    MessageBox.Show("导出表格失败！");
                }
                finally
                {
                    sw.Close();
                    myStream.Close();
                }
            }
        }

        private void btn_save_data_Click(object sender, EventArgs e)
        {
            DataGridViewToExcel(dgv_data_info);
        }
        /// <summary>
        /// 延时函数
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public double delayMs(double time)
        {
            // time is compared with TotalMilliseconds, so it counts milliseconds. The wait is a
            // busy spin that holds the calling thread. It returns the real elapsed time, which is
            // at least time.
            Stopwatch myStopwatch = new Stopwatch();
            myStopwatch.Start();
            while (myStopwatch.Elapsed.TotalMilliseconds < time)
            {

            }
            myStopwatch.Stop();

            return myStopwatch.Elapsed.TotalMilliseconds;
        }

 
        /// <summary>
        /// 测试debug窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_test_Click(object sender, EventArgs e)
        {
            debug_Frm.Show();
        }

        /// <summary>
        /// 连接
        /// </summary>
        public void open_rev()
        {
            lb_status.Text = "";
        }
        /// <summary>
        /// 断开
        /// </summary>
        public void close_rev()
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        public void clearStatus()
        {
            UtilParam.is_dev_open = 0;
            can0_status.Text = "";
            can1_status.Text = "";
            can2_status.Text = "";
            can3_status.Text = "";
        }
        public void clearSendDatas()
        {
            ringBuffer_Send.Clear();
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the sender settings, the two settings files and the device parameters, sends
            // reset_c(0), then kills the process. Kill ends the process at once without later
            // events or finalizers, so everything that must be saved has to happen before it.
            if (send_Data_Frm != null)
            {
                send_Data_Frm.stop_m();
                Util.delayMs(30);
                send_Data_Frm.save_t();
            }

            //======storefile
            if (send_Group_Frm != null)
            {
                send_Group_Frm.save_t();
                Util.delayMs(30);
                send_Group_Frm.save_t();
            }

            string group_param = "";
            // Stops at the first null slot, so only the run of records from index 0 is saved. Each
            // record ends with its channel, then ",-", the format the constructor reads back.
            for (int i=0;i< Group_Send.group_Send_Datas.Length;i++)
            {
                if (Group_Send.group_Send_Datas[i] == null)
                {
                    break;
                }
                group_param += Group_Send.group_Send_Datas[i].delay_time + ",";
                group_param += Group_Send.group_Send_Datas[i].id_hex + ",";
                group_param += Group_Send.group_Send_Datas[i].tx_ft + ",";
                group_param += Group_Send.group_Send_Datas[i].tx_ff + ",";
                group_param += Group_Send.group_Send_Datas[i].data_hex + ",";
                group_param += Group_Send.group_Send_Datas[i].dlc + ",";
                group_param += Group_Send.group_Send_Datas[i].can_type + ",";
                group_param += Group_Send.group_Send_Datas[i].brs + ",";
                group_param += Group_Send.group_Send_Datas[i].chl + ",";
                group_param += "-";
            }

            try
            {
                // Values must not contain a line break; the reader splits each line at its first
                // colon.
                string str = "export_folder_url" + ":" + UtilParam.export_folder_url + "\n" +
                    "lang_user" + ":" + UtilParam.lang_user + "\n" +
                    "show_id_f" + ":" + ShowDgvSet.show_id_f + "\n" +
                    //发送数据
                    "chl" + ":" + Send_Data_E_all.chl + "\n" +
                    "type" + ":" + Send_Data_E_all.type + "\n" +
                    "stype" + ":" + Send_Data_E_all.stype + "\n" +
                    "can_type" + ":" + Send_Data_E_all.can_type + "\n" +
                    "id_hex" + ":" + Send_Data_E_all.id_hex + "\n" +
                    "data_hex" + ":" + Send_Data_E_all.data_hex + "\n" +
                    "send_qty" + ":" + Send_Data_E_all.send_qty + "\n" +
                    "cycle" + ":" + Send_Data_E_all.cycle + "\n" +
                    "id_increment" + ":" + Send_Data_E_all.id_increment.ToString() + "\n" +
                    "data_increment" + ":" + Send_Data_E_all.data_increment.ToString() + "\n" +
                    "brs" + ":" + Send_Data_E_all.brs + "\n" +
                    "send_type" + ":" + Send_Data_E_all.send_type + "\n" +
                    "send_dlc" + ":" + Send_Data_E_all.send_dlc + "\n" +
                    //组发送数据
                    "group_chl" + ":" + Send_Data_E_group_all.chl + "\n" +
                    "group_type" + ":" + Send_Data_E_group_all.type + "\n" +
                    "group_stype" + ":" + Send_Data_E_group_all.stype + "\n" +
                    "group_can_type" + ":" + Send_Data_E_group_all.can_type + "\n" +
                    "group_id_hex" + ":" + Send_Data_E_group_all.id_hex + "\n" +
                    "group_data_hex" + ":" + Send_Data_E_group_all.data_hex + "\n" +
                    "group_send_qty" + ":" + Send_Data_E_group_all.send_qty + "\n" +
                    "group_cycle" + ":" + Send_Data_E_group_all.cycle + "\n" +
                    "group_brs" + ":" + Send_Data_E_group_all.brs + "\n" +
                    "group_send_type" + ":" + Send_Data_E_group_all.send_type + "\n" +
                    "group_send_dlc" + ":" + Send_Data_E_group_all.send_dlc + "\n" +
                    //dgv显示数量
                    "dgv_show_num" + ":" + UtilParam.dgv_show_num + "\n" +
                    //是否ID合并
                    "COMBINE_ID_IS" + ":" + UtilParam.COMBINE_ID_IS.ToString() + "\n" +
                    //掉线重连
                    "is_lcon_use"   + ":" +UtilParam.is_lcon_use + "\n" +
                    //组发送数据
                    "group_param_all" + ":" + group_param+"\n" +

                    //实时保存地址
                    "real_time_addr" + ":" + UtilParam.real_time_addr;

                if (!Directory.Exists("C:\\dalvavik"))
                { // 判断配置文件是否存在

                    Directory.CreateDirectory("C:\\dalvavik");//目录不存在，创建目录
                }


                if (!File.Exists("C:\\dalvavik\\can_set_usbby4.txt"))
                { // 判断配置文件是否存在

                    FileStream fs = new FileStream("C:\\dalvavik\\can_set_usbby4.txt", FileMode.Create, FileAccess.Write);//配置文件不存在，创建配置文件
                    StreamWriter sw = new StreamWriter(fs);//初始化生成配置文件流
                    sw.Write(str);
                    sw.Close();
                    fs.Flush();//清空缓存区，确定没有问题
                    fs.Close();//定义文件流关闭
                }
                else
                {
                    FileStream fs = new FileStream("C:\\dalvavik\\can_set_usbby4.txt", FileMode.Create, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(str);
                    sw.Close();
                    fs.Close();
                }

                string str_add_1 = 
                    "repeater_mode_add_1" + ":" + UtilParam.repeater_mode + "\n" +
                    "old_repeater_byOffToOnlineTag_add_1" + ":" + UtilParam.old_repeater_byOffToOnlineTag + "\n" +
                    "repeater_tag_local_add_1" + ":" + UtilParam.repeater_tag_local;

                if (!File.Exists("C:\\dalvavik\\can_set_usbby4_add_1.txt"))
                { // 判断配置文件是否存在

                    FileStream fs = new FileStream("C:\\dalvavik\\can_set_usbby4_add_1.txt", FileMode.Create, FileAccess.Write);//配置文件不存在，创建配置文件
                    StreamWriter sw = new StreamWriter(fs);//初始化生成配置文件流
                    sw.Write(str_add_1);
                    sw.Close();
                    fs.Flush();//清空缓存区，确定没有问题
                    fs.Close();//定义文件流关闭
                }
                else
                {
                    FileStream fs = new FileStream("C:\\dalvavik\\can_set_usbby4_add_1.txt", FileMode.Create, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(str_add_1);
                    sw.Close();
                    fs.Close();
                }
            }
            catch (Exception) { /*不能在写日志了，会报错*/}

            try
            {
                // Saves dEV_S, while Form1_Load reads this file back into dEV_S_local.
                byte[] reb1 = dEV_S.dEV_CFG_UNION.para.Serialize();
                string str = FormatConvert.ByteToHexStr(reb1, reb1.Length);

                string param_ser_url = "C:\\dalvavik";
                if (!File.Exists(param_ser_url + "\\can_set_usbby4.dc"))
                { // 判断配置文件是否存在

                    FileStream fs = new FileStream(param_ser_url + "\\can_set_usbby4.dc", FileMode.Create, FileAccess.Write);//配置文件不存在，创建配置文件
                    StreamWriter sw = new StreamWriter(fs);//初始化生成配置文件流
                    sw.Write(str);
                    fs.Flush();//清空缓存区，确定没有问题
                    sw.Close();
                    fs.Close();//定义文件流关闭
                }
                else
                {
                    FileStream fs = new FileStream(param_ser_url + "\\can_set_usbby4.dc", FileMode.Create, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(str);
                    sw.Close();
                    fs.Close();
                }

            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
			if (serial_ != null)
            {
                reset_c(0);
            }
            // rev_thread is a foreground thread with an endless loop, so without Kill the process
            // would not end when the form closes.
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// 真正关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Process.GetCurrentProcess().Kill();
        }


        private void btn_pause_Click(object sender, EventArgs e)
        {
            try
            {
                threadss.Abort();
            }
            catch (Exception)
            {
            }

            ringBufferC.Clear();
        }

        /// <summary>
        /// 实时保存目录设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_save_real_time_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog FBD = new FolderBrowserDialog();
                FBD.SelectedPath = UtilParam.real_time_addr;
                FBD.Description = "请选择保存所在文件夹";
                if (FBD.ShowDialog() == DialogResult.OK)
                {


                    if (string.IsNullOrEmpty(FBD.SelectedPath))
                    {
                        cb_rtime_save_file.Checked = false;
                        System.Windows.Forms.MessageBox.Show(this, "文件夹路径不能为空", "提示");
                        return;
                    }

                    UtilParam.real_time_addr = FBD.SelectedPath;

                    string title = "序号,时间标识,源通道,帧ID,帧类型,帧格式,CAN类型,方向,长度,数据";
                    real_file_url = UtilParam.real_time_addr + "\\export_file" + Util.getTimeFile() + "_" + (cnt_file_save_create++) + ".csv";
                    fs = new FileStream(real_file_url, FileMode.Create, FileAccess.Write);
                    sr = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                    sr.WriteLine(title);
                    // save_row 1 keeps the writer on the file just opened, for the same reason as
                    // in clearDGV.
                    save_row = 1;
                    if (write_t != null)
                    {
                        write_t.Abort();
                    }
                    // The writer is a background thread, so it does not keep the process alive. It
                    // is replaced each time a folder is chosen.
                    write_t = new Thread(write_data_t);
                    write_t.IsBackground = true;
                    write_t.Start();
                    // This flag is what makes Tx_list_show queue rows for the file.
                    UtilParam.is_rtime_use = true;
                }
                else
                {
                    if (sr != null)
                    {
                        sr.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    //清空当前文件
                    fs = new FileStream(real_file_url, FileMode.Create, FileAccess.Write);
                    sr = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                    sr.WriteLine("");
                    sr.Close();
                    fs.Close();
                    // Unchecking fires cb_rtime_save_file_CheckedChanged, which stops the writer
                    // and closes the file.
                    cb_rtime_save_file.Checked = false;
                }
            }
            catch (Exception)
            {
                cb_rtime_save_file.Checked = false;
            }

        }

        /// <summary>
        /// 实时记录文件（放弃格式写入，可识别空数据）
        /// </summary>
        /// <param name="Log"></param>
        private void WriteLog(string Log)
        {
            using (StreamWriter sw = File.AppendText(real_file_url))
            {
                sw.WriteLine(Log);
                sw.Close();
            }
        }
        /// <summary>
        /// 写数据线程
        /// </summary>
        public void write_data_t()
        {
            // Polls the queue with no sleep. Exceptions are swallowed so one bad row does not end
            // the thread.
            Data_show datac_Show;
            while (true)
            {

                try
                {
                    if (!ringBuffer_C_List.IsEmpty())
                    {
                        datac_Show = ringBuffer_C_List.Dequeue();

                        writeCsvRTimeData(datac_Show);

                    }
                }
                catch (Exception)
                {
                }
            }

        }
        /// <summary>
        /// 取消组发送
        /// </summary>
        public void cancel_group_send()
        {
            cb_group_send.Checked = false;
        }

        private void cb_rtime_save_file_CheckedChanged(object sender, EventArgs e)
        {
            // Checking opens the folder chooser. Unchecking stops the writer thread, stops new
            // rows being queued and closes the file.
            if (cb_rtime_save_file.Checked)//实时校验
            {
                btn_save_real_time_Click(null, null);
            }
            else
            {
                if (write_t != null)
                {
                    write_t.Abort();
                }
                UtilParam.is_rtime_use = false;
                if (sr != null)
                {
                    sr.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        private void tsm_about_Click(object sender, EventArgs e)
        {
            About_frm frm = new About_frm();
            frm.ShowDialog();
        }

        private void label8_MouseEnter(object sender, EventArgs e)
        {
            tt_tmit.Show("实时保存将锁定当前保存文件，需查看时请取消实时保存！", (Label)sender);
        }

        private void Form1_MinimumSizeChanged(object sender, EventArgs e)
        {
        }

        private void Form1_Deactivate(object sender, EventArgs e)
        {

        }

        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            resize_by(sender, e);
        }

        private void cmb_chl_filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterByDgv.chl_filter = cmb_chl_filter.SelectedIndex;
        }

        private void txt_id_filter_TextChanged(object sender, EventArgs e)
        {
            FilterByDgv.id_filter = txt_id_filter.Text;
        }

        private void cmb_tx_ft_filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterByDgv.tx_ft_filter = cmb_tx_ft_filter.SelectedIndex;
        }

        private void cmb_tx_ff_filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterByDgv.tx_ff_filter = cmb_tx_ff_filter.SelectedIndex;
        }

        private void cmb_can_type_filter_SelectedIndexChanged(object sender, EventArgs e)
        {

            FilterByDgv.can_type_filter = cmb_can_type_filter.SelectedIndex;
        }

        private void cmb_direct_filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterByDgv.direct_filter = cmb_direct_filter.SelectedIndex;
        }

        private void txt_dlc_filter_TextChanged(object sender, EventArgs e)
        {
            // An empty box sets the DLC filter value to 0.
            if (txt_dlc_filter.Text.Trim().Equals(""))
            {
                FilterByDgv.dlc_filter = 0;
            }
            else
            {
                FilterByDgv.dlc_filter = Convert.ToInt32(txt_dlc_filter.Text);
            }
            
        }

        private void txt_dlc_filter_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.Uint32_textBox_KeyPress(sender, e);
        }

        private void txt_data_search_TextChanged(object sender, EventArgs e)
        {
            FilterByDgv.data_search = txt_data_search.Text;

        }

        private void cb_group_send_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cb_group_send_Click(object sender, EventArgs e)
        {

            if (UtilParam.is_con_serial)
            {
                if (cb_group_send.Checked)//打开组发送
                {
                    if (send_Group_Frm == null)
                    {
                        send_Group_Frm = new Send_group_Frm(this);
                        send_Group_Frm.Show();
                    }
                    else
                    {
                        if (send_Group_Frm.IsDisposed)
                        {
                            send_Group_Frm = new Send_group_Frm(this);
                            send_Group_Frm.Show();
                        }
                        else
                        {
                            send_Group_Frm.Hide();
                            send_Group_Frm.Show();
                        }
                    }
                    // Opening group send closes the single-send window and clears send_start.
                    if (send_Data_Frm != null)
                    {
                        send_Data_Frm.Close();
                    }
                    UtilParam.send_start = 0;
                }
                else
                {
                    if (send_Group_Frm != null)
                    {
                        send_Group_Frm.Hide();
                    }
                }
            }
            else
            {

                // Unticked first, so the box does not stay checked when no device is connected.
                cb_group_send.Checked = false;
                if (!serial_.IsOpen)
                {
                    MessageBox.Show("请先连接设备!");
                    return;
                }
                UtilParam.is_con_serial = true;
                cb_group_send_Click(null, null);
            }
        }

        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key handled blocks typed text, so only list picks change the box.
            e.Handled = true;
        }
        /// <summary>
        /// 添加显示改变调用方法
        /// </summary>
        public void cmb_showdgvnum_SelectedIndexChanged()
        {
            dgv_data_info.Rows.Clear();
            add_dgv_default_row();
            clearDGV();
        }
        private void cb_combine_id_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_combine_id.Checked)
            {
                UtilParam.COMBINE_ID_IS = true;
            }
            else
            {
                UtilParam.COMBINE_ID_IS = false;
            }
        }

        private void cb_pause_show_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_pause_show.Checked)
            {
                UtilParam.PAUSE_SHOW_IS = true;
            }
            else
            {
                UtilParam.PAUSE_SHOW_IS = false;
            }
        }

        private void btn_show_status_all_Click(object sender, EventArgs e)
        {
            try
            {
                if (UtilParam.is_con_serial)
                {
                    if (status_All_Frm == null || status_All_Frm.IsDisposed)
                    {
                        status_All_Frm = new Status_All_Frm(this);
                        status_All_Frm.Show();
                    }
                    else
                    {
                        status_All_Frm.Hide();
                        status_All_Frm.Show();
                    }
                    UtilParam.can_status_show_en = 1;
                }
                else
                {
                    if (!serial_.IsOpen)
                    {
                        MessageBox.Show("请先连接设备!");
                        return;
                    }
                    UtilParam.is_con_serial = true;
                    btn_show_status_all_Click(null, null);
                }
            }
            catch (Exception)
            {
            }
        }

        private void lb_can_repeater_dir_Click(object sender, EventArgs e)
        {
            if (!lb_can_repeater_dir.Text.Equals(""))
            {
                // Both senders are stopped before the repeater dialog opens. The mode label uses
                // this same handler.
                if (send_Data_Frm != null)
                {
                    send_Data_Frm.stop_m();
                }
                if (send_Group_Frm != null)
                {
                    send_Group_Frm.stop_m();
                }
                Can_repeater_dir_frm can_Repeater_Frm = new Can_repeater_dir_frm(this);

                can_Repeater_Frm.ShowDialog();
            }




        }

        private void cb_l_conn_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void tsl_l_conn_Click(object sender, EventArgs e)
        {
            if (UtilParam.is_lcon_use == 1)
            {
                UtilParam.is_lcon_use = 0;
                tsl_l_conn.Text = "掉线重连";
            }
            else
            {
                UtilParam.is_lcon_use = 1;
                tsl_l_conn.Text = "✔掉线重连";
            }
        }

        private void p_sel_show_t_Click(object sender, EventArgs e)
        {
            // Thirty clicks on the panel toggle the hidden test box.
            show_test_click_cnt++;
            if (show_test_click_cnt == 30)
            {
                txt_test_temp.Visible =!txt_test_temp.Visible;
                show_test_click_cnt = 0;
            }
        }

        private void tsm_url_website_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://www.vendor.example/");
            }
            catch (Exception)
            {
                MessageBox.Show("打开失败");
            }
        }

        private void tsm_use_manual_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://203.0.113.10/download/user/UCANFD/MANUAL");
            }
            catch (Exception)
            {
                MessageBox.Show("打开失败");
            }
        }

        private void tsm_spe_manual_Click(object sender, EventArgs e)
        {
            string str = System.Windows.Forms.Application.StartupPath;
            Debug.Print(str);
            MessageBox.Show(str);
        }

        private void cmb_chl_filter_Click(object sender, EventArgs e)
        {
            cmb_chl_filter.DroppedDown = true;
        }

        private void cmb_tx_ft_filter_Click(object sender, EventArgs e)
        {
            cmb_tx_ft_filter.DroppedDown = true;
        }

        private void cmb_tx_ff_filter_Click(object sender, EventArgs e)
        {
            cmb_tx_ff_filter.DroppedDown = true;
        }

        private void cmb_can_type_filter_Click(object sender, EventArgs e)
        {
            cmb_can_type_filter.DroppedDown = true;
        }

        private void cmb_direct_filter_Click(object sender, EventArgs e)
        {
            cmb_direct_filter.DroppedDown = true;
        }

        private void Form1_ResizeBegin(object sender, EventArgs e)
        {

        }
    }
}
