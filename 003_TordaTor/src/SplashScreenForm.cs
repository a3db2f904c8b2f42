using System;
using System.Drawing;
using System.Windows.Forms;

namespace TordaTor
{
	/// <summary>
	/// Inherits from the standard Form class.
	/// </summary>
	public class SplashScreenForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblMessage;
		
		/// <summary>
		/// Store the splash image.
		/// </summary>
		private System.Drawing.Bitmap bmpSplash;
		
		/// <summary>
		/// Store the animation frames for the splash wheel.
		/// </summary>
		private System.Drawing.Bitmap bmpSplashAnim;

        /// <summary>
        /// point to the next wheel.
        /// </summary>
        private int iFrame;

		/// <summary>
		/// Graphics object for the splash form.
		/// </summary>
		private System.Drawing.Graphics g;
		
		/// <summary>
		/// Render the entire splash off screen to make it easier to interact
		/// with the video card.
		/// </summary>
		private System.Drawing.Bitmap bmpOffscreen;
		
		/// <summary>
		/// The graphics object for the off screen image.
		/// </summary>
		private System.Drawing.Graphics goff;
		
		/// <summary>
		/// Controls the animation.
		/// </summary>
		private System.Threading.Timer splashTimer;
		
		/// <summary>
		/// Number of animation updates run by the timer.
		/// </summary>
		private int numUpdates = 0;
		
		/// <summary>
		/// The timer's interval in milliseconds.
		/// </summary>
		private int timerInterval_ms;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.BackColor = System.Drawing.Color.Black;
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblMessage.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.ForeColor = System.Drawing.Color.White;
			this.lblMessage.Location = new System.Drawing.Point(0, 277);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(240, 23);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = "Loading application. Please wait .....";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SplashScreenForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::TordaTor.Properties.Resources.splash;
			this.ClientSize = new System.Drawing.Size(240, 300);
			this.ControlBox = false;
			this.Controls.Add(this.lblMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SplashScreenForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.SplashScreenForm_Load);
			this.ResumeLayout(false);

		}

        /// <summary>
        /// Rectangle class. Defines a rectangle for the splash image.
        /// </summary>
        private Rectangle splashRegion = new Rectangle(0, 0, 0, 0);
		
		/// <summary>
        /// Rectangle class. Defines the source for the splash image.
		/// </summary>
        private Rectangle splashSrc = new Rectangle(0, 0, 0, 0);
		
		/// <summary>
        /// Rectangle class. Defines an area to redraw.
		/// </summary>
        private Rectangle redrawSrc = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Constructor SplashScreen
        /// </summary>
        /// <param name="timerInterval"></param>
        public SplashScreenForm(int timerInterval)
        {
            // Used both as the tick period and in GetUpMilliseconds. -1 means the timer never
            // fires, and any other negative value makes the timer constructor in Load throw.
            timerInterval_ms = timerInterval;
            bmpSplash = TordaTor.Properties.Resources.splash;
            bmpSplashAnim = TordaTor.Properties.Resources.splash_anim;
            InitializeComponent();
        }

        public int GetUpMilliseconds()
        {
            // Reports timer ticks times the interval, e.g. 25 ticks at 40 ms gives 1000 ms. The
            // first draw in Load, any OnPaint redraw and the wait before the first tick are not
            // counted.
            return numUpdates * timerInterval_ms;
        }
		
        /// <summary>
        /// Everything Draw needs is created before the timer starts at the end of this method. Draw
        /// also does nothing while g is still null.
        /// </summary>
        private void SplashScreenForm_Load(object sender, System.EventArgs e)
        {
            
            // Remove the window title.
            this.Text = "";

			// disable the form's maximize and minimize and close
            // o=button and its menu.
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Menu = null;

			// The splash region covers the whole form.
            this.splashRegion.X = 0;
            this.splashRegion.Y = 0;
            // With no border, the outer size matches the client area, and the off-screen bitmap
            // takes this size.
            this.splashRegion.Width = this.Width; // Prevents scaling (distorting) of the image.
            this.splashRegion.Height = this.Height; // Prevents scaling (distorting) of the image.

            this.splashSrc.X = 0;
            this.splashSrc.Y = 0;
            // The source is the whole splash bitmap, so it is stretched to the form's size when
            // the two differ.
            this.splashSrc.Width = bmpSplash.Width; // Prevents scaling (distorting) of the image.
            this.splashSrc.Height = bmpSplash.Height; // Prevents scaling (distorting) of the image.

            // Get the form's CreateGraphics() now reference the g global variable.
            this.g = this.CreateGraphics();
            // Create a clipping region for the graphics output.
            this.g.Clip = new Region(this.splashRegion);

            // Instantiate the off screen image manager.
            this.bmpOffscreen = new System.Drawing.Bitmap(this.splashRegion.Width, this.splashRegion.Height);
            // Get the graphics of the off screen bitmap now reference the goff variable.
            this.goff = Graphics.FromImage(this.bmpOffscreen);

            // Draw the background image the first time. Then bypass resetting it and just update what we need.
            // Reseting it every time just slows it down for no reason.
            this.Draw(true, true);
            
            // Instantiate the Thread. Prime the thread. R U ready?
            System.Threading.TimerCallback timerDelegate = new System.Threading.TimerCallback(this.Draw);
            // Callbacks run on thread-pool threads, not the UI thread, so a tick can overlap
            // OnPaint. The lock in Draw serializes them. The first tick comes one interval after
            // Load.
            this.splashTimer = new System.Threading.Timer(timerDelegate, null, this.timerInterval_ms, this.timerInterval_ms);
        }

		/// <summary>
        /// OnPaint event of the form
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// Repaints the background too, since the window content may have been lost. This also
			// advances the wheel one frame.
			this.Draw(true, true);
		}
		
		/// <summary>
		/// OnPaintBackground event of the form
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
			// do nothing to prevent flickering
		}
		
		public void KillMe(Object o, System.EventArgs e)
		{
			// Stops the timer before closing. A callback already running may still reach Draw,
			// whose catch absorbs errors from the closing form. The signature lets this be
			// attached directly to an event.
			this.splashTimer.Dispose();
			// close the form
			this.Close();
		}
		
		protected void Draw(Object state)
		{
			this.numUpdates++;
			this.Draw(false, true);
		}

		/// <summary>
        /// Method to draw the image on the splash
		/// </summary>
		/// <param name="bFullImage">
        /// Draw the full image on the second image?
		/// Basically configurable so that the background is only drawn on the first pass. After that
		/// it's just paint over it since everything is the same.
		/// </param>
		/// <param name="bUpdateAnim">
        /// should an animation update be permitted?
		/// </param>
		protected void Draw(bool bFullImage, bool bUpdateAnim)
		{
            // Accomodate Threading and Invalidate functions.
            if (this.g != null) {
                // The timer thread and the UI thread share goff, bmpOffscreen and iFrame.
                lock (this) {
                    try 
                    {
                        if (bFullImage) {
                            // Timer ticks skip this and paint the wheel frame straight over the
                            // previous one. Transparent pixels in a frame therefore keep whatever
                            // the last frame left there.
                            goff.DrawImage(
                                image: this.bmpSplash,
                                destRect: this.splashRegion,
                                srcRect: this.splashSrc,
                                srcUnit: System.Drawing.GraphicsUnit.Pixel
                            );
                        }
                        
                        if (bUpdateAnim) {
                            // The strip holds square frames side by side, each as wide as the
                            // strip is tall. With a height of 32, frame 3 starts at x 96.
                            int horizontalOffset = this.iFrame * this.bmpSplashAnim.Height;
                            Rectangle srcRectFrame = new Rectangle(
                                x: horizontalOffset,
                                y: 0,
                                width: this.bmpSplashAnim.Height,
                                height: this.bmpSplashAnim.Height
                            );
                            goff.DrawImage(
                                image: this.bmpSplashAnim,
                                destRect: new Rectangle(50, 90, bmpSplashAnim.Height, bmpSplashAnim.Height),
                                srcRect: srcRectFrame,
                                srcUnit: System.Drawing.GraphicsUnit.Pixel
                            );
                            // Wraps after 8 frames, so the strip must be at least 8 heights wide
                            // to hold every frame.
                            this.iFrame = (iFrame + 1) % 8; // hardcoded 8 frames
                        }
                        if (bFullImage || bUpdateAnim) {
                            // The finished off-screen image is copied in one call, so the window
                            // never shows a half-drawn frame.
                            g.DrawImage(this.bmpOffscreen, 0, 0); // Finally draw this magic
                        }
				    } 
                    catch {
                        // Catch any error. This error will most likely happen when unloading
                        // the form during the animation.
				    }
				}
			}
		}
	}
}
