namespace Usb_can
{
    partial class Data_desc_frm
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
            this.txt_content = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txt_content
            // 
            this.txt_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_content.Multiline = true;
            this.txt_content.Name = "txt_content";
            this.txt_content.ReadOnly = true;
            this.txt_content.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // Data_desc_frm
            // 
            this.ClientSize = new System.Drawing.Size(500, 200);
            this.Controls.Add(this.txt_content);
            this.Name = "Data_desc_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据详情";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txt_content;
    }
}
