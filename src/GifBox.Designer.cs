using System;
using System.Windows.Forms;
using System.Drawing;

namespace DBManager
{
    public class GifBox : PictureBox
    {
        private System.Windows.Forms.Timer timer1;

        private Image _Gif = null;
        public Image Gif
        {
            get { return _Gif; }
            set { _Gif = value; }
        }
        private System.ComponentModel.IContainer components = null;

        public GifBox()
        {
            InitializeComponent();

            this.BackColor = Color.Transparent;
        }

        public GifBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }


        public void Run()
        {
            this.Visible = true;
            this.Image = _Gif;
            if (System.Drawing.ImageAnimator.CanAnimate(_Gif))
            {
                System.Drawing.ImageAnimator.Animate(_Gif, this.Repaint);
            }
        }

        public void Stop()
        {
            MethodInvoker act = () =>
            {
                this.Visible = false;
            };
            if (System.Drawing.ImageAnimator.CanAnimate(_Gif))
            {
                System.Drawing.ImageAnimator.StopAnimate(_Gif, this.Repaint);
            }
            if (this.InvokeRequired)
            {
                this.Invoke(act);
            }
            else
                this.Visible = false;
        }

        private void Repaint(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The animator would otherwise keep this control's Repaint.
            if (disposing && System.Drawing.ImageAnimator.CanAnimate(_Gif))
                System.Drawing.ImageAnimator.StopAnimate(_Gif, this.Repaint);
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer1.Interval = 1000;
        }
    }
}
