namespace QuaraVex
{
    partial class MailSalesFigure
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MailSalesFigure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "MailSalesFigure";
            this.Text = "MailSalesFigure";
            this.Load += new System.EventHandler(this.MailSalesFigure_Load);
            this.ResumeLayout(false);
        }
    }
}
