/*
 * Shows a busy animation: a horizontal strip of square frames is drawn one frame at a time,
 * centred in the panel, with an optional message line beneath it. Layout rebuilds the drawing
 * surfaces and the target region. A 500 ms timer, running only while the panel is Enabled, calls
 * Draw, which paints straight onto the control through CreateGraphics rather than through OnPaint.
 * A lock on the panel keeps Layout, Draw and Dispose from using the graphics objects at the same
 * time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace TordaTor
{
    public class WaitPanel : System.Windows.Forms.Panel
    {
        private int messageHeight;
        private string message;
        private SolidBrush backBrush = new SolidBrush(Color.Black);

        private Graphics g;
        private Bitmap bmpOffscreen;
        private Graphics gOff;

        private Rectangle imageRegion = new Rectangle(0,0,0,0);

        private Bitmap image;
        private int frameIndex;

        private int top;
        private int left;

        private System.Timers.Timer timer;
        private System.ComponentModel.IContainer components;

        public WaitPanel()
        {
            InitializeComponent();
            image = TordaTor.Properties.Resources.splash_anim;
            this.Layout += new LayoutEventHandler(WaitPanel_Layout);

            // System.Timers.Timer raises Elapsed on a thread-pool thread, so Draw runs off the UI
            // thread. That is why the graphics objects are guarded by lock(this).
            timer = new System.Timers.Timer(500);
            timer.Enabled = false;
            timer.Elapsed +=new System.Timers.ElapsedEventHandler(timer_Elapsed);

            // Starts disabled, so the timer stays off until a caller enables the panel.
            this.Enabled = false;
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        void WaitPanel_Layout(object sender, LayoutEventArgs e)
        {            
            lock (this)
            {
            if(gOff != null)
                gOff.Dispose();

            if(bmpOffscreen != null)
                bmpOffscreen.Dispose();

            if (g != null)
                g.Dispose();

            //calcolo posizione immagine
            this.top = (this.Height - this.image.Height) / 2;
            // Each frame is as wide as the strip is tall, so image.Height also serves as the frame
            // width. Example: a 200x150 panel and a 48-pixel strip give top (150-48)/2 = 51 and
            // left (200-48)/2 = 76.
            this.left = (this.Width - this.image.Height)/ 2;
            
            g = this.CreateGraphics();
            // Height of one line of text in the panel font, used as the message band below the
            // frame.
            this.messageHeight = (int)g.MeasureString("Wp", this.Font).Height;
            this.backBrush = new SolidBrush(this.BackColor);

            this.imageRegion.X = left;
            this.imageRegion.Y = top;
            this.imageRegion.Width = this.image.Height;
            // The region covers one frame plus the message band. For example, it is 48 wide and
            // 48+15 = 63 tall when the text measures 15 pixels.
            this.imageRegion.Height = this.image.Height + messageHeight;

            g.Clip = new Region(imageRegion);

            bmpOffscreen = new Bitmap(imageRegion.Width, imageRegion.Height);            
            gOff = Graphics.FromImage(bmpOffscreen);            
            }
        }

        void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            Draw();
        }

        #region Control creation details

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20; // This for transparecy
                return cp;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //empty (avoid background)
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {           
            base.OnEnabledChanged(e);
            // Ties the animation timer to Enabled, so disabling the panel stops the frames.
            timer.Enabled = this.Enabled;            
        }
        #endregion

        protected void Draw()
        {
            if (this.g == null)
                return;
            
            lock (this)
            {
                try
                {
                    int startx;
                    Rectangle srcRegion;

                    // Selects frame frameIndex from the strip; with a 48-pixel strip, frame 3
                    // starts at x = 144. The index then cycles through 0 to 7.
                    startx = frameIndex * image.Height;
                    srcRegion = new Rectangle(startx, 0, image.Height, image.Height);                    
                    gOff.DrawImage(image, new Rectangle(0, 0, image.Height, image.Height), srcRegion, GraphicsUnit.Pixel);
                    frameIndex = (frameIndex + 1) % 8;

                    g.DrawImage(bmpOffscreen, imageRegion.X, imageRegion.Y);
                    // The frame is blitted first, and then the message band is painted over with
                    // the back-colour brush, so the previous text is erased before the new text is
                    // drawn.
                    g.FillRectangle(backBrush, this.imageRegion.X, this.imageRegion.Y+this.imageRegion.Height-this.messageHeight, this.imageRegion.Width, this.messageHeight);                    

                    if (!string.IsNullOrEmpty(message))
                    {
                        StringFormat format = new StringFormat();
                        format.Alignment = StringAlignment.Center;
                        Rectangle rectangle = new Rectangle(this.imageRegion.X, this.imageRegion.Y+this.imageRegion.Height-this.messageHeight, this.imageRegion.Width, this.messageHeight);
                        rectangle.Offset(0, (rectangle.Height - this.messageHeight) / 2);
                        g.DrawString(message, this.Font, new SolidBrush(Color.White), rectangle, format);                        
                    }
                }
                catch
                {
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The timer is stopped and disposed before the graphics are freed. The fields are
                // nulled under the lock, so any later Draw returns at its null check.
                timer.Enabled = false;
                timer.Dispose();
                lock (this)
                {
                    if (gOff != null)
                        gOff.Dispose();
                    if (bmpOffscreen != null)
                        bmpOffscreen.Dispose();
                    if (g != null)
                        g.Dispose();
                    gOff = null;
                    bmpOffscreen = null;
                    g = null;
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
