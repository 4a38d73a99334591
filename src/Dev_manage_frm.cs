/*
 * Lists the USB CAN adapters that are found, opens the chosen one over a serial port through the
 * owning Form1, and then shows one start/stop row per CAN channel, plus a status bar. Choosing a
 * model sets UtilParam.can_qty and UtilParam.is_canfd and fills the index list. Open runs
 * open_con_port, which reads the device information, sets the buttons and starts a worker thread
 * that keeps a TCP client connected and watches the USB link. Start buttons open modal Can_set_frm
 * or Can_set_all_frm dialogs that get this form. Stop buttons and close clear the enable flags and
 * call Form1.reset_c. The worker thread and the UI thread share state through static UtilParam and
 * Form1 fields, and the worker touches controls only through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Usb_can.can_py;
using Usb_can.entity;
using Usb_can.tool;

namespace Usb_can
{
    public partial class Dev_manage_frm : Form
    {
        /// <summary>
        /// Worker running start_tcp_con_m. A new one is created on each successful open_con_port
        /// and aborted by btn_close_ser_mm(0).
        /// </summary>
        private Thread start_tcp_con_thread;
        /// <summary>
        /// The constructor replaces this instance with the Form1 it is given. Every serial, reset
        /// and send-form call in this class goes through that Form1.
        /// </summary>
        Form1 form1_all = new Form1();
        /// <summary>
        /// Position of the selected model in the Usb_info.usb_model_c arrays.
        /// cmb_can_model_SelectedIndexChanged sets it; open_con_port and Can_set_all_frm read it.
        /// </summary>
        int index_model = 0;
        /// <summary>
        /// Port name from the last open_con_port call. It is passed to the settings dialogs and to
        /// writeDevByUart.
        /// </summary>
        string port_name_all = "";
        long last_time_operate = 0;
        /// <summary>
        /// Counts failed TCP connect passes made while any channel is firing. When it reaches 10,
        /// the USB side is shut down once. A successful connect, a connection reset or a full close
        /// sets it back to 0.
        /// </summary>
        int tcp_con_cnt = 0;
        long bus_time_start = 0;

        //跟踪每一次的重新执行建立连接操作
        int change_net_index = 0;

        /// <summary>
        /// 超时检测当前设备
        /// </summary>
        int cur_timeout_dev = 0;

        /// <summary>
        /// Static, so the static write_debug_status can reach the window without an instance. It
        /// stays null until btn_debug_Click first opens the window.
        /// </summary>
        public static Debug_Rec_Show_Frm debug_Rec_Show;

        /// <summary>
        /// Needs the Form1 that owns the serial port and the net buffers. form1_all is set before
        /// the model scan so that net_info_handle_thread is called on the right instance.
        /// </summary>
        public Dev_manage_frm(Form1 form1)
        {
            InitializeComponent();
            form1_all = form1;
            // init_model fills the static Usb_info.usb_model_c tables, which the loop below and
            // every later model lookup read.
            Usb_info usb_set = new Usb_info();
            usb_set.init_model();
            IList<string> list = new List<string>();
            // Only models with at least one attached device go into the list. For example,
            // model_sum_arr = {0, 2, 1} gives the names at indexes 1 and 2.
            for (int i = 0; i < Usb_info.usb_model_c.model_sum_arr.Length; i++)
            {
                if (Usb_info.usb_model_c.model_sum_arr[i] > 0)
                {
                    list.Add(Usb_info.usb_model_c.model_arr[i]);
                }
            }
            cmb_can_model.DataSource = list;
            if (list.Count > 0)
            {
                // Called by hand so that can_qty, is_canfd and the index list are set for the
                // first model before the user touches anything. With no models, the handler would
                // return early anyway on the empty text.
                cmb_can_model_SelectedIndexChanged(null,null);
            }
            txt_focus.Select();
            txt_focus.Focus();
            btn_open_dev.Visible = true;
            btn_close_ser.Visible = false;
            btn_close_noinfo.Visible = false;
            // Both close buttons sit on the open button's spot. Open and close swap by visibility,
            // so only one shows at a time.
            btn_close_ser.Location = new System.Drawing.Point(btn_open_dev.Location.X, btn_open_dev.Location.Y);
            btn_close_noinfo.Location = new System.Drawing.Point(btn_open_dev.Location.X, btn_open_dev.Location.Y);
            Console.Write(Usb_info.usb_model_c);
            // Until a device is opened, the form is cut to 150 pixels high and the status panel
            // moves up to y = 75, which hides the channel panel area. open_con_port grows it again
            // to fit can_qty.
            this.Size = new System.Drawing.Size(this.Size.Width, 150);
            p_status.Location = new System.Drawing.Point(p_status.Location.X, 75);

            // Starts Form1's net-information handling while the form is built, before any device
            // is opened.
            form1_all.net_info_handle_thread();
        }

        private void Dev_manage_frm_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 写入状态信息
        /// </summary>
        public void write_status(string text, Color color)
        {
            // Invoke runs the update on the UI thread and blocks the caller until it is done. That
            // lets the TCP worker thread report status, but the window handle must already exist.
            this.Invoke(new EventHandler(delegate
            {
                this.lb_status.Text = text;
                this.lb_status.ForeColor = color;
            }));
        }
        /// <summary>
        /// Runs on the worker thread started by open_con_port. It polls about every 500 ms for as
        /// long as btn_close_ser stays enabled. It reads that flag through Invoke because the
        /// control belongs to the UI thread. If the button is still disabled when the thread
        /// starts, the loop never runs. Under Mono an open modal dialog disables this form, and with
        /// it the button; that does not end the loop.
        /// </summary>
        public void start_tcp_con_m()
        {
            Boolean loop_ = false;
            this.Invoke(new EventHandler(delegate 
            {
                loop_ = this.btn_close_ser.Enabled || !this.Enabled;
            }));
            while (loop_)
            {
                try
                {
                    // The flag is read again at the top of each pass. A close that disables
                    // btn_close_ser therefore stops the loop only after the current pass, with its
                    // sleeps and connect attempt, has finished.
                    this.Invoke(new EventHandler(delegate
                    {
                        loop_ = this.btn_close_ser.Enabled || !this.Enabled;
                    }));
                    //每次循环暂停500ms
                    Thread.Sleep(500);

                    // A connected client is torn down when UtilParam.is_con_tcp_reset is set. The
                    // four net ring buffers are cleared and the client is closed and dropped.
                    // Because is_tcp_con_suc drops to 0 here, the reconnect block below runs in
                    // this same pass.
                    if (UtilParam.is_tcp_con_suc == 1)
                    {
                        if (UtilParam.is_con_tcp_reset)
                        {
                            for (int i = 0; i < Form1.ringbuffer_net_arr.Length; i++)
                            {
                                Form1.ringbuffer_net_arr[i].Clear();
                            }
                            if (UtilParam.tcpClient != null)
                            {
                                UtilParam.tcpClient.Close();
                            }
                            UtilParam.is_tcp_con_suc = 0;
                            tcp_con_cnt = 0;
                            UtilParam.tcpClient = null;
                            this.Invoke(new EventHandler(delegate 
                            {
                                btn_tcp_con_status.Image = Properties.Resources.信号_red_s;
                            }));
                        }
                    }

                    if (UtilParam.is_tcp_con_suc == 0)
                    {
                        // The candidate list is rebuilt every disconnected pass as one entry with
                        // a fixed local address. A failed connect therefore makes change_net_index
                        // 1, and the next pass wraps it back to 0.
                        UtilParam.netInfos = new List<NetInfo>() { new NetInfo(){ Address="127.0.0.1"} };
                        if (UtilParam.netInfos == null)
                        {
                            this.Invoke(new EventHandler(delegate
                            {
                                this.lb_status.Text = "未获取到网卡信息.";
                                this.lb_status.ForeColor = Color.Red;
                            }));
                            continue;
                        }
                        else
                        {
                            // A second half-second wait. A disconnected pass lasts about one
                            // second plus the connect attempt.
                            Thread.Sleep(500);
                            try
                            {
                                // Wraps the index before it is used. With one candidate and
                                // change_net_index == 1, it becomes 0.
                                if (!(change_net_index < UtilParam.netInfos.Count))
                                {
                                    change_net_index = 0;
                                }
                                // Connect either returns a client or throws. Failure is detected
                                // only by the exception, which moves on to the next candidate and
                                // leaves tcpClient null.
                                UtilParam.tcpClient = new TcpClientWithTimeout(UtilParam.netInfos[change_net_index].Address, UtilParam.Tcp_port_no, 50).Connect();
                            }
                            catch (Exception)
                            {
                                change_net_index++;
                                UtilParam.tcpClient = null;
                            }
                            // The icon is first set to red and then turned green only if a client
                            // was obtained. After a failed attempt it stays red.
                            this.Invoke(new EventHandler(delegate
                            {
                                btn_tcp_con_status.Image = Properties.Resources.信号_red_s;
                            }));
                            if (UtilParam.tcpClient != null)
                            {
                                this.Invoke(new EventHandler(delegate
                                {
                                    btn_tcp_con_status.Image = Properties.Resources.信号_green_s;
                                }));
                                // On success the pass marks the link as up, clears the counter and
                                // the reset request, and empties the net ring buffers. Those
                                // buffers are reached by literal indexes 0 to 3, so the array
                                // needs at least four entries.
                                UtilParam.is_tcp_con_suc = 1;
                                tcp_con_cnt = 0;
                                UtilParam.is_con_tcp_reset = false;
                                Form1.ringbuffer_net_arr[0].Clear();
                                Form1.ringbuffer_net_arr[1].Clear();
                                Form1.ringbuffer_net_arr[2].Clear();
                                Form1.ringbuffer_net_arr[3].Clear();
                            }
                            // Counts only while a channel is firing. This also runs right after a
                            // successful connect, so the counter can be 1 when the link comes up.
                            if (UtilParam.is_firing_can0 == 1 || UtilParam.is_firing_can1 == 1 || UtilParam.is_firing_can2 == 1 || UtilParam.is_firing_can3 == 1)
                            {
                                tcp_con_cnt++;
                            }
                            // Example: a channel is firing and no TCP server answers. After the
                            // tenth failed pass (about ten seconds or more), the USB icon turns
                            // yellow and the serial side is reset, cleared and closed. Setting the
                            // counter to 11 makes later increments go 12, 13 and so on, so this
                            // block runs once until something resets the counter.
                            if (tcp_con_cnt == 10)
                            {
                                tcp_con_cnt = 11;
                                this.Invoke(new EventHandler(delegate
                                {
                                    btn_usbcanfd_status.Image = Properties.Resources.信号_yellow_s;
                                }));
                                //关掉USB的发送,指示超时.
                                form1_all.reset_c(0);
                                form1_all.clearSerialData();
                                form1_all.close_serial();
                            }
                        }
                    }
                    else//网络连接已经连接成功了.
                    {
                        // dev_start_tag is set by start_tcp_con_t and cleared by a full close. The
                        // USB link is watched only after a channel configuration has been started.
                        if (UtilParam.dev_start_tag == 1)//设备启动状态
                        {
                            // When usb_is_lost() is true, the port is reset, cleared and closed
                            // before it is reopened on UtilParam.cur_uart. This order makes the
                            // reopen start from a closed port.
                            if (form1_all.usb_is_lost())
                            {
                                form1_all.reset_c(0);
                                form1_all.clearSerialData();
                                form1_all.close_serial();
                                // A return of 0 from con_ser_c means the reopen failed. The icon
                                // goes yellow and the pass ends, so the next pass after the sleep
                                // tries again.
                                int open_r = form1_all.con_ser_c(UtilParam.cur_uart);
                                if (open_r == 0)
                                {
                                    this.Invoke(new EventHandler(delegate
                                    {
                                        btn_usbcanfd_status.Image = Properties.Resources.信号_yellow_s;
                                    }));
                                    continue;
                                }
                                else
                                {
                                    // If the port really is open, the code waits 200 ms and then
                                    // empties usb_recv_q, so bytes queued around the reopen are
                                    // thrown away before the icon turns green. If the port is
                                    // still closed, the icon goes yellow and the next pass tries
                                    // again.
                                    if (Form1.serial_.IsOpen)
                                    {
                                        Util.delayMs(200);
                                        form1_all.usb_recv_q.Clear();
                                        this.Invoke(new EventHandler(delegate
                                        {
                                            btn_usbcanfd_status.Image = Properties.Resources.信号_green_s;
                                        }));
                                    }
                                    else
                                    {
                                        this.Invoke(new EventHandler(delegate
                                        {
                                            btn_usbcanfd_status.Image = Properties.Resources.信号_yellow_s;
                                        }));
                                        continue;
                                    }
                                }
                            }
                            else {
                                // While the USB link looks healthy, every connected pass sets the
                                // green icon again.
                                this.Invoke(new EventHandler(delegate
                                {
                                    btn_usbcanfd_status.Image = Properties.Resources.信号_green_s;
                                }));
                            }
                        }
                    }
                }
                catch (Exception e) { 
                
                }
            }
        }


        /// <summary>
        /// 设置位置,配合start frm进行重定位
        /// </summary>
        /// <param name="xWidth"></param>
        /// <param name="yHeight"></param>
        public void setPosFrm(int xWidth, int yHeight)
        {
            // Puts this form at a fixed offset from the given point. For example, (100, 50) puts
            // it at (280, 196).
            this.Location = new System.Drawing.Point(xWidth + 180, yHeight + 146);
        }

        /// <summary>
        /// 启动TCP连接线程
        /// </summary>
        public void start_tcp_con_t()
        {
            // Runs on the UI thread, because it sets the button image directly. It saves the
            // current per-channel enable flags into UtilParam.can*_en_old and stores a DEV.Clone
            // of the device parameters in UtilParam.DEV_S_USED. Only after that does it set
            // dev_start_tag, which turns on the USB watch branch in start_tcp_con_m.
            cur_timeout_dev++;
            btn_usbcanfd_status.Image = Properties.Resources.信号_green_s;
            UtilParam.can0_en_old = Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no;
            UtilParam.can1_en_old = Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no;
            UtilParam.can2_en_old = Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no;
            UtilParam.can3_en_old = Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no;
            UtilParam.DEV_S_USED = DEV.Clone<DEV>(Form1.dEV_S.dEV_CFG_UNION.para);
            UtilParam.dev_start_tag = 1;
        }

        //停止波特率
        public void stopBaud(int can)
        {
            // Puts a channel label back to its bare name. The FD and classic branches do the same
            // thing. Channel 1 is touched only when can_qty is not 1, and channels 2 and 3 only
            // when can_qty is above 2. With can_qty == 2, stopBaud(2) does nothing.
            if (UtilParam.is_canfd == 1)
            {
                if (can == 0)
                {
                    lb_can0_t.Text = "CAN0";
                }
                else if (can == 1 & UtilParam.can_qty != 1)
                {
                    lb_can1_t.Text = "CAN1";
                }
                else if (can == 2 & UtilParam.can_qty > 2)
                {
                    lb_can2_t.Text = "CAN2";
                }
                else if (can == 3 & UtilParam.can_qty > 2)
                {
                    lb_can3_t.Text = "CAN3";
                }
            }
            else
            {
                if (can == 0)
                {
                    lb_can0_t.Text = "CAN0";
                }
                else if (can == 1 & UtilParam.can_qty != 1)
                {
                    lb_can1_t.Text = "CAN1";
                }
                else if (can == 2 & UtilParam.can_qty > 2)
                {
                    lb_can2_t.Text = "CAN2";
                }
                else if (can == 3 & UtilParam.can_qty > 2)
                {
                    lb_can3_t.Text = "CAN3";
                }
            }
        }
        //显示波特率
        public void giveBaudSet(double c_arb_baud, double c_data_baud, int can, bool filter, string smp_arb, string smp_data)
        {
            // On an FD device the label shows the arbitration and data rates, each with its sample
            // string. On a classic device only c_arb_baud and smp_arb are used. The doubles go in
            // with their default ToString, so 500.0 shows as 500. The same can_qty limits as
            // stopBaud apply, and labels are set directly, so this must run on the UI thread.
            if (UtilParam.is_canfd == 1)
            {
                if (can == 0)
                {
                    lb_can0_t.Text = "CAN0 (仲裁域:" + c_arb_baud + "kbps " + smp_arb + "   数据域:" + c_data_baud + "kbps " + smp_data;
                    if (filter)
                    {
                        lb_can0_t.Text += ",滤波已开启)";
                    }
                    else
                    {
                        lb_can0_t.Text += ",滤波未开启)";
                    }
                }
                else if (can == 1 & UtilParam.can_qty != 1)
                {
                    lb_can1_t.Text = "CAN1 (仲裁域:" + c_arb_baud + "kbps " + smp_arb + "   数据域:" + c_data_baud + "kbps " + smp_data;
                    if (filter)
                    {
                        lb_can1_t.Text += ",滤波已开启)";
                    }
                    else
                    {
                        lb_can1_t.Text += ",滤波未开启)";
                    }
                }
                else if (can == 2 & UtilParam.can_qty > 2)
                {
                    lb_can2_t.Text = "CAN2 (仲裁域:" + c_arb_baud + "kbps " + smp_arb + "   数据域:" + c_data_baud + "kbps " + smp_data;
                    if (filter)
                    {
                        lb_can2_t.Text += ",滤波已开启)";
                    }
                    else
                    {
                        lb_can2_t.Text += ",滤波未开启)";
                    }
                }
                else if (can == 3 & UtilParam.can_qty > 2)
                {
                    lb_can3_t.Text = "CAN3 (仲裁域:" + c_arb_baud + "kbps " + smp_arb + "   数据域:" + c_data_baud + "kbps " + smp_data;
                    if (filter)
                    {
                        lb_can3_t.Text += ",滤波已开启)";
                    }
                    else
                    {
                        lb_can3_t.Text += ",滤波未开启)";
                    }
                }
            }
            else
            {
                // Classic CAN: c_data_baud and smp_data are ignored, and the text ends with only
                // the filter state and the closing parenthesis.
                if (can == 0)
                {
                    lb_can0_t.Text = "CAN0 (波特率:" + c_arb_baud + "kbps " + smp_arb;
                    if (filter)
                    {
                        lb_can0_t.Text += ",滤波已开启)";
                    }
                    else
                    {
                        lb_can0_t.Text += ",滤波未开启)";
                    }
                }
                else if (can == 1 & UtilParam.can_qty != 1)
                {
                    lb_can1_t.Text = "CAN1 (波特率:" + c_arb_baud + "kbps " + smp_arb;
                    if (filter)
                    {
                        lb_can1_t.Text += ",滤波已开启)";
                    }
                    else
                    {
                        lb_can1_t.Text += ",滤波未开启)";
                    }
                }
                else if (can == 2 & UtilParam.can_qty > 2)
                {
                    lb_can2_t.Text = "CAN2 (波特率:" + c_arb_baud + "kbps " + smp_arb;
                    if (filter)
                    {
                        lb_can2_t.Text += ",滤波已开启)";
                    }
                    else
                    {
                        lb_can2_t.Text += ",滤波未开启)";
                    }
                }
                else if (can == 3 & UtilParam.can_qty > 2)
                {
                    lb_can3_t.Text = "CAN3 (波特率:" + c_arb_baud + "kbps " + smp_arb;
                    if (filter)
                    {
                        lb_can3_t.Text += ",滤波已开启)";
                    }
                    else
                    {
                        lb_can3_t.Text += ",滤波未开启)";
                    }
                }
            }
        }
        public void changeStatus(int can)
        {
            // Marks one channel as running by disabling its start button, enabling its stop button
            // and setting a blue status. A can value outside 0 to 3 changes only the all-channel
            // buttons below.
            if (can == 0)
            {
                btn_set_can0_start.Enabled = false;
                btn_set_can0_stop.Enabled = true;
                lb_status.Text = "通道0,已启动.";
                lb_status.ForeColor = Color.Blue;
            }
            else if (can == 1)
            {
                btn_set_can1_start.Enabled = false;
                btn_set_can1_stop.Enabled = true;
                lb_status.Text = "通道1,已启动.";
                lb_status.ForeColor = Color.Blue;
            }
            else if (can == 2)
            {
                btn_set_can2_start.Enabled = false;
                btn_set_can2_stop.Enabled = true;
                lb_status.Text = "通道2,已启动.";
                lb_status.ForeColor = Color.Blue;
            }
            else if (can == 3)
            {
                btn_set_can3_start.Enabled = false;
                btn_set_can3_stop.Enabled = true;
                lb_status.Text = "通道3,已启动.";
                lb_status.ForeColor = Color.Blue;
            }
            // All-stop is enabled only when every channel covered by can_qty is running. For a
            // can_qty other than 1, 2 or 4, the "all" buttons are left unchanged.
            // Under Mono the modal dialog that calls this has disabled the form, so that every
            // button reads as disabled; the form is enabled while the buttons are read.
            bool form_enabled = this.Enabled;
            this.Enabled = true;
            // Example: can_qty == 2 and channel 0 is already running. changeStatus(1) now finds
            // both stop buttons enabled, so all-start is disabled and all-stop is enabled.
            if (UtilParam.can_qty == 1)
            {
                if (btn_set_can0_stop.Enabled)
                {
                    btn_set_canall_start.Enabled = false;
                    btn_set_canall_stop.Enabled = true;
                }
                else
                {
                    btn_set_canall_start.Enabled = true;
                    btn_set_canall_stop.Enabled = false;
                }
            }
            else if (UtilParam.can_qty == 2)
            {
                if (btn_set_can0_stop.Enabled && btn_set_can1_stop.Enabled)
                {
                    btn_set_canall_start.Enabled = false;
                    btn_set_canall_stop.Enabled = true;
                }
                else
                {
                    btn_set_canall_start.Enabled = true;
                    btn_set_canall_stop.Enabled = false;
                }
            }
            else if (UtilParam.can_qty == 4)
            {
                if (btn_set_can0_stop.Enabled && btn_set_can1_stop.Enabled && btn_set_can2_stop.Enabled && btn_set_can3_stop.Enabled)
                {
                    btn_set_canall_start.Enabled = false;
                    btn_set_canall_stop.Enabled = true;
                }
                else
                {
                    btn_set_canall_start.Enabled = true;
                    btn_set_canall_stop.Enabled = false;
                }
            }
            this.Enabled = form_enabled;
        }
        public void changeStatus_all()
        {
            // Marks all four rows as running, whatever can_qty is. Each status text is overwritten
            // by the next, so only the final "all started" text stays.
            btn_set_can0_start.Enabled = false;
            btn_set_can0_stop.Enabled = true;
            lb_status.Text = "通道0,已启动.";
            lb_status.ForeColor = Color.Blue;

            btn_set_can1_start.Enabled = false;
            btn_set_can1_stop.Enabled = true;
            lb_status.Text = "通道1,已启动.";
            lb_status.ForeColor = Color.Blue;

            btn_set_can2_start.Enabled = false;
            btn_set_can2_stop.Enabled = true;
            lb_status.Text = "通道2,已启动.";
            lb_status.ForeColor = Color.Blue;

            btn_set_can3_start.Enabled = false;
            btn_set_can3_stop.Enabled = true;
            lb_status.Text = "通道3,已启动.";
            lb_status.ForeColor = Color.Blue;

            lb_status.Text = "通道已全部启动.";
            // With the form enabled for the check, the four stop buttons that were just enabled
            // read as enabled, so the all-channel row ends with start disabled and stop enabled.
            bool form_enabled = this.Enabled;
            this.Enabled = true;
            if (btn_set_can0_stop.Enabled && btn_set_can1_stop.Enabled && btn_set_can2_stop.Enabled && btn_set_can3_stop.Enabled)
            {
                btn_set_canall_start.Enabled = false;
                btn_set_canall_stop.Enabled = true;
            }
            else
            {
                btn_set_canall_start.Enabled = true;
                btn_set_canall_stop.Enabled = false;
            }
            this.Enabled = form_enabled;
        }

        private void cmb_index_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmb_can_model_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text is empty when no model was listed, and the handler then leaves everything
            // unchanged.
            string select_val = cmb_can_model.Text;
            if ("".Equals(select_val))
            {
                return;
            }
            // Finds the model by name. If names repeat, the last match wins. With no match,
            // index_model keeps its previous value.
            for (int i = 0; i < Usb_info.usb_model_c.model_sum_arr.Length; i++)
            {
                if (select_val.Equals(Usb_info.usb_model_c.model_arr[i]))
                {
                    index_model = i;
                }
            }
            // Channel count and FD flag for the selected model, cast to byte. Together they decide
            // which rows, labels and all-channel checks apply from here on.
            UtilParam.can_qty = (byte)Usb_info.usb_model_c.can_arr[index_model];
            UtilParam.is_canfd = (byte)Usb_info.usb_model_c.canfd_arr[index_model];
            IList<string> list = new List<string>();
            // One entry per attached device of this model, as text from "0" upward. With two
            // devices the list is "0", "1", and the selected entry indexes usb_models in
            // btn_open_dev_Click.
            for (int i = 0; i < Usb_info.usb_model_c.model_sum_arr[index_model]; i++)
            {
                list.Add("" + i);
            }
            cmb_index.DataSource = list;
        }

        private void btn_open_dev_Click(object sender, EventArgs e)
        {
            try
            {
                // A model and a device index must both be selected, or there is no port to look
                // up.
                if (cmb_can_model.SelectedIndex == -1 || cmb_index.SelectedIndex == -1)
                {
                    MessageBox.Show("未连接设备或设备未识别!");
                    return;
                }
                // The port name comes from the device at the selected index of the selected model.
                string portName = Usb_info.usb_model_c.usb_mode_arr[index_model].usb_models[cmb_index.SelectedIndex].portName;
                // The TCP progress flags are cleared and the channel panel is hidden before the
                // open. A failed open therefore leaves no stale channel rows showing.
                UtilParam.is_tcp_con_ing = 0;
                this.p_con_dev.Visible = false;
                btn_close_noinfo.Visible = false;
                UtilParam.dev_tcp_con = 0;
                open_con_port(portName,0);
            }
            catch (Exception ex)
            {
                // Any exception while looking up or opening, such as an index that is out of
                // range, ends in the same message as the guard above.
                MessageBox.Show("未连接设备或设备未识别!");
            }
        }
        /// <summary>
        /// 打开端口
        /// </summary>
        /// <param name="portName"></param>
        /// <returns></returns>
        public byte open_con_port(string portName,int again)
        {
            // Order matters. The serial port is opened and its buffers are cleared, then receiving
            // starts, then after a 1 ms pause the device information is read. UtilParam.cur_uart
            // is recorded first so that the worker can reopen the same port later.
            this.lb_status.Text = "打开设备中..";
            this.lb_status.ForeColor = Color.Blue;
            this.port_name_all = portName;
            UtilParam.cur_uart = portName;
            //写入读取设备信息
            this.form1_all.con_ser(portName);
            form1_all.clearBufSer();
            form1_all.open_rev();
            Util.delayMs(1);
            Info infoba = form1_all.getReadDevByUart(true);
            if (!infoba.iscomplete)//读取设备失败
            {
                // This exact failure text means the port is present but the device information
                // could not be read. The form then leaves only btn_close_noinfo as a way out and
                // disables scan and open until it is used.
                if (infoba.txt_tm.Equals("打开设备失败!"))
                {
                    this.p_con_dev.Visible = false;
                    btn_scan_set.Enabled = false;
                    btn_open_dev.Enabled = false;
                    btn_close_noinfo.Visible = true;
                    btn_close_noinfo.Enabled = true;
                    btn_close_ser.Visible = false;
                    btn_open_dev.Visible = false;
                    this.lb_status.Text = "设备已连接，但读取信息失败!";
                    this.lb_status.ForeColor = Color.Red;
                }
                else
                {
                    // Any other failure forgets the port and shows the returned message. Open and
                    // scan stay usable for a retry.
                    UtilParam.cur_uart = "";
                    this.p_con_dev.Visible = false;
                    this.lb_status.Text = infoba.txt_tm;
                    this.lb_status.ForeColor = Color.Red;
                }
                return 0;
            }
            btn_close_noinfo.Visible = false;
            btn_close_noinfo.Enabled = false;
            btn_close_ser.Visible = true;
            btn_open_dev.Visible = false;
            // Success also needs Form1.serial_ to report open. Otherwise a message box is shown
            // and 0 is returned.
            if (Form1.serial_.IsOpen)
            {
                btn_open_dev.Enabled = false;
                btn_open_dev.Visible = false;
                // btn_close_ser must be enabled before the worker starts. start_tcp_con_m reads
                // that flag once on entry and does not loop at all if it is false.
                btn_close_ser.Enabled = true;
                btn_scan_set.Enabled = false;
                cmb_can_model.Enabled = false;
                cmb_index.Enabled = false;
                this.p_con_dev.Visible = true;
                this.lb_model.Text = cmb_can_model.Text + "  设备" + cmb_index.Text;
                this.lb_status.Text = "状态：设备正常通讯中...";
                this.lb_status.ForeColor = Color.Blue;

                // Marks the device as open in the shared UtilParam state before the worker thread
                // starts.
                UtilParam.is_dev_open = 1;

                start_tcp_con_thread = new Thread(new ThreadStart(start_tcp_con_m));
                start_tcp_con_thread.Start();
                Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
                Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
                // Each row's buttons follow that channel's enable flag: 1 shows the row as
                // running, anything else as startable.
                if (Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no == 1)
                {
                    
                    btn_set_can0_start.Enabled = false;
                    btn_set_can0_stop.Enabled = true;
                }
                else
                {
                    btn_set_can0_start.Enabled = true;
                    btn_set_can0_stop.Enabled = false;
                }
                if (Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no == 1)
                {
                    btn_set_can1_start.Enabled = false;
                    btn_set_can1_stop.Enabled = true;
                }
                else
                {
                    btn_set_can1_start.Enabled = true;
                    btn_set_can1_stop.Enabled = false;
                }
                if (Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no == 1)
                {
                    btn_set_can2_start.Enabled = false;
                    btn_set_can2_stop.Enabled = true;
                }
                else
                {
                    btn_set_can2_start.Enabled = true;
                    btn_set_can2_stop.Enabled = false;
                }
                if (Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no == 1)
                {
                    btn_set_can3_start.Enabled = false;
                    btn_set_can3_stop.Enabled = true;
                }
                else
                {
                    btn_set_can3_start.Enabled = true;
                    btn_set_can3_stop.Enabled = false;
                }
                // With one or two channels, only rows 0 and 1 decide the all-channel buttons. For
                // example, if both start buttons are enabled, all-start is enabled and all-stop is
                // disabled. If either channel runs, it is the other way round.
                if (UtilParam.can_qty == 2 || UtilParam.can_qty == 1)
                {
                    if (btn_set_can0_start.Enabled && btn_set_can1_start.Enabled)
                    {
                        btn_set_canall_start.Enabled = true;
                        btn_set_canall_stop.Enabled = false;
                    }
                    else if (!btn_set_can0_start.Enabled || !btn_set_can1_start.Enabled)
                    {
                        btn_set_canall_start.Enabled = false;
                        btn_set_canall_stop.Enabled = true;
                    }
                }
                else if (UtilParam.can_qty == 4)
                {
                    if (btn_set_can0_start.Enabled && btn_set_can1_start.Enabled && btn_set_can2_start.Enabled && btn_set_can3_start.Enabled)
                    {
                        btn_set_canall_start.Enabled = true;
                        btn_set_canall_stop.Enabled = false;
                    }
                    else if (!btn_set_can0_start.Enabled || !btn_set_can1_start.Enabled || !btn_set_can2_start.Enabled || !btn_set_can3_start.Enabled)
                    {
                        btn_set_canall_start.Enabled = false;
                        btn_set_canall_stop.Enabled = true;
                    }
                }
                // The rows shown follow the model's channel count: 1, 2 or 4 rows. Other counts
                // leave the row visibility unchanged.
                if (Usb_info.usb_model_c.can_arr[index_model] == 1)
                {
                    this.p_can0_set.Visible = true;
                    this.p_can1_set.Visible = false;
                    this.p_can2_set.Visible = false;
                    this.p_can3_set.Visible = false;
                }
                else if (Usb_info.usb_model_c.can_arr[index_model] == 2)
                {
                    this.p_can0_set.Visible = true;
                    this.p_can1_set.Visible = true;
                    this.p_can2_set.Visible = false;
                    this.p_can3_set.Visible = false;
                }
                else if (Usb_info.usb_model_c.can_arr[index_model] == 4)
                {
                    this.p_can0_set.Visible = true;
                    this.p_can1_set.Visible = true;
                    this.p_can2_set.Visible = true;
                    this.p_can3_set.Visible = true;
                }
                txt_focus.Select();
                txt_focus.Focus();
                UtilParam.status_uart = 0;
                // Firmware text is the ASCII soft_ver bytes followed by the hex of serial_num.date
                // in parentheses, with NUL padding removed. It is stored in UtilParam.soft_ver and
                // shown in lb_model.
                String can_soft_ver = Encoding.ASCII.GetString(Form1.dEV_S.dEV_CFG_UNION.para.soft_ver) + "(" + FormatConvert.ByteToHexStr(Form1.dEV_S.dEV_CFG_UNION.para.serial_num.date, Form1.dEV_S.dEV_CFG_UNION.para.serial_num.date.Length) + ")";
                can_soft_ver = can_soft_ver.Replace("\0", "");
                String modeStr = Encoding.ASCII.GetString(Form1.dEV_S.dEV_CFG_UNION.para.model).Replace("\0", "");
                String model_name = FormatConvert.ByteToHexStrTrim(Form1.dEV_S.dEV_CFG_UNION.para.model, Form1.dEV_S.dEV_CFG_UNION.para.model.Length);
                
                this.Text =UtilParam.title_info+ " " + UtilParam.ver + " ";
                UtilParam.soft_ver = can_soft_ver;
                this.lb_model.Text = "设备型号：ZALDETEC-" +modeStr+ "  固件版本：" + can_soft_ver;
                form1_all.show_title();
                // Form1 also sets its channel 0 and 1 rate displays back to their cleared state.
                form1_all.stopBaud(0);
                form1_all.stopBaud(1);
                // The form is resized to fit the rows. The channel panel starts at y = 53, so two
                // channels give a panel of 98 and a status bar at 53 + 98 + 10 = 161 in a 230-high
                // form. Four channels give 173 and 236 in a 305-high form. One channel uses fixed
                // values of 33 and 87 in a 160-high form.
                if (UtilParam.can_qty == 1)
                {
                    this.Size = new System.Drawing.Size(this.Size.Width, 160);
                    this.p_con_dev.Size = new System.Drawing.Size(this.p_con_dev.Size.Width, 33);
                    this.p_status.Location = new System.Drawing.Point(p_status.Location.X, 87);
                }
                else if (UtilParam.can_qty == 2)
                {
                    this.Size = new System.Drawing.Size(this.Size.Width, 230);
                    this.p_con_dev.Size = new System.Drawing.Size(this.p_con_dev.Size.Width, 98);
                    this.p_status.Location = new System.Drawing.Point(p_status.Location.X, this.p_con_dev.Location.Y + this.p_con_dev.Size.Height + 10);
                }
                else if (UtilParam.can_qty == 4)
                {
                    this.Size = new System.Drawing.Size(this.Size.Width, 305);
                    this.p_con_dev.Size = new System.Drawing.Size(this.p_con_dev.Size.Width, 173);
                    this.p_status.Location = new System.Drawing.Point(p_status.Location.X, this.p_con_dev.Location.Y + this.p_con_dev.Size.Height + 10);
                }
            }
            else
            {
                MessageBox.Show("打开失败!");
                return 0;
            }
            // 1 means the device was opened and the worker started. Both failure paths return 0.
            return 1;
        }
        private void btn_scan_set_Click(object sender, EventArgs e)
        {
            // Rescans and refills the model list the same way the constructor does. The index list
            // and can_qty are set again for the first listed model.
            Usb_info usb_set = new Usb_info();
            usb_set.init_model();
            IList<string> list = new List<string>();
            for (int i = 0; i < Usb_info.usb_model_c.model_sum_arr.Length; i++)
            {
                if (Usb_info.usb_model_c.model_sum_arr[i] > 0)
                {
                    list.Add(Usb_info.usb_model_c.model_arr[i]);
                }
            }
            cmb_can_model.DataSource = list;
            if (list.Count > 0)
            {
                cmb_can_model_SelectedIndexChanged(null,null);
            }
            txt_focus.Select();
            txt_focus.Focus();
            lb_status.Text = "已重新扫描设备！";
            lb_status.ForeColor = Color.Blue;
        }

        private void btn_close_ser_Click(object sender, EventArgs e)
        {
            btn_close_ser_mm(0);
        }
        /// <summary>
        /// Type 0 is a full close: it stops the TCP worker and the client, clears the firing and
        /// start flags, and resets the whole UI. Any other type only resets and closes the serial
        /// side, leaving TCP and the UI alone. The firing flags are saved first so they can be put
        /// back if the port will not close.
        /// </summary>
        public void btn_close_ser_mm(int type) {
            byte can0_t = 0;
            byte can1_t = 0;
            byte can2_t = 0;
            byte can3_t = 0;
            try
            {
                can0_t = UtilParam.is_firing_can0;
                can1_t = UtilParam.is_firing_can1;
                can2_t = UtilParam.is_firing_can2;
                can3_t = UtilParam.is_firing_can3;
                if (type == 0)
                {
                    UtilParam.is_firing_can0 = 0;
                    UtilParam.is_firing_can1 = 0;
                    UtilParam.is_firing_can2 = 0;
                    UtilParam.is_firing_can3 = 0;
                    tcp_con_cnt = 0;
                    UtilParam.dev_start_tag = 0;
                    UtilParam.is_tcp_con_suc = 0;
                    try
                    {
                        if (UtilParam.tcpClient != null)
                        {
                            UtilParam.tcpClient.Close();
                        }
                        UtilParam.tcpClient = null;
                        // The client is closed before the worker is aborted. Any exception from
                        // either step is ignored, so the serial teardown below still runs.
                        start_tcp_con_thread.Abort();
                    }
                    catch (Exception)
                    {

                    }
                    btn_tcp_con_status.Image = Properties.Resources.信号_black_s;
                }
                // The serial teardown runs for both types: the device is reset with code 0, then
                // serial data is cleared, the port closed, receiving stopped, status cleared and
                // the send queue emptied.
                form1_all.reset_c(0);
                form1_all.clearSerialData();
                form1_all.close_serial();
                form1_all.close_rev();
                form1_all.clearStatus();
                form1_all.clearSendDatas();//清除发送队列.
                // The channel enable flags are cleared and copied to dEV_S_local only after the
                // port has really closed.
                if (!Form1.serial_.IsOpen)
                {
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 0;
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 0;
                    Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
                    if (type == 0)
                    {
                        btn_open_dev.Visible = true;
                        btn_open_dev.Enabled = true;
                        btn_close_ser.Enabled = false;
                        btn_close_ser.Visible = false;
                        btn_scan_set.Enabled = true;
                        cmb_can_model.Enabled = true;
                        cmb_index.Enabled = true;
                        this.p_con_dev.Visible = false;
                        p_can0_set.Visible = false;
                        p_can1_set.Visible = false;
                        p_can2_set.Visible = false;
                        p_can3_set.Visible = false;
                        lb_status.Text = "";
                        txt_focus.Select();
                        txt_focus.Focus();
                        UtilParam.cur_uart = "";
                        UtilParam.is_tcp_con_ing = 0;
                        UtilParam.dev_tcp_con = 0;
                        lb_model.Text = "";
                        stopBaud(0);
                        stopBaud(1);
                        stopBaud(2);
                        stopBaud(3);
                    }
                    UtilParam.title_con_info = "";

                }
                else
                {
                    // The port is still open, so the firing flags saved on entry are put back. For
                    // type 0 this undoes the clearing done above.
                    UtilParam.is_firing_can0 = can0_t;
                    UtilParam.is_firing_can1 = can1_t;
                    UtilParam.is_firing_can2 = can2_t;
                    UtilParam.is_firing_can3 = can3_t;
                }
                form1_all.close_rev_thread();
                if (type == 0)
                {
                    // A full close shrinks the form back to its unopened layout, blackens the USB
                    // icon and empties the net ring buffers and usb_recv_q, so the next open
                    // starts with no stale data.
                    this.Size = new System.Drawing.Size(this.Size.Width, 150);
                    btn_usbcanfd_status.Image = Properties.Resources.信号_black_s;
                    p_status.Location = new System.Drawing.Point(p_status.Location.X, 75);
                    for (int i = 0; i < Form1.ringbuffer_net_arr.Length; i++)
                    {
                        Form1.ringbuffer_net_arr[i].Clear();
                    }
                    form1_all.usb_recv_q.Clear();
                }
            }
            catch (Exception e)
            {
                // Any exception during the close is shown in a message box instead of being passed
                // up.
                MessageBox.Show("btn_close_ser_m>ex" + e.Message);
            }
        }

        public void close_con_com()
        {
            // Public entry that does the same full close (type 0) as the close button.
            btn_close_ser_Click(null, null);
        }

        private void Dev_manage_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btn_close_ser is enabled only while a device is open. Only then is the user asked to
            // confirm.
            if (btn_close_ser.Enabled)
            {
                DialogResult dr = MessageBox.Show("关闭软件后将不能与ZCANPro通信！确定要退出吗？", "注意！",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)//如果点击“确定”按钮 
                {
                    // On every path this form's own close is cancelled. It is hidden and the
                    // owning Form1 is closed instead, while "No" leaves everything running.
                    txt_focus.Select();
                    this.Hide();
                    e.Cancel = true;
                    form1_all.Close();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else {
                txt_focus.Select();
                this.Hide();
                e.Cancel = true;
                form1_all.Close();
            }
        }
        public void operate_sleep()
        {
        }
        private void btn_set_canall_Click(object sender, EventArgs e)
        {
            // Opens the all-channel settings dialog for channel 0 of the selected model.
            // ShowDialog blocks here until the dialog closes.
            Can_set_all_frm can_set_all_frm = new Can_set_all_frm(0, this, form1_all, port_name_all, index_model);
            can_set_all_frm.ShowDialog();
        }

        private void btn_set_can0_Click(object sender, EventArgs e)
        {
            // Forwards to the channel 0 settings dialog. The sender and arguments are not used.
            btn_can0_set_Click(null,null);
        }

        private void btn_set_can1_Click(object sender, EventArgs e)
        {
            btn_can1_set_Click(null, null);
        }

        /// <summary>
        /// Public, so it can also be called from outside the click. It clears all four enable
        /// flags, mirrors them into dEV_S_local, stops any open send windows, and resets the device
        /// with code 1. The rows, labels and firing flags are cleared afterwards.
        /// </summary>
        public void btn_set_canall_stop_Click(object sender, EventArgs e)
        {
            operate_sleep();
            btn_set_canall_stop.Enabled = false;
            Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
            Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
            Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 0;
            Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 0;
            Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
            
            if (form1_all.send_Data_Frm != null)
            {
                form1_all.send_Data_Frm.stop_m();
            }
            if (form1_all.send_Group_Frm != null)
            {
                form1_all.send_Group_Frm.stop_m();
            }
            form1_all.reset_c(1);
            btn_set_canall_start.Enabled = true;
            btn_set_canall_stop.Enabled = false;
            btn_set_can0_start.Enabled = true;
            btn_set_can0_stop.Enabled = false;
            btn_set_can1_start.Enabled = true;
            btn_set_can1_stop.Enabled = false;
            btn_set_can2_start.Enabled = true;
            btn_set_can2_stop.Enabled = false;
            btn_set_can3_start.Enabled = true;
            btn_set_can3_stop.Enabled = false;
            lb_status.Text = "通道已停止.";
            lb_status.ForeColor = Color.Blue;
            txt_focus.Select();
            stopBaud(0);
            stopBaud(1);
            stopBaud(2);
            stopBaud(3);
            UtilParam.is_firing_can0 = 0;
            UtilParam.is_firing_can1 = 0;
            UtilParam.is_firing_can2 = 0;
            UtilParam.is_firing_can3 = 0;
        }

        private void btn_set_can0_stop_Click(object sender, EventArgs e)
        {
            // Stopping one channel: its enable flag is cleared and mirrored into dEV_S_local. Open
            // send windows are stopped only when their current channel is this one. Then reset_c
            // is called with this channel's code: 2 for channel 0, 3 for 1, 4 for 2, 5 for 3.
            btn_set_can0_stop.Enabled = !btn_set_can0_start.Enabled;//--20230330 修改, 保证和界面排列统一.
            Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
            Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
            operate_sleep();
            if (form1_all.send_Data_Frm != null)
            {
                if (form1_all.send_Data_Frm.sel_can_chl_cur() == 0)
                {
                    form1_all.send_Data_Frm.stop_m();
                }
            }
            if (form1_all.send_Group_Frm != null)
            {
                if (form1_all.send_Group_Frm.sel_can_chl_cur() == 0)
                {
                    form1_all.send_Group_Frm.stop_m();
                }
            }
            // is_pause_send is set to 1 before the reset.
            UtilParam.is_pause_send = 1;
            form1_all.reset_c(2);
            // The start button's state is flipped and stop is set to the opposite. A running row
            // (start disabled) thus ends with start enabled and stop disabled. After any single
            // stop, all-start is enabled and all-stop is disabled.
            btn_set_can0_start.Enabled = !btn_set_can0_start.Enabled;
            btn_set_can0_stop.Enabled = !btn_set_can0_start.Enabled;
            btn_set_canall_start.Enabled = true;
            btn_set_canall_stop.Enabled = false;
            lb_status.Text = "通道0,已停止.";
            lb_status.ForeColor = Color.Blue;
            stopBaud(0);
            UtilParam.is_firing_can0 = 0;
            txt_focus.Select();
        }

        private void btn_set_can1_stop_Click(object sender, EventArgs e)
        {
            // Same sequence as the channel 0 stop, for channel 1 with reset code 3. Send windows
            // are stopped only if their current channel is 1.
            operate_sleep();
            btn_set_canall_stop.Enabled = false;
            Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
            Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
            if (form1_all.send_Data_Frm != null)
            {
                if (form1_all.send_Data_Frm.sel_can_chl_cur() == 1)
                {
                    form1_all.send_Data_Frm.stop_m();
                }
            }
            if (form1_all.send_Group_Frm != null)
            {
                if (form1_all.send_Group_Frm.sel_can_chl_cur() == 1)
                {
                    form1_all.send_Group_Frm.stop_m();
                }
            }
            UtilParam.is_pause_send = 1;
            form1_all.reset_c(3);
            btn_set_can1_start.Enabled = !btn_set_can1_start.Enabled;
            btn_set_can1_stop.Enabled = !btn_set_can1_start.Enabled;
            btn_set_canall_start.Enabled = true;
            btn_set_canall_stop.Enabled = false;
            lb_status.Text = "通道1,已停止.";
            lb_status.ForeColor = Color.Blue;
            txt_focus.Select();
            UtilParam.is_firing_can1 = 0;
            stopBaud(1);
        }

        private void btn_can0_set_Click(object sender, EventArgs e)
        {
            // Modal settings dialog for channel 0. It gets this form, the owning Form1 and the
            // open port name.
            Can_set_frm can_set_frm = new Can_set_frm(0, this, form1_all, port_name_all);
            can_set_frm.ShowDialog();
        }

        private void btn_can1_set_Click(object sender, EventArgs e)
        {
            Can_set_frm can_set_frm = new Can_set_frm(1, this, form1_all, port_name_all);
            can_set_frm.ShowDialog();
        }
        

        private void btn_get_sysinfo_Click(object sender, EventArgs e)
        {
            // Builds a device information box. The serial number is the first cpu_id word in hex,
            // padded to 8 digits, followed by the hex sum of all words. For example, {0x1A, 0x02,
            // 0x03} gives "0000001A" plus "1F". In the default unchecked context the uint sum
            // wraps on overflow.
            string cpu_id = "";
            uint cpu_sum = 0;
            for (int i = 0; i < Form1.dEV_S.dEV_CFG_UNION.para.serial_num.cpu_id.Length; i++)
            {
                cpu_sum += Form1.dEV_S.dEV_CFG_UNION.para.serial_num.cpu_id[i];
                if (i == 0)
                {
                    cpu_id += Form1.dEV_S.dEV_CFG_UNION.para.serial_num.cpu_id[i].ToString("X2").PadLeft(8, '0');
                }
            }
            cpu_id += cpu_sum.ToString("X2");

            // The version and model fields are fixed-size ASCII byte arrays, so the NUL padding is
            // removed before display.
            String boot_ver = Encoding.ASCII.GetString(Form1.dEV_S.dEV_CFG_UNION.para.boot_ver).Replace("\0", "");
            String can_soft_ver = Encoding.ASCII.GetString(Form1.dEV_S.dEV_CFG_UNION.para.soft_ver) + "(" + FormatConvert.ByteToHexStr(Form1.dEV_S.dEV_CFG_UNION.para.serial_num.date, Form1.dEV_S.dEV_CFG_UNION.para.serial_num.date.Length) + ")";
            can_soft_ver = can_soft_ver.Replace("\0", "");
            String modeStr = Encoding.ASCII.GetString(Form1.dEV_S.dEV_CFG_UNION.para.model).Replace("\0", "");


            String info = $"设备型号：ZALDETEC-{modeStr}"+$"\n序列号：{cpu_id}\n固件：{can_soft_ver} \nBOOT：{boot_ver}";

            MessageBox.Show(info, "信息");
        }

        private void btn_upg_Click(object sender, EventArgs e)
        {
            // Sets update_flag in the shared device parameters and writes the whole configuration
            // to the device over the current port.
            Form1.dEV_S.dEV_CFG_UNION.para.update_flag = 0x55;
            form1_all.writeDevByUart(port_name_all);
        }

        private void btn_vc_Click(object sender, EventArgs e)
        {
            // The serial port is closed before writeDevByUart writes the configuration. The
            // returned Info decides between its error text and a success message.
            form1_all.close_serial();
            Info infoba = form1_all.writeDevByUart(port_name_all);
            if (!infoba.iscomplete)//读取设备失败
            {
                MessageBox.Show(infoba.txt_tm);
            }
            else
            {
                MessageBox.Show("配置已生效!");
                txt_focus.Select();
            }
        }

        /// <summary>
        /// Way out when the device information could not be read. No TCP worker was started on that
        /// path, so only the serial side is closed before the UI goes back to its unopened state.
        /// </summary>
        private void btn_close_noinfo_Click(object sender, EventArgs e)
        {
            try
            {
                form1_all.clearSerialData();
                form1_all.close_serial();
                form1_all.close_rev();
                form1_all.clearStatus();
                if (Form1.serial_ != null)
                {
                    // The UI is restored and the enable flags are cleared only once the port
                    // reports closed. Otherwise the close buttons stay as they are.
                    if (!Form1.serial_.IsOpen)
                    {
                        btn_open_dev.Visible = true;
                        btn_open_dev.Enabled = true;
                        btn_close_ser.Enabled = false;
                        btn_close_ser.Visible = false;
                        btn_scan_set.Enabled = true;
                        btn_close_noinfo.Visible = false;
                        cmb_can_model.Enabled = true;
                        cmb_index.Enabled = true;
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
                        Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 0;
                        Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 0;
                        Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
                        this.p_con_dev.Visible = false;
                        p_can0_set.Visible = false;
                        p_can1_set.Visible = false;
                        p_can2_set.Visible = false;
                        p_can3_set.Visible = false;
                        lb_status.Text = "";
                        txt_focus.Select();
                        txt_focus.Focus();
                        UtilParam.cur_uart = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to Form1's debug window instead of a message box.
                form1_all.debug_Frm.show_debug_datac("dev_manage btn_close_noinfo_Click"+ex.Message,1);
            }
        }

        private void cmb_can_model_Click(object sender, EventArgs e)
        {
            // A click opens the drop-down list right away, so a click anywhere on the combo box
            // shows the choices.
            cmb_can_model.DroppedDown = true;
        }

        private void cmb_index_Click(object sender, EventArgs e)
        {
            cmb_index.DroppedDown = true;
        }

        private void btn_set_can2_start_Click(object sender, EventArgs e)
        {
            // Modal settings dialog for channel 2. It is reached only when the model shows four
            // rows.
            Can_set_frm can_set_frm = new Can_set_frm(2, this, form1_all, port_name_all);
            can_set_frm.ShowDialog();
        }

        private void btn_set_can3_start_Click(object sender, EventArgs e)
        {
            Can_set_frm can_set_frm = new Can_set_frm(3, this, form1_all, port_name_all);
            can_set_frm.ShowDialog();
        }

        private void btn_set_can2_stop_Click(object sender, EventArgs e)
        {
            // Channel 2 stop with reset code 4. Here is_pause_send is raised only around reset_c
            // and set back to 0 right after.
            operate_sleep();
            btn_set_canall_stop.Enabled = false;
            Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 0;
            Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
            if (form1_all.send_Data_Frm != null)
            {
                if (form1_all.send_Data_Frm.sel_can_chl_cur() == 2)
                {
                    form1_all.send_Data_Frm.stop_m();
                }
            }
            if (form1_all.send_Group_Frm != null)
            {
                if (form1_all.send_Group_Frm.sel_can_chl_cur() == 2)
                {
                    form1_all.send_Group_Frm.stop_m();
                }
            }
            UtilParam.is_pause_send = 1;
            form1_all.reset_c(4);//B32  置0 close
            UtilParam.is_pause_send = 0;
            btn_set_can2_start.Enabled = !btn_set_can2_start.Enabled;
            btn_set_can2_stop.Enabled = !btn_set_can2_start.Enabled;
            btn_set_canall_start.Enabled = true;
            btn_set_canall_stop.Enabled = false;
            lb_status.Text = "通道2,已停止.";
            lb_status.ForeColor = Color.Blue;
            txt_focus.Select();
            UtilParam.is_firing_can2 = 0;
            stopBaud(2);
        }

        private void btn_set_can3_stop_Click(object sender, EventArgs e)
        {
            // Channel 3 stop with reset code 5. is_pause_send is raised around the reset and
            // cleared after it, and the row and label are then set back.
            operate_sleep();
            btn_set_canall_stop.Enabled = false;
            Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 0;
            Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
            UtilParam.is_pause_send = 1;
            form1_all.reset_c(5);//B32  置0 close
            UtilParam.is_pause_send = 0;
            btn_set_can3_start.Enabled = !btn_set_can3_start.Enabled;
            btn_set_can3_stop.Enabled = !btn_set_can3_start.Enabled;
            btn_set_canall_start.Enabled = true;
            btn_set_canall_stop.Enabled = false;
            lb_status.Text = "通道3,已停止.";
            lb_status.ForeColor = Color.Blue;
            txt_focus.Select();
            UtilParam.is_firing_can3 = 0;
            stopBaud(3);
        }

        public static void write_debug_status(string text, Color color) {
            // Does nothing until the debug window has been opened through btn_debug_Click.
            if (debug_Rec_Show != null)
            {
                // The window shows the status text and colour it is given.
                debug_Rec_Show.show_status(text, color);
            }
        }

        private void btn_debug_Click(object sender, EventArgs e)
        {
            // The first click creates and shows the debug window without blocking. Later clicks
            // minimise it and set it back to normal so it shows again.
            if (!UtilParam.is_debug_open)
            {
                UtilParam.is_debug_open = true;
                debug_Rec_Show = new Debug_Rec_Show_Frm();
                debug_Rec_Show.Show();
            }
            else {
                debug_Rec_Show.WindowState = FormWindowState.Minimized;//窗口状态(最小化)
                debug_Rec_Show.WindowState = FormWindowState.Normal;//窗口状态(正常大小)
            }

        }

        //关于.
        private void lb_about_Click(object sender, EventArgs e)
        {
            // Modal about dialog. The hover handlers below colour the label blue while the pointer
            // rests on it and black when it leaves.
            About_frm about_Frm = new About_frm();
            about_Frm.ShowDialog();
        }

        private void lb_about_MouseHover(object sender, EventArgs e)
        {
            lb_about.ForeColor = Color.Blue;
        }

        private void lb_about_MouseLeave(object sender, EventArgs e)
        {
            lb_about.ForeColor = Color.Black;
        }
    }
}
