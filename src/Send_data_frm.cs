/*
 * Collects the settings for one CAN or CAN FD frame from the controls and encodes them into the
 * byte frame held in `send`. It also moves frames to the device through `form1.send_data`.
 * btn_send_Click validates the input, builds the frame with send_frame_process and sets `is_run`
 * and `UtilParam.send_start`. Each call to usb_send_data1 then copies frames bound for the device
 * from the channel-0 network ring buffer (CANQUE_Poll) into `send_buff`, appends copies of the
 * local frame behind them, and stops once `UtilParam.SEND_CNT` reaches `SEND_CNT_TOTAL`. Pacing
 * uses shared `UtilParam` state: per-channel buffer and bus status, `heart_recv_flag`, the pause
 * flag and the receive-queue length. The form settings are written to `Send_Data_E_all` by save_t
 * when the form closes, and the constructor restores them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Usb_can.entity;
using Usb_can.enum_;
using Usb_can.Net;
using System.Diagnostics;
using System.Linq;
using static Usb_can.UtilParam;

namespace Usb_can
{
    public partial class Send_data_frm : Form
    {
        Thread thread_send;
        Thread threadss_tx;
        /// <summary>
        /// Owning main form; it displays frames (Tx_Init_show, Tx_list_show) and writes bytes to
        /// the device (send_data).
        /// </summary>
        Form1 form1 = null;
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// 1 while a send run is active; btn_send_Click sets it, and stop_m and the completion
        /// branch of usb_send_data1 clear it.
        /// </summary>
        public int is_run = 0;
        private int is_stop = 0;
        /// <summary>
        /// Send period in ms parsed from txt_int_tm; a value above 0 sends one frame per period,
        /// and 0 lets the buffer level set the batch size.
        /// </summary>
        int int_tm_i = 0;
        /// <summary>
        /// Refers to the same array as send.frame once a send method assigns it, so it holds the
        /// encoded local frame.
        /// </summary>
        byte[] send_temp;
        /// <summary>
        /// Holds the encoded local frame (send.frame), its ID (send.id) and its data length
        /// (send.dlc), all filled by send_frame_process.
        /// </summary>
        Send_Data_E send = new Send_Data_E();
        SendDataFrame sendDataFrame;
        /// <summary>
        /// Last DateTime millisecond value seen and the running count used by Is_Send_Time; the
        /// _temp pair does the same for Is_Send_Time_temp.
        /// </summary>
        int last_ms = 0;
        int ms_counter = 0;
        int last_ms_temp = 0;
        int ms_counter_temp = 0;
        /// <summary>
        /// Number of frames moved per call; the send methods recompute it from the period or the
        /// buffer status before each use.
        /// </summary>
        int send_num_max_per_time = 10;
        /// <summary>
        /// Count of valid bytes in send_buff for the current usb_send_data1 call.
        /// </summary>
        int send_total_len = 0;
        /// <summary>
        /// Output buffer shared by all send paths; network frames are written from index 0 and
        /// local frames are appended behind them.
        /// </summary>
        Byte[] send_buff = new Byte[7200];
        int send_counter = 0;
        byte usb_buff_full = 0;
        int cnt_0 = 0;
        int cnt_1 = 0;
        int cnt_2 = 0;
        int cnt_3 = 0;
        int cnt_4 = 0;
        int cnt_5 = 0;
        int cnt_6 = 0;
        int group_index = 0;
        private System.Windows.Forms.GroupBox gb_t;
        private System.Windows.Forms.ComboBox cmb_tx_ft;
        private System.Windows.Forms.Label lb_type;
        private System.Windows.Forms.TextBox txt_int_tm;
        private System.Windows.Forms.TextBox txt_send_cnt;
        private System.Windows.Forms.TextBox txt_send_data;
        private System.Windows.Forms.TextBox txt_send_id;
        private System.Windows.Forms.ComboBox cmb_tx_ff;
        private System.Windows.Forms.Label lb_style;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cb_data_increment;
        private System.Windows.Forms.CheckBox cb_id_increment;
        private System.Windows.Forms.Button btn_send;
        private System.Windows.Forms.ComboBox cmb_chl;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel p_t;
        private System.Windows.Forms.ComboBox cmb_can_type;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmb_send_type;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.ComboBox cmb_dlc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_brs;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_send_cnt_c;
        private System.Windows.Forms.Button btn_clear_cnt;
        private System.Windows.Forms.Timer timer_cnt;
        private System.Windows.Forms.Button btn_stop;

        /// <summary>
        /// Three-bit buffer level (0–7) and two-bit bus status of the channel being sent on, both
        /// extracted in usb_send_data1 and usb_send_data_net.
        /// </summary>
        byte buf_status = 0;
        byte one_ch_send_flag = 0;
        byte status_all_bus = 0;
        private System.Windows.Forms.Label lb_repeater_prompt;

        /// <summary>
        /// Restores the last saved send settings from Send_Data_E_all and places the form relative
        /// to the main form.
        /// </summary>
        public Send_data_frm(Form1 form1_c)
        {
            InitializeComponent();
            form1 = form1_c;
            double x, y;

            // Finds the main form's centre; for example, X=100 and Width=1000 give x=600, so the
            // left edge becomes 600 − Width + 200.
            x = Math.Ceiling((double)(form1.Location.X) + form1.Width / 2.0);
            y = Math.Ceiling((double)form1.Location.Y + form1.Height / 2.0);
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point((int)x - this.Width + 200, (int)y - this.Height + 180);

            // The channel list follows UtilParam.can_qty: 1 locks the list to CAN0, 2 or 4 bind
            // CAN0..CAN(n−1), and any other value keeps the designer items CAN0 and CAN1.
            if (1 == UtilParam.can_qty)
            {
                cmb_chl.SelectedIndex = 0;
                cmb_chl.Enabled = false;
            }
            else if (2 == UtilParam.can_qty)
            {

                IList<String> cmbItem0 = new List<String>();
                for (int i = 0; i < 2; i++)
                {
                    cmbItem0.Add("CAN" + i);
                }
                cmb_chl.DataSource = cmbItem0;

                cmb_chl.SelectedIndex = 0;
                cmb_chl.Enabled = true;
            }
            else if (4 == UtilParam.can_qty)
            {

                IList<String> cmbItem0 = new List<String>();
                for (int i = 0; i < 4; i++)
                {
                    cmbItem0.Add("CAN" + i);
                }
                cmb_chl.DataSource = cmbItem0;

                cmb_chl.SelectedIndex = 0;
                cmb_chl.Enabled = true;
            }

            // Clamps a saved channel that the device does not have; for example, a saved index of
            // 3 on a two-channel device becomes 0.
            if (Usb_can.entity.Send_Data_E_all.chl > cmb_chl.Items.Count - 1)
            {
                Usb_can.entity.Send_Data_E_all.chl = 0;
            }
            cmb_chl.SelectedIndex = Usb_can.entity.Send_Data_E_all.chl;

            // Setting these indexes can raise SelectedIndexChanged; cmb_can_type's handler rebinds
            // the DLC list for CAN or CAN FD.
            cmb_can_type.SelectedIndex = Usb_can.entity.Send_Data_E_all.can_type;
            cmb_tx_ft.SelectedIndex = Usb_can.entity.Send_Data_E_all.type;
            cmb_tx_ff.SelectedIndex = Usb_can.entity.Send_Data_E_all.stype;

            txt_send_id.Text = Usb_can.entity.Send_Data_E_all.id_hex;
            txt_send_data.Text = Usb_can.entity.Send_Data_E_all.data_hex;

            txt_send_cnt.Text = Usb_can.entity.Send_Data_E_all.send_qty.ToString();
            txt_int_tm.Text = Usb_can.entity.Send_Data_E_all.cycle.ToString();
            cb_id_increment.Checked = Usb_can.entity.Send_Data_E_all.id_increment;
            cb_data_increment.Checked = Usb_can.entity.Send_Data_E_all.data_increment;
            cmb_brs.SelectedIndex = Usb_can.entity.Send_Data_E_all.brs;
            cmb_send_type.SelectedIndex = Usb_can.entity.Send_Data_E_all.send_type;

            // A device without CAN FD is forced to classic CAN and the protocol box is locked.
            if (1 == UtilParam.is_canfd)
            {
                cmb_can_type.Enabled = true;
            }
            else
            {
                cmb_can_type.SelectedIndex = 0;
                cmb_can_type.Enabled = false;
            }

            // After this binding the send-type list holds only 正常发送, so index 0 goes into the top
            // two bits of frame byte 2.
            IList<String> cmbItem4 = new List<String>();
            cmbItem4.Add("正常发送");
            cmb_send_type.DataSource = cmbItem4;

            // Runs the handlers directly so the DLC list, BRS state and frame-type lock match the
            // restored protocol even if its index did not change.
            cmb_tx_ft_SelectedIndexChanged(null, null);
            cmb_can_type_SelectedIndexChanged(null, null);

            cmb_dlc.Text = "8";

            // Restores the saved length after the DLC list has been rebound for the current
            // protocol.
            cmb_dlc.Text = (Usb_can.entity.Send_Data_E_all.send_dlc.ToString());

            set_stop_by_repeater();
        }
        /// <summary>
        /// In online repeater mode on a two-channel device, a nonzero local repeater tag disables
        /// Send and Stop and shows the red prompt; in every other case only the prompt is hidden,
        /// and the buttons are left unchanged.
        /// </summary>
        public void set_stop_by_repeater()
        {
            if ((UtilParam.repeater_mode == Repeater_Mode.online) && (UtilParam.can_qty == 2))
            {
                if (UtilParam.repeater_tag_local != 0)
                {
                    this.btn_send.Enabled = false;
                    this.btn_stop.Enabled = false;

                    this.lb_repeater_prompt.Visible = true;
                }
                else
                {
                    this.lb_repeater_prompt.Visible = false;
                }
            }
            else
            {
                this.lb_repeater_prompt.Visible = false;
            }
        }
        /// <summary>
        /// Enables or disables Send and shows the repeater prompt exactly when sending is disabled.
        /// </summary>
        public void set_send_btn_status(bool btn_status)
        {
            this.btn_send.Enabled = btn_status;

            this.lb_repeater_prompt.Visible = !btn_status;
        }

        
        /// <summary>
        /// Returns the selected channel index, which is −1 when nothing is selected.
        /// </summary>
        public int sel_can_chl_cur()
        {
            return cmb_chl.SelectedIndex;
        }
        /// <summary>
        /// When idle, validates the inputs, encodes the frame and starts a run; otherwise it marks
        /// the run stopped and unlocks the inputs.
        /// </summary>
        private void btn_send_Click(object sender, EventArgs e)
        {
            if (is_run == 0)
            {
                // The chosen channel must have enable_flag_no equal to 0x01 in the device
                // configuration, or the send is refused with a message.
                if (cmb_chl.SelectedIndex == 0)
                {
                    if (!(0x01 == Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no))
                    {
                        MessageBox.Show("CAN0未启动！");
                        return;
                    }
                }
                if (cmb_chl.SelectedIndex == 1)
                {
                    if (!(0x01 == Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no))
                    {
                        MessageBox.Show("CAN1未启动！");
                        return;
                    }
                }
                if (cmb_chl.SelectedIndex == 2)
                {
                    if (!(0x01 == Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no))
                    {
                        MessageBox.Show("CAN2未启动！");
                        return;
                    }
                }
                if (cmb_chl.SelectedIndex == 3)
                {
                    if (!(0x01 == Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no))
                    {
                        MessageBox.Show("CAN3未启动！");
                        return;
                    }
                }
                // An empty count box only sets the total to 0, and an empty data box is only
                // filled with "0"; in both cases no run starts until Send is clicked again.
                if ((txt_send_cnt.Text.Equals("")))
                {
                    UtilParam.SEND_CNT_TOTAL = 0;
                }
                else if ((txt_send_data.Text.Equals("")))
                {
                    txt_send_data.Text = "0";
                }
                else
                {

                    // Spaces are stripped before the hex check, so "55 AA" and "55AA" are treated
                    // the same.
                    if (!Util.IsHexString(txt_send_data.Text.Replace(" ", "")))
                    {
                        txt_send_data.Select();
                        MessageBox.Show("数据输入违法！");
                        return;
                    }
                    UtilParam.is_continue_send = 0;
                    UInt64 send_cnt_total = 0;
                    // The only negative value accepted is "-1", which means continuous sending
                    // (is_continue_send = 1, total 0); any other text is parsed as an unsigned
                    // count, so "100" sends 100 frames.
                    if (txt_send_cnt.Text.IndexOf("-") > -1)
                    {
                        if (txt_send_cnt.Text.Equals("-1"))
                        {
                            send_cnt_total = 0;
                            UtilParam.is_continue_send = 1;
                        }
                        else
                        {
                            txt_send_cnt.Select();
                            MessageBox.Show("数据输入错误！");
                            return;
                        }
                    }
                    else
                    {
                        send_cnt_total = Convert.ToUInt64(txt_send_cnt.Text);
                    }
                    if (txt_send_id.Text.Equals(""))
                    {
                        txt_send_id.Text = "0";
                    }
                    // The ID text is left-padded to eight hex digits before it is turned into
                    // bytes and then a uint by the FormatConvert helpers.
                    string str_t = txt_send_id.Text.ToString().PadLeft(8, '0');
                    byte[] tt = FormatConvert.StrToHexByte(str_t);

                    uint id_tmp_t = FormatConvert.bytesTouInt2(tt, 0);

                    // Standard frames keep 11 ID bits and extended frames keep 29; for example,
                    // 0x1234 as a standard frame becomes 0x234.
                    if (cmb_tx_ff.SelectedIndex == 0)
                    {
                        id_tmp_t = id_tmp_t & 0x7ff;
                    }
                    else
                    {
                        id_tmp_t = id_tmp_t & 0x1fffffff;
                    }

                    UtilParam.SEND_CNT_TOTAL = send_cnt_total;

                    if (txt_int_tm.Text.Equals(""))
                    {
                        txt_int_tm.Text = "0";
                    }
                    // Period in ms; the text box is limited to 7 characters.
                    int_tm_i = Convert.ToInt32(txt_int_tm.Text);
                    if (cb_id_increment.Checked.Equals(true))
                    {
                        UtilParam.id_is_auto_increment = true;
                    }
                    else
                    {
                        UtilParam.id_is_auto_increment = false;
                    }
                    if (cb_data_increment.Checked.Equals(true))
                    {
                        UtilParam.data_is_auto_increment = true;
                    }
                    else
                    {
                        UtilParam.data_is_auto_increment = false;
                    }
                    //清数据计数器
                    UtilParam.data_increment = 0;
                    UtilParam.can_id_increment = 0;

                    UtilParam.send_group_enable_flag = 0;

                    // The masked ID is passed as uppercase hex with at least two digits, and
                    // send_frame_process parses it again.
                    send_frame_process(id_tmp_t.ToString("X2"));

                    // The counter is reset before is_run and send_start are set, so the completion
                    // check in usb_send_data1 counts from zero.
                    UtilParam.SEND_CNT = 0;

                    is_run = 1;
                    UtilParam.send_start = 1;
                    set_use_status(false);


                    btn_send.Enabled = false;
                    this.btn_stop.Enabled = true;

                }
            }
            else
            {
                // Stop path: clears the run flag, restores the button look and unlocks the inputs.
                is_run = 0;
                is_stop = 1;

                btn_send.Text = "发送";
                btn_send.BackColor = Color.Gainsboro;
                set_use_status(true);
            }
        }
        /// <summary>
        /// Enables or disables all send inputs together, then reapplies the device limits described
        /// below.
        /// </summary>
        public void set_use_status(bool status)
        {
            cmb_chl.Enabled = status;
            cmb_can_type.Enabled = status;
            cmb_tx_ft.Enabled = status;
            cmb_tx_ff.Enabled = status;
            txt_send_id.Enabled = status;
            txt_send_data.Enabled = status;
            txt_send_cnt.Enabled = status;
            txt_int_tm.Enabled = status;
            cb_id_increment.Enabled = status;
            cmb_send_type.Enabled = status;
            cmb_brs.Enabled = status;
            txt_send_cnt_c.Enabled = status;
            cmb_dlc.Enabled = status;
            cb_data_increment.Enabled = status;

            // Without CAN FD the protocol stays CAN and BRS stays off; with CAN FD selected, the
            // frame type stays locked to a data frame.
            if (0 == UtilParam.is_canfd)
            {
                cmb_can_type.SelectedIndex = 0;
                cmb_can_type.Enabled = false;
                cmb_brs.SelectedIndex = 0;
                cmb_brs.Enabled = false;

                cmb_tx_ft.Enabled = true;
            }
            else
            {
                if (1 == cmb_can_type.SelectedIndex)
                {
                    cmb_tx_ft.Enabled = false;
                }
            }
            // When the inputs are unlocked, BRS is usable only for CAN FD and is reset to 不加速 for
            // CAN.
            if (true == status)
            {
                if (0 == cmb_can_type.SelectedIndex)
                {
                    cmb_brs.SelectedIndex = 0;
                    cmb_brs.Enabled = false;
                }
                else
                {
                    cmb_brs.Enabled = true;
                }

            }
            // A single-channel device keeps CAN0 selected and locked whatever status is passed.
            if (1 == UtilParam.can_qty)
            {
                cmb_chl.SelectedIndex = 0;
                cmb_chl.Enabled = false;
            }

        }
        /// <summary>
        /// Encodes the local frame into send.frame in this layout: CAN_QUEUE_FRAM_H1, channel/DLC
        /// byte, flag byte, 4 ID bytes (high byte first), dlc data bytes, CAN_QUEUE_FRAM_E1. It
        /// then passes dlc + CAN_QUEUE_FRAM_LEN_MIN bytes to the main form for display.
        /// </summary>
        public void send_frame_process(string t_send_id)
        {
            byte temp = 0;
            int i;
            byte hex = 0;
            // The DLC comes from the combo text; the key handler blocks typing, so the text is
            // normally one of the listed lengths.
            send.dlc = (byte)System.Convert.ToInt16(cmb_dlc.Text);
            if (t_send_id.Equals(""))
            {
                MessageBox.Show("ID ERR");
            }
            else
            {
                char[] temChar = t_send_id.ToArray();//转换成字节

                send.id = 0;
                // Hex parsing shifts in one nibble per character: '0'–'9' subtract '0', 'a'–'f'
                // subtract 'W' (87, so 'a'→10), and 'A'–'F' subtract '7' (55, so 'A'→10). For
                // example, "7FF" gives 0x7, then 0x7F, then 0x7FF.
                for (i = 0; i < temChar.Length; i++)
                {
                    send.id <<= 4;
                    if (temChar[i] >= '0' && temChar[i] <= '9')
                        hex = (byte)'0';
                    else if (temChar[i] >= 'a' && temChar[i] <= 'f')
                        hex = (byte)'W';
                    else if (temChar[i] >= 'A' && temChar[i] <= 'F')
                        hex = (byte)'7';
                    send.id = (UInt32)(temChar[i] - hex + send.id);
                }
                // Bit 31 of the ID carries the protocol (1 = CAN FD); for example, CAN FD with ID
                // 0x123 gives 0x80000123.
                send.id = (UInt32)((cmb_can_type.SelectedIndex << 31) + send.id);
                send.frame[temp++] = UtilParam.CAN_QUEUE_FRAM_H1;
                // Byte 1 holds channel bit 0 in bit 7 and the DLC below it; for example, channel 1
                // with DLC 8 gives 0x88.
                send.frame[temp++] = (byte)((cmb_chl.SelectedIndex << 7) + send.dlc);
                // Byte 2 packs send type in bits 6–7, channel bit 1 in bit 3, extended flag in bit
                // 2, remote flag in bit 1 and BRS in bit 0; for example, channel 3, extended, data
                // frame, no BRS gives 0x0C.
                send.frame[temp++] = (byte)((cmb_send_type.SelectedIndex << 6) + ((cmb_chl.SelectedIndex >> 1) << 3) + (cmb_tx_ff.SelectedIndex << 2) + (cmb_tx_ft.SelectedIndex << 1) + cmb_brs.SelectedIndex);
                send.frame[temp++] = (byte)(send.id >> 24);
                send.frame[temp++] = (byte)(send.id >> 16);
                send.frame[temp++] = (byte)(send.id >> 8);
                send.frame[temp++] = (byte)(send.id);
                temChar = txt_send_data.Text.Replace(" ", "").ToArray();//转换成字节
                byte lenth = 0;  //判断传输长度
                byte realDataLenth = send.dlc;
                // If the text has fewer than 2×dlc hex digits, only the whole pairs are used and
                // the rest is padded with zeros. For example, DLC 8 with "1122" gives 11 22
                // followed by six zero bytes. Extra digits beyond the DLC are ignored.
                if (temChar.Length < (send.dlc * 2))
                {
                    lenth = (byte)(send.dlc - (byte)(temChar.Length / 2));
                    realDataLenth = (byte)(temChar.Length / 2);
                }
                byte buf;
                byte buffer = 0;
                for (i = 0; i < realDataLenth; i++)
                {
                    if (temChar[2 * i] >= '0' && temChar[2 * i] <= '9')
                        hex = (byte)'0';
                    else if (temChar[2 * i] >= 'a' && temChar[2 * i] <= 'f')
                        hex = (byte)'W';
                    else if (temChar[2 * i] >= 'A' && temChar[2 * i] <= 'F')
                        hex = (byte)'7';
                    buf = (byte)(temChar[2 * i] - hex);
                    if (temChar[2 * i + 1] >= '0' && temChar[2 * i + 1] <= '9')
                        hex = (byte)'0';
                    else if (temChar[2 * i + 1] >= 'a' && temChar[2 * i + 1] <= 'f')
                        hex = (byte)'W';
                    else if (temChar[2 * i + 1] >= 'A' && temChar[2 * i + 1] <= 'F')
                        hex = (byte)'7';
                    buffer = (byte)(temChar[2 * i + 1] - hex);
                    // Combines the two nibbles; "A5" becomes 0xA5.
                    byte chart = (byte)((buf << 4) + buffer);
                    send.frame[temp++] = chart;
                }
                for (i = 0; i < lenth; i++)
                {
                    send.frame[temp++] = (byte)0;
                }
                send.frame[temp++] = UtilParam.CAN_QUEUE_FRAM_E1;

                // The length passed covers the data plus the fixed framing bytes.
                form1.Tx_Init_show(send.frame, (UInt16)(send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN));

            }


        }

        /// <summary>
        /// Busy-waits until the requested number of milliseconds has passed, blocking the calling
        /// thread, and returns the time actually elapsed.
        /// </summary>
        public double delayMs(double time)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            while (sw.Elapsed.TotalMilliseconds < time)
            {

            }
            sw.Stop();
            return sw.Elapsed.TotalMilliseconds;
        }

        /// <summary>
        /// Counts calls that see a new DateTime millisecond value and returns 1 on the t-th such
        /// call, then restarts the count. It counts observed changes rather than elapsed time, so
        /// calls spaced further apart than 1 ms still add only one each.
        /// </summary>
        public byte Is_Send_Time(int t)
        {
            if (DateTime.Now.Millisecond != last_ms)
            {
                last_ms = DateTime.Now.Millisecond;
                ms_counter++;
                if (ms_counter >= t)
                {
                    ms_counter = 0;
                    return 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Same counting as Is_Send_Time, but with its own counter so the two can run
        /// independently.
        /// </summary>
        public byte Is_Send_Time_temp(int t)
        {
            if (DateTime.Now.Millisecond != last_ms_temp)
            {
                last_ms_temp = DateTime.Now.Millisecond;
                ms_counter_temp++;
                if (ms_counter_temp >= t)
                {
                    ms_counter_temp = 0;
                    return 1;
                }
            }
            return 0;
        }
        public void usb_send_data()
        {
        }
        /// <summary>
        /// Moves queued channel-0 network frames to the device, with the batch size taken from
        /// UtilParam.buf_status: ≤1 gives 24, ≤2 gives 10, ≤4 gives 1, and 5–7 returns without
        /// sending. A value above 7 keeps the previous batch size.
        /// </summary>
        public void usb_One_ch_send_data1()
        {
            send_temp = send.frame;
            if (UtilParam.buf_status <= 1)
            {
                send_num_max_per_time = 24;
            }
            else if (UtilParam.buf_status <= 2)
            {
                send_num_max_per_time = 10;
            }
            else if (UtilParam.buf_status <= 4)
            {
                send_num_max_per_time = 1;
            }
            else if (UtilParam.buf_status <= 7)
            {
                send_num_max_per_time = 0;
                return;
            }

            // Frames go out only after heart_recv_flag is set, and the flag is cleared after each
            // poll.
            if (0 == UtilParam.heart_recv_flag)
            {
            }
            else
            {
                int send_num_all = CANQUE_Poll(0,send_num_max_per_time, ref send_buff);
                UtilParam.heart_recv_flag = 0;
                if (send_num_all > 0)
                {
                    // When the byte count is an exact multiple of USB_CDC_DATA_PACKET_SIZE, four
                    // 0xFF bytes are appended so the write no longer ends on a packet boundary.
                    if ((send_num_all % UtilParam.USB_CDC_DATA_PACKET_SIZE) == 0)
                    {
                        send_buff[send_num_all++] = 0xff;
                        send_buff[send_num_all++] = 0xff;
                        send_buff[send_num_all++] = 0xff;
                        send_buff[send_num_all++] = 0xff;
                    }
                    form1.send_data(send_buff, send_num_all);
                }

            }
        }

        /// <summary>
        /// One send step: ends the run when the count is reached, otherwise checks the channel
        /// state and sends network frames plus up to a batch of copies of the local frame.
        /// </summary>
        public void usb_send_data1()
        {
            if (UtilParam.SEND_CNT >= UtilParam.SEND_CNT_TOTAL && 0 == UtilParam.is_continue_send)
            {
                UtilParam.send_start = 0;
                is_run = 0;
                // Invoke runs the control updates on the form's UI thread.
                this.Invoke(new Action(() =>
                {
                    this.btn_send.Enabled = true;
                    this.btn_stop.Enabled = false;
                    set_use_status(true);
                }));
            }
            else
            {

                uint i;
                uint k;
                send_temp = send.frame;

                // Each status byte packs two channels: buffer level in 3-bit fields (bits 0–2 for
                // the even channel, bits 3–5 for the odd one) and bus status in 2-bit fields (bits
                // 2–3 for the even channel, bits 0–1 for the odd one). CAN2 and CAN3 use the
                // can2_3 fields.
                buf_status = (byte)(UtilParam.buf_status & 0x07);
                status_all_bus = (byte)((UtilParam.status_bus >> 2) & 0x03);

                // Recovers the channel from the encoded frame: byte 1 bit 7 is bit 0 and byte 2
                // bit 3 is bit 1; for example, byte1 0x88 and byte2 0x08 give channel 3.
                byte chl = (byte)(((send_temp[1] >> 7) & 1) + ((send_temp[2] >> 2) & 6));
                if (chl == 1)
                {
                    buf_status = (byte)((UtilParam.buf_status >> 3) & 0x07);
                    status_all_bus = (byte)(UtilParam.status_bus & 0x03);
                }
                else if (chl == 2)
                {
                    buf_status = (byte)((UtilParam.can2_3_buf_status) & 0x07);
                    status_all_bus = (byte)((UtilParam.can2_3_status_bus >> 2) & 0x03);
                }
                else if (chl == 3)
                {
                    buf_status = (byte)((UtilParam.can2_3_buf_status >> 3) & 0x07);
                    status_all_bus = (byte)(UtilParam.can2_3_status_bus & 0x03);
                }

                // Bus status values 2 and 3 skip this call entirely.
                if ((2 == status_all_bus) || (3 == status_all_bus))
                {
                    return;
                }

                // In periodic mode one frame goes out each time Is_Send_Time reaches the period;
                // otherwise the batch is 4, 3 or 1 by buffer level, and levels 5–7 skip the call.
                if (int_tm_i > 0)
                {
                    if(0 == Is_Send_Time(int_tm_i))
                    {
                        return;
                    }
                    send_num_max_per_time = 1;
                }
                else
                {
                    if (buf_status <= 1)
                    {
                        send_num_max_per_time = 4;
                    }
                    else if (buf_status <= 2)
                    {
                        send_num_max_per_time = 3;
                    }
                    else if (buf_status <= 4)
                    {
                        send_num_max_per_time = 1;
                    }
                    else if (buf_status <= 7)
                    {
                        send_num_max_per_time = 0;
                        return;
                    }
                }

                // Sending waits for the heartbeat flag and the pause flag, and backs off while the
                // receive queue is over half of USB_RECV_Q_MAX.
                if (0 == UtilParam.heart_recv_flag)
                {
                    return;
                }
                if (1 == UtilParam.is_pause_send)
                {
                    return;
                }

                if (form1.usb_recv_q.Count > (UtilParam.USB_RECV_Q_MAX>>1))
                    return;


                // The local frames go behind the network frames already in send_buff.
                send_total_len = CANQUE_Poll(0,send_num_max_per_time, ref send_buff);
                // Appends up to a batch of copies of the local frame and stops early once the
                // requested total is reached, unless sending is continuous. Every copy adds one to
                // SEND_CNT and to the displayed count SEND_CNT_SHOW.
                for (i = 0; i < send_num_max_per_time; i++)
                {
                    if (UtilParam.SEND_CNT >= UtilParam.SEND_CNT_TOTAL && 0 == UtilParam.is_continue_send)
                    {
                        break;
                    }

                    form1.Tx_list_show(send_temp, (UInt16)(send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN));

                    for (k = 0; k < (UInt32)(send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN); k++)
                    {
                        send_buff[send_total_len + k] = send.frame[k];
                    }

                    send_total_len += (send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN);

                    UtilParam.SEND_CNT++;
                    UtilParam.SEND_CNT_SHOW++;
                }
                // Clearing the flag makes the next batch wait until it is set again.
                UtilParam.heart_recv_flag = 0;
                if (send_total_len > 0)
                {
                    form1.send_data(send_buff, send_total_len);
                }
            }
        }


        /// <summary>
        /// For each channel from 0 to can_qty−1, forwards that channel's queued network frames
        /// after the same status, period, heartbeat and queue checks. Any failed check returns from
        /// the whole method, so later channels wait for the next call.
        /// </summary>
        public void usb_send_data_net()
        {

            uint i;
            for (int chl = 0; chl < UtilParam.can_qty; chl++)
            {
                i = 0;
                send_temp = send.frame;

                buf_status = (byte)(UtilParam.buf_status & 0x07);
                status_all_bus = (byte)((UtilParam.status_bus >> 2) & 0x03);

                if (chl == 1)
                {
                    buf_status = (byte)((UtilParam.buf_status >> 3) & 0x07);
                    status_all_bus = (byte)(UtilParam.status_bus & 0x03);
                }
                else if (chl == 2)
                {
                    buf_status = (byte)((UtilParam.can2_3_buf_status) & 0x07);
                    status_all_bus = (byte)((UtilParam.can2_3_status_bus >> 2) & 0x03);
                }
                else if (chl == 3)
                {
                    buf_status = (byte)((UtilParam.can2_3_buf_status >> 3) & 0x07);
                    status_all_bus = (byte)(UtilParam.can2_3_status_bus & 0x03);
                }

                if ((2 == status_all_bus) || (3 == status_all_bus))
                {
                    return;
                }

                if (int_tm_i > 0)
                {
                    if (0 == Is_Send_Time(int_tm_i))
                    {
                        return;
                    }
                    send_num_max_per_time = 1;
                }
                else
                {
                    if (buf_status <= 1)
                    {
                        send_num_max_per_time = 4;
                    }
                    else if (buf_status <= 2)
                    {
                        send_num_max_per_time = 3;
                    }
                    else if (buf_status <= 4)
                    {
                        send_num_max_per_time = 1;
                    }
                    else if (buf_status <= 7)
                    {
                        send_num_max_per_time = 0;
                        return;
                    }
                }

                if (0 == UtilParam.heart_recv_flag)
                {
                    return;
                }

                if (form1.usb_recv_q.Count > (UtilParam.USB_RECV_Q_MAX >> 1))
                    return;


                int send_num_all = CANQUE_Poll(chl, send_num_max_per_time, ref send_buff);
                if (send_num_all != 0)
                {
                    form1.send_data(send_buff, send_num_all);
                }
            }
        }

        /// <summary>
        /// Converts up to package_num frames from the network ring buffer of channel chl into
        /// device queue frames, written from index 0 of send_data, and returns the number of bytes
        /// written. A network frame is H1, a 7-byte header, a DLC byte, the data and E1. Header
        /// bytes 0–3 are the ID (byte 0 highest), byte 4 bit 0 is BRS, and byte 6 is the channel.
        /// Byte 5 holds send type in bits 0–1, CAN/CAN FD in bit 4, RTR in bit 5 and extended in
        /// bit 6.
        /// </summary>
        public int CANQUE_Poll(int chl,int package_num, ref Byte[] send_data)
        {
            RingBuffer_NET ringbuffer_net = Form1.ringbuffer_net_arr[chl];

            int queue_length = 0;
            for (int i = 0; i < package_num; i++)
            {
                if (ringbuffer_net.Count == 0)
                {     //队列里没有非发送不成功的数据帧
                    return queue_length;
                }
                else
                {
                    // Reads through a local copy of the head and moves the real head only after a
                    // whole frame is accepted, so an early return leaves unread frames in place.
                    int nHead_temp = ringbuffer_net._nHead;
                    byte tHead = ringbuffer_net._buffer[nHead_temp];
                    nHead_temp = (nHead_temp + 1) % ringbuffer_net._nSize;
                    // A bad start marker empties the whole buffer by moving the head to the tail.
                    if (tHead != UtilParam.CAN_QUEUE_FRAM_H1)
                    {
                        ringbuffer_net._nHead = ringbuffer_net._nTail;
                        return queue_length;
                    }
                    else
                    {
                        Byte[] tHeader = new Byte[7];
                        Byte frameDLC;
                        Byte[] frameData;
                        Byte tTail;
                        for (int k = 0; k < tHeader.Length; k++)
                        {
                            tHeader[k] = ringbuffer_net._buffer[nHead_temp];
                            nHead_temp = (nHead_temp + 1) % ringbuffer_net._nSize;
                        }
                        frameDLC = ringbuffer_net._buffer[nHead_temp];
                        nHead_temp = (nHead_temp + 1) % ringbuffer_net._nSize;
                        // A frame for another channel stops the poll but stays queued.
                        if( tHeader[tHeader.Length - 1] != chl)
                        {
                            Console.WriteLine("can chl patch err");
                            return queue_length;
                        }
                        frameData = new Byte[frameDLC];
                        for (int k = 0; k < frameDLC; k++)
                        {
                            frameData[k] = ringbuffer_net._buffer[nHead_temp];
                            nHead_temp = (nHead_temp + 1) % ringbuffer_net._nSize;
                        }
                        tTail = ringbuffer_net._buffer[nHead_temp];
                        nHead_temp = (nHead_temp + 1) % ringbuffer_net._nSize;
                        // A bad end marker, classic CAN with DLC over 8, CAN FD RTR, or CAN FD on
                        // a CAN-only device each empty the buffer and end the poll.
                        if (tTail != UtilParam.CAN_QUEUE_FRAM_E1)
                        {
                            ringbuffer_net._nHead = ringbuffer_net._nTail;
                            Console.WriteLine("que err");
                            return queue_length;
                        }
                        else
                        {
                            if ((tHeader[5] >> 4 & 0x01) == UtilParam.NET_FRAME_TYPE_CAN)
                            {
                                if (frameDLC > 8)
                                {
                                    ringbuffer_net._nHead = ringbuffer_net._nTail;
                                    Console.WriteLine("can err");
                                    return queue_length;
                                }
                            }
                            if ((tHeader[5] >> 4 & 0x01) == UtilParam.NET_FRAME_TYPE_CANFD)
                            {
                                if ((tHeader[5] >> 5 & 0x01) == UtilParam.NET_CANFRAME_TYPE_RTR)
                                {
                                    ringbuffer_net._nHead = ringbuffer_net._nTail;
                                    Console.WriteLine("RTR err");
                                    return queue_length;
                                }
                            }

                            if ((tHeader[5] >> 4 & 0x01) == UtilParam.NET_FRAME_TYPE_CANFD)
                            {
                                if (UtilParam.is_canfd == UtilParam.CAN_DEV)
                                {
                                    ringbuffer_net._nHead = ringbuffer_net._nTail;
                                    Console.WriteLine("dev err");
                                    return queue_length;
                                }
                            }

                            // Remote frames are emitted with DLC 0, though their data bytes were
                            // already read past in the ring.
                            if ((tHeader[5] >> 5 & 0x01) == UtilParam.NET_CANFRAME_TYPE_RTR)
                            {
                                frameDLC = 0;
                            }

                            send_data[queue_length++] = UtilParam.CAN_QUEUE_FRAM_H1;
                            send_data[queue_length++] = (byte)((tHeader[tHeader.Length - 1] << 7) + frameDLC);
                            // Rebuilds byte 2 of the local layout from network bits; for example,
                            // tHeader[5]=0x40 (extended) with channel 0 and BRS 0 gives 0x04.
                            send_data[queue_length++] = (byte)((tHeader[5] & 0x03) << 6 | (tHeader[tHeader.Length - 1] >> 1 << 3) | (tHeader[5] >> 6 & 0x01) << 2 | (tHeader[5] >> 5 & 0x01) << 1| 
                                (byte)(tHeader[4] & 0x01));
                            // Moves the CAN FD bit (bit 4 of tHeader[5]) to bit 7 of the top ID
                            // byte, matching bit 31 of a locally built ID; 0x10 there gives 0x80.
                            send_data[queue_length++] = (byte)((tHeader[5] << 3 & 0x80) + tHeader[0]);
                            send_data[queue_length++] = tHeader[1];
                            send_data[queue_length++] = tHeader[2];
                            send_data[queue_length++] = tHeader[3];
                            for (int k = 0; k < frameDLC; k++)
                            {
                                send_data[queue_length++] = frameData[k];
                            }
                            send_data[queue_length++] = UtilParam.CAN_QUEUE_FRAM_E1;
                            ringbuffer_net._nHead = nHead_temp;
                        }
                    }
                }
            }
            return queue_length;
        }

        private void txt_send_cnt_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Key filtering is left to Util; the send handler still rejects any negative value other
        /// than -1.
        /// </summary>
        private void txt_send_cnt_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.int32_textBox_KeyPress(sender, e);
        }

        private void txt_int_tm_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.Uint32_textBox_KeyPress(sender, e);
        }

        /// <summary>
        /// Data keys are not filtered; the hex check runs when Send is clicked.
        /// </summary>
        private void txt_send_data_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// The ID box takes hex digits without a 0x prefix.
        /// </summary>
        private void txt_send_id_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.textBox_hex_no_x_KeyPress(sender, e);
        }

        /// <summary>
        /// Clears the main form's frame view; the designer keeps this button hidden.
        /// </summary>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            form1.clearDGV();
        }
        /// <summary>
        /// Copies the current settings into Send_Data_E_all for the constructor to restore. An
        /// empty period saves 0, an empty count saves "-1", and an empty ID or data saves "00". An
        /// empty DLC skips saving altogether, including the send_start reset.
        /// </summary>
        public void save_t()
        {
            string int_cycle = txt_int_tm.Text.ToString();
            Int32 int_cycle_t = 0;
            if (int_cycle.Equals(""))
            {
                int_cycle_t = 0;
            }
            else
            {
                int_cycle_t = System.Convert.ToInt32(int_cycle);
            }

            string dlc_text = cmb_dlc.Text;
            if (dlc_text.Equals(""))
            {
            }
            else
            {
                string send_cnt = txt_send_cnt.Text.ToString();
                if (send_cnt.Equals(""))
                {
                    send_cnt = "-1";
                }
                string send_id = txt_send_id.Text.ToString();
                if (send_id.Equals(""))
                {
                    send_id = "00";
                }
                string send_data = txt_send_data.Text.ToString();
                if (send_data.Equals(""))
                {
                    send_data = "00";
                }

                Usb_can.entity.Send_Data_E_all.chl = cmb_chl.SelectedIndex;
                Usb_can.entity.Send_Data_E_all.type = cmb_tx_ft.SelectedIndex;
                Usb_can.entity.Send_Data_E_all.stype = cmb_tx_ff.SelectedIndex;
                Usb_can.entity.Send_Data_E_all.can_type = cmb_can_type.SelectedIndex;
                Usb_can.entity.Send_Data_E_all.id_hex = (send_id);
                Usb_can.entity.Send_Data_E_all.data_hex = (send_data);
                Usb_can.entity.Send_Data_E_all.send_qty = (send_cnt);
                Usb_can.entity.Send_Data_E_all.cycle = int_cycle_t;
                Usb_can.entity.Send_Data_E_all.id_increment = (cb_id_increment.Checked);
                Usb_can.entity.Send_Data_E_all.data_increment = (cb_data_increment.Checked);
                Usb_can.entity.Send_Data_E_all.brs = cmb_brs.SelectedIndex;
                Usb_can.entity.Send_Data_E_all.send_type = cmb_send_type.SelectedIndex;
                Usb_can.entity.Send_Data_E_all.send_dlc = System.Convert.ToInt16(dlc_text);

                UtilParam.send_start = 0;
            }

        }


        /// <summary>
        /// Settings are saved each time the form closes.
        /// </summary>
        private void Send_data_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            save_t();
        }

        /// <summary>
        /// Grows the data box, group box and top strip by the width gained over a 896-pixel base;
        /// the first two never shrink below their designed widths. For example, width 996 gives
        /// 479, 950 and 1233.
        /// </summary>
        private void Send_data_frm_ResizeEnd(object sender, EventArgs e)
        {
            int x1;
            x1 = (379 + (this.Size.Width - 896));
            if (x1 < 379)
            {
                x1 = 379;
            }
            txt_send_data.Width = x1;

            x1 = (850 + (this.Size.Width - 896));
            if (x1 < 850)
            {
                x1 = 850;
            }
            gb_t.Size = new System.Drawing.Size(x1, gb_t.Size.Height);


            x1 = (1133 + (this.Size.Width - 896));
            p_t.Size = new System.Drawing.Size(x1, p_t.Size.Height);
        }

        /// <summary>
        /// Every 400 ms the counter box shows SEND_CNT_SHOW.
        /// </summary>
        private void timer_cnt_Tick(object sender, EventArgs e)
        {
            this.txt_send_cnt_c.Text = (UtilParam.SEND_CNT_SHOW.ToString());
        }

        /// <summary>
        /// Resets only the displayed count; SEND_CNT, which ends a run, is unchanged.
        /// </summary>
        private void btn_clear_cnt_Click(object sender, EventArgs e)
        {
            UtilParam.SEND_CNT_SHOW = 0;
            this.txt_send_cnt_c.Text = (UtilParam.SEND_CNT_SHOW.ToString());
        }

        private void lb_type_Click(object sender, EventArgs e)
        {

        }

        private void btn_stop_Click(object sender, EventArgs e)
        {
            stop_m();
        }
        /// <summary>
        /// Ends a run: clears the increment counters and send_start, restores the buttons and
        /// inputs, and clears is_run.
        /// </summary>
        public void stop_m()
        {
            UtilParam.can_id_increment = 0;
            UtilParam.data_increment = 0;
            this.btn_send.Enabled = true;
            this.btn_stop.Enabled = false;

            UtilParam.send_start = 0;
            set_use_status(true);

            is_run = 0;

        }

        private void cmb_tx_ft_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Switching protocol rebinds the DLC list and keeps the previous length, saved in
        /// send_dlc_old first because rebinding replaces the text. CAN uses can_lit and caps the
        /// length at 8, so 64 becomes 8. CAN FD uses can_lit's counterpart canfd_lit and forces a
        /// data frame.
        /// </summary>
        private void cmb_can_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (0 == cmb_can_type.SelectedIndex)
            {
                cmb_brs.SelectedIndex = 0;
                cmb_brs.Enabled = false;
                UtilParam.send_dlc_old = System.Convert.ToInt16(cmb_dlc.Text);

                IList<String> cmbItem0 = new List<String>();
                for (int i = 0; i < UtilParam.can_lit.Length; i++)
                {
                    cmbItem0.Add(UtilParam.can_lit[i].ToString());
                }
                cmb_dlc.DataSource = cmbItem0;

                if (UtilParam.send_dlc_old > 8)
                {
                    UtilParam.send_dlc_old = 8;
                }
                cmb_dlc.Text = (UtilParam.send_dlc_old.ToString());
                cmb_tx_ft.Enabled = true;
            }
            else
            {
                cmb_brs.Enabled = true;
                UtilParam.send_dlc_old = System.Convert.ToInt16(cmb_dlc.Text);

                IList<String> cmbItem0 = new List<String>();
                for (int i = 0; i < UtilParam.canfd_lit.Length; i++)
                {
                    cmbItem0.Add(UtilParam.canfd_lit[i].ToString());
                }
                cmb_dlc.DataSource = cmbItem0;

                cmb_dlc.Text = (UtilParam.send_dlc_old.ToString());
                cmb_tx_ft.SelectedIndex = 0;
                cmb_tx_ft.Enabled = false;
            }
        }

        /// <summary>
        /// Clicking the box opens the list.
        /// </summary>
        private void cmb_dlc_Click(object sender, EventArgs e)
        {
            cmb_dlc.DroppedDown = true;
        }

        /// <summary>
        /// All keys are swallowed so the length can only come from the list.
        /// </summary>
        private void cmb_dlc_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cb_data_increment_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cb_id_increment_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Send_data_frm_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// These click handlers open the drop-down of each combo box.
        /// </summary>
        private void cmb_chl_Click(object sender, EventArgs e)
        {
            cmb_chl.DroppedDown = true;
        }

        private void cmb_send_type_Click(object sender, EventArgs e)
        {
            cmb_send_type.DroppedDown = true;
        }

        private void cmb_tx_ft_Click(object sender, EventArgs e)
        {
            cmb_tx_ft.DroppedDown = true;
        }

        private void cmb_tx_ff_Click(object sender, EventArgs e)
        {
            cmb_tx_ff.DroppedDown = true;
        }

        private void cmb_can_type_Click(object sender, EventArgs e)
        {
            cmb_can_type.DroppedDown = true;
        }

        private void cmb_brs_Click(object sender, EventArgs e)
        {
            cmb_brs.DroppedDown = true;
        }

        /// <summary>
        /// Re-masks the ID text when the frame format changes and pads it to an even number of
        /// digits; for example, 1FFFFFFF switched to standard becomes 7FF and then "07FF".
        /// </summary>
        private void cmb_tx_ff_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str_t = txt_send_id.Text.ToString().PadLeft(8, '0');
            byte[] tt = FormatConvert.StrToHexByte(str_t);

            uint id_tmp_t = FormatConvert.bytesTouInt2(tt, 0);

            if (cmb_tx_ff.SelectedIndex == 0)
            {
                id_tmp_t = id_tmp_t & 0x7ff;
            }
            else
            {
                id_tmp_t = id_tmp_t & 0x1fffffff;
            }

            string str = id_tmp_t.ToString("X2");
            if (str.Length % 2 != 0)
            {
                str = str.PadLeft(str.Length + 1, '0');
            }
            txt_send_id.Text = (str);
        }

        /// <summary>
        /// On load the form is placed 200 pixels right of and 130 pixels below the main form's
        /// corner, replacing the position set in the constructor.
        /// </summary>
        private void Send_data_frm_Load(object sender, EventArgs e)
        {
            this.Location = new Point(form1.Location.X + 200, form1.Location.Y + 130);
        }

        private void cmb_brs_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
