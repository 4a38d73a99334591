namespace Usb_can
{
    partial class Baud_test_frm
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
            this.cmb_chl = new System.Windows.Forms.ComboBox();
            this.btn_start = new System.Windows.Forms.Button();
            this.lb_status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 23);
            this.label1.Text = "通道";
            // 
            // cmb_chl
            // 
            this.cmb_chl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_chl.Location = new System.Drawing.Point(85, 20);
            this.cmb_chl.Name = "cmb_chl";
            this.cmb_chl.Size = new System.Drawing.Size(110, 23);
            // 
            // btn_start
            // 
            this.btn_start.Location = new System.Drawing.Point(205, 18);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(75, 28);
            this.btn_start.Text = "开始探测";
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // lb_status
            // 
            this.lb_status.Location = new System.Drawing.Point(20, 60);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(260, 23);
            // 
            // Baud_test_frm
            // 
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_chl);
            this.Controls.Add(this.btn_start);
            this.Controls.Add(this.lb_status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Baud_test_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "波特率探测";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_chl;
        private System.Windows.Forms.Button btn_start;
        private System.Windows.Forms.Label lb_status;
    }
}
