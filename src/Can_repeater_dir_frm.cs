/*
 * A dialog for choosing a CAN repeater mode and direction, which applies the choice either locally
 * or to the device. With two CAN channels, the mode list holds only the online entry. Saving then
 * stores the direction in UtilParam.repeater_tag_local, switches the send buttons of any open send
 * forms, updates the main form's status texts and stops ongoing sends, all without writing to the
 * device. Otherwise, saving puts the direction into the low two bits of the device configuration
 * byte and writes the configuration over the current UART. Only when that write succeeds are
 * UtilParam.can_repeater_dir and the status texts updated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Usb_can.enum_;
using static Usb_can.Form1;

namespace Usb_can
{
    public class Can_repeater_dir_frm : Form
    {
        /// <summary>
        /// Main form that supplies the status text writers, the send forms, the UART write and the
        /// send stop used on save.
        /// </summary>
        private Form1 form1_cur;
        private Button btn_save;
        private Label label1;
        private ComboBox cmb_can_repeater_dir;
        private Panel panel1;
        private Label lb_mode;
        private ComboBox cmb_mode;
        private System.ComponentModel.IContainer components = null;

        public Can_repeater_dir_frm(Form1 form1)
        {
            InitializeComponent();
            this.form1_cur = form1;
            // Indices 0 to 3 of the direction combo follow the four designer items, from disabled
            // to bidirectional, so the stored value must stay in that range.
            this.cmb_can_repeater_dir.SelectedIndex = UtilParam.can_repeater_dir;
            IList<string> modes = new List<string>();
            modes.Add("在线模式");
            // The offline entry exists only when can_qty is not 2, so with two channels the mode
            // list has index 0 alone.
            if (UtilParam.can_qty != 2)
            {
                modes.Add("脱机模式");
            }
            // Binding this list replaces the single designer item of cmb_mode.
            cmb_mode.DataSource = modes;
            cmb_mode.SelectedIndex = 0;
            if (UtilParam.repeater_mode == Repeater_Mode.online)
            {
                cmb_mode.SelectedIndex = 0;
            }
            else if (UtilParam.repeater_mode == Repeater_Mode.offline)
            {
                cmb_mode.SelectedIndex = 0;
            }
            // Selecting a mode can fire cmb_mode_SelectedIndexChanged, which resets the direction,
            // so the stored direction is reapplied after the mode is chosen.
            if (UtilParam.can_qty == 2)
            {
                if (UtilParam.repeater_mode != Repeater_Mode.online)
                {
                    cmb_can_repeater_dir.SelectedIndex = UtilParam.can_repeater_dir;
                }
                else
                {
                    cmb_can_repeater_dir.SelectedIndex = UtilParam.repeater_tag_local;
                }
            }
            else
            {
                // For other channel counts the mode is forced to offline and locked. This change
                // from index 0 to 1 raises the mode change handler, which sets the direction combo
                // to 0.
                cmb_mode.SelectedIndex = 1;
                cmb_mode.Enabled = false;
            }

        }
        private void btn_save_Click(object sender, EventArgs e)
        {
            if (UtilParam.can_qty == 2)
            {
                // With two channels only index 0 can be selected, so this branch leads to the
                // online path.
                if (cmb_mode.SelectedIndex == 0)
                {
                    //在线模式
                    UtilParam.repeater_mode = Repeater_Mode.online;
                    // This mode text is overwritten below by the status text for direction indices
                    // 0 to 3.
                    form1_cur.write_can_repeater_dir_mode("在线模式");
                }
                else
                {
                    //脱机模式
                    UtilParam.repeater_mode = Repeater_Mode.offline;
                    form1_cur.write_can_repeater_dir_mode("脱机模式");
                }
                if (UtilParam.repeater_mode == Repeater_Mode.online)
                {

                    UtilParam.repeater_tag_local = cmb_can_repeater_dir.SelectedIndex;
                    // The send forms may send only while repeating is disabled (index 0). The null
                    // checks skip send forms that are not open.
                    if (UtilParam.repeater_tag_local == 0)
                    {
                        if (form1_cur.send_Data_Frm != null)
                        {
                            form1_cur.send_Data_Frm.set_send_btn_status(true);
                        }
                        if (form1_cur.send_Group_Frm != null)
                        {
                            form1_cur.send_Group_Frm.set_send_btn_status(true);
                        }
                    }
                    else
                    {
                        if (form1_cur.send_Data_Frm != null)
                        {
                            form1_cur.send_Data_Frm.set_send_btn_status(false);
                        }
                        if (form1_cur.send_Group_Frm != null)
                        {
                            form1_cur.send_Group_Frm.set_send_btn_status(false);
                        }
                    }

                    //显示文本
                    if (UtilParam.repeater_tag_local == 0)
                    {
                        form1_cur.write_can_repeater_dir("");
                        form1_cur.write_can_repeater_dir_mode("中继状态禁止");
                    }
                    else if (UtilParam.repeater_tag_local == 1)
                    {
                        form1_cur.write_can_repeater_dir("中继(CAN0到CAN1)");
                        form1_cur.write_can_repeater_dir_mode("中继状态开启（在线模式）");
                    }
                    else if (UtilParam.repeater_tag_local == 2)
                    {
                        form1_cur.write_can_repeater_dir("中继(CAN1到CAN0)");
                        form1_cur.write_can_repeater_dir_mode("中继状态开启（在线模式）");
                    }
                    else if (UtilParam.repeater_tag_local == 3)
                    {
                        form1_cur.write_can_repeater_dir("CAN0和CAN1互转；");
                        form1_cur.write_can_repeater_dir_mode("中继状态开启（在线模式）");
                    }
                    // The online path ends here, after clearing queued send data and stopping all
                    // sending. It never writes the device configuration.
                    form1_cur.clearSendDatas();
                    //设置了中继指令后，停止所有发送

                    form1_cur.stop_send_by_repeater_set();
                    MessageBox.Show("设置成功");
                    return;
                }
            }
            //不是在线模式和双通道
            if (form1_cur.send_Data_Frm != null)
            {
                // On the device path the send buttons are enabled before the write, whatever its
                // outcome.
                form1_cur.send_Data_Frm.set_send_btn_status(true);
            }
            if (form1_cur.send_Group_Frm != null)
            {
                form1_cur.send_Group_Frm.set_send_btn_status(true);
            }
            // The old byte is kept so a failed write can restore the in-memory configuration.
            byte can_repeater_dir_old = dEV_S.dEV_CFG_UNION.para.can_repeater_dir;
            // Only bit 2 of the old value survives. Bits 0 and 1 take the combo index and bits 3
            // to 7 are cleared. For example, old 0x06 with index 1 gives (0x06 & 0x04) | 1 = 0x05.
            dEV_S.dEV_CFG_UNION.para.can_repeater_dir = (byte)((dEV_S.dEV_CFG_UNION.para.can_repeater_dir & 0x04) | this.cmb_can_repeater_dir.SelectedIndex);
            // Sends the whole configuration over the UART at UtilParam.cur_uart. iscomplete
            // reports success and txt_tm carries the message shown on failure.
            entity.Info dev_info = form1_cur.writeDevByUart(UtilParam.cur_uart);
            // 串口写入数据
            if (!dev_info.iscomplete)
            {
                // On a failed write, the configuration, UtilParam and the status texts stay
                // unchanged.
                dEV_S.dEV_CFG_UNION.para.can_repeater_dir = can_repeater_dir_old;
                MessageBox.Show(dev_info.txt_tm);
            }
            else
            {
                // Decodes only the low two bits, so bit 2 does not change the result. For example,
                // 0x07 & 0x03 = 3 gives bidirectional.
                if ((dEV_S.dEV_CFG_UNION.para.can_repeater_dir & 0x03) == 0)
                {
                    UtilParam.can_repeater_dir = 0;
                    form1_cur.write_can_repeater_dir("");
                    form1_cur.write_can_repeater_dir_mode("中继状态禁止");
                }
                else if ((dEV_S.dEV_CFG_UNION.para.can_repeater_dir & 0x03) == 1)
                {
                    UtilParam.can_repeater_dir = 1;
                    form1_cur.write_can_repeater_dir("中继(CAN0到CAN1)");
                    form1_cur.write_can_repeater_dir_mode("中继状态开启（脱机模式）");
                }
                else if ((dEV_S.dEV_CFG_UNION.para.can_repeater_dir & 0x03) == 2)
                {
                    UtilParam.can_repeater_dir = 2;
                    form1_cur.write_can_repeater_dir("中继(CAN1到CAN0)");
                    form1_cur.write_can_repeater_dir_mode("中继状态开启（脱机模式）");
                }
                else if ((dEV_S.dEV_CFG_UNION.para.can_repeater_dir & 0x03) == 3)
                {
                    UtilParam.can_repeater_dir = 3;
                    form1_cur.write_can_repeater_dir("CAN0和CAN1互转；");
                    form1_cur.write_can_repeater_dir_mode("中继状态开启（脱机模式）");
                }

                MessageBox.Show("设置成功");
            }

        }

        private void cmb_can_repeater_dir_Click(object sender, EventArgs e)
        {
            // Opens the list on a click anywhere in the box, not only on the arrow.
            this.cmb_can_repeater_dir.DroppedDown = true;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only when disposing explicitly, then lets the base form
            // clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Can_repeater_dir_frm));
            this.btn_save = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_can_repeater_dir = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lb_mode = new System.Windows.Forms.Label();
            this.cmb_mode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btn_save
            // 
            this.btn_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_save.Location = new System.Drawing.Point(181, 130);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 26);
            this.btn_save.TabIndex = 0;
            this.btn_save.Text = "设置";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "选项：";
            // 
            // cmb_can_repeater_dir
            // 
            this.cmb_can_repeater_dir.FormattingEnabled = true;
            this.cmb_can_repeater_dir.Items.AddRange(new object[] {
            "禁止",
            "仅CAN0转CAN1",
            "仅CAN1转CAN0",
            "双向传输"});
            this.cmb_can_repeater_dir.Location = new System.Drawing.Point(86, 65);
            this.cmb_can_repeater_dir.Name = "cmb_can_repeater_dir";
            this.cmb_can_repeater_dir.Size = new System.Drawing.Size(330, 25);
            this.cmb_can_repeater_dir.TabIndex = 2;
            this.cmb_can_repeater_dir.Text = "禁止";
            this.cmb_can_repeater_dir.Click += new System.EventHandler(this.cmb_can_repeater_dir_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel1.Location = new System.Drawing.Point(-1, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(682, 10);
            this.panel1.TabIndex = 15;
            // 
            // lb_mode
            // 
            this.lb_mode.AutoSize = true;
            this.lb_mode.Location = new System.Drawing.Point(35, 35);
            this.lb_mode.Name = "lb_mode";
            this.lb_mode.Size = new System.Drawing.Size(35, 17);
            this.lb_mode.TabIndex = 16;
            this.lb_mode.Text = "模式:";
            // 
            // cmb_mode
            // 
            this.cmb_mode.FormattingEnabled = true;
            this.cmb_mode.Items.AddRange(new object[] {
            "在线模式"});
            this.cmb_mode.Location = new System.Drawing.Point(86, 27);
            this.cmb_mode.Name = "cmb_mode";
            this.cmb_mode.Size = new System.Drawing.Size(330, 25);
            this.cmb_mode.TabIndex = 17;
            this.cmb_mode.Text = "在线模式";
            this.cmb_mode.SelectedIndexChanged += new System.EventHandler(this.cmb_mode_SelectedIndexChanged);
            this.cmb_mode.Click += new System.EventHandler(this.cmb_mode_Click);
            // 
            // Can_repeater_dir_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(461, 193);
            this.Controls.Add(this.cmb_mode);
            this.Controls.Add(this.lb_mode);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmb_can_repeater_dir);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_save);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Can_repeater_dir_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "中继功能";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Choosing the online entry sets the direction to bidirectional (3), and any other entry
        /// sets it to disabled (0). This also runs when code sets the mode index, as the
        /// constructor does.
        /// </summary>
        private void cmb_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_mode.SelectedIndex == 0)
            {
                cmb_can_repeater_dir.SelectedIndex = 3;//双向传输
            }
            else
            {
                cmb_can_repeater_dir.SelectedIndex = 0;//禁止
            }
        }

        private void cmb_mode_Click(object sender, EventArgs e)
        {
            // Like the direction combo, opens the mode list on any click in the box.
            this.cmb_mode.DroppedDown = true;
        }
    }
}
