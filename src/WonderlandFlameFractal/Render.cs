/*
 * Shows a bitmap that the caller puts in the public fields before the form loads, in a picture box
 * that grows to the image's size. Render_Load reads the fields once, so later changes to them
 * don't reach the window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WonderlandFlameFractal
{
    /// <summary>
    /// Shows the finished image at its own size; the window scrolls when the image is larger than
    /// the screen.
    /// </summary>
    public class Render : System.Windows.Forms.Form
    {
        public Bitmap workImage;
        public int imageWidth;
        public int imageHeight;

        private System.ComponentModel.IContainer components = null;
        private PictureBox renderPictureBox;

        public Render()
        {
            InitializeComponent();
        }

        private void Render_Load(object sender, System.EventArgs e)
        {
            this.renderPictureBox.Image = workImage;
            Rectangle screen = Screen.FromControl(this).WorkingArea;
            // The client area is capped at the working area less 40 by 60 pixels: a 3000 x 2000
            // image on a 1920 x 1040 working area gets an 1880 x 980 window, and AutoScroll
            // reaches the rest.
            this.ClientSize = new Size(System.Math.Min(imageWidth, screen.Width - 40), System.Math.Min(imageHeight, screen.Height - 60));
        }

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
            this.renderPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.renderPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // renderPictureBox
            // 
            this.renderPictureBox.Location = new System.Drawing.Point(0, 0);
            this.renderPictureBox.Name = "renderPictureBox";
            this.renderPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.renderPictureBox.TabIndex = 0;
            this.renderPictureBox.TabStop = false;
            // 
            // Render
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.renderPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Render";
            this.ShowInTaskbar = false;
            this.Text = "Render";
            this.Load += new System.EventHandler(this.Render_Load);
            ((System.ComponentModel.ISupportInitialize)(this.renderPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
