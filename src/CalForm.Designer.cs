namespace Usb_can
{
    partial class CalForm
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
            this.txt_arb_baud = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_data_baud = new System.Windows.Forms.TextBox();
            this.btn_cal = new System.Windows.Forms.Button();
            this.btn_copy = new System.Windows.Forms.Button();
            this.lb_tip = new System.Windows.Forms.Label();
            this.dgv_arb = new System.Windows.Forms.DataGridView();
            this.dgv_data = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 23);
            this.label1.Text = "仲裁域(kbps)";
            // 
            // txt_arb_baud
            // 
            this.txt_arb_baud.Location = new System.Drawing.Point(135, 12);
            this.txt_arb_baud.Name = "txt_arb_baud";
            this.txt_arb_baud.Size = new System.Drawing.Size(80, 23);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(230, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 23);
            this.label2.Text = "数据域(kbps)";
            // 
            // txt_data_baud
            // 
            this.txt_data_baud.Location = new System.Drawing.Point(353, 12);
            this.txt_data_baud.Name = "txt_data_baud";
            this.txt_data_baud.Size = new System.Drawing.Size(80, 23);
            // 
            // btn_cal
            // 
            this.btn_cal.Location = new System.Drawing.Point(450, 10);
            this.btn_cal.Name = "btn_cal";
            this.btn_cal.Size = new System.Drawing.Size(75, 28);
            this.btn_cal.Text = "计算";
            this.btn_cal.Click += new System.EventHandler(this.btn_cal_Click);
            // 
            // btn_copy
            // 
            this.btn_copy.Location = new System.Drawing.Point(535, 10);
            this.btn_copy.Name = "btn_copy";
            this.btn_copy.Size = new System.Drawing.Size(75, 28);
            this.btn_copy.Text = "复制";
            this.btn_copy.Click += new System.EventHandler(this.btn_copy_Click);
            // 
            // lb_tip
            // 
            this.lb_tip.Location = new System.Drawing.Point(12, 45);
            this.lb_tip.Name = "lb_tip";
            this.lb_tip.Size = new System.Drawing.Size(600, 23);
            // 
            // dgv_arb
            // 
            this.dgv_arb.AllowUserToAddRows = false;
            this.dgv_arb.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_arb.ColumnCount = 6;
            this.dgv_arb.Columns[0].HeaderText = "波特率";
            this.dgv_arb.Columns[1].HeaderText = "采样点";
            this.dgv_arb.Columns[2].HeaderText = "BRP";
            this.dgv_arb.Columns[3].HeaderText = "TSEG1";
            this.dgv_arb.Columns[4].HeaderText = "TSEG2";
            this.dgv_arb.Columns[5].HeaderText = "SJW";
            this.dgv_arb.Location = new System.Drawing.Point(12, 75);
            this.dgv_arb.MultiSelect = false;
            this.dgv_arb.Name = "dgv_arb";
            this.dgv_arb.ReadOnly = true;
            this.dgv_arb.RowHeadersVisible = false;
            this.dgv_arb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_arb.Size = new System.Drawing.Size(300, 300);
            // 
            // dgv_data
            // 
            this.dgv_data.AllowUserToAddRows = false;
            this.dgv_data.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_data.ColumnCount = 6;
            this.dgv_data.Columns[0].HeaderText = "波特率";
            this.dgv_data.Columns[1].HeaderText = "采样点";
            this.dgv_data.Columns[2].HeaderText = "BRP";
            this.dgv_data.Columns[3].HeaderText = "TSEG1";
            this.dgv_data.Columns[4].HeaderText = "TSEG2";
            this.dgv_data.Columns[5].HeaderText = "SJW";
            this.dgv_data.Location = new System.Drawing.Point(318, 75);
            this.dgv_data.MultiSelect = false;
            this.dgv_data.Name = "dgv_data";
            this.dgv_data.ReadOnly = true;
            this.dgv_data.RowHeadersVisible = false;
            this.dgv_data.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_data.Size = new System.Drawing.Size(300, 300);
            // 
            // CalForm
            // 
            this.ClientSize = new System.Drawing.Size(630, 390);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_arb_baud);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_data_baud);
            this.Controls.Add(this.btn_cal);
            this.Controls.Add(this.btn_copy);
            this.Controls.Add(this.lb_tip);
            this.Controls.Add(this.dgv_arb);
            this.Controls.Add(this.dgv_data);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "CalForm";
            this.Text = "波特率计算器";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_arb_baud;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_data_baud;
        private System.Windows.Forms.Button btn_cal;
        private System.Windows.Forms.Button btn_copy;
        private System.Windows.Forms.Label lb_tip;
        private System.Windows.Forms.DataGridView dgv_arb;
        private System.Windows.Forms.DataGridView dgv_data;
    }
}
