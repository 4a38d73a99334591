namespace Usb_can
{
    partial class Show_data_set_frm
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
            this.cmb_show_id = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_show_num = new System.Windows.Forms.TextBox();
            this.btn_confirm = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.Text = "ID显示格式";
            // 
            // cmb_show_id
            // 
            this.cmb_show_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_show_id.Items.AddRange(new object[] { "十六进制", "十进制" });
            this.cmb_show_id.Location = new System.Drawing.Point(130, 20);
            this.cmb_show_id.Name = "cmb_show_id";
            this.cmb_show_id.Size = new System.Drawing.Size(140, 23);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.Text = "显示条数";
            // 
            // txt_show_num
            // 
            this.txt_show_num.Location = new System.Drawing.Point(130, 55);
            this.txt_show_num.Name = "txt_show_num";
            this.txt_show_num.Size = new System.Drawing.Size(140, 23);
            this.txt_show_num.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Util.Uint32_textBox_KeyPress);
            // 
            // btn_confirm
            // 
            this.btn_confirm.Location = new System.Drawing.Point(110, 95);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.Size = new System.Drawing.Size(75, 28);
            this.btn_confirm.Text = "确定";
            this.btn_confirm.Click += new System.EventHandler(this.btn_confirm_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(195, 95);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 28);
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // Show_data_set_frm
            // 
            this.ClientSize = new System.Drawing.Size(290, 135);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_show_id);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_show_num);
            this.Controls.Add(this.btn_confirm);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Show_data_set_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "显示设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_show_id;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_show_num;
        private System.Windows.Forms.Button btn_confirm;
        private System.Windows.Forms.Button btn_cancel;
    }
}
