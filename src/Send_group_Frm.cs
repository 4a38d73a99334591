/*
 * Edits a list of CAN and CAN-FD frames held in the shared Group_Send.group_Send_Datas array,
 * shown row for row in the grid, and sends that list repeatedly over the USB link. The array is
 * filled from slot 0 with no gaps and the first null ends the list; add, modify, delete and clear
 * all keep grid row i and slot i in step. btn_send_Click checks the channels, reads the repeat
 * count and cycle, turns each entry into a byte frame with send_frame_process and raises the
 * shared start flags. Each call to usb_send_data1 sends at most one batch, sized by device buffer
 * level, bus state, per-entry delays, channel changes and the group cycle, so it has to be called
 * over and over. Closing the form saves the editor settings into Send_Data_E_group_all through
 * save_t, and the constructor restores them the next time.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Usb_can.entity.group;
using Usb_can.entity;


namespace Usb_can
{
    public partial class Send_group_Frm : Form
    {
        /// <summary>
        /// Main form that owns the USB link. Batches go out through its send_data and are echoed
        /// with Tx_list_show, and the length of its receive queue holds sending back.
        /// </summary>
        Form1 form1_cur = null;
        /// <summary>
        /// Set to 1 by a successful btn_send_Click and cleared by set_stop, stop_m or the round
        /// limit in usb_send_data1; btn_send_Click does nothing while it is non-zero.
        /// </summary>
        public int is_run = 0;
        public int send_qty = 0;
        /// <summary>
        /// Last DateTime.Now.Millisecond value seen by Is_Send_Time. Together with ms_counter it
        /// forms one pacing counter, shared by the group cycle and the per-entry delays.
        /// </summary>
        private int last_ms = 0;
        private int ms_counter = 0;
        /// <summary>
        /// Number of frames to send in the current call. It is recomputed from buffer level, delays
        /// and channels whenever an entry is available, and set to 0 when sending must pause.
        /// </summary>
        private int send_num_max_per_time = 10;

        /// <summary>
        /// Bytes filled in send_buff for the current batch, including the four 0xFF padding bytes
        /// when they are appended.
        /// </summary>
        private int send_total_len = 0;
        /// <summary>
        /// Slot of the next entry to send. Each batch moves it forward, and it returns to 0 at the
        /// null slot after the last entry or in stop_m.
        /// </summary>
        private int group_index = 0;
        /// <summary>
        /// Frame of the first entry in the batch; only its channel bits are read, to choose which
        /// buffer and bus status words to check.
        /// </summary>
        private byte[] send_temp;
        private byte[] send_buff = new byte[7200];
        /// <summary>
        /// Fill level (0–7) of the chosen channel's transmit buffer and its 2-bit bus state, both
        /// cut from shared status words in usb_send_data1.
        /// </summary>
        private byte buf_status = 0;
        private byte status_all_bus = 0;

        /// <summary>
        /// Rebuilds the grid from the shared entry array, fills the channel lists from the device's
        /// channel count, then restores the last saved settings. The channel lists must exist
        /// first, because the saved channel index is checked against cmb_chl's item count.
        /// </summary>
        public Send_group_Frm(Form1 form1)
        {
            InitializeComponent();

            form1_cur = form1;
            //显示组到数表格
            for (int i = 0; i < Group_Send.group_Send_Datas.Length; i++)
            {
                // The list is null-terminated, so the first empty slot ends the display.
                if (Group_Send.group_Send_Datas[i] == null)
                {
                    break;
                }
                else
                {
                    int index = dgv_group_data.Rows.Add();
                    dgv_group_data.Rows[index].Cells[0].Value = "CAN" + Group_Send.group_Send_Datas[i].chl;

                    // The text columns are derived the same way here, in btn_add_Click and in
                    // btn_modify_Click: tx_ft 1 shows a remote frame, tx_ff 1 an extended frame,
                    // and can_type 1 CAN-FD, with the acceleration label only when brs is also 1.
                    string type1 = "数据帧";
                    if (Group_Send.group_Send_Datas[i].tx_ft == 1)
                    {
                        type1 = "远程帧";
                    }

                    dgv_group_data.Rows[index].Cells[1].Value = type1;
                    string type2 = "标准帧";
                    if (Group_Send.group_Send_Datas[i].tx_ff == 1)
                    {
                        type2 = "扩展帧";
                    }
                    dgv_group_data.Rows[index].Cells[2].Value = type2;
                    dgv_group_data.Rows[index].Cells[3].Value = Group_Send.group_Send_Datas[i].id_hex;
                    dgv_group_data.Rows[index].Cells[4].Value = Group_Send.group_Send_Datas[i].dlc;
                    string type3 = "CAN";
                    if (Group_Send.group_Send_Datas[i].can_type == 1)
                    {
                        type3 = "CANFD";
                        if (Group_Send.group_Send_Datas[i].brs == 1)
                        {
                            type3 = "CANFD加速";
                        }
                    }
                    dgv_group_data.Rows[index].Cells[5].Value = type3;

                    dgv_group_data.Rows[index].Cells[6].Value = Group_Send.group_Send_Datas[i].delay_time;

                    dgv_group_data.Rows[index].Cells[7].Value = Group_Send.group_Send_Datas[i].data_hex;

                    // Each added row scrolls into view and becomes the only selection, so after
                    // the loop the last entry is selected.
                    dgv_group_data.FirstDisplayedScrollingRowIndex = dgv_group_data.Rows.Count - 1;
                    dgv_group_data.ClearSelection();
                    dgv_group_data.Rows[index].Selected = true;

                }

            }

            #region 界面初始化
            // can_qty sets how many channels are offered. With 1, the entry channel list holds
            // only CAN0 and cmb_chl is locked at index 0. With 2 or 4, both lists run from CAN0 to
            // CAN1 or to CAN3. Any other value leaves the designer's two-item lists.
            if (UtilParam.can_qty == 1)
            {
                //CAN一路
                cmb_chl.SelectedIndex = 0;
                cmb_chl.Enabled = false;

                IList<String> item1 = new List<String>();
                for (int i = 0; i < 1; i++)
                {
                    item1.Add("CAN" + i + "");
                }
                cmb_send_chl.DataSource = item1;

            }
            else if (UtilParam.can_qty == 2)
            {

                IList<String> item1 = new List<String>();
                for (int i = 0; i < 2; i++)
                {
                    item1.Add("CAN" + i + "");
                }

                cmb_chl.DataSource = item1;
                cmb_chl.SelectedIndex = 0;
                cmb_chl.Enabled = true;

                IList<String> item_chl = new List<String>();
                for (int i = 0; i < 2; i++)
                {
                    item_chl.Add("CAN" + i + "");
                }
                cmb_send_chl.DataSource = item_chl;
            }
            else if (UtilParam.can_qty == 4)
            {

                IList<String> item1 = new List<String>();
                for (int i = 0; i < 4; i++)
                {
                    item1.Add("CAN" + i + "");
                }

                cmb_chl.DataSource = item1;
                cmb_chl.SelectedIndex = 0;
                cmb_chl.Enabled = true;
                IList<String> item_chl = new List<String>();
                for (int i = 0; i < 4; i++)
                {
                    item_chl.Add("CAN" + i + "");
                }
                cmb_send_chl.DataSource = item_chl;
            }



            // A saved channel that the device does not have is reset to 0 before it is applied.
            if (Send_Data_E_group_all.chl > cmb_chl.Items.Count - 1)
            {
                Send_Data_E_group_all.chl = 0;
            }
            cmb_chl.SelectedIndex = Send_Data_E_group_all.chl;
            // These indexes come straight from the saved settings, and each must lie inside its
            // combo's item range, because setting SelectedIndex outside that range throws.
            cmb_can_type.SelectedIndex = Send_Data_E_group_all.can_type;
            cmb_tx_ft.SelectedIndex = Send_Data_E_group_all.type;
            cmb_tx_ff.SelectedIndex = Send_Data_E_group_all.stype;
            txt_zid.Text = Send_Data_E_group_all.id_hex;
            txt_data_z.Text = Send_Data_E_group_all.data_hex;
            txt_send_cnt.Text = Send_Data_E_group_all.send_qty.ToString();
            txt_int_tm.Text = Send_Data_E_group_all.cycle.ToString();
            cmb_brs.SelectedIndex = Send_Data_E_group_all.brs;
            cmb_send_type.SelectedIndex = Send_Data_E_group_all.send_type;

            // Without CAN-FD support the protocol is forced to classic CAN, overriding the saved
            // value, and the selector is locked.
            if (UtilParam.is_canfd == 1)
            {
                cmb_can_type.Enabled = true;
            }
            else
            {
                cmb_can_type.SelectedIndex = 0;
                cmb_can_type.Enabled = false;
            }

            // From here the send-type list holds only normal send in place of the four designer
            // choices. send_frame_process writes this combo's index into the top two bits of frame
            // byte 2.
            IList<String> item2 = new List<String>();
            item2.Add("正常发送");
            cmb_send_type.DataSource = item2;

            // Called directly so the protocol rules (length list, BRS lock, frame-type lock) are
            // applied to the restored protocol, because the change event fires only when the index
            // actually changes.
            cmb_can_type_SelectedIndexChanged(null, null);

            //设置中继功能关联
            set_stop_by_repeater();
            #endregion
        }
        /// <summary>
        /// Send and Stop are locked while repeater online mode is on for a two-channel device with
        /// repeater_tag_local set. Otherwise only the prompt is hidden, and the buttons keep their
        /// state.
        /// </summary>
        public void set_stop_by_repeater()
        {
            
            if (UtilParam.repeater_mode == Usb_can.enum_.Repeater_Mode.online && UtilParam.can_qty == 2 && UtilParam.repeater_tag_local != 0)
            {
                btn_send.Enabled = false;
                btn_stop.Enabled = false;
                lb_repeater_prompt.Visible = true;
            }
            else
            {
                lb_repeater_prompt.Visible = false;
            }
            
        }
        /// <summary>
        /// Ends a run from any thread. is_run is cleared at once, and the buttons are switched
        /// through Invoke, which runs that update on the form's thread; shared flags such as
        /// send_group_start are not changed here.
        /// </summary>
        public void set_stop()
        {
            is_run = 0;
            this.Invoke(new Action(() =>
            {
                btn_send.Enabled = true;
                btn_stop.Enabled = false;
            }));

        }
        /// <summary>
        /// Enables or disables Send and shows the repeater prompt exactly when Send is disabled;
        /// Stop keeps its state.
        /// </summary>
        public void set_send_btn_status(bool btn_status)
        {

            btn_send.Enabled = btn_status;
            lb_repeater_prompt.Visible = !btn_status;
        }

        
        
        /// <summary>
        /// Index of the run-time channel selector cmb_chl, or -1 when nothing is selected.
        /// </summary>
        public int sel_can_chl_cur()
        {
            return cmb_chl.SelectedIndex;
        }

        /// <summary>
        /// Builds the byte frame for one entry into send.frame and returns the same object. Byte 0
        /// is the header. Byte 1 holds channel bit 0 in bit 7 plus dlc. Byte 2 holds the send type
        /// in bits 6–7, channel bit 1 in bit 3, format in bit 2, frame type in bit 1 and BRS in bit
        /// 0. Then come four big-endian ID bytes, dlc data bytes and the end marker.
        /// </summary>
        public Group_Send_Data send_frame_process(Group_Send_Data send)
        {
            byte index = 0;
            int i = 0;
            byte temp = 0;

            //ID拆解为字节
            char[] send_id = send.id_hex.ToArray();
            //ID个数不够8个
            send.id = 0;
            // Each hex digit shifts the ID left by 4 and adds its value, so "1A" gives 1 and then
            // 1×16 + 10 = 26 (0x1A). A digit's value is its code minus 0x30, 0x57 or 0x37 for
            // '0'–'9', 'a'–'f' or 'A'–'F'.
            for (int j = 0; j < send_id.Length; j++)
            {
                send.id <<= 4;
                if (send_id[j] >= '0' && send_id[j] <= '9')
                {
                    temp = 0x30;
                }
                else if (send_id[j] >= 'a' && send_id[j] <= 'f')
                {
                    temp = 0x57;
                }
                else if (send_id[j] >= 'A' && send_id[j] <= 'F')
                {
                    temp = 0x37;
                }
                send.id += (uint)(send_id[j] - temp); //(0-f)
            }

            //ID特征字节处理  预处理
            send.id = (uint)(send.can_type << 31) + send.id;

            //固定帧头
            send.frame[index++] = UtilParam.CAN_QUEUE_FRAM_H1;
            //通道低位+数据长度
            send.frame[index++] = (byte)((send.chl << 7) + send.dlc);

            // Channel 3 is split as bit 7 of byte 1 = 1 and bit 3 of byte 2 = 1. usb_send_data1
            // puts it back together as ((byte1 >> 7) & 1) + ((byte2 >> 2) & 6) = 1 + 2 = 3. The
            // send type is taken from the form's combo at build time, not from the entry.
            send.frame[index++] = (byte)((cmb_send_type.SelectedIndex << 6) + ((send.chl >> 1) << 3) + (send.tx_ff << 2) + (send.tx_ft << 1) + send.brs);
            //添加发送ID
            send.frame[index++] = (byte)(send.id >> 24);
            send.frame[index++] = (byte)(send.id >> 16);
            send.frame[index++] = (byte)(send.id >> 8);
            send.frame[index++] = (byte)(send.id);


            //字符串转数组
            send_id = send.data_hex.Replace(" ", "").ToArray();
            /* 单帧数据装配*/
            int one_frame_len = 0;
            int zero_w_len = 0;
            byte temp1 = 0;
            byte temp2 = 0;
            byte temp_t = 0;
            one_frame_len = send.dlc;
            //跳出来的自动补0处理
            if (send_id.Length < (send.dlc * 2))
            {
                // Short data is zero-filled up to dlc. "01 02 03" with dlc 8 has 6 digits, so 3
                // bytes are parsed and 5 zero bytes follow. With an odd digit count the last digit
                // is dropped, and data longer than dlc bytes is cut to dlc bytes.
                zero_w_len = (byte)(send.dlc - (send_id.Length / 2));
                one_frame_len = send_id.Length / 2;
            }
            //输入的数据先转换在添加
            for (i = 0; i < one_frame_len; i++)
            {
                //char高位
                if (send_id[i * 2] >= '0' && send_id[i * 2] <= '9')
                {
                    temp_t = 0x30;
                }
                else if (send_id[i * 2] >= 'a' && send_id[i * 2] <= 'f')
                {
                    temp_t = 0x57;
                }
                else if (send_id[i * 2] >= 'A' && send_id[i * 2] <= 'F')
                {
                    temp_t = 0x37;
                }
                // Each byte is the high digit times 16 plus the low digit, so "A5" gives 10×16 + 5
                // = 165 (0xA5).
                temp1 = (byte)(send_id[i * 2] - temp_t);
                //char低位
                if (send_id[i * 2 + 1] >= '0' && send_id[i * 2 + 1] <= '9')
                {
                    temp_t = 0x30;
                }
                else if (send_id[i * 2 + 1] >= 'a' && send_id[i * 2 + 1] <= 'f')
                {
                    temp_t = 0x57;
                }
                else if (send_id[i * 2 + 1] >= 'A' && send_id[i * 2 + 1] <= 'F')
                {
                    temp_t = 0x37;
                }
                temp2 = (byte)(send_id[i * 2 + 1] - temp_t);
                //组合高低字节
                temp = (byte)((temp1 << 4) + (temp2));
                send.frame[index++] = temp;

            }
            //跳出来的自动补0处理
            for (i = 0; i < zero_w_len; i++)
            {
                send.frame[index++] = 0;
            }

            // The end marker follows the last data byte, so the frame covers indexes 0 through dlc
            // + 7.
            send.frame[index++] = UtilParam.CAN_QUEUE_FRAM_E1;

            return send;
        }

        /* 组发送界面事件处理*/
        private void Send_group_Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window cancels the run through the main form and clears the shared start
            // flag. The settings have already been saved in FormClosing.
            form1_cur.cancel_group_send();
            UtilParam.send_group_start = 0;
        }



        /// <summary>
        /// Appends the editor's entry at slot RowCount, which relies on slots 0 to RowCount−1 being
        /// filled in grid order. The count check limits the list to SEND_GROUP_MAX entries.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                //查询data gridview 中已有的节目数据数量
                int data_index = dgv_group_data.RowCount;
                if (data_index > UtilParam.SEND_GROUP_MAX - 1)
                {
                    MessageBox.Show("超过了最大数量!");
                    return;
                }
                //添加组发送数据

                if (txt_data_z.Text.Equals(""))
                {
                    // An empty data field is set to "0" and nothing is added; a second click
                    // validates and adds that value.
                    txt_data_z.Text = 0 + "";
                    return;
                }
                else
                {
                    if (!Util.IsHexString(txt_data_z.Text.Replace(" ", "")))
                    {
                        txt_data_z.Select();
                        MessageBox.Show("数据输入违法！");
                        return;
                    }

                }

                if (txt_zid.Text.Equals(""))
                {
                    txt_zid.Text = 0 + "";
                }
                //设置ID
                string s = txt_zid.Text.ToString().PadLeft(8, '0');
                // The ID text is left-padded to 8 hex digits before it is turned into bytes and a
                // 32-bit value, so "1A" is read as "0000001A".
                byte[] ss = FormatConvert.StrToHexByte(s);
                UInt32 id = FormatConvert.bytesTouInt2(ss, 0);

                // Standard IDs keep the low 11 bits and extended IDs the low 29, so "FFF" as a
                // standard frame is stored as 0x7FF.
                if (cmb_tx_ff.SelectedIndex == 0)
                {
                    id &= 0x7FF;
                }
                else
                {
                    id &= 0x1fffffff;
                }

                // A new entry object fills the slot. Its frame bytes are built later, by
                // send_frame_process, when sending starts.
                Group_Send.group_Send_Datas[data_index] = new Group_Send_Data();
                //延时
                if (txt_g_c_delay.Text.Equals(""))
                {
                    Group_Send.group_Send_Datas[data_index].delay_time = 0;
                }
                else
                {
                    Group_Send.group_Send_Datas[data_index].delay_time = System.Convert.ToInt32(txt_g_c_delay.Text);
                }

                //ID
                string st = id.ToString("X2");
                // ToString("X2") yields at least two uppercase digits, so 5 becomes "05".
                if (st.Equals(""))
                {
                    Group_Send.group_Send_Datas[data_index].id_hex = "00";
                }
                else
                {
                    Group_Send.group_Send_Datas[data_index].id_hex = st;
                }
                /////////////////////////////////
                Group_Send.group_Send_Datas[data_index].chl = cmb_send_chl.SelectedIndex;
                Group_Send.group_Send_Datas[data_index].tx_ft = cmb_tx_ft.SelectedIndex;
                Group_Send.group_Send_Datas[data_index].tx_ff = cmb_tx_ff.SelectedIndex;
                Group_Send.group_Send_Datas[data_index].data_hex = txt_data_z.Text;
                // The combo text is the length. cmb_dlc blocks typing, so the text is either a
                // listed value or one set in code.
                Group_Send.group_Send_Datas[data_index].dlc = (byte)System.Convert.ToUInt16(cmb_dlc.Text);
                Group_Send.group_Send_Datas[data_index].can_type = cmb_can_type.SelectedIndex;
                Group_Send.group_Send_Datas[data_index].brs = cmb_brs.SelectedIndex;
                /////////////////////////////////
                //显示组到数表格
                int index = dgv_group_data.Rows.Add();
                dgv_group_data.Rows[index].Cells[0].Value = "CAN" + Group_Send.group_Send_Datas[data_index].chl;

                string type1 = "数据帧";
                if (Group_Send.group_Send_Datas[data_index].tx_ft == 1)
                {
                    type1 = "远程帧";
                }

                dgv_group_data.Rows[index].Cells[1].Value = type1;
                string type2 = "标准帧";
                if (Group_Send.group_Send_Datas[data_index].tx_ff == 1)
                {
                    type2 = "扩展帧";
                }
                dgv_group_data.Rows[index].Cells[2].Value = type2;

                dgv_group_data.Rows[index].Cells[3].Value = Group_Send.group_Send_Datas[data_index].id_hex;
                dgv_group_data.Rows[index].Cells[4].Value = Group_Send.group_Send_Datas[data_index].dlc;


                string type3 = "CAN";
                if (Group_Send.group_Send_Datas[data_index].can_type == 1)
                {
                    type3 = "CANFD";

                    if (Group_Send.group_Send_Datas[data_index].brs == 1)
                    {
                        type3 = "CANFD加速";
                    }
                }
                dgv_group_data.Rows[index].Cells[5].Value = type3;

                dgv_group_data.Rows[index].Cells[6].Value = Group_Send.group_Send_Datas[data_index].delay_time;

                dgv_group_data.Rows[index].Cells[7].Value = Group_Send.group_Send_Datas[data_index].data_hex;

                dgv_group_data.FirstDisplayedScrollingRowIndex = dgv_group_data.Rows.Count - 1;
                dgv_group_data.ClearSelection();
                dgv_group_data.Rows[index].Selected = true;
            }
            catch (Exception)
            {
                // Errors from the conversions above are only written to the console; the user sees
                // no message.
                System.Console.WriteLine("添加失败!");
            }
        }

        private void txt_g_c_delay_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering for the delay box is left to Util.Uint32_textBox_KeyPress.
            Util.Uint32_textBox_KeyPress(sender, e);
        }

        private void txt_g_c_delay_KeyUp(object sender, KeyEventArgs e)
        {
            // Clearing the box puts "0" back, so after typing, the delay read by add and modify is
            // not empty.
            if (txt_g_c_delay.Text.Equals(""))
            {
                txt_g_c_delay.Text = 0 + "";
            }
        }

        private void txt_zid_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.textBox_hex_KeyPress(sender, e);
        }

        /// <summary>
        /// Rebuilds the length list when the protocol changes. The current length is kept in
        /// UtilParam.send_dlc_group_old and restored after the new list is bound. Going to classic
        /// CAN caps it at 8, so a CAN-FD length of 12 becomes 8.
        /// </summary>
        private void cmb_can_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_can_type.SelectedIndex == 0)
            {
                // Classic CAN has no bit-rate switch, so BRS is forced to its first choice and
                // locked.
                cmb_brs.SelectedIndex = 0;
                cmb_brs.Enabled = false;
                UtilParam.send_dlc_group_old = System.Convert.ToInt16(this.cmb_dlc.Text);

                IList<String> item = new List<String>();
                for (int i = 0; i < UtilParam.can_lit.Length; i++)
                {
                    item.Add(UtilParam.can_lit[i] + "");
                }
                this.cmb_dlc.DataSource = item;

                if (UtilParam.send_dlc_group_old > 8)
                {
                    UtilParam.send_dlc_group_old = 8;
                }

                this.cmb_dlc.Text = UtilParam.send_dlc_group_old + "";

                cmb_tx_ft.Enabled = true;
            }
            else
            {
                cmb_brs.Enabled = true;
                UtilParam.send_dlc_group_old = System.Convert.ToInt16(this.cmb_dlc.Text);
                IList<String> item = new List<String>();
                for (int i = 0; i < UtilParam.canfd_lit.Length; i++)
                {
                    item.Add(UtilParam.canfd_lit[i] + "");
                }
                this.cmb_dlc.DataSource = item;

                this.cmb_dlc.Text = UtilParam.send_dlc_group_old + "";
                // FD entries are limited to data frames: the frame type is forced to index 0 and
                // stays locked until classic CAN is chosen again.
                cmb_tx_ft.SelectedIndex = 0;
                cmb_tx_ft.Enabled = false;
            }
        }

        private void cmb_dlc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed key, so the length can only be picked from the list.
            e.Handled = true;
        }

        private void txt_data_z_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            // The new array has SEND_GROUP_MAX + 1 slots. Because btn_add_Click stops at
            // SEND_GROUP_MAX entries, the last slot stays null and ends every scan of the list.
            Group_Send.group_Send_Datas = new Group_Send_Data[UtilParam.SEND_GROUP_MAX + 1];

            dgv_group_data.Rows.Clear();
        }

        private void btn_del_Click(object sender, EventArgs e)
        {
            // Each selected row's index is read before the row is removed. The slots above it then
            // shift down one and the last slot is set to null, which keeps slot i matched to grid
            // row i with no gaps.
            foreach (DataGridViewRow selectrow in dgv_group_data.SelectedRows)
            {
                int indexOfRow = selectrow.Index;
                dgv_group_data.Rows.Remove(selectrow);
                for (int i = indexOfRow; i < Group_Send.group_Send_Datas.Length - 1; i++)
                {
                    Group_Send.group_Send_Datas[i] = Group_Send.group_Send_Datas[i + 1];
                }
                Group_Send.group_Send_Datas[Group_Send.group_Send_Datas.Length - 1] = null;
            }
        }

        /// <summary>
        /// Overwrites every selected entry with the editor's values, keeping its slot and grid row.
        /// Unlike btn_add_Click, the ID text is stored as typed, without padding or the 11/29-bit
        /// mask.
        /// </summary>
        private void btn_modify_Click(object sender, EventArgs e)
        {
            if (txt_data_z.Text.Equals(""))
            {
                txt_data_z.Text = 0 + "";
                return;
            }
            else
            {
                if (!Util.IsHexString(txt_data_z.Text.Replace(" ", "")))
                {
                    txt_data_z.Select();
                    MessageBox.Show("数据输入违法！");
                    return;
                }

            }
            try
            {
                //添加组发送数据

                foreach (DataGridViewRow selectrow in dgv_group_data.SelectedRows)
                {
                    int indexOfRow = selectrow.Index;

                    // The entry is replaced by a new object, so any frame built before is dropped
                    // until the next btn_send_Click rebuilds it.
                    Group_Send.group_Send_Datas[indexOfRow] = new Group_Send_Data();
                    //延时
                    if (txt_g_c_delay.Text.Equals(""))
                    {
                        Group_Send.group_Send_Datas[indexOfRow].delay_time = 0;
                    }
                    else
                    {
                        Group_Send.group_Send_Datas[indexOfRow].delay_time = System.Convert.ToInt32(txt_g_c_delay.Text);
                    }

                    //ID
                    if (txt_zid.Text.Equals(""))
                    {
                        Group_Send.group_Send_Datas[indexOfRow].id_hex = "00";
                    }
                    else
                    {
                        Group_Send.group_Send_Datas[indexOfRow].id_hex = txt_zid.Text;
                    }
                    /////////////////////////////////
                    Group_Send.group_Send_Datas[indexOfRow].tx_ft = cmb_tx_ft.SelectedIndex;
                    Group_Send.group_Send_Datas[indexOfRow].tx_ff = cmb_tx_ff.SelectedIndex;
                    Group_Send.group_Send_Datas[indexOfRow].data_hex = txt_data_z.Text;
                    Group_Send.group_Send_Datas[indexOfRow].dlc = (byte)System.Convert.ToUInt16(cmb_dlc.Text);
                    Group_Send.group_Send_Datas[indexOfRow].can_type = cmb_can_type.SelectedIndex;
                    Group_Send.group_Send_Datas[indexOfRow].brs = cmb_brs.SelectedIndex;
                    Group_Send.group_Send_Datas[indexOfRow].chl = cmb_send_chl.SelectedIndex;
                    /////////////////////////////////
                    //显示组到数表格
                    dgv_group_data.Rows[indexOfRow].Cells[0].Value = "CAN" + Group_Send.group_Send_Datas[indexOfRow].chl;

                    string type1 = "数据帧";
                    if (Group_Send.group_Send_Datas[indexOfRow].tx_ft == 1)
                    {
                        type1 = "远程帧";
                    }

                    dgv_group_data.Rows[indexOfRow].Cells[1].Value = type1;
                    string type2 = "标准帧";
                    if (Group_Send.group_Send_Datas[indexOfRow].tx_ff == 1)
                    {
                        type2 = "扩展帧";
                    }
                    dgv_group_data.Rows[indexOfRow].Cells[2].Value = type2;
                    dgv_group_data.Rows[indexOfRow].Cells[3].Value = Group_Send.group_Send_Datas[indexOfRow].id_hex;
                    dgv_group_data.Rows[indexOfRow].Cells[4].Value = Group_Send.group_Send_Datas[indexOfRow].dlc;
                    string type3 = "CAN";
                    if (Group_Send.group_Send_Datas[indexOfRow].can_type == 1)
                    {
                        type3 = "CANFD";
                        if (Group_Send.group_Send_Datas[indexOfRow].brs == 1)
                        {
                            type3 = "CANFD加速";
                        }
                    }

                    dgv_group_data.Rows[indexOfRow].Cells[5].Value = type3;

                    dgv_group_data.Rows[indexOfRow].Cells[6].Value = Group_Send.group_Send_Datas[indexOfRow].delay_time;

                    dgv_group_data.Rows[indexOfRow].Cells[7].Value = Group_Send.group_Send_Datas[indexOfRow].data_hex;

                    // Scrolls to the last row after each update, not to the row that was changed.
                    dgv_group_data.FirstDisplayedScrollingRowIndex = dgv_group_data.Rows.Count - 1;
                }
            }
            catch (Exception)
            {
            }
        }

        /* 数据表格点事件*/
        private void dgv_group_data_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Loads the selected entry back into the editor, and the order matters. cmb_dlc.Text
            // is set before cmb_can_type, because the protocol change handler rebuilds the length
            // list from that text. cmb_brs is set after it, because switching to classic CAN
            // forces BRS to 0.
            try
            {
                foreach (DataGridViewRow selectrow in dgv_group_data.SelectedRows)
                {
                    int indexOfRow = selectrow.Index;
                    cmb_tx_ff.SelectedIndex = Group_Send.group_Send_Datas[indexOfRow].tx_ff;
                    cmb_tx_ft.SelectedIndex = Group_Send.group_Send_Datas[indexOfRow].tx_ft;
                    txt_zid.Text = Group_Send.group_Send_Datas[indexOfRow].id_hex;
                    txt_data_z.Text = Group_Send.group_Send_Datas[indexOfRow].data_hex;
                    txt_g_c_delay.Text = Group_Send.group_Send_Datas[indexOfRow].delay_time + "";
                    cmb_dlc.Text = Group_Send.group_Send_Datas[indexOfRow].dlc + "";
                    cmb_can_type.SelectedIndex = Group_Send.group_Send_Datas[indexOfRow].can_type;
                    cmb_brs.SelectedIndex = Group_Send.group_Send_Datas[indexOfRow].brs;
                    cmb_send_chl.SelectedIndex = Group_Send.group_Send_Datas[indexOfRow].chl;
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Returns 1 once t ticks have passed, where a tick is a call that sees a different
        /// DateTime.Now.Millisecond value than the previous call; t = 0 always returns 1. With t =
        /// 3, the third call that lands in a new millisecond returns 1 and resets the count. The
        /// wait therefore grows with the calling interval, and the group cycle and the entry delays
        /// share one counter.
        /// </summary>
        public byte Is_Send_Time(int t)
        {
            if (t == 0)
            {
                return 1;
            }
            else
            {
                if (System.DateTime.Now.Millisecond != last_ms)
                {
                    last_ms = System.DateTime.Now.Millisecond;
                    ms_counter++;
                    if (ms_counter >= t)
                    {
                        ms_counter = 0;

                        return 1;
                    }
                }
                return 0;

            }

        }
        /// <summary>
        /// Sends at most one batch per call and keeps its place in group_index between calls, so it
        /// has to be called repeatedly while a run is active.
        /// </summary>
        public void usb_send_data1()
        {
            // A run ends when the completed-round count reaches SEND_CNT_TOTAL, unless sending is
            // continuous; with a total of 0 it ends on the first call. The UI reset goes through
            // Invoke, so this method can run off the form's thread.
            if ((UtilParam.SEND_CNT >= UtilParam.SEND_CNT_TOTAL) && (UtilParam.is_continue_send == 0))
            {
                UtilParam.send_group_start = 0;
                if (UtilParam.send_group_enable_flag == 1)
                {
                    is_run = 0;
                    this.Invoke(new Action(() =>
                    {
                        btn_send.Enabled = true;
                        btn_stop.Enabled = false;
                        set_use_status(true);
                    }));
                }
            }
            else
            {
                uint i = 0;
                uint k;
                Group_Send_Data send_d = new Group_Send_Data();


                if (UtilParam.send_group_enable_flag == 1)
                {
                    //有设定的发送报文  通过条件辨别是否发送
                    //每次组装一条报文
                    send_d = Group_Send.group_Send_Datas[group_index];
                    // A null slot means the last entry of the round has been sent. The round is
                    // counted and group_index returns to 0 at once when the cycle is 0; otherwise
                    // this happens only once Is_Send_Time reports that the cycle has passed.
                    // Either way, this call sends nothing.
                    if (send_d == null)
                    {
                        if (Group_Send.cycle == 0)
                        {
                            group_index = 0;
                            UtilParam.SEND_CNT++;
                        }

                        else
                        {
                            if (Is_Send_Time(Group_Send.cycle) == 0)
                            {
                                send_num_max_per_time = 0;
                                return;
                            }
                            else
                            {
                                group_index = 0;
                                UtilParam.SEND_CNT++;
                            }

                        }
                        return;
                    }

                    // Status for the channel of the first entry. CAN0 uses bits 0–2 of buf_status
                    // and bits 2–3 of status_bus, CAN1 uses bits 3–5 and bits 0–1, and CAN2 and
                    // CAN3 use the same positions in the can2_3 words.
                    buf_status = (byte)(UtilParam.buf_status & 0x7);
                    status_all_bus = (byte)((UtilParam.status_bus >> 2) & 0x3);
                    send_temp = send_d.frame;
                    byte chl_temp = (byte)(((send_temp[1] >> 7) & 1) + ((send_temp[2] >> 2) & 0x6));

                    if (chl_temp == 1)
                    {
                        buf_status = (byte)((UtilParam.buf_status >> 3) & 0x7);
                        status_all_bus = (byte)((UtilParam.status_bus >> 0) & 0x3);
                    }
                    else if (chl_temp == 2)
                    {
                        buf_status = (byte)(UtilParam.can2_3_buf_status & 0x7);
                        status_all_bus = (byte)((UtilParam.can2_3_status_bus >> 2) & 0x3);
                    }
                    else if (chl_temp == 3)
                    {
                        buf_status = (byte)((UtilParam.can2_3_buf_status >> 3) & 0x7);
                        status_all_bus = (byte)((UtilParam.can2_3_status_bus >> 0) & 0x3);
                    }

                    // Bus states 2 and 3 on that channel hold the batch back, and it is tried
                    // again on the next call.
                    if (status_all_bus == 2 || (status_all_bus == 3))
                    {
                        return;
                    }

                    // The fuller the channel's buffer, the smaller the batch. Levels 0–1, 2, 3–4
                    // and 5–7 allow 24, 10, 1 and 0 frames on a single-channel device, and 4, 3, 1
                    // and 0 otherwise.
                    if (UtilParam.can_qty == 1)
                    {
                        //发送速度设置
                        if (buf_status <= 1)
                        {
                            send_num_max_per_time = 24;
                        }
                        else if (buf_status <= 2)//贴近8条反馈一次
                        {
                            send_num_max_per_time = 10;
                        }
                        else if (buf_status <= 4)//贴近4条反馈一次
                        {
                            send_num_max_per_time = 1;
                        }
                        else if (buf_status <= 7)
                        {
                            send_num_max_per_time = 0;
                            return;
                        }

                    }
                    else
                    {
                        //发送速度设置 双通道
                        if (buf_status <= 1)
                        {
                            send_num_max_per_time = 4;
                        }
                        else if (buf_status <= 2)//贴近8条反馈一次
                        {
                            send_num_max_per_time = 3;
                        }
                        else if (buf_status <= 4)//贴近4条反馈一次
                        {
                            send_num_max_per_time = 1;
                        }
                        else if (buf_status <= 7)
                        {
                            send_num_max_per_time = 0;
                            return;
                        }
                    }

                    // The batch ends at a null slot or after the first entry with a non-zero
                    // delay, because that delay must pass before the next entry goes out. With
                    // delays 0, 0, 100, 0 and room for 10, the count is 3.
                    int delay_non_zero_num = 0;
                    for (int j = 0; j < send_num_max_per_time; j++)
                    {
                        if (Group_Send.group_Send_Datas[group_index + j] == null)
                        {
                            break;
                        }
                        if (Group_Send.group_Send_Datas[group_index + j].delay_time != 0)
                        {
                            delay_non_zero_num++;
                            break;//延时不为0的查找
                        }
                        else if (Group_Send.group_Send_Datas[group_index + j].delay_time == 0)
                        {
                            delay_non_zero_num++;
                        }
                    }

                    int real_frame_num = 0;
                    // The batch is also cut at a channel change, but the first entry on the other
                    // channel is still included, so channels 0, 0, 1, 0 with no delays give 3
                    // frames.
                    if (delay_non_zero_num >= 1)
                    {
                        for (int l = 0; l < delay_non_zero_num; l++)
                        {
                            if (chl_temp == (byte)(((Group_Send.group_Send_Datas[group_index + l].frame[1] >> 7) & 1) + ((Group_Send.group_Send_Datas[group_index + l].frame[2] >> 2) & 0x6)))
                            {
                                real_frame_num++;
                            }
                            else
                            {
                                real_frame_num++;
                                break;
                            }
                        }
                    }
                    send_num_max_per_time = real_frame_num;

                    // The previous entry's delay, counted by Is_Send_Time, must pass before the
                    // entry at group_index is sent.
                    if (group_index > 0)//第2条及其以下需要判断
                    {
                        int data_time = Group_Send.group_Send_Datas[group_index - 1].delay_time;
                        if (data_time != 0)
                        {
                            if (Is_Send_Time(data_time) == 0)
                            {
                                return;
                            }

                        }

                    }


                }
                // These checks apply on every call. Sending waits until heart_recv_flag is set
                // again, while the main form's receive queue is more than half full, and while
                // sending is paused.
                if (UtilParam.heart_recv_flag == 0) return;
                if (form1_cur.usb_recv_q.Count > UtilParam.USB_RECV_Q_MAX / 2)
                {
                    return;
                }
                if (UtilParam.is_pause_send == 1) return;

                send_total_len = 0;

                for (i = 0; i < send_num_max_per_time; i++)
                {
                    // The round limit is checked again before each frame.
                    if ((UtilParam.SEND_CNT >= UtilParam.SEND_CNT_TOTAL) && (UtilParam.is_continue_send == 0))
                    {
                        return;
                    }
                    // Each frame is echoed to the main form's transmit list and copied into
                    // send_buff directly after the previous one. Its length is dlc plus
                    // CAN_QUEUE_FRAM_LEN_MIN.
                    form1_cur.Tx_list_show(Group_Send.group_Send_Datas[group_index + i].frame, Group_Send.group_Send_Datas[group_index + i].dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN);
                    for (k = 0; k < Group_Send.group_Send_Datas[group_index + i].dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN; k++)
                    {
                        send_buff[send_total_len + k] = Group_Send.group_Send_Datas[group_index + i].frame[k];

                    }
                    send_total_len += (Group_Send.group_Send_Datas[group_index + i].dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN);
                }

                // Cleared after each batch, so the next batch waits until heart_recv_flag becomes
                // non-zero again.
                UtilParam.heart_recv_flag = 0;
                if (send_total_len > 0)
                {
                    //处理整包发送
                    if (UtilParam.can_qty == 1)
                    {
                        // On a single-channel device, a batch whose length is an exact multiple of
                        // USB_CDC_DATA_PACKET_SIZE gets four 0xFF bytes appended, so it never ends
                        // exactly on a packet boundary. With a packet size of 64, 128 bytes become
                        // 132.
                        if ((send_total_len % UtilParam.USB_CDC_DATA_PACKET_SIZE == 0))
                        {
                            send_buff[send_total_len++] = 0xFF;
                            send_buff[send_total_len++] = 0xFF;
                            send_buff[send_total_len++] = 0xFF;
                            send_buff[send_total_len++] = 0xFF;

                        }
                    }

                    form1_cur.send_data(send_buff, send_total_len);
                   
                    // The index moves past the batch. When it lands on the null slot after the
                    // last entry, the next call counts the round.
                    group_index += send_num_max_per_time;

                    if (group_index >= UtilParam.SEND_GROUP_MAX)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Starts a run only when none is active. Every entry's channel must be started on the
        /// device, with enable_flag_no equal to 0x01, or nothing starts.
        /// </summary>
        private void btn_send_Click(object sender, EventArgs e)
        {
            UInt64 send_cnt_total;

            if (is_run == 0)
            {
                for (int i = 0; i < Group_Send.group_Send_Datas.Length; i++)
                {
                    if (Group_Send.group_Send_Datas[i] == null)
                    {
                        break;
                    }
                    if (Group_Send.group_Send_Datas[i].chl == 0)
                    {

                        if (Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no != 0x01)
                        {
                            MessageBox.Show("存在CAN0未启动！");
                            return;
                        }

                    }
                    if (Group_Send.group_Send_Datas[i].chl == 1)
                    {

                        if (Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no != 0x01)
                        {
                            MessageBox.Show("存在CAN1未启动！");
                            return;
                        }

                    }
                    if (Group_Send.group_Send_Datas[i].chl == 2)
                    {
                        if (Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no != 0x01)
                        {
                            MessageBox.Show("存在CAN2未启动！");
                            return;
                        }
                    }
                    if (Group_Send.group_Send_Datas[i].chl == 3)
                    {
                        if (Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no != 0x01)
                        {
                            MessageBox.Show("存在CAN3未启动！");
                            return;
                        }
                    }

                }

                // An empty repeat count sets SEND_CNT_TOTAL to 0 and returns without starting.
                // "-1" selects continuous sending, and any other text containing a minus sign is
                // rejected.
                if (txt_send_cnt.Text.Equals(""))
                {
                    UtilParam.SEND_CNT_TOTAL = 0;
                }
                else
                {
                    UtilParam.is_continue_send = 0;

                    send_cnt_total = 0;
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

                        // The count is in whole rounds of the group; usb_send_data1 raises
                        // SEND_CNT once per round.
                        send_cnt_total = Convert.ToUInt64(txt_send_cnt.Text);
                    }

                    UtilParam.SEND_CNT_TOTAL = send_cnt_total;

                    //发送周期
                    if (txt_int_tm.Text.Equals(""))
                    {
                        txt_int_tm.Text = "0";
                    }
                    // The cycle is the pause, in Is_Send_Time ticks, between the end of one round
                    // and the start of the next.
                    Group_Send.cycle = Convert.ToInt32(txt_int_tm.Text);

                    //预处理



                    int send_num = 0;
                    for (int i = 0; i < Group_Send.group_Send_Datas.Length; i++)
                    {
                        if (Group_Send.group_Send_Datas[i] == null)
                        {
                            break;
                        }
                        else
                        {
                            // Every entry's frame is rebuilt here from its stored fields and the
                            // current send-type choice, so edits made since the last run take
                            // effect.
                            Group_Send.group_Send_Datas[i] = send_frame_process(Group_Send.group_Send_Datas[i]);
                            send_num++;

                        }

                    }


                    UtilParam.send_group_ele_qty = send_num;

                    // Reached only with an empty list, because entries were counted up to the
                    // first null.
                    if (UtilParam.send_group_ele_qty == 0)
                    {
                        MessageBox.Show("组非空！");
                        return;
                    }
                    is_run = 1;
                    UtilParam.send_group_start = 1;

                    // SEND_CNT restarts at 0 so the round limit counts from this run. group_index
                    // is not reset here; it is 0 after a run that ended at the null slot or
                    // through stop_m.
                    UtilParam.SEND_CNT = 0;
                    UtilParam.send_group_enable_flag = 1;
                    set_use_status(false);
                    btn_send.Enabled = false;
                    btn_stop.Enabled = true;
                    UtilParam.con_rev_cnt = 0;
                }
            }

        }

        /// <summary>
        /// Locks or unlocks the editor and the send settings, and reapplies the protocol rules.
        /// Without FD support, protocol and BRS are forced off. Classic CAN forces BRS off. A
        /// single-channel device pins cmb_chl to CAN0.
        /// </summary>
        public void set_use_status(bool status)
        {

            // p_opera holds the whole entry editor, so locking it blocks add, modify and delete
            // while a run is active.
            this.p_opera.Enabled = status;
            this.txt_int_tm.Enabled = status;
            this.txt_send_cnt.Enabled = status;
            this.cmb_chl.Enabled = status;
            this.cmb_send_type.Enabled = status;
            if (UtilParam.is_canfd == 0)
            {
                cmb_can_type.SelectedIndex = 0;
                cmb_can_type.Enabled = false;
                cmb_brs.SelectedIndex = 0;
                cmb_brs.Enabled = false;
            }

            if (cmb_can_type.SelectedIndex == 0)
            {
                cmb_brs.SelectedIndex = 0;
                cmb_brs.Enabled = false;
            }
            else
            {
                cmb_brs.Enabled = true;
            }
            if (UtilParam.can_qty == 1)
            {
                cmb_chl.SelectedIndex = 0;
                cmb_chl.Enabled = false;
            }
        }
        /// <summary>
        /// Copies the send settings into Send_Data_E_group_all, which the constructor reads back.
        /// If the length box is empty nothing is saved. An empty repeat count is saved as "-1"
        /// (continuous), an empty ID or data as "00", and an empty cycle as 0.
        /// </summary>
        public void save_t()
        {
            string cycle_text = this.txt_int_tm.Text.ToString();
            Int32 cycle_t = 0;
            if (cycle_text.Equals(""))
            {
                cycle_t = 0;
            }
            else
            {
                cycle_t = Convert.ToInt32(cycle_text);
            }


            string dlc_text = this.cmb_dlc.Text;
            if (dlc_text.Equals(""))
            {
                return;
            }

            //预处理
            string send_cnt = txt_send_cnt.Text.ToString();
            if (send_cnt.Equals(""))
            {
                send_cnt = "-1";
            }

            string send_id = txt_zid.Text.ToString();
            if (send_id.Equals(""))
            {
                send_id = "00";
            }

            string send_data = txt_data_z.Text.ToString();
            if (send_data.Equals(""))
            {
                send_data = "00";
            }

            // Stores cmb_chl, the run-time channel selector, not the per-entry channel from
            // cmb_send_chl.
            Send_Data_E_group_all.chl = this.cmb_chl.SelectedIndex;
            Send_Data_E_group_all.type = this.cmb_tx_ft.SelectedIndex;
            Send_Data_E_group_all.stype = this.cmb_tx_ff.SelectedIndex;

            Send_Data_E_group_all.can_type = this.cmb_can_type.SelectedIndex;
            Send_Data_E_group_all.id_hex = send_id;
            Send_Data_E_group_all.data_hex = send_data;
            Send_Data_E_group_all.send_qty = send_cnt;
            Send_Data_E_group_all.cycle = cycle_t;
            Send_Data_E_group_all.brs = this.cmb_brs.SelectedIndex;
            Send_Data_E_group_all.send_type = this.cmb_send_type.SelectedIndex;
            Send_Data_E_group_all.send_dlc = Convert.ToInt16(dlc_text);

        }

        private void Send_group_Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing runs before FormClosed cancels the run, so the settings are saved first.
            save_t();
        }

        private void btn_stop_Click(object sender, EventArgs e)
        {
            stop_m();
        }

        private void txt_send_cnt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is delegated to Util. btn_send_Click still rejects any negative text
            // other than "-1".
            Util.int32_textBox_KeyPress(sender, e);
        }



        private void cmb_tx_ft_Click(object sender, EventArgs e)
        {
            // Clicking any of these combos opens its list at once, without using the arrow.
            cmb_tx_ft.DroppedDown = true;
        }

        private void cmb_tx_ff_Click(object sender, EventArgs e)
        {
            cmb_tx_ff.DroppedDown = true;
        }

        private void cmb_dlc_Click(object sender, EventArgs e)
        {
            cmb_dlc.DroppedDown = true;
        }

        private void cmb_can_type_Click(object sender, EventArgs e)
        {
            cmb_can_type.DroppedDown = true;
        }

        private void cmb_brs_Click(object sender, EventArgs e)
        {
            cmb_brs.DroppedDown = true;
        }

        private void cmb_chl_Click(object sender, EventArgs e)
        {
            cmb_chl.DroppedDown = true;
        }

        private void cmb_send_type_Click(object sender, EventArgs e)
        {
            cmb_send_type.DroppedDown = true;
        }

        private void cmb_can_type_QueryAccessibilityHelp(object sender, QueryAccessibilityHelpEventArgs e)
        {

        }

        private void Send_group_Frm_Load(object sender, EventArgs e)
        {
            // Places the window 60 px right of and 50 px below the main form's position.
            Location = new Point(form1_cur.Location.X + 60, form1_cur.Location.Y + 50);
        }

        private void cmb_send_chl_Click(object sender, EventArgs e)
        {
            cmb_send_chl.DroppedDown = true;
        }

        /* 设置组界面的状态 按顺序处理*/
        public void stop_m()
        {
            // Stops a run from the UI thread. It clears is_run and the shared start flag, rewinds
            // group_index so the next run starts with the first entry, and unlocks the editor;
            // SEND_CNT and send_group_enable_flag keep their values.
            is_run = 0;
            UtilParam.send_group_start = 0;
            group_index = 0;
            set_use_status(true);
            btn_send.Enabled = true;
            btn_stop.Enabled = false;
        }
    }
}
