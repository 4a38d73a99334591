namespace Usb_can
{
    partial class Status_All_Frm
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
            this.components = new System.ComponentModel.Container();
            this.dgv_status = new System.Windows.Forms.DataGridView();
            this.timer_status = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // dgv_status
            // 
            this.dgv_status.AllowUserToAddRows = false;
            this.dgv_status.ColumnCount = 4;
            this.dgv_status.Columns[0].HeaderText = "通道";
            this.dgv_status.Columns[1].HeaderText = "总线状态";
            this.dgv_status.Columns[2].HeaderText = "发送错误计数";
            this.dgv_status.Columns[3].HeaderText = "接收错误计数";
            this.dgv_status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_status.Name = "dgv_status";
            this.dgv_status.ReadOnly = true;
            this.dgv_status.RowHeadersVisible = false;
            // 
            // timer_status
            // 
            this.timer_status.Enabled = true;
            this.timer_status.Interval = 500;
            this.timer_status.Tick += new System.EventHandler(this.timer_status_Tick);
            // 
            // Status_All_Frm
            // 
            this.ClientSize = new System.Drawing.Size(450, 160);
            this.Controls.Add(this.dgv_status);
            this.Name = "Status_All_Frm";
            this.Text = "总线状态";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Status_All_Frm_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgv_status;
        private System.Windows.Forms.Timer timer_status;
    }
}
