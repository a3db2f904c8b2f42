/*
 * Draws a two-state checkbox on top of a Button, using three caller-supplied images for the
 * checked, unchecked and disabled looks and drawing the text beside them. Each paint renders into
 * an offscreen bitmap sized to the control and copies it to the screen in one DrawImage, with the
 * separate background erase suppressed. Checked and CheckState write the same state. A click
 * toggles it and then raises CheckStateChanged and CheckedChanged, while setting either property
 * in code only repaints and raises no event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Pridero.Windows;

namespace Pridero.Windows.Controls 
{
	public class PrideroCheckbox : System.Windows.Forms.Button
	{
		private System.ComponentModel.IContainer components;

		private Bitmap m_bmpOffscreen;
		private Graphics gxOff;
		/// <summary>
		/// Whole-number DPI multipliers from RecalcScales, used to size the images and the checkbox
		/// margin.
		/// </summary>
		protected int scaleX = 1;
		protected int scaleY = 1;

		/// <summary>
		/// Color-key attributes built from the checked image and passed when drawing all three
		/// images.
		/// </summary>
		private ImageAttributes imageAttr;

		private Pen forePen;
		private Brush textBrush;

		private CheckState checkState;

		public CheckState CheckState
		{
			get
			{
				return this.checkState;
			}

			set
			{
				// Indeterminate counts as checked, so Checked reads true for both Checked and
				// Indeterminate.
				this.checkState = value;
				this._checked = value != CheckState.Unchecked;
				this.Invalidate();
			}
		}

		public event EventHandler CheckStateChanged;

		public event EventHandler CheckedChanged;

		private bool _checked = false;

		public bool Checked
		{
			get
			{
				return this._checked;
			}

			set
			{
				// Routes through CheckState so the repaint happens; no change events are raised
				// here.
				this._checked = value;
				if (this._checked)
				{
					this.CheckState = CheckState.Checked;
				}
				else
				{
					this.CheckState = CheckState.Unchecked;
				}
			}
		}

		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				if (base.ForeColor != value)
				{
					base.ForeColor = value;
					// The pen is recreated only when the color actually changes.
					forePen = new Pen(base.ForeColor);
					this.Invalidate();
				}
			}
		}

		private Image checkedImage;

		public Image CheckedImage
		{
			set
			{
				this.checkedImage = value;
				if (checkedImage != null)
				{
					// The size is stored already multiplied by the DPI scale, so a 16x16 image at
					// scale 2 gives a 32x32 checkbox rectangle.
					imgWidth = checkedImage.Width * scaleX;
					imgHeight = checkedImage.Height * scaleY;
					imageAttr = new ImageAttributes();
					// The top-left pixel's color is both the low and the high key, so exactly that
					// color becomes transparent.
					imageAttr.SetColorKey(this.BackgroundImageColor(this.checkedImage), 
						this.BackgroundImageColor(this.checkedImage));
				}
				else
				{
					// With no checked image the checkbox area collapses to zero size.
					imgWidth = 0;
					imgHeight = 0;
					imageAttr = null;
				}
				Invalidate();
			}
			get
			{
				return this.checkedImage;
			}
		}

		private Image disabledCheckImage;

		public Image DisabledCheckImage
		{
			set
			{
				this.disabledCheckImage = value;
				Invalidate();
			}
			get
			{
				return this.disabledCheckImage;
			}
		}

		private Image uncheckedImage;

		public Image UncheckedImage
		{
			set
			{
				uncheckedImage = value;
				Invalidate();
			}
			get
			{
				return this.uncheckedImage;
			}
		}
			
		protected int imgWidth = 1;

		protected int imgHeight = 1;

		public PrideroCheckbox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			RecalcScales();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void RecalcScales()
		{
			Graphics gfx = Graphics.FromImage(new Bitmap(1, 1));
			// Integer division truncates: 96 DPI gives 1, 192 gives 2, and 144 still gives 1.
			this.scaleX = (int)(gfx.DpiX/96);
			this.scaleY = (int)(gfx.DpiY/96);
			gfx.Dispose();
			gfx = null;
		}

		protected Color BackgroundImageColor(Image image)
		{
			// Copies the image into a bitmap to read its top-left pixel, which is taken as the
			// background color.
			Bitmap bmp = new Bitmap(image);
			Color col = bmp.GetPixel(0, 0);
			bmp.Dispose();
			GC.WaitForPendingFinalizers();
			bmp = null;
			return col;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// Rebuilds the offscreen surface so it always matches the new size.
			this.InitGraphics();
		}

		private void InitGraphics()
		{
			// A zero-sized control gets no new surface, and the fields keep whatever they held
			// before.
			if (this.Width > 0 && this.Height > 0)
			{
				m_bmpOffscreen = new Bitmap(this.Width, this.Height);
				gxOff = Graphics.FromImage(m_bmpOffscreen);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (gxOff == null)
			{
				this.InitGraphics();
			}

			Rectangle rcCheckbox;
			// The image box is placed only when all three images are set, 2*scaleX from the left
			// and centred vertically; otherwise an empty rectangle at the origin puts the text at
			// x = 2.
			if (checkedImage != null && uncheckedImage != null && disabledCheckImage != null)
			{
				rcCheckbox = new Rectangle(2 * scaleX, (ClientRectangle.Height - imgHeight) / 2, imgWidth, imgHeight); 
			}
			else
			{
				rcCheckbox = new Rectangle(0, 0, 0, 0);
			}

			SizeF szText = gxOff.MeasureString(this.Text, this.Font);
			int h = 0;
			// Text wider than the space to the right of the box gets a two-line-high rectangle,
			// otherwise the full client height. Example: with width 100 and a box right edge of
			// 18, the text area starts at 20 and is 80 wide; text measuring 120 by 13 gives h =
			// 28.
			if (szText.Width > ClientRectangle.Width - (rcCheckbox.Right + 2))
			{
				h = (int)(szText.Height * 2 + 2);
			}
			else
			{
				h = ClientRectangle.Height;
			}

			Rectangle rcText = new Rectangle(rcCheckbox.Right + 2, 
				ClientRectangle.Top, ClientRectangle.Width - (rcCheckbox.Right + 2), h);
	
			if (Enabled)
			{
				// A new brush is made on every paint, and disabled text is always gray.
				textBrush = new SolidBrush(base.ForeColor);
			}
			else
			{
				textBrush = new SolidBrush(Color.Gray);
			}

			Brush norBrush = new SolidBrush(BackColor);
			gxOff.FillRectangle(norBrush, 0, 0, Width , Height);
			norBrush.Dispose();

			if (Enabled)
			{
				CheckState checkState = CheckState;
				if (checkState == CheckState.Checked && checkedImage != null)
				{
					gxOff.DrawImage(checkedImage, rcCheckbox, 0, 0, checkedImage.Width, 
						checkedImage.Height, GraphicsUnit.Pixel, imageAttr);
				}
				else if (checkState == CheckState.Unchecked && uncheckedImage != null)
				{
					gxOff.DrawImage(uncheckedImage, rcCheckbox, 0, 0, uncheckedImage.Width, 
						uncheckedImage.Height, GraphicsUnit.Pixel, imageAttr);
				}
				else
				{
					// Indeterminate, or a state whose image is missing, is shown as a light gray
					// square one pixel inside the box.
					rcCheckbox.Inflate(-1,-1);
					gxOff.FillRectangle(new SolidBrush(Color.LightGray), rcCheckbox); 
				}
			}
			else
			{
				// A disabled control draws only the disabled image, whatever the check state.
				if (disabledCheckImage != null)
				{
					gxOff.DrawImage(disabledCheckImage, rcCheckbox, 0, 0, disabledCheckImage.Width, 
						disabledCheckImage.Height, GraphicsUnit.Pixel, imageAttr);
				}
			}
			
			StringFormat strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Near;
			strFormat.LineAlignment = StringAlignment.Center;
			
			gxOff.DrawString(this.Text, Font, textBrush, rcText, strFormat);

			// The finished frame reaches the screen in a single copy.
			e.Graphics.DrawImage(m_bmpOffscreen, 0, 0);
		}

		/// <summary>
		/// Left empty because OnPaint covers the whole surface from the offscreen bitmap.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		private bool readOnly = false;

		public bool ReadOnly
		{
			get
			{
				return this.readOnly;
			}

			set
			{
				this.readOnly = value;
			}
		}

		protected override void OnClick(EventArgs e)
		{
			if (!readOnly)
			{
				// Indeterminate and Unchecked both go to Checked, so a click never produces
				// Indeterminate.
				switch (CheckState)
				{
					case CheckState.Checked:
						Checked = false;
						break;
					case CheckState.Indeterminate:
						Checked = true;
						break;
					case CheckState.Unchecked:
						Checked = true;
						break;
				}
			}
			// These events fire on every click, including when ReadOnly kept the state unchanged,
			// and before the base Click handlers run.
			OnCheckStateChanged(e);
			OnCheckedChanged(e);
			base.OnClick(e);
		}

		protected virtual void OnCheckStateChanged(EventArgs e)
		{
			if (this.CheckStateChanged != null)
			{
				this.CheckStateChanged(this, e);
			}
		}

		protected virtual void OnCheckedChanged(EventArgs e)
		{
			if (this.CheckedChanged != null)
			{
				this.CheckedChanged(this, e);
			}

		}
	}
}
