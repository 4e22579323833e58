/*
 * Shows a passed-in image in a fixed-border dialog whose single picture box fills the window and
 * stretches the image to the client size; the dialog only displays it.
 */
namespace QuaraVex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Images : Form
    {
        private PictureBox pbInvoiceImage;
        private IContainer components = null;

        public Images(Image img)
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, which creates the picture box this assigns to.
            this.pbInvoiceImage.Image = img;
        }

        private void ImagePurchaseInv_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbInvoiceImage = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)this.pbInvoiceImage).BeginInit();
            base.SuspendLayout();
            this.pbInvoiceImage.Dock = DockStyle.Fill;
            this.pbInvoiceImage.Location = new System.Drawing.Point(0, 0);
            this.pbInvoiceImage.Name = "pbInvoiceImage";
            this.pbInvoiceImage.Size = new System.Drawing.Size(0x3f7, 0x264);
            this.pbInvoiceImage.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbInvoiceImage.TabIndex = 0;
            this.pbInvoiceImage.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x3f7, 0x264);
            base.Controls.Add(this.pbInvoiceImage);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ImagePurchaseInv";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Image Purchase Invoice";
            base.Load += new EventHandler(this.ImagePurchaseInv_Load);
            ((System.ComponentModel.ISupportInitialize)this.pbInvoiceImage).EndInit();
            base.ResumeLayout(false);
        }
    }
}
