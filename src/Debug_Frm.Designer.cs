namespace Usb_can
{
    partial class Debug_Frm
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
            this.txt_debug = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txt_debug
            // 
            this.txt_debug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_debug.Multiline = true;
            this.txt_debug.Name = "txt_debug";
            this.txt_debug.ReadOnly = true;
            this.txt_debug.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // Debug_Frm
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.txt_debug);
            this.Name = "Debug_Frm";
            this.Text = "调试信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Debug_Frm_FormClosing);
            this.Load += new System.EventHandler(this.Debug_Frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txt_debug;
    }
}
