namespace Usb_can
{
    partial class Can_filter_frm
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
            this.dgv_filter = new System.Windows.Forms.DataGridView();
            this.btn_confirm = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lb_status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dgv_filter
            // 
            this.dgv_filter.AllowUserToAddRows = false;
            this.dgv_filter.AllowUserToDeleteRows = false;
            this.dgv_filter.ColumnCount = 3;
            this.dgv_filter.Columns[0].HeaderText = "序号";
            this.dgv_filter.Columns[0].ReadOnly = true;
            this.dgv_filter.Columns[1].HeaderText = "屏蔽码(HEX)";
            this.dgv_filter.Columns[2].HeaderText = "ID(HEX)";
            this.dgv_filter.Location = new System.Drawing.Point(12, 12);
            this.dgv_filter.Name = "dgv_filter";
            this.dgv_filter.RowHeadersVisible = false;
            this.dgv_filter.Size = new System.Drawing.Size(360, 370);
            // 
            // btn_confirm
            // 
            this.btn_confirm.Location = new System.Drawing.Point(216, 415);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.Size = new System.Drawing.Size(75, 28);
            this.btn_confirm.Text = "确定";
            this.btn_confirm.Click += new System.EventHandler(this.btn_confirm_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(297, 415);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 28);
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // lb_status
            // 
            this.lb_status.ForeColor = System.Drawing.Color.Red;
            this.lb_status.Location = new System.Drawing.Point(12, 388);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(360, 23);
            // 
            // Can_filter_frm
            // 
            this.ClientSize = new System.Drawing.Size(384, 455);
            this.Controls.Add(this.dgv_filter);
            this.Controls.Add(this.lb_status);
            this.Controls.Add(this.btn_confirm);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Can_filter_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "滤波设置";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgv_filter;
        private System.Windows.Forms.Button btn_confirm;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label lb_status;
    }
}
