/*
 * Edits the settings of one CAN channel of the device and pushes them to it. The constructor
 * decodes that channel's block in the shared static Form1.dEV_S configuration into the controls:
 * protocol, ISO and filter flags from cantype_filter, two 4-bit preset indexes from
 * baud.arbit_data, and the custom-timing flag in baud.self_flag. getCustBaud then renders the
 * stored BRP, TSEG and SJW fields as rates, sample points and hex groups in txt_baud_c_val.
 * btn_confirm_Click runs the reverse path: it packs the controls back into those bytes, reports
 * the preset rates to Dev_manage_frm, can parse txt_baud_c_val back into timing fields and report
 * again, and then calls form_cur.writeDevByUart. All configuration edits happen in place in
 * Form1.dEV_S, in the canN block chosen by can_chl_all, so the rest of the program sees them
 * before any write succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Usb_can.entity;

namespace Usb_can
{
    public partial class Can_set_frm : Form
    {
        /// <summary>
        /// The same array object as UtilParam.arb_int, not a copy, so its order is the order the
        /// 4-bit arbitration index in the upper half of arbit_data refers to. Confirm indexes it
        /// with cmb_arb_baud.SelectedIndex, which only works while the combo list built from it
        /// keeps the same order and length.
        /// </summary>
        private int[] arb_int = UtilParam.arb_int;
        /// <summary>
        /// Data-phase counterpart of arb_int. Its index lives in the lower four bits of arbit_data,
        /// and the constructor bounds that stored index by data_int.Length before it selects it.
        /// </summary>
        private int[] data_int = UtilParam.data_int;
        /// <summary>
        /// Receives giveBaudSet reports from Confirm, and changeStatus and start_tcp_con_t after a
        /// successful write. Confirm calls it without a null check, so the caller must pass a real
        /// instance.
        /// </summary>
        private Dev_manage_frm dev_manage_frm_all;
        /// <summary>
        /// Used only for writeDevByUart in Confirm. The configuration itself is reached through the
        /// static Form1.dEV_S, not through this instance.
        /// </summary>
        private Form1 form_cur;
        /// <summary>
        /// Passed unchanged to writeDevByUart. Nothing in this form edits it after the constructor.
        /// </summary>
        private string port_name_all = "";
        /// <summary>
        /// Chooses which canN block every constructor branch, getCustBaud call and Confirm branch
        /// touches. The constructor loads stored values only for 0, 1 and 3. For 2 it only changes
        /// the title.
        /// </summary>
        private int can_chl_all = 0;//0-can0;1-can1;2-can2;3-can3
        /// <summary>
        /// Fills both rate lists, keeps the references it needs, decodes the stored settings of
        /// channels 0, 1 and 3 into the controls, and finally forces the protocol from
        /// UtilParam.is_canfd. Setting Checked and SelectedIndex here raises CheckedChanged and
        /// SelectedIndexChanged but never Click. The custom-timing text is therefore drawn by
        /// calling getCustBaud directly with set_default 0, which shows the stored timing without
        /// replacing it.
        /// </summary>
        public Can_set_frm(int can_m, Dev_manage_frm dev_manage_frm, Form1 form, string port_name)
        {
            // Must come first, because every following statement touches controls created here. It
            // also wires the event handlers, so the SelectedIndex and Checked assignments below
            // already run cmb_protocol_SelectedIndexChanged and cb_filter_CheckedChanged.
            InitializeComponent();
            // Clears the designer's placeholder text, so the status label stays blank until a
            // failed Confirm puts the write result there.
            lb_status.Text = "";
            this.dev_manage_frm_all = dev_manage_frm;
            // Each entry pairs a rate with the entry of UtilParam.arb_int_smp at the same index,
            // so arb_int_smp needs at least arb_int.Length entries. A rate of 500 with sample text
            // S gives "500kbps S".
            IList<string> arb_int_lb = new List<string>();
            for (int i = 0; i < arb_int.Length; i++)
            {
                // Building the labels in array order keeps list position equal to array index.
                // That equality is what lets Confirm use SelectedIndex both as the stored nibble
                // and as the arb_int index.
                arb_int_lb.Add(arb_int[i] + "kbps " + UtilParam.arb_int_smp[i]);
            }
            // Binding a non-empty list through DataSource normally selects its first entry. So for
            // channel 2, where no branch below sets SelectedIndex, the first preset is what
            // Confirm reads.
            cmb_arb_baud.DataSource = arb_int_lb;

            // Same construction for the data-phase presets, taking the text after each rate from
            // UtilParam.data_int_smp.
            IList<string> data_int_lb = new List<string>();
            for (int i = 0; i < data_int.Length; i++)
            {
                data_int_lb.Add(data_int[i] + "kbps " + UtilParam.data_int_smp[i]);
            }
            // No SelectedIndexChanged handler is attached to cmb_data_baud, so the binding and the
            // later index assignment change only the visible selection.
            cmb_data_baud.DataSource = data_int_lb;

            // Stored before the per-channel branches, so the filter dialog, the checkbox click and
            // Confirm all act on the channel the caller asked for.
            this.can_chl_all = can_m;
            this.form_cur = form;
            this.port_name_all = port_name;
            // Channel 2 skips decoding entirely. Its protocol, standard, rate, custom and filter
            // controls keep the designer and binding defaults, and Confirm writes exactly those
            // defaults into can2.
            if (can_m == 2)
            {
                // Only the window title is set here. The protocol is still overridden by the
                // is_canfd block after the branches, as for the other channels.
                this.Text = "启动";
            }
            else
            {
                // Each control mirrors one flag of can0. Confirm writes every flag back through a
                // set_bit position one higher than the bit_get index tested here: bit_get[7] pairs
                // with position 8, bit_get[4] with 5, and bit_get[3] with 4.
                if (can_m == 0)
                {
                    // Title only. The channel number shown comes from this branch, not from
                    // can_chl_all.
                    this.Text = "CAN0 设置";
                    // The protocol flag read here is provisional, because the is_canfd block at
                    // the end of the constructor assigns SelectedIndex again.
                    if ((Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter & UtilParam.bit_get[7]) == UtilParam.bit_get[7])
                    {
                        // Assigning SelectedIndex raises cmb_protocol_SelectedIndexChanged, which
                        // enables or disables the ISO/Non-ISO combo straight away.
                        cmb_protocol.SelectedIndex = 1;
                    }
                    else
                    {
                        cmb_protocol.SelectedIndex = 0;
                    }
                    // A set standard flag selects index 1 (Non-ISO) and a clear one selects index
                    // 0 (ISO). Confirm maps index 0 back to a clear flag and any other index to a
                    // set one.
                    if ((Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter & UtilParam.bit_get[4]) == UtilParam.bit_get[4])
                    {
                        // Set even when the protocol ends up as classic CAN. The combo is then
                        // disabled but keeps this index, and Confirm writes it back unchanged.
                        cmb_canfd_standard.SelectedIndex = 1;
                    }
                    else
                    {
                        cmb_canfd_standard.SelectedIndex = 0;
                    }
                    // Moves the four upper bits of arbit_data (bit_get[4] to bit_get[7]) down to
                    // set_bit positions 1 to 4. Confirm stores an index of 3 at positions 5 and 6,
                    // the bits tested here by bit_get[4] and bit_get[5], and they arrive at
                    // positions 1 and 2, giving 3 again.
                    byte to_b = 0;
                    // to_b starts at 0, so the four calls fully define it and nothing from a
                    // previous value remains.
                    to_b = Util.set_bit(to_b, 1, ((Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                    to_b = Util.set_bit(to_b, 2, ((Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                    to_b = Util.set_bit(to_b, 3, ((Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[6]) == UtilParam.bit_get[6]));
                    to_b = Util.set_bit(to_b, 4, ((Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[7]) == UtilParam.bit_get[7]));
                    // new byte[2] leaves the second byte at zero, which keeps the ToUInt16 result
                    // confined to the single byte written into data_temp[0].
                    byte[] data_temp = new byte[2];
                    // Only the low byte is filled, so ToUInt16 reads to_b as an unsigned number,
                    // independent of how byte would convert to int by other routes.
                    data_temp[0] = to_b;
                    // The zero high byte makes arb_index equal to to_b, so it is 0–15. The nibble
                    // value 15 falls back to the first list entry.
                    int arb_index = System.BitConverter.ToUInt16(data_temp, 0);
                    if (arb_index > 14)
                    {
                        arb_index = 0;
                    }
                    // SelectedIndex must stay below the number of bound entries. The guard above
                    // compares with 14, not with arb_int.Length, so indexes up to 14 rely on the
                    // list having at least 15 entries.
                    cmb_arb_baud.SelectedIndex = arb_index;

                    // The same conversion for the lower four bits of arbit_data (bit_get[0] to
                    // bit_get[3]), which hold the data-phase preset index.
                    byte to_b2 = 0;
                    // A fresh buffer puts the high byte at zero again. Only element 0 is
                    // overwritten next.
                    data_temp = new byte[2];
                    // The lower half is moved to the same positions 1 to 4, so a stored data index
                    // of 5 (bits 0 and 2) comes back as 5.
                    to_b2 = Util.set_bit(to_b2, 1, ((Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                    to_b2 = Util.set_bit(to_b2, 2, ((Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                    to_b2 = Util.set_bit(to_b2, 3, ((Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                    to_b2 = Util.set_bit(to_b2, 4, ((Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                    data_temp[0] = to_b2;
                    // The zero high byte of the fresh buffer again limits the result to 0–15.
                    int data_index = System.BitConverter.ToUInt16(data_temp, 0);
                    // Unlike the arbitration index, this bound is the real list length. A stored
                    // 12 with a 10-entry data list falls back to the first entry instead of
                    // failing on SelectedIndex.
                    if (data_index >= data_int.Length)
                    {
                        data_index = 0;
                    }
                    // With is_canfd off this combo is disabled afterwards, but the index chosen
                    // here is still what Confirm packs back into the lower nibble.
                    cmb_data_baud.SelectedIndex = data_index;
                    // Only a whole byte equal to 1 ticks the box. Confirm changes just set_bit
                    // position 1 and keeps the other bits, so a byte that also carries other bits
                    // reads as unticked here.
                    if (Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.self_flag == 1)
                    {
                        // A code-set Checked raises CheckedChanged, whose handler is empty, and
                        // not Click. So the default-writing path of can_self_flag_cust_Click stays
                        // out of loading.
                        can_self_flag_cust.Checked = true;
                    }
                    else
                    {
                        can_self_flag_cust.Checked = false;
                    }
                    // The designer starts the text box disabled. This keeps its Enabled state in
                    // step with the loaded checkbox, as the Click handler does later.
                    txt_baud_c_val.Enabled = can_self_flag_cust.Checked;
                    // Must follow the checkbox assignment, because getCustBaud reads
                    // can_self_flag_cust.Checked to decide between drawing the stored timing and
                    // clearing the text. Passing 0 leaves the stored fields untouched.
                    getCustBaud(0, 0);
                    // The filter-enable flag sits under bit_get[3], and Confirm writes it back at
                    // set_bit position 4.
                    if ((Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter & UtilParam.bit_get[3]) == UtilParam.bit_get[3])
                    {
                        // Turning Checked on raises cb_filter_CheckedChanged, which enables
                        // btn_filter_set. Leaving it off keeps the designer's disabled button.
                        cb_filter.Checked = true;
                    }
                    else
                    {
                        cb_filter.Checked = false;
                    }
                }
                else if (can_m == 1)
                {
                    // The channel 1 decode matches channel 0 field for field, only reading
                    // para.can1. A change to the bit layout has to be repeated in every decode
                    // branch and in every Confirm branch.
                    this.Text = "CAN1 设置";
                    // Like can0: bit_get[7] of cantype_filter is the protocol flag, later
                    // overridden by the is_canfd block.
                    if ((Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter & UtilParam.bit_get[7]) == UtilParam.bit_get[7])
                    {
                        cmb_protocol.SelectedIndex = 1;
                    }
                    else
                    {
                        cmb_protocol.SelectedIndex = 0;
                    }
                    if ((Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter & UtilParam.bit_get[4]) == UtilParam.bit_get[4])
                    {
                        cmb_canfd_standard.SelectedIndex = 1;
                    }
                    else
                    {
                        cmb_canfd_standard.SelectedIndex = 0;
                    }

                    // The upper half of can1's arbit_data becomes the arbitration preset index by
                    // the same bit moves as for can0.
                    byte to_b = 0;
                    to_b = Util.set_bit(to_b, 1, ((Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                    to_b = Util.set_bit(to_b, 2, ((Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                    to_b = Util.set_bit(to_b, 3, ((Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[6]) == UtilParam.bit_get[6]));
                    to_b = Util.set_bit(to_b, 4, ((Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[7]) == UtilParam.bit_get[7]));
                    byte[] data_temp = new byte[2];
                    data_temp[0] = to_b;
                    // A 4-bit result, 0–15, because data_temp's high byte is zero.
                    int arb_index = System.BitConverter.ToUInt16(data_temp, 0);
                    // The same fixed bound of 14 as in the can0 branch. Index 15 falls back to the
                    // first preset.
                    if (arb_index > 14)
                    {
                        arb_index = 0;
                    }
                    cmb_arb_baud.SelectedIndex = arb_index;

                    byte to_b2 = 0;
                    data_temp = new byte[2];
                    to_b2 = Util.set_bit(to_b2, 1, ((Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                    to_b2 = Util.set_bit(to_b2, 2, ((Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                    to_b2 = Util.set_bit(to_b2, 3, ((Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                    to_b2 = Util.set_bit(to_b2, 4, ((Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                    data_temp[0] = to_b2;
                    int data_index = System.BitConverter.ToUInt16(data_temp, 0);
                    // The data-phase index is bounded by data_int.Length, as for can0.
                    if (data_index >= data_int.Length)
                    {
                        data_index = 0;
                    }
                    cmb_data_baud.SelectedIndex = data_index;
                    // As for can0, the checkbox is ticked only when self_flag equals 1 exactly.
                    if (Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.self_flag == 1)
                    {
                        can_self_flag_cust.Checked = true;
                    }
                    else
                    {
                        can_self_flag_cust.Checked = false;
                    }
                    txt_baud_c_val.Enabled = can_self_flag_cust.Checked;
                    // Draws can1's stored custom timing without overwriting it, after the checkbox
                    // has been set.
                    getCustBaud(1, 0);
                    if ((Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter & UtilParam.bit_get[3]) == UtilParam.bit_get[3])
                    {
                        cb_filter.Checked = true;
                    }
                    else
                    {
                        cb_filter.Checked = false;
                    }
                }
                else if (can_m == 3)
                {
                    // There is no branch for 2. Channel 3 is decoded exactly like channels 0 and
                    // 1, reading para.can3.
                    this.Text = "CAN3 设置";
                    if ((Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter & UtilParam.bit_get[7]) == UtilParam.bit_get[7])
                    {
                        cmb_protocol.SelectedIndex = 1;
                    }
                    else
                    {
                        cmb_protocol.SelectedIndex = 0;
                    }
                    if ((Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter & UtilParam.bit_get[4]) == UtilParam.bit_get[4])
                    {
                        cmb_canfd_standard.SelectedIndex = 1;
                    }
                    else
                    {
                        cmb_canfd_standard.SelectedIndex = 0;
                    }

                    // can3's arbitration index comes from the upper four bits of its arbit_data,
                    // just as for the other channels.
                    byte to_b = 0;
                    to_b = Util.set_bit(to_b, 1, ((Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                    to_b = Util.set_bit(to_b, 2, ((Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                    to_b = Util.set_bit(to_b, 3, ((Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data & UtilParam.bit_get[6]) == UtilParam.bit_get[6]));
                    to_b = Util.set_bit(to_b, 4, ((Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data & UtilParam.bit_get[7]) == UtilParam.bit_get[7]));
                    byte[] data_temp = new byte[2];
                    data_temp[0] = to_b;
                    int arb_index = System.BitConverter.ToUInt16(data_temp, 0);
                    // The fixed bound of 14 applies to channel 3 as well.
                    if (arb_index > 14)
                    {
                        arb_index = 0;
                    }
                    cmb_arb_baud.SelectedIndex = arb_index;

                    byte to_b2 = 0;
                    data_temp = new byte[2];
                    to_b2 = Util.set_bit(to_b2, 1, ((Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                    to_b2 = Util.set_bit(to_b2, 2, ((Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                    to_b2 = Util.set_bit(to_b2, 3, ((Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                    to_b2 = Util.set_bit(to_b2, 4, ((Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                    data_temp[0] = to_b2;
                    int data_index = System.BitConverter.ToUInt16(data_temp, 0);
                    // A stored data index outside the bound list falls back to entry 0.
                    if (data_index >= data_int.Length)
                    {
                        data_index = 0;
                    }
                    cmb_data_baud.SelectedIndex = data_index;
                    if (Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.self_flag == 1)
                    {
                        can_self_flag_cust.Checked = true;
                    }
                    else
                    {
                        can_self_flag_cust.Checked = false;
                    }
                    txt_baud_c_val.Enabled = can_self_flag_cust.Checked;

                    // Shows can3's stored timing, or clears the text if self_flag was not exactly
                    // 1.
                    getCustBaud(3, 0);
                    // The filter flag read here decides the initial enabled state of
                    // btn_filter_set through cb_filter_CheckedChanged.
                    if ((Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter & UtilParam.bit_get[3]) == UtilParam.bit_get[3])
                    {
                        cb_filter.Checked = true;
                    }
                    else
                    {
                        cb_filter.Checked = false;
                    }
                }
            }

            // This runs after the per-channel load, so the global is_canfd flag overrides the
            // protocol bit read from the channel config. cmb_protocol is disabled in the designer,
            // so the user cannot change it afterwards.
            if (UtilParam.is_canfd == 1)
            {
                // Changing SelectedIndex raises cmb_protocol_SelectedIndexChanged, which enables
                // the ISO/Non-ISO choice.
                cmb_protocol.SelectedIndex = 1;
            }
            else
            {
                // Index 0 raises cmb_protocol_SelectedIndexChanged, which already disables the
                // ISO/Non-ISO combo. The explicit assignment that follows repeats that result.
                cmb_protocol.SelectedIndex = 0;
                // A disabled combo still reports SelectedIndex, so Confirm writes the ISO flag
                // loaded above even for classic CAN.
                this.cmb_canfd_standard.Enabled = false;
                // In classic mode the data-rate combo is locked too. Confirm still reads its
                // SelectedIndex and packs it into arbit_data's lower nibble, so the loaded value
                // is what gets written back.
                this.cmb_data_baud.Enabled = false;
            }

            // The target is txt_focus, which the designer marks invisible and places at x = 645,
            // outside the 513-pixel-wide client area.
            txt_focus.Select();
        }

        /// <summary>
        /// 根据指定can的波特率参数计算自定义波特率并显示
        /// </summary>
        /// <param name="can">0:can0;1:can1;2:can2;3:can3</param>
        public void getCustBaud(int can,int set_default)
        {
            // The four branches differ only in the canN block they use. A can value outside 0–3
            // matches none, leaving txt_baud_c_val unchanged. set_default is compared only with 1,
            // so any other value means display only.
            if (can == 0)
            {
                // With the box unticked the else branch clears the text. Confirm then skips the
                // custom parse anyway, because it requires the box ticked and a non-empty text.
                if (can_self_flag_cust.Checked)
                {
                    // In this form set_default == 1 comes only from the checkbox click. These six
                    // writes go straight into the shared Form1.dEV_S config, so closing with Cancel
                    // does not restore the old values. SJW fields are not touched and keep their
                    // stored values. With both SJW fields stored as 0, the defaults render as 60 MHz
                    // / 3 / (14 + 5 + 1) = 1000 kbps at 75%, and 60 MHz / 1 / (8 + 3 + 1) = 5000
                    // kbps at 75%.
                    if (set_default == 1)
                    {
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_BRP = 3;
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_TSEG1 = 13;
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_TSEG2 = 4;
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_BRP = 1;
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_TSEG1 = 7;
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_TSEG2 = 2;
                    }

                    // The 2-byte buffer keeps its second byte at zero, so ToUInt16 turns each
                    // stored byte into its unsigned value 0–255. Reusing the buffer for the next
                    // fields works because only data[0] changes.
                    byte[] data = new byte[2];
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_TSEG1;
                    // Taking the byte through ToUInt16 yields a plain int that the +1 below cannot
                    // wrap. A stored 255 becomes 256.
                    int arbit_TSEG1 = System.BitConverter.ToUInt16(data, 0);
                    // The stored TSEG1, TSEG2 and SJW are one less than the counts the formulas
                    // need. The +1 undoes that, and Confirm's parse subtracts 1 again before it
                    // stores. A stored 13 becomes 14 here.
                    arbit_TSEG1 = arbit_TSEG1 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_TSEG2;
                    int arbit_TSEG2 = System.BitConverter.ToUInt16(data, 0);
                    arbit_TSEG2 = arbit_TSEG2 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_SJW;
                    int arbit_SJW = System.BitConverter.ToUInt16(data, 0);
                    // The SJW count joins the rate divisor and the sample-point numerator below. A
                    // stored 0 counts as 1.
                    arbit_SJW = arbit_SJW + 1;
                    // BRP is used as stored, with no +1, so a stored 3 divides the 60 MHz clock by
                    // 3. A stored 0 makes the double division give infinity instead of throwing.
                    int arbit_BRP = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_BRP;//现在设备配置的brp不做1/2处理，后续如果需要再处理,server端也不做

                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_TSEG1;
                    int data_TSEG1 = System.BitConverter.ToUInt16(data, 0);
                    data_TSEG1 = data_TSEG1 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_TSEG2;
                    int data_TSEG2 = System.BitConverter.ToUInt16(data, 0);
                    data_TSEG2 = data_TSEG2 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_SJW;
                    int data_SJW = System.BitConverter.ToUInt16(data, 0);
                    data_SJW = data_SJW + 1;
                    // The data BRP follows the same rule: used as stored, and 0 gives an infinite
                    // rate.
                    int data_BRP = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_BRP;

                    //计算波特率：时钟频率60MHz
                    double arbit_baudrate = 60000000d / arbit_BRP / (arbit_TSEG1 + arbit_TSEG2 +arbit_SJW);
                    // The divisor is TSEG1 + TSEG2 + SJW after their +1. Floor keeps whole bits
                    // per second, and /1000 gives kbps with at most three decimals. BRP 3 and a
                    // divisor of 21 give 952380.95… → 952380 → 952.38.
                    arbit_baudrate = Math.Floor(arbit_baudrate) / 1000;
                    double data_baudrate = 60000000d / data_BRP / (data_TSEG1 + data_TSEG2 + data_SJW);
                    // Same rounding for the data phase. BRP 1 with stored TSEG1 7, TSEG2 2 and SJW
                    // 0 gives 60000000 / 12 = 5000000 → 5000 kbps.
                    data_baudrate = Math.Floor(data_baudrate) / 1000;

                    //计算采样点：
                    double arbit_sample_point = Math.Round(((double)(arbit_SJW + arbit_TSEG1) / (double)(arbit_TSEG1 + arbit_TSEG2 + arbit_SJW)) * 100, 2);
                    // The second Round to three decimals cannot change a value already rounded to
                    // two. Stored TSEG1 12, TSEG2 5 and SJW 0 give counts 13, 6 and 1, so (1 + 13)
                    // / 20 × 100 = 70.
                    arbit_sample_point = Math.Round(arbit_sample_point, 3);
                    // The data-phase sample point uses the same ratio, (SJW + TSEG1) / (TSEG1 +
                    // TSEG2 + SJW) × 100, with counts after their +1.
                    double data_sample_point = Math.Round(((double)(data_SJW + data_TSEG1) / (double)(data_TSEG1 + data_TSEG2 + data_SJW)) * 100, 2);
                    data_sample_point = Math.Round(data_sample_point, 3);

                    //仲裁域1（  0000 0100 0110 0000   00000010 00000011  00000000 00000100  00000000 00000100 ）
                    string string_baud_spi = "";
                    //1.预分频
                    byte[] arbit_SJWs = FormatConvert.intToBytes(arbit_SJW);
                    // Element 0 of the BRP bytes becomes the group's first hex pair. Element 1
                    // keeps set_bit positions 1 and 2 for BRP and receives the SJW bits in the
                    // other six.
                    byte[] arbit_BRP_spi = FormatConvert.intToBytes(arbit_BRP);
                    // SJW bits bit_get[0] to bit_get[5] go into set_bit positions 8 down to 3, in
                    // reverse order. Confirm clears positions 3–8 to recover BRP, and reads
                    // bit_get[7] down to bit_get[2] back into positions 1–6 to recover SJW.
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 8, ((arbit_SJWs[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 7, ((arbit_SJWs[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 6, ((arbit_SJWs[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 5, ((arbit_SJWs[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 4, ((arbit_SJWs[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 3, ((arbit_SJWs[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                    // PadLeft(2,'0') keeps every field at exactly two characters, so Confirm's
                    // SplitByLen(…, 2) lands on field boundaries. The group order is BRP low, BRP
                    // high with SJW, PS1, PS2.
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_BRP_spi, 1).PadLeft(2, '0');
                    //2.CP
                    byte[] arbit_cp = { arbit_BRP_spi[1] };
                    // The second pair is the modified element 1, carrying both the remaining BRP
                    // bits and the packed SJW.
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_cp, 1).PadLeft(2, '0');
                    //3.PS1
                    arbit_BRP_spi = FormatConvert.intToBytes(arbit_TSEG1);
                    // The PS1 pair carries TSEG1 after its +1. A stored 13 is written as the pair
                    // for 14, and Confirm subtracts 1 again on the way back.
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_BRP_spi, 1).PadLeft(2, '0');
                    //4.PS2
                    arbit_BRP_spi = FormatConvert.intToBytes(arbit_TSEG2);
                    // The PS2 pair completes an 8-character group, the minimum length Confirm
                    // requires before it splits the group.
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_BRP_spi, 1).PadLeft(2, '0');

                    //数据域2（ 0000 0100 0110 0001   00000010 00000011  00000000 00000111  00000000 00000010 ）
                    string string_baud_data = "";

                    //1.预分频
                    byte[] data_SJWs = FormatConvert.intToBytes(data_SJW);
                    // The data group is built with exactly the same layout as the arbitration
                    // group, so Confirm can decode both with one scheme.
                    byte[] data_BRP_spi = FormatConvert.intToBytes(data_BRP);
                    // The data SJW gets the same reversed packing into positions 8 to 3 of the
                    // data BRP's element 1.
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 8, ((data_SJWs[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 7, ((data_SJWs[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 6, ((data_SJWs[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 5, ((data_SJWs[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 4, ((data_SJWs[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 3, ((data_SJWs[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                    // The first pair of the data group is the data BRP's element 0.
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');
                    //2.CP
                    byte[] data_cp = { data_BRP_spi[1] };
                    // The second pair holds the data BRP's high bits together with the packed data
                    // SJW.
                    string_baud_data += FormatConvert.ByteToHexStr(data_cp, 1).PadLeft(2, '0');
                    //3.PS1
                    data_BRP_spi = FormatConvert.intToBytes(data_TSEG1);
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');
                    //4.PS2
                    data_BRP_spi = FormatConvert.intToBytes(data_TSEG2);
                    // The data PS2 pair ends the second 8-character group, which becomes part 4
                    // after Confirm's split.
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');

                    // "60" is the clock in MHz, matching the 60000000d constant, and becomes part
                    // 2 of Confirm's split. Confirm never reads it and always divides 60000000.
                    // The rates are joined with the current culture's number format.
                    txt_baud_c_val.Text = arbit_baudrate + "kbps(" + arbit_sample_point + "%)," + data_baudrate + "kbps(" + data_sample_point + "%)," + "(" + "60," + string_baud_spi + "," + string_baud_data + ")";
                }
                else
                {
                    // An empty text makes Confirm skip the custom path even when the box is ticked
                    // later without a new call.
                    txt_baud_c_val.Text = "";
                }
            }
            else if (can == 1)
            {
                // The can1 branch repeats the can0 computation on para.can1.
                if (can_self_flag_cust.Checked)
                {
                    // Reached with 1 only from the checkbox click. The same six can1 fields get
                    // the defaults, and the SJW fields are left as stored.
                    if (set_default == 1)
                    {
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_BRP = 3;
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_TSEG1 = 13;
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_TSEG2 = 4;
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_BRP = 1;
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_TSEG1 = 7;
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_TSEG2 = 2;
                    }
                    byte[] data = new byte[2];
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_TSEG1;
                    int arbit_TSEG1 = System.BitConverter.ToUInt16(data, 0);
                    arbit_TSEG1 = arbit_TSEG1 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_TSEG2;
                    int arbit_TSEG2 = System.BitConverter.ToUInt16(data, 0);
                    arbit_TSEG2 = arbit_TSEG2 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_SJW;
                    int arbit_SJW = System.BitConverter.ToUInt16(data, 0);
                    arbit_SJW = arbit_SJW + 1;
                    // As for can0, BRP is used without +1, and a stored 0 gives an infinite rate.
                    int arbit_BRP = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_BRP;//现在设备配置的brp不做1/2处理，后续如果需要再处理,server端也不做

                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_TSEG1;
                    int data_TSEG1 = System.BitConverter.ToUInt16(data, 0);
                    data_TSEG1 = data_TSEG1 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_TSEG2;
                    int data_TSEG2 = System.BitConverter.ToUInt16(data, 0);
                    data_TSEG2 = data_TSEG2 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_SJW;
                    int data_SJW = System.BitConverter.ToUInt16(data, 0);
                    data_SJW = data_SJW + 1;
                    int data_BRP = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_BRP;

                    //计算波特率：时钟频率60MHz
                    double arbit_baudrate = 60000000d / arbit_BRP / (arbit_TSEG1 + arbit_TSEG2 + arbit_SJW);
                    arbit_baudrate = Math.Floor(arbit_baudrate) / 1000;
                    double data_baudrate = 60000000d / data_BRP / (data_TSEG1 + data_TSEG2 + data_SJW);
                    // Both can1 rates are floored to whole bits per second before /1000, as in
                    // every getCustBaud branch.
                    data_baudrate = Math.Floor(data_baudrate) / 1000;

                    //计算采样点：
                    double arbit_sample_point = Math.Round(((double)(arbit_SJW + arbit_TSEG1) / (double)(arbit_TSEG1 + arbit_TSEG2 + arbit_SJW)) * 100, 2);
                    arbit_sample_point = Math.Round(arbit_sample_point, 3);
                    double data_sample_point = Math.Round(((double)(data_SJW + data_TSEG1) / (double)(data_TSEG1 + data_TSEG2 + data_SJW)) * 100, 2);
                    data_sample_point = Math.Round(data_sample_point, 3);

                    //仲裁域1（  0000 0100 0110 0000   00000010 00000011  00000000 00000100  00000000 00000100 ）
                    string string_baud_spi = "";
                    //1.预分频
                    byte[] arbit_SJWs = FormatConvert.intToBytes(arbit_SJW);
                    byte[] arbit_BRP_spi = FormatConvert.intToBytes(arbit_BRP);
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 8, ((arbit_SJWs[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 7, ((arbit_SJWs[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 6, ((arbit_SJWs[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 5, ((arbit_SJWs[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 4, ((arbit_SJWs[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 3, ((arbit_SJWs[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_BRP_spi, 1).PadLeft(2, '0');
                    //2.CP
                    byte[] arbit_cp = { arbit_BRP_spi[1] };
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_cp, 1).PadLeft(2, '0');
                    //3.PS1
                    arbit_BRP_spi = FormatConvert.intToBytes(arbit_TSEG1);
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_BRP_spi, 1).PadLeft(2, '0');
                    //4.PS2
                    arbit_BRP_spi = FormatConvert.intToBytes(arbit_TSEG2);
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_BRP_spi, 1).PadLeft(2, '0');

                    //数据域2（ 0000 0100 0110 0001   00000010 00000011  00000000 00000111  00000000 00000010 ）
                    string string_baud_data = "";

                    //1.预分频
                    byte[] data_SJWs = FormatConvert.intToBytes(data_SJW);
                    byte[] data_BRP_spi = FormatConvert.intToBytes(data_BRP);
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 8, ((data_SJWs[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 7, ((data_SJWs[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 6, ((data_SJWs[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 5, ((data_SJWs[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 4, ((data_SJWs[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 3, ((data_SJWs[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');
                    //2.CP
                    byte[] data_cp = { data_BRP_spi[1] };
                    string_baud_data += FormatConvert.ByteToHexStr(data_cp, 1).PadLeft(2, '0');
                    //3.PS1
                    data_BRP_spi = FormatConvert.intToBytes(data_TSEG1);
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');
                    //4.PS2
                    data_BRP_spi = FormatConvert.intToBytes(data_TSEG2);
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');

                    // The text format is identical to the can0 branch, so Confirm's five-part
                    // split applies to every channel.
                    txt_baud_c_val.Text = arbit_baudrate + "kbps(" + arbit_sample_point + "%)," + data_baudrate + "kbps(" + data_sample_point + "%)," + "(" + "60," + string_baud_spi + "," + string_baud_data + ")";
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');

                }
                else
                {
                    txt_baud_c_val.Text = "";
                }
            }
            else if (can == 2)
            {
                // The only route here is the checkbox click, because the constructor never calls
                // getCustBaud for channel 2. So set_default is always 1 on this branch and the
                // defaults are written whenever the box ends up ticked.
                if (can_self_flag_cust.Checked)
                {
                    // Writes the same defaults as the other channels, giving 1000 kbps and 5000
                    // kbps at 75 % when both SJW fields are stored as 0.
                    if (set_default == 1)
                    {
                        Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_BRP = 3;
                        Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_TSEG1 = 13;
                        Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_TSEG2 = 4;
                        Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_BRP = 1;
                        Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_TSEG1 = 7;
                        Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_TSEG2 = 2;
                    }
                    byte[] data = new byte[2];
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_TSEG1;
                    int arbit_TSEG1 = System.BitConverter.ToUInt16(data, 0);
                    arbit_TSEG1 = arbit_TSEG1 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_TSEG2;
                    int arbit_TSEG2 = System.BitConverter.ToUInt16(data, 0);
                    arbit_TSEG2 = arbit_TSEG2 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_SJW;
                    int arbit_SJW = System.BitConverter.ToUInt16(data, 0);
                    arbit_SJW = arbit_SJW + 1;
                    int arbit_BRP = Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_BRP;//现在设备配置的brp不做1/2处理，后续如果需要再处理,server端也不做

                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_TSEG1;
                    int data_TSEG1 = System.BitConverter.ToUInt16(data, 0);
                    data_TSEG1 = data_TSEG1 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_TSEG2;
                    int data_TSEG2 = System.BitConverter.ToUInt16(data, 0);
                    data_TSEG2 = data_TSEG2 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_SJW;
                    int data_SJW = System.BitConverter.ToUInt16(data, 0);
                    data_SJW = data_SJW + 1;
                    int data_BRP = Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_BRP;

                    //计算波特率：时钟频率60MHz
                    double arbit_baudrate = 60000000d / arbit_BRP / (arbit_TSEG1 + arbit_TSEG2 + arbit_SJW);
                    arbit_baudrate = Math.Floor(arbit_baudrate) / 1000;
                    double data_baudrate = 60000000d / data_BRP / (data_TSEG1 + data_TSEG2 + data_SJW);
                    data_baudrate = Math.Floor(data_baudrate) / 1000;

                    //计算采样点：
                    double arbit_sample_point = Math.Round(((double)(arbit_SJW + arbit_TSEG1) / (double)(arbit_TSEG1 + arbit_TSEG2 + arbit_SJW)) * 100, 2);
                    arbit_sample_point = Math.Round(arbit_sample_point, 3);
                    double data_sample_point = Math.Round(((double)(data_SJW + data_TSEG1) / (double)(data_TSEG1 + data_TSEG2 + data_SJW)) * 100, 2);
                    data_sample_point = Math.Round(data_sample_point, 3);

                    //仲裁域1（  0000 0100 0110 0000   00000010 00000011  00000000 00000100  00000000 00000100 ）
                    string string_baud_spi = "";
                    //1.预分频
                    byte[] arbit_SJWs = FormatConvert.intToBytes(arbit_SJW);
                    byte[] arbit_BRP_spi = FormatConvert.intToBytes(arbit_BRP);
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 8, ((arbit_SJWs[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 7, ((arbit_SJWs[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 6, ((arbit_SJWs[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 5, ((arbit_SJWs[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 4, ((arbit_SJWs[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 3, ((arbit_SJWs[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_BRP_spi, 1).PadLeft(2, '0');
                    //2.CP
                    byte[] arbit_cp = { arbit_BRP_spi[1] };
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_cp, 1).PadLeft(2, '0');
                    //3.PS1
                    arbit_BRP_spi = FormatConvert.intToBytes(arbit_TSEG1);
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_BRP_spi, 1).PadLeft(2, '0');
                    //4.PS2
                    arbit_BRP_spi = FormatConvert.intToBytes(arbit_TSEG2);
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_BRP_spi, 1).PadLeft(2, '0');

                    //数据域2（ 0000 0100 0110 0001   00000010 00000011  00000000 00000111  00000000 00000010 ）
                    string string_baud_data = "";

                    //1.预分频
                    byte[] data_SJWs = FormatConvert.intToBytes(data_SJW);
                    byte[] data_BRP_spi = FormatConvert.intToBytes(data_BRP);
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 8, ((data_SJWs[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 7, ((data_SJWs[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 6, ((data_SJWs[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 5, ((data_SJWs[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 4, ((data_SJWs[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 3, ((data_SJWs[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');
                    //2.CP
                    byte[] data_cp = { data_BRP_spi[1] };
                    string_baud_data += FormatConvert.ByteToHexStr(data_cp, 1).PadLeft(2, '0');
                    //3.PS1
                    data_BRP_spi = FormatConvert.intToBytes(data_TSEG1);
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');
                    //4.PS2
                    data_BRP_spi = FormatConvert.intToBytes(data_TSEG2);
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');

                    // Same output format, so the channel 2 text survives Confirm's parse in the
                    // same way.
                    txt_baud_c_val.Text = arbit_baudrate + "kbps(" + arbit_sample_point + "%)," + data_baudrate + "kbps(" + data_sample_point + "%)," + "(" + "60," + string_baud_spi + "," + string_baud_data + ")";
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');

                }
                else
                {
                    txt_baud_c_val.Text = "";
                }
            }
            else if (can == 3)
            {
                // The can3 branch follows the same steps on para.can3.
                if (can_self_flag_cust.Checked)
                {
                    // set_default 1 replaces can3's stored BRP and TSEG values. The constructor
                    // path passes 0 and leaves them alone.
                    if (set_default == 1)
                    {
                        Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_BRP = 3;
                        Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_TSEG1 = 13;
                        Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_TSEG2 = 4;
                        Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_BRP = 1;
                        Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_TSEG1 = 7;
                        Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_TSEG2 = 2;
                    }
                    byte[] data = new byte[2];
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_TSEG1;
                    int arbit_TSEG1 = System.BitConverter.ToUInt16(data, 0);
                    arbit_TSEG1 = arbit_TSEG1 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_TSEG2;
                    int arbit_TSEG2 = System.BitConverter.ToUInt16(data, 0);
                    arbit_TSEG2 = arbit_TSEG2 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_SJW;
                    int arbit_SJW = System.BitConverter.ToUInt16(data, 0);
                    arbit_SJW = arbit_SJW + 1;
                    int arbit_BRP = Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_BRP;//现在设备配置的brp不做1/2处理，后续如果需要再处理,server端也不做

                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_TSEG1;
                    int data_TSEG1 = System.BitConverter.ToUInt16(data, 0);
                    data_TSEG1 = data_TSEG1 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_TSEG2;
                    int data_TSEG2 = System.BitConverter.ToUInt16(data, 0);
                    data_TSEG2 = data_TSEG2 + 1;
                    data[0] = Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_SJW;
                    int data_SJW = System.BitConverter.ToUInt16(data, 0);
                    data_SJW = data_SJW + 1;
                    int data_BRP = Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_BRP;

                    //计算波特率：时钟频率60MHz
                    double arbit_baudrate = 60000000d / arbit_BRP / (arbit_TSEG1 + arbit_TSEG2 + arbit_SJW);
                    arbit_baudrate = Math.Floor(arbit_baudrate) / 1000;
                    double data_baudrate = 60000000d / data_BRP / (data_TSEG1 + data_TSEG2 + data_SJW);
                    data_baudrate = Math.Floor(data_baudrate) / 1000;

                    //计算采样点：
                    double arbit_sample_point = Math.Round(((double)(arbit_SJW + arbit_TSEG1) / (double)(arbit_TSEG1 + arbit_TSEG2 + arbit_SJW)) * 100, 2);
                    arbit_sample_point = Math.Round(arbit_sample_point, 3);
                    double data_sample_point = Math.Round(((double)(data_SJW + data_TSEG1) / (double)(data_TSEG1 + data_TSEG2 + data_SJW)) * 100, 2);
                    data_sample_point = Math.Round(data_sample_point, 3);

                    //仲裁域1（  0000 0100 0110 0000   00000010 00000011  00000000 00000100  00000000 00000100 ）
                    string string_baud_spi = "";
                    //1.预分频
                    byte[] arbit_SJWs = FormatConvert.intToBytes(arbit_SJW);
                    byte[] arbit_BRP_spi = FormatConvert.intToBytes(arbit_BRP);
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 8, ((arbit_SJWs[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 7, ((arbit_SJWs[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 6, ((arbit_SJWs[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 5, ((arbit_SJWs[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 4, ((arbit_SJWs[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                    arbit_BRP_spi[1] = Util.set_bit(arbit_BRP_spi[1], 3, ((arbit_SJWs[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_BRP_spi, 1).PadLeft(2, '0');
                    //2.CP
                    byte[] arbit_cp = { arbit_BRP_spi[1] };
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_cp, 1).PadLeft(2, '0');
                    //3.PS1
                    arbit_BRP_spi = FormatConvert.intToBytes(arbit_TSEG1);
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_BRP_spi, 1).PadLeft(2, '0');
                    //4.PS2
                    arbit_BRP_spi = FormatConvert.intToBytes(arbit_TSEG2);
                    string_baud_spi += FormatConvert.ByteToHexStr(arbit_BRP_spi, 1).PadLeft(2, '0');

                    //数据域2（ 0000 0100 0110 0001   00000010 00000011  00000000 00000111  00000000 00000010 ）
                    string string_baud_data = "";

                    //1.预分频
                    byte[] data_SJWs = FormatConvert.intToBytes(data_SJW);
                    byte[] data_BRP_spi = FormatConvert.intToBytes(data_BRP);
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 8, ((data_SJWs[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 7, ((data_SJWs[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 6, ((data_SJWs[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 5, ((data_SJWs[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 4, ((data_SJWs[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                    data_BRP_spi[1] = Util.set_bit(data_BRP_spi[1], 3, ((data_SJWs[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');
                    //2.CP
                    byte[] data_cp = { data_BRP_spi[1] };
                    string_baud_data += FormatConvert.ByteToHexStr(data_cp, 1).PadLeft(2, '0');
                    //3.PS1
                    data_BRP_spi = FormatConvert.intToBytes(data_TSEG1);
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');
                    //4.PS2
                    data_BRP_spi = FormatConvert.intToBytes(data_TSEG2);
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');

                    // Gives the same five comma-separated parts as the other channels once the
                    // parentheses are removed.
                    txt_baud_c_val.Text = arbit_baudrate + "kbps(" + arbit_sample_point + "%)," + data_baudrate + "kbps(" + data_sample_point + "%)," + "(" + "60," + string_baud_spi + "," + string_baud_data + ")";
                    string_baud_data += FormatConvert.ByteToHexStr(data_BRP_spi, 1).PadLeft(2, '0');

                }
                else
                {
                    // Clearing the text keeps Confirm from applying an old custom timing for
                    // channel 3.
                    txt_baud_c_val.Text = "";
                }
            }
        }

        /// <summary>
        /// The designer attaches this one handler to label2, label4 and label5. The body is empty,
        /// so clicks on those labels have no effect.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to Load, but all setup happens in the constructor, so nothing waits for this
        /// event.
        /// </summary>
        private void Can_set_frm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs for user toggles and for the constructor's code-set Checked alike, which keeps
        /// btn_filter_set in step with the loaded filter flag.
        /// </summary>
        private void cb_filter_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_filter.Checked)
            {
                // The filter settings dialog can be opened only while filtering is ticked. Confirm
                // writes the enable flag from cb_filter alone.
                btn_filter_set.Enabled = true;
            }
            else
            {
                btn_filter_set.Enabled = false;
            }
        }

        /// <summary>
        /// The channel given to the filter dialog is can_chl_all, the same one Confirm writes.
        /// </summary>
        private void btn_filter_set_Click(object sender, EventArgs e)
        {
            // A new dialog object is created for each click, so nothing is kept between openings
            // within this form.
            Can_filter_frm can_fil = new Can_filter_frm(can_chl_all);
            // ShowDialog blocks this form until the filter dialog closes. Its result is not read
            // here.
            can_fil.ShowDialog();
        }

        /// <summary>
        /// The calculator opens modeless, so both forms stay usable. This form reads nothing back
        /// from it.
        /// </summary>
        private void btn_cal_Click(object sender, EventArgs e)
        {
            // Both arguments are fixed zeros and do not depend on can_chl_all.
            CalForm cal = new CalForm(0,0);
            // Show returns at once. Besides getCustBaud, the only code route for new text into
            // txt_baud_c_val is btn_can_paste_Click.
            cal.Show();
        }

        /// <summary>
        /// Replaces the custom-timing text with clipboard text. Nothing is checked here; Confirm's
        /// part-count and length tests decide whether it is used.
        /// </summary>
        private void btn_can_paste_Click(object sender, EventArgs e)
        {
            // The clipboard is read once per click, from the UI thread this handler runs on.
            IDataObject iData = Clipboard.GetDataObject();
            // If the clipboard holds no text format, the box keeps its current text.
            if (iData.GetDataPresent(DataFormats.Text))
            {
                txt_baud_c_val.Text = "";
                // Setting Text from code works even though the designer makes the box read-only
                // and possibly disabled. A non-text object on the clipboard never reaches this
                // assignment.
                txt_baud_c_val.Text = (string)iData.GetData(DataFormats.Text);
            }
        }

        /// <summary>
        /// Writes nothing itself. Any defaults the checkbox click already stored in Form1.dEV_S
        /// stay in place.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Closing without Confirm leaves enable_flag_no, the is_firing flags and is_pause_send
            // as they were.
            this.Close();
        }

        /// <summary>
        /// For the chosen channel: marks it enabled, packs protocol, standard, filter and custom
        /// flags and both preset indexes into the config, reports rates, optionally applies custom
        /// timing, then writes to the device. On success it notifies Dev_manage_frm and closes. On
        /// failure it clears the enable flag and shows the message.
        /// </summary>
        private void btn_confirm_Click(object sender, EventArgs e)
        {
            // Clears the previous error so the label shows only the result of this attempt.
            lb_status.Text = "";
            // Cleared on every Confirm, for any channel, before the write.
            Form1.dEV_S.dEV_CFG_UNION.para.use_dll_flag = 0;
            // Assigned only from writeDevByUart at the end. Its iscomplete and txt_tm fields
            // decide the outcome.
            entity.Info info;
            // Each channel branch edits only its own canN block. The shared write and the result
            // handling follow after all branches.
            if (can_chl_all == 0)
            {
                // Set before the write so the sent configuration has the channel enabled. It is
                // reset to 0 if the write fails.
                Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 1;
                // Each flag update reads the whole byte, changes one set_bit position and stores
                // it back, so the other bits of cantype_filter survive. Position 8 holds the
                // protocol: index 0 clears it, and any other index sets it.
                if (cmb_protocol.SelectedIndex == 0)
                {
                    // A local copy is needed because set_bit returns the new byte rather than
                    // changing the field.
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter;
                    temp = Util.set_bit(temp, 8, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter;
                    temp = Util.set_bit(temp, 8, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter = temp;
                }
                // The ISO/Non-ISO flag at position 5 is written even for classic CAN. The disabled
                // combo still carries the index loaded by the constructor.
                if (cmb_canfd_standard.SelectedIndex == 0)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter;
                    temp = Util.set_bit(temp, 5, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter;
                    temp = Util.set_bit(temp, 5, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter = temp;
                }
                // The filter enable goes to position 4, the bit the constructor reads through
                // bit_get[3].
                if (cb_filter.Checked)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter;//filterenable
                    temp = Util.set_bit(temp, 4, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter;
                    temp = Util.set_bit(temp, 4, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter = temp;
                }
                // Only set_bit position 1 of self_flag is changed. The constructor ticks the box
                // only when the whole byte equals 1.
                if (can_self_flag_cust.Checked)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.self_flag;
                    temp = Util.set_bit(temp, 1, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.self_flag = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.self_flag;
                    temp = Util.set_bit(temp, 1, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.self_flag = temp;
                }
                // Only the four low bits of the index reach positions 5–8, which limits stored
                // indexes to 0–15. An index of 10 (bit_get[1] and bit_get[3]) lands at positions 6
                // and 8. A SelectedIndex of −1 would fail at the arb_int lookup further down.
                int num_item = this.cmb_arb_baud.SelectedIndex;//仲裁域选择
                // Only element 0 of the converted index is used, and only its four lowest bits.
                byte[] b_temp = FormatConvert.intToBytes(num_item);
                // Each call writes one bit of the upper half of arbit_data and leaves the other
                // seven bits as they were.
                Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 5, ((b_temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 6, ((b_temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 7, ((b_temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 8, ((b_temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                // The data index goes to positions 1–4 in the same way, completing the byte the
                // constructor decodes.
                int item = this.cmb_data_baud.SelectedIndex;//数据域选择
                b_temp = FormatConvert.intToBytes(item);
                // The lower half receives the data index bit for bit, so the index loaded by the
                // constructor comes back unchanged.
                Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 1, ((b_temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 2, ((b_temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 3, ((b_temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 4, ((b_temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                // The preset report always comes first. If the custom text is parsed below, a
                // second giveBaudSet call follows with the computed rates, so Dev_manage_frm
                // receives the presets and then the custom values.
                dev_manage_frm_all.giveBaudSet(arb_int[num_item], data_int[item], can_chl_all, cb_filter.Checked, UtilParam.arb_int_smp[num_item], UtilParam.data_int_smp[item]);//界面波特率处理 //0-can0//1-can1
                // The custom path needs the box ticked and a non-empty text. Otherwise only the
                // preset report stands.
                if (can_self_flag_cust.Checked)
                {
                    // An empty text, as left by an unticked getCustBaud call, skips the parse.
                    if (!this.txt_baud_c_val.Text.Equals(""))
                    {
                        // The input must be the text getCustBaud writes, or pasted text of the
                        // same shape. After removing '(' and ')' and splitting on ',' there must
                        // be exactly five parts; any other count skips everything below, and only
                        // the preset rates stay applied. Example:
                        // "1000kbps(75%),5000kbps(75%),(60,AAAAAAAA,BBBBBBBB)" becomes
                        // "1000kbps75%", "5000kbps75%", "60", then the arbitration group and the
                        // data group as parts 3 and 4. The rates were joined with the current
                        // culture's number format, so a ',' decimal separator would change the
                        // part count and skip the custom timing. Each group needs its eight hex
                        // characters, or the custom timing is skipped too.
                        String baud_c = this.txt_baud_c_val.Text.ToString().Replace("(", "");
                        baud_c = baud_c.Replace(")", "");
                        string[] result = baud_c.Split(',');
                        // The length checks guard the four SplitByLen pieces read below.
                        // Characters after the first eight of a group are ignored.
                        if (result.Length == 5 && result[3].Length >= 8 && result[4].Length >= 8)
                        {
                            // Two-character pieces: [0] BRP low, [1] BRP high bits with SJW, [2]
                            // PS1, [3] PS2. This is the layout getCustBaud builds.
                            string[] rs_arbit_baud = Util.SplitByLen(result[3], 2);
                            // Only element 0 of the converted piece is used.
                            byte[] ps1_b = FormatConvert.StrToHexByte(rs_arbit_baud[2]);
                            // The 4-byte buffer with only element 0 set makes ToUInt16 read the
                            // piece as 0–255.
                            byte[] b_temp2 = new byte[4];
                            b_temp2[0] = ps1_b[0];
                            int val_TSEG1 = System.BitConverter.ToUInt16(b_temp2, 0);
                            // Undoes getCustBaud's +1. A piece 0E gives 14, stored as 13. A piece
                            // 00 stays 0 instead of going to −1.
                            if (val_TSEG1 > 0) { val_TSEG1 -= 1; }//进位问题
                            byte[] tem_tseg1 = FormatConvert.intToBytes(val_TSEG1);
                            // Element 0 of the converted value is what the byte-wide TSEG1 field
                            // can hold.
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_TSEG1 = tem_tseg1[0];
                            // PS2 is decoded like PS1, from piece 3.
                            byte[] ps2_b = FormatConvert.StrToHexByte(rs_arbit_baud[3]);
                            byte[] b_temp3 = new byte[4];
                            b_temp3[0] = ps2_b[0];
                            int val_TSEG2 = System.BitConverter.ToUInt16(b_temp3, 0);
                            // The same −1 for TSEG2. Together with the SJW step, the round trip
                            // through the text returns the stored values whenever they were above
                            // 0.
                            if (val_TSEG2 > 0) { val_TSEG2 -= 1; }//进位问题                                                                
                            byte[] tem_tseg2 = FormatConvert.intToBytes(val_TSEG2);
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_TSEG2 = tem_tseg2[0];
                            // A 2-byte buffer, because BRP spans piece 0 and part of piece 1.
                            byte[] brp_sp = new byte[2];
                            byte[] brp1 = FormatConvert.StrToHexByte(rs_arbit_baud[0]);
                            byte[] brp2 = FormatConvert.StrToHexByte(rs_arbit_baud[1]);
                            // Piece 0 is the low byte of the ToUInt16 result and piece 1 the high
                            // byte.
                            brp_sp[0] = brp1[0];
                            brp_sp[1] = brp2[0];
                            // Clearing positions 3–8 removes the packed SJW and leaves only
                            // positions 1 and 2 of the high byte. A first piece of 03 with nothing
                            // in positions 1 and 2 gives BRP 3.
                            brp_sp[1] = Util.set_bit(brp_sp[1], 3, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 4, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 5, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 6, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 7, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 8, false);
                            // Read as an unsigned 16-bit value before being stored in the signed
                            // BRP field.
                            uint result_spi = System.BitConverter.ToUInt16(brp_sp, 0);
                            // A BRP of 0 stored here makes both getCustBaud's rate and the rate
                            // computed below infinite.
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_BRP = (short)result_spi;
                            // Piece 1 is converted again because brp_sp[1] has already lost its
                            // SJW bits.
                            byte[] cp_b = FormatConvert.StrToHexByte(rs_arbit_baud[1]);
                            byte b_spi = 0;
                            // Reads bit_get[7] down to bit_get[2] into positions 1 to 6, the
                            // reverse of how getCustBaud packs SJW, so an encoded SJW count comes
                            // back in its original bit order.
                            b_spi = Util.set_bit(b_spi, 1, ((cp_b[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]));
                            b_spi = Util.set_bit(b_spi, 2, ((cp_b[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]));
                            b_spi = Util.set_bit(b_spi, 3, ((cp_b[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                            b_spi = Util.set_bit(b_spi, 4, ((cp_b[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                            b_spi = Util.set_bit(b_spi, 5, ((cp_b[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                            b_spi = Util.set_bit(b_spi, 6, ((cp_b[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                            byte[] sjw_buf = new byte[4];
                            sjw_buf[0] = b_spi;
                            int sjw_arb_num = System.BitConverter.ToUInt16(sjw_buf, 0);
                            // The same −1 as for TSEG, so an SJW count of 1 is stored as 0.
                            if (sjw_arb_num > 0) { sjw_arb_num -= 1; }//进位问题
                            byte[] tem_sjw = FormatConvert.intToBytes(sjw_arb_num);
                            // Stored as element 0 of the converted count, matching the byte-wide
                            // SJW field.
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_SJW = tem_sjw[0];
                            // The data group is decoded with exactly the same steps, from part 4.
                            string[] rs_data_baud = Util.SplitByLen(result[4], 2);
                            byte[] data_ps1_b = FormatConvert.StrToHexByte(rs_data_baud[2]);
                            byte[] b_temp4 = new byte[4];
                            b_temp4[0] = data_ps1_b[0];
                            // The data PS1 piece loses 1 as well, so a shown 8 is stored as 7.
                            int val_TSEG1_1 = System.BitConverter.ToUInt16(b_temp4, 0);
                            if (val_TSEG1_1 > 0) { val_TSEG1_1 -= 1; }//进位问题
                            byte[] tem_data_tseg1 = FormatConvert.intToBytes(val_TSEG1_1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_TSEG1 = tem_data_tseg1[0];
                            byte[] data_ps2_b = FormatConvert.StrToHexByte(rs_data_baud[3]);
                            byte[] b_temp5 = new byte[4];
                            b_temp5[0] = data_ps2_b[0];
                            int val_TSEG2_1 = System.BitConverter.ToUInt16(b_temp5, 0);
                            if (val_TSEG2_1 > 0) { val_TSEG2_1 -= 1; }//进位问题
                            byte[] tem_data_tseg2 = FormatConvert.intToBytes(val_TSEG2_1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_TSEG2 = tem_data_tseg2[0];
                            // The data BRP is assembled from pieces 0 and 1 of the data group.
                            byte[] brpd_sj = new byte[2];
                            byte[] brpd1 = FormatConvert.StrToHexByte(rs_data_baud[0]);
                            byte[] brpd2 = FormatConvert.StrToHexByte(rs_data_baud[1]);
                            brpd_sj[0] = brpd1[0];
                            brpd_sj[1] = brpd2[0];
                            // Clearing positions 3–8 again strips the data SJW out of the high
                            // byte.
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 3, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 4, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 5, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 6, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 7, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 8, false);
                            uint result_d = System.BitConverter.ToUInt16(brpd_sj, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_BRP = (short)result_d;
                            // A second conversion of piece 1 recovers the data SJW bits before
                            // clearing.
                            byte[] data_cp_b = FormatConvert.StrToHexByte(rs_data_baud[1]);
                            byte b_sj = 0;
                            // Uses the same reversed bit order as the arbitration SJW.
                            b_sj = Util.set_bit(b_sj, 1, ((data_cp_b[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]));
                            b_sj = Util.set_bit(b_sj, 2, ((data_cp_b[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]));
                            b_sj = Util.set_bit(b_sj, 3, ((data_cp_b[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                            b_sj = Util.set_bit(b_sj, 4, ((data_cp_b[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                            b_sj = Util.set_bit(b_sj, 5, ((data_cp_b[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                            b_sj = Util.set_bit(b_sj, 6, ((data_cp_b[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                            byte[] data_sjw_buf = new byte[4];
                            data_sjw_buf[0] = b_sj;
                            int sjw_data_num = System.BitConverter.ToUInt16(data_sjw_buf, 0);
                            if (sjw_data_num > 0) { sjw_data_num -= 1; }//进位问题
                            byte[] tem_data_sjw = FormatConvert.intToBytes(sjw_data_num);
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_SJW = tem_data_sjw[0];
                            // Adds back the 1s removed above, giving the same divisor as
                            // getCustBaud. 60000000 / 3 / (1 + 14 + 5) = 1000000.
                            double baud_arbit = 60000000d / result_spi / (sjw_arb_num + 1 + (val_TSEG1 + 1) + (val_TSEG2 + 1));
                            // Channel 0 floors and divides by 1000. Channels 1–3 round to three
                            // decimals instead, so 952380.95 bits/s reports as 952.38 here and as
                            // 952.381 there.
                            baud_arbit = Math.Floor(baud_arbit) / 1000;
                            // The data rate uses the same formula with the decoded data fields.
                            double baud_data = 60000000d / result_d / (sjw_data_num + 1 + (val_TSEG1_1 + 1) + (val_TSEG2_1 + 1));
                            baud_data = Math.Floor(baud_data) / 1000;
                            // The sample point is computed as in getCustBaud, so the default
                            // timing gives 75.
                            double arbit_sample_point = Math.Round(((double)(sjw_arb_num + 1 + (val_TSEG1 + 1)) / (double)(sjw_arb_num + 1 + (val_TSEG1 + 1) + (val_TSEG2 + 1))) * 100, 2);
                            arbit_sample_point = Math.Round(arbit_sample_point, 3);
                            double data_sample_point = Math.Round(((double)(sjw_data_num + 1 + (val_TSEG1_1 + 1)) / (double)(sjw_data_num + 1 + (val_TSEG1_1 + 1) + (val_TSEG2_1 + 1))) * 100, 2);
                            data_sample_point = Math.Round(data_sample_point, 3);
                            // The second report passes the computed doubles and the sample points
                            // as text with "%" appended, such as "75%".
                            dev_manage_frm_all.giveBaudSet(baud_arbit, baud_data, can_chl_all, cb_filter.Checked, arbit_sample_point + "%", data_sample_point + "%");
                        }
                    }
                }
                // Set to 1 whether or not the write below succeeds. The failure path resets only
                // enable_flag_no.
                UtilParam.is_firing_can0 = 1;
            }
            else if (can_chl_all == 1)
            {
                // Channel 1 follows the channel 0 packing step for step on para.can1.
                Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 1;
                if (cmb_protocol.SelectedIndex == 0)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter;
                    temp = Util.set_bit(temp, 8, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter;
                    temp = Util.set_bit(temp, 8, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter = temp;
                }
                if (cmb_canfd_standard.SelectedIndex == 0)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter;
                    temp = Util.set_bit(temp, 5, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter;
                    temp = Util.set_bit(temp, 5, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter = temp;
                }
                if (cb_filter.Checked)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter;
                    temp = Util.set_bit(temp, 4, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter;
                    temp = Util.set_bit(temp, 4, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter = temp;
                }
                if (can_self_flag_cust.Checked)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.self_flag;
                    temp = Util.set_bit(temp, 1, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.self_flag = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.self_flag;
                    temp = Util.set_bit(temp, 1, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.self_flag = temp;
                }
                int num_item = this.cmb_arb_baud.SelectedIndex;//仲裁域选择
                byte[] b_temp = FormatConvert.intToBytes(num_item);
                Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 5, ((b_temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 6, ((b_temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 7, ((b_temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 8, ((b_temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                int item = this.cmb_data_baud.SelectedIndex;//数据域选择
                b_temp = FormatConvert.intToBytes(item);
                Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 1, ((b_temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 2, ((b_temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 3, ((b_temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 4, ((b_temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                // Preset rates for channel 1 are reported before any custom parse, as for channel
                // 0.
                dev_manage_frm_all.giveBaudSet(arb_int[num_item], data_int[item], can_chl_all, cb_filter.Checked, UtilParam.arb_int_smp[num_item], UtilParam.data_int_smp[item]);//界面波特率处理 //0-can0//1-can1
                if (can_self_flag_cust.Checked)
                {
                    if (!this.txt_baud_c_val.Text.Equals(""))
                    {
                        String baud_c = this.txt_baud_c_val.Text.ToString().Replace("(", "");
                        baud_c = baud_c.Replace(")", "");
                        string[] result = baud_c.Split(',');
                        // The same five-part and eight-character checks apply for channel 1.
                        if (result.Length == 5 && result[3].Length >= 8 && result[4].Length >= 8)
                        {
                            string[] rs_arbit_baud = Util.SplitByLen(result[3], 2);
                            byte[] ps1_b = FormatConvert.StrToHexByte(rs_arbit_baud[2]);
                            byte[] b_temp2 = new byte[4];
                            b_temp2[0] = ps1_b[0];
                            int val_TSEG1 = System.BitConverter.ToUInt16(b_temp2, 0);
                            if (val_TSEG1 > 0) { val_TSEG1 -= 1; }//进位问题
                            byte[] tem_tseg1 = FormatConvert.intToBytes(val_TSEG1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_TSEG1 = tem_tseg1[0];
                            byte[] ps2_b = FormatConvert.StrToHexByte(rs_arbit_baud[3]);
                            byte[] b_temp3 = new byte[4];
                            b_temp3[0] = ps2_b[0];
                            int val_TSEG2 = System.BitConverter.ToUInt16(b_temp3, 0);
                            if (val_TSEG2 > 0) { val_TSEG2 -= 1; }//进位问题
                            byte[] tem_tseg2 = FormatConvert.intToBytes(val_TSEG2);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_TSEG2 = tem_tseg2[0];
                            byte[] brp_sp = new byte[2];
                            byte[] brp1 = FormatConvert.StrToHexByte(rs_arbit_baud[0]);
                            byte[] brp2 = FormatConvert.StrToHexByte(rs_arbit_baud[1]);
                            brp_sp[0] = brp1[0];
                            brp_sp[1] = brp2[0];
                            brp_sp[1] = Util.set_bit(brp_sp[1], 3, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 4, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 5, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 6, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 7, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 8, false);
                            // BRP from piece 0 plus the two kept positions of piece 1, as in the
                            // channel 0 branch.
                            uint result_spi = System.BitConverter.ToUInt16(brp_sp, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_BRP = (short)result_spi;
                            byte[] cp_b = FormatConvert.StrToHexByte(rs_arbit_baud[1]);
                            byte b_spi = 0;
                            b_spi = Util.set_bit(b_spi, 1, ((cp_b[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]));
                            b_spi = Util.set_bit(b_spi, 2, ((cp_b[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]));
                            b_spi = Util.set_bit(b_spi, 3, ((cp_b[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                            b_spi = Util.set_bit(b_spi, 4, ((cp_b[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                            b_spi = Util.set_bit(b_spi, 5, ((cp_b[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                            b_spi = Util.set_bit(b_spi, 6, ((cp_b[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                            byte[] sjw_buf = new byte[4];
                            sjw_buf[0] = b_spi;
                            int sjw_arb_num = System.BitConverter.ToUInt16(sjw_buf, 0);
                            if (sjw_arb_num > 0) { sjw_arb_num -= 1; }//进位问题
                            byte[] tem_sjw = FormatConvert.intToBytes(sjw_arb_num);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_SJW = tem_sjw[0];
                            string[] rs_data_baud = Util.SplitByLen(result[4], 2);                            
                            byte[] data_ps1_b = FormatConvert.StrToHexByte(rs_data_baud[2]);
                            byte[] b_temp4 = new byte[4];
                            b_temp4[0] = data_ps1_b[0];
                            int val_TSEG1_1 = System.BitConverter.ToUInt16(b_temp4, 0);
                            if (val_TSEG1_1 > 0) { val_TSEG1_1 -= 1; }//进位问题
                            byte[] tem_data_tseg1= FormatConvert.intToBytes(val_TSEG1_1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_TSEG1 = tem_data_tseg1[0];
                            byte[] data_ps2_b = FormatConvert.StrToHexByte(rs_data_baud[3]);
                            byte[] b_temp5 = new byte[4];
                            b_temp5[0] = data_ps2_b[0];
                            int val_TSEG2_1 = System.BitConverter.ToUInt16(b_temp5, 0);
                            if (val_TSEG2_1 > 0) { val_TSEG2_1 -= 1; }//进位问题
                            byte[] tem_data_tseg2 = FormatConvert.intToBytes(val_TSEG2_1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_TSEG2 = tem_data_tseg2[0];
                            byte[] brpd_sj = new byte[2];
                            byte[] brpd1 = FormatConvert.StrToHexByte(rs_data_baud[0]);
                            byte[] brpd2 = FormatConvert.StrToHexByte(rs_data_baud[1]);
                            brpd_sj[0] = brpd1[0];
                            brpd_sj[1] = brpd2[0];
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 3, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 4, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 5, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 6, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 7, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 8, false);
                            uint result_d = System.BitConverter.ToUInt16(brpd_sj, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_BRP = (short)result_d;
                            byte[] data_cp_b = FormatConvert.StrToHexByte(rs_data_baud[1]);
                            byte b_sj = 0;
                            b_sj = Util.set_bit(b_sj, 1, ((data_cp_b[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]));
                            b_sj = Util.set_bit(b_sj, 2, ((data_cp_b[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]));
                            b_sj = Util.set_bit(b_sj, 3, ((data_cp_b[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                            b_sj = Util.set_bit(b_sj, 4, ((data_cp_b[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                            b_sj = Util.set_bit(b_sj, 5, ((data_cp_b[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                            b_sj = Util.set_bit(b_sj, 6, ((data_cp_b[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                            byte[] data_sjw_buf = new byte[4];
                            data_sjw_buf[0] = b_sj;
                            int sjw_data_num = System.BitConverter.ToUInt16(data_sjw_buf, 0);
                            if (sjw_data_num > 0) { sjw_data_num -= 1; }//进位问题
                            byte[] tem_data_sjw = FormatConvert.intToBytes(sjw_data_num);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_SJW = tem_data_sjw[0];
                            // The arbitration rate uses the same divisor as getCustBaud, after the
                            // 1s are added back.
                            double baud_arbit = 60000000d / result_spi / (sjw_arb_num + 1 + (val_TSEG1 + 1) + (val_TSEG2 + 1));
                            // Dividing by 1000000 and multiplying by 1000 gives kbps, then Round
                            // keeps three decimals. 952380.95 bits/s becomes 952.381.
                            baud_arbit = Math.Round(((baud_arbit / 1000000) * 1000), 3);
                            double baud_data = 60000000d / result_d / (sjw_data_num + 1 + (val_TSEG1_1 + 1) + (val_TSEG2_1 + 1));
                            // The data rate of channel 1 is rounded the same way, not floored.
                            baud_data = Math.Round(((baud_data / 1000000) * 1000), 3);
                            double arbit_sample_point = Math.Round(((double)(sjw_arb_num + 1 + (val_TSEG1 + 1)) / (double)(sjw_arb_num + 1 + (val_TSEG1 + 1) + (val_TSEG2 + 1))) * 100, 2);
                            arbit_sample_point = Math.Round(arbit_sample_point, 3);
                            double data_sample_point = Math.Round(((double)(sjw_data_num + 1 + (val_TSEG1_1 + 1)) / (double)(sjw_data_num + 1 + (val_TSEG1_1 + 1) + (val_TSEG2_1 + 1))) * 100, 2);
                            data_sample_point = Math.Round(data_sample_point, 3);
                            // The second report overrides the preset one with the custom values
                            // for channel 1.
                            dev_manage_frm_all.giveBaudSet(baud_arbit, baud_data, can_chl_all, cb_filter.Checked, arbit_sample_point + "%", data_sample_point + "%");
                        }
                    }
                }
                // Stays 1 after a failed write, like the flags of the other channels.
                UtilParam.is_firing_can1 = 1;
            }
            else if (can_chl_all == 2)
            {
                // Channel 2's controls were not loaded from its stored settings, so this branch
                // writes the control defaults into can2 unless the user changed them.
                Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 1;
                if (cmb_protocol.SelectedIndex == 0)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter;
                    temp = Util.set_bit(temp, 8, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter;
                    temp = Util.set_bit(temp, 8, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter = temp;
                }
                if (cmb_canfd_standard.SelectedIndex == 0)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter;
                    temp = Util.set_bit(temp, 5, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter;
                    temp = Util.set_bit(temp, 5, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter = temp;
                }
                if (cb_filter.Checked)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter;
                    temp = Util.set_bit(temp, 4, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter;
                    temp = Util.set_bit(temp, 4, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter = temp;
                }
                // Custom timing for channel 2 can only be present if the checkbox click wrote the
                // defaults earlier, or if text was pasted.
                if (can_self_flag_cust.Checked)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.self_flag;
                    temp = Util.set_bit(temp, 1, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.self_flag = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.self_flag;
                    temp = Util.set_bit(temp, 1, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.self_flag = temp;
                }
                int num_item = this.cmb_arb_baud.SelectedIndex;//仲裁域选择
                byte[] b_temp = FormatConvert.intToBytes(num_item);
                Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 5, ((b_temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 6, ((b_temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 7, ((b_temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 8, ((b_temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                int item = this.cmb_data_baud.SelectedIndex;//数据域选择
                b_temp = FormatConvert.intToBytes(item);
                Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 1, ((b_temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 2, ((b_temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 3, ((b_temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 4, ((b_temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                // Without custom timing, only this preset report reaches Dev_manage_frm for
                // channel 2.
                dev_manage_frm_all.giveBaudSet(arb_int[num_item], data_int[item], can_chl_all, cb_filter.Checked, UtilParam.arb_int_smp[num_item], UtilParam.data_int_smp[item]);//界面波特率处理 //0-can0//1-can1
                if (can_self_flag_cust.Checked)
                {
                    if (!this.txt_baud_c_val.Text.Equals(""))
                    {
                        String baud_c = this.txt_baud_c_val.Text.ToString().Replace("(", "");
                        baud_c = baud_c.Replace(")", "");
                        string[] result = baud_c.Split(',');
                        // A malformed or partial text makes channel 2 keep the timing fields
                        // written by getCustBaud's defaults.
                        if (result.Length == 5 && result[3].Length >= 8 && result[4].Length >= 8)
                        {
                            string[] rs_arbit_baud = Util.SplitByLen(result[3], 2);
                            byte[] ps1_b = FormatConvert.StrToHexByte(rs_arbit_baud[2]);
                            byte[] b_temp2 = new byte[4];
                            b_temp2[0] = ps1_b[0];
                            int val_TSEG1 = System.BitConverter.ToUInt16(b_temp2, 0);
                            if (val_TSEG1 > 0) { val_TSEG1 -= 1; }//进位问题
                            byte[] tem_tseg1 = FormatConvert.intToBytes(val_TSEG1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_TSEG1 = tem_tseg1[0];
                            byte[] ps2_b = FormatConvert.StrToHexByte(rs_arbit_baud[3]);
                            byte[] b_temp3 = new byte[4];
                            b_temp3[0] = ps2_b[0];
                            int val_TSEG2 = System.BitConverter.ToUInt16(b_temp3, 0);
                            if (val_TSEG2 > 0) { val_TSEG2 -= 1; }//进位问题
                            byte[] tem_tseg2 = FormatConvert.intToBytes(val_TSEG2);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_TSEG2 = tem_tseg2[0];
                            byte[] brp_sp = new byte[2];
                            byte[] brp1 = FormatConvert.StrToHexByte(rs_arbit_baud[0]);
                            byte[] brp2 = FormatConvert.StrToHexByte(rs_arbit_baud[1]);
                            brp_sp[0] = brp1[0];
                            brp_sp[1] = brp2[0];
                            brp_sp[1] = Util.set_bit(brp_sp[1], 3, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 4, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 5, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 6, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 7, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 8, false);
                            uint result_spi = System.BitConverter.ToUInt16(brp_sp, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_BRP = (short)result_spi;
                            byte[] cp_b = FormatConvert.StrToHexByte(rs_arbit_baud[1]);
                            byte b_spi = 0;
                            b_spi = Util.set_bit(b_spi, 1, ((cp_b[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]));
                            b_spi = Util.set_bit(b_spi, 2, ((cp_b[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]));
                            b_spi = Util.set_bit(b_spi, 3, ((cp_b[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                            b_spi = Util.set_bit(b_spi, 4, ((cp_b[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                            b_spi = Util.set_bit(b_spi, 5, ((cp_b[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                            b_spi = Util.set_bit(b_spi, 6, ((cp_b[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                            byte[] sjw_buf = new byte[4];
                            sjw_buf[0] = b_spi;
                            int sjw_arb_num = System.BitConverter.ToUInt16(sjw_buf, 0);
                            if (sjw_arb_num > 0) { sjw_arb_num -= 1; }//进位问题
                            byte[] tem_sjw = FormatConvert.intToBytes(sjw_arb_num);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_SJW = tem_sjw[0];
                            string[] rs_data_baud = Util.SplitByLen(result[4], 2);                           
                            byte[] data_ps1_b = FormatConvert.StrToHexByte(rs_data_baud[2]);
                            byte[] b_temp4 = new byte[4];
                            b_temp4[0] = data_ps1_b[0];
                            int val_TSEG1_1 = System.BitConverter.ToUInt16(b_temp4, 0);
                            if (val_TSEG1_1 > 0) { val_TSEG1_1 -= 1; }//进位问题
                            byte[] tem_data_tseg1 = FormatConvert.intToBytes(val_TSEG1_1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_TSEG1 = tem_data_tseg1[0];
                            byte[] data_ps2_b = FormatConvert.StrToHexByte(rs_data_baud[3]);
                            byte[] b_temp5 = new byte[4];
                            b_temp5[0] = data_ps2_b[0];
                            int val_TSEG2_1 = System.BitConverter.ToUInt16(b_temp5, 0);
                            if (val_TSEG2_1 > 0) { val_TSEG2_1 -= 1; }//进位问题
                            byte[] tem_data_tseg2 = FormatConvert.intToBytes(val_TSEG2_1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_TSEG2 = tem_data_tseg2[0];
                            byte[] brpd_sj = new byte[2];
                            byte[] brpd1 = FormatConvert.StrToHexByte(rs_data_baud[0]);
                            byte[] brpd2 = FormatConvert.StrToHexByte(rs_data_baud[1]);
                            brpd_sj[0] = brpd1[0];
                            brpd_sj[1] = brpd2[0];
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 3, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 4, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 5, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 6, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 7, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 8, false);
                            uint result_d = System.BitConverter.ToUInt16(brpd_sj, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_BRP = (short)result_d;
                            byte[] data_cp_b = FormatConvert.StrToHexByte(rs_data_baud[1]);
                            byte b_sj = 0;
                            b_sj = Util.set_bit(b_sj, 1, ((data_cp_b[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]));
                            b_sj = Util.set_bit(b_sj, 2, ((data_cp_b[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]));
                            b_sj = Util.set_bit(b_sj, 3, ((data_cp_b[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                            b_sj = Util.set_bit(b_sj, 4, ((data_cp_b[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                            b_sj = Util.set_bit(b_sj, 5, ((data_cp_b[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                            b_sj = Util.set_bit(b_sj, 6, ((data_cp_b[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                            byte[] data_sjw_buf = new byte[4];
                            data_sjw_buf[0] = b_sj;
                            int sjw_data_num = System.BitConverter.ToUInt16(data_sjw_buf, 0);
                            if (sjw_data_num > 0) { sjw_data_num -= 1; }//进位问题
                            byte[] tem_data_sjw = FormatConvert.intToBytes(sjw_data_num);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_SJW = tem_data_sjw[0];
                            double baud_arbit = 60000000d / result_spi / (sjw_arb_num + 1 + (val_TSEG1 + 1) + (val_TSEG2 + 1));
                            // Channel 2 rounds to three decimals, like channels 1 and 3.
                            baud_arbit = Math.Round(((baud_arbit / 1000000) * 1000), 3);
                            double baud_data = 60000000d / result_d / (sjw_data_num + 1 + (val_TSEG1_1 + 1) + (val_TSEG2_1 + 1));
                            baud_data = Math.Round(((baud_data / 1000000) * 1000), 3);
                            double arbit_sample_point = Math.Round(((double)(sjw_arb_num + 1 + (val_TSEG1 + 1)) / (double)(sjw_arb_num + 1 + (val_TSEG1 + 1) + (val_TSEG2 + 1))) * 100, 2);
                            arbit_sample_point = Math.Round(arbit_sample_point, 3);
                            double data_sample_point = Math.Round(((double)(sjw_data_num + 1 + (val_TSEG1_1 + 1)) / (double)(sjw_data_num + 1 + (val_TSEG1_1 + 1) + (val_TSEG2_1 + 1))) * 100, 2);
                            data_sample_point = Math.Round(data_sample_point, 3);
                            dev_manage_frm_all.giveBaudSet(baud_arbit, baud_data, can_chl_all, cb_filter.Checked, arbit_sample_point + "%", data_sample_point + "%");
                        }
                    }
                }
                // Marked like the other channels, independent of the write result.
                UtilParam.is_firing_can2 = 1;
            }
            else if (can_chl_all == 3)
            {
                // Channel 3 repeats the packing on para.can3.
                Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 1;
                if (cmb_protocol.SelectedIndex == 0)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter;
                    temp = Util.set_bit(temp, 8, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter;
                    temp = Util.set_bit(temp, 8, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter = temp;
                }
                if (cmb_canfd_standard.SelectedIndex == 0)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter;
                    temp = Util.set_bit(temp, 5, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter;
                    temp = Util.set_bit(temp, 5, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter = temp;
                }
                if (cb_filter.Checked)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter;
                    temp = Util.set_bit(temp, 4, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter;
                    temp = Util.set_bit(temp, 4, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter = temp;
                }
                if (can_self_flag_cust.Checked)
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.self_flag;
                    temp = Util.set_bit(temp, 1, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.self_flag = temp;
                }
                else
                {
                    byte temp = Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.self_flag;
                    temp = Util.set_bit(temp, 1, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.self_flag = temp;
                }
                int num_item = this.cmb_arb_baud.SelectedIndex;//仲裁域选择
                byte[] b_temp = FormatConvert.intToBytes(num_item);
                Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 5, ((b_temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 6, ((b_temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 7, ((b_temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 8, ((b_temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                int item = this.cmb_data_baud.SelectedIndex;//数据域选择
                b_temp = FormatConvert.intToBytes(item);
                Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 1, ((b_temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]));
                Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 2, ((b_temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]));
                Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 3, ((b_temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 4, ((b_temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                // Channel 3's presets are reported first, as for every channel.
                dev_manage_frm_all.giveBaudSet(arb_int[num_item], data_int[item], can_chl_all, cb_filter.Checked, UtilParam.arb_int_smp[num_item], UtilParam.data_int_smp[item]);//界面波特率处理 //0-can0//1-can1
                if (can_self_flag_cust.Checked)
                {
                    if (!this.txt_baud_c_val.Text.Equals(""))
                    {
                        String baud_c = this.txt_baud_c_val.Text.ToString().Replace("(", "");
                        baud_c = baud_c.Replace(")", "");
                        string[] result = baud_c.Split(',');
                        // Channel 3 uses the same split checks.
                        if (result.Length == 5 && result[3].Length >= 8 && result[4].Length >= 8)
                        {
                            string[] rs_arbit_baud = Util.SplitByLen(result[3], 2);
                            byte[] ps1_b = FormatConvert.StrToHexByte(rs_arbit_baud[2]);
                            byte[] b_temp2 = new byte[4];
                            b_temp2[0] = ps1_b[0];
                            int val_TSEG1 = System.BitConverter.ToUInt16(b_temp2, 0);
                            if (val_TSEG1 > 0) { val_TSEG1 -= 1; }//进位问题
                            byte[] tem_tseg1 = FormatConvert.intToBytes(val_TSEG1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_TSEG1 = tem_tseg1[0];
                            byte[] ps2_b = FormatConvert.StrToHexByte(rs_arbit_baud[3]);
                            byte[] b_temp3 = new byte[4];
                            b_temp3[0] = ps2_b[0];
                            int val_TSEG2 = System.BitConverter.ToUInt16(b_temp3, 0);
                            if (val_TSEG2 > 0) { val_TSEG2 -= 1; }//进位问题
                            byte[] tem_tseg2 = FormatConvert.intToBytes(val_TSEG2);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_TSEG2 = tem_tseg2[0];
                            byte[] brp_sp = new byte[2];
                            byte[] brp1 = FormatConvert.StrToHexByte(rs_arbit_baud[0]);
                            byte[] brp2 = FormatConvert.StrToHexByte(rs_arbit_baud[1]);
                            brp_sp[0] = brp1[0];
                            brp_sp[1] = brp2[0];
                            brp_sp[1] = Util.set_bit(brp_sp[1], 3, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 4, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 5, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 6, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 7, false);
                            brp_sp[1] = Util.set_bit(brp_sp[1], 8, false);
                            uint result_spi = System.BitConverter.ToUInt16(brp_sp, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_BRP = (short)result_spi;
                            byte[] cp_b = FormatConvert.StrToHexByte(rs_arbit_baud[1]);
                            byte b_spi = 0;
                            b_spi = Util.set_bit(b_spi, 1, ((cp_b[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]));
                            b_spi = Util.set_bit(b_spi, 2, ((cp_b[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]));
                            b_spi = Util.set_bit(b_spi, 3, ((cp_b[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                            b_spi = Util.set_bit(b_spi, 4, ((cp_b[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                            b_spi = Util.set_bit(b_spi, 5, ((cp_b[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                            b_spi = Util.set_bit(b_spi, 6, ((cp_b[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                            byte[] sjw_buf = new byte[4];
                            sjw_buf[0] = b_spi;
                            int sjw_arb_num = System.BitConverter.ToUInt16(sjw_buf, 0);
                            if (sjw_arb_num > 0) { sjw_arb_num -= 1; }//进位问题
                            byte[] tem_sjw = FormatConvert.intToBytes(sjw_arb_num);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_SJW = tem_sjw[0];
                            string[] rs_data_baud = Util.SplitByLen(result[4], 2);                           
                            byte[] data_ps1_b = FormatConvert.StrToHexByte(rs_data_baud[2]);
                            byte[] b_temp4 = new byte[4];
                            b_temp4[0] = data_ps1_b[0];
                            int val_TSEG1_1 = System.BitConverter.ToUInt16(b_temp4, 0);
                            if (val_TSEG1_1 > 0) { val_TSEG1_1 -= 1; }//进位问题
                            byte[] tem_data_tseg1 = FormatConvert.intToBytes(val_TSEG1_1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_TSEG1 = tem_data_tseg1[0];
                            byte[] data_ps2_b = FormatConvert.StrToHexByte(rs_data_baud[3]);
                            byte[] b_temp5 = new byte[4];
                            b_temp5[0] = data_ps2_b[0];
                            int val_TSEG2_1 = System.BitConverter.ToUInt16(b_temp5, 0);
                            if (val_TSEG2_1 > 0) { val_TSEG2_1 -= 1; }//进位问题
                            byte[] tem_data_tseg2 = FormatConvert.intToBytes(val_TSEG2_1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_TSEG2 = tem_data_tseg2[0];
                            byte[] brpd_sj = new byte[2];
                            byte[] brpd1 = FormatConvert.StrToHexByte(rs_data_baud[0]);
                            byte[] brpd2 = FormatConvert.StrToHexByte(rs_data_baud[1]);
                            brpd_sj[0] = brpd1[0];
                            brpd_sj[1] = brpd2[0];
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 3, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 4, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 5, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 6, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 7, false);
                            brpd_sj[1] = Util.set_bit(brpd_sj[1], 8, false);
                            uint result_d = System.BitConverter.ToUInt16(brpd_sj, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_BRP = (short)result_d;
                            byte[] data_cp_b = FormatConvert.StrToHexByte(rs_data_baud[1]);
                            byte b_sj = 0;
                            b_sj = Util.set_bit(b_sj, 1, ((data_cp_b[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]));
                            b_sj = Util.set_bit(b_sj, 2, ((data_cp_b[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]));
                            b_sj = Util.set_bit(b_sj, 3, ((data_cp_b[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]));
                            b_sj = Util.set_bit(b_sj, 4, ((data_cp_b[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]));
                            b_sj = Util.set_bit(b_sj, 5, ((data_cp_b[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]));
                            b_sj = Util.set_bit(b_sj, 6, ((data_cp_b[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]));
                            byte[] data_sjw_buf = new byte[4];
                            data_sjw_buf[0] = b_sj;
                            int sjw_data_num = System.BitConverter.ToUInt16(data_sjw_buf, 0);
                            if (sjw_data_num > 0) { sjw_data_num -= 1; }//进位问题
                            byte[] tem_data_sjw = FormatConvert.intToBytes(sjw_data_num);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_SJW = tem_data_sjw[0];
                            double baud_arbit = 60000000d / result_spi / (sjw_arb_num + 1 + (val_TSEG1 + 1) + (val_TSEG2 + 1));
                            // The same three-decimal rounding as channels 1 and 2.
                            baud_arbit = Math.Round(((baud_arbit / 1000000) * 1000), 3);
                            double baud_data = 60000000d / result_d / (sjw_data_num + 1 + (val_TSEG1_1 + 1) + (val_TSEG2_1 + 1));
                            baud_data = Math.Round(((baud_data / 1000000) * 1000), 3);
                            double arbit_sample_point = Math.Round(((double)(sjw_arb_num + 1 + (val_TSEG1 + 1)) / (double)(sjw_arb_num + 1 + (val_TSEG1 + 1) + (val_TSEG2 + 1))) * 100, 2);
                            arbit_sample_point = Math.Round(arbit_sample_point, 3);
                            double data_sample_point = Math.Round(((double)(sjw_data_num + 1 + (val_TSEG1_1 + 1)) / (double)(sjw_data_num + 1 + (val_TSEG1_1 + 1) + (val_TSEG2_1 + 1))) * 100, 2);
                            data_sample_point = Math.Round(data_sample_point, 3);
                            dev_manage_frm_all.giveBaudSet(baud_arbit, baud_data, can_chl_all, cb_filter.Checked, arbit_sample_point + "%", data_sample_point + "%");
                        }
                    }
                }
                // Set before the write is attempted.
                UtilParam.is_firing_can3 = 1;
            }
            // Raised only around the write call and lowered after it returns.
            UtilParam.is_pause_send = 1;
            // The write uses the port name from the constructor, so it always targets the port
            // this form was opened for.
            info = form_cur.writeDevByUart(this.port_name_all);
            // Reached only after writeDevByUart returns.
            UtilParam.is_pause_send = 0;
            // On failure only the enable flag is rolled back. The packed bits, timing fields,
            // is_firing flag and giveBaudSet reports all stay, and the form stays open for another
            // try.
            if (!info.iscomplete)
            {
                // Selects the enable flag to clear by the same channel number the packing used.
                if (can_chl_all == 0)
                {
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
                }
                else if (can_chl_all == 1)
                {
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
                }
                else if (can_chl_all == 2)
                {
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 0;
                }
                else
                {
                    // This else covers 3 and any value other than 0, 1 and 2.
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 0;
                }

                // txt_tm carries the write result's message.
                this.lb_status.Text = info.txt_tm;
                // The red color is never reset in this form, so later messages stay red.
                this.lb_status.ForeColor = Color.Red;
            }
            else
            {
                // Success order: changeStatus for the channel, then start_tcp_con_t, then closing
                // the form.
                dev_manage_frm_all.changeStatus(can_chl_all);
                // Called only after a complete write, never on the failure path.
                dev_manage_frm_all.start_tcp_con_t();
                // Closing here ends the dialog only after Dev_manage_frm has been notified.
                this.Close();
            }            
        }

        /// <summary>
        /// Also runs for code-set indexes, including both constructor assignments. The ISO/Non-ISO
        /// choice is enabled only for index 1.
        /// </summary>
        private void cmb_protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.cmb_protocol.SelectedIndex;
            if (index == 0)
            {
                // Disabling keeps the index, and Confirm still writes it into the ISO flag.
                this.cmb_canfd_standard.Enabled = false;
            }
            else
            {
                this.cmb_canfd_standard.Enabled = true;
            }
        }

        /// <summary>
        /// Empty, so code-set Checked changes from the constructor do nothing beyond the checkbox
        /// itself. All work happens in can_self_flag_cust_Click.
        /// </summary>
        private void can_self_flag_cust_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// This handles Click rather than CheckedChanged, so only a user toggle gets here; the
        /// constructor's code-set Checked does not. Passing set_default = 1 makes getCustBaud
        /// overwrite the stored BRP and TSEG values with its defaults whenever the box ends up
        /// ticked. So every re-tick replaces a previously stored custom timing. Unticking only
        /// clears the text.
        /// </summary>
        private void can_self_flag_cust_Click(object sender, EventArgs e)
        {
            if (can_self_flag_cust.Checked)
            {
                // Keeps the text box enabled state equal to the checkbox before getCustBaud
                // redraws or clears the text.
                txt_baud_c_val.Enabled = true;
            }
            else
            {
                txt_baud_c_val.Enabled = false;
            }
            getCustBaud(can_chl_all, 1);
        }

        /// <summary>
        /// Opens the list on any click, including clicks on the editable text part of the combo.
        /// </summary>
        private void cmb_protocol_Click(object sender, EventArgs e)
        {
            // Setting DroppedDown shows the list without changing SelectedIndex, so no
            // SelectedIndexChanged fires from the click itself.
            cmb_protocol.DroppedDown = true;
        }

        private void cmb_canfd_standard_Click(object sender, EventArgs e)
        {
            // The standard combo opens only while it is enabled, which depends on the protocol
            // index.
            cmb_canfd_standard.DroppedDown = true;
        }

        private void cmb_arb_baud_Click(object sender, EventArgs e)
        {
            // Choosing an entry here changes only SelectedIndex, which Confirm reads later.
            cmb_arb_baud.DroppedDown = true;
        }

        private void cmb_data_baud_Click(object sender, EventArgs e)
        {
            // The data-rate combo is disabled in classic mode, so this opens only when is_canfd is
            // 1.
            cmb_data_baud.DroppedDown = true;
        }
    }
}
