namespace Usb_can
{
    partial class Can_set_all_frm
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_protocol = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_canfd_standard = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_arb_baud = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_data_baud = new System.Windows.Forms.ComboBox();
            this.btn_confirm = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lb_status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(27, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 23);
            this.label1.Text = "协议";
            // 
            // cmb_protocol
            // 
            this.cmb_protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_protocol.Enabled = false;
            this.cmb_protocol.Items.AddRange(new object[] { "CAN", "CANFD" });
            this.cmb_protocol.Location = new System.Drawing.Point(146, 26);
            this.cmb_protocol.Name = "cmb_protocol";
            this.cmb_protocol.Size = new System.Drawing.Size(180, 23);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(27, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 23);
            this.label2.Text = "CANFD标准";
            // 
            // cmb_canfd_standard
            // 
            this.cmb_canfd_standard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_canfd_standard.Items.AddRange(new object[] { "ISO", "Non-ISO" });
            this.cmb_canfd_standard.Location = new System.Drawing.Point(146, 55);
            this.cmb_canfd_standard.Name = "cmb_canfd_standard";
            this.cmb_canfd_standard.Size = new System.Drawing.Size(180, 23);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(27, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 23);
            this.label4.Text = "仲裁域波特率";
            // 
            // cmb_arb_baud
            // 
            this.cmb_arb_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_arb_baud.Location = new System.Drawing.Point(146, 84);
            this.cmb_arb_baud.Name = "cmb_arb_baud";
            this.cmb_arb_baud.Size = new System.Drawing.Size(180, 23);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(27, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 23);
            this.label5.Text = "数据域波特率";
            // 
            // cmb_data_baud
            // 
            this.cmb_data_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_data_baud.Location = new System.Drawing.Point(146, 113);
            this.cmb_data_baud.Name = "cmb_data_baud";
            this.cmb_data_baud.Size = new System.Drawing.Size(180, 23);
            // 
            // btn_confirm
            // 
            this.btn_confirm.Location = new System.Drawing.Point(170, 175);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.Size = new System.Drawing.Size(75, 28);
            this.btn_confirm.Text = "确定";
            this.btn_confirm.Click += new System.EventHandler(this.btn_confirm_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(251, 175);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 28);
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // lb_status
            // 
            this.lb_status.Location = new System.Drawing.Point(27, 145);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(300, 23);
            // 
            // Can_set_all_frm
            // 
            this.ClientSize = new System.Drawing.Size(350, 215);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_protocol);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_canfd_standard);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_arb_baud);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb_data_baud);
            this.Controls.Add(this.lb_status);
            this.Controls.Add(this.btn_confirm);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Can_set_all_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "全部通道启动设置";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_protocol;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_canfd_standard;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_arb_baud;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_data_baud;
        private System.Windows.Forms.Button btn_confirm;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label lb_status;
    }
}
